/*
 * Six Thumb routines of the ARM9 guest run against one shared context (ctx). Each charges cycles
 * to the scheduler block by block and lets HandleEvents run once Cycles reaches NextEvent.
 * FUN_0200A2E4 returns a word reached through a pointer. FUN_0200A2F0 and FUN_0200A2F8 forward to
 * fixed Thumb targets. FUN_0200A300 waits on bit 31 of the word at 0x040001A4 and then writes
 * eight bytes built from R0 and R1. FUN_0200A374 and FUN_0200A3A0 call it with 0xB7 and 0xB8, then
 * write a value derived from the word at 0x02FFFAE0 to 0x040001A4; the pending-resume checks let
 * them re-enter after that call or at a polling loop.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Reads the word stored at 0x02115DA0, treats it as an address, and returns in R0 the word
        /// 0x1C bytes past it; R14 is the only way out.
        /// </summary>
        public static void FUN_0200A2E4(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0200A2E4);
            // The caller's return address with the Thumb bit cleared; every exit compares its jump
            // target with this to tell a plain return from a jump elsewhere.
            var savedLinkRaw = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A2E0, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200A2E4);
            // Event handling happens at block entry, after the fetch cost is charged, so an event
            // due during this block runs before its loads.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200A2E4); }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A2EC);
            ctx.R0 = 0x02115DA0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x1C);
            var TMP_0 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(TMP_0, (TMP_0 & 1) != 0);
            // A target equal to the entry link register is an ordinary return and skips straight
            // to the CPSR update.
            if ((TMP_0 & 0xFFFFFFFE) != savedLinkRaw) {
                // Unsigned wraparound makes this a range test for [0x0200A2E6, 0x0200A2F0). For
                // example, 0x0200A2EA gives 4 and throws, while 0x0200A2E0 wraps to 0xFFFFFFFA and
                // falls through to the indirect path.
                if ((TMP_0 & 0xFFFFFFFE) - 0x0200A2E6 < 0xA) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200A2E4", 0x0200A2EA, TMP_0);
                }
                var returnAddress = ctx.R14;
                // IndirectJump runs the foreign target, and TailJump then continues with the
                // return address taken before that call.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, TMP_0);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddress, savedLinkRaw);
            }
            // Copies bit 0 of the return target into CPSR bit 5, so the Thumb state follows the
            // interworking bit of the address being returned to.
            ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 0b1u) << 5, 0xFF);
        }
        /// <summary>
        /// Leaves R0–R2 as passed and forwards to Thumb code at 0x02009AE8, clobbering only R3.
        /// </summary>
        public static void FUN_0200A2F0(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0200A2F0);
            var savedLinkRaw = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A2E0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200A2F0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200A2F0); }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A2F4);
            // Bit 0 set marks the target as Thumb; JumpCycles receives that flag.
            ctx.R3 = 0x02009AE9;
            var TMP_1 = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(TMP_1, (TMP_1 & 1) != 0);
            // The fixed target only equals savedLinkRaw if the caller's return address happens to
            // be 0x02009AE8, so the indirect path is the usual one.
            if ((TMP_1 & 0xFFFFFFFE) != savedLinkRaw) {
                if ((TMP_1 & 0xFFFFFFFE) - 0x0200A2F2 < 0x6) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200A2F0", 0x0200A2F2, TMP_1);
                }
                var returnAddress = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, TMP_1);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddress, savedLinkRaw);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 0b1u) << 5, 0xFF);
        }
        /// <summary>
        /// Same forwarding shape as FUN_0200A2F0, with a different fixed Thumb target (0x02009AFC).
        /// </summary>
        public static void FUN_0200A2F8(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0200A2F8);
            var savedLinkRaw = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A2E0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200A2F8);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200A2F8); }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A2FC);
            ctx.R3 = 0x02009AFD;
            var TMP_2 = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(TMP_2, (TMP_2 & 1) != 0);
            if ((TMP_2 & 0xFFFFFFFE) != savedLinkRaw) {
                if ((TMP_2 & 0xFFFFFFFE) - 0x0200A2FA < 0x6) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200A2F8", 0x0200A2FA, TMP_2);
                }
                var returnAddress = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, TMP_2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddress, savedLinkRaw);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 0b1u) << 5, 0xFF);
        }
        /// <summary>
        /// Takes a byte in R0 and a word in R1. It waits for bit 31 of the word at 0x040001A4 to
        /// clear, updates the halfword at 0x040001A0, then writes eight bytes to 0x040001A8 and
        /// 0x040001AC.
        /// </summary>
        public static void FUN_0200A300(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0200A300);
            var savedLinkRaw = ctx.R14 & 0xFFFFFFFE;
            // A pending resume at 0x0200A312 skips the prologue and enters the polling loop
            // directly, so R0, R3, R1 and R6 must already hold the values the prologue would have
            // set.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x0200A312)) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A300, 9, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200A300);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200A300); }
                var sp = ctx.R13;
                var TMP_3 = sp - 0x10;
                // R4–R7 are stored below sp before sp itself is lowered; SequentialSaving then
                // refunds the cost of the sequential stores.
                NTRModern.ARM9.Memory.Write32(TMP_3, ctx.R4);
                NTRModern.ARM9.Memory.Write32(TMP_3 + 0x4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(TMP_3 + 0x8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(TMP_3 + 0xC, ctx.R7);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(TMP_3, 4, true);
                ctx.R13 = sp - 0x10;
                // R6 becomes (R0 << 24) | (R1 >> 8). For example, R0 = 0xB7 and R1 = 0x12345678
                // give 0xB7123456.
                ctx.R2 = ctx.R1 >> 0x8;
                ctx.R0 = ctx.R0 << 0x18;
                ctx.R6 = ctx.R2;
                ctx.R6 = ctx.R6 | ctx.R0;
                // R0 becomes the bit-31 mask 0x80000000 for the wait loop, and R1 keeps only R1's
                // low byte, moved to the top byte.
                ctx.R0 = 0x2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A368);
                ctx.R3 = 0x040001A4;
                ctx.R1 = ctx.R1 << 0x18;
                ctx.R0 = ctx.R0 << 0x1E;
            }
            while (true) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A300, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200A312);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200A312); }
                // Spins while bit 31 of the word at 0x040001A4 is set; each pass re-charges the
                // loop's fetch cost and re-checks events.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R3);
                var zr = ctx.R2 & ctx.R0;
                ctx.Z = zr == 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A312, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A300, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A320, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A340, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A360, 4, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A36C);
                    ctx.R0 = 0x040001A0;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A370);
                    // Read-modify-write of the halfword at 0x040001A0 that clears bit 13 and sets
                    // bits 14 and 15. A read of 0x2000 is written back as 0xC000.
                    ctx.R2 = 0xFFFFDFFF;
                    ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                    ctx.R5 = ctx.R6 << 0x18;
                    ctx.R3 = ctx.R3 & ctx.R2;
                    ctx.R2 = 0x3;
                    ctx.R2 = ctx.R2 << 0xE;
                    ctx.R2 = ctx.R2 | ctx.R3;
                    NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R2);
                    ctx.R2 = 0xFF;
                    ctx.R2 = ctx.R2 << 0x8;
                    // These shifts and masks byte-reverse R6 into R3. For example, 0xB7123456
                    // becomes 0x563412B7, so little-endian memory at 0x040001A8 holds B7 12 34 56
                    // in that order.
                    ctx.R3 = ctx.R6;
                    ctx.R3 = ctx.R3 & ctx.R2;
                    ctx.R4 = ctx.R3 << 0x8;
                    ctx.R3 = ctx.R2 << 0x10;
                    ctx.R3 = ctx.R3 & ctx.R6;
                    ctx.R7 = ctx.R2 << 0x8;
                    ctx.R6 = ctx.R6 & ctx.R7;
                    ctx.R3 = ctx.R3 >> 0x18;
                    ctx.R6 = ctx.R6 >> 0x8;
                    ctx.R3 = ctx.R3 | ctx.R6;
                    ctx.R3 = ctx.R3 | ctx.R4;
                    ctx.R3 = ctx.R3 | ctx.R5;
                    NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x8, ctx.R3);
                    // An add of zero that copies R1, affecting V only, as the flag writes here
                    // show.
                    var TMP_4 = ctx.R1;
                    var TMP_5 = (uint)0x00000000;
                    var TMP_6 = (uint)(TMP_4 + TMP_5);
                    ctx.V = ((int)((TMP_4 ^ TMP_6) & (TMP_5 ^ TMP_6)) < 0);
                    var add = TMP_6;
                    ctx.R3 = add;
                    // The same byte reversal applied to R1. Since only R1's top byte is nonzero,
                    // the result is R1's original low byte: 0x78000000 becomes 0x00000078, giving
                    // bytes 78 00 00 00 at 0x040001AC.
                    ctx.R3 = ctx.R3 & ctx.R2;
                    ctx.R4 = ctx.R3 << 0x8;
                    ctx.R3 = ctx.R2 << 0x10;
                    ctx.R3 = ctx.R3 & ctx.R1;
                    ctx.R2 = ctx.R2 << 0x8;
                    ctx.R5 = ctx.R1 << 0x18;
                    ctx.R1 = ctx.R1 & ctx.R2;
                    ctx.R3 = ctx.R3 >> 0x18;
                    var sr = ctx.R1 >> 0x8;
                    // The shift's carry comes from bit 7 of the value before shifting right by 8.
                    ctx.C = (ctx.R1 & (1u << 7)) != 0;
                    ctx.R1 = sr;
                    ctx.R1 = ctx.R1 | ctx.R3;
                    ctx.R1 = ctx.R1 | ctx.R4;
                    var orRhs = ctx.R1 | ctx.R5;
                    ctx.N = (int)orRhs < 0;
                    ctx.Z = orRhs == 0;
                    ctx.R1 = orRhs;
                    NTRModern.ARM9.Memory.Write32(ctx.R0 + 0xC, ctx.R1);
                    var sp = ctx.R13;
                    var TMP_7 = sp;
                    // Restores R4–R7 from the four words saved on entry and releases them by
                    // raising sp by 0x10.
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(TMP_7);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32((TMP_7 + 0x4));
                    ctx.R6 = NTRModern.ARM9.Memory.Read32((TMP_7 + 0x8));
                    ctx.R7 = NTRModern.ARM9.Memory.Read32((TMP_7 + 0xC));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(TMP_7, 4, false);
                    ctx.R13 = (sp + 0x10);
                    var TMP_8 = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(TMP_8, (TMP_8 & 1) != 0);
                    if ((TMP_8 & 0xFFFFFFFE) != savedLinkRaw) {
                        // A return to the loop head re-enters the polling loop instead of leaving
                        // the routine.
                        if ((TMP_8 & 0xFFFFFFFE) == 0x0200A312) {
                            continue;
                        }
                        // Targets in [0x0200A302, 0x0200A374) other than the loop head land inside
                        // this routine and raise JumpError.
                        if ((TMP_8 & 0xFFFFFFFE) - 0x0200A302 < 0x72) {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200A300", 0x0200A366, TMP_8);
                        }
                        var returnAddress = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, TMP_8);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddress, savedLinkRaw);
                    }
                    break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 0b1u) << 5, 0xFF);
        }
        /// <summary>
        /// Calls FUN_0200A300 with byte 0xB7 and the caller's R0 as its word argument. It then ORs
        /// 0xA1 into the top byte of the word at 0x02FFFAE0 and writes the result to 0x040001A4.
        /// </summary>
        public static void FUN_0200A374(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0200A374);
            var savedLinkRaw = ctx.R14 & 0xFFFFFFFE;
            // Resuming at 0x0200A37E skips the push and the nested call, continuing with the write
            // that follows it.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x0200A37E)) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A360, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200A374);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200A374); }
                var sp = ctx.R13;
                var TMP_9 = sp - 0x8;
                // Saves R3 and the return address; the exit later returns through the saved copy,
                // not through R14.
                NTRModern.ARM9.Memory.Write32(TMP_9, ctx.R3);
                NTRModern.ARM9.Memory.Write32((TMP_9 + 0x4), ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(TMP_9, 2, true);
                ctx.R13 = (sp - 0x8);
                // Copies R0 into R1 through an add of zero, which leaves C and V clear.
                var TMP_10 = ctx.R0;
                var TMP_11 = (uint)0x00000000;
                var TMP_12 = (uint)(TMP_10 + TMP_11);
                ctx.C = TMP_12 < TMP_10;
                ctx.V = ((int)((TMP_10 ^ TMP_12) & (TMP_11 ^ TMP_12)) < 0);
                ctx.R1 = TMP_12;
                ctx.R0 = 0xB7;
                var zr = ctx.R0;
                ctx.N = (int)zr < 0;
                ctx.Z = zr == 0;
                ctx.R0 = zr;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A300, true);
                // Bit 0 set on the return address tells the callee to come back in Thumb state.
                ctx.R14 = 0x0200A37F;
                // The active-call record brackets the nested call. If the call unwinds and
                // resuming at 0x0200A37E fails, this routine returns at once without its remaining
                // writes.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0200A37E);
                Funcs.FUN_0200A300(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200A37E)) {
                    return;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A360, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A380, 9, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A394);
            ctx.R0 = 0x02FFFAE0;
            // Clears bits 24–26 of the loaded word and ORs in 0xA1000000. For example, 0x00586000
            // becomes 0xA1586000.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A398);
            ctx.R0 = 0xF8FFFFFF;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = 0xA1;
            var sl = ctx.R0 << 0x18;
            // For a left shift by 24, carry is bit 8 of 0xA1, which is 0.
            ctx.C = (ctx.R0 & 0x00000100) != 0;
            ctx.R0 = sl;
            var add = ctx.R1 | ctx.R0;
            ctx.N = (int)add < 0;
            ctx.Z = add == 0;
            ctx.R1 = add;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A39C);
            ctx.R0 = 0x040001A4;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            var spTop = ctx.R13;
            var TMP_13 = spTop;
            // Pops R3 and the return address pushed on entry, restoring sp by 8.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(TMP_13);
            var TMP_14 = NTRModern.ARM9.Memory.Read32((TMP_13 + 0x4));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(TMP_13, 2, false);
            ctx.R13 = (spTop + 0x8);
            var TMP_15 = TMP_14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(TMP_15, (TMP_15 & 1) != 0);
            if ((TMP_15 & 0xFFFFFFFE) != savedLinkRaw) {
                if ((TMP_15 & 0xFFFFFFFE) - 0x0200A376 < 0x2A) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200A374", 0x0200A390, TMP_15);
                }
                var returnAddress = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, TMP_15);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddress, savedLinkRaw);
            }
            // Thumb state follows bit 0 of the popped return address here, not ctx.R14.
            ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (TMP_15 & 0b1u) << 5, 0xFF);
        }
        /// <summary>
        /// Calls FUN_0200A300 with byte 0xB8 and word 0, which writes bytes B8 00 00 00 00 00 00
        /// 00. It then writes a value derived from the word at 0x02FFFAE0 to 0x040001A4, waits for
        /// bit 23 there to set, and returns in R0 the word read from 0x04100010.
        /// </summary>
        public static void FUN_0200A3A0(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0200A3A0);
            var savedLinkRaw = ctx.R14 & 0xFFFFFFFE;
            // Two resume points exist: just after the nested call (L0) and at the polling loop
            // (L1); any other pending resume runs from the start.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200A3AA)) {
                    goto L0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200A3C6)) {
                    goto L1;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A3A0, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200A3A0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200A3A0); }
            var sp = ctx.R13;
            var TMP_16 = sp - 0x8;
            NTRModern.ARM9.Memory.Write32(TMP_16, ctx.R3);
            NTRModern.ARM9.Memory.Write32((TMP_16 + 0x4), ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(TMP_16, 2, true);
            ctx.R13 = (sp - 0x8);
            // R1 is set through a flag-setting move of zero, so N ends clear and Z set.
            ctx.R0 = 0xB8;
            var zr = 0u;
            ctx.N = (int)zr < 0;
            ctx.Z = zr == 0;
            ctx.R1 = zr;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A300, true);
            ctx.R14 = 0x0200A3AB;
            // If unwinding out of the nested call cannot resume at 0x0200A3AA, the routine returns
            // without writing 0x040001A4 or polling.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0200A3AA);
            Funcs.FUN_0200A300(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200A3AA)) {
                return;
            }
            L0: 
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A3A0, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A3C0, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A3D4);
            ctx.R0 = 0x02FFFAE0;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A3D8);
            ctx.R0 = 0xF8FFFFFF;
            // An add of zero copies the loaded word into R2, setting V.
            var TMP_17 = ctx.R1;
            var TMP_18 = (uint)0x00000000;
            var TMP_19 = (uint)(TMP_17 + TMP_18);
            ctx.V = ((int)((TMP_17 ^ TMP_19) & (TMP_18 ^ TMP_19)) < 0);
            ctx.R2 = TMP_19;
            ctx.R1 = 0xA7;
            ctx.R2 = ctx.R2 & ctx.R0;
            // R1 combines 0xA7000000 with the loaded word, with bits 24–26 cleared.
            ctx.R1 = ctx.R1 << 0x18;
            ctx.R1 = ctx.R1 | ctx.R2;
            // 0xF8FFFFFF << 13 is 0xFFFFE000, so the AND clears the low 13 bits. For example, a
            // loaded 0x00586ABC is written as 0xA7586000.
            ctx.R0 = ctx.R0 << 0xD;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A3DC);
            ctx.R2 = 0x040001A4;
            ctx.R0 = ctx.R0 & ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0);
            // 2 << 22 is 0x00800000, the bit-23 mask the loop tests.
            ctx.R0 = 0x2;
            var sl = ctx.R0 << 0x16;
            ctx.C = (ctx.R0 & 0x00000400) != 0;
            ctx.R0 = sl;
            L1: 
            uint TMP_22;
            while (true) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A3C0, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200A3C6);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200A3C6); }
                // Spins while bit 23 of the word at 0x040001A4 is clear, the opposite sense to
                // FUN_0200A300's wait.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                var rr = ctx.R1 & ctx.R0;
                ctx.N = (int)rr < 0;
                ctx.Z = rr == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A3C6, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A3C0, 3, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A3E0);
                    ctx.R0 = 0x04100010;
                    // The word read from 0x04100010 stays in R0 as the routine's result.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                    var spTop = ctx.R13;
                    var TMP_20 = spTop;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(TMP_20);
                    var TMP_21 = NTRModern.ARM9.Memory.Read32((TMP_20 + 0x4));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(TMP_20, 2, false);
                    ctx.R13 = (spTop + 0x8);
                    TMP_22 = TMP_21;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(TMP_22, (TMP_22 & 1) != 0);
                    if ((TMP_22 & 0xFFFFFFFE) != savedLinkRaw) {
                        // A return to 0x0200A3C6 resumes polling rather than leaving.
                        if ((TMP_22 & 0xFFFFFFFE) == 0x0200A3C6) {
                            continue;
                        }
                        // Targets in [0x0200A3A2, 0x0200A3E4) land inside this routine and raise
                        // JumpError.
                        if ((TMP_22 & 0xFFFFFFFE) - 0x0200A3A2 < 0x42) {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200A3A0", 0x0200A3D0, TMP_22);
                        }
                        var returnAddress = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, TMP_22);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddress, savedLinkRaw);
                    }
                    break;
                }
            }
            // Thumb state follows bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (TMP_22 & 0b1u) << 5, 0xFF);
        }
    }
}
