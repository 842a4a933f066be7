/*
 * Runs an ARM7 Thumb routine on a RecompContext, with registers, flags and cycle counts kept in
 * ctx and the scheduler, and guest memory reached through Loads and the Read/Write helpers. R0
 * points to a record whose word at +4 selects the path. A second block, kept in R6, holds a state
 * word at +0x20. Selector 0, or selector 16 in state 2, runs a call chain that can step a counter
 * at +0x24. Selector 1 in state 1 fills a halfword table at +0xcc and then sets state 2. Calls
 * that can unwind record resume labels, and a pending resume jumps back to them on entry.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All input comes through ctx: R0 is the record pointer, R13 the stack pointer and R14 the
        /// return address. Results are left in ctx registers and in guest memory.
        /// </summary>
        public static void FUN_03802D34(RecompContext ctx)
        {
            NoteEntry(0x03802D34);
            // Clearing bit 0 drops the Thumb marker from the link register, so ret_addr is the
            // plain return address that every TailJump below receives; an odd R14 ending in 5
            // gives one ending in 4.
            uint ret_addr = ctx.R14 & ~1u;
            // When a resume is pending, the labels are tried in address order and control jumps
            // into the first one that TakePendingResume accepts. This skips the prologue, the
            // stack push and the selector dispatch, so the registers and frame are used as ctx
            // holds them.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x03802D4E))
                {
                    goto _0x03802D4E;
                }

                if (TakePendingResume(0x03802D50))
                {
                    goto _0x03802D50;
                }

                if (TakePendingResume(0x03802D56))
                {
                    goto _0x03802D56;
                }

                if (TakePendingResume(0x03802D5E))
                {
                    goto _0x03802D5E;
                }

                if (TakePendingResume(0x03802D62))
                {
                    goto _0x03802D62;
                }

                if (TakePendingResume(0x03802D6C))
                {
                    goto _0x03802D6C;
                }

                if (TakePendingResume(0x03802D76))
                {
                    goto _0x03802D76;
                }

                if (TakePendingResume(0x03802D80))
                {
                    goto _0x03802D80;
                }

                if (TakePendingResume(0x03802D86))
                {
                    goto _0x03802D86;
                }

                if (TakePendingResume(0x03802D8C))
                {
                    goto _0x03802D8C;
                }

                if (TakePendingResume(0x03802D96))
                {
                    goto _0x03802D96;
                }

                if (TakePendingResume(0x03802DAA))
                {
                    goto _0x03802DAA;
                }

                if (TakePendingResume(0x03802DCE))
                {
                    goto _0x03802DCE;
                }

                if (TakePendingResume(0x03802DDE))
                {
                    goto _0x03802DDE;
                }

                if (TakePendingResume(0x03802DFA))
                {
                    goto _0x03802DFA;
                }

                if (TakePendingResume(0x03802E14))
                {
                    goto _0x03802E14;
                }

                if (TakePendingResume(0x03802E22))
                {
                    goto _0x03802E22;
                }

                if (TakePendingResume(0x03802E26))
                {
                    goto _0x03802E26;
                }

                if (TakePendingResume(0x03802E2C))
                {
                    goto _0x03802E2C;
                }

                if (TakePendingResume(0x03802E2E))
                {
                    goto _0x03802E2E;
                }

                if (TakePendingResume(0x03802E3A))
                {
                    goto _0x03802E3A;
                }

                if (TakePendingResume(0x03802E42))
                {
                    goto _0x03802E42;
                }

                if (TakePendingResume(0x03802E4C))
                {
                    goto _0x03802E4C;
                }

                if (TakePendingResume(0x03802E5A))
                {
                    goto _0x03802E5A;
                }

                if (TakePendingResume(0x03802E7C))
                {
                    goto _0x03802E7C;
                }

                if (TakePendingResume(0x03802E7E))
                {
                    goto _0x03802E7E;
                }

                if (TakePendingResume(0x03802E90))
                {
                    goto _0x03802E90;
                }

                if (TakePendingResume(0x03802E98))
                {
                    goto _0x03802E98;
                }
            }

            // Each block charges its cost to Scheduler.Cycles before it runs, and each branch
            // point adds a further cost on whichever outcome it takes.
            NTRModern.ARM7.Scheduler.Cycles += 16;
            NoteBlock(ctx, 0x03802D34);
            // Pending scheduler events run here, before any guest memory is touched, once the
            // cycle count has reached NextEvent. The loop body at the table-fill path repeats the
            // same check.
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x03802D34);
            }

            // Pushes R1 to R7 and R14 as eight words into the 0x20 bytes below SP, with the lowest
            // register at the lowest address. Later, the slot at SP+0 is reused for a stack
            // argument, and SP+4 and SP+8 receive outputs of FUN_0380314C.
            var temp_r13 = ctx.R13;
            var temp_r13_2 = temp_r13 - 0x20;
            Write32(temp_r13_2, ctx.R1);
            Write32(temp_r13_2 + 4, ctx.R2);
            Write32(temp_r13_2 + 8, ctx.R3);
            Write32(temp_r13_2 + 12, ctx.R4);
            Write32(temp_r13_2 + 16, ctx.R5);
            Write32(temp_r13_2 + 20, ctx.R6);
            Write32(temp_r13_2 + 24, ctx.R7);
            Write32(temp_r13_2 + 28, ctx.R14);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(temp_r13_2, 8);
            ctx.R13 = temp_r13 - 0x20;
            // R5 keeps the record pointer for the rest of the routine. R6 holds the block whose
            // words at 0x20, 0x24 and 0x28 and whose table at 0xcc are read and written below.
            ctx.R5 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R5 + 0x4);
            ctx.R6 = Loads.Word(0x03802EC8);
            // Dispatches on the selector at record+4. An unsigned value above 2 goes to the check
            // for 16, 0 goes to the call chain, 1 goes to the table-fill path, and 2 reaches
            // FUN_03802E9A. For example, 16 passes this first test because it is at least 2 and
            // not equal to 2.
            uint temp_r1 = ctx.R1;
            uint temp_r1_2 = temp_r1 - 2;
            ctx.Z = temp_r1_2 == 0;
            ctx.C = temp_r1 >= 2;
            if (ctx.C && !ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto _0x03802D50;
            }

            NTRModern.ARM7.Scheduler.Cycles += 4;
            uint temp_r1_3 = ctx.R1;
            uint temp_r1_4 = temp_r1_3 - 0;
            ctx.N = (int)temp_r1_4 < 0;
            ctx.Z = temp_r1_4 == 0;
            ctx.C = temp_r1_3 >= 0;
            ctx.V = (int)((temp_r1_3 ^ 0u) & (temp_r1_3 ^ temp_r1_4)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto _0x03802D5E;
            }

            NTRModern.ARM7.Scheduler.Cycles += 4;
            uint temp_r1_5 = ctx.R1 - 1;
            ctx.Z = temp_r1_5 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto _0x03802E2E;
            }

            NTRModern.ARM7.Scheduler.Cycles += 4;
            uint temp_r1_6 = ctx.R1;
            uint temp_r1_7 = temp_r1_6 - 2;
            ctx.N = (int)temp_r1_7 < 0;
            ctx.Z = temp_r1_7 == 0;
            ctx.C = temp_r1_6 >= 2;
            ctx.V = (int)((temp_r1_6 ^ 2u) & (temp_r1_6 ^ temp_r1_7)) < 0;
            // A selector of 2 has failed the above-2, zero and one tests, so it takes the else
            // branch and finishes through FUN_03802E9A.
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
            }

            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                // R14 is captured before the call so that TailJump receives the value it held
                // here, together with ret_addr.
                var temp_lr = ctx.R14;
                Funcs.FUN_03802E9A(ctx);
                TailJump(ctx, temp_lr, ret_addr);
                return;
            }

            // Exit for rejected selectors and states: FUN_03802EC2 followed by TailJump, with no
            // other state change in this block.
            _0x03802D4E:
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            var temp_lr_2 = ctx.R14;
            Funcs.FUN_03802EC2(ctx);
            TailJump(ctx, temp_lr_2, ret_addr);
            return;

            _0x03802D50:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // A selector above 2 other than 16 leaves through FUN_03802EC2. A selector of 16
            // continues only if the state word at R6+0x20 equals 2.
            uint temp_r1_8 = ctx.R1;
            uint temp_r1_9 = temp_r1_8 - 16;
            ctx.N = (int)temp_r1_9 < 0;
            ctx.Z = temp_r1_9 == 0;
            ctx.C = temp_r1_8 >= 16;
            ctx.V = (int)((temp_r1_8 ^ 16u) & (temp_r1_8 ^ temp_r1_9)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
            }

            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                var temp_lr_3 = ctx.R14;
                Funcs.FUN_03802EC2(ctx);
                TailJump(ctx, temp_lr_3, ret_addr);
                return;
            }

            _0x03802D56:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R0 = Loads.Word(ctx.R6 + 0x20);
            uint temp_r0 = ctx.R0;
            uint temp_r0_2 = temp_r0 - 2;
            ctx.N = (int)temp_r0_2 < 0;
            ctx.Z = temp_r0_2 == 0;
            ctx.C = temp_r0 >= 2;
            ctx.V = (int)((temp_r0 ^ 2u) & (temp_r0 ^ temp_r0_2)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
            }

            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                var temp_lr_4 = ctx.R14;
                Funcs.FUN_03802EC2(ctx);
                TailJump(ctx, temp_lr_4, ret_addr);
                return;
            }

            // This call chain is shared by selector 0, which reaches it directly, and by selector
            // 16 in state 2.
            _0x03802D5E:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // R14 is set to the address after the call with bit 0 set, which marks a Thumb return,
            // and PushActiveCall records the resume label. If the callee leaves the context
            // unwinding and TryResumeAt does not accept that label, the routine returns at once
            // without finishing. Every call below follows this pattern.
            ctx.R14 = 0x03802D63;
            PushActiveCall(0x03802D62);
            Funcs.FUN_037FE740(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802D62))
            {
                return;
            }

            _0x03802D62:
            NTRModern.ARM7.Scheduler.Cycles += 10;
            // R7 keeps the result of FUN_037FE740 so it can reach FUN_037FE74C on both outcomes of
            // the next test. R4 is zeroed here and is the zero written into the counter bytes
            // further on.
            uint temp_r0_3 = ctx.R0;
            uint temp_r7 = temp_r0_3 + 0;
            ctx.C = temp_r7 < temp_r0_3;
            ctx.V = (int)((temp_r0_3 ^ temp_r7) & (0u ^ temp_r7)) < 0;
            ctx.R7 = temp_r7;
            ctx.R0 = 0x0;
            uint temp_r4 = 0x0;
            ctx.N = (int)temp_r4 < 0;
            ctx.Z = temp_r4 == 0;
            ctx.R4 = temp_r4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03802D6D;
            PushActiveCall(0x03802D6C);
            Funcs.FUN_03801A5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802D6C))
            {
                return;
            }

            _0x03802D6C:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // A zero result from FUN_03801A5C takes the short path: FUN_037FE74C on the saved R7,
            // then FUN_03802EBE with the selector's low halfword in R0 and 4 in R1. A nonzero
            // result continues to the counter update.
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto _0x03802D80;
            }

            NTRModern.ARM7.Scheduler.Cycles += 6;
            uint temp_r7_2 = ctx.R7;
            uint temp_r0_4 = temp_r7_2 + 0;
            ctx.N = (int)temp_r0_4 < 0;
            ctx.Z = temp_r0_4 == 0;
            ctx.C = temp_r0_4 < temp_r7_2;
            ctx.V = (int)((temp_r7_2 ^ temp_r0_4) & (0u ^ temp_r0_4)) < 0;
            ctx.R0 = temp_r0_4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03802D77;
            PushActiveCall(0x03802D76);
            Funcs.FUN_037FE74C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802D76))
            {
                return;
            }

            _0x03802D76:
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // Shifting left and then right by 16 keeps only the low halfword of the selector; for
            // example, 0x00010010 becomes 0x10.
            ctx.R0 = Loads.Word(ctx.R5 + 0x4);
            ctx.R1 = 0x4;
            ctx.R0 = ctx.R0 << 16;
            uint temp_r0_5 = ctx.R0 >> 16;
            ctx.N = (int)temp_r0_5 < 0;
            ctx.Z = temp_r0_5 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = temp_r0_5;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            var temp_lr_5 = ctx.R14;
            Funcs.FUN_03802EBE(ctx);
            TailJump(ctx, temp_lr_5, ret_addr);
            return;

            _0x03802D80:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            uint temp_r4_2 = ctx.R4;
            uint temp_r0_6 = temp_r4_2 + 0;
            ctx.N = (int)temp_r0_6 < 0;
            ctx.Z = temp_r0_6 == 0;
            ctx.C = temp_r0_6 < temp_r4_2;
            ctx.V = (int)((temp_r4_2 ^ temp_r0_6) & (0u ^ temp_r0_6)) < 0;
            ctx.R0 = temp_r0_6;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03802D87;
            PushActiveCall(0x03802D86);
            Funcs.FUN_03801A70(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802D86))
            {
                return;
            }

            _0x03802D86:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            uint temp_r7_3 = ctx.R7;
            uint temp_r0_7 = temp_r7_3 + 0;
            ctx.N = (int)temp_r0_7 < 0;
            ctx.Z = temp_r0_7 == 0;
            ctx.C = temp_r0_7 < temp_r7_3;
            ctx.V = (int)((temp_r7_3 ^ temp_r0_7) & (0u ^ temp_r0_7)) < 0;
            ctx.R0 = temp_r0_7;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03802D8D;
            PushActiveCall(0x03802D8C);
            Funcs.FUN_037FE74C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802D8C))
            {
                return;
            }

            _0x03802D8C:
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // FUN_0380314C receives the counter at R6+0x24 in R1, SP+8 in R0 and SP+4 in R2. The
            // code after the call reads those stack slots as its outputs.
            ctx.R1 = Loads.Word(ctx.R6 + 0x24);
            ctx.R0 = ctx.R13 + 8;
            ctx.R2 = ctx.R13 + 4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03802D97;
            PushActiveCall(0x03802D96);
            Funcs.FUN_0380314C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802D96))
            {
                return;
            }

            _0x03802D96:
            NTRModern.ARM7.Scheduler.Cycles += 16;
            // R1 becomes the halfword at SP+4, and R2 becomes bit 24 of the word at SP+8: shifting
            // left 7 moves bit 24 to bit 31, and shifting right 31 isolates it. For example,
            // 0x01000000 gives R2 = 1.
            ctx.R0 = ctx.R13 + 4;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0x8);
            ctx.R2 = ctx.R0 << 7;
            uint temp_r2 = ctx.R2 >> 31;
            ctx.Z = temp_r2 == 0;
            ctx.R2 = temp_r2;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
            }

            else
            {
                // With bit 24 clear, R4 (0 on the straight path) clears both bytes of the counter
                // pair reached through a fixed word, and no counter step happens.
                NTRModern.ARM7.Scheduler.Cycles += 10;
                ctx.R0 = Loads.Word(0x03802ECC);
                Write8(ctx.R0 + 0x1, (byte)ctx.R4);
                Write8(ctx.R0, (byte)ctx.R4);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto _0x03802DFA;
            }

            // Extracts bits 25 and 26 of the SP+8 word as a value from 0 to 3: shifting left 5
            // puts bit 26 at bit 31, and shifting right 30 keeps the top two bits. Zero leads to
            // the decrease check, and nonzero to the increase path below.
            _0x03802DAA:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            ctx.R0 = ctx.R0 << 5;
            uint temp_r0_8 = ctx.R0 >> 30;
            ctx.Z = temp_r0_8 == 0;
            ctx.R0 = temp_r0_8;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
            }

            else
            {
                // The increase path clears byte 0 and counts byte 1 up. Only when byte 1 reaches 4
                // does it reset byte 1 and add one to the counter at R6+0x24. For example, byte 1
                // = 3 with counter 10 gives byte 1 = 0 and counter 11.
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R0 = Loads.Word(0x03802ECC);
                Write8(ctx.R0, (byte)ctx.R4);
                ctx.R1 = Read8(ctx.R0 + 0x1);
                ctx.R1 = ctx.R1 + 0x1;
                Write8(ctx.R0 + 0x1, (byte)ctx.R1);
                ctx.R1 = Read8(ctx.R0 + 0x1);
                ctx.C = ctx.R1 >= 0x4;
                if (!ctx.C)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    goto _0x03802DFA;
                }

                NTRModern.ARM7.Scheduler.Cycles += 10;
                Write8(ctx.R0 + 0x1, (byte)ctx.R4);
                ctx.R0 = Loads.Word(ctx.R6 + 0x24);
                uint temp_r0_9 = ctx.R0;
                uint temp_r0_10 = temp_r0_9 - 0x23;
                ctx.N = (int)temp_r0_10 < 0;
                ctx.V = (int)((temp_r0_9 ^ 0x23u) & (temp_r0_9 ^ temp_r0_10)) < 0;
                // N equal to V after subtracting 0x23 is a signed greater-or-equal test. A counter
                // at 0x23 is therefore left as is, and this path never raises the counter beyond
                // 0x23.
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    goto _0x03802DFA;
                }

                NTRModern.ARM7.Scheduler.Cycles += 6;
                ctx.R0 = ctx.R0 + 1;
                Write32(ctx.R6 + 0x24, ctx.R0);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto _0x03802DFA;
            }

            // Decrease check: R3 is half the counter by arithmetic shift, so 21 gives 10 and -3
            // gives -2. Byte 1 is cleared. If the SP+4 halfword in R1 is signed-less than R3, byte
            // 0 is counted; otherwise byte 0 is cleared as well.
            _0x03802DCE:
            NTRModern.ARM7.Scheduler.Cycles += 16;
            ctx.R0 = Loads.Word(ctx.R6 + 0x24);
            ctx.R2 = Loads.Word(0x03802ECC);
            ctx.R3 = (uint)((int)ctx.R0 >> 1);
            Write8(ctx.R2 + 0x1, (byte)ctx.R4);
            uint temp_r1_10 = ctx.R1;
            uint temp_r3 = ctx.R3;
            uint temp_r1_11 = temp_r1_10 - temp_r3;
            ctx.N = (int)temp_r1_11 < 0;
            ctx.V = (int)((temp_r1_10 ^ temp_r3) & (temp_r1_10 ^ temp_r1_11)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
            }

            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                Write8(ctx.R2, (byte)ctx.R4);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto _0x03802DFA;
            }

            // Byte 0 counts up. On reaching 4 it resets, and the counter at R6+0x24 drops by one
            // only if it is signed-greater than the word at R6+0x28, after which byte 1 is set to
            // 3. For example, counter 20 with a limit of 8 becomes 19.
            _0x03802DDE:
            NTRModern.ARM7.Scheduler.Cycles += 16;
            ctx.R1 = Read8(ctx.R2);
            ctx.R1 = ctx.R1 + 0x1;
            Write8(ctx.R2, (byte)ctx.R1);
            ctx.R1 = Read8(ctx.R2);
            ctx.C = ctx.R1 >= 0x4;
            if (!ctx.C)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
            }

            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 10;
                Write8(ctx.R2, (byte)ctx.R4);
                ctx.R1 = Loads.Word(ctx.R6 + 0x28);
                uint temp_r0_11 = ctx.R0;
                uint temp_r1_12 = ctx.R1;
                uint temp_r0_12 = temp_r0_11 - temp_r1_12;
                ctx.N = (int)temp_r0_12 < 0;
                ctx.Z = temp_r0_12 == 0;
                ctx.V = (int)((temp_r0_11 ^ temp_r1_12) & (temp_r0_11 ^ temp_r0_12)) < 0;
                // Z set or N unequal to V means signed less-or-equal, so a counter equal to the
                // limit at R6+0x28 is not lowered.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }

                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 8;
                    ctx.R0 = ctx.R0 - 1;
                    Write32(ctx.R6 + 0x24, ctx.R0);
                    ctx.R0 = 0x3;
                    Write8(ctx.R2 + 0x1, (byte)ctx.R0);
                }
            }

            // Copies the two halfwords of the word at SP+8 (offsets 4 and 6 from R0) to a
            // destination read from a fixed word and to the halfword after it. It then builds the
            // arguments for FUN_038019E8 from the record.
            _0x03802DFA:
            NTRModern.ARM7.Scheduler.Cycles += 26;
            ctx.R0 = ctx.R13 + 4;
            ctx.R2 = Loads.Halfword(ctx.R0 + 0x4);
            ctx.R1 = Loads.Word(0x03802ED0);
            Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x6);
            Write16(ctx.R1 + 0x2, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 0x4);
            uint temp_r0_13 = ctx.R0;
            uint temp_r0_14 = temp_r0_13 - 0;
            ctx.Z = temp_r0_14 == 0;
            ctx.V = (int)((temp_r0_13 ^ 0u) & (temp_r0_13 ^ temp_r0_14)) < 0;
            // A zero selector passes 0 in both R0 and R1. Any other selector passes its low
            // halfword in R0 and the low byte of the record word at +8 in R1; for example, 0x1234
            // there gives 0x34.
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
            }

            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 8;
                ctx.R0 = ctx.R0 << 16;
                uint temp_r0_15 = ctx.R0 >> 16;
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R0 = temp_r0_15;
                uint temp_r1_13 = 0x0;
                ctx.N = (int)temp_r1_13 < 0;
                ctx.Z = temp_r1_13 == 0;
                ctx.R1 = temp_r1_13;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto _0x03802E22;
            }

            _0x03802E14:
            NTRModern.ARM7.Scheduler.Cycles += 16;
            ctx.R1 = Loads.Word(ctx.R5 + 0x8);
            ctx.R0 = ctx.R0 << 16;
            // The shift pair by 24 keeps only the low byte, and the following shift pair by 16
            // leaves that byte unchanged.
            ctx.R1 = ctx.R1 << 24;
            ctx.R1 = ctx.R1 >> 24;
            ctx.R1 = ctx.R1 << 16;
            ctx.R0 = ctx.R0 >> 16;
            uint temp_r1_14 = ctx.R1 >> 16;
            ctx.N = (int)temp_r1_14 < 0;
            ctx.Z = temp_r1_14 == 0;
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = temp_r1_14;

            // Both selector cases meet here. After FUN_038019E8, FUN_03801A80 is called with R0 =
            // 0, and the routine then leaves through FUN_03802EC2.
            _0x03802E22:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03802E27;
            PushActiveCall(0x03802E26);
            Funcs.FUN_038019E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802E26))
            {
                return;
            }

            _0x03802E26:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            uint temp_r0_16 = 0x0;
            ctx.N = (int)temp_r0_16 < 0;
            ctx.Z = temp_r0_16 == 0;
            ctx.R0 = temp_r0_16;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03802E2D;
            PushActiveCall(0x03802E2C);
            Funcs.FUN_03801A80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802E2C))
            {
                return;
            }

            _0x03802E2C:
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            var temp_lr_6 = ctx.R14;
            Funcs.FUN_03802EC2(ctx);
            TailJump(ctx, temp_lr_6, ret_addr);
            return;

            // For selector 1, the table fill runs only when the state word at R6+0x20 is 1; any
            // other state leaves through FUN_03802EB8. R7 takes a step value from a fixed word,
            // and R4 is the index starting at 0, tested before the first pass.
            _0x03802E2E:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R0 = Loads.Word(ctx.R6 + 0x20);
            uint temp_r0_17 = ctx.R0;
            uint temp_r0_18 = temp_r0_17 - 1;
            ctx.N = (int)temp_r0_18 < 0;
            ctx.Z = temp_r0_18 == 0;
            ctx.C = temp_r0_17 >= 1;
            ctx.V = (int)((temp_r0_17 ^ 1u) & (temp_r0_17 ^ temp_r0_18)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto _0x03802E98;
            }

            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R7 = Loads.Word(0x03802ED4);
            ctx.R4 = 0x0;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            goto _0x03802E7E;

            // This is the loop body for index R4, and the scheduler check here lets pending events
            // run on each pass. R0 becomes index times R7, so index 3 with step 5 gives 15, and
            // that value goes to FUN_03802314.
            _0x03802E3A:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x03802E3A);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x03802E3A);
            }

            uint temp_r4_3 = ctx.R4;
            uint temp_r0_19 = temp_r4_3 + 0;
            ctx.C = temp_r0_19 < temp_r4_3;
            ctx.V = (int)((temp_r4_3 ^ temp_r0_19) & (0u ^ temp_r0_19)) < 0;
            ctx.R0 = temp_r0_19;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.Multiply(ctx.R0);
            uint temp_r0_20 = ctx.R7 * ctx.R0;
            ctx.R0 = temp_r0_20;
            ctx.N = (int)temp_r0_20 < 0;
            ctx.Z = temp_r0_20 == 0;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03802E43;
            PushActiveCall(0x03802E42);
            Funcs.FUN_03802314(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802E42))
            {
                return;
            }

            _0x03802E42:
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // The record word at +0xc is added to the R0 result of FUN_03802314, and FUN_03802314
            // runs again on that sum with R7 in R1. The value kept afterwards is the low halfword
            // of R1 as that call leaves it.
            ctx.R1 = Loads.Word(ctx.R5 + 0xc);
            ctx.R0 = ctx.R1 + ctx.R0;
            uint temp_r7_4 = ctx.R7;
            uint temp_r1_15 = temp_r7_4 + 0;
            ctx.N = (int)temp_r1_15 < 0;
            ctx.Z = temp_r1_15 == 0;
            ctx.C = temp_r1_15 < temp_r7_4;
            ctx.V = (int)((temp_r7_4 ^ temp_r1_15) & (0u ^ temp_r1_15)) < 0;
            ctx.R1 = temp_r1_15;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03802E4D;
            PushActiveCall(0x03802E4C);
            Funcs.FUN_03802314(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802E4C))
            {
                return;
            }

            _0x03802E4C:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R0 = ctx.R1 << 16;
            ctx.R0 = ctx.R0 >> 16;
            // Values from 0xc8 up to 0xd6 are raised to 0xd7, and all others pass unchanged. For
            // example, 0xd0 becomes 0xd7, while 0xc7 and 0xe0 stay as they are.
            ctx.C = ctx.R0 >= 0xc8;
            if (!ctx.C)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
            }

            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.C = ctx.R0 >= 0xd7;
                if (ctx.C)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }

                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    ctx.R0 = 0xd7;
                }
            }

            // Stores the value as halfword entry R4 of the table at R6+0xcc, so index 2 writes
            // R6+0xd0. It writes the index to SP+0 as a stack argument and calls FUN_03802EE4. The
            // arguments are R0 = a fixed base plus 0x28 times the index (index 2 gives base+80),
            // R1 = the entry reread with sign extension, and R2 = 10.
            _0x03802E5A:
            NTRModern.ARM7.Scheduler.Cycles += 40;
            ctx.R1 = ctx.R4 << 1;
            ctx.R1 = ctx.R6 + ctx.R1;
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 0xcc;
            Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R0 = 0x28;
            ctx.R2 = ctx.R4;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.Multiply(ctx.R2);
            uint temp_r2_2 = ctx.R0 * ctx.R2;
            ctx.R2 = temp_r2_2;
            ctx.R0 = Loads.Word(0x03802ED8);
            Write32(ctx.R13, ctx.R4);
            uint temp_r0_21 = ctx.R0;
            uint temp_r2_3 = ctx.R2;
            uint temp_r0_22 = temp_r0_21 + temp_r2_3;
            ctx.C = temp_r0_22 < temp_r0_21;
            ctx.V = (int)((temp_r0_21 ^ temp_r0_22) & (temp_r2_3 ^ temp_r0_22)) < 0;
            ctx.R0 = temp_r0_22;
            ctx.R2 = 0xcc;
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
            ctx.R3 = Loads.Word(0x03802EDC);
            uint temp_r2_4 = 0xa;
            ctx.N = (int)temp_r2_4 < 0;
            ctx.Z = temp_r2_4 == 0;
            ctx.R2 = temp_r2_4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03802E7D;
            PushActiveCall(0x03802E7C);
            Funcs.FUN_03802EE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802E7C))
            {
                return;
            }

            _0x03802E7C:
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R4 = ctx.R4 + 0x1;

            // Loop test: the body runs while the index is unsigned-less than the record word at
            // +8, so a count of 0 runs no pass. After the loop, FUN_038019E8 receives the
            // selector's low halfword and 0.
            _0x03802E7E:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R1 = Loads.Word(ctx.R5 + 0x8);
            uint temp_r4_4 = ctx.R4;
            uint temp_r1_16 = ctx.R1;
            uint temp_r4_5 = temp_r4_4 - temp_r1_16;
            ctx.C = temp_r4_4 >= temp_r1_16;
            ctx.V = (int)((temp_r4_4 ^ temp_r1_16) & (temp_r4_4 ^ temp_r4_5)) < 0;
            if (!ctx.C)
            {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto _0x03802E3A;
            }

            NTRModern.ARM7.Scheduler.Cycles += 14;
            ctx.R0 = Loads.Word(ctx.R5 + 0x4);
            ctx.R1 = 0x0;
            ctx.R0 = ctx.R0 << 16;
            uint temp_r0_23 = ctx.R0 >> 16;
            ctx.N = (int)temp_r0_23 < 0;
            ctx.Z = temp_r0_23 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = temp_r0_23;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x03802E91;
            PushActiveCall(0x03802E90);
            Funcs.FUN_038019E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802E90))
            {
                return;
            }

            // The block pointer is fetched again from the fixed word rather than taken from R6.
            // Its state word is set to 2, which is the state the selector-16 path requires, before
            // leaving through FUN_03802EC2.
            _0x03802E90:
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = Loads.Word(0x03802EC8);
            uint temp_r1_17 = 0x2;
            ctx.N = (int)temp_r1_17 < 0;
            ctx.Z = temp_r1_17 == 0;
            ctx.R1 = temp_r1_17;
            Write32(ctx.R0 + 0x20, ctx.R1);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            var temp_lr_7 = ctx.R14;
            Funcs.FUN_03802EC2(ctx);
            TailJump(ctx, temp_lr_7, ret_addr);
            return;

            // Selector 1 with a state word other than 1 ends here through FUN_03802EB8 and
            // TailJump.
            _0x03802E98:
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            var temp_lr_8 = ctx.R14;
            Funcs.FUN_03802EB8(ctx);
            TailJump(ctx, temp_lr_8, ret_addr);
        }
    }
}
