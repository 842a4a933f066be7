/*
 * Takes R0, R1 and R2 and picks one of two calls based on the word at 0x020F9E64. When that word
 * is not all ones, it writes three stack arguments (0, 0, 1) and calls FUN_02004F68 with the word
 * in R0, the incoming R0 in R1, the incoming R1 plus 0x06898000 in R2 and the incoming R2 in R3.
 * When the word is all ones, it calls FUN_01FF97E4 with the incoming R0, the incoming R1 plus
 * 0x06898000 in R1, and the incoming R2 in R2 and R3. Both exits drop a 12-byte argument area and
 * pop R3 to R6 and the return target from a 20-byte frame.
 */
using System;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020020F4(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020020F4u);
            uint _1_ret = ctx.R14 & 0xFFFFFFFEu;
            // Resuming at 0x02002120 or 0x0200212C continues after a call; resuming at 0x02002124
            // enters L1 and runs the FUN_01FF97E4 call again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02002120u)) goto L0;
                if (Recomp.TakePendingResume(0x02002124u)) goto L1;
                if (Recomp.TakePendingResume(0x0200212Cu)) goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020020E0u, 6, true) + CPUTiming.FetchCycles(0x02002100u, 5, true);
            Recomp.NoteBlock(ctx, 0x020020F4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020020F4u);
            }
            {
                // Pushes R3, R4, R5, R6 and R14 from SP-0x14 upward, lowest register at the lowest
                // address.
                uint _6_sp = ctx.R13;
                uint _19_ea = _6_sp - 0x14;
                Memory.Write32(_19_ea, ctx.R3);
                Memory.Write32(_19_ea + 4, ctx.R4);
                Memory.Write32(_19_ea + 8, ctx.R5);
                Memory.Write32(_19_ea + 12, ctx.R6);
                Memory.Write32(_19_ea + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_19_ea, 5, true);
                ctx.R13 = _6_sp - 0x14;
            }
            // Twelve more bytes hold the stack arguments at SP, SP+4 and SP+8; both exits add 12
            // back before popping, even on the path that writes none.
            ctx.R13 -= 0xCu;
            // R4, R5 and R3 keep the incoming R1, R0 and R2 so the argument registers can be
            // reloaded after the compare.
            ctx.R4 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002130u);
            ctx.R1 = 0x020F9E64u;
            ctx.R6 = 0u;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R6 = ~ctx.R6;
            ctx.R5 = ctx.R0;
            ctx.R3 = ctx.R2;
            {
                // Only Z is needed for the branch, so N, C and V keep their earlier values.
                uint result = ctx.R1 - ctx.R6;
                ctx.Z = result == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002124u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002100u, 11, true);
            // Stack arguments: 0 at SP, 0 at SP+4 and 1 at SP+8.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002134u);
            ctx.R2 = 0x06898000u;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R1;
            ctx.R1 = ctx.R5;
            {
                // R2 is the incoming R1 plus 0x06898000, with ADD flags; an incoming 0x100 gives
                // 0x06898100 and clears C and V.
                uint a = ctx.R4;
                uint b = ctx.R2;
                uint result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0;
                ctx.R2 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004F68u, true);
            ctx.R14 = 0x02002121u;
            Recomp.PushActiveCall(0x02002120u);
            Funcs.FUN_02004F68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002120u))
            {
                return;
            }
            L0: ;
            // Raising SP by 12 drops the argument area so the pop below finds the saved registers.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002120u, 2, true);
            ctx.R13 += 0xCu;
            {
                uint _148_sp = ctx.R13;
                uint _155_ea = _148_sp;
                ctx.R3 = Memory.Read32(_155_ea);
                ctx.R4 = Memory.Read32(_155_ea + 4);
                ctx.R5 = Memory.Read32(_155_ea + 8);
                ctx.R6 = Memory.Read32(_155_ea + 12);
                uint _195_target = Memory.Read32(_155_ea + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_155_ea, 5, false);
                ctx.R13 = _148_sp + 0x14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_195_target, (_195_target & 1u) != 0);
                if ((_195_target & ~1u) != _1_ret)
                {
                    // A target of 0x02002124 re-enters at L1 and calls FUN_01FF97E4.
                    if ((_195_target & ~1u) == 0x02002124u) goto L1;
                    // Other targets from 0x020020F6 to 0x02002137 raise a jump error naming the
                    // pop at 0x02002122.
                    if (((_195_target & ~1u) - 0x020020F6u) < 0x42u)
                    {
                        throw Recomp.JumpError("FUN_020020F4", 0x02002122u, _195_target);
                    }
                    uint _return_address = ctx.R14;
                    Recomp.IndirectJump(ctx, _195_target);
                    Recomp.TailJump(ctx, _return_address, _1_ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_195_target & 0x00000001u) << 5), 0xFF);
            }
            // The first exit ends here so control never falls into the L1 path.
            return;
            // On the branch from above, R0 still holds the incoming R0, and R2 and R3 the incoming
            // R2.
            L1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002120u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002134u);
            ctx.R1 = 0x06898000u;
            {
                // R1 gets the same 0x06898000 offset that R2 gets on the other path.
                uint a = ctx.R4;
                uint b = ctx.R1;
                uint result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0;
                ctx.R1 = result;
            }
            // A fixed 2 cycles is charged for this jump in place of a JumpCycles lookup.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200212Du;
            Recomp.PushActiveCall(0x0200212Cu);
            Funcs.FUN_01FF97E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200212Cu))
            {
                return;
            }
            L2: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002120u, 2, true);
            // This exit repeats the first epilogue and reports 0x0200212E in its jump error.
            ctx.R13 += 0xCu;
            {
                uint _270_sp = ctx.R13;
                uint _277_ea = _270_sp;
                ctx.R3 = Memory.Read32(_277_ea);
                ctx.R4 = Memory.Read32(_277_ea + 4);
                ctx.R5 = Memory.Read32(_277_ea + 8);
                ctx.R6 = Memory.Read32(_277_ea + 12);
                uint _317_target = Memory.Read32(_277_ea + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_277_ea, 5, false);
                ctx.R13 = _270_sp + 0x14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_317_target, (_317_target & 1u) != 0);
                if ((_317_target & ~1u) != _1_ret)
                {
                    // As in the first exit, 0x02002124 re-enters at L1.
                    if ((_317_target & ~1u) == 0x02002124u) goto L1;
                    if (((_317_target & ~1u) - 0x020020F6u) < 0x42u)
                    {
                        throw Recomp.JumpError("FUN_020020F4", 0x0200212Eu, _317_target);
                    }
                    uint _return_address = ctx.R14;
                    Recomp.IndirectJump(ctx, _317_target);
                    Recomp.TailJump(ctx, _return_address, _1_ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_317_target & 0x00000001u) << 5), 0xFF);
            }
        }
    }
}
