/*
 * Rounds a decimal digit record in memory to a requested number of digits, as an emulated Thumb
 * routine on the ARM9 core. R0 points at the record: a signed halfword at +2, a digit-count byte
 * at +4 and ASCII digits from +5. R1 gives how many leading digits to keep. A dropped digit above
 * 5, or a 5 followed by any nonzero digit, rounds up; a 5 followed only by zeros rounds so the
 * last kept digit is even. The kept digits are then walked backwards to add the carry and drop
 * trailing zeros, with registers, flags, memory and cycle counts all threaded through ctx, Memory
 * and Scheduler.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020116B4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020116B4);
            // Entry lr without bit 0, compared at the end to tell a plain return from a jump to
            // some other address.
            uint R14_func = ctx.R14 & 0xFFFFFFFE;
            // Records which exit path reached L_PopReturn; it is only passed to JumpError.
            uint returnSite = 0;
            // A pending resume jumps straight into the matching block, skipping the PUSH, while
            // the exit still pops four words from R13.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020116BA)) goto L_020116BA;
                if (Recomp.TakePendingResume(0x020116CA)) goto L_020116CA;
                if (Recomp.TakePendingResume(0x020116E6)) goto L_020116E6;
                if (Recomp.TakePendingResume(0x020116F2)) goto L_020116F2;
                if (Recomp.TakePendingResume(0x02011702)) goto L_02011702;
                if (Recomp.TakePendingResume(0x02011706)) goto L_02011706;
                if (Recomp.TakePendingResume(0x0201170E)) goto L_0201170E;
                if (Recomp.TakePendingResume(0x02011716)) goto L_02011716;
                if (Recomp.TakePendingResume(0x0201172A)) goto L_0201172A;
                if (Recomp.TakePendingResume(0x02011732)) goto L_02011732;
                if (Recomp.TakePendingResume(0x02011736)) goto L_02011736;
                if (Recomp.TakePendingResume(0x0201173C)) goto L_0201173C;
                if (Recomp.TakePendingResume(0x02011740)) goto L_02011740;
                if (Recomp.TakePendingResume(0x02011758)) goto L_02011758;
                if (Recomp.TakePendingResume(0x0201175E)) goto L_0201175E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020116A0, 3, true);
            Recomp.NoteBlock(ctx, 0x020116B4);
            // Events are serviced only at blocks marked by NoteBlock: the entry, the zero-result
            // block and the two loop heads.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020116B4);

            // PUSH {r3,r4,r5,r6}
            uint r13new0 = ctx.R13;
            // STMDB order: the lowest register goes to the lowest address, and R13 moves only
            // after all four writes.
            uint stmdbAddr1 = r13new0 - 16;
            Memory.Write32(stmdbAddr1, ctx.R3);
            Memory.Write32(stmdbAddr1 + 4, ctx.R4);
            Memory.Write32(stmdbAddr1 + 8, ctx.R5);
            Memory.Write32(stmdbAddr1 + 12, ctx.R6);
            // The four consecutive stores earn a cycle saving, which is taken back off the count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stmdbAddr1, 4, true);
            ctx.R13 = r13new0 - 16;
            {
                // CMP R1,#0; after a signed subtract N equals V exactly when R1 is not negative.
                uint val1_2 = ctx.R1;
                uint val2_2 = 0x0;
                uint res_2 = val1_2 - val2_2;
                ctx.N = ((int)(res_2)) < 0;
                ctx.C = val1_2 >= val2_2;
                ctx.V = ((int)((val1_2 ^ val2_2) & (val1_2 ^ res_2))) < 0;
            }

            if (ctx.N == ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x020116CA, true);  goto L_020116CA; }

        // Zero result, reached when R1 is negative or every digit rounds away: the halfword
        // becomes 0 and the record becomes the single digit '0'. R1 of -1 ends here.
        L_020116BA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020116A0, 3, true) + CPUTiming.FetchCycles(0x020116C0, 5, true);
            Recomp.NoteBlock(ctx, 0x020116BA);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020116BA);
            ctx.R1 = 0x00000000;
            Memory.Write16(ctx.R0 + 0x00000002, (ushort)ctx.R1);
            ctx.R1 = 0x00000001;
            Memory.Write8(ctx.R0 + 0x00000004, (byte)ctx.R1);
            {
                uint res_3 = 0x00000030;
                ctx.N = ((int)(res_3)) < 0;
                ctx.Z = res_3 == 0;
                ctx.R1 = res_3;
            }
            Memory.Write8(ctx.R0 + 0x00000005, (byte)ctx.R1);
            returnSite = 0x020116C8;
            goto L_PopReturn;

        L_020116CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020116C0, 3, true);
            // R2 is the current digit count.
            ctx.R2 = Memory.Read8(ctx.R0 + 0x00000004);
            {
                uint val1_4 = ctx.R1;
                uint val2_4 = ctx.R2;
                uint res_4 = val1_4 - val2_4;
                ctx.N = ((int)(res_4)) < 0;
                ctx.Z = res_4 == 0;
                ctx.C = val1_4 >= val2_4;
                ctx.V = ((int)((val1_4 ^ val2_4) & (val1_4 ^ res_4))) < 0;
            }
            // Signed compare: if R1 is at least the count, nothing is cut and the record is left
            // unchanged. A count of 3 with R1 of 5 returns at once.
            if (ctx.N == ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x0201175E, true);  goto L_0201175E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020116C0, 8, true) + CPUTiming.FetchCycles(0x020116E0, 2, true);
            // R5 is the first digit and R3 the first dropped digit; the +1 and -1 cancel. With R1
            // of 2, R3 is R0+7.
            ctx.R5 = ctx.R0 + 0x00000005;
            ctx.R3 = ctx.R5 + ctx.R1;
            ctx.R3 = ctx.R3 + 0x00000001;
            ctx.R3 = ctx.R3 - 0x00000001;
            ctx.R4 = Memory.Read8(ctx.R3);
            ctx.R4 = ctx.R4 - 0x00000030;
            // Because R4 is uint, the shift pair keeps only the low 8 bits. '7' (0x37) gives 7.
            ctx.R4 = ctx.R4 << 24;
            ctx.R4 = ctx.R4 >> 24;
            {
                uint res_5 = ctx.R4 - 0x00000005;
                ctx.Z = res_5 == 0;
            }
            if (!ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x02011706, true);  goto L_02011706; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020116E0, 1, true);
            // On an exact 5, R4 starts one past the last digit, and the loop steps back over '0'
            // characters.
            ctx.R4 = ctx.R5 + ctx.R2;

        L_020116E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020116E0, 3, true);
            Recomp.NoteBlock(ctx, 0x020116E6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020116E6);
            ctx.R4 = ctx.R4 - 0x00000001;
            {
                uint val1_6 = ctx.R4;
                uint val2_6 = ctx.R3;
                uint res_6 = val1_6 - val2_6;
                ctx.Z = res_6 == 0;
                ctx.C = val1_6 >= val2_6;
            }
            // The scan stops once R4 is at or below R3 in unsigned terms, meaning only zeros
            // followed the 5.
            if (!ctx.C || ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x020116F2, true);  goto L_020116F2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020116E0, 3, true);
            ctx.R2 = Memory.Read8(ctx.R4);
            {
                uint res_7 = ctx.R2 - 0x00000030;
                ctx.Z = res_7 == 0;
            }
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x020116E6, true);  goto L_020116E6; }

        L_020116F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020116E0, 2, true);
            {
                uint res_8 = ctx.R4 - ctx.R3;
                ctx.Z = res_8 == 0;
            }
            // Stopping before R3 means a nonzero digit follows the 5, so the digits round up.
            if (!ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x02011702, true);  goto L_02011702; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020116E0, 5, true) + CPUTiming.FetchCycles(0x02011700, 1, true);
            // Tie case: R6 takes the low bit of the last kept digit. Since '0' is 0x30, ASCII
            // parity equals digit parity, so '3' rounds up and '4' does not. With R1 of 0, the
            // byte read is the count at R0+4.
            ctx.R2 = ctx.R3 - 0x00000001;
            ctx.R4 = Memory.Read8(ctx.R2);
            ctx.R2 = 0x00000001;
            ctx.R6 = ctx.R4;
            ctx.R6 = ctx.R6 & ctx.R2;
            {Scheduler.Cycles += CPUTiming.JumpCycles(0x0201170E, true);  goto L_0201170E; }

        L_02011702:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011700, 2, true);
            ctx.R6 = 0x00000001;
            {Scheduler.Cycles += CPUTiming.JumpCycles(0x0201170E, true);  goto L_0201170E; }

        L_02011706:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011700, 3, true);
            // Non-5 digit: R6 stays 1 only when the digit is above 5 as an unsigned value.
            ctx.R6 = 0x00000001;
            {
                uint val1_9 = ctx.R4;
                uint val2_9 = 0x5;
                uint res_9 = val1_9 - val2_9;
                ctx.Z = res_9 == 0;
                ctx.C = val1_9 >= val2_9;
            }
            if (ctx.C && !ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x0201170E, true);  goto L_0201170E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011700, 1, true);
            ctx.R6 = 0x00000000;

        // From here R6 is the carry to add into the kept digits.
        L_0201170E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011700, 2, true);
            ctx.Z = ctx.R1 == 0;
            // With no digits kept, the carry loop is skipped.
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x02011740, true);  goto L_02011740; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011700, 2, true);
            // R4 and R5 stay 0 and 1 through the loop and serve as the two values R6 can be reset
            // to.
            ctx.R4 = 0x00000000;
            ctx.R5 = 0x00000001;

        L_02011716:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011700, 5, true) + CPUTiming.FetchCycles(0x02011720, 4, true);
            Recomp.NoteBlock(ctx, 0x02011716);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02011716);
            // Walks the kept digits from last to first, adding the carry. For "129" with R1 of 2,
            // '9' gives a carry, '2' becomes '3' and the loop ends with a count of 2. For "1996"
            // with R1 of 3, both 9s overflow and are dropped, leaving "2" with a count of 1.
            ctx.R3 = ctx.R3 - 0x00000001;
            ctx.R2 = Memory.Read8(ctx.R3);
            ctx.R2 = ctx.R2 - 0x00000030;
            ctx.R2 = ctx.R2 + ctx.R6;
            ctx.R2 = ctx.R2 << 24;
            ctx.R2 = ctx.R2 >> 24;
            ctx.R6 = ctx.R5;
            {
                uint val1_10 = ctx.R2;
                uint val2_10 = 0x9;
                uint res_10 = val1_10 - val2_10;
                ctx.Z = res_10 == 0;
                ctx.C = val1_10 >= val2_10;
            }
            // A sum above 9 keeps the carry. That digit is never written back; the R1 decrement
            // drops it instead.
            if (ctx.C && !ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x0201172A, true);  goto L_0201172A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011720, 1, true);
            ctx.R6 = ctx.R4;

        L_0201172A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011720, 2, true);
            ctx.Z = ctx.R6 == 0;
            // Reached with R6 zero. A zero sum here is a trailing zero and is dropped as well.
            if (!ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x02011732, true);  goto L_02011732; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011720, 2, true);
            ctx.Z = ctx.R2 == 0;
            if (!ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x02011736, true);  goto L_02011736; }

        L_02011732:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011720, 2, true);
            // R1 shrinks to the new kept count, which later becomes the count byte.
            ctx.R1 = ctx.R1 - 0x00000001;
            {Scheduler.Cycles += CPUTiming.JumpCycles(0x0201173C, true);  goto L_0201173C; }

        L_02011736:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011720, 3, true);
            // A nonzero digit with no carry is written back as ASCII and ends the walk. Bytes past
            // the new count are left in place; only the count excludes them.
            ctx.R2 = ctx.R2 + 0x00000030;
            Memory.Write8(ctx.R3, (byte)ctx.R2);
            {Scheduler.Cycles += CPUTiming.JumpCycles(0x02011740, true);  goto L_02011740; }

        L_0201173C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011720, 2, true);
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x02011716, true);  goto L_02011716; }

        L_02011740:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011740, 2, true);
            // Nonzero R6 here means the carry ran out of every kept digit, or no digits were kept
            // and the value rounded up. For "999" with R1 of 2, the result is "1" and the halfword
            // at +2 goes up by one.
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x02011758, true);  goto L_02011758; }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02011740, 10, true);
            ctx.R1 = 0x00000002;
            // Sign-extended load; after adding 1, only the low 16 bits are stored, so 0x7FFF
            // becomes 0x8000.
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            {
                uint val1_11 = ctx.R1;
                uint val2_11 = 0x00000001;
                uint res_11 = val1_11 + val2_11;
                // As with ADDS, only C and V are taken from this add.
                ctx.C = res_11 < val1_11;
                ctx.V = ((int)((val1_11 ^ res_11) & (val2_11 ^ res_11))) < 0;
                ctx.R1 = res_11;
            }
            Memory.Write16(ctx.R0 + 0x00000002, (ushort)ctx.R1);
            ctx.R1 = 0x00000001;
            Memory.Write8(ctx.R0 + 0x00000004, (byte)ctx.R1);
            {
                uint res_12 = 0x00000031;
                ctx.N = ((int)(res_12)) < 0;
                ctx.Z = res_12 == 0;
                ctx.R1 = res_12;
            }
            Memory.Write8(ctx.R0 + 0x00000005, (byte)ctx.R1);
            returnSite = 0x02011756;
            goto L_PopReturn;

        L_02011758:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011740, 2, true);
            {
                uint val1_13 = ctx.R1;
                uint val2_13 = 0x0;
                uint res_13 = val1_13 - val2_13;
                ctx.N = ((int)(res_13)) < 0;
                ctx.Z = res_13 == 0;
                ctx.C = val1_13 >= val2_13;
                ctx.V = ((int)((val1_13 ^ val2_13) & (val1_13 ^ res_13))) < 0;
            }
            // A count that ended at zero means every kept digit was dropped, so the zero-result
            // block is reused.
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x020116BA, true);  goto L_020116BA; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011740, 1, true);
            // Stores the new count; the digits were already updated in place.
            Memory.Write8(ctx.R0 + 0x00000004, (byte)ctx.R1);

        L_0201175E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02011740, 1, true) + CPUTiming.FetchCycles(0x02011760, 1, true);
            returnSite = 0x02011760;

        L_PopReturn:
            // POP {r3,r4,r5,r6}, then return through lr
            {
                // POP mirrors the PUSH, restoring R3–R6 and moving R13 up by 16.
                uint popBase_14 = ctx.R13;
                ctx.R3 = Memory.Read32(popBase_14);
                ctx.R4 = Memory.Read32(popBase_14 + 4);
                ctx.R5 = Memory.Read32(popBase_14 + 8);
                ctx.R6 = Memory.Read32(popBase_14 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase_14, 4, false);
                ctx.R13 = popBase_14 + 16;
            }
            {
                // Return through lr. Bit 0 selects Thumb for the jump cost and for the final CPSR
                // update.
                uint target_15 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_15, (target_15 & 1u) != 0u);
                // An lr that matches the entry lr is a normal return; any other value is
                // dispatched below.
                if ((target_15 & 0xFFFFFFFE) != R14_func)
                {
                    switch (target_15 & 0xFFFFFFFE)
                    {
                        case 0x020116BA: goto L_020116BA;
                        case 0x020116CA: goto L_020116CA;
                        case 0x020116E6: goto L_020116E6;
                        case 0x020116F2: goto L_020116F2;
                        case 0x02011702: goto L_02011702;
                        case 0x02011706: goto L_02011706;
                        case 0x0201170E: goto L_0201170E;
                        case 0x02011716: goto L_02011716;
                        case 0x0201172A: goto L_0201172A;
                        case 0x02011732: goto L_02011732;
                        case 0x02011736: goto L_02011736;
                        case 0x0201173C: goto L_0201173C;
                        case 0x02011740: goto L_02011740;
                        case 0x02011758: goto L_02011758;
                        case 0x0201175E: goto L_0201175E;
                    }
                    // Targets from 0x020116B6 up to 0x02011761 that are not block starts throw.
                    // Lower addresses wrap to large unsigned values and fall through to the
                    // indirect jump.
                    if ((target_15 & 0xFFFFFFFE) - 0x020116B6 < 0xAC)
                        throw Recomp.JumpError("FUN_020116B4", returnSite, target_15);
                    // The lr is captured before IndirectJump so it can be passed on to TailJump
                    // together with the entry lr.
                    uint savedR14_15 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_15);
                    Recomp.TailJump(ctx, savedR14_15, R14_func);
                }
            }
            // Clears CPSR bit 5, the Thumb T bit, and sets it from lr bit 0, as BX does.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
