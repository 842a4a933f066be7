/*
 * Walks four 176-byte records starting at 35282664, first storing 7 into the word at 35282072 +
 * 40, and stops at the first record that passes three tests. The byte at offset 6 must be nonzero,
 * bit 0 of the word at offset 8 must be set, and a byte at offset 13 must be zero in the 112-byte
 * entry at 35261388 that the record's signed halfword at offset 2 selects. For that record it
 * calls FUN_02079528, then FUN_02088EC0 with R0 = 7 and R1 = 42, and reads a word from 35282448.
 * Unless that word equals R4 - 43, it fills fields of the record the word indexes, calls
 * FUN_0208F244 with R1 = 1, and stores 6 at 35282072 + 40. R3-R7 and the return address are pushed
 * at entry and popped by both epilogues, where the popped address picks the continuation and the
 * CPSR Thumb bit.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0x02092930
            public static void FUN_02092930(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34154800u);
                // The low bit is cleared so that comparisons against popped return addresses
                // ignore the Thumb flag.
                uint returnAddr = ctx.R14 & ~1u;
                // A resume in progress re-enters at the label whose address matches, skipping the
                // prologue and reusing the stack frame already saved.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34154820u))
                        goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34154858u))
                        goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34154870u))
                        goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34154912u))
                        goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34154920u))
                        goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34154922u))
                        goto L5;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34154926u))
                        goto L6;
                }
                // Charges the fetch cycles, then lets the scheduler run any due events before the
                // block does its work.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34154784u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34154816u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34154800u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34154800u);
                }
                // Pushes R3-R7 and R14 as six words below R13, with the lowest register at the
                // lowest address; for example, R13 = 0x02300000 puts R3 at 0x022FFFE8 and R14 at
                // 0x022FFFFC.
                uint numIrqs = ctx.R13;
                uint memAddr = numIrqs - 24u;
                NTRModern.ARM9.Memory.Write32(memAddr, ctx.R3);
                NTRModern.ARM9.Memory.Write32(memAddr + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(memAddr + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(memAddr + 12u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(memAddr + 16u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(memAddr + 20u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(memAddr, 6, true);
                ctx.R13 = numIrqs - 24u;
                // ReadWordCycles charges the literal-pool load that supplies each constant.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34154928u);
                ctx.R0 = 35282072u;
                ctx.R1 = 7u;
                // The word at 35282072 + 40 is set to 7 here and changed to 6 only on the L3 exit
                // path.
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 40u, ctx.R1);
                // R1 is the record index starting at 0, R3 = 176 is the record stride, and R7 = 1
                // is the mask tested against offset 8.
                ctx.R1 = 0u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34154932u);
                ctx.R4 = 35261388u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34154936u);
                ctx.R0 = 35282664u;
                ctx.R7 = 1u;
                ctx.R3 = 176u;
                // Enters the loop at its bound check, so index 0 is tested before any record is
                // read.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34154922u, true);
                goto L5;
                L0:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34154816u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34154820u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34154820u);
                }
                // The record address is base + index * 176; for example, index 2 gives 35282664 +
                // 352 = 35283016, which stays in R5 for later field reads.
                ctx.R2 = ctx.R1;
                uint result = ctx.R3 * ctx.R2;
                ctx.R2 = result;
                ctx.R5 = ctx.R0 + ctx.R2;
                // A zero byte at offset 6 skips this record.
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 6u);
                uint alu = ctx.R2;
                ctx.Z = alu == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34154920u, true);
                    goto L4;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34154816u, 3, true);
                // The record is skipped when bit 0 of the word at offset 8 is clear.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
                uint op = ctx.R2 & ctx.R7;
                ctx.Z = op == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34154920u, true);
                    goto L4;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34154816u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34154848u, 3, true);
                ctx.R2 = 2u;
                // The signed halfword at offset 2 selects a 112-byte entry in the table at
                // 35261388; for example, 3 gives 35261388 + 336 = 35261724, and a negative value
                // wraps to an address below the base.
                ctx.R6 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R2);
                ctx.R2 = 112u;
                uint result_1 = ctx.R6 * ctx.R2;
                ctx.R2 = result_1;
                ctx.R2 = ctx.R4 + ctx.R2;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + 13u);
                uint rn = ctx.R2;
                uint value = 0u;
                // The compare with 0 sets all four flags, but only Z is tested, so a nonzero byte
                // at offset 13 skips the record.
                uint alu_1 = rn - value;
                ctx.N = (int)alu_1 < 0;
                ctx.Z = alu_1 == 0u;
                ctx.C = rn >= value;
                ctx.V = (int)((rn ^ value) & (rn ^ alu_1)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34154920u, true);
                    goto L4;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34154848u, 2, true);
                // R14 gets the return address with bit 0 set, and the call site stays on the
                // active-call stack for the duration of the call. If unwinding is under way and
                // this site is not the resume target, the function returns at once without popping
                // its saved registers.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34051368u, true);
                ctx.R14 = 34154859u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34154858u);
                Funcs.FUN_02079528(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34154858u))
                    return;
                L1:;
                // R6 = 7 and R4 = 42 are read again after the call: R6 as the stored byte and R4
                // in the R4 - 43 comparison.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34154848u, 6, true);
                ctx.R0 = 7u;
                ctx.R1 = 42u;
                ctx.R6 = 7u;
                uint value_1 = 42u;
                ctx.N = (int)value_1 < 0;
                ctx.Z = value_1 == 0u;
                ctx.R4 = value_1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34115264u, true);
                ctx.R14 = 34154871u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34154870u);
                Funcs.FUN_02088EC0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34154870u))
                    return;
                L2:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34154848u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34154940u);
                ctx.R0 = 35282448u;
                // If R4 is still 42, this gives 42 - 43 = 0xFFFFFFFF, so the word loaded from
                // 35282448 is compared with -1, and an equal value jumps straight to the L6
                // epilogue.
                ctx.R4 = ctx.R4 - 43u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                uint rn_1 = ctx.R0;
                uint rs = ctx.R4;
                uint alu_2 = rn_1 - rs;
                ctx.N = (int)alu_2 < 0;
                ctx.Z = alu_2 == 0u;
                ctx.C = rn_1 >= rs;
                ctx.V = (int)((rn_1 ^ rs) & (rn_1 ^ alu_2)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34154926u, true);
                    goto L6;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34154880u, 16, true);
                // The loaded word indexes a second 176-byte record of the same table. The four
                // stores hit its offsets 43, 46, 61 and 62, because 35282707, 35282710, 35282725
                // and 35282726 are the base 35282664 plus those amounts; for example, index 1
                // sends the first store to 35282883.
                ctx.R1 = 176u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34154944u);
                ctx.R2 = 35282707u;
                uint result_2 = ctx.R0 * ctx.R1;
                ctx.R1 = result_2;
                NTRModern.ARM9.Memory.Write8(ctx.R2 + ctx.R1, (byte)ctx.R6);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34154948u);
                ctx.R3 = 902u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34154952u);
                ctx.R2 = 35282710u;
                NTRModern.ARM9.Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R3);
                // Copies the byte at offset 0 of the record found by the loop, whose address is
                // still in R5 from L0, to offset 61 of the indexed record.
                ctx.R3 = NTRModern.ARM9.Memory.Read8(ctx.R5);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34154956u);
                ctx.R2 = 35282725u;
                NTRModern.ARM9.Memory.Write8(ctx.R2 + ctx.R1, (byte)ctx.R3);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34154960u);
                ctx.R2 = 35282726u;
                ctx.R3 = 25u;
                NTRModern.ARM9.Memory.Write8(ctx.R2 + ctx.R1, (byte)ctx.R3);
                // R1 becomes 1 before FUN_0208F244, and R0 still holds the index word loaded from
                // 35282448.
                uint value_2 = 1u;
                ctx.N = (int)value_2 < 0;
                ctx.Z = value_2 == 0u;
                ctx.R1 = value_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34140740u, true);
                ctx.R14 = 34154913u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34154912u);
                Funcs.FUN_0208F244(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34154912u))
                    return;
                L3:;
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34154912u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34154928u);
                ctx.R0 = 35282072u;
                uint value_3 = 6u;
                ctx.N = (int)value_3 < 0;
                ctx.Z = value_3 == 0u;
                ctx.R1 = value_3;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 40u, ctx.R1);
                // Pops the six saved words back into R3-R7 and the return address, and raises R13
                // by 24.
                uint numIrqs_1 = ctx.R13;
                uint memAddr_1 = numIrqs_1;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(memAddr_1);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(memAddr_1 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(memAddr_1 + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(memAddr_1 + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(memAddr_1 + 16u);
                uint r = NTRModern.ARM9.Memory.Read32(memAddr_1 + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(memAddr_1, 6, false);
                ctx.R13 = numIrqs_1 + 24u;
                // A popped address equal to the caller's return address ends the function, and any
                // other address is dispatched as a jump target.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r, (r & 1u) != 0u);
                if ((r & ~1u) != returnAddr)
                {
                    switch (r & ~1u)
                    {
                        case 34154820:
                            goto L0;
                        case 34154920:
                            goto L4;
                        case 34154922:
                            goto L5;
                        case 34154926:
                            goto L6;
                        default:
                            // Addresses 34154802 through 34154963 lie inside this function, so one
                            // there that is not a known label throws JumpError. An address outside
                            // that range goes through IndirectJump and then TailJump with the R14
                            // value from before the jump.
                            if ((r & ~1u) - 34154802u < 162u)
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02092930", 34154918u, r);
                            uint r14 = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, r14, returnAddr);
                            break;
                    }
                }
                // CPSR bit 5 is the Thumb state bit and is set from bit 0 of the popped address,
                // so an odd address continues in Thumb state and an even one in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((r & 1u) << 5), 255);
                return;
                L4:;
                // Advances to the next record after a skip.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34154912u, 1, true);
                ctx.R1 = ctx.R1 + 1u;
                L5:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34154912u, 2, true);
                uint rn_2 = ctx.R1;
                uint value_4 = 4u;
                uint alu_3 = rn_2 - value_4;
                ctx.N = (int)alu_3 < 0;
                ctx.Z = alu_3 == 0u;
                ctx.C = rn_2 >= value_4;
                ctx.V = (int)((rn_2 ^ value_4) & (rn_2 ^ alu_3)) < 0;
                // N != V is the signed less-than test, so the loop runs while R1 < 4 and visits
                // indices 0 to 3; at 4 it falls into the L6 epilogue.
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34154820u, true);
                    goto L0;
                }
                // Shared epilogue for the loop-exhausted path and the path where the word equals
                // R4 - 43; unlike L3, it leaves the word at 35282072 + 40 at 7.
                L6:;
                uint r_1;
                do
                {
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34154912u, 1, true);
                    uint numIrqs_2 = ctx.R13;
                    uint memAddr_2 = numIrqs_2;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(memAddr_2);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(memAddr_2 + 4u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(memAddr_2 + 8u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(memAddr_2 + 12u);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(memAddr_2 + 16u);
                    r_1 = NTRModern.ARM9.Memory.Read32(memAddr_2 + 20u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(memAddr_2, 6, false);
                    ctx.R13 = numIrqs_2 + 24u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r_1, (r_1 & 1u) != 0u);
                    if ((r_1 & ~1u) == returnAddr)
                    {
                        goto L7;
                    }
                    switch (r_1 & ~1u)
                    {
                        case 34154820:
                            goto L0;
                        case 34154920:
                            goto L4;
                        case 34154922:
                            goto L5;
                        case 34154926:
                            // A popped target equal to this epilogue's own address pops another
                            // frame.
                            continue;
                        default:
                            if ((r_1 & ~1u) - 34154802u < 162u)
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02092930", 34154926u, r_1);
                            uint r14_1 = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r_1);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, r14_1, returnAddr);
                            goto L7;
                    }
                }
                while (true);
L7:;
                // r_1 is always assigned here, because the loop body runs at least once before any
                // path reaches L7.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((r_1 & 1u) << 5), 255);
                return;
            }
        }
    }
}
