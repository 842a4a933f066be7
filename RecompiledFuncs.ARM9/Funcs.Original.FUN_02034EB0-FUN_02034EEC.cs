/*
 * Three ARM9 Thumb routines, translated into C#, that work on the registers and memory held in a
 * RecompContext. They add estimated cycles to Scheduler.Cycles and call HandleEvents once that
 * count reaches NextEvent. FUN_02034EB0 replaces the word at offset 0x124 of the object in R0,
 * records in bit 0 of the halfword at 0x13A whether the new value was zero or unchanged, and
 * returns the old word. FUN_02034EE4 returns the word at offset 0xC8. FUN_02034EEC calls three
 * routines in turn, passing a 16-byte stack record, and returns 0. Each routine remembers its
 * entry return address; a return to that address skips to an epilogue that sets the CPSR Thumb
 * bit, while any other target goes through IndirectJump and TailJump.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.Intrinsics;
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
            /// R0 is the object base and R1 the new value. On return, R0 holds the previous word at
            /// R0+0x124, bit 0 of the halfword at R0+0x13A is 1 when R1 was zero or equal to that
            /// previous word and 0 otherwise, and R4-R6 are restored.
            /// </summary>
            public static void FUN_02034EB0(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x02034EB0);
                // The caller's return address with bit 0 cleared; a later pop to this address
                // counts as a plain return rather than a tail jump.
                uint __p2_tail_target = ((ctx.R14) & ~1u);
                // When a resume is pending, execution continues at the recorded internal label
                // instead of the prologue, so the push is not repeated.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02034ec0)) goto label_02034ec0;
                    if (Recomp.TakePendingResume(0x02034ec4)) goto label_02034ec4;
                    if (Recomp.TakePendingResume(0x02034ec6)) goto label_02034ec6;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02034EA0u, 6, true);
                Recomp.NoteBlock(ctx, 0x02034EB0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02034EB0);
                // push {r4-r6, r14}
                var __sp = ctx.R13;
                // A full-descending push: the four registers fill the 16 bytes below SP, lowest
                // register at the lowest address, and SP is lowered only after all four writes.
                var __sb = __sp - 16u;
                Memory.Write32(__sb, ctx.R4);
                Memory.Write32((__sb + 4u), ctx.R5);
                Memory.Write32((__sb + 8u), ctx.R6);
                Memory.Write32((__sb + 12u), ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sb, 4, true);
                ctx.R13 = __sp - 16u;
                // ldr r2, [r0, #0x124]
                ctx.R2 = 0x49u;
                // 0x49 shifted left by 2 gives 0x124, the field offset; R2 keeps the old value,
                // which later becomes the result.
                ctx.R2 = ctx.R2 << 2;
                ctx.R2 = LibRecomp.ARM9.Loads.Word((ctx.R0 + ctx.R2));
                // cmp r1, #0
                var __cmp_a = ctx.R1;
                // Only Z is updated because beq reads nothing else.
                ctx.Z = (__cmp_a == 0u);
                // beq 0x02034ec0
                if (ctx.Z)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02034EC0u, true);
                }
                else
                {
                    // Non-zero R1: compare it with the old word.
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02034EA0u, 2, true);
                // cmp r2, r1
                var __cmp_a2 = ctx.R2;
                var __cmp_b = ctx.R1;
                // Only Z is derived from the difference. Example: R2=5, R1=5 sets Z and falls
                // through to R6=1; R2=3, R1=5 branches to R6=0.
                var __cmp_r = (uint)((int)__cmp_a2 - (int)__cmp_b);
                ctx.Z = (__cmp_r == 0u);
                // bne 0x02034ec4
                if (!ctx.Z)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02034EC4u, true);
                    goto label_02034ec4;
                }
                }
            // Reached when R1 is zero or equals the old word.
            label_02034ec0:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02034ec0u, 2, true);
                // mov r6, #1
                ctx.R6 = 1u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02034EC6u, true);
                goto label_02034ec6;
            label_02034ec4:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02034ec0u, 1, true);
                // mov r6, #0
                ctx.R6 = 0u;
            // The while wrapper runs its body once; every path leaves it by goto or break.
            label_02034ec6:
                while (true)
                {
                // One extra cycle plus fetch cost for the shared tail, then the literal word read.
                Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02034ec0u, 12, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02034ee0u);
                // mov r4, #0x13a
                ctx.R4 = 0x13au;
                // mov r3, #1
                ctx.R3 = 1u;
                // ldrh r5, [r0, r4]
                ctx.R5 = LibRecomp.ARM9.Loads.Halfword((ctx.R0 + ctx.R4));
                // bic r5, r3
                ctx.R5 = ctx.R5 & ~ctx.R3;
                // mov r3, #1
                ctx.R3 = 1u;
                // and r3, r6
                ctx.R3 = ctx.R3 & ctx.R6;
                // orr r3, r5
                ctx.R3 = ctx.R3 | ctx.R5;
                // strh r3, [r0, r4]
                Memory.Write16((ctx.R0 + ctx.R4), (ushort)ctx.R3);
                // sub r4, #0x16
                ctx.R4 = ctx.R4 - 0x16u;
                // str r1, [r0, r4]
                Memory.Write32((ctx.R0 + ctx.R4), ctx.R1);
                // add r0, r2, #0
                var __arm32_add_a = ctx.R2;
                var __arm32_add_b = 0x0u;
                // Adding 0 copies R2 into R0 and sets N and Z from it; C and V always come out
                // false.
                var __arm32_add_r = __arm32_add_a + __arm32_add_b;
                ctx.N = (int)__arm32_add_r < 0;
                ctx.Z = __arm32_add_r == 0u;
                ctx.C = __arm32_add_r < __arm32_add_a;
                ctx.V = ((int)((__arm32_add_a ^ __arm32_add_r) & (__arm32_add_b ^ __arm32_add_r))) < 0;
                ctx.R0 = __arm32_add_r;
                // pop {r4-r6, pc}
                __sb = ctx.R13;
                var __arm32_pop_addr = __sb;
                var __arm32_pop_loaded_R4 = Memory.Read32(__arm32_pop_addr);
                ctx.R4 = __arm32_pop_loaded_R4;
                var __arm32_pop_loaded_R5 = Memory.Read32((__arm32_pop_addr + 4u));
                ctx.R5 = __arm32_pop_loaded_R5;
                var __arm32_pop_loaded_R6 = Memory.Read32((__arm32_pop_addr + 8u));
                ctx.R6 = __arm32_pop_loaded_R6;
                var __arm32_pop_loaded_R15 = Memory.Read32((__arm32_pop_addr + 12u));
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sb, 4, false);
                // SP is back at its entry value.
                ctx.R13 = __sb + 16u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__arm32_pop_loaded_R15, (__arm32_pop_loaded_R15 & 1u) != 0u);
                var __arm32_tail_target = ((__arm32_pop_loaded_R15 & ~1u));
                // A normal return to the caller goes straight to the epilogue.
                if (__arm32_tail_target == __p2_tail_target)
                {
                    goto label_02034edc;
                }
                var __arm32_direct_label = __arm32_pop_loaded_R15 & ~1u;
                // A popped address that names one of this routine's labels re-enters the routine
                // there.
                switch (__arm32_direct_label)
                {
                case 0x02034ec0U:
                    goto label_02034ec0;
                case 0x02034ec4U:
                    goto label_02034ec4;
                case 0x02034ec6U:
                    goto label_02034ec6;
                default:
                    break;
                }
                // Any other target from 0x02034EB2 to 0x02034EE3 lies inside this routine but is
                // not a label, so it raises a jump error. Unsigned wraparound makes targets below
                // 0x02034EB2 fail the test.
                if (__arm32_tail_target - 0x02034eb2U < 0x32u)
                {
                    throw Recomp.JumpError("FUN_02034EB0", 0x02034edcu, __arm32_pop_loaded_R15);
                }
                var __arm32_ret_from = ctx.R14;
                // Targets outside the routine are dispatched indirectly, then TailJump receives
                // the pre-jump R14 and the entry return target.
                Recomp.IndirectJump(ctx, __arm32_pop_loaded_R15);
                Recomp.TailJump(ctx, __arm32_ret_from, __p2_tail_target);
                break;
                }

// The CPSR Thumb bit (bit 5) is set from bit 0 of R14, selecting Thumb or ARM state for the
// caller.
label_02034edc:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Returns in R0 the word at offset 0xC8 from the pointer passed in R0; it uses no
            /// stack and has no resume points.
            /// </summary>
            public static void FUN_02034EE4(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x02034EE4);
                uint __p2_tail_target = ((ctx.R14) & ~1u);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02034EE0u, 3, true);
                Recomp.NoteBlock(ctx, 0x02034EE4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02034EE4);
                // add r0, #0xc8
                var __arm32_add_a2 = ctx.R0;
                var __arm32_add_b2 = 0xc8u;
                // Flags come from the address R0+0xC8, before the load replaces R0.
                var __arm32_add_r2 = __arm32_add_a2 + __arm32_add_b2;
                ctx.N = (int)__arm32_add_r2 < 0;
                ctx.Z = __arm32_add_r2 == 0u;
                ctx.C = __arm32_add_r2 < __arm32_add_a2;
                ctx.V = ((int)((__arm32_add_a2 ^ __arm32_add_r2) & (__arm32_add_b2 ^ __arm32_add_r2))) < 0;
                ctx.R0 = __arm32_add_r2;
                // ldr r0, [r0, #0]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // bx r14
                var __arm32_tail_target = ((ctx.R14 & ~1u));
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0u);
                if (__arm32_tail_target == __p2_tail_target)
                {
                    goto label_02034ee8;
                }
                {
                    var direct_label = ctx.R14 & ~1u;
                    // A return address from 0x02034EE6 to 0x02034EE9 falls inside this routine's
                    // body and raises a jump error.
                    if (direct_label - 0x02034ee6U < 4u)
                    {
                        throw Recomp.JumpError("FUN_02034EE4", 0x02034ee8u, ctx.R14);
                    }
                }
                var __arm32_ret_from_2 = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, __arm32_ret_from_2, __p2_tail_target);
            label_02034ee8:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Calls FUN_020A532C with the argument in R0, fills a stack record from that call's
            /// result and the argument, passes the record's address with R1=0 to FUN_02032CE4, then
            /// calls FUN_02068084 with the registers as they were left, and returns 0.
            /// </summary>
            public static void FUN_02034EEC(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x02034EEC);
                uint __p2_tail_target = ((ctx.R14) & ~1u);
                if (Recomp.HasPendingResume)
                {
                    // Each resume label sits just after one of the three calls, so a resumed frame
                    // continues with the next step.
                    if (Recomp.TakePendingResume(0x02034ef6)) goto label_02034ef6;
                    if (Recomp.TakePendingResume(0x02034f08)) goto label_02034f08;
                    if (Recomp.TakePendingResume(0x02034f0c)) goto label_02034f0c;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02034ee0u, 5, true);
                Recomp.NoteBlock(ctx, 0x02034EEC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02034EEC);
                // push {r4, r14}
                var __sp = ctx.R13;
                var __sb = __sp - 8u;
                Memory.Write32(__sb, ctx.R4);
                Memory.Write32((__sb + 4u), ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sb, 2, true);
                ctx.R13 = __sp - 8u;
                // sub sp, #0x10
                ctx.R13 = ctx.R13 - 0x10u;
                // add r4, r0, #0
                var __arm32_add_a = ctx.R0;
                var __arm32_add_b = 0x0u;
                var __arm32_add_r = __arm32_add_a + __arm32_add_b;
                ctx.N = (int)__arm32_add_r < 0;
                ctx.Z = __arm32_add_r == 0u;
                ctx.C = __arm32_add_r < __arm32_add_a;
                ctx.V = ((int)((__arm32_add_a ^ __arm32_add_r) & (__arm32_add_b ^ __arm32_add_r))) < 0;
                // R4 holds the argument across the calls; under the ARM calling convention it is
                // callee-saved, which is why it was pushed.
                ctx.R4 = __arm32_add_r;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A532Cu, true);
                // bl FUN_020a532c
                ctx.R14 = 0x02034ef7u;
                Recomp.PushActiveCall(0x02034ef6);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // While unwinding, the frame resumes at the label after the call if TryResumeAt
                // allows it, and otherwise returns at once without running its epilogue.
                if ((Recomp.IsUnwinding) && !Recomp.TryResumeAt(0x02034ef6)) return;
            label_02034ef6:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02034ee0u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02034f00u, 4, true);
                // mov r1, sp
                ctx.R1 = ctx.R13;
                // str r0, [sp, #8]
                Memory.Write32((ctx.R13 + 8u), ctx.R0);
                // str r0, [sp]
                Memory.Write32(ctx.R13, ctx.R0);
                // mov r0, r1
                ctx.R0 = ctx.R1;
                // add r0, #0
                var __arm32_add_a3 = ctx.R0;
                var __arm32_add_b3 = 0x0u;
                var __arm32_add_r3 = __arm32_add_a3 + __arm32_add_b3;
                // Only C and V are computed here because the following mov overwrites N and Z.
                ctx.C = __arm32_add_r3 < __arm32_add_a3;
                ctx.V = ((int)((__arm32_add_a3 ^ __arm32_add_r3) & (__arm32_add_b3 ^ __arm32_add_r3))) < 0;
                ctx.R0 = __arm32_add_r3;
                // mov r1, #0
                ctx.N = false;
                ctx.Z = true;
                ctx.R1 = 0x0u;
                // str r4, [sp, #0xc]
                Memory.Write32((ctx.R13 + 12u), ctx.R4);
                // str r4, [sp, #4]
                Memory.Write32((ctx.R13 + 4u), ctx.R4);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032CE4u, true);
                // bl FUN_02032ce4
                ctx.R14 = 0x02034f09u;
                Recomp.PushActiveCall(0x02034f08);
                Funcs.FUN_02032CE4(ctx);
                Recomp.PopActiveCall();
                if ((Recomp.IsUnwinding) && !Recomp.TryResumeAt(0x02034f08)) return;
            label_02034f08:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02034f00u, 2, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02068084u, true);
                // bl FUN_02068084
                ctx.R14 = 0x02034f0du;
                Recomp.PushActiveCall(0x02034f0c);
                Funcs.FUN_02068084(ctx);
                Recomp.PopActiveCall();
                if ((Recomp.IsUnwinding) && !Recomp.TryResumeAt(0x02034f0c)) return;
            label_02034f0c:
                Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02034f00u, 3, true);
                // mov r0, #0
                ctx.N = false;
                ctx.Z = true;
                // The result is 0 whatever the callees returned.
                ctx.R0 = 0x0u;
                // add sp, #0x10
                ctx.R13 = ctx.R13 + 0x10u;
                // pop {r4, pc}
                __sb = ctx.R13;
                var __arm32_pop_loaded_R4 = Memory.Read32(__sb);
                ctx.R4 = __arm32_pop_loaded_R4;
                var __arm32_pop_loaded_R15 = Memory.Read32((__sb + 4u));
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sb, 2, false);
                ctx.R13 = __sb + 8u;
                var __arm32_tail_target2 = ((__arm32_pop_loaded_R15 & ~1u));
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__arm32_pop_loaded_R15, (__arm32_pop_loaded_R15 & 1u) != 0u);
                if (__arm32_tail_target2 == __p2_tail_target)
                {
                    goto label_02034f10;
                }
                {
                    var direct_label = __arm32_pop_loaded_R15 & ~1u;
                    // Targets from 0x02034EEE to 0x02034F11 lie inside this routine and raise a
                    // jump error.
                    if (direct_label - 0x02034eeeu < 0x24u)
                    {
                        throw Recomp.JumpError("FUN_02034EEC", 0x02034f10u, __arm32_pop_loaded_R15);
                    }
                }
                var __arm32_ret_from_7 = ctx.R14;
                Recomp.IndirectJump(ctx, __arm32_pop_loaded_R15);
                Recomp.TailJump(ctx, __arm32_ret_from_7, __p2_tail_target);
            label_02034f10:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__arm32_pop_loaded_R15 & 1u) << 5), 0xFF);
            }
        }
    }
}
