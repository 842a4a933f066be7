/*
 * Runs the guest Thumb routine at 0x20DD6E0 against the shared register context. It pushes R2, R3,
 * R4 and the link register onto the guest stack and makes four calls to other guest routines with
 * constant arguments. It then pops the saved words and returns through the popped link value. Each
 * call site has a resume label, so an unwinding pass can re-enter the routine right after that
 * call instead of at the top. Cycle costs for fetches, literal loads, stores and jumps are added
 * to Scheduler.Cycles as it goes, and pending events are serviced once at entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020DD6E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20DD6E0);
            // Bit 0 of the incoming link value marks Thumb state; clearing it lets the entry
            // return address be compared with the popped one at the end.
            uint previousR14 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // A matching resume skips the prologue, so the 16-byte frame pushed on an earlier
                // pass must still be on the guest stack.
                if (Recomp.TakePendingResume(0x20DD6F2)) goto L_20DD6F2;
                if (Recomp.TakePendingResume(0x20DD6FC)) goto L_20DD6FC;
                if (Recomp.TakePendingResume(0x20DD704)) goto L_20DD704;
                if (Recomp.TakePendingResume(0x20DD70E)) goto L_20DD70E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20DD6E0, 9, true);
            Recomp.NoteBlock(ctx, 0x20DD6E0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20DD6E0);
            uint r13_new = ctx.R13;
            // Reserves a 16-byte frame with R2, R3, R4 and R14 at offsets 0, 4, 8 and 12.
            uint r13_new_mod = r13_new - 0x10;
            Memory.Write32(r13_new_mod + 0, ctx.R2);
            Memory.Write32(r13_new_mod + 4, ctx.R3);
            Memory.Write32(r13_new_mod + 8, ctx.R4);
            Memory.Write32(r13_new_mod + 12, ctx.R14);
            // Four consecutive stores cost less than four separate ones, so the burst discount is
            // taken back off the count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_new_mod, 4, true);
            ctx.R13 = r13_new - 0x10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20DD710);
            ctx.R0 = 0x202E041;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20DD714);
            ctx.R3 = 0x202DFB9;
            // Overwrites the saved R2 slot at offset 0, so the R2 popped at the end is 0x202E041
            // rather than the caller's R2, unless a callee rewrites that word.
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20DD718);
            ctx.R0 = 0x219E2D8;
            ctx.R1 = 0x2;
            uint __imm = 0xA0;
            ctx.N = (int)__imm < 0;
            ctx.Z = __imm == 0;
            ctx.R2 = __imm;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201ABF0, true);
            // The link value is the label address plus one so the callee returns in Thumb state,
            // while PushActiveCall records the even label address.
            ctx.R14 = 0x20DD6F3;
            Recomp.PushActiveCall(0x20DD6F2);
            Funcs.FUN_0201ABF0(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this call site is not its target, the routine
            // returns at once with its frame still on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20DD6F2)) return;
            L_20DD6F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20DD6E0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20DD71C);
            ctx.R1 = 0x2074FE9;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20DD720);
            ctx.R2 = 0x219E2A8;
            uint __imm_2 = (uint)0x0;
            ctx.N = (int)__imm_2 < 0;
            ctx.Z = __imm_2 == 0;
            ctx.R0 = __imm_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201AA80, true);
            ctx.R14 = 0x20DD6FD;
            Recomp.PushActiveCall(0x20DD6FC);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20DD6FC)) return;
            L_20DD6FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20DD6E0, 2, true) + CPUTiming.FetchCycles(0x20DD700, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20DD724);
            ctx.R4 = 0x219E2B4;
            // Adding zero copies R4 into R0 with ADDS flags: N and Z follow R4, and C and V are
            // always false because the sum equals the operand.
            uint lhs = ctx.R4;
            uint rhs = (uint)0x0;
            uint __imm_3 = lhs + rhs;
            ctx.N = (int)__imm_3 < 0;
            ctx.Z = __imm_3 == 0;
            ctx.C = __imm_3 < lhs;
            ctx.V = (int)((lhs ^ __imm_3) & (rhs ^ __imm_3)) < 0;
            ctx.R0 = __imm_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075000, true);
            ctx.R14 = 0x20DD705;
            Recomp.PushActiveCall(0x20DD704);
            Funcs.FUN_02075000(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20DD704)) return;
            L_20DD704:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20DD700, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20DD728);
            ctx.R1 = 0x2074FDD;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20DD72C);
            ctx.R2 = 0x219E29C;
            // R4 is read again after the call, so R0 gets 0x219E2B4 only if FUN_02075000 left R4
            // unchanged.
            uint lhs_2 = ctx.R4;
            uint rhs_2 = (uint)0x0;
            uint __imm_5 = lhs_2 + rhs_2;
            ctx.N = (int)__imm_5 < 0;
            ctx.Z = __imm_5 == 0;
            ctx.C = __imm_5 < lhs_2;
            ctx.V = (int)((lhs_2 ^ __imm_5) & (rhs_2 ^ __imm_5)) < 0;
            ctx.R0 = __imm_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201AA80, true);
            ctx.R14 = 0x20DD70F;
            Recomp.PushActiveCall(0x20DD70E);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20DD70E)) return;
            L_20DD70E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20DD700, 1, true);
            uint r13 = ctx.R13;
            uint r13_ = r13;
            ctx.R2 = Memory.Read32(r13_ + 0);
            ctx.R3 = Memory.Read32(r13_ + 4);
            ctx.R4 = Memory.Read32(r13_ + 8);
            // The saved link word goes into a local rather than ctx.R14 and serves as the return
            // target.
            uint r14 = Memory.Read32(r13_ + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_, 4, false);
            ctx.R13 = r13 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
            // A return to the entry link address needs nothing more; any other target is followed
            // as an indirect jump. A target inside this routine's body, such as 0x20DD700, raises
            // a jump error instead.
            if ((r14 & ~1u) != previousR14)
            {
                if ((r14 & ~1u) >= 0x20DD6E2 && (r14 & ~1u) <= 0x20DD72F) throw Recomp.JumpError("FUN_020DD6E0", 0x20DD70E, r14);
                // ctx.R14 is captured before the indirect jump and passed to TailJump together
                // with the entry link value.
                uint returnR14 = ctx.R14;
                Recomp.IndirectJump(ctx, r14);
                Recomp.TailJump(ctx, returnR14, previousR14);
            }
            // The CPSR T bit (bit 5) follows bit 0 of the return address, so an odd return address
            // resumes in Thumb mode.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r14 & 1) << 5, 0xFF);
        }
    }
}
