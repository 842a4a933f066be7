/*
 * Emulates an ARM9 routine that saves R4 and R14, then keeps its first argument in R4 while
 * calling FUN_02002EB8. After that call it passes the preserved argument back in R0, with R1 = 1,
 * to FUN_02009A84. Finally it pops R4 and the return address and jumps there. Two labels, one
 * after each call, let a pending resume skip work already done. The return check matches the other
 * routines: a normal return, JumpError for targets inside this routine, or IndirectJump then
 * TailJump.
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
        public static void FUN_020099F4(RecompContext ctx)
        { // Decomp detected entry at 0x020099F4!
            NoteEntry(0x020099F4);
            uint temp_r14 = ctx.R14 & ~1u;
            // Resume labels sit just after each call. Entering at R02009A04 skips both the push
            // and FUN_02002EB8, so the saved R4/R14 must still be on the stack.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020099FC)) goto R020099FC;
                if (TakePendingResume(0x02009A04)) goto R02009A04;
            }
            Cycles += CPUTiming.FetchCycles(0x020099E0, 4, true);
            NoteBlock(ctx, 0x020099F4);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020099F4);
            uint sp_ = ctx.R13;
            uint write_addr = sp_ - 0x8;
            Write32(write_addr, ctx.R4);
            Write32(write_addr + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(write_addr, 2, true);
            ctx.R13 = sp_ - 0x8;
            // Copies R0 to R4 with flags updated. FUN_02002EB8 can then change R0 while the
            // argument stays available for the second call.
            uint add_temp_0 = ctx.R0;
            uint add_temp_1_0 = 0;
            uint add_0 = add_temp_0 + add_temp_1_0;
            ctx.N = (int)add_0 < 0;
            ctx.Z = add_0 == 0;
            ctx.C = add_0 < add_temp_0;
            ctx.V = (int)((add_temp_0 ^ add_0) & (add_temp_1_0 ^ add_0)) < 0;
            ctx.R4 = add_0;
            Cycles += CPUTiming.JumpCycles(0x02002EB8, true);
            ctx.R14 = 0x020099FD;
            PushActiveCall(0x020099FC);
            Funcs.FUN_02002EB8( ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020099FC)) return;
            }
            R020099FC:
            Cycles += CPUTiming.FetchCycles(0x020099E0, 2, true) + CPUTiming.FetchCycles(0x02009A00, 2, true);
            // Restores the original argument into R0. FUN_02009A84 is called with R1 = 1, whereas
            // FUN_02009A14 makes the same call with R1 = 2.
            add_temp_0 = ctx.R4;
            add_temp_1_0 = 0;
            add_0 = add_temp_0 + add_temp_1_0;
            ctx.C = add_0 < add_temp_0;
            ctx.V = (int)((add_temp_0 ^ add_0) & (add_temp_1_0 ^ add_0)) < 0;
            ctx.R0 = add_0;
            uint int64_temp_0 = 1;
            ctx.N = (int)int64_temp_0 < 0;
            ctx.Z = int64_temp_0 == 0;
            ctx.R1 = int64_temp_0;
            Cycles += CPUTiming.JumpCycles(0x02009A84, true);
            ctx.R14 = 0x02009A05;
            PushActiveCall(0x02009A04);
            Funcs.FUN_02009A84( ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (!TryResumeAt(0x02009A04)) return;
            }
            R02009A04:
            Cycles += CPUTiming.FetchCycles(0x02009A00, 1, true) + 1;
            uint sp_1 = ctx.R13;
            ctx.R4 = Read32(sp_1);
            // The word above saved R4 is the R14 pushed on entry. It becomes the return target
            // directly, without passing through a register.
            uint jump_addr = Read32(sp_1 + 4);
            Cycles -= CPUTiming.SequentialSaving(sp_1, 2, false);
            ctx.R13 = sp_1 + 0x8;
            Cycles += CPUTiming.JumpCycles(jump_addr, (jump_addr & 1) != 0);
            if ((jump_addr & ~1u) != temp_r14) {
                // Targets from 0x020099F6 up to 0x02009A05 fall inside this routine and raise
                // JumpError. The entry address itself is not in that range.
                if ((jump_addr & ~1u) >= 0x020099F6u && (jump_addr & ~1u) < 0x02009A06u) {
                    throw JumpError("FUN_020099F4", 0x02009A04, jump_addr);
                }
                else {
                    uint return_addr = ctx.R14;
                    IndirectJump(ctx, jump_addr);
                    TailJump(ctx, return_addr, temp_r14);
                }
            }
            // CPSR bit 5 (Thumb) is cleared and then set from bit 0 of the popped target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jump_addr & 1) << 5), 0xFF);
        }
    }
}
