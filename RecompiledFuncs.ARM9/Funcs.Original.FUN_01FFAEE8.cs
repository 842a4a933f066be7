/*
 * Emulates a guest ARM routine that reads from a table of 4-byte records. It either returns a
 * whole 32-bit record or blends two records, each made of two signed 16-bit halves. Inputs arrive
 * in ctx registers: R0 plus R2 gives the table base, the top bits of R1 pick a mode, the low half
 * of R1 is a limit, and R3 is a position counted in whole, half or quarter records. Each path to a
 * return pops the R4 and R5 pushed at entry and branches through R14, either back to the caller or
 * into one of this routine's labels. Scheduler.Cycles is charged per block so the shared scheduler
 * tracks guest timing.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Works entirely on ctx: the result is left in R0, R1 to R3 are used as scratch, and R4
        /// and R5 are restored from the stack before leaving, so R13 ends 8 above its value after
        /// the push.
        /// </summary>
        public static void FUN_01FFAEE8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x01ffaee8u);
            // R14Saved is the caller's return address with bit 0 cleared; each exit compares the
            // popped branch target with it to tell a normal return from a jump back into this
            // routine.
            uint R14Saved = ctx.R14 & ~1u;
            // With a resume pending, execution continues at the first label TakePendingResume
            // accepts and skips the prologue, so registers and stack are taken from ctx as they
            // stand and the push is not redone.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x01ffaefau)) { goto L_01ffaefa; }
                if (Recomp.TakePendingResume(0x01ffaf1eu)) { goto L_01ffaf1e; }
                if (Recomp.TakePendingResume(0x01ffaf22u)) { goto L_01ffaf22; }
                if (Recomp.TakePendingResume(0x01ffaf26u)) { goto L_01ffaf26; }
                if (Recomp.TakePendingResume(0x01ffaf38u)) { goto L_01ffaf38; }
                if (Recomp.TakePendingResume(0x01ffaf4au)) { goto L_01ffaf4a; }
                if (Recomp.TakePendingResume(0x01ffaf4eu)) { goto L_01ffaf4e; }
                if (Recomp.TakePendingResume(0x01ffaf7au)) { goto L_01ffaf7a; }
                if (Recomp.TakePendingResume(0x01ffaf7eu)) { goto L_01ffaf7e; }
                if (Recomp.TakePendingResume(0x01ffaf80u)) { goto L_01ffaf80; }
                if (Recomp.TakePendingResume(0x01ffaf88u)) { goto L_01ffaf88; }
            }
            // Cycles are charged before the event check, so an event due within these first six
            // cycles is handled before any guest state changes.
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x01ffaee8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01ffaee8u);
            // Push R4 and R5 into the two words below R13, lowering R13 only after both writes;
            // the cycles SequentialSaving returns for the paired access are taken back off the
            // count.
            uint addr_3cbf120 = ctx.R13;
            uint addr_3cbf118 = addr_3cbf120 - 8;
            Memory.Write32(addr_3cbf118, ctx.R4);
            Memory.Write32(addr_3cbf118 + 4u, ctx.R5);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3cbf118, 2, true);
            ctx.R13 = addr_3cbf120 - 8;
            // R4 becomes 0x20000000, the bit-29 mask; the later doubling to test bit 30 relies on
            // R4 still holding this value.
            ctx.R4 = 2;
            ctx.R4 <<= 28;
            ctx.R5 = ctx.R1;
            uint ands_out_3cbf5dc = ctx.R5 & ctx.R4;
            ctx.Z = ands_out_3cbf5dc == 0u;
            // Bit 29 of R1 clear leads to the table lookup; when it is set, R2 is returned
            // unchanged in R0.
            if (ctx.Z) {
                Scheduler.Cycles += 2;
            }
            else {
                Scheduler.Cycles += 4;
                // Adding zero copies R2 into R0 while setting flags: N and Z follow R2, and C and
                // V come out false because the sum equals the input.
                uint add_in_5437 = ctx.R2;
                uint add_in_3cbf5e4 = 0;
                uint add_out_5437 = add_in_5437 + add_in_3cbf5e4;
                ctx.N = ((int)add_out_5437) < 0;
                ctx.Z = add_out_5437 == 0u;
                ctx.C = add_out_5437 < add_in_5437;
                ctx.V = ((int)((add_in_5437 ^ add_out_5437) & (add_in_3cbf5e4 ^ add_out_5437))) < 0;
                ctx.R0 = add_out_5437;
                // Pop R4 and R5 from the two stack words and raise R13 by 8, undoing the push.
                uint addr_3cbf598 = ctx.R13;
                uint addr_3cbf590 = addr_3cbf598;
                ctx.R4 = Memory.Read32(addr_3cbf590);
                ctx.R5 = Memory.Read32(addr_3cbf590 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3cbf590, 2, false);
                ctx.R13 = addr_3cbf598 + 8;
                // Return through R14; JumpCycles charges the branch from the target address and
                // its bit 0.
                uint bx_target_5530 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(bx_target_5530, (bx_target_5530 & 1) != 0);
                // A target equal to the caller's return address is a normal return: CPSR bit 5,
                // the Thumb state bit, is set from bit 0 of R14 before leaving.
                if ((bx_target_5530 & ~1u) == R14Saved) {
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                // A target that is one of this routine's labels continues there like a branch
                // inside the function.
                switch (bx_target_5530 & ~1u)
                {
                    case 0x01ffaefau:
                        goto L_01ffaefa;
                    case 0x01ffaf1eu:
                        goto L_01ffaf1e;
                    case 0x01ffaf22u:
                        goto L_01ffaf22;
                    case 0x01ffaf26u:
                        goto L_01ffaf26;
                    case 0x01ffaf38u:
                        goto L_01ffaf38;
                    case 0x01ffaf4au:
                        goto L_01ffaf4a;
                    case 0x01ffaf4eu:
                        goto L_01ffaf4e;
                    case 0x01ffaf7au:
                        goto L_01ffaf7a;
                    case 0x01ffaf7eu:
                        goto L_01ffaf7e;
                    case 0x01ffaf80u:
                        goto L_01ffaf80;
                    case 0x01ffaf88u:
                        goto L_01ffaf88;
                    default:
                        // Unsigned subtraction makes one range test: targets from 0x01ffaeea to
                        // 0x01ffafab lie inside the routine but on no label and raise JumpError,
                        // while a target below 0x01ffaeea wraps to a huge value and passes. For
                        // example 0x01ffaf00 gives 0x16, under 194, so it throws.
                        if ((bx_target_5530 & ~1u) - (0x01ffaee8u + 2u) < 194u)
                            throw Recomp.JumpError("FUN_01FFAEE8", 0x01ffaef8u, bx_target_5530);
                        // Any other target is outside: IndirectJump runs code there, then TailJump
                        // gets R14 as read before that call along with R14Saved.
                        uint lr_tail_5530 = ctx.R14;
                        Recomp.IndirectJump(ctx, bx_target_5530);
                        Recomp.TailJump(ctx, lr_tail_5530, R14Saved);
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
// The table base becomes R0 + R2; of the flags, only V is updated from this add.
L_01ffaefa:
            Scheduler.Cycles += 5;
            uint add_in_5447 = ctx.R0;
            uint add_in_3cbf5e4_2 = ctx.R2;
            uint add_out_5447 = add_in_5447 + add_in_3cbf5e4_2;
            ctx.V = ((int)((add_in_5447 ^ add_out_5447) & (add_in_3cbf5e4_2 ^ add_out_5447))) < 0;
            ctx.R0 = add_out_5447;
            // R2 = 0xC0000000 masks bits 31 and 30 of R1; with both clear, R3 is a whole record
            // index and the word at base + R3*4 is returned.
            ctx.R2 = 3;
            ctx.R2 <<= 30;
            uint ands_out_3cbf5dc_2 = ctx.R2 & ctx.R1;
            ctx.Z = ands_out_3cbf5dc_2 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                goto L_01ffaf80;
            }
            Scheduler.Cycles += 5;
            // The shift pair zero-extends the low 16 bits of R1 into R2, the limit the position is
            // checked against; R1 = 0x4000000A gives R2 = 10. R4 doubles to 0x40000000 to test bit
            // 30.
            ctx.R2 = ctx.R1 << 16;
            ctx.R4 <<= 1;
            ctx.R2 = (uint)(ctx.R2 >> 16);
            uint ands_out_542a = ctx.R1 & ctx.R4;
            ctx.Z = ands_out_542a == 0u;
            // Bit 30 clear, so bit 31 is the one set: R3 counts quarter records and goes to the
            // quarter-step code.
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                goto L_01ffaf26;
            }
            // Bit 30 set: R3 counts half records, and an even R3 lands on a whole record.
            Scheduler.Cycles += 3;
            ctx.R1 = 1;
            uint ands_out_542a_2 = ctx.R1 & ctx.R3;
            ctx.Z = ands_out_542a_2 == 0u;
            // Even R3 halves to a whole index; R3 = 6 reads record 3.
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                goto L_01ffaf22;
            }
            Scheduler.Cycles += 2;
            // Odd R3: C set with Z clear means R3 > R2 unsigned, past the limit, and record (R2 >>
            // 1) + 1 is read instead of a blend; with R2 = 10 and R3 = 13 that is record 6.
            uint cmp_left_3cbf5e4 = ctx.R3;
            uint cmp_right_3cbf5e4 = ctx.R2;
            uint cmp_res_3cbf5e4 = cmp_left_3cbf5e4 - cmp_right_3cbf5e4;
            ctx.Z = cmp_res_3cbf5e4 == 0u;
            ctx.C = cmp_left_3cbf5e4 >= cmp_right_3cbf5e4;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 3;
                ctx.R1 = (uint)(ctx.R2 >> 1);
                uint add_in_3cbf5d4 = ctx.R1;
                uint add_in_3cbf5e4_3 = 1;
                uint add_out_3cbf5d4 = add_in_3cbf5d4 + add_in_3cbf5e4_3;
                ctx.V = ((int)((add_in_3cbf5d4 ^ add_out_3cbf5d4) & (add_in_3cbf5e4_3 ^ add_out_3cbf5d4))) < 0;
                ctx.R3 = add_out_3cbf5d4;
                Scheduler.Cycles += 2;
                goto L_01ffaf80;
            }
            else {
                Scheduler.Cycles += 2;
            }
// Odd R3 within the limit: R1 = R3 >> 1 is the first of two neighbouring records averaged at their
// midpoint; R3 = 5 blends records 2 and 3.
L_01ffaf1e:
            Scheduler.Cycles += 2;
            ctx.R1 = (uint)(ctx.R3 >> 1);
            Scheduler.Cycles += 2;
            goto L_01ffaf88;
L_01ffaf22:
            Scheduler.Cycles += 2;
            ctx.R3 = (uint)(ctx.R3 >> 1);
            Scheduler.Cycles += 2;
            goto L_01ffaf80;
// Quarter steps: R4 gets R3 & 3, the quarter within a record, and the add of zero only copies R3
// and clears V. A zero quarter reads record R3 >> 2 directly.
L_01ffaf26:
            Scheduler.Cycles += 4;
            ctx.R1 = 3;
            uint add_in_3cbf5fc = ctx.R3;
            uint add_in_3cbf5e4_4 = 0;
            uint add_out_3cbf5fc = add_in_3cbf5fc + add_in_3cbf5e4_4;
            ctx.V = ((int)((add_in_3cbf5fc ^ add_out_3cbf5fc) & (add_in_3cbf5e4_4 ^ add_out_3cbf5fc))) < 0;
            ctx.R4 = add_out_3cbf5fc;
            uint ands_out_3cbf5dc_3 = ctx.R4 & ctx.R1;
            ctx.Z = ands_out_3cbf5dc_3 == 0u;
            ctx.R4 = ands_out_3cbf5dc_3;
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                goto L_01ffaf7e;
            }
            Scheduler.Cycles += 2;
            // Past the limit (R3 > R2 unsigned) the lookup reads record (R2 >> 2) + (R3 & 3); with
            // R2 = 8 and R3 = 11 that is record 2 + 3 = 5.
            uint cmp_left_3cbf5e4_2 = ctx.R3;
            uint cmp_right_3cbf5e4_2 = ctx.R2;
            uint cmp_res_3cbf5e4_2 = cmp_left_3cbf5e4_2 - cmp_right_3cbf5e4_2;
            ctx.Z = cmp_res_3cbf5e4_2 == 0u;
            ctx.C = cmp_left_3cbf5e4_2 >= cmp_right_3cbf5e4_2;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 3;
                ctx.R1 = (uint)(ctx.R2 >> 2);
                uint add_in_5420 = ctx.R1;
                uint add_in_3cbf59c = ctx.R4;
                uint add_out_5420 = add_in_5420 + add_in_3cbf59c;
                ctx.V = ((int)((add_in_5420 ^ add_out_5420) & (add_in_3cbf59c ^ add_out_5420))) < 0;
                ctx.R3 = add_out_5420;
                Scheduler.Cycles += 2;
                goto L_01ffaf80;
            }
            else {
                Scheduler.Cycles += 2;
            }
// Within the limit the quarter picks the blend: 2 gives the midpoint of record R3 >> 2 and the
// next, while 1 and 3 give a 3:1 mix weighted toward the nearer record.
L_01ffaf38:
            Scheduler.Cycles += 3;
            ctx.R1 = 1;
            uint ands_out_541d = ctx.R1 & ctx.R3;
            ctx.Z = ands_out_541d == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                goto L_01ffaf7a;
            }
            // Quarter 3: R1, the record weighted three times, is the later one, (R3 >> 2) + 1, and
            // R2 the earlier; R3 = 7 mixes three parts of record 2 with one part of record 1.
            Scheduler.Cycles += 3;
            ctx.R1 = 2;
            uint ands_out_541d_2 = ctx.R1 & ctx.R3;
            ctx.Z = ands_out_541d_2 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += 2;
            }
            else {
                Scheduler.Cycles += 3;
                ctx.R2 = (uint)(ctx.R3 >> 2);
                ctx.R1 = ctx.R2 + 1;
                Scheduler.Cycles += 2;
                goto L_01ffaf4e;
            }
// Quarter 1: weight three on record R3 >> 2 and one on the next; R3 = 5 gives (3*record1 +
// record2)/4.
L_01ffaf4a:
            Scheduler.Cycles += 2;
            ctx.R1 = (uint)(ctx.R3 >> 2);
            ctx.R2 = ctx.R1 + 1;
// Each record holds signed halves at offsets 0 and 2; both halves of record R1 are tripled as x +
// 2x and added to the matching half of record R2.
L_01ffaf4e:
            Scheduler.Cycles += 23;
            ctx.R1 = ctx.R1 << 2;
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R5 = 2;
            ctx.R3 = Loads.SignedHalfword(ctx.R1 + ctx.R5);
            ctx.R1 = ctx.R4 << 1;
            ctx.R2 = ctx.R2 << 2;
            ctx.R4 = ctx.R4 + ctx.R1;
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R5);
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R4 = ctx.R3 << 1;
            ctx.R3 = ctx.R3 + ctx.R4;
            uint add_in_54c9 = ctx.R3;
            uint add_in_3cbf59c_2 = ctx.R0;
            uint add_out_54c9 = add_in_54c9 + add_in_3cbf59c_2;
            ctx.V = ((int)((add_in_54c9 ^ add_out_54c9) & (add_in_3cbf59c_2 ^ add_out_54c9))) < 0;
            ctx.R0 = add_out_54c9;
            // The second-half sum is divided by 4 with an arithmetic shift, keeping its sign, and
            // becomes the top 16 bits of the result.
            ctx.R2 = (uint)((int)ctx.R0 >> 2);
            // Shifting left 14 then right 16 divides the first sum by 4 and keeps only 16 bits, so
            // a negative value stays in the low half. Sums 20 and -12 pack as 5 low and -3 high,
            // giving 0xFFFD0005.
            ctx.R0 = ctx.R1 << 14;
            ctx.R1 = (uint)(ctx.R0 >> 16);
            uint lsls_out_3cbf5dc = (uint)((ulong)ctx.R2 << 16);
            // LSLS moves the last bit shifted out, bit 16 of R2, into C; ORRS then sets N and Z
            // from the packed result.
            ctx.C = ((ctx.R2 >> (32 - 16)) & 1u) != 0u;
            ctx.R0 = lsls_out_3cbf5dc;
            uint orr_out_3cbf5dc = ctx.R0 | ctx.R1;
            ctx.N = ((int)orr_out_3cbf5dc) < 0;
            ctx.Z = orr_out_3cbf5dc == 0u;
            ctx.R0 = orr_out_3cbf5dc;
            uint addr_3cbf770 = ctx.R13;
            uint addr_3cbf768 = addr_3cbf770;
            ctx.R4 = Memory.Read32(addr_3cbf768);
            ctx.R5 = Memory.Read32(addr_3cbf768 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3cbf768, 2, false);
            ctx.R13 = addr_3cbf770 + 8;
            uint bx_target_55d1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(bx_target_55d1, (bx_target_55d1 & 1) != 0);
            if ((bx_target_55d1 & ~1u) != R14Saved) {
                switch (bx_target_55d1 & ~1u)
                {
                    case 0x01ffaefau:
                        goto L_01ffaefa;
                    case 0x01ffaf1eu:
                        goto L_01ffaf1e;
                    case 0x01ffaf22u:
                        goto L_01ffaf22;
                    case 0x01ffaf26u:
                        goto L_01ffaf26;
                    case 0x01ffaf38u:
                        goto L_01ffaf38;
                    case 0x01ffaf4au:
                        goto L_01ffaf4a;
                    case 0x01ffaf4eu:
                        goto L_01ffaf4e;
                    case 0x01ffaf7au:
                        goto L_01ffaf7a;
                    case 0x01ffaf7eu:
                        goto L_01ffaf7e;
                    case 0x01ffaf80u:
                        goto L_01ffaf80;
                    case 0x01ffaf88u:
                        goto L_01ffaf88;
                    default:
                        if ((bx_target_55d1 & ~1u) - (0x01ffaee8u + 2u) < 194u)
                            throw Recomp.JumpError("FUN_01FFAEE8", 0x01ffaf78u, bx_target_55d1);
                        uint lr_tail_55d1 = ctx.R14;
                        Recomp.IndirectJump(ctx, bx_target_55d1);
                        Recomp.TailJump(ctx, lr_tail_55d1, R14Saved);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            return;
// Quarter 2: R1 = R3 >> 2, and the midpoint of that record and the next is taken.
L_01ffaf7a:
            Scheduler.Cycles += 2;
            ctx.R1 = (uint)(ctx.R3 >> 2);
            Scheduler.Cycles += 2;
            goto L_01ffaf88;
// A zero quarter: R3 = 12 reads record 3.
L_01ffaf7e:
            Scheduler.Cycles += 1;
            ctx.R3 = (uint)(ctx.R3 >> 2);
// Whole-record read: the word at R0 + R3*4 is returned in R0; LSLS puts bit 30 of R3 into C and
// sets N and Z from the byte offset.
L_01ffaf80:
            Scheduler.Cycles += 5;
            uint lsls_out_3cbf5dc_2 = (uint)((ulong)ctx.R3 << 2);
            ctx.N = ((int)lsls_out_3cbf5dc_2) < 0;
            ctx.Z = lsls_out_3cbf5dc_2 == 0u;
            ctx.C = ((ctx.R3 >> (32 - 2)) & 1u) != 0u;
            ctx.R1 = lsls_out_3cbf5dc_2;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            uint addr_3cbf8e4 = ctx.R13;
            uint addr_3cbf8dc = addr_3cbf8e4;
            ctx.R4 = Memory.Read32(addr_3cbf8dc);
            ctx.R5 = Memory.Read32(addr_3cbf8dc + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3cbf8dc, 2, false);
            ctx.R13 = addr_3cbf8e4 + 8;
            uint bx_target_5634 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(bx_target_5634, (bx_target_5634 & 1) != 0);
            if ((bx_target_5634 & ~1u) != R14Saved) {
                switch (bx_target_5634 & ~1u)
                {
                    case 0x01ffaefau:
                        goto L_01ffaefa;
                    case 0x01ffaf1eu:
                        goto L_01ffaf1e;
                    case 0x01ffaf22u:
                        goto L_01ffaf22;
                    case 0x01ffaf26u:
                        goto L_01ffaf26;
                    case 0x01ffaf38u:
                        goto L_01ffaf38;
                    case 0x01ffaf4au:
                        goto L_01ffaf4a;
                    case 0x01ffaf4eu:
                        goto L_01ffaf4e;
                    case 0x01ffaf7au:
                        goto L_01ffaf7a;
                    case 0x01ffaf7eu:
                        goto L_01ffaf7e;
                    case 0x01ffaf80u:
                        goto L_01ffaf80;
                    case 0x01ffaf88u:
                        goto L_01ffaf88;
                    default:
                        if ((bx_target_5634 & ~1u) - (0x01ffaee8u + 2u) < 194u)
                            throw Recomp.JumpError("FUN_01FFAEE8", 0x01ffaf86u, bx_target_5634);
                        uint lr_tail_5634 = ctx.R14;
                        Recomp.IndirectJump(ctx, bx_target_5634);
                        Recomp.TailJump(ctx, lr_tail_5634, R14Saved);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            return;
// Midpoint of records R1 and R1 + 1: the halves at offsets 0 and 4 are summed, shifted left 15
// then right 16 to halve and keep 16 bits, and the halves at offsets 2 and 6 are summed and halved
// arithmetically into the top 16 bits. Records (4, -2) and (6, -4) give 0xFFFD0005.
L_01ffaf88:
            Scheduler.Cycles += 19;
            ctx.R2 = ctx.R1 << 2;
            ctx.R1 = ctx.R0 + ctx.R2;
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            ctx.R0 = 4;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R2 + ctx.R0;
            ctx.R2 = 2;
            ctx.R3 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
            ctx.R2 = 6;
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
            ctx.R0 = ctx.R0 << 15;
            ctx.R0 = (uint)(ctx.R0 >> 16);
            uint add_in_5595 = ctx.R3;
            uint add_in_3cbf59c_3 = ctx.R1;
            uint add_out_5595 = add_in_5595 + add_in_3cbf59c_3;
            ctx.V = ((int)((add_in_5595 ^ add_out_5595) & (add_in_3cbf59c_3 ^ add_out_5595))) < 0;
            ctx.R1 = add_out_5595;
            ctx.R1 = (uint)((int)ctx.R1 >> 1);
            uint lsls_out_3cbf5dc_3 = (uint)((ulong)ctx.R1 << 16);
            // C takes bit 16 of R1, the last bit shifted out; ORRS sets N and Z from the packed
            // value.
            ctx.C = ((ctx.R1 >> (32 - 16)) & 1u) != 0u;
            ctx.R1 = lsls_out_3cbf5dc_3;
            uint orr_out_3cbf5dc_2 = ctx.R0 | ctx.R1;
            ctx.N = ((int)orr_out_3cbf5dc_2) < 0;
            ctx.Z = orr_out_3cbf5dc_2 == 0u;
            ctx.R0 = orr_out_3cbf5dc_2;
            uint addr_3cbf9b8 = ctx.R13;
            uint addr_3cbf9b0 = addr_3cbf9b8;
            ctx.R4 = Memory.Read32(addr_3cbf9b0);
            ctx.R5 = Memory.Read32(addr_3cbf9b0 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3cbf9b0, 2, false);
            ctx.R13 = addr_3cbf9b8 + 8;
            uint bx_target_56ac = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(bx_target_56ac, (bx_target_56ac & 1) != 0);
            // This exit works like the others, and its JumpError reports 0x01ffafaa as the branch
            // location.
            if ((bx_target_56ac & ~1u) == R14Saved) {
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            switch (bx_target_56ac & ~1u)
            {
                case 0x01ffaefau:
                    goto L_01ffaefa;
                case 0x01ffaf1eu:
                    goto L_01ffaf1e;
                case 0x01ffaf22u:
                    goto L_01ffaf22;
                case 0x01ffaf26u:
                    goto L_01ffaf26;
                case 0x01ffaf38u:
                    goto L_01ffaf38;
                case 0x01ffaf4au:
                    goto L_01ffaf4a;
                case 0x01ffaf4eu:
                    goto L_01ffaf4e;
                case 0x01ffaf7au:
                    goto L_01ffaf7a;
                case 0x01ffaf7eu:
                    goto L_01ffaf7e;
                case 0x01ffaf80u:
                    goto L_01ffaf80;
                case 0x01ffaf88u:
                    goto L_01ffaf88;
                default:
                    if ((bx_target_56ac & ~1u) - (0x01ffaee8u + 2u) < 194u)
                        throw Recomp.JumpError("FUN_01FFAEE8", 0x01ffafaau, bx_target_56ac);
                    uint lr_tail_56ac = ctx.R14;
                    Recomp.IndirectJump(ctx, bx_target_56ac);
                    Recomp.TailJump(ctx, lr_tail_56ac, R14Saved);
                    break;
            }
            // Reached after an outside target has run through IndirectJump and TailJump; the Thumb
            // bit is then set from R14 as it stands after those calls.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
