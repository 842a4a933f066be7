/*
 * Emulates an ARM9 routine that keeps its first argument in R4 and calls FUN_0200A2F8. It then
 * calls FUN_0200A2F0 only when that first call returns zero in R0. Both paths rejoin to call
 * FUN_02009A84 with the saved argument and R1 = 2, then pop R4 and return. Resume labels follow
 * each of the three call sites, including the join point. The join point also serves as a valid
 * internal return target.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02009A14(RecompContext ctx)
        { // Decomp detected entry at 0x02009A14!
            NoteEntry(0x02009A14);
            uint temp_r14 = ctx.R14 & ~1u;
            // R02009A24 is shared by both branch paths. Resuming there continues at the
            // FUN_02009A84 setup whether or not FUN_0200A2F0 ran.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02009A1C)) goto R02009A1C;
                if (TakePendingResume(0x02009A24)) goto R02009A24;
                if (TakePendingResume(0x02009A2C)) goto R02009A2C;
            }
            Cycles += CPUTiming.FetchCycles(0x02009A00, 4, true);
            NoteBlock(ctx, 0x02009A14);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02009A14);
            uint sp_ = ctx.R13;
            uint write_addr = sp_ - 0x8;
            Write32(write_addr, ctx.R4);
            Write32(write_addr + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(write_addr, 2, true);
            ctx.R13 = sp_ - 0x8;
            // R4 preserves the first argument across FUN_0200A2F8 and the optional FUN_0200A2F0
            // call.
            uint add_temp_0 = ctx.R0;
            uint add_temp_1_0 = 0;
            uint add_0 = add_temp_0 + add_temp_1_0;
            ctx.N = (int)add_0 < 0;
            ctx.Z = add_0 == 0;
            ctx.C = add_0 < add_temp_0;
            ctx.V = (int)((add_temp_0 ^ add_0) & (add_temp_1_0 ^ add_0)) < 0;
            ctx.R4 = add_0;
            Cycles += CPUTiming.JumpCycles(0x0200A2F8, true);
            ctx.R14 = 0x02009A1D;
            PushActiveCall(0x02009A1C);
            Funcs.FUN_0200A2F8( ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (!TryResumeAt(0x02009A1C)) return;
            }
            R02009A1C:
            Cycles += CPUTiming.FetchCycles(0x02009A00, 2, true);
            add_temp_0 = ctx.R0;
            add_temp_1_0 = 0;
            // This compares R0 with zero. Subtracting zero always sets C and clears V, and only Z
            // decides the branch. For example, R0 = 5 gives Z false and skips the call, while R0 =
            // 0 makes the call.
            add_0 = add_temp_0 - add_temp_1_0;
            ctx.N = (int)add_0 < 0;
            ctx.Z = add_0 == 0;
            ctx.C = add_temp_0 >= add_temp_1_0;
            ctx.V = (int)((add_temp_0 ^ add_temp_1_0) & (add_temp_0 ^ add_0)) < 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02009A24, true);
            }
            else
            {
                // The zero path pays fetch cycles for the two instructions at 0x02009A20 before
                // branching to FUN_0200A2F0. The nonzero path pays only the jump to 0x02009A24.
                Cycles += CPUTiming.FetchCycles(0x02009A20, 2, true);
                Cycles += CPUTiming.JumpCycles(0x0200A2F0, true);
                ctx.R14 = 0x02009A25;
                PushActiveCall(0x02009A24);
                Funcs.FUN_0200A2F0( ctx);
                PopActiveCall();
                if (IsUnwinding)
                {
                    if (!TryResumeAt(0x02009A24)) return;
                }
            }
            R02009A24:
            Cycles += CPUTiming.FetchCycles(0x02009A20, 4, true);
            // Both paths restore the argument from R4. FUN_02009A84 gets R1 = 2, where
            // FUN_020099F4 passes 1.
            add_temp_0 = ctx.R4;
            add_temp_1_0 = 0;
            add_0 = add_temp_0 + add_temp_1_0;
            ctx.C = add_0 < add_temp_0;
            ctx.V = (int)((add_temp_0 ^ add_0) & (add_temp_1_0 ^ add_0)) < 0;
            ctx.R0 = add_0;
            uint int64_temp_0 = 2;
            ctx.N = (int)int64_temp_0 < 0;
            ctx.Z = int64_temp_0 == 0;
            ctx.R1 = int64_temp_0;
            Cycles += CPUTiming.JumpCycles(0x02009A84, true);
            ctx.R14 = 0x02009A2D;
            PushActiveCall(0x02009A2C);
            Funcs.FUN_02009A84( ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (!TryResumeAt(0x02009A2C)) return;
            }
            R02009A2C:
            Cycles += CPUTiming.FetchCycles(0x02009A20, 1, true) + 1;
            uint sp_1 = ctx.R13;
            ctx.R4 = Read32(sp_1);
            // The saved R14 from entry is read straight into the jump target, and SP returns to
            // its entry value.
            uint jump_addr = Read32(sp_1 + 4);
            Cycles -= CPUTiming.SequentialSaving(sp_1, 2, false);
            ctx.R13 = sp_1 + 0x8;
            Cycles += CPUTiming.JumpCycles(jump_addr, (jump_addr & 1) != 0);
            if ((jump_addr & ~1u) != temp_r14) {
                // A target of exactly 0x02009A24 jumps back to the join label. This check runs
                // before the range test, so that address is excluded from JumpError.
                if ((jump_addr & ~1u) == 0x02009A24) goto R02009A24;
                // Apart from 0x02009A24, any target from 0x02009A16 up to 0x02009A2D lies inside
                // this routine and throws.
                if ((jump_addr & ~1u) >= 0x02009A16u && (jump_addr & ~1u) < 0x02009A2Eu) {
                    throw JumpError("FUN_02009A14", 0x02009A2C, jump_addr);
                }
                else {
                    uint return_addr = ctx.R14;
                    IndirectJump(ctx, jump_addr);
                    TailJump(ctx, return_addr, temp_r14);
                }
            }
            // Sets the CPSR Thumb bit from bit 0 of the popped return target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jump_addr & 1) << 5), 0xFF);
        }
    }
}
