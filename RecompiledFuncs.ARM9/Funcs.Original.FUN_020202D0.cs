/*
 * Runs one guest routine against the shared register context ctx, adding to the scheduler's cycle
 * count and polling events as it goes. It saves R3–R7 and LR on the guest stack. If the word at
 * 0x211F9F8 is zero, it restores them and returns at once. Otherwise it passes fields of that
 * block to a chain of guest calls, repeats the FUN_02003864 call until it returns zero, makes
 * further calls gated on the fields at offsets 40, 32, 44 and 4, and finally writes zero to the
 * block's first word. Labels L0–L14 double as resume points, so a pending resume or an unwinding
 * callee can enter or re-enter the body partway through.
 */
using System;
using System.Runtime.CompilerServices;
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
            /// Expects ctx.R13 to hold the guest stack pointer and ctx.R14 the caller's return
            /// address; R3–R7 are restored from the stack on the way out, while R0–R2 are
            /// overwritten.
            /// </summary>
            public static void FUN_020202D0(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x20202D0u);
                // Bit 0 of the return address only marks the instruction set, so it is masked off;
                // the epilogue compares the popped address with this value to tell a normal return
                // from a jump back into the body.
                uint nextPc = ctx.R14 & ~1u;
                // When a resume is pending, the first address that TakePendingResume accepts
                // selects the label to continue from; the addresses are the call sites recorded
                // with PushActiveCall and the branch targets inside the body, and if none is
                // accepted execution starts from the top.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20202E4u)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20202EEu)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20202F0u)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20202FAu)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2020302u)) goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x202030Au)) goto L5;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2020310u)) goto L6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2020314u)) goto L7;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x202031Eu)) goto L8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2020322u)) goto L9;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x202032Cu)) goto L10;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2020336u)) goto L11;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2020340u)) goto L12;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2020352u)) goto L13;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2020356u)) goto L14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20202C0u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20202D0u);
                // Cycles are charged before this check, so a block that pushes the count past
                // NextEvent lets HandleEvents run before the body touches guest state.
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20202D0u);
                }
                // The six words go below the old stack pointer in the order R3, R4, R5, R6, R7,
                // LR, and R13 is lowered by 24 only after the stores; the epilogue at L14 reads
                // the same layout back.
                uint spBase = ctx.R13;
                uint addr = spBase - 24;
                NTRModern.ARM9.Memory.Write32(addr + 0, ctx.R3);
                NTRModern.ARM9.Memory.Write32(addr + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(addr + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(addr + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(addr + 16, ctx.R7);
                NTRModern.ARM9.Memory.Write32(addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                ctx.R13 = spBase - 24;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2020358u);
                // The constant is charged as a word read from 0x2020358, and R4 keeps this base
                // address for the rest of the routine: every later field read and the final store
                // use offsets from it.
                ctx.R4 = 0x211F9F8u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
                uint tmpAdd_14351 = ctx.R0;
                uint op2_14351 = 0u;
                uint res_14351 = tmpAdd_14351 - op2_14351;
                // Subtracting zero sets Z exactly when R0 is zero, always sets C and never sets V;
                // only Z is used, and a zero word skips all the work and goes straight to the
                // restore at L14.
                ctx.N = ((int)(res_14351) < 0);
                ctx.Z = (res_14351 == 0);
                ctx.C = (tmpAdd_14351 >= op2_14351);
                ctx.V = (((int)((tmpAdd_14351 ^ op2_14351) & (tmpAdd_14351 ^ res_14351)) < 0));
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2020356u, true);
                    goto L14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20202C0u, 3, true) + CPUTiming.FetchCycles(0x20202E0u, 1, true);
                // R5 defaults to 1 and is kept in a saved register because it gates the steps at
                // L3 and L11, which come after several calls.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 44u);
                ctx.R5 = 1u;
                uint tmpAdd_14352 = ctx.R1;
                uint op2_14352 = 0u;
                uint res_14352 = tmpAdd_14352 - op2_14352;
                ctx.N = ((int)(res_14352) < 0);
                ctx.V = (((int)((tmpAdd_14352 ^ op2_14352) & (tmpAdd_14352 ^ res_14352)) < 0));
                // With zero as the second operand V is clear, so N equal to V means R1 is
                // non-negative as a signed value: 5 keeps R5 at 1, while 0xFFFFFFFF (-1) takes the
                // else branch and clears it.
                if ((ctx.N == ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20202E4u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20202E0u, 1, true);
                    ctx.R5 = 0u;
                }
L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20202E0u, 2, true);
                uint tmpAnd_14353 = ctx.R5;
                uint op2_14353 = 0u;
                uint res_14353 = tmpAnd_14353 - op2_14353;
                ctx.Z = (res_14353 == 0);
                ctx.C = (tmpAnd_14353 >= op2_14353);
                ctx.V = (((int)((tmpAnd_14353 ^ op2_14353) & (tmpAnd_14353 ^ res_14353)) < 0));
                uint tmpLSL_14354;
                // When R5 is zero, only the jump cost is charged and control falls into L1, which
                // sets R2 to zero; otherwise R2 becomes a single bit shifted left by the low byte
                // of R1, so R1 = 3 gives R2 = 8.
                if ((ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20202EEu, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20202E0u, 3, true);
                    ctx.R2 = 1u;
                    // Only the low eight bits of R1 serve as the shift count, and C is recomputed
                    // by LSLCarry from the same value and count, with the old C passed in.
                    tmpLSL_14354 = LibRecomp.Shifter.LSL(ctx.R2, ctx.R1 & 0xFFu);
                    ctx.C = LibRecomp.Shifter.LSLCarry(ctx.R2, ctx.R1 & 0xFFu, ctx.C);
                    ctx.R2 = tmpLSL_14354;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20202F0u, true);
                    goto L2;
                }
L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20202E0u, 1, true);
                ctx.R2 = 0u;
L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20202E0u, 5, true);
                // The fields at offsets 36 and 40 become the first two arguments, R2 carries the
                // mask chosen above, and R3 is zeroed before the call.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 36u);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 40u);
                uint tmpMOV_14355 = 0u;
                ctx.N = (((int)(tmpMOV_14355) < 0));
                ctx.Z = (tmpMOV_14355 == 0);
                ctx.R3 = tmpMOV_14355;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005524u, true);
                // R14 is set to the address after the call with bit 0 set, so the callee returns
                // in Thumb state; the even address 0x20202FA is what PushActiveCall records and
                // what the resume check for L3 matches.
                ctx.R14 = 0x20202FBu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20202FAu);
                Funcs.FUN_02005524(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee started an unwind, this frame returns at once unless TryResumeAt
                // accepts its call-site address, in which case execution continues at L3 as after
                // a normal return; every call below follows the same pattern.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20202FAu)) return;
L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20202E0u, 2, true);
                uint tmpAnd_14356 = ctx.R5;
                uint op2_14356 = 0u;
                uint res_14356 = tmpAnd_14356 - op2_14356;
                ctx.N = ((int)(res_14356) < 0);
                ctx.Z = (res_14356 == 0);
                ctx.C = (tmpAnd_14356 >= op2_14356);
                ctx.V = (((int)((tmpAnd_14356 ^ op2_14356) & (tmpAnd_14356 ^ res_14356)) < 0));
                // When R5 is zero (the offset-44 field was negative), the calls from L3 through L8
                // are skipped and control continues at L9.
                if ((ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2020322u, true);
                    goto L9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20202E0u, 1, true) + CPUTiming.FetchCycles(0x2020300u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005A04u, true);
                ctx.R14 = 0x2020303u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2020302u);
                Funcs.FUN_02005A04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2020302u)) return;
L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020300u, 4, true);
                uint tmpADD_14357 = ctx.R0;
                uint op2_14357 = 0u;
                uint res_14357 = tmpADD_14357 + op2_14357;
                ctx.C = (res_14357 < tmpADD_14357);
                ctx.V = (((int)((tmpADD_14357 ^ res_14357) & (op2_14357 ^ res_14357)) < 0));
                // The value FUN_02005A04 returns in R0 is parked in R6 so it survives the
                // FUN_020058B8 call, which is given R0 = 1; at L5 it becomes the argument of
                // FUN_020059C0.
                ctx.R6 = res_14357;
                uint tmpMOV_14358 = 1u;
                ctx.N = (((int)(tmpMOV_14358) < 0));
                ctx.Z = (tmpMOV_14358 == 0);
                ctx.R0 = tmpMOV_14358;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20058B8u, true);
                ctx.R14 = 0x202030Bu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x202030Au);
                Funcs.FUN_020058B8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x202030Au)) return;
L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020300u, 3, true);
                uint tmpADD_14359 = ctx.R6;
                uint op2_14359 = 0u;
                uint res_14359 = tmpADD_14359 + op2_14359;
                ctx.N = ((int)(res_14359) < 0);
                ctx.Z = (res_14359 == 0);
                ctx.C = (res_14359 < tmpADD_14359);
                ctx.V = (((int)((tmpADD_14359 ^ res_14359) & (op2_14359 ^ res_14359)) < 0));
                ctx.R0 = res_14359;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20059C0u, true);
                ctx.R14 = 0x2020311u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2020310u);
                Funcs.FUN_020059C0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2020310u)) return;
L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020300u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202035Cu);
                // R6 and R7 are set once before the loop and this routine does not change them
                // inside it, so every iteration passes R0 = 0x211F9B8, R1 = 0 and R2 = 0.
                ctx.R6 = 0x211F9B8u;
                ctx.R7 = 0u;
L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020300u, 5, true);
                // Events are polled at the head of each iteration, so a long run of the loop still
                // lets HandleEvents fire between calls.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2020314u);
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2020314u);
                }
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R7;
                uint tmpADD_14360 = ctx.R7;
                uint op2_14360 = 0u;
                uint res_14360 = tmpADD_14360 + op2_14360;
                ctx.N = ((int)(res_14360) < 0);
                ctx.Z = (res_14360 == 0);
                ctx.C = (res_14360 < tmpADD_14360);
                ctx.V = (((int)((tmpADD_14360 ^ res_14360) & (op2_14360 ^ res_14360)) < 0));
                ctx.R2 = res_14360;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2003864u, true);
                ctx.R14 = 0x202031Fu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x202031Eu);
                Funcs.FUN_02003864(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x202031Eu)) return;
L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020300u, 1, true) + CPUTiming.FetchCycles(0x2020320u, 1, true);
                uint tmpCMP_14361 = ctx.R0;
                ctx.Z = (tmpCMP_14361 == 0);
                // A non-zero R0 from FUN_02003864 repeats the call; the loop ends only when it
                // returns zero, and no iteration limit is applied here.
                if ((!ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2020314u, true);
                    goto L7;
                }
L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020320u, 3, true);
                // The offset-40 field, also the second argument of the first call, is re-read here
                // and passed in R0 to FUN_0201F7F8 only when it is non-zero.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 40u);
                uint tmpCMP_14362 = ctx.R0;
                uint op2_14362 = 0u;
                uint res_14362 = tmpCMP_14362 - op2_14362;
                ctx.N = ((int)(res_14362) < 0);
                ctx.Z = (res_14362 == 0);
                ctx.C = (tmpCMP_14362 >= op2_14362);
                ctx.V = (((int)((tmpCMP_14362 ^ op2_14362) & (tmpCMP_14362 ^ res_14362)) < 0));
                // On a zero field only the jump cost is charged, and control falls into L10
                // without the call.
                if ((ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202032Cu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2020320u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201F7F8u, true);
                    ctx.R14 = 0x202032Du;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x202032Cu);
                    Funcs.FUN_0201F7F8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x202032Cu)) return;
                }
L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020320u, 3, true);
                // The offset-32 field likewise goes to FUN_0201F7DC only when it is non-zero.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32u);
                uint tmpCMP_14363 = ctx.R0;
                uint op2_14363 = 0u;
                uint res_14363 = tmpCMP_14363 - op2_14363;
                ctx.N = ((int)(res_14363) < 0);
                ctx.Z = (res_14363 == 0);
                ctx.C = (tmpCMP_14363 >= op2_14363);
                ctx.V = (((int)((tmpCMP_14363 ^ op2_14363) & (tmpCMP_14363 ^ res_14363)) < 0));
                if ((ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2020336u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2020320u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201F7DCu, true);
                    ctx.R14 = 0x2020337u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x2020336u);
                    Funcs.FUN_0201F7DC(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2020336u)) return;
                }
L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020320u, 2, true);
                // R5 still holds the sign test from the start, so FUN_0201F834 receives the
                // offset-44 field only when that field was non-negative.
                uint tmpCMP_14364 = ctx.R5;
                uint op2_14364 = 0u;
                uint res_14364 = tmpCMP_14364 - op2_14364;
                ctx.N = ((int)(res_14364) < 0);
                ctx.Z = (res_14364 == 0);
                ctx.C = (tmpCMP_14364 >= op2_14364);
                ctx.V = (((int)((tmpCMP_14364 ^ op2_14364) & (tmpCMP_14364 ^ res_14364)) < 0));
                if ((ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2020340u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2020320u, 3, true);
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 44u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201F834u, true);
                    ctx.R14 = 0x2020341u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x2020340u);
                    Funcs.FUN_0201F834(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2020340u)) return;
                }
L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020340u, 3, true);
                // Subtracting 1 sets Z exactly when the offset-4 field equals 1; any other value,
                // zero included, skips the call.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
                uint tmpSUB_14365 = ctx.R0;
                uint op2_14365 = 1u;
                uint res_14365 = tmpSUB_14365 - op2_14365;
                ctx.Z = (res_14365 == 0);
                ctx.C = (tmpSUB_14365 >= op2_14365);
                ctx.V = (((int)((tmpSUB_14365 ^ op2_14365) & (tmpSUB_14365 ^ res_14365)) < 0));
                uint tmpMOV_14366;
                if ((!ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2020352u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2020340u, 6, true);
                    // For a field value of 1, FUN_02005664 is called with R0–R3 all zero.
                    ctx.R0 = 0u;
                    ctx.R1 = 0u;
                    ctx.R2 = 0u;
                    tmpMOV_14366 = 0u;
                    ctx.N = (((int)(tmpMOV_14366) < 0));
                    ctx.Z = (tmpMOV_14366 == 0);
                    ctx.R3 = tmpMOV_14366;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2005664u, true);
                    ctx.R14 = 0x2020353u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x2020352u);
                    Funcs.FUN_02005664(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2020352u)) return;
                }
L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020340u, 2, true);
                uint tmpMOV_14367 = 0u;
                ctx.N = (((int)(tmpMOV_14367) < 0));
                ctx.Z = (tmpMOV_14367 == 0);
                ctx.R0 = tmpMOV_14367;
                // Clearing the block's first word is the last step of the body, so a later entry
                // that finds it still zero takes the early exit to L14.
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                uint tmpLDR_14369;
L14:
                do
                {
                    // Restores R3–R7 and takes the saved LR as the jump target, reading the
                    // six-word layout the prologue wrote and raising R13 by 24.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2020340u, 1, true);
                    uint spAt_14368 = ctx.R13;
                    uint popAddr = spAt_14368;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(popAddr + 0);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddr + 4);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(popAddr + 8);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(popAddr + 12);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(popAddr + 16);
                    tmpLDR_14369 = NTRModern.ARM9.Memory.Read32(popAddr + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6, false);
                    ctx.R13 = spAt_14368 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmpLDR_14369, ((tmpLDR_14369 & 1) != 0));
                    // A target equal to the caller's return address, ignoring bit 0, is the normal
                    // return and goes to L15; any other target that matches a label inside the
                    // body resumes there.
                    if ((tmpLDR_14369 & ~1u) == nextPc) goto L15;
                    // A target of 0x2020356 is L14 itself, so the do-while repeats the pop instead
                    // of listing it as a case.
                    switch (tmpLDR_14369 & ~1u)
                    {
                        case 0x20202E4:
                            goto L0;
                        case 0x20202EE:
                            goto L1;
                        case 0x20202F0:
                            goto L2;
                        case 0x2020314:
                            goto L7;
                        case 0x2020322:
                            goto L9;
                        case 0x202032C:
                            goto L10;
                        case 0x2020336:
                            goto L11;
                        case 0x2020340:
                            goto L12;
                        case 0x2020352:
                            goto L13;
                    }
                }
                while ((tmpLDR_14369 & ~1u) == 0x2020356u);
                // The unsigned subtraction covers the whole body in one comparison: targets from
                // 0x20202D2 to 0x202035F give a result below 0x8E and raise JumpError because they
                // match no label, while lower addresses wrap to large values and pass.
                if ((tmpLDR_14369 & ~1u) - 0x20202D2u < 0x8Eu)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020202D0", 0x2020356u, tmpLDR_14369);
                }
                // Any other target leaves the routine: LR is captured before IndirectJump is
                // called with the target, then handed to TailJump together with the caller's
                // return address.
                uint tmpLR_14370 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmpLDR_14369);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tmpLR_14370, nextPc);
// Bit 5 of CPSR is the Thumb state bit. Here it is set from bit 0 of the return address.
L15:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmpLDR_14369 & 1) << 5), 0xFF);
            }
        }
    }
}
