/*
 * Each routine works on ARM9 register state held in the shared RecompContext and on emulated
 * memory, and charges its instruction cost to Scheduler.Cycles, servicing due events at block
 * starts. FUN_0201F970, FUN_0201F980, FUN_0201F9A0, FUN_0201F9B4 and FUN_0201F9C8 each load a
 * record pointer from the word at R0 and skip their work when it is zero. FUN_0201F9B4 marks a
 * record with 1 at halfword offset 52 and R1 at offset 56. FUN_0201F9C8 marks it with 2 at 52, R1
 * at 56 and R2 at 58. FUN_0201F934 walks items from repeated FUN_0201AEF0 calls and counts those
 * matching exactly that state-2 layout. All routines return by checking the return target against
 * the caller's R14, captured on entry, and then set the Thumb bit from bit 0 of that target.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns in R0 how many items yielded by FUN_0201AEF0 hold 2 at halfword 52, the
            /// incoming R0 at halfword 56 and the incoming R1 at halfword 58. The iterator is
            /// called with R0 = 0x0211f014 and R1 = the previous item (0 for the first), and the
            /// walk ends when it returns 0. Example: with three items where only the second holds
            /// 2, R0 and R1 in those fields, the result is 1.
            /// </summary>
            public static void FUN_0201F934(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201f934);
                // Caller's return address with bit 0 cleared; a popped return target equal to it
                // means a plain return to the caller instead of a jump elsewhere.
                var catchReturnAddress_s1 = ctx.R14 & 0xFFFFFFFE;
                uint jumpTarget18;
                // When a resume is pending at one of the listed points, control goes straight to
                // that label, skipping the prologue and its cycle charge.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201f946)) goto label_0201f946;
                    if (Recomp.TakePendingResume(0x0201f94a)) goto label_0201f94a;
                    if (Recomp.TakePendingResume(0x0201f95e)) goto label_0201f95e;
                    if (Recomp.TakePendingResume(0x0201f964)) goto label_0201f964;
                    if (Recomp.TakePendingResume(0x0201f968)) goto label_0201f968;
                }
                // Fetch cycles for the entry block are added before it runs, so the event check
                // below sees the updated total.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f920, 6, true) + CPUTiming.FetchCycles(0x0201f940, 3, true);
                Recomp.NoteBlock(ctx, 0x0201f934);
                // Scheduled events are serviced at block boundaries once the cycle count reaches
                // the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201f934);
                // Pushes R3–R7 and R14 as a 24-byte frame, lowest register at the lowest address;
                // the epilogue reads them back from R13 in the same order.
                uint oldSP_f938_4 = ctx.R13;
                uint newSP_f938_4 = oldSP_f938_4 - 24;
                Memory.Write32(newSP_f938_4, ctx.R3);
                Memory.Write32(newSP_f938_4 + 4, ctx.R4);
                Memory.Write32(newSP_f938_4 + 8, ctx.R5);
                Memory.Write32(newSP_f938_4 + 12, ctx.R6);
                Memory.Write32(newSP_f938_4 + 16, ctx.R7);
                Memory.Write32(newSP_f938_4 + 20, ctx.R14);
                // Six sequential stores cost less than six separate ones, so a saving is taken
                // off; the epilogue does the same for its six loads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP_f938_4, 6, true);
                // R13 is lowered only after all six words are written below the old stack pointer.
                ctx.R13 = oldSP_f938_4 - 24;
                // Charges a word read at 0x0201f96c for loading the constant placed in R7.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201f96c);
                // R7 keeps the iterator's fixed first argument, and R5 and R6 keep the two values
                // to match, because R0 and R1 are overwritten by each call.
                ctx.R7 = 0x0211f014;
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                {
                    // Copies R7 into R0; adding 0 can never wrap, so C and V always come out
                    // clear.
                    uint lhs = ctx.R7;
                    uint tmp_f94c_net_0 = lhs + 0;
                    ctx.C = tmp_f94c_net_0 < lhs;
                    ctx.V = (((lhs ^ tmp_f94c_net_0) & (0 ^ tmp_f94c_net_0)) & 0x80000000) != 0;
                    ctx.R0 = tmp_f94c_net_0;
                }
                // R1 = 0 asks the iterator for the first item; R4 is the running count, starting
                // at 0, with N and Z set from it.
                ctx.R1 = 0;
                {
                    uint tmp_sbk_1 = 0 & 0xFFFFFFFF;
                    ctx.N = (tmp_sbk_1 & 0x80000000) != 0;
                    ctx.Z = tmp_sbk_1 == 0;
                    ctx.R4 = tmp_sbk_1;
                }
                {
                    // First iterator call; R14 is set to the return point with bit 0 set for
                    // Thumb, and the active-call record brackets the call.
                    uint tmp_jump_from_0x0201f944 = 0x0201aef0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_jump_from_0x0201f944, true);
                    ctx.R14 = 0x0201f947; Recomp.PushActiveCall(0x0201f946); Funcs.FUN_0201AEF0(ctx); Recomp.PopActiveCall();
                    // If an unwind is in progress and this frame is not where it resumes, the
                    // method returns at once without running its epilogue.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201f946)) return;
                }
                // Resume point after the first call. R1 takes the returned item so the next call
                // continues from it, and a zero result goes straight to the epilogue with the
                // count still 0.
                label_0201f946:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f940, 2, true);
                {
                    uint result = ctx.R0;
                    ctx.Z = result == 0;
                    ctx.R1 = result;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f968, true);
                    goto label_0201f968;
                }
                label_0201f94a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f940, 3, true);
                Recomp.NoteBlock(ctx, 0x0201f94a);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201f94a);
                // First test: halfword 52 must be 2; any other value skips to label_0201f95e
                // without counting.
                ctx.R0 = Loads.Halfword(ctx.R1 + 52);
                {
                    uint tmp_5r6_5 = (ctx.R0 - 2) & 0xFFFFFFFF;
                    ctx.Z = tmp_5r6_5 == 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f95e, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f940, 3, true);
                    // Second test: halfword 56 must equal the saved first argument in R5.
                    ctx.R0 = Loads.Halfword(ctx.R1 + 56);
                    {
                        uint tmp_59r5 = (ctx.R0 - ctx.R5) & 0xFFFFFFFF;
                        ctx.Z = tmp_59r5 == 0;
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f95e, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f940, 3, true);
                        // Third test: halfword 58 must equal the saved second argument in R6; R4
                        // is incremented only when all three tests pass.
                        ctx.R0 = Loads.Halfword(ctx.R1 + 58);
                        {
                            uint tmp_59r6 = (ctx.R0 - ctx.R6) & 0xFFFFFFFF;
                            ctx.Z = tmp_59r6 == 0;
                        }
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f95e, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f940, 1, true);
                            ctx.R4 = ctx.R4 + 1;
                        }
                    }
                }
                // Next-item step, reached from every test outcome. R0 is reset to the fixed
                // pointer from R7 while R1 still holds the current item.
                label_0201f95e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f940, 1, true) + CPUTiming.FetchCycles(0x0201f960, 2, true);
                {
                    uint lhs = ctx.R7;
                    uint tmp_5r7_1_net_0 = lhs + 0;
                    ctx.N = (tmp_5r7_1_net_0 & 0x80000000) != 0;
                    ctx.Z = tmp_5r7_1_net_0 == 0;
                    // Adding 0 cannot carry or overflow, so C and V are clear; N and Z reflect the
                    // constant now in R0.
                    ctx.C = tmp_5r7_1_net_0 < lhs;
                    ctx.V = (((lhs ^ tmp_5r7_1_net_0) & (0 ^ tmp_5r7_1_net_0)) & 0x80000000) != 0;
                    ctx.R0 = tmp_5r7_1_net_0;
                }
                {
                    uint tmp_jump_from_0x0201f962 = 0x0201aef0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_jump_from_0x0201f962, true);
                    // Second iterator call, returning to label_0201f964 with the next item in R0.
                    ctx.R14 = 0x0201f965; Recomp.PushActiveCall(0x0201f964); Funcs.FUN_0201AEF0(ctx); Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201f964)) return;
                }
                // A nonzero item loops back to label_0201f94a for the three field tests; zero ends
                // the walk.
                label_0201f964:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f960, 2, true);
                {
                    uint result = ctx.R0;
                    ctx.Z = result == 0;
                    ctx.R1 = result;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f94a, true);
                    goto label_0201f94a;
                }
                // Epilogue: R0 takes the count from R4 with flags set from it, then R3–R7 are
                // restored and the saved R14 becomes the jump target.
                label_0201f968:
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201f960, 2, true);
                    {
                        // This is where the count becomes the return value. Example: two matches
                        // leave R4 = 2, so R0 = 2 with Z clear.
                        uint lhs = ctx.R4;
                        uint tmp_iyt_1 = lhs + 0;
                        ctx.N = (tmp_iyt_1 & 0x80000000) != 0;
                        ctx.Z = tmp_iyt_1 == 0;
                        ctx.C = tmp_iyt_1 < lhs;
                        ctx.V = (((lhs ^ tmp_iyt_1) & (0 ^ tmp_iyt_1)) & 0x80000000) != 0;
                        ctx.R0 = tmp_iyt_1;
                    }
                    uint baseAddress8 = ctx.R13;
                    uint sp8 = baseAddress8;
                    ctx.R3 = Memory.Read32(sp8);
                    ctx.R4 = Memory.Read32(sp8 + 4);
                    ctx.R5 = Memory.Read32(sp8 + 8);
                    ctx.R6 = Memory.Read32(sp8 + 12);
                    ctx.R7 = Memory.Read32(sp8 + 16);
                    // The saved link value is read as the target instead of being written to PC
                    // directly, so its bit 0 can choose Thumb state and it can be checked against
                    // the known labels.
                    jumpTarget18 = Memory.Read32(sp8 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp8, 6, false);
                    ctx.R13 = baseAddress8 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget18, ((jumpTarget18 & 1) != 0));
                    // A target equal to the caller's return address ends the method normally
                    // through label_exit.
                    if (((jumpTarget18 & ~1u)) == catchReturnAddress_s1) goto label_exit;
                    uint jumpIndirect18 = jumpTarget18 & ~1u;
                    // Targets that land on a label inside this method are followed directly;
                    // 0x0201f968 re-enters the epilogue loop.
                    switch (jumpIndirect18)
                    {
                        case 0x0201f94a:
                            {
                                goto label_0201f94a;
                            }
                        case 0x0201f95e:
                            {
                                goto label_0201f95e;
                            }
                    }
                    if (jumpIndirect18 == 0x0201f968) { continue; }
                    break;
                } while (true);
                // Any other target inside this method's range has no label and raises a jump
                // error. Targets outside the range go through IndirectJump, then TailJump with the
                // caller's return address.
                if ((jumpTarget18 & ~1u) >= 0x0201f936 && (jumpTarget18 & ~1u) <= 0x0201f96f)
                    throw Recomp.JumpError(nameof(FUN_0201F934), 0x0201f96a, jumpTarget18);
                uint link18 = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget18);
                Recomp.TailJump(ctx, link18, catchReturnAddress_s1);
                // Sets CPSR bit 5, the Thumb bit, from bit 0 of the return target; the mask clears
                // only that bit.
                label_exit:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((jumpTarget18 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Stores the low byte of R1 at offset 64 of the record whose pointer is the word at
            /// R0, and does nothing else when that pointer is zero. It is a leaf: no frame is
            /// pushed, and the return goes through R14.
            /// </summary>
            public static void FUN_0201F970(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201f970);
                var returnSentinel_s2 = ctx.R14 & 0xFFFFFFFE;
                // Resuming at the return point skips the body and goes straight to the return
                // step.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x0201f97c)))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f960, 3, true);
                    Recomp.NoteBlock(ctx, 0x0201f970);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201f970);
                    {
                        uint p0 = ctx.R0;
                        uint address20 = p0;
                        // The word at R0 is the record pointer; zero means there is no record and
                        // the store is skipped.
                        ctx.R2 = Loads.Word(address20);
                    }
                    {
                        uint lhs = ctx.R2;
                        uint tmp_0s9_2 = (lhs - 0) & 0xFFFFFFFF;
                        ctx.N = (tmp_0s9_2 & 0x80000000) != 0;
                        ctx.Z = tmp_0s9_2 == 0;
                        // An unsigned lhs >= 0 is always true, so a compare with zero always
                        // leaves C set and V clear.
                        ctx.C = lhs >= 0;
                        ctx.V = (((lhs ^ 0) & (lhs ^ tmp_0s9_2)) & 0x80000000) != 0;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f97c, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f960, 3, true);
                        // The pointer is reloaded from R0 rather than reused from R2, then offset
                        // by 64 with full flag updates.
                        ctx.R0 = Loads.Word(ctx.R0);
                        {
                            uint lhs = ctx.R0;
                            uint tmp_5r0 = lhs + 64;
                            ctx.N = (tmp_5r0 & 0x80000000) != 0;
                            ctx.Z = tmp_5r0 == 0;
                            ctx.C = tmp_5r0 < lhs;
                            ctx.V = (((lhs ^ tmp_5r0) & (64 ^ tmp_5r0)) & 0x80000000) != 0;
                            ctx.R0 = tmp_5r0;
                        }
                        // Only the low 8 bits of R1 are written; for example, R1 = 0x1234 stores
                        // 0x34.
                        Memory.Write8(ctx.R0, (byte)ctx.R1);
                    }
                }
                do
                {
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f960, 1, true);
                        // Returns through the link register directly, since this leaf saved
                        // nothing on the stack.
                        uint branchDestination44 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(branchDestination44, (branchDestination44 & 1) != 0);
                        if ((branchDestination44 & ~1u) != returnSentinel_s2)
                        {
                            // A target at the resume address repeats this return step. Other
                            // targets in 0x0201f972–0x0201f97d raise a jump error, and targets
                            // outside go through IndirectJump and TailJump.
                            if ((branchDestination44 & ~1u) == 0x0201f97c) { continue; }
                            if ((branchDestination44 & ~1u) >= 0x0201f972 && (branchDestination44 & ~1u) <= 0x0201f97d)
                                throw Recomp.JumpError(nameof(FUN_0201F970), 0x0201f97c, branchDestination44);
                            uint tailLink20 = ctx.R14;
                            Recomp.IndirectJump(ctx, branchDestination44);
                            Recomp.TailJump(ctx, tailLink20, returnSentinel_s2);
                        }
                        break;
                    }
                } while (true);
                // Thumb state after return follows bit 0 of R14, the same value used as the branch
                // destination.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// When the record pointer at R0 is nonzero and the byte at record offset 44 is not 2,
            /// calls FUN_02022698 with R0 = record + 28 and R1 shifted left by 8. R3 and R14 are
            /// kept on an 8-byte frame across the call.
            /// </summary>
            public static void FUN_0201F980(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201f980);
                var returnSentinel_s3 = ctx.R14 & 0xFFFFFFFE;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x0201f99c)))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f980, 4, true);
                    Recomp.NoteBlock(ctx, 0x0201f980);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201f980);
                    // Pushes R3 and R14 so the link value survives the nested call, which
                    // overwrites R14.
                    uint oldSP_f980_20 = ctx.R13;
                    uint newSP_f980_20 = oldSP_f980_20 - 8;
                    Memory.Write32(newSP_f980_20, ctx.R3);
                    Memory.Write32(newSP_f980_20 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP_f980_20, 2, true);
                    ctx.R13 = oldSP_f980_20 - 8;
                    {
                        uint p0 = ctx.R0;
                        uint address21 = p0;
                        // A zero record pointer skips the status check and the call, going
                        // straight to the epilogue.
                        ctx.R3 = Loads.Word(address21);
                    }
                    {
                        uint lhs = ctx.R3;
                        uint tmp_1s9_3 = (lhs - 0) & 0xFFFFFFFF;
                        ctx.N = (tmp_1s9_3 & 0x80000000) != 0;
                        ctx.Z = tmp_1s9_3 == 0;
                        ctx.C = lhs >= 0;
                        ctx.V = (((lhs ^ 0) & (lhs ^ tmp_1s9_3)) & 0x80000000) != 0;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f99c, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f980, 6, true);
                        // R0 becomes the record pointer, and R3 reads its status byte at offset
                        // 44; a value of 2 skips the call.
                        ctx.R0 = Loads.Word(ctx.R0);
                        ctx.R3 = ctx.R0;
                        ctx.R3 = ctx.R3 + 44;
                        ctx.R3 = Memory.Read8(ctx.R3);
                        {
                            uint lhs = ctx.R3;
                            uint tmp_4s9_4 = (lhs - 2) & 0xFFFFFFFF;
                            ctx.N = (tmp_4s9_4 & 0x80000000) != 0;
                            ctx.Z = tmp_4s9_4 == 0;
                            ctx.C = lhs >= 2;
                            ctx.V = (((lhs ^ 2) & (lhs ^ tmp_4s9_4)) & 0x80000000) != 0;
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f99c, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f980, 4, true);
                            {
                                uint lhs = ctx.R0;
                                // Adds 28 to form the callee's first argument; only V is written
                                // here because the shift below sets N, Z and C.
                                uint tmp_5r0 = lhs + 28;
                                ctx.V = (((lhs ^ tmp_5r0) & (28 ^ tmp_5r0)) & 0x80000000) != 0;
                                ctx.R0 = tmp_5r0;
                            }
                            {
                                // Logical shift left by 8: C gets bit 24 of the old R1, the last
                                // bit shifted out. Bits 24–31 are lost; for example, 0x01000005
                                // becomes 0x00000500 with C set.
                                uint tmp_5r1_1_net_0 = ctx.R1 << 8;
                                ctx.N = (tmp_5r1_1_net_0 & 0x80000000) != 0;
                                ctx.Z = tmp_5r1_1_net_0 == 0;
                                ctx.C = ((ctx.R1 >> 24) & 1) != 0;
                                ctx.R1 = tmp_5r1_1_net_0;
                            }
                            {
                                uint tmp_jump_from_0x0201f99a = 0x02022698;
                                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_jump_from_0x0201f99a, true);
                                // Return point 0x0201f99d has bit 0 set for Thumb, and the
                                // active-call record brackets the callee.
                                ctx.R14 = 0x0201f99d; Recomp.PushActiveCall(0x0201f99c); Funcs.FUN_02022698(ctx); Recomp.PopActiveCall();
                                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201f99c)) return;
                            }
                        }
                    }
                }
                // Declared outside the loop because the final CPSR write needs the popped target
                // after the loop ends.
                uint jumpTarget16;
                do
                {
                    // Epilogue: restores R3 and takes the saved R14 from the frame as the return
                    // target, releasing 8 bytes.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201f980, 1, true);
                    {
                        uint baseAddress16 = ctx.R13;
                        uint sp16 = baseAddress16;
                        ctx.R3 = Memory.Read32(sp16);
                        jumpTarget16 = Memory.Read32(sp16 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp16, 2, false);
                        ctx.R13 = baseAddress16 + 8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget16, ((jumpTarget16 & 1) != 0));
                        // A match with the caller's return address is a normal return. The resume
                        // address repeats the pop, in-range unknown targets raise an error, and
                        // other targets are dispatched through IndirectJump and TailJump.
                        if (((jumpTarget16 & ~1u)) != returnSentinel_s3)
                        {
                            if (((jumpTarget16 & ~1u)) == 0x0201f99c) { continue; }
                            if ((jumpTarget16 & ~1u) >= 0x0201f982 && (jumpTarget16 & ~1u) <= 0x0201f99d)
                                throw Recomp.JumpError(nameof(FUN_0201F980), 0x0201f99c, jumpTarget16);
                            uint tailLink16 = ctx.R14;
                            Recomp.IndirectJump(ctx, jumpTarget16);
                            Recomp.TailJump(ctx, tailLink16, returnSentinel_s3);
                        }
                        break;
                    }
                } while (true);
                // The Thumb bit is set from bit 0 of the popped target, not from R14, because the
                // return used the stacked value.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((jumpTarget16 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// When the record pointer at R0 is nonzero, reads the byte at record offset 60 and
            /// passes it in R0 to FUN_020054E0. R3 and R14 are kept on an 8-byte frame across the
            /// call.
            /// </summary>
            public static void FUN_0201F9A0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201f9a0);
                var returnSentinel_s6 = ctx.R14 & 0xFFFFFFFE;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x0201f9b2)))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f9a0, 4, true);
                    Recomp.NoteBlock(ctx, 0x0201f9a0);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201f9a0);
                    uint oldSP_f9a0_30 = ctx.R13;
                    uint newSP_f9a0_30 = oldSP_f9a0_30 - 8;
                    Memory.Write32(newSP_f9a0_30, ctx.R3);
                    Memory.Write32(newSP_f9a0_30 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP_f9a0_30, 2, true);
                    ctx.R13 = oldSP_f9a0_30 - 8;
                    {
                        uint p0 = ctx.R0;
                        uint address22 = p0;
                        // A zero pointer skips both the byte read and the call.
                        ctx.R2 = Loads.Word(address22);
                    }
                    {
                        uint lhs = ctx.R2;
                        uint tmp_2s9_5 = (lhs - 0) & 0xFFFFFFFF;
                        ctx.N = (tmp_2s9_5 & 0x80000000) != 0;
                        ctx.Z = tmp_2s9_5 == 0;
                        ctx.C = lhs >= 0;
                        ctx.V = (((lhs ^ 0) & (lhs ^ tmp_2s9_5)) & 0x80000000) != 0;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f9b2, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f9a0, 5, true);
                        // The pointer is reloaded from R0, then offset by 60.
                        ctx.R0 = Loads.Word(ctx.R0);
                        {
                            uint lhs = ctx.R0;
                            uint tmp_6r0 = lhs + 60;
                            ctx.N = (tmp_6r0 & 0x80000000) != 0;
                            ctx.Z = tmp_6r0 == 0;
                            ctx.C = tmp_6r0 < lhs;
                            ctx.V = (((lhs ^ tmp_6r0) & (60 ^ tmp_6r0)) & 0x80000000) != 0;
                            ctx.R0 = tmp_6r0;
                        }
                        // R0 is replaced by the byte value itself, so the callee receives the
                        // value rather than its address.
                        ctx.R0 = Memory.Read8(ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020054e0, true);
                        // Return point 0x0201f9b3 carries the Thumb bit; after an unwind,
                        // execution resumes at the epilogue loop below.
                        ctx.R14 = 0x0201f9b3; Recomp.PushActiveCall(0x0201f9b2); Funcs.FUN_020054E0(ctx); Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201f9b2)) return;
                    }
                }
                uint jumpTarget21;
                do
                {
                    // Epilogue: restores R3 and pops the saved link value as the return target;
                    // the frame is released by adding 8 to R13.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201f9a0, 1, true);
                    {
                        uint baseAddress21 = ctx.R13;
                        uint sp21 = baseAddress21;
                        ctx.R3 = Memory.Read32(sp21);
                        jumpTarget21 = Memory.Read32(sp21 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp21, 2, false);
                        ctx.R13 = baseAddress21 + 8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget21, ((jumpTarget21 & 1) != 0));
                        // Same return rules as the other routines: caller's address returns,
                        // resume address repeats, in-range unknown targets error, and other
                        // targets are tail-jumped.
                        if (((jumpTarget21 & ~1u)) != returnSentinel_s6)
                        {
                            if (((jumpTarget21 & ~1u)) == 0x0201f9b2) { continue; }
                            if ((jumpTarget21 & ~1u) >= 0x0201f9a2 && (jumpTarget21 & ~1u) <= 0x0201f9b3)
                                throw Recomp.JumpError(nameof(FUN_0201F9A0), 0x0201f9b2, jumpTarget21);
                            uint tailLink21 = ctx.R14;
                            Recomp.IndirectJump(ctx, jumpTarget21);
                            Recomp.TailJump(ctx, tailLink21, returnSentinel_s6);
                        }
                        break;
                    }
                } while (true);
                // Thumb state follows bit 0 of the popped return target.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((jumpTarget21 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// When the record pointer at R0 is nonzero, stores halfword 1 at offset 52 and the low
            /// 16 bits of R1 at offset 56; offset 58 is left unchanged. A record marked here has 1
            /// in field 52, so FUN_0201F934 does not count it. This is a leaf that returns through
            /// R14.
            /// </summary>
            public static void FUN_0201F9B4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201f9b4);
                var returnSentinel_s7 = ctx.R14 & 0xFFFFFFFE;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x0201f9c4)))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f9a0, 3, true);
                    Recomp.NoteBlock(ctx, 0x0201f9b4);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201f9b4);
                    {
                        uint p0 = ctx.R0;
                        uint address23 = p0;
                        ctx.R2 = Loads.Word(address23);
                    }
                    {
                        uint lhs = ctx.R2;
                        uint tmp_2s9_6 = (lhs - 0) & 0xFFFFFFFF;
                        ctx.N = (tmp_2s9_6 & 0x80000000) != 0;
                        ctx.Z = tmp_2s9_6 == 0;
                        ctx.C = lhs >= 0;
                        ctx.V = (((lhs ^ 0) & (lhs ^ tmp_2s9_6)) & 0x80000000) != 0;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f9c4, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f9a0, 3, true) + CPUTiming.FetchCycles(0x0201f9c0, 2, true);
                        // R2 is reloaded with the pointer and R3 is set to 1, with N and Z updated
                        // from it, before the first store.
                        ctx.R2 = Loads.Word(ctx.R0);
                        {
                            uint tmp_2r3_1 = (0 + 1) & 0xFFFFFFFF;
                            ctx.N = (tmp_2r3_1 & 0x80000000) != 0;
                            ctx.Z = tmp_2r3_1 == 0;
                            ctx.R3 = tmp_2r3_1;
                        }
                        // Writes state 1 into halfword 52; only the low 16 bits of R3 are kept.
                        Memory.Write16(ctx.R2 + 52, (ushort)ctx.R3);
                        // The pointer is read from R0 again for the second store, and R0 ends
                        // holding the record pointer.
                        ctx.R0 = Loads.Word(ctx.R0);
                        // Stores R1 truncated to 16 bits; for example, R1 = 0x10007 stores 7.
                        Memory.Write16(ctx.R0 + 56, (ushort)ctx.R1);
                    }
                }
                do
                {
                    // No stack pop is needed: the return goes straight through R14.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f9c0, 1, true);
                    {
                        uint branchDestination45 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(branchDestination45, (branchDestination45 & 1) != 0);
                        if ((branchDestination45 & ~1u) != returnSentinel_s7)
                        {
                            // The resume address repeats this step. Targets in
                            // 0x0201f9b6–0x0201f9c5 raise a jump error, and targets outside go
                            // through IndirectJump and TailJump.
                            if ((branchDestination45 & ~1u) == 0x0201f9c4) { continue; }
                            if ((branchDestination45 & ~1u) >= 0x0201f9b6 && (branchDestination45 & ~1u) <= 0x0201f9c5)
                                throw Recomp.JumpError(nameof(FUN_0201F9B4), 0x0201f9c4, branchDestination45);
                            uint tailLink23 = ctx.R14;
                            Recomp.IndirectJump(ctx, branchDestination45);
                            Recomp.TailJump(ctx, tailLink23, returnSentinel_s7);
                        }
                        break;
                    }
                } while (true);
                // Thumb state after return follows bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// When the record pointer at R0 is nonzero, stores halfword 2 at offset 52, R1 at 56
            /// and R2 at 58, which are the three fields FUN_0201F934 tests. Each value is cut to 16
            /// bits. R3 and R4 are saved because they serve as scratch, and the return uses R14,
            /// which is not pushed.
            /// </summary>
            public static void FUN_0201F9C8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201f9c8);
                var returnSentinel_s7 = ctx.R14 & 0xFFFFFFFE;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x0201f9de)))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f9c0, 4, true);
                    Recomp.NoteBlock(ctx, 0x0201f9c8);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201f9c8);
                    uint oldSP_f9c8_35 = ctx.R13;
                    uint newSP_f9c8_35 = oldSP_f9c8_35 - 8;
                    // Pushes R3 and R4, not R14, because no call is made and the link register
                    // stays intact.
                    Memory.Write32(newSP_f9c8_35, ctx.R3);
                    Memory.Write32(newSP_f9c8_35 + 4, ctx.R4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP_f9c8_35, 2, true);
                    ctx.R13 = oldSP_f9c8_35 - 8;
                    {
                        uint p0 = ctx.R0;
                        uint address24 = p0;
                        ctx.R3 = Loads.Word(address24);
                    }
                    {
                        uint lhs = ctx.R3;
                        uint tmp_3s9_7 = (lhs - 0) & 0xFFFFFFFF;
                        ctx.N = (tmp_3s9_7 & 0x80000000) != 0;
                        ctx.Z = tmp_3s9_7 == 0;
                        ctx.C = lhs >= 0;
                        ctx.V = (((lhs ^ 0) & (lhs ^ tmp_3s9_7)) & 0x80000000) != 0;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f9de, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f9c0, 7, true);
                        // The pointer is reloaded from the word at R0 before each of the three
                        // stores.
                        ctx.R3 = Loads.Word(ctx.R0);
                        {
                            // R4 = 2 is the state value for field 52, with N and Z set from it.
                            uint tmp_sbb_1 = 2 & 0xFFFFFFFF;
                            ctx.N = (tmp_sbb_1 & 0x80000000) != 0;
                            ctx.Z = tmp_sbb_1 == 0;
                            ctx.R4 = tmp_sbb_1;
                        }
                        Memory.Write16(ctx.R3 + 52, (ushort)ctx.R4);
                        ctx.R3 = Loads.Word(ctx.R0);
                        // R1 truncated to 16 bits goes to offset 56; FUN_0201F934 later compares
                        // this field with its first argument.
                        Memory.Write16(ctx.R3 + 56, (ushort)ctx.R1);
                        ctx.R0 = Loads.Word(ctx.R0);
                        // R2 truncated to 16 bits goes to offset 58, compared later with
                        // FUN_0201F934's second argument; R0 ends holding the record pointer.
                        Memory.Write16(ctx.R0 + 58, (ushort)ctx.R2);
                    }
                }
                do
                {
                    // Epilogue: restores R3 and R4 from the 8-byte frame, then returns through
                    // R14.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201f9c0, 1, true) + CPUTiming.FetchCycles(0x0201f9e0, 1, true);
                    {
                        uint baseAddress25 = ctx.R13;
                        uint sp25 = baseAddress25;
                        ctx.R3 = Memory.Read32(sp25);
                        ctx.R4 = Memory.Read32(sp25 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp25, 2, false);
                        ctx.R13 = baseAddress25 + 8;
                        uint branchDestination46 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(branchDestination46, (branchDestination46 & 1) != 0);
                        // A match with the caller's return address ends the routine. The resume
                        // address repeats the epilogue, in-range unknown targets raise a jump
                        // error, and other targets go through IndirectJump and TailJump.
                        if ((branchDestination46 & ~1u) != returnSentinel_s7)
                        {
                            if ((branchDestination46 & ~1u) == 0x0201f9de) { continue; }
                            if ((branchDestination46 & ~1u) >= 0x0201f9ca && (branchDestination46 & ~1u) <= 0x0201f9e1)
                                throw Recomp.JumpError(nameof(FUN_0201F9C8), 0x0201f9e0, branchDestination46);
                            uint tailLink25 = ctx.R14;
                            Recomp.IndirectJump(ctx, branchDestination46);
                            Recomp.TailJump(ctx, tailLink25, returnSentinel_s7);
                        }
                        break;
                    }
                } while (true);
                // Thumb state after return follows bit 0 of R14, the register used for the return.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
