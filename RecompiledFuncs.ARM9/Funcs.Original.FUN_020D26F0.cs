/*
 * Runs a recompiled Thumb routine: it saves R3 and R14 on the emulated stack, calls FUN_020A532C,
 * then calls FUN_0206A638 with R0 set to a word loaded from 0x0219E1EC plus 576 and R1 set to 0.
 * It then returns 0 in R0 by popping the saved values. Every step charges emulated cycles through
 * Scheduler.Cycles. Labels after each call let a pending resume or an unwind re-enter the routine
 * mid-way.
 */
using System;
using System.Numerics;
using System.Runtime.Intrinsics;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D26F0(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020D26F0);
            // Bit 0 is cleared so the popped return value can be compared without its Thumb bit.
            uint returnAddress = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D26F6))
                    goto L020D26F6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D2706))
                    goto L020D2706;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D26E0, 0x3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D26F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D26F0);
            {
                // Stores R3 at SP-8 and R14 at SP-4, then lowers SP by 8; the epilogue reads them
                // back in the same order.
                uint r13 = ctx.R13;
                uint ea = r13 - 8u;
                Memory.Write32(ea, ctx.R3);
                Memory.Write32(ea + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 2, true);
                ctx.R13 = r13 - 8u;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // 0x020D26F6 with bit 0 set, so the callee returns to Thumb code.
            ctx.R14 = 0x020D26F7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D26F6);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // When the callee is unwinding and this site cannot resume, returning passes the
            // unwind up to the caller.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D26F6))
                return;
        L020D26F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D26E0, 0x5, true) + CPUTiming.FetchCycles(0x020D2700, 0x3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D270C);
            ctx.R0 = 0x0219E1EC;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = 9u;
            // 9 << 6 = 576 (0x240), which is added to the loaded word.
            ctx.R0 = ctx.R0 << 6;
            {
                uint op1 = ctx.R1;
                uint op2 = ctx.R0;
                uint result = op1 + op2;
                // Carry comes from unsigned wraparound: 0xFFFFFF00 + 0x240 gives 0x140, which is
                // below op1.
                ctx.C = result < op1;
                ctx.V = ((op1 ^ result) & (op2 ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x020D2707;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D2706);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D2706))
                return;
        L020D2706:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D2700, 0x2, true);
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            {
                uint r13 = ctx.R13;
                uint ea = r13;
                ctx.R3 = Memory.Read32(ea);
                // The saved R14 becomes the branch target, like a pop into PC.
                uint r12_next = Memory.Read32(ea + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 2, false);
                ctx.R13 = r13 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r12_next, (r12_next & 1) != 0);
                if ((r12_next & ~1u) != returnAddress)
                {
                    // The subtraction is unsigned, so only targets from 0x020D26F2 to 0x020D270F
                    // are below 30 and throw.
                    if ((r12_next & ~1u) - 0x020D26F2u < 30)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D26F0", 0x020D2708, r12_next);
                    }
                    // R14 is read before IndirectJump, which may change it.
                    uint target = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, r12_next);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, target, returnAddress);
                }
                // The Thumb bit (0x20) follows bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r12_next & 1u) << 5), 0xff);
            }
        }
    }
}
