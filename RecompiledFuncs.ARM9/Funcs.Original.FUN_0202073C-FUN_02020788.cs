/*
 * Two lookup routines emulate ARM Thumb code on the host. Each reads a base pointer B, the word at
 * offset 152 of the structure that the word at 0x0211FA4C points to, and finds an offset table
 * through a header word of B (offset 36 in FUN_0202073C, offset 24 in FUN_02020788). R0 returns B
 * plus the entry selected by the index passed in R0, or 0 when the table is absent, the index is
 * negative or out of range, or the entry is zero. Every step adds its cost to Scheduler.Cycles
 * through CPUTiming. Execution enters at the head or at a block address claimed through
 * Recomp.TakePendingResume, and each exit returns or dispatches through R14.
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
        /// The index arrives in R0 and the result leaves in R0, while R1, R2, R3 and the N, Z, C
        /// and V flags are overwritten. Worked case: base B has header word 0x40 at B+36, count 5
        /// at B+0x40 and index 2. The entry is then read from B+0x40+4+8, and if it holds 0x100, R0
        /// becomes B+0x100.
        /// </summary>
        public static void FUN_0202073C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202073Cu);
            // This is the caller's return address with bit 0 cleared. Every exit compares R14
            // against it to choose between a plain host return and a dispatch.
            var __hostReturn = ctx.R14 & 0xFFFFFFFEu;
            // The first label address that Recomp.TakePendingResume accepts selects the block to
            // enter, and that skips the head's cycle charge, event check and loads. If none
            // matches, execution runs from the head. A resume at a later label relies on R0, R1
            // and R3 already holding what the earlier blocks would have left in ctx.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02020750u)) goto L0;
                if (Recomp.TakePendingResume(0x02020752u)) goto L1;
                if (Recomp.TakePendingResume(0x0202075Au)) goto L2;
                if (Recomp.TakePendingResume(0x02020762u)) goto L3;
                if (Recomp.TakePendingResume(0x0202076Cu)) goto L4;
                if (Recomp.TakePendingResume(0x0202077Eu)) goto L5;
            }
            // The head's fetch cost is added before the comparison with Scheduler.NextEvent, so
            // that comparison includes it.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020720u, 2, true) + CPUTiming.FetchCycles(0x02020740u, 6, true);
            Recomp.NoteBlock(ctx, 0x0202073Cu);
            // Pending events run here, at block entry, before any register or memory work in this
            // routine.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202073Cu);
            // The cost of a word read at 0x02020784 is charged before R1 receives the constant
            // 0x0211FA4C.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02020784u);
            ctx.R1 = 0x0211FA4Cu;
            // R1 keeps this pointer until L4, which adds 152 to it to reload B. Nothing in between
            // may change R1.
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 152;
            // R3 is the base B, the word at the pointer plus 152.
            ctx.R3 = Loads.Word(ctx.R2);
            // R2 is the header word at B+36, used as the offset from B to the table. Zero means
            // there is no table.
            ctx.R2 = Loads.Word(ctx.R3 + 36);
            System.UInt32 sub = ctx.R2;
            System.UInt32 neg2 = 0;
            System.UInt32 res3 = sub - neg2;
            ctx.Z = (res3) == 0;
            // A zero offset forces R3 to 0 and skips the addition at L0. That way L1 takes the
            // null-table exit instead of treating B itself as the table.
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020740u, 2, true);
                ctx.R3 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020752u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020750u, true);

        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020740u, 1, true);
            // R3 now addresses the table. Its first word is the entry count, and 4-byte entries
            // follow from offset 4.
            ctx.R3 = ctx.R3 + ctx.R2;

        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020740u, 2, true);
            System.UInt32 sub4 = ctx.R3;
            System.UInt32 neg5 = 0;
            System.UInt32 res6 = sub4 - neg5;
            // Subtracting 0 sets Z only for a null table pointer, sets C for every value and
            // clears V.
            ctx.Z = (res6) == 0;
            ctx.C = sub4 >= neg5;
            ctx.V = ((((sub4 ^ neg5) & (sub4 ^ res6)) >> 31) & 1) != 0;
            // A null table makes R0 0 and returns through R14.
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020740u, 2, true);
                // The flags are set as a move of 0 into R0 would set them: N false, Z true.
                ctx.N = (((int)(0)) < 0);
                ctx.Z = (0) == 0;
                ctx.R0 = 0;
                System.UInt32 __retAddr9 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__retAddr9, (__retAddr9 & 1) != 0);
                // The routine returns to the host only when R14, bit 0 ignored, equals the address
                // captured at entry. Any other target is handled inside this block.
                if ((__retAddr9 & 0xFFFFFFFEu) != __hostReturn)
                {
                    // A target that is a block start in this routine re-enters it at the matching
                    // label.
                    switch (__retAddr9 & 0xFFFFFFFEu)
                    {
                        case 0x02020750u: goto L0;
                        case 0x02020752u: goto L1;
                        case 0x0202075Au: goto L2;
                        case 0x02020762u: goto L3;
                        case 0x0202076Cu: goto L4;
                        case 0x0202077Eu: goto L5;
                    }
                    // Any other address within this routine's span is not a block start, so it
                    // raises Recomp.JumpError tagged with this exit's address.
                    if (((__retAddr9 & 0xFFFFFFFEu) >= 0x0202073Eu && (__retAddr9 & 0xFFFFFFFEu) < 0x02020788u))
                    {
                        throw Recomp.JumpError("FUN_0202073C", 0x02020758u, __retAddr9);
                    }
                    // R14 is saved before Recomp.IndirectJump is called with the target, then
                    // handed to Recomp.TailJump together with the host return address.
                    System.UInt32 __tailReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, __retAddr9);
                    Recomp.TailJump(ctx, __tailReturn, __hostReturn);
                }
                // Bit 5 of CPSR, the ARM Thumb state bit, takes bit 0 of R14, as an interworking
                // branch to R14 does.
                ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5)), 0xFF);
                return;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202075Au, true);

        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020740u, 2, true);
            System.UInt32 and = ctx.R0;
            System.UInt32 neg8 = 0;
            System.UInt32 res9 = and - neg8;
            ctx.N = (((int)(res9)) < 0);
            ctx.C = and >= neg8;
            ctx.V = ((((and ^ neg8) & (and ^ res9)) >> 31) & 1) != 0;
            // N != V is the signed less-than test against 0. V stays false when subtracting 0, so
            // any index with bit 31 set, such as 0xFFFFFFFF, returns 0.
            if (ctx.N != ctx.V)
            {
                // This exit is charged across two fetch regions because its instructions straddle
                // the 0x02020760 boundary.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020740u, 1, true) + CPUTiming.FetchCycles(0x02020760u, 1, true);
                ctx.N = (((int)(0)) < 0);
                ctx.Z = (0) == 0;
                ctx.R0 = 0;
                System.UInt32 __retAddr11 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__retAddr11, (__retAddr11 & 1) != 0);
                if ((__retAddr11 & 0xFFFFFFFEu) != __hostReturn)
                {
                    switch (__retAddr11 & 0xFFFFFFFEu)
                    {
                        case 0x02020750u: goto L0;
                        case 0x02020752u: goto L1;
                        case 0x0202075Au: goto L2;
                        case 0x02020762u: goto L3;
                        case 0x0202076Cu: goto L4;
                        case 0x0202077Eu: goto L5;
                    }
                    if (((__retAddr11 & 0xFFFFFFFEu) >= 0x0202073Eu && (__retAddr11 & 0xFFFFFFFEu) < 0x02020788u))
                    {
                        throw Recomp.JumpError("FUN_0202073C", 0x02020760u, __retAddr11);
                    }
                    System.UInt32 __tailReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, __retAddr11);
                    Recomp.TailJump(ctx, __tailReturn, __hostReturn);
                }
                ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5)), 0xFF);
                return;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020762u, true);

        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020760u, 3, true);
            // R2 is the entry count, the first word of the table.
            ctx.R2 = Loads.Word(ctx.R3);
            System.UInt32 __src = ctx.R0;
            System.UInt32 __dst = ctx.R2;
            System.UInt32 __res = __src - __dst;
            ctx.C = __src >= __dst;
            ctx.V = ((((__src ^ __dst) & (__src ^ __res)) >> 31) & 1) != 0;
            // C set means R0 >= count, compared unsigned. Index 5 with count 5 therefore returns
            // 0, and a count of 0 rejects every index.
            if (ctx.C == true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020760u, 2, true);
                ctx.N = (((int)(0)) < 0);
                ctx.Z = (0) == 0;
                ctx.R0 = 0;
                System.UInt32 __retAddr13 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__retAddr13, (__retAddr13 & 1) != 0);
                if ((__retAddr13 & 0xFFFFFFFEu) != __hostReturn)
                {
                    switch (__retAddr13 & 0xFFFFFFFEu)
                    {
                        case 0x02020750u: goto L0;
                        case 0x02020752u: goto L1;
                        case 0x0202075Au: goto L2;
                        case 0x02020762u: goto L3;
                        case 0x0202076Cu: goto L4;
                        case 0x0202077Eu: goto L5;
                    }
                    if (((__retAddr13 & 0xFFFFFFFEu) >= 0x0202073Eu && (__retAddr13 & 0xFFFFFFFEu) < 0x02020788u))
                    {
                        throw Recomp.JumpError("FUN_0202073C", 0x0202076Au, __retAddr13);
                    }
                    System.UInt32 __tailReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, __retAddr13);
                    Recomp.TailJump(ctx, __tailReturn, __hostReturn);
                }
                ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5)), 0xFF);
                return;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202076Cu, true);

        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020760u, 7, true);
            // The index is scaled by 4 and added to the table address, and the extra 4 in the load
            // skips the count word. Index 2 therefore reads table+12.
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = ctx.R3 + ctx.R0;
            ctx.R2 = Loads.Word(ctx.R0 + 4);
            ctx.R1 = ctx.R1 + 152;
            // R0 reloads B through R1+152, the same word R3 was first read from. The return value
            // is then built from B, not from the table address.
            ctx.R0 = Loads.Word(ctx.R1);
            System.UInt32 sub14 = ctx.R2;
            System.UInt32 neg15 = 0;
            System.UInt32 res16 = sub14 - neg15;
            ctx.Z = (res16) == 0;
            ctx.C = sub14 >= neg15;
            ctx.V = ((((sub14 ^ neg15) & (sub14 ^ res16)) >> 31) & 1) != 0;
            // A zero entry returns 0 rather than B itself.
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020760u, 2, true);
                ctx.N = (((int)(0)) < 0);
                ctx.Z = (0) == 0;
                ctx.R0 = 0;
                System.UInt32 __retAddr17 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__retAddr17, (__retAddr17 & 1) != 0);
                if ((__retAddr17 & 0xFFFFFFFEu) != __hostReturn)
                {
                    switch (__retAddr17 & 0xFFFFFFFEu)
                    {
                        case 0x02020750u: goto L0;
                        case 0x02020752u: goto L1;
                        case 0x0202075Au: goto L2;
                        case 0x02020762u: goto L3;
                        case 0x0202076Cu: goto L4;
                        case 0x0202077Eu: goto L5;
                    }
                    if (((__retAddr17 & 0xFFFFFFFEu) >= 0x0202073Eu && (__retAddr17 & 0xFFFFFFFEu) < 0x02020788u))
                    {
                        throw Recomp.JumpError("FUN_0202073C", 0x0202077Cu, __retAddr17);
                    }
                    System.UInt32 __tailReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, __retAddr17);
                    Recomp.TailJump(ctx, __tailReturn, __hostReturn);
                }
                ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5)), 0xFF);
                return;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202077Eu, true);

        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020760u, 1, true) + CPUTiming.FetchCycles(0x02020780u, 1, true);
            System.UInt32 __src23 = ctx.R0;
            System.UInt32 __src24 = ctx.R2;
            // The result is B plus the entry, wrapping modulo 2^32, and all four flags come from
            // this addition.
            System.UInt32 __res25 = __src23 + __src24;
            ctx.N = (((int)(__res25)) < 0);
            ctx.Z = (__res25) == 0;
            ctx.C = __res25 < __src23;
            ctx.V = ((((__src23 ^ __res25) & (__src24 ^ __res25)) >> 31) & 1) != 0;
            ctx.R0 = __res25;
            System.UInt32 __retAddr26 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__retAddr26, (__retAddr26 & 1) != 0);
            // This last exit dispatches the same way as the early exits. A non-host R14 may
            // re-enter a label here, so the routine can loop.
            if ((__retAddr26 & 0xFFFFFFFEu) != __hostReturn)
            {
                switch (__retAddr26 & 0xFFFFFFFEu)
                {
                    case 0x02020750u: goto L0;
                    case 0x02020752u: goto L1;
                    case 0x0202075Au: goto L2;
                    case 0x02020762u: goto L3;
                    case 0x0202076Cu: goto L4;
                    case 0x0202077Eu: goto L5;
                }
                if (((__retAddr26 & 0xFFFFFFFEu) >= 0x0202073Eu && (__retAddr26 & 0xFFFFFFFEu) < 0x02020788u))
                {
                    throw Recomp.JumpError("FUN_0202073C", 0x02020780u, __retAddr26);
                }
                System.UInt32 __tailReturn = ctx.R14;
                Recomp.IndirectJump(ctx, __retAddr26);
                Recomp.TailJump(ctx, __tailReturn, __hostReturn);
            }
            // Falling out of L5 is the host return. It restores the Thumb bit from R14 as the
            // early exits do.
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5)), 0xFF);
        }

        /// <summary>
        /// The lookup here matches FUN_0202073C, except that the table offset comes from the header
        /// word at B+24. The block addresses used for resume, dispatch and JumpError also differ.
        /// </summary>
        public static void FUN_02020788(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02020788u);
            // R14 with bit 0 cleared is kept to recognise a return to the host caller at each
            // exit.
            var __hostReturn = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // Each resume address maps to the label with the same role as in FUN_0202073C,
                // with L0 adding the offset and L5 forming the result.
                if (Recomp.TakePendingResume(0x0202079Cu)) goto L0;
                if (Recomp.TakePendingResume(0x0202079Eu)) goto L1;
                if (Recomp.TakePendingResume(0x020207A6u)) goto L2;
                if (Recomp.TakePendingResume(0x020207AEu)) goto L3;
                if (Recomp.TakePendingResume(0x020207B8u)) goto L4;
                if (Recomp.TakePendingResume(0x020207CAu)) goto L5;
            }
            // The whole head is charged as eight fetches in one region before the event check.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020780u, 8, true);
            Recomp.NoteBlock(ctx, 0x02020788u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02020788u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020207D0u);
            ctx.R1 = 0x0211FA4Cu;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 152;
            ctx.R3 = Loads.Word(ctx.R2);
            // R2 is the header word at B+24, the offset from B to this routine's table. Zero
            // leaves R3 at 0 and leads to the null exit.
            ctx.R2 = Loads.Word(ctx.R3 + 24);
            System.UInt32 sub = ctx.R2;
            System.UInt32 neg2 = 0;
            System.UInt32 res3 = sub - neg2;
            ctx.Z = (res3) == 0;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020780u, 2, true);
                ctx.R3 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202079Eu, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202079Cu, true);

        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020780u, 1, true);
            // R3 becomes the table address: the count word first, then entries from offset 4.
            ctx.R3 = ctx.R3 + ctx.R2;

        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020780u, 1, true) + CPUTiming.FetchCycles(0x020207A0u, 1, true);
            System.UInt32 sub4 = ctx.R3;
            System.UInt32 neg5 = 0;
            System.UInt32 res6 = sub4 - neg5;
            ctx.Z = (res6) == 0;
            ctx.C = sub4 >= neg5;
            ctx.V = ((((sub4 ^ neg5) & (sub4 ^ res6)) >> 31) & 1) != 0;
            // A null table returns 0 with N false and Z true.
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020207A0u, 2, true);
                ctx.N = (((int)(0)) < 0);
                ctx.Z = (0) == 0;
                ctx.R0 = 0;
                System.UInt32 __retAddr9 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__retAddr9, (__retAddr9 & 1) != 0);
                if ((__retAddr9 & 0xFFFFFFFEu) != __hostReturn)
                {
                    switch (__retAddr9 & 0xFFFFFFFEu)
                    {
                        case 0x0202079Cu: goto L0;
                        case 0x0202079Eu: goto L1;
                        case 0x020207A6u: goto L2;
                        case 0x020207AEu: goto L3;
                        case 0x020207B8u: goto L4;
                        case 0x020207CAu: goto L5;
                    }
                    // This span check covers 0x0202078A up to 0x020207D4. A target inside it that
                    // is not a listed label is an error, not a jump.
                    if (((__retAddr9 & 0xFFFFFFFEu) >= 0x0202078Au && (__retAddr9 & 0xFFFFFFFEu) < 0x020207D4u))
                    {
                        throw Recomp.JumpError("FUN_02020788", 0x020207A4u, __retAddr9);
                    }
                    System.UInt32 __tailReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, __retAddr9);
                    Recomp.TailJump(ctx, __tailReturn, __hostReturn);
                }
                ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5)), 0xFF);
                return;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020207A6u, true);

        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020207A0u, 2, true);
            System.UInt32 and = ctx.R0;
            System.UInt32 neg8 = 0;
            System.UInt32 res9 = and - neg8;
            ctx.N = (((int)(res9)) < 0);
            ctx.C = and >= neg8;
            ctx.V = ((((and ^ neg8) & (and ^ res9)) >> 31) & 1) != 0;
            // Any index with bit 31 set fails here, before the count is read.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020207A0u, 2, true);
                ctx.N = (((int)(0)) < 0);
                ctx.Z = (0) == 0;
                ctx.R0 = 0;
                System.UInt32 __retAddr11 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__retAddr11, (__retAddr11 & 1) != 0);
                if ((__retAddr11 & 0xFFFFFFFEu) != __hostReturn)
                {
                    switch (__retAddr11 & 0xFFFFFFFEu)
                    {
                        case 0x0202079Cu: goto L0;
                        case 0x0202079Eu: goto L1;
                        case 0x020207A6u: goto L2;
                        case 0x020207AEu: goto L3;
                        case 0x020207B8u: goto L4;
                        case 0x020207CAu: goto L5;
                    }
                    if (((__retAddr11 & 0xFFFFFFFEu) >= 0x0202078Au && (__retAddr11 & 0xFFFFFFFEu) < 0x020207D4u))
                    {
                        throw Recomp.JumpError("FUN_02020788", 0x020207ACu, __retAddr11);
                    }
                    System.UInt32 __tailReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, __retAddr11);
                    Recomp.TailJump(ctx, __tailReturn, __hostReturn);
                }
                ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5)), 0xFF);
                return;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020207AEu, true);

        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020207A0u, 3, true);
            // R2 is the count word at the start of the table.
            ctx.R2 = Loads.Word(ctx.R3);
            System.UInt32 __src = ctx.R0;
            System.UInt32 __dst = ctx.R2;
            System.UInt32 __res = __src - __dst;
            ctx.C = __src >= __dst;
            ctx.V = ((((__src ^ __dst) & (__src ^ __res)) >> 31) & 1) != 0;
            // The unsigned test R0 >= count rejects out-of-range indexes. With count 3, index 3
            // returns 0 and index 2 continues.
            if (ctx.C == true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020207A0u, 2, true);
                ctx.N = (((int)(0)) < 0);
                ctx.Z = (0) == 0;
                ctx.R0 = 0;
                System.UInt32 __retAddr13 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__retAddr13, (__retAddr13 & 1) != 0);
                if ((__retAddr13 & 0xFFFFFFFEu) != __hostReturn)
                {
                    switch (__retAddr13 & 0xFFFFFFFEu)
                    {
                        case 0x0202079Cu: goto L0;
                        case 0x0202079Eu: goto L1;
                        case 0x020207A6u: goto L2;
                        case 0x020207AEu: goto L3;
                        case 0x020207B8u: goto L4;
                        case 0x020207CAu: goto L5;
                    }
                    if (((__retAddr13 & 0xFFFFFFFEu) >= 0x0202078Au && (__retAddr13 & 0xFFFFFFFEu) < 0x020207D4u))
                    {
                        throw Recomp.JumpError("FUN_02020788", 0x020207B6u, __retAddr13);
                    }
                    System.UInt32 __tailReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, __retAddr13);
                    Recomp.TailJump(ctx, __tailReturn, __hostReturn);
                }
                ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5)), 0xFF);
                return;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020207B8u, true);

        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020207A0u, 4, true) + CPUTiming.FetchCycles(0x020207C0u, 3, true);
            // The entry address is table + 4 + index*4, so index 0 reads the word just after the
            // count.
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = ctx.R3 + ctx.R0;
            ctx.R2 = Loads.Word(ctx.R0 + 4);
            ctx.R1 = ctx.R1 + 152;
            // R0 is B again, read through the pointer kept in R1 since the head.
            ctx.R0 = Loads.Word(ctx.R1);
            System.UInt32 sub14 = ctx.R2;
            System.UInt32 neg15 = 0;
            System.UInt32 res16 = sub14 - neg15;
            ctx.Z = (res16) == 0;
            ctx.C = sub14 >= neg15;
            ctx.V = ((((sub14 ^ neg15) & (sub14 ^ res16)) >> 31) & 1) != 0;
            // A zero entry is treated as absent and returns 0.
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020207C0u, 2, true);
                ctx.N = (((int)(0)) < 0);
                ctx.Z = (0) == 0;
                ctx.R0 = 0;
                System.UInt32 __retAddr17 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__retAddr17, (__retAddr17 & 1) != 0);
                if ((__retAddr17 & 0xFFFFFFFEu) != __hostReturn)
                {
                    switch (__retAddr17 & 0xFFFFFFFEu)
                    {
                        case 0x0202079Cu: goto L0;
                        case 0x0202079Eu: goto L1;
                        case 0x020207A6u: goto L2;
                        case 0x020207AEu: goto L3;
                        case 0x020207B8u: goto L4;
                        case 0x020207CAu: goto L5;
                    }
                    if (((__retAddr17 & 0xFFFFFFFEu) >= 0x0202078Au && (__retAddr17 & 0xFFFFFFFEu) < 0x020207D4u))
                    {
                        throw Recomp.JumpError("FUN_02020788", 0x020207C8u, __retAddr17);
                    }
                    System.UInt32 __tailReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, __retAddr17);
                    Recomp.TailJump(ctx, __tailReturn, __hostReturn);
                }
                ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5)), 0xFF);
                return;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020207CAu, true);

        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020207C0u, 2, true);
            System.UInt32 __src23 = ctx.R0;
            System.UInt32 __src24 = ctx.R2;
            // R0 becomes B plus the entry, wrapping modulo 2^32. With B = 0x02100000 and entry
            // 0x80, R0 is 0x02100080.
            System.UInt32 __res25 = __src23 + __src24;
            ctx.N = (((int)(__res25)) < 0);
            ctx.Z = (__res25) == 0;
            ctx.C = __res25 < __src23;
            ctx.V = ((((__src23 ^ __res25) & (__src24 ^ __res25)) >> 31) & 1) != 0;
            ctx.R0 = __res25;
            System.UInt32 __retAddr26 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__retAddr26, (__retAddr26 & 1) != 0);
            // A non-host R14 here can send control back into a label of this routine, or out
            // through Recomp.IndirectJump and Recomp.TailJump.
            if ((__retAddr26 & 0xFFFFFFFEu) != __hostReturn)
            {
                switch (__retAddr26 & 0xFFFFFFFEu)
                {
                    case 0x0202079Cu: goto L0;
                    case 0x0202079Eu: goto L1;
                    case 0x020207A6u: goto L2;
                    case 0x020207AEu: goto L3;
                    case 0x020207B8u: goto L4;
                    case 0x020207CAu: goto L5;
                }
                if (((__retAddr26 & 0xFFFFFFFEu) >= 0x0202078Au && (__retAddr26 & 0xFFFFFFFEu) < 0x020207D4u))
                {
                    throw Recomp.JumpError("FUN_02020788", 0x020207CCu, __retAddr26);
                }
                System.UInt32 __tailReturn = ctx.R14;
                Recomp.IndirectJump(ctx, __retAddr26);
                Recomp.TailJump(ctx, __tailReturn, __hostReturn);
            }
            // The host return path copies bit 0 of R14 into the CPSR Thumb bit before leaving.
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5)), 0xFF);
        }
    }
}
