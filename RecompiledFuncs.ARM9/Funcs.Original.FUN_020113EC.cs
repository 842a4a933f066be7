/*
 * Formats the 64-bit floating-point value in R0:R1 as hexadecimal floating-point text made of
 * 16-bit characters. The text is written backward so that it ends at the pointer given in R2, and
 * the start is returned in R0, or 0 when the precision is above 509. Options come from bytes of R3
 * and from the caller's stack words: the precision, a conversion halfword tested against 'a' and
 * 'A' for letter case, a sign mode, and a flag that keeps the point. FUN_02012B74 fills a record
 * at sp+44 whose character selects either a fixed string handed to FUN_020122C0 or the digit
 * builder, which lays the text down from the end as FUN_02011034's exponent part, 'p', the
 * fraction nibbles, '.', a leading digit settled by FUN_02016CE0 and FUN_02018098, the 0x prefix
 * and the sign. Each call site can be re-entered by address after an unwind, and each exit
 * restores registers and then compares the popped address with the entry return address.
 */
using System;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.Shifter;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calling contract as the body uses it: R0:R1 hold the value, R2 the end of the output
        /// area, and R3 option bytes, of which only bits 8..15 and 24..31 are read. The caller's
        /// stack holds the conversion halfword at entry SP + 2 and the precision at entry SP + 8.
        /// R0 comes back as a text start or 0, and R4 to R7 are restored. R3 ends up holding the
        /// popped return address, and no pop reloads R14.
        /// </summary>
        public static void FUN_020113EC(RecompContext ctx)
        {
            NoteEntry(0x020113ecu);
            // The entry return address with the Thumb bit cleared. Every exit compares its popped
            // target against it.
            uint fnExit = ctx.R14 & 0xFFFFFFFEu;
            // After an unwind, continues at the recorded site. Each address is either the
            // instruction after a call or the start of a loop block.
            if (HasPendingResume) {
                // Each address handed to TakePendingResume names one label in this body. The first
                // match jumps straight to that label and skips the prologue, so the registers and
                // the frame at R13 in ctx must already be the ones this method built before the
                // unwind.
                if (TakePendingResume(0x0201142au)) goto L_0201142a;
                if (TakePendingResume(0x02011440u)) goto L_02011440;
                if (TakePendingResume(0x02011450u)) goto L_02011450;
                if (TakePendingResume(0x02011466u)) goto L_02011466;
                if (TakePendingResume(0x0201146cu)) goto L_0201146c;
                if (TakePendingResume(0x0201147au)) goto L_0201147a;
                if (TakePendingResume(0x0201147eu)) goto L_0201147e;
                if (TakePendingResume(0x02011482u)) goto L_02011482;
                if (TakePendingResume(0x0201148eu)) goto L_0201148e;
                if (TakePendingResume(0x020114a2u)) goto L_020114a2;
                if (TakePendingResume(0x020114a8u)) goto L_020114a8;
                if (TakePendingResume(0x020114b6u)) goto L_020114b6;
                if (TakePendingResume(0x020114bau)) goto L_020114ba;
                if (TakePendingResume(0x020114beu)) goto L_020114be;
                if (TakePendingResume(0x020114cau)) goto L_020114ca;
                if (TakePendingResume(0x020114deu)) goto L_020114de;
                if (TakePendingResume(0x020114e4u)) goto L_020114e4;
                if (TakePendingResume(0x020114f2u)) goto L_020114f2;
                if (TakePendingResume(0x020114f6u)) goto L_020114f6;
                if (TakePendingResume(0x020114fau)) goto L_020114fa;
                if (TakePendingResume(0x02011506u)) goto L_02011506;
                if (TakePendingResume(0x02011520u)) goto L_02011520;
                if (TakePendingResume(0x0201154eu)) goto L_0201154e;
                if (TakePendingResume(0x02011550u)) goto L_02011550;
                if (TakePendingResume(0x0201156au)) goto L_0201156a;
                if (TakePendingResume(0x02011576u)) goto L_02011576;
                if (TakePendingResume(0x0201157au)) goto L_0201157a;
                if (TakePendingResume(0x0201158eu)) goto L_0201158e;
                if (TakePendingResume(0x020115d0u)) goto L_020115d0;
                if (TakePendingResume(0x020115dcu)) goto L_020115dc;
                if (TakePendingResume(0x020115e2u)) goto L_020115e2;
                if (TakePendingResume(0x020115ecu)) goto L_020115ec;
                if (TakePendingResume(0x020115f0u)) goto L_020115f0;
                if (TakePendingResume(0x020115f2u)) goto L_020115f2;
                if (TakePendingResume(0x020115feu)) goto L_020115fe;
                if (TakePendingResume(0x0201160au)) goto L_0201160a;
                if (TakePendingResume(0x02011610u)) goto L_02011610;
                if (TakePendingResume(0x02011618u)) goto L_02011618;
                if (TakePendingResume(0x02011624u)) goto L_02011624;
                if (TakePendingResume(0x0201162cu)) goto L_0201162c;
                if (TakePendingResume(0x02011630u)) goto L_02011630;
                if (TakePendingResume(0x0201163eu)) goto L_0201163e;
                if (TakePendingResume(0x02011642u)) goto L_02011642;
                if (TakePendingResume(0x02011658u)) goto L_02011658;
                if (TakePendingResume(0x02011664u)) goto L_02011664;
                if (TakePendingResume(0x0201166cu)) goto L_0201166c;
                // The list names all 47 labels, including the seven that directly follow a call.
                // The exit switches further down leave those seven out.
                if (TakePendingResume(0x0201166eu)) goto L_0201166e;
            }
            // Fetch cycles for the entry block are charged before the event check. HandleEvents
            // runs only once the counter reaches NextEvent.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020113e0u, 10, true) + CPUTiming.FetchCycles(0x02011400u, 15, true);
            NoteBlock(ctx, 0x020113ecu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020113ecu);
            // Emulates push {r0-r3} then push {r3-r7, lr}. SequentialSaving credits back the
            // cheaper follow-on word accesses.
            uint oR13_17 = ctx.R13;
            // The first push stores R0 to R3 from entry SP - 16 upward, with the lowest register
            // at the lowest address. Once the 104-byte frame exists, the spilled R0:R1 therefore
            // sit at sp+128 and sp+132.
            uint addr_0_8 = (oR13_17 - 16u);
            Write32(addr_0_8, ctx.R0);
            uint addr_0_c = (oR13_17 - 16u) + 4u;
            Write32(addr_0_c, ctx.R1);
            uint addr_0_10 = (oR13_17 - 16u) + 8u;
            Write32(addr_0_10, ctx.R2);
            uint addr_0_14 = (oR13_17 - 16u) + 12u;
            Write32(addr_0_14, ctx.R3);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving((oR13_17 - 16u), 4, true);
            // SP is lowered once, after all four stores, as a single push does. The second push
            // then works from this new value.
            ctx.R13 = (oR13_17 - 16u);
            uint oR13_18 = ctx.R13;
            // The second push lands 24 bytes lower, at sp+104 to sp+127 of the final frame. The
            // saved R14 is at sp+124 and is the word each exit finally loads into R3 as its return
            // target.
            uint addr_1_0 = (oR13_18 - 24u);
            // This second copy of R3 fills the sp+104 slot. Every exit reads it back into R3 and
            // then overwrites R3 with the saved R14 word.
            Write32(addr_1_0, ctx.R3);
            uint addr_1_4 = (oR13_18 - 24u) + 4u;
            Write32(addr_1_4, ctx.R4);
            uint addr_1_8 = (oR13_18 - 24u) + 8u;
            Write32(addr_1_8, ctx.R5);
            uint addr_1_c = (oR13_18 - 24u) + 12u;
            Write32(addr_1_c, ctx.R6);
            uint addr_1_10 = (oR13_18 - 24u) + 16u;
            Write32(addr_1_10, ctx.R7);
            uint addr_1_14 = (oR13_18 - 24u) + 20u;
            Write32(addr_1_14, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving((oR13_18 - 24u), 6, true);
            ctx.R13 = (oR13_18 - 24u);
            // A 104-byte frame. Every exit adds it back before popping.
            ctx.R13 = ctx.R13 - 104u;
            // Frame layout: entry R0..R3 sit at sp+128..140, and the caller's stack words begin at
            // sp+144. The precision is the third stack word (entry SP + 8).
            ctx.R0 = Word((ctx.R13 + 152u));
            // Charges the read of the constant 509, which R1 takes next as the upper bound for the
            // precision.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201167cu);
            ctx.R1 = (uint)509;
            // sp+8 keeps the precision for three uses: the range check below, the digit count in
            // the builder, and the point test near the end.
            Write32((ctx.R13 + 8u), ctx.R0);
            // R0 points at entry SP, the first of the caller's stack words.
            ctx.R0 = (ctx.R13 + 144u);
            // The conversion halfword is the upper half of the first stack word (entry SP + 2).
            ctx.R0 = Halfword((ctx.R0 + 2u));
            // R5 holds the end pointer from R2. Each output path counts down from it, and the
            // digit path also hands it to FUN_02011034.
            ctx.R5 = ctx.R2;
            // sp+12 keeps the conversion halfword. It is reread before each case test because R0
            // is reused in between.
            Write32((ctx.R13 + 12u), ctx.R0);
            ctx.R0 = (ctx.R13 + 140u);
            ctx.R0 = (ctx.R0 + 3u);
            // Bits 24..31 of the entry R3. A nonzero value keeps the '.' at zero precision.
            ctx.R0 = Read8(ctx.R0);
            Write32((ctx.R13 + 16u), ctx.R0);
            ctx.R0 = (ctx.R13 + 140u);
            ctx.R0 = (ctx.R0 + 1u);
            // Bits 8..15 of the entry R3. Its value selects '+' (1) or ' ' (2) for non-negative
            // values.
            ctx.R0 = Read8(ctx.R0);
            Write32((ctx.R13 + 20u), ctx.R0);
            // Keeps R0:R1 in native order at sp+24 and sp+28 for FUN_02012B74 and FUN_02016CE0.
            ctx.R0 = Word((ctx.R13 + 128u));
            Write32((ctx.R13 + 24u), ctx.R0);
            ctx.R0 = Word((ctx.R13 + 132u));
            Write32((ctx.R13 + 28u), ctx.R0);
            // R0 reloads the precision so that it can be compared with R1 = 509.
            ctx.R0 = Word((ctx.R13 + 8u));
            // A precision above 509 in a signed compare returns 0 and writes nothing. Negative
            // values continue.
            uint cv0 = ctx.R0, cv1 = ctx.R1;
            // The flags mirror a CMP of the precision with 509, and the branch is taken on signed
            // less-or-equal, so 509 itself goes on. Example: 510 gives a difference of 1 with N
            // equal to V and Z clear, so the early exit runs. A value of 0xFFFFFFFF reads as -1
            // and branches.
            uint cmp0 = cv0 - cv1;
            ctx.N = (int)cmp0 < 0; ctx.Z = cmp0 == 0; ctx.C = cv0 >= cv1; ctx.V = (int)((cv0 ^ cv1) & (cv0 ^ cmp0)) < 0;
            if ((ctx.Z || (ctx.N != ctx.V))) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201142au, true);
                goto L_0201142a;
            }
            // Cost of the fall-through path from the compare into the early exit.
            NTRModern.ARM9.Scheduler.Cycles += (2 + CPUTiming.FetchCycles(0x02011400u, 1, true) + CPUTiming.FetchCycles(0x02011420u, 5, true));
            // Early exit with R0 = 0. The pop sequence is the same as on every other exit.
            ctx.R13 = (ctx.R13 + 104u);
            uint _v1 = (uint)0;
            ctx.N = (int)_v1 < 0; ctx.Z = _v1 == 0;
            ctx.R0 = _v1;
            // Mirrors add sp,#104, pop {r3-r7}, pop {r3}, add sp,#16. The last pop overwrites R3
            // with the saved R14 slot, and the 16 bytes of spilled R0..R3 are dropped.
            uint oR13_19 = ctx.R13;
            uint addr_2_8 = oR13_19;
            ctx.R3 = Read32(addr_2_8);
            ctx.R4 = Read32(addr_2_8 + 4);
            ctx.R5 = Read32(addr_2_8 + 8);
            ctx.R6 = Read32(addr_2_8 + 12);
            ctx.R7 = Read32(addr_2_8 + 16);
            // The pops pass false to SequentialSaving, and the pushes above passed true. The third
            // argument therefore separates the read case from the write case.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2_8, 5, false);
            ctx.R13 = oR13_19 + 20u;
            uint oR13_20 = ctx.R13;
            uint addr_3_4 = oR13_20;
            ctx.R3 = Read32(addr_3_4);
            ctx.R13 = oR13_20 + 4u;
            ctx.R13 = ctx.R13 + 16u;
            // newPC keeps bit 0, so that JumpCycles and the CPSR update below can tell a Thumb
            // target from an ARM one.
            uint newPC = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            // The return is normal when the popped address equals the entry R14 (Thumb bit
            // ignored). An address matching a label here jumps to it. One inside [0x020113EE,
            // 0x020116B4) without a label throws. Anything else goes through IndirectJump and
            // TailJump.
            if ((newPC & ~1u) != fnExit) {
                // The seven labels that follow calls are not in this switch. A popped address
                // equal to one of them falls through to the range check and throws.
                switch (newPC & ~1u) {
                    case 0x0201142au: goto L_0201142a;
                    case 0x02011450u: goto L_02011450;
                    case 0x02011466u: goto L_02011466;
                    case 0x0201146cu: goto L_0201146c;
                    case 0x0201147au: goto L_0201147a;
                    case 0x0201147eu: goto L_0201147e;
                    case 0x0201148eu: goto L_0201148e;
                    case 0x020114a2u: goto L_020114a2;
                    case 0x020114a8u: goto L_020114a8;
                    case 0x020114b6u: goto L_020114b6;
                    case 0x020114bau: goto L_020114ba;
                    case 0x020114cau: goto L_020114ca;
                    case 0x020114deu: goto L_020114de;
                    case 0x020114e4u: goto L_020114e4;
                    case 0x020114f2u: goto L_020114f2;
                    case 0x020114f6u: goto L_020114f6;
                    case 0x02011506u: goto L_02011506;
                    case 0x02011520u: goto L_02011520;
                    case 0x0201154eu: goto L_0201154e;
                    case 0x02011550u: goto L_02011550;
                    case 0x02011576u: goto L_02011576;
                    case 0x0201157au: goto L_0201157a;
                    case 0x0201158eu: goto L_0201158e;
                    case 0x020115d0u: goto L_020115d0;
                    case 0x020115dcu: goto L_020115dc;
                    case 0x020115e2u: goto L_020115e2;
                    case 0x020115ecu: goto L_020115ec;
                    case 0x020115f0u: goto L_020115f0;
                    case 0x020115f2u: goto L_020115f2;
                    case 0x020115feu: goto L_020115fe;
                    case 0x0201160au: goto L_0201160a;
                    case 0x02011610u: goto L_02011610;
                    case 0x0201162cu: goto L_0201162c;
                    case 0x02011630u: goto L_02011630;
                    case 0x0201163eu: goto L_0201163e;
                    case 0x02011642u: goto L_02011642;
                    case 0x02011658u: goto L_02011658;
                    case 0x02011664u: goto L_02011664;
                    case 0x0201166cu: goto L_0201166c;
                    case 0x0201166eu: goto L_0201166e;
                }
                // Subtracting the base and comparing unsigned folds both bounds into one test. An
                // address below the base wraps to a huge value and fails it, so only addresses
                // inside the body reach JumpError.
                if ((newPC & ~1u) - 0x020113eeu < 0x2c6u) throw JumpError("FUN_020113EC", 0x02011428u, newPC);
                // None of the pops loads R14, and this path makes no call before it, so R14 here
                // is the value it had at entry as far as this method is concerned.
                uint realReturnAddress = ctx.R14;
                IndirectJump(ctx, newPC);
                TailJump(ctx, realReturnAddress, fnExit);
            }
            // Sets CPSR bit 5 (Thumb) from bit 0 of the popped return address. 0xFFFFFFDF
            // clears only that bit first.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((newPC & 1u) << 5), 0xFF);
            return;
            L_0201142a:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011420u, 11, true);
            // Sets up the FUN_02012B74 call: the record at sp+44 gets byte 0 = 0 and halfword +2 =
            // 32, R1:R2 carry the double, and R3 points at sp+48.
            ctx.R4 = (uint)0;
            // R6 stays the base of the record at sp+44 until the digit builder repoints it at
            // sp+128. The string branches read the sign byte through it as R6 + 4.
            ctx.R6 = (ctx.R13 + 44u);
            Write8(ctx.R6, (byte)ctx.R4);
            uint _v20_0 = (uint)32;
            ctx.N = (int)_v20_0 < 0; ctx.Z = _v20_0 == 0;
            ctx.R0 = _v20_0;
            Write16((ctx.R6 + 2u), (ushort)ctx.R0);
            // R1:R2 take the saved value words from sp+24 and sp+28, one register higher than they
            // arrived, because R0 now carries the record pointer.
            ctx.R1 = Word((ctx.R13 + 24u));
            ctx.R2 = Word((ctx.R13 + 28u));
            ctx.R0 = (ctx.R13 + 44u);
            ctx.R3 = (ctx.R13 + 48u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02012b74u, true);
            // R14 gets the return site with bit 0 set, which marks a Thumb return. PushActiveCall
            // and TryResumeAt use the same site with bit 0 clear.
            ctx.R14 = 0x02011441u;
            PushActiveCall(0x02011440u);
            Funcs.FUN_02012B74(ctx);
            PopActiveCall();
            // While unwinding, returns at once unless this call site is the resume target. The
            // same check follows every call here.
            if (IsUnwinding && !TryResumeAt(0x02011440u)) return;
            L_02011440:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011440u, 3, true);
            // The character FUN_02012B74 left at sp+53 picks the path. '0', 'I' and 'N' each copy
            // one of four fixed strings, and any other value builds the digits.
            ctx.R0 = Read8((ctx.R6 + 9u));
            // Each test subtracts a character code and reads only Z, so these are plain equality
            // checks on the byte: 48 is '0', 73 is 'I' and 78 is 'N'.
            uint _v5 = unchecked (ctx.R0 - 48u);
            ctx.Z = _v5 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02011450u, true);
                goto L_02011450;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011440u, 2, true);
            uint _v6 = unchecked (ctx.R0 - 73u);
            ctx.Z = _v6 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201148eu, true);
                goto L_0201148e;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011440u, 2, true);
            uint _v7 = unchecked (ctx.R0 - 78u);
            ctx.Z = _v7 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020114cau, true);
                goto L_020114ca;
            }
            // Any other character falls through to the digit builder, with R4 still 0 from the
            // record setup.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011440u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02011506u, true);
            goto L_02011506;
            L_02011450:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011440u, 4, true);
            // Clears the halfword at sp+50 before the copy. R4 is still 0 from the record setup.
            Write16((ctx.R6 + 6u), (ushort)ctx.R4);
            // String choice: a nonzero sign byte at sp+48 moves the start 10 bytes (five 16-bit
            // units) back from the end in R5; a zero one moves it 8 bytes (four units) back. A
            // conversion halfword equal to 'A' then takes the first address of each pair, and any
            // other value takes the second.
            ctx.R0 = Read8((ctx.R6 + 4u));
            uint _v8 = ctx.R0;
            ctx.Z = _v8 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201146cu, true);
                goto L_0201146c;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011440u, 4, true);
            // Once the sign byte is known to be nonzero, R5 drops by 10 before the case test, so
            // both addresses of this pair are used with the same start.
            ctx.R0 = Word((ctx.R13 + 12u));
            ctx.R5 = (ctx.R5 - 10u);
            uint _v9 = unchecked (ctx.R0 - 65u);
            ctx.Z = _v9 == 0;
            // The branch is taken for any conversion halfword other than 'A'. The fall-through
            // handles 'A' exactly.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02011466u, true);
                goto L_02011466;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011460u, 3, true);
            // Adding zero acts as a flag-setting move. R0 takes the start held in R5 as the
            // destination argument for FUN_020122C0.
            uint _v10_a = ctx.R5;
            uint _v10_b = 0u;
            uint _v10 = unchecked (_v10_a + _v10_b);
            ctx.N = (int)_v10 < 0; ctx.Z = _v10 == 0; ctx.C = _v10 < _v10_a; ctx.V = (int)((_v10_a ^ _v10) & (_v10_b ^ _v10)) < 0;
            ctx.R0 = _v10;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011680u);
            // This address is chosen when the sign byte is nonzero and the conversion halfword is
            // 'A'.
            ctx.R1 = 0x020fa470u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201147eu, true);
            goto L_0201147e;
            L_02011466:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011460u, 3, true);
            uint _v11_a = ctx.R5;
            uint _v11_b = 0u;
            uint _v11 = unchecked (_v11_a + _v11_b);
            ctx.N = (int)_v11 < 0; ctx.Z = _v11 == 0; ctx.C = _v11 < _v11_a; ctx.V = (int)((_v11_a ^ _v11) & (_v11_b ^ _v11)) < 0;
            ctx.R0 = _v11;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011684u);
            // This address is chosen when the sign byte is nonzero and the conversion halfword is
            // anything but 'A'.
            ctx.R1 = 0x020fa47cu;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201147eu, true);
            goto L_0201147e;
            L_0201146c:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011460u, 4, true);
            ctx.R0 = Word((ctx.R13 + 12u));
            // With a zero sign byte, the start is 8 bytes, or four 16-bit units, below the end
            // pointer.
            ctx.R5 = (ctx.R5 - 8u);
            uint _v12 = unchecked (ctx.R0 - 65u);
            ctx.Z = _v12 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201147au, true);
                goto L_0201147a;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011460u, 3, true);
            uint _v13_a = ctx.R5;
            uint _v13_b = 0u;
            uint _v13 = unchecked (_v13_a + _v13_b);
            ctx.N = (int)_v13 < 0; ctx.Z = _v13 == 0; ctx.C = _v13 < _v13_a; ctx.V = (int)((_v13_a ^ _v13) & (_v13_b ^ _v13)) < 0;
            ctx.R0 = _v13;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011688u);
            // This address is chosen when the sign byte is zero and the conversion halfword is
            // 'A'.
            ctx.R1 = 0x020fa488u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201147eu, true);
            goto L_0201147e;
            L_0201147a:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011460u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201168cu);
            // This address is chosen when the sign byte is zero and the conversion halfword is
            // anything but 'A'. The move of R5 into R0 comes after the address load here, while
            // the other three cases set R0 first.
            ctx.R1 = 0x020fa490u;
            uint _v14_a = ctx.R5;
            uint _v14_b = 0u;
            uint _v14 = unchecked (_v14_a + _v14_b);
            ctx.N = (int)_v14 < 0; ctx.Z = _v14 == 0; ctx.C = _v14 < _v14_a; ctx.V = (int)((_v14_a ^ _v14) & (_v14_b ^ _v14)) < 0;
            ctx.R0 = _v14;
            L_0201147e:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011460u, 1, true) + CPUTiming.FetchCycles(0x02011480u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020122c0u, true);
            ctx.R14 = 0x02011483u;
            PushActiveCall(0x02011482u);
            Funcs.FUN_020122C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02011482u)) return;
            L_02011482:
            NTRModern.ARM9.Scheduler.Cycles += (2 + CPUTiming.FetchCycles(0x02011480u, 6, true));
            // String-copy exit: returns R5, the start of the copied text, then restores registers
            // like the other exits.
            ctx.R13 = (ctx.R13 + 104u);
            // R0 is rebuilt from R5 rather than taken from what FUN_020122C0 returned, so the
            // result is the start computed before the call.
            uint _v16_a = ctx.R5;
            uint _v16_b = 0u;
            uint _v16 = unchecked (_v16_a + _v16_b);
            ctx.N = (int)_v16 < 0; ctx.Z = _v16 == 0; ctx.C = _v16 < _v16_a; ctx.V = (int)((_v16_a ^ _v16) & (_v16_b ^ _v16)) < 0;
            ctx.R0 = _v16;
            uint oR13_21 = ctx.R13;
            uint addr_4_8 = oR13_21;
            ctx.R3 = Read32(addr_4_8);
            ctx.R4 = Read32(addr_4_8 + 4);
            ctx.R5 = Read32(addr_4_8 + 8);
            ctx.R6 = Read32(addr_4_8 + 12);
            ctx.R7 = Read32(addr_4_8 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_4_8, 5, false);
            ctx.R13 = oR13_21 + 20u;
            uint oR13_22 = ctx.R13;
            uint addr_5_4 = oR13_22;
            ctx.R3 = Read32(addr_5_4);
            ctx.R13 = oR13_22 + 4u;
            ctx.R13 = ctx.R13 + 16u;
            uint newPC_0 = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(newPC_0, (newPC_0 & 1) != 0);
            // This exit follows the same dispatch as the early exit. Only the address passed to
            // JumpError differs.
            if ((newPC_0 & ~1u) != fnExit) {
                switch (newPC_0 & ~1u) {
                    case 0x0201142au: goto L_0201142a;
                    case 0x02011450u: goto L_02011450;
                    case 0x02011466u: goto L_02011466;
                    case 0x0201146cu: goto L_0201146c;
                    case 0x0201147au: goto L_0201147a;
                    case 0x0201147eu: goto L_0201147e;
                    case 0x0201148eu: goto L_0201148e;
                    case 0x020114a2u: goto L_020114a2;
                    case 0x020114a8u: goto L_020114a8;
                    case 0x020114b6u: goto L_020114b6;
                    case 0x020114bau: goto L_020114ba;
                    case 0x020114cau: goto L_020114ca;
                    case 0x020114deu: goto L_020114de;
                    case 0x020114e4u: goto L_020114e4;
                    case 0x020114f2u: goto L_020114f2;
                    case 0x020114f6u: goto L_020114f6;
                    case 0x02011506u: goto L_02011506;
                    case 0x02011520u: goto L_02011520;
                    case 0x0201154eu: goto L_0201154e;
                    case 0x02011550u: goto L_02011550;
                    case 0x02011576u: goto L_02011576;
                    case 0x0201157au: goto L_0201157a;
                    case 0x0201158eu: goto L_0201158e;
                    case 0x020115d0u: goto L_020115d0;
                    case 0x020115dcu: goto L_020115dc;
                    case 0x020115e2u: goto L_020115e2;
                    case 0x020115ecu: goto L_020115ec;
                    case 0x020115f0u: goto L_020115f0;
                    case 0x020115f2u: goto L_020115f2;
                    case 0x020115feu: goto L_020115fe;
                    case 0x0201160au: goto L_0201160a;
                    case 0x02011610u: goto L_02011610;
                    case 0x0201162cu: goto L_0201162c;
                    case 0x02011630u: goto L_02011630;
                    case 0x0201163eu: goto L_0201163e;
                    case 0x02011642u: goto L_02011642;
                    case 0x02011658u: goto L_02011658;
                    case 0x02011664u: goto L_02011664;
                    case 0x0201166cu: goto L_0201166c;
                    case 0x0201166eu: goto L_0201166e;
                }
                if ((newPC_0 & ~1u) - 0x020113eeu < 0x2c6u) throw JumpError("FUN_020113EC", 0x0201148cu, newPC_0);
                uint realReturnAddress_0 = ctx.R14;
                IndirectJump(ctx, newPC_0);
                TailJump(ctx, realReturnAddress_0, fnExit);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((newPC_0 & 1u) << 5), 0xFF);
            return;
            L_0201148e:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011480u, 3, true);
            // Same sign-then-case selection as the '0' branch, using this branch's own four
            // strings.
            ctx.R0 = Read8((ctx.R6 + 4u));
            uint _v17 = ctx.R0;
            ctx.Z = _v17 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020114a8u, true);
                goto L_020114a8;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011480u, 4, true);
            ctx.R0 = Word((ctx.R13 + 12u));
            // The 'I' branch uses the same offsets as the '0' branch: 10 bytes back from the end
            // for a nonzero sign byte, 8 bytes back otherwise.
            ctx.R5 = (ctx.R5 - 10u);
            uint _v18 = unchecked (ctx.R0 - 65u);
            ctx.Z = _v18 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020114a2u, true);
                goto L_020114a2;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011480u, 2, true) + CPUTiming.FetchCycles(0x020114a0u, 1, true);
            uint _v19_a = ctx.R5;
            uint _v19_b = 0u;
            uint _v19 = unchecked (_v19_a + _v19_b);
            ctx.N = (int)_v19 < 0; ctx.Z = _v19 == 0; ctx.C = _v19 < _v19_a; ctx.V = (int)((_v19_a ^ _v19) & (_v19_b ^ _v19)) < 0;
            ctx.R0 = _v19;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011690u);
            // This is the address for the nonzero-sign, 'A' case of the 'I' branch. The three
            // labels that follow supply the other three combinations.
            ctx.R1 = 0x020fa498u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020114bau, true);
            goto L_020114ba;
            L_020114a2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020114a0u, 3, true);
            uint _v20_a = ctx.R5;
            uint _v20_b = 0u;
            uint _v20 = unchecked (_v20_a + _v20_b);
            ctx.N = (int)_v20 < 0; ctx.Z = _v20 == 0; ctx.C = _v20 < _v20_a; ctx.V = (int)((_v20_a ^ _v20) & (_v20_b ^ _v20)) < 0;
            ctx.R0 = _v20;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011694u);
            ctx.R1 = 0x020fa4a4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020114bau, true);
            goto L_020114ba;
            L_020114a8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020114a0u, 4, true);
            ctx.R0 = Word((ctx.R13 + 12u));
            ctx.R5 = (ctx.R5 - 8u);
            uint _v21 = unchecked (ctx.R0 - 65u);
            ctx.Z = _v21 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020114b6u, true);
                goto L_020114b6;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020114a0u, 3, true);
            uint _v22_a = ctx.R5;
            uint _v22_b = 0u;
            uint _v22 = unchecked (_v22_a + _v22_b);
            ctx.N = (int)_v22 < 0; ctx.Z = _v22 == 0; ctx.C = _v22 < _v22_a; ctx.V = (int)((_v22_a ^ _v22) & (_v22_b ^ _v22)) < 0;
            ctx.R0 = _v22;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02011698u);
            ctx.R1 = 0x020fa4b0u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020114bau, true);
            goto L_020114ba;
            L_020114b6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020114a0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201169cu);
            ctx.R1 = 0x020fa4b8u;
            uint _v23_a = ctx.R5;
            uint _v23_b = 0u;
            uint _v23 = unchecked (_v23_a + _v23_b);
            ctx.N = (int)_v23 < 0; ctx.Z = _v23 == 0; ctx.C = _v23 < _v23_a; ctx.V = (int)((_v23_a ^ _v23) & (_v23_b ^ _v23)) < 0;
            ctx.R0 = _v23;
            L_020114ba:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020114a0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020122c0u, true);
            // The same call pattern as the '0' branch: the return site has bit 0 set, and the
            // active-call record keeps it clear.
            ctx.R14 = 0x020114bfu;
            PushActiveCall(0x020114beu);
            Funcs.FUN_020122C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020114beu)) return;
            L_020114be:
            NTRModern.ARM9.Scheduler.Cycles += (2 + CPUTiming.FetchCycles(0x020114a0u, 1, true) + CPUTiming.FetchCycles(0x020114c0u, 5, true));
            // Like the earlier string exit, R0 returns R5, which is the start computed before
            // FUN_020122C0 ran.
            ctx.R13 = (ctx.R13 + 104u);
            uint _v24_a = ctx.R5;
            uint _v24_b = 0u;
            uint _v24 = unchecked (_v24_a + _v24_b);
            ctx.N = (int)_v24 < 0; ctx.Z = _v24 == 0; ctx.C = _v24 < _v24_a; ctx.V = (int)((_v24_a ^ _v24) & (_v24_b ^ _v24)) < 0;
            ctx.R0 = _v24;
            uint oR13_23 = ctx.R13;
            uint addr_6_8 = oR13_23;
            ctx.R3 = Read32(addr_6_8);
            ctx.R4 = Read32(addr_6_8 + 4);
            ctx.R5 = Read32(addr_6_8 + 8);
            ctx.R6 = Read32(addr_6_8 + 12);
            ctx.R7 = Read32(addr_6_8 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_6_8, 5, false);
            ctx.R13 = oR13_23 + 20u;
            uint oR13_24 = ctx.R13;
            uint addr_7_4 = oR13_24;
            ctx.R3 = Read32(addr_7_4);
            ctx.R13 = oR13_24 + 4u;
            ctx.R13 = ctx.R13 + 16u;
            uint newPC_1 = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(newPC_1, (newPC_1 & 1) != 0);
            // This dispatch matches the other exits line for line, apart from the address passed
            // to JumpError.
            if ((newPC_1 & ~1u) != fnExit) {
                switch (newPC_1 & ~1u) {
                    case 0x0201142au: goto L_0201142a;
                    case 0x02011450u: goto L_02011450;
                    case 0x02011466u: goto L_02011466;
                    case 0x0201146cu: goto L_0201146c;
                    case 0x0201147au: goto L_0201147a;
                    case 0x0201147eu: goto L_0201147e;
                    case 0x0201148eu: goto L_0201148e;
                    case 0x020114a2u: goto L_020114a2;
                    case 0x020114a8u: goto L_020114a8;
                    case 0x020114b6u: goto L_020114b6;
                    case 0x020114bau: goto L_020114ba;
                    case 0x020114cau: goto L_020114ca;
                    case 0x020114deu: goto L_020114de;
                    case 0x020114e4u: goto L_020114e4;
                    case 0x020114f2u: goto L_020114f2;
                    case 0x020114f6u: goto L_020114f6;
                    case 0x02011506u: goto L_02011506;
                    case 0x02011520u: goto L_02011520;
                    case 0x0201154eu: goto L_0201154e;
                    case 0x02011550u: goto L_02011550;
                    case 0x02011576u: goto L_02011576;
                    case 0x0201157au: goto L_0201157a;
                    case 0x0201158eu: goto L_0201158e;
                    case 0x020115d0u: goto L_020115d0;
                    case 0x020115dcu: goto L_020115dc;
                    case 0x020115e2u: goto L_020115e2;
                    case 0x020115ecu: goto L_020115ec;
                    case 0x020115f0u: goto L_020115f0;
                    case 0x020115f2u: goto L_020115f2;
                    case 0x020115feu: goto L_020115fe;
                    case 0x0201160au: goto L_0201160a;
                    case 0x02011610u: goto L_02011610;
                    case 0x0201162cu: goto L_0201162c;
                    case 0x02011630u: goto L_02011630;
                    case 0x0201163eu: goto L_0201163e;
                    case 0x02011642u: goto L_02011642;
                    case 0x02011658u: goto L_02011658;
                    case 0x02011664u: goto L_02011664;
                    case 0x0201166cu: goto L_0201166c;
                    case 0x0201166eu: goto L_0201166e;
                }
                if ((newPC_1 & ~1u) - 0x020113eeu < 0x2c6u) throw JumpError("FUN_020113EC", 0x020114c8u, newPC_1);
                uint realReturnAddress_1 = ctx.R14;
                IndirectJump(ctx, newPC_1);
                TailJump(ctx, realReturnAddress_1, fnExit);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((newPC_1 & 1u) << 5), 0xFF);
            return;
            L_020114ca:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020114c0u, 3, true);
            // Same sign-then-case selection as the '0' branch, using this branch's own four
            // strings.
            ctx.R0 = Read8((ctx.R6 + 4u));
            uint _v25 = ctx.R0;
            ctx.Z = _v25 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020114e4u, true);
                goto L_020114e4;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020114c0u, 4, true);
            ctx.R0 = Word((ctx.R13 + 12u));
            // The 'N' branch applies the same 10-byte and 8-byte offsets to the end pointer as the
            // other two string branches.
            ctx.R5 = (ctx.R5 - 10u);
            uint _v26 = unchecked (ctx.R0 - 65u);
            ctx.Z = _v26 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020114deu, true);
                goto L_020114de;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020114c0u, 3, true);
            uint _v27_a = ctx.R5;
            uint _v27_b = 0u;
            uint _v27 = unchecked (_v27_a + _v27_b);
            ctx.N = (int)_v27 < 0; ctx.Z = _v27 == 0; ctx.C = _v27 < _v27_a; ctx.V = (int)((_v27_a ^ _v27) & (_v27_b ^ _v27)) < 0;
            ctx.R0 = _v27;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020116a0u);
            // This is the address for the nonzero-sign, 'A' case of the 'N' branch. The following
            // labels supply the other three combinations.
            ctx.R1 = 0x020fa4c0u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020114f6u, true);
            goto L_020114f6;
            L_020114de:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020114c0u, 1, true) + CPUTiming.FetchCycles(0x020114e0u, 2, true);
            uint _v28_a = ctx.R5;
            uint _v28_b = 0u;
            uint _v28 = unchecked (_v28_a + _v28_b);
            ctx.N = (int)_v28 < 0; ctx.Z = _v28 == 0; ctx.C = _v28 < _v28_a; ctx.V = (int)((_v28_a ^ _v28) & (_v28_b ^ _v28)) < 0;
            ctx.R0 = _v28;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020116a4u);
            ctx.R1 = 0x020fa4ccu;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020114f6u, true);
            goto L_020114f6;
            L_020114e4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020114e0u, 4, true);
            ctx.R0 = Word((ctx.R13 + 12u));
            ctx.R5 = (ctx.R5 - 8u);
            uint _v29 = unchecked (ctx.R0 - 65u);
            ctx.Z = _v29 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020114f2u, true);
                goto L_020114f2;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020114e0u, 3, true);
            uint _v30_a = ctx.R5;
            uint _v30_b = 0u;
            uint _v30 = unchecked (_v30_a + _v30_b);
            ctx.N = (int)_v30 < 0; ctx.Z = _v30 == 0; ctx.C = _v30 < _v30_a; ctx.V = (int)((_v30_a ^ _v30) & (_v30_b ^ _v30)) < 0;
            ctx.R0 = _v30;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020116a8u);
            ctx.R1 = 0x020fa4d8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020114f6u, true);
            goto L_020114f6;
            L_020114f2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020114e0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020116acu);
            ctx.R1 = 0x020fa4e0u;
            uint _v31_a = ctx.R5;
            uint _v31_b = 0u;
            uint _v31 = unchecked (_v31_a + _v31_b);
            ctx.N = (int)_v31 < 0; ctx.Z = _v31 == 0; ctx.C = _v31 < _v31_a; ctx.V = (int)((_v31_a ^ _v31) & (_v31_b ^ _v31)) < 0;
            ctx.R0 = _v31;
            L_020114f6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020114e0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020122c0u, true);
            ctx.R14 = 0x020114fbu;
            PushActiveCall(0x020114fau);
            Funcs.FUN_020122C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020114fau)) return;
            L_020114fa:
            NTRModern.ARM9.Scheduler.Cycles += (2 + CPUTiming.FetchCycles(0x020114e0u, 3, true) + CPUTiming.FetchCycles(0x02011500u, 3, true));
            // The third string exit also returns R5 and restores registers exactly like the other
            // two.
            ctx.R13 = (ctx.R13 + 104u);
            uint _v32_a = ctx.R5;
            uint _v32_b = 0u;
            uint _v32 = unchecked (_v32_a + _v32_b);
            ctx.N = (int)_v32 < 0; ctx.Z = _v32 == 0; ctx.C = _v32 < _v32_a; ctx.V = (int)((_v32_a ^ _v32) & (_v32_b ^ _v32)) < 0;
            ctx.R0 = _v32;
            uint oR13_25 = ctx.R13;
            uint addr_8_8 = oR13_25;
            ctx.R3 = Read32(addr_8_8);
            ctx.R4 = Read32(addr_8_8 + 4);
            ctx.R5 = Read32(addr_8_8 + 8);
            ctx.R6 = Read32(addr_8_8 + 12);
            ctx.R7 = Read32(addr_8_8 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_8_8, 5, false);
            ctx.R13 = oR13_25 + 20u;
            uint oR13_26 = ctx.R13;
            uint addr_9_4 = oR13_26;
            ctx.R3 = Read32(addr_9_4);
            ctx.R13 = oR13_26 + 4u;
            ctx.R13 = ctx.R13 + 16u;
            uint newPC_2 = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(newPC_2, (newPC_2 & 1) != 0);
            if ((newPC_2 & ~1u) != fnExit) {
                switch (newPC_2 & ~1u) {
                    case 0x0201142au: goto L_0201142a;
                    case 0x02011450u: goto L_02011450;
                    case 0x02011466u: goto L_02011466;
                    case 0x0201146cu: goto L_0201146c;
                    case 0x0201147au: goto L_0201147a;
                    case 0x0201147eu: goto L_0201147e;
                    case 0x0201148eu: goto L_0201148e;
                    case 0x020114a2u: goto L_020114a2;
                    case 0x020114a8u: goto L_020114a8;
                    case 0x020114b6u: goto L_020114b6;
                    case 0x020114bau: goto L_020114ba;
                    case 0x020114cau: goto L_020114ca;
                    case 0x020114deu: goto L_020114de;
                    case 0x020114e4u: goto L_020114e4;
                    case 0x020114f2u: goto L_020114f2;
                    case 0x020114f6u: goto L_020114f6;
                    case 0x02011506u: goto L_02011506;
                    case 0x02011520u: goto L_02011520;
                    case 0x0201154eu: goto L_0201154e;
                    case 0x02011550u: goto L_02011550;
                    case 0x02011576u: goto L_02011576;
                    case 0x0201157au: goto L_0201157a;
                    case 0x0201158eu: goto L_0201158e;
                    case 0x020115d0u: goto L_020115d0;
                    case 0x020115dcu: goto L_020115dc;
                    case 0x020115e2u: goto L_020115e2;
                    case 0x020115ecu: goto L_020115ec;
                    case 0x020115f0u: goto L_020115f0;
                    case 0x020115f2u: goto L_020115f2;
                    case 0x020115feu: goto L_020115fe;
                    case 0x0201160au: goto L_0201160a;
                    case 0x02011610u: goto L_02011610;
                    case 0x0201162cu: goto L_0201162c;
                    case 0x02011630u: goto L_02011630;
                    case 0x0201163eu: goto L_0201163e;
                    case 0x02011642u: goto L_02011642;
                    case 0x02011658u: goto L_02011658;
                    case 0x02011664u: goto L_02011664;
                    case 0x0201166cu: goto L_0201166c;
                    case 0x0201166eu: goto L_0201166e;
                }
                if ((newPC_2 & ~1u) - 0x020113eeu < 0x2c6u) throw JumpError("FUN_020113EC", 0x02011504u, newPC_2);
                uint realReturnAddress_2 = ctx.R14;
                IndirectJump(ctx, newPC_2);
                TailJump(ctx, realReturnAddress_2, fnExit);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((newPC_2 & 1u) << 5), 0xFF);
            return;
            L_02011506:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011500u, 13, true);
            // Builds the 16-byte record at sp+88: bytes 1, 1, 0, 0, 0, halfword 100 at +6, word 0
            // at +8 and word 1 at +12.
            ctx.R0 = (ctx.R13 + 88u);
            ctx.R1 = (uint)1;
            Write8(ctx.R0, (byte)ctx.R1);
            Write8((ctx.R0 + 1u), (byte)ctx.R1);
            // R4 supplies the zeros for bytes 2 to 4 and for the word at sp+96. It is still 0 from
            // the record setup at sp+44.
            Write8((ctx.R0 + 2u), (byte)ctx.R4);
            Write8((ctx.R0 + 3u), (byte)ctx.R4);
            Write8((ctx.R0 + 4u), (byte)ctx.R4);
            Write32((ctx.R13 + 96u), ctx.R4);
            Write32((ctx.R13 + 100u), ctx.R1);
            ctx.R0 = (uint)100;
            // This store uses R6 while it still holds sp+44 (sp+94 = record +6). It has to stay
            // ahead of R6 being reused for sp+128.
            Write16((ctx.R6 + 50u), (ushort)ctx.R0);
            // From here on, R6 is the base of the spilled value at sp+128 for the byte reversal.
            ctx.R6 = (ctx.R13 + 128u);
            ctx.R0 = (uint)7;
            L_02011520:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011520u, 8, true);
            // Loop head. Events are checked on every pass so a long loop cannot starve the
            // scheduler.
            NoteBlock(ctx, 0x02011520u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02011520u);
            // Reverses the eight bytes at sp+128 in place by swapping index i with 7 - i for i =
            // 0..3, so byte 0 ends up holding the sign and the top exponent bits. These bytes are
            // the spilled copy of R0:R1. The words at sp+24 and sp+28 keep their original order,
            // which is what FUN_02016CE0 is given later.
            ctx.R2 = (ctx.R0 - ctx.R4);
            // Both bytes are read before either is written, and R2 is taken from R4 before R4 is
            // incremented, so the second store still lands at 7 - i. Example: on the pass with R4
            // = 2, the bytes at indices 2 and 5 change places.
            ctx.R3 = Read8((ctx.R6 + ctx.R4));
            ctx.R1 = Read8((ctx.R6 + ctx.R2));
            Write8((ctx.R6 + ctx.R4), (byte)ctx.R1);
            ctx.R4 = (ctx.R4 + 1u);
            Write8((ctx.R6 + ctx.R2), (byte)ctx.R3);
            uint cv1_0 = ctx.R4, cv2 = (uint)4;
            uint cmp1 = cv1_0 - cv2;
            ctx.N = (int)cmp1 < 0; ctx.V = (int)((cv1_0 ^ cv2) & (cv1_0 ^ cmp1)) < 0;
            // A signed R4 < 4 repeats the pass, so exactly four swaps run (R4 = 0..3) and R4
            // leaves the loop as 4.
            if ((ctx.N != ctx.V)) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02011520u, true);
                goto L_02011520;
            }
            // Cost of leaving the reversal loop and fetching the exponent block.
            NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(0x02011520u, 8, true) + CPUTiming.FetchCycles(0x02011540u, 4, true));
            // The biased exponent is ((b0 << 25) | (b1 << 17)) >> 21, masked to 11 bits. The shift
            // by 25 drops b0's top bit, so the result is the low 7 bits of byte 0 followed by the
            // high 4 bits of byte 1. Example: 1.0 reverses to bytes 3F F0, and 0x3F << 4 | 0xF =
            // 1023.
            ctx.R0 = (ctx.R13 + 128u);
            ctx.R0 = Read8(ctx.R0);
            ctx.R1 = (uint)(ctx.R0 << 25);
            ctx.R0 = (ctx.R13 + 128u);
            ctx.R0 = (ctx.R0 + 1u);
            ctx.R0 = Read8(ctx.R0);
            ctx.R0 = (uint)(ctx.R0 << 17);
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R1 = ctx.R0 >> 21;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020116b0u);
            ctx.R0 = (uint)2047;
            uint _v33 = ctx.R1 & ctx.R0;
            ctx.Z = _v33 == 0;
            ctx.R1 = _v33;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201154eu, true);
                goto L_0201154e;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011540u, 3, true);
            // The unbiased exponent is biased - 1023, where 1023 comes from 2047 >> 1. For 1.0
            // that gives 0, and 8.0 (biased 1026) gives 3.
            ctx.R0 = ctx.R0 >> 1;
            // R6 now holds the signed exponent and keeps it until the exponent is passed to
            // FUN_02011034. Example: 0.5 has biased exponent 1022, so R6 becomes 0xFFFFFFFF, which
            // is -1.
            ctx.R6 = (ctx.R1 - ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02011550u, true);
            goto L_02011550;
            L_0201154e:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011540u, 1, true);
            // A zero biased exponent skips the subtraction and passes 0 to FUN_02011034.
            ctx.R6 = (uint)0;
            L_02011550:
            NTRModern.ARM9.Scheduler.Cycles += 3 + CPUTiming.FetchCycles(0x02011540u, 8, true) + CPUTiming.FetchCycles(0x02011560u, 5, true);
            // Copies the sp+88 record to sp-8 as two 8-byte pairs, then reloads its first 8 bytes
            // into R2:R3. FUN_02011034 gets the exponent in R0 and the end pointer from R5 in R1.
            ctx.R4 = ctx.R13;
            ctx.R4 = (ctx.R4 - 8u);
            ctx.R3 = (ctx.R13 + 88u);
            ctx.R2 = ctx.R4;
            uint oR3 = ctx.R3;
            uint addr_10_0 = oR3;
            ctx.R0 = Read32(addr_10_0);
            ctx.R1 = Read32(addr_10_0 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_10_0, 2, false);
            ctx.R3 = oR3 + 8u;
            uint oR2 = ctx.R2;
            uint addr_11_0 = oR2;
            Write32(addr_11_0, ctx.R0);
            Write32(addr_11_0 + 4, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_11_0, 2, true);
            ctx.R2 = oR2 + 8u;
            uint oR3_0 = ctx.R3;
            uint addr_12_0 = oR3_0;
            ctx.R0 = Read32(addr_12_0);
            ctx.R1 = Read32(addr_12_0 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_12_0, 2, false);
            ctx.R3 = oR3_0 + 8u;
            // The second pair lands at sp+0 to sp+7, the two words directly at the stack pointer
            // when FUN_02011034 is called. The first pair goes below SP and then into R2:R3.
            uint oR2_0 = ctx.R2;
            uint addr_13_0 = oR2_0;
            Write32(addr_13_0, ctx.R0);
            Write32(addr_13_0 + 4, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_13_0, 2, true);
            ctx.R2 = oR2_0 + 8u;
            ctx.R0 = ctx.R6;
            uint _v34_a = ctx.R5;
            uint _v34_b = 0u;
            uint _v34 = unchecked (_v34_a + _v34_b);
            ctx.N = (int)_v34 < 0; ctx.Z = _v34 == 0; ctx.C = _v34 < _v34_a; ctx.V = (int)((_v34_a ^ _v34) & (_v34_b ^ _v34)) < 0;
            // R1 is the end pointer from R5. Nothing has been written below it yet on this path.
            ctx.R1 = _v34;
            uint oR4 = ctx.R4;
            uint addr_14_0 = oR4;
            ctx.R2 = Read32(addr_14_0);
            ctx.R3 = Read32(addr_14_0 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_14_0, 2, false);
            // R4 returns to SP here. It is reused as the output cursor once the call returns.
            ctx.R4 = oR4 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02011034u, true);
            ctx.R14 = 0x0201156bu;
            PushActiveCall(0x0201156au);
            Funcs.FUN_02011034(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201156au)) return;
            L_0201156a:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011560u, 3, true);
            // FUN_02011034 returns in R0 the start of what it wrote. 'p' (conversion 'a') or 'P'
            // (any other value) goes in the unit just before it.
            ctx.R1 = Word((ctx.R13 + 12u));
            uint _v35 = unchecked (ctx.R1 - 97u);
            ctx.Z = _v35 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02011576u, true);
                goto L_02011576;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011560u, 3, true);
            // R4 becomes the output cursor. It always points at the lowest character stored so
            // far, and every later store lowers it by 2 first.
            ctx.R4 = (ctx.R0 - 2u);
            ctx.R0 = (uint)112;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201157au, true);
            goto L_0201157a;
            L_02011576:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011560u, 2, true);
            ctx.R4 = (ctx.R0 - 2u);
            ctx.R0 = (uint)80;
            L_0201157a:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011560u, 3, true) + CPUTiming.FetchCycles(0x02011580u, 4, true);
            Write16(ctx.R4, (ushort)ctx.R0);
            // The precision is reloaded because R0 was reused for the exponent letter.
            ctx.R0 = Word((ctx.R13 + 8u));
            // R5 is the bit index of the last bit of the lowest digit to print, counted from the
            // top of the reversed bytes. One sign bit and 11 exponent bits come first, so digit k
            // ends at bit 11 + 4k. Precision 3 gives 23, which is the nibble at bits 20..23.
            ctx.R5 = (uint)(ctx.R0 << 2);
            ctx.R5 = (ctx.R5 + 11u);
            ctx.R7 = ctx.R0;
            // A precision below 1 (signed) prints no fraction digits and goes straight to the
            // point check.
            uint cv1_1 = ctx.R0, cv2_0 = (uint)1;
            uint cmp2 = cv1_1 - cv2_0;
            ctx.N = (int)cmp2 < 0; ctx.V = (int)((cv1_1 ^ cv2_0) & (cv1_1 ^ cmp2)) < 0;
            if ((ctx.N != ctx.V)) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020115feu, true);
                goto L_020115fe;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011580u, 3, true);
            // The mask 7 is kept in R12 and at sp+32; it rounds bit indices down to byte
            // boundaries inside the loop.
            ctx.R0 = (uint)7;
            // R12 and the slot at sp+32 both keep 7. R12 masks the copy of R5 into R6, and the
            // slot is reloaded into R1 to mask R5 - 4.
            ctx.R12 = ctx.R0;
            Write32((ctx.R13 + 32u), ctx.R0);
            L_0201158e:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011580u, 2, true);
            NoteBlock(ctx, 0x0201158eu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x0201158eu);
            // Bit indices of 64 and above lie outside the eight bytes, so those positions print
            // '0' without reading memory. With precision 14 the first pass starts at 67 and pads
            // exactly one zero.
            uint cv1_2 = ctx.R5, cv2_1 = (uint)64;
            // The compare is signed. With precision 13 the first index is 63, the last bit of byte
            // 7, so no padding occurs. A precision p above 13 pads p - 13 zeros before real
            // nibbles begin.
            uint _v36 = unchecked (cv1_2 - cv2_1);
            ctx.N = (int)_v36 < 0; ctx.V = (int)((cv1_2 ^ cv2_1) & (cv1_2 ^ _v36)) < 0;
            if ((ctx.N == ctx.V)) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020115f0u, true);
                goto L_020115f0;
            }
            // Cost of the in-range path through the nibble extraction.
            NTRModern.ARM9.Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02011580u, 7, true) + CPUTiming.FetchCycles(0x020115a0u, 16, true));
            // The byte index is R5 / 8 and the right shift is 7 - (R5 % 8); together they bring
            // the nibble ending at bit R5 into the low four bits. Example: R5 = 15 reads byte 1
            // with shift 0, so the digit is that byte's low nibble.
            ctx.R0 = (uint)(((int)ctx.R5) >> 3);
            ctx.R1 = (ctx.R13 + 128u);
            ctx.R1 = (ctx.R1 + ctx.R0);
            // sp+40 keeps the address of the byte holding the nibble, so the byte before it can be
            // read at that address - 1.
            Write32((ctx.R13 + 40u), ctx.R1);
            ctx.R1 = (uint)7;
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 & ctx.R1;
            // Example: R5 = 19 gives byte 2 with shift 7 - 3 = 4, which is that byte's high
            // nibble. R5 = 23 gives byte 2 with shift 0, which is its low nibble.
            ctx.R2 = (ctx.R1 - ctx.R2);
            ctx.R1 = (ctx.R13 + 128u);
            ctx.R0 = Read8((ctx.R1 + ctx.R0));
            uint _v37_a = ctx.R5;
            uint _v37_b = 0u;
            uint _v37 = unchecked (_v37_a + _v37_b);
            // R6 takes a copy of R5 for the byte-boundary comparison. The carry set here is not
            // read.
            ctx.C = _v37 < _v37_a; ctx.R6 = _v37;
            ctx.R1 = Word((ctx.R13 + 32u));
            // The byte is zero-extended, so ASR shifts in zeros. The following pair of shifts
            // keeps the low 8 bits.
            ctx.R0 = ASR(ctx.R0, ctx.R2 & 255u);
            ctx.R0 = (uint)(ctx.R0 << 24);
            ctx.R3 = ctx.R0 >> 24;
            // R6 is R5 rounded down to a multiple of 8, and the word at sp+36 is R5 - 4 rounded
            // the same way. When the two differ, the byte before is shifted left 8 and right by
            // the same count and ORed in. Only the low 4 bits survive the mask that follows.
            ctx.R0 = ctx.R12;
            ctx.R6 = ctx.R6 & ~ctx.R0;
            ctx.R0 = (ctx.R5 - 4u);
            Write32((ctx.R13 + 36u), ctx.R0);
            ctx.R0 = ctx.R0 & ~ctx.R1;
            Write32((ctx.R13 + 36u), ctx.R0);
            // With the offset of 11, R5 mod 8 is always 3 or 7. At 7 both roundings agree and the
            // merge is skipped. At 3, R5 - 4 falls into the previous byte and the merge runs.
            // Example: R5 = 19 rounds to 16, while 15 rounds to 8.
            uint cmp3 = ctx.R6 - ctx.R0;
            ctx.Z = cmp3 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020115d0u, true);
                goto L_020115d0;
            }
            NTRModern.ARM9.Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020115c0u, 8, true));
            ctx.R0 = Word((ctx.R13 + 40u));
            ctx.R0 = (ctx.R0 - 1u);
            ctx.R0 = Read8(ctx.R0);
            uint _v38 = ctx.R0 << 8;
            ctx.C = (ctx.R0 & 0x01000000u) != 0;
            ctx.R0 = _v38;
            ctx.R0 = ASR(ctx.R0, ctx.R2 & 255u);
            ctx.R0 = (uint)(ctx.R0 << 24);
            ctx.R0 = ctx.R0 >> 24;
            ctx.R3 = ctx.R3 | ctx.R0;
            L_020115d0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020115c0u, 5, true);
            // Keeps the low nibble. Values 0..9 add 48 to give '0'..'9'.
            ctx.R0 = (uint)15;
            ctx.R1 = ctx.R3;
            ctx.R1 = ctx.R1 & ctx.R0;
            uint oR1 = ctx.R1;
            uint cv2_2 = (uint)10;
            // An unsigned nibble of 10 or more takes the letter path. Values 0..9 fall through.
            ctx.C = oR1 >= cv2_2;
            if ((ctx.C == true)) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020115e2u, true);
                goto L_020115e2;
            }
            NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(0x020115c0u, 1, true));
            // Example: nibble 7 becomes 55, which is '7'.
            ctx.R1 = (ctx.R1 + 48u);
            L_020115dc:
            NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(0x020115c0u, 2, true) + CPUTiming.FetchCycles(0x020115e0u, 1, true));
            // The letter paths jump back to this join, so it runs the same NoteBlock and event
            // check as a block start.
            NoteBlock(ctx, 0x020115dcu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020115dcu);
            // Trims the character to 8 bits before the 16-bit store.
            ctx.R0 = (uint)(ctx.R1 << 24);
            ctx.R3 = ctx.R0 >> 24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020115f2u, true);
            goto L_020115f2;
            L_020115e2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020115e0u, 3, true);
            // Values 10..15 add 87 when the conversion halfword at sp+12 is 'a' (10 + 87 = 97,
            // 'a'), and 55 for any other value (10 + 55 = 65, 'A').
            ctx.R0 = Word((ctx.R13 + 12u));
            uint _v39 = unchecked (ctx.R0 - 97u);
            ctx.Z = _v39 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020115ecu, true);
                goto L_020115ec;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020115e0u, 2, true);
            // Example: nibble 12 becomes 99 ('c') here, or 67 ('C') on the path below.
            ctx.R1 = (ctx.R1 + 87u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020115dcu, true);
            goto L_020115dc;
            L_020115ec:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020115e0u, 2, true);
            ctx.R1 = (ctx.R1 + 55u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020115dcu, true);
            goto L_020115dc;
            L_020115f0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020115e0u, 1, true);
            ctx.R3 = (uint)48;
            L_020115f2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020115e0u, 6, true);
            // Output grows downward. Each character is a 16-bit unit stored two bytes below the
            // previous one, so fraction digits come out last to first. R7 counts the digits left
            // and R5 steps to the next nibble toward the top.
            ctx.R4 = (ctx.R4 - 2u);
            ctx.R7 = (ctx.R7 - 1u);
            ctx.R5 = (ctx.R5 - 4u);
            Write16(ctx.R4, (ushort)ctx.R3);
            uint cv1_4 = ctx.R7, cv2_3 = (uint)1;
            uint cmp4 = cv1_4 - cv2_3;
            ctx.N = (int)cmp4 < 0; ctx.V = (int)((cv1_4 ^ cv2_3) & (cv1_4 ^ cmp4)) < 0;
            // A signed R7 >= 1 loops again. After the last digit R7 is 0, and R5 has stepped from
            // 15 down to 11.
            if ((ctx.N == ctx.V)) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201158eu, true);
                goto L_0201158e;
            }
            L_020115fe:
            NTRModern.ARM9.Scheduler.Cycles += (CPUTiming.FetchCycles(0x020115e0u, 1, true) + CPUTiming.FetchCycles(0x02011600u, 2, true));
            // The '.' is left out only when the precision is 0 and the word at sp+16 (bits 24..31
            // of the entry R3) is also 0.
            ctx.R0 = Word((ctx.R13 + 8u));
            uint oR0 = ctx.R0;
            ctx.Z = oR0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201160au, true);
                goto L_0201160a;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011600u, 3, true);
            // This point is reached only with precision 0. A zero word skips the point and goes
            // straight to the leading digit.
            ctx.R0 = Word((ctx.R13 + 16u));
            uint oR0_0 = ctx.R0;
            uint cv1_6 = oR0_0, cv2_4 = (uint)0;
            uint cmp5 = cv1_6 - cv2_4;
            ctx.N = (int)cmp5 < 0; ctx.Z = cmp5 == 0; ctx.C = cv1_6 >= cv2_4; ctx.V = (int)((cv1_6 ^ cv2_4) & (cv1_6 ^ cmp5)) < 0;
            if ((ctx.Z)) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02011610u, true);
                goto L_02011610;
            }
            L_0201160a:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011600u, 3, true);
            // The point goes one unit below the highest fraction digit, or directly below 'p' when
            // no fraction digits were written.
            uint _v40_a = ctx.R4;
            uint _v40_b = 2u;
            uint _v40 = unchecked (_v40_a - _v40_b);
            ctx.C = _v40_a >= _v40_b; ctx.V = (int)((_v40_a ^ _v40_b) & (_v40_a ^ _v40)) < 0;
            ctx.R4 = _v40;
            uint _v41 = (uint)46;
            ctx.N = (int)_v41 < 0; ctx.Z = _v41 == 0;
            ctx.R0 = _v41;
            Write16(ctx.R4, (ushort)ctx.R0);
            L_02011610:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011600u, 4, true);
            ctx.R0 = Word((ctx.R13 + 24u));
            ctx.R1 = Word((ctx.R13 + 28u));
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02016ce0u, true);
            ctx.R14 = 0x02011619u;
            PushActiveCall(0x02011618u);
            Funcs.FUN_02016CE0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02011618u)) return;
            L_02011618:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011600u, 4, true) + CPUTiming.FetchCycles(0x02011620u, 2, true);
            ctx.R2 = ctx.R0;
            uint _v42_a = ctx.R1;
            uint _v42_b = 0u;
            uint _v42 = unchecked (_v42_a + _v42_b);
            ctx.C = _v42 < _v42_a; ctx.V = (int)((_v42_a ^ _v42) & (_v42_b ^ _v42)) < 0;
            ctx.R3 = _v42;
            // FUN_02018098 gets the FUN_02016CE0 result in R2:R3 and a zero pair in R0:R1.
            ctx.R0 = (uint)0;
            uint _v43 = (uint)0;
            ctx.N = (int)_v43 < 0; ctx.Z = _v43 == 0;
            ctx.R1 = _v43;
            // This call's jump cost is computed with false as the second argument, where the other
            // calls in this method pass true.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018098u, false);
            ctx.R14 = 0x02011625u;
            PushActiveCall(0x02011624u);
            Funcs.FUN_02018098(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02011624u)) return;
            L_02011624:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011620u, 1, true);
            // The leading digit comes from the Z flag left by FUN_02018098: set gives '0', clear
            // gives '1'. Nothing may touch ctx.Z between that call and this test, and that
            // includes the resume path through the label.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201162cu, true);
                goto L_0201162c;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011620u, 3, true);
            // The '1' and '0' paths both lower R4 first and share the store at the next label.
            ctx.R4 = (ctx.R4 - 2u);
            ctx.R0 = (uint)49;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02011630u, true);
            goto L_02011630;
            L_0201162c:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011620u, 2, true);
            ctx.R4 = (ctx.R4 - 2u);
            ctx.R0 = (uint)48;
            L_02011630:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011620u, 4, true);
            // The leading digit lands one unit below the point, or below the highest fraction
            // digit or 'p' when the point was left out.
            Write16(ctx.R4, (ushort)ctx.R0);
            // Writes 'x' when the conversion halfword is 'a' and 'X' for any other value. The next
            // store puts '0' in front to complete the prefix.
            ctx.R0 = Word((ctx.R13 + 12u));
            uint _v44 = unchecked (ctx.R0 - 97u);
            ctx.Z = _v44 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201163eu, true);
                goto L_0201163e;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011620u, 3, true);
            ctx.R4 = (ctx.R4 - 2u);
            ctx.R0 = (uint)120;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02011642u, true);
            goto L_02011642;
            L_0201163e:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011620u, 1, true) + CPUTiming.FetchCycles(0x02011640u, 1, true);
            ctx.R4 = (ctx.R4 - 2u);
            ctx.R0 = (uint)88;
            L_02011642:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011640u, 8, true);
            Write16(ctx.R4, (ushort)ctx.R0);
            // '0' is stored below the 'x' or 'X', so reading upward the prefix comes out as 0x or
            // 0X, followed by the leading digit.
            ctx.R4 = (ctx.R4 - 2u);
            ctx.R0 = (uint)48;
            Write16(ctx.R4, (ushort)ctx.R0);
            // The sign goes in front of everything. The sign byte at sp+48, filled by
            // FUN_02012B74, gives '-' when it is nonzero. Otherwise the word at sp+20 (bits 8..15
            // of the entry R3) gives '+' for 1, ' ' for 2, and no character for any other value.
            ctx.R0 = (ctx.R13 + 44u);
            // R0 is rebuilt from sp+44 because R6 no longer points at the record.
            ctx.R0 = Read8((ctx.R0 + 4u));
            uint _v45 = ctx.R0;
            ctx.Z = _v45 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02011658u, true);
                goto L_02011658;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011640u, 3, true);
            ctx.R4 = (ctx.R4 - 2u);
            ctx.R0 = (uint)45;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201166cu, true);
            goto L_0201166c;
            L_02011658:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011640u, 3, true);
            ctx.R0 = Word((ctx.R13 + 20u));
            uint _v46 = unchecked (ctx.R0 - 1u);
            ctx.Z = _v46 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02011664u, true);
                goto L_02011664;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011640u, 1, true) + CPUTiming.FetchCycles(0x02011660u, 2, true);
            ctx.R4 = (ctx.R4 - 2u);
            ctx.R0 = (uint)43;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201166cu, true);
            goto L_0201166c;
            L_02011664:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011660u, 2, true);
            // R0 still holds the sp+20 word, so this is a second equality test on the same value.
            uint _v47 = unchecked (ctx.R0 - 2u);
            ctx.Z = _v47 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201166eu, true);
                goto L_0201166e;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011660u, 2, true);
            ctx.R4 = (ctx.R4 - 2u);
            ctx.R0 = (uint)32;
            L_0201166c:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02011660u, 1, true);
            // This store is shared by '-', '+' and ' '. The no-sign case jumps past it, leaving R4
            // at the '0' of the prefix.
            Write16(ctx.R4, (ushort)ctx.R0);
            L_0201166e:
            NTRModern.ARM9.Scheduler.Cycles += (2 + CPUTiming.FetchCycles(0x02011660u, 6, true));
            // Returns in R0 the address of the first 16-bit character. The text runs from there up
            // to the end pointer that arrived in R2.
            uint _v48_a = ctx.R4;
            uint _v48_b = 0u;
            uint _v48 = unchecked (_v48_a + _v48_b);
            ctx.N = (int)_v48 < 0; ctx.Z = _v48 == 0; ctx.C = _v48 < _v48_a; ctx.V = (int)((_v48_a ^ _v48) & (_v48_b ^ _v48)) < 0;
            ctx.R0 = _v48;
            // The frame is dropped only after R0 has taken the cursor, because the add does not
            // touch R0.
            ctx.R13 = (ctx.R13 + 104u);
            uint oR13_27 = ctx.R13;
            uint addr_15_8 = oR13_27;
            ctx.R3 = Read32(addr_15_8);
            ctx.R4 = Read32(addr_15_8 + 4);
            ctx.R5 = Read32(addr_15_8 + 8);
            ctx.R6 = Read32(addr_15_8 + 12);
            ctx.R7 = Read32(addr_15_8 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_15_8, 5, false);
            ctx.R13 = oR13_27 + 20u;
            uint oR13_28 = ctx.R13;
            uint addr_16_4 = oR13_28;
            ctx.R3 = Read32(addr_16_4);
            ctx.R13 = oR13_28 + 4u;
            ctx.R13 = ctx.R13 + 16u;
            uint newPC_3 = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(newPC_3, (newPC_3 & 1) != 0);
            // This final exit uses the same address dispatch as every other exit in the method,
            // with its own JumpError address.
            if ((newPC_3 & ~1u) != fnExit) {
                switch (newPC_3 & ~1u) {
                    case 0x0201142au: goto L_0201142a;
                    case 0x02011450u: goto L_02011450;
                    case 0x02011466u: goto L_02011466;
                    case 0x0201146cu: goto L_0201146c;
                    case 0x0201147au: goto L_0201147a;
                    case 0x0201147eu: goto L_0201147e;
                    case 0x0201148eu: goto L_0201148e;
                    case 0x020114a2u: goto L_020114a2;
                    case 0x020114a8u: goto L_020114a8;
                    case 0x020114b6u: goto L_020114b6;
                    case 0x020114bau: goto L_020114ba;
                    case 0x020114cau: goto L_020114ca;
                    case 0x020114deu: goto L_020114de;
                    case 0x020114e4u: goto L_020114e4;
                    case 0x020114f2u: goto L_020114f2;
                    case 0x020114f6u: goto L_020114f6;
                    case 0x02011506u: goto L_02011506;
                    case 0x02011520u: goto L_02011520;
                    case 0x0201154eu: goto L_0201154e;
                    case 0x02011550u: goto L_02011550;
                    case 0x02011576u: goto L_02011576;
                    case 0x0201157au: goto L_0201157a;
                    case 0x0201158eu: goto L_0201158e;
                    case 0x020115d0u: goto L_020115d0;
                    case 0x020115dcu: goto L_020115dc;
                    case 0x020115e2u: goto L_020115e2;
                    case 0x020115ecu: goto L_020115ec;
                    case 0x020115f0u: goto L_020115f0;
                    case 0x020115f2u: goto L_020115f2;
                    case 0x020115feu: goto L_020115fe;
                    case 0x0201160au: goto L_0201160a;
                    case 0x02011610u: goto L_02011610;
                    case 0x0201162cu: goto L_0201162c;
                    case 0x02011630u: goto L_02011630;
                    case 0x0201163eu: goto L_0201163e;
                    case 0x02011642u: goto L_02011642;
                    case 0x02011658u: goto L_02011658;
                    case 0x02011664u: goto L_02011664;
                    case 0x0201166cu: goto L_0201166c;
                    case 0x0201166eu: goto L_0201166e;
                }
                if ((newPC_3 & ~1u) - 0x020113eeu < 0x2c6u) throw JumpError("FUN_020113EC", 0x02011678u, newPC_3);
                uint realReturnAddress_3 = ctx.R14;
                IndirectJump(ctx, newPC_3);
                TailJump(ctx, realReturnAddress_3, fnExit);
            }
            // The last exit falls off the end of the method after the CPSR update, while the other
            // exits use an explicit return.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((newPC_3 & 1u) << 5), 0xFF);
        }
    }
}
