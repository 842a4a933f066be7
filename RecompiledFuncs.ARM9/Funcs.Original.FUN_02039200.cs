/*
 * Runs the guest routine at 0x02039200 on ctx with the same save, call and resume handling as the
 * routine at 0x020391B8, but without its loops. It keeps the incoming R0 in R4, calls
 * FUN_020A532C, and stores that call's R0 and the argument into a 16-byte stack block. It passes
 * the block with R1 = 0 to FUN_02032D04, then calls FUN_0205C264 with whatever R0 that call left,
 * and returns 0.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02039200(RecompContext ctx) {
                Recomp.NoteEntry(0x02039200u);
                // The return address without the Thumb bit, checked against the popped address at
                // the end.
                uint returnAddr = ctx.R14 & ~1u;
                // A pending resume re-enters at the label after the matching call instead of
                // rerunning the prologue.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0203920Au)) goto L_0203920A;
                    if (Recomp.TakePendingResume(0x0203921Cu)) goto L_0203921C;
                    if (Recomp.TakePendingResume(0x02039220u)) goto L_02039220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039200u, 5, true);
                Recomp.NoteBlock(ctx, 0x02039200u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02039200u);
                }
                { uint _ = ctx.R13; uint __ = _ - 8u; Memory.Write32(__, ctx.R4); Memory.Write32(__ + 4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__, 2, true); ctx.R13 -= 8u; }
                // With the push above, the frame is 24 bytes: the saved R4 and link on top and a
                // 16-byte block below.
                ctx.R13 -= 0x10u;
                { uint __l = ctx.R0, __r = 0x0u, __sum = __l + __r; ctx.N = (int)__sum < 0; ctx.Z = __sum == 0; ctx.C = __sum < __l; ctx.V = (int)((__l ^ __sum) & (__r ^ __sum)) < 0; ctx.R4 = __sum; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
                ctx.R14 = 0x0203920Bu;
                Recomp.PushActiveCall(0x0203920Au);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // An unwind that does not stop at this frame returns at once so the unwind carries
                // on up the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203920Au)) return;
                L_0203920A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039200u, 9, true);
                // R1 and then R0 take the block address; the add with 0 copies it and leaves N and
                // Z unchanged, and the move after it resets R1 to 0.
                ctx.R1 = ctx.R13;
                // The block words at offsets 0, 4, 8 and 12 become [R0, R4, R0, R4], where R0 is
                // the value FUN_020A532C returned.
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                Memory.Write32(ctx.R13, ctx.R0);
                { uint __valR0 = ctx.R1, __valIn = 0x0u, __sum = __valR0 + __valIn; ctx.C = __sum < __valR0; ctx.V = (int)((__valR0 ^ __sum) & (__valIn ^ __sum)) < 0; ctx.R0 = __sum; }
                { uint __val = 0x0u; ctx.N = (int)__val < 0; ctx.Z = __val == 0; ctx.R1 = __val; }
                Memory.Write32(ctx.R13 + 12u, ctx.R4);
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x0203921Du;
                Recomp.PushActiveCall(0x0203921Cu);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203921Cu)) return;
                L_0203921C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039200u, 2, true);
                // R0 is not reset here, so FUN_0205C264 gets whatever R0 FUN_02032D04 returned.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264u, true);
                ctx.R14 = 0x02039221u;
                Recomp.PushActiveCall(0x02039220u);
                Funcs.FUN_0205C264(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039220u)) return;
                L_02039220:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02039220u, 3, true);
                { uint __val = 0x0u; ctx.N = (int)__val < 0; ctx.Z = __val == 0; ctx.R0 = __val; }
                // Frees the block and pops R4 and the return address; R0 is 0 on return.
                ctx.R13 += 0x10u;
                uint __pc;
                { uint __tmpAddr = ctx.R13; ctx.R4 = Memory.Read32(__tmpAddr); __pc = Memory.Read32(__tmpAddr + 4u); Scheduler.Cycles -= CPUTiming.SequentialSaving(__tmpAddr, 2, false); ctx.R13 = __tmpAddr + 8u; }
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1u) != 0);
                // A changed return address inside 0x02039202–0x02039225 raises a jump error, since
                // this routine has no loop heads to resume at. An address outside that range is
                // jumped to, and then the routine tail-returns to the caller.
                if ((__pc & ~1u) != returnAddr) {
                    if ((__pc & ~1u) >= 0x02039202u && (__pc & ~1u) < 0x02039226u) throw Recomp.JumpError(nameof(FUN_02039200), 0x02039224u, __pc);
                    {
                        uint __fnParentLink = ctx.R14;
                        Recomp.IndirectJump(ctx, __pc);
                        Recomp.TailJump(ctx, __fnParentLink, returnAddr);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__pc & 1u) << 5, 0xFF);
            }
        }
    }
}
