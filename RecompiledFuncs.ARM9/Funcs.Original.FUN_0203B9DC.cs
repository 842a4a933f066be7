/*
 * Runs a guest routine that pushes R4 and the link register, keeps R0 in R4, calls FUN_020250AC
 * with R0 unchanged, and returns with R0 = R4 and R4 restored from the stack. It has only one call
 * site, so its resume check and the whole entry path sit inside a single if block instead of
 * labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203B9DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203B9DCu);
            var __returnAddress = ctx.R14 & ~1u;
            // The block is skipped only when a resume for 0x203B9E4 is pending and taken;
            // execution then starts after the call and pops the 8-byte frame pushed by an earlier
            // entry.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x203B9E4u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203B9C0u, 2, true) + CPUTiming.FetchCycles(0x203B9E0u, 2, true);
                Recomp.NoteBlock(ctx, 0x203B9DCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203B9DCu);
                var sp_01 = ctx.R13;
                var _slot_02 = sp_01 - 8u;
                Memory.Write32(_slot_02, ctx.R4);
                Memory.Write32(_slot_02 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_slot_02, 2, true);
                ctx.R13 = sp_01 - 8u;
                var a_03 = ctx.R0;
                var b_04 = 0u;
                var r_05 = a_03 + b_04;
                ctx.N = (int)r_05 < 0;
                ctx.Z = r_05 == 0;
                ctx.C = r_05 < a_03;
                ctx.V = ((a_03 ^ r_05) & (b_04 ^ r_05)) >> 31 != 0;
                ctx.R4 = r_05;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20250ACu, true);
                ctx.R14 = 0x203B9E5u;
                Recomp.PushActiveCall(0x203B9E4u);
                Funcs.FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                // If unwinding is under way and TryResumeAt rejects this site, the routine returns
                // with its frame still pushed.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B9E4u)) return;
            }
            // Adds one cycle on top of the fetch cycles for the return sequence.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203B9E0u, 2, true);
            var a_07 = ctx.R4;
            var b_08 = 0u;
            var r_09 = a_07 + b_08;
            ctx.N = (int)r_09 < 0;
            ctx.Z = r_09 == 0;
            ctx.C = r_09 < a_07;
            ctx.V = ((a_07 ^ r_09) & (b_08 ^ r_09)) >> 31 != 0;
            ctx.R0 = r_09;
            // Pops R4 and the return address; R0 already holds R4 from before the pop.
            var sp_10 = ctx.R13;
            var addr_11 = sp_10;
            ctx.R4 = Memory.Read32(addr_11);
            var value_14 = Memory.Read32(addr_11 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_11, 2, false);
            ctx.R13 = sp_10 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_14, (value_14 & 1u) != 0);
            if ((value_14 & ~1u) != __returnAddress)
            {
                // Targets from 0x203B9DE through 0x203B9E7 throw; lower addresses wrap past the
                // 10-byte bound.
                if (unchecked((value_14 & ~1u) - 0x203B9DEu < 10u)) throw Recomp.JumpError("FUN_0203B9DC", 0x203B9E6u, value_14);
                var tailTarget = ctx.R14;
                Recomp.IndirectJump(ctx, value_14);
                Recomp.TailJump(ctx, tailTarget, __returnAddress);
            }
            // CPSR bit 5 follows bit 0 of the return address, and the other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_14 & 1u) << 5), 255);
        }
    }
}
