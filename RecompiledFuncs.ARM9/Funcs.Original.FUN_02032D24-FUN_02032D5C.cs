/*
 * Replays two Thumb routines on a RecompContext, keeping emulated registers, flags, stack memory
 * and the Scheduler cycle count in step with the original instruction flow. FUN_02032D24 saves R3,
 * R4, R5 and LR, keeps its R0 argument, and builds a 16-byte stack frame holding that argument and
 * the result of FUN_020A532C. It passes that frame twice to FUN_02032D04, with R1 set to 0 and
 * then 1, and hands both results to FUN_02062108. FUN_02032D5C calls FUN_020A532C, then
 * FUN_02062280 with R0 = 1. Both return 0 in R0, and both can be re-entered mid-body through
 * resume labels after an unwind.
 */
#pragma warning disable CS8981

using LibRecomp;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;


namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its argument in R0 and returns 0 in R0; R3, R4 and R5 are restored from the
            /// stack before returning.
            /// </summary>
            public static void FUN_02032D24(RecompContext ctx)
            {
                Recomp.NoteEntry(33762596);
                // The caller's return address with bit 0 cleared; the epilogue compares the popped
                // PC against it to tell a plain return from a redirected one.
                uint FUN_02032D24 = (uint)(ctx.R14 & ~1);
                // When an unwind is being resumed, control jumps straight to the label after the
                // call that was active, skipping the prologue so the stack frame already built is
                // reused. There is one id per call site below.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33762606)) goto __resume0;
                    if (Recomp.TakePendingResume(33762624)) goto __resume1;
                    if (Recomp.TakePendingResume(33762636)) goto __resume2;
                    if (Recomp.TakePendingResume(33762644)) goto __resume3;
                }
                // Cycles are charged per straight-line block, and if the total has reached the
                // next scheduled event, events are serviced before the block's stores run.
                Scheduler.Cycles += CPUTiming.FetchCycles(33762592u, 5, true);
                Recomp.NoteBlock(ctx, 33762596u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33762596u);
                // Emulates PUSH {R3,R4,R5,LR}: four words go below the old SP in ascending
                // register order, then SP drops by 16. The sequential-access saving is subtracted
                // because the four stores form one burst.
                var __recomp_push_s0_8 = ctx.R13;
                var __recomp_push_addr1_8 = (uint)(__recomp_push_s0_8 - 16u);
                Memory.Write32(__recomp_push_addr1_8, ctx.R3);
                Memory.Write32((uint)(__recomp_push_addr1_8 + 4), ctx.R4);
                Memory.Write32((uint)(__recomp_push_addr1_8 + 8), ctx.R5);
                Memory.Write32((uint)(__recomp_push_addr1_8 + 12), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(__recomp_push_s0_8 - 16u), 4, true);
                ctx.R13 = (uint)(__recomp_push_s0_8 - 16u);
                // A further 16 bytes are reserved for the local frame that R4 will point at.
                ctx.R13 = (uint)(ctx.R13 - 16);
                // ADDS R5, R0, #0 ; 0x00
                {
                    // Adding zero copies R0 into R5 while setting N and Z from the value. C and V
                    // always come out false, since the sum never exceeds 32 bits and x ^ x is 0.
                    ulong tmp = (ulong)ctx.R0 + (ulong)0;
                    ctx.N = (int)(uint)tmp < 0;
                    ctx.Z = (uint)tmp == 0;
                    ctx.C = tmp > uint.MaxValue;
                    ctx.V = (int)(~(ctx.R0 ^ 0) & (ctx.R0 ^ tmp)) < 0;
                    ctx.R5 = (uint)tmp;
                }
                // b_AL ; 0x020a532c
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                // The link value is the call-site id plus one, setting bit 0 so the callee returns
                // in Thumb state. The active-call record lets an unwind from inside the callee
                // come back to __resume0.
                ctx.R14 = (uint)(33762607);
                Recomp.PushActiveCall(33762606);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and this call site is not the resume target, the
                // function exits at once without popping, leaving the frame for the unwinder.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762606)) return;
                __resume0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33762592u, 9, true);
                // R4 keeps the frame base across both FUN_02032D04 calls. The frame becomes
                // {result, argument, result, argument} at offsets 0, 4, 8 and 12.
                ctx.R4 = ctx.R13;
                Memory.Write32((uint)(ctx.R13 + 8), ctx.R0);
                Memory.Write32((uint)(ctx.R13), ctx.R0);
                ctx.R0 = ctx.R4;
                // ADDS R0, R0, #0 ; 0x00
                {
                    // Only C and V are set here; the MOVS R1, #0 that follows sets N and Z itself.
                    ulong tmp = (ulong)ctx.R0 + (ulong)0;
                    ctx.C = tmp > uint.MaxValue;
                    ctx.V = (int)(~(ctx.R0 ^ 0) & (ctx.R0 ^ tmp)) < 0;
                    ctx.R0 = (uint)tmp;
                }
                {
                    ctx.N = (int)0u < 0;
                    ctx.Z = 0u == 0;
                    ctx.R1 = 0u;
                }
                Memory.Write32((uint)(ctx.R13 + 12), ctx.R5);
                Memory.Write32((uint)(ctx.R13 + 4), ctx.R5);
                // b_AL ; 0x02032d04
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = (uint)(33762625);
                Recomp.PushActiveCall(33762624);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762624)) return;
                __resume1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33762624u, 6, true);
                // Shifting left and then right by 16 zero-extends the low halfword of the first
                // result; for example, 0x12345678 becomes 0x5678 in R5.
                ctx.R0 = ctx.R0 << 16;
                ctx.R5 = ctx.R0 >> 16;
                // ADDS R0, R4, #0 ; 0x00
                {
                    ulong tmp = (ulong)ctx.R4 + (ulong)0;
                    ctx.C = tmp > uint.MaxValue;
                    ctx.V = (int)(~(ctx.R4 ^ 0) & (ctx.R4 ^ tmp)) < 0;
                    ctx.R0 = (uint)tmp;
                }
                // MOVS R1, #1 ; 0x01
                {
                    ctx.N = (int)1u < 0;
                    ctx.Z = 1u == 0;
                    ctx.R1 = 1u;
                }
                // b_AL ; 0x02032d04
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = (uint)(33762637);
                Recomp.PushActiveCall(33762636);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762636)) return;
                __resume2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33762624u, 4, true);
                // The second FUN_02032D04 result moves to R1 and the halfword from the first goes
                // to R0, forming the two arguments of FUN_02062108.
                ctx.R1 = ctx.R0;
                // ADDS R0, R5, #0 ; 0x00
                {
                    ulong tmp = (ulong)ctx.R5 + (ulong)0;
                    ctx.N = (int)(uint)tmp < 0;
                    ctx.Z = (uint)tmp == 0;
                    ctx.C = tmp > uint.MaxValue;
                    ctx.V = (int)(~(ctx.R5 ^ 0) & (ctx.R5 ^ tmp)) < 0;
                    ctx.R0 = (uint)tmp;
                }
                // b_AL ; 0x02062108
                Scheduler.Cycles += CPUTiming.JumpCycles(33956104u, true);
                ctx.R14 = (uint)(33762645);
                Recomp.PushActiveCall(33762644);
                Funcs.FUN_02062108(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762644)) return;
                __resume3:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33762624u, 3, true);
                // MOVS R0, #0 ; 0x00
                {
                    ctx.N = (int)0u < 0;
                    ctx.Z = 0u == 0;
                    ctx.R0 = 0u;
                }
                // Releases the 16-byte local frame so SP points at the saved R3 again.
                ctx.R13 = (uint)(ctx.R13 + 16);
                // #%POP [r3,r4,r5,pc]
                var __recomp_pop_s0_9 = ctx.R13;
                // Emulates POP {R3,R4,R5,PC}: the fourth word is the return target, which is not
                // written to a register but checked against the entry return address.
                var __recomp_pop_addr0_9 = __recomp_pop_s0_9;
                ctx.R3 = Memory.Read32(__recomp_pop_addr0_9);
                ctx.R4 = Memory.Read32(__recomp_pop_addr0_9 + 4);
                ctx.R5 = Memory.Read32(__recomp_pop_addr0_9 + 8);
                var __recomp_pop_pc2_9 = Memory.Read32(__recomp_pop_addr0_9 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__recomp_pop_addr0_9, 4, false);
                ctx.R13 = __recomp_pop_s0_9 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)__recomp_pop_pc2_9, (__recomp_pop_pc2_9 & 1u) != 0);
                // A match is an ordinary return and falls through to the CPSR update.
                if ((uint)((uint)(__recomp_pop_pc2_9 & ~1u)) != FUN_02032D24)
                {
                    // The unsigned subtraction selects even targets from 33762598 to 33762649,
                    // inside this function's body past its first instruction; these raise a jump
                    // error. Smaller values wrap to large numbers and, like every other target,
                    // take the indirect path.
                    if ((uint)((uint)(__recomp_pop_pc2_9 & ~1u)) - 33762598u < 52u)
                        throw Recomp.JumpError("FUN_02032D24", 33762648, (uint)__recomp_pop_pc2_9);
                    else
                    {
                        // LR is captured before IndirectJump runs the target, and is passed to
                        // TailJump together with the entry return address.
                        uint __tmp_saved = ctx.R14;
                        Recomp.IndirectJump(ctx, (uint)__recomp_pop_pc2_9);
                        Recomp.TailJump(ctx, __tmp_saved, FUN_02032D24);
                    }
                }
                // CPSR bit 5 (T) is taken from bit 0 of the return address. The 0xFF mask limits
                // the write to the control byte.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__recomp_pop_pc2_9 & 1u) << 5), 0x000000FF);
            }

            /// <summary>
            /// Preserves R3, discards the FUN_020A532C result, and returns 0 in R0.
            /// </summary>
            public static void FUN_02032D5C(RecompContext ctx)
            {
                Recomp.NoteEntry(33762652);
                // Entry return address with bit 0 cleared, used by the epilogue exactly as in
                // FUN_02032D24.
                uint FUN_02032D5C = (uint)(ctx.R14 & ~1);
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33762658)) goto __resume0;
                    if (Recomp.TakePendingResume(33762664)) goto __resume1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33762624u, 2, true) + CPUTiming.FetchCycles(33762656u, 1, true);
                Recomp.NoteBlock(ctx, 33762652u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33762652u);
                // Emulates PUSH {R3,LR}: two words go below SP and SP drops by 8, with no local
                // frame reserved.
                var __recomp_push_s0_10 = ctx.R13;
                var __recomp_push_addr1_10 = (uint)(__recomp_push_s0_10 - 8u);
                Memory.Write32(__recomp_push_addr1_10, ctx.R3);
                Memory.Write32((uint)(__recomp_push_addr1_10 + 4), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(__recomp_push_s0_10 - 8u), 2, true);
                ctx.R13 = (uint)(__recomp_push_s0_10 - 8u);
                // b_AL ; 0x020a532c
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                ctx.R14 = (uint)(33762659);
                Recomp.PushActiveCall(33762658);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762658)) return;
                __resume0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33762656u, 3, true);
                // MOVS R0, #1 ; 0x01
                {
                    // R0 = 1 is the only argument set up for FUN_02062280, overwriting whatever
                    // FUN_020A532C returned.
                    ctx.N = (int)1u < 0;
                    ctx.Z = 1u == 0;
                    ctx.R0 = 1u;
                }
                // b_AL ; 0x02062280
                Scheduler.Cycles += CPUTiming.JumpCycles(33956480u, true);
                ctx.R14 = (uint)(33762665);
                Recomp.PushActiveCall(33762664);
                Funcs.FUN_02062280(ctx);
                Recomp.PopActiveCall();
                // As with the first call, an unwind aimed elsewhere leaves the function here
                // without popping.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762664)) return;
                __resume1:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33762656u, 2, true);
                // MOVS R0, #0 ; 0x00
                {
                    ctx.N = (int)0u < 0;
                    ctx.Z = 0u == 0;
                    ctx.R0 = 0u;
                }
                // #%POP [r3,pc]
                var __recomp_pop_s0_11 = ctx.R13;
                // POP {R3,PC}: R3 is restored and the second word is the return target, checked
                // the same way as in FUN_02032D24.
                var __recomp_pop_addr0_11 = __recomp_pop_s0_11;
                ctx.R3 = Memory.Read32(__recomp_pop_addr0_11);
                var __recomp_pop_pc2_11 = Memory.Read32(__recomp_pop_addr0_11 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__recomp_pop_addr0_11, 2, false);
                ctx.R13 = __recomp_pop_s0_11 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)__recomp_pop_pc2_11, (__recomp_pop_pc2_11 & 1u) != 0);
                if ((uint)((uint)(__recomp_pop_pc2_11 & ~1u)) != FUN_02032D5C)
                {
                    // Here the in-body window is 33762654 to 33762667. For example, a popped value
                    // of 33762659 (the first call's link value) becomes 33762658 with bit 0
                    // cleared, which is 4 above the base and below 14, so it throws.
                    if ((uint)((uint)(__recomp_pop_pc2_11 & ~1u)) - 33762654u < 14u)
                        throw Recomp.JumpError("FUN_02032D5C", 33762666, (uint)__recomp_pop_pc2_11);
                    else
                    {
                        uint __tmp_saved = ctx.R14;
                        Recomp.IndirectJump(ctx, (uint)__recomp_pop_pc2_11);
                        Recomp.TailJump(ctx, __tmp_saved, FUN_02032D5C);
                    }
                }
                // Same T-bit update from bit 0 of the return target as in FUN_02032D24, limited to
                // the control byte.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__recomp_pop_pc2_11 & 1u) << 5), 0x000000FF);
            }
        }
    }
}
