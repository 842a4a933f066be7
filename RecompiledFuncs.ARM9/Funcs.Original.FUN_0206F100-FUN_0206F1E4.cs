/*
 * Models a run of ARM9 routines on the shared RecompContext registers and flags, NTRModern memory
 * and the Scheduler cycle counter, each method charging cycles per block and calling HandleEvents
 * whenever Cycles reaches NextEvent. Four short methods subtract 36 from R0 and pass control to a
 * fixed odd address. FUN_0206F170 folds a zero-terminated byte string into a 32-bit value through
 * a word table. FUN_0206F19C and FUN_0206F1E4 set up and take down a structure at R0; both store
 * the same constant in its first word and work on the word at offset 4 and the block at offset 8.
 * Methods with nested calls use pending-resume addresses so that re-entry after an unwind skips
 * finished work, and every exit pops a target that either matches the caller's R14 and returns, or
 * is jumped to through IndirectJump and TailJump.
 */
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Net effect: R0 becomes R0 - 36 with N, Z, C and V set from that addition, R2 is left
            /// as it came in, R12 ends holding the incoming R2, and control goes to 33999617 unless
            /// that equals the caller's return address. SP ends where it started, since each push
            /// at SP-4 is matched by a pop.
            /// </summary>
            public static void FUN_0206F100(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34009344u);
                // Bit 0 of R14 is cleared so the comparison with popped targets ignores the state
                // bit; the unmasked R14 is still used for the CPSR at the end.
                uint returnAddress = ctx.R14 & 4294967294u;
                // Block cost is charged before the event check, so HandleEvents sees this block's
                // cycles already counted.
                NTRModern.ARM9.Scheduler.Cycles += 2L + LibRecomp.ARM9.CPUTiming.FetchCycles(34009344u, 9, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34009344u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34009344u);
                }
                // R2 is stored below SP so it can serve as scratch for the constant; the pop
                // further down restores it.
                uint pushBase = ctx.R13;
                NTRModern.ARM9.Memory.Write32(pushBase - 4u, ctx.R2);
                ctx.R13 = pushBase - 4u;
                // Charges a word read at this address; the loaded value itself appears as the
                // constant on the next line.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34009364u);
                // As a signed 32-bit value this is -36, so the unsigned add below subtracts 36
                // from R0 modulo 2^32.
                ctx.R2 = 4294967260u;
                uint addend = ctx.R2;
                uint operand = ctx.R0;
                uint sum = addend + operand;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                // C is set when the addition wraps past 2^32, which with an addend of -36 happens
                // whenever R0 is at least 36; e.g. R0 = 100 gives 64 with C = 1, while R0 = 10
                // gives 4294967270 with C = 0 and N = 1.
                ctx.C = sum < addend;
                // V is set only when both inputs share a sign that the sum does not; with -36 as
                // addend that needs R0 near the most negative signed value.
                ctx.V = (int)((addend ^ sum) & (operand ^ sum)) < 0;
                ctx.R0 = sum;
                uint popBase = ctx.R13;
                uint popAddress = popBase;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(popAddress);
                ctx.R13 = popBase + 4u;
                // R12 takes the restored R2 so the following push of the jump constant can reuse
                // R2 and then put the old value back.
                ctx.R12 = ctx.R2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34009368u);
                ctx.R2 = 33999617u;
                // The constant is pushed and at once popped as the target, with R2 restored from
                // R12 in between, so target always equals the constant just loaded and SP is
                // unchanged.
                uint targetPushBase = ctx.R13;
                NTRModern.ARM9.Memory.Write32(targetPushBase - 4u, ctx.R2);
                ctx.R13 = targetPushBase - 4u;
                ctx.R2 = ctx.R12;
                uint targetPopBase = ctx.R13;
                uint target = NTRModern.ARM9.Memory.Read32(targetPopBase);
                ctx.R13 = targetPopBase + 4u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // A popped target equal to the caller's return address is treated as a plain
                // return and skips the jump.
                if ((target & 4294967294u) != returnAddress) {
                    // Rejects a target from 34009346 up to, but not including, 34009372, the value
                    // the next method passes to NoteEntry; this method cannot continue at such an
                    // address, so JumpError is thrown.
                    if ((target & 4294967294u) - 34009346u < 26u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206F100", 34009360u, target);
                    }
                    // R14 is captured before IndirectJump runs the target, and that captured value
                    // is what TailJump receives together with returnAddress.
                    uint linkRegister = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
                }
                // Clears CPSR bit 5, the ARM T bit, and sets it from bit 0 of R14; 4294967263 is
                // all ones except bit 5.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Same sequence as FUN_0206F100: R0 drops by 36 with flags set, R2 is preserved, R12
            /// gets the incoming R2, and control goes to 33999613.
            /// </summary>
            public static void FUN_0206F11C(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34009372u);
                uint returnAddress = ctx.R14 & 4294967294u;
                // The fetch charge is split into two calls, 2 units at 34009344 and 7 at 34009376,
                // plus the fixed 2.
                NTRModern.ARM9.Scheduler.Cycles += 2L + LibRecomp.ARM9.CPUTiming.FetchCycles(34009344u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34009376u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34009372u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34009372u);
                }
                uint pushBase = ctx.R13;
                NTRModern.ARM9.Memory.Write32(pushBase - 4u, ctx.R2);
                ctx.R13 = pushBase - 4u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34009392u);
                ctx.R2 = 4294967260u;
                uint addend = ctx.R2;
                uint operand = ctx.R0;
                uint sum = addend + operand;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < addend;
                ctx.V = (int)((addend ^ sum) & (operand ^ sum)) < 0;
                ctx.R0 = sum;
                uint popBase = ctx.R13;
                uint popAddress = popBase;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(popAddress);
                ctx.R13 = popBase + 4u;
                ctx.R12 = ctx.R2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34009396u);
                ctx.R2 = 33999613u;
                uint targetPushBase = ctx.R13;
                NTRModern.ARM9.Memory.Write32(targetPushBase - 4u, ctx.R2);
                ctx.R13 = targetPushBase - 4u;
                ctx.R2 = ctx.R12;
                uint targetPopBase = ctx.R13;
                uint target = NTRModern.ARM9.Memory.Read32(targetPopBase);
                ctx.R13 = targetPopBase + 4u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & 4294967294u) != returnAddress) {
                    // The rejected span here runs from 34009374 up to 34009400, the next method's
                    // entry value.
                    if ((target & 4294967294u) - 34009374u < 26u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206F11C", 34009388u, target);
                    }
                    uint linkRegister = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Same shape as FUN_0206F100, with 33999545 as the final target and its own span of
            /// 34009402 up to 34009428 rejected as a jump target.
            /// </summary>
            public static void FUN_0206F138(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34009400u);
                uint returnAddress = ctx.R14 & 4294967294u;
                NTRModern.ARM9.Scheduler.Cycles += 2L + LibRecomp.ARM9.CPUTiming.FetchCycles(34009376u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34009408u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34009400u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34009400u);
                }
                uint pushBase = ctx.R13;
                NTRModern.ARM9.Memory.Write32(pushBase - 4u, ctx.R2);
                ctx.R13 = pushBase - 4u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34009420u);
                ctx.R2 = 4294967260u;
                uint addend = ctx.R2;
                uint operand = ctx.R0;
                uint sum = addend + operand;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < addend;
                ctx.V = (int)((addend ^ sum) & (operand ^ sum)) < 0;
                ctx.R0 = sum;
                uint popBase = ctx.R13;
                uint popAddress = popBase;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(popAddress);
                ctx.R13 = popBase + 4u;
                ctx.R12 = ctx.R2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34009424u);
                ctx.R2 = 33999545u;
                uint targetPushBase = ctx.R13;
                NTRModern.ARM9.Memory.Write32(targetPushBase - 4u, ctx.R2);
                ctx.R13 = targetPushBase - 4u;
                ctx.R2 = ctx.R12;
                uint targetPopBase = ctx.R13;
                uint target = NTRModern.ARM9.Memory.Read32(targetPopBase);
                ctx.R13 = targetPopBase + 4u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & 4294967294u) != returnAddress) {
                    if ((target & 4294967294u) - 34009402u < 26u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206F138", 34009416u, target);
                    }
                    uint linkRegister = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Same shape again, ending at 33999453; targets from 34009430 up to 34009456 throw.
            /// </summary>
            public static void FUN_0206F154(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34009428u);
                uint returnAddress = ctx.R14 & 4294967294u;
                NTRModern.ARM9.Scheduler.Cycles += 2L + LibRecomp.ARM9.CPUTiming.FetchCycles(34009408u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34009440u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34009428u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34009428u);
                }
                uint pushBase = ctx.R13;
                NTRModern.ARM9.Memory.Write32(pushBase - 4u, ctx.R2);
                ctx.R13 = pushBase - 4u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34009448u);
                ctx.R2 = 4294967260u;
                uint addend = ctx.R2;
                uint operand = ctx.R0;
                uint sum = addend + operand;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < addend;
                ctx.V = (int)((addend ^ sum) & (operand ^ sum)) < 0;
                ctx.R0 = sum;
                uint popBase = ctx.R13;
                uint popAddress = popBase;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(popAddress);
                ctx.R13 = popBase + 4u;
                ctx.R12 = ctx.R2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34009452u);
                ctx.R2 = 33999453u;
                uint targetPushBase = ctx.R13;
                NTRModern.ARM9.Memory.Write32(targetPushBase - 4u, ctx.R2);
                ctx.R13 = targetPushBase - 4u;
                ctx.R2 = ctx.R12;
                uint targetPopBase = ctx.R13;
                uint target = NTRModern.ARM9.Memory.Read32(targetPopBase);
                ctx.R13 = targetPopBase + 4u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & 4294967294u) != returnAddress) {
                    if ((target & 4294967294u) - 34009430u < 26u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206F154", 34009444u, target);
                    }
                    uint linkRegister = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Computes a 32-bit value over the zero-terminated bytes starting at R0 and returns it
            /// in R0 with N and Z set from it. R1 starts at all ones; each non-zero byte b turns it
            /// into T[(R1 ^ b) &amp; 0xFF] ^ (R1 &gt;&gt; 8), where T is the word table at
            /// 34491752, and the result is ~R1. R1, R2 and R3 are left changed; R4 is restored from
            /// the stack.
            /// </summary>
            public static void FUN_0206F170(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34009456u);
                uint returnAddress = ctx.R14 & 4294967294u;
                bool resumeAtUpdate = false;
                bool resumeAtLoad = false;
                // A pending resume at 34009466 enters at the table update and one at 34009478 at
                // the byte load; either skips the prologue, so the eight-byte frame and the
                // registers the loop uses must already be in place.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34009466u)) {
                        resumeAtUpdate = true;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34009478u)) {
                        resumeAtLoad = true;
                    }
                }
                // Prologue: saves R4 and R14 in an eight-byte frame, sets R1 to all ones and R2 to
                // the table base, then charges the jump to the byte-load block.
                if (!resumeAtUpdate && !resumeAtLoad) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009440u, 5, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34009456u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34009456u);
                    }
                    uint stackBase = ctx.R13;
                    uint saveAddress = stackBase - 8u;
                    NTRModern.ARM9.Memory.Write32(saveAddress, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(saveAddress + 4u, ctx.R14);
                    // The SequentialSaving amount for the two consecutive words is taken back off
                    // Cycles.
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveAddress, 2, true);
                    ctx.R13 = stackBase - 8u;
                    ctx.R1 = 0u;
                    // Complementing zero makes R1 0xFFFFFFFF, which the final complement turns
                    // back into 0 for an empty string.
                    ctx.R1 = ~ctx.R1;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34009496u);
                    ctx.R2 = 34491752u;
                    // Control starts at the byte load, not the update, so runUpdate is false
                    // unless resuming at 34009466.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009478u, true);
                }
                // The update block runs only after a non-zero byte has been loaded, and then falls
                // into the next load.
                bool runUpdate = resumeAtUpdate;
                while (true) {
                    if (runUpdate) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009440u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34009472u, 3, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34009466u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34009466u);
                        }
                        // R3 keeps the old R1 shifted right 8 for the XOR after the table read.
                        ctx.R3 = ctx.R1 >> 8;
                        ctx.R1 = ctx.R1 ^ ctx.R4;
                        // Shifting left 24 then right 22 keeps the low 8 bits of R1 ^ R4 and
                        // multiplies them by 4, giving a byte offset to one table word; e.g.
                        // 0x12345678 gives 0x78 * 4 = 480.
                        ctx.R1 = ctx.R1 << 24;
                        ctx.R1 = ctx.R1 >> 22;
                        // Loads.Word reads the table entry at R2 plus that offset.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R1);
                        ctx.R1 = ctx.R1 ^ ctx.R3;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009472u, 4, true);
                    // Read8 brings one byte into R4 and R0 advances past it, including past the
                    // terminating zero.
                    ctx.R4 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                    ctx.R0 = ctx.R0 + 1u;
                    uint current = ctx.R4;
                    uint zero = 0u;
                    uint difference = current - zero;
                    ctx.Z = difference == 0u;
                    // Comparing with zero always sets C and clears V; only Z decides the branch.
                    ctx.C = current >= zero;
                    ctx.V = (int)((current ^ zero) & (current ^ difference)) < 0;
                    // A non-zero byte loops to the update block; a zero ends the scan.
                    if (!ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009466u, true);
                        runUpdate = true;
                        continue;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34009472u, 4, true);
                    ctx.R0 = 0u;
                    // R0 = 0xFFFFFFFF, so the XOR below yields ~R1; e.g. for an empty string R1 is
                    // still all ones and the result is 0 with Z set.
                    ctx.R0 = ~ctx.R0;
                    uint result = ctx.R0 ^ ctx.R1;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.R0 = result;
                    uint popBase = ctx.R13;
                    uint popAddress = popBase;
                    // Restores R4 and pops the saved return word as the target, releasing the
                    // eight-byte frame.
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress);
                    uint target = NTRModern.ARM9.Memory.Read32(popAddress + 4u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 2, false);
                    ctx.R13 = popBase + 8u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    // Matching the caller's return address means a normal return.
                    if ((target & 4294967294u) == returnAddress) {
                        break;
                    }
                    uint destination = target & 4294967294u;
                    // Targets equal to the update or load block continue the loop there instead of
                    // leaving the method.
                    if (destination == 34009466u) {
                        runUpdate = true;
                        continue;
                    }
                    if (destination == 34009478u) {
                        runUpdate = false;
                        continue;
                    }
                    // Other targets from 34009458 up to 34009500, the next entry value, throw,
                    // since only the two blocks above can be continued.
                    if ((target & 4294967294u) - 34009458u < 42u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206F170", 34009492u, target);
                    }
                    uint linkRegister = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
                    // After the tail jump the loop ends and the CPSR update below runs.
                    break;
                }
                // The T bit follows bit 0 of R14, as in the short methods above.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Initialises the structure whose address arrives in R0 and returns that same address
            /// in R0: the first word gets 34611180, R0 + 8 is passed to FUN_0202DFB8, and then the
            /// word at offset 4 and the seven words at offsets 168 through 192 are set to zero. R4
            /// holds the structure address across the call and is restored before return.
            /// </summary>
            public static void FUN_0206F19C(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34009500u);
                uint returnAddress = ctx.R14 & 4294967294u;
                uint stackBase, saveAddress, objectAddress, offset, sum;
                // TakePendingResume is consulted only when a resume is pending; a successful take
                // at 34009516 skips the prologue and the call and continues at the clearing stage,
                // which relies on R4 already holding the structure address.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34009516u)) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009472u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34009504u, 6, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34009500u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34009500u);
                    }
                    stackBase = ctx.R13;
                    saveAddress = stackBase - 8u;
                    NTRModern.ARM9.Memory.Write32(saveAddress, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(saveAddress + 4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveAddress, 2, true);
                    ctx.R13 = stackBase - 8u;
                    ctx.R4 = ctx.R0;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34009568u);
                    ctx.R0 = 34611180u;
                    // The first word is written before the nested call, so FUN_0202DFB8 runs with
                    // it already set.
                    NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                    ctx.R0 = ctx.R4;
                    objectAddress = ctx.R0;
                    offset = 8u;
                    sum = objectAddress + offset;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < objectAddress;
                    // Flags reflect R0 + 8; the call below receives that address as R0.
                    ctx.V = (int)((objectAddress ^ sum) & (offset ^ sum)) < 0;
                    ctx.R0 = sum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33742776u, true);
                    // R14 is set to 34009517, the resume address 34009516 with bit 0 set, as the
                    // return address seen by the callee.
                    ctx.R14 = 34009517u;
                    // The active-call record brackets the call and uses the same 34009516 that
                    // TakePendingResume checks at the top.
                    LibRecomp.ARM9.Recomp.PushActiveCall(34009516u);
                    Funcs.FUN_0202DFB8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // If the callee is unwinding and this method cannot resume at 34009516, it
                    // returns at once without running the epilogue, leaving its frame on the
                    // stack.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009516u)) {
                        return;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34009504u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34009536u, 15, true);
                ctx.R1 = ctx.R4;
                ctx.R0 = 0u;
                // Each field is zeroed at R4 plus a fixed offset, rebuilding R1 from R4 every
                // time; 168 through 192 in steps of 4 covers seven words.
                ctx.R1 = ctx.R1 + 168u;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 172u;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 176u;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 180u;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 184u;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 188u;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 192u;
                // The word at offset 4 is cleared here too, between the offset-188 and offset-192
                // stores; FUN_0206F1E4 reads this same word and skips its first call when it is
                // zero.
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 4u, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                uint self = ctx.R4;
                uint zeroOffset = 0u;
                // Adding zero copies R4 into R0 as the return value and sets N and Z from it; C
                // and V always end clear.
                uint result = self + zeroOffset;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < self;
                ctx.V = (int)((self ^ result) & (zeroOffset ^ result)) < 0;
                ctx.R0 = result;
                uint popBase = ctx.R13;
                uint popAddress = popBase;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress);
                uint target = NTRModern.ARM9.Memory.Read32(popAddress + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 2, false);
                ctx.R13 = popBase + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & 4294967294u) != returnAddress) {
                    // Targets from 34009502 up to 34009572, the next entry value, throw JumpError.
                    if ((target & 4294967294u) - 34009502u < 70u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206F19C", 34009564u, target);
                    }
                    uint linkRegister = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
                }
                // Here the T bit comes from bit 0 of the popped target rather than from R14.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (target & 1u) << 5, 255);
            }
            /// <summary>
            /// Takes down the structure at R0 and returns its address in R0. It stores 34611180 in
            /// the first word; if the word at offset 4 is non-zero it passes that word in R0 to
            /// FUN_02026CE8 and then clears it, and in every path it then passes R0 + 8 to
            /// FUN_0202E040. A structure as FUN_0206F19C leaves it has zero at offset 4, so only
            /// the second call is made.
            /// </summary>
            public static void FUN_0206F1E4(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34009572u);
                uint returnAddress = ctx.R14 & 4294967294u;
                // resumePoint selects where execution starts: 0 runs the prologue, 1 follows the
                // first call, 2 makes the second call, and 3 follows the second call, going
                // straight to the epilogue.
                int resumePoint = 0;
                // The pending-resume addresses are tried in turn and the first successful take
                // wins; any resume skips the prologue, so R4 and the stack frame must already be
                // set up.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34009590u)) {
                        resumePoint = 1;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34009594u)) {
                        resumePoint = 2;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34009602u)) {
                        resumePoint = 3;
                    }
                }
                if (resumePoint == 0) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009568u, 7, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34009572u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34009572u);
                    }
                    uint stackBase = ctx.R13;
                    uint saveAddress = stackBase - 8u;
                    NTRModern.ARM9.Memory.Write32(saveAddress, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(saveAddress + 4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveAddress, 2, true);
                    ctx.R13 = stackBase - 8u;
                    ctx.R4 = ctx.R0;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34009608u);
                    ctx.R0 = 34611180u;
                    NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                    // Loads.Word reads the word at offset 4 into R0; it serves both as the zero
                    // test and as the argument to FUN_02026CE8.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
                    uint handle = ctx.R0;
                    uint zero = 0u;
                    uint difference = handle - zero;
                    ctx.N = (int)difference < 0;
                    ctx.Z = difference == 0u;
                    ctx.C = handle >= zero;
                    ctx.V = (int)((handle ^ zero) & (handle ^ difference)) < 0;
                    // Zero skips the first call and the clearing of offset 4, going straight to
                    // stage 2.
                    if (ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009594u, true);
                        resumePoint = 2;
                    } else {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009568u, 2, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713384u, true);
                        // The return address 34009591 is the resume address 34009590 with bit 0
                        // set.
                        ctx.R14 = 34009591u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34009590u);
                        Funcs.FUN_02026CE8(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        // An unwind that cannot resume here returns with the frame still on the
                        // stack; otherwise execution goes on to clear offset 4.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009590u)) {
                            return;
                        }
                        resumePoint = 1;
                    }
                }
                if (resumePoint == 1) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009568u, 2, true);
                    ctx.R0 = 0u;
                    // Offset 4 is cleared only after FUN_02026CE8 has been handed its old value.
                    NTRModern.ARM9.Memory.Write32(ctx.R4 + 4u, ctx.R0);
                    resumePoint = 2;
                }
                uint target;
                // The loop lets a popped target equal to the stage-2 block run the second call
                // again.
                while (true) {
                    if (resumePoint == 2) {
                        // Stage 2 passes R4 + 8 to FUN_0202E040 with return address 34009603,
                        // under resume address 34009602.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009568u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34009600u, 1, true);
                        ctx.R0 = ctx.R4;
                        uint objectAddress = ctx.R0;
                        uint offset = 8u;
                        uint sum = objectAddress + offset;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < objectAddress;
                        ctx.V = (int)((objectAddress ^ sum) & (offset ^ sum)) < 0;
                        ctx.R0 = sum;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33742912u, true);
                        ctx.R14 = 34009603u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34009602u);
                        Funcs.FUN_0202E040(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        // Same unwind rule as the first call; resuming at 34009602 sets
                        // resumePoint to 3, which skips this block and goes to the epilogue.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009602u)) {
                            return;
                        }
                    }
                    // Epilogue: returns R4 in R0 with C and V clear, restores R4 and pops the
                    // target.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34009600u, 2, true);
                    uint self = ctx.R4;
                    uint zeroOffset = 0u;
                    uint result = self + zeroOffset;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < self;
                    ctx.V = (int)((self ^ result) & (zeroOffset ^ result)) < 0;
                    ctx.R0 = result;
                    uint popBase = ctx.R13;
                    uint popAddress = popBase;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress);
                    target = NTRModern.ARM9.Memory.Read32(popAddress + 4u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 2, false);
                    ctx.R13 = popBase + 8u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    if ((target & 4294967294u) != returnAddress) {
                        // A target equal to the stage-2 block, 34009594, loops back to make the
                        // second call again.
                        if ((target & 4294967294u) == 34009594u) {
                            resumePoint = 2;
                            continue;
                        }
                        // Other targets from 34009574 up to 34009612 throw JumpError.
                        if ((target & 4294967294u) - 34009574u < 38u) {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206F1E4", 34009604u, target);
                        }
                        uint linkRegister = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
                    }
                    // Reached after a plain return or after the tail jump.
                    break;
                }
                // The T bit comes from bit 0 of the popped target; target is always assigned
                // inside the loop before this line.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (target & 1u) << 5, 255);
            }
        }
    }
}
