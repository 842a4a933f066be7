/*
 * Interprets the 16-bit unit at a text cursor and updates a record for the recompiled ARM9 Thumb
 * routine at 0x0205BE48, keeping guest registers, flags and the stack in ctx. The cursor is read
 * through the word whose address arrives in R2, and the record is the caller's first stack
 * argument. The selector unit picks a branch through compares and a jump table. Most branches set
 * or clear bits in the halfword flags at record+4; one also reads decimal digits into bits 9–12
 * and splits a list into a buffer at record+72 with slot pointers at record+8. Success writes R4
 * back through the holder and returns 1 in R0; other paths return 0 without writing the holder.
 * Each block charges guest cycles, and each exit pops the saved registers and either returns,
 * re-enters a label or hands off to the scheduler's jump helpers.
 */
using System;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// R0 and R1 are overwritten before use and R3–R7 are saved and restored, so R0 carries the
        /// result while R1, R2 and the flags are left clobbered.
        /// </summary>
        public static void FUN_0205BE48(RecompContext ctx) {
            NoteEntry(0x0205BE48);
            // Entry return address with the Thumb bit cleared; every epilogue compares the popped
            // return address with it to tell a plain return from a redirected one.
            var lr = ctx.R14 & ~1u;
            // When the scheduler has a pending resume point inside this function, execution skips
            // the prologue and continues at the matching label, relying on the six saved words
            // already being on the stack.
            if (HasPendingResume) {
                if (TakePendingResume(0x0205BE5E)) goto L_0205BE5E;
                if (TakePendingResume(0x0205BE66)) goto L_0205BE66;
                if (TakePendingResume(0x0205BE8A)) goto L_0205BE8A;
                if (TakePendingResume(0x0205BE92)) goto L_0205BE92;
                if (TakePendingResume(0x0205BE98)) goto L_0205BE98;
                if (TakePendingResume(0x0205BEA2)) goto L_0205BEA2;
                if (TakePendingResume(0x0205BEA8)) goto L_0205BEA8;
                if (TakePendingResume(0x0205BEAC)) goto L_0205BEAC;
                if (TakePendingResume(0x0205BEB6)) goto L_0205BEB6;
                if (TakePendingResume(0x0205BEBC)) goto L_0205BEBC;
                if (TakePendingResume(0x0205BED6)) goto L_0205BED6;
                if (TakePendingResume(0x0205BEDC)) goto L_0205BEDC;
                if (TakePendingResume(0x0205BEEA)) goto L_0205BEEA;
                if (TakePendingResume(0x0205BEF2)) goto L_0205BEF2;
                if (TakePendingResume(0x0205BEF8)) goto L_0205BEF8;
                if (TakePendingResume(0x0205BF04)) goto L_0205BF04;
                if (TakePendingResume(0x0205BF08)) goto L_0205BF08;
                if (TakePendingResume(0x0205BF12)) goto L_0205BF12;
                if (TakePendingResume(0x0205BF32)) goto L_0205BF32;
                if (TakePendingResume(0x0205BF3C)) goto L_0205BF3C;
                if (TakePendingResume(0x0205BF50)) goto L_0205BF50;
                if (TakePendingResume(0x0205BF58)) goto L_0205BF58;
                if (TakePendingResume(0x0205BF60)) goto L_0205BF60;
                if (TakePendingResume(0x0205BF68)) goto L_0205BF68;
                if (TakePendingResume(0x0205BF72)) goto L_0205BF72;
                if (TakePendingResume(0x0205BF82)) goto L_0205BF82;
                if (TakePendingResume(0x0205BF86)) goto L_0205BF86;
            }
            // Fetch cost for this block is charged up front; each later block adds its own fetch
            // and jump costs, and the running total is what gets compared with NextEvent.
            Cycles += CPUTiming.FetchCycles(0x0205BE40, 9, true);;

            // At block heads the block is recorded and due scheduler events run once the cycle
            // total has reached NextEvent, before any guest state changes.
            NoteBlock(ctx, 0x0205BE48);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0205BE48);
            // STMDB sp!,{r3,r4,r5,r6,r7,lr}
            var t1 = ctx.R13;
            // Six words go to sp-24 upward, R3 lowest and R14 highest, the same order each
            // epilogue pops them.
            var t0 = t1 - 24;
            Memory.Write32(t0 + 0, ctx.R3);
            Memory.Write32(t0 + 4, ctx.R4);
            Memory.Write32(t0 + 8, ctx.R5);
            Memory.Write32(t0 + 12, ctx.R6);
            Memory.Write32(t0 + 16, ctx.R7);
            Memory.Write32(t0 + 20, ctx.R14);
            // A burst of sequential stores costs less than separate ones, so that saving is
            // subtracted.
            Cycles -= CPUTiming.SequentialSaving(t0, 6, true);;

            // SP is lowered only after the stores, which puts the caller's first stack argument at
            // R13+24.
            ctx.R13 = t1 - 24;
            // R0 keeps the holder address for the final store at L_0205BF86, R1 becomes the
            // cursor, and R3 is loaded with the record pointer that every branch edits.
            ctx.R0 = ctx.R2;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R3 = Loads.Word(ctx.R13 + 24);
            // R2 and R4 both point one unit past the selector; R4 is the cursor most success paths
            // write back.
            ctx.R2 = ctx.R1 + 2;
            ctx.R1 = Loads.Halfword(ctx.R1);
            ctx.R4 = ctx.R2;
            // CMP R1,#67 sets all four flags; the test below is the signed greater-than condition,
            // !Z with N equal to V.
            uint Rn0 = ctx.R1;;
            uint Imm0 = 67;;
            uint Rd0 = Rn0 - Imm0;
            ctx.N = unchecked((int)Rd0) < 0;
            ctx.Z = Rd0 == 0;
            ctx.C = Rn0 >= Imm0;
            ctx.V = ((Rn0 ^ Imm0) & (Rn0 ^ Rd0)) >> 31 != 0;
            // Units above 67 go to the range test, exactly 67 sets bit 3 of the flags, and
            // anything below returns 0.
            if (!ctx.Z && ctx.N == ctx.V) {
                Cycles += CPUTiming.JumpCycles(0x0205BE5E, true);
            } else {
            Cycles += CPUTiming.FetchCycles(0x0205BE40, 1, true);;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0205BEA2, true);
                goto L_0205BEA2;
            }
            Cycles += CPUTiming.FetchCycles(0x0205BE40, 1, true);;
            Cycles += CPUTiming.JumpCycles(0x0205BF82, true);
            goto L_0205BF82;
            }
        L_0205BE5E:
            Cycles += CPUTiming.FetchCycles(0x0205BE40, 1, true) + CPUTiming.FetchCycles(0x0205BE60, 2, true);
            // Rebases so 79 is index 0; the next compare is unsigned, so units below 79 wrap to
            // huge values and also fail. Example: 85 gives 6, 78 gives 0xFFFFFFFF.
            ctx.R1 = ctx.R1 - 79;
            uint Rn1 = ctx.R1;;
            uint Imm1 = 11;;
            uint Rd1 = Rn1 - Imm1;
            ctx.Z = Rd1 == 0;
            ctx.C = Rn1 >= Imm1;
            ctx.V = ((Rn1 ^ Imm1) & (Rn1 ^ Rd1)) >> 31 != 0;
            // Lower-or-same: indexes 0..11 use the jump table and larger ones return 0.
            if (!ctx.C || ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0205BE66, true);
            } else {
            Cycles += CPUTiming.FetchCycles(0x0205BE60, 1, true);;
            Cycles += CPUTiming.JumpCycles(0x0205BF82, true);
            goto L_0205BF82;
            }
        L_0205BE66:
            Cycles += CPUTiming.FetchCycles(0x0205BE60, 6, true);;
            uint Rn2 = ctx.R1;;
            uint Rm2 = ctx.R1;;
            // Index doubled because table entries are halfwords; the overflow flag from this add
            // is set but not tested.
            uint Rd2 = Rn2 + Rm2;
            ctx.V = ((Rn2 ^ Rd2) & (Rm2 ^ Rd2)) >> 31 != 0;
            ctx.R1 = Rd2;
            // 33930860 is 0x0205BE6C, so the entry is read from 0x0205BE72 + 2*index, a table in
            // the code stream just after the dispatch branch. Example: index 6 reads 0x0205BE7E.
            ctx.R1 = ctx.R1 + 33930860;
            ctx.R1 = Loads.Halfword(ctx.R1 + 6);
            ctx.R1 = ctx.R1 << 16;
            // The entry is sign-extended and added to 0x0205BE74; only the eight listed targets
            // are accepted, and any other value throws SwitchError with the dispatch address.
            uint Asr1 = unchecked((uint)((int)ctx.R1 >> 16));
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = Asr1;
            uint Target1 = 0x0205BE74 + ctx.R1;
            Cycles += CPUTiming.JumpCycles(Target1, true);;
            switch (Target1 & ~1u) {
                case 0x0205BE8A: goto L_0205BE8A;
                case 0x0205BE98: goto L_0205BE98;
                case 0x0205BEA8: goto L_0205BEA8;
                case 0x0205BEB6: goto L_0205BEB6;
                case 0x0205BEBC: goto L_0205BEBC;
                case 0x0205BED6: goto L_0205BED6;
                case 0x0205BEDC: goto L_0205BEDC;
                case 0x0205BF82: goto L_0205BF82;
                default: throw SwitchError("FUN_0205BE48", 0x0205BE70, Target1);
            }
        // Clears the two-bit field at bits 0–1 and selects value 2 for it. Example: flags 0x0007
        // become 0x0006.
        L_0205BE8A:
            Cycles += CPUTiming.FetchCycles(0x0205BE80, 4, true);;
            ctx.R2 = Loads.Halfword(ctx.R3 + 4);
            ctx.R1 = 3;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = 2;
        // Shared tail: ORs R1 into the flags held in R2, stores the halfword at record+4, and
        // succeeds with R4 one unit past the selector.
        L_0205BE92:
            Cycles += CPUTiming.FetchCycles(0x0205BE80, 3, true);;

            NoteBlock(ctx, 0x0205BE92);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0205BE92);
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write16(ctx.R3 + 4, (ushort)ctx.R1);
            Cycles += CPUTiming.JumpCycles(0x0205BF86, true);
            goto L_0205BF86;
        // Same two-bit field as above, set to 1 instead. Example: 0x0002 becomes 0x0001.
        L_0205BE98:
            Cycles += CPUTiming.FetchCycles(0x0205BE80, 4, true) + CPUTiming.FetchCycles(0x0205BEA0, 1, true);;
            ctx.R2 = Loads.Halfword(ctx.R3 + 4);
            ctx.R1 = 3;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = 1;
            Cycles += CPUTiming.JumpCycles(0x0205BE92, true);
            goto L_0205BE92;
        // Sets bit 3 (8) and leaves other bits as they were.
        L_0205BEA2:
            Cycles += CPUTiming.FetchCycles(0x0205BEA0, 3, true);;
            ctx.R2 = Loads.Halfword(ctx.R3 + 4);
            ctx.R1 = 8;
            Cycles += CPUTiming.JumpCycles(0x0205BE92, true);
            goto L_0205BE92;
        // Sets bit 2; this path keeps the flags in R4 so that R2 still holds the cursor past the
        // selector for the word store at L_0205BEAC.
        L_0205BEA8:
            Cycles += CPUTiming.FetchCycles(0x0205BEA0, 2, true);;
            ctx.R4 = Loads.Halfword(ctx.R3 + 4);
            ctx.R1 = 4;
        // Stores the flags, writes R2 into the record's first word, then replaces R4 with the
        // constant from the literal pool at 33931148, so success writes that constant through the
        // holder rather than the advanced cursor.
        L_0205BEAC:
            Cycles += CPUTiming.FetchCycles(0x0205BEA0, 5, true);;

            NoteBlock(ctx, 0x0205BEAC);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0205BEAC);
            ctx.R1 = ctx.R1 | ctx.R4;
            Memory.Write16(ctx.R3 + 4, (ushort)ctx.R1);
            Memory.Write32(ctx.R3, ctx.R2);
            // Literal-pool loads are charged as word reads at the pool address.
            Cycles += CPUTiming.ReadWordCycles(33931148);;
            ctx.R4 = 34489560;
            Cycles += CPUTiming.JumpCycles(0x0205BF86, true);
            goto L_0205BF86;
        // Sets bit 6 (64).
        L_0205BEB6:
            Cycles += CPUTiming.FetchCycles(0x0205BEA0, 3, true);;
            ctx.R2 = Loads.Halfword(ctx.R3 + 4);
            ctx.R1 = 64;
            Cycles += CPUTiming.JumpCycles(0x0205BE92, true);
            goto L_0205BE92;
        // Sets bit 4 and stores, then rereads the flags and copies bit 4 into bit 2: R5<<27>>31
        // isolates bit 4, and <<31>>29 turns it into 4. Because bit 4 was just set, R4 is 4 here,
        // so flags 0x0000 end as 0x0014 after L_0205BEAC.
        L_0205BEBC:
            Cycles += CPUTiming.FetchCycles(0x0205BEA0, 2, true) + CPUTiming.FetchCycles(0x0205BEC0, 11, true);;
            ctx.R4 = Loads.Halfword(ctx.R3 + 4);
            ctx.R1 = 16;
            ctx.R1 = ctx.R1 | ctx.R4;
            Memory.Write16(ctx.R3 + 4, (ushort)ctx.R1);
            ctx.R5 = Loads.Halfword(ctx.R3 + 4);
            ctx.R4 = 4;
            uint Rn3 = ctx.R5;;
            uint Rm3 = 0;;
            uint Rd3 = Rn3 + Rm3;
            ctx.V = ((Rn3 ^ Rd3) & (Rm3 ^ Rd3)) >> 31 != 0;
            ctx.R1 = Rd3;
            ctx.R1 = ctx.R1 & ~ctx.R4;
            ctx.R4 = ctx.R5 << 27;
            ctx.R4 = ctx.R4 >> 31;
            ctx.R4 = ctx.R4 << 31;
            uint Lsr1 = ctx.R4 >> 29;
            ctx.C = (ctx.R4 & 0x10000000) != 0;
            ctx.R4 = Lsr1;
            Cycles += CPUTiming.JumpCycles(0x0205BEAC, true);
            goto L_0205BEAC;
        // Sets bit 5 (32).
        L_0205BED6:
            Cycles += CPUTiming.FetchCycles(0x0205BEC0, 3, true);;
            ctx.R2 = Loads.Halfword(ctx.R3 + 4);
            ctx.R1 = 32;
            Cycles += CPUTiming.JumpCycles(0x0205BE92, true);
            goto L_0205BE92;
        // Reads the unit after the selector and moves R4 past it; 65 selects bit 7, 66 selects bit
        // 8, and anything else returns 0 with the record untouched.
        L_0205BEDC:
            Cycles += CPUTiming.FetchCycles(0x0205BEC0, 2, true) + CPUTiming.FetchCycles(0x0205BEE0, 2, true);;
            ctx.R1 = Loads.Halfword(ctx.R2);
            ctx.R4 = ctx.R2 + 2;
            uint Rd4 = ctx.R1 - 65;
            ctx.Z = Rd4 == 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0205BEEA, true);
            } else {
            Cycles += CPUTiming.FetchCycles(0x0205BEE0, 2, true);;
            uint Rn5 = ctx.R1;;
            uint Imm5 = 66;;
            uint Rd5 = Rn5 - Imm5;
            ctx.Z = Rd5 == 0;
            ctx.C = Rn5 >= Imm5;
            ctx.V = ((Rn5 ^ Imm5) & (Rn5 ^ Rd5)) >> 31 != 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0205BEF8, true);
                goto L_0205BEF8;
            }
            Cycles += CPUTiming.FetchCycles(0x0205BEE0, 1, true);;
            Cycles += CPUTiming.JumpCycles(0x0205BF04, true);
            goto L_0205BF04;
            }
        // 4294966911 is 0xFFFFFE7F, which clears bits 7 and 8 so that only the chosen one ends
        // set; this path chooses bit 7 (128).
        L_0205BEEA:
            Cycles += CPUTiming.FetchCycles(0x0205BEE0, 4, true);;
            ctx.R2 = Loads.Halfword(ctx.R3 + 4);
            Cycles += CPUTiming.ReadWordCycles(33931152);;
            ctx.R1 = 4294966911;
            ctx.R2 = ctx.R2 & ctx.R1;
            ctx.R1 = 128;
        // Stores the flags with the chosen bit, then continues into the digit-field reset at
        // L_0205BF08.
        L_0205BEF2:
            Cycles += CPUTiming.FetchCycles(0x0205BEE0, 3, true);;

            NoteBlock(ctx, 0x0205BEF2);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0205BEF2);
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write16(ctx.R3 + 4, (ushort)ctx.R1);
            Cycles += CPUTiming.JumpCycles(0x0205BF08, true);
            goto L_0205BF08;
        // Same clear of bits 7 and 8, then 1<<8 chooses bit 8.
        L_0205BEF8:
            Cycles += CPUTiming.FetchCycles(0x0205BEE0, 4, true) + CPUTiming.FetchCycles(0x0205BF00, 2, true);;
            ctx.R2 = Loads.Halfword(ctx.R3 + 4);
            Cycles += CPUTiming.ReadWordCycles(33931152);;
            ctx.R1 = 4294966911;
            ctx.R2 = ctx.R2 & ctx.R1;
            ctx.R1 = 1;
            ctx.R1 = ctx.R1 << 8;
            Cycles += CPUTiming.JumpCycles(0x0205BEF2, true);
            goto L_0205BEF2;
        // Failure result: R0 = 0 with N and Z set as a MOVS would; nothing has been written on the
        // path that reaches here.
        L_0205BF04:
            Cycles += CPUTiming.FetchCycles(0x0205BF00, 2, true) + 1;
            uint Rn6 = 0;;
            ctx.N = unchecked((int)Rn6) < 0;
            ctx.Z = Rn6 == 0;
            ctx.R0 = Rn6;
            // LDMIA sp!,{r3,r4,r5,r6,r7,lr}
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            // The popped return address lands in Pctemp rather than R14, so ctx.R14 keeps its
            // value from before the pop.
            uint Pctemp = Memory.Read32(ctx.R13 + 20);
            Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);;

            ctx.R13 = ctx.R13 + 24;
            Cycles += CPUTiming.JumpCycles(Pctemp, (Pctemp & 1) != 0);
            // A popped address equal to the entry return address is a normal return. Any other
            // value that matches a label re-enters it; one in 0x0205BE4A..0x0205BF97 that matches
            // none throws JumpError, and one outside that range goes through IndirectJump and
            // TailJump.
            if ((Pctemp & ~1u) != lr) {
            switch (Pctemp & ~1u) {
                case 0x0205BE5E: goto L_0205BE5E;
                case 0x0205BE66: goto L_0205BE66;
                case 0x0205BE8A: goto L_0205BE8A;
                case 0x0205BE92: goto L_0205BE92;
                case 0x0205BE98: goto L_0205BE98;
                case 0x0205BEA2: goto L_0205BEA2;
                case 0x0205BEA8: goto L_0205BEA8;
                case 0x0205BEAC: goto L_0205BEAC;
                case 0x0205BEB6: goto L_0205BEB6;
                case 0x0205BEBC: goto L_0205BEBC;
                case 0x0205BED6: goto L_0205BED6;
                case 0x0205BEDC: goto L_0205BEDC;
                case 0x0205BEEA: goto L_0205BEEA;
                case 0x0205BEF2: goto L_0205BEF2;
                case 0x0205BEF8: goto L_0205BEF8;
                case 0x0205BF04: goto L_0205BF04;
                case 0x0205BF08: goto L_0205BF08;
                case 0x0205BF12: goto L_0205BF12;
                case 0x0205BF32: goto L_0205BF32;
                case 0x0205BF3C: goto L_0205BF3C;
                case 0x0205BF50: goto L_0205BF50;
                case 0x0205BF58: goto L_0205BF58;
                case 0x0205BF60: goto L_0205BF60;
                case 0x0205BF68: goto L_0205BF68;
                case 0x0205BF72: goto L_0205BF72;
                case 0x0205BF82: goto L_0205BF82;
                case 0x0205BF86: goto L_0205BF86;
                default: {
                if ((Pctemp & ~1u) - 0x0205BE4A < 0x14E) {
                    throw JumpError("FUN_0205BE48", 0x0205BF06, Pctemp);
                }
                uint lrTmp = ctx.R14;
                IndirectJump(ctx, Pctemp);
                TailJump(ctx, lrTmp, lr);
                break;
            }
            }
            }
            // Bit 5 of CPSR, the Thumb state bit, is rebuilt from bit 0 of R14 before returning;
            // each epilogue ends the same way.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 0x1u) << 5, 0xFF);

            return;
        // 4294959615 is 0xFFFFE1FF, so the 4-bit field at bits 9–12 is cleared before digits are
        // read; R6 keeps this mask for the digit step.
        L_0205BF08:
            Cycles += CPUTiming.FetchCycles(0x0205BF00, 5, true);;
            ctx.R1 = Loads.Halfword(ctx.R3 + 4);
            Cycles += CPUTiming.ReadWordCycles(33931156);;
            ctx.R6 = 4294959615;
            ctx.R1 = ctx.R1 & ctx.R6;
            Memory.Write16(ctx.R3 + 4, (ushort)ctx.R1);
            Cycles += CPUTiming.JumpCycles(0x0205BF32, true);
            goto L_0205BF32;
        // Digit step: takes the field, computes field*10 + (unit - 48), keeps the low 4 bits and
        // puts them back at bits 9–12. Example: field 1 and unit 50 give 12; field 2 and unit 55
        // give 27, stored as 11.
        L_0205BF12:
            Cycles += CPUTiming.FetchCycles(0x0205BF00, 7, true) + CPUTiming.FetchCycles(0x0205BF20, 9, true);;

            NoteBlock(ctx, 0x0205BF12);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0205BF12);
            ctx.R5 = Loads.Halfword(ctx.R3 + 4);
            ctx.R1 = Loads.Halfword(ctx.R3 + 4);
            // R4 moves past the digit before L_0205BF32 checks the next unit.
            ctx.R4 = ctx.R4 + 2;
            ctx.R5 = ctx.R5 << 19;
            ctx.R7 = ctx.R5 >> 28;
            ctx.R5 = 10;
            uint Rd7 = ctx.R7 * ctx.R5;
            ctx.R5 = Rd7;
            ctx.R2 = ctx.R2 + ctx.R5;
            ctx.R2 = ctx.R2 - 48;
            ctx.R2 = ctx.R2 << 16;
            ctx.R2 = ctx.R2 >> 16;
            ctx.R2 = ctx.R2 << 28;
            ctx.R1 = ctx.R1 & ctx.R6;
            ctx.R2 = ctx.R2 >> 19;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write16(ctx.R3 + 4, (ushort)ctx.R1);
        // Units 48..57 go back to the digit step; any other unit falls to L_0205BF3C with R4 still
        // on it.
        L_0205BF32:
            Cycles += CPUTiming.FetchCycles(0x0205BF20, 3, true);;
            ctx.R2 = Loads.Halfword(ctx.R4);
            uint Rn8 = ctx.R2;;
            uint Imm8 = 48;;
            ctx.C = Rn8 >= Imm8;
            // Unsigned lower than 48 ends the digits.
            if (!ctx.C) {
                Cycles += CPUTiming.JumpCycles(0x0205BF3C, true);
            } else {
            Cycles += CPUTiming.FetchCycles(0x0205BF20, 2, true);;
            uint Rn9 = ctx.R2;;
            uint Imm9 = 57;;
            uint Rd9 = Rn9 - Imm9;
            ctx.Z = Rd9 == 0;
            ctx.C = Rn9 >= Imm9;
            // Lower-or-same 57 means another digit.
            if (!ctx.C || ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0205BF12, true);
                goto L_0205BF12;
            }
            }
        // After the digits the next unit must be 40, and R4 moves past it either way. Otherwise
        // bits 7 and 8 are cleared again and 0 is returned; the parsed bit 9–12 field stays, and
        // the holder is not written.
        L_0205BF3C:
            Cycles += CPUTiming.FetchCycles(0x0205BF20, 2, true) + CPUTiming.FetchCycles(0x0205BF40, 2, true);;
            ctx.R1 = Loads.Halfword(ctx.R4);
            ctx.R4 = ctx.R4 + 2;
            uint Rn10 = ctx.R1;;
            uint Imm10 = 40;;
            uint Rd10 = Rn10 - Imm10;
            ctx.Z = Rd10 == 0;
            ctx.C = Rn10 >= Imm10;
            ctx.V = ((Rn10 ^ Imm10) & (Rn10 ^ Rd10)) >> 31 != 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0205BF50, true);
            } else {
            // The extra 1 is the internal cycle charged alongside this fetch.
            Cycles += CPUTiming.FetchCycles(0x0205BF40, 6, true) + 1;
            ctx.R1 = Loads.Halfword(ctx.R3 + 4);
            Cycles += CPUTiming.ReadWordCycles(33931152);;
            ctx.R0 = 4294966911;
            ctx.R0 = ctx.R0 & ctx.R1;
            Memory.Write16(ctx.R3 + 4, (ushort)ctx.R0);
            uint Rn11 = 0;;
            ctx.N = unchecked((int)Rn11) < 0;
            ctx.Z = Rn11 == 0;
            ctx.R0 = Rn11;
            // LDMIA sp!,{r3,r4,r5,r6,r7,lr}
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            uint Pctemp2 = Memory.Read32(ctx.R13 + 20);
            Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);;

            ctx.R13 = ctx.R13 + 24;
            Cycles += CPUTiming.JumpCycles(Pctemp2, (Pctemp2 & 1) != 0);
            if ((Pctemp2 & ~1u) != lr) {
            switch (Pctemp2 & ~1u) {
                case 0x0205BE5E: goto L_0205BE5E;
                case 0x0205BE66: goto L_0205BE66;
                case 0x0205BE8A: goto L_0205BE8A;
                case 0x0205BE92: goto L_0205BE92;
                case 0x0205BE98: goto L_0205BE98;
                case 0x0205BEA2: goto L_0205BEA2;
                case 0x0205BEA8: goto L_0205BEA8;
                case 0x0205BEAC: goto L_0205BEAC;
                case 0x0205BEB6: goto L_0205BEB6;
                case 0x0205BEBC: goto L_0205BEBC;
                case 0x0205BED6: goto L_0205BED6;
                case 0x0205BEDC: goto L_0205BEDC;
                case 0x0205BEEA: goto L_0205BEEA;
                case 0x0205BEF2: goto L_0205BEF2;
                case 0x0205BEF8: goto L_0205BEF8;
                case 0x0205BF04: goto L_0205BF04;
                case 0x0205BF08: goto L_0205BF08;
                case 0x0205BF12: goto L_0205BF12;
                case 0x0205BF32: goto L_0205BF32;
                case 0x0205BF3C: goto L_0205BF3C;
                case 0x0205BF50: goto L_0205BF50;
                case 0x0205BF58: goto L_0205BF58;
                case 0x0205BF60: goto L_0205BF60;
                case 0x0205BF68: goto L_0205BF68;
                case 0x0205BF72: goto L_0205BF72;
                case 0x0205BF82: goto L_0205BF82;
                case 0x0205BF86: goto L_0205BF86;
                default: {
                if ((Pctemp2 & ~1u) - 0x0205BE4A < 0x14E) {
                    throw JumpError("FUN_0205BE48", 0x0205BF4E, Pctemp2);
                }
                uint lrTmp = ctx.R14;
                IndirectJump(ctx, Pctemp2);
                TailJump(ctx, lrTmp, lr);
                break;
            }
            }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 0x1u) << 5, 0xFF);

            return;
            }
        // List parse: R2 is the output buffer at record+72, R1 the slot index from 0, and R6 a
        // zero kept for terminators.
        L_0205BF50:
            Cycles += CPUTiming.FetchCycles(0x0205BF40, 4, true);;
            ctx.R2 = ctx.R3;
            ctx.R1 = 0;
            ctx.R2 = ctx.R2 + 72;
            ctx.R6 = ctx.R1;
        // Slot i in R1 at record+8+4*i receives the buffer address where that item's copy starts.
        // Example: slot 2 is written at record+16.
        L_0205BF58:
            Cycles += CPUTiming.FetchCycles(0x0205BF40, 4, true);;

            NoteBlock(ctx, 0x0205BF58);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0205BF58);
            ctx.R5 = ctx.R1 << 2;
            ctx.R5 = ctx.R3 + ctx.R5;
            Memory.Write32(ctx.R5 + 8, ctx.R2);
            Cycles += CPUTiming.JumpCycles(0x0205BF68, true);
            goto L_0205BF68;
        // Copies one input unit into the buffer and advances both pointers.
        L_0205BF60:
            Cycles += CPUTiming.FetchCycles(0x0205BF60, 4, true);;

            NoteBlock(ctx, 0x0205BF60);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0205BF60);
            ctx.R5 = Loads.Halfword(ctx.R4);
            ctx.R4 = ctx.R4 + 2;
            Memory.Write16(ctx.R2, (ushort)ctx.R5);
            ctx.R2 = ctx.R2 + 2;
        // Unit 44 or 41 ends the current item; any other unit is copied.
        L_0205BF68:
            Cycles += CPUTiming.FetchCycles(0x0205BF60, 3, true);;
            ctx.R5 = Loads.Halfword(ctx.R4);
            uint Rd12 = ctx.R5 - 44;
            ctx.Z = Rd12 == 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0205BF72, true);
            } else {
            Cycles += CPUTiming.FetchCycles(0x0205BF60, 2, true);;
            uint Rd13 = ctx.R5 - 41;
            ctx.Z = Rd13 == 0;
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0205BF60, true);
                goto L_0205BF60;
            }
            }
        // Writes a 0 unit after the item and steps past the separator. Unit 41 ends with success;
        // 44 starts the next slot with R1+1. Example: units 97,44,98,41 leave 97,0 at record+72
        // and 98,0 at record+76, with slot 0 pointing to the first and slot 1 to the second.
        L_0205BF72:
            Cycles += CPUTiming.FetchCycles(0x0205BF60, 6, true);;
            Memory.Write16(ctx.R2, (ushort)ctx.R6);
            ctx.R5 = Loads.Halfword(ctx.R4);
            ctx.R2 = ctx.R2 + 2;
            ctx.R4 = ctx.R4 + 2;
            uint Rn14 = ctx.R5;;
            uint Imm14 = 41;;
            uint Rd14 = Rn14 - Imm14;
            ctx.Z = Rd14 == 0;
            ctx.C = Rn14 >= Imm14;
            ctx.V = ((Rn14 ^ Imm14) & (Rn14 ^ Rd14)) >> 31 != 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0205BF86, true);
                goto L_0205BF86;
            }
            Cycles += CPUTiming.FetchCycles(0x0205BF60, 1, true) + CPUTiming.FetchCycles(0x0205BF80, 1, true);
            ctx.R1 = ctx.R1 + 1;
            Cycles += CPUTiming.JumpCycles(0x0205BF58, true);
            goto L_0205BF58;
        // Failure for selectors outside the accepted ranges and for table entries that point here;
        // nothing has been written on these paths.
        L_0205BF82:
            Cycles += CPUTiming.FetchCycles(0x0205BF80, 2, true) + 1;
            uint Rn15 = 0;;
            ctx.N = unchecked((int)Rn15) < 0;
            ctx.Z = Rn15 == 0;
            ctx.R0 = Rn15;
            // LDMIA sp!,{r3,r4,r5,r6,r7,lr}
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            uint Pctemp3 = Memory.Read32(ctx.R13 + 20);
            Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);;

            ctx.R13 = ctx.R13 + 24;
            Cycles += CPUTiming.JumpCycles(Pctemp3, (Pctemp3 & 1) != 0);
            if ((Pctemp3 & ~1u) != lr) {
            switch (Pctemp3 & ~1u) {
                case 0x0205BE5E: goto L_0205BE5E;
                case 0x0205BE66: goto L_0205BE66;
                case 0x0205BE8A: goto L_0205BE8A;
                case 0x0205BE92: goto L_0205BE92;
                case 0x0205BE98: goto L_0205BE98;
                case 0x0205BEA2: goto L_0205BEA2;
                case 0x0205BEA8: goto L_0205BEA8;
                case 0x0205BEAC: goto L_0205BEAC;
                case 0x0205BEB6: goto L_0205BEB6;
                case 0x0205BEBC: goto L_0205BEBC;
                case 0x0205BED6: goto L_0205BED6;
                case 0x0205BEDC: goto L_0205BEDC;
                case 0x0205BEEA: goto L_0205BEEA;
                case 0x0205BEF2: goto L_0205BEF2;
                case 0x0205BEF8: goto L_0205BEF8;
                case 0x0205BF04: goto L_0205BF04;
                case 0x0205BF08: goto L_0205BF08;
                case 0x0205BF12: goto L_0205BF12;
                case 0x0205BF32: goto L_0205BF32;
                case 0x0205BF3C: goto L_0205BF3C;
                case 0x0205BF50: goto L_0205BF50;
                case 0x0205BF58: goto L_0205BF58;
                case 0x0205BF60: goto L_0205BF60;
                case 0x0205BF68: goto L_0205BF68;
                case 0x0205BF72: goto L_0205BF72;
                case 0x0205BF82: goto L_0205BF82;
                case 0x0205BF86: goto L_0205BF86;
                default: {
                if ((Pctemp3 & ~1u) - 0x0205BE4A < 0x14E) {
                    throw JumpError("FUN_0205BE48", 0x0205BF84, Pctemp3);
                }
                uint lrTmp = ctx.R14;
                IndirectJump(ctx, Pctemp3);
                TailJump(ctx, lrTmp, lr);
                break;
            }
            }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 0x1u) << 5, 0xFF);

            return;
        // Success: R0 has held the holder address since entry, so R4 is stored through it before
        // R0 becomes 1.
        L_0205BF86:
            Cycles += CPUTiming.FetchCycles(0x0205BF80, 3, true) + 1;
            Memory.Write32(ctx.R0, ctx.R4);
            uint Rn16 = 1;;
            ctx.N = unchecked((int)Rn16) < 0;
            ctx.Z = Rn16 == 0;
            ctx.R0 = Rn16;
            // LDMIA sp!,{r3,r4,r5,r6,r7,lr}
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            uint Pctemp4 = Memory.Read32(ctx.R13 + 20);
            Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);;

            ctx.R13 = ctx.R13 + 24;
            Cycles += CPUTiming.JumpCycles(Pctemp4, (Pctemp4 & 1) != 0);
            if ((Pctemp4 & ~1u) != lr) {
            switch (Pctemp4 & ~1u) {
                case 0x0205BE5E: goto L_0205BE5E;
                case 0x0205BE66: goto L_0205BE66;
                case 0x0205BE8A: goto L_0205BE8A;
                case 0x0205BE92: goto L_0205BE92;
                case 0x0205BE98: goto L_0205BE98;
                case 0x0205BEA2: goto L_0205BEA2;
                case 0x0205BEA8: goto L_0205BEA8;
                case 0x0205BEAC: goto L_0205BEAC;
                case 0x0205BEB6: goto L_0205BEB6;
                case 0x0205BEBC: goto L_0205BEBC;
                case 0x0205BED6: goto L_0205BED6;
                case 0x0205BEDC: goto L_0205BEDC;
                case 0x0205BEEA: goto L_0205BEEA;
                case 0x0205BEF2: goto L_0205BEF2;
                case 0x0205BEF8: goto L_0205BEF8;
                case 0x0205BF04: goto L_0205BF04;
                case 0x0205BF08: goto L_0205BF08;
                case 0x0205BF12: goto L_0205BF12;
                case 0x0205BF32: goto L_0205BF32;
                case 0x0205BF3C: goto L_0205BF3C;
                case 0x0205BF50: goto L_0205BF50;
                case 0x0205BF58: goto L_0205BF58;
                case 0x0205BF60: goto L_0205BF60;
                case 0x0205BF68: goto L_0205BF68;
                case 0x0205BF72: goto L_0205BF72;
                case 0x0205BF82: goto L_0205BF82;
                case 0x0205BF86: goto L_0205BF86;
                default: {
                if ((Pctemp4 & ~1u) - 0x0205BE4A < 0x14E) {
                    throw JumpError("FUN_0205BE48", 0x0205BF8A, Pctemp4);
                }
                uint lrTmp = ctx.R14;
                IndirectJump(ctx, Pctemp4);
                TailJump(ctx, lrTmp, lr);
                break;
            }
            }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 0x1u) << 5, 0xFF);
        }
    }
}
