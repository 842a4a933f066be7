/*
 * Six routines that act on guest ARM register state held in a RecompContext. FUN_0205D618,
 * FUN_0205D63C and FUN_0205D660 each load the 32-bit word at 35242104 + 116, set or clear one bit
 * in it (512, 1024 or 16384) according to whether R0 is 0, and write it back, so all three update
 * that one word. FUN_0205D684 transfers to 33937037, and FUN_0205D68C notes 33937036 as its entry
 * and returns a byte from a table at 35242284 indexed by R0. FUN_0205D698 saves registers, calls
 * FUN_02026C94, stores its arguments at the address that call leaves in R0, and then calls
 * FUN_0200FD34. Every routine adds modeled cycles to Scheduler.Cycles and may service events. On
 * return, each one falls back to its caller, re-enters one of its own blocks, or hands off through
 * Recomp.IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Sets bit 512 of the word at 35242104 + 116 when R0 is 0 and clears it otherwise. The
        /// written word is left in R0, 35242104 in R1 and the old word in R2.
        /// </summary>
        public static void FUN_0205D618(RecompContext ctx)
        {
            Recomp.NoteEntry(33936920u);
            // Clearing bit 0 with 4294967294 lets return addresses be compared without their Thumb
            // flag. A return to this address ends the routine normally.
            uint callerReturn = ctx.R14 & 4294967294u;
            bool skipEntry = false;
            bool runSetBlock = false;
            // A pending resume at 33936934 re-enters at the bit-setting block, and one at 33936944
            // re-enters at the final store, skipping the zero test. With no match, both flags stay
            // false and the entry path runs.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33936934u)) {
                    skipEntry = true;
                    runSetBlock = true;
                } else if (Recomp.TakePendingResume(33936944u)) {
                    skipEntry = true;
                }
            }
            if (!skipEntry) {
                Scheduler.Cycles += CPUTiming.FetchCycles(33936896u, 2, true);
                Recomp.NoteBlock(ctx, 33936920u);
                // Events are serviced only once the cycle counter reaches the scheduler's next
                // deadline.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33936920u);
                }
                // R0 is compared with 0 as a subtraction. Z is true only when R0 is 0, C is always
                // true because any unsigned value is >= 0, and V is always false.
                uint value = ctx.R0;
                uint zero = 0u;
                uint difference = value - zero;
                ctx.Z = difference == 0u;
                ctx.C = value >= zero;
                ctx.V = (int) ((value ^ zero) & (value ^ difference)) < 0;
                // Example: R0 = 0 takes this branch and later sets bit 512, while R0 = 5 takes the
                // else branch and clears it.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33936934u, true);
                    runSetBlock = true;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33936896u, 2, true) + CPUTiming.FetchCycles(33936928u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33936948u);
                    ctx.R1 = 35242104u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33936952u);
                    // 4294966783 is 4294967295 minus 512, so the AND below keeps every bit of the
                    // loaded word except 512.
                    ctx.R0 = 4294966783u;
                    ctx.R2 = Loads.Word(ctx.R1 + 116u);
                    uint cleared = ctx.R0 & ctx.R2;
                    ctx.N = (int) cleared < 0;
                    ctx.Z = cleared == 0u;
                    ctx.R0 = cleared;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33936944u, true);
                }
            }
            // If the return address lands on one of this routine's block starts, the matching
            // block runs again instead of the routine returning.
            while (true) {
                if (runSetBlock) {
                    // Builds the mask 2 << 8 = 512 and ORs it into the loaded word. C takes bit 24
                    // of R0, the last bit shifted out, which is 0 for R0 = 2.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33936928u, 5, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33936948u);
                    ctx.R1 = 35242104u;
                    ctx.R0 = 2u;
                    ctx.R2 = Loads.Word(ctx.R1 + 116u);
                    uint shifted = ctx.R0 << 8;
                    ctx.C = (ctx.R0 & 16777216u) != 0u;
                    ctx.R0 = shifted;
                    uint combined = ctx.R0 | ctx.R2;
                    ctx.N = (int) combined < 0;
                    ctx.Z = combined == 0u;
                    ctx.R0 = combined;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33936928u, 2, true);
                // Both paths meet at this store with R0 holding the new word and R1 the base.
                // After a resume at 33936944, both registers come from the context unchanged.
                Memory.Write32(ctx.R1 + 116u, ctx.R0);
                uint returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                uint target = returnAddress & 4294967294u;
                if (target == callerReturn) {
                    break;
                }
                if (target == 33936934u) {
                    runSetBlock = true;
                    continue;
                }
                if (target == 33936944u) {
                    runSetBlock = false;
                    continue;
                }
                // Unsigned wraparound lets one check cover 33936922 through 33936955. A return
                // into that span that is not a known block start raises a jump error, while
                // smaller addresses wrap to large values and pass.
                if (target - 33936922u < 34u) {
                    throw Recomp.JumpError("FUN_0205D618", 33936946u, returnAddress);
                }
                // Any other target goes to Recomp.IndirectJump, and TailJump then receives the
                // saved R14 and this routine's caller return.
                uint linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, linkRegister, callerReturn);
                break;
            }
            // Clears CPSR bit 5 (value 32) and sets it from bit 0 of R14, so an odd return address
            // leaves the Thumb flag set.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Works like FUN_0205D618 but for bit 1024 and with the opposite polarity: a nonzero R0
        /// sets the bit and R0 = 0 clears it.
        /// </summary>
        public static void FUN_0205D63C(RecompContext ctx)
        {
            Recomp.NoteEntry(33936956u);
            uint callerReturn = ctx.R14 & 4294967294u;
            bool skipEntry = false;
            bool runClearBlock = false;
            if (Recomp.HasPendingResume) {
                // A resume at 33936972 runs the clearing block, and one at 33936980 runs only the
                // final store.
                if (Recomp.TakePendingResume(33936972u)) {
                    skipEntry = true;
                    runClearBlock = true;
                } else if (Recomp.TakePendingResume(33936980u)) {
                    skipEntry = true;
                }
            }
            if (!skipEntry) {
                Scheduler.Cycles += CPUTiming.FetchCycles(33936928u, 2, true);
                Recomp.NoteBlock(ctx, 33936956u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33936956u);
                }
                uint value = ctx.R0;
                uint zero = 0u;
                uint difference = value - zero;
                ctx.Z = difference == 0u;
                ctx.C = value >= zero;
                ctx.V = (int) ((value ^ zero) & (value ^ difference)) < 0;
                // Example: R0 = 0 comes here and clears bit 1024, while R0 = 7 sets it.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33936972u, true);
                    runClearBlock = true;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33936960u, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33936984u);
                    ctx.R1 = 35242104u;
                    ctx.R0 = 1u;
                    ctx.R2 = Loads.Word(ctx.R1 + 116u);
                    // 1 << 10 = 1024 is ORed into the word. C takes bit 22 of R0, which is 0 for
                    // R0 = 1.
                    uint shifted = ctx.R0 << 10;
                    ctx.C = (ctx.R0 & 4194304u) != 0u;
                    ctx.R0 = shifted;
                    uint combined = ctx.R0 | ctx.R2;
                    ctx.N = (int) combined < 0;
                    ctx.Z = combined == 0u;
                    ctx.R0 = combined;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33936980u, true);
                }
            }
            while (true) {
                if (runClearBlock) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33936960u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33936984u);
                    ctx.R1 = 35242104u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33936988u);
                    // 4294966271 is 4294967295 minus 1024, so the AND clears just that bit.
                    ctx.R0 = 4294966271u;
                    ctx.R2 = Loads.Word(ctx.R1 + 116u);
                    uint cleared = ctx.R0 & ctx.R2;
                    ctx.N = (int) cleared < 0;
                    ctx.Z = cleared == 0u;
                    ctx.R0 = cleared;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33936960u, 2, true);
                Memory.Write32(ctx.R1 + 116u, ctx.R0);
                uint returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                uint target = returnAddress & 4294967294u;
                if (target == callerReturn) {
                    break;
                }
                if (target == 33936972u) {
                    runClearBlock = true;
                    continue;
                }
                if (target == 33936980u) {
                    runClearBlock = false;
                    continue;
                }
                // Through unsigned wraparound, this check covers 33936958 through 33936991.
                if (target - 33936958u < 34u) {
                    throw Recomp.JumpError("FUN_0205D63C", 33936982u, returnAddress);
                }
                uint linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, linkRegister, callerReturn);
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Follows the same pattern for bit 16384: a nonzero R0 sets it through 1 &lt;&lt; 14, and
        /// R0 = 0 clears it.
        /// </summary>
        public static void FUN_0205D660(RecompContext ctx)
        {
            Recomp.NoteEntry(33936992u);
            uint callerReturn = ctx.R14 & 4294967294u;
            bool skipEntry = false;
            bool runClearBlock = false;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33937008u)) {
                    skipEntry = true;
                    runClearBlock = true;
                } else if (Recomp.TakePendingResume(33937016u)) {
                    skipEntry = true;
                }
            }
            if (!skipEntry) {
                Scheduler.Cycles += CPUTiming.FetchCycles(33936992u, 2, true);
                Recomp.NoteBlock(ctx, 33936992u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33936992u);
                }
                uint value = ctx.R0;
                uint zero = 0u;
                uint difference = value - zero;
                ctx.Z = difference == 0u;
                ctx.C = value >= zero;
                ctx.V = (int) ((value ^ zero) & (value ^ difference)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33937008u, true);
                    runClearBlock = true;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33936992u, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33937020u);
                    ctx.R1 = 35242104u;
                    ctx.R0 = 1u;
                    ctx.R2 = Loads.Word(ctx.R1 + 116u);
                    // C takes bit 18 (262144) of R0, the last bit shifted out, which is 0 for R0 =
                    // 1.
                    uint shifted = ctx.R0 << 14;
                    ctx.C = (ctx.R0 & 262144u) != 0u;
                    ctx.R0 = shifted;
                    uint combined = ctx.R0 | ctx.R2;
                    ctx.N = (int) combined < 0;
                    ctx.Z = combined == 0u;
                    ctx.R0 = combined;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33937016u, true);
                }
            }
            while (true) {
                if (runClearBlock) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33936992u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33937020u);
                    ctx.R1 = 35242104u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33937024u);
                    // 4294950911 is 4294967295 minus 16384, so only that bit is cleared.
                    ctx.R0 = 4294950911u;
                    ctx.R2 = Loads.Word(ctx.R1 + 116u);
                    uint cleared = ctx.R0 & ctx.R2;
                    ctx.N = (int) cleared < 0;
                    ctx.Z = cleared == 0u;
                    ctx.R0 = cleared;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33936992u, 2, true);
                // This writes the same word that FUN_0205D618 and FUN_0205D63C update, so bits set
                // by any of the three accumulate there.
                Memory.Write32(ctx.R1 + 116u, ctx.R0);
                uint returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                uint target = returnAddress & 4294967294u;
                if (target == callerReturn) {
                    break;
                }
                if (target == 33937008u) {
                    runClearBlock = true;
                    continue;
                }
                if (target == 33937016u) {
                    runClearBlock = false;
                    continue;
                }
                // Through unsigned wraparound, this check covers 33936994 through 33937027.
                if (target - 33936994u < 34u) {
                    throw Recomp.JumpError("FUN_0205D660", 33937018u, returnAddress);
                }
                uint linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, linkRegister, callerReturn);
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Loads 33937037 into R3 and transfers there. Bit 0 of that value is set, and its aligned
        /// address, 33937036, is the entry FUN_0205D68C notes. R14 is not changed, so the target
        /// sees the same link value this routine received.
        /// </summary>
        public static void FUN_0205D684(RecompContext ctx)
        {
            Recomp.NoteEntry(33937028u);
            uint callerReturn = ctx.R14 & 4294967294u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33937024u, 2, true);
            Recomp.NoteBlock(ctx, 33937028u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33937028u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33937032u);
            ctx.R3 = 33937037u;
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // The transfer is treated as a plain return only when the caller's return address is
            // itself 33937036.
            if ((target & 4294967294u) != callerReturn) {
                // Targets 33937030 through 33937035 lie inside this routine and raise a jump
                // error. 33937036 gives a difference of 6 and so passes.
                if ((target & 4294967294u) - 33937030u < 6u) {
                    throw Recomp.JumpError("FUN_0205D684", 33937030u, target);
                }
                uint linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkRegister, callerReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Returns in R0 the byte at 35242284 + R0 and leaves 35242284 in R1. Example: R0 = 3 reads
        /// the byte at 35242287.
        /// </summary>
        public static void FUN_0205D68C(RecompContext ctx)
        {
            Recomp.NoteEntry(33937036u);
            uint callerReturn = ctx.R14 & 4294967294u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33937024u, 3, true);
            Recomp.NoteBlock(ctx, 33937036u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33937036u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33937044u);
            ctx.R1 = 35242284u;
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
            uint returnAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            if ((returnAddress & 4294967294u) != callerReturn) {
                // Through unsigned wraparound, this check covers 33937038 through 33937047.
                if ((returnAddress & 4294967294u) - 33937038u < 10u) {
                    throw Recomp.JumpError("FUN_0205D68C", 33937040u, returnAddress);
                }
                uint linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, linkRegister, callerReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Takes four arguments in R0 to R3 and calls FUN_02026C94 with R0 = 76. It keeps the R0
        /// that call leaves at 35242232 + 36 and stores R1, R2 and R3 at that address. It then
        /// calls FUN_0200FD34 with that address plus 12 and the first argument.
        /// </summary>
        public static void FUN_0205D698(RecompContext ctx)
        {
            Recomp.NoteEntry(33937048u);
            uint callerReturn = ctx.R14 & 4294967294u;
            // Value 0 runs from the start, 1 resumes after the first call at 33937064, and 2
            // resumes after the second call at 33937088. The <= test below makes each resume also
            // run every later stage.
            int resumePoint = 0;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33937064u)) {
                    resumePoint = 1;
                } else if (Recomp.TakePendingResume(33937088u)) {
                    resumePoint = 2;
                }
            }
            if (resumePoint == 0) {
                Scheduler.Cycles += CPUTiming.FetchCycles(33937024u, 4, true) + CPUTiming.FetchCycles(33937056u, 4, true);
                Recomp.NoteBlock(ctx, 33937048u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33937048u);
                }
                uint r13 = ctx.R13;
                // Pushes R3 to R7 and R14 as six words below R13, with R3 at the lowest address,
                // before R13 is lowered by 24. The sequential-access saving is then subtracted
                // from the cycle count.
                uint r13_1 = (r13 - 24u);
                Memory.Write32(r13_1, ctx.R3);
                Memory.Write32((r13_1 + 4u), ctx.R4);
                Memory.Write32((r13_1 + 8u), ctx.R5);
                Memory.Write32((r13_1 + 12u), ctx.R6);
                Memory.Write32((r13_1 + 16u), ctx.R7);
                Memory.Write32((r13_1 + 20u), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 6, true);
                ctx.R13 = (r13 - 24u);
                // The arguments move into R4 to R7, whose old values were just saved, so they
                // survive both calls: R0 goes to R7, R1 to R5, R2 to R4 and R3 to R6.
                ctx.R7 = ctx.R0;
                ctx.R0 = 76u;
                ctx.R5 = ctx.R1;
                ctx.R4 = ctx.R2;
                uint r3 = ctx.R3;
                uint r0 = 0u;
                // R3 + 0 copies R3 into R6 while setting flags. C and V are always false for an
                // add of 0.
                uint r3_1 = (r3 + r0);
                ctx.N = ((int) r3_1 < 0);
                ctx.Z = (r3_1 == 0u);
                ctx.C = (r3_1 < r3);
                ctx.V = (((r3 ^ r3_1) & (r0 ^ r3_1)) >> 31 != 0u);
                ctx.R6 = r3_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33713300u, true);
                // The link value is the resume address 33937064 with bit 0 set, the same low-bit
                // convention the returns use for the Thumb flag.
                ctx.R14 = 33937065u;
                Recomp.PushActiveCall(33937064u);
                Funcs.FUN_02026C94(ctx);
                Recomp.PopActiveCall();
                // If the call started an unwind that does not resume here, the routine returns at
                // once. The six saved words are then left below R13.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33937064u)) {
                    return;
                }
            }
            if (resumePoint <= 1) {
                long fetchCycles = CPUTiming.FetchCycles(33937056u, 12, true);
                Scheduler.Cycles += fetchCycles;
                long readCycles = CPUTiming.ReadWordCycles(33937092u);
                Scheduler.Cycles += readCycles;
                ctx.R1 = 35242232u;
                // The R0 from FUN_02026C94 is stored at 35242232 + 36 and used as a base: R5 goes
                // to offset 0, R4 to 4 and R6 to 8. Before each later store, the base is reloaded
                // from that slot.
                Memory.Write32((ctx.R1 + 36u), ctx.R0);
                Memory.Write32(ctx.R0, ctx.R5);
                ctx.R0 = Loads.Word((ctx.R1 + 36u));
                Memory.Write32((ctx.R0 + 4u), ctx.R4);
                ctx.R0 = Loads.Word((ctx.R1 + 36u));
                Memory.Write32((ctx.R0 + 8u), ctx.R6);
                ctx.R0 = Loads.Word((ctx.R1 + 36u));
                ctx.R1 = ctx.R7;
                uint r0_9 = ctx.R0;
                uint r2 = 12u;
                // Example: a base of 1000 gives R0 = 1012, the address just past the three stored
                // words, passed along with R1 = the first argument.
                uint r0_10 = (r0_9 + r2);
                ctx.N = ((int) r0_10 < 0);
                ctx.Z = (r0_10 == 0u);
                ctx.C = (r0_10 < r0_9);
                ctx.V = (((r0_9 ^ r0_10) & (r2 ^ r0_10)) >> 31 != 0u);
                ctx.R0 = r0_10;
                Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
                ctx.R14 = 33937089u;
                Recomp.PushActiveCall(33937088u);
                Funcs.FUN_0200FD34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33937088u)) {
                    return;
                }
            }
            // Pops the six saved words. The word at offset 20, the saved R14, becomes the return
            // target but is not written back to R14, which still holds the link value set for the
            // last call.
            Scheduler.Cycles += (1L + CPUTiming.FetchCycles(33937088u, 1, true));
            uint r13_2 = ctx.R13;
            uint transferAddress = r13_2;
            ctx.R3 = Memory.Read32(transferAddress);
            ctx.R4 = Memory.Read32((transferAddress + 4u));
            ctx.R5 = Memory.Read32((transferAddress + 8u));
            ctx.R6 = Memory.Read32((transferAddress + 12u));
            ctx.R7 = Memory.Read32((transferAddress + 16u));
            uint value = Memory.Read32((transferAddress + 20u));
            long savedCycles = CPUTiming.SequentialSaving(transferAddress, 6, false);
            Scheduler.Cycles -= savedCycles;
            ctx.R13 = (r13_2 + 24u);
            Scheduler.Cycles += CPUTiming.JumpCycles(value, (value & 1u) != 0u);
            // A popped address equal to the caller return ends the routine. Addresses 33937050
            // through 33937095 raise a jump error, and any other address goes through
            // IndirectJump.
            if ((value & 4294967294u) != callerReturn) {
                if ((value & 4294967294u) - 33937050u < 46u) {
                    throw Recomp.JumpError("FUN_0205D698", 33937088u, value);
                }

                uint num = ctx.R14;
                Recomp.IndirectJump(ctx, value);
                Recomp.TailJump(ctx, num, callerReturn);
            }

            // The Thumb flag comes from the popped return address rather than from R14, because
            // R14 was not restored.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (value & 1) << 5, 0xFF);
        }
    }
}
