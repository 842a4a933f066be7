/*
 * Two ARM routines run against a shared RecompContext that holds the guest registers and flags,
 * with guest memory reached through Memory and Loads and time charged to Scheduler.Cycles.
 * FUN_02032250 takes a structure pointer in R0, clears two of its fields, fills others from the
 * records it points to, stores three results from FUN_01FF8F20, then calls FUN_01FF98E8 and
 * FUN_02032344 on it. FUN_020322F4 orders R1–R3 as signed values and returns in R0 whether R0 lies
 * outside their range. Both follow one protocol: a pending resume jumps straight to a return site,
 * and each guest call is wrapped by PushActiveCall/PopActiveCall and may end the method early
 * while unwinding. The final return either matches the caller's link address or is dispatched as
 * an indirect tail jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

// ReSharper disable All
#pragma warning disable CS0105 // Using directive appeared previously in this namespace

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps the structure address from R0 in R5 for the whole body, and R4 holds zero until
        /// the pop. It writes offsets 24, 28, 32, 40, 44, 48 and 52, and passes the address of
        /// offset 56 to FUN_01FF98E8. R3–R5 and SP come back from the stack on return.
        /// </summary>
        public static void FUN_02032250(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02032250U);
            // The link register with its Thumb bit cleared is the expected return address; a
            // popped PC that differs from it is handled as a jump elsewhere.
            uint _ret_02032250 = ctx.R14 & ~1U;
            // On a resume after an unwind, the resume address selects one of the five labels that
            // follow a call, so the code before that call is not run again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203229CU))
                {
                    goto L_0203229C;
                }

                if (Recomp.TakePendingResume(0x020322B8U))
                {
                    goto L_020322B8;
                }

                if (Recomp.TakePendingResume(0x020322D4U))
                {
                    goto L_020322D4;
                }

                if (Recomp.TakePendingResume(0x020322E8U))
                {
                    goto L_020322E8;
                }

                if (Recomp.TakePendingResume(0x020322F0U))
                {
                    goto L_020322F0;
                }
            }

            // The fetch cost of this block is charged before it runs, and once the total reaches
            // NextEvent the pending events are handled before the first guest instruction.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032240, 4, false) + CPUTiming.FetchCycles(0x02032260, 8, false) + CPUTiming.FetchCycles(0x02032280, 7, false);
            Recomp.NoteBlock(ctx, 0x02032250U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02032250U);
            }

            // push {r3, r4, r5, lr}
            uint v13_push = ctx.R13;
            // Four registers go below SP in ascending address order, so R3 sits at SP and the link
            // value at SP+12, the same layout the pop at the end reads back.
            uint v16_push = v13_push - 16U;
            Memory.Write32(v16_push, ctx.R3);
            Memory.Write32(v16_push + 4U, ctx.R4);
            Memory.Write32(v16_push + 8U, ctx.R5);
            Memory.Write32(v16_push + 12U, ctx.R14);
            // The charge is reduced by the amount SequentialSaving reports for these four
            // sequential word stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v16_push, 4, true);
            ctx.R13 = v13_push - 16U;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // mov r4, #0
            ctx.R4 = 0U;
            // ldr r2, [r5, #4]
            ctx.R2 = Loads.Word(ctx.R5 + 4U);
            // str r4, [r5, #52] ; 0x34
            Memory.Write32(ctx.R5 + 52U, ctx.R4);
            // str r4, [r5, #40] ; 0x28
            Memory.Write32(ctx.R5 + 40U, ctx.R4);
            // ldr r0, [r2, #8]
            ctx.R0 = Loads.Word(ctx.R2 + 8U);
            // ldr r1, [r5]
            ctx.R1 = Loads.Word(ctx.R5);
            // str r0, [r5, #44] ; 0x2c
            Memory.Write32(ctx.R5 + 44U, ctx.R0);
            // ldrh r0, [r2, #4]
            ctx.R0 = Loads.Halfword(ctx.R2 + 4U);
            // ldr r3, [r2, #8]
            ctx.R3 = Loads.Word(ctx.R2 + 8U);
            // ldr r2, [r5, #12]
            ctx.R2 = Loads.Word(ctx.R5 + 12U);
            // add r0, r0, r0, lsl #3
            ctx.R0 = ctx.R0 + (ctx.R0 << 3);
            // add r0, r3, r0, lsl #1
            ctx.R0 = ctx.R3 + (ctx.R0 << 1);
            // str r0, [r5, #48] ; 0x30
            Memory.Write32(ctx.R5 + 48U, ctx.R0);
            // ldr r0, [r1, #8]
            ctx.R0 = Loads.Word(ctx.R1 + 8U);
            // ldr r1, [r1, #4]
            ctx.R1 = Loads.Word(ctx.R1 + 4U);
            // sub r0, r2, r0
            ctx.R0 = ctx.R2 - ctx.R0;
            // Field 48 now holds the word at [R2+8] plus 18 times the halfword at [R2+4], for
            // example base + 54 for a halfword of 3 (3 + 24 = 27, doubled). R0 is [R5+12] minus
            // the word at [[R5]+8] and R1 is the word at [[R5]+4]; these are the two arguments of
            // the call.
            Scheduler.Cycles += 2;
            // bl #0x1ff8f20
            ctx.R14 = 0x0203229CU;
            // The return address is recorded as the active call so an unwind inside the callee can
            // name this site. After the pop, an unwind that TryResumeAt does not accept ends this
            // method without running the rest.
            Recomp.PushActiveCall(0x0203229CU);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203229CU))
            {
                return;
            }

            // The first result in R0 goes to offset 24. The next call gets [R5+16] minus the word
            // at [[R5]+12], with the same second argument taken from [[R5]+4].
            L_0203229C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032280, 1, false) + CPUTiming.FetchCycles(0x020322A0, 6, false);
            // ldr r1, [r5]
            ctx.R1 = Loads.Word(ctx.R5);
            // str r0, [r5, #24] ; 0x18
            Memory.Write32(ctx.R5 + 24U, ctx.R0);
            // ldr r2, [r5, #16]
            ctx.R2 = Loads.Word(ctx.R5 + 16U);
            // ldr r0, [r1, #12]
            ctx.R0 = Loads.Word(ctx.R1 + 12U);
            // ldr r1, [r1, #4]
            ctx.R1 = Loads.Word(ctx.R1 + 4U);
            // sub r0, r2, r0
            ctx.R0 = ctx.R2 - ctx.R0;
            Scheduler.Cycles += 2;
            // bl #0x1ff8f20
            ctx.R14 = 0x020322B8U;
            Recomp.PushActiveCall(0x020322B8U);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020322B8U))
            {
                return;
            }

            // The second result goes to offset 28. The third call uses [R5+20] minus the word at
            // [[R5]+16], and its result lands at offset 32.
            L_020322B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020322A0, 2, false) + CPUTiming.FetchCycles(0x020322C0, 5, false);
            // ldr r1, [r5]
            ctx.R1 = Loads.Word(ctx.R5);
            // str r0, [r5, #28] ; 0x1c
            Memory.Write32(ctx.R5 + 28U, ctx.R0);
            // ldr r2, [r5, #20]
            ctx.R2 = Loads.Word(ctx.R5 + 20U);
            // ldr r0, [r1, #16]
            ctx.R0 = Loads.Word(ctx.R1 + 16U);
            // ldr r1, [r1, #4]
            ctx.R1 = Loads.Word(ctx.R1 + 4U);
            // sub r0, r2, r0
            ctx.R0 = ctx.R2 - ctx.R0;
            Scheduler.Cycles += 2;
            // bl #0x1ff8f20
            ctx.R14 = 0x020322D4U;
            Recomp.PushActiveCall(0x020322D4U);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020322D4U))
            {
                return;
            }

            // FUN_01FF98E8 receives the address of offset 56, the zero kept in R4, and 20, in
            // R0–R2.
            L_020322D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020322C0, 3, false) + CPUTiming.FetchCycles(0x020322E0, 2, false);
            // str r0, [r5, #32] ; 0x20
            Memory.Write32(ctx.R5 + 32U, ctx.R0);
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // add r0, r5, #56 ; 0x38
            ctx.R0 = ctx.R5 + 56U;
            // mov r2, #20
            ctx.R2 = 20U;
            // bl #0x1ff98e8
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020322E8U;
            Recomp.PushActiveCall(0x020322E8U);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020322E8U))
            {
                return;
            }

            L_020322E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020322E0, 2, false);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // FUN_02032344 gets the structure pointer again in R0, and whatever R0 it leaves is
            // this method's R0 on return.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032344, false);
            // bl #0x2032344
            ctx.R14 = 0x020322F0U;
            Recomp.PushActiveCall(0x020322F0U);
            Funcs.FUN_02032344(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020322F0U))
            {
                return;
            }

            L_020322F0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020322E0, 1, false);
            // pop {r3, r4, r5, pc}
            uint v13_0 = ctx.R13;
            uint v16_0 = v13_0;
            ctx.R3 = Memory.Read32(v16_0);
            ctx.R4 = Memory.Read32(v16_0 + 4U);
            ctx.R5 = Memory.Read32(v16_0 + 8U);
            uint v15_0 = Memory.Read32(v16_0 + 12U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v16_0, 4, false);
            ctx.R13 = v13_0 + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(v15_0, (v15_0 & 1U) != 0U);
            // A popped PC equal to the entry link address is a normal return and skips the
            // dispatch.
            if ((v15_0 & ~1U) != _ret_02032250)
            {
                // Targets from 0x02032252 to 0x020322F3 lie inside this routine past its entry and
                // raise a jump error. Any other address runs through IndirectJump, then TailJump
                // with the original return address.
                if ((v15_0 & ~1U) - 0x02032252U < 0xA2U)
                {
                    throw Recomp.JumpError("FUN_02032250", 0x020322F0U, v15_0);
                }

                uint entry = ctx.R14;
                Recomp.IndirectJump(ctx, v15_0);
                Recomp.TailJump(ctx, entry, _ret_02032250);
            }

            // Bit 5 is the Thumb state flag; it is set from the return address bit 0 so an
            // interworking return lands in the caller's instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((v15_0 & 1U) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Compares R0 with R1, R2 and R3 as signed values and returns R0 = 1 when R0 is below
        /// their minimum or above their maximum, otherwise 0. Example: R0=5, R1=9, R2=2, R3=7
        /// orders to 2, 7, 9; 5 is neither below 2 nor above 9, so R0=0, while R0=10 leaves 1.
        /// </summary>
        public static void FUN_020322F4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020322F4U);
            uint _ret_020322F4 = ctx.R14 & ~1U;
            // The only resume site is the bx lr at 0x0203233C, so a resume there skips the whole
            // compare body and goes straight to the return loop.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0203233CU))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020322E0, 3, false) + CPUTiming.FetchCycles(0x02032300, 8, false) + CPUTiming.FetchCycles(0x02032320, 5, false);
                Recomp.NoteBlock(ctx, 0x020322F4U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020322F4U);
                }

                // mov ip, r0
                ctx.R12 = ctx.R0;
                // mov r0, r1
                ctx.R0 = ctx.R1;
                // cmp r2, r1
                uint v3_0 = ctx.R2;
                // Each movlt pair swaps through R0, which holds the old lower value, and only N
                // and V are set because lt reads nothing but N != V. After the three
                // compare-and-swap steps R1 is the smallest, R3 the largest and R2 the middle
                // value.
                uint v5_0 = ctx.R1;
                uint v6_0 = v3_0 - v5_0;
                ctx.N = (int) v6_0 < 0;
                ctx.V = ( (int) ((v3_0 ^ v5_0) & (v3_0 ^ v6_0)) < 0 );
                // movlt r1, r2
                if (ctx.N != ctx.V)
                {
                    ctx.R1 = ctx.R2;
                }

                // movlt r2, r0
                if (ctx.N != ctx.V)
                {
                    ctx.R2 = ctx.R0;
                }

                // mov r0, r1
                ctx.R0 = ctx.R1;
                // cmp r3, r1
                uint v3_1 = ctx.R3;
                uint v5_1 = ctx.R1;
                uint v6_1 = v3_1 - v5_1;
                ctx.N = (int) v6_1 < 0;
                ctx.V = ( (int) ((v3_1 ^ v5_1) & (v3_1 ^ v6_1)) < 0 );
                // movlt r1, r3
                if (ctx.N != ctx.V)
                {
                    ctx.R1 = ctx.R3;
                }

                // movlt r3, r0
                if (ctx.N != ctx.V)
                {
                    ctx.R3 = ctx.R0;
                }

                // mov r0, r2
                ctx.R0 = ctx.R2;
                // cmp r3, r2
                uint v3_2 = ctx.R3;
                uint v5_2 = ctx.R2;
                uint v6_2 = v3_2 - v5_2;
                ctx.N = (int) v6_2 < 0;
                ctx.V = ( (int) ((v3_2 ^ v5_2) & (v3_2 ^ v6_2)) < 0 );
                // movlt r2, r3
                if (ctx.N != ctx.V)
                {
                    ctx.R2 = ctx.R3;
                }

                // movlt r3, r0
                if (ctx.N != ctx.V)
                {
                    ctx.R3 = ctx.R0;
                }

                // cmp ip, r1
                uint v21_0 = ctx.R12;
                // The last two compares set all four flags, since le also reads Z and the flags
                // stay in the context after the return.
                uint v22_0 = ctx.R1;
                uint v23_0 = v21_0 - v22_0;
                ctx.N = (int) v23_0 < 0;
                ctx.Z = v23_0 == 0;
                ctx.C = v21_0 >= v22_0;
                ctx.V = ( (int) ((v21_0 ^ v22_0) & (v21_0 ^ v23_0)) < 0 );
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02032340U);
                // mov r0, #1
                ctx.R0 = 1U;
                // bxlt lr
                if (ctx.N != ctx.V)
                {
                    // R0 below the minimum returns with R0 = 1 at once.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203233CU, false);
                }
                else
                {
                    // Otherwise R0 is cleared when it is at most the maximum, so a value equal to
                    // either end counts as inside.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032320, 2, false);
                    // cmp ip, r3
                    uint v21_1 = ctx.R12;
                    uint v22_1 = ctx.R3;
                    uint v23_1 = v21_1 - v22_1;
                    ctx.N = (int) v23_1 < 0;
                    ctx.Z = v23_1 == 0;
                    ctx.C = v21_1 >= v22_1;
                    ctx.V = ( (int) ((v21_1 ^ v22_1) & (v21_1 ^ v23_1)) < 0 );
                    // movle r0, #0
                    if (ctx.Z || ctx.N != ctx.V)
                    {
                        ctx.R0 = 0U;
                    }
                }
            }

            // bx lr
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032320, 1, false);
                // The return target is R14 as it stood on entry, since neither path writes the
                // link register.
                uint v15_0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(v15_0, (v15_0 & 1U) != 0U);
                if ((v15_0 & ~1U) != _ret_020322F4)
                {
                    // A link address equal to this bx lr site itself repeats the return step.
                    if ((v15_0 & ~1U) == 0x0203233CU)
                    {
                        continue;
                    }

                    // Addresses 0x020322F6 to 0x02032343 are inside this routine and raise a jump
                    // error, while other targets go through IndirectJump and TailJump.
                    if ((v15_0 & ~1U) - 0x020322F6U < 0x4EU)
                    {
                        throw Recomp.JumpError("FUN_020322F4", 0x0203233CU, v15_0);
                    }

                    uint entry = ctx.R14;
                    Recomp.IndirectJump(ctx, v15_0);
                    Recomp.TailJump(ctx, entry, _ret_020322F4);
                }

                break;
            }

            // The Thumb flag follows bit 0 of R14, as in the return of FUN_02032250.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
            return;
        }
    }
}
