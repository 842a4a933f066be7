/*
 * Takes a structure pointer in r0 and, between calls to FUN_020056EC and FUN_020056FC, walks the
 * singly linked chain whose head is the word at +0x18 of that structure, with each node's next
 * pointer at +4. Each node has its first two words zeroed and is then passed with 8 to
 * FUN_02003B9C. The next pointer is saved in r5 beforehand, because clearing +4 erases it. The
 * head word itself is left unchanged, and an empty chain goes straight to the closing call.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        ///  Address: 0x02005DB0
        /// </summary>
        public static void FUN_02005DB0(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0200_5DB0u);
            // The caller's return address without the Thumb bit, compared against the popped pc at
            // the end.
            uint tailReturn = ctx.R14 & ~1u;
            // A resumed run jumps to its pending label here and skips the push, so the frame on
            // the stack must already exist for the closing pop.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200_5DB8u)) goto resume_0200_5DB8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200_5DC2u)) goto resume_0200_5DC2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200_5DCEu)) goto resume_0200_5DCE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200_5DD4u)) goto resume_0200_5DD4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200_5DD8u)) goto resume_0200_5DD8;
            }
            // Four halfwords in the line at 0x02005DA0: the push, the adds, and both halves of the
            // bl at 0x02005DB4.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5DA0u, 4, true);
	    	LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200_5DB0u);
	    	if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200_5DB0u);
            }
            // push { r4, r5, r6, lr }
            {
                // r4, r5, r6 and lr are stored upward from sp-16, so the loop may use those three
                // registers and hand them back unchanged at the pop.
                uint sp0 = ctx.R13;
                uint sp1 = sp0 - 16u;
                NTRModern.ARM9.Memory.Write32(sp1 + 0u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(sp1 + 4u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(sp1 + 8u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(sp1 + 12u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp1, 4, true);
                ctx.R13 = sp0 - 16u;
            }
            // adds r4, r0, #0
            {
                // Adding zero leaves C and V clear, so r4 simply receives the structure pointer.
                uint op1 = ctx.R0;
                uint op2 = 0u;
                uint r = (uint)(op1 + op2);
                ctx.N = (r & 0x80000000u) != 0;
                ctx.Z = r == 0;
                ctx.C = r < op1;
                ctx.V = (~(op1 ^ op2) & (op1 ^ r) & 0x80000000u) != 0;
                ctx.R4 = r;
            }
            // bl 0x20056ec
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_56ECu, true);
            // Return lands at 0x02005DB8 in Thumb, marked by bit 0.
            ctx.R14 = (uint)(0x0200_5DB9u | 1u);
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0200_5DB8u);
            Funcs.FUN_020056EC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200_5DB8u)) return;
            resume_0200_5DB8:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5DA0u, 3, true);
            // ldr r0, [r4, #0x18]
            ctx.R0 = Word(ctx.R4 + 24u);
            // cmp r0, #0x0
            {
                // A null head skips the loop and goes straight to the closing call.
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint res = lhs - rhs;
                ctx.N = (res & 0x80000000) != 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000) != 0;
            }
            // beq 0x5dd4
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_5DD4u, true);
                goto resume_0200_5DD4;
            }
            // From here r4 no longer holds the structure pointer: it is the zero stored into each
            // node, and r6 holds the 8 passed in r1. Both live in registers the ARM calling
            // convention keeps across calls, so they survive FUN_02003B9C, while r0 and r1 are set
            // again on each pass.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5DA0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5DC0u, 1, true);
            // movs r4, #0x0
            ctx.R4 = 0u;
            // movs r6, #0x8
            ctx.R6 = 8u;
            // Loop head with r0 as the current node; for example, a chain of three nodes runs this
            // block three times, and the third pass reads a zero next pointer.
            resume_0200_5DC2:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5DC0u, 6, true);
	    	LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200_5DC2u);
	    	if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200_5DC2u);
            }
            // ldr r5, [r0, #0x4]
            ctx.R5 = Word(ctx.R0 + 4u);
            // adds r1, r6, #0
            {
                // r1 = r6 = 8 for the call; the flags from this adds are not read.
                uint op1 = ctx.R6;
                uint op2 = 0u;
                uint r = (uint)(op1 + op2);
                ctx.N = (r & 0x80000000u) != 0;
                ctx.Z = r == 0;
                ctx.C = r < op1;
                ctx.V = (~(op1 ^ op2) & (op1 ^ r) & 0x80000000u) != 0;
                ctx.R1 = r;
            }
            // str r4, [r0, #0x0]
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0u, ctx.R4);
            // str r4, [r0, #0x4]
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R4);
            // blx 0x2003b9c
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_3B9Cu, false);
            // ARM call with the cleared node in r0 and 8 in r1; it returns into Thumb at
            // 0x02005DCE through bit 0 of lr.
            ctx.R14 = (uint)(0x0200_5DCFu | 1u);
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0200_5DCEu);
            Funcs.FUN_02003B9C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200_5DCEu)) return;
            resume_0200_5DCE:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5DC0u, 3, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // cmp r5, #0x0
            {
                // Move on to the saved next pointer and repeat while it is non-zero.
                uint lhs = ctx.R5;
                uint rhs = 0u;
                uint res = lhs - rhs;
                ctx.N = (res & 0x80000000) != 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000) != 0;
            }
            // bne 0x5dc2
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_5DC2u, true);
                goto resume_0200_5DC2;
            }
            // Reached either from a null head or at the end of the chain.
            resume_0200_5DD4:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5DC0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200_56FCu, true);
            // bl 0x20056fc
            ctx.R14 = (uint)(0x0200_5DD9u | 1u);
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0200_5DD8u);
            Funcs.FUN_020056FC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200_5DD8u)) return;
            resume_0200_5DD8:;
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5DC0u, 1, true);
            // pop { r4, r5, r6, pc }
            {
                // r4 to r6 come back from the entry frame, and the saved lr is read into value.
                uint sp0 = ctx.R13;
                uint sp1 = sp0;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp1);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp1 + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(sp1 + 8u);
                uint value = NTRModern.ARM9.Memory.Read32(sp1 + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp1, 4, false);
                ctx.R13 = sp0 + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value, (value & 1u) != 0u);
                // A popped address other than the caller's goes to the loop head or the closing
                // call if it matches one. Any other address from 0x02005DB2 to 0x02005DD9 (40
                // bytes) throws JumpError. Anything else goes through IndirectJump and then
                // TailJump.
                if ((value & ~1u) != tailReturn)
                {
                    switch (value & ~1u)
                    {
                        case 0x0200_5DC2: goto resume_0200_5DC2;
                        case 0x0200_5DD4: goto resume_0200_5DD4;
                    }
                    if ((value & ~1u) - 0x0200_5DB2u < 40)
                        throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_02005DB0), 0x0200_5DD8u, value);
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
