/*
 * Walks a list of 4-byte records at R0, one record per pass, stopping after nine records or at the
 * first record whose word is zero. Each record selects a 48-byte entry in the array at R2 and a
 * slot in that entry. The code writes a value to that slot: one word from the table at R1, plus or
 * minus a second word from the same table. When the slot index is 0 to 2, the new value differs
 * from the old one, and the entry's first word is nonzero, it calls FUN_0206A638 twice on the
 * entry, first with 0 and then with 1. Registers R1–R7 and the return address are pushed on entry
 * and popped on exit, so only R0 and the flags reach the caller changed. Every labelled block can
 * also be entered again through the pending-resume check or the pop-and-dispatch at the end.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 = first record, R1 = word table, R2 = base of the 48-byte entries, R3 =
        /// exclusive upper bound on a record's entry index (byte 0), compared unsigned.
        /// </summary>
        public static void FUN_02072E48(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2072E48);
            {
                // Bit 0 of the link register marks a Thumb return, so it is cleared here; the pop
                // at the end compares its target against this value to decide on a plain return.
                uint entryLr = ctx.R14 & ~1u;
                // When execution is being resumed inside this routine, control jumps straight to
                // the matching label. Each label is a call return point or a branch target, and
                // the checks are tried in address order.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x2072E56))
                    {
                        goto resume_0x2072E56;
                    }
                    if (Recomp.TakePendingResume(0x2072E6A))
                    {
                        goto resume_0x2072E6A;
                    }
                    if (Recomp.TakePendingResume(0x2072E98))
                    {
                        goto resume_0x2072E98;
                    }
                    if (Recomp.TakePendingResume(0x2072EB2))
                    {
                        goto resume_0x2072EB2;
                    }
                    if (Recomp.TakePendingResume(0x2072EB4))
                    {
                        goto resume_0x2072EB4;
                    }
                    if (Recomp.TakePendingResume(0x2072EC0))
                    {
                        goto resume_0x2072EC0;
                    }
                    if (Recomp.TakePendingResume(0x2072ECE))
                    {
                        goto resume_0x2072ECE;
                    }
                    if (Recomp.TakePendingResume(0x2072ED2))
                    {
                        goto resume_0x2072ED2;
                    }
                    if (Recomp.TakePendingResume(0x2072EDC))
                    {
                        goto resume_0x2072EDC;
                    }
                }
                // Each block adds its fetch cost to Cycles and runs pending events once Cycles
                // reaches NextEvent, before any of the block's own work.
                Cycles += CPUTiming.FetchCycles(0x2072E40, 7, thumb: true);
                Recomp.NoteBlock(ctx, 0x2072E48);
                if (Cycles >= NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x2072E48);
                }
                uint sp_04 = ctx.R13;
                uint sp_28 = sp_04 - 32;
                Write32(sp_28, ctx.R1);
                Write32(sp_28 + 4, ctx.R2);
                Write32(sp_28 + 8, ctx.R3);
                Write32(sp_28 + 12, ctx.R4);
                Write32(sp_28 + 16, ctx.R5);
                Write32(sp_28 + 20, ctx.R6);
                Write32(sp_28 + 24, ctx.R7);
                Write32(sp_28 + 28, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(sp_28, 8, true);
                ctx.R13 = sp_04 - 32;
                // R5 walks the records and R4 keeps the entry base for the whole loop; R0 and R2
                // are reused afterwards.
                ctx.R5 = ctx.R0;
                Write32(ctx.R13, ctx.R1);
                ctx.R4 = ctx.R2;
                Write32(ctx.R13 + 4, ctx.R3);
                // R7 counts the records handled; control enters at the loop test, so a zero first
                // record means no work.
                ctx.R7 = 0;
                Cycles += CPUTiming.JumpCycles(0x2072ED2, thumb: true);
                goto resume_0x2072ED2;
            resume_0x2072E56:;
                Cycles += CPUTiming.FetchCycles(0x2072E40, 4, thumb: true);
                Recomp.NoteBlock(ctx, 0x2072E56);
                if (Cycles >= NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x2072E56);
                }
                // Byte 0 of the record is the entry index. An index at or above the bound saved at
                // [sp+4] skips the record. The compare is unsigned, so with a bound of 4, index 4
                // skips and index 3 proceeds.
                ctx.R6 = Read8(ctx.R5);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                uint sp_00 = ctx.R6;
                uint sp_01 = ctx.R0;
                ctx.C = sp_00 >= sp_01;
                if (ctx.C)
                {
                    Cycles += CPUTiming.JumpCycles(0x2072ECE, thumb: true);
                    goto resume_0x2072ECE;
                }
                Cycles += CPUTiming.FetchCycles(0x2072E40, 1, thumb: true) + CPUTiming.FetchCycles(0x2072E60, 4, thumb: true);
                // R2 becomes 3 - 4, which wraps to 0xFFFFFFFF (-1). It becomes 1 only when the
                // sign-extended byte 3 is zero or positive, so R2 holds the sign of byte 3.
                ctx.R0 = 3;
                ctx.R1 = (uint)(sbyte)Read8(ctx.R5 + ctx.R0);
                ctx.R2 = ctx.R0 - 4;
                uint sp_02 = ctx.R1;
                uint sp_03 = 0;
                uint sp_04f = sp_02 - sp_03;
                ctx.N = (int)sp_04f < 0;
                ctx.V = (int)((sp_02 ^ sp_03) & (sp_02 ^ sp_04f)) < 0;
                if (ctx.N != ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(0x2072E6A, thumb: true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x2072E60, 1, thumb: true);
                    ctx.R2 = 1;
                }
            resume_0x2072E6A:;
                Cycles += CPUTiming.FetchCycles(0x2072E60, 11, thumb: true) + CPUTiming.FetchCycles(0x2072E80, 7, thumb: true);
                // Computes table[byte2] + sign * table[|byte3|]; multiplying byte 3 by its sign
                // gives its magnitude modulo 2^32. Example: byte3 = -5 gives R3 = 0xFFFFFFFB *
                // 0xFFFFFFFF = 5, so with table[2] = 100 and table[5] = 30 the result is 70; byte3
                // = 5 gives 130.
                ctx.R0 = Read8(ctx.R5 + 2);
                ctx.R3 = ctx.R0 << 2;
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R3);
                ctx.R3 = ctx.R1;
                ctx.R3 = ctx.R2 * ctx.R3;
                ctx.R1 = Loads.Word(ctx.R13);
                ctx.R3 = ctx.R3 << 2;
                ctx.R1 = Loads.Word(ctx.R1 + ctx.R3);
                ctx.R3 = Read8(ctx.R5 + 1);
                ctx.R1 = ctx.R2 * ctx.R1;
                ctx.R0 = ctx.R0 + ctx.R1;
                // R1 = R4 + 48 * index; index 2 gives an entry at R4 + 96. R2 is the changed flag
                // and starts at 0.
                ctx.R1 = 48;
                ctx.R1 = ctx.R6 * ctx.R1;
                ctx.R1 = ctx.R4 + ctx.R1;
                ctx.R2 = 0;
                // Byte 1 picks the word slot in the entry. Above 2 the old value is not compared
                // and the flag stays 0; at 0–2 the flag becomes 1 only when the new value differs
                // from the slot's current word.
                uint sp_00D = ctx.R3;
                uint sp_01D = 2;
                uint sp_02D = sp_00D - sp_01D;
                ctx.Z = sp_02D == 0;
                ctx.C = sp_00D >= sp_01D;
                if (ctx.C && !ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x2072E98, thumb: true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x2072E80, 4, thumb: true);
                    ctx.R6 = ctx.R3 << 2;
                    ctx.R6 = Loads.Word(ctx.R1 + ctx.R6);
                    uint sp_03D = ctx.R0 - ctx.R6;
                    ctx.Z = sp_03D == 0;
                    if (ctx.Z)
                    {
                        Cycles += CPUTiming.JumpCycles(0x2072E98, thumb: true);
                    }
                    else
                    {
                        Cycles += CPUTiming.FetchCycles(0x2072E80, 1, thumb: true);
                        ctx.R2 = 1;
                    }
                }
            resume_0x2072E98:;
                Cycles += CPUTiming.FetchCycles(0x2072E80, 4, thumb: true);
                // The store happens in every case, including slot indices above 2 that the flag
                // check ignored. Slot 1 of entry 2 lands at R4 + 96 + 4.
                ctx.R3 = ctx.R3 << 2;
                Write32(ctx.R1 + ctx.R3, ctx.R0);
                uint sp_05D = ctx.R2;
                ctx.Z = sp_05D == 0;
                // With no recorded change, the record ends here and no call is made.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x2072ECE, thumb: true);
                    goto resume_0x2072ECE;
                }
                Cycles += CPUTiming.FetchCycles(0x2072EA0, 7, thumb: true);
                // Rereads byte 0 and tests the entry's first word. Slot 0 may have been written
                // just above, so the new value counts. A zero word skips both calls; otherwise R0
                // becomes 1 and the path continues.
                ctx.R1 = Read8(ctx.R5);
                ctx.R0 = 48;
                ctx.R2 = ctx.R1;
                uint sp_06D = ctx.R0 * ctx.R2;
                ctx.R2 = sp_06D;
                ctx.R0 = Loads.Word(ctx.R4 + ctx.R2);
                uint sp_07D = ctx.R0;
                ctx.Z = sp_07D == 0;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x2072EB2, thumb: true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x2072EA0, 2, thumb: true);
                    ctx.R0 = 1;
                    Cycles += CPUTiming.JumpCycles(0x2072EB4, thumb: true);
                    goto resume_0x2072EB4;
                }
            resume_0x2072EB2:;
                Cycles += CPUTiming.FetchCycles(0x2072EA0, 1, thumb: true);
                ctx.R0 = 0;
            resume_0x2072EB4:;
                Cycles += CPUTiming.FetchCycles(0x2072EA0, 2, thumb: true);
                uint sp_08D = ctx.R0;
                ctx.Z = sp_08D == 0;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x2072ECE, thumb: true);
                    goto resume_0x2072ECE;
                }
                Cycles += CPUTiming.FetchCycles(0x2072EA0, 4, thumb: true);
                // First call gets R0 = entry address and R1 = 0. The add sets C and V as an add
                // instruction would; N and Z come from the moved constant.
                uint sp_09D = ctx.R4;
                uint sp_10D = ctx.R2;
                uint sp_11D = sp_09D + sp_10D;
                ctx.C = sp_11D < sp_09D;
                ctx.V = (int)((sp_09D ^ sp_11D) & (sp_10D ^ sp_11D)) < 0;
                ctx.R0 = sp_11D;
                uint sp_12D = 0;
                ctx.N = (int)sp_12D < 0;
                ctx.Z = sp_12D == 0;
                ctx.R1 = sp_12D;
                Cycles += CPUTiming.JumpCycles(0x206A638, thumb: true);
                // The return address carries bit 0 set to mark a Thumb return to the next block;
                // the active-call push and pop bracket the call.
                ctx.R14 = 0x2072EC1;
                Recomp.PushActiveCall(0x2072EC0);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                // When the callee leaves the context unwinding and this routine cannot resume at
                // the return point, it returns at once without running the rest of the loop.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2072EC0))
                {
                    return;
                }
            resume_0x2072EC0:;
                Cycles += CPUTiming.FetchCycles(0x2072EC0, 7, thumb: true);
                // The entry address is rebuilt from byte 0 of the record because R0 and R1 are not
                // kept across the first call; this second call passes R1 = 1.
                ctx.R1 = Read8(ctx.R5);
                ctx.R0 = 48;
                uint sp_13D = ctx.R1 * ctx.R0;
                ctx.R0 = sp_13D;
                uint sp_14D = ctx.R4;
                uint sp_15D = ctx.R0;
                uint sp_16D = sp_14D + sp_15D;
                ctx.C = sp_16D < sp_14D;
                ctx.V = (int)((sp_14D ^ sp_16D) & (sp_15D ^ sp_16D)) < 0;
                ctx.R0 = sp_16D;
                uint sp_17D = 1;
                ctx.N = (int)sp_17D < 0;
                ctx.Z = sp_17D == 0;
                ctx.R1 = sp_17D;
                Cycles += CPUTiming.JumpCycles(0x206A638, thumb: true);
                ctx.R14 = 0x2072ECF;
                Recomp.PushActiveCall(0x2072ECE);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2072ECE))
                {
                    return;
                }
            resume_0x2072ECE:;
                Cycles += CPUTiming.FetchCycles(0x2072EC0, 2, thumb: true);
                // Next record is four bytes on, and the count goes up whether the record was
                // processed or skipped.
                ctx.R5 = ctx.R5 + 4;
                ctx.R7 = ctx.R7 + 1;
            resume_0x2072ED2:;
                Cycles += CPUTiming.FetchCycles(0x2072EC0, 2, thumb: true);
                // Signed compare: the loop continues only while R7 < 9, so at most nine records,
                // at R0 through R0 + 32, are visited.
                uint sp_18D = ctx.R7;
                uint sp_19D = 9;
                uint sp_20D = sp_18D - sp_19D;
                ctx.N = (int)sp_20D < 0;
                ctx.Z = sp_20D == 0;
                ctx.C = sp_18D >= sp_19D;
                ctx.V = (int)((sp_18D ^ sp_19D) & (sp_18D ^ sp_20D)) < 0;
                if (ctx.N == ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(0x2072EDC, thumb: true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x2072EC0, 3, thumb: true);
                    // A record whose whole word is zero ends the list even before nine records.
                    ctx.R0 = Loads.Word(ctx.R5);
                    uint sp_21D = ctx.R0;
                    uint sp_22D = 0;
                    uint sp_23D = sp_21D - sp_22D;
                    ctx.N = (int)sp_23D < 0;
                    ctx.Z = sp_23D == 0;
                    ctx.C = sp_21D >= sp_22D;
                    ctx.V = (int)((sp_21D ^ sp_22D) & (sp_21D ^ sp_23D)) < 0;
                    if (!ctx.Z)
                    {
                        Cycles += CPUTiming.JumpCycles(0x2072E56, thumb: true);
                        goto resume_0x2072E56;
                    }
                }
            resume_0x2072EDC:;
                {
                    // Pops the eight words pushed on entry. The last word is the jump target, and
                    // R13 moves back up by 32.
                    uint target;
                    uint sp_28D;
                    uint sp_34D;
                    do
                    {
                        Cycles += 1 + CPUTiming.FetchCycles(0x2072EC0, 1, thumb: true);
                        sp_28D = ctx.R13;
                        sp_34D = sp_28D;
                        ctx.R1 = Read32(sp_34D);
                        ctx.R2 = Read32(sp_34D + 4);
                        ctx.R3 = Read32(sp_34D + 8);
                        ctx.R4 = Read32(sp_34D + 12);
                        ctx.R5 = Read32(sp_34D + 16);
                        ctx.R6 = Read32(sp_34D + 20);
                        ctx.R7 = Read32(sp_34D + 24);
                        target = Read32(sp_34D + 28);
                        Cycles -= CPUTiming.SequentialSaving(sp_34D, 8, false);
                        ctx.R13 = sp_28D + 32;
                        Cycles += CPUTiming.JumpCycles(target, thumb: (target & 1) != 0);
                        // A target equal to the caller's cleared link address is an ordinary
                        // return and leaves via the CPSR update below.
                        if ((target & ~1u) == entryLr)
                        {
                            goto lr_0x02072E49;
                        }
                        // A target inside this routine continues at the matching label; the
                        // surrounding loop repeats the pop when the target is the pop block
                        // itself.
                        switch (target & ~1u)
                        {
                            case 0x2072E56:
                            {
                                goto resume_0x2072E56;
                            }
                            case 0x2072E6A:
                            {
                                goto resume_0x2072E6A;
                            }
                            case 0x2072E98:
                            {
                                goto resume_0x2072E98;
                            }
                            case 0x2072EB2:
                            {
                                goto resume_0x2072EB2;
                            }
                            case 0x2072EB4:
                            {
                                goto resume_0x2072EB4;
                            }
                            case 0x2072ECE:
                            {
                                goto resume_0x2072ECE;
                            }
                            case 0x2072ED2:
                            {
                                goto resume_0x2072ED2;
                            }
                        }
                    }
                    while ((target & ~1u) == 0x2072EDC);
                    // Any other address within the routine's own range has no label, so it raises
                    // a jump error naming the pop site.
                    if ((target & ~1u) >= 0x02072E4A && (target & ~1u) <= 0x02072EDD)
                    {
                        throw Recomp.JumpError("FUN_02072E48", 0x02072EDC, target);
                    }
                    // Targets outside the routine are run through the indirect jump. The link
                    // register read before that call is handed to the tail-jump step, then control
                    // falls into the CPSR update.
                    uint sp_35D = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, sp_35D, entryLr);
                    lr_0x02072E49:
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (target & 1u) << 5, 0xFF);
                    return;
                }
            }
        }
    }
}
