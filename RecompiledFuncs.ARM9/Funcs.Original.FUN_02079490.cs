/*
 * Calls FUN_0203C8C0 with R0 pointing at a 16-byte buffer on the emulated stack and R1 holding the
 * incoming R0. It then returns 1 in R0 when the buffer's byte at offset 8 equals 4, and 0
 * otherwise. R3 and R14 are pushed first, and the buffer sits below them, so the buffer is
 * released before the pop. The labels block_1, block_3 and block_5 are also resume points: after
 * the call, at the zero result, and at the epilogue.
 */
using NTRModern;
using NTRModern.ARM9;
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02079490(RecompContext ctx) {
            Recomp.NoteEntry(0x02079490);
            uint returnTarget = ctx.R14 & ~1u;
            // Block 0: 0x02079490
            if (Recomp.HasPendingResume) {
                // A resume at 0x0207949C re-enters just after the call, with the buffer already
                // reserved on the stack.
                if (Recomp.TakePendingResume(0x0207949C)) {
                    goto block_1;
                }
                if (Recomp.TakePendingResume(0x020794A8)) {
                    goto block_3;
                }
                if (Recomp.TakePendingResume(0x020794AA)) {
                    goto block_5;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079480u, 6, true);
            Recomp.NoteBlock(ctx, 0x02079490);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02079490);
            }
            {
                // Pushes R3 at the lower word and R14 above it, 8 bytes in all.
                uint lTarget = ctx.R13;
                uint lNewSP = lTarget - 8;
                Memory.Write32(lNewSP, ctx.R3);
                Memory.Write32(lNewSP + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(lNewSP, 2, true);
                ctx.R13 = lTarget - 8;
            }
            {
                // Reserves 16 bytes; the buffer spans SP through SP + 15 until the epilogue adds
                // 16 back.
                ctx.R13 = ctx.R13 - 16;
                {
                    // Adding zero copies the incoming R0 into R1 and sets flags; R0 then takes the
                    // buffer address.
                    uint lEax = ctx.R0;
                    uint lEdx = 0x00000000;
                    uint lResult = lEax + lEdx;
                    ctx.N = (int)lResult < 0;
                    ctx.Z = lResult == 0;
                    ctx.C = lResult < lEax;
                    ctx.V = ((lEax ^ lResult) & (lEdx ^ lResult)) >> 31 != 0;
                    ctx.R1 = lResult;
                    ctx.R0 = ctx.R13;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0u, true);
                // R14 is the address after the call with bit 0 set for Thumb state, and the call
                // is bracketed by PushActiveCall and PopActiveCall.
                ctx.R14 = 0x0207949D;
                Recomp.PushActiveCall(0x0207949C);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress that does not resume at this call site,
                // the method returns at once so the unwind keeps going outward.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207949C)) {
                    return;
                }
            }
        block_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079480u, 2, true) + CPUTiming.FetchCycles(0x020794A0u, 2, true);
            ctx.R0 = ctx.R13;
            // Reads the byte at offset 8 of the buffer, as the callee left it.
            ctx.R0 = Memory.Read8(ctx.R0 + 8);
            {
                // Subtracting 4 only sets flags; Z is set when the byte equals 4, and N is not
                // updated.
                uint lEax = ctx.R0;
                uint lEdx = 0x00000004;
                uint lResult = lEax - lEdx;
                ctx.Z = lResult == 0;
                ctx.C = lEax >= lEdx;
                ctx.V = ((lEax ^ lEdx) & (lEax ^ lResult)) >> 31 != 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020794A8u, true);
                goto block_3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020794A0u, 2, true);
            {
                // A byte of 4 gives R0 = 1; a byte of 3 or 5 branches to block_3 and gives 0.
                uint lEax = 0x00000001;
                ctx.N = (int)lEax < 0;
                ctx.Z = lEax == 0;
                ctx.R0 = lEax;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020794AAu, true);
            goto block_5;
        block_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020794A0u, 1, true);
            {
                uint lEax = 0x00000000;
                ctx.N = (int)lEax < 0;
                ctx.Z = lEax == 0;
                ctx.R0 = lEax;
            }
        block_5:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020794A0u, 2, true);
            uint lValue;
            {
                // Releasing the buffer first leaves SP pointing at the saved R3.
                ctx.R13 = ctx.R13 + 16;
                uint lTarget = ctx.R13;
                uint lAddr = lTarget;
                ctx.R3 = Memory.Read32(lAddr);
                lValue = Memory.Read32(lAddr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(lAddr, 2, false);
                ctx.R13 = lTarget + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(lValue, (lValue & 1) != 0);
                // Popped addresses 0x020794A8 and 0x020794AA jump to blocks inside this method;
                // others from 0x02079492 through the next 28 bytes throw.
                if ((lValue & ~1u) != returnTarget) {
                    if ((lValue & ~1u) == 0x020794A8) {
                        goto block_3;
                    }
                    if ((lValue & ~1u) == 0x020794AA) {
                        goto block_5;
                    }
                    if ((lValue & ~1u) - 0x02079492u < 28) {
                        throw Recomp.JumpError("FUN_02079490", 0x020794AC, lValue);
                    }
                    uint lLink = ctx.R14;
                    Recomp.IndirectJump(ctx, lValue);
                    Recomp.TailJump(ctx, lLink, returnTarget);
                }
            }
            // The Thumb bit follows bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) |
                ((lValue & 1) << 5), 0xFF);
        }
    }
}
