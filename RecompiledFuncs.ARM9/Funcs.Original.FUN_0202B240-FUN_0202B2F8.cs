/*
 * Two routines drive guest ARM9 code against a shared register context (ctx), guest memory and the
 * global scheduler cycle counter, each written as a loop over numbered stages. Stages begin after
 * each call or at a branch target, so a pending resume key on entry can restart the body just
 * after the matching call site. FUN_0202B240 takes an object in R0 and two caller stack words,
 * fills a 24-byte stack buffer through FUN_02023F70, may replace the object's +48 pointer, and
 * copies ten bits of the object's +24 word into the halfword at offset 6 of the +48 object.
 * FUN_0202B2F8 looks up a record through the object's +120 field, fills offsets 152 to 172, and
 * scans the record's bytes for a maximum. Both end by popping their saved registers and return
 * address, then either return, loop back to a stage, throw, or hand off through IndirectJump and
 * TailJump.
 */
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes the object in R0 and two words from the caller's stack. For the whole body it
            /// keeps the object in R5, the first call's result in R4 and the stack buffer pointer
            /// in R6, because later stages still read them after the calls have overwritten R0 to
            /// R3.
            /// </summary>
            public static void FUN_0202B240(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(33731136u);
                // Bit 0 is cleared so this value can be compared with the popped return address,
                // which is also masked before the comparison at the end.
                uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
                int stage = 0;
                // Each key is the value a call site passes to PushActiveCall, or the stage 5
                // branch target, and selects the stage that follows it. If no key matches, stage
                // stays 0 and the body runs from the top.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33731154u)) {
                        stage = 1;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33731162u)) {
                        stage = 2;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33731174u)) {
                        stage = 3;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33731182u)) {
                        stage = 4;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33731184u)) {
                        stage = 5;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33731196u)) {
                        stage = 6;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33731312u)) {
                        stage = 7;
                    }
                }
                // The loop exists only so the exit code can continue into stage 5 when the popped
                // return address points there; every other path ends in a return or a throw.
                while (true) {
                    if (stage == 0) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731136u, 9, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33731136u);
                        // Pending scheduler events are serviced only here, once per entry at stage
                        // 0, after this block's fetch cost has been added.
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33731136u);
                        }
                        // The five registers go to ascending addresses below SP, the same order
                        // the exit code reads them back from popBase. The 28 bytes reserved next
                        // bring the frame to 48 bytes.
                        uint sp = ctx.R13;
                        uint frame = sp - 20u;
                        NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 5, true);
                        ctx.R13 = sp - 20u;
                        ctx.R13 = ctx.R13 - 28u;
                        ctx.R5 = ctx.R0;
                        // SP+48 is the first word above the 48 bytes reserved here, so this reads
                        // the caller's first stack word and stores it at SP+0, below the 24-byte
                        // buffer at SP+4..SP+27.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48u);
                        ctx.R6 = ctx.R13 + 4u;
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                        // Adding zero copies R6 into R0 while updating N and Z; C and V always
                        // come out clear, because sum equals lhs.
                        uint lhs = ctx.R6;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R0 = sum;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33701744u, true);
                        // The link value is this call site's key with bit 0 set. The same key goes
                        // to PushActiveCall, TakePendingResume and TryResumeAt.
                        ctx.R14 = 33731155u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(33731154u);
                        Funcs.FUN_02023F70(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        // When an unwind is in progress and TryResumeAt does not stop it at this
                        // call site, the routine returns at once. The exit code is skipped, so the
                        // saved registers are not restored here.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33731154u)) {
                            return;
                        }
                        stage = 1;
                    }
                    if (stage == 1) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731136u, 4, true);
                        // The first call's result is parked in R4 until the final call in stage 6,
                        // which passes it back in R1.
                        uint lhs = ctx.R0;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R4 = sum;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 48u);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33725264u, true);
                        ctx.R14 = 33731163u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(33731162u);
                        Funcs.FUN_02029B50(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33731162u)) {
                            return;
                        }
                        stage = 2;
                    }
                    if (stage == 2) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731136u, 3, true);
                        // SP+8 is offset 4 of the buffer FUN_02023F70 was given. It is compared
                        // unsigned with FUN_02029B50's result.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                        uint lhs = ctx.R0;
                        uint rhs = ctx.R1;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        // C is set when R0 >= R1 unsigned. For example, R0 = 10 and R1 = 8 goes
                        // straight to stage 5 and keeps the +48 pointer, while R0 = 3 runs stages
                        // 3 and 4 first.
                        if (ctx.C) {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33731184u, true);
                            stage = 5;
                        } else {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731168u, 3, true);
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 48u);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33699428u, true);
                            ctx.R14 = 33731175u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(33731174u);
                            Funcs.FUN_02023664(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33731174u)) {
                                return;
                            }
                            stage = 3;
                        }
                    }
                    if (stage == 3) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731168u, 4, true);
                        // SP+52 is the caller's second stack word. It is passed with the buffer
                        // pointer to FUN_0202A110.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
                        uint lhs = ctx.R6;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R0 = sum;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33726736u, true);
                        ctx.R14 = 33731183u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(33731182u);
                        Funcs.FUN_0202A110(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33731182u)) {
                            return;
                        }
                        stage = 4;
                    }
                    if (stage == 4) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731168u, 1, true);
                        // The result replaces the object's +48 word. Stage 6 rereads +48, so it
                        // works on this new value.
                        NTRModern.ARM9.Memory.Write32(ctx.R5 + 48u, ctx.R0);
                        stage = 5;
                    }
                    if (stage == 5) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731168u, 6, true);
                        // FUN_01FF9A60 receives the buffer pointer in R0, the object's +24 address
                        // in R1 and 24 in R2, the buffer's size. The N and Z flags come from the
                        // constant 24, and C and V from the address add.
                        ctx.R1 = ctx.R5;
                        ctx.R0 = ctx.R13 + 4u;
                        uint lhs = ctx.R1;
                        uint rhs = 24u;
                        uint sum = lhs + rhs;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R1 = sum;
                        uint length = 24u;
                        ctx.N = (int)length < 0;
                        ctx.Z = length == 0u;
                        ctx.R2 = length;
                        NTRModern.ARM9.Scheduler.Cycles += 2L;
                        ctx.R14 = 33731197u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(33731196u);
                        Funcs.FUN_01FF9A60(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33731196u)) {
                            return;
                        }
                        stage = 6;
                    }
                    if (stage == 6) {
                        // The fetch cost of the whole straight run up to the final call is charged
                        // once, before any of it runs.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731168u, 2, true)
                            + LibRecomp.ARM9.CPUTiming.FetchCycles(33731200u, 16, true)
                            + LibRecomp.ARM9.CPUTiming.FetchCycles(33731232u, 16, true)
                            + LibRecomp.ARM9.CPUTiming.FetchCycles(33731264u, 16, true)
                            + LibRecomp.ARM9.CPUTiming.FetchCycles(33731296u, 8, true);
                        // Bits 0-2 of the object's +24 word replace bits 0-2 of the halfword at
                        // offset 6 of the +48 object. For example, a word of 0x2D gives 5, and a
                        // halfword of 0x00F8 becomes 0x00FD. The shift pair 16/16 leaves the value
                        // unchanged.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 48u);
                        ctx.R2 = 7u;
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 6u);
                        ctx.R0 = ctx.R0 & ~ctx.R2;
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24u);
                        ctx.R2 = ctx.R2 << 29;
                        ctx.R2 = ctx.R2 >> 29;
                        ctx.R2 = ctx.R2 << 16;
                        ctx.R3 = ctx.R2 >> 16;
                        ctx.R2 = 7u;
                        ctx.R2 = ctx.R2 & ctx.R3;
                        ctx.R0 = ctx.R0 | ctx.R2;
                        NTRModern.ARM9.Memory.Write16(ctx.R1 + 6u, (ushort)ctx.R0);
                        // The pointer is reloaded before each field. Here bits 3-5 of the +24 word
                        // are moved down to bits 0-2 by shifting 26 then 29, then back up by
                        // shifting 29 then 26, and replace bits 3-5, the ones cleared by the mask
                        // 56.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 48u);
                        ctx.R2 = 56u;
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 6u);
                        // This charges the cost of fetching the 32-bit mask constant used next.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33731316u);
                        // This mask clears bits 6-8 for the third field. It is then reused, minus
                        // 64, to clear bit 9 for the fourth.
                        ctx.R3 = 0xFFFFFE3Fu;
                        ctx.R0 = ctx.R0 & ~ctx.R2;
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24u);
                        ctx.R2 = ctx.R2 << 26;
                        ctx.R2 = ctx.R2 >> 29;
                        ctx.R2 = ctx.R2 << 16;
                        ctx.R2 = ctx.R2 >> 16;
                        ctx.R2 = ctx.R2 << 29;
                        ctx.R2 = ctx.R2 >> 26;
                        ctx.R0 = ctx.R0 | ctx.R2;
                        NTRModern.ARM9.Memory.Write16(ctx.R1 + 6u, (ushort)ctx.R0);
                        // This is the third field: bits 6-8 of the +24 word replace bits 6-8 of
                        // the halfword.
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24u);
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 48u);
                        ctx.R2 = ctx.R2 << 23;
                        ctx.R2 = ctx.R2 >> 29;
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 6u);
                        ctx.R2 = ctx.R2 << 16;
                        ctx.R2 = ctx.R2 >> 16;
                        ctx.R2 = ctx.R2 << 29;
                        ctx.R0 = ctx.R0 & ctx.R3;
                        ctx.R2 = ctx.R2 >> 23;
                        ctx.R0 = ctx.R0 | ctx.R2;
                        NTRModern.ARM9.Memory.Write16(ctx.R1 + 6u, (ushort)ctx.R0);
                        // This is the fourth field: bit 9 alone. R3 becomes 0xFFFFFE3F - 64 =
                        // 0xFFFFFDFF, which clears only bit 9 before the new bit is ORed in.
                        // Fields one to four together copy bits 0-9.
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24u);
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 48u);
                        ctx.R2 = ctx.R2 << 22;
                        ctx.R2 = ctx.R2 >> 31;
                        ctx.R2 = ctx.R2 << 16;
                        ctx.R2 = ctx.R2 >> 16;
                        ctx.R2 = ctx.R2 << 31;
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 6u);
                        ctx.R3 = ctx.R3 - 64u;
                        ctx.R2 = ctx.R2 >> 22;
                        ctx.R0 = ctx.R0 & ctx.R3;
                        ctx.R0 = ctx.R0 | ctx.R2;
                        NTRModern.ARM9.Memory.Write16(ctx.R1 + 6u, (ushort)ctx.R0);
                        // The arguments are the +48 pointer in R0, the first call's result in R1,
                        // 1 in R2, and the buffer word at offset 4 in R3.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 48u);
                        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                        uint lhs = ctx.R4;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R1 = sum;
                        uint one = 1u;
                        ctx.N = (int)one < 0;
                        ctx.Z = one == 0u;
                        ctx.R2 = one;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33725412u, true);
                        ctx.R14 = 33731313u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(33731312u);
                        Funcs.FUN_02029BE4(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33731312u)) {
                            return;
                        }
                        stage = 7;
                    }
                    // This exit code is shared by every path, including a resume taken at stage 7.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33731296u, 2, true);
                    // Releasing the 28 local bytes first puts SP on the saved R3 slot, so popBase
                    // lines up with the push order.
                    ctx.R13 = ctx.R13 + 28u;
                    uint popBase = ctx.R13;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 8u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 12u);
                    uint target = NTRModern.ARM9.Memory.Read32(popBase + 16u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 5, false);
                    ctx.R13 = popBase + 20u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    uint targetAddress = target & 0xFFFFFFFEu;
                    // When the popped address differs from the caller's R14, it is either this
                    // routine's stage 5 address, which resumes the loop, an address inside the
                    // routine, which throws, or anything else, which is passed to IndirectJump
                    // then TailJump.
                    if (targetAddress != returnTarget) {
                        if (targetAddress == 33731184u) {
                            stage = 5;
                            continue;
                        }
                        // The unsigned subtraction turns this into a range test. A target of
                        // 33731138 gives 0 and throws, while one below 33731138 wraps to a huge
                        // value and falls through. The range ends at 33731320, the value
                        // FUN_0202B2F8 passes to NoteEntry.
                        if (targetAddress - 33731138u < 182u) {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202B240", 33731314u, target);
                        }
                        uint link = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnTarget);
                    }
                    // Bit 5 of CPSR is set from bit 0 of the return address and cleared otherwise;
                    // the other bits are kept.
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
                    return;
                }
            }

            /// <summary>
            /// Takes the object in R0 and keeps it in R5. R4 holds the running maximum, R6 the
            /// record pointer, and R1, R2 and R3 the loop's base, index and count.
            /// </summary>
            public static void FUN_0202B2F8(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(33731320u);
                uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
                int stage = 0;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33731332u)) {
                        stage = 1;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33731338u)) {
                        stage = 2;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33731344u)) {
                        stage = 3;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33731372u)) {
                        stage = 4;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33731420u)) {
                        stage = 5;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33731430u)) {
                        stage = 6;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33731432u)) {
                        stage = 7;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33731448u)) {
                        stage = 8;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33731474u)) {
                        stage = 9;
                    }
                }
                while (true) {
                    if (stage == 0) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731296u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33731328u, 2, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33731320u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33731320u);
                        }
                        // Six words are saved with no extra locals, so SP+0 is the saved R2 slot.
                        // Writing R4 (0) there at the next step means R2 is popped as 0, unless a
                        // callee changes that word.
                        uint sp = ctx.R13;
                        uint frame = sp - 24u;
                        NTRModern.ARM9.Memory.Write32(frame, ctx.R2);
                        NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(frame + 20u, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = sp - 24u;
                        // R4 is the running maximum for the stage 5 loop and starts at 0. It is
                        // also the zero stored at SP+0.
                        ctx.R4 = 0u;
                        uint lhs = ctx.R0;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R5 = sum;
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33731480u, true);
                        ctx.R14 = 33731333u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(33731332u);
                        Funcs.FUN_0202B398(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33731332u)) {
                            return;
                        }
                        stage = 1;
                    }
                    if (stage == 1) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731328u, 3, true);
                        // FUN_0202B44C is called twice with the same +120 word. R0 is reloaded
                        // before the second call, so only the second result reaches stage 3.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 120u);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33731660u, true);
                        ctx.R14 = 33731339u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(33731338u);
                        Funcs.FUN_0202B44C(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33731338u)) {
                            return;
                        }
                        stage = 2;
                    }
                    if (stage == 2) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731328u, 3, true);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 120u);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33731660u, true);
                        ctx.R14 = 33731345u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(33731344u);
                        Funcs.FUN_0202B44C(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33731344u)) {
                            return;
                        }
                        stage = 3;
                    }
                    if (stage == 3) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731328u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33731360u, 6, true);
                        // The result is scaled by 4 to index a word table at a fixed address. The
                        // word found there is the record pointer kept in R6.
                        ctx.R1 = ctx.R0 << 2;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33731476u);
                        ctx.R0 = 34581924u;
                        ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
                        ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R6);
                        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R6 + 1u);
                        ctx.R2 = ctx.R1;
                        // The product of the record's first two bytes is stored at +152. For
                        // example, bytes 4 and 3 give 12.
                        uint product = ctx.R0 * ctx.R2;
                        ctx.R2 = product;
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 152u;
                        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R2);
                        // R0 becomes the product times 64, negated. For example, 12 gives 768 and
                        // then 0xFFFFFD00 (-768), which is the argument to FUN_02026998.
                        ctx.R0 = ctx.R2 << 6;
                        uint subtrahend = ctx.R0;
                        uint minuend = 0u;
                        uint negated = minuend - subtrahend;
                        ctx.N = (int)negated < 0;
                        ctx.Z = negated == 0u;
                        ctx.C = minuend >= subtrahend;
                        ctx.V = (int)((minuend ^ subtrahend) & (minuend ^ negated)) < 0;
                        ctx.R0 = negated;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536u, true);
                        ctx.R14 = 33731373u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(33731372u);
                        Funcs.FUN_02026998(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33731372u)) {
                            return;
                        }
                        stage = 4;
                    }
                    if (stage == 4) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731360u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33731392u, 14, true);
                        ctx.R1 = ctx.R5;
                        // The call's result goes to +164. The halfwords at +16 and +18 of the +120
                        // object go to +156 and +160, the record pointer to +168, and the record
                        // pointer plus 2 to +172.
                        ctx.R1 = ctx.R1 + 164u;
                        NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 120u);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + 16u);
                        ctx.R0 = ctx.R0 + 156u;
                        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + 18u);
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 160u;
                        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 168u;
                        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R6);
                        ctx.R0 = ctx.R5;
                        // R1 = record + 2 also stays in R1 as the loop's base address, since
                        // nothing in stages 5 to 7 reassigns it.
                        ctx.R1 = ctx.R6 + 2u;
                        ctx.R0 = ctx.R0 + 172u;
                        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 152u;
                        // The loop starts with index R2 = 0 and count R3 = the product at +152.
                        ctx.R2 = 0u;
                        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        // Control enters at the test in stage 7, so a count of 0 runs no
                        // iterations and leaves R4 at 0.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33731432u, true);
                        stage = 7;
                    }
                    if (stage == 5) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731392u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33731424u, 2, true);
                        // Events are checked at the loop head, so they are serviced on every
                        // iteration.
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33731420u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33731420u);
                        }
                        // Entries are 4 bytes apart, and only their first byte is read, at record
                        // + 2 + index*4. For example, index 2 reads record + 10.
                        ctx.R0 = ctx.R2 << 2;
                        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                        uint value = ctx.R0;
                        uint best = ctx.R4;
                        uint delta = value - best;
                        ctx.N = (int)delta < 0;
                        ctx.Z = delta == 0u;
                        ctx.V = (int)((value ^ best) & (value ^ delta)) < 0;
                        // Z or N != V means value <= best as signed numbers, so R4 keeps the
                        // larger value. For example, bytes 5, 9 and 2 leave R4 = 9, and an equal
                        // byte changes nothing.
                        if (ctx.Z || ctx.N != ctx.V) {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33731430u, true);
                        } else {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731424u, 1, true);
                            ctx.R4 = ctx.R0;
                        }
                        stage = 6;
                    }
                    if (stage == 6) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731424u, 1, true);
                        ctx.R2 = ctx.R2 + 1u;
                        stage = 7;
                    }
                    if (stage == 7) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731424u, 2, true);
                        // N != V means index < count, signed. With count 3, indices 0, 1 and 2
                        // loop, and 3 falls through. C and Z are not updated here.
                        uint index = ctx.R2;
                        uint count = ctx.R3;
                        uint diff = index - count;
                        ctx.N = (int)diff < 0;
                        ctx.V = (int)((index ^ count) & (index ^ diff)) < 0;
                        if (ctx.N != ctx.V) {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33731420u, true);
                            stage = 5;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731424u, 6, true);
                        // The arguments are the +160 word in R0 (the +18 halfword stored in stage
                        // 4) and the maximum plus one in R1. For example, a maximum of 9 passes
                        // 10.
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 160u;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        uint lhs = ctx.R4;
                        uint rhs = 1u;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R1 = sum;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248u, false);
                        ctx.R14 = 33731449u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(33731448u);
                        Funcs.FUN_020185E8(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33731448u)) {
                            return;
                        }
                        stage = 8;
                    }
                    if (stage == 8) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33731424u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33731456u, 9, true);
                        // The result overwrites +160, and the +152 count is multiplied by 4. For
                        // example, 12 becomes 48. The routine then calls FUN_0202B470 with the
                        // object.
                        ctx.R1 = ctx.R5;
                        ctx.R1 = ctx.R1 + 160u;
                        NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 152u;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        ctx.R1 = ctx.R0 << 2;
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 152u;
                        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                        uint lhs = ctx.R5;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R0 = sum;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33731696u, true);
                        ctx.R14 = 33731475u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(33731474u);
                        Funcs.FUN_0202B470(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33731474u)) {
                            return;
                        }
                        stage = 9;
                    }
                    // With no locals reserved, popBase is SP itself, and the six words come back
                    // in push order. R2 gets the 0 written over its slot.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33731456u, 1, true);
                    uint popBase = ctx.R13;
                    ctx.R2 = NTRModern.ARM9.Memory.Read32(popBase);
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 8u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 12u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 16u);
                    uint target = NTRModern.ARM9.Memory.Read32(popBase + 20u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 6, false);
                    ctx.R13 = popBase + 24u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    uint targetAddress = target & 0xFFFFFFFEu;
                    // Popped addresses at the loop head, the increment or the test resume stages
                    // 5, 6 or 7. This keeps R1, R2 and R3 as they were popped.
                    if (targetAddress != returnTarget) {
                        if (targetAddress == 33731420u) {
                            stage = 5;
                            continue;
                        }
                        if (targetAddress == 33731430u) {
                            stage = 6;
                            continue;
                        }
                        if (targetAddress == 33731432u) {
                            stage = 7;
                            continue;
                        }
                        // This is the same unsigned range test as in FUN_0202B240. Targets from
                        // 33731322 up to 33731479 that are not loop stages throw; all others go to
                        // IndirectJump and TailJump.
                        if (targetAddress - 33731322u < 158u) {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202B2F8", 33731474u, target);
                        }
                        uint link = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnTarget);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
                    return;
                }
            }
        }
    }
}
