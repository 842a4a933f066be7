/*
 * Four routines keep a bitmap of flags stored as 32-bit words at the table address loaded into
 * R1/R4, indexed by a signed flag number. FUN_020BCAE8 tests one bit and FUN_020BCB6C sets or
 * clears one. FUN_020BCB18 walks indices 0 to 61: it gets a value from FUN_020C9E64, writes it
 * into the flag named by a halfword table, and calls FUN_020BCBF0 for nonzero values. FUN_020BCBC0
 * walks 128 signed bytes held in the object and passes each flag's state on to FUN_020C9ED4. Every
 * routine charges emulated CPU cycles to Scheduler.Cycles and honours the Recomp resume and unwind
 * protocol around calls.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns in R0 whether the bitmap bit numbered by R0 is set, as 1 or 0, by splitting the
        /// index into a word offset and a bit position and reading that word.
        /// </summary>
        public static void FUN_020BCAE8(RecompContext ctx)
        {
            Recomp.NoteEntry(34327272u);
            uint tmpU0;
            uint tmpU1;
            uint tmpU2;
            uint tmpU3;
            // The caller's return address with the Thumb marker bit stripped, used at the exit to
            // tell a normal return from a redirected one.
            uint retAddr = ctx.R14 & ~1u;
            // When execution resumes at the return point 34327312 (the exit label), the body is
            // skipped and only the return sequence runs.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(34327312u)))
            {
                // Charges fetch cycles for the block up front, then services any scheduler event
                // that has fallen due before the body runs.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34327264u, 12, true) + CPUTiming.FetchCycles(34327296u, 7, true);
                Recomp.NoteBlock(ctx, 34327272u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34327272u);

                // Signed divide by 32 rounding toward zero: the shifts give 31 for a negative R0
                // and 0 otherwise, which is added before the arithmetic shift. Example: 37 gives
                // (37+0)>>5 = 1, and -33 gives (-33+31)>>5 = -1.
                ctx.R1 = (uint)((int)ctx.R0 >> (int)4);
                ctx.R1 = ctx.R1 >> 27;
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R1 = (uint)((int)ctx.R1 >> (int)5);
                // Word index times 4 gives the byte offset into the bitmap.
                ctx.R2 = ctx.R1 << 2;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(34327316u);
                ctx.R1 = 35298084u;
                // R3 now holds the 32-bit bitmap word that contains the requested bit.
                ctx.R3 = Loads.Word(ctx.R1 + ctx.R2);

                // Signed remainder modulo 32: R2 is the sign bit (0 or 1), and R0<<27 keeps the
                // low five bits in the top of the register.
                ctx.R2 = ctx.R0 >> 31;
                ctx.R1 = ctx.R0 << 27;

                // Subtracting the sign bit and rotating right by 27 moves the five bits back down.
                // Adding the sign gives a remainder with the dividend's sign, so 37 gives
                // 0x28000000 rotated to 5, plus 0.
                tmpU0 = ctx.R1;
                tmpU1 = ctx.R2;
                tmpU2 = tmpU0 - tmpU1;
                ctx.C = tmpU0 >= tmpU1;
                ctx.R1 = tmpU2;

                ctx.R0 = 27u;
                ctx.R1 = Shifter.ROR(ctx.R1, ctx.R0 & 0xFF);
                ctx.R0 = ctx.R2 + ctx.R1;

                // A flag-setting copy of the bitmap word into R1, with the carry computed as an
                // add of zero.
                tmpU0 = ctx.R3;
                tmpU1 = 0u;
                tmpU2 = tmpU0 + tmpU1;
                ctx.C = tmpU2 < tmpU0;
                ctx.R1 = tmpU2;

                // Shifts the word right by the bit position and masks with 1. R0 is also loaded
                // with 1 as the result to return if the bit is set.
                ctx.R1 = Shifter.LSR(ctx.R1, ctx.R0 & 0xFF);
                ctx.R0 = 1u;
                ctx.R1 = ctx.R1 & ctx.R0;

                // Compares the isolated bit with 1. On a match the branch keeps R0 = 1; otherwise
                // the fall-through path replaces it with 0.
                tmpU0 = ctx.R1;
                tmpU1 = 1u;
                tmpU2 = tmpU0 - tmpU1;
                ctx.N = (int)tmpU2 < 0;
                ctx.Z = tmpU2 == 0;
                ctx.C = tmpU0 >= tmpU1;
                ctx.V = ((int)((tmpU0 ^ tmpU1) & (tmpU0 ^ tmpU2)) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34327312u, true);
                }
                else
                {
                    // Bit clear: returns 0 and sets N and Z the way the flag-setting move does.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34327296u, 1, true);
                    tmpU2 = 0u;
                    ctx.N = (int)tmpU2 < 0;
                    ctx.Z = tmpU2 == 0;
                    ctx.R0 = tmpU2;
                }
            }

        // Shared return point, also the target a pending resume lands on.
        L_0x020bcb10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34327296u, 1, true);
            // The return target is the live R14, because this routine saves no registers on the
            // stack.
            tmpU1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpU1, (tmpU1 & 1u) != 0);
            // A target other than the entry return address is handled here. A target at this label
            // loops back, and one elsewhere inside this routine's address range is reported as a
            // jump error.
            if ((tmpU1 & ~1u) != retAddr)
            {
                if ((tmpU1 & ~1u) == 0x020BCB10u)
                {
                    goto L_0x020bcb10;
                }
                if ((tmpU1 & ~1u) >= 0x020BCAEAu && (tmpU1 & ~1u) <= 0x020BCB17u)
                {
                    throw Recomp.JumpError(nameof(FUN_020BCAE8), 0x020BCB10u, tmpU1);
                }

                // Any other target is run through the indirect-jump dispatcher, and TailJump then
                // carries on toward the original return address.
                tmpU3 = ctx.R14;
                Recomp.IndirectJump(ctx, tmpU1);
                Recomp.TailJump(ctx, tmpU3, retAddr);
            }

            // Sets or clears the Thumb state bit (CPSR bit 5) from the low bit of the return
            // address, as an ARM interworking branch does.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14 & 1u) != 0 ? 1u : 0u) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R3 to R7 and LR, then loops R4 from 0 while R4 &lt; 62. Each pass obtains a value
        /// from FUN_020C9E64, records whether it is zero in the bitmap flag named by the halfword
        /// table entry, and calls FUN_020BCBF0 with the object and index when it is nonzero. It
        /// finishes by checking a configuration bit and stores 1 at offset 2060 of the object in
        /// R0.
        /// </summary>
        public static void FUN_020BCB18(RecompContext ctx)
        {
            Recomp.NoteEntry(34327320u);
            uint tmpU0;
            uint tmpU1;
            uint tmpU2;
            uint tmpU3;
            uint tmpU4;
            uint retAddr = ctx.R14 & ~1u;
            // Each pending resume address is a return point after one of the calls, so a resumed
            // run re-enters the matching label with registers already restored by the resume
            // mechanism.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34327328u)) goto L_0x020bcb20;
                if (Recomp.TakePendingResume(34327336u)) goto L_0x020bcb28;
                if (Recomp.TakePendingResume(34327348u)) goto L_0x020bcb34;
                if (Recomp.TakePendingResume(34327360u)) goto L_0x020bcb40;
                if (Recomp.TakePendingResume(34327384u)) goto L_0x020bcb58;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34327296u, 4, true);
            Recomp.NoteBlock(ctx, 34327320u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34327320u);

            // Pushes R3 to R7 and LR as one full-descending block of 24 bytes. The
            // sequential-access saving is credited back after the six writes, and SP is lowered
            // last.
            tmpU0 = ctx.R13;
            tmpU1 = tmpU0 - 24u;
            Memory.Write32(tmpU1, ctx.R3);
            Memory.Write32(tmpU1 + 4u, ctx.R4);
            Memory.Write32(tmpU1 + 8u, ctx.R5);
            Memory.Write32(tmpU1 + 12u, ctx.R6);
            Memory.Write32(tmpU1 + 16u, ctx.R7);
            Memory.Write32(tmpU1 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpU1, 6, true);
            ctx.R13 = tmpU0 - 24u;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(34327392u);
            // R7 is the base of a halfword table read once per index. R5 keeps the caller's R0
            // (the object pointer) across calls, and R4 is the loop counter.
            ctx.R7 = 34654516u;
            ctx.R5 = ctx.R0;
            ctx.R4 = 0u;

        L_0x020bcb20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34327328u, 4, true);
            Recomp.NoteBlock(ctx, 34327328u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34327328u);

            // Calls FUN_020C9E64 with R0 = 17 and R1 = the current index. R14 gets the return
            // address with bit 0 set to mark Thumb code.
            ctx.R0 = 17u;
            tmpU0 = ctx.R4;
            tmpU1 = 0u;
            tmpU2 = tmpU0 + tmpU1;
            ctx.N = (int)tmpU2 < 0;
            ctx.Z = tmpU2 == 0;
            ctx.C = tmpU2 < tmpU0;
            ctx.V = ((int)((tmpU0 ^ tmpU2) & (tmpU1 ^ tmpU2)) < 0);
            ctx.R1 = tmpU2;

            Scheduler.Cycles += CPUTiming.JumpCycles(34381412u, true);
            ctx.R14 = 34327337u;
            Recomp.PushActiveCall(0x020BCB28u);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that cannot resume at this return point, this
            // routine returns immediately and leaves its stack frame for the unwind to handle.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BCB28u)) { return; }

        L_0x020bcb28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34327328u, 6, true);
            // R6 keeps the callee's result. R0 becomes the halfword at R7 + index*2, which is the
            // flag number passed to FUN_020BCB6C.
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R4 << 1;
            ctx.R0 = Loads.Halfword(ctx.R7 + ctx.R0);

            tmpU0 = ctx.R6;
            tmpU1 = 0u;
            tmpU2 = tmpU0 + tmpU1;
            ctx.N = (int)tmpU2 < 0;
            ctx.Z = tmpU2 == 0;
            ctx.C = tmpU2 < tmpU0;
            ctx.V = ((int)((tmpU0 ^ tmpU2) & (tmpU1 ^ tmpU2)) < 0);
            // R1 = R6 selects set (nonzero) or clear (zero) in FUN_020BCB6C.
            ctx.R1 = tmpU2;

            Scheduler.Cycles += CPUTiming.JumpCycles(34327404u, true);
            ctx.R14 = 34327349u;
            Recomp.PushActiveCall(0x020BCB34u);
            Funcs.FUN_020BCB6C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BCB34u)) { return; }

        L_0x020bcb34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34327328u, 2, true);
            // Only nonzero results reach FUN_020BCBF0, called with R0 = the object pointer and R1
            // = the index.
            tmpU0 = ctx.R6;
            ctx.Z = tmpU0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34327360u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34327328u, 4, true);
                ctx.R0 = ctx.R5;
                tmpU0 = ctx.R4;
                tmpU1 = 0u;
                tmpU2 = tmpU0 + tmpU1;
                ctx.N = (int)tmpU2 < 0;
                ctx.Z = tmpU2 == 0;
                ctx.C = tmpU2 < tmpU0;
                ctx.V = ((int)((tmpU0 ^ tmpU2) & (tmpU1 ^ tmpU2)) < 0);
                ctx.R1 = tmpU2;

                Scheduler.Cycles += CPUTiming.JumpCycles(34327536u, true);
                ctx.R14 = 34327361u;
                Recomp.PushActiveCall(0x020BCB40u);
                Funcs.FUN_020BCBF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BCB40u)) { return; }
            }

        L_0x020bcb40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34327360u, 3, true);
            // Increments the index and loops back while it is below 62 by signed comparison (N !=
            // V), so indices 0 to 61 are visited once each.
            ctx.R4 = ctx.R4 + 1u;
            tmpU0 = ctx.R4;
            tmpU1 = 62u;
            tmpU2 = tmpU0 - tmpU1;
            ctx.N = (int)tmpU2 < 0;
            ctx.V = ((int)((tmpU0 ^ tmpU1) & (tmpU0 ^ tmpU2)) < 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34327328u, true);
                goto L_0x020bcb20;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34327360u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34327396u);
            // Loads the word 4 bytes past this base. Shifting left 27 and then arithmetically
            // right 31 turns its bit 4 into 0 or all ones, and the zero case skips the next call.
            ctx.R1 = 35298056u;
            ctx.R0 = Loads.Word(ctx.R1 + 4u);
            ctx.R0 = ctx.R0 << 27;
            tmpU0 = (uint)((int)ctx.R0 >> 31);
            ctx.Z = tmpU0 == 0;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R0 = tmpU0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34327384u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34327360u, 4, true);
                // With bit 4 set, passes the object in R0 and the byte at base+9 in R1 to
                // FUN_020BCCE4.
                ctx.R1 = Memory.Read8(ctx.R1 + 9u);
                tmpU0 = ctx.R5;
                tmpU1 = 0u;
                tmpU2 = tmpU0 + tmpU1;
                ctx.N = (int)tmpU2 < 0;
                ctx.Z = tmpU2 == 0;
                ctx.C = tmpU2 < tmpU0;
                ctx.V = ((int)((tmpU0 ^ tmpU2) & (tmpU1 ^ tmpU2)) < 0);
                ctx.R0 = tmpU2;

                Scheduler.Cycles += CPUTiming.JumpCycles(34327780u, true);
                ctx.R14 = 34327385u;
                Recomp.PushActiveCall(0x020BCB58u);
                Funcs.FUN_020BCCE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BCB58u)) { return; }
            }

        L_0x020bcb58:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34327360u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34327400u);
            // Stores the word 1 at byte offset 2060 of the object whose pointer was passed in.
            ctx.R0 = 2060u;
            tmpU0 = 1u;
            ctx.N = (int)tmpU0 < 0;
            ctx.Z = tmpU0 == 0;
            ctx.R1 = tmpU0;
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);

            // Pops R3 to R7 and the saved LR in the order they were pushed, raises SP by 24, and
            // uses the popped LR as the return target.
            tmpU3 = ctx.R13;
            ctx.R3 = Memory.Read32(tmpU3);
            ctx.R4 = Memory.Read32(tmpU3 + 4u);
            ctx.R5 = Memory.Read32(tmpU3 + 8u);
            ctx.R6 = Memory.Read32(tmpU3 + 12u);
            ctx.R7 = Memory.Read32(tmpU3 + 16u);
            tmpU1 = Memory.Read32(tmpU3 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpU3, 6, false);
            ctx.R13 = tmpU3 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpU1, (tmpU1 & 1u) != 0);
            // A popped target that differs from the entry return address is redirected: known
            // labels in this routine loop back, other addresses inside it raise a jump error, and
            // anything else is dispatched indirectly.
            if ((tmpU1 & ~1u) != retAddr)
            {
                if ((tmpU1 & ~1u) == 0x020BCB20u)
                {
                    goto L_0x020bcb20;
                }
                if ((tmpU1 & ~1u) == 0x020BCB40u)
                {
                    goto L_0x020bcb40;
                }
                if ((tmpU1 & ~1u) == 0x020BCB58u)
                {
                    goto L_0x020bcb58;
                }
                if ((tmpU1 & ~1u) >= 0x020BCB1Au && (tmpU1 & ~1u) <= 0x020BCB6Bu)
                {
                    throw Recomp.JumpError(nameof(FUN_020BCB18), 0x020BCB5Eu, tmpU1);
                }

                tmpU4 = ctx.R14;
                Recomp.IndirectJump(ctx, tmpU1);
                Recomp.TailJump(ctx, tmpU4, retAddr);
            }

            // The Thumb bit follows the popped return address, not the live R14, which the calls
            // above have overwritten.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((tmpU1 & 1u) != 0 ? 1u : 0u) << 5), 0xFF);
        }

        /// <summary>
        /// Sets the bitmap bit numbered by R0 when R1 is nonzero, or clears it when R1 is zero. It
        /// does this by rebuilding the word offset and bit position and writing the changed word
        /// back.
        /// </summary>
        public static void FUN_020BCB6C(RecompContext ctx)
        {
            Recomp.NoteEntry(34327404u);
            uint tmpU0;
            uint tmpU1;
            uint tmpU2;
            uint tmpU3;
            uint tmpU4;
            uint retAddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34327446u)) goto L_0x020bcb96;
                if (Recomp.TakePendingResume(34327480u)) goto L_0x020bcbb8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34327392u, 3, true);
            Recomp.NoteBlock(ctx, 34327404u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34327404u);

            // Pushes R4 to R6 and LR as a 16-byte frame, because R4, R5 and R6 are used as scratch
            // registers.
            tmpU0 = ctx.R13;
            tmpU1 = tmpU0 - 16u;
            Memory.Write32(tmpU1, ctx.R4);
            Memory.Write32(tmpU1 + 4u, ctx.R5);
            Memory.Write32(tmpU1 + 8u, ctx.R6);
            Memory.Write32(tmpU1 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpU1, 4, true);
            ctx.R13 = tmpU0 - 16u;

            tmpU0 = ctx.R1;
            ctx.Z = tmpU0 == 0;
            // R1 == 0 selects the clear path at L_0x020bcb96. R0 still holds the original flag
            // number there.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34327446u, true);
            }
            else
            {
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34327392u, 7, true) + CPUTiming.FetchCycles(34327424u, 11, true);

                // Same signed divide by 32 as the bit test: R3 becomes the byte offset of the
                // word, so 37 gives 4.
                ctx.R1 = (uint)((int)ctx.R0 >> (int)4);
                ctx.R1 = ctx.R1 >> 27;
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R1 = (uint)((int)ctx.R1 >> (int)5);
                ctx.R3 = ctx.R1 << 2;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(34327484u);
                ctx.R4 = 35298084u;

                // Same signed modulo-32 sequence, leaving the bit position in R0: 37 gives bit 5.
                ctx.R6 = ctx.R0 >> 31;
                ctx.R5 = ctx.R0 << 27;

                tmpU0 = ctx.R5;
                tmpU1 = ctx.R6;
                tmpU2 = tmpU0 - tmpU1;
                ctx.C = tmpU0 >= tmpU1;
                ctx.R5 = tmpU2;

                ctx.R0 = 27u;
                ctx.R5 = Shifter.ROR(ctx.R5, ctx.R0 & 0xFF);

                ctx.R2 = Loads.Word(ctx.R4 + ctx.R3);
                ctx.R1 = 1u;

                tmpU0 = ctx.R6;
                tmpU1 = ctx.R5;
                tmpU2 = tmpU0 + tmpU1;
                ctx.C = tmpU2 < tmpU0;
                ctx.R0 = tmpU2;

                // Builds the single-bit mask 1 << bit, so bit 5 gives 32, and ORs it into the
                // loaded word to set the flag.
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFF);

                tmpU0 = ctx.R2;
                tmpU1 = 0u;
                tmpU2 = tmpU0 + tmpU1;
                ctx.C = tmpU2 < tmpU0;
                ctx.V = ((int)((tmpU0 ^ tmpU2) & (tmpU1 ^ tmpU2)) < 0);
                ctx.R0 = tmpU2;

                tmpU3 = ctx.R0 | ctx.R1;
                ctx.N = (int)tmpU3 < 0;
                ctx.Z = tmpU3 == 0;
                ctx.R0 = tmpU3;

                Scheduler.Cycles += CPUTiming.JumpCycles(34327480u, true);
                // The set path jumps past the clear code to the shared store.
                goto L_0x020bcbb8;
            }

        L_0x020bcb96:
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34327424u, 5, true) + CPUTiming.FetchCycles(34327456u, 12, true);

            // Clear path: recomputes the word offset and bit position from R0 exactly as the set
            // path does.
            ctx.R1 = (uint)((int)ctx.R0 >> (int)4);
            ctx.R1 = ctx.R1 >> 27;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R1 = (uint)((int)ctx.R1 >> (int)5);
            ctx.R3 = ctx.R1 << 2;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(34327484u);
            ctx.R4 = 35298084u;

            ctx.R6 = ctx.R0 >> 31;
            ctx.R5 = ctx.R0 << 27;

            tmpU0 = ctx.R5;
            tmpU1 = ctx.R6;
            tmpU2 = tmpU0 - tmpU1;
            ctx.C = tmpU0 >= tmpU1;
            ctx.R5 = tmpU2;

            ctx.R0 = 27u;
            ctx.R5 = Shifter.ROR(ctx.R5, ctx.R0 & 0xFF);
            ctx.R1 = 1u;

            tmpU0 = ctx.R6;
            tmpU1 = ctx.R5;
            tmpU2 = tmpU0 + tmpU1;
            ctx.C = tmpU2 < tmpU0;
            ctx.V = ((int)((tmpU0 ^ tmpU2) & (tmpU1 ^ tmpU2)) < 0);
            ctx.R0 = tmpU2;

            // Shifts the mask with carry, as the flag-setting LSL does, and then ANDs the word
            // with the inverted mask to clear that one bit.
            tmpU3 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFF);
            ctx.C = Shifter.LSLCarry(ctx.R1, ctx.R0 & 0xFF, ctx.C);
            ctx.R1 = tmpU3;

            ctx.R2 = Loads.Word(ctx.R4 + ctx.R3);
            ctx.R0 = ~ctx.R1;
            tmpU3 = ctx.R0 & ctx.R2;
            ctx.N = (int)tmpU3 < 0;
            ctx.Z = tmpU3 == 0;
            ctx.R0 = tmpU3;

        L_0x020bcbb8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34327456u, 2, true);
            // Both paths end here. R0 holds the updated word and R4 + R3 addresses its slot in the
            // bitmap.
            Memory.Write32(ctx.R4 + ctx.R3, ctx.R0);

            // Pops R4 to R6 and LR from the 16-byte frame and returns through the popped LR, with
            // the same redirect checks as the other routines.
            tmpU0 = ctx.R13;
            ctx.R4 = Memory.Read32(tmpU0);
            ctx.R5 = Memory.Read32(tmpU0 + 4u);
            ctx.R6 = Memory.Read32(tmpU0 + 8u);
            tmpU1 = Memory.Read32(tmpU0 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpU0, 4, false);
            ctx.R13 = tmpU0 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpU1, (tmpU1 & 1u) != 0);
            if ((tmpU1 & ~1u) != retAddr)
            {
                if ((tmpU1 & ~1u) == 0x020BCB96u)
                {
                    goto L_0x020bcb96;
                }
                if ((tmpU1 & ~1u) == 0x020BCBB8u)
                {
                    goto L_0x020bcbb8;
                }
                if ((tmpU1 & ~1u) >= 0x020BCB6Eu && (tmpU1 & ~1u) <= 0x020BCBBFu)
                {
                    throw Recomp.JumpError(nameof(FUN_020BCB6C), 0x020BCBBAu, tmpU1);
                }

                tmpU4 = ctx.R14;
                Recomp.IndirectJump(ctx, tmpU1);
                Recomp.TailJump(ctx, tmpU4, retAddr);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14 & 1u) != 0 ? 1u : 0u) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R3 to R7 and LR, then loops R4 from 0 while R4 &lt; 128 over signed bytes at
        /// object offset 1560. For each non-negative byte it reads the bitmap flag with that index
        /// and calls FUN_020C9ED4 with the flag, 17 and the byte.
        /// </summary>
        public static void FUN_020BCBC0(RecompContext ctx)
        {
            Recomp.NoteEntry(34327488u);
            uint tmpU0;
            uint tmpU1;
            uint tmpU2;
            uint tmpU3;
            uint tmpU4;
            uint retAddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34327496u)) goto L_0x020bcbc8;
                if (Recomp.TakePendingResume(34327510u)) goto L_0x020bcbd6;
                if (Recomp.TakePendingResume(34327522u)) goto L_0x020bcbe2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34327488u, 4, true);
            Recomp.NoteBlock(ctx, 34327488u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34327488u);

            tmpU0 = ctx.R13;
            tmpU1 = tmpU0 - 24u;
            Memory.Write32(tmpU1, ctx.R3);
            Memory.Write32(tmpU1 + 4u, ctx.R4);
            Memory.Write32(tmpU1 + 8u, ctx.R5);
            Memory.Write32(tmpU1 + 12u, ctx.R6);
            Memory.Write32(tmpU1 + 16u, ctx.R7);
            Memory.Write32(tmpU1 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpU1, 6, true);
            ctx.R13 = tmpU0 - 24u;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(34327532u);
            // R7 is the byte offset 1560 into the object, R5 keeps the object pointer passed in
            // R0, and R4 is the index.
            ctx.R7 = 1560u;
            ctx.R5 = ctx.R0;
            ctx.R4 = 0u;

        L_0x020bcbc8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34327488u, 4, true);
            Recomp.NoteBlock(ctx, 34327496u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34327496u);

            ctx.R0 = ctx.R5 + ctx.R4;
            // Sign-extends the byte at object + index + 1560, so entries from 0x80 upward read as
            // negative.
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R7);

            tmpU1 = ctx.R6;
            tmpU2 = 0u;
            tmpU3 = tmpU1 - tmpU2;
            ctx.N = (int)tmpU3 < 0;
            ctx.V = ((int)((tmpU1 ^ tmpU2) & (tmpU1 ^ tmpU3)) < 0);
            // Negative entries (N != V after comparing with 0) jump straight to the increment and
            // skip both calls.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34327522u, true);
                goto L_0x020bcbe2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34327488u, 3, true);
            // The index itself is the flag number passed to the bitmap test FUN_020BCAE8.
            tmpU1 = ctx.R4;
            tmpU2 = 0u;
            tmpU3 = tmpU1 + tmpU2;
            ctx.N = (int)tmpU3 < 0;
            ctx.Z = tmpU3 == 0;
            ctx.C = tmpU3 < tmpU1;
            ctx.V = ((int)((tmpU1 ^ tmpU3) & (tmpU2 ^ tmpU3)) < 0);
            ctx.R0 = tmpU3;

            Scheduler.Cycles += CPUTiming.JumpCycles(34327272u, true);
            ctx.R14 = 34327511u;
            Recomp.PushActiveCall(0x020BCBD6u);
            Funcs.FUN_020BCAE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BCBD6u)) { return; }

        L_0x020bcbd6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34327488u, 5, true) + CPUTiming.FetchCycles(34327520u, 1, true);

            // Truncates the 0 or 1 test result to its low byte. Then R1 = 17 and R2 = the table
            // byte are set for FUN_020C9ED4.
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            ctx.R1 = 17u;

            tmpU1 = ctx.R6;
            tmpU2 = 0u;
            tmpU3 = tmpU1 + tmpU2;
            ctx.N = (int)tmpU3 < 0;
            ctx.Z = tmpU3 == 0;
            ctx.C = tmpU3 < tmpU1;
            ctx.V = ((int)((tmpU1 ^ tmpU3) & (tmpU2 ^ tmpU3)) < 0);
            ctx.R2 = tmpU3;

            Scheduler.Cycles += CPUTiming.JumpCycles(34381524u, true);
            ctx.R14 = 34327523u;
            Recomp.PushActiveCall(0x020BCBE2u);
            Funcs.FUN_020C9ED4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BCBE2u)) { return; }

        L_0x020bcbe2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34327520u, 3, true);
            // Increments the index and continues while it is below 128 by signed comparison,
            // covering indices 0 to 127.
            ctx.R4 = ctx.R4 + 1u;
            tmpU1 = ctx.R4;
            tmpU2 = 128u;
            tmpU3 = tmpU1 - tmpU2;
            ctx.N = (int)tmpU3 < 0;
            ctx.Z = tmpU3 == 0;
            ctx.C = tmpU1 >= tmpU2;
            ctx.V = ((int)((tmpU1 ^ tmpU2) & (tmpU1 ^ tmpU3)) < 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34327496u, true);
                goto L_0x020bcbc8;
            }

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34327520u, 1, true);

            // Pops R3 to R7 and the saved LR, restores SP by 24, and returns through the popped
            // address, with the same redirect and jump-error checks.
            tmpU0 = ctx.R13;
            ctx.R3 = Memory.Read32(tmpU0);
            ctx.R4 = Memory.Read32(tmpU0 + 4u);
            ctx.R5 = Memory.Read32(tmpU0 + 8u);
            ctx.R6 = Memory.Read32(tmpU0 + 12u);
            ctx.R7 = Memory.Read32(tmpU0 + 16u);
            tmpU1 = Memory.Read32(tmpU0 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpU0, 6, false);
            ctx.R13 = tmpU0 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpU1, (tmpU1 & 1u) != 0);
            if ((tmpU1 & ~1u) != retAddr)
            {
                if ((tmpU1 & ~1u) == 0x020BCBC8u)
                {
                    goto L_0x020bcbc8;
                }
                if ((tmpU1 & ~1u) == 0x020BCBE2u)
                {
                    goto L_0x020bcbe2;
                }
                if ((tmpU1 & ~1u) >= 0x020BCBC2u && (tmpU1 & ~1u) <= 0x020BCBEFu)
                {
                    throw Recomp.JumpError(nameof(FUN_020BCBC0), 0x020BCBE8u, tmpU1);
                }

                tmpU4 = ctx.R14;
                Recomp.IndirectJump(ctx, tmpU1);
                Recomp.TailJump(ctx, tmpU4, retAddr);
            }

            // Sets the Thumb bit from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((tmpU1 & 1u) != 0 ? 1u : 0u) << 5), 0xFF);
        }
    }
}
