/*
 * Takes a structure pointer in r0 and, between calls to FUN_020056EC and FUN_020056FC, visits the
 * four 8-byte slots at offsets 0x18, 0x20, 0x28 and 0x30 of that structure. A slot whose first
 * word is null is skipped. For any other slot, the node that slot points to is checked first: if
 * that node's +0x18 word holds the slot's own address, that word is replaced with the slot's
 * second word, and the node is passed with 60 to FUN_02003B9C. Otherwise the code walks a chain
 * through each node's +4 word until it finds the node that points at the slot, repoints that node
 * to the slot's second word, and passes it with 8 to the same function. The structure pointer
 * stays in r5, the slot index in r4 and the slot base r5+0x18 in r6 across every call, and the pop
 * restores all three.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        ///  Address: 0x02005D5C
        /// </summary>
        public static void FUN_02005D5C(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0200_5D5Cu);
            // The caller's return address with bit 0, the Thumb flag, cleared; the final pop
            // compares the popped pc against it to tell an ordinary return from a jump elsewhere.
            uint tailReturn = ctx.R14 & ~1u;
            // When a run is being resumed, the first of this function's resume points that is
            // pending wins and control jumps straight to its label, skipping the push, so the
            // stack frame must already be in place for the closing pop.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200_5D64u)) goto resume_0200_5D64;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200_5D6Cu)) goto resume_0200_5D6C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200_5D88u)) goto resume_0200_5D88;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200_5D8Cu)) goto resume_0200_5D8C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200_5D98u)) goto resume_0200_5D98;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200_5D9Eu)) goto resume_0200_5D9E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200_5DA2u)) goto resume_0200_5DA2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200_5DACu)) goto resume_0200_5DAC;
            }
            // Fetch time is split by 32-byte-aligned line: 0x02005D5C and 0x02005D5E fall in the
            // line at 0x02005D40, and the two halfwords of the bl at 0x02005D60 and 0x02005D62
            // fall in the next line.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5D40u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5D60u, 2, true);
	    	LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200_5D5Cu);
	    	// Pending scheduler events run once the cycle count reaches the next event time; the
	    	// same check is repeated at each loop head.
	    	if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200_5D5Cu);
            }
            // push { r3, r4, r5, r6, r7, lr }
            {
                // Six words are stored upward from sp-24, with the lowest register at the lowest
                // address, so the matching pop reads them back in the same order; sp is lowered
                // only after the stores.
                uint sp0 = ctx.R13;
                uint sp1 = sp0 - 24u;
                NTRModern.ARM9.Memory.Write32(sp1 + 0u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(sp1 + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(sp1 + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(sp1 + 12u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(sp1 + 16u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(sp1 + 20u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp1, 6, true);
                ctx.R13 = sp0 - 24u;
            }
            // adds r5, r0, #0
            {
                // Adding zero sets C and V clear in every case, so this is a plain copy of the
                // structure pointer into r5, where it stays for the rest of the function.
                uint op1 = ctx.R0;
                uint op2 = 0u;
                uint r = (uint)(op1 + op2);
                ctx.N = (r & 0x80000000u) != 0;
                ctx.Z = r == 0;
                ctx.C = r < op1;
                ctx.V = (~(op1 ^ op2) & (op1 ^ r) & 0x80000000u) != 0;
                ctx.R5 = r;
            }
            // bl 0x20056ec
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_56ECu, true);
            // The return address is 0x02005D64, the instruction after the 4-byte bl, with bit 0
            // marking Thumb; PushActiveCall gets it without that bit, which matches the resume
            // label below.
            ctx.R14 = (uint)(0x0200_5D65u | 1u);
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0200_5D64u);
            Funcs.FUN_020056EC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee is unwinding and this frame is not where the run resumes, return at
            // once; otherwise carry on at the label.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200_5D64u)) return;
            resume_0200_5D64:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5D60u, 4, true);
            // mov r6, r5
            ctx.R6 = ctx.R5;
            // movs r4, #0x0
            ctx.R4 = 0u;
            // adds r6, #0x18
            ctx.R6 = ctx.R6 + 24u;
            // movs r7, #0x3c
            ctx.R7 = 60u;
            // Loop head for r4 = 0 to 3: slot i sits at r5 + 0x18 + 8*i, which equals r6 + 8*i,
            // and r7 holds the 60 used in the direct case.
            resume_0200_5D6C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5D60u, 5, true);
	    	LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200_5D6Cu);
	    	if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200_5D6Cu);
            }
            // lsls r1, r4, #0x3
            ctx.R1 = ctx.R4 << 3;
            // adds r2, r5, r1
            ctx.R2 = ctx.R5 + ctx.R1;
            // ldr r3, [r2, #0x18]
            ctx.R3 = Word(ctx.R2 + 24u);
            // cmp r3, #0x0
            {
                // Slot i's first word is read through r2 = r5 + 8*i; for example, i = 2 reads r5 +
                // 0x28. A null word jumps straight to the loop increment, and only Z is set
                // because only beq reads it.
                uint lhs = ctx.R3;
                ctx.Z = lhs == 0;
            }
            // beq 0x5da2
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_5DA2u, true);
                goto resume_0200_5DA2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5D60u, 4, true);
            // ldr r0, [r3, #0x18]
            ctx.R0 = Word(ctx.R3 + 24u);
            // adds r1, r6, r1
            ctx.R1 = ctx.R6 + ctx.R1;
            // cmp r1, r0
            {
                // r1 becomes the slot's own address and r0 the +0x18 word of the node the slot
                // points to; equal means that node refers to the slot directly.
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint res = lhs - rhs;
                ctx.Z = res == 0;
            }
            // bne 0x5d88
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_5D88u, true);
                goto resume_0200_5D88;
            }
            // Fetch time for 0x02005D7E in the line at 0x02005D60, plus the four halfwords from
            // 0x02005D80 to 0x02005D86 in the next line.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5D60u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5D80u, 4, true);
            // ldr r0, [r2, #0x1c]
            ctx.R0 = Word(ctx.R2 + 28u);
            // mov r1, r7
            ctx.R1 = ctx.R7;
            // str r0, [r3, #0x18]
            NTRModern.ARM9.Memory.Write32(ctx.R3 + 24u, ctx.R0);
            // adds r0, r3, #0
            {
                // Direct case: the node's +0x18 word has just taken the slot's second word from r2
                // + 0x1C, and the node itself goes in r0, with 60 in r1, for FUN_02003B9C.
                uint op1 = ctx.R3;
                uint op2 = 0u;
                uint r = (uint)(op1 + op2);
                ctx.N = (r & 0x80000000u) != 0;
                ctx.Z = r == 0;
                ctx.C = r < op1;
                ctx.V = (~(op1 ^ op2) & (op1 ^ r) & 0x80000000u) != 0;
                ctx.R0 = r;
            }
            // The branch to 0x02005D9E joins the shared call and skips the chain walk.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_5D9Eu, true);
            goto resume_0200_5D9E;
            // Chain case: r0 holds the node's +0x18 word, and a zero there skips the walk.
            resume_0200_5D88:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5D80u, 2, true);
            // cmp r0, #0x0
            {
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint res = lhs - rhs;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000) != 0;
            }
            // beq 0x5d98
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_5D98u, true);
                goto resume_0200_5D98;
            }
            // Walk loop: each pass reads the current node's +4 word and stops when it equals the
            // slot address in r1, leaving r0 on the node that points at the slot; otherwise r0
            // moves on to that word while it is non-zero.
            resume_0200_5D8C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5D80u, 3, true);
	    	LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200_5D8Cu);
	    	if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200_5D8Cu);
            }
            // ldr r3, [r0, #0x4]
            ctx.R3 = Word(ctx.R0 + 4u);
            // cmp r1, r3
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R3;
                uint res = lhs - rhs;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000) != 0;
            }
            // beq 0x5d98
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_5D98u, true);
                goto resume_0200_5D98;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5D80u, 3, true);
            // mov r0, r3
            ctx.R0 = ctx.R3;
            // cmp r3, #0x0
            {
                uint lhs = ctx.R3;
                uint rhs = 0u;
                uint res = lhs - rhs;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000) != 0;
            }
            // bne 0x5d8c
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_5D8Cu, true);
                goto resume_0200_5D8C;
            }
            // The found node's +4 word takes the slot's second word, and 8 goes in r1 as the
            // second argument.
            resume_0200_5D98:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5D80u, 3, true);
            // ldr r1, [r2, #0x1c]
            ctx.R1 = Word(ctx.R2 + 28u);
            // str r1, [r0, #0x4]
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            // movs r1, #0x8
            {
                uint val = ctx.R1 = 8u;
                ctx.N = (int)(val) < 0;
                ctx.Z = val == 0;
            }
            // Both cases meet here with r0 holding the node and r1 holding 60 or 8.
            resume_0200_5D9E:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5D80u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5DA0u, 1, true);
            // blx 0x2003b9c
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_3B9Cu, false);
            // blx switches to ARM for FUN_02003B9C, hence the false target state given to
            // JumpCycles; the return address 0x02005DA2 keeps bit 0 set so the callee comes back
            // in Thumb.
            ctx.R14 = (uint)(0x0200_5DA3u | 1u);
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0200_5DA2u);
            Funcs.FUN_02003B9C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200_5DA2u)) return;
            resume_0200_5DA2:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5DA0u, 3, true);
            // adds r4, #0x1
            ctx.R4 = ctx.R4 + 1u;
            // cmp r4, #0x4
            {
                // Signed loop test: blt repeats while N differs from V. At r4 = 4 the result is
                // zero, N and V are both clear, and the loop ends after four slots.
                uint lhs = ctx.R4;
                uint rhs = 4u;
                uint res = lhs - rhs;
                ctx.N = (res & 0x80000000) != 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000) != 0;
            }
            // blt 0x5d6c
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_5D6Cu, true);
                goto resume_0200_5D6C;
            }
            // Fetch time for the two halfwords of the final bl at 0x02005DA8, followed by the jump
            // to FUN_020056FC, which closes the work that the FUN_020056EC call opened.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5DA0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_56FCu, true);
            // bl 0x20056fc
            ctx.R14 = (uint)(0x0200_5DADu | 1u);
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0200_5DACu);
            Funcs.FUN_020056FC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200_5DACu)) return;
            resume_0200_5DAC:;
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5DA0u, 1, true);
            // pop { r3, r4, r5, r6, r7, pc }
            {
                // r3 to r7 come back from the frame built at entry, and the saved lr is read into
                // value as the return target.
                uint sp0 = ctx.R13;
                uint sp1 = sp0;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(sp1);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp1 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp1 + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(sp1 + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(sp1 + 16u);
                uint value = NTRModern.ARM9.Memory.Read32(sp1 + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp1, 6, false);
                ctx.R13 = sp0 + 24u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value, (value & 1u) != 0u);
                // A popped address other than the caller's goes to one of this function's labels
                // if it matches one. Any other address from 0x02005D5E to 0x02005DAD (80 bytes,
                // tested by unsigned subtraction, so lower addresses wrap and fail the test)
                // throws JumpError. Anything else is handed to IndirectJump and then TailJump.
                if ((value & ~1u) != tailReturn)
                {
                    switch (value & ~1u)
                    {
                        case 0x0200_5D6C: goto resume_0200_5D6C;
                        case 0x0200_5D88: goto resume_0200_5D88;
                        case 0x0200_5D8C: goto resume_0200_5D8C;
                        case 0x0200_5D98: goto resume_0200_5D98;
                        case 0x0200_5D9E: goto resume_0200_5D9E;
                        case 0x0200_5DA2: goto resume_0200_5DA2;
                    }
                    if ((value & ~1u) - 0x0200_5D5Eu < 80)
                        throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_02005D5C), 0x0200_5DACu, value);
                    uint old = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, value);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, old, tailReturn);
                }
                // CPSR bit 5, the Thumb state, is set from bit 0 of the return address, and the
                // other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value & 1u) << 5), 0xFFu);
            }
        }
    }
}
