/*
 * Stores a fixed word into the first word of the object addressed by R0, calls FUN_02068508 and
 * then FUN_020250AC with that pointer in R0, and returns the pointer in R0. R4 carries the pointer
 * across both calls. R4 and the return address are kept in an 8-byte stack frame that is popped
 * just before the return. Each call site is also a resume point, so a resumed run can re-enter at
 * L0 or L1 and skip the steps it has already done.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D3F90(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D3F90);
            // This is the caller's return address with the Thumb bit cleared. At exit it decides
            // whether the popped address is a plain return to the caller or a jump somewhere else.
            uint Constant_1 = ctx.R14 & ~1u;
            // A pending resume jumps straight past the call whose return address matches, skipping
            // the prologue. The stack frame and R4 from the interrupted run must still be in
            // place, because L0 and L1 read them.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D3F9C))
                {
                    goto L0;
                }

                if (Recomp.TakePendingResume(0x020D3FA2))
                {
                    goto L1;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3F80, 6, true);
            Recomp.NoteBlock(ctx, 0x020D3F90);
            // Scheduler events that are due run before any register or memory is changed.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020D3F90);
            uint R13_5 = ctx.R13;
            uint R30_5 = R13_5 - 0x8u;
            // The frame holds R4 at SP-8 and the return address at SP-4. The epilogue reads them
            // back from the same offsets, so both places must change together.
            Memory.Write32(R30_5, ctx.R4);
            Memory.Write32(R30_5 + 0x4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R30_5, 2, true);
            ctx.R13 = R13_5 - 0x8u;
            uint R0_1 = ctx.R0;
            uint Constant_2 = 0u;
            uint R30_6 = R0_1 + Constant_2;
            // Adding zero acts as a flag-setting move. N and Z follow the value, while C and V
            // always come out false, because the sum equals R0 and R0 ^ sum is zero.
            ctx.N = (int)R30_6 < 0;
            ctx.Z = R30_6 == 0;
            ctx.C = R30_6 < R0_1;
            ctx.V = (int)(((R0_1 ^ R30_6) & (Constant_2 ^ R30_6)) & 0x80000000) < 0;
            ctx.R4 = R30_6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3FA8);
            ctx.R0 = 0x021130FCu;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02068508, true);
            // The return address is 0x020D3F9C with bit 0 set for Thumb. That same address is
            // pushed as the active call, and it is the key that TakePendingResume and TryResumeAt
            // use for L0.
            ctx.R14 = 0x020D3F9D;
            Recomp.PushActiveCall(0x020D3F9C);
            Funcs.FUN_02068508(ctx);
            Recomp.PopActiveCall();
            // During an unwind, execution continues at L0 only if TryResumeAt accepts this call
            // site. Otherwise the method returns at once and leaves its frame on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D3F9C))
                return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3F80, 2, true) + CPUTiming.FetchCycles(0x020D3FA0, 1, true);
            uint R4_3 = ctx.R4;
            uint Constant_3 = 0u;
            uint R30_7 = R4_3 + Constant_3;
            ctx.N = (int)R30_7 < 0;
            ctx.Z = R30_7 == 0;
            ctx.C = R30_7 < R4_3;
            ctx.V = (int)(((R4_3 ^ R30_7) & (Constant_3 ^ R30_7)) & 0x80000000) < 0;
            // R0 is set back to the saved pointer before the next call, whatever FUN_02068508 left
            // in it.
            ctx.R0 = R30_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
            ctx.R14 = 0x020D3FA3;
            Recomp.PushActiveCall(0x020D3FA2);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D3FA2))
                return;
        L1:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D3FA0, 2, true);
            uint R4_7 = ctx.R4;
            uint Constant_4 = 0u;
            uint R30_9 = R4_7 + Constant_4;
            ctx.N = (int)R30_9 < 0;
            ctx.Z = R30_9 == 0;
            ctx.C = R30_9 < R4_7;
            ctx.V = (int)(((R4_7 ^ R30_9) & (Constant_4 ^ R30_9)) & 0x80000000) < 0;
            // The saved pointer becomes the return value in R0.
            ctx.R0 = R30_9;
            uint R13_16 = ctx.R13;
            uint R30_10 = R13_16;
            // Restores the caller's R4, takes the return address from the frame, and then releases
            // the 8 bytes.
            ctx.R4 = Memory.Read32(R30_10);
            uint R0_3 = Memory.Read32(R30_10 + 0x4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R30_10, 2, false);
            ctx.R13 = R13_16 + 0x8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(R0_3, (R0_3 & 1u) != 0);
            // If the popped address matches the entry R14, this is a normal return and only the
            // CPSR Thumb bit needs updating.
            if ((R0_3 & ~1u) != Constant_1)
            {
                // Unsigned wraparound turns this into a range test. Cleared targets from
                // 0x020D3F92 to 0x020D3FAB, which lie inside this method after its entry, throw
                // instead of jumping. For example, 0x020D3FA0 - 0x020D3F92 = 0xE < 0x1A, so it
                // throws. Lower addresses wrap to large values and pass the test.
                if ((R0_3 & ~1u) - 0x020D3F92 < 0x1Au)
                    throw Recomp.JumpError(nameof(FUN_020D3F90), 0x020D3FA4, R0_3);
                uint R14_76 = ctx.R14;
                // Any other target runs through IndirectJump and then TailJump, with the R14 read
                // before the jump and the entry return address.
                Recomp.IndirectJump(ctx, R0_3);
                Recomp.TailJump(ctx, R14_76, Constant_1);
            }
            // CPSR bit 5 is the Thumb bit. It is replaced by bit 0 of the return address, and the
            // rest of CPSR is kept.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((R0_3 & 1u) << 5)), 0xFF);
            return;
        }
    }
}
