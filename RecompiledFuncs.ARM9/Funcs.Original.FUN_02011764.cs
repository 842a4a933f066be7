/*
 * Turns a double into printf-style text on the stack and hands that text, with a value from
 * FUN_0200FD20, to FUN_0200E3C4. FUN_02012B74 first fills a digit record inside the 576-byte local
 * area, and trailing zero digits are trimmed from it. The first digit then either sends infinity
 * and NaN to a short path that calls FUN_020122C0 and returns early, or, for zero, pins the
 * exponent at 0. The normal path picks exponent, fixed or general layout from the conversion
 * character and writes characters backwards from a terminator near the top of the locals. Locals
 * from sp+0 to sp+29 carry the arguments and the record across every call.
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
        /// Formats the double passed in R0:R1 for a printf-style conversion. R0 returns a pointer
        /// placed below the pointer passed in R2, or 0 when the precision or a computed length
        /// exceeds 509. The conversion character, the precision and two flag bytes come from the
        /// stack and the spilled R3. The text is built backwards from a terminator at sp+573 and
        /// then handed to FUN_0200E3C4.
        /// </summary>
        public static void FUN_02011764(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02011764);
            // lr is the caller's return address with bit 0 cleared. The epilogue clears bit 0 of
            // the popped return address too, and takes the plain return only when the two are
            // equal. Any other value goes through the dispatch switch and then JumpError or
            // IndirectJump, so the saved R14 slot and this value must agree for a normal return.
            var lr = ctx.R14 & ~1u;
            // errorPc stays 0 until an exit assigns it. Each of the six exits that reach
            // frameReturn sets it first: the three exits returning 0, the two special-value exits
            // and the normal one. A JumpError raised in the epilogue therefore names the exit
            // whose pop produced the unexpected address.
            uint errorPc = 0;
            // A pending resume re-enters at the matching label and skips the prologue and the
            // entry cycle charge. The stack frame and registers must therefore already be as they
            // were when execution left that address.
            if (Recomp.HasPendingResume)
            {
                // The addresses are tried one after another, and the first match jumps to its
                // label. Every loc_ label in the body appears in this list, including the points
                // just after each call. The epilogue switch lists those after-call points only
                // when they are also branch targets, so adding or removing a label means updating
                // this list and possibly the switch as well.
                if (Recomp.TakePendingResume(0x020117a2)) goto loc_020117a2;
                if (Recomp.TakePendingResume(0x020117b6)) goto loc_020117b6;
                if (Recomp.TakePendingResume(0x020117c2)) goto loc_020117c2;
                if (Recomp.TakePendingResume(0x020117ce)) goto loc_020117ce;
                if (Recomp.TakePendingResume(0x020117dc)) goto loc_020117dc;
                if (Recomp.TakePendingResume(0x020117ee)) goto loc_020117ee;
                if (Recomp.TakePendingResume(0x020117f4)) goto loc_020117f4;
                if (Recomp.TakePendingResume(0x02011802)) goto loc_02011802;
                if (Recomp.TakePendingResume(0x0201181c)) goto loc_0201181c;
                if (Recomp.TakePendingResume(0x02011826)) goto loc_02011826;
                if (Recomp.TakePendingResume(0x0201182c)) goto loc_0201182c;
                if (Recomp.TakePendingResume(0x02011844)) goto loc_02011844;
                if (Recomp.TakePendingResume(0x0201184e)) goto loc_0201184e;
                if (Recomp.TakePendingResume(0x02011852)) goto loc_02011852;
                if (Recomp.TakePendingResume(0x02011856)) goto loc_02011856;
                if (Recomp.TakePendingResume(0x02011864)) goto loc_02011864;
                if (Recomp.TakePendingResume(0x02011878)) goto loc_02011878;
                if (Recomp.TakePendingResume(0x02011884)) goto loc_02011884;
                if (Recomp.TakePendingResume(0x0201188e)) goto loc_0201188e;
                if (Recomp.TakePendingResume(0x02011894)) goto loc_02011894;
                if (Recomp.TakePendingResume(0x020118a2)) goto loc_020118a2;
                if (Recomp.TakePendingResume(0x020118ae)) goto loc_020118ae;
                if (Recomp.TakePendingResume(0x020118b8)) goto loc_020118b8;
                if (Recomp.TakePendingResume(0x020118bc)) goto loc_020118bc;
                if (Recomp.TakePendingResume(0x020118c0)) goto loc_020118c0;
                if (Recomp.TakePendingResume(0x020118ce)) goto loc_020118ce;
                if (Recomp.TakePendingResume(0x02011900)) goto loc_02011900;
                if (Recomp.TakePendingResume(0x02011902)) goto loc_02011902;
                if (Recomp.TakePendingResume(0x0201190a)) goto loc_0201190a;
                if (Recomp.TakePendingResume(0x02011910)) goto loc_02011910;
                if (Recomp.TakePendingResume(0x02011920)) goto loc_02011920;
                if (Recomp.TakePendingResume(0x02011930)) goto loc_02011930;
                if (Recomp.TakePendingResume(0x0201193a)) goto loc_0201193a;
                if (Recomp.TakePendingResume(0x0201193c)) goto loc_0201193c;
                if (Recomp.TakePendingResume(0x02011948)) goto loc_02011948;
                if (Recomp.TakePendingResume(0x0201194c)) goto loc_0201194c;
                if (Recomp.TakePendingResume(0x02011958)) goto loc_02011958;
                if (Recomp.TakePendingResume(0x0201195c)) goto loc_0201195c;
                if (Recomp.TakePendingResume(0x02011966)) goto loc_02011966;
                if (Recomp.TakePendingResume(0x02011968)) goto loc_02011968;
                if (Recomp.TakePendingResume(0x0201196c)) goto loc_0201196c;
                if (Recomp.TakePendingResume(0x0201197e)) goto loc_0201197e;
                if (Recomp.TakePendingResume(0x02011990)) goto loc_02011990;
                if (Recomp.TakePendingResume(0x02011994)) goto loc_02011994;
                if (Recomp.TakePendingResume(0x0201199e)) goto loc_0201199e;
                if (Recomp.TakePendingResume(0x020119aa)) goto loc_020119aa;
                if (Recomp.TakePendingResume(0x020119ae)) goto loc_020119ae;
                if (Recomp.TakePendingResume(0x020119e0)) goto loc_020119e0;
                if (Recomp.TakePendingResume(0x020119f6)) goto loc_020119f6;
                if (Recomp.TakePendingResume(0x020119fe)) goto loc_020119fe;
                if (Recomp.TakePendingResume(0x02011a0a)) goto loc_02011a0a;
                if (Recomp.TakePendingResume(0x02011a16)) goto loc_02011a16;
                if (Recomp.TakePendingResume(0x02011a22)) goto loc_02011a22;
                if (Recomp.TakePendingResume(0x02011a28)) goto loc_02011a28;
                if (Recomp.TakePendingResume(0x02011a34)) goto loc_02011a34;
                if (Recomp.TakePendingResume(0x02011a64)) goto loc_02011a64;
                if (Recomp.TakePendingResume(0x02011a6a)) goto loc_02011a6a;
                if (Recomp.TakePendingResume(0x02011a70)) goto loc_02011a70;
                if (Recomp.TakePendingResume(0x02011a76)) goto loc_02011a76;
                if (Recomp.TakePendingResume(0x02011a86)) goto loc_02011a86;
                if (Recomp.TakePendingResume(0x02011a96)) goto loc_02011a96;
                if (Recomp.TakePendingResume(0x02011aa4)) goto loc_02011aa4;
                if (Recomp.TakePendingResume(0x02011aaa)) goto loc_02011aaa;
                if (Recomp.TakePendingResume(0x02011ac0)) goto loc_02011ac0;
                if (Recomp.TakePendingResume(0x02011ad2)) goto loc_02011ad2;
                if (Recomp.TakePendingResume(0x02011adc)) goto loc_02011adc;
                if (Recomp.TakePendingResume(0x02011ae2)) goto loc_02011ae2;
                if (Recomp.TakePendingResume(0x02011aec)) goto loc_02011aec;
                if (Recomp.TakePendingResume(0x02011af6)) goto loc_02011af6;
                if (Recomp.TakePendingResume(0x02011afc)) goto loc_02011afc;
                if (Recomp.TakePendingResume(0x02011b06)) goto loc_02011b06;
                if (Recomp.TakePendingResume(0x02011b14)) goto loc_02011b14;
                if (Recomp.TakePendingResume(0x02011b1a)) goto loc_02011b1a;
                if (Recomp.TakePendingResume(0x02011b2a)) goto loc_02011b2a;
                if (Recomp.TakePendingResume(0x02011b38)) goto loc_02011b38;
                if (Recomp.TakePendingResume(0x02011b3c)) goto loc_02011b3c;
                if (Recomp.TakePendingResume(0x02011b4c)) goto loc_02011b4c;
                if (Recomp.TakePendingResume(0x02011b52)) goto loc_02011b52;
                if (Recomp.TakePendingResume(0x02011b5a)) goto loc_02011b5a;
                if (Recomp.TakePendingResume(0x02011b62)) goto loc_02011b62;
                if (Recomp.TakePendingResume(0x02011b66)) goto loc_02011b66;
                if (Recomp.TakePendingResume(0x02011b6a)) goto loc_02011b6a;
                if (Recomp.TakePendingResume(0x02011b6c)) goto loc_02011b6c;
                if (Recomp.TakePendingResume(0x02011b72)) goto loc_02011b72;
                if (Recomp.TakePendingResume(0x02011b80)) goto loc_02011b80;
                if (Recomp.TakePendingResume(0x02011b8a)) goto loc_02011b8a;
            }
            // Charges the fetch cycles for the entry block before any memory traffic, so the event
            // check sees the cost.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011760, 14, true) + CPUTiming.FetchCycles(0x02011780, 10, true);
            Recomp.NoteBlock(ctx, 0x02011764);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02011764);
            // R0 to R3 are spilled just below the caller's stack arguments, so register and stack
            // arguments form one contiguous block. The final add of 16 discards them.
            var r13 = ctx.R13;
            var r13_16 = r13 - 16;
            // The spilled words go from r13-16 upward, R0 at the lowest address and R3 at r13-4.
            // After the 600 bytes of saved registers and locals below them, these become sp+600,
            // sp+604, sp+608 and sp+612. That is why the flag bytes are read at sp+613 and sp+615.
            Memory.Write32(r13_16, ctx.R0);
            Memory.Write32(r13_16 + 4, ctx.R1);
            Memory.Write32(r13_16 + 8, ctx.R2);
            Memory.Write32(r13_16 + 12, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_16, 4, true);
            ctx.R13 = r13 - 16;
            // r13_1 is the stack pointer after the spill. The six saved registers fill the 24
            // bytes below it in ascending register order, with R3 lowest and R14 highest. Once the
            // locals are reserved, R14 sits at sp+596, which is where the epilogue expects the
            // return address.
            var r13_1 = ctx.R13;
            // R3 is saved only to fill a slot. The epilogue pops it back and then pops the saved
            // R14 into R3, so the slot order here fixes where the return address is found.
            var r13_24 = r13_1 - 24;
            Memory.Write32(r13_24, ctx.R3);
            Memory.Write32(r13_24 + 4, ctx.R4);
            Memory.Write32(r13_24 + 8, ctx.R5);
            Memory.Write32(r13_24 + 12, ctx.R6);
            Memory.Write32(r13_24 + 16, ctx.R7);
            Memory.Write32(r13_24 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_24, 6, true);
            ctx.R13 = r13_1 - 24;
            // Together these reserve 576 bytes of locals. With the 24 saved and 16 spilled bytes
            // above them, sp+600 holds the spilled R0 and sp+616 the first stack argument. Locals
            // are: sp+0, the R2 pointer; sp+4, the precision; sp+8 and sp+12, the flags; sp+16,
            // the exponent sign character; sp+20, the control block passed to FUN_02012B74. Its
            // result record has the sign byte at sp+24, the exponent halfword at sp+26, the digit
            // count at sp+28 and the digits from sp+29.
            ctx.R13 = ctx.R13 - 508;
            ctx.R13 = ctx.R13 - 68;
            // R5 and R7 keep the two words of the double from R0 and R1 for the rest of the body.
            // R0 and R1 are reused at once for the argument loads, and R5 is later given a new
            // role as the text pointer.
            ctx.R5 = ctx.R0;
            // sp+624 is the third word of the caller's stack arguments. It is stored at sp+4 as
            // the precision, and later steps may replace that slot with a derived digit count.
            ctx.R0 = Loads.Word(ctx.R13 + 624);
            ctx.R7 = ctx.R1;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // sp+618 is the upper halfword of the first stack argument word. R6 holds this
            // conversion character through the dispatch and exponent form, where general form may
            // rewrite it to 'e' or 'E'. Fixed form later reuses R6 as a counter and as a byte
            // holder.
            ctx.R0 = ctx.R13 + 616;
            ctx.R6 = Loads.Halfword(ctx.R0 + 2);
            // sp+615 is the top byte of the spilled R3, and it becomes the flag word at sp+8. That
            // flag keeps trailing zeros in general form and forces the decimal point.
            ctx.R0 = ctx.R13 + 612;
            ctx.R0 = ctx.R0 + 3;
            ctx.R0 = Memory.Read8(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011a3c);
            // Precisions above 509 return 0 before any conversion. The compare is signed, so a
            // negative precision passes.
            ctx.R1 = 509;
            // R4 = sp+20 is the base for record access below. R4+4 is the sign byte at sp+24, R4+6
            // the exponent halfword, R4+8 the digit count and R4+9 the first digit.
            ctx.R4 = ctx.R13 + 20;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // sp+613 is byte 1 of the spilled R3, and it becomes the flag word at sp+12. The sign
            // writers test it for 1 or 2 when the converter reports a non-negative value.
            ctx.R0 = ctx.R13 + 612;
            ctx.R0 = ctx.R0 + 1;
            ctx.R0 = Memory.Read8(ctx.R0);
            // The pointer that arrived in R2 is kept at sp+0 because R2 is needed for call
            // arguments. The special-value paths lower it in place before returning it, while the
            // normal path reads it back unchanged at the end.
            Memory.Write32(ctx.R13, ctx.R2);
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            {
                var va = ctx.R0;
                var vb = ctx.R1;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = va >= vb;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            // The branch taken on Z, or on N differing from V, is a signed less-or-equal. A
            // precision of exactly 509 therefore continues to the conversion, and 510 falls
            // through to the zero return with errorPc set to that exit.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020117a2, true);
                goto loc_020117a2;
            }
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02011780, 6, true) + CPUTiming.FetchCycles(0x020117a0, 1, true);
            {
                var r = 0u;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R0 = r;
            }
            errorPc = 0x020117a0;
            goto frameReturn;
        loc_020117a2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020117a0, 10, true);
            // The control block at sp+20 gets 0 in its first byte and 32 in the halfword at sp+22
            // before the converter fills the record at sp+24.
            ctx.R0 = 0;
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            ctx.R0 = 32;
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
            // The argument block shifts up by one register. R0 is the control block, R1 and R2 are
            // the two words of the double from R5 and R7, and R3 is the record at sp+24 that
            // FUN_02012B74 fills.
            ctx.R0 = ctx.R13 + 20;
            ctx.R1 = ctx.R5;
            {
                // Adding zero copies R7 into R2. The flag results are side effects of that add and
                // are not tested before the call.
                var va = ctx.R7;
                var vb = 0u;
                var r = va + vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < va;
                ctx.V = (int)((va ^ r) & (vb ^ r)) < 0;
                ctx.R2 = r;
            }
            ctx.R3 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012b74, true);
            // The odd return address keeps the Thumb bit set, and the resume label is that address
            // minus 1.
            ctx.R14 = 0x020117b7;
            Recomp.PushActiveCall(0x020117b6);
            FUN_02012B74(ctx);
            Recomp.PopActiveCall();
            // While unwinding, execution continues only if the resume target is this call's return
            // point; otherwise the function leaves at once with its frame still on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020117b6)) return;
        loc_020117b6:;
            // R0 points one past the last digit, at sp+29 plus the count, and the loop below walks
            // it backwards while trimming trailing '0' digits.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020117a0, 5, true) + CPUTiming.FetchCycles(0x020117c0, 1, true);
            // Adding 1 to sp+28 gives sp+29, the first digit. With a count of 3, R0 ends at sp+32,
            // one past the third digit.
            ctx.R1 = ctx.R13 + 28;
            ctx.R0 = Memory.Read8(ctx.R4 + 8);
            ctx.R1 = ctx.R1 + 1;
            ctx.R0 = ctx.R1 + ctx.R0;
            // R1 = 6 stays loaded through the trim loop as the offset of the exponent halfword
            // from R4, so R4+R1 reads sp+26 on each pass.
            ctx.R1 = 6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020117ce, true);
            goto loc_020117ce;
        loc_020117c2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020117c0, 6, true);
            // Like every other block here that a backward branch enters, this loop head calls
            // NoteBlock and checks Scheduler.NextEvent after charging its fetches. A long loop
            // therefore still lets pending events run between passes.
            Recomp.NoteBlock(ctx, 0x020117c2);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020117c2);
            // The count byte at sp+28 is lowered before the exponent is raised. Both changes are
            // written back to the record, so later steps see only the trimmed form.
            ctx.R2 = Memory.Read8(ctx.R4 + 8);
            ctx.R2 = ctx.R2 - 1;
            Memory.Write8(ctx.R4 + 8, (byte)ctx.R2);
            // Each dropped trailing zero raises the exponent by one, so digits times ten to the
            // exponent keeps its value. For example, "1500" with exponent -2 becomes "15" with
            // exponent 0.
            ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            ctx.R2 = ctx.R2 + 1;
            Memory.Write16(ctx.R4 + 6, (ushort)ctx.R2);
        loc_020117ce:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020117c0, 3, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 8);
            {
                var va = ctx.R2;
                var vb = 1u;
                var r = va - vb;
                ctx.Z = r == 0;
                ctx.C = va >= vb;
            }
            // Trimming stops at one digit, so an all-zero record keeps a single '0'. A count of 0
            // also stops here.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020117dc, true);
                goto loc_020117dc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020117c0, 4, true);
            // R0 is lowered before the read, so each test looks at the current last digit. When
            // that digit is not '0', the loop ends and the count is left as it is.
            ctx.R0 = ctx.R0 - 1;
            ctx.R2 = Memory.Read8(ctx.R0);
            {
                var r = ctx.R2 - 48u;
                ctx.Z = r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020117c2, true);
                goto loc_020117c2;
            }
        loc_020117dc:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020117c0, 2, true) + CPUTiming.FetchCycles(0x020117e0, 2, true);
            // The first digit character picks the path: '0' means the value is zero, 'I' means
            // infinity, 'N' means NaN, and anything else goes to normal formatting.
            ctx.R4 = ctx.R13 + 20;
            ctx.R0 = Memory.Read8(ctx.R4 + 9);
            {
                var r = ctx.R0 - 48u;
                ctx.Z = r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020117ee, true);
                goto loc_020117ee;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020117e0, 2, true);
            {
                var r = ctx.R0 - 73u;
                ctx.Z = r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020117f4, true);
                goto loc_020117f4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020117e0, 2, true);
            {
                var r = ctx.R0 - 78u;
                ctx.Z = r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011864, true);
                goto loc_02011864;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020117e0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020118ce, true);
            goto loc_020118ce;
        loc_020117ee:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020117e0, 3, true);
            ctx.R0 = 0;
            // For zero the exponent is forced to 0. The count is 1 after trimming, so the later
            // count-1 adjustment leaves it at 0.
            Memory.Write16(ctx.R4 + 6, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020118ce, true);
            goto loc_020118ce;
        loc_020117f4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020117e0, 6, true) + CPUTiming.FetchCycles(0x02011800, 1, true);
            // Passes the double with zero in R2:R3 to FUN_02017F70. The carry flag it leaves
            // chooses between the 8-byte and 10-byte reservations below.
            ctx.R0 = ctx.R5;
            {
                var va = ctx.R7;
                var vb = 0u;
                var r = va + vb;
                ctx.C = r < va;
                ctx.V = (int)((va ^ r) & (vb ^ r)) < 0;
                ctx.R1 = r;
            }
            // R2:R3 = 0:0 is the second operand of FUN_02017F70. Afterwards only the carry is
            // used: R0 and R1 are loaded again before either is read.
            ctx.R2 = 0;
            ctx.R3 = 0;
            {
                var r = 0u;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                // R4 is cleared before the call and relies on the callee preserving R4 under the
                // ARM calling convention. It must still be 0 when the table lookup is skipped for
                // characters of 128 or more.
                ctx.R4 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017f70, false);
            ctx.R14 = 0x02011803;
            Recomp.PushActiveCall(0x02011802);
            FUN_02017F70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02011802)) return;
        loc_02011802:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011800, 1, true);
            // For infinity, a clear carry takes the 10-byte reservation and a set carry the 8-byte
            // one. The NaN path below makes the same split from its sign byte, giving 10 bytes for
            // a nonzero byte.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201182c, true);
                goto loc_0201182c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011800, 5, true);
            ctx.R0 = Loads.Word(ctx.R13);
            // Lowers the pointer at sp+0 by 10 bytes here, and by 8 on the other branch. The
            // lowered pointer is stored back, given to FUN_020122C0 and returned.
            ctx.R0 = ctx.R0 - 10;
            Memory.Write32(ctx.R13, ctx.R0);
            // The lookup is guarded so that only characters below 128 index the halfword table at
            // 0x020e250c.
            ctx.C = ctx.R6 >= 128u;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201181c, true);
                goto loc_0201181c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011800, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011a40);
            ctx.R0 = 0x020e250c;
            // Shifting by one turns the character into a halfword index. For 'F' (70), the entry
            // is read at 0x020e250c plus 140.
            ctx.R1 = ctx.R6 << 1;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
            // Shifting 2 left by 8 builds the 0x200 mask without a literal load. After the AND, R4
            // is either 0 or 0x200.
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 << 8;
            ctx.R4 = ctx.R1;
            // Bit 0x200 of the table entry for the conversion character chooses which of the two
            // string addresses is passed on.
            ctx.R4 = ctx.R4 & ctx.R0;
        loc_0201181c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011800, 2, true);
            {
                // Each branch of the infinity path ends at loc_02011852 with R0 holding the
                // lowered pointer and R1 one of four addresses. After the 10-byte reservation
                // these are 0x020fa498 and 0x020fa4a4, and after the 8-byte one 0x020fa4b0 and
                // 0x020fa4b8. The earlier address of each pair is used when the 0x200 bit is set.
                var va = ctx.R4;
                var vb = 0u;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = va >= vb;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011826, true);
                goto loc_02011826;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011820, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011a44);
            ctx.R1 = 0x020fa498;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011852, true);
            goto loc_02011852;
        loc_02011826:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011820, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011a48);
            ctx.R1 = 0x020fa4a4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011852, true);
            goto loc_02011852;
        loc_0201182c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011820, 5, true);
            // This 8-byte branch repeats the table lookup of the 10-byte branch. Only the size of
            // the reservation and the pair of addresses differ.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 - 8;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.C = ctx.R6 >= 128u;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011844, true);
                goto loc_02011844;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011820, 5, true) + CPUTiming.FetchCycles(0x02011840, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011a40);
            ctx.R0 = 0x020e250c;
            ctx.R1 = ctx.R6 << 1;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 << 8;
            ctx.R4 = ctx.R1;
            ctx.R4 = ctx.R4 & ctx.R0;
        loc_02011844:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011840, 2, true);
            {
                var va = ctx.R4;
                var vb = 0u;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = va >= vb;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201184e, true);
                goto loc_0201184e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011840, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011a4c);
            ctx.R1 = 0x020fa4b0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011852, true);
            goto loc_02011852;
        loc_0201184e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011840, 2, true);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011a50);
            ctx.R1 = 0x020fa4b8;
        loc_02011852:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011840, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020122c0, true);
            ctx.R14 = 0x02011857;
            Recomp.PushActiveCall(0x02011856);
            FUN_020122C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02011856)) return;
        loc_02011856:;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02011840, 5, true) + CPUTiming.FetchCycles(0x02011860, 2, true);
            // This exit, like the NaN exit, returns the lowered pointer read again from sp+0, not
            // any value FUN_020122C0 left in R0.
            ctx.R0 = Loads.Word(ctx.R13);
            errorPc = 0x02011862;
            goto frameReturn;
        loc_02011864:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011860, 3, true);
            // NaN takes its sign from the converter's sign byte at sp+24 instead of calling
            // FUN_02017F70.
            ctx.R0 = Memory.Read8(ctx.R4 + 4);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011894, true);
                goto loc_02011894;
            }
            // A nonzero sign byte takes the 10-byte reservation with 0x020fa4c0 or 0x020fa4cc, and
            // a zero byte takes 8 bytes with 0x020fa4d8 or 0x020fa4e0. The earlier address of each
            // pair is used when the 0x200 bit is set.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011860, 5, true);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 - 10;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.C = ctx.R6 >= 128u;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011878, true);
                goto loc_02011878;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011860, 2, true);
            // Characters of 128 or more set R0 = 0 directly, the same result as a cleared mask.
            // This matches the cleared R4 that the infinity path relies on.
            ctx.R0 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011884, true);
            goto loc_02011884;
        loc_02011878:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011860, 4, true) + CPUTiming.FetchCycles(0x02011880, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011a40);
            ctx.R0 = 0x020e250c;
            ctx.R1 = ctx.R6 << 1;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 << 8;
            // The NaN path masks into R0 rather than R4, so R4 is still sp+20 when the pointer and
            // address go to FUN_020122C0.
            ctx.R0 = ctx.R0 & ctx.R1;
        loc_02011884:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011880, 2, true);
            {
                var va = ctx.R0;
                var vb = 0u;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = va >= vb;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201188e, true);
                goto loc_0201188e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011880, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011a54);
            ctx.R1 = 0x020fa4c0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020118bc, true);
            goto loc_020118bc;
        loc_0201188e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011880, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011a58);
            ctx.R1 = 0x020fa4cc;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020118bc, true);
            goto loc_020118bc;
        loc_02011894:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011880, 5, true);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 - 8;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.C = ctx.R6 >= 128u;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020118a2, true);
                goto loc_020118a2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011880, 1, true) + CPUTiming.FetchCycles(0x020118a0, 1, true);
            ctx.R0 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020118ae, true);
            goto loc_020118ae;
        loc_020118a2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020118a0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011a40);
            ctx.R0 = 0x020e250c;
            ctx.R1 = ctx.R6 << 1;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 << 8;
            ctx.R0 = ctx.R0 & ctx.R1;
        loc_020118ae:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020118a0, 2, true);
            {
                var va = ctx.R0;
                var vb = 0u;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = va >= vb;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020118b8, true);
                goto loc_020118b8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020118a0, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011a5c);
            ctx.R1 = 0x020fa4d8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020118bc, true);
            goto loc_020118bc;
        loc_020118b8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020118a0, 2, true);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011a60);
            ctx.R1 = 0x020fa4e0;
        loc_020118bc:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020118a0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020122c0, true);
            ctx.R14 = 0x020118c1;
            Recomp.PushActiveCall(0x020118c0);
            FUN_020122C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020118c0)) return;
        loc_020118c0:;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020118c0, 7, true);
            ctx.R0 = Loads.Word(ctx.R13);
            errorPc = 0x020118cc;
            goto frameReturn;
        loc_020118ce:;
            // This turns the exponent of the last digit into the exponent of the first digit by
            // adding count-1. For example, "15" with exponent 0 becomes exponent 1, that is 1.5e1.
            // With a count of 0 the sign extension makes the added value -1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020118c0, 9, true) + CPUTiming.FetchCycles(0x020118e0, 6, true);
            ctx.R0 = 6;
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R4 + 8);
            ctx.R0 = ctx.R0 - 1;
            ctx.R0 = ctx.R0 << 16;
            // The shift pair sign-extends count-1 from 16 bits before the add. For example, "1234"
            // with exponent -3 has count 4, so the stored exponent becomes 0, as for 1.234.
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write16(ctx.R4 + 6, (ushort)ctx.R0);
            // R5 starts at sp+573 with a zero byte there, and every later character is written at
            // a decremented R5. The text therefore reads forward from R5 to this terminator.
            ctx.R0 = ctx.R13 + 572;
            // sp+572 plus 2 minus 1 is sp+573. The terminator therefore sits just below the
            // saved-register block, which starts at sp+576.
            ctx.R0 = ctx.R0 + 2;
            ctx.R5 = ctx.R0 - 1;
            ctx.R0 = 0;
            Memory.Write8(ctx.R5, (byte)ctx.R0);
            {
                // Dispatch on the conversion character. 'e' and 'E' go to exponent form, 'f' and
                // 'F' to fixed form, and 'g' and 'G' to general form. Any other character jumps
                // straight to output with R5 still at the terminator, so the text passed on is
                // empty.
                var va = ctx.R6;
                var vb = 101u;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            // The compares are signed. For 'x' (120), the first compare finds it greater than 'e'.
            // Neither 'f' nor 'g' then matches, so control reaches the output step with empty
            // text.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011902, true);
                goto loc_02011902;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020118e0, 1, true);
            // The greater case has already left, so N equal to V here can only mean equality, and
            // 'e' goes to exponent form.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201196c, true);
                goto loc_0201196c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020118e0, 2, true);
            {
                var va = ctx.R6;
                var vb = 71u;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            // Among characters below 'e', anything above 'G' (71), such as 'a' (97), goes straight
            // to the output step.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011900, true);
                goto loc_02011900;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020118e0, 2, true);
            {
                var va = ctx.R6;
                var vb = 69u;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            // Characters below 'E' (69) also go straight to output, while 'E' itself joins 'e' at
            // loc_0201196c. Of the values between 69 and 71, 'F' and 'G' are matched below, so the
            // fall-through into loc_02011900 is reached only by unsupported characters.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011900, true);
                goto loc_02011900;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020118e0, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201196c, true);
                goto loc_0201196c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020118e0, 2, true);
            {
                var r = ctx.R6 - 70u;
                ctx.Z = r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011966, true);
                goto loc_02011966;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020118e0, 2, true);
            {
                var r = ctx.R6 - 71u;
                ctx.Z = r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011910, true);
                goto loc_02011910;
            }
        loc_02011900:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011900, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b6c, true);
            goto loc_02011b6c;
        loc_02011902:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011900, 2, true);
            {
                var va = ctx.R6;
                var vb = 102u;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            // Above 'e', 'f' goes to fixed form at loc_02011966, and anything above 'f' is checked
            // only against 'g'.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201190a, true);
                goto loc_0201190a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011900, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011966, true);
                goto loc_02011966;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011900, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b6c, true);
            goto loc_02011b6c;
        loc_0201190a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011900, 2, true);
            {
                var r = ctx.R6 - 103u;
                ctx.Z = r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011910, true);
                goto loc_02011910;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011900, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b6c, true);
            goto loc_02011b6c;
        loc_02011910:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011900, 4, true);
            // General form first shortens the record to precision digits when it holds more. The
            // count and exponent are reread afterwards because the call may change them.
            ctx.R1 = Memory.Read8(ctx.R4 + 8);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            {
                var va = ctx.R1;
                var vb = ctx.R0;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = va >= vb;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011920, true);
                goto loc_02011920;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011900, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020116b4, true);
            ctx.R14 = 0x02011921;
            Recomp.PushActiveCall(0x02011920);
            FUN_020116B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02011920)) return;
        loc_02011920:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011920, 5, true);
            // Exponent form is used when the exponent is below -4 or at least the precision, and
            // fixed form otherwise. With precision 6, an exponent of 6 picks exponent form, while
            // 0.0001, whose exponent is -4, stays fixed.
            ctx.R1 = 6;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            // 6 minus 10 reuses the offset register to make -4 without another literal. Only then
            // is R0, the sign-extended exponent, compared against it.
            ctx.R1 = ctx.R1 - 10;
            {
                var va = ctx.R0;
                var vb = ctx.R1;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011930, true);
                goto loc_02011930;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011920, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            {
                var va = ctx.R0;
                var vb = ctx.R1;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201194c, true);
                goto loc_0201194c;
            }
        loc_02011930:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011920, 3, true);
            // For exponent form the digits after the point become precision-1 when the sp+8 flag
            // is set, so trailing zeros stay. Otherwise they become count-1. For example, "15"
            // gives one fraction digit, as in 1.5e+01.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201193a, true);
                goto loc_0201193a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011920, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201193c, true);
            goto loc_0201193c;
        loc_0201193a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011920, 1, true);
            ctx.R0 = Memory.Read8(ctx.R4 + 8);
        loc_0201193c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011920, 2, true) + CPUTiming.FetchCycles(0x02011940, 2, true);
            // The value stored at sp+4 replaces the precision for the rest of the run.
            // loc_0201196c then reads it as the exponent-form precision, both for shortening and
            // for the zero padding.
            ctx.R0 = ctx.R0 - 1;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            {
                // 'g' becomes 'e' and 'G' becomes 'E', so the case of the conversion letter
                // survives into the exponent.
                var r = ctx.R6 - 103u;
                ctx.Z = r == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011948, true);
                goto loc_02011948;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011940, 2, true);
            // Coming from the dispatch, only 'g' and 'G' reach this test, so any character other
            // than 'g' here is 'G'.
            ctx.R6 = 101;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201196c, true);
            goto loc_0201196c;
        loc_02011948:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011940, 2, true);
            ctx.R6 = 69;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201196c, true);
            goto loc_0201196c;
        loc_0201194c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011940, 3, true);
            // For fixed form the digits after the point become precision-(exponent+1) with the
            // flag set, or count-(exponent+1) without it, clamped at 0. For example, "1234" with
            // exponent 2 (123.4) gives 1, and "12" with exponent 2 (120) gives -1, clamped to 0.
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201195c, true);
                goto loc_0201195c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011940, 3, true);
            // R0 still holds the exponent read at loc_02011920. Reaching this branch required an
            // exponent below the precision, so precision-(exponent+1) is never negative and is
            // stored without a sign check.
            ctx.R1 = ctx.R0 + 1;
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R0 - ctx.R1;
        loc_02011958:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011940, 2, true);
            Recomp.NoteBlock(ctx, 0x02011958);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02011958);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011a76, true);
            goto loc_02011a76;
        loc_0201195c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011940, 2, true) + CPUTiming.FetchCycles(0x02011960, 3, true);
            ctx.R1 = Memory.Read8(ctx.R4 + 8);
            // R0 becomes exponent+1, and then the count minus that. The result is stored before
            // its sign is tested, and loc_02011968 overwrites it with 0 when it is negative.
            ctx.R0 = ctx.R0 + 1;
            {
                var r = ctx.R1 - ctx.R0;
                ctx.N = (int)r < 0;
                ctx.R0 = r;
            }
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011968, true);
                goto loc_02011968;
            }
        loc_02011966:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011960, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011a76, true);
            goto loc_02011a76;
        loc_02011968:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011960, 2, true);
            ctx.R0 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011958, true);
            goto loc_02011958;
        loc_0201196c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011960, 6, true);
            // From general form with the flag clear, the stored precision is count-1, so
            // precision+1 equals the count and FUN_020116B4 is skipped. For 'e' with precision 2,
            // a six-digit record is cut to 3 digits instead.
            ctx.R4 = ctx.R13 + 20;
            // Exponent form keeps at most precision+1 significant digits: one before the point and
            // the precision after it. R1 still holds precision+1 as the call's argument.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R2 = Memory.Read8(ctx.R4 + 8);
            ctx.R1 = ctx.R0 + 1;
            {
                var va = ctx.R2;
                var vb = ctx.R1;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = va >= vb;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201197e, true);
                goto loc_0201197e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011960, 3, true);
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020116b4, true);
            ctx.R14 = 0x0201197f;
            Recomp.PushActiveCall(0x0201197e);
            FUN_020116B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201197e)) return;
        loc_0201197e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011960, 1, true) + CPUTiming.FetchCycles(0x02011980, 5, true);
            ctx.R0 = 6;
            // The sign character defaults to '+' and becomes '-' with the exponent negated, so the
            // digit loop below only sees values of 0 or more.
            ctx.R4 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R0 = 43;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            {
                var va = ctx.R4;
                var vb = 0u;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011990, true);
                goto loc_02011990;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011980, 3, true);
            ctx.R0 = 45;
            // 0 minus R4 negates the exponent. For example, -3 becomes 3, which the loop writes as
            // "03" after '-' has been chosen.
            ctx.R4 = 0u - ctx.R4;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
        loc_02011990:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011980, 2, true);
            // The loop continues while R4 is nonzero or fewer than two digits are written. An
            // exponent of 5 gives "05", 123 gives "123", and 0 gives "00".
            ctx.R7 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020119ae, true);
            goto loc_020119ae;
        loc_02011994:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011980, 5, true);
            Recomp.NoteBlock(ctx, 0x02011994);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02011994);
            // R5 is decremented before the call and used after it, relying on the callee
            // preserving R5.
            ctx.R0 = ctx.R4;
            ctx.R1 = 10;
            {
                var va = ctx.R5;
                var vb = 1u;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = va >= vb;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
                ctx.R5 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false);
            ctx.R14 = 0x0201199f;
            Recomp.PushActiveCall(0x0201199e);
            FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201199e)) return;
        loc_0201199e:;
            // R1 after the first call is used as the digit, R4 modulo 10, and R0 after the second
            // call as R4 divided by 10.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011980, 1, true) + CPUTiming.FetchCycles(0x020119a0, 5, true);
            // Adding 48 turns a remainder from 0 to 9 into its digit character. For an exponent of
            // 123, the first pass writes '3' at sp+572, because R5 was lowered from sp+573 before
            // the call.
            ctx.R1 = ctx.R1 + 48;
            Memory.Write8(ctx.R5, (byte)ctx.R1);
            {
                var va = ctx.R4;
                var vb = 0u;
                var r = va + vb;
                ctx.C = r < va;
                ctx.V = (int)((va ^ r) & (vb ^ r)) < 0;
                // R1 was overwritten by the digit character, and R0 is set from R4 again as well,
                // so the second call gets the same R4 and 10 as the first.
                ctx.R0 = r;
            }
            {
                var r = 10u;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false);
            ctx.R14 = 0x020119ab;
            Recomp.PushActiveCall(0x020119aa);
            FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020119aa)) return;
        loc_020119aa:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020119a0, 2, true);
            // R4 takes the quotient, and R7 counts the digits written. For 123 the passes leave R4
            // at 12, 1 and 0, with R7 ending at 3.
            ctx.R4 = ctx.R0;
            ctx.R7 = ctx.R7 + 1;
        loc_020119ae:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020119a0, 2, true);
            ctx.Z = ctx.R4 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011994, true);
                goto loc_02011994;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020119a0, 2, true);
            {
                var va = ctx.R7;
                var vb = 2u;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011994, true);
                goto loc_02011994;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020119a0, 5, true) + CPUTiming.FetchCycles(0x020119c0, 9, true);
            // The sign character goes just before the exponent digits and the conversion letter
            // before that, giving text such as e+05 when read forward.
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R2 = ctx.R5 - 1;
            Memory.Write8(ctx.R2, (byte)ctx.R1);
            // Returns 0 when the value computed below, sp+62 minus R5 plus the precision, exceeds
            // 509, the same ceiling the entry check applies to the precision alone.
            ctx.R1 = ctx.R13 + 60;
            // For an exponent of 5, the digits sit at sp+572 and sp+571, the sign at sp+570 and
            // the letter at sp+569. R2 is then sp+62 minus sp+569 plus the precision, which is the
            // precision minus 507.
            ctx.R5 = ctx.R5 - 2;
            ctx.R1 = ctx.R1 + 2;
            ctx.R2 = ctx.R1 - ctx.R5;
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R13 + 20;
            ctx.R2 = ctx.R2 + ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011a3c);
            ctx.R1 = 509;
            // The letter is stored before the length test, so it is already in the buffer even
            // when this exit returns 0.
            Memory.Write8(ctx.R5, (byte)ctx.R6);
            {
                var va = ctx.R2;
                var vb = ctx.R1;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = va >= vb;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020119e0, true);
                goto loc_020119e0;
            }
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020119c0, 7, true);
            {
                var r = 0u;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R0 = r;
            }
            errorPc = 0x020119de;
            goto frameReturn;
        loc_020119e0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020119e0, 5, true);
            // R0 is still sp+20 from before the test. For the rest of exponent form, R0+8 is the
            // count, R0+4 the sign byte and R0+9 the first digit.
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R2 = Memory.Read8(ctx.R0 + 8);
            ctx.R1 = ctx.R1 + 1;
            {
                var va = ctx.R2;
                var vb = ctx.R1;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020119fe, true);
                goto loc_020119fe;
            }
            // Zeros pad the fraction on the right when the record holds fewer than precision+1
            // digits. For example, precision 3 with "15" writes precision+1-count = 2 zeros,
            // giving 1.500e+01.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020119e0, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            // R1 = precision+2-count, and R2 = R1-1 = precision+1-count. The zero loop stores
            // before it tests, so the Z check keeps it from running with a count of zero. With
            // precision 3 and count 2, it runs twice.
            ctx.R1 = ctx.R1 + 2;
            ctx.R1 = ctx.R1 - ctx.R2;
            {
                var r = ctx.R1 - 1u;
                ctx.Z = r == 0;
                ctx.R2 = r;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020119fe, true);
                goto loc_020119fe;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020119e0, 1, true);
            ctx.R1 = 48;
        loc_020119f6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020119e0, 4, true);
            Recomp.NoteBlock(ctx, 0x020119f6);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020119f6);
            ctx.R5 = ctx.R5 - 1;
            Memory.Write8(ctx.R5, (byte)ctx.R1);
            {
                var r = ctx.R2 - 1u;
                ctx.Z = r == 0;
                ctx.R2 = r;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020119f6, true);
                goto loc_020119f6;
            }
        loc_020119fe:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020119e0, 1, true) + CPUTiming.FetchCycles(0x02011a00, 5, true);
            // Copies every digit except the first, from the last backwards. A one-digit record
            // copies nothing.
            ctx.R2 = Memory.Read8(ctx.R0 + 8);
            ctx.R1 = ctx.R13 + 28;
            ctx.R1 = ctx.R1 + 1;
            // R3 walks backwards from one past the last digit, and R2 = count-1 bounds the copy,
            // so the first digit is left for the step after the point.
            ctx.R3 = ctx.R1 + ctx.R2;
            {
                var r = ctx.R2 - 1u;
                ctx.Z = r == 0;
                ctx.R2 = r;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011a16, true);
                goto loc_02011a16;
            }
        loc_02011a0a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a00, 6, true);
            Recomp.NoteBlock(ctx, 0x02011a0a);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02011a0a);
            // With a count of 3, the two passes copy sp+31 and then sp+30, leaving sp+29 to go
            // before the point.
            ctx.R3 = ctx.R3 - 1;
            ctx.R1 = Memory.Read8(ctx.R3);
            ctx.R5 = ctx.R5 - 1;
            {
                var r = ctx.R2 - 1u;
                ctx.Z = r == 0;
                ctx.R2 = r;
            }
            Memory.Write8(ctx.R5, (byte)ctx.R1);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011a0a, true);
                goto loc_02011a0a;
            }
        loc_02011a16:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a00, 3, true);
            // The decimal point is written only when the precision is nonzero or the sp+8 flag is
            // set, so precision 0 without the flag gives text such as 2e+00.
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011a22, true);
                goto loc_02011a22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a00, 2, true) + CPUTiming.FetchCycles(0x02011a20, 1, true);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011a28, true);
                goto loc_02011a28;
            }
        loc_02011a22:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a20, 3, true);
            ctx.R5 = ctx.R5 - 1;
            ctx.R1 = 46;
            Memory.Write8(ctx.R5, (byte)ctx.R1);
        loc_02011a28:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a20, 6, true);
            // R0+9 is the first digit at sp+29, written last in the mantissa so it sits left of
            // the point. For "15" with precision 1, no padding is needed, '5' is copied, the point
            // is added and then '1', giving 1.5e+01.
            ctx.R1 = Memory.Read8(ctx.R0 + 9);
            ctx.R5 = ctx.R5 - 1;
            Memory.Write8(ctx.R5, (byte)ctx.R1);
            // A nonzero converter sign byte writes '-'. Otherwise the flag at sp+12 chooses: 1
            // writes '+', 2 writes a space, and any other value writes nothing.
            ctx.R0 = Memory.Read8(ctx.R0 + 4);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011a64, true);
                goto loc_02011a64;
            }
        loc_02011a34:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a20, 3, true);
            Recomp.NoteBlock(ctx, 0x02011a34);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02011a34);
            ctx.R5 = ctx.R5 - 1;
            ctx.R0 = 45;
            // Every sign writer first moves R5 down one byte and leaves its character in R0, then
            // shares the single store at loc_02011b6a before the output step.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b6a, true);
            goto loc_02011b6a;
        loc_02011a64:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a60, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            {
                var r = ctx.R0 - 1u;
                ctx.Z = r == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011a70, true);
                goto loc_02011a70;
            }
        loc_02011a6a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a60, 3, true);
            Recomp.NoteBlock(ctx, 0x02011a6a);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02011a6a);
            ctx.R5 = ctx.R5 - 1;
            ctx.R0 = 43;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b6a, true);
            goto loc_02011b6a;
        loc_02011a70:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a60, 2, true);
            {
                var r = ctx.R0 - 2u;
                ctx.Z = r == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b6c, true);
                goto loc_02011b6c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a60, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b66, true);
            goto loc_02011b66;
        loc_02011a76:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a60, 5, true) + CPUTiming.FetchCycles(0x02011a80, 2, true);
            // R1 is the number of fraction digits the record carries, count-exponent-1, clamped at
            // 0. For example, 0.05 is "5" with exponent -2, so R1 is 2.
            ctx.R4 = ctx.R13 + 20;
            ctx.R0 = 6;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R2 = Memory.Read8(ctx.R4 + 8);
            // For 123.4 (count 4, exponent 2), 4-2-1 leaves R1 at 1. For 1500 (count 2, exponent
            // 3), the result -2 is clamped to 0.
            ctx.R1 = ctx.R2 - ctx.R0;
            {
                var r = ctx.R1 - 1u;
                ctx.N = (int)r < 0;
                ctx.R1 = r;
            }
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011a86, true);
                goto loc_02011a86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a80, 1, true);
            ctx.R1 = 0;
        loc_02011a86:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a80, 3, true);
            // When the record carries more fraction digits than the precision, it is shortened to
            // count minus the excess. For example, 3.14159 (count 6, exponent 0, R1 5) with
            // precision 2 keeps 3 digits, and the fields are then reread.
            ctx.R3 = Loads.Word(ctx.R13 + 4);
            {
                var va = ctx.R1;
                var vb = ctx.R3;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011aa4, true);
                goto loc_02011aa4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a80, 5, true);
            // R2 still holds the count from loc_02011a76, so the argument for FUN_020116B4 is
            // count-(R1-precision). For 0.0123456, the record is "123456" with exponent -2, so R1
            // is 7. With precision 4 the excess is 3, and 3 digits are kept.
            ctx.R1 = ctx.R1 - ctx.R3;
            ctx.R0 = ctx.R13 + 24;
            {
                var va = ctx.R2;
                var vb = ctx.R1;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = va >= vb;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020116b4, true);
            ctx.R14 = 0x02011a97;
            Recomp.PushActiveCall(0x02011a96);
            FUN_020116B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02011a96)) return;
        loc_02011a96:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011a80, 5, true) + CPUTiming.FetchCycles(0x02011aa0, 1, true);
            // R0 keeps the exponent read again after the call, and loc_02011aa4 uses it for the
            // integer digit count. On the path that skips the call, R0 still holds the exponent
            // read at loc_02011a76.
            ctx.R0 = 6;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R2 = Memory.Read8(ctx.R4 + 8);
            ctx.R1 = ctx.R2 - ctx.R0;
            {
                var r = ctx.R1 - 1u;
                ctx.N = (int)r < 0;
                ctx.R1 = r;
            }
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011aa4, true);
                goto loc_02011aa4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011aa0, 1, true);
            ctx.R1 = 0;
        loc_02011aa4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011aa0, 2, true);
            {
                // R3 is the number of integer digits, exponent+1, clamped at 0 so that values
                // below 1 have none.
                var r = ctx.R0 + 1u;
                ctx.N = (int)r < 0;
                ctx.R3 = r;
            }
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011aaa, true);
                goto loc_02011aaa;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011aa0, 1, true);
            ctx.R3 = 0;
        loc_02011aaa:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011aa0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011b98);
            // Fails with 0 when the integer and fraction digit counts together exceed 509.
            ctx.R0 = 509;
            // R4 counts integer digits plus the fraction digits the record carries; the zero
            // padding up to the precision is not included. For 123.4 this is 3 + 1 = 4.
            ctx.R4 = ctx.R3 + ctx.R1;
            {
                var va = ctx.R4;
                var vb = ctx.R0;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = va >= vb;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011ac0, true);
                goto loc_02011ac0;
            }
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02011aa0, 7, true);
            {
                var r = 0u;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R0 = r;
            }
            errorPc = 0x02011abe;
            goto frameReturn;
        loc_02011ac0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011ac0, 8, true);
            // R6 is precision-R1, the zeros written first on the right. R0 points one past the
            // last record digit, and copying proceeds backwards from there.
            ctx.R4 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R13 + 28;
            ctx.R0 = ctx.R0 + 1;
            ctx.R0 = ctx.R0 + ctx.R2;
            // For 0.05 with precision 6, R1 is 2, so R6 is 4. Four '0' characters are then written
            // first, at the right end of the fraction.
            ctx.R6 = ctx.R4 - ctx.R1;
            ctx.R2 = 0;
            {
                var va = ctx.R6;
                var vb = 0u;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            // The signed test skips the loop when R6 is 0 or less, as happens when the record
            // already supplies every fraction digit up to the precision.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011adc, true);
                goto loc_02011adc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011ac0, 1, true);
            ctx.R4 = 48;
        loc_02011ad2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011ac0, 5, true);
            Recomp.NoteBlock(ctx, 0x02011ad2);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02011ad2);
            ctx.R5 = ctx.R5 - 1;
            ctx.R2 = ctx.R2 + 1;
            Memory.Write8(ctx.R5, (byte)ctx.R4);
            {
                var va = ctx.R2;
                var vb = ctx.R6;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011ad2, true);
                goto loc_02011ad2;
            }
        loc_02011adc:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011ac0, 2, true) + CPUTiming.FetchCycles(0x02011ae0, 1, true);
            // R4 returns to sp+20 so the copy loop can read the count. R2 restarts at 0 to count
            // fraction characters, not counting the zeros just written.
            ctx.R4 = ctx.R13 + 20;
            ctx.R2 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011aec, true);
            goto loc_02011aec;
        loc_02011ae2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011ae0, 5, true);
            Recomp.NoteBlock(ctx, 0x02011ae2);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02011ae2);
            ctx.R0 = ctx.R0 - 1;
            ctx.R6 = Memory.Read8(ctx.R0);
            ctx.R5 = ctx.R5 - 1;
            ctx.R2 = ctx.R2 + 1;
            Memory.Write8(ctx.R5, (byte)ctx.R6);
        // Copies fraction digits until R1 are written or the record runs out. Stopping at the
        // count keeps reads inside the digits.
        loc_02011aec:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011ae0, 2, true);
            {
                var va = ctx.R2;
                var vb = ctx.R1;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011af6, true);
                goto loc_02011af6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011ae0, 3, true);
            ctx.R6 = Memory.Read8(ctx.R4 + 8);
            {
                var va = ctx.R2;
                var vb = ctx.R6;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011ae2, true);
                goto loc_02011ae2;
            }
        loc_02011af6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011ae0, 2, true);
            {
                var va = ctx.R2;
                var vb = ctx.R1;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b06, true);
                goto loc_02011b06;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011ae0, 1, true);
            // This fills the gap between the point and the record's digits. For 0.05 with
            // precision 6, one '5' was copied, one '0' is added here, and the four zeros written
            // earlier complete the fraction 050000.
            ctx.R4 = 48;
        loc_02011afc:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011ae0, 2, true) + CPUTiming.FetchCycles(0x02011b00, 3, true);
            Recomp.NoteBlock(ctx, 0x02011afc);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02011afc);
            ctx.R5 = ctx.R5 - 1;
            ctx.R2 = ctx.R2 + 1;
            Memory.Write8(ctx.R5, (byte)ctx.R4);
            {
                var va = ctx.R2;
                var vb = ctx.R1;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011afc, true);
                goto loc_02011afc;
            }
        loc_02011b06:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b00, 4, true);
            // Same point rule as in exponent form: written when the precision is nonzero or the
            // sp+8 flag is set.
            ctx.R2 = Loads.Word(ctx.R13 + 4);
            // R1 = sp+20 takes over as the record base because R4 becomes the integer-part counter
            // below.
            ctx.R1 = ctx.R13 + 20;
            ctx.Z = ctx.R2 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b14, true);
                goto loc_02011b14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b00, 3, true);
            ctx.R2 = Loads.Word(ctx.R13 + 8);
            ctx.Z = ctx.R2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b1a, true);
                goto loc_02011b1a;
            }
        loc_02011b14:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b00, 3, true);
            ctx.R5 = ctx.R5 - 1;
            ctx.R2 = 46;
            Memory.Write8(ctx.R5, (byte)ctx.R2);
        loc_02011b1a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b00, 2, true);
            // With no integer digits a single '0' is written, so 0.05 prints as 0.050000.
            ctx.Z = ctx.R3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b4c, true);
                goto loc_02011b4c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b00, 1, true) + CPUTiming.FetchCycles(0x02011b20, 4, true);
            // When the integer part is longer than the record, zeros fill the low places. For
            // example, 1500 is "15" with exponent 3, so R3 is 4 and two zeros are written before
            // "15".
            ctx.R2 = Memory.Read8(ctx.R1 + 8);
            // R4 counts the integer characters written, zeros first and then copied digits, until
            // it reaches R3.
            ctx.R4 = 0;
            ctx.R2 = ctx.R3 - ctx.R2;
            {
                var va = ctx.R2;
                var vb = 0u;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b38, true);
                goto loc_02011b38;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b20, 1, true);
            ctx.R2 = 48;
        loc_02011b2a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b20, 7, true);
            Recomp.NoteBlock(ctx, 0x02011b2a);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02011b2a);
            ctx.R5 = ctx.R5 - 1;
            Memory.Write8(ctx.R5, (byte)ctx.R2);
            // The limit R3-count is recomputed from the record on every pass. For 1500 (R3 of 4,
            // count 2), the loop stops after two zeros.
            ctx.R6 = Memory.Read8(ctx.R1 + 8);
            ctx.R4 = ctx.R4 + 1;
            ctx.R6 = ctx.R3 - ctx.R6;
            {
                var va = ctx.R4;
                var vb = ctx.R6;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b2a, true);
                goto loc_02011b2a;
            }
        loc_02011b38:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b20, 2, true);
            {
                var va = ctx.R4;
                var vb = ctx.R3;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b52, true);
                goto loc_02011b52;
            }
        loc_02011b3c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b20, 2, true) + CPUTiming.FetchCycles(0x02011b40, 5, true);
            Recomp.NoteBlock(ctx, 0x02011b3c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02011b3c);
            // R0 continues from where the fraction copy stopped, so the integer part takes the
            // digits just before those already used. For 123.4 (count 4, exponent 2), the fraction
            // took '4' and this loop copies '3', '2' and '1'.
            ctx.R0 = ctx.R0 - 1;
            ctx.R2 = Memory.Read8(ctx.R0);
            ctx.R5 = ctx.R5 - 1;
            ctx.R4 = ctx.R4 + 1;
            Memory.Write8(ctx.R5, (byte)ctx.R2);
            {
                var va = ctx.R4;
                var vb = ctx.R3;
                var r = va - vb;
                ctx.N = (int)r < 0;
                ctx.V = (int)((va ^ vb) & (va ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b3c, true);
                goto loc_02011b3c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b40, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b52, true);
            goto loc_02011b52;
        loc_02011b4c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b40, 3, true);
            ctx.R5 = ctx.R5 - 1;
            ctx.R0 = 48;
            Memory.Write8(ctx.R5, (byte)ctx.R0);
        loc_02011b52:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b40, 3, true);
            // Same sign rule as exponent form, reusing its '-' writer and its handling of the
            // sp+12 flag.
            ctx.R0 = Memory.Read8(ctx.R1 + 4);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b5a, true);
                goto loc_02011b5a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b40, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011a34, true);
            goto loc_02011a34;
        loc_02011b5a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b40, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            {
                var r = ctx.R0 - 1u;
                ctx.Z = r == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b62, true);
                goto loc_02011b62;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b60, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02011a6a, true);
            goto loc_02011a6a;
        loc_02011b62:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b60, 2, true);
            {
                var r = ctx.R0 - 2u;
                ctx.Z = r == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02011b6c, true);
                goto loc_02011b6c;
            }
        loc_02011b66:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b60, 2, true);
            ctx.R5 = ctx.R5 - 1;
            ctx.R0 = 32;
        loc_02011b6a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b60, 1, true);
            Memory.Write8(ctx.R5, (byte)ctx.R0);
        loc_02011b6c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b60, 3, true);
            {
                // Every path from the formatting code arrives here with R5 at the first character
                // of the text, which runs up to the terminator at sp+573. R0 passes that start to
                // FUN_0200FD20.
                var va = ctx.R5;
                var vb = 0u;
                var r = va + vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < va;
                ctx.V = (int)((va ^ r) & (vb ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd20, true);
            ctx.R14 = 0x02011b73;
            Recomp.PushActiveCall(0x02011b72);
            FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02011b72)) return;
        loc_02011b72:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b60, 7, true);
            // The result pointer is the word at sp+0 minus 2n+2, where n is what FUN_0200FD20
            // returned. For n = 7, it sits 16 bytes below.
            ctx.R1 = ctx.R0 << 1;
            // On the normal path, sp+0 still holds the R2 passed in, because only the
            // zero-precision failures and the infinity and NaN paths differ, and only the latter
            // two store a lowered value there.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 - ctx.R1;
            // R4 is kept across the second call. It becomes both the destination passed to
            // FUN_0200E3C4 and the value returned in R0.
            ctx.R4 = ctx.R0 - 2;
            {
                var va = ctx.R5;
                var vb = 0u;
                var r = va + vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < va;
                ctx.V = (int)((va ^ r) & (vb ^ r)) < 0;
                ctx.R0 = r;
            }
            // FUN_0200FD20 is called again because R0, the only copy of its first result, was
            // overwritten while computing R4.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd20, true);
            ctx.R14 = 0x02011b81;
            Recomp.PushActiveCall(0x02011b80);
            FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02011b80)) return;
        loc_02011b80:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02011b80, 5, true);
            // R5 has not changed since the first call, so the second call to FUN_0200FD20 saw the
            // same text start. Its result goes to FUN_0200E3C4 in R2.
            ctx.R2 = ctx.R0;
            // FUN_0200E3C4 receives the destination R4, the text at R5 and the value just
            // returned.
            ctx.R0 = ctx.R4;
            {
                var va = ctx.R5;
                var vb = 0u;
                var r = va + vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < va;
                ctx.V = (int)((va ^ r) & (vb ^ r)) < 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e3c4, true);
            ctx.R14 = 0x02011b8b;
            Recomp.PushActiveCall(0x02011b8a);
            FUN_0200E3C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02011b8a)) return;
        loc_02011b8a:;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02011b80, 7, true);
            {
                var va = ctx.R4;
                var vb = 0u;
                var r = va + vb;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < va;
                ctx.V = (int)((va ^ r) & (vb ^ r)) < 0;
                // The pointer below sp+0 is the return value on the normal path.
                ctx.R0 = r;
            }
            // errorPc records which exit reached frameReturn, so JumpError can report it.
            errorPc = 0x02011b96;
        frameReturn:;
            // The epilogue releases the 576 bytes of locals and pops the five registers saved from
            // R3 to R7. It then pops the saved R14 into R3 as the return address and drops the 16
            // bytes of spilled argument registers. This order must mirror the prologue.
            ctx.R13 = ctx.R13 + 508;
            ctx.R13 = ctx.R13 + 68;
            {
                var r13_20 = ctx.R13;
                // The first of the five pops reloads R3 from the filler slot. The next block pops
                // into R3 again, so only the R4 to R7 values from this block survive.
                ctx.R3 = Memory.Read32(r13_20);
                ctx.R4 = Memory.Read32(r13_20 + 4);
                ctx.R5 = Memory.Read32(r13_20 + 8);
                ctx.R6 = Memory.Read32(r13_20 + 12);
                ctx.R7 = Memory.Read32(r13_20 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_20, 5, false);
                ctx.R13 = r13_20 + 20;
            }
            {
                var r13_4 = ctx.R13;
                // This word is the R14 saved at entry, at sp+596 before the locals were released.
                // The rest of the epilogue compares against it and jumps with it.
                ctx.R3 = Memory.Read32(r13_4);
                ctx.R13 = r13_4 + 4;
                ctx.R13 = ctx.R13 + 16;
            }
            {
                var r32 = ctx.R3;
                // Bit 0 of the popped address goes to JumpCycles and, on a plain return, into the
                // Thumb bit. tmp32 strips that bit for the compare with lr and for the switch.
                Scheduler.Cycles += CPUTiming.JumpCycles(r32, (r32 & 1) != 0);
                var tmp32 = r32 & ~1u;
                // Reached when the popped return address differs from the R14 seen on entry. An
                // address inside this function jumps to the matching local label, so every label
                // listed here must still exist. Any other address leaves through IndirectJump and
                // TailJump.
                if (tmp32 != lr)
                {
                    switch (tmp32)
                    {
                        case 0x020117a2: goto loc_020117a2;
                        case 0x020117c2: goto loc_020117c2;
                        case 0x020117ce: goto loc_020117ce;
                        case 0x020117dc: goto loc_020117dc;
                        case 0x020117ee: goto loc_020117ee;
                        case 0x020117f4: goto loc_020117f4;
                        case 0x0201181c: goto loc_0201181c;
                        case 0x02011826: goto loc_02011826;
                        case 0x0201182c: goto loc_0201182c;
                        case 0x02011844: goto loc_02011844;
                        case 0x0201184e: goto loc_0201184e;
                        case 0x02011852: goto loc_02011852;
                        case 0x02011864: goto loc_02011864;
                        case 0x02011878: goto loc_02011878;
                        case 0x02011884: goto loc_02011884;
                        case 0x0201188e: goto loc_0201188e;
                        case 0x02011894: goto loc_02011894;
                        case 0x020118a2: goto loc_020118a2;
                        case 0x020118ae: goto loc_020118ae;
                        case 0x020118b8: goto loc_020118b8;
                        case 0x020118bc: goto loc_020118bc;
                        case 0x020118ce: goto loc_020118ce;
                        case 0x02011900: goto loc_02011900;
                        case 0x02011902: goto loc_02011902;
                        case 0x0201190a: goto loc_0201190a;
                        case 0x02011910: goto loc_02011910;
                        case 0x02011920: goto loc_02011920;
                        case 0x02011930: goto loc_02011930;
                        case 0x0201193a: goto loc_0201193a;
                        case 0x0201193c: goto loc_0201193c;
                        case 0x02011948: goto loc_02011948;
                        case 0x0201194c: goto loc_0201194c;
                        case 0x02011958: goto loc_02011958;
                        case 0x0201195c: goto loc_0201195c;
                        case 0x02011966: goto loc_02011966;
                        case 0x02011968: goto loc_02011968;
                        case 0x0201196c: goto loc_0201196c;
                        case 0x0201197e: goto loc_0201197e;
                        case 0x02011990: goto loc_02011990;
                        case 0x02011994: goto loc_02011994;
                        case 0x020119ae: goto loc_020119ae;
                        case 0x020119e0: goto loc_020119e0;
                        case 0x020119f6: goto loc_020119f6;
                        case 0x020119fe: goto loc_020119fe;
                        case 0x02011a0a: goto loc_02011a0a;
                        case 0x02011a16: goto loc_02011a16;
                        case 0x02011a22: goto loc_02011a22;
                        case 0x02011a28: goto loc_02011a28;
                        case 0x02011a34: goto loc_02011a34;
                        case 0x02011a64: goto loc_02011a64;
                        case 0x02011a6a: goto loc_02011a6a;
                        case 0x02011a70: goto loc_02011a70;
                        case 0x02011a76: goto loc_02011a76;
                        case 0x02011a86: goto loc_02011a86;
                        case 0x02011aa4: goto loc_02011aa4;
                        case 0x02011aaa: goto loc_02011aaa;
                        case 0x02011ac0: goto loc_02011ac0;
                        case 0x02011ad2: goto loc_02011ad2;
                        case 0x02011adc: goto loc_02011adc;
                        case 0x02011ae2: goto loc_02011ae2;
                        case 0x02011aec: goto loc_02011aec;
                        case 0x02011af6: goto loc_02011af6;
                        case 0x02011afc: goto loc_02011afc;
                        case 0x02011b06: goto loc_02011b06;
                        case 0x02011b14: goto loc_02011b14;
                        case 0x02011b1a: goto loc_02011b1a;
                        case 0x02011b2a: goto loc_02011b2a;
                        case 0x02011b38: goto loc_02011b38;
                        case 0x02011b3c: goto loc_02011b3c;
                        case 0x02011b4c: goto loc_02011b4c;
                        case 0x02011b52: goto loc_02011b52;
                        case 0x02011b5a: goto loc_02011b5a;
                        case 0x02011b62: goto loc_02011b62;
                        case 0x02011b66: goto loc_02011b66;
                        case 0x02011b6a: goto loc_02011b6a;
                        case 0x02011b6c: goto loc_02011b6c;
                    }
                    // The unsigned subtraction makes one compare cover both bounds, because
                    // addresses below 0x02011766 wrap to large values. An address in the body with
                    // no label above raises JumpError, and errorPc names the exit that was taken.
                    if (tmp32 - 0x02011766 < 0x436) throw Recomp.JumpError("FUN_02011764", errorPc, r32);
                    // saved_lr keeps R14 as it was before IndirectJump, and TailJump receives it
                    // together with the masked entry return address lr.
                    var saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, r32);
                    Recomp.TailJump(ctx, saved_lr, lr);
                }
                // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address before returning
                // to the caller.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r32 & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
