/*
 * Passes the pointer in R0 to FUN_01FF98E8 with R1 = 0 and R2 = 0x5c, then stores zero into the
 * words at offsets 12 and 16 of that same pointer and returns. R3, R4, R5 and LR are pushed on
 * entry and popped on exit, so those registers hold the caller's values again afterwards. A
 * pending resume at 0x020069DE skips the prologue and the call, and continues straight at the two
 * stores.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020069D0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020069D0);
                // Masked return address: a popped return address equal to this is a normal return,
                // and any other value is dispatched as a jump.
                uint resumeControl = ctx.R14 & ~1u;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020069DE))
                {
                    // Charges fetch cycles and marks the block, then services scheduler events
                    // once the cycle count reaches the next event deadline.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020069C0, 7, true);
                    Recomp.NoteBlock(ctx, 0x020069D0);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x020069D0);
                    // Pushes R3, R4, R5 and LR into the 16 bytes below SP, with the lowest
                    // register at the lowest address, before SP drops by 0x10.
                    Memory.Write32(ctx.R13 + 0xFFFFFFF0, ctx.R3);
                    Memory.Write32(ctx.R13 + 0xFFFFFFF4, ctx.R4);
                    Memory.Write32(ctx.R13 + 0xFFFFFFF8, ctx.R5);
                    Memory.Write32(ctx.R13 + 0xFFFFFFFC, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0xFFFFFFF0, 4, true);
                    ctx.R13 = ctx.R13 + 0xFFFFFFF0;
                    ctx.R1 = 0;
                    ctx.R2 = 0x5c;
                    // R5 = R0 + 0 keeps the pointer across the call, and adding zero leaves C and
                    // V both false.
                    uint _func_0x020069D6D3AF35E5a = ctx.R0;
                    uint _func_0x020069D6D3AF35E5b = 0;
                    uint _func_0x020069D6D3AF35E5c = _func_0x020069D6D3AF35E5a + _func_0x020069D6D3AF35E5b;
                    ctx.C = (_func_0x020069D6D3AF35E5c < _func_0x020069D6D3AF35E5a);
                    ctx.V = (((_func_0x020069D6D3AF35E5a ^ _func_0x020069D6D3AF35E5c) & (_func_0x020069D6D3AF35E5b ^ _func_0x020069D6D3AF35E5c)) >> 31) != 0;
                    ctx.R5 = _func_0x020069D6D3AF35E5c;
                    // R4 = 0 sets Z and clears N, and this zero is the value stored after the
                    // call.
                    uint _func_0x020069D6D3AF35E5d = 0;
                    ctx.N = (_func_0x020069D6D3AF35E5d >> 31) != 0;
                    ctx.Z = _func_0x020069D6D3AF35E5d == 0;
                    ctx.R4 = _func_0x020069D6D3AF35E5d;
                    Scheduler.Cycles += 0x2;
                    // The return address is resume point 0x020069DE with bit 0 set for Thumb. That
                    // site stays registered while the callee runs, so an unwind can resume here.
                    ctx.R14 = 0x020069DF;
                    Recomp.PushActiveCall(0x020069DE);
                    Funcs.FUN_01FF98E8(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind is in progress and cannot resume at this site, leave without
                    // popping the frame.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020069DE))
                        return;
                }
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x020069C0, 0x1, true) + CPUTiming.FetchCycles(0x020069E0, 0x2, true);
                Memory.Write32(ctx.R5 + 16, ctx.R4);
                Memory.Write32(ctx.R5 + 12, ctx.R4);
                uint _func_0x0200698E4A7CDC221 = ctx.R13;
                // Pops R3-R5 and the return address in push order, then releases the 16 bytes.
                ctx.R3 = Memory.Read32(_func_0x0200698E4A7CDC221 + 0);
                ctx.R4 = Memory.Read32(_func_0x0200698E4A7CDC221 + 4);
                ctx.R5 = Memory.Read32(_func_0x0200698E4A7CDC221 + 8);
                uint _func_0x0200698E4A7CDC222 = Memory.Read32(_func_0x0200698E4A7CDC221 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_func_0x0200698E4A7CDC221, 4, false);
                ctx.R13 = _func_0x0200698E4A7CDC221 + 0x10;
                uint _func_0x0200698E4A7CDC223 = _func_0x0200698E4A7CDC222 & ~1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_func_0x0200698E4A7CDC222, (_func_0x0200698E4A7CDC222 & 1u) != 0);
                if (_func_0x0200698E4A7CDC223 != resumeControl)
                {
                    // Through unsigned wraparound this one test covers 0x020069D2 to 0x020069E3,
                    // inside this function's body, which is an error here. Example: 0x020069D0 -
                    // 0x020069D2 wraps to 0xFFFFFFFE, which is not below 18.
                    if ((_func_0x0200698E4A7CDC223 - 0x020069D2) < 18)
                        throw Recomp.JumpError("FUN_020069D0", 0x020069E2u, _func_0x0200698E4A7CDC222);
                    uint _func_0x0200698E4A7CDC224 = ctx.R14;
                    Recomp.IndirectJump(ctx, _func_0x0200698E4A7CDC222);
                    Recomp.TailJump(ctx, _func_0x0200698E4A7CDC224, resumeControl);
                }
                // Sets CPSR bit 5 (T) from bit 0 of the popped address, so the caller continues in
                // Thumb state when that bit is set.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_func_0x0200698E4A7CDC222 & 1u) << 5), 0xff);
            }
        }
    }
}
