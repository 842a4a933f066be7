/*
 * Runs a guest ARM routine in Thumb state against the register context `ctx`, charging each fetch,
 * load and branch to `Scheduler.Cycles` as it goes. It saves r3–r6 and the link register, keeps
 * the incoming r0 in r5 and r1 + 1 in r4, and makes four setup calls. One of them returns a
 * pointer that is stored at [r5 + 12]. A signed halfword read through that pointer, the value of
 * r4 and a scan of three signed bytes then pick one of several call sequences. Every path ends
 * with two calls to `FUN_020B63AC` that pass three words on the stack, after which the saved
 * registers are popped and control returns. Every call site can be re-entered through a pending
 * resume, and an unwinding callee can end the routine early.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using RecompiledFuncs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes all arguments and results through `ctx` registers and guest memory: r0 and r1 are
        /// inputs, r13 must point at a writable stack, and r14 holds the return address, whose low
        /// bit marks Thumb state.
        /// </summary>
        public static void FUN_020B85BC(RecompContext ctx)
        {
            // Reports entry at this routine's own address before any work is done, including when
            // it is re-entered to resume.
            Recomp.NoteEntry(34309564u);
            // Clears bit 0, the interworking Thumb marker, so the value can later be compared with
            // the popped return address regardless of that bit.
            var returnAddress = ctx.R14 & 4294967294u;
            // When a resume is pending, the addresses are tried in order and the first one
            // `TakePendingResume` accepts jumps straight to its label. This skips the prologue and
            // all earlier steps, so the registers and stack frame must already hold what they held
            // at that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34309578u))
                {
                    goto L_after_call_1;
                }
                else if (Recomp.TakePendingResume(34309584u))
                {
                    goto L_after_call_2;
                }
                else if (Recomp.TakePendingResume(34309590u))
                {
                    goto L_after_call_3;
                }
                else if (Recomp.TakePendingResume(34309600u))
                {
                    goto L_after_call_4;
                }
                else if (Recomp.TakePendingResume(34309632u))
                {
                    goto L_redundant_branch_6;
                }
                else if (Recomp.TakePendingResume(34309642u))
                {
                    goto L_redundant_branch_7;
                }
                else if (Recomp.TakePendingResume(34309644u))
                {
                    goto L_redundant_branch_10;
                }
                else if (Recomp.TakePendingResume(34309648u))
                {
                    goto L_redundant_branch_9;
                }
                else if (Recomp.TakePendingResume(34309660u))
                {
                    goto L_after_call_9;
                }
                else if (Recomp.TakePendingResume(34309664u))
                {
                    goto L_after_call_10;
                }
                else if (Recomp.TakePendingResume(34309666u))
                {
                    goto L_redundant_branch_15;
                }
                else if (Recomp.TakePendingResume(34309674u))
                {
                    goto L_after_call_12;
                }
                else if (Recomp.TakePendingResume(34309678u))
                {
                    goto L_after_call_13;
                }
                else if (Recomp.TakePendingResume(34309680u))
                {
                    goto L_redundant_branch_23;
                }
                else if (Recomp.TakePendingResume(34309688u))
                {
                    goto L_after_call_15;
                }
                else if (Recomp.TakePendingResume(34309692u))
                {
                    goto L_after_call_16;
                }
                else if (Recomp.TakePendingResume(34309696u))
                {
                    goto L_after_call_17;
                }
                else if (Recomp.TakePendingResume(34309706u))
                {
                    goto L_after_call_18;
                }
                else if (Recomp.TakePendingResume(34309712u))
                {
                    goto L_after_call_19;
                }
                else if (Recomp.TakePendingResume(34309718u))
                {
                    goto L_redundant_branch_47;
                }
                else if (Recomp.TakePendingResume(34309744u))
                {
                    goto L_after_call_22;
                }
                else if (Recomp.TakePendingResume(34309764u))
                {
                    goto L_after_call_23;
                }
            }
            // Charges instruction fetch cycles for the entry block in two address ranges. Later
            // blocks do the same before their work, so the cycle count grows as the blocks run.
            Scheduler.Cycles += CPUTiming.FetchCycles(34309536u, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34309568u, 5, true);
            Recomp.NoteBlock(ctx, 34309564u);
            // Scheduled events run only when the cycle count has reached `NextEvent`. The same
            // check is repeated at the two loop heads, so events are also serviced while the loops
            // run.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34309564u);
            // Emulates push {r3, r4, r5, r6, lr}: five words go below the current stack pointer,
            // lowest address first, and r13 is lowered by 20 only after they are written.
            var t0 = ctx.R13;
            var t1 = t0 - 20u;
            Memory.Write32(t1, ctx.R3);
            Memory.Write32(t1 + 4u, ctx.R4);
            Memory.Write32(t1 + 8u, ctx.R5);
            Memory.Write32(t1 + 12u, ctx.R6);
            Memory.Write32(t1 + 16u, ctx.R14);
            // Subtracts the discount `SequentialSaving` returns for five sequential stores, so the
            // multi-word transfer costs less than five separate accesses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 5, true);
            ctx.R13 = t0 - 20u;
            // Reserves three words at [sp], [sp+4] and [sp+8] for the stack arguments of the two
            // `FUN_020B63AC` calls; the epilogue releases them before popping.
            ctx.R13 = ctx.R13 - 12u;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34309768u);
            // ldr r0, [pc, #0x144] (0x200caf4)
            ctx.R0 = 35216216u;
            // add r4, r1, #0x1
            var add_0 = ctx.R1;
            var add_1 = 1u;
            var add_2 = add_0 + add_1;
            // Flags follow ARM ADDS rules. For example, r1 = 0xFFFFFFFF gives a sum of 0, so Z and
            // C are set (0 < 0xFFFFFFFF), and V stays clear because (0xFFFFFFFF & 1) is not
            // negative.
            ctx.N = (int)add_2 < 0;
            ctx.Z = add_2 == 0;
            ctx.C = add_2 < add_0;
            ctx.V = (int)((add_0 ^ add_2) & (add_1 ^ add_2)) < 0;
            ctx.R4 = add_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33710456u, true);
            // The link value is the resume address plus one. The set low bit marks a Thumb return,
            // and `TryResumeAt` uses the same resume address if the call unwinds.
            ctx.R14 = 34309579u;
            Recomp.PushActiveCall(34309578u);
            Funcs.FUN_02026178(ctx);
            Recomp.PopActiveCall();
            // If the callee started unwinding and this call site cannot take the resume, the
            // routine returns at once and leaves the remaining steps and the epilogue undone.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309578u))
                return;

            L_after_call_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309568u, 3, true);
            // mov r0, #0x7
            var mov_9 = 7u;
            ctx.N = (int)mov_9 < 0;
            ctx.Z = mov_9 == 0;
            ctx.R0 = mov_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(33924136u, true);
            ctx.R14 = 34309585u;
            Recomp.PushActiveCall(34309584u);
            Funcs.FUN_0205A428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309584u))
                return;

            L_after_call_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309568u, 3, true);
            // add r0, r5, #0x0
            var add_3 = ctx.R5;
            var add_4 = 0u;
            var add_5 = add_3 + add_4;
            ctx.N = (int)add_5 < 0;
            ctx.Z = add_5 == 0;
            ctx.C = add_5 < add_3;
            ctx.V = (int)((add_3 ^ add_5) & (add_4 ^ add_5)) < 0;
            // Passes the saved first argument to `FUN_020D09B4`; r1 still holds the constant
            // loaded just before the earlier calls unless a callee changed it.
            ctx.R0 = add_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408884u, true);
            ctx.R14 = 34309591u;
            Recomp.PushActiveCall(34309590u);
            Funcs.FUN_020D09B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309590u))
                return;

            // The value `FUN_020D09B4` returns in r0 is stored at [r5 + 12]; the code below reads
            // it back as a pointer.
            L_after_call_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309568u, 5, true);
            // str r0, [r5, #0xc]
            Memory.Write32(ctx.R5 + 12u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34309772u);
            // ldr r1, [pc, #0x110] (0x200cafc)
            ctx.R1 = 34552076u;
            // add r0, r5, #0x0
            var add_9 = ctx.R5;
            var add_a = 0u;
            var add_b = add_9 + add_a;
            ctx.N = (int)add_b < 0;
            ctx.Z = add_b == 0;
            ctx.C = add_b < add_9;
            ctx.V = (int)((add_9 ^ add_b) & (add_a ^ add_b)) < 0;
            ctx.R0 = add_b;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408240u, true);
            ctx.R14 = 34309601u;
            Recomp.PushActiveCall(34309600u);
            Funcs.FUN_020D0730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309600u))
                return;

            // Loads the pointer stored at [r5 + 12], then reads the sign-extended halfword at
            // offset 14 from it. `LoadS.SignedHalfword` turns 0xFFFF into 0xFFFFFFFF, so only a
            // stored 0 takes the zero branch.
            L_after_call_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309600u, 5, true);
            // ldr r1, [r5, #0xc]
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            // ldr r0, =0xe
            ctx.R0 = 14u;
            // ldrsh r0, [r1, r0]
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            // cmp r0, #0x0
            var cmp_17 = ctx.R0;
            var cmp_18 = 0u;
            var cmp_19 = cmp_17 - cmp_18;
            // Only Z is written by this compare; N, C and V keep the values from earlier steps.
            ctx.Z = cmp_19 == 0;
            // A zero halfword skips the r4 tests and the byte scan and goes to the sequence that
            // loops three times.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34309680u, true);
                goto L_redundant_branch_23;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34309600u, 2, true);
            // cmp r4, #0x8
            var cmp_1a = ctx.R4;
            var cmp_1b = 8u;
            var cmp_1c = cmp_1a - cmp_1b;
            ctx.Z = cmp_1c == 0;
            ctx.C = cmp_1a >= cmp_1b;
            ctx.V = (int)((cmp_1a ^ cmp_1b) & (cmp_1a ^ cmp_1c)) < 0;
            // Since r4 = r1 + 1, the three equality tests send an incoming r1 of 7, 8 or 10
            // straight to the final calls. C and V are computed, but only Z decides the branch.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34309718u, true);
                goto L_redundant_branch_47;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34309600u, 2, true);
            // cmp r4, #0x9
            var cmp_1d = ctx.R4;
            var cmp_1e = 9u;
            var cmp_1f = cmp_1d - cmp_1e;
            ctx.Z = cmp_1f == 0;
            ctx.C = cmp_1d >= cmp_1e;
            ctx.V = (int)((cmp_1d ^ cmp_1e) & (cmp_1d ^ cmp_1f)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34309718u, true);
                goto L_redundant_branch_47;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34309600u, 2, true);
            // cmp r4, #0xb
            var cmp_20 = ctx.R4;
            var cmp_21 = 11u;
            var cmp_22 = cmp_20 - cmp_21;
            ctx.Z = cmp_22 == 0;
            ctx.C = cmp_20 >= cmp_21;
            ctx.V = (int)((cmp_20 ^ cmp_21) & (cmp_20 ^ cmp_22)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34309718u, true);
                goto L_redundant_branch_47;
            }
            // Sets up the byte scan: r3 is a found flag starting at 0, r4 is an index starting at
            // 0, r2 is the table base, and r0 = 0 − 1 = 0xFFFFFFFF is the value compared with each
            // byte.
            Scheduler.Cycles += CPUTiming.FetchCycles(34309600u, 5, true);
            // mov r3, #0x0
            ctx.R3 = 0u;
            // mov r4, #0x0
            ctx.R4 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34309776u);
            // ldr r2, [pc, #0xc0] (0x200cb3c)
            ctx.R2 = 35256324u;
            // sub r0, r3, #0x1
            ctx.R0 = ctx.R3 - 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34309644u, true);
            goto L_redundant_branch_10;

            // Loop body: reads the sign-extended byte at r2 + r4. A byte 0xFF becomes 0xFFFFFFFF
            // and matches r0, so the scan goes on; any other byte sets r3 to 1 and leaves the
            // loop.
            L_redundant_branch_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309632u, 3, true);
            Recomp.NoteBlock(ctx, 34309632u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34309632u);
            // ldrsb r1, [r2, r4]
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R4);
            // cmp r1, r0
            var cmp_23 = ctx.R1;
            var cmp_24 = ctx.R0;
            var cmp_25 = cmp_23 - cmp_24;
            ctx.Z = cmp_25 == 0;
            // On a match the code only charges the branch cycles and then falls through to the
            // index increment below.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34309642u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34309632u, 2, true);
                // mov r3, #0x1
                ctx.R3 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34309648u, true);
                goto L_redundant_branch_9;
            }

            L_redundant_branch_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309632u, 1, true);
            // add r4, r4, #0x1
            ctx.R4 = ctx.R4 + 1u;

            // The signed less-than test (N ≠ V) keeps the loop going while r4 < 3. For example, r4
            // = 2 gives 2 − 3 = 0xFFFFFFFF with N set and V clear, so it loops; r4 = 3 gives 0 and
            // exits with r3 still 0. Bytes FF, FF, 05 stop at index 2 with r3 = 1.
            L_redundant_branch_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309632u, 2, true);
            // cmp r4, #0x3
            var cmp_26 = ctx.R4;
            var cmp_27 = 3u;
            var cmp_28 = cmp_26 - cmp_27;
            ctx.N = (int)cmp_28 < 0;
            ctx.V = (int)((cmp_26 ^ cmp_27) & (cmp_26 ^ cmp_28)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34309632u, true);
                goto L_redundant_branch_6;
            }

            // r3 is 0 only when all three bytes were 0xFF. In that case control goes to the
            // `FUN_020CFC74` sequence; otherwise it goes to the `FUN_020CFC60` sequence below.
            L_redundant_branch_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309632u, 2, true);
            // cmp r3, #0x0
            var cmp_29 = ctx.R3;
            var cmp_2a = 0u;
            var cmp_2b = cmp_29 - cmp_2a;
            ctx.Z = cmp_2b == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34309666u, true);
                goto L_redundant_branch_15;
            }
            // Calls `FUN_020D0900` with (r5, 2), then `FUN_020CFC60` with whatever registers that
            // call leaves, and then goes to the final calls.
            Scheduler.Cycles += CPUTiming.FetchCycles(34309632u, 4, true);
            // add r0, r5, #0x0
            var add_12 = ctx.R5;
            var add_13 = 0u;
            var add_14 = add_12 + add_13;
            ctx.C = add_14 < add_12;
            ctx.V = (int)((add_12 ^ add_14) & (add_13 ^ add_14)) < 0;
            ctx.R0 = add_14;
            // mov r1, #0x2
            var mov_10 = 2u;
            ctx.N = (int)mov_10 < 0;
            ctx.Z = mov_10 == 0;
            ctx.R1 = mov_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408704u, true);
            ctx.R14 = 34309661u;
            Recomp.PushActiveCall(34309660u);
            Funcs.FUN_020D0900(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309660u))
                return;

            L_after_call_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309632u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34405472u, true);
            ctx.R14 = 34309665u;
            Recomp.PushActiveCall(34309664u);
            Funcs.FUN_020CFC60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309664u))
                return;

            L_after_call_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309664u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34309718u, true);
            goto L_redundant_branch_47;

            // Calls `FUN_020D0900` with (r5, 2), then `FUN_020CFC74`, and then goes to the final
            // calls. This is the same as the path above except for the second callee.
            L_redundant_branch_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309664u, 4, true);
            // add r0, r5, #0x0
            var add_15 = ctx.R5;
            var add_16 = 0u;
            var add_17 = add_15 + add_16;
            ctx.C = add_17 < add_15;
            ctx.V = (int)((add_15 ^ add_17) & (add_16 ^ add_17)) < 0;
            ctx.R0 = add_17;
            // mov r1, #0x2
            var mov_11 = 2u;
            ctx.N = (int)mov_11 < 0;
            ctx.Z = mov_11 == 0;
            ctx.R1 = mov_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408704u, true);
            ctx.R14 = 34309675u;
            Recomp.PushActiveCall(34309674u);
            Funcs.FUN_020D0900(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309674u))
                return;

            L_after_call_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309664u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34405492u, true);
            ctx.R14 = 34309679u;
            Recomp.PushActiveCall(34309678u);
            Funcs.FUN_020CFC74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309678u))
                return;

            L_after_call_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309664u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34309718u, true);
            goto L_redundant_branch_47;

            // Zero-halfword path: calls `FUN_020D0900` with (r5, 2) and `FUN_020CFC74`, then runs
            // the three-step loop below.
            L_redundant_branch_23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309664u, 4, true);
            // add r0, r5, #0x0
            var add_18 = ctx.R5;
            var add_19 = 0u;
            var add_1a = add_18 + add_19;
            ctx.C = add_1a < add_18;
            ctx.V = (int)((add_18 ^ add_1a) & (add_19 ^ add_1a)) < 0;
            ctx.R0 = add_1a;
            // mov r1, #0x2
            var mov_12 = 2u;
            ctx.N = (int)mov_12 < 0;
            ctx.Z = mov_12 == 0;
            ctx.R1 = mov_12;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408704u, true);
            ctx.R14 = 34309689u;
            Recomp.PushActiveCall(34309688u);
            Funcs.FUN_020D0900(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309688u))
                return;

            L_after_call_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309664u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34405492u, true);
            ctx.R14 = 34309693u;
            Recomp.PushActiveCall(34309692u);
            Funcs.FUN_020CFC74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309692u))
                return;

            // Zeroes the loop counter r4 and copies that 0 into r6, which serves as the r1
            // argument of every `FUN_020D0004` call in the loop.
            L_after_call_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309664u, 2, true);
            // mov r4, #0x0
            ctx.R4 = 0u;
            // mov r6, r4
            ctx.R6 = ctx.R4;

            // Loop head. It also checks for pending events because the body makes two calls on
            // each pass.
            L_after_call_17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309696u, 5, true);
            Recomp.NoteBlock(ctx, 34309696u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34309696u);
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r1, r1, #0x12
            var add_1b = ctx.R1;
            var add_1c = 18u;
            var add_1d = add_1b + add_1c;
            ctx.N = (int)add_1d < 0;
            ctx.Z = add_1d == 0;
            ctx.C = add_1d < add_1b;
            ctx.V = (int)((add_1b ^ add_1d) & (add_1c ^ add_1d)) < 0;
            ctx.R1 = add_1d;
            // The second argument is r4 + 18, so the three passes call `FUN_020D0924` with r1 =
            // 18, 19 and 20, always with r0 = r5.
            Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34309707u;
            Recomp.PushActiveCall(34309706u);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309706u))
                return;

            // `FUN_020D0004` gets r1 = r6 = 0. Its r0 is whatever `FUN_020D0924` returned, because
            // r0 is not set again in between.
            L_after_call_18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309696u, 3, true);
            // add r1, r6, #0x0
            var add_1e = ctx.R6;
            var add_1f = 0u;
            var add_20 = add_1e + add_1f;
            ctx.N = (int)add_20 < 0;
            ctx.Z = add_20 == 0;
            ctx.C = add_20 < add_1e;
            ctx.V = (int)((add_1e ^ add_20) & (add_1f ^ add_20)) < 0;
            ctx.R1 = add_20;
            Scheduler.Cycles += CPUTiming.JumpCycles(34406404u, true);
            ctx.R14 = 34309713u;
            Recomp.PushActiveCall(34309712u);
            Funcs.FUN_020D0004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309712u))
                return;

            L_after_call_19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309696u, 3, true);
            // add r4, r4, #0x1
            ctx.R4 = ctx.R4 + 1u;
            // cmp r4, #0x3
            var cmp_2c = ctx.R4;
            var cmp_2d = 3u;
            var cmp_2e = cmp_2c - cmp_2d;
            ctx.N = (int)cmp_2e < 0;
            ctx.C = cmp_2c >= cmp_2d;
            ctx.V = (int)((cmp_2c ^ cmp_2d) & (cmp_2c ^ cmp_2e)) < 0;
            // The same signed r4 < 3 test as in the scan. After the third pass r4 = 3 and control
            // falls through to the final calls.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34309696u, true);
                goto L_after_call_17;
            }

            // Every path meets here. The stack arguments [sp] = 32, [sp+4] = 6 and [sp+8] = 0 are
            // written with 32 kept in r5, so the second call can reuse it.
            L_redundant_branch_47:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309696u, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34309728u, 8, true);
            // mov r5, #0x20
            ctx.R5 = 32u;
            // str r5, [sp, #0x0]
            Memory.Write32(ctx.R13, ctx.R5);
            // mov r0, #0x6
            ctx.R0 = 6u;
            // str r0, [sp, #0x4]
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            // mov r0, #0x0
            ctx.R0 = 0u;
            // str r0, [sp, #0x8]
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // mov r0, #0x1
            ctx.R0 = 1u;
            // mov r1, #0x1
            ctx.R1 = 1u;
            // mov r2, #0x0
            ctx.R2 = 0u;
            // mov r3, #0x0
            ctx.R3 = 0u;
            // mov r4, #0x1
            var mov_2a = 1u;
            ctx.N = (int)mov_2a < 0;
            ctx.Z = mov_2a == 0;
            ctx.R4 = mov_2a;
            // The first `FUN_020B63AC` call gets registers (1, 1, 0, 0) and stack words (32, 6,
            // 0). r4 is set to 1 beforehand and is used as a stack word for the next call.
            Scheduler.Cycles += CPUTiming.JumpCycles(34300844u, true);
            ctx.R14 = 34309745u;
            Recomp.PushActiveCall(34309744u);
            Funcs.FUN_020B63AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309744u))
                return;

            // The second call gets registers (1, 1, 0, 6) and stack words (32, 18, r4). It reuses
            // r5 and r4 as they stand after the first call.
            L_after_call_22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34309728u, 8, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34309760u, 2, true);
            // str r5, [sp, #0x0]
            Memory.Write32(ctx.R13, ctx.R5);
            // mov r0, #0x12
            ctx.R0 = 18u;
            // str r0, [sp, #0x4]
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            // mov r0, #0x1
            ctx.R0 = 1u;
            // mov r1, #0x1
            ctx.R1 = 1u;
            // mov r2, #0x0
            ctx.R2 = 0u;
            // mov r3, #0x6
            var mov_2b = 6u;
            ctx.N = (int)mov_2b < 0;
            ctx.Z = mov_2b == 0;
            ctx.R3 = mov_2b;
            // str r4, [sp, #0x8]
            Memory.Write32(ctx.R13 + 8u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34300844u, true);
            ctx.R14 = 34309765u;
            Recomp.PushActiveCall(34309764u);
            Funcs.FUN_020B63AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309764u))
                return;

            // Epilogue: releases the three argument words, then emulates pop {r3, r4, r5, r6, pc}
            // from the frame the prologue built. The popped word at offset 16 is the saved link
            // value.
            L_after_call_23:
            Scheduler.Cycles += (1L + CPUTiming.FetchCycles(34309760u, 2, true));
            // add sp, sp, #0xc
            var add_21 = ctx.R13;
            var add_22 = 12u;
            var add_23 = add_21 + add_22;
            ctx.R13 = add_23;
            // pop {r3, r4, r5, r6, pc}
            var ldr_21 = ctx.R13;
            var ldr_22 = ldr_21;
            ctx.R3 = Memory.Read32(ldr_22);
            ctx.R4 = Memory.Read32(ldr_22 + 4u);
            ctx.R5 = Memory.Read32(ldr_22 + 8u);
            ctx.R6 = Memory.Read32(ldr_22 + 12u);
            var pop_23 = Memory.Read32(ldr_22 + 16u);
            // Applies the sequential-access discount for the five loads, and r13 ends 20 bytes
            // above the popped frame.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldr_22, 5, false);
            ctx.R13 = add_23 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop_23, (pop_23 & 1) != 0);
            // In the usual case the popped address equals the entry r14 with bit 0 cleared, and
            // the dispatch below is skipped.
            if ((pop_23 & 4294967294u) != returnAddress)
            {
                var target = ctx.R14;
                var jt_x28_x2 = pop_23 & 4294967294u;
                // Splits the popped target by address ranges and sends it to a local label, so
                // that an address pointing back into this routine resumes there and does not
                // leave.
                if (jt_x28_x2 <= 34309648u)
                {
                    if (jt_x28_x2 <= 34309642u)
                    {
                        switch (jt_x28_x2)
                        {
                            case 34309632u: goto L_redundant_branch_6;
                            case 34309642u: goto L_redundant_branch_7;
                        }
                    }
                    else
                    {
                        switch (jt_x28_x2)
                        {
                            case 34309644u: goto L_redundant_branch_10;
                            case 34309648u: goto L_redundant_branch_9;
                        }
                    }
                }
                else if (jt_x28_x2 <= 34309680u)
                {
                    switch (jt_x28_x2)
                    {
                        case 34309666u: goto L_redundant_branch_15;
                        case 34309680u: goto L_redundant_branch_23;
                    }
                }
                else
                {
                    switch (jt_x28_x2)
                    {
                        case 34309696u: goto L_after_call_17;
                        case 34309718u: goto L_redundant_branch_47;
                    }
                }
                // Subtracting the start address turns the range test into one unsigned compare,
                // because targets below the start wrap to large values. A target within the 214
                // bytes that matched no label throws; any other target is handed to `IndirectJump`
                // and then to `TailJump` toward the entry return address.
                if ((((pop_23 & 4294967294u) - 34309566u) < 214u)) throw Recomp.JumpError("FUN_020B85BC", 34309766u, pop_23);
                Recomp.IndirectJump(ctx, pop_23);
                Recomp.TailJump(ctx, target, returnAddress);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state flag, so the
            // instruction set follows the low bit of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((pop_23 & 0x1) << 5), 0xFF);
        }
    }
}
