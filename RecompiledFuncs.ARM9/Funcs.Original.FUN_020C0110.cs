/*
 * Runs one ARM Thumb routine against the emulated CPU state in ctx. It saves R1–R7 and the return
 * address in a 32-byte stack frame and keeps the entry R0 in R4 as a base address and the entry R2
 * in R6. It then makes a fixed series of calls: direct ones, and one through a function pointer
 * read from memory. Each call site has a label, and the resume checks at the top jump to it, so an
 * unwound call stack can re-enter mid-routine. Scheduler.Cycles is charged for fetches, jumps and
 * memory access at each step.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// ARM thumb Entry Point: 0x020C0110
            /// </summary>
            public static void FUN_020C0110(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C0110);
                // The caller's return address with the Thumb bit cleared. The exit code compares
                // the popped address with it to tell a plain return from a jump elsewhere.
                uint __entryLR = ctx.R14 & ~1u;
                // Resume at: 0x020C0126
                if (Recomp.HasPendingResume)
                {
                    // Each resume address is the point just after a call or a branch target and
                    // maps to one label. If none is pending for this routine, execution falls
                    // through to the normal start.
                    if (Recomp.TakePendingResume(0x020C0126))
                    {
                        goto L_L0;
                    }
                    // Resume at: 0x020C0128
                    if (Recomp.TakePendingResume(0x020C0128))
                    {
                        goto L_L1;
                    }
                    // Resume at: 0x020C012E
                    if (Recomp.TakePendingResume(0x020C012E))
                    {
                        goto L_L2;
                    }
                    // Resume at: 0x020C0148
                    if (Recomp.TakePendingResume(0x020C0148))
                    {
                        goto L_L3;
                    }
                    // Resume at: 0x020C0154
                    if (Recomp.TakePendingResume(0x020C0154))
                    {
                        goto L_L4;
                    }
                    // Resume at: 0x020C016A
                    if (Recomp.TakePendingResume(0x020C016A))
                    {
                        goto L_L5;
                    }
                    // Resume at: 0x020C0172
                    if (Recomp.TakePendingResume(0x020C0172))
                    {
                        goto L_L6;
                    }
                    // Resume at: 0x020C0184
                    if (Recomp.TakePendingResume(0x020C0184))
                    {
                        goto L_L7;
                    }
                    // Resume at: 0x020C018C
                    if (Recomp.TakePendingResume(0x020C018C))
                    {
                        goto L_L8;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0100, 8, true) + CPUTiming.FetchCycles(0x020C0120, 1, true);
                Recomp.NoteBlock(ctx, 0x020C0110);
                // Pending scheduler events run before the block's body once the cycle count
                // reaches NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020C0110);
                uint r13_p0 = ctx.R13;
                // The frame is 8 words: R1–R7 at offsets 0–24 and R14 at 28. Offsets 0, 4 and 8
                // are reused later as outgoing stack arguments, so the pop at the end reloads
                // R1–R3 from those argument values rather than the entry values.
                uint r13_p32 = r13_p0 - 32;
                Memory.Write32(r13_p32 + 0, ctx.R1);
                Memory.Write32(r13_p32 + 4, ctx.R2);
                Memory.Write32(r13_p32 + 8, ctx.R3);
                Memory.Write32(r13_p32 + 12, ctx.R4);
                Memory.Write32(r13_p32 + 16, ctx.R5);
                Memory.Write32(r13_p32 + 20, ctx.R6);
                Memory.Write32(r13_p32 + 24, ctx.R7);
                Memory.Write32(r13_p32 + 28, ctx.R14);
                // Takes back the sequential-access discount for the 8-word store, so it is not
                // billed as 8 separate accesses.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_p32, 8, true);
                ctx.R13 = r13_p0 - 32;
                ctx.R4 = ctx.R0;
                ctx.R0 = 30;
                ctx.R0 = ctx.R0 << 4;
                // R0 = 30 << 4 = 480, so this reads the halfword at R4 + 480.
                ctx.R0 = Loads.Halfword((ctx.R4 + ctx.R0));
                ctx.R6 = ctx.R2;
                ctx.R0 = ctx.R0 << 30;
                // Shifting left by 30 puts bit 1 at bit 31, and the right shift by 31 leaves it as
                // 0 or 1. For example, a halfword of 0x0006 gives 1. Only Z is updated from it.
                uint shifter_operand = ctx.R0 >> 31;
                ctx.Z = (shifter_operand == 0);
                ctx.R0 = shifter_operand;
                // A set bit branches to the 0x020C0126 path, which clears R5. A clear bit sets R5
                // to 1 and skips ahead. R5 is therefore the inverse of bit 1.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0126, true);
                }
                else
                {
                    // Pipeline refill during execution.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0120, 2, true);
                    ctx.R5 = 1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0128, true);
                    goto L_L1;
                }
                L_L0:
                // Pipeline refill during execution.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0120, 1, true);
                // Reached by falling through from the bit-set branch, or directly when resuming at
                // 0x020C0126.
                ctx.R5 = 0;
                L_L1:
                // Pipeline refill during execution.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0120, 3, true);
                uint add_Rn = ctx.R1;
                uint add_shifter_operand = 0;
                // Adding zero is a flag-setting copy of the entry R1 into R0. N and Z follow the
                // value, and C and V always end up false because Rd equals Rn.
                uint add_Rd = (add_Rn + add_shifter_operand);
                ctx.N = ((int)(add_Rd) < 0);
                ctx.Z = (add_Rd == 0);
                ctx.C = (((add_Rn) > (uint)(add_Rd)) || ((add_shifter_operand) > (uint)(add_Rd)));
                ctx.V = (((int)(((add_Rn ^ add_Rd) & (add_shifter_operand ^ add_Rd))) < 0));
                ctx.R0 = add_Rd;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C006C, true);
                // Return address 0x020C012F is the call site with bit 0 set, so the callee returns
                // in Thumb state.
                ctx.R14 = 0x020C012F;
                Recomp.PushActiveCall(0x020C012E);
                Funcs.FUN_020C006C(ctx);
                Recomp.PopActiveCall();
                // While unwinding, control leaves this routine unless the resume target is this
                // call site. If it is, execution continues at L_L2 as after a normal return.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C012E))
                {
                    return;
                }
                L_L2:
                // Pipeline refill during execution.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0120, 9, true) + CPUTiming.FetchCycles(0x020C0140, 4, true);
                ctx.R1 = 2;
                // Stack arguments for the indirect call: [sp+0] = 2, [sp+4] = the R5 flag, and
                // [sp+8] = the value returned by FUN_020C006C.
                Memory.Write32(ctx.R13 + 0, ctx.R1);
                Memory.Write32(ctx.R13 + 4, ctx.R5);
                ctx.R5 = 75;
                // R5 = 75 << 2 = 300. It serves as the field offset from R4 for the next several
                // steps.
                ctx.R5 = ctx.R5 << 2;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                uint add_Rn1 = ctx.R4;
                uint add_shifter_operand1 = ctx.R5;
                uint add_Rd1 = (add_Rn1 + add_shifter_operand1);
                ctx.C = (((add_Rn1) > (uint)(add_Rd1)) || ((add_shifter_operand1) > (uint)(add_Rd1)));
                ctx.V = (((int)(((add_Rn1 ^ add_Rd1) & (add_shifter_operand1 ^ add_Rd1))) < 0));
                ctx.R0 = add_Rd1;
                // R7 is loaded through two steps: first the word at R4 + 300, then the word 12
                // bytes past that value. That second word is the target of the call below.
                ctx.R7 = Loads.Word((ctx.R0 + 0));
                ctx.R1 = 0;
                ctx.R7 = Loads.Word((ctx.R7 + 12));
                ctx.R2 = 0;
                uint mov_shifter_operand = 2;
                ctx.N = ((int)(mov_shifter_operand) < 0);
                ctx.Z = (mov_shifter_operand == 0);
                ctx.R3 = mov_shifter_operand;
                // The Thumb bit of the loaded target decides the jump cost. Unlike the direct
                // calls, this call site is not pushed as an active call.
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R7, ((ctx.R7 & 1u) != 0));
                ctx.R14 = 0x020C0149;
                // Register arguments are R0 = R4 + 300, R1 = 0, R2 = 0 and R3 = 2, plus the three
                // stack words stored above. R14 = 0x020C0149 marks a Thumb-state return.
                Recomp.LookupFunc(ctx.R7)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0148))
                {
                    return;
                }
                L_L3:
                // Pipeline refill during execution.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0140, 6, true);
                ctx.R0 = ctx.R4;
                // Arguments for FUN_0205DBB0 are R0 = R4 + 68, R1 = R4 + 300 and R2 = 0.
                ctx.R0 = ctx.R0 + 68;
                uint add_Rn2 = ctx.R4;
                uint add_shifter_operand2 = ctx.R5;
                uint add_Rd2 = (add_Rn2 + add_shifter_operand2);
                ctx.C = (((add_Rn2) > (uint)(add_Rd2)) || ((add_shifter_operand2) > (uint)(add_Rd2)));
                ctx.V = (((int)(((add_Rn2 ^ add_Rd2) & (add_shifter_operand2 ^ add_Rd2))) < 0));
                ctx.R1 = add_Rd2;
                uint mov_shifter_operand1 = 0;
                ctx.N = ((int)(mov_shifter_operand1) < 0);
                ctx.Z = (mov_shifter_operand1 == 0);
                ctx.R2 = mov_shifter_operand1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205DBB0, true);
                ctx.R14 = 0x020C0155;
                Recomp.PushActiveCall(0x020C0154);
                Funcs.FUN_0205DBB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0154))
                {
                    return;
                }
                L_L4:
                // Pipeline refill during execution.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0140, 6, true);
                ctx.R0 = ctx.R5;
                // R0 = 300 + 180 = 480, so this reads the same halfword at R4 + 480 again after
                // the calls instead of reusing R5.
                ctx.R0 = ctx.R0 + 180;
                ctx.R0 = Loads.Halfword((ctx.R4 + ctx.R0));
                ctx.R0 = ctx.R0 << 30;
                uint shifter_operand1 = ctx.R0 >> 31;
                ctx.Z = (shifter_operand1 == 0);
                ctx.R0 = shifter_operand1;
                // When bit 1 is set, this step is skipped and execution goes straight to L_L5.
                // When it is clear, FUN_0205D8C8 is called first.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C016A, true);
                }
                else
                {
                    // Pipeline refill during execution.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0160, 5, true);
                    // R5 = 300 + 68 = 368. The word at R4 + 368 becomes R1, and R0 = R4.
                    ctx.R5 = ctx.R5 + 68;
                    ctx.R1 = Loads.Word((ctx.R4 + ctx.R5));
                    uint add_Rn3 = ctx.R4;
                    uint add_shifter_operand3 = 0;
                    uint add_Rd3 = (add_Rn3 + add_shifter_operand3);
                    ctx.N = ((int)(add_Rd3) < 0);
                    ctx.Z = (add_Rd3 == 0);
                    ctx.C = (((add_Rn3) > (uint)(add_Rd3)) || ((add_shifter_operand3) > (uint)(add_Rd3)));
                    ctx.V = (((int)(((add_Rn3 ^ add_Rd3) & (add_shifter_operand3 ^ add_Rd3))) < 0));
                    ctx.R0 = add_Rd3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D8C8, true);
                    ctx.R14 = 0x020C016B;
                    Recomp.PushActiveCall(0x020C016A);
                    Funcs.FUN_0205D8C8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C016A))
                    {
                        return;
                    }
                }
                L_L5:
                // Pipeline refill during execution.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0160, 4, true);
                uint add_Rn4 = ctx.R4;
                uint add_shifter_operand4 = 0;
                uint add_Rd4 = (add_Rn4 + add_shifter_operand4);
                ctx.C = (((add_Rn4) > (uint)(add_Rd4)) || ((add_shifter_operand4) > (uint)(add_Rd4)));
                ctx.V = (((int)(((add_Rn4 ^ add_Rd4) & (add_shifter_operand4 ^ add_Rd4))) < 0));
                ctx.R0 = add_Rd4;
                // Arguments for FUN_020BEFB4 are R0 = R4 and R1 = 1.
                uint mov_shifter_operand2 = 1;
                ctx.N = ((int)(mov_shifter_operand2) < 0);
                ctx.Z = (mov_shifter_operand2 == 0);
                ctx.R1 = mov_shifter_operand2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEFB4, true);
                ctx.R14 = 0x020C0173;
                Recomp.PushActiveCall(0x020C0172);
                Funcs.FUN_020BEFB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0172))
                {
                    return;
                }
                L_L6:
                // Pipeline refill during execution.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0160, 7, true) + CPUTiming.FetchCycles(0x020C0180, 2, true);
                // Charges a word read for each constant loaded from code memory, here and below.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C0190);
                ctx.R0 = 34601404;
                // R1 and R2 take the halfwords at R6 + 2 and R6 + 0. R6 holds the entry R2.
                ctx.R1 = Loads.Halfword((ctx.R6 + 2));
                ctx.R0 = Loads.Word((ctx.R0 + 0));
                ctx.R2 = Loads.Halfword((ctx.R6 + 0));
                // The word read through the constant address replaces the 2 stored earlier at
                // [sp+0]. Offsets 4 and 8 keep their earlier values.
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C0194);
                ctx.R3 = 34574268;
                uint add_Rn5 = ctx.R4;
                uint add_shifter_operand5 = 0;
                uint add_Rd5 = (add_Rn5 + add_shifter_operand5);
                ctx.N = ((int)(add_Rd5) < 0);
                ctx.Z = (add_Rd5 == 0);
                ctx.C = (((add_Rn5) > (uint)(add_Rd5)) || ((add_shifter_operand5) > (uint)(add_Rd5)));
                ctx.V = (((int)(((add_Rn5 ^ add_Rd5) & (add_shifter_operand5 ^ add_Rd5))) < 0));
                // Call FUN_020BEA10 with R0 = R4, the two halfwords in R1 and R2, and the constant
                // in R3.
                ctx.R0 = add_Rd5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEA10, true);
                ctx.R14 = 0x020C0185;
                Recomp.PushActiveCall(0x020C0184);
                Funcs.FUN_020BEA10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0184))
                {
                    return;
                }
                L_L7:
                // Pipeline refill during execution.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0180, 4, true);
                ctx.R0 = ctx.R4;
                uint add_Rn6 = ctx.R6;
                uint add_shifter_operand6 = 0;
                uint add_Rd6 = (add_Rn6 + add_shifter_operand6);
                ctx.N = ((int)(add_Rd6) < 0);
                ctx.Z = (add_Rd6 == 0);
                ctx.C = (((add_Rn6) > (uint)(add_Rd6)) || ((add_shifter_operand6) > (uint)(add_Rd6)));
                ctx.V = (((int)(((add_Rn6 ^ add_Rd6) & (add_shifter_operand6 ^ add_Rd6))) < 0));
                // Final call to FUN_020C0294 with R0 = R4 and R1 = the entry R2, copied with flags
                // set as above.
                ctx.R1 = add_Rd6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0294, true);
                ctx.R14 = 0x020C018D;
                Recomp.PushActiveCall(0x020C018C);
                Funcs.FUN_020C0294(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C018C))
                {
                    return;
                }
                L_L8:
                // Pipeline refill during execution.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C0180, 1, true);
                uint r13_p321 = ctx.R13;
                uint r13_p322 = r13_p321;
                // Pops the frame. R0 is not reloaded, so it keeps what FUN_020C0294 left in it.
                ctx.R1 = Memory.Read32(r13_p322 + 0);
                ctx.R2 = Memory.Read32(r13_p322 + 4);
                ctx.R3 = Memory.Read32(r13_p322 + 8);
                ctx.R4 = Memory.Read32(r13_p322 + 12);
                ctx.R5 = Memory.Read32(r13_p322 + 16);
                ctx.R6 = Memory.Read32(r13_p322 + 20);
                ctx.R7 = Memory.Read32(r13_p322 + 24);
                uint r13_p28 = Memory.Read32(r13_p322 + 28);
                // The pop's sequential-read discount is taken back as for the push.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_p322, 8, false);
                ctx.R13 = r13_p321 + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(r13_p28, ((r13_p28 & 1u) != 0));
                // The popped address with bit 0 cleared is the real target. Bit 0 is still used
                // below to pick the CPU state.
                uint jumpTarget = r13_p28 & ~1u;
                // A target equal to the entry return address is an ordinary return and goes
                // straight to the state update below.
                if (jumpTarget != __entryLR)
                {
                    // A popped address that is a known label inside this routine continues there,
                    // even after the frame has been popped.
                    if (jumpTarget == 0x020C0126)
                    {
                        goto L_L0;
                    }
                    else if (jumpTarget == 0x020C0128)
                    {
                        goto L_L1;
                    }
                    else if (jumpTarget == 0x020C0148)
                    {
                        goto L_L3;
                    }
                    else if (jumpTarget == 0x020C016A)
                    {
                        goto L_L5;
                    }
                    else if (jumpTarget >= 0x020C0112 && jumpTarget < 0x020C0198)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C0110", 0x020C018C, r13_p28);
                    }
                    else
                    {
                        // A target outside the routine is run through IndirectJump. TailJump then
                        // gets the R14 value from before that jump and the entry return address.
                        uint prev = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, r13_p28);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, prev, __entryLR);
                    }
                }
                // Bit 0 of the popped return address sets CPSR bit 5 (0x20), the Thumb state bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r13_p28 & 1u) << 5), 0xFFu);
            }
        }
    }
}
