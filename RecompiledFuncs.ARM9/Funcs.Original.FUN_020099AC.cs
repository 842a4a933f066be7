/*
 * Emulates an ARM9 routine that spills R0–R3 and R4/R14 to the stack and reserves a 0x40-byte
 * local block. It then makes five calls in a fixed order, passing values through R0–R3:
 * FUN_02009A30, FUN_02004CB0, FUN_0200479C, FUN_02009858 and FUN_02004CBC. Most of these calls
 * receive the local block's base, which R4 holds throughout. Each call is bracketed by
 * PushActiveCall/PopActiveCall, and each return address has a label so an unwound call chain can
 * re-enter mid-routine. The epilogue frees exactly the 0x58 bytes pushed, and returns to the saved
 * R14.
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
        public static void FUN_020099AC(RecompContext ctx)
        { // Decomp detected entry at 0x020099AC!
            NoteEntry(0x020099AC);
            uint temp_r14 = ctx.R14 & ~1u;
            // On re-entry, the first return address accepted by TakePendingResume picks the label
            // to continue from. This skips the prologue and every call made before it, so the
            // stack frame must still be in place.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020099BC)) goto R020099BC;
                if (TakePendingResume(0x020099C4)) goto R020099C4;
                if (TakePendingResume(0x020099CA)) goto R020099CA;
                if (TakePendingResume(0x020099D8)) goto R020099D8;
                if (TakePendingResume(0x020099E4)) goto R020099E4;
            }
            Cycles += CPUTiming.FetchCycles(0x020099A0, 8, true);
            NoteBlock(ctx, 0x020099AC);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020099AC);
            // Stores R0 to R3 in ascending order at SP-0x10. This places the caller's first
            // argument at the lowest address of the 16-byte spill area.
            uint sp_ = ctx.R13;
            uint write_addr = sp_ - 0x10;
            Write32(write_addr, ctx.R0);
            Write32(write_addr + 4, ctx.R1);
            Write32(write_addr + 8, ctx.R2);
            Write32(write_addr + 12, ctx.R3);
            Cycles -= CPUTiming.SequentialSaving(write_addr, 4, true);
            ctx.R13 = sp_ - 0x10;
            uint sp_0_1 = ctx.R13;
            write_addr = sp_0_1 - 0x8;
            Write32(write_addr, ctx.R4);
            Write32(write_addr + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(write_addr, 2, true);
            ctx.R13 = sp_0_1 - 0x8;
            // After the two pushes and this 0x40 reservation, SP is 0x58 below its entry value.
            // SP+0x48 is therefore the spilled R0 at entry SP-0x10.
            ctx.R13 = ctx.R13 - 0x40;
            ctx.R0 = ctx.R13 + 0x48;
            ctx.R0 = Halfword(ctx.R0);
            uint int64_temp = 1;
            ctx.N = (int)int64_temp < 0;
            ctx.Z = int64_temp == 0;
            ctx.R1 = int64_temp;
            Cycles += CPUTiming.JumpCycles(0x02009A30, true);
            // R14 holds the return address with bit 0 set so the callee returns in Thumb state.
            // The active-call record uses the even address.
            ctx.R14 = 0x020099BD;
            PushActiveCall(0x020099BC);
            Funcs.FUN_02009A30( ctx);
            PopActiveCall();
            // If a callee starts unwinding, execution continues here only when TryResumeAt accepts
            // this return address. Otherwise the routine exits at once, leaving its frame on the
            // stack.
            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020099BC)) return;
            }
            R020099BC:
            Cycles += CPUTiming.FetchCycles(0x020099A0, 2, true) + CPUTiming.FetchCycles(0x020099C0, 2, true);
            // R4 keeps the base of the 0x40-byte local block across the later calls, so it can be
            // passed again as R0.
            ctx.R4 = ctx.R13;
            uint add_temp = ctx.R4;
            uint add_temp_1 = 0;
            uint add = add_temp + add_temp_1;
            ctx.N = (int)add < 0;
            ctx.Z = add == 0;
            ctx.C = add < add_temp;
            // Adding zero can neither carry nor overflow, so C and V always end false. N and Z
            // follow the copied value.
            ctx.V = (int)((add_temp ^ add) & (add_temp_1 ^ add)) < 0;
            ctx.R0 = add;
            Cycles += CPUTiming.JumpCycles(0x02004CB0, true);
            ctx.R14 = 0x020099C5;
            PushActiveCall(0x020099C4);
            Funcs.FUN_02004CB0( ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020099C4)) return;
            }
            R020099C4:
            Cycles += CPUTiming.FetchCycles(0x020099C0, 3, true);
            ctx.R0 = ctx.R13 + 0xC;
            Cycles += CPUTiming.JumpCycles(0x0200479C, true);
            ctx.R14 = 0x020099CB;
            PushActiveCall(0x020099CA);
            Funcs.FUN_0200479C( ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020099CA)) return;
            }
            R020099CA:
            Cycles += CPUTiming.FetchCycles(0x020099C0, 7, true);
            Cycles += CPUTiming.ReadWordCycles(0x020099F0);
            // Fills two words of the local block before FUN_02009858 runs. The constant 0x02009891
            // goes to offset 0x34, and the address of the spilled argument registers (SP+0x48)
            // goes to offset 0x38.
            uint write_addr_0 = ctx.R13 + 0x34;
            ctx.R0 = 0x02009891;
            Write32(write_addr_0, ctx.R0);
            write_addr_0 = ctx.R13 + 0x38;
            ctx.R0 = ctx.R13 + 0x48;
            Write32(write_addr_0, ctx.R0);
            add_temp = ctx.R4;
            add_temp_1 = 0;
            add = add_temp + add_temp_1;
            ctx.N = (int)add < 0;
            ctx.Z = add == 0;
            ctx.C = add < add_temp;
            ctx.V = (int)((add_temp ^ add) & (add_temp_1 ^ add)) < 0;
            ctx.R0 = add;
            Cycles += CPUTiming.JumpCycles(0x02009858, true);
            ctx.R14 = 0x020099D9;
            PushActiveCall(0x020099D8);
            Funcs.FUN_02009858( ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020099D8)) return;
            }
            R020099D8:
            Cycles += CPUTiming.FetchCycles(0x020099C0, 4, true) + CPUTiming.FetchCycles(0x020099E0, 2, true);
            add_temp = ctx.R4;
            add_temp_1 = 0;
            add = add_temp + add_temp_1;
            ctx.C = add < add_temp;
            ctx.V = (int)((add_temp ^ add) & (add_temp_1 ^ add)) < 0;
            ctx.R0 = add;
            // FUN_02004CBC gets the block base in R0, with R1 = 1, R2 = 0 and R3 = 1. Loading 1
            // into R3 leaves N and Z clear.
            ctx.R1 = 1;
            ctx.R2 = 0;
            int64_temp = 1;
            ctx.N = (int)int64_temp < 0;
            ctx.Z = int64_temp == 0;
            ctx.R3 = int64_temp;
            Cycles += CPUTiming.JumpCycles(0x02004CBC, true);
            ctx.R14 = 0x020099E5;
            PushActiveCall(0x020099E4);
            Funcs.FUN_02004CBC( ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020099E4)) return;
            }
            R020099E4:
            Cycles += CPUTiming.FetchCycles(0x020099E0, 5, true) + 2;
            // The epilogue unwinds in reverse order. It frees the 0x40 locals, pops saved R4, and
            // pops the saved R14 into R3. It then drops the 16 bytes of spilled arguments,
            // restoring the entry SP.
            ctx.R13 = ctx.R13 + 0x40;
            uint sp_1 = ctx.R13;
            ctx.R4 = Read32(sp_1);
            ctx.R13 = sp_1 + 4;
            uint sp_2 = ctx.R13;
            ctx.R3 = Read32(sp_2);
            ctx.R13 = sp_2 + 4;
            ctx.R13 = ctx.R13 + 0x10;
            uint jump_addr = ctx.R3;
            Cycles += CPUTiming.JumpCycles(jump_addr, (jump_addr & 1) != 0);
            if ((jump_addr & ~1u) != temp_r14) {
                // Any target from 0x020099AE up to 0x020099F3 lies inside this routine's own code,
                // so returning there raises JumpError.
                if ((jump_addr & ~1u) >= 0x020099AEu && (jump_addr & ~1u) < 0x020099F4u) {
                    throw JumpError("FUN_020099AC", 0x020099EC, jump_addr);
                }
                else {
                    uint return_addr = ctx.R14;
                    IndirectJump(ctx, jump_addr);
                    TailJump(ctx, return_addr, temp_r14);
                }
            }
            // Thumb state is taken from bit 0 of the popped return address, not from R14, which a
            // callee may have changed.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jump_addr & 1) << 5), 0xFF);
        }
    }
}
