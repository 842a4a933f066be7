/*
 * Runs one ARM7 Thumb routine, plus a second entry into its loop, against a RecompContext that
 * holds the emulated registers and flags. It adds each block's cost to Scheduler.Cycles and checks
 * for due events on entry and on each loop turn. FUN_027F304C pushes R3–R7 and the link register,
 * reads a table reached through the pointer stored at 0x027F31F4, and runs a chain of checks and
 * calls on the record passed in R0; any failed check jumps to the shared exit. On the success path
 * it sets one bit in a halfword mask and clears it in another, walks the lower bits to find a
 * slot, fills that slot and may pass it to one more routine. Every emulated call goes through
 * Call, and labels named after return addresses let a pending resume or a popped internal target
 * re-enter mid-routine.
 */
using System;
using LibRecomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using System.Runtime.CompilerServices;
using NTRModern.ARM7;


namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {

        /// <summary>
        /// Mirrors ARM CMP, taking the flags from lhs - rhs. C is set when no borrow occurs (lhs
        /// &gt;= rhs unsigned). V is set when the operands' signs differ and the result's sign
        /// differs from lhs: for example, 0x80000000 - 1 gives 0x7FFFFFFF, so V is set and N is
        /// clear.
        /// </summary>
        private static void CompareFlags(RecompContext ctx, uint lhs, uint rhs) {
            uint result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
        }

        /// <summary>
        /// Only N and Z change, as for TST; C and V keep the values from the last CompareFlags.
        /// </summary>
        private static void TestFlags(RecompContext ctx, uint value) {
            ctx.N = (int)value < 0;
            ctx.Z = value == 0u;
        }

        /// <summary>
        /// Records the block address, then runs the event handler only once the cycle counter has
        /// reached the next scheduled event. Callers add the block's cost before calling so that
        /// this check sees it.
        /// </summary>
        private static void CheckEvents(RecompContext ctx, uint address) {
            NoteBlock(ctx, address);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, address);
            }
        }

        /// <summary>
        /// Emulates BL: the link register gets returnAddress before the target runs, and the
        /// active-call stack brackets the call. A false result means an unwind is under way and
        /// could not resume at returnAddress, so the caller must return at once.
        /// </summary>
        private static bool Call(RecompContext ctx, uint returnAddress, Action<RecompContext> target) {
            ctx.R14 = returnAddress;
            PushActiveCall(returnAddress);
            target(ctx);
            PopActiveCall();
            return !IsUnwinding || TryResumeAt(returnAddress);
        }

        /// <summary>
        /// Undoes the prologue push: it reloads R3–R7 and the link register from six consecutive
        /// words and raises SP by 24. The popped R14 becomes the target that Exit examines, and the
        /// same sequential-access timing correction as the push is subtracted.
        /// </summary>
        private static void PopFrame(RecompContext ctx) {
            uint sp = ctx.R13;
            ctx.R3 = Memory.Read32(sp);
            ctx.R4 = Memory.Read32(sp + 4u);
            ctx.R5 = Memory.Read32(sp + 8u);
            ctx.R6 = Memory.Read32(sp + 12u);
            ctx.R7 = Memory.Read32(sp + 16u);
            ctx.R14 = Memory.Read32(sp + 20u);
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(sp, 6);
            ctx.R13 = sp + 24u;
        }

        public static void FUN_027F304C(RecompContext ctx) {
            NoteEntry(0x027F304C);
            // Thumb return addresses carry bit 0, so it is cleared here to allow a direct compare
            // with the popped target at Exit.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume names the return address where an unwound call stopped, and each
            // check jumps to the label after that call so that neither the prologue nor earlier
            // calls run again. 0x027F31EC resumes straight at Exit because nothing follows that
            // last call.
            if (HasPendingResume) {
                if (TakePendingResume(0x027F3080)) goto Ret_027F3080;
                if (TakePendingResume(0x027F30A8)) goto Ret_027F30A8;
                if (TakePendingResume(0x027F30C0)) goto Ret_027F30C0;
                if (TakePendingResume(0x027F30C8)) goto Loc_027F30C8;
                if (TakePendingResume(0x027F30D4)) goto Ret_027F30D4;
                if (TakePendingResume(0x027F30EC)) goto Ret_027F30EC;
                if (TakePendingResume(0x027F3100)) goto Ret_027F3100;
                if (TakePendingResume(0x027F3104)) goto Loc_027F3104;
                if (TakePendingResume(0x027F3124)) goto Ret_027F3124;
                if (TakePendingResume(0x027F312C)) goto Ret_027F312C;
                if (TakePendingResume(0x027F3134)) goto Ret_027F3134;
                if (TakePendingResume(0x027F3184)) goto Loc_027F3184;
                if (TakePendingResume(0x027F3198)) goto Loc_027F3198;
                if (TakePendingResume(0x027F31C0)) goto Ret_027F31C0;
                if (TakePendingResume(0x027F31D0)) goto Ret_027F31D0;
                if (TakePendingResume(0x027F31EC)) goto Exit;
            }
            Scheduler.Cycles += 62L;
            CheckEvents(ctx, 0x027F304C);
            // Prologue: pushes R3–R7 and LR as six words below SP, lowest register at the lowest
            // address, at the offsets PopFrame reads back.
            uint frame = ctx.R13 - 24u;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4u, ctx.R4);
            Memory.Write32(frame + 8u, ctx.R5);
            Memory.Write32(frame + 12u, ctx.R6);
            Memory.Write32(frame + 16u, ctx.R7);
            Memory.Write32(frame + 20u, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(frame, 6);
            ctx.R13 = frame;
            // R1 is loaded from the literal word at 0x027F31F4 and then dereferenced to give a
            // base. R5 becomes base + 0x42C, the halfword at base + 0x468 gates the whole routine
            // (zero exits), and R4 is the word at base + 0x4BC.
            ctx.R1 = Word(0x027F31F4);
            // R7 keeps the incoming R0 for the rest of the routine; every later record field is
            // read relative to it.
            ctx.R7 = ctx.R0;
            ctx.R1 = Word(ctx.R1);
            ctx.R0 = ctx.R1 + 0x2Cu;
            ctx.R5 = ctx.R0 + 0x400u;
            ctx.R0 = Halfword(ctx.R5 + 0x3Cu);
            ctx.R4 = Word(ctx.R5 + 0x90u);
            CompareFlags(ctx, ctx.R0, 0u);
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
                goto Exit;
            }
            Scheduler.Cycles += 12L;
            // The second argument is base + 0x3A8; a zero result from FUN_027EAFF8 ends the
            // routine.
            ctx.R0 = ctx.R7 + 0x18u;
            ctx.R1 = ctx.R1 + 0x3A8u;
            Scheduler.Cycles += 22L;
            if (!Call(ctx, 0x027F3080, Funcs.FUN_027EAFF8)) return;
        Ret_027F3080:
            Scheduler.Cycles += 8L;
            CompareFlags(ctx, ctx.R0, 0u);
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
                goto Exit;
            }
            Scheduler.Cycles += 28L;
            // Exits when (halfword at R7+0x10) − 0x18 is signed greater than (halfword at R4+0x16)
            // − 8, which is the GT test !Z && N == V. For example, 0x40 and 0x30 give 0x28 against
            // 0x28, which is equal, so the routine continues.
            ctx.R1 = Halfword(ctx.R7 + 0x10u);
            ctx.R0 = Halfword(ctx.R4 + 0x16u);
            ctx.R1 = ctx.R1 - 0x18u;
            ctx.R0 = ctx.R0 - 8u;
            CompareFlags(ctx, ctx.R1, ctx.R0);
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += 22L;
                goto Exit;
            }
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R7 + 0x1Eu;
            Scheduler.Cycles += 22L;
            if (!Call(ctx, 0x027F30A8, Funcs.FUN_027EC428)) return;
        Ret_027F30A8:
            Scheduler.Cycles += 12L;
            // R6 keeps FUN_027EC428's result. 0xFF goes straight to Loc_027F30C8, and 0 goes to
            // Loc_027F3104, which then exits because R6 is zero. Any other value is first passed,
            // still in R0, to FUN_027ECB04.
            ctx.R6 = ctx.R0;
            CompareFlags(ctx, ctx.R6, 0xFFu);
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
                goto Loc_027F30C8;
            }
            Scheduler.Cycles += 8L;
            CompareFlags(ctx, ctx.R6, 0u);
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
                goto Loc_027F3104;
            }
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            if (!Call(ctx, 0x027F30C0, Funcs.FUN_027ECB04)) return;
        Ret_027F30C0:
            Scheduler.Cycles += 8L;
            // A result of 0x40 takes the Loc_027F3104 path; any other value falls into
            // Loc_027F30C8.
            CompareFlags(ctx, ctx.R0, 0x40u);
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
                goto Loc_027F3104;
            }
        // A nonzero result from FUN_027F2A34(R7+0x1E, 0xC0) ends the routine here.
        Loc_027F30C8:
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R7 + 0x1Eu;
            ctx.R1 = 0xC0u;
            Scheduler.Cycles += 22L;
            if (!Call(ctx, 0x027F30D4, Funcs.FUN_027F2A34)) return;
        Ret_027F30D4:
            Scheduler.Cycles += 8L;
            CompareFlags(ctx, ctx.R0, 0u);
            if (!ctx.Z) {
                Scheduler.Cycles += 22L;
                goto Exit;
            }
            Scheduler.Cycles += 16L;
            ctx.R0 = ctx.R7 + 0x1Eu;
            ctx.R1 = 7u;
            ctx.R2 = 0u;
            Scheduler.Cycles += 22L;
            if (!Call(ctx, 0x027F30EC, Funcs.FUN_027F28FC)) return;
        Ret_027F30EC:
            Scheduler.Cycles += 8L;
            // FUN_027F28FC's result is used as an address, with zero meaning none. Halfword 2 is
            // stored there, and R0 and R1 = 2 are left as the arguments to FUN_027F1AEC.
            CompareFlags(ctx, ctx.R0, 0u);
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
                goto Exit;
            }
            Scheduler.Cycles += 26L;
            ctx.R1 = 2u;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += 22L;
            if (!Call(ctx, 0x027F3100, Funcs.FUN_027F1AEC)) return;
        Ret_027F3100:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            goto Exit;
        // R6 == 0 exits, so a zero from FUN_027EC428 never reaches the calls below.
        Loc_027F3104:
            Scheduler.Cycles += 8L;
            CompareFlags(ctx, ctx.R6, 0u);
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
                goto Exit;
            }
            Scheduler.Cycles += 26L;
            // R0 is R6 truncated to 16 bits, and R1 is bit 12 of the halfword at R7+0x14, isolated
            // by shifting left 19 and then right 31.
            ctx.R1 = Halfword(ctx.R7 + 0x14u);
            ctx.R0 = ctx.R6 << 16;
            ctx.R1 = ctx.R1 << 19;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R1 = ctx.R1 >> 31;
            Scheduler.Cycles += 22L;
            if (!Call(ctx, 0x027F3124, Funcs.FUN_027EC868)) return;
        Ret_027F3124:
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 22L;
            if (!Call(ctx, 0x027F312C, Funcs.FUN_027EC9B0)) return;
        Ret_027F312C:
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 22L;
            if (!Call(ctx, 0x027F3134, Funcs.FUN_027ECBF0)) return;
        Ret_027F3134:
            Scheduler.Cycles += 32L;
            // FUN_027ECBF0's result selects a bit: R2 = (1 << low byte of result) kept to 16 bits,
            // so a result of 3 gives R2 = 0x0008. The routine exits if that bit is already set in
            // the halfword at R5+0x9A, or is not set in the halfword at R5+0x98.
            ctx.R1 = 1u;
            ctx.R0 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFFu);
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = Halfword(ctx.R5 + 0x9Au);
            ctx.R2 = ctx.R0 >> 16;
            TestFlags(ctx, ctx.R2 & ctx.R1);
            if (!ctx.Z) {
                Scheduler.Cycles += 22L;
                goto Exit;
            }
            Scheduler.Cycles += 14L;
            ctx.R0 = Halfword(ctx.R5 + 0x98u);
            TestFlags(ctx, ctx.R2 & ctx.R0);
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
                goto Exit;
            }
            Scheduler.Cycles += 70L;
            // Sets the bit in R5+0x9A and clears it in the halfword at R4+0x10; ~R2 cut to 16 bits
            // keeps the other bits. R6 starts at R4+0x1A, and R0 = R2 << 15 so that the first loop
            // test yields R2 >> 1.
            ctx.R0 = ctx.R1 | ctx.R2;
            Memory.Write16(ctx.R5 + 0x9Au, (ushort)ctx.R0);
            ctx.R1 = Halfword(ctx.R4 + 0x10u);
            ctx.R0 = ~ctx.R2;
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = ctx.R1 & (ctx.R0 >> 16);
            ctx.R0 = ctx.R2 << 15;
            Memory.Write16(ctx.R4 + 0x10u, (ushort)ctx.R1);
            ctx.R6 = ctx.R4 + 0x1Au;
            Scheduler.Cycles += 22L;
            goto Loc_027F3198;
        // Loop body: for each lower bit set in the halfword at R5+0x98, which is reread every
        // turn, R6 advances by the halfword at R4+0x16. Trace for R2 = 0x0008: R1 = 4 tests bit 2,
        // then R1 = 2 tests bit 1, then R1 = 1 stops the loop, so bit 0 is never counted.
        Loc_027F3184:
            Scheduler.Cycles += 22L;
            CheckEvents(ctx, 0x027F3184);
            ctx.R0 = Halfword(ctx.R5 + 0x98u);
            // Sets only Z, like TST, so N, C and V keep their earlier values.
            ctx.Z = (ctx.R1 & ctx.R0) == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += 2L;
                ctx.R0 = Halfword(ctx.R4 + 0x16u);
                ctx.R6 = ctx.R6 + ctx.R0;
            }
            ctx.R0 = ctx.R1 << 15;
        Loc_027F3198:
            Scheduler.Cycles += 12L;
            // R1 = R0 >> 16 is the next bit to examine; once it equals 1 the slot address in R6 is
            // final.
            ctx.R1 = ctx.R0 >> 16;
            CompareFlags(ctx, ctx.R1, 1u);
            if (!ctx.Z) {
                Scheduler.Cycles += 22L;
                goto Loc_027F3184;
            }
            Scheduler.Cycles += 46L;
            // The slot's first halfword gets (halfword at R7+0x10) − 0x18, the same value compared
            // earlier. FUN_027EB86C then gets R6+3 and the low byte of the halfword at R7+0x12.
            ctx.R1 = Halfword(ctx.R7 + 0x10u);
            ctx.R0 = ctx.R6 + 3u;
            ctx.R1 = ctx.R1 - 0x18u;
            Memory.Write16(ctx.R6, (ushort)ctx.R1);
            ctx.R1 = Halfword(ctx.R7 + 0x12u);
            ctx.R1 = ctx.R1 & 0xFFu;
            Scheduler.Cycles += 22L;
            if (!Call(ctx, 0x027F31C0, Funcs.FUN_027EB86C)) return;
        Ret_027F31C0:
            Scheduler.Cycles += 18L;
            // Second FUN_027EB86C call: R6+2 with the low byte of the halfword at R7+0x0E.
            ctx.R1 = Halfword(ctx.R7 + 0x0Eu);
            ctx.R0 = ctx.R6 + 2u;
            ctx.R1 = ctx.R1 & 0xFFu;
            Scheduler.Cycles += 22L;
            if (!Call(ctx, 0x027F31D0, Funcs.FUN_027EB86C)) return;
        Ret_027F31D0:
            Scheduler.Cycles += 14L;
            // The slot's first halfword is reread after both calls. When it is nonzero,
            // FUN_037FE7E4 gets R7+0x2C, R6+8 and that value plus one.
            ctx.R2 = Halfword(ctx.R6);
            CompareFlags(ctx, ctx.R2, 0u);
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
            } else {
                Scheduler.Cycles += 16L;
                ctx.R0 = ctx.R7 + 0x2Cu;
                ctx.R1 = ctx.R6 + 8u;
                ctx.R2 = ctx.R2 + 1u;
                Scheduler.Cycles += 4L;
                if (!Call(ctx, 0x027F31EC, Funcs.FUN_037FE7E4)) return;
            }
        Exit:
            while (true) {
                Scheduler.Cycles += 10L;
                PopFrame(ctx);
                uint target = ctx.R14;
                Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint aligned = target & 0xFFFFFFFEu;
                if (aligned == returnAddress) {
                    break;
                }
                switch (aligned) {
                    case 0x027F30C8:
                        goto Loc_027F30C8;
                    case 0x027F3104:
                        goto Loc_027F3104;
                    case 0x027F3184:
                        goto Loc_027F3184;
                    case 0x027F3198:
                        goto Loc_027F3198;
                    case 0x027F31EC:
                        continue;
                }
                if (aligned - 0x027F304Eu < 0x1A6u) {
                    throw JumpError("FUN_027F304C", 0x027F31F0, target);
                }
                uint savedLink = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, savedLink, returnAddress);
                break;
            }
            // Bit 5 of CPSR is the Thumb state bit; it is replaced by bit 0 of R14 as it stands
            // after the exit path, and all other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Alternate entry at the loop address 0x027F3184. It pushes nothing, so R1, R4–R7 must
        /// already hold the loop's state and the six-word frame that PopFrame removes must already
        /// be on the stack; it then runs the same bit walk, slot fill and epilogue.
        /// </summary>
        public static void static_2_027F3184(RecompContext ctx) {
            NoteEntry(0x027F3184);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume) {
                // Only the three calls after the loop can be resume points for this entry.
                if (TakePendingResume(0x027F31C0)) goto Ret_027F31C0;
                if (TakePendingResume(0x027F31D0)) goto Ret_027F31D0;
                if (TakePendingResume(0x027F31EC)) goto Exit;
            }
            while (true) {
                // 34 cycles is the two loop blocks' 22 + 12 folded into one turn; 22 more is added
                // only when the loop repeats.
                Scheduler.Cycles += 34L;
                CheckEvents(ctx, 0x027F3184);
                ctx.R0 = Halfword(ctx.R5 + 0x98u);
                ctx.Z = (ctx.R1 & ctx.R0) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += 2L;
                    ctx.R0 = Halfword(ctx.R4 + 0x16u);
                    ctx.R6 = ctx.R6 + ctx.R0;
                }
                ctx.R0 = ctx.R1 << 15;
                ctx.R1 = ctx.R0 >> 16;
                CompareFlags(ctx, ctx.R1, 1u);
                if (ctx.Z) {
                    break;
                }
                Scheduler.Cycles += 22L;
            }
            Scheduler.Cycles += 46L;
            ctx.R1 = Halfword(ctx.R7 + 0x10u);
            ctx.R0 = ctx.R6 + 3u;
            ctx.R1 = ctx.R1 - 0x18u;
            Memory.Write16(ctx.R6, (ushort)ctx.R1);
            ctx.R1 = Halfword(ctx.R7 + 0x12u);
            ctx.R1 = ctx.R1 & 0xFFu;
            Scheduler.Cycles += 22L;
            if (!Call(ctx, 0x027F31C0, Funcs.FUN_027EB86C)) return;
        Ret_027F31C0:
            Scheduler.Cycles += 18L;
            ctx.R1 = Halfword(ctx.R7 + 0x0Eu);
            ctx.R0 = ctx.R6 + 2u;
            ctx.R1 = ctx.R1 & 0xFFu;
            Scheduler.Cycles += 22L;
            if (!Call(ctx, 0x027F31D0, Funcs.FUN_027EB86C)) return;
        Ret_027F31D0:
            Scheduler.Cycles += 14L;
            ctx.R2 = Halfword(ctx.R6);
            CompareFlags(ctx, ctx.R2, 0u);
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
            } else {
                Scheduler.Cycles += 16L;
                ctx.R0 = ctx.R7 + 0x2Cu;
                ctx.R1 = ctx.R6 + 8u;
                ctx.R2 = ctx.R2 + 1u;
                Scheduler.Cycles += 4L;
                if (!Call(ctx, 0x027F31EC, Funcs.FUN_037FE7E4)) return;
            }
        Exit:
            while (true) {
                Scheduler.Cycles += 10L;
                PopFrame(ctx);
                uint target = ctx.R14;
                Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint aligned = target & 0xFFFFFFFEu;
                if (aligned != returnAddress) {
                    if (aligned == 0x027F31ECu) {
                        continue;
                    }
                    // The no-label range covers only 0x027F3186 to 0x027F31F3, the part of the
                    // routine this entry spans.
                    if (aligned - 0x027F3186u < 0x6Eu) {
                        throw JumpError("static_2_027F3184", 0x027F31F0, target);
                    }
                    uint savedLink = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLink, returnAddress);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
