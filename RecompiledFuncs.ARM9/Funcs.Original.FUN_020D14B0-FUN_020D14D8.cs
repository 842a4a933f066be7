/*
 * Two ARM routines that run against a shared RecompContext register file, emulated memory and a
 * global cycle scheduler. FUN_020D14B0 saves R3–R7 and LR and calls FUN_02026E04. It then reads a
 * stride and a count from the first two words at the R0 that call leaves, and makes one indirect
 * call per pass through a pointer found two loads deep. Finally it calls FUN_02026CE8 on its
 * original R0 and restores the frame. FUN_020D14D8 picks an R0 from whether R1 is zero and passes
 * it to FUN_02026998, then calls FUN_02026E04, writes two words at the R0 that call leaves, and
 * returns the FUN_02026998 result. Both routines can be re-entered at pending resume points,
 * return early when an unwind is in progress, and end by checking the popped return address
 * against the entry LR.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D14B0(RecompContext ctx)
        {
            // Func 34411696, Bounds: 34411696-34411736
            NoteEntry(0x020D14B0); // Func 34411696
            // Bit 0 is masked off so the popped return address can be compared with it at the end
            // regardless of Thumb state; a match is a plain return to the caller.
            var entryLR = ctx.R14 & ~1U;
            // When a resume is pending, execution jumps straight to the label after the matching
            // call and skips the prologue, so the frame saved by the earlier run must still be at
            // R13 for the epilogue to read.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D14B8))
                {
                    goto L_020D14B8;
                }
                if (Recomp.TakePendingResume(0x020D14C0))
                {
                    goto L_020D14C0;
                }
                if (Recomp.TakePendingResume(0x020D14C8))
                {
                    goto L_020D14C8;
                }
                if (Recomp.TakePendingResume(0x020D14CC))
                {
                    goto L_020D14CC;
                }
                if (Recomp.TakePendingResume(0x020D14D6))
                {
                    goto L_020D14D6;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D14A0, 4, true);
            NoteBlock(ctx, 0x020D14B0);
            // Each block adds its fetch cost first; once the running total reaches NextEvent,
            // pending events are handled before the block's own work.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020D14B0);
            }

            var temp_r13 = ctx.R13;
            // Six-word frame of 0x18 bytes: R3–R7 at offsets 0x0–0x10 and LR at 0x14, the same
            // layout the epilogue at L_020D14D6 reads back.
            var temp_r13_24 = temp_r13 - 0x18;
            Memory.Write32(temp_r13_24, ctx.R3);
            Memory.Write32(temp_r13_24 + 0x4, ctx.R4);
            Memory.Write32(temp_r13_24 + 0x8, ctx.R5);
            Memory.Write32(temp_r13_24 + 0xC, ctx.R6);
            Memory.Write32(temp_r13_24 + 0x10, ctx.R7);
            Memory.Write32(temp_r13_24 + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_24, 6, true);
            ctx.R13 = temp_r13 - 0x18;
            uint temp_r0 = ctx.R0;
            uint temp_r2 = 0x0; // 0x00000000
            // Adding zero copies R0 into R7 while setting N and Z from it; C and V always come out
            // clear. R7 keeps this argument across both calls.
            var result = temp_r0 + temp_r2;
            ctx.N = (int)(result) < 0;
            ctx.Z = result == 0x0;
            ctx.C = result < temp_r0;
            ctx.V = (int)((temp_r0 ^ result) & (temp_r2 ^ result)) < 0;
            ctx.R7 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            // LR gets the return address with bit 0 set, marking a Thumb return, and the address
            // without bit 0 is pushed as the active call while FUN_02026E04 runs.
            ctx.R14 = 0x020D14B9; // Wrapped call return
            PushActiveCall(0x020D14B8);
            FUN_02026E04(ctx);
            PopActiveCall();
            // If the callee left an unwind in progress and it cannot resume at this label, the
            // routine returns at once and leaves the unwind to its own caller.
            if (IsUnwinding && !TryResumeAt(0x020D14B8))
            {
                return;
            }

        L_020D14B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D14A0, 4, true);
            ctx.R4 = ctx.R7;
            // R6 and R5 come from the first two words at the R0 left by FUN_02026E04: R6 is the
            // step added to R4 on each pass and R5 is the pass count. Example: words 8 and 3 give
            // three calls, with R4 = R7, R7+8 and R7+16.
            ctx.R6 = Word(ctx.R0);
            ctx.R5 = Word(ctx.R0 + 0x4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D14CC, true);
            // The loop is entered at its test, so a count of zero makes no indirect calls.
            goto L_020D14CC;

        L_020D14C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D14C0, 4, true);
            NoteBlock(ctx, 0x020D14C0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020D14C0);
            }

            var temp_r4 = ctx.R4;
            uint temp_r0_9 = 0x0; // 0x00000000
            var result_1 = temp_r4 + temp_r0_9;
            ctx.N = (int)(result_1) < 0;
            ctx.Z = result_1 == 0x0;
            ctx.C = result_1 < temp_r4;
            ctx.V = (int)((temp_r4 ^ result_1) & (temp_r0_9 ^ result_1)) < 0;
            ctx.R0 = result_1;
            // Two loads: the word at R4 is a pointer, and the word it points to is the target
            // called through LookupFunc. R0 still holds R4 as the call's argument.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1);
            uint temp_r0_10 = ctx.R1;
            uint temp_bx_1_1 = temp_r0_10;
            ctx.R14 = 0x020D14C9; // Wrapped call return
            // Bit 0 of the target selects the Thumb flag passed to the jump cost.
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_bx_1_1, (temp_bx_1_1 & 1) != 0);
            ctx.R14 = 0x020D14C9; // Wrapped call return
            LookupFunc(temp_r0_10)(ctx);
            if (IsUnwinding && !TryResumeAt(0x020D14C8))
            {
                return;
            }

        L_020D14C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D14C0, 2, true);
            // The routine advances by the stride and counts down. R5 is unsigned, so the test
            // below stops only when it reaches exactly zero.
            ctx.R4 += ctx.R6;
            ctx.R5--;

        L_020D14CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D14C0, 2, true);
            var result_2 = ctx.R5;
            // Only Z is updated by this test; N, C and V keep the values from the last add.
            ctx.Z = result_2 == 0x0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D14C0, true);
                goto L_020D14C0;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D14C0, 3, true);
            var temp_r7 = ctx.R7;
            uint temp_r0_12 = 0x0; // 0x00000000
            // The R0 saved in R7 at entry becomes R0 again as the argument for FUN_02026CE8.
            var result_3 = temp_r7 + temp_r0_12;
            ctx.N = (int)(result_3) < 0;
            ctx.Z = result_3 == 0x0;
            ctx.C = result_3 < temp_r7;
            ctx.V = (int)((temp_r7 ^ result_3) & (temp_r0_12 ^ result_3)) < 0;
            ctx.R0 = result_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x020D14D7; // Wrapped call return
            PushActiveCall(0x020D14D6);
            FUN_02026CE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D14D6))
            {
                return;
            }

        L_020D14D6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D14C0, 1, true);
            var temp_sp = ctx.R13;
            var temp_sp_1 = temp_sp;
            // R3–R7 are restored from the frame. The saved LR word becomes the return target
            // rather than being written back to R14.
            ctx.R3 = Memory.Read32(temp_sp_1);
            ctx.R4 = Memory.Read32(temp_sp_1 + 0x4);
            ctx.R5 = Memory.Read32(temp_sp_1 + 0x8);
            ctx.R6 = Memory.Read32(temp_sp_1 + 0xC);
            ctx.R7 = Memory.Read32(temp_sp_1 + 0x10);
            uint returnAddress = Memory.Read32(temp_sp_1 + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_sp_1, 6, false);
            ctx.R13 = temp_sp + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // A return address equal to the entry LR is the normal case and needs only the Thumb
            // bit update at the end.
            if ((returnAddress & ~1U) != entryLR) // Link return
            {
                // Addresses of labels inside this routine resume there directly.
                switch (returnAddress & ~1U)
                {
                    case 0x020D14C0:
                        goto L_020D14C0; // Return to wrapped call
                    case 0x020D14C8:
                        goto L_020D14C8; // Return to wrapped call
                    case 0x020D14CC:
                        goto L_020D14CC; // Return to wrapped call
                }
                // Unsigned subtraction lets one test cover 0x020D14B2 to 0x020D14D7: for
                // 0x020D14B0 the difference wraps to 0xFFFFFFFE and fails. Any other address in
                // that range has no label, so it is reported as an error.
                if ((returnAddress & ~1U) - 0x020D14B2U < 0x26U) // Link return
                {
                    throw JumpError("FUN_020D14B0", 0x020D14D6, returnAddress);
                }
                /* Link register branch to 0x020D14B2-0x020D14D8 */
                var TempLR = ctx.R14;
                // Addresses outside the routine go through IndirectJump, and TailJump is then
                // given the LR from before that jump along with the entry LR.
                IndirectJump(ctx, returnAddress);
                TailJump(ctx, TempLR, entryLR);
            }

            // CPSR bit 5 (the Thumb bit) is copied from bit 0 of the return address, the way a BX
            // return selects the instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((returnAddress & 1) << (int)5), 0xFF);
        }

        public static void FUN_020D14D8(RecompContext ctx)
        {
            // Func 34411736, Bounds: 34411736-34411772
            NoteEntry(0x020D14D8); // Func 34411736
            // The entry LR capture and resume dispatch work as in the first routine.
            var entryLR = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D14E4))
                {
                    goto L_020D14E4;
                }
                if (Recomp.TakePendingResume(0x020D14E6))
                {
                    goto L_020D14E6;
                }
                if (Recomp.TakePendingResume(0x020D14EA))
                {
                    goto L_020D14EA;
                }
                if (Recomp.TakePendingResume(0x020D14F0))
                {
                    goto L_020D14F0;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D14C0, 3, true);
            NoteBlock(ctx, 0x020D14D8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020D14D8);
            }

            var temp_r13 = ctx.R13;
            // Two-word frame: R4 at offset 0 and LR at 0x4.
            var temp_r13_8 = temp_r13 - 0x8;
            Memory.Write32(temp_r13_8, ctx.R4);
            Memory.Write32(temp_r13_8 + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_8, 2, true);
            ctx.R13 = temp_r13 - 0x8;
            var temp_r1 = ctx.R1;
            uint temp_r2_3 = 0x0; // 0x00000000
            // Compares R1 with zero. Only Z decides the path, and R1 = 0 goes to L_020D14E4.
            var result_4 = temp_r1 - temp_r2_3;
            ctx.Z = result_4 == 0x0;
            ctx.C = temp_r1 >= temp_r2_3;
            ctx.V = (int)((temp_r1 ^ temp_r2_3) & (temp_r1 ^ result_4)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D14E4, true);
            }
            else
            {
                // For a nonzero R1, R0 becomes the bitwise NOT of 0x6B, which is 0xFFFFFF94, and
                // the block at L_020D14E4 is skipped.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D14C0, 1, true) + CPUTiming.FetchCycles(0x020D14E0, 2, true);
                ctx.R0 = 0x6B; // 0x0000006B
                uint temp_t42_1 = ~ctx.R0; // 0xFFFFFF94
                ctx.N = (int)(temp_t42_1) < 0;
                ctx.Z = temp_t42_1 == 0x0;
                ctx.R0 = temp_t42_1; // 0xFFFFFF94
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D14E6, true);
                goto L_020D14E6;
            }

        L_020D14E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D14E0, 1, true);
            // For R1 = 0, R0 is set to 0x6C and control falls through into the call block.
            uint temp_r0 = 0x6C; // 0x0000006C
            ctx.N = (int)(temp_r0) < 0;
            ctx.Z = temp_r0 == 0x0;
            ctx.R0 = temp_r0; // 0x0000006C

        L_020D14E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D14E0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020D14EB; // Wrapped call return
            PushActiveCall(0x020D14EA);
            // FUN_02026998 receives whichever R0 was chosen above.
            FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D14EA))
            {
                return;
            }

        L_020D14EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D14E0, 3, true);
            uint temp_r0_16 = ctx.R0;
            uint temp_r2_4 = 0x0; // 0x00000000
            // R4 holds the FUN_02026998 result across the next call; it is also the value this
            // routine returns in R0.
            var result_5 = temp_r0_16 + temp_r2_4;
            ctx.N = (int)(result_5) < 0;
            ctx.Z = result_5 == 0x0;
            ctx.C = result_5 < temp_r0_16;
            ctx.V = (int)((temp_r0_16 ^ result_5) & (temp_r2_4 ^ result_5)) < 0;
            ctx.R4 = result_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x020D14F1; // Wrapped call return
            PushActiveCall(0x020D14F0);
            FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D14F0))
            {
                return;
            }

        L_020D14F0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D14E0, 6, true);
            ctx.R1 = 0x6C; // 0x0000006C
            // Writes 0x6C and 1 to the first two words at the R0 left by FUN_02026E04. These are
            // the same offsets the first routine reads as stride and count after its own call to
            // FUN_02026E04.
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x1; // 0x00000001
            Memory.Write32(ctx.R0 + 0x4, ctx.R1);
            uint temp_r0_18 = ctx.R4;
            uint temp_r2_5 = 0x0; // 0x00000000
            var result_6 = temp_r0_18 + temp_r2_5;
            ctx.N = (int)(result_6) < 0;
            ctx.Z = result_6 == 0x0;
            ctx.C = result_6 < temp_r0_18;
            ctx.V = (int)((temp_r0_18 ^ result_6) & (temp_r2_5 ^ result_6)) < 0;
            ctx.R0 = result_6;
            var temp_sp = ctx.R13;
            var temp_sp_1 = temp_sp;
            // R4 is restored and the return address popped; R0 already holds the saved
            // FUN_02026998 result.
            ctx.R4 = Memory.Read32(temp_sp_1);
            uint returnAddress = Memory.Read32(temp_sp_1 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_sp_1, 2, false);
            ctx.R13 = temp_sp + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            if ((returnAddress & ~1U) != entryLR) // Link return
            {
                switch (returnAddress & ~1U)
                {
                    case 0x020D14E4:
                        goto L_020D14E4; // Return to wrapped call
                    case 0x020D14E6:
                        goto L_020D14E6; // Return to wrapped call
                }
                // The same unsigned wrap makes this test cover 0x020D14DA to 0x020D14FB. Labels
                // were handled above, so anything else in range is an error.
                if ((returnAddress & ~1U) - 0x020D14DAU < 0x22U) // Link return
                {
                    throw JumpError("FUN_020D14D8", 0x020D14FA, returnAddress);
                }
                /* Link register branch to 0x020D14DA-0x020D14FC */
                var TempLR = ctx.R14;
                IndirectJump(ctx, returnAddress);
                TailJump(ctx, TempLR, entryLR);
            }

            // CPSR bit 5 follows bit 0 of the return address, as in the first routine.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((returnAddress & 1) << (int)5), 0xFF);
        }
    }
}
