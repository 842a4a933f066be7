/*
 * Emulates three small ARM routines on a shared RecompContext, reading and writing memory through
 * Memory and Loads and charging time to Scheduler.Cycles. FUN_0208F140 maps a code in R0 of 12,
 * 64, 65 or 66 to a mask of 7, 1, 2 or 4. It then calls FUN_0208F0A0 with the caller's R1 as R0
 * and that mask as R1; any other code yields -1. FUN_0208F0A0 walks 20-byte entries of a table
 * selected through two signed halfwords from 176-byte-stride records. It returns the first index
 * whose fields pass several byte and halfword tests, or -1. FUN_0208F184 returns R0 unchanged
 * unless it is zero, in which case it returns 542. Each routine can be re-entered at a labelled
 * address through TakePendingResume, and each return compares its target with the entry LR before
 * jumping anywhere else.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// 0x0208F0A0
        /// </summary>
        public static void FUN_0208F0A0(RecompContext ctx)
        {
            // Entry is noted before the resume check, so it is recorded on resumed entries as well
            // as on fresh calls.
            Recomp.NoteEntry(34140320u);
            var lr = ctx.R14;
            // This is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped target against it to recognise an ordinary return.
            uint returnAddr = lr & ~1u;
            // A pending resume is offered to each labelled address in turn, including the points
            // just after the two calls. A match jumps straight to that label and skips the
            // prologue; if none matches, execution falls through to a normal entry.
            if (Recomp.HasPendingResume)
            {
            if (Recomp.TakePendingResume(34140332u))
            {
                goto L0;
            }

            if (Recomp.TakePendingResume(34140380u))
            {
                goto L1;
            }

            if (Recomp.TakePendingResume(34140398u))
            {
                goto L2;
            }

            if (Recomp.TakePendingResume(34140418u))
            {
                goto L3;
            }

            if (Recomp.TakePendingResume(34140444u))
            {
                goto L4;
            }

            if (Recomp.TakePendingResume(34140448u))
            {
                goto L5;
            }

            if (Recomp.TakePendingResume(34140450u))
            {
                goto L6;
            }

            if (Recomp.TakePendingResume(34140454u))
            {
                goto L7;
            }
            }

            // Charges the entry block's fetch time, then services scheduler events once the cycle
            // count reaches NextEvent, as the L0 and L1 blocks also do.
            Scheduler.Cycles += CPUTiming.FetchCycles(34140320u, 6, true); // ENTRY wait
            Recomp.NoteBlock(ctx, 34140320u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34140320u);
            var sp = ctx.R13;
            // Full-descending push of R4-R7 and LR: R4 goes to the lowest address and LR to sp-4,
            // the same order the LDMIA in the epilogue reads back.
            var dest = sp - 20u;
            Memory.Write32(dest, (uint)ctx.R4);
            Memory.Write32(dest + 4u, (uint)ctx.R5);
            Memory.Write32(dest + 8u, (uint)ctx.R6);
            Memory.Write32(dest + 12u, (uint)ctx.R7);
            Memory.Write32(dest + 16u, (uint)ctx.R14);
            // The saving for five sequential word stores is subtracted from the cycle count; the
            // epilogue does the same for its five loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dest, 5, true); // STMDB (store)
            ctx.R13 = sp - 20;
            unchecked
            {
                // Reserves 68 bytes of locals. The result word sits at sp+0, an area handed to
                // FUN_02075EAC at sp+4, one handed to FUN_0203C8C0 at sp+24, and a 28-byte copy at
                // sp+40 through sp+67.
                ctx.R13 -= 68; // SUB imm
            }

            Scheduler.Cycles += CPUTiming.ReadWordCycles(34140460u); // LDR wait
            // R4 is the copy source, R7 keeps the incoming R1 as the mask tested later, R3 is the
            // destination sp+40 and R2 the byte count 28.
            ctx.R4 = 34538620;
            ctx.R7 = ctx.R1;
            ctx.R3 = ctx.R13 + 40;
            ctx.R2 = 28u;
        L0: // PC=0x0208F0AC
            Scheduler.Cycles += CPUTiming.FetchCycles(34140320u, 6, true);
            Recomp.NoteBlock(ctx, 34140332u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34140332u);
            // Copies one byte per pass and decrements R2, repeating while it is non-zero, so 28
            // passes duplicate the bytes at 34538620 onto the stack.
            ctx.R1 = Memory.Read8(ctx.R4); // LDRB
            ctx.R4 = ctx.R4 + 1; // ADD imm
            Memory.Write8(ctx.R3, (byte)ctx.R1); // STRB
            ctx.R3 = ctx.R3 + 1; // ADD imm
            var remaining = ctx.R2 - 1; // SUBS imm
            ctx.Z = remaining == 0;
            ctx.R2 = remaining;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34140332u, true);
                goto L0;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34140320u, 4, true) + CPUTiming.FetchCycles(34140352u, 14, true);
            // Writes 0xFFFFFFFF (-1) to the result word at sp+0; it stays there, and is returned,
            // unless some entry passes every test.
            ctx.R1 = 0;
            ctx.R1 = ~ctx.R1;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R3 = ctx.R0;
            ctx.R2 = 176u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34140464u); // LDR wait
            ctx.R1 = 35282710;
            // With the incoming R0 as n, R3 becomes 176*n and R2 becomes 176*(n+4); for n = 1
            // these are 176 and 880. The two loads below therefore read records n and n+4 of a
            // 176-byte stride, from bases 44 bytes apart.
            var firstOffset = ctx.R2 * ctx.R3; // MUL
            ctx.R3 = firstOffset;
            ctx.R0 = ctx.R0 + 4; // ADD imm
            var secondOffset = ctx.R0 * ctx.R2; // MUL
            ctx.R2 = secondOffset;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34140468u); // LDR wait
            ctx.R0 = 35282666;
            // Both loads are sign-extended. The first, plus one, becomes the starting index, and
            // the second picks the 598-byte block that holds the entries.
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R3); // LDRSH
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R2); // LDRSH
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34140472u); // LDR wait
            ctx.R0 = 598u;
            // A first halfword of -1 starts the scan at index 0, and a value of 4 starts it at
            // index 5.
            ctx.R4 = ctx.R1 + 1; // ADD imm
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34140476u); // LDR wait
            ctx.R1 = 35265420;
            // R6 = 35265420 + 598*second halfword; because that halfword is signed, a negative
            // value puts the base below 35265420.
            var tableOffset = ctx.R2 * ctx.R0; // MUL
            ctx.R0 = tableOffset;
            ctx.R6 = ctx.R1 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34140450u, true);
            // Jumps to the bound test first, so a starting index already at 9 or more returns -1
            // without reading any entry.
            goto L6;
        L1: // PC=0x0208F0DC
            Scheduler.Cycles += CPUTiming.FetchCycles(34140352u, 2, true) + CPUTiming.FetchCycles(34140384u, 4, true);
            Recomp.NoteBlock(ctx, 34140380u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34140380u);
            ctx.R0 = 20u;
            // R5 = R6 + 20*R4; for R4 = 3 that is R6 + 60. Fields are then read at offsets 20, 26,
            // 28 and 34 from it.
            var entryOffset = ctx.R4 * ctx.R0; // MUL
            ctx.R0 = entryOffset;
            ctx.R5 = ctx.R6 + ctx.R0;
            ctx.R1 = Loads.Halfword(ctx.R5 + 20);
            var idValue = ctx.R1;
            var idZero = 0;
            // Only Z is used here. A zero halfword at R5+20 skips the entry; a non-zero one stays
            // in R1 as the second argument to FUN_0203C8C0.
            uint idDiff = unchecked(idValue - (uint)idZero);
            ctx.N = (int)idDiff < 0;
            ctx.Z = idDiff == 0;
            ctx.C = idValue >= (uint)idZero;
            ctx.V = ((idValue ^ (uint)idZero) & (idValue ^ idDiff)) >> 31 != 0;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34140448u, true);
                goto L5;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34140384u, 3, true);
            // R0 points at the 16-byte area at sp+24, which FUN_02075EAC later receives as its
            // second argument.
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            // The link value is the resume address with bit 0 set, so the callee's return selects
            // Thumb state and matches the address given to PushActiveCall and TryResumeAt.
            ctx.R14 = 34140399u;
            Recomp.PushActiveCall(34140398u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the routine returns at once unless this call site is the resume
            // point, in which case execution continues at the next label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34140398u))
                return;
        L2: // PC=0x0208F0EE
            Scheduler.Cycles += CPUTiming.FetchCycles(34140384u, 6, true);
            ctx.R0 = ctx.R13 + 4;
            // The byte at sp+26 indexes the 28-byte copy at sp+40; for a byte value of 5, the
            // lookup reads sp+45.
            ctx.R1 = Memory.Read8(ctx.R0 + 22);
            ctx.R0 = ctx.R13 + 40;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            // The looked-up byte is ANDed with the mask kept in R7, and no shared bit skips the
            // entry. With mask 7 any of bits 0-2 passes; with mask 2 only bit 1 does.
            uint maskTest = ctx.R0 & ctx.R7;
            ctx.N = (int)maskTest < 0;
            ctx.Z = maskTest == 0;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34140448u, true);
                goto L5;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34140384u, 3, true) + CPUTiming.FetchCycles(34140416u, 1, true);
            ctx.R0 = ctx.R13 + 4;
            ctx.R1 = ctx.R13 + 24;
            // Calls FUN_02075EAC with R0 = sp+4 and R1 = sp+24; the tests after it read bytes from
            // that sp+4 area.
            Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
            ctx.R14 = 34140419u;
            Recomp.PushActiveCall(34140418u);
            Funcs.FUN_02075EAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34140418u))
                return;
        L3: // PC=0x0208F102
            Scheduler.Cycles += CPUTiming.FetchCycles(34140416u, 4, true);
            ctx.R0 = ctx.R13 + 4;
            // A byte at sp+18 equal to exactly 12 rejects the entry.
            ctx.R0 = Memory.Read8(ctx.R0 + 14);
            var kindDiff = unchecked(ctx.R0 - 12u);
            ctx.Z = kindDiff == 0;

            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34140448u, true);
                goto L5;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34140416u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R5 + 26);
            var levelValue = ctx.R0;
            var levelLimit = 100u;
            // Unsigned compare: a byte at R5+26 of 100 or more skips the entry, so values 0-99
            // pass.
            ctx.C = levelValue >= levelLimit;
            if (ctx.C == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34140448u, true);
                goto L5;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34140416u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R5 + 28);
            var countValue = ctx.R0;
            var countOne = 1u;
            var countDiff = countValue - countOne;
            ctx.N = (int)countDiff < 0;
            ctx.Z = countDiff == 0;
            // Only the carry decides here. A non-zero byte at R5+28 accepts the entry at once and
            // skips the halfword test.
            ctx.C = countValue >= countOne;
            ctx.V = ((countValue ^ countOne) & (countValue ^ countDiff)) >> 31 != 0;
            if (ctx.C == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34140444u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34140416u, 3, true);
                // When that byte is zero, the entry is accepted only if the halfword at R5+34 is
                // also zero.
                ctx.R0 = Loads.Halfword(ctx.R5 + 34);
                var timerValue = ctx.R0;
                var timerZero = 0u;
                var timerDiff = timerValue - timerZero;
                ctx.N = (int)timerDiff < 0;
                ctx.Z = timerDiff == 0;
                ctx.C = timerValue >= timerZero;
                ctx.V = ((timerValue ^ timerZero) & (timerValue ^ timerDiff)) >> 31 != 0;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34140448u, true);
                    goto L5;
                }
            }

        L4: // PC=0x0208F11C
            Scheduler.Cycles += CPUTiming.FetchCycles(34140416u, 2, true);
            // Stores the accepted index over the -1 at sp+0 and leaves the scan, so the first
            // passing entry wins.
            Memory.Write32(ctx.R13, (uint)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34140454u, true);
            goto L7;
        L5: // PC=0x0208F120
            Scheduler.Cycles += CPUTiming.FetchCycles(34140448u, 1, true);
            // Every rejection path lands here to advance to the next index before the bound test.
            ctx.R4 = ctx.R4 + 1; // ADD imm
        L6: // PC=0x0208F122
            Scheduler.Cycles += CPUTiming.FetchCycles(34140448u, 2, true);
            var slotIndex = ctx.R4;
            var slotLimit = 9u;
            var slotDiff = slotIndex - slotLimit;
            ctx.N = (int)slotDiff < 0;
            ctx.Z = slotDiff == 0;
            ctx.C = slotIndex >= slotLimit;
            ctx.V = ((slotIndex ^ slotLimit) & (slotIndex ^ slotDiff)) >> 31 != 0;
            // N != V after subtracting 9 is a signed less-than. The loop therefore runs for
            // indices below 9, negative ones included, and falls into the epilogue at 9.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34140380u, true);
                goto L1;
            }

        L7: // PC=0x0208F126
            uint target;
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34140448u, 3, true); // RET 
                // Loads the result word into R0 before releasing the 68 local bytes and popping
                // R4-R7 plus the saved LR as the jump target.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R13 = ctx.R13 + 68u;
                var frame = ctx.R13;
                var address = frame;
                ctx.R4 = Memory.Read32(address);
                ctx.R5 = Memory.Read32(address + 4u);
                ctx.R6 = Memory.Read32(address + 8u);
                ctx.R7 = Memory.Read32(address + 12u);
                target = Memory.Read32(address + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 5, false); // LDMIA 
                ctx.R13 = frame + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target equal to the entry LR, ignoring bit 0, is the normal return; it leaves
                // the loop to set the Thumb bit.
                if ((target & ~1u) == returnAddr)
                    break;
                var targetAddr = target & ~1u;
                // A target at one of this routine's labels continues there instead of returning;
                // the lookup is split at 34140444 into two switches.
                if (targetAddr <= 34140444u)
                {
                    switch (targetAddr)
                    {
                    case 34140332u: goto L0;
                    case 34140380u: goto L1;
                    case 34140444u: goto L4;
                    }
                }
                else
                {
                    switch (targetAddr)
                    {
                    case 34140448u: goto L5;
                    case 34140450u: goto L6;
                    }
                }

                if (targetAddr == 34140454u)
                    goto L7;

                // Any other target from 34140322 through 34140479 lies inside this routine but
                // matches no label, and raises a jump error.
                if ((target & ~1u) - 34140322u < 158u)
                    throw Recomp.JumpError("FUN_0208F0A0", 34140458u, target);

                var savedLr = ctx.R14;
                // A target outside the routine runs through IndirectJump, then TailJump with the
                // LR held just before it and the original return address.
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddr);
            }
            while (false);

            // The Thumb bit is set from bit 0 of the return address, matching the mode of the
            // return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
        }

        /// <summary>
        /// 0x0208F140
        /// </summary>
        public static void FUN_0208F140(RecompContext ctx)
        {
            Recomp.NoteEntry(34140480u);
            var lr = ctx.R14;
            uint returnAddr = lr & ~1u;
            // Resume points cover each case label and the instruction after the call to
            // FUN_0208F0A0.
            if (Recomp.HasPendingResume)
            {
            if (Recomp.TakePendingResume(34140494u))
            {
                goto L0;
            }

            if (Recomp.TakePendingResume(34140514u))
            {
                goto L1;
            }

            if (Recomp.TakePendingResume(34140520u))
            {
                goto L2;
            }

            if (Recomp.TakePendingResume(34140526u))
            {
                goto L3;
            }

            if (Recomp.TakePendingResume(34140532u))
            {
                goto L4;
            }

            if (Recomp.TakePendingResume(34140536u))
            {
                goto L5;
            }

            if (Recomp.TakePendingResume(34140540u))
            {
                goto L6;
            }

            if (Recomp.TakePendingResume(34140542u))
            {
                goto L7;
            }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34140480u, 5, true); // ENTRY wait
            Recomp.NoteBlock(ctx, 34140480u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34140480u);
            var sp = ctx.R13;
            var dest = sp - 8u;
            // R3 is pushed alongside LR and popped back in the epilogue, so the caller sees it
            // unchanged.
            Memory.Write32(dest, (uint)ctx.R3);
            Memory.Write32(dest + 4u, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dest, 2, true); // STMDB
            ctx.R13 = sp - 8;
            unchecked
            {
                // R2 holds the result, preset to 0xFFFFFFFF (-1) for codes that match no case.
                ctx.R2 = 0u; // MVN imm
                ctx.R2 = ~ctx.R2;
            }

            var firstValue = ctx.R0;
            var firstBound = 12u;
            var firstDiff = firstValue - firstBound;
            ctx.N = (int)firstDiff < 0;
            ctx.Z = firstDiff == 0;
            ctx.V = ((firstValue ^ firstBound) & (firstValue ^ firstDiff)) >> 31 != 0;
            // Z clear with N equal to V after R0-12 is a signed greater-than. Codes above 12 go on
            // to the 64-66 checks, exactly 12 goes to L1, and anything below 12, negatives
            // included, returns -1.
            if (ctx.Z == false && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34140494u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34140480u, 1, true);
                if (ctx.Z == true)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34140514u, true);
                    goto L1;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34140480u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34140542u, true);
                goto L7;
            }

        L0: // PC=0x0208F14E
            Scheduler.Cycles += CPUTiming.FetchCycles(34140480u, 2, true);
            var upperValue = ctx.R0;
            var upperBound = 66u;
            var upperDiff = upperValue - upperBound;
            ctx.N = (int)upperDiff < 0;
            ctx.Z = upperDiff == 0;
            ctx.V = ((upperValue ^ upperBound) & (upperValue ^ upperDiff)) >> 31 != 0;
            // Codes above 66, signed, return -1.
            if (ctx.Z == false && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34140542u, true);
                goto L7;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34140480u, 2, true);
            var lowerValue = ctx.R0;
            var lowerBound = 64u;
            var lowerDiff = lowerValue - lowerBound;
            ctx.N = (int)lowerDiff < 0;
            ctx.Z = lowerDiff == 0;
            ctx.V = ((lowerValue ^ lowerBound) & (lowerValue ^ lowerDiff)) >> 31 != 0;
            // Signed less-than 64, so codes 13 through 63 also return -1, leaving only 64, 65 and
            // 66.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34140542u, true);
                goto L7;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34140480u, 1, true);
            // Z still reflects the R0-64 compare, so a code of 64 branches to L2 without a fresh
            // compare.
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34140520u, true);
                goto L2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34140480u, 2, true);
            // 65 and 66 are matched by separate compares and branch to L3 and L4 respectively.
            var diff65 = unchecked(ctx.R0 - 65u);
            ctx.Z = diff65 == 0;

            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34140526u, true);
                goto L3;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34140480u, 2, true);
            var diff66 = unchecked(ctx.R0 - 66u);
            ctx.Z = diff66 == 0;

            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34140532u, true);
                goto L4;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34140512u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34140542u, true);
            goto L7;
        L1: // PC=0x0208F162
            Scheduler.Cycles += CPUTiming.FetchCycles(34140512u, 3, true);
            // Each case copies the caller's R1 into R0 through an ADDS of zero, then loads its
            // mask into R1. Code 12 gets 7, the union of the other three masks.
            var source1 = ctx.R1;
            var zero1 = 0u;
            var sum1 = source1 + zero1;
            ctx.C = sum1 < source1;
            ctx.V = ((source1 ^ sum1) & (zero1 ^ sum1)) >> 31 != 0;
            ctx.R0 = sum1;
            var mask1 = 7u;
            ctx.N = (int)mask1 < 0;
            ctx.Z = mask1 == 0;
            ctx.R1 = mask1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34140536u, true);
            goto L5;
        L2: // PC=0x0208F168
            Scheduler.Cycles += CPUTiming.FetchCycles(34140512u, 3, true);
            var source2 = ctx.R1;
            var zero2 = 0u;
            var sum2 = source2 + zero2;
            ctx.C = sum2 < source2;
            ctx.V = ((source2 ^ sum2) & (zero2 ^ sum2)) >> 31 != 0;
            ctx.R0 = sum2;
            // Code 64 gets mask 1.
            var mask2 = 1u;
            ctx.N = (int)mask2 < 0;
            ctx.Z = mask2 == 0;
            ctx.R1 = mask2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34140536u, true);
            goto L5;
        L3: // PC=0x0208F16E
            Scheduler.Cycles += CPUTiming.FetchCycles(34140512u, 3, true);
            var source3 = ctx.R1;
            var zero3 = 0u;
            var sum3 = source3 + zero3;
            ctx.C = sum3 < source3;
            ctx.V = ((source3 ^ sum3) & (zero3 ^ sum3)) >> 31 != 0;
            ctx.R0 = sum3;
            // Code 65 gets mask 2.
            var mask3 = 2u;
            ctx.N = (int)mask3 < 0;
            ctx.Z = mask3 == 0;
            ctx.R1 = mask3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34140536u, true);
            goto L5;
        L4: // PC=0x0208F174
            Scheduler.Cycles += CPUTiming.FetchCycles(34140512u, 2, true);
            var source4 = ctx.R1;
            var zero4 = 0u;
            var sum4 = source4 + zero4;
            ctx.C = sum4 < source4;
            ctx.V = ((source4 ^ sum4) & (zero4 ^ sum4)) >> 31 != 0;
            ctx.R0 = sum4;
            // Code 66 gets mask 4 and falls into L5 without a branch.
            var mask4 = 4u;
            ctx.N = (int)mask4 < 0;
            ctx.Z = mask4 == 0;
            ctx.R1 = mask4;
        L5: // PC=0x0208F178
            Scheduler.Cycles += CPUTiming.FetchCycles(34140512u, 2, true);
            // Calls FUN_0208F0A0 with R0 = caller's R1 and R1 = mask; its R0 result, an index or
            // -1, becomes this routine's result in R2.
            Scheduler.Cycles += CPUTiming.JumpCycles(34140320u, true);
            ctx.R14 = 34140541u;
            Recomp.PushActiveCall(34140540u);
            Funcs.FUN_0208F0A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34140540u))
                return;
        L6: // PC=0x0208F17C
            Scheduler.Cycles += CPUTiming.FetchCycles(34140512u, 1, true);
            ctx.R2 = ctx.R0;
        L7: // PC=0x0208F17E
            uint target;
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34140512u, 1, true) + CPUTiming.FetchCycles(34140544u, 1, true); // RET 
                // The closing MOVS copies R2 to R0 and sets N and Z from it, so a -1 result leaves
                // N set and Z clear.
                var result = ctx.R2;
                var resultZero = 0u;
                var resultSum = result + resultZero;
                ctx.N = (int)resultSum < 0;
                ctx.Z = resultSum == 0;
                ctx.C = resultSum < result;
                ctx.V = ((result ^ resultSum) & (resultZero ^ resultSum)) >> 31 != 0;
                ctx.R0 = resultSum;
                var frame = ctx.R13;
                var address = frame;
                ctx.R3 = Memory.Read32(address);
                target = Memory.Read32(address + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false); // LDMIA
                ctx.R13 = frame + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // As in FUN_0208F0A0, the popped word is the LR pushed at entry, and matching the
                // caller's address ends the routine.
                if ((target & ~1u) == returnAddr)
                    break;
                var targetAddr = target & ~1u;
                if (targetAddr <= 34140520u)
                {
                    switch (targetAddr)
                    {
                    case 34140494u: goto L0;
                    case 34140514u: goto L1;
                    case 34140520u: goto L2;
                    }
                }
                else if (targetAddr <= 34140532u)
                {
                    switch (targetAddr)
                    {
                    case 34140526u: goto L3;
                    case 34140532u: goto L4;
                    }
                }
                else if (targetAddr == 34140536u)
                    goto L5;

                if (targetAddr == 34140542u)
                    goto L7;

                // Targets from 34140482 through 34140545 that match no label raise a jump error;
                // all others take the indirect and tail jump path.
                if ((target & ~1u) - 34140482u < 64u)
                    throw Recomp.JumpError("FUN_0208F140", 34140544u, target);

                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddr);
            }
            while (false);

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
        }

        /// <summary>
        /// 0x0208F184
        /// </summary>
        public static void FUN_0208F184(RecompContext ctx)
        {
            Recomp.NoteEntry(34140548u);
            var lr = ctx.R14;
            uint returnAddr = lr & ~1u;
            // The only resume point is the shared return at L0.
            if (Recomp.HasPendingResume == true && Recomp.TakePendingResume(34140554u))
                goto L0;
            Scheduler.Cycles += CPUTiming.FetchCycles(34140544u, 2, true); // ENTRY wait
            Recomp.NoteBlock(ctx, 34140548u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34140548u);
            // Only Z from this compare with zero is used: a non-zero R0 is returned as is, so 7
            // stays 7.
            var value = ctx.R0;
            var zero = 0;
            var diff = value - (uint)zero;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = value >= (uint)zero;
            ctx.V = ((value ^ (uint)zero) & (value ^ diff)) >> 31 != 0;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34140554u, true);
                goto L0;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34140544u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34140556u); // LDR wait
            // A zero R0 is replaced with 542 before falling into the return.
            ctx.R0 = 542;
        L0: // PC=0x0208F18A
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34140544u, 1, true); // RET 
                // Returns through LR directly, since there is no stack frame; R14 is both the
                // target and the source of the Thumb bit written below.
                var target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) == returnAddr)
                    break;
                if ((target & ~1u) == 34140554u)
                    goto L0;

                // A target from 34140550 through 34140559 that is not L0 raises a jump error.
                if ((target & ~1u) - 34140550u < 10u)
                    throw Recomp.JumpError("FUN_0208F184", 34140554u, target);

                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddr);
            }
            while (false);

            // The Thumb bit comes from bit 0 of R14, the same value the return used as its target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
