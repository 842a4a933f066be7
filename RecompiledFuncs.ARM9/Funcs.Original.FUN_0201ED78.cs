/*
 * Recompiled Thumb routine that fills three packed words of the record at R0 from a five-word
 * table entry chosen by the index in R2, inside the descriptor that R1 points to. It first clamps
 * a signed 20.12 fixed-point position from R1 into the descriptor's range and keeps its integer
 * part in R7. That integer part goes to every helper call: four to FUN_0201EB2C and one to
 * FUN_0201EC38. Two scratch stack words hold results across calls until they are merged into words
 * at R0+4, R0+8 and R0+12. Cycle counts go into Scheduler.Cycles as each block runs, and labels
 * let an interrupted call resume at the right point.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry R0 is the record to update, R1 points to a source whose word at +0 is the
        /// position and whose word at +8 is the descriptor, and R2 is the entry index; R3–R7 come
        /// back restored.
        /// </summary>
        public static void FUN_0201ED78(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201ED78);
            // The caller's return address with the Thumb bit cleared, kept so the epilogue can
            // tell a plain return from a popped address that differs.
            uint tmp0 = ctx.R14 & ~1u;
            // When a resume is pending, control goes straight to the label after the call that was
            // interrupted; the prologue is skipped because the stack frame already exists.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201ED8E)) goto L_0201ed8e;
                if (Recomp.TakePendingResume(0x0201ED94)) goto L_0201ed94;
                if (Recomp.TakePendingResume(0x0201EDB4)) goto L_0201edb4;
                if (Recomp.TakePendingResume(0x0201EDB6)) goto L_0201edb6;
                if (Recomp.TakePendingResume(0x0201EDC0)) goto L_0201edc0;
                if (Recomp.TakePendingResume(0x0201EDCC)) goto L_0201edcc;
                if (Recomp.TakePendingResume(0x0201EDDA)) goto L_0201edda;
                if (Recomp.TakePendingResume(0x0201EDDC)) goto L_0201eddc;
                if (Recomp.TakePendingResume(0x0201EDF2)) goto L_0201edf2;
                if (Recomp.TakePendingResume(0x0201EDFE)) goto L_0201edfe;
                if (Recomp.TakePendingResume(0x0201EE0C)) goto L_0201ee0c;
                if (Recomp.TakePendingResume(0x0201EE0E)) goto L_0201ee0e;
                if (Recomp.TakePendingResume(0x0201EE24)) goto L_0201ee24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED60u, 4, true) + CPUTiming.FetchCycles(0x0201ED80u, 5, true);
            Recomp.NoteBlock(ctx, 0x0201ED78u);
            // Pending scheduler events are handled only here at entry, after the first block's
            // fetch cycles are charged.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201ED78u);
            // Pushes R3–R7 and LR in 24 bytes; the extra 8 bytes below them are the scratch words
            // [SP] and [SP+4], which keep call results while R0 is reused.
            ctx.R13 = ctx.R13 - 0x18;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R6);
            Memory.Write32(ctx.R13 + 16, ctx.R7);
            Memory.Write32(ctx.R13 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            ctx.R13 = ctx.R13 - 8;
            ctx.R6 = Loads.Word(ctx.R1 + 8);
            // R5 keeps the destination record for the whole routine, because R0 is overwritten by
            // each helper call.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R6 + 4);
            ctx.R1 = Loads.Word(ctx.R1);
            // The upper bound is the descriptor's halfword at +4 shifted into the same 12-bit
            // fraction format as the position.
            ctx.R0 = ctx.R0 << 12;
            {
            uint tmpl1 = ctx.R1;
            uint tmpr1 = ctx.R0;
            uint tmp1 = tmpl1 - tmpr1;
            ctx.N = (int)tmp1 < 0;
            ctx.V = (int)((tmpl1 ^ tmpr1) & (tmpl1 ^ tmp1)) < 0;
            };
            // Signed compare: a position at or above the bound becomes bound minus one, e.g.
            // halfword 10 gives bound 40960 (0xA000), so position 45056 becomes 40959.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ED8E, true); } else
            {

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED80u, 2, true);
            ctx.R1 = ctx.R0 - 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ED94, true);
            goto L_0201ed94;
            }
            L_0201ed8e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED80u, 2, true);
            // A position below the bound but negative is clamped to 0, so the range kept is 0 to
            // bound minus one.
            ctx.N = (int)(unchecked(ctx.R1) - unchecked(0000000000u)) < 0;
            ctx.V = (int)(((ctx.R1) ^ (0000000000u)) & ((ctx.R1) ^ ((ctx.R1 - 0000000000u)))) < 0;
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ED94, true); } else
            {

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED80u, 1, true);
            ctx.R1 = 0000000000u;
            }
            L_0201ed94:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED80u, 4, true);
            ctx.R3 = ctx.R6;
            // Arithmetic shift keeps the integer part, e.g. 0x5800 (5.5 in 20.12) gives R7 = 5,
            // and the clamped 40959 gives 9.
            ctx.R7 = (uint)((int)ctx.R1 >> 12);
            {
            uint tmp3 = ctx.R3 + 8;
            ctx.Z = tmp3 == 0;
            ctx.R3 = tmp3;
            };
            // R3 = R6 + 8 is zero only when R6 is 0xFFFFFFF8; that case, like an index out of
            // range, ends with R4 = 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EDB4, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ED80u, 2, true) + CPUTiming.FetchCycles(0x0201EDA0u, 3, true);
            ctx.R0 = ctx.R2 << 16;
            // The index is R2's low 16 bits, taken as unsigned, and is valid only below the entry
            // count in the descriptor byte at +9.
            ctx.R1 = ctx.R0 >> 16;
            ctx.R0 = Memory.Read8(ctx.R6 + 9);
            uint tmpl12 = ctx.R1;
            uint tmpr12 = ctx.R0;
            ctx.C = tmpl12 >= tmpr12;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EDB4, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EDA0u, 7, true);
            ctx.R2 = Loads.Halfword(ctx.R6 + 0xE);
            // Entry address = R6 + 8 + off + 4 + index × stride, where off is the halfword at
            // R6+0xE and stride the halfword at R6+8+off; e.g. R6 0x1000, off 0x20, stride 0x14,
            // index 2 gives 0x1054.
            ctx.R0 = ctx.R3 + ctx.R2;
            ctx.R2 = Loads.Halfword(ctx.R3 + ctx.R2);
            ctx.R0 = ctx.R0 + 4;
            ctx.R1 = unchecked(ctx.R2 * ctx.R1);
            ctx.R4 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EDB6, true);
            goto L_0201edb6;
            }
            };
            L_0201edb4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EDA0u, 1, true);
            // With no valid entry R4 is zero, and the word loads below still read through it as an
            // address.
            ctx.R4 = 0000000000u;
            L_0201edb6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EDA0u, 5, true);
            // Each helper call gets R0 = descriptor, R1 = one word of the entry, R2 = integer
            // position.
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R6;
            {
            uint tmpl13 = ctx.R7;
            uint tmpr13 = 0x0;
            // Adding 0 copies R7 into R2 and sets flags; no branch here tests them before the
            // call.
            uint tmp13 = tmpl13 + tmpr13;
            ctx.N = (int)tmp13 < 0;
            ctx.Z = tmp13 == 0;
            ctx.C = tmp13 < tmpl13;
            ctx.V = (int)((tmpl13 ^ tmp13) & (tmpr13 ^ tmp13)) < 0;
            ctx.R2 = tmp13;
            };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EB2C, true);
            // The return address has bit 0 set so the callee returns in Thumb state.
            ctx.R14 = 0x0201EDC1;
            Recomp.PushActiveCall(0x0201EDC0u);
            Funcs.FUN_0201EB2C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this call site, the unwind
            // continues by returning at once.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201EDC0u)) return;
            L_0201edc0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EDC0u, 6, true);
            // The result for entry word +0 is kept at [SP], because the next call returns its own
            // result in R0.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = ctx.R6;
            {
            uint tmpl14 = ctx.R7;
            uint tmpr14 = 0x0;
            uint tmp14 = tmpl14 + tmpr14;
            ctx.N = (int)tmp14 < 0;
            ctx.Z = tmp14 == 0;
            ctx.C = tmp14 < tmpl14;
            ctx.V = (int)((tmpl14 ^ tmp14) & (tmpr14 ^ tmp14)) < 0;
            ctx.R2 = tmp14;
            };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EB2C, true);
            ctx.R14 = 0x0201EDCD;
            Recomp.PushActiveCall(0x0201EDCCu);
            Funcs.FUN_0201EB2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201EDCCu)) return;
            L_0201edcc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EDC0u, 5, true);
            ctx.R1 = 2;
            ctx.R2 = Loads.Word(ctx.R5 + 4);
            // 2 << 14 is 0x8000, so this tests bit 15 of the record's word at +4, which the
            // rebuilt word below sets again when it was set.
            ctx.R1 = ctx.R1 << 14;
            {
            uint tmp15 = ((ctx.R1) & (ctx.R2));
            ctx.Z = tmp15 == 0;
            };
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EDDA, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EDC0u, 2, true);
            ctx.R1 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EDDC, true);
            goto L_0201eddc;
            };
            L_0201edda:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EDC0u, 1, true);
            ctx.R1 = 0000000000u;
            L_0201eddc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EDC0u, 2, true) + CPUTiming.FetchCycles(0x0201EDE0u, 9, true);
            // New word at +4 = result for +0, OR result for +4 shifted to the upper half, OR the
            // kept bit 15; e.g. 0x12, 0x34 and bit 15 set give 0x00348012.
            ctx.R2 = ctx.R0 << 16;
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = ctx.R1 << 15;
            ctx.R0 = ctx.R0 | ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R5 + 4, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 12);
            ctx.R0 = ctx.R6;
            {
            uint tmpl16 = ctx.R7;
            uint tmpr16 = 0x0;
            uint tmp16 = tmpl16 + tmpr16;
            ctx.N = (int)tmp16 < 0;
            ctx.Z = tmp16 == 0;
            ctx.C = tmp16 < tmpl16;
            ctx.V = (int)((tmpl16 ^ tmp16) & (tmpr16 ^ tmp16)) < 0;
            ctx.R2 = tmp16;
            };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EB2C, true);
            ctx.R14 = 0x0201EDF3;
            Recomp.PushActiveCall(0x0201EDF2u);
            Funcs.FUN_0201EB2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201EDF2u)) return;
            L_0201edf2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EDE0u, 6, true);
            // The result for entry word +12 is kept at [SP+4] while entry word +8 is converted
            // next.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 8);
            ctx.R0 = ctx.R6;
            {
            uint tmpl17 = ctx.R7;
            uint tmpr17 = 0x0;
            uint tmp17 = tmpl17 + tmpr17;
            ctx.N = (int)tmp17 < 0;
            ctx.Z = tmp17 == 0;
            ctx.C = tmp17 < tmpl17;
            ctx.V = (int)((tmpl17 ^ tmp17) & (tmpr17 ^ tmp17)) < 0;
            ctx.R2 = tmp17;
            };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EB2C, true);
            ctx.R14 = 0x0201EDFF;
            Recomp.PushActiveCall(0x0201EDFEu);
            Funcs.FUN_0201EB2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201EDFEu)) return;
            L_0201edfe:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EDE0u, 1, true) + CPUTiming.FetchCycles(0x0201EE00u, 4, true);
            ctx.R1 = 2;
            ctx.R2 = Loads.Word(ctx.R5 + 8);
            ctx.R1 = ctx.R1 << 14;
            {
            uint tmp18 = ((ctx.R1) & (ctx.R2));
            ctx.Z = tmp18 == 0;
            };
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EE0C, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE00u, 2, true);
            ctx.R1 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EE0E, true);
            goto L_0201ee0e;
            };
            L_0201ee0c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE00u, 1, true);
            ctx.R1 = 0000000000u;
            L_0201ee0e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EE00u, 9, true) + CPUTiming.FetchCycles(0x0201EE20u, 2, true);
            // In the word at +8 the low half comes from entry word +8 and the upper half from
            // entry word +12, the reverse of the order the calls run in.
            ctx.R2 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = ctx.R1 << 15;
            ctx.R2 = ctx.R2 << 16;
            ctx.R0 = ctx.R0 | ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R5 + 8, ctx.R0);
            // The fifth word of the entry goes to FUN_0201EC38 instead, and its result updates the
            // word at R0+12.
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            ctx.R0 = ctx.R6;
            {
            uint tmpl19 = ctx.R7;
            uint tmpr19 = 0x0;
            uint tmp19 = tmpl19 + tmpr19;
            ctx.N = (int)tmp19 < 0;
            ctx.Z = tmp19 == 0;
            ctx.C = tmp19 < tmpl19;
            ctx.V = (int)((tmpl19 ^ tmp19) & (tmpr19 ^ tmp19)) < 0;
            ctx.R2 = tmp19;
            };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EC38, true);
            ctx.R14 = 0x0201EE25;
            Recomp.PushActiveCall(0x0201EE24u);
            Funcs.FUN_0201EC38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201EE24u)) return;
            L_0201ee24:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201EE20u, 8, true);
            ctx.R2 = Loads.Word(ctx.R5 + 12);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201EE34u);
            // The mask clears bits 16–20 of the old word at +12 and keeps all other bits, before
            // the result's low 16 bits are ORed in above bit 15.
            ctx.R1 = 0xFFE0FFFF;
            // C takes bit 16 of the result, the bit that a 16-place left shift moves out.
            ctx.C = (ctx.R0 & 0x10000) != 0;
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = ctx.R1 & ctx.R2;
            {
            // E.g. old word 0xABCDEF01 masked to 0xABC0EF01, result 3 shifted to 0x00030000, gives
            // 0xABC3EF01.
            uint tmp21 = ctx.R0 | ctx.R1;
            ctx.N = (int)tmp21 < 0;
            ctx.Z = tmp21 == 0;
            ctx.R0 = tmp21;
            };
            Memory.Write32(ctx.R5 + 12, ctx.R0);
            // Drops the two scratch words, then pops R3–R7 and the return address saved at entry.
            ctx.R13 = ctx.R13 + 8;
            uint sp_0201ee48 = ctx.R13;
            uint sp = sp_0201ee48;
            uint tmp20;
            {
            ctx.R3 = Memory.Read32(sp);
            ctx.R4 = Memory.Read32(sp + 4);
            ctx.R5 = Memory.Read32(sp + 8);
            ctx.R6 = Memory.Read32(sp + 12);
            ctx.R7 = Memory.Read32(sp + 16);
            tmp20 = Memory.Read32(sp + 20);
            {
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
            ctx.R13 = sp_0201ee48 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp20, (tmp20 & 1) != 0);
            };
            // A popped address that differs from the entry LR is dispatched: first to a matching
            // label in this routine, otherwise onward.
            if ((tmp20 & ~1u) != tmp0)
            {
            uint indirectTarget = tmp20 & ~1u;
            if (indirectTarget <= 0x0201EDB6u)
            {
            if (indirectTarget <= 0x0201ED94u)
            {
            switch (indirectTarget)
            {
            case 0x0201ED8E: goto L_0201ed8e;
            case 0x0201ED94: goto L_0201ed94;
            }
            }
            else
            {
            switch (indirectTarget)
            {
            case 0x0201EDB4: goto L_0201edb4;
            case 0x0201EDB6: goto L_0201edb6;
            }
            }
            }
            else if (indirectTarget <= 0x0201EDDCu)
            {
            switch (indirectTarget)
            {
            case 0x0201EDDA: goto L_0201edda;
            case 0x0201EDDC: goto L_0201eddc;
            }
            }
            else
            {
            switch (indirectTarget)
            {
            case 0x0201EE0C: goto L_0201ee0c;
            case 0x0201EE0E: goto L_0201ee0e;
            }
            }
            // An address from 0x0201ED7A up to 0x0201EE37 lies inside this routine but matches no
            // label, so it raises a jump error.
            if (((tmp20 & ~1u) - 0x0201ED7A) < 0xBE)
            throw Recomp.JumpError("FUN_0201ED78", 0x0201EE32u, tmp20);
            // Any other address is reached by an indirect jump, then a tail jump that passes the
            // current LR and the entry return address.
            uint tail_tmp20 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp20);
            Recomp.TailJump(ctx, tail_tmp20, tmp0);
            }
            };
            // The CPSR Thumb bit (bit 5) is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((tmp20 & 0x1u) << 5)), 0xFF);
        }

    }
}
