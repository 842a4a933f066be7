/*
 * Carries out the Thumb routine at 0x02023410: it reads the word at +0x18 of the object in r0 and,
 * if that word is nonzero, passes it plus 0x18 to FUN_0202E084 and returns that call's r0; a zero
 * word instead returns 0x7FFFFFFF. Both exits pop the saved r3 and return address and route the
 * popped PC the same way: the entry return address exits normally, 0x02023420 re-enters the zero
 * path, other addresses inside the routine throw JumpError, and anything else goes through
 * IndirectJump and TailJump.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02023410(RecompContext ctx) {
                NoteEntry(0x02023410);
                // The caller's return address without the Thumb bit, matched against the popped PC
                // at either exit.
                var entryLr = ctx.R14 & ~1u;
                // A resumed unwind re-enters after the FUN_0202E084 call at L0 or at the zero path
                // at L1.
                if (HasPendingResume) {
                    if (TakePendingResume(0x0202341E)) goto L0;
                    if (TakePendingResume(0x02023420)) goto L1;
                }

                Cycles += FetchCycles(0x02023400, 4, true);
                NoteBlock(ctx, 0x02023410);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02023410);

                // 02023410:  push        {r3,r14}
                uint pushBase = ctx.R13 - 0x8u;
                // Pushes r3 and the return address as two words; the pops at 0x0202341E and
                // 0x02023422 read them back from the same place.
                Write32(pushBase + 0x0, ctx.R3);
                Write32(pushBase + 0x4, ctx.R14);
                Cycles -= SequentialSaving(pushBase, 2, true);
                ctx.R13 = ctx.R13 - 0x8u;

                // 02023412:  ldr         r0,[r0,#0x18]
                ctx.R0 = Word(ctx.R0 + 0x18u);

                // 02023414:  cmp         r0,#0x0
                var lhs3414 = ctx.R0;
                // Only the zero test matters here: a zero word sends control to L1.
                var rhs3414 = 0x0u;
                var diff3414 = lhs3414 - rhs3414;
                ctx.N = (int)diff3414 < 0;
                ctx.Z = diff3414 == 0u;
                ctx.C = lhs3414 >= rhs3414;
                ctx.V = ((lhs3414 ^ rhs3414) & (lhs3414 ^ diff3414)) >> 31 != 0;

                // 02023416:  beq         LAB_02023420
                if (ctx.Z) {
                    Cycles += JumpCycles(0x02023420, true);
                    goto L1;
                }
                Cycles += FetchCycles(0x02023400, 3, true);

                // 02023418:  adds        r0,#0x18
                var lhs3418 = ctx.R0;
                // With a nonzero word W, r0 becomes W + 0x18, e.g. 0x02100000 gives 0x02100018.
                var rhs3418 = 0x18u;
                var sum3418 = lhs3418 + rhs3418;
                ctx.N = (int)sum3418 < 0;
                ctx.Z = sum3418 == 0u;
                ctx.C = sum3418 < lhs3418;
                ctx.V = ((lhs3418 ^ sum3418) & (rhs3418 ^ sum3418)) >> 31 != 0;
                ctx.R0 = sum3418;

                // 0202341a:  bl          FUN_0202e084
                Cycles += JumpCycles(0x0202E084, true);
                ctx.R14 = 0x0202341Fu;
                PushActiveCall(0x0202341E);
                Funcs.FUN_0202E084(ctx);
                PopActiveCall();
                // An unwind that does not resume here leaves at once; otherwise control goes on to
                // L0.
                if (IsUnwinding && !TryResumeAt(0x0202341E)) return;

            // FUN_0202E084's r0 is returned unchanged.
            L0:
                Cycles += 1 + FetchCycles(0x02023400, 1, true);
                // 0202341e:  pop         {r3,pc}
                var popBase = ctx.R13;
                ctx.R3 = Read32(popBase);
                var returnPc = Read32(popBase + 0x4);
                Cycles -= SequentialSaving(popBase, 2, false);
                ctx.R13 = popBase + 0x8u;
                Cycles += JumpCycles(returnPc, (returnPc & 1) != 0);
                if ((returnPc & ~1u) != entryLr) {
                    if ((returnPc & ~1u) == 0x02023420u) goto L1;
                    // Addresses 0x02023412 through 0x02023427 lie in the routine and its literal
                    // word, so only 0x02023420 is accepted and the rest throw JumpError.
                    if ((returnPc & ~1u) - 0x02023412u < 0x16u) throw JumpError("FUN_02023410", 0x0202341E, returnPc);
                    // something else: PC is in the popped return address
                    var callerLr = ctx.R14;
                    IndirectJump(ctx, returnPc);
                    TailJump(ctx, callerLr, entryLr);
                }
                // CPSR bit 5, the Thumb bit, follows bit 0 of the return address on return.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((returnPc & 1u) << 5), 0xFF);
                // This return keeps the nonzero path from falling into L1.
                return;

            // L1 returns 0x7FFFFFFF, loaded from the literal word at 0x02023424 whose read
            // ReadWordCycles charges; a popped PC of 0x02023420 repeats the load and pop through
            // continue.
            L1:
                uint loopReturnPc;
                while (true) {
                    Cycles += 1 + FetchCycles(0x02023420, 2, true);

                    // 02023420:  ldr         r0,=0x7fffffff
                    Cycles += ReadWordCycles(0x02023424);
                    ctx.R0 = 0x7FFFFFFFu;

                    // 02023422:  pop         {r3,pc}
                    var loopPopBase = ctx.R13;
                    ctx.R3 = Read32(loopPopBase);
                    loopReturnPc = Read32(loopPopBase + 0x4);
                    Cycles -= SequentialSaving(loopPopBase, 2, false);
                    ctx.R13 = loopPopBase + 0x8u;
                    Cycles += JumpCycles(loopReturnPc, (loopReturnPc & 1) != 0);
                    if ((loopReturnPc & ~1u) != entryLr) {
                        if ((loopReturnPc & ~1u) == 0x02023420u) continue;
                        if ((loopReturnPc & ~1u) - 0x02023412u < 0x16u) throw JumpError("FUN_02023410", 0x02023422, loopReturnPc);
                        // something else: PC is in the popped return address
                        var loopCallerLr = ctx.R14;
                        IndirectJump(ctx, loopReturnPc);
                        TailJump(ctx, loopCallerLr, entryLr);
                    }
                    // break leaves the loop after a normal return or after IndirectJump and
                    // TailJump.
                    break;
                }
                // The Thumb bit of CPSR is taken from bit 0 of the last popped PC.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((loopReturnPc & 1u) << 5), 0xFF);
            }
        }
    }
}
