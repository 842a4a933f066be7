/*
 * Runs the Thumb routine at 0x020D1760 on the emulated ARM9 register context. It saves R4 and LR,
 * keeps the incoming R0 in R4 and calls FUN_020A532C. It then fills a 16-byte local block with
 * that call's result at offsets 0 and 8 and the kept argument at 4 and 12. A pointer to the block,
 * with R1 = 0, goes to FUN_02032D04, whose result is passed as R1 (with R0 = 0) to FUN_020D163C,
 * and the routine returns 0. Each call has a labelled resume point after it, so an unwinding run
 * can re-enter just past any of the three calls.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;
#nullable enable

#pragma warning disable CS0164, CS0219

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D1760(RecompContext ctx) // 0x020D1760
        {
            Recomp.NoteEntry(34412384u);
            // The caller's return address with the Thumb bit cleared; the exit code compares the
            // popped PC with it to tell an ordinary return from any other target.
            uint ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
                {
                // Each call-site address is tried in turn, and a match jumps straight past that
                // call, skipping block 0000, so the stack frame is not rebuilt on this path;
                // 34412394 is 0x020D176A, ten bytes past the entry.
                if (Recomp.TakePendingResume(34412394u)) goto fromSub_020A532C;
                if (Recomp.TakePendingResume(34412412u)) goto fromSub_02032D04;
                if (Recomp.TakePendingResume(34412420u)) goto fromSub_020D163C;
            }

            // === BLOCK 0000
            Cycles += CPUTiming.FetchCycles(0x020D1760, 5, thumb: true);
            Recomp.NoteBlock(ctx, 0x020D1760);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020D1760);
            uint sp = ctx.R13;
            Memory.Write32(sp - 8, ctx.R4);
            Memory.Write32(sp - 4, ctx.R14);
            // Credits back cycles for the two words stored one after another below the stack
            // pointer.
            Cycles -= CPUTiming.SequentialSaving(sp - 8, 2, isWrite: true);
            ctx.R13 = sp - 8;
            ctx.R13 = ctx.R13 - 16;
            // Adding zero copies R0 into R4 and sets the flags the way a flag-setting move would;
            // with o1 = 0, C and V always come out false.
            uint s1 = ctx.R0, o1 = 0u; uint d1 = s1 + o1; ctx.N = (int)d1 < 0; ctx.Z = d1 == 0; ctx.C = d1 < s1; ctx.V = (int)((s1 ^ d1) & (o1 ^ d1)) < 0; ctx.R4 = d1;
            Cycles += CPUTiming.JumpCycles(34231084u, thumb: true);
            // R14 gets the call-site address plus 1 (34412394 + 1) so the callee returns in Thumb
            // state; if an unwind is running and this site is not where it resumes, the routine
            // returns at once.
            ctx.R14 = 34412395u; Recomp.PushActiveCall(34412394u); Funcs.FUN_020A532C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412394u)) return;
            fromSub_020A532C:
            // === BLOCK 0001
            Cycles += CPUTiming.FetchCycles(0x020D1760, 9, thumb: true);
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            // Only C and V are set here because the move on the next line overwrites N and Z.
            uint s2 = ctx.R1, o2 = 0u; uint d2 = s2 + o2; ctx.C = d2 < s2; ctx.V = (int)((s2 ^ d2) & (o2 ^ d2)) < 0; ctx.R0 = d2;
            uint d3 = 0u; ctx.N = (int)d3 < 0; ctx.Z = d3 == 0; ctx.R1 = d3;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Cycles += CPUTiming.JumpCycles(33762564u, thumb: true);
            ctx.R14 = 34412413u; Recomp.PushActiveCall(34412412u); Funcs.FUN_02032D04(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412412u)) return;
            fromSub_02032D04:
            // === BLOCK 0002
            Cycles += CPUTiming.FetchCycles(0x020D1760, 2, thumb: true) + CPUTiming.FetchCycles(0x020D1780, 2, thumb: true);
            // The FUN_02032D04 result becomes R1 for the next call, and R0 is cleared to 0.
            uint s4 = ctx.R0, o4 = 0u; uint d4 = s4 + o4; ctx.C = d4 < s4; ctx.V = (int)((s4 ^ d4) & (o4 ^ d4)) < 0; ctx.R1 = d4;
            uint d5 = 0u; ctx.N = (int)d5 < 0; ctx.Z = d5 == 0; ctx.R0 = d5;
            Cycles += CPUTiming.JumpCycles(34412092u, thumb: true);
            ctx.R14 = 34412421u; Recomp.PushActiveCall(34412420u); Funcs.FUN_020D163C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412420u)) return;
            fromSub_020D163C:
            // === BLOCK 0003
            Cycles += 1 + CPUTiming.FetchCycles(0x020D1780, 3, thumb: true);
            // R0 = 0 is the value the routine returns to its caller.
            uint d6 = 0u; ctx.N = (int)d6 < 0; ctx.Z = d6 == 0; ctx.R0 = d6;
            ctx.R13 = ctx.R13 + 16;
            {
                uint addr7 = ctx.R13;
                ctx.R4 = Memory.Read32(addr7);
                uint next7 = Memory.Read32(addr7 + 4);
                Cycles -= CPUTiming.SequentialSaving(addr7, 2, isWrite: false);
                ctx.R13 = addr7 + 8;
                Cycles += CPUTiming.JumpCycles(next7, (next7 & 1u) != 0u);
                // A popped PC inside the routine's own body throws: for example 0x020D1770 -
                // 0x020D1762 = 14 < 40, while an address below 0x020D1762 wraps to a large
                // unsigned value and takes the indirect path.
                if ((next7 & ~1u) != ret)
                    {
                    if ((next7 & ~1u) - 34412386u < 40u)
                        {
                        throw Recomp.JumpError("FUN_020D1760", 34412424u, next7);
                    }
                    else
                        {
                        // Any other target is run through IndirectJump, and TailJump receives both
                        // the LR at that moment and ret.
                        uint jtret11 = ctx.R14;
                        Recomp.IndirectJump(ctx, next7);
                        Recomp.TailJump(ctx, jtret11, ret);
                    }
                }
                // Copies bit 0 of the return address into the CPSR T bit (bit 5).
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((next7 & 1u) << 5), 0xFF);
            }
        }

    }
}
