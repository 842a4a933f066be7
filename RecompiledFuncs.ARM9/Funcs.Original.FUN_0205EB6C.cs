/*
 * FUN_0205EB6C runs a Thumb routine on the registers in a RecompContext and charges cycle costs as
 * it goes. It takes an index in R0 and uses it to select 16-byte records at 0x0219C49C, 320-byte
 * records at 0x0219CEAC and a word pointer in the table at 0x0219C2A8. It clears a flag bit,
 * stores a halfword value and calls two fixed routines and two functions whose addresses are read
 * from the record, then sets a bit field from whether the value is zero. If the value equals the
 * halfword at 0x0219C078+30 and the word at 0x0219C078+88 is nonzero, it makes more calls before
 * popping the saved registers and returning. After each call the labels let a pending resume
 * re-enter at that return point.
 */
using LibRecomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using ARM = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry R0 is the record index, R1 is an argument passed on to the calls, R2 is kept in
        /// the stack slot at [sp], and R3 is a halfword value where 0xFFFF means use the halfword
        /// at 0x0219C078+30.
        /// </summary>
        public static void FUN_0205EB6C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205EB6Cu);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped PC against it to tell a plain return from any other jump.
            var innerLr = ctx.R14 & ~1u;
            // When a resume is pending and TakePendingResume accepts one of these return points,
            // execution continues at that label and skips the prologue, so the stack frame pushed
            // earlier must still be in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205EB80u))
                    goto L_0205EB80;

                if (Recomp.TakePendingResume(0x0205EB9Au))
                    goto L_0205EB9A;

                if (Recomp.TakePendingResume(0x0205EBAEu))
                    goto L_0205EBAE;

                if (Recomp.TakePendingResume(0x0205EBB8u))
                    goto L_0205EBB8;

                if (Recomp.TakePendingResume(0x0205EBC0u))
                    goto L_0205EBC0;

                if (Recomp.TakePendingResume(0x0205EBCCu))
                    goto L_0205EBCC;

                if (Recomp.TakePendingResume(0x0205EBD8u))
                    goto L_0205EBD8;

                if (Recomp.TakePendingResume(0x0205EBDEu))
                    goto L_0205EBDE;

                if (Recomp.TakePendingResume(0x0205EC12u))
                    goto L_0205EC12;

                if (Recomp.TakePendingResume(0x0205EC22u))
                    goto L_0205EC22;
            }

            Cycles += ARM.FetchCycles(0x0205EB60u, 8, true);
            Recomp.NoteBlock(ctx, 0x0205EB6Cu);
            // Scheduled events run before the body once the cycle counter reaches NextEvent.
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205EB6Cu);

            // push {r3-r7, lr}
            var ptr = ctx.R13;
            // The six registers go to sp-24 upward, so R3's slot at the new sp is then overwritten
            // with R2 below and read back before the second fixed call.
            var dptr = ptr - 24u;
            Write32(dptr, ctx.R3);
            Write32(dptr + 4u, ctx.R4);
            Write32(dptr + 8u, ctx.R5);
            Write32(dptr + 12u, ctx.R6);
            Write32(dptr + 16u, ctx.R7);
            Write32(dptr + 20u, ctx.R14);
            Cycles -= ARM.SequentialSaving(dptr, 6, true);
            ctx.R13 = ptr - 24u;
            ctx.R5 = ctx.R0;

            Cycles += ARM.ReadWordCycles(0x0205EC24u); ctx.R0 = 0xFFFFu;

            ctx.R4 = ctx.R3;
            ctx.R7 = ctx.R1;
            Write32(ctx.R13, ctx.R2);
            // R4 is compared with 0xFFFF; on equality it is replaced by the halfword at
            // 0x0219C078+30.
            ctx.Z = ctx.R4 - ctx.R0 == 0u;
            if (!ctx.Z) { Cycles += ARM.JumpCycles(0x0205EB80u, true); }
            else { Cycles += ARM.FetchCycles(0x0205EB60u, 2, true) + ARM.ReadWordCycles(0x0205EC28u); ctx.R0 = 0x0219C078u; ctx.R4 = Loads.Halfword(ctx.R0 + 30u); }

        L_0205EB80:
            Cycles += ARM.FetchCycles(0x0205EB80u, 13, true) + ARM.ReadWordCycles(0x0205EC2Cu);
            ctx.R6 = 0x0219C49Cu;
            // Index times 16 gives the record offset; for example R5 = 2 gives offset 32, so the
            // halfword at 0x0219C4BC is used.
            ctx.R3 = ctx.R5 << 4;

            ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R3);
            ctx.R0 = 8;
            ctx.R2 = ctx.R6 + ctx.R3;
            // Clears bit 3 (value 8) of the record's first halfword, leaving the other bits
            // unchanged.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Write16(ctx.R6 + ctx.R3, (ushort)ctx.R1);

            Cycles += ARM.ReadWordCycles(0x0205EC30u); ctx.R0 = 0x0219C49Eu;
            ctx.R1 = ctx.R7;

            // 0x0219C49E is two bytes past 0x0219C49C, so R4 is written into the same 16-byte
            // record right after the flags halfword.
            Write16(ctx.R0 + ctx.R3, (ushort)ctx.R4);
            {
                // Works like a Thumb ADDS: R0 becomes the record address plus 4, with N, Z, C and
                // V set from the 32-bit sum.
                var lhs = ctx.R2;
                var sum = lhs + 4u;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (4u ^ sum)) < 0;
                ctx.R0 = sum;
            }

            // The stored return address has bit 0 set to mark Thumb state, while the resume point
            // passed to PushActiveCall has it cleared.
            Cycles += ARM.JumpCycles(0x02029164u, false); ctx.R14 = 0x0205EB9Bu;
            Recomp.PushActiveCall(0x0205EB9Au); Funcs.FUN_02029164(ctx); Recomp.PopActiveCall();
            // If the callee is unwinding and this frame is not its resume target, the method
            // returns at once so the unwind moves on to outer frames.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EB9Au)) return;
        L_0205EB9A:
            Cycles += ARM.FetchCycles(0x0205EB80u, 3, true) + ARM.FetchCycles(0x0205EBA0u, 7, true);

            // R5 + (R5 << 2) is R5*5, and shifting by 6 gives R5*320; for R5 = 2 that is 640, so
            // R6 = 0x0219D12C.
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            Cycles += ARM.ReadWordCycles(0x0205EC34u); ctx.R1 = 0x0219CEACu;
            ctx.R0 = ctx.R0 << 6;
            ctx.R6 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R6;

            // Reads back the R2 value that was stored at [sp] before the first call.
            ctx.R1 = Loads.Word(ctx.R13);
            {
                var lhs = ctx.R0;
                var sum = lhs + 68u;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (68u ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Cycles += ARM.JumpCycles(0x02032ADCu, true); ctx.R14 = 0x0205EBAFu;
            Recomp.PushActiveCall(0x0205EBAEu); Funcs.FUN_02032ADC(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EBAEu)) return;
        L_0205EBAE:
            Cycles += ARM.FetchCycles(0x0205EBA0u, 5, true);

            ctx.R0 = ctx.R6;

            ctx.R2 = Loads.Word(ctx.R0);
            {
                var lhs = ctx.R7;
                var sum = lhs + 0u;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (0u ^ sum)) < 0;
                ctx.R1 = sum;
            }
            // The function pointer is the word at offset 24 of the object that R6's first word
            // points to; it is called with R0 = R6 and R1 = the original R1.
            ctx.R2 = Loads.Word(ctx.R2 + 24u);
            {
                var target = ctx.R2;
                ctx.R14 = 0x0205EBB9u; Cycles += ARM.JumpCycles(target, (target & 1u) != 0u); Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EBB8u)) return;
        L_0205EBB8:
            Cycles += ARM.FetchCycles(0x0205EBA0u, 3, true);

            // R1 becomes 1 when R4 is zero and 0 otherwise, and is passed as the argument to the
            // next indirect call.
            ctx.R1 = 1;
            {
                var lhs = ctx.R4;
                var diff = lhs - 0u;
                ctx.Z = diff == 0u;
                ctx.V = (int)((lhs ^ 0u) & (lhs ^ diff)) < 0;
            }
            if (ctx.Z) { Cycles += ARM.JumpCycles(0x0205EBC0u, true); }
            else { Cycles += ARM.FetchCycles(0x0205EBA0u, 1, true); ctx.R1 = 0; }

        L_0205EBC0:
            Cycles += ARM.FetchCycles(0x0205EBC0u, 6, true) + ARM.ReadWordCycles(0x0205EC38u);
            ctx.R0 = 0x0219C2A8u;
            {
                var shifted = ctx.R5 << 2;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0u;
                // C takes bit 30 of R5, the last bit that the shift by 2 moves out, as a Thumb
                // LSLS would set it.
                ctx.C = (ctx.R5 & 0x40000000u) != 0u;
                ctx.R2 = shifted;
            }
            // Loads the pointer for this index from the word table (index*4); the function called
            // is at offset 52 of the object that pointer points to.
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 52u);
            {
                var target = ctx.R2;
                ctx.R14 = 0x0205EBCDu; Cycles += ARM.JumpCycles(target, (target & 1u) != 0u); Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EBCCu)) return;
        L_0205EBCC:
            Cycles += ARM.FetchCycles(0x0205EBC0u, 6, true);

            // R0 = R6+68, the same field passed to FUN_02032ADC, and R1 = 0 for the call to
            // FUN_0205DBE4.
            ctx.R0 = ctx.R6;
            {
                var lhs = ctx.R0;
                var sum = lhs + 68u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (68u ^ sum)) < 0;
                ctx.R0 = sum;
            }
            ctx.R1 = 0;
            ctx.N = false;
            ctx.Z = true;
            ctx.R7 = 0;
            Cycles += ARM.JumpCycles(0x0205DBE4u, true); ctx.R14 = 0x0205EBD9u;
            Recomp.PushActiveCall(0x0205EBD8u); Funcs.FUN_0205DBE4(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EBD8u)) return;
        L_0205EBD8:
            Cycles += ARM.FetchCycles(0x0205EBC0u, 2, true);
            // R7 stays 0 unless R4 is zero, in which case it becomes 1; it feeds the bit field
            // written below.
            ctx.Z = ctx.R4 == 0u;
            if (!ctx.Z) { Cycles += ARM.JumpCycles(0x0205EBDEu, true); }
            else { Cycles += ARM.FetchCycles(0x0205EBC0u, 1, true); ctx.R7 = 1; }

        L_0205EBDE:
            Cycles += ARM.FetchCycles(0x0205EBC0u, 1, true) + ARM.FetchCycles(0x0205EBE0u, 12, true);

            ctx.R1 = 1;
            ctx.R1 = ctx.R1 << 8;
            ctx.R2 = Loads.Word(ctx.R6 + ctx.R1);
            // The mask 0xFFFF87FF clears bits 11 to 14 of the word at R6+256, and (R7 << 28) >> 17
            // moves R7's low four bits to bits 11 to 14; with R7 = 1 the field becomes 0x800.
            Cycles += ARM.ReadWordCycles(0x0205EC3Cu); ctx.R0 = 0xFFFF87FFu;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R2 = ctx.R7 << 28;
            ctx.R2 = ctx.R2 >> 17;
            ctx.R0 = ctx.R0 | ctx.R2;
            Write32(ctx.R6 + ctx.R1, ctx.R0);

            // R6 now points to the shared block at 0x0219C078 instead of the record, so the two
            // checks below read that block.
            Cycles += ARM.ReadWordCycles(0x0205EC28u); ctx.R6 = 0x0219C078u;
            ctx.R0 = Loads.Halfword(ctx.R6 + 30u);
            {
                var lhs = ctx.R4;
                var rhs = ctx.R0;
                var diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
            }
            // The extra calls happen only when R4 equals the halfword at offset 30 and the word at
            // offset 88 is nonzero; either failed test goes straight to the epilogue.
            if (!ctx.Z) { Cycles += ARM.JumpCycles(0x0205EC22u, true); goto L_0205EC22; }

            Cycles += ARM.FetchCycles(0x0205EBE0u, 3, true);

            ctx.R0 = Loads.Word(ctx.R6 + 88u);
            {
                var lhs = ctx.R0;
                var diff = lhs - 0u;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = lhs >= 0u;
                ctx.V = (int)((lhs ^ 0u) & (lhs ^ diff)) < 0;
            }
            if (ctx.Z) { Cycles += ARM.JumpCycles(0x0205EC22u, true); goto L_0205EC22; }

            Cycles += ARM.FetchCycles(0x0205EBE0u, 1, true) + ARM.FetchCycles(0x0205EC00u, 9, true);

            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            Cycles += ARM.ReadWordCycles(0x0205EC34u); ctx.R1 = 0x0219CEACu;
            ctx.R0 = ctx.R0 << 6;
            // R4 is recomputed as the same 320-byte record base that R6 held earlier, since R6 was
            // reused.
            ctx.R4 = ctx.R1 + ctx.R0;
            {
                var lhs = ctx.R4;
                var sum = lhs + 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (0u ^ sum)) < 0;
                ctx.R0 = sum;
            }

            ctx.R2 = Loads.Word(ctx.R0);
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 1;

            // Calls the function at offset 16 of the object the record's first word points to,
            // with R0 = the record and R1 = 1.
            ctx.R2 = Loads.Word(ctx.R2 + 16u);
            {
                var target = ctx.R2;
                ctx.R14 = 0x0205EC13u; Cycles += ARM.JumpCycles(target, (target & 1u) != 0u); Recomp.LookupFunc(target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EC12u)) return;
        L_0205EC12:
            Cycles += ARM.FetchCycles(0x0205EC00u, 7, true) + ARM.FetchCycles(0x0205EC20u, 1, true);

            ctx.R1 = Loads.Halfword(ctx.R4 + 36u);
            ctx.R0 = 2;
            // Sets bit 1 (value 2) of the halfword at record+36, keeping the other bits.
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R4 + 36u, (ushort)ctx.R0);

            // FUN_020718E8 receives the word at 0x0219C078+88 in R0 and the record address in R1.
            ctx.R0 = Loads.Word(ctx.R6 + 88u);
            {
                var lhs = ctx.R4;
                var sum = lhs + 0u;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (0u ^ sum)) < 0;
                ctx.R1 = sum;
            }
            Cycles += ARM.JumpCycles(0x020718E8u, true); ctx.R14 = 0x0205EC23u;
            Recomp.PushActiveCall(0x0205EC22u); Funcs.FUN_020718E8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EC22u)) return;

        L_0205EC22:
            uint popR14;
            // The loop repeats only when the popped PC is this same epilogue address; otherwise it
            // either returns, jumps to a label, or leaves the loop.
            do
            {
                Cycles += 1 + ARM.FetchCycles(0x0205EC20u, 1, true);
                // pop {r3-r7, pc}
                var popSp = ctx.R13;
                var popAddr = popSp;
                ctx.R3 = Read32(popAddr);
                ctx.R4 = Read32(popAddr + 4u);
                ctx.R5 = Read32(popAddr + 8u);
                ctx.R6 = Read32(popAddr + 12u);
                ctx.R7 = Read32(popAddr + 16u);
                popR14 = Read32(popAddr + 20u);
                Cycles -= ARM.SequentialSaving(popAddr, 6, false);
                ctx.R13 = popSp + 24u;
                Cycles += ARM.JumpCycles(popR14, (popR14 & 1u) != 0u);
                // A popped PC equal to the entry link register is a normal return, which skips the
                // label search.
                if ((popR14 & ~1u) == innerLr) goto L_Return;
                switch (popR14 & ~1u)
                {
                    case 0x0205EB80u: goto L_0205EB80;
                    case 0x0205EBB8u: goto L_0205EBB8;
                    case 0x0205EBC0u: goto L_0205EBC0;
                    case 0x0205EBCCu: goto L_0205EBCC;
                    case 0x0205EBDEu: goto L_0205EBDE;
                    case 0x0205EC12u: goto L_0205EC12;
                    case 0x0205EC22u: continue;
                }
                break;
            } while (true);
            // Targets in 0x0205EB6E up to but not including 0x0205EC40 that have no label raise a
            // jump error; unsigned wraparound makes lower addresses fail this test.
            if ((popR14 & ~1u) - 0x0205EB6Eu < 0xD2u) throw Recomp.JumpError(nameof(FUN_0205EB6C), 0x0205EC22u, popR14);
            var savedLr = ctx.R14;
            // Any other target outside the routine is dispatched as an indirect jump, and TailJump
            // is then given the link register read before the jump together with the entry one.
            Recomp.IndirectJump(ctx, popR14);
            Recomp.TailJump(ctx, savedLr, innerLr);
        // Bit 5 of CPSR (Thumb state) is set from bit 0 of the popped return address.
        L_Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (popR14 & 1u) << 5, 255);
        }
    }
}
