/*
 * Clears the word at 0x021139C4 after passing its old value to FUN_020027D0, and calls
 * FUN_02005014 first unless the word at 0x020F9E64 is all ones. R4 and the link value are saved in
 * an 8-byte frame. Labels L0 and L1 let a pending resume continue after either call, and a popped
 * target of 0x0200214A also re-enters at L0.
 */
using System;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02002138(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x02002138u);
            // The epilogue compares the popped target against this return address with bit 0
            // cleared.
            uint _3_ret = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200214Au)) goto L0;
                if (Recomp.TakePendingResume(0x02002152u)) goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002120u, 4, true) + CPUTiming.FetchCycles(0x02002140u, 3, true);
            Recomp.NoteBlock(ctx, 0x02002138u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02002138u);
            }
            {
                uint _8_sp = ctx.R13;
                uint _15_ea = _8_sp - 8;
                // R4 goes to SP-8 and R14 to SP-4; SP then drops by 8.
                Memory.Write32(_15_ea, ctx.R4);
                Memory.Write32(_15_ea + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_15_ea, 2, true);
                ctx.R13 = _8_sp - 8;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002158u);
            ctx.R0 = 0x020F9E64u;
            ctx.R1 = 0u;
            ctx.R0 = Loads.Word(ctx.R0);
            // All ones in R1 means Z is set only when the loaded word is 0xFFFFFFFF.
            ctx.R1 = ~ctx.R1;
            {
                uint a = ctx.R0;
                uint b = ctx.R1;
                uint result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = (((a ^ b) & (a ^ result)) >> 31) != 0;
            }
            // An all-ones word skips FUN_02005014 and continues at L0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200214Au, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002140u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005014u, true);
                // Bit 0 set marks a Thumb return, and 0x0200214A is registered as the active call
                // site.
                ctx.R14 = 0x0200214Bu;
                Recomp.PushActiveCall(0x0200214Au);
                Funcs.FUN_02005014(ctx);
                Recomp.PopActiveCall();
                // An unwinding callee with no resume point here ends this method at once.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200214Au))
                {
                    return;
                }
            }
            L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002140u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200215Cu);
            // R4 holds the block base across the call, and the store after L1 relies on it still
            // being 0x021139C4.
            ctx.R4 = 0x021139C4u;
            ctx.R0 = Loads.Word(ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020027D0u, true);
            ctx.R14 = 0x02002153u;
            Recomp.PushActiveCall(0x02002152u);
            Funcs.FUN_020027D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002152u))
            {
                return;
            }
            L1: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002140u, 3, true);
            // Zero is moved with flags (Z true, N false) and written over the word that was just
            // passed on.
            uint _37_value = 0u;
            ctx.N = (int)_37_value < 0;
            ctx.Z = _37_value == 0u;
            ctx.R0 = _37_value;
            Memory.Write32(ctx.R4, ctx.R0);
            {
                uint _47_sp = ctx.R13;
                uint _54_ea = _47_sp;
                ctx.R4 = Memory.Read32(_54_ea);
                uint _58_target = Memory.Read32(_54_ea + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_54_ea, 2, false);
                ctx.R13 = _47_sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_58_target, (_58_target & 1u) != 0);
                // A target equal to the entry return address is an ordinary return.
                if ((_58_target & ~1u) != _3_ret)
                {
                    if ((_58_target & ~1u) == 0x0200214Au) goto L0;
                    // Targets from 0x0200213A to 0x0200215F other than 0x0200214A raise a jump
                    // error; lower addresses wrap and fail the check.
                    if (((_58_target & ~1u) - 0x0200213Au) < 0x26u)
                    {
                        throw Recomp.JumpError("FUN_02002138", 0x02002156u, _58_target);
                    }
                    // Targets outside the routine go through IndirectJump, then TailJump with the
                    // saved R14.
                    uint _return_address = ctx.R14;
                    Recomp.IndirectJump(ctx, _58_target);
                    Recomp.TailJump(ctx, _return_address, _3_ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_58_target & 0x00000001u) << 5), 0xFF);
            }
        }
    }
}
