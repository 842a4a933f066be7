/*
 * The code zeroes the words at 0x021A47F0+40 and +48, then looks up a key and, if it finds a
 * matching entry, fills those words from two calls to FUN_020185E8. The key is the halfword at
 * offset 76 of the 112-byte record that R0 picks in the table at 0x021A0BCC, and a zero key
 * returns at once. Otherwise it scans 16-byte entries at 0x021A4A08, bounded by the signed count
 * at 0x021A4870, for the first whose first word equals the key. The index of that entry, with R1 =
 * 9, is passed to both calls. R3-R5 and LR are pushed on entry and popped at either exit, where
 * the return address picks between return, an internal jump, or IndirectJump, and every label can
 * be resumed at.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {

            public static void FUN_02078C0C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02078C0C);
                // This value is the entry LR without its Thumb bit. Both epilogues compare the
                // popped address against it.
                uint savedLinkRegister = ctx.R14 & 0xFFFFFFFEu;

                // The resume addresses map as follows: 0x02078C3E and 0x02078C4A follow the two
                // calls, 0x02078C2E is the scan-loop head, 0x02078C4E the index increment,
                // 0x02078C50 the bound check, and 0x02078C54 the epilogue.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078C2E)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078C3E)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078C4A)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078C4E)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078C50)) goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078C54)) goto L5;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078C00, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078C20, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02078C0C);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02078C0C);
                // This models PUSH {R3-R5, LR}, with R3 at SP-16 and LR at SP-4, and SP lowered
                // after the stores.
                uint sp21 = ctx.R13;
                uint sp10 = sp21 - 16u;

                NTRModern.ARM9.Memory.Write32(sp10 + 0u, ctx.R3);

                NTRModern.ARM9.Memory.Write32(sp10 + 4u, ctx.R4);

                NTRModern.ARM9.Memory.Write32(sp10 + 8u, ctx.R5);

                NTRModern.ARM9.Memory.Write32(sp10 + 12u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp10, 4, true);

                ctx.R13 = sp21 - 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078C58);
                // Both result words are zeroed first, so a zero key, an empty table or a failed
                // scan all return with them at 0. R4 = 0 is also the first scan index.
                ctx.R1 = 0x021A47F0u;
                ctx.R4 = 0u;

                NTRModern.ARM9.Memory.Write32(ctx.R1 + 48u, ctx.R4);

                NTRModern.ARM9.Memory.Write32(ctx.R1 + 40u, ctx.R4);

                ctx.R1 = 112u;

                // R0 selects a 112-byte record at 0x021A0BCC, and the key is its halfword at
                // offset 76, with the product wrapping to 32 bits. Example: R0 = 3 gives
                // 0x021A0BCC + 336 + 76 = 0x021A0D68.
                uint op1_29 = ctx.R0;

                uint op2_29 = ctx.R1;

                uint result_29 = op1_29 * op2_29;

                ctx.R1 = result_29;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078C5C);
                ctx.R0 = 0x021A0BCCu;

                uint op1_31 = ctx.R0;

                uint op2_31 = ctx.R1;

                uint result_31 = op1_31 + op2_31;

                ctx.R0 = result_31;

                uint op1_32 = ctx.R0;

                uint op2_32 = 76u;

                uint result_32 = op1_32 + op2_32;

                ctx.R0 = result_32;

                ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);

                uint op1_34 = ctx.R3;

                uint op2_34 = 0u;

                uint result_34 = op1_34 - op2_34;
                ctx.N = (int)result_34 < 0;
                ctx.Z = result_34 == 0;
                ctx.C = op1_34 >= op2_34;
                ctx.V = (int)((op1_34 ^ op2_34) & (op1_34 ^ result_34)) < 0;

                // A zero key skips the scan entirely.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078C54, true);
                    goto L5;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078C20, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078C60);
                // R2 gets the entry count and R1 the entry base. Neither changes during the scan
                // because no call happens before a match. The loop is entered at its bound check
                // (L4), so a count of 0 or below scans nothing.
                ctx.R0 = 0x021A4870u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078C64);
                ctx.R1 = 0x021A4A08u;

                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078C50, true);
                goto L4;
            L0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078C20, 4, true);
                // NoteBlock and the event check run on every pass through the loop head, so a long
                // scan still lets scheduler events run.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02078C2E);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02078C2E);

                // Entry R4 starts at R1 + 16*R4, and only its first word is compared with the key.
                // Example: R4 = 2 reads 0x021A4A28.
                ctx.R0 = ctx.R4 << 4;

                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);

                uint op1_48 = ctx.R3;

                uint op2_48 = ctx.R0;

                uint result_48 = op1_48 - op2_48;

                ctx.Z = result_48 == 0;

                // On a mismatch, L3 increments R4 and the bound is checked again.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078C4E, true);
                    goto L3;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078C20, 4, true);

                // On a match, ADDS #0 moves the index into R0, leaving C and V false, and R1 = 9
                // for the first call.
                uint op1_52 = ctx.R4;

                uint op2_52 = 0u;

                uint result_52 = op1_52 + op2_52;
                ctx.C = result_52 < op1_52;
                ctx.V = (int)((op1_52 ^ result_52) & (op2_52 ^ result_52)) < 0;

                ctx.R0 = result_52;

                uint op1_53 = 9u;
                ctx.N = (int)op1_53 < 0;
                ctx.Z = op1_53 == 0;

                ctx.R1 = op1_53;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8, false);

                // LR gets the resume address with bit 0 set. If an unwind is under way and
                // TryResumeAt rejects 0x02078C3E, the function returns with its frame still
                // pushed.
                ctx.R14 = 0x02078C3Fu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02078C3E);
                Funcs.FUN_020185E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078C3Eu)) return;
            L1:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078C20, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078C40, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078C58);
                // R5 keeps the result base across the second call for the store at L2, and R0 is
                // reloaded with the matched index.
                ctx.R5 = 0x021A47F0u;
                uint op1_69 = ctx.R4;

                uint op2_69 = 0u;

                uint result_69 = op1_69 + op2_69;
                ctx.C = result_69 < op1_69;
                ctx.V = (int)((op1_69 ^ result_69) & (op2_69 ^ result_69)) < 0;

                ctx.R0 = result_69;

                // R1 as the first call left it goes to +48 before being reset to 9 for the second
                // call.
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 48u, ctx.R1);

                uint op1_70 = 9u;
                ctx.N = (int)op1_70 < 0;
                ctx.Z = op1_70 == 0;

                ctx.R1 = op1_70;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8, false);

                ctx.R14 = 0x02078C4Bu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02078C4A);
                Funcs.FUN_020185E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078C4Au)) return;
            L2:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078C40, 2, true);
                // The second call's R0 goes to +40, then the same epilogue as at L5 runs.
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 40u, ctx.R0);
                uint sp22 = ctx.R13;
                uint sp11 = sp22;

                ctx.R3 = NTRModern.ARM9.Memory.Read32(sp11 + 0);

                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp11 + 4);

                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp11 + 8);
                uint regularPC3 = NTRModern.ARM9.Memory.Read32(sp11 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp11, 4, false);
                ctx.R13 = sp22 + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(regularPC3, (regularPC3 & 1) != 0u);
                // A match with the entry LR is a plain return. Otherwise the four internal labels
                // are tested in two switches split at 0x02078C4E.
                if ((regularPC3 & 0xFFFFFFFEu) != savedLinkRegister)
                {
                    uint targetAddress = regularPC3 & 0xFFFFFFFEu;

                    if (targetAddress <= 0x02078C4Eu)
                    {
                        switch (targetAddress)
                        {
                            case 0x02078C2Eu: goto L0;
                            case 0x02078C4Eu: goto L3;
                            default:
                                break;
                        }
                    }

                    else
                    {
                        switch (targetAddress)
                        {
                            case 0x02078C50u: goto L4;
                            case 0x02078C54u: goto L5;
                            default:
                                break;
                        }
                    }
                    // Addresses from 0x02078C0E up to but not including 0x02078C68 throw, and all
                    // others leave through IndirectJump and TailJump. Example: 0x02078C3E gives
                    // 48, below 90, and throws, while 0x02078C68 gives 90 and leaves.
                    if ((regularPC3 & 0xFFFFFFFEu) - 0x02078C0E < 90u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078C0C", 0x02078C4Cu, regularPC3);
                    uint targetLR2 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, regularPC3);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, targetLR2, savedLinkRegister);
                }
                // This is reached on a plain return and after IndirectJump and TailJump. The Thumb
                // bit follows bit 0 of the popped address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((regularPC3 & 1u) << 5), 0xFFu);
                return;
            L3:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078C40, 1, true);

                // This advances to the next entry. The signed compare at L4 ends the scan.
                ctx.R4 = ctx.R4 + 1u;
            L4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078C40, 2, true);

                // Signed R4 < R2, tested as N != V, continues at L0. Example: R2 = 3 scans indices
                // 0, 1 and 2. At R4 = 3 the result is 0 with N=0, V=0, so control falls into L5
                // and returns with both words still 0.
                uint op1_105 = ctx.R4;

                uint op2_105 = ctx.R2;

                uint result_105 = op1_105 - op2_105;
                ctx.N = (int)result_105 < 0;
                ctx.Z = result_105 == 0;
                ctx.C = op1_105 >= op2_105;
                ctx.V = (int)((op1_105 ^ op2_105) & (op1_105 ^ result_105)) < 0;

                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078C2E, true);
                    goto L0;
                }
            L5:
                do
                {
                    // This is reached on a zero key, on an exhausted scan, or from a popped
                    // address of 0x02078C54. The body runs once, and such an address re-enters L5
                    // to run the epilogue again on the frame now at SP.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078C40, 1, true);
                    uint sp23 = ctx.R13;
                    uint sp12 = sp23;

                    ctx.R3 = NTRModern.ARM9.Memory.Read32(sp12 + 0);

                    ctx.R4 = NTRModern.ARM9.Memory.Read32(sp12 + 4);

                    ctx.R5 = NTRModern.ARM9.Memory.Read32(sp12 + 8);
                    uint regularPC4 = NTRModern.ARM9.Memory.Read32(sp12 + 12);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp12, 4, false);
                    ctx.R13 = sp23 + 16u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(regularPC4, (regularPC4 & 1) != 0u);
                    // This is the same dispatch as at L2. The only difference is that JumpError
                    // reports 0x02078C54 as the site.
                    if ((regularPC4 & 0xFFFFFFFEu) != savedLinkRegister)
                    {
                        uint targetAddress = regularPC4 & 0xFFFFFFFEu;

                        if (targetAddress <= 0x02078C4Eu)
                        {
                            switch (targetAddress)
                            {
                                case 0x02078C2Eu: goto L0;
                                case 0x02078C4Eu: goto L3;
                                default:
                                    break;
                            }
                        }

                        else
                        {
                            switch (targetAddress)
                            {
                                case 0x02078C50u: goto L4;
                                case 0x02078C54u: goto L5;
                                default:
                                    break;
                            }
                        }
                        if ((regularPC4 & 0xFFFFFFFEu) - 0x02078C0E < 90u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078C0C", 0x02078C54u, regularPC4);
                        uint targetLR0 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, regularPC4);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, targetLR0, savedLinkRegister);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((regularPC4 & 1u) << 5), 0xFFu);
                    break;
                } while (true);
            }

        }
    }
}
