/*
 * Two routines that share the RecompContext registers, the emulated Memory and Scheduler.Cycles,
 * and follow the same path. Each one charges fetch cycles and services any due events, then pushes
 * registers onto the stack at R13 and sets R0 to a small constant. It then calls FUN_020B4C00 and
 * FUN_020B5788 in that order, pops the saved registers and returns through the popped link value.
 * FUN_0207C4FC also keeps its R0 and R1 arguments in R5 and R4, and between the two calls it
 * writes three halfwords to the address left in R0 by the first call. Each call site has a resume
 * label, so an unwound call can re-enter the routine just after that call.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0207C4EC(RecompContext ctx)
        {
            Recomp.NoteEntry(34063596);
        	// The low bit is cleared so that the comparison with the popped return address at the
        	// end ignores the state bit.
        	var expectedReturn = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight past the matching call and skips
            // the cycle charge, the event check and the push, so execution continues with whatever
            // R13 then holds.
            if (Recomp.HasPendingResume)  
            {
                if (Recomp.TakePendingResume(34063604)) {
            	    goto code_bl_1_L0RETURN;
                }
                if (Recomp.TakePendingResume(34063608)) {
            	    goto code_bl_1_L1RETURN;
                }
            }

        	Scheduler.Cycles += (int) (CPUTiming.FetchCycles(34063584, 4, true));
        	Recomp.NoteBlock(ctx, 34063596);
        	// Events are serviced before any register or memory work, so a due event sees the
        	// state as it was on entry.
        	if (Scheduler.Cycles >= Scheduler.NextEvent)
        	    Recomp.HandleEvents(ctx, 34063596);
        	var sp = ctx.R13;
        	// This is a full-descending push: the lowest register goes to the lowest address and
        	// R14 to the top slot, which the pop later reads back as the return target.
        	var pushBase = sp - 8;
        	Memory.Write32(pushBase + 0, ctx.R3);
        	Memory.Write32(pushBase + 4, ctx.R14);
        	Scheduler.Cycles -= (int) (CPUTiming.SequentialSaving(pushBase, 2, true));
        	ctx.R13 = pushBase; // sub reg
        	var imm = 38u;
        	ctx.N = (int) imm < 0;
        	ctx.Z = imm == 0;
        	{
        		ctx.R0 = imm;
        	}
        	/* Save up cycles to flush before external calls. */
        	Scheduler.Cycles += (int) (CPUTiming.JumpCycles(34294784, true));
        	// The link value is the call-site number plus one, so its low bit matches the
        	// state-bit handling used on return.
        	ctx.R14 = 34063605;
        	Recomp.PushActiveCall(34063604);
        	Funcs.FUN_020B4C00(ctx); /* bl */
        	Recomp.PopActiveCall();
        	// If unwinding is under way and this site cannot resume, the routine returns at once
        	// and leaves the pushed frame and R13 unpopped.
        	if (Recomp.IsUnwinding)
        	    if (!Recomp.TryResumeAt(34063604)) return;
        	code_bl_1_L0RETURN:;
        	Scheduler.Cycles += (int) (CPUTiming.FetchCycles(34063584, 2, true));
        	Scheduler.Cycles += (int) (CPUTiming.JumpCycles(34297736, true));
        	ctx.R14 = 34063609;
        	Recomp.PushActiveCall(34063608);
        	Funcs.FUN_020B5788(ctx); /* bl */
        	Recomp.PopActiveCall();
        	if (Recomp.IsUnwinding)
        	    if (!Recomp.TryResumeAt(34063608)) return;
        	code_bl_1_L1RETURN:;
        	Scheduler.Cycles += (int) (1 + CPUTiming.FetchCycles(34063584, 1, true));
        	var popSp = ctx.R13;
        	var popBase = popSp;
        	ctx.R3 = Memory.Read32(popBase + 0);
        	var returnTarget = Memory.Read32(popBase + 4);
        	Scheduler.Cycles -= (int) (CPUTiming.SequentialSaving(popBase, 2, false));
        	ctx.R13 = popSp + 8; // add reg
        	Scheduler.Cycles += (int) (CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0));
        	// A mismatch means the stack slot holding the pushed R14 was rewritten, so the target
        	// is reached by an indirect jump followed by a tail jump to the caller's return point.
        	if ((returnTarget & ~1u) != expectedReturn) {
        	    // Unsigned subtraction makes this a range test: only targets from 34063598 to
        	    // 34063609 throw, for example 34063600 gives 2. A target below the range wraps to
        	    // a huge value and falls through to the indirect jump.
        	    if ((returnTarget & ~1u) - 34063598 < 12) throw Recomp.JumpError("FUN_0207C4EC", 34063608, returnTarget);
        	    var linkReg = ctx.R14;
        	    Recomp.IndirectJump(ctx, returnTarget);
        	    Recomp.TailJump(ctx, linkReg, expectedReturn);
        	}
        	// Bit 5 of CPSR is replaced by the low bit of the return address, so the processor
        	// state follows the return address.
        	ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 0xFF);
        }
        public static void FUN_0207C4FC(RecompContext ctx)
        {
            Recomp.NoteEntry(34063612);
        	var expectedReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)  
            {
                if (Recomp.TakePendingResume(34063624)) {
            	    goto code_bl_1_L0RETURN;
                }
                if (Recomp.TakePendingResume(34063644)) {
            	    goto code_bl_1_L1RETURN;
                }
            }

        	Scheduler.Cycles += (int) (CPUTiming.FetchCycles(34063584, 2, true) + CPUTiming.FetchCycles(34063616, 4, true));
        	Recomp.NoteBlock(ctx, 34063612);
        	if (Scheduler.Cycles >= Scheduler.NextEvent)
        	    Recomp.HandleEvents(ctx, 34063612);
        	var sp = ctx.R13;
        	var pushBase = sp - 16;
        	Memory.Write32(pushBase + 0, ctx.R3);
        	Memory.Write32(pushBase + 4, ctx.R4);
        	Memory.Write32(pushBase + 8, ctx.R5);
        	Memory.Write32(pushBase + 12, ctx.R14);
        	Scheduler.Cycles -= (int) (CPUTiming.SequentialSaving(pushBase, 4, true));
        	ctx.R13 = pushBase; // sub reg
        	// R0 is overwritten with 39 next, so the first argument is kept across the call in R5.
        	ctx.R5 = ctx.R0;
        	ctx.R0 = 39;
        	var source = ctx.R1;
        	// Adding zero copies R1 into R4 with flags: sum equals source, so C is false and V is
        	// false because source ^ sum is zero. N and Z follow the value, for example R1 = 0
        	// sets Z.
        	var sum = 0 + source;
        	ctx.N = (int) sum < 0;
        	ctx.Z = sum == 0;
        	ctx.C = sum < source;
        	ctx.V = (int) ((source ^ sum) & (0 ^ sum)) < 0;
        	ctx.R4 = sum;
        	/* Save up cycles to flush before external calls. */
        	Scheduler.Cycles += (int) (CPUTiming.JumpCycles(34294784, true));
        	ctx.R14 = 34063625;
        	Recomp.PushActiveCall(34063624);
        	Funcs.FUN_020B4C00(ctx); /* bl */
        	Recomp.PopActiveCall();
        	if (Recomp.IsUnwinding)
        	    if (!Recomp.TryResumeAt(34063624)) return;
        	code_bl_1_L0RETURN:;
        	Scheduler.Cycles += (int) (CPUTiming.FetchCycles(34063616, 10, true));
        	// R0 now holds what FUN_020B4C00 left there and is used as a base address. The
        	// halfwords at offsets 0, 2 and 4 get the saved first argument, the saved second
        	// argument and a table entry.
        	Memory.Write16(ctx.R0, (ushort) ctx.R5);
        	Scheduler.Cycles += (int) (CPUTiming.ReadWordCycles(34063648));
        	ctx.R1 = 35276784;
        	Memory.Write16(ctx.R0 + 2, (ushort) ctx.R4);
        	// A word loaded from offset 48 of the fixed address serves as the index into the
        	// halfword table below.
        	ctx.R1 = Loads.Word(ctx.R1 + 48);
        	// Doubling turns the index into a byte offset for halfword entries, so index 3 reads
        	// the halfword at 34535880 + 6. C takes the bit that is shifted out.
        	var shifted = ctx.R1 << 1;
        	ctx.N = (int) shifted < 0;
        	ctx.Z = shifted == 0;
        	ctx.C = (ctx.R1 & 0x80000000) != 0;
        	ctx.R2 = shifted;
        	Scheduler.Cycles += (int) (CPUTiming.ReadWordCycles(34063652));
        	ctx.R1 = 34535880;
        	ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
        	Memory.Write16(ctx.R0 + 4, (ushort) ctx.R1);
        	Scheduler.Cycles += (int) (CPUTiming.JumpCycles(34297736, true));
        	ctx.R14 = 34063645;
        	Recomp.PushActiveCall(34063644);
        	Funcs.FUN_020B5788(ctx); /* bl */
        	Recomp.PopActiveCall();
        	if (Recomp.IsUnwinding)
        	    if (!Recomp.TryResumeAt(34063644)) return;
        	code_bl_1_L1RETURN:;
        	Scheduler.Cycles += (int) (1 + CPUTiming.FetchCycles(34063616, 1, true));
        	var popSp = ctx.R13;
        	var popBase = popSp;
        	ctx.R3 = Memory.Read32(popBase + 0);
        	ctx.R4 = Memory.Read32(popBase + 4);
        	ctx.R5 = Memory.Read32(popBase + 8);
        	var returnTarget = Memory.Read32(popBase + 12);
        	Scheduler.Cycles -= (int) (CPUTiming.SequentialSaving(popBase, 4, false));
        	ctx.R13 = popSp + 16; // add reg
        	Scheduler.Cycles += (int) (CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0));
        	if ((returnTarget & ~1u) != expectedReturn) {
        	    // The same range test as above covers 34063614 to 34063655 in this routine.
        	    if ((returnTarget & ~1u) - 34063614 < 42) throw Recomp.JumpError("FUN_0207C4FC", 34063644, returnTarget);
        	    var linkReg = ctx.R14;
        	    Recomp.IndirectJump(ctx, returnTarget);
        	    Recomp.TailJump(ctx, linkReg, expectedReturn);
        	}
        	ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 0xFF);
        }
    }
}
