/*
 * Two emulated ARM9 routines that work directly on a RecompContext register file and on guest
 * memory through NTRModern.ARM9.Memory, charging cycles to NTRModern.ARM9.Scheduler as each block
 * runs. FUN_02023428 picks a value from whether R1 is zero, passes it through FUN_02026998 and
 * then FUN_02026E04, writes two words at the address the second call returns, and returns the
 * first call's result. FUN_0202344C links a node (R1) into a doubly linked list held by a
 * container (R0), choosing the end by R2, and increments the container's count. Both routines
 * follow the same pattern: a pending resume address jumps straight to its label, and each call is
 * bracketed by PushActiveCall and PopActiveCall with an unwind check. At the end, the popped
 * return address is compared with the caller's, and any other address is dispatched or rejected.
 */
using System;
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entry: 02023428
        /// </summary>
        public static void FUN_02023428(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02023428u);
            // Bit 0 is masked off so the final comparison matches the return address whatever its
            // Thumb bit.
            uint callerReturn = ctx.R14 & 0xFFFFFFFE;
            // On a resume, each TakePendingResume tests one resume point of this routine, and a
            // match jumps to its label, skipping the prologue. The stack frame pushed on the
            // earlier pass is used as it stands.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02023434u)) goto L0x02023434;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02023436u)) goto L0x02023436;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202343au)) goto L0x0202343a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02023440u)) goto L0x02023440;
            }
            // The entry block's cost is added before events are polled; events are polled only
            // here at entry, not after later blocks.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023420u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02023428u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02023428u);
            // Pushes R4 and the link register as two words, with R4 at the lower address, then
            // lowers SP by 8. SequentialSaving subtracts a saving for the sequential access.
            uint r13_4 = ctx.R13;
            uint r13_5 = r13_4 - 8u;
            NTRModern.ARM9.Memory.Write32(r13_5, ctx.R4);
            NTRModern.ARM9.Memory.Write32(r13_5 + 4u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_5, 2, true);
            ctx.R13 = r13_4 - 8u;
            // Compares R1 with zero, and only Z chooses the path: a zero R1 gives R0 = 0x2C, a
            // non-zero R1 gives the inverted value.
            uint minusresult = ctx.R1;
            uint cmpRHS = 0u;
            uint result = minusresult - cmpRHS;
            ctx.Z = result == 0u;
            ctx.C = minusresult >= cmpRHS;
            ctx.V = (int) ((minusresult ^ cmpRHS) & (minusresult ^ result)) < 0;
            if(ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023434u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023420u, 3, true);
                ctx.R0 = 0x2Bu;
                // R0 becomes ~0x2B, that is 0xFFFFFFD4, with N set and Z clear.
                uint result11 = ~ctx.R0;
                ctx.N = (int) result11 < 0;
                ctx.Z = result11 == 0u;
                ctx.R0 = result11;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023436u, true);
                goto L0x02023436;
            }
L0x02023434:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023420u, 1, true);
            uint orresult = 0x2Cu;
            ctx.N = (int) orresult < 0;
            ctx.Z = orresult == 0u;
            ctx.R0 = orresult;
L0x02023436:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023420u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026998u, true);
            // The return address has bit 0 set (0x0202343b), while the active-call entry and the
            // resume label use the even 0x0202343a.
            ctx.R14 = 0x0202343bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202343au);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee leaves an unwind in progress and TryResumeAt refuses this return
            // point, the routine returns at once. It does not pop its frame or reach the stores
            // below.
            if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202343au)) return;
L0x0202343a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023420u, 3, true);
            // Adding zero copies the first callee's R0 into R4 and sets flags. This value is what
            // the routine finally returns in R0.
            uint addLHS = ctx.R0;
            uint addRHS = 0u;
            uint result12 = (uint)((ulong) addLHS + addRHS);
            ctx.N = (int) result12 < 0;
            ctx.Z = result12 == 0u;
            ctx.C = result12 < addLHS;
            ctx.V = (int) ((addLHS ^ result12) & (addRHS ^ result12)) < 0;
            ctx.R4 = result12;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026e04u, true);
            ctx.R14 = 0x02023441u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02023440u);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02023440u)) return;
L0x02023440:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023440u, 6, true);
            // Stores 0x2C at the address the second callee returned in R0 and 1 in the next word.
            // For example, with R0 = 0x02100000 the words at 0x02100000 and 0x02100004 are
            // written.
            ctx.R1 = 0x2Cu;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            uint addLHS3 = ctx.R4;
            uint addRHS2 = 0u;
            uint result15 = (uint)((ulong) addLHS3 + addRHS2);
            ctx.N = (int) result15 < 0;
            ctx.Z = result15 == 0u;
            ctx.C = result15 < addLHS3;
            ctx.V = (int) ((addLHS3 ^ result15) & (addRHS2 ^ result15)) < 0;
            ctx.R0 = result15;
            uint r13_9 = ctx.R13;
            uint r13_10 = r13_9;
            // Pops R4 and the return address from the frame pushed at entry, then raises SP by 8.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_10);
            uint result16 = NTRModern.ARM9.Memory.Read32(r13_10 + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_10, 2, false);
            ctx.R13 = r13_9 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(result16, (result16 & 1u) != 0u);
            // A popped address equal to the caller's return is a normal return. Otherwise the two
            // in-function labels are re-entered, other addresses within this routine's range throw
            // JumpError, and outside addresses run through IndirectJump and then TailJump with the
            // current link register.
            if ((result16 & 0xFFFFFFFE) != callerReturn)
            {
                switch (result16 & 0xFFFFFFFE)
                {
                    case 0x02023434: goto L0x02023434;
                    case 0x02023436: goto L0x02023436;
                    case >= 0x0202342a and <= 0x0202344b:
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02023428", 0x0202344au, result16);
                    default:
                        uint __link = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, result16);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __link, callerReturn);
                        break;
                }
            }
            // Sets the Thumb state bit, bit 5 of CPSR, from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((result16 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Entry: 0202344c
        /// </summary>
        public static void FUN_0202344C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0202344cu);
            uint callerReturn = ctx.R14 & 0xFFFFFFFE;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202345cu)) goto L0x0202345c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02023476u)) goto L0x02023476;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02023478u)) goto L0x02023478;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202348cu)) goto L0x0202348c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02023496u)) goto L0x02023496;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023440u, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0202344cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0202344cu);
            // Saves R4, R5, R6 and the link register in a 16-byte frame, lowest address first.
            uint r13_4 = ctx.R13;
            uint r13_5 = r13_4 - 16u;
            NTRModern.ARM9.Memory.Write32(r13_5, ctx.R4);
            NTRModern.ARM9.Memory.Write32(r13_5 + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(r13_5 + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(r13_5 + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_5, 4, true);
            ctx.R13 = r13_4 - 16u;
            // R4 keeps the node (R1) and R5 the container (R0) across the call. The callee gets R0
            // = node + 8, R1 = node, and R2 unchanged.
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 8u;
            // R2 is copied to R6 so it survives the call and later chooses which end of the list
            // receives the node.
            uint addLHS23 = ctx.R2;
            uint addRHS9 = 0u;
            uint result24 = (uint)((ulong) addLHS23 + addRHS9);
            ctx.N = (int) result24 < 0;
            ctx.Z = result24 == 0u;
            ctx.C = result24 < addLHS23;
            ctx.V = (int) ((addLHS23 ^ result24) & (addRHS9 ^ result24)) < 0;
            ctx.R6 = result24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202318cu, true);
            ctx.R14 = 0x0202345du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202345cu);
            Funcs.FUN_0202318C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202345cu)) return;
L0x0202345c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023440u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023460u, 1, true);
            // The node's word at +12 is set to the container address.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 12u, ctx.R5);
            // A non-zero R6 links the node at the end kept in container+4; a zero R6 links it at
            // the end kept in container+8.
            uint tstRHS = ctx.R6;
            ctx.Z = tstRHS == 0u;
            if(ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023478u, true);
                goto L0x02023478;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023460u, 3, true);
            // An empty +4 end sends control through L0x02023476 to the empty-list case at
            // L0x0202348c.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4u);
            uint orResult = ctx.R0;
            ctx.Z = orResult == 0u;
            if(ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023476u, true);
                goto L0x02023476;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023460u, 7, true);
            // The old end node's +16 is pointed at the new node and the new node's +20 at the old
            // end. The new node's +16 is then cleared and container+4 becomes the node. So +16
            // links point toward the +4 end and +20 links toward the +8 end.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 16u, ctx.R4);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4u);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 16u, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 4u, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023496u, true);
            goto L0x02023496;
L0x02023476:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023460u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202348cu, true);
            goto L0x0202348c;
L0x02023478:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023460u, 3, true);
            // This mirrors the +4 path: an empty +8 end jumps straight to the empty-list case.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
            uint orResult39 = ctx.R0;
            ctx.Z = orResult39 == 0u;
            if(ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202348cu, true);
                goto L0x0202348c;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023460u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023480u, 6, true);
            // The old end node's +20 is pointed at the new node and the new node's +16 at the old
            // end. The new node's +20 is then cleared and container+8 becomes the node.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 20u, ctx.R4);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 16u, ctx.R0);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 20u, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 8u, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023496u, true);
            goto L0x02023496;
L0x0202348c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023480u, 5, true);
            // When the chosen end was empty, the node becomes both ends, with both of its link
            // words zeroed.
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 8u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 4u, ctx.R4);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 20u, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 16u, ctx.R0);
L0x02023496:
            uint result39;
            // The loop condition is false, so the body runs again only when a popped address of
            // 0x02023496 jumps back to its label.
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02023480u, 4, true);
                // Every path ends here and increments the count at container+12, so 3 becomes 4. A
                // count of 0xFFFFFFFF wraps to 0 with Z and C set.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);
                uint addLHS37 = ctx.R0;
                uint addRHS26 = 1u;
                uint result38 = (uint)((ulong) addLHS37 + addRHS26);
                ctx.N = (int) result38 < 0;
                ctx.Z = result38 == 0u;
                ctx.C = result38 < addLHS37;
                ctx.V = (int) ((addLHS37 ^ result38) & (addRHS26 ^ result38)) < 0;
                ctx.R0 = result38;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 12u, ctx.R0);
                uint r13_9 = ctx.R13;
                uint r13_10 = r13_9;
                // Restores R4 to R6 and pops the return address. Because the count was updated
                // before this, re-entry through the 0x02023496 case increments it again.
                ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_10);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(r13_10 + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(r13_10 + 8u);
                result39 = NTRModern.ARM9.Memory.Read32(r13_10 + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_10, 4, false);
                ctx.R13 = r13_9 + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(result39, (result39 & 1u) != 0u);
                // A normal return skips the dispatch. Any other address goes to one of the four
                // labels, throws JumpError if it lies in 0x0202344e to 0x0202349d, or is followed
                // through IndirectJump and TailJump.
                if ((result39 & 0xFFFFFFFE) == callerReturn)
                    goto L0x02023484;
                switch (result39 & 0xFFFFFFFE)
                {
                    case 0x02023476:
                        goto L0x02023476;
                    case 0x02023478:
                        goto L0x02023478;
                    case 0x0202348c:
                        goto L0x0202348c;
                    case 0x02023496:
                        goto L0x02023496;
                    case >= 0x0202344e and <= 0x0202349d:
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202344C", 0x0202349cu, result39);
                    default:
                        uint __link = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, result39);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __link, callerReturn);
                        break;
                }
            } while(false);
L0x02023484:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((result39 & 1u) << 5), 0xFF);
        }
    }
}
