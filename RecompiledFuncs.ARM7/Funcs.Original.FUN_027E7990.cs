/*
 * Walks a singly linked list of 32-byte records, writing each eligible record into an output
 * buffer and moving it onto a second list, all through the register context and stack-frame slots.
 * static_2_027E7620 fills the frame slots from R9-based tables and the list number at [sp+0x58],
 * then enters FUN_027E7990. FUN_027E7990 is the loop check: it calls static_2_027E76A4 while the
 * current index R5 differs from the marker at [sp+0xa8] and R10 is above 2, and otherwise hands
 * off to FUN_027E79AC. static_2_027E76A4 handles one record, advances R5 and calls FUN_027E7990
 * again, so the loop runs as mutual calls. Across all of them R11 is the write cursor, R10 the
 * bytes left, [sp+0x48] the bytes written and R6 an OR of record fields.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Sets up the frame before the first pass. With n = [sp+0x58], [sp+0x5c] points at the
        /// halfword pair R9+0x70C+4n (first and last index of the walked list), [sp+0x60] points at
        /// R9+0x6FC+4n (the list that receives moved records), and R5 starts at the first index.
        /// The word loaded from 0x27e7e68 is copied to 0x68, 0x78, 0x8c, 0x98 and 0xa0 through
        /// 0xa8; 0x68 starts the previous-index slot at that value.
        /// </summary>
        public static void static_2_027E7620(RecompContext ctx)
        {
            NoteEntry(0x27e7620u);
            // R14 with bit 0 cleared is the address TailJump continues at after the called chain
            // returns.
            var resumePc = ctx.R14 & ~1u;
            Scheduler.Cycles += 332;
            NoteBlock(ctx, 0x27e7620u);
            // Cycles are counted before the check, so due scheduler events are handled before this
            // block touches memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x27e7620u);
            ctx.R0 = Word(ctx.R13 + 0x58u);
            ctx.R2 = ctx.R0 << 2;
            ctx.R0 = ctx.R9 + 0x30cu;
            ctx.R1 = ctx.R0 + 0x400u;
            ctx.R0 = Word(ctx.R13 + 0x58u);
            // With n = 2, R2 is 8 and R5 is the halfword at R9+0x714, the first index of that
            // list.
            ctx.R5 = Halfword(ctx.R1 + ctx.R2);
            ctx.R0 = ctx.R1 + (ctx.R0 << 2);
            Memory.Write32(ctx.R13 + 0x5cu, ctx.R0);
            ctx.R0 = ctx.R9 + 0x2fcu;
            ctx.R1 = ctx.R0 + 0x400u;
            ctx.R0 = Word(ctx.R13 + 0x58u);
            ctx.R0 = ctx.R1 + (ctx.R0 << 2);
            Memory.Write32(ctx.R13 + 0x60u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 0x5cu);
            Memory.Write32(ctx.R13 + 0x64u, ctx.R0);
            ctx.R0 = Word(0x27e7e68u);
            Memory.Write32(ctx.R13 + 0x68u, ctx.R0);
            Memory.Write32(ctx.R13 + 0x78u, ctx.R0);
            Memory.Write32(ctx.R13 + 0x8cu, ctx.R0);
            // [sp+0x90] is the base for the counter lookup after L_27e77f4, and [sp+0x9c] =
            // R9+0x700 holds the halfword at +0xc8 that can stop the walk early.
            ctx.R0 = ctx.R9 + 0x100u;
            Memory.Write32(ctx.R13 + 0x90u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 0x68u);
            // [sp+0x94] is the marker minus 0x8000; it masks the value written at L_27e785c.
            ctx.R0 = ctx.R0 - 32768u;
            Memory.Write32(ctx.R13 + 0x94u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 0x68u);
            Memory.Write32(ctx.R13 + 0x98u, ctx.R0);
            ctx.R0 = ctx.R9 + 0x700u;
            Memory.Write32(ctx.R13 + 0x9cu, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 0x68u);
            Memory.Write32(ctx.R13 + 0xa0u, ctx.R0);
            Memory.Write32(ctx.R13 + 0xa4u, ctx.R0);
            Memory.Write32(ctx.R13 + 0xa8u, ctx.R0);
            Scheduler.Cycles += 22;
            var target = ctx.R14;
            // FUN_027E7990 returns only when the chain it starts is finished; TailJump then
            // continues at the saved return address.
            Funcs.FUN_027E7990(ctx);
            TailJump(ctx, target, resumePc);
            return;
        }

        /// <summary>
        /// Handles the record with index R5, whose entry is at [sp+0x54]+32*R5. It is skipped with
        /// no output when its bit in [sp+0x40] is already set, when [sp+0x4c] is nonzero and its
        /// masked +6 field shares bits with [sp+0x2c], or when its encoded size exceeds R10.
        /// Otherwise it is written at R11, unlinked, and appended to the list at [sp+0x60]. Every
        /// path not leaving early reaches L_27e794c, which advances R5 and re-enters FUN_027E7990.
        /// </summary>
        public static void static_2_027E76A4(RecompContext ctx)
        {
            NoteEntry(0x27e76a4u);
            var resumePc = ctx.R14 & ~1u;
            // When a resume is pending for one of these addresses, execution continues at the
            // matching label rather than re-running the earlier steps.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x27e76fcu)) goto L_27e76fc;
                if (TakePendingResume(0x27e77f4u)) goto L_27e77f4;
                if (TakePendingResume(0x27e785cu)) goto L_27e785c;
                if (TakePendingResume(0x27e7878u)) goto L_27e7878;
                if (TakePendingResume(0x27e78b0u)) goto L_27e78b0;
                if (TakePendingResume(0x27e794cu)) goto L_27e794c;
            }

            Scheduler.Cycles += 54;
            NoteBlock(ctx, 0x27e76a4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x27e76a4u);
            ctx.R0 = Word(ctx.R13 + 0x54u);
            ctx.R2 = Word(ctx.R13 + 0x40u);
            ctx.R4 = ctx.R0 + (ctx.R5 << 5);
            ctx.R0 = Halfword(ctx.R4 + 0x2u);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R13 + 0x28u, ctx.R0);
            // The bit tested is 1 shifted left by the low byte of the +2 field; a field of 5 tests
            // bit 0x20 of [sp+0x40]. A set bit sends the record straight to the advance step.
            var tmp0 = ctx.R2 & LSL(ctx.R1, ctx.R0 & 0xffu);
            ctx.Z = tmp0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_27e794c;
            }

            Scheduler.Cycles += 78;
            ctx.R0 = Word(ctx.R13 + 0x4cu);
            var tmp1 = ctx.R0;
            ctx.Z = tmp1 == 0;
            ctx.R0 = Word(ctx.R13 + 0x28u);
            // The bit set here is cleared again only on the path through L_27e78b0.
            ctx.R0 = ctx.R2 | LSL(ctx.R1, ctx.R0 & 0xffu);
            Memory.Write32(ctx.R13 + 0x40u, ctx.R0);
            ctx.R0 = Halfword(ctx.R4 + 0x6u);
            ctx.R1 = Word(ctx.R13 + 0x50u);
            ctx.R1 = ctx.R0 & ctx.R1;
            Memory.Write32(ctx.R13 + 0x6cu, ctx.R1);
            // Z still comes from the test of [sp+0x4c] at 95, because the steps in between do not
            // set flags.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 18;
                ctx.R2 = ctx.R1;
                ctx.R1 = Word(ctx.R13 + 0x2cu);
                var tmp2 = ctx.R2 & ctx.R1;
                ctx.Z = tmp2 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_27e794c;
                }
            }

        // [sp+0x20] becomes 1 when bit 3 of the +2 field is set. [sp+0x1c] becomes 1 when
        // [sp+0x44] is nonzero and the +6 field (still in R0 from 99) ORed with 1 differs from
        // [sp+0x8c]. Each flag adds one 2-byte entry to the output.
        L_27e76fc:
            Scheduler.Cycles += 160;
            ctx.R1 = Word(ctx.R13 + 0x28u);
            ctx.R2 = 2u;
            var tmp3 = ctx.R1 & 8u;
            ctx.Z = tmp3 == 0;
            if (!ctx.Z) ctx.R1 = 1u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write32(ctx.R13 + 0x20u, ctx.R1);
            }

            if (ctx.Z) ctx.R1 = 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write32(ctx.R13 + 0x20u, ctx.R1);
            }

            ctx.R1 = Word(ctx.R13 + 0x44u);
            ctx.R3 = 0u;
            var tmp4 = ctx.R1;
            ctx.Z = tmp4 == 0;
            if (!ctx.Z) ctx.R1 = ctx.R0 | 1u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Word(ctx.R13 + 0x8cu);
            }

            if (!ctx.Z)
            {
                var tmp5 = ctx.R1 - ctx.R0;
                ctx.Z = tmp5 == 0;
            }

            if (!ctx.Z) ctx.R0 = 1u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write32(ctx.R13 + 0x1cu, ctx.R0);
            }

            if (ctx.Z) ctx.R0 = 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write32(ctx.R13 + 0x1cu, ctx.R0);
            }

            // An odd length at +0xe is rounded up and stored back, so 5 becomes 6 and the copied
            // length is always even.
            ctx.R0 = Halfword(ctx.R4 + 0xeu);
            ctx.R1 = ctx.R0 & 1u;
            var tmp6 = ctx.R1 - 1u;
            ctx.Z = tmp6 == 0;
            if (ctx.Z) ctx.R0 = ctx.R0 + 1u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R4 + 0xeu, (ushort)ctx.R0);
            }

            // Size check: length + 2 if R7 is 0 (new header) + 2 if [sp+0x20] + 2 if [sp+0x1c].
            // With length 6, R7 = 0, [sp+0x20] = 1 and [sp+0x1c] = 0 the total is 10, so a budget
            // R10 of 8 skips the record.
            ctx.R0 = Word(ctx.R13 + 0x20u);
            ctx.R1 = Halfword(ctx.R4 + 0xeu);
            var tmp7 = ctx.R0;
            ctx.Z = tmp7 == 0;
            if (ctx.Z) ctx.R2 = 0u;
            var tmp8 = ctx.R7;
            ctx.Z = tmp8 == 0;
            if (ctx.Z) ctx.R3 = 2u;
            ctx.R0 = Word(ctx.R13 + 0x1cu);
            ctx.R1 = ctx.R1 + ctx.R3;
            var tmp9 = ctx.R0;
            ctx.Z = tmp9 == 0;
            if (!ctx.Z) ctx.R0 = 2u;
            if (ctx.Z) ctx.R0 = 0u;
            ctx.R1 = ctx.R1 + ctx.R2;
            ctx.R0 = ctx.R0 + ctx.R1;
            var tmp10 = ctx.R0;
            var tmp11 = ctx.R10;
            var tmp12 = tmp10 - tmp11;
            ctx.N = (int)tmp12 < 0;
            ctx.Z = tmp12 == 0;
            ctx.V = (int)((tmp10 ^ tmp11) & (tmp10 ^ tmp12)) < 0;
            // Signed greater-than, so an exact fit is still written.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += 22;
                goto L_27e794c;
            }

            Scheduler.Cycles += 128;
            // When R7 is 0, a zero header halfword is reserved at R11 and its address kept in
            // [sp+0x70]. Otherwise the header recorded earlier in [sp+0x70] is extended.
            var tmp13 = ctx.R7;
            var tmp14 = 0u;
            var tmp15 = tmp13 - tmp14;
            ctx.N = (int)tmp15 < 0;
            ctx.Z = tmp15 == 0;
            ctx.C = tmp13 >= tmp14;
            ctx.V = (int)((tmp13 ^ tmp14) & (tmp13 ^ tmp15)) < 0;
            if (ctx.Z) ctx.R0 = 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write32(ctx.R13 + 0x70u, ctx.R11);
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                var tmp16 = ctx.R11 + 2u;
                Memory.Write16(ctx.R11, (ushort)ctx.R0);
                ctx.R11 = tmp16;
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Word(ctx.R13 + 0x48u);
            }

            ctx.R2 = Halfword(ctx.R4 + 0x2u);
            if (ctx.Z) ctx.R0 = ctx.R0 + 2u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write32(ctx.R13 + 0x48u, ctx.R0);
            }

            ctx.R0 = Word(ctx.R13 + 0x70u);
            ctx.R1 = Halfword(ctx.R4 + 0xeu);
            // The header is ORed with ((field+2 << 8) & 0xF00) | ((length >> 1) & 0xFF), which
            // puts the low 4 bits of the +2 field in bits 8-11 and the length in halfwords in bits
            // 0-7. Field 0x13 with length 6 adds 0x303. The shift by 16 and back keeps the value
            // to 16 bits.
            ctx.R2 = ctx.R2 << 8;
            ctx.R1 = ctx.R1 >> 1;
            ctx.R0 = Halfword(ctx.R0);
            ctx.R2 = ctx.R2 & 0xf00u;
            ctx.R1 = ctx.R1 & 0xffu;
            ctx.R1 = ctx.R2 | ctx.R1;
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = ctx.R0 | ctx.R1 >> 16;
            ctx.R0 = Word(ctx.R13 + 0x70u);
            // Z is still the R7 == 0 result from 216, so the header's 2 bytes come off the budget
            // only when the header was reserved above.
            if (ctx.Z) ctx.R10 = ctx.R10 - 2u;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // FUN_037FE7E4 gets the word at +0x14 in R0, the cursor R11 in R1 and the length in
            // R2. If the call unwinds and resuming at 0x27e77f4 fails, this method returns at
            // once.
            ctx.R0 = Word(ctx.R4 + 0x14u);
            ctx.R2 = Halfword(ctx.R4 + 0xeu);
            ctx.R1 = ctx.R11;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x27e77f4u;
            PushActiveCall(0x27e77f4u);
            Funcs.FUN_037FE7E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x27e77f4u)) return;


            // Function call returned
            L_27e77f4:
            Scheduler.Cycles += 60;
            // The cursor, budget and written total each move by the length; R11 uses length & ~1,
            // which equals the length once it was made even at 176.
            ctx.R0 = Word(ctx.R13 + 0x20u);
            ctx.R1 = Halfword(ctx.R4 + 0xeu);
            var tmp18 = ctx.R0 - 1u;
            ctx.Z = tmp18 == 0;
            ctx.R0 = ctx.R1 & ~1u;
            ctx.R11 = ctx.R11 + ctx.R0;
            ctx.R0 = Word(ctx.R13 + 0x48u);
            ctx.R10 = ctx.R10 - ctx.R1;
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 0x48u, ctx.R0);
            // Only records with [sp+0x20] = 1 emit the extra entry; the others go to L_27e7878.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_27e7878;
            }

            Scheduler.Cycles += 18;
            // Bit 0 of +0x10 set means no value is stored yet. In that case a counter at
            // R9+0x1F8+16*(halfword at [sp+0x90]+0x88)+2*(+2 field & 7) is read and incremented in
            // place, and its old value is stored doubled so bit 0 is clear. Later passes then take
            // the stored value halved. A table value of 3 with field low bits 5 gives the counter
            // at R9+0x232.
            ctx.R0 = Halfword(ctx.R4 + 0x10u);
            var tmp19 = ctx.R0 & 1u;
            ctx.Z = tmp19 == 0;
            if (ctx.Z) ctx.R2 = (uint)((int)ctx.R0 >> 1);
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 84;
                ctx.R0 = Word(ctx.R13 + 0x90u);
                ctx.R1 = Halfword(ctx.R4 + 0x2u);
                ctx.R0 = Halfword(ctx.R0 + 0x88u);
                ctx.R1 = ctx.R1 << 29;
                ctx.R0 = ctx.R9 + (ctx.R0 << 4);
                ctx.R0 = ctx.R0 + (ctx.R1 >> 28);
                ctx.R0 = ctx.R0 + 0x100u;
                ctx.R2 = Halfword(ctx.R0 + 0xf8u);
                ctx.R1 = ctx.R2 + 1u;
                Memory.Write16(ctx.R0 + 0xf8u, (ushort)ctx.R1);
                ctx.R0 = ctx.R2 << 1;
                Memory.Write16(ctx.R4 + 0x10u, (ushort)ctx.R0);
            }

        // Writes that value ANDed with [sp+0x94] as one halfword entry, taking 2 bytes of budget.
        L_27e785c:
            Scheduler.Cycles += 60;
            ctx.R0 = Word(ctx.R13 + 0x94u);
            ctx.R10 = ctx.R10 - 2u;
            ctx.R0 = ctx.R2 & ctx.R0;
            var tmp20 = ctx.R11 + 2u;
            Memory.Write16(ctx.R11, (ushort)ctx.R0);
            ctx.R11 = tmp20;
            ctx.R0 = Word(ctx.R13 + 0x48u);
            ctx.R0 = ctx.R0 + 2u;
            Memory.Write32(ctx.R13 + 0x48u, ctx.R0);

        // When [sp+0x1c] is 1, bit 0x1000 is set in the header and the +6 field is written as
        // another entry.
        L_27e7878:
            Scheduler.Cycles += 14;
            ctx.R0 = Word(ctx.R13 + 0x1cu);
            var tmp21 = ctx.R0 - 1u;
            ctx.Z = tmp21 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 96;
                ctx.R0 = Word(ctx.R13 + 0x70u);
                ctx.R10 = ctx.R10 - 2u;
                ctx.R1 = Halfword(ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x48u);
                ctx.R1 = ctx.R1 | 0x1000u;
                ctx.R0 = ctx.R0 + 2u;
                Memory.Write32(ctx.R13 + 0x48u, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x70u);
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = Halfword(ctx.R4 + 0x6u);
                var tmp22 = ctx.R11 + 2u;
                Memory.Write16(ctx.R11, (ushort)ctx.R0);
                ctx.R11 = tmp22;
            }

        // An R7 of exactly 1 is cleared, so the next written record reserves a new header; other
        // nonzero R7 values are kept.
        L_27e78b0:
            Scheduler.Cycles += 260;
            ctx.R0 = Word(ctx.R13 + 0x5cu);
            var tmp23 = ctx.R7 - 1u;
            ctx.Z = tmp23 == 0;
            ctx.R0 = Halfword(ctx.R0 + 0x2u);
            if (ctx.Z) ctx.R7 = 0u;
            // Unlink: if this record is the list's last index (halfword at [sp+0x5c]+2), the last
            // index becomes the previous index from [sp+0x68]. The link slot at [sp+0x64] (the
            // list's first index, or the previous record's link) then takes this record's next
            // index, and this record's link is set to [sp+0x78].
            var tmp24 = ctx.R0 - ctx.R5;
            ctx.Z = tmp24 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R1 = Word(ctx.R13 + 0x68u);
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Word(ctx.R13 + 0x5cu);
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R0 + 0x2u, (ushort)ctx.R1);
            }

            ctx.R1 = Halfword(ctx.R4 + 0x0u);
            ctx.R0 = Word(ctx.R13 + 0x64u);
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = Word(ctx.R13 + 0x78u);
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            ctx.R0 = Word(ctx.R13 + 0x60u);
            // Append to the list at [sp+0x60]. If its last index equals the marker, the list is
            // empty and its first index becomes R5; otherwise the old last record's link at offset
            // 0 gets R5. In both cases the last index becomes R5.
            ctx.R1 = Halfword(ctx.R0 + 0x2u);
            ctx.R0 = Word(ctx.R13 + 0x98u);
            var tmp25 = ctx.R1 - ctx.R0;
            ctx.Z = tmp25 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Word(ctx.R13 + 0x60u);
            }

            if (!ctx.Z)
            {
                ctx.R1 = ctx.R1 << 5;
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R0, (ushort)ctx.R5);
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Word(ctx.R13 + 0x54u);
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R5);
            }

            // Clears the bit for the +2 field in [sp+0x40] that was set at 97.
            ctx.R0 = Word(ctx.R13 + 0x28u);
            ctx.R1 = 1u;
            ctx.R1 = ~LSL(ctx.R1, ctx.R0 & 0xffu);
            ctx.R0 = Word(ctx.R13 + 0x40u);
            ctx.R0 = ctx.R0 & ctx.R1;
            Memory.Write32(ctx.R13 + 0x40u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 0x60u);
            Memory.Write16(ctx.R0 + 0x2u, (ushort)ctx.R5);
            // The masked +6 field is stored at +0xa and the +4 field is ORed into R6. R5 steps
            // back to the previous index, so the advance below continues from the node before the
            // one just removed.
            ctx.R0 = Word(ctx.R13 + 0x6cu);
            ctx.R5 = Word(ctx.R13 + 0x68u);
            Memory.Write16(ctx.R4 + 0xau, (ushort)ctx.R0);
            ctx.R0 = Halfword(ctx.R4 + 0x4u);
            ctx.R6 = ctx.R6 | ctx.R0;
            ctx.R0 = Word(ctx.R13 + 0x9cu);
            ctx.R0 = Halfword(ctx.R0 + 0xc8u);
            var tmp26 = ctx.R0;
            var tmp27 = 1u;
            var tmp28 = tmp26 - tmp27;
            ctx.N = (int)tmp28 < 0;
            ctx.Z = tmp28 == 0;
            ctx.C = tmp26 >= tmp27;
            ctx.V = (int)((tmp26 ^ tmp27) & (tmp26 ^ tmp28)) < 0;
            // When the halfword at R9+0x7C8 equals 1, the walk stops and control passes to
            // static_2_027E79C4.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                var target = ctx.R14;
                Funcs.static_2_027E79C4(ctx);
                TailJump(ctx, target, resumePc);
                return;
            }

        // Advance: the current index becomes the previous one in [sp+0x68]. When R5 is the marker,
        // [sp+0x64] and the next index come from the list's first-index halfword; otherwise they
        // come from record R5's link at offset 0, so R5 = 4 reads the halfword at [sp+0x54]+0x80.
        L_27e794c:
            Scheduler.Cycles += 86;
            ctx.R0 = Word(ctx.R13 + 0xa0u);
            Memory.Write32(ctx.R13 + 0x68u, ctx.R5);
            var tmp29 = ctx.R5 - ctx.R0;
            ctx.Z = tmp29 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Word(ctx.R13 + 0x54u);
            }

            if (!ctx.Z)
            {
                ctx.R0 = ctx.R0 + (ctx.R5 << 5);
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write32(ctx.R13 + 0x64u, ctx.R0);
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Word(ctx.R13 + 0x5cu);
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write32(ctx.R13 + 0x64u, ctx.R0);
            }

            ctx.R0 = Word(ctx.R13 + 0xa4u);
            var tmp30 = ctx.R5;
            var tmp31 = ctx.R0;
            var tmp32 = tmp30 - tmp31;
            ctx.N = (int)tmp32 < 0;
            ctx.Z = tmp32 == 0;
            ctx.C = tmp30 >= tmp31;
            ctx.V = (int)((tmp30 ^ tmp31) & (tmp30 ^ tmp32)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Word(ctx.R13 + 0x54u);
            }

            if (!ctx.Z)
            {
                ctx.R1 = ctx.R5 << 5;
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Halfword(ctx.R0 + ctx.R1);
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Word(ctx.R13 + 0x5cu);
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Halfword(ctx.R0);
            }

            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
            // Called directly rather than through TailJump, so the next pass runs inside this
            // call.
            Funcs.FUN_027E7990(ctx);
            return;
        }

        /// <summary>
        /// Loop check. When R5 equals the marker in [sp+0xa8] the walk ends. Otherwise the body
        /// runs only while R10 &gt; 2 as a signed compare, so a budget of 2 or a negative one also
        /// ends it.
        /// </summary>
        public static void FUN_027E7990(RecompContext ctx)
        {
            NoteEntry(0x27e7990u);
            var resumePc = ctx.R14 & ~1u;
            if (HasPendingResume && TakePendingResume(0x27e79a4u)) goto L_27e79a4;
            Scheduler.Cycles += 14;
            NoteBlock(ctx, 0x27e7990u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x27e7990u);
            ctx.R0 = Word(ctx.R13 + 0xa8u);
            var tmp0 = ctx.R5;
            var tmp1 = ctx.R0;
            var tmp2 = tmp0 - tmp1;
            ctx.N = (int)tmp2 < 0;
            ctx.Z = tmp2 == 0;
            ctx.C = tmp0 >= tmp1;
            ctx.V = (int)((tmp0 ^ tmp1) & (tmp0 ^ tmp2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 8;
                var tmp3 = ctx.R10;
                var tmp4 = 2u;
                var tmp5 = tmp3 - tmp4;
                ctx.N = (int)tmp5 < 0;
                ctx.Z = tmp5 == 0;
                ctx.C = tmp3 >= tmp4;
                ctx.V = (int)((tmp3 ^ tmp4) & (tmp3 ^ tmp5)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 22;
                    var target = ctx.R14;
                    Funcs.static_2_027E76A4(ctx);
                    TailJump(ctx, target, resumePc);
                    return;
                }
            }

        // Both exits put [sp+0x58]+1 in R0 before FUN_027E79AC.
        L_27e79a4:
            Scheduler.Cycles += 10;
            ctx.R0 = Word(ctx.R13 + 0x58u);
            ctx.R0 = ctx.R0 + 1u;
            Funcs.FUN_027E79AC(ctx);
            return;
        }
    }
}
