/*
 * Calls FUN_020028B0 and stores the R0 it returns into the word at 0x021139C4, keeping R3 and the
 * link value in an 8-byte stack frame around the call. A pending resume at 0x020020EA skips the
 * prologue and the call and continues with the store. The epilogue returns normally when the
 * popped target matches the entry return address and otherwise dispatches the target as a jump.
 */
using System;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020020E4(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020020E4u);
            uint _1_ret = ctx.R14 & 0xFFFFFFFEu;
            // The prologue, the event check and the call run only when no resume for 0x020020EA is
            // taken.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020020EAu)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020020E0u, 3, true);
                Recomp.NoteBlock(ctx, 0x020020E4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020020E4u);
                }
                {
                    uint _6_sp = ctx.R13;
                    uint _13_ea = _6_sp - 8;
                    // R3 goes to SP-8 and R14 to SP-4; the epilogue restores R3 from SP and reads
                    // the target from SP+4.
                    Memory.Write32(_13_ea, ctx.R3);
                    Memory.Write32(_13_ea + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_13_ea, 2, true);
                    ctx.R13 = _6_sp - 8;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020028B0u, true);
                ctx.R14 = 0x020020EBu;
                Recomp.PushActiveCall(0x020020EAu);
                Funcs.FUN_020028B0(ctx);
                Recomp.PopActiveCall();
                // An unwinding callee with no resume point here ends this method at once.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020020EAu))
                {
                    return;
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020020E0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020020F0u);
            ctx.R1 = 0x021139C4u;
            // R0 here is whatever FUN_020028B0 left in it.
            Memory.Write32(ctx.R1, ctx.R0);
            {
                uint _37_sp = ctx.R13;
                uint _44_ea = _37_sp;
                ctx.R3 = Memory.Read32(_44_ea);
                uint _48_target = Memory.Read32(_44_ea + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_44_ea, 2, false);
                ctx.R13 = _37_sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_48_target, (_48_target & 1u) != 0);
                if ((_48_target & ~1u) != _1_ret)
                {
                    // Targets from 0x020020E6 to 0x020020F3 have no label here and raise a jump
                    // error.
                    if (((_48_target & ~1u) - 0x020020E6u) < 0xEu)
                    {
                        throw Recomp.JumpError("FUN_020020E4", 0x020020EEu, _48_target);
                    }
                    uint _return_address = ctx.R14;
                    Recomp.IndirectJump(ctx, _48_target);
                    Recomp.TailJump(ctx, _return_address, _1_ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_48_target & 0x00000001u) << 5), 0xFF);
            }
        }
    }
}
