/*
 * Chains three calls. FUN_0203C8C0 gets a 16-byte stack buffer in R0. FUN_020750A0 then gets that
 * buffer. FUN_02025A28 last gets the incoming R0 in R0 and the second call's result in R1. R4 and
 * R5 carry the buffer address and the incoming argument across the calls, so they are pushed with
 * R3 and R14 on entry and restored at exit. Whatever FUN_02025A28 leaves in R0 is returned
 * unchanged.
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
        public static void FUN_020794B0(RecompContext ctx) {
            Recomp.NoteEntry(0x020794B0);
            uint returnTarget = ctx.R14 & ~1u;
            // Block 0: 0x020794B0
        block_0: {
                // Each resume address is the point just after one of the three calls, so an
                // interrupted call continues with the next step.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020794BE)) {
                        goto block_2;
                    }
                    if (Recomp.TakePendingResume(0x020794C4)) {
                        goto block_4;
                    }
                    if (Recomp.TakePendingResume(0x020794CC)) {
                        goto block_7;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020794A0u, 7, true);
                Recomp.NoteBlock(ctx, 0x020794B0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020794B0);
                }
                {
                    // Pushes R3, R4, R5 and R14 in ascending address order, 16 bytes in all.
                    uint lTarget = ctx.R13;
                    uint lNewSP = lTarget - 16;
                    Memory.Write32(lNewSP, ctx.R3);
                    Memory.Write32(lNewSP + 4, ctx.R4);
                    Memory.Write32(lNewSP + 8, ctx.R5);
                    Memory.Write32(lNewSP + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(lNewSP, 4, true);
                    ctx.R13 = lTarget - 16;
                }
                {
                    // Reserves the 16-byte buffer; R4 keeps its address and R5 keeps the incoming
                    // R0, since both are needed after later calls.
                    ctx.R13 = ctx.R13 - 16;
                    ctx.R4 = ctx.R13;
                    ctx.R5 = ctx.R0;
                    {
                        // R0 gets the buffer address; R1 still holds the caller's R1 for the first
                        // call.
                        uint lEax = ctx.R4;
                        uint lEdx = 0x00000000;
                        uint lResult = lEax + lEdx;
                        ctx.N = (int)lResult < 0;
                        ctx.Z = lResult == 0;
                        ctx.C = lResult < lEax;
                        ctx.V = ((lEax ^ lResult) & (lEdx ^ lResult)) >> 31 != 0;
                        ctx.R0 = lResult;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0u, true);
                    // R14 is set to the address after the call with bit 0 set for Thumb state.
                    ctx.R14 = 0x020794BF;
                    Recomp.PushActiveCall(0x020794BE);
                    Funcs.FUN_0203C8C0(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind is under way and does not resume at this call site, the method
                    // returns without running later steps.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020794BE)) {
                        return;
                    }
                }
            block_2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020794A0u, 1, true) + CPUTiming.FetchCycles(0x020794C0u, 2, true);
                {
                    // The same buffer address is passed to FUN_020750A0 in R0.
                    uint lEax = ctx.R4;
                    uint lEdx = 0x00000000;
                    uint lResult = lEax + lEdx;
                    ctx.N = (int)lResult < 0;
                    ctx.Z = lResult == 0;
                    ctx.C = lResult < lEax;
                    ctx.V = ((lEax ^ lResult) & (lEdx ^ lResult)) >> 31 != 0;
                    ctx.R0 = lResult;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020750A0u, true);
                ctx.R14 = 0x020794C5;
                Recomp.PushActiveCall(0x020794C4);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020794C4)) {
                    return;
                }
            block_4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020794C0u, 4, true);
                // The result of FUN_020750A0 moves to R1 before R0 is reloaded with the saved
                // incoming argument.
                ctx.R1 = ctx.R0;
                {
                    uint lEax = ctx.R5;
                    uint lEdx = 0x00000000;
                    uint lResult = lEax + lEdx;
                    ctx.N = (int)lResult < 0;
                    ctx.Z = lResult == 0;
                    ctx.C = lResult < lEax;
                    ctx.V = ((lEax ^ lResult) & (lEdx ^ lResult)) >> 31 != 0;
                    ctx.R0 = lResult;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28u, true);
                ctx.R14 = 0x020794CD;
                Recomp.PushActiveCall(0x020794CC);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020794CC)) {
                    return;
                }
            block_7:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020794C0u, 2, true);
                uint lValue;
                {
                    // The pop starts 16 bytes up, past the buffer; SP then ends 32 bytes above its
                    // value on entry to the epilogue.
                    uint lTarget = ctx.R13 + 16;
                    ctx.R13 = ctx.R13 + 16;
                    uint lAddr = lTarget;
                    ctx.R3 = Memory.Read32(lAddr);
                    ctx.R4 = Memory.Read32(lAddr + 4);
                    ctx.R5 = Memory.Read32(lAddr + 8);
                    lValue = Memory.Read32(lAddr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(lAddr, 4, false);
                    ctx.R13 = lTarget + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lValue, (lValue & 1) != 0);
                    if ((lValue & ~1u) != returnTarget) {
                        // Only a return to the caller is expected; targets from 0x020794B2 through
                        // the next 30 bytes throw.
                        if ((lValue & ~1u) - 0x020794B2u < 30) {
                            throw Recomp.JumpError("FUN_020794B0", 0x020794CE, lValue);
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
}
