/*
 * Two Thumb routines, run against a shared RecompContext, Memory and Scheduler. Each pushes r4 and
 * lr on the emulated stack and keeps its r0 argument in r4 across calls to FUN_020C4FE8 and, in
 * the second routine, FUN_0205799C. It then returns that same value in r0 and pops the saved
 * return address. Cycle costs are added to Scheduler.Cycles as blocks run, and due events are
 * handled at entry. When a pending resume at a call's return point is taken, the code up to that
 * point is skipped.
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
            public static void FUN_020C6C64(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C6C64);
                // Bit 0 is cleared so the final return can be compared with the caller's lr
                // whatever its Thumb flag.
                var _returnLR = ctx.R14 & ~1u;
                // When a pending resume at 0x020C6C6C is taken, the push and the first call are
                // skipped, and execution continues at the mov r0,r4 that follows.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020C6C6C)) {

                // stmdb      sp!,{r4, lr}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6C60, 4, true);
                Recomp.NoteBlock(ctx, 0x020C6C64);
                // Events that have come due are handled before the body runs, with the block
                // address passed as the place to report.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C6C64);
                {
                    var __sp = ctx.R13;
                    // This is a full-descending push: r4 goes to sp-8 and lr to sp-4. For example,
                    // sp 0x02000100 stores r4 at 0x020000F8 and lr at 0x020000FC, and sp becomes
                    // 0x020000F8.
                    var __addr = (__sp - 8);
                    Memory.Write32(__addr + 0, ctx.R4);
                    Memory.Write32(__addr + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                    ctx.R13 = __sp - 8;
                }
                // mov        r4,r0
                {
                    var __lhs = ctx.R0;
                    var __rhs = 0u;
                    // The move is done as an add of zero, so N and Z follow the value while C and
                    // V always come out false.
                    var __result = unchecked(__lhs + __rhs);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __result < __lhs;
                    ctx.V = (int)((__lhs ^ __result) & (__rhs ^ __result)) < 0;
                    ctx.R4 = __result;
                }
                // bl         FUN_020c4fe8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4FE8, true);
                // Bit 0 is set so the return address is marked as Thumb.
                ctx.R14 = 0x020C6C6C | 1u;
                // The return point is recorded while the callee runs and removed once it comes
                // back.
                Recomp.PushActiveCall(0x020C6C6C);
                Funcs.FUN_020C4FE8(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and no resume at 0x020C6C6C is taken, the routine
                // returns at once, with the rest of its body not run.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6C6C)) return;
                }
                // mov        r0,r4
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C6C60, 2, true);
                {
                    var __lhs = ctx.R4;
                    var __rhs = 0u;
                    var __result = unchecked(__lhs + __rhs);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __result < __lhs;
                    ctx.V = (int)((__lhs ^ __result) & (__rhs ^ __result)) < 0;
                    ctx.R0 = __result;
                }
                // ldmia      sp!,{r4, pc}
                {
                    var __spAddr = ctx.R13;
                    var __addr = __spAddr;
                    ctx.R4 = Memory.Read32(__addr + 0);
                    // __ret is the lr saved by the push, and it is loaded straight into the pc
                    // slot.
                    var __ret = Memory.Read32(__addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
                    ctx.R13 = __spAddr + 8;

                    Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1) != 0);
                    // A return to anywhere other than the caller's lr is routed as an indirect
                    // jump, followed by a tail jump back toward the caller.
                    if ((__ret & ~1u) != _returnLR) {
                        // The unsigned subtraction checks both bounds at once. Addresses below
                        // 0x020C6C66 wrap to huge values, so only 0x020C6C66 through 0x020C6C6F
                        // throw. For example, 0x020C6C6A gives 4 and throws, while 0x020C6C60
                        // wraps and does not.
                        if ((__ret & ~1u) - 0x020c6c66 < 10) {
                            throw Recomp.JumpError("FUN_020C6C64", 0x020c6c6e, __ret);
                        }
                        // R14 is read before IndirectJump runs, and it is passed to TailJump
                        // together with the caller's lr.
                        var __tailRet = ctx.R14;
                        Recomp.IndirectJump(ctx, __ret);
                        Recomp.TailJump(ctx, __tailRet, _returnLR);
                    }
                    // Sets the CPSR T bit (bit 5) from bit 0 of the return address.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__ret & 1) << 5, 0xFF);
                }
            }

            public static void FUN_020C6C70(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C6C70);
                var _returnLR = ctx.R14 & ~1u;
                // Zero means a normal entry. Otherwise it holds the return point, after one of the
                // two calls, at which execution picks up.
                var _resumeAt = 0u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020C6C78)) _resumeAt = 0x020C6C78;
                    else if (Recomp.TakePendingResume(0x020C6C7E)) _resumeAt = 0x020C6C7E;
                }

                // The push and the first call run only on a normal entry.
                if (_resumeAt == 0) {
                // stmdb      sp!,{r4, lr}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6C60, 4, true);
                Recomp.NoteBlock(ctx, 0x020C6C70);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C6C70);
                {
                    var __sp = ctx.R13;
                    var __addr = (__sp - 8);
                    Memory.Write32(__addr + 0, ctx.R4);
                    Memory.Write32(__addr + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                    ctx.R13 = __sp - 8;
                }
                // mov        r4,r0
                {
                    var __lhs = ctx.R0;
                    var __rhs = 0u;
                    var __result = unchecked(__lhs + __rhs);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __result < __lhs;
                    ctx.V = (int)((__lhs ^ __result) & (__rhs ^ __result)) < 0;
                    ctx.R4 = __result;
                }
                // bl         FUN_020c4fe8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4FE8, true);
                ctx.R14 = 0x020C6C78 | 1u;
                Recomp.PushActiveCall(0x020C6C78);
                Funcs.FUN_020C4FE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6C78)) return;
                }

                // Resuming at 0x020C6C7E skips the second call, because it has already finished. A
                // normal entry, or a resume at 0x020C6C78, runs that call with the saved argument
                // in r0.
                if (_resumeAt != 0x020C6C7E) {
                // mov        r0,r4
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6C60, 3, true);
                {
                    var __lhs = ctx.R4;
                    var __rhs = 0u;
                    var __result = unchecked(__lhs + __rhs);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __result < __lhs;
                    ctx.V = (int)((__lhs ^ __result) & (__rhs ^ __result)) < 0;
                    ctx.R0 = __result;
                }
                // bl         FUN_0205799c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x020C6C7E | 1u;
                Recomp.PushActiveCall(0x020C6C7E);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6C7E)) return;
                }

                // mov        r0,r4
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C6C60, 1, true) + CPUTiming.FetchCycles(0x020C6C80, 1, true);
                {
                    // r0 is reloaded from r4 because the callee may have used r0, and the routine
                    // hands back its original argument.
                    var __lhs = ctx.R4;
                    var __rhs = 0u;
                    var __result = unchecked(__lhs + __rhs);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __result < __lhs;
                    ctx.V = (int)((__lhs ^ __result) & (__rhs ^ __result)) < 0;
                    ctx.R0 = __result;
                }
                // ldmia      sp!,{r4, pc}
                {
                    var __spAddr = ctx.R13;
                    var __addr = __spAddr;
                    ctx.R4 = Memory.Read32(__addr + 0);
                    var __ret = Memory.Read32(__addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
                    ctx.R13 = __spAddr + 8;

                    Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1) != 0);
                    if ((__ret & ~1u) != _returnLR) {
                        // The range check works the same way as in the first routine: only
                        // 0x020C6C72 through 0x020C6C81 count as a jump into the routine itself
                        // and throw.
                        if ((__ret & ~1u) - 0x020c6c72 < 16) {
                            throw Recomp.JumpError("FUN_020C6C70", 0x020c6c80, __ret);
                        }
                        var __tailRet = ctx.R14;
                        Recomp.IndirectJump(ctx, __ret);
                        Recomp.TailJump(ctx, __tailRet, _returnLR);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__ret & 1) << 5, 0xFF);
                }
            }

        }
    }
}
