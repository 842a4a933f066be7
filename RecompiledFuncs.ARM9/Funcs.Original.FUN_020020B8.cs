/*
 * Runs one guest routine against the register context. It saves R4 and the link value on the
 * emulated stack. It calls FUN_02005014 only when the word loaded from 0x020F9E64 is not all ones,
 * then calls FUN_02002508 with the word at 0x021139C4+0x14, then clears the words at offsets 0xC,
 * 0x10 and 0x14 of that block. Cycle costs accumulate in Scheduler.Cycles, and pending events are
 * checked once at entry. Labels L0 and L1 let a pending resume continue right after either call,
 * and the epilogue pops R4 and the return target.
 */
using System;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020020B8(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020020B8u);
            // Return address with bit 0 cleared; the epilogue compares the popped target against
            // it to tell an ordinary return from a jump.
            uint _801_ret = ctx.R14 & 0xFFFFFFFEu;
            // A matching resume address jumps to its label, skipping the prologue and earlier
            // calls; with no match, execution starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020020CAu)) goto L0;
                if (Recomp.TakePendingResume(0x020020D2u)) goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020020A0u, 4, true) + CPUTiming.FetchCycles(0x020020C0u, 3, true);
            Recomp.NoteBlock(ctx, 0x020020B8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020020B8u);
            }
            {
                // R4 goes to SP-8 and R14 to SP-4, then SP drops by 8; the epilogue reads them
                // back in the same layout.
                uint _806_sp = ctx.R13;
                uint _813_ea = _806_sp - 8;
                Memory.Write32(_813_ea, ctx.R4);
                Memory.Write32(_813_ea + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_813_ea, 2, true);
                ctx.R13 = _806_sp - 8;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020020DCu);
            ctx.R0 = 0x020F9E64u;
            ctx.R1 = 0u;
            ctx.R0 = Loads.Word(ctx.R0);
            // R1 becomes 0xFFFFFFFF, so the compare below sets Z only when the loaded word is all
            // ones.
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
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020020CAu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020020C0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005014u, true);
                // Bit 0 set in R14 marks a Thumb return, and 0x020020CA is registered as the
                // active call site so a resume can land on L0.
                ctx.R14 = 0x020020CBu;
                Recomp.PushActiveCall(0x020020CAu);
                Funcs.FUN_02005014(ctx);
                Recomp.PopActiveCall();
                // When the callee is unwinding and this frame is not the resume point, the method
                // returns at once and leaves the rest unrun.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020020CAu))
                {
                    return;
                }
            }
            L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020020C0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020020E0u);
            ctx.R4 = 0x021139C4u;
            // The stores after L1 address the block through R4, so they rely on R4 still holding
            // 0x021139C4 after the call.
            ctx.R0 = Loads.Word(ctx.R4 + 0x14);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002508u, true);
            ctx.R14 = 0x020020D3u;
            Recomp.PushActiveCall(0x020020D2u);
            Funcs.FUN_02002508(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020020D2u))
            {
                return;
            }
            L1: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020020C0u, 5, true);
            // One zero, moved with flags set (Z true, N false), is stored to offsets 0x14, 0x10
            // and 0xC.
            uint _833_value = 0u;
            ctx.N = (int)_833_value < 0;
            ctx.Z = _833_value == 0u;
            ctx.R0 = _833_value;
            Memory.Write32(ctx.R4 + 0x14, ctx.R0);
            Memory.Write32(ctx.R4 + 0x10, ctx.R0);
            Memory.Write32(ctx.R4 + 0xC, ctx.R0);
            {
                uint _843_sp = ctx.R13;
                uint _850_ea = _843_sp;
                ctx.R4 = Memory.Read32(_850_ea);
                uint _854_target = Memory.Read32(_850_ea + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_850_ea, 2, false);
                ctx.R13 = _843_sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_854_target, (_854_target & 1u) != 0);
                // A popped target equal to the entry return address is an ordinary return;
                // anything else is handled as a jump.
                if ((_854_target & ~1u) != _801_ret)
                {
                    if ((_854_target & ~1u) == 0x020020CAu) goto L0;
                    // Targets from 0x020020BA to 0x020020E3 other than 0x020020CA have no label
                    // here and raise a jump error; lower addresses wrap to large unsigned values
                    // and fail the check.
                    if (((_854_target & ~1u) - 0x020020BAu) < 0x2Au)
                    {
                        throw Recomp.JumpError("FUN_020020B8", 0x020020DAu, _854_target);
                    }
                    // Targets outside the routine go through IndirectJump, then TailJump with the
                    // saved R14 and the entry return address.
                    uint _return_address = ctx.R14;
                    Recomp.IndirectJump(ctx, _854_target);
                    Recomp.TailJump(ctx, _return_address, _801_ret);
                }
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb flag.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_854_target & 0x00000001u) << 5), 0xFF);
            }
        }
    }
}
