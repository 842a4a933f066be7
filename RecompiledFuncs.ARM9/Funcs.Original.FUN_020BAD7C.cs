/*
 * Runs a Thumb routine that saves R3, R4, R5 and LR on the stack and keeps the incoming R0 in R4.
 * It then twice turns a halfword read from a fixed address into a 0 or 1 flag in R5. Each time it
 * calls FUN_020D08F4 with R0 set to the saved value and R1 set to 31 or 32, then calls
 * FUN_020D0354 with R1 set to the flag, leaving R0 as the first call left it. Each call is
 * bracketed by PushActiveCall/PopActiveCall and doubles as a resume point, so an unwound call can
 * re-enter this method past that call. The epilogue pops the saved LR and compares it with the
 * entry return address to decide how to leave.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entry address is 0x020BAD7C; ctx carries registers, flags and CPSR across the calls and
        /// is updated in place.
        /// </summary>
        public static void FUN_020BAD7C(RecompContext ctx)
        {
            Recomp.NoteEntry(34319740u);
            {
                // Entry return address with the Thumb bit cleared, kept so the epilogue can tell a
                // normal return from any other popped target.
                uint a1 = ctx.R14 & 4294967294u;
                // When re-entered after an unwind, each resume address is tried in order and a
                // match skips the prologue, jumping directly to the code after the call that was
                // interrupted.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34319756u))
                    {
                        goto L_020BAD8C;
                    }
                    if (Recomp.TakePendingResume(34319764u))
                    {
                        goto L_020BAD94;
                    }
                    if (Recomp.TakePendingResume(34319770u))
                    {
                        goto L_020BAD9A;
                    }
                    if (Recomp.TakePendingResume(34319782u))
                    {
                        goto L_020BADA6;
                    }
                    if (Recomp.TakePendingResume(34319790u))
                    {
                        goto L_020BADAE;
                    }
                    if (Recomp.TakePendingResume(34319796u))
                    {
                        goto L_020BADB4;
                    }
                }
                // Cycles for the prologue fetches are charged before events are checked, so an
                // event that falls due within them is handled at entry.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD60u, 2, true) + CPUTiming.FetchCycles(0x020BAD80u, 5, true);
                Recomp.NoteBlock(ctx, 0x020BAD7Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020BAD7Cu);
                }
                uint r13_0 = ctx.R13;
                // Pushes four words in a descending stack: R3 lands lowest at sp0 and LR highest
                // at sp0 + 12, the order the epilogue reads them back in.
                uint sp0 = r13_0 - 16u;
                Memory.Write32(sp0, ctx.R3);
                Memory.Write32(sp0 + 4u, ctx.R4);
                Memory.Write32(sp0 + 8u, ctx.R5);
                Memory.Write32(sp0 + 12u, ctx.R14);
                // The four stores are sequential, so the timing model refunds the cost of the
                // non-first accesses.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp0, 4, true);
                ctx.R13 = r13_0 - 16u;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BADB8u);
                ctx.R0 = 35256572u;
                ctx.R5 = 1u;
                // R5 was preset to 1 and is cleared only when this halfword is zero, so R5 ends as
                // a 0 or 1 flag.
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint r0_1 = ctx.R0;
                ctx.Z = r0_1 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BAD8Cu, true);
                    goto L_020BAD8C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD80u, 1, true);
                ctx.R5 = 0u;
                L_020BAD8C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD80u, 4, true);
                uint a0_3 = ctx.R4;
                uint a1_1 = 0u;
                // Moving R4 into R0 is modelled as adding zero, so C and V always come out false
                // here while N and Z keep their earlier values.
                uint sum0 = a0_3 + a1_1;
                ctx.C = sum0 < a0_3;
                ctx.V = (int)((a0_3 ^ sum0) & (a1_1 ^ sum0)) < 0;
                ctx.R0 = sum0;
                uint r1_3 = 31u;
                // Loading the constant 31 sets N and Z from it, and both end false.
                ctx.N = (int)r1_3 < 0;
                ctx.Z = r1_3 == 0u;
                ctx.R1 = r1_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4u, true);
                // Link value 0x020BAD95: the resume address 0x020BAD94 with bit 0 set to mark
                // Thumb state.
                ctx.R14 = 34319765u;
                Recomp.PushActiveCall(0x020BAD94u);
                // Direct jump
                Funcs.FUN_020D08F4(ctx);
                Recomp.PopActiveCall();
                // A callee that began unwinding makes this method return at once unless the unwind
                // is meant to resume right here.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAD94u)) { return; }
                L_020BAD94:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD80u, 3, true);
                uint a2_2 = ctx.R5;
                uint a3_1 = 0u;
                uint sum1 = a2_2 + a3_1;
                // Copying the flag into R1 as an add of zero sets Z when the flag is 0, for
                // example halfword zero gives R1 = 0 and Z = true.
                ctx.N = (int)sum1 < 0;
                ctx.Z = sum1 == 0u;
                ctx.C = sum1 < a2_2;
                ctx.V = (int)((a2_2 ^ sum1) & (a3_1 ^ sum1)) < 0;
                ctx.R1 = sum1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354u, true);
                ctx.R14 = 34319771u;
                Recomp.PushActiveCall(0x020BAD9Au);
                // Direct jump
                Funcs.FUN_020D0354(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAD9Au)) { return; }
                L_020BAD9A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAD80u, 3, true) + CPUTiming.FetchCycles(0x020BADA0u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BADBCu);
                // Second pass repeats the first with a different halfword address and R1 = 32; R4
                // still holds the original argument.
                ctx.R0 = 35256580u;
                ctx.R5 = 1u;
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint r0_5 = ctx.R0;
                ctx.Z = r0_5 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BADA6u, true);
                    goto L_020BADA6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BADA0u, 1, true);
                ctx.R5 = 0u;
                L_020BADA6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BADA0u, 4, true);
                uint a0_9 = ctx.R4;
                uint a1_3 = 0u;
                uint sum2 = a0_9 + a1_3;
                ctx.C = sum2 < a0_9;
                ctx.V = (int)((a0_9 ^ sum2) & (a1_3 ^ sum2)) < 0;
                ctx.R0 = sum2;
                uint r1_7 = 32u;
                ctx.N = (int)r1_7 < 0;
                ctx.Z = r1_7 == 0u;
                ctx.R1 = r1_7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4u, true);
                ctx.R14 = 34319791u;
                Recomp.PushActiveCall(0x020BADAEu);
                // Direct jump
                Funcs.FUN_020D08F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BADAEu)) { return; }
                L_020BADAE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BADA0u, 3, true);
                uint a2_4 = ctx.R5;
                uint a3_3 = 0u;
                uint sum3 = a2_4 + a3_3;
                ctx.N = (int)sum3 < 0;
                ctx.Z = sum3 == 0u;
                ctx.C = sum3 < a2_4;
                ctx.V = (int)((a2_4 ^ sum3) & (a3_3 ^ sum3)) < 0;
                ctx.R1 = sum3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354u, true);
                ctx.R14 = 34319797u;
                Recomp.PushActiveCall(0x020BADB4u);
                // Direct jump
                Funcs.FUN_020D0354(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BADB4u)) { return; }
                L_020BADB4:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020BADA0u, 1, true);
                uint r13_6 = ctx.R13;
                uint sp1 = r13_6;
                ctx.R3 = Memory.Read32(sp1);
                ctx.R4 = Memory.Read32(sp1 + 4u);
                ctx.R5 = Memory.Read32(sp1 + 8u);
                // Saved LR is read into a local rather than a register, because it decides the
                // return path below.
                uint v_0 = Memory.Read32(sp1 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1, 4, false);
                ctx.R13 = r13_6 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(v_0, (v_0 & 1u) != 0u);
                // A popped address equal to the entry return address means a plain return;
                // anything else is handled by the branch below.
                if ((v_0 & 4294967294u) != a1)
                {
                    // Targets that land on one of this method's own labels continue inside it
                    // instead of leaving.
                    switch (v_0 & 4294967294u)
                    {
                        case 34319756u:
                            goto L_020BAD8C;
                        case 34319782u:
                            goto L_020BADA6;
                    }
                    // Any other target between 0x020BAD7E and 0x020BADBF lies inside this routine
                    // but matches no label, so it is reported as a jump error.
                    if ((v_0 & 4294967294u) - 34319742u < 66u)
                    {
                        throw Recomp.JumpError("FUN_020BAD7C", 0x020BADB4u, v_0);
                    }
                    // LR is captured before the indirect jump so TailJump can continue toward the
                    // caller using both it and the entry return address.
                    uint rethrowReturnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, v_0);
                    Recomp.TailJump(ctx, rethrowReturnAddress, a1);
                }
                // CPSR bit 5 (Thumb state) is taken from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (v_0 & 1u) << 5, 255);
                return;
            }
        }
    }
}
