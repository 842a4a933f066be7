/*
 * Emulates four ARM7 Thumb routines against the shared RecompContext registers, the Memory bus and
 * the Scheduler cycle counter. On entry each routine notes its address and keeps the caller's
 * return target from R14. If a resume is pending, it jumps to the label matching the accepted
 * address instead of starting at the top. Calls to other Funcs are wrapped in PushActiveCall and
 * PopActiveCall, with an unwind check after each call. FUN_03804258 tests R5 and, when it is
 * nonzero, continues in static_1_03804232, which repeats the loop that FUN_0380420C runs from
 * 0x03804232.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Pushes R3–R7 and R14 on the emulated stack and keeps R0 in R6, R1 in R7 and R2 in R5,
        /// then calls FUN_03803DD4. A zero R0 from that call goes straight to the epilogue.
        /// Otherwise it writes 1 at offset 16 of the block whose address is read from 0x03804204,
        /// and stores the word at R4+40 plus 1 plus R5 at offset 4. It then calls FUN_03803FCC with
        /// (R6, 3) and FUN_03803E00 with (R7, 0, R5). Finally it stores 1 at R4 if the word at R4
        /// and the block's offset-16 word are both zero.
        /// </summary>
        public static void FUN_038041B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x038041B0);
            // Bit 0 is cleared so the saved target can be compared with a popped return address
            // regardless of its Thumb bit.
            uint FUN_038041B0_RET_TARGET = ctx.R14 & ~1u;
            // Each resume address is the point just after one of the calls, or the epilogue.
            // Jumping there skips the prologue, so R4–R7 and the stack frame must already hold
            // what they held at that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x038041BC))
                {
                    goto L_038041BC;
                }
                if (Recomp.TakePendingResume(0x038041DC))
                {
                    goto L_038041DC;
                }
                if (Recomp.TakePendingResume(0x038041E8))
                {
                    goto L_038041E8;
                }
                if (Recomp.TakePendingResume(0x038041FA))
                {
                    goto L_038041FA;
                }
            }
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x038041B0);
            // Adding unchecked(0) changes nothing. Events run as soon as the accumulated cycles
            // reach NextEvent.
            if (Scheduler.Cycles + unchecked(0) >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x038041B0);
            }
            // The six words go from R13-24 upward: R3 is lowest and R14 is at offset 20. The
            // epilogue reads them back in this layout.
            uint a4 = ctx.R13;
            uint a5 = (uint)(a4 - unchecked(24));
            Memory.Write32(a5, (uint)ctx.R3);
            Memory.Write32(a5 + 4, (uint)ctx.R4);
            Memory.Write32(a5 + 8, (uint)ctx.R5);
            Memory.Write32(a5 + 12, (uint)ctx.R6);
            Memory.Write32(a5 + 16, (uint)ctx.R7);
            Memory.Write32(a5 + 20, (uint)ctx.R14);
            // SequentialSaving takes back cycles for the six-word burst starting at a5.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(a5, 6);
            // R13 is lowered only after all six stores, so the frame sits at the new R13.
            ctx.R13 = a4 - unchecked(24);
            ctx.R6 = ctx.R0;
            ctx.R7 = ctx.R1;
            // Adding 0 copies R2 into R5 and sets the flags. N and Z follow R2, while C and V
            // always come out false because a2 equals a0.
            uint a0 = (uint)ctx.R2;
            uint a1 = (uint)(unchecked(0));
            uint a2 = (uint)(a0 + a1);
            ctx.N = (int)a2 < 0;
            ctx.Z = a2 == 0;
            ctx.C = a2 < a0;
            ctx.V = ((int)((a0 ^ a2) & (a1 ^ a2)) < 0);
            ctx.R5 = a2;
            Scheduler.Cycles += 4;
            // The value is the label address 0x038041BC with bit 0 set, the Thumb-mode return
            // address the callee sees in R14.
            ctx.R14 = 0x038041BDu;
            Recomp.PushActiveCall(0x038041BC);
            Funcs.FUN_03803DD4(ctx);
            Recomp.PopActiveCall();
            // During an unwind, execution continues here only if TryResumeAt accepts this address.
            // Otherwise the function returns at once and leaves its frame on the emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038041BC))
            {
                return;
            }
        L_038041BC:
            Scheduler.Cycles += 4;
            uint a6 = (uint)ctx.R0;
            uint a7 = (uint)(unchecked(0));
            uint a3 = (uint)(a6 - a7);
            ctx.N = (int)a3 < 0;
            ctx.Z = a3 == 0;
            ctx.C = a6 >= a7;
            ctx.V = ((int)((a6 ^ a7) & (a6 ^ a3)) < 0);
            // A zero R0 from FUN_03803DD4 skips all remaining work and goes to the epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L_038041FA;
            }
            Scheduler.Cycles += 38;
            // R4 becomes the word stored at the address held at 0x03804200. It stays in R4 for the
            // later test at L_038041E8.
            ctx.R0 = Word(0x03804200);
            ctx.R1 = unchecked((uint)1);
            ctx.R4 = Word(ctx.R0);
            ctx.R0 = Word(0x03804204);
            // Offset 16 of the block is set to 1 here. It is read back at L_038041E8 after the two
            // calls, which may have changed it.
            Memory.Write32(ctx.R0 + 16, ctx.R1);
            ctx.R0 = Word(ctx.R4 + 40);
            // Worked example: if the word at R4+40 is 5 and R5 is 16, the value stored at offset 4
            // is 5 + 1 + 16 = 22.
            ctx.R0 = ctx.R0 + unchecked((uint)(1));
            ctx.R1 = ctx.R0 + ctx.R5;
            ctx.R0 = Word(0x03804204);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            // R0 = R6 + 0 restores the first argument. The later move of 3 sets N and Z from 3, so
            // Z ends false.
            uint wimm4 = ctx.R6;
            uint wimm5 = (uint)(unchecked(0));
            uint wimm6 = (uint)(wimm4 + wimm5);
            ctx.C = wimm6 < wimm4;
            ctx.V = ((int)((wimm4 ^ wimm6) & (wimm5 ^ wimm6)) < 0);
            ctx.R0 = (uint)wimm6;
            uint wimm8 = (uint)(unchecked((uint)3));
            ctx.N = (int)wimm8 < 0;
            ctx.Z = wimm8 == 0;
            ctx.R1 = wimm8;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x038041DDu;
            Recomp.PushActiveCall(0x038041DC);
            Funcs.FUN_03803FCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038041DC))
            {
                return;
            }
        L_038041DC:
            Scheduler.Cycles += 14;
            // R3 is loaded from 0x03804208 before the call, alongside R0 = R7, R1 = 0 and R2 = R5,
            // so FUN_03803E00 receives four register values.
            ctx.R3 = Word(0x03804208);
            ctx.R0 = ctx.R7;
            ctx.R1 = unchecked((uint)0);
            uint imm5 = ctx.R5;
            uint imm7 = (uint)(unchecked((uint)0));
            uint imm9 = (uint)(imm5 + imm7);
            ctx.N = (int)imm9 < 0;
            ctx.Z = imm9 == 0;
            ctx.C = imm9 < imm5;
            ctx.V = ((int)((imm5 ^ imm9) & (imm7 ^ imm9)) < 0);
            ctx.R2 = (uint)imm9;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x038041E9u;
            Recomp.PushActiveCall(0x038041E8);
            Funcs.FUN_03803E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038041E8))
            {
                return;
            }
        L_038041E8:
            Scheduler.Cycles += 8;
            ctx.R0 = Word(ctx.R4);
            uint rimm16 = ctx.R0;
            uint rimm17 = (uint)(unchecked(0));
            uint rimm18 = (uint)(rimm16 - rimm17);
            ctx.N = (int)rimm18 < 0;
            ctx.Z = rimm18 == 0;
            ctx.C = rimm16 >= rimm17;
            ctx.V = ((int)((rimm16 ^ rimm17) & (rimm16 ^ rimm18)) < 0);
            // A nonzero word at R4 falls through to the epilogue. Only a zero word leads to the
            // second test.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 12;
                ctx.R0 = Word(0x03804204);
                ctx.R0 = Word(ctx.R0 + 16);
                uint zimm5 = ctx.R0;
                uint zimm6 = (uint)(unchecked(0));
                uint zimm7 = (uint)(zimm5 - zimm6);
                ctx.N = (int)zimm7 < 0;
                ctx.Z = zimm7 == 0;
                ctx.C = zimm5 >= zimm6;
                ctx.V = ((int)((zimm5 ^ zimm6) & (zimm5 ^ zimm7)) < 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    // Both words were zero, so 1 is stored at R4 and N and Z are set from 1.
                    Scheduler.Cycles += 4;
                    uint rimm8 = (uint)(unchecked((uint)1));
                    ctx.N = (int)rimm8 < 0;
                    ctx.Z = rimm8 == 0;
                    ctx.R0 = rimm8;
                    Memory.Write32(ctx.R4, (uint)ctx.R0);
                }
            }
        L_038041FA:
            uint b1;
            // Five words are popped into R3–R7, then one more word into R3 as the return address.
            // This overwrites the R3 just restored, so that register's saved value is not kept.
            while (true)
            {
                Scheduler.Cycles += 10;
                uint a8 = ctx.R13;
                uint a9 = a8;
                ctx.R3 = Memory.Read32(a9);
                ctx.R4 = Memory.Read32(a9 + 4);
                ctx.R5 = Memory.Read32(a9 + 8);
                ctx.R6 = Memory.Read32(a9 + 12);
                ctx.R7 = Memory.Read32(a9 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(a9, 5);
                ctx.R13 = a8 + 20;
                uint ab = ctx.R13;
                uint b0 = ab;
                ctx.R3 = Memory.Read32(b0);
                ctx.R13 = ab + 4;
                b1 = ctx.R3;
                // JumpCycles charges the branch based on the target address and whether it selects
                // Thumb state.
                Scheduler.Cycles += CPUTiming.JumpCycles(b1, (b1 & 1) != 0);
                // A popped target of 0x038041FA repeats the pop. Any other target between
                // 0x038041B2 and 0x038041FF (78 bytes) throws JumpError. For example, 0x038041B0
                // minus 0x038041B2 wraps to 0xFFFFFFFE, so it is not thrown and goes to
                // IndirectJump instead.
                if ((b1 & ~1u) != FUN_038041B0_RET_TARGET)
                {
                    if ((b1 & ~1u) == 0x038041FA) continue;
                    if ((b1 & ~1u) - 0x038041B2u < 78) throw Recomp.JumpError("FUN_038041B0", 0x038041FE, b1);
                    uint b2 = ctx.R14;
                    Recomp.IndirectJump(ctx, b1);
                    // TailJump receives R14 as it was before IndirectJump, together with this
                    // function's saved return target.
                    Recomp.TailJump(ctx, b2, FUN_038041B0_RET_TARGET);
                }
                break;
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (b1 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Pushes R3–R7 and R14 and keeps R0 in R6 and R1 in R5. It sets R4 from the address read
        /// at 0x03804264 and R7 from the word at R4+28. If (R6 | R5) &amp; (R7 - 1) is nonzero, it
        /// stores 2 at R4 and exits. Otherwise it calls FUN_03803DD4 and exits if R0 comes back
        /// zero. Each loop pass calls FUN_03803FA8, FUN_03803FCC(R6, 216) and FUN_03803D24, then
        /// advances R6 by R7 and lowers R5 by R7 until R5 is zero or the word at R4 becomes
        /// nonzero.
        /// </summary>
        public static void FUN_0380420C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0380420C);
            uint FUN_0380420C_RET_TARGET = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x03804228))
                {
                    goto L_03804228;
                }
                if (Recomp.TakePendingResume(0x0380422C))
                {
                    goto L_0380422C;
                }
                if (Recomp.TakePendingResume(0x03804232))
                {
                    goto L_03804232;
                }
                if (Recomp.TakePendingResume(0x03804236))
                {
                    goto L_03804236;
                }
                if (Recomp.TakePendingResume(0x03804246))
                {
                    goto L_03804246;
                }
                if (Recomp.TakePendingResume(0x0380424E))
                {
                    goto L_0380424E;
                }
                if (Recomp.TakePendingResume(0x03804258))
                {
                    goto L_03804258;
                }
                if (Recomp.TakePendingResume(0x0380425C))
                {
                    goto L_0380425C;
                }
            }
            Scheduler.Cycles += 28;
            Recomp.NoteBlock(ctx, 0x0380420C);
            if (Scheduler.Cycles + unchecked(0) >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0380420C);
            }
            uint a4 = ctx.R13;
            uint a5 = (uint)(a4 - unchecked(24));
            Memory.Write32(a5, (uint)ctx.R3);
            Memory.Write32(a5 + 4, (uint)ctx.R4);
            Memory.Write32(a5 + 8, (uint)ctx.R5);
            Memory.Write32(a5 + 12, (uint)ctx.R6);
            Memory.Write32(a5 + 16, (uint)ctx.R7);
            Memory.Write32(a5 + 20, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(a5, 6);
            ctx.R13 = a4 - unchecked(24);
            ctx.R6 = ctx.R0;
            ctx.R0 = Word(0x03804264);
            ctx.R5 = ctx.R1;
            ctx.R4 = Word(ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R7 = Word(ctx.R4 + 28);
            // Worked example with R7 = 512, which makes the mask 511. R6 = 0x1000 and R5 = 0x400
            // give 0x1400 & 0x1FF = 0, so execution continues. R5 = 0x300 gives 0x1300 & 0x1FF =
            // 0x100, so 2 is stored at R4.
            ctx.R0 = (uint)(ctx.R0 | ctx.R5);
            uint a0 = ctx.R7;
            uint a1 = (uint)(unchecked((uint)1));
            uint a2 = (uint)(a0 - a1);
            // C and V come from the subtraction of 1, but N and Z are then set by the AND that
            // follows, and the branch tests Z.
            ctx.C = a0 >= a1;
            ctx.V = ((int)((a0 ^ a1) & (a0 ^ a2)) < 0);
            ctx.R1 = (uint)a2;
            uint a6 = (uint)(ctx.R0 & ctx.R1);
            ctx.N = (int)a6 < 0;
            ctx.Z = a6 == 0;
            uint imm5;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 6;
                imm5 = (uint)(unchecked((uint)2));
                ctx.N = (int)imm5 < 0;
                ctx.Z = imm5 == 0;
                ctx.R0 = imm5;
                Memory.Write32(ctx.R4, (uint)ctx.R0);
                Scheduler.Cycles += 4;
                goto L_0380425C;
            }
        // Reached by falling through when the AND is zero, and also when the epilogue pops
        // 0x03804228.
        L_03804228:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x0380422Du;
            Recomp.PushActiveCall(0x0380422C);
            Funcs.FUN_03803DD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380422C))
            {
                return;
            }
        L_0380422C:
            Scheduler.Cycles += 4;
            uint rimm3 = (uint)ctx.R0;
            uint imm4 = (uint)(unchecked(0));
            uint rimm6 = (uint)(rimm3 - imm4);
            ctx.N = (int)rimm6 < 0;
            ctx.Z = rimm6 == 0;
            ctx.C = rimm3 >= imm4;
            ctx.V = ((int)((rimm3 ^ imm4) & (rimm3 ^ rimm6)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L_0380425C;
            }
            // A nonzero result goes to the R5 test before the first pass, so an R5 of 0 runs no
            // passes.
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_03804258;
        L_03804232:
            Scheduler.Cycles += 4;
            // Events are checked at the top of every pass, so a long loop still gives the
            // scheduler a chance to run.
            Recomp.NoteBlock(ctx, 0x03804232);
            if (Scheduler.Cycles + unchecked(0) >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x03804232);
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804237u;
            Recomp.PushActiveCall(0x03804236);
            Funcs.FUN_03803FA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804236))
            {
                return;
            }
        L_03804236:
            Scheduler.Cycles += 20;
            // Each pass stores the word at R4+40 plus 1 at offset 4 of the block addressed by the
            // word at 0x03804268.
            ctx.R0 = Word(ctx.R4 + 40);
            ctx.R1 = ctx.R0 + unchecked((uint)(1));
            ctx.R0 = Word(0x03804268);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint uimm3 = ctx.R6;
            uint uimm5 = (uint)(unchecked((uint)0));
            uint uimm7 = (uint)(uimm3 + uimm5);
            ctx.C = uimm7 < uimm3;
            ctx.V = ((int)((uimm3 ^ uimm7) & (uimm5 ^ uimm7)) < 0);
            ctx.R0 = (uint)uimm7;
            uint uimm10 = (uint)(unchecked((uint)216));
            ctx.N = (int)uimm10 < 0;
            ctx.Z = uimm10 == 0;
            ctx.R1 = uimm10;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804247u;
            Recomp.PushActiveCall(0x03804246);
            Funcs.FUN_03803FCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804246))
            {
                return;
            }
        L_03804246:
            Scheduler.Cycles += 12;
            // FUN_03803D24 receives the words at R4+64 and R4+68 in R0 and R1.
            ctx.R0 = Word(ctx.R4 + 64);
            ctx.R1 = Word(ctx.R4 + 68);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x0380424Fu;
            Recomp.PushActiveCall(0x0380424E);
            Funcs.FUN_03803D24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380424E))
            {
                return;
            }
        L_0380424E:
            Scheduler.Cycles += 8;
            ctx.R0 = Word(ctx.R4);
            uint fimm5 = ctx.R0;
            uint fimm6 = (uint)(unchecked(0));
            uint fimm7 = (uint)(fimm5 - fimm6);
            ctx.N = (int)fimm7 < 0;
            ctx.Z = fimm7 == 0;
            ctx.C = fimm5 >= fimm6;
            ctx.V = ((int)((fimm5 ^ fimm6) & (fimm5 ^ fimm7)) < 0);
            // A nonzero word at R4 ends the loop early and goes to the epilogue.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L_0380425C;
            }
            Scheduler.Cycles += 4;
            // Worked example: with R6 = 0x1000, R5 = 0x400 and R7 = 0x200, two passes run, R6 goes
            // 0x1000, 0x1200, 0x1400, and R5 drops to 0.
            ctx.R6 = ctx.R6 + ctx.R7;
            ctx.R5 = ctx.R5 - ctx.R7;
        L_03804258:
            Scheduler.Cycles += 4;
            uint qimm5 = ctx.R5;
            uint qimm6 = (uint)(unchecked(0));
            uint qimm7 = (uint)(qimm5 - qimm6);
            ctx.N = (int)qimm7 < 0;
            ctx.Z = qimm7 == 0;
            ctx.C = qimm5 >= qimm6;
            ctx.V = ((int)((qimm5 ^ qimm6) & (qimm5 ^ qimm7)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L_03804232;
            }
        // Popped targets 0x03804228, 0x03804232 and 0x03804258 jump back into the body, and
        // 0x0380425C pops again. Other targets from 0x0380420E to 0x03804261 (84 bytes) throw
        // JumpError.
        L_0380425C:
            uint pimm8;
            while (true)
            {
                Scheduler.Cycles += 10;
                uint pimm3 = ctx.R13;
                uint pimm4 = pimm3;
                ctx.R3 = Memory.Read32(pimm4);
                ctx.R4 = Memory.Read32(pimm4 + 4);
                ctx.R5 = Memory.Read32(pimm4 + 8);
                ctx.R6 = Memory.Read32(pimm4 + 12);
                ctx.R7 = Memory.Read32(pimm4 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pimm4, 5);
                ctx.R13 = pimm3 + 20;
                uint pimm6 = ctx.R13;
                uint pimm7 = pimm6;
                ctx.R3 = Memory.Read32(pimm7);
                ctx.R13 = pimm6 + 4;
                pimm8 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(pimm8, (pimm8 & 1) != 0);
                if ((pimm8 & ~1u) != FUN_0380420C_RET_TARGET)
                {
                    if ((pimm8 & ~1u) == 0x03804228) goto L_03804228;
                    if ((pimm8 & ~1u) == 0x03804232) goto L_03804232;
                    if ((pimm8 & ~1u) == 0x03804258) goto L_03804258;
                    if ((pimm8 & ~1u) == 0x0380425C) continue;
                    if ((pimm8 & ~1u) - 0x0380420Eu < 84) throw Recomp.JumpError("FUN_0380420C", 0x03804260, pimm8);
                    uint pimm9 = ctx.R14;
                    Recomp.IndirectJump(ctx, pimm8);
                    Recomp.TailJump(ctx, pimm9, FUN_0380420C_RET_TARGET);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (pimm8 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Runs the loop of FUN_0380420C from 0x03804232 without a prologue. It relies on R4–R7 and
        /// the stack frame the caller already holds. Unlike FUN_0380420C, the first pass runs
        /// before R5 is tested. The loop ends when the word at R4 is nonzero, or when R5 reaches
        /// zero after R7 is subtracted. Its epilogue then pops the six words pushed earlier by the
        /// frame's owner.
        /// </summary>
        public static void static_1_03804232(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03804232);
            uint static_1_03804232_RET_TARGET = ctx.R14 & ~1u;
            // Only the four addresses after its own calls and its epilogue are accepted here. Any
            // other pending resume falls through to the loop head.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x03804236))
                {
                    goto L_03804236;
                }
                if (Recomp.TakePendingResume(0x03804246))
                {
                    goto L_03804246;
                }
                if (Recomp.TakePendingResume(0x0380424E))
                {
                    goto L_0380424E;
                }
                if (Recomp.TakePendingResume(0x0380425C))
                {
                    goto L_0380425C;
                }
            }
        L_03804232:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x03804232);
            if (Scheduler.Cycles + unchecked(0) >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x03804232);
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804237u;
            Recomp.PushActiveCall(0x03804236);
            Funcs.FUN_03803FA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804236))
            {
                return;
            }
        L_03804236:
            Scheduler.Cycles += 20;
            ctx.R0 = Word(ctx.R4 + 40);
            ctx.R1 = ctx.R0 + unchecked((uint)(1));
            ctx.R0 = Word(0x03804268);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint uimm8 = ctx.R6;
            uint uimm10 = (uint)(unchecked((uint)0));
            uint uimm12 = (uint)(uimm8 + uimm10);
            ctx.C = uimm12 < uimm8;
            ctx.V = ((int)((uimm8 ^ uimm12) & (uimm10 ^ uimm12)) < 0);
            ctx.R0 = (uint)uimm12;
            uint uimm15 = (uint)(unchecked((uint)216));
            ctx.N = (int)uimm15 < 0;
            ctx.Z = uimm15 == 0;
            ctx.R1 = uimm15;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804247u;
            Recomp.PushActiveCall(0x03804246);
            Funcs.FUN_03803FCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804246))
            {
                return;
            }
        L_03804246:
            Scheduler.Cycles += 12;
            ctx.R0 = Word(ctx.R4 + 64);
            ctx.R1 = Word(ctx.R4 + 68);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x0380424Fu;
            Recomp.PushActiveCall(0x0380424E);
            Funcs.FUN_03803D24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380424E))
            {
                return;
            }
        L_0380424E:
            Scheduler.Cycles += 8;
            ctx.R0 = Word(ctx.R4);
            uint wimm8 = ctx.R0;
            uint wimm9 = (uint)(unchecked(0));
            uint wimm10 = (uint)(wimm8 - wimm9);
            ctx.N = (int)wimm10 < 0;
            ctx.Z = wimm10 == 0;
            ctx.C = wimm8 >= wimm9;
            ctx.V = ((int)((wimm8 ^ wimm9) & (wimm8 ^ wimm10)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                // This branch merges the pointer advance with the R5 test that FUN_0380420C keeps
                // at a separate label.
                Scheduler.Cycles += 8;
                ctx.R6 = ctx.R6 + ctx.R7;
                ctx.R5 = ctx.R5 - ctx.R7;
                uint imm5 = ctx.R5;
                uint imm6 = (uint)(unchecked(0));
                uint imm7 = (uint)(imm5 - imm6);
                ctx.N = (int)imm7 < 0;
                ctx.Z = imm7 == 0;
                ctx.C = imm5 >= imm6;
                ctx.V = ((int)((imm5 ^ imm6) & (imm5 ^ imm7)) < 0);
                // A nonzero R5 loops back to 0x03804232, which checks events again before the next
                // pass.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto L_03804232;
                }
            }
        L_0380425C:
            uint rimm10;
            while (true)
            {
                Scheduler.Cycles += 10;
                uint rimm5 = ctx.R13;
                uint rimm6 = rimm5;
                ctx.R3 = Memory.Read32(rimm6);
                ctx.R4 = Memory.Read32(rimm6 + 4);
                ctx.R5 = Memory.Read32(rimm6 + 8);
                ctx.R6 = Memory.Read32(rimm6 + 12);
                ctx.R7 = Memory.Read32(rimm6 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(rimm6, 5);
                ctx.R13 = rimm5 + 20;
                uint rimm8 = ctx.R13;
                uint rimm9 = rimm8;
                ctx.R3 = Memory.Read32(rimm9);
                ctx.R13 = rimm8 + 4;
                rimm10 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(rimm10, (rimm10 & 1) != 0);
                if ((rimm10 & ~1u) != static_1_03804232_RET_TARGET)
                {
                    if ((rimm10 & ~1u) == 0x0380425C) continue;
                    // Targets from 0x03804234 to 0x03804261 (46 bytes) throw JumpError. 0x0380425C
                    // has already been handled one line earlier, where it repeats the pop.
                    if ((rimm10 & ~1u) - 0x03804234u < 46) throw Recomp.JumpError("static_1_03804232", 0x03804260, rimm10);
                    uint rimm11 = ctx.R14;
                    Recomp.IndirectJump(ctx, rimm10);
                    Recomp.TailJump(ctx, rimm11, static_1_03804232_RET_TARGET);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (rimm10 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Tests R5 with no resume dispatch. If R5 is nonzero, it hands control to
        /// static_1_03804232 and then to TailJump with the R14 saved beforehand. If R5 is zero, it
        /// pops the five registers and the return address from R13. It then returns or jumps
        /// through IndirectJump, throwing only for targets 0x0380425A to 0x03804261.
        /// </summary>
        public static void FUN_03804258(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03804258);
            uint FUN_03804258_RET_TARGET = ctx.R14 & ~1u;
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x03804258);
            if (Scheduler.Cycles + unchecked(0) >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x03804258);
            }
            uint a4 = ctx.R5;
            uint a5 = (uint)(unchecked(0));
            uint a6 = (uint)(a4 - a5);
            ctx.N = (int)a6 < 0;
            ctx.Z = a6 == 0;
            ctx.C = a4 >= a5;
            ctx.V = ((int)((a4 ^ a5) & (a4 ^ a6)) < 0);
            uint a0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                // R14 is read before the call so that TailJump gets the value it held on entry to
                // this function.
                a0 = ctx.R14;
                Funcs.static_1_03804232(ctx);
                Recomp.TailJump(ctx, a0, FUN_03804258_RET_TARGET);
                // Returning here skips this function's own epilogue, because static_1_03804232
                // pops the frame itself.
                return;
            }
            Scheduler.Cycles += 10;
            uint a1 = ctx.R13;
            uint a2 = a1;
            ctx.R3 = Memory.Read32(a2);
            ctx.R4 = Memory.Read32(a2 + 4);
            ctx.R5 = Memory.Read32(a2 + 8);
            ctx.R6 = Memory.Read32(a2 + 12);
            ctx.R7 = Memory.Read32(a2 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(a2, 5);
            ctx.R13 = a1 + 20;
            uint a3 = ctx.R13;
            uint a7 = a3;
            ctx.R3 = Memory.Read32(a7);
            ctx.R13 = a3 + 4;
            uint a8 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(a8, (a8 & 1) != 0);
            if ((a8 & ~1u) != FUN_03804258_RET_TARGET)
            {
                // The range check covers 8 bytes, 0x0380425A to 0x03804261. No popped target loops
                // back, since this function has no labels.
                if ((a8 & ~1u) - 0x0380425Au < 8) throw Recomp.JumpError("FUN_03804258", 0x03804260, a8);
                uint a9 = ctx.R14;
                Recomp.IndirectJump(ctx, a8);
                Recomp.TailJump(ctx, a9, FUN_03804258_RET_TARGET);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }

}
