/*
 * Runs an ARM9 Thumb routine on the register context ctx and keeps the emulated cycle count in
 * Scheduler.Cycles as it goes. It saves R2–R6 and LR on the emulated stack and takes R0 as a
 * pointer whose halfwords at +2 and +4 decide the path. Along the way it reads and writes words at
 * fixed offsets from the address 36156608, mainly the word at +28, which some paths set to 9, 6, 5
 * or 4. Calls to other Funcs entries are wrapped in PushActiveCall/PopActiveCall, and a pending
 * resume recorded for a label lets a later entry jump straight to that label. A normal exit pops
 * the saved frame and then either returns to the caller's LR, goes on at a label inside this
 * routine, or passes the popped address to IndirectJump and TailJump.
 */
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry ctx.R0 is the pointer argument and ctx.R14 the caller's return address. The
        /// routine changes R0–R6, R13, R14, the flags and CPSR in place. It returns early, without
        /// popping its frame, when a callee leaves the runtime unwinding and TryResumeAt refuses
        /// the call site.
        /// </summary>
        public static void FUN_020D74A4(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34436260u);
            // The caller's LR with bit 0 cleared. Each pop below compares its popped address with
            // this value to tell a plain return from a jump elsewhere.
            uint loopReturnAddress = ctx.R14 & 0xFFFFFFFE;
            // Each address tested here is the address of one of the labels below, in code order.
            // The ones also passed to PushActiveCall and TryResumeAt are the points just after a
            // call, so a pending resume skips the prologue and continues from there with whatever
            // register and stack state ctx already holds.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436274u))
                {
                    goto L0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436282u))
                {
                    goto L1;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436310u))
                {
                    goto L2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436336u))
                {
                    goto L3;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436344u))
                {
                    goto L4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436348u))
                {
                    goto L5;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436350u))
                {
                    goto L6;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436362u))
                {
                    goto L7;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436368u))
                {
                    goto L8;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436386u))
                {
                    goto L9;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436404u))
                {
                    goto L10;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436412u))
                {
                    goto L11;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436418u))
                {
                    goto L12;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436432u))
                {
                    goto L13;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436434u))
                {
                    goto L14;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34436450u))
                {
                    goto L15;
                }
            }
            // Charges the fetch of the first block. Pending events are run only when the count has
            // reached Scheduler.NextEvent, and only at this one point in the routine.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436256u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34436260u); // 020D74A4
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34436260u);
            }
            // Pushes {R2–R6, LR} as six words in ascending order. [SP] gets R2, +4 R3, +8 R4, +12
            // R5, +16 R6 and +20 LR. For example, an entry SP of 0x1000 gives a frame at
            // 0x0FE8–0x0FFF and a new SP of 0x0FE8. Every pop below reads this same layout, so SP
            // must be back at entrySp - 24 by then.
            uint entrySp = ctx.R13;
            uint pushBase = entrySp - 24;
            Memory.Write32(pushBase, ctx.R2);
            Memory.Write32(pushBase + 4, ctx.R3);
            Memory.Write32(pushBase + 8, ctx.R4);
            Memory.Write32(pushBase + 12, ctx.R5);
            Memory.Write32(pushBase + 16, ctx.R6);
            Memory.Write32(pushBase + 20, ctx.R14);
            // Takes back the cycles that the six sequential stores save over separate accesses.
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushBase, 6, true);
            ctx.R13 = entrySp - 24;
            // R4 keeps the argument pointer for the rest of the routine. L1 reads through it, and
            // L12 and L14 pass it back as R0 to the function they call through a pointer.
            ctx.R4 = ctx.R0;
            // Reads the halfword at argument+2. A zero skips the first FUN_020D71AC call and goes
            // straight to L1. Any other value makes the call and then ends at L0.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 2u);
            uint entryLhs = ctx.R0;
            uint entryRhs = 0u;
            uint entryDiff = entryLhs - entryRhs;
            // With zero as the right operand, C is always set and V always clear, so only Z
            // affects the branch.
            ctx.N = (int)entryDiff < 0;
            ctx.Z = entryDiff == 0;
            ctx.C = entryLhs >= entryRhs;
            ctx.V = (int)((entryLhs ^ entryRhs) & (entryLhs ^ entryDiff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34436282u, true);
                goto L1;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436256u, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34435500u, true);
            // LR is the call site plus 1. Bit 0 set marks a Thumb return, and the CPSR write after
            // a pop takes the T bit from that bit.
            ctx.R14 = 34436275u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34436274u);
            Funcs.FUN_020D71AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee left the runtime unwinding, the routine continues here only when
            // TryResumeAt accepts this call site. Otherwise it returns at once and leaves its
            // frame on the emulated stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34436274u))
                {
                    return;
                }
            }
            // Reached after FUN_020D71AC returns on the path where the halfword at argument+2 was
            // non-zero.
            L0: ;
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34436256u, 4, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34436452u);
            // Stores 9 into the word at 36156608 + 28. The MOVS-style flag update leaves N and Z
            // clear because 9 is positive and non-zero.
            ctx.R0 = 36156608u;
            uint l0Value = 9u;
            ctx.N = (int)l0Value < 0;
            ctx.Z = l0Value == 0;
            ctx.R1 = l0Value;
            Memory.Write32(ctx.R0 + 28u, ctx.R1);
            // Pops the frame pushed at entry back into R2–R6 and reads the saved LR as the address
            // to continue at, then releases the 24 bytes.
            uint l0Sp = ctx.R13;
            uint l0Base = l0Sp;
            ctx.R2 = Memory.Read32(l0Base);
            ctx.R3 = Memory.Read32(l0Base + 4);
            ctx.R4 = Memory.Read32(l0Base + 8);
            ctx.R5 = Memory.Read32(l0Base + 12);
            ctx.R6 = Memory.Read32(l0Base + 16);
            uint l0Return = Memory.Read32(l0Base + 20);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(l0Base, 6, false);
            ctx.R13 = l0Sp + 24;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(l0Return, (l0Return & 1u) != 0);
            uint l0SavedLr;
            // A popped address other than the caller's LR is checked against the labels that are
            // branch targets inside this routine. The switch is split into three address ranges.
            // The points just after calls (L0, L3, L4, L9, L10, L11) are not listed.
            if ((l0Return & 0xFFFFFFFE) != loopReturnAddress)
            {
                uint l0Target = l0Return & 0xFFFFFFFE;
                if (l0Target <= 34436362u)
                {
                    switch (l0Target)
                    {
                        case 34436282u: goto L1;
                        case 34436310u: goto L2;
                        case 34436348u: goto L5;
                        case 34436350u: goto L6;
                        case 34436362u: goto L7;
                    }
                }
                else if (l0Target <= 34436418u)
                {
                    switch (l0Target)
                    {
                        case 34436368u: goto L8;
                        case 34436418u: goto L12;
                    }
                }
                else
                {
                    switch (l0Target)
                    {
                        case 34436432u: goto L13;
                        case 34436434u: goto L14;
                        case 34436450u: goto L15;
                    }
                }
                // Unsigned subtraction makes this a single range test for [34436262, 34436468).
                // For example, 34436300 gives 38, which is below 0xCE (206), so it throws.
                // 34436470 gives 208 and an address below 34436262 wraps to a huge value, so both
                // go to IndirectJump. The unlisted points after calls fall inside the range and
                // throw.
                if ((l0Return & 0xFFFFFFFE) - 34436262u < 0xCE)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D74A4", 34436280u, l0Return);
                }
                // R14 is saved before IndirectJump runs so that TailJump gets the LR as it stood
                // at the jump, together with the caller's return address.
                l0SavedLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, l0Return);
                LibRecomp.ARM9.Recomp.TailJump(ctx, l0SavedLr, loopReturnAddress);
            }
            // 0xFFFFFFDF clears CPSR bit 5 (the Thumb state bit), which is then set from bit 0 of
            // the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (l0Return & 1) << 5, 255);
            return;
            L1: ;
            // Reached when the halfword at argument+2 is zero, or from a popped address or resume
            // equal to this label.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436256u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34436288u, 1, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 4u);
            // Subtracting 10 and then testing unsigned "higher than 3" accepts only halfwords 10
            // to 13. For example, 12 gives 2 and goes on. 14 gives 4 and goes to L15. 9 wraps to
            // 0xFFFFFFFF and also goes to L15.
            ctx.R0 = ctx.R0 - 10u;
            uint l1Lhs = ctx.R0;
            uint l1Rhs = 3u;
            uint l1Diff = l1Lhs - l1Rhs;
            ctx.N = (int)l1Diff < 0;
            ctx.Z = l1Diff == 0;
            ctx.C = l1Lhs >= l1Rhs;
            ctx.V = (int)((l1Lhs ^ l1Rhs) & (l1Lhs ^ l1Diff)) < 0;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34436450u, true);
                goto L15;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436288u, 6, true);
            // Doubles the index (0–3) into a byte offset for a halfword table. With the +6 on the
            // load, the table starts at 34436302, so index 2 reads the halfword at 34436306.
            uint l1AddLeft = ctx.R0;
            uint l1AddRight = ctx.R0;
            uint l1Sum = l1AddLeft + l1AddRight;
            ctx.V = (int)((l1AddLeft ^ l1Sum) & (l1AddRight ^ l1Sum)) < 0;
            ctx.R0 = l1Sum;
            ctx.R0 = ctx.R0 + 34436296u;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6u);
            // Shifting left 16 and then arithmetic-shifting right 16 sign-extends the halfword. C
            // ends up clear because the low 16 bits are zero after the left shift.
            ctx.R0 = ctx.R0 << 16;
            uint l1Shifted = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)l1Shifted < 0;
            ctx.Z = l1Shifted == 0;
            ctx.C = (ctx.R0 & 32768u) != 0;
            ctx.R0 = l1Shifted;
            // The signed entry is added to 34436304. For example, an entry of 6 gives 34436310
            // (L2) and 146 gives 34436450 (L15).
            uint l1JumpTarget = 34436304u + ctx.R0;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(l1JumpTarget, true);
            // Only those two resolved targets are accepted. Any other table value throws
            // SwitchError instead of jumping into the routine.
            switch (l1JumpTarget & 0xFFFFFFFE)
            {
                case 34436310u: goto L2;
                case 34436450u: goto L15;
            }
            throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020D74A4", 34436300u, l1JumpTarget);
            L2: ;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436288u, 4, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34436452u);
            // R5 is set to 36156608 here, and L11 and L12 later write through R5 on the assumption
            // that it still holds that value. The word at +80 is compared with 2. Only Z is
            // updated, since only Z is tested, and on a mismatch R0 carries that word into L8.
            ctx.R5 = 36156608u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 80u);
            uint l2Diff = ctx.R0 - 2u;
            ctx.Z = l2Diff == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34436368u, true);
                goto L8;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436288u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34436320u, 2, true);
            // The word at +28 is compared with 4. When it differs, R0 carries it into L7, which
            // tests it for 6.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
            uint l2Lhs = ctx.R0;
            uint l2Rhs = 4u;
            uint l2StateDiff = l2Lhs - l2Rhs;
            ctx.Z = l2StateDiff == 0;
            ctx.C = l2Lhs >= l2Rhs;
            ctx.V = (int)((l2Lhs ^ l2Rhs) & (l2Lhs ^ l2StateDiff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34436362u, true);
                goto L7;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436320u, 6, true);
            // The word at +28 changes from 4 to 6 before the call, so the call runs with the new
            // value already stored.
            ctx.R0 = 6u;
            Memory.Write32(ctx.R5 + 28u, ctx.R0);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34436456u);
            // Calls FUN_0200C3B0 with R0 = 36160064 and R1 = 13. Its R0 result is tested at L3.
            ctx.R0 = 36160064u;
            uint l2Value = 13u;
            ctx.N = (int)l2Value < 0;
            ctx.Z = l2Value == 0;
            ctx.R1 = l2Value;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33604528u, true);
            ctx.R14 = 34436337u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34436336u);
            Funcs.FUN_0200C3B0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34436336u))
                {
                    return;
                }
            }
            L3: ;
            // A zero result goes to L5. A non-zero result is passed, still in R0, to FUN_020D71AC.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436320u, 2, true);
            uint l3Lhs = ctx.R0;
            uint l3Rhs = 0u;
            uint l3Diff = l3Lhs - l3Rhs;
            ctx.N = (int)l3Diff < 0;
            ctx.Z = l3Diff == 0;
            ctx.C = l3Lhs >= l3Rhs;
            ctx.V = (int)((l3Lhs ^ l3Rhs) & (l3Lhs ^ l3Diff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34436348u, true);
                goto L5;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436320u, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34435500u, true);
            ctx.R14 = 34436345u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34436344u);
            Funcs.FUN_020D71AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34436344u))
                {
                    return;
                }
            }
            L4: ;
            // After the extra call, R0 is set to 0, so L6 writes 9 and returns.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436320u, 2, true);
            ctx.R0 = 0u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34436350u, true);
            goto L6;
            L5: ;
            // A zero result from FUN_0200C3B0 sets R0 to 1, so L6 goes to L15 and returns without
            // writing +28.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436320u, 1, true);
            ctx.R0 = 1u;
            L6: ;
            // R0 here is only the 0/1 marker from L4 or L5, or whatever R0 holds when L6 is
            // reached from a popped address or a resume.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436320u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34436352u, 1, true);
            uint l6Lhs = ctx.R0;
            uint l6Rhs = 0u;
            uint l6Diff = l6Lhs - l6Rhs;
            ctx.N = (int)l6Diff < 0;
            ctx.Z = l6Diff == 0;
            ctx.C = l6Lhs >= l6Rhs;
            ctx.V = (int)((l6Lhs ^ l6Rhs) & (l6Lhs ^ l6Diff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34436450u, true);
                goto L15;
            }
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34436352u, 4, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34436452u);
            // Same store of 9 to 36156608 + 28 as at L0, followed by the same pop and dispatch.
            ctx.R0 = 36156608u;
            uint l6Value = 9u;
            ctx.N = (int)l6Value < 0;
            ctx.Z = l6Value == 0;
            ctx.R1 = l6Value;
            Memory.Write32(ctx.R0 + 28u, ctx.R1);
            uint l6Sp = ctx.R13;
            uint l6Base = l6Sp;
            ctx.R2 = Memory.Read32(l6Base);
            ctx.R3 = Memory.Read32(l6Base + 4);
            ctx.R4 = Memory.Read32(l6Base + 8);
            ctx.R5 = Memory.Read32(l6Base + 12);
            ctx.R6 = Memory.Read32(l6Base + 16);
            uint l6Return = Memory.Read32(l6Base + 20);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(l6Base, 6, false);
            ctx.R13 = l6Sp + 24;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(l6Return, (l6Return & 1u) != 0);
            uint l6SavedLr;
            if ((l6Return & 0xFFFFFFFE) != loopReturnAddress)
            {
                uint l6Target = l6Return & 0xFFFFFFFE;
                if (l6Target <= 34436362u)
                {
                    switch (l6Target)
                    {
                        case 34436282u: goto L1;
                        case 34436310u: goto L2;
                        case 34436348u: goto L5;
                        case 34436350u: goto L6;
                        case 34436362u: goto L7;
                    }
                }
                else if (l6Target <= 34436418u)
                {
                    switch (l6Target)
                    {
                        case 34436368u: goto L8;
                        case 34436418u: goto L12;
                    }
                }
                else
                {
                    switch (l6Target)
                    {
                        case 34436432u: goto L13;
                        case 34436434u: goto L14;
                        case 34436450u: goto L15;
                    }
                }
                if ((l6Return & 0xFFFFFFFE) - 34436262u < 0xCE)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D74A4", 34436360u, l6Return);
                }
                l6SavedLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, l6Return);
                LibRecomp.ARM9.Recomp.TailJump(ctx, l6SavedLr, loopReturnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (l6Return & 1) << 5, 255);
            return;
            L7: ;
            // Entered from L2 with R0 set to the word at +28, which is not 4 on that path. A value
            // of 6 pops and returns with +28 unchanged. Any other value goes to L14.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436352u, 2, true);
            uint l7Lhs = ctx.R0;
            uint l7Rhs = 6u;
            uint l7Diff = l7Lhs - l7Rhs;
            ctx.N = (int)l7Diff < 0;
            ctx.Z = l7Diff == 0;
            ctx.C = l7Lhs >= l7Rhs;
            ctx.V = (int)((l7Lhs ^ l7Rhs) & (l7Lhs ^ l7Diff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34436434u, true);
                goto L14;
            }
            // The extra 1 cycle is added on the pop paths at L0, L6, L7, L11, L13 and L15.
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34436352u, 1, true);
            uint l7Sp = ctx.R13;
            uint l7Base = l7Sp;
            ctx.R2 = Memory.Read32(l7Base);
            ctx.R3 = Memory.Read32(l7Base + 4);
            ctx.R4 = Memory.Read32(l7Base + 8);
            ctx.R5 = Memory.Read32(l7Base + 12);
            ctx.R6 = Memory.Read32(l7Base + 16);
            uint l7Return = Memory.Read32(l7Base + 20);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(l7Base, 6, false);
            ctx.R13 = l7Sp + 24;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(l7Return, (l7Return & 1u) != 0);
            uint l7SavedLr;
            if ((l7Return & 0xFFFFFFFE) != loopReturnAddress)
            {
                uint l7Target = l7Return & 0xFFFFFFFE;
                if (l7Target <= 34436362u)
                {
                    switch (l7Target)
                    {
                        case 34436282u: goto L1;
                        case 34436310u: goto L2;
                        case 34436348u: goto L5;
                        case 34436350u: goto L6;
                        case 34436362u: goto L7;
                    }
                }
                else if (l7Target <= 34436418u)
                {
                    switch (l7Target)
                    {
                        case 34436368u: goto L8;
                        case 34436418u: goto L12;
                    }
                }
                else
                {
                    switch (l7Target)
                    {
                        case 34436432u: goto L13;
                        case 34436434u: goto L14;
                        case 34436450u: goto L15;
                    }
                }
                if ((l7Return & 0xFFFFFFFE) - 34436262u < 0xCE)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D74A4", 34436366u, l7Return);
                }
                l7SavedLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, l7Return);
                LibRecomp.ARM9.Recomp.TailJump(ctx, l7SavedLr, loopReturnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (l7Return & 1) << 5, 255);
            return;
            L8: ;
            // Entered from L2 with R0 set to the word at +80, which is not 2 on that path. A value
            // of 4 goes on. Anything else goes to L14.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436352u, 2, true);
            uint l8Diff = ctx.R0 - 4u;
            ctx.Z = l8Diff == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34436434u, true);
                goto L14;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436352u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34436384u, 1, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34436460u);
            // Sets up the call arguments R0 = R6 = 36162144, R1 = 0 and R2 = 130 << 4 = 2080. C
            // comes from bit 28 of 130, which is clear. R6 keeps 36162144 for the next call at L9.
            ctx.R6 = 36162144u;
            ctx.R2 = 130u;
            uint l8AddLeft = ctx.R6;
            uint l8AddRight = 0u;
            uint l8Sum = l8AddLeft + l8AddRight;
            ctx.V = (int)((l8AddLeft ^ l8Sum) & (l8AddRight ^ l8Sum)) < 0;
            ctx.R0 = l8Sum;
            ctx.R1 = 0u;
            uint l8Shifted = ctx.R2 << 4;
            ctx.N = (int)l8Shifted < 0;
            ctx.Z = l8Shifted == 0;
            ctx.C = (ctx.R2 & 268435456u) != 0;
            ctx.R2 = l8Shifted;
            // This call is charged a flat 2 cycles instead of going through JumpCycles.
            Scheduler.Cycles += 2;
            ctx.R14 = 34436387u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34436386u);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34436386u))
                {
                    return;
                }
            }
            L9: ;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436384u, 9, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34436464u);
            // Loads the word at 34682312 and stores it at [SP]. That is the frame slot holding the
            // entry R2, so any later pop in this call loads this value into R2.
            ctx.R0 = 34682312u;
            ctx.R1 = 13u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R2 = 3u;
            Memory.Write32(ctx.R13, ctx.R0);
            // Calls FUN_0200BB80 with R0 = 36162144, R1 = 13, R2 = 3, R3 = 204, and the word just
            // stored at [SP].
            uint l9AddLeft = ctx.R6;
            uint l9AddRight = 0u;
            uint l9Sum = l9AddLeft + l9AddRight;
            ctx.C = l9Sum < l9AddLeft;
            ctx.V = (int)((l9AddLeft ^ l9Sum) & (l9AddRight ^ l9Sum)) < 0;
            ctx.R0 = l9Sum;
            uint l9Value = 204u;
            ctx.N = (int)l9Value < 0;
            ctx.Z = l9Value == 0;
            ctx.R3 = l9Value;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33602432u, true);
            ctx.R14 = 34436405u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34436404u);
            Funcs.FUN_0200BB80(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34436404u))
                {
                    return;
                }
            }
            L10: ;
            // A zero result from FUN_0200BB80 goes to L12. A non-zero result is passed to
            // FUN_020D71AC, followed by L11.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436384u, 2, true);
            uint l10Lhs = ctx.R0;
            uint l10Rhs = 0u;
            uint l10Diff = l10Lhs - l10Rhs;
            ctx.N = (int)l10Diff < 0;
            ctx.Z = l10Diff == 0;
            ctx.C = l10Lhs >= l10Rhs;
            ctx.V = (int)((l10Lhs ^ l10Rhs) & (l10Lhs ^ l10Diff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34436418u, true);
                goto L12;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436384u, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34435500u, true);
            ctx.R14 = 34436413u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34436412u);
            Funcs.FUN_020D71AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34436412u))
                {
                    return;
                }
            }
            L11: ;
            // Writes 9 through R5, which is expected to still hold 36156608 from L2, then pops and
            // dispatches as at L0.
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34436384u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34436416u, 1, true);
            uint l11Value = 9u;
            ctx.N = (int)l11Value < 0;
            ctx.Z = l11Value == 0;
            ctx.R0 = l11Value;
            Memory.Write32(ctx.R5 + 28u, ctx.R0);
            uint l11Sp = ctx.R13;
            uint l11Base = l11Sp;
            ctx.R2 = Memory.Read32(l11Base);
            ctx.R3 = Memory.Read32(l11Base + 4);
            ctx.R4 = Memory.Read32(l11Base + 8);
            ctx.R5 = Memory.Read32(l11Base + 12);
            ctx.R6 = Memory.Read32(l11Base + 16);
            uint l11Return = Memory.Read32(l11Base + 20);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(l11Base, 6, false);
            ctx.R13 = l11Sp + 24;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(l11Return, (l11Return & 1u) != 0);
            uint l11SavedLr;
            if ((l11Return & 0xFFFFFFFE) != loopReturnAddress)
            {
                uint l11Target = l11Return & 0xFFFFFFFE;
                if (l11Target <= 34436362u)
                {
                    switch (l11Target)
                    {
                        case 34436282u: goto L1;
                        case 34436310u: goto L2;
                        case 34436348u: goto L5;
                        case 34436350u: goto L6;
                        case 34436362u: goto L7;
                    }
                }
                else if (l11Target <= 34436418u)
                {
                    switch (l11Target)
                    {
                        case 34436368u: goto L8;
                        case 34436418u: goto L12;
                    }
                }
                else
                {
                    switch (l11Target)
                    {
                        case 34436432u: goto L13;
                        case 34436434u: goto L14;
                        case 34436450u: goto L15;
                    }
                }
                if ((l11Return & 0xFFFFFFFE) - 34436262u < 0xCE)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D74A4", 34436416u, l11Return);
                }
                l11SavedLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, l11Return);
                LibRecomp.ARM9.Recomp.TailJump(ctx, l11SavedLr, loopReturnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (l11Return & 1) << 5, 255);
            return;
            L12: ;
            // Stores 5 at R5 + 28 and loads the word at +40. A zero word skips the call and goes
            // to L15.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436416u, 5, true);
            ctx.R0 = 5u;
            Memory.Write32(ctx.R5 + 28u, ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
            uint l12Lhs = ctx.R1;
            uint l12Rhs = 0u;
            uint l12Diff = l12Lhs - l12Rhs;
            ctx.N = (int)l12Diff < 0;
            ctx.Z = l12Diff == 0;
            ctx.C = l12Lhs >= l12Rhs;
            ctx.V = (int)((l12Lhs ^ l12Rhs) & (l12Lhs ^ l12Diff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34436450u, true);
                goto L15;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436416u, 2, true);
            // R0 becomes the argument pointer kept in R4, and the call goes to whatever address
            // the word at +40 holds. LookupFunc resolves that address, and JumpCycles uses its bit
            // 0 to tell a Thumb target from an ARM one.
            uint l12AddLeft = ctx.R4;
            uint l12AddRight = 0u;
            uint l12Sum = l12AddLeft + l12AddRight;
            ctx.N = (int)l12Sum < 0;
            ctx.Z = l12Sum == 0;
            ctx.C = l12Sum < l12AddLeft;
            ctx.V = (int)((l12AddLeft ^ l12Sum) & (l12AddRight ^ l12Sum)) < 0;
            ctx.R0 = l12Sum;
            uint l12Callee = ctx.R1;
            ctx.R14 = 34436433u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(l12Callee, (l12Callee & 1u) != 0);
            ctx.R14 = 34436433u;
            LibRecomp.ARM9.Recomp.LookupFunc(l12Callee).Invoke(ctx);
            // Only the unwinding check follows this call, because it is not wrapped in
            // PushActiveCall/PopActiveCall. A resume still continues at L13.
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34436432u))
                {
                    return;
                }
            }
            L13: ;
            // Pops the frame after the call through the pointer at +40 and dispatches the popped
            // address as at L0.
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34436416u, 1, true);
            uint l13Sp = ctx.R13;
            uint l13Base = l13Sp;
            ctx.R2 = Memory.Read32(l13Base);
            ctx.R3 = Memory.Read32(l13Base + 4);
            ctx.R4 = Memory.Read32(l13Base + 8);
            ctx.R5 = Memory.Read32(l13Base + 12);
            ctx.R6 = Memory.Read32(l13Base + 16);
            uint l13Return = Memory.Read32(l13Base + 20);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(l13Base, 6, false);
            ctx.R13 = l13Sp + 24;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(l13Return, (l13Return & 1u) != 0);
            uint l13SavedLr;
            if ((l13Return & 0xFFFFFFFE) != loopReturnAddress)
            {
                uint l13Target = l13Return & 0xFFFFFFFE;
                if (l13Target <= 34436362u)
                {
                    switch (l13Target)
                    {
                        case 34436282u: goto L1;
                        case 34436310u: goto L2;
                        case 34436348u: goto L5;
                        case 34436350u: goto L6;
                        case 34436362u: goto L7;
                    }
                }
                else if (l13Target <= 34436418u)
                {
                    switch (l13Target)
                    {
                        case 34436368u: goto L8;
                        case 34436418u: goto L12;
                    }
                }
                else
                {
                    switch (l13Target)
                    {
                        case 34436432u: goto L13;
                        case 34436434u: goto L14;
                        case 34436450u: goto L15;
                    }
                }
                if ((l13Return & 0xFFFFFFFE) - 34436262u < 0xCE)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D74A4", 34436432u, l13Return);
                }
                l13SavedLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, l13Return);
                LibRecomp.ARM9.Recomp.TailJump(ctx, l13SavedLr, loopReturnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (l13Return & 1) << 5, 255);
            return;
            L14: ;
            // Reached from L7 or L8 when neither expected value matched. This path reloads
            // 36156608 into R0 itself instead of relying on R5, stores 4 at +28, and reads the
            // word at +40.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436416u, 6, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34436452u);
            ctx.R0 = 36156608u;
            ctx.R1 = 4u;
            Memory.Write32(ctx.R0 + 28u, ctx.R1);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 40u);
            uint l14Lhs = ctx.R1;
            uint l14Rhs = 0u;
            uint l14Diff = l14Lhs - l14Rhs;
            ctx.N = (int)l14Diff < 0;
            ctx.Z = l14Diff == 0;
            ctx.C = l14Lhs >= l14Rhs;
            ctx.V = (int)((l14Lhs ^ l14Rhs) & (l14Lhs ^ l14Diff)) < 0;
            // A zero word at +40 means no call, and control goes straight on to L15.
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34436450u, true);
            }
            else
            {
                // Calls the address in the word at +40 with R0 = argument pointer and LR =
                // 34436451, then falls through to L15.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34436416u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34436448u, 1, true);
                uint l14AddLeft = ctx.R4;
                uint l14AddRight = 0u;
                uint l14Sum = l14AddLeft + l14AddRight;
                ctx.N = (int)l14Sum < 0;
                ctx.Z = l14Sum == 0;
                ctx.C = l14Sum < l14AddLeft;
                ctx.V = (int)((l14AddLeft ^ l14Sum) & (l14AddRight ^ l14Sum)) < 0;
                ctx.R0 = l14Sum;
                uint l14Callee = ctx.R1;
                ctx.R14 = 34436451u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(l14Callee, (l14Callee & 1u) != 0);
                ctx.R14 = 34436451u;
                LibRecomp.ARM9.Recomp.LookupFunc(l14Callee).Invoke(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (!LibRecomp.ARM9.Recomp.TryResumeAt(34436450u))
                    {
                        return;
                    }
                }
            }
            L15: ;
            // Each pass pops one 24-byte frame. A popped address equal to the caller's LR finishes
            // at L16, and a listed label continues there. If the popped address is this label
            // itself, such as the LR 34436451 set in L14, the loop pops the next frame, 24 bytes
            // higher.
            uint l15Return;
            do
            {
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34436448u, 1, true);
                uint l15Sp = ctx.R13;
                uint l15Base = l15Sp;
                ctx.R2 = Memory.Read32(l15Base);
                ctx.R3 = Memory.Read32(l15Base + 4);
                ctx.R4 = Memory.Read32(l15Base + 8);
                ctx.R5 = Memory.Read32(l15Base + 12);
                ctx.R6 = Memory.Read32(l15Base + 16);
                l15Return = Memory.Read32(l15Base + 20);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(l15Base, 6, false);
                ctx.R13 = l15Sp + 24;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(l15Return, (l15Return & 1u) != 0);
                if ((l15Return & 0xFFFFFFFE) == loopReturnAddress)
                {
                    goto L16;
                }
                switch (l15Return & 0xFFFFFFFE)
                {
                    case 34436282u: goto L1;
                    case 34436310u: goto L2;
                    case 34436348u: goto L5;
                    case 34436350u: goto L6;
                    case 34436362u: goto L7;
                    case 34436368u: goto L8;
                    case 34436418u: goto L12;
                    case 34436432u: goto L13;
                    case 34436434u: goto L14;
                }
            }
            while ((l15Return & 0xFFFFFFFE) == 34436450u);
            // Any remaining address is range-checked as at L0. Addresses inside the routine throw,
            // and the rest go to IndirectJump and TailJump.
            if ((l15Return & 0xFFFFFFFE) - 34436262u < 0xCE)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D74A4", 34436450u, l15Return);
            }
            uint l15SavedLr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, l15Return);
            LibRecomp.ARM9.Recomp.TailJump(ctx, l15SavedLr, loopReturnAddress);
            L16: ;
            // Reached both by a direct return and after the tail jump. l15Return is the address
            // from the last frame the loop popped.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (l15Return & 1) << 5, 255);
        }
    }
}
