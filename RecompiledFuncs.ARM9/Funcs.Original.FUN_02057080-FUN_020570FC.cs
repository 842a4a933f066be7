/*
 * Three Thumb routines are translated into C# over a shared RecompContext that holds registers,
 * flags and CPSR. Each one pushes R4 and R14, reserves a 16-byte local frame, and calls
 * FUN_020A532C with its argument. It then calls other translated functions in a fixed order, with
 * Scheduler.Cycles charged for every block, jump and stack access. Around each call,
 * PushActiveCall/PopActiveCall and the IsUnwinding/TryResumeAt check let a pending resume re-enter
 * at the label after that call instead of starting over. On return, the popped return word is
 * compared with the entry R14 and falls back to label dispatch, a JumpError or an indirect jump.
 */
using RecompContext = LibRecomp.RecompContext;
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
            public static void FUN_02057080(RecompContext ctx)
            {
                // The decimal constant equals the hex entry address in the method name
                // (0x02057080); later constants such as 33910922 are addresses inside this
                // routine.
                Recomp.NoteEntry(33910912u);
                // Bit 0 is cleared so the saved return address can be compared later with the
                // popped word, which may carry the Thumb bit.
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // When resuming, each TakePendingResume maps a saved address to its label: the
                // call sites passed to PushActiveCall resume after their call, and
                // 33910950/33910952 are the L2 and L3 branch targets.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33910922u)) goto L0;
                    if (Recomp.TakePendingResume(33910946u)) goto L1;
                    if (Recomp.TakePendingResume(33910950u)) goto L2;
                    if (Recomp.TakePendingResume(33910952u)) goto L3;
                    if (Recomp.TakePendingResume(33910960u)) goto L4;
                    if (Recomp.TakePendingResume(33910970u)) goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33910912u, 5, true);
                Recomp.NoteBlock(ctx, 33910912u);
                // Pending scheduler events are only checked here, once, at entry; later blocks
                // just add cycles.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33910912u);
                uint __sp = ctx.R13;
                uint __ptr = __sp - 8u;
                Memory.Write32(__ptr, ctx.R4);
                Memory.Write32(__ptr + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__ptr, 2, true);
                ctx.R13 = __sp - 8u;
                // After R4 and R14 are saved at sp-8, another 16 bytes become the local area at
                // R13..R13+15 used by the stores at L0.
                ctx.R13 = ctx.R13 - 16u;
                // Adding zero only sets flags: N and Z follow the argument, while C (x < x) and V
                // ((x ^ x) is 0) always come out false.
                ctx.R0 = (ctx.R0) + (0u);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                ctx.C = ctx.R0 < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ ctx.R0) & (0u ^ ctx.R0)) < 0;
                // R4 keeps the argument across the call, because FUN_020A532C returns its result
                // in R0.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                // The link value is the call-site address plus 1 so the callee sees a Thumb return
                // address.
                ctx.R14 = 33910923u;
                Recomp.PushActiveCall(33910922u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // During an unwind, execution goes on only if this call site is the resume target;
                // otherwise the method returns at once so the unwind keeps propagating.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33910922u)) return;

                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33910912u, 8, true);
                // Locals get two pairs: [sp] and [sp+8] hold the FUN_020A532C result, [sp+4] and
                // [sp+12] hold the original argument, and R1 points at the first pair.
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R0 - 1u;
                Memory.Write32(ctx.R13 + 12u, ctx.R4);
                ctx.R1 = ctx.R13;
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                ctx.N = (int)(ctx.R0 - 1u) < 0;
                ctx.Z = ctx.R0 - 1u == 0u;
                ctx.C = ctx.R0 >= 1u;
                ctx.V = (int)((ctx.R0 ^ 1u) & (ctx.R0 ^ (ctx.R0 - 1u))) < 0;
                // R0 now holds the result minus one and is compared with 1 as signed (LE). A
                // result of 2 gives 1-1=0 and sets Z, and a result of 0 gives -1-1=-2 and sets N;
                // both go to L2. A result of 3 gives 1, which falls through to the call with R1 =
                // 1.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33910950u, true);
                    goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33910912u, 3, true) + CPUTiming.FetchCycles(33910944u, 1, true);
                // R0 takes the frame address from R1, and R1 becomes 1; the N and Z writes reflect
                // the flag-setting move of 1, so both are cleared.
                ctx.R0 = (ctx.R1) + (0u);
                ctx.C = ctx.R0 < ctx.R1;
                ctx.V = (int)((ctx.R1 ^ ctx.R0) & (0u ^ ctx.R0)) < 0;
                ctx.N = (int)1u < 0;
                ctx.Z = 1u == 0u;
                ctx.R1 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 33910947u;
                Recomp.PushActiveCall(33910946u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33910946u)) return;

                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33910944u, 2, true);
                // R4 takes the value FUN_02032D04 returned; it is passed on as R1 at L4.
                ctx.R4 = (ctx.R0) + (0u);
                ctx.C = ctx.R4 < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ ctx.R4) & (0u ^ ctx.R4)) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33910952u, true);
                goto L3;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33910944u, 1, true);
                // On the branch path, R4 is zero, so the call at L4 gets 0 in R1.
                ctx.R4 = 0u;
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33910944u, 4, true);
                // Both paths reach this second FUN_02032D04 call on the same frame address, now
                // with R1 = 0.
                ctx.R0 = ctx.R13;
                ctx.N = (int)0u < 0;
                ctx.Z = 0u == 0u;
                ctx.R1 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 33910961u;
                Recomp.PushActiveCall(33910960u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33910960u)) return;

                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33910944u, 5, true);
                // R0 is whatever the second FUN_02032D04 call returned; R1 = R4, R2 = 1 and R3 =
                // 16 complete the arguments to FUN_020CCCA0.
                ctx.R1 = (ctx.R4) + (0u);
                ctx.C = ctx.R1 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ ctx.R1) & (0u ^ ctx.R1)) < 0;
                ctx.R2 = 1u;
                ctx.N = (int)16u < 0;
                ctx.Z = 16u == 0u;
                ctx.R3 = 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34393248u, true);
                ctx.R14 = 33910971u;
                Recomp.PushActiveCall(33910970u);
                Funcs.FUN_020CCCA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33910970u)) return;

                L5:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33910944u, 3, true);
                ctx.N = (int)0u < 0;
                ctx.Z = 0u == 0u;
                // The routine always returns 0 in R0, and the 16-byte local area is released
                // before R4 and the return word are popped.
                ctx.R0 = 0u;
                ctx.R13 = ctx.R13 + 16u;
                {
                    uint __addr = ctx.R13;
                    uint __popPtr = __addr;
                    ctx.R4 = Memory.Read32(__popPtr);
                    uint __t1 = Memory.Read32(__popPtr + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__popPtr, 2, false);
                    ctx.R13 = __addr + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__t1, (__t1 & 1u) != 0u);
                    // A popped word that matches the entry return address is a plain return; any
                    // other value is routed by the code below.
                    if ((__t1 & ~1u) != returnAddress)
                    {
                        // Popped values equal to the L2 or L3 branch targets continue inside this
                        // method.
                        switch (__t1 & ~1u)
                        {
                            case 33910950u: goto L2;
                            case 33910952u: goto L3;
                        }
                        // The unsigned subtraction wraps lower addresses to large values, so only
                        // targets from 33910914 up to 33910975 (inside this routine but not a
                        // dispatched label) raise JumpError.
                        if ((__t1 & ~1u) - 33910914u < 0x3Eu) throw Recomp.JumpError("FUN_02057080", 33910974u, __t1);
                        uint __lr = ctx.R14;
                        // Any other target runs as an indirect jump, and TailJump then continues
                        // with the link value saved just before it and the original return
                        // address.
                        Recomp.IndirectJump(ctx, __t1);
                        Recomp.TailJump(ctx, __lr, returnAddress);
                    }
                    // Bit 5 of CPSR is the Thumb state; on a plain return it is set from bit 0 of
                    // the return address.
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__t1 & 1u) << 5), 0xFF);
                }
            }
            public static void FUN_020570C0(RecompContext ctx)
            {
                Recomp.NoteEntry(33910976u);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // The resume table follows the same scheme as FUN_02057080, shifted to this
                // routine's call sites and its L2/L3 targets at 33911014/33911016.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33910986u)) goto L0;
                    if (Recomp.TakePendingResume(33911010u)) goto L1;
                    if (Recomp.TakePendingResume(33911014u)) goto L2;
                    if (Recomp.TakePendingResume(33911016u)) goto L3;
                    if (Recomp.TakePendingResume(33911024u)) goto L4;
                    if (Recomp.TakePendingResume(33911030u)) goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33910976u, 5, true);
                Recomp.NoteBlock(ctx, 33910976u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33910976u);
                uint __sp = ctx.R13;
                uint __ptr = __sp - 8u;
                Memory.Write32(__ptr, ctx.R4);
                Memory.Write32(__ptr + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__ptr, 2, true);
                ctx.R13 = __sp - 8u;
                ctx.R13 = ctx.R13 - 16u;
                ctx.R0 = (ctx.R0) + (0u);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                ctx.C = ctx.R0 < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ ctx.R0) & (0u ^ ctx.R0)) < 0;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                ctx.R14 = 33910987u;
                Recomp.PushActiveCall(33910986u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33910986u)) return;

                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33910976u, 8, true);
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R0 - 1u;
                Memory.Write32(ctx.R13 + 12u, ctx.R4);
                ctx.R1 = ctx.R13;
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                ctx.N = (int)(ctx.R0 - 1u) < 0;
                ctx.Z = ctx.R0 - 1u == 0u;
                ctx.C = ctx.R0 >= 1u;
                ctx.V = (int)((ctx.R0 ^ 1u) & (ctx.R0 ^ (ctx.R0 - 1u))) < 0;
                // The test is the same as before: a FUN_020A532C result of 2 or less (signed, from
                // result minus one compared with 1) skips the flagged FUN_02032D04 call and leaves
                // R4 at 0.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33911014u, true);
                    goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33910976u, 3, true) + CPUTiming.FetchCycles(33911008u, 1, true);
                ctx.R0 = (ctx.R1) + (0u);
                ctx.C = ctx.R0 < ctx.R1;
                ctx.V = (int)((ctx.R1 ^ ctx.R0) & (0u ^ ctx.R0)) < 0;
                ctx.N = (int)1u < 0;
                ctx.Z = 1u == 0u;
                ctx.R1 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 33911011u;
                Recomp.PushActiveCall(33911010u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911010u)) return;

                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33911008u, 2, true);
                ctx.R4 = (ctx.R0) + (0u);
                ctx.C = ctx.R4 < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ ctx.R4) & (0u ^ ctx.R4)) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33911016u, true);
                goto L3;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33911008u, 1, true);
                ctx.R4 = 0u;
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33911008u, 4, true);
                ctx.R0 = ctx.R13;
                ctx.N = (int)0u < 0;
                ctx.Z = 0u == 0u;
                ctx.R1 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 33911025u;
                Recomp.PushActiveCall(33911024u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911024u)) return;

                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33911008u, 3, true);
                // Unlike FUN_02057080, only R1 = R4 is set here, and its N/Z flags are recorded;
                // R0 still holds the second FUN_02032D04 result, and R2/R3 stay as that call left
                // them.
                ctx.R1 = (ctx.R4) + (0u);
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0u;
                ctx.C = ctx.R1 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ ctx.R1) & (0u ^ ctx.R1)) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34393444u, true);
                ctx.R14 = 33911031u;
                Recomp.PushActiveCall(33911030u);
                Funcs.FUN_020CCD64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911030u)) return;

                L5:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33911008u, 3, true);
                ctx.N = (int)0u < 0;
                ctx.Z = 0u == 0u;
                ctx.R0 = 0u;
                ctx.R13 = ctx.R13 + 16u;
                {
                    uint __addr = ctx.R13;
                    uint __popPtr = __addr;
                    ctx.R4 = Memory.Read32(__popPtr);
                    uint __t1 = Memory.Read32(__popPtr + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__popPtr, 2, false);
                    ctx.R13 = __addr + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__t1, (__t1 & 1u) != 0u);
                    if ((__t1 & ~1u) != returnAddress)
                    {
                        switch (__t1 & ~1u)
                        {
                            case 33911014u: goto L2;
                            case 33911016u: goto L3;
                        }
                        // The guarded range runs from 33910978 up to 33911035, which ends just
                        // before FUN_020570FC's entry address 33911036.
                        if ((__t1 & ~1u) - 33910978u < 0x3Au) throw Recomp.JumpError("FUN_020570C0", 33911034u, __t1);
                        uint __lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t1);
                        Recomp.TailJump(ctx, __lr, returnAddress);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__t1 & 1u) << 5), 0xFF);
                }
            }
            public static void FUN_020570FC(RecompContext ctx)
            {
                Recomp.NoteEntry(33911036u);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // This routine has three calls and no internal branches, so the resume table lists
                // only the call sites.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33911046u)) goto L0;
                    if (Recomp.TakePendingResume(33911058u)) goto L1;
                    if (Recomp.TakePendingResume(33911066u)) goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33911008u, 2, true) + CPUTiming.FetchCycles(33911040u, 3, true);
                Recomp.NoteBlock(ctx, 33911036u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33911036u);
                uint __sp = ctx.R13;
                uint __ptr = __sp - 8u;
                Memory.Write32(__ptr, ctx.R4);
                Memory.Write32(__ptr + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__ptr, 2, true);
                ctx.R13 = __sp - 8u;
                ctx.R13 = ctx.R13 - 16u;
                ctx.R0 = (ctx.R0) + (0u);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                ctx.C = ctx.R0 < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ ctx.R0) & (0u ^ ctx.R0)) < 0;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                ctx.R14 = 33911047u;
                Recomp.PushActiveCall(33911046u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911046u)) return;

                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33911040u, 6, true);
                // The frame stores the same two result/argument pairs, but with no comparison, and
                // R0 still holds the FUN_020A532C result when FUN_020CCD14 is called.
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                Memory.Write32(ctx.R13 + 12u, ctx.R4);
                Memory.Write32(ctx.R13, ctx.R0);
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(34393364u, true);
                ctx.R14 = 33911059u;
                Recomp.PushActiveCall(33911058u);
                Funcs.FUN_020CCD14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911058u)) return;

                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33911040u, 4, true);
                // FUN_020CCD14's result moves into R1, and the original argument kept in R4
                // returns to R0 for FUN_020A4490.
                ctx.R1 = ctx.R0;
                ctx.R0 = (ctx.R4) + (0u);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                ctx.C = ctx.R0 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ ctx.R0) & (0u ^ ctx.R0)) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
                ctx.R14 = 33911067u;
                Recomp.PushActiveCall(33911066u);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911066u)) return;

                L2:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33911040u, 3, true);
                ctx.N = (int)1u < 0;
                ctx.Z = 1u == 0u;
                // This routine returns 1 in R0, where the other two return 0.
                ctx.R0 = 1u;
                ctx.R13 = ctx.R13 + 16u;
                {
                    uint __addr = ctx.R13;
                    uint __popPtr = __addr;
                    ctx.R4 = Memory.Read32(__popPtr);
                    uint __t1 = Memory.Read32(__popPtr + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__popPtr, 2, false);
                    ctx.R13 = __addr + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__t1, (__t1 & 1u) != 0u);
                    if ((__t1 & ~1u) != returnAddress)
                    {
                        // With no internal labels to dispatch, any popped target from 33911038 up
                        // to 33911071 in this routine's range raises JumpError; others go through
                        // IndirectJump and TailJump.
                        if ((__t1 & ~1u) - 33911038u < 0x22u) throw Recomp.JumpError("FUN_020570FC", 33911070u, __t1);
                        uint __lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t1);
                        Recomp.TailJump(ctx, __lr, returnAddress);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__t1 & 1u) << 5), 0xFF);
                }
            }
        }
    }
}
