/*
 * Fills in the object passed in R0 using the object passed in R1, following the Thumb register and
 * stack conventions on a RecompContext. It sets a flag bit, records R1 and a table pointer in the
 * object, and clears two eight-word arrays. If the halfword at R1+414 is 1, it copies five words
 * from R1 straight into the object. Otherwise it calls FUN_0202FDF4, hands any old word at R5+12
 * to FUN_02026CE8, and takes the largest FUN_0201C0C0 result per slot over the table's five-word
 * entries. The five maxima are summed, the sum goes to FUN_02026998, and its result is split into
 * consecutive addresses per slot. Cycle charges, event polls and resume checks are interleaved so
 * that execution can re-enter at any labelled block.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects R0 to point at the object being filled and R1 at the source object. R13
            /// needs 64 bytes below it: 24 for saved registers and a 40-byte local frame. On
            /// return, R3–R7 are reloaded from the stack and control goes to the popped return
            /// address.
            /// </summary>
            public static void FUN_0202FEA0(RecompContext ctx)
            {
                NoteEntry(0x202FEA0);
                // The link value with its Thumb bit cleared; for example 0x02001235 gives
                // 0x02001234, and zero stays zero. The epilogue compares the popped return address
                // with this value to tell an ordinary return from a jump elsewhere.
                uint FUN_0202FEA0_base = ctx.R14 != 0 ? ctx.R14 & ~1u : ctx.R14;
                // On resume, each TakePendingResume tests one address and jumps straight into that
                // block, skipping the prologue. Each address is a block start or the point just
                // after a call.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x202FEC8)) { goto loc_202FEC8; }
                    if (TakePendingResume(0x202FECC)) { goto loc_202FECC; }
                    if (TakePendingResume(0x202FEE2)) { goto loc_202FEE2; }
                    if (TakePendingResume(0x202FEF4)) { goto loc_202FEF4; }
                    if (TakePendingResume(0x202FEFA)) { goto loc_202FEFA; }
                    if (TakePendingResume(0x202FF04)) { goto loc_202FF04; }
                    if (TakePendingResume(0x202FF06)) { goto loc_202FF06; }
                    if (TakePendingResume(0x202FF1A)) { goto loc_202FF1A; }
                    if (TakePendingResume(0x202FF2C)) { goto loc_202FF2C; }
                    if (TakePendingResume(0x202FF3C)) { goto loc_202FF3C; }
                    if (TakePendingResume(0x202FF4E)) { goto loc_202FF4E; }
                    if (TakePendingResume(0x202FF5A)) { goto loc_202FF5A; }
                    if (TakePendingResume(0x202FF66)) { goto loc_202FF66; }
                    if (TakePendingResume(0x202FF70)) { goto loc_202FF70; }
                    if (TakePendingResume(0x202FF86)) { goto loc_202FF86; }
                    if (TakePendingResume(0x202FF8C)) { goto loc_202FF8C; }
                    if (TakePendingResume(0x202FF9C)) { goto loc_202FF9C; }
                    if (TakePendingResume(0x202FFA4)) { goto loc_202FFA4; }
                    if (TakePendingResume(0x202FFA8)) { goto loc_202FFA8; }
                }

                // Charges fetch cycles for the entry block before its first event poll.
                Cycles += CPUTiming.FetchCycles(0x202FEA0, 15, true);

                //FUN_0202FEA0
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x202FEA0);
                // Events are handled only once the accumulated cycle count reaches the next
                // scheduled event.
                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x202FEA0);
                // Pushes R3–R7 and the link register as six words below SP, lowest address first,
                // in the same order the epilogue at loc_202FFA8 pops them.
                uint FUN_0202FEA0_sp = ctx.R13;
                uint FUN_0202FEA0_frame = FUN_0202FEA0_sp - 24;
                Write32(FUN_0202FEA0_frame, ctx.R3);
                Write32(FUN_0202FEA0_frame + 4, ctx.R4);
                Write32(FUN_0202FEA0_frame + 8, ctx.R5);
                Write32(FUN_0202FEA0_frame + 12, ctx.R6);
                Write32(FUN_0202FEA0_frame + 16, ctx.R7);
                Write32(FUN_0202FEA0_frame + 20, ctx.R14);
                // Adjusts Cycles so the six consecutive stores count as one sequential burst.
                Cycles -= CPUTiming.SequentialSaving(FUN_0202FEA0_frame, 6, true);
                ctx.R13 = FUN_0202FEA0_sp - 24;
                // Reserves the 40-byte local frame: SP+0 current entry pointer, SP+4 word from
                // source+160, SP+8 inner slot index, SP+12 entry count, SP+16 entries base,
                // SP+20..SP+39 five running maxima.
                ctx.R13 = ctx.R13 - 40;
                // R5 holds the destination object for the whole function, and every result below
                // is written through it.
                ctx.R5 = ctx.R0;
                // Sets bit 4 (value 16) of the halfword at R5+36 and keeps the other bits; for
                // example 0x0003 becomes 0x0013.
                ctx.R2 = Halfword(ctx.R5 + 36);
                ctx.R0 = 16;
                // Saves the source pointer at R5+4, because R1 is reused as an argument (set to 20
                // before FUN_02019D10) and the sizing path rereads the source from here.
                Write32(ctx.R5 + 4, ctx.R1);
                ctx.R0 = ctx.R0 | ctx.R2;
                Write16(ctx.R5 + 36, (ushort)ctx.R0);
                ctx.R0 = ctx.R1;
                // A two-level load: the word at R1+156 is a pointer, and the word 8 bytes into
                // what it points to is the table pointer stored at R5+8.
                ctx.R0 = ctx.R0 + 156;
                ctx.R0 = Word(ctx.R0);
                ctx.R0 = Word(ctx.R0 + 8);
                Write32(ctx.R5 + 8, ctx.R0);
                uint FUN_0202FEA0_tmp1 = ctx.R0;
                ctx.Z = (FUN_0202FEA0_tmp1 == 0);
                // A null table pointer is left stored as zero and the first word check is skipped.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FEC8, true);
                    goto loc_202FEC8;
                }
                Cycles += CPUTiming.FetchCycles(0x202FEA0, 1, true) + CPUTiming.FetchCycles(0x202FEC0, 2, true);
                // A non-null table whose first word, used later as the entry count, is zero counts
                // as no table, so R5+8 is cleared.
                ctx.R0 = Word(ctx.R0);
                uint FUN_0202FEA0_tmp2 = ctx.R0;
                ctx.Z = (FUN_0202FEA0_tmp2 == 0);
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FEC8, true);
                    goto loc_202FEC8;
                }
                Cycles += CPUTiming.FetchCycles(0x202FEC0, 2, true);
                ctx.R0 = 0;
                Write32(ctx.R5 + 8, ctx.R0);
                loc_202FEC8:
                Cycles += CPUTiming.FetchCycles(0x202FEC0, 2, true);
                // R2 is the loop index and R4 the zero being written. R4 is not changed by this
                // loop and is used again later as a zero.
                ctx.R2 = 0;
                ctx.R4 = ctx.R2;
                loc_202FECC:
                Cycles += CPUTiming.FetchCycles(0x202FEC0, 7, true);

                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x202FECC);
                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x202FECC);

                // Clears word i of the two eight-word arrays at R5+92 and R5+60 for i = 0..7,
                // covering R5+60..R5+91 and R5+92..R5+123.
                ctx.R0 = ctx.R2 << 2;
                ctx.R0 = ctx.R5 + ctx.R0;
                Write32(ctx.R0 + 92, ctx.R4);
                ctx.R2 = ctx.R2 + 1;
                Write32(ctx.R0 + 60, ctx.R4);
                uint FUN_0202FEA0_tmp7 = ctx.R2;
                uint FUN_0202FEA0_tmp8 = 8;
                uint FUN_0202FEA0_tmp9 = FUN_0202FEA0_tmp7 - FUN_0202FEA0_tmp8;
                ctx.N = ((int)(FUN_0202FEA0_tmp9) < 0);
                ctx.V = (((FUN_0202FEA0_tmp7 ^ FUN_0202FEA0_tmp8) & (FUN_0202FEA0_tmp7 ^ FUN_0202FEA0_tmp9)) >> 31) != 0;
                // N != V after subtracting 8 is the signed less-than test, so the loop repeats
                // while the incremented index is below 8 and runs exactly eight times.
                if (ctx.N != ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FECC, true);
                    goto loc_202FECC;
                }
                Cycles += CPUTiming.FetchCycles(0x202FEC0, 3, true) + CPUTiming.FetchCycles(0x202FEE0, 1, true);
                // Charges one word read at 0x202FFAC alongside the load of the constant 414 below.
                Cycles += CPUTiming.ReadWordCycles(0x202FFAC);
                ctx.R0 = 414;
                // Reads the halfword at R1+414. Exactly 1 takes the direct five-word copy; any
                // other value takes the computed layout at loc_202FEF4.
                ctx.R0 = Halfword(ctx.R1 + ctx.R0);
                uint FUN_0202FEA0_tmp12 = ctx.R0 - 1;
                ctx.Z = (FUN_0202FEA0_tmp12 == 0);
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FEF4, true);
                    goto loc_202FEF4;
                }
                loc_202FEE2:
                Cycles += CPUTiming.FetchCycles(0x202FEE0, 8, true);

                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x202FEE2);
                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x202FEE2);

                // Copies words R1+40..R1+59 to R5+16..R5+35 with R4 running 0..4. It then goes
                // straight to the epilogue and leaves R5+8 and R5+12 untouched.
                ctx.R3 = ctx.R4 << 2;
                ctx.R0 = ctx.R1 + ctx.R3;
                ctx.R2 = Word(ctx.R0 + 40);
                ctx.R0 = ctx.R5 + ctx.R3;
                ctx.R4 = ctx.R4 + 1;
                Write32(ctx.R0 + 16, ctx.R2);
                uint FUN_0202FEA0_tmp15 = ctx.R4;
                uint FUN_0202FEA0_tmp16 = 5;
                uint FUN_0202FEA0_tmp17 = FUN_0202FEA0_tmp15 - FUN_0202FEA0_tmp16;
                ctx.N = ((int)(FUN_0202FEA0_tmp17) < 0);
                ctx.Z = ((FUN_0202FEA0_tmp17) == 0);
                ctx.C = FUN_0202FEA0_tmp15 >= FUN_0202FEA0_tmp16;
                ctx.V = (((FUN_0202FEA0_tmp15 ^ FUN_0202FEA0_tmp16) & (FUN_0202FEA0_tmp15 ^ FUN_0202FEA0_tmp17)) >> 31) != 0;
                // A signed less-than on R4 against 5 keeps the copy going for exactly five words.
                if (ctx.N != ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FEE2, true);
                    goto loc_202FEE2;
                }
                Cycles += CPUTiming.FetchCycles(0x202FEE0, 1, true);
                Cycles += CPUTiming.JumpCycles(0x202FFA8, true);
                goto loc_202FFA8;
                loc_202FEF4:
                Cycles += CPUTiming.FetchCycles(0x202FEE0, 3, true);
                // Adding zero copies R5 into R0 as the argument to FUN_0202FDF4 and sets N, Z, C
                // and V as a flag-setting add would.
                uint FUN_0202FEA0_tmp18 = ctx.R5;
                uint FUN_0202FEA0_tmp19 = 0;
                uint FUN_0202FEA0_tmp20 = FUN_0202FEA0_tmp18 + FUN_0202FEA0_tmp19;
                ctx.N = ((int)(FUN_0202FEA0_tmp20) < 0);
                ctx.Z = ((FUN_0202FEA0_tmp20) == 0);
                ctx.C = FUN_0202FEA0_tmp20 < FUN_0202FEA0_tmp18;
                ctx.V = (((FUN_0202FEA0_tmp18 ^ FUN_0202FEA0_tmp20) & (FUN_0202FEA0_tmp19 ^ FUN_0202FEA0_tmp20)) >> 31) != 0;
                ctx.R0 = FUN_0202FEA0_tmp20;
                Cycles += CPUTiming.JumpCycles(0x202FDF4, true);
                // The return address with bit 0 set marks a Thumb return. PushActiveCall and
                // PopActiveCall record 0x202FEFA as the resume point for this call.
                ctx.R14 = 0x202FEFB;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x202FEFA);
                Funcs.FUN_0202FDF4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee is unwinding and this frame is not where it resumes, return at
                // once without popping the frame; otherwise carry on at the next block.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x202FEFA))
                    return;
                loc_202FEFA:
                Cycles += CPUTiming.FetchCycles(0x202FEE0, 3, true);
                // A nonzero word at R5+12 is passed in R0 to FUN_02026CE8; zero skips the call.
                ctx.R0 = Word(ctx.R5 + 12);
                uint FUN_0202FEA0_tmp30 = ctx.R0;
                uint FUN_0202FEA0_tmp31 = 0;
                uint FUN_0202FEA0_tmp32 = FUN_0202FEA0_tmp30 - FUN_0202FEA0_tmp31;
                ctx.N = ((int)(FUN_0202FEA0_tmp32) < 0);
                ctx.Z = ((FUN_0202FEA0_tmp32) == 0);
                ctx.C = FUN_0202FEA0_tmp30 >= FUN_0202FEA0_tmp31;
                ctx.V = (((FUN_0202FEA0_tmp30 ^ FUN_0202FEA0_tmp31) & (FUN_0202FEA0_tmp30 ^ FUN_0202FEA0_tmp32)) >> 31) != 0;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FF06, true);
                    goto loc_202FF06;
                }
                Cycles += CPUTiming.FetchCycles(0x202FF00, 2, true);
                Cycles += CPUTiming.JumpCycles(0x2026CE8, true);
                ctx.R14 = 0x202FF05;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x202FF04);
                Funcs.FUN_02026CE8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x202FF04))
                    return;
                loc_202FF04:
                Cycles += CPUTiming.FetchCycles(0x202FF00, 1, true);
                // Clears R5+12 by storing R4, which held zero before the calls.
                Write32(ctx.R5 + 12, ctx.R4);
                loc_202FF06:
                Cycles += CPUTiming.FetchCycles(0x202FF00, 3, true);
                // With no table at R5+8 (null or empty, as checked at entry), no sizing is done
                // and the function returns.
                ctx.R0 = Word(ctx.R5 + 8);
                uint FUN_0202FEA0_tmp35 = ctx.R0;
                uint FUN_0202FEA0_tmp36 = 0;
                uint FUN_0202FEA0_tmp37 = FUN_0202FEA0_tmp35 - FUN_0202FEA0_tmp36;
                ctx.N = ((int)(FUN_0202FEA0_tmp37) < 0);
                ctx.Z = ((FUN_0202FEA0_tmp37) == 0);
                ctx.C = FUN_0202FEA0_tmp35 >= FUN_0202FEA0_tmp36;
                ctx.V = (((FUN_0202FEA0_tmp35 ^ FUN_0202FEA0_tmp36) & (FUN_0202FEA0_tmp35 ^ FUN_0202FEA0_tmp37)) >> 31) != 0;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FFA8, true);
                    goto loc_202FFA8;
                }
                Cycles += CPUTiming.FetchCycles(0x202FF00, 7, true);
                // Entries start 4 bytes past the table pointer, after the count word, and this
                // base is kept at SP+16.
                uint FUN_0202FEA0_tmp38 = ctx.R0;
                uint FUN_0202FEA0_tmp39 = 4;
                uint FUN_0202FEA0_tmp40 = FUN_0202FEA0_tmp38 + FUN_0202FEA0_tmp39;
                ctx.C = FUN_0202FEA0_tmp40 < FUN_0202FEA0_tmp38;
                ctx.V = (((FUN_0202FEA0_tmp38 ^ FUN_0202FEA0_tmp40) & (FUN_0202FEA0_tmp39 ^ FUN_0202FEA0_tmp40)) >> 31) != 0;
                ctx.R0 = FUN_0202FEA0_tmp40;
                Write32(ctx.R13 + 16, ctx.R0);
                // Passes FUN_02019D10 the address of the five-word maxima array at SP+20 and its
                // size of 20 bytes. R6, which later holds the sum, starts at zero.
                ctx.R0 = ctx.R13 + 20;
                ctx.R1 = 20;
                uint FUN_0202FEA0_tmp41 = 0;
                ctx.N = ((int)(FUN_0202FEA0_tmp41) < 0);
                ctx.Z = ((FUN_0202FEA0_tmp41) == 0);
                ctx.R6 = FUN_0202FEA0_tmp41;
                Cycles += CPUTiming.JumpCycles(0x2019D10, true);
                ctx.R14 = 0x202FF1B;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x202FF1A);
                Funcs.FUN_02019D10(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x202FF1A))
                    return;
                loc_202FF1A:
                Cycles += CPUTiming.FetchCycles(0x202FF00, 3, true) + CPUTiming.FetchCycles(0x202FF20, 6, true);
                // Reloads the source from R5+4 and keeps the word at source+160 in SP+4; it is R1
                // for each FUN_0201C0C0 call below. The table's first word, the entry count, goes
                // to SP+12.
                ctx.R0 = Word(ctx.R5 + 4);
                ctx.R4 = 0;
                ctx.R0 = ctx.R0 + 160;
                ctx.R0 = Word(ctx.R0);
                Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = Word(ctx.R5 + 8);
                ctx.R0 = Word(ctx.R0);
                Write32(ctx.R13 + 12, ctx.R0);
                // Enters the outer loop at its test, so an entry count of zero runs no entries.
                Cycles += CPUTiming.JumpCycles(0x202FF66, true);
                goto loc_202FF66;
                loc_202FF2C:
                Cycles += CPUTiming.FetchCycles(0x202FF20, 8, true);

                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x202FF2C);
                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x202FF2C);

                // Sets the inner slot index at SP+8 to zero and points SP+0 at entry R4. Each
                // entry is 20 bytes (five words), so entry 2 starts at base+40.
                ctx.R0 = 0;
                Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = 20;
                ctx.R1 = ctx.R4;
                uint FUN_0202FEA0_tmp82 = ctx.R0 * ctx.R1;
                ctx.R1 = FUN_0202FEA0_tmp82;
                ctx.R0 = Word(ctx.R13 + 16);
                ctx.R0 = ctx.R0 + ctx.R1;
                Write32(ctx.R13, ctx.R0);
                loc_202FF3C:
                Cycles += CPUTiming.FetchCycles(0x202FF20, 2, true) + CPUTiming.FetchCycles(0x202FF40, 4, true);

                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x202FF3C);
                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x202FF3C);

                // Reads word j of the current entry, with R7 = j*4 also indexing the maxima. A
                // zero word skips the FUN_0201C0C0 call for that slot.
                ctx.R0 = Word(ctx.R13 + 8);
                ctx.R7 = ctx.R0 << 2;
                ctx.R0 = Word(ctx.R13);
                ctx.R0 = Word(ctx.R0 + ctx.R7);
                uint FUN_0202FEA0_tmp85 = ctx.R0;
                uint FUN_0202FEA0_tmp86 = 0;
                uint FUN_0202FEA0_tmp87 = FUN_0202FEA0_tmp85 - FUN_0202FEA0_tmp86;
                ctx.N = ((int)(FUN_0202FEA0_tmp87) < 0);
                ctx.Z = ((FUN_0202FEA0_tmp87) == 0);
                ctx.C = FUN_0202FEA0_tmp85 >= FUN_0202FEA0_tmp86;
                ctx.V = (((FUN_0202FEA0_tmp85 ^ FUN_0202FEA0_tmp86) & (FUN_0202FEA0_tmp85 ^ FUN_0202FEA0_tmp87)) >> 31) != 0;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FF5A, true);
                    goto loc_202FF5A;
                }
                Cycles += CPUTiming.FetchCycles(0x202FF40, 3, true);
                // FUN_0201C0C0 gets the entry word in R0 and the SP+4 value in R1; its R0 result
                // is compared with slot j's running maximum.
                ctx.R1 = Word(ctx.R13 + 4);
                Cycles += CPUTiming.JumpCycles(0x201C0C0, true);
                ctx.R14 = 0x202FF4F;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x202FF4E);
                Funcs.FUN_0201C0C0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x202FF4E))
                    return;
                loc_202FF4E:
                Cycles += CPUTiming.FetchCycles(0x202FF40, 4, true);
                ctx.R1 = ctx.R13 + 20;
                ctx.R1 = Word(ctx.R1 + ctx.R7);
                uint FUN_0202FEA0_tmp90 = ctx.R1;
                uint FUN_0202FEA0_tmp91 = ctx.R0;
                // Unsigned compare: the slot keeps its maximum if it is already at least the
                // result, otherwise the result replaces it. For example, results 12 then 8 for
                // slot 0 leave 12.
                ctx.C = FUN_0202FEA0_tmp90 >= FUN_0202FEA0_tmp91;
                if (ctx.C)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FF5A, true);
                    goto loc_202FF5A;
                }
                Cycles += CPUTiming.FetchCycles(0x202FF40, 2, true);
                ctx.R1 = ctx.R13 + 20;
                Write32(ctx.R1 + ctx.R7, ctx.R0);
                loc_202FF5A:
                Cycles += CPUTiming.FetchCycles(0x202FF40, 3, true) + CPUTiming.FetchCycles(0x202FF60, 2, true);
                // The inner index lives in memory at SP+8 rather than a register, and the loop
                // covers j = 0..4 with a signed less-than against 5.
                ctx.R0 = Word(ctx.R13 + 8);
                ctx.R0 = ctx.R0 + 1;
                Write32(ctx.R13 + 8, ctx.R0);
                uint FUN_0202FEA0_tmp94 = ctx.R0;
                uint FUN_0202FEA0_tmp95 = 5;
                uint FUN_0202FEA0_tmp96 = FUN_0202FEA0_tmp94 - FUN_0202FEA0_tmp95;
                ctx.N = ((int)(FUN_0202FEA0_tmp96) < 0);
                ctx.V = (((FUN_0202FEA0_tmp94 ^ FUN_0202FEA0_tmp95) & (FUN_0202FEA0_tmp94 ^ FUN_0202FEA0_tmp96)) >> 31) != 0;
                if (ctx.N != ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FF3C, true);
                    goto loc_202FF3C;
                }
                Cycles += CPUTiming.FetchCycles(0x202FF60, 1, true);
                // Moves to the next entry; the outer loop test at loc_202FF66 repeats while R4 is
                // below the count, compared unsigned.
                ctx.R4 = ctx.R4 + 1;
                loc_202FF66:
                Cycles += CPUTiming.FetchCycles(0x202FF60, 3, true);
                ctx.R0 = Word(ctx.R13 + 12);
                uint FUN_0202FEA0_tmp99 = ctx.R4;
                uint FUN_0202FEA0_tmp100 = ctx.R0;
                ctx.C = FUN_0202FEA0_tmp99 >= FUN_0202FEA0_tmp100;
                if (!ctx.C)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FF2C, true);
                    goto loc_202FF2C;
                }
                Cycles += CPUTiming.FetchCycles(0x202FF60, 2, true);
                // Sums the five maxima into R6, which was zeroed before FUN_02019D10. For example,
                // maxima {12, 0, 4, 0, 8} give 24.
                ctx.R2 = 0;
                ctx.R1 = ctx.R13 + 20;
                loc_202FF70:
                Cycles += CPUTiming.FetchCycles(0x202FF60, 6, true);

                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x202FF70);
                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x202FF70);

                ctx.R0 = ctx.R2 << 2;
                ctx.R0 = Word(ctx.R1 + ctx.R0);
                ctx.R2 = ctx.R2 + 1;
                ctx.R6 = ctx.R6 + ctx.R0;
                uint FUN_0202FEA0_tmp103 = ctx.R2;
                uint FUN_0202FEA0_tmp104 = 5;
                uint FUN_0202FEA0_tmp105 = FUN_0202FEA0_tmp103 - FUN_0202FEA0_tmp104;
                ctx.N = ((int)(FUN_0202FEA0_tmp105) < 0);
                ctx.V = (((FUN_0202FEA0_tmp103 ^ FUN_0202FEA0_tmp104) & (FUN_0202FEA0_tmp103 ^ FUN_0202FEA0_tmp105)) >> 31) != 0;
                if (ctx.N != ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FF70, true);
                    goto loc_202FF70;
                }
                Cycles += CPUTiming.FetchCycles(0x202FF60, 2, true);
                uint FUN_0202FEA0_tmp106 = ctx.R6;
                uint FUN_0202FEA0_tmp107 = 0;
                uint FUN_0202FEA0_tmp108 = FUN_0202FEA0_tmp106 - FUN_0202FEA0_tmp107;
                ctx.Z = ((FUN_0202FEA0_tmp108) == 0);
                ctx.C = FUN_0202FEA0_tmp106 >= FUN_0202FEA0_tmp107;
                ctx.V = (((FUN_0202FEA0_tmp106 ^ FUN_0202FEA0_tmp107) & (FUN_0202FEA0_tmp106 ^ FUN_0202FEA0_tmp108)) >> 31) != 0;
                // A total of zero means no slot needs space, so R5+8 is cleared at loc_202FFA4 and
                // FUN_02026998 is not called.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FFA4, true);
                    goto loc_202FFA4;
                }
                Cycles += CPUTiming.FetchCycles(0x202FF80, 3, true);
                // The total goes to FUN_02026998 in R0. Its result is stored at R5+12 and is the
                // first address handed out below.
                uint FUN_0202FEA0_tmp109 = ctx.R6;
                uint FUN_0202FEA0_tmp110 = 0;
                uint FUN_0202FEA0_tmp111 = FUN_0202FEA0_tmp109 + FUN_0202FEA0_tmp110;
                ctx.N = ((int)(FUN_0202FEA0_tmp111) < 0);
                ctx.Z = ((FUN_0202FEA0_tmp111) == 0);
                ctx.C = FUN_0202FEA0_tmp111 < FUN_0202FEA0_tmp109;
                ctx.V = (((FUN_0202FEA0_tmp109 ^ FUN_0202FEA0_tmp111) & (FUN_0202FEA0_tmp110 ^ FUN_0202FEA0_tmp111)) >> 31) != 0;
                ctx.R0 = FUN_0202FEA0_tmp111;
                Cycles += CPUTiming.JumpCycles(0x2026998, true);
                ctx.R14 = 0x202FF87;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x202FF86);
                Funcs.FUN_02026998(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x202FF86))
                    return;
                loc_202FF86:
                Cycles += CPUTiming.FetchCycles(0x202FF80, 3, true);
                Write32(ctx.R5 + 12, ctx.R0);
                ctx.R4 = 0;
                ctx.R2 = ctx.R13 + 20;
                loc_202FF8C:
                Cycles += CPUTiming.FetchCycles(0x202FF80, 4, true);

                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x202FF8C);
                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x202FF8C);

                // For each slot with a nonzero maximum, writes the running address to R5+16+4i and
                // then adds that maximum to it. Zero slots are skipped and their words keep their
                // old value. With maxima {12, 0, 4, 0, 8} and result B, this gives R5+16 = B,
                // R5+24 = B+12 and R5+32 = B+16.
                ctx.R3 = ctx.R4 << 2;
                ctx.R1 = Word(ctx.R2 + ctx.R3);
                uint FUN_0202FEA0_tmp138 = ctx.R1;
                ctx.Z = (FUN_0202FEA0_tmp138 == 0);
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FF9C, true);
                    goto loc_202FF9C;
                }
                Cycles += CPUTiming.FetchCycles(0x202FF80, 4, true);
                ctx.R1 = ctx.R5 + ctx.R3;
                Write32(ctx.R1 + 16, ctx.R0);
                ctx.R1 = Word(ctx.R2 + ctx.R3);
                ctx.R0 = ctx.R0 + ctx.R1;
                loc_202FF9C:
                Cycles += CPUTiming.FetchCycles(0x202FF80, 2, true) + CPUTiming.FetchCycles(0x202FFA0, 1, true);
                ctx.R4 = ctx.R4 + 1;
                uint FUN_0202FEA0_tmp141 = ctx.R4;
                uint FUN_0202FEA0_tmp142 = 5;
                uint FUN_0202FEA0_tmp143 = FUN_0202FEA0_tmp141 - FUN_0202FEA0_tmp142;
                ctx.N = ((int)(FUN_0202FEA0_tmp143) < 0);
                ctx.Z = ((FUN_0202FEA0_tmp143) == 0);
                ctx.C = FUN_0202FEA0_tmp141 >= FUN_0202FEA0_tmp142;
                ctx.V = (((FUN_0202FEA0_tmp141 ^ FUN_0202FEA0_tmp142) & (FUN_0202FEA0_tmp141 ^ FUN_0202FEA0_tmp143)) >> 31) != 0;
                // A signed less-than against 5 walks all five slots before the epilogue.
                if (ctx.N != ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(0x202FF8C, true);
                    goto loc_202FF8C;
                }
                Cycles += CPUTiming.FetchCycles(0x202FFA0, 1, true);
                Cycles += CPUTiming.JumpCycles(0x202FFA8, true);
                goto loc_202FFA8;
                loc_202FFA4:
                Cycles += CPUTiming.FetchCycles(0x202FFA0, 2, true);
                // Stores zero to R5+8 and sets N clear and Z set, as a flag-setting move of zero
                // would.
                uint FUN_0202FEA0_tmp144 = 0;
                ctx.N = ((int)(FUN_0202FEA0_tmp144) < 0);
                ctx.Z = ((FUN_0202FEA0_tmp144) == 0);
                ctx.R0 = FUN_0202FEA0_tmp144;
                Write32(ctx.R5 + 8, ctx.R0);
                loc_202FFA8:
                Cycles += 1 + CPUTiming.FetchCycles(0x202FFA0, 2, true);
                // Drops the 40-byte frame, then pops the six words saved at entry. The sixth word
                // is the return address, kept in a local rather than a register.
                ctx.R13 = ctx.R13 + 40;
                uint FUN_0202FEA0_tmp145 = ctx.R13;
                uint FUN_0202FEA0_tmp146 = FUN_0202FEA0_tmp145;
                ctx.R3 = Read32(FUN_0202FEA0_tmp146);
                ctx.R4 = Read32(FUN_0202FEA0_tmp146 + 4);
                ctx.R5 = Read32(FUN_0202FEA0_tmp146 + 8);
                ctx.R6 = Read32(FUN_0202FEA0_tmp146 + 12);
                ctx.R7 = Read32(FUN_0202FEA0_tmp146 + 16);
                uint FUN_0202FEA0_tmp148 = Read32(FUN_0202FEA0_tmp146 + 20);
                Cycles -= CPUTiming.SequentialSaving(FUN_0202FEA0_tmp146, 6, false);
                ctx.R13 = FUN_0202FEA0_tmp145 + 24;
                // Charges the return jump, in Thumb or ARM state according to bit 0 of the popped
                // address.
                Cycles += CPUTiming.JumpCycles(FUN_0202FEA0_tmp148, (FUN_0202FEA0_tmp148 & 1u) != 0);
                // A return address equal to the entry link value is an ordinary return. Any other
                // address is matched against this function's block starts, written in decimal
                // (33750728 is 0x202FEC8), and execution jumps to the match.
                if ((FUN_0202FEA0_tmp148 & ~1u) != FUN_0202FEA0_base)
                {
                    switch (FUN_0202FEA0_tmp148 & ~1U)
                    {
                        case 33750728:
                            goto loc_202FEC8;
                        case 33750732:
                            goto loc_202FECC;
                        case 33750754:
                            goto loc_202FEE2;
                        case 33750772:
                            goto loc_202FEF4;
                        case 33750790:
                            goto loc_202FF06;
                        case 33750828:
                            goto loc_202FF2C;
                        case 33750844:
                            goto loc_202FF3C;
                        case 33750874:
                            goto loc_202FF5A;
                        case 33750886:
                            goto loc_202FF66;
                        case 33750896:
                            goto loc_202FF70;
                        case 33750924:
                            goto loc_202FF8C;
                        case 33750940:
                            goto loc_202FF9C;
                        case 33750948:
                            goto loc_202FFA4;
                        case 33750952:
                            goto loc_202FFA8;
                    }
                    // Any other target from 0x202FEA2 through 0x202FFAF lies inside this function
                    // but not on a block start, and raises a JumpError.
                    if ((FUN_0202FEA0_tmp148 & ~1u) - 33750690 < 270u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202FEA0", 0x202FFAA, FUN_0202FEA0_tmp148);
                    }
                    // A target outside the function goes to IndirectJump with the current link
                    // value saved; TailJump then continues with that saved value and the entry
                    // base.
                    uint FUN_0202FEA0_tmp149 = ctx.R14;
                    IndirectJump(ctx, FUN_0202FEA0_tmp148);
                    TailJump(ctx, FUN_0202FEA0_tmp149, FUN_0202FEA0_base);
                }
                // Bit 5 of CPSR, the Thumb state bit, is replaced with bit 0 of the return address.
                // All other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((FUN_0202FEA0_tmp148 & 0x00000001) << 5), 0xFF);
            }
        }


    }

}
