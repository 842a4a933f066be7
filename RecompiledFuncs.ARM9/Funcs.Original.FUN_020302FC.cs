/*
 * Runs one ARM9 Thumb routine on the guest registers in a RecompContext, updating an object passed
 * in R0 from the five word entries at its offsets 16 to 32 and from tables reached through its
 * words at offsets 4 and 8. It clamps an index argument and stores it. It then takes one of two
 * passes, chosen by a halfword at offset 414 of the object at offset 4. One is a plain scan that
 * keeps the smallest FUN_02030504 result minus 4096 at offset 56. The other is a per-slot pass
 * that calls several helpers, walks bit masks and records a slot mask at offset 38. Afterwards it
 * orders the words at offsets 52 and 56, calls FUN_02030140 and rebuilds flag bits in the halfword
 * at offset 36 from two caller stack arguments. Cycle costs are charged as it goes, and each
 * call's return point is a label that a pending resume can enter.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.Shifter;
namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 = object pointer, R1 = index, R2 and R3 = values kept in the stack frame,
        /// plus two more words at the caller's stack top. It returns through the link register
        /// value it saved, restoring R4 to R7 and SP.
        /// </summary>
        public static void FUN_020302FC(RecompContext ctx)
        {
            NoteEntry(33751804 /* 0x020302fc */);
            // The entry link register without its Thumb bit; the exit compares the popped return
            // target against it to tell a plain return from a jump elsewhere.
            uint addr = ctx.R14 & ~1U;
            // When a saved run is being resumed, the matching TakePendingResume jumps straight to
            // that label and skips the prologue. The code after each label reads its locals
            // SP-relative, so the frame built by the earlier run must still be on the guest stack.
            if (HasPendingResume)
            {
                if (TakePendingResume(33751822 /* 0x0203030e */)) goto L_LAB_0203030e;
                if (TakePendingResume(33751830 /* 0x02030316 */)) goto L_LAB_02030316;
                if (TakePendingResume(33751896 /* 0x02030358 */)) goto L_LAB_02030358;
                if (TakePendingResume(33751906 /* 0x02030362 */)) goto L_LAB_02030362;
                if (TakePendingResume(33751916 /* 0x0203036c */)) goto L_LAB_0203036c;
                if (TakePendingResume(33751924 /* 0x02030374 */)) goto L_LAB_02030374;
                if (TakePendingResume(33751926 /* 0x02030376 */)) goto L_LAB_02030376;
                if (TakePendingResume(33751950 /* 0x0203038e */)) goto L_LAB_0203038e;
                if (TakePendingResume(33751982 /* 0x020303ae */)) goto L_LAB_020303ae;
                if (TakePendingResume(33751998 /* 0x020303be */)) goto L_LAB_020303be;
                if (TakePendingResume(33752030 /* 0x020303de */)) goto L_LAB_020303de;
                if (TakePendingResume(33752032 /* 0x020303e0 */)) goto L_LAB_020303e0;
                if (TakePendingResume(33752042 /* 0x020303ea */)) goto L_LAB_020303ea;
                if (TakePendingResume(33752046 /* 0x020303ee */)) goto L_LAB_020303ee;
                if (TakePendingResume(33752078 /* 0x0203040e */)) goto L_LAB_0203040e;
                if (TakePendingResume(33752080 /* 0x02030410 */)) goto L_LAB_02030410;
                if (TakePendingResume(33752088 /* 0x02030418 */)) goto L_LAB_02030418;
                if (TakePendingResume(33752108 /* 0x0203042c */)) goto L_LAB_0203042c;
                if (TakePendingResume(33752110 /* 0x0203042e */)) goto L_LAB_0203042e;
                if (TakePendingResume(33752116 /* 0x02030434 */)) goto L_LAB_02030434;
                if (TakePendingResume(33752126 /* 0x0203043e */)) goto L_LAB_0203043e;
                if (TakePendingResume(33752134 /* 0x02030446 */)) goto L_LAB_02030446;
                if (TakePendingResume(33752148 /* 0x02030454 */)) goto L_LAB_02030454;
                if (TakePendingResume(33752156 /* 0x0203045c */)) goto L_LAB_0203045c;
                if (TakePendingResume(33752178 /* 0x02030472 */)) goto L_LAB_02030472;
                if (TakePendingResume(33752186 /* 0x0203047a */)) goto L_LAB_0203047a;
                if (TakePendingResume(33752200 /* 0x02030488 */)) goto L_LAB_02030488;
                if (TakePendingResume(33752228 /* 0x020304a4 */)) goto L_LAB_020304a4;
                if (TakePendingResume(33752288 /* 0x020304e0 */)) goto L_LAB_020304e0;
                if (TakePendingResume(33752296 /* 0x020304e8 */)) goto L_LAB_020304e8;
            }
            // Charges the entry block's fetch cost first, so a due event is handled before this
            // call touches guest memory.
            Cycles += FetchCycles(33751776 /* 0x020302e0 */, 2, true) + FetchCycles(33751808 /* 0x02030300 */, 6, true);
            NoteBlock(ctx, 33751804 /* 0x020302fc */);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 33751804 /* 0x020302fc */);
            // First push: R0 to R3 go just below SP. After the later pushes, the caller's R2 sits
            // at local offset 56 and the caller's own stack arguments sit at offsets 64 and 68.
            uint sp = ctx.R13;
            uint sp2 = sp - 16;
            Write32(sp2, ctx.R0);
            Write32(sp2 + 4, ctx.R1);
            Write32(sp2 + 8, ctx.R2);
            Write32(sp2 + 12, ctx.R3);
            // The four stores are sequential, so SequentialSaving takes back part of the cost
            // already counted for them.
            Cycles -= SequentialSaving(sp2, 4, true);
            ctx.R13 = sp - 16;
            uint sp3 = ctx.R13;
            // Second push saves R3 to R7 and LR as 24 bytes; the saved LR is the target the
            // epilogue jumps to.
            uint sp4 = sp3 - 24;
            Write32(sp4, ctx.R3);
            Write32(sp4 + 4, ctx.R4);
            Write32(sp4 + 8, ctx.R5);
            Write32(sp4 + 12, ctx.R6);
            Write32(sp4 + 16, ctx.R7);
            Write32(sp4 + 20, ctx.R14);
            Cycles -= SequentialSaving(sp4, 6, true);
            ctx.R13 = sp3 - 24;
            // Reserves 24 bytes of locals: [SP] = caller R3 (possibly negated later), [SP+4] =
            // address of the current slot in the object, [SP+8] and [SP+12] = words read from the
            // object at offset 4, [SP+16] = that object plus 164, [SP+20] = record pointer.
            ctx.R13 = ctx.R13 - 24;
            ctx.R5 = ctx.R0;
            ctx.R0 = Word(ctx.R5 + 8);
            Write32(ctx.R13, ctx.R3);
            uint lhs1 = ctx.R0;
            uint rhs1 = 0;
            uint res1 = lhs1 - rhs1;
            ctx.N = (int)res1 < 0;
            ctx.Z = res1 == 0;
            ctx.C = lhs1 >= rhs1;
            ctx.V = (int)((lhs1 ^ rhs1) & (lhs1 ^ res1)) < 0;
            // A zero word at object+8 sends control straight to the epilogue, so none of the
            // object's fields change on that path.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33751822 /* 0x0203030e */, true);
            }
            else
            {
                Cycles += FetchCycles(33751808 /* 0x02030300 */, 1, true);
                Cycles += JumpCycles(33752296 /* 0x020304e8 */, true);
                goto L_LAB_020304e8;
            }
        L_LAB_0203030e:
            Cycles += FetchCycles(33751808 /* 0x02030300 */, 3, true);
            // R0 becomes the first word of the table at object+8, which serves as the upper bound
            // for the index in R1.
            ctx.R0 = Word(ctx.R0);
            uint lhs2 = ctx.R1;
            uint rhs2 = ctx.R0;
            // The compare is unsigned, so an index at or above the bound is replaced by 0, as is a
            // negative one read as a large unsigned value. Example: with bound 3, R1 = 5 becomes
            // 0, while R1 = 2 stays 2.
            ctx.C = lhs2 >= rhs2;
            if (!ctx.C)
            {
                Cycles += JumpCycles(33751830 /* 0x02030316 */, true);
            }
            else
            {
                Cycles += FetchCycles(33751808 /* 0x02030300 */, 1, true);
                ctx.R1 = 0;
            }
        L_LAB_02030316:
            Cycles += FetchCycles(33751808 /* 0x02030300 */, 5, true) + FetchCycles(33751840 /* 0x02030320 */, 16, true) + FetchCycles(33751872 /* 0x02030340 */, 10, true);
            ctx.R0 = Word(ctx.R5 + 8);
            // Stores the clamped index as a halfword at offset 40, then reads it back
            // sign-extended to pick a record.
            Write16(ctx.R5 + 40, (ushort)ctx.R1);
            ctx.R2 = ctx.R0 + 4;
            ctx.R0 = 40;
            ctx.R1 = SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R0 = 20;
            ctx.R7 = 0;
            // Records are 20 bytes and start 4 bytes into the table. Index 2 gives table + 4 + 40
            // = table + 44. The pointer is saved at [SP+20] for the per-slot pass.
            uint product = ctx.R1 * ctx.R0;
            ctx.R0 = product;
            ctx.R0 = ctx.R2 + ctx.R0;
            Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = Word(ctx.R5 + 4);
            ctx.R1 = ctx.R0;
            // This store to [SP+16] is overwritten two lines later by the address object+164.
            Write32(ctx.R13 + 16, ctx.R1);
            ctx.R1 = ctx.R1 + 164;
            Write32(ctx.R13 + 16, ctx.R1);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 160;
            ctx.R1 = Word(ctx.R1);
            Write32(ctx.R13 + 12, ctx.R1);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 148;
            ctx.R1 = Word(ctx.R1);
            Write32(ctx.R13 + 8, ctx.R1);
            // [SP+56] is the caller's R2 from the first push; it is copied to object offset 52.
            ctx.R1 = Word(ctx.R13 + 56);
            Write32(ctx.R5 + 52, ctx.R1);
            Cycles += ReadWordCycles(33752308 /* 0x020304f4 */);
            // 0x7fffffff is the largest signed int, so the first smaller candidate in either pass
            // replaces it. If no candidate is smaller, offset 56 keeps this value.
            ctx.R1 = 0x7fffffff;
            Write32(ctx.R5 + 56, ctx.R1);
            Cycles += ReadWordCycles(33752312 /* 0x020304f8 */);
            ctx.R1 = 414;
            // The halfword at offset 414 of the object at offset 4 chooses the pass: exactly 1
            // takes the scan below, and any other value takes the per-slot pass at 0x02030374.
            ctx.R0 = Halfword(ctx.R0 + ctx.R1);
            uint res3 = ctx.R0 - 1;
            ctx.Z = res3 == 0;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33751924 /* 0x02030374 */, true);
                goto L_LAB_02030374;
            }
            Cycles += FetchCycles(33751872 /* 0x02030340 */, 2, true);
            // R4 = 1 << 12 = 4096, the amount subtracted from each FUN_02030504 result.
            ctx.R4 = 1;
            ctx.R4 = ctx.R4 << 12;
        // Loop head of the scan, with R7 = 0 to 4. The event check here lets scheduled events run
        // between iterations.
        L_LAB_02030358:
            Cycles += FetchCycles(33751872 /* 0x02030340 */, 4, true) + FetchCycles(33751904 /* 0x02030360 */, 1, true);
            NoteBlock(ctx, 33751896 /* 0x02030358 */);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 33751896 /* 0x02030358 */);
            // R7 * 4 + 16 selects the entry word; for example, R7 = 3 reads object+28.
            ctx.R0 = ctx.R7 << 2;
            uint lhs4 = ctx.R5;
            uint rhs4 = ctx.R0;
            uint sum4 = lhs4 + rhs4;
            ctx.N = (int)sum4 < 0;
            ctx.Z = sum4 == 0;
            ctx.C = sum4 < lhs4;
            ctx.V = (int)((lhs4 ^ sum4) & (rhs4 ^ sum4)) < 0;
            ctx.R0 = sum4;
            ctx.R0 = Word(ctx.R0 + 16);
            Cycles += JumpCycles(33752324 /* 0x02030504 */, true);
            // The link register gets the return label's address with the low (Thumb) bit set. If
            // the callee leaves the runtime unwinding and TryResumeAt does not accept this
            // address, the routine returns at once without running its epilogue.
            ctx.R14 = 33751907 /* 0x02030363 */;
            PushActiveCall(33751906 /* 0x02030362 */);
            Funcs.FUN_02030504(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33751906 /* 0x02030362 */))
                return;
        L_LAB_02030362:
            Cycles += FetchCycles(33751904 /* 0x02030360 */, 4, true);
            // Signed compare: the candidate result − 4096 is stored only if it is strictly below
            // the current minimum. Example: results 5000 and 4200 give 904 and then 104, so offset
            // 56 ends at 104.
            ctx.R1 = ctx.R0 - ctx.R4;
            ctx.R0 = Word(ctx.R5 + 56);
            uint lhs5 = ctx.R1;
            uint rhs5 = ctx.R0;
            uint res5 = lhs5 - rhs5;
            ctx.N = (int)res5 < 0;
            ctx.V = (int)((lhs5 ^ rhs5) & (lhs5 ^ res5)) < 0;
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(33751916 /* 0x0203036c */, true);
            }
            else
            {
                Cycles += FetchCycles(33751904 /* 0x02030360 */, 1, true);
                Write32(ctx.R5 + 56, ctx.R1);
            }
        L_LAB_0203036c:
            Cycles += FetchCycles(33751904 /* 0x02030360 */, 3, true);
            ctx.R7 = ctx.R7 + 1;
            uint lhs6 = ctx.R7;
            uint rhs6 = 5;
            // The unsigned bound stops the scan after five entries. It then jumps past the write
            // to offset 38, so this pass leaves the slot mask from any earlier run unchanged.
            ctx.C = lhs6 >= rhs6;
            if (!ctx.C)
            {
                Cycles += JumpCycles(33751896 /* 0x02030358 */, true);
                goto L_LAB_02030358;
            }
            Cycles += FetchCycles(33751904 /* 0x02030360 */, 1, true);
            Cycles += JumpCycles(33752156 /* 0x0203045c */, true);
            goto L_LAB_0203045c;
        L_LAB_02030374:
            Cycles += FetchCycles(33751904 /* 0x02030360 */, 1, true);
            // R4 = R7 + 0 with R7 already cleared, so R4 indexes the slots from 0 and R7 starts as
            // an empty mask.
            uint lhs7 = ctx.R7;
            uint rhs7 = 0;
            uint sum7 = lhs7 + rhs7;
            ctx.C = sum7 < lhs7;
            ctx.R4 = sum7;
        L_LAB_02030376:
            Cycles += 1 + FetchCycles(33751904 /* 0x02030360 */, 5, true) + FetchCycles(33751936 /* 0x02030380 */, 1, true);
            NoteBlock(ctx, 33751926 /* 0x02030376 */);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 33751926 /* 0x02030376 */);
            ctx.R0 = 38;
            ctx.R6 = 1;
            ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
            // R6 = 1 << R4. Bit R4 of the halfword at 38 (the mask left by an earlier run) decides
            // whether FUN_0201C300 is called with [SP+16] and the slot's entry. Example: mask
            // 0b00101 with R4 = 2 makes the call.
            ctx.R6 = LSL(ctx.R6, ctx.R4 & 255);
            uint res8 = ctx.R0 & ctx.R6;
            ctx.Z = res8 == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33751950 /* 0x0203038e */, true);
            }
            else
            {
                Cycles += FetchCycles(33751936 /* 0x02030380 */, 6, true);
                ctx.R1 = ctx.R4 << 2;
                uint lhs9 = ctx.R5;
                uint rhs9 = ctx.R1;
                uint sum9 = lhs9 + rhs9;
                ctx.N = (int)sum9 < 0;
                ctx.Z = sum9 == 0;
                ctx.C = sum9 < lhs9;
                ctx.V = (int)((lhs9 ^ sum9) & (rhs9 ^ sum9)) < 0;
                ctx.R1 = sum9;
                ctx.R0 = Word(ctx.R13 + 16);
                ctx.R1 = Word(ctx.R1 + 16);
                Cycles += JumpCycles(33669888 /* 0x0201c300 */, true);
                ctx.R14 = 33751951 /* 0x0203038f */;
                PushActiveCall(33751950 /* 0x0203038e */);
                Funcs.FUN_0201C300(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33751950 /* 0x0203038e */))
                    return;
            }
        L_LAB_0203038e:
            Cycles += FetchCycles(33751936 /* 0x02030380 */, 5, true);
            ctx.R1 = Word(ctx.R13 + 20);
            ctx.R0 = ctx.R4 << 2;
            // Reads the R4-th word of the selected record. If it is zero, the slot is skipped
            // entirely: no helper calls, no minimum update, and no bit added to R7.
            ctx.R1 = Word(ctx.R1 + ctx.R0);
            uint slot = ctx.R1;
            ctx.Z = slot == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33752148 /* 0x02030454 */, true);
                goto L_LAB_02030454;
            }
            Cycles += FetchCycles(33751936 /* 0x02030380 */, 4, true) + FetchCycles(33751968 /* 0x020303a0 */, 7, true);
            // Sign-extending the low 16 bits leaves 1 << R4 unchanged for R4 up to 4. ORing it
            // into R7 marks the slot as used; for example, slots 0 and 3 give R7 = 0b01001 = 9.
            ctx.R2 = ctx.R6 << 16;
            ctx.R3 = Word(ctx.R13 + 8);
            ctx.R2 = (uint)((int)ctx.R2 >> 16);
            uint lhs10 = ctx.R5;
            uint rhs10 = ctx.R0;
            uint sum10 = lhs10 + rhs10;
            ctx.C = sum10 < lhs10;
            ctx.V = (int)((lhs10 ^ sum10) & (rhs10 ^ sum10)) < 0;
            ctx.R0 = sum10;
            uint mask7 = ctx.R7 | ctx.R2;
            ctx.N = (int)mask7 < 0;
            ctx.Z = mask7 == 0;
            ctx.R7 = mask7;
            // [SP+4] keeps the slot's address so the entry can be reloaded after each call, since
            // callees may change the registers.
            Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Word(ctx.R0 + 16);
            ctx.R2 = Word(ctx.R13 + 12);
            ctx.R3 = Word(ctx.R3 + 44);
            // FUN_0201C0F8 gets R0 = the slot entry, R1 = the record word, R2 = [SP+12] and R3 =
            // the word at offset 44 of [SP+8].
            Cycles += JumpCycles(33669368 /* 0x0201c0f8 */, true);
            ctx.R14 = 33751983 /* 0x020303af */;
            PushActiveCall(33751982 /* 0x020303ae */);
            Funcs.FUN_0201C0F8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33751982 /* 0x020303ae */))
                return;
        L_LAB_020303ae:
            Cycles += FetchCycles(33751968 /* 0x020303a0 */, 4, true);
            ctx.R0 = Halfword(ctx.R5 + 36);
            // Shifting left 27 and then right 31 isolates bit 4 of the halfword at 36. When that
            // bit is set, both bit-mask walks are skipped.
            ctx.R0 = ctx.R0 << 27;
            uint flagBit = ctx.R0 >> 31;
            ctx.Z = flagBit == 0;
            ctx.R0 = flagBit;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33752088 /* 0x02030418 */, true);
                goto L_LAB_02030418;
            }
            Cycles += FetchCycles(33751968 /* 0x020303a0 */, 2, true);
            uint lhs11 = ctx.R4;
            uint rhs11 = 2;
            // Slots 0 and 1 walk mask words from offset 60, with the count byte at offset 23 of
            // [SP+12]. Slots 2 to 4 use mask words from offset 92 and the count byte at offset 24.
            ctx.C = lhs11 >= rhs11;
            if (ctx.C)
            {
                Cycles += JumpCycles(33752042 /* 0x020303ea */, true);
                goto L_LAB_020303ea;
            }
            Cycles += FetchCycles(33751968 /* 0x020303a0 */, 2, true);
            ctx.R6 = 0;
            Cycles += JumpCycles(33752032 /* 0x020303e0 */, true);
            goto L_LAB_020303e0;
        L_LAB_020303be:
            Cycles += 1 + FetchCycles(33751968 /* 0x020303a0 */, 1, true) + FetchCycles(33752000 /* 0x020303c0 */, 10, true);
            NoteBlock(ctx, 33751998 /* 0x020303be */);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 33751998 /* 0x020303be */);
            // Bit index R6 splits in two: R6 & 31 selects the bit and R6 >> 5 selects the word.
            // Example: R6 = 37 tests bit 5 of the word at object+64.
            ctx.R0 = 31;
            uint lhs12 = ctx.R6;
            uint rhs12 = 0;
            uint sum12 = lhs12 + rhs12;
            ctx.C = sum12 < lhs12;
            ctx.R1 = sum12;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = 1;
            ctx.R0 = LSL(ctx.R0, ctx.R1 & 255);
            ctx.R1 = (uint)((int)ctx.R6 >> 5);
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R5 + ctx.R1;
            ctx.R1 = Word(ctx.R1 + 60);
            uint res13 = ctx.R0 & ctx.R1;
            ctx.Z = res13 == 0;
            // A set bit skips the call; a clear bit calls FUN_0201C15C with the slot entry and R6.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33752030 /* 0x020303de */, true);
            }
            else
            {
                Cycles += FetchCycles(33752000 /* 0x020303c0 */, 5, true);
                ctx.R0 = Word(ctx.R13 + 4);
                uint lhs14 = ctx.R6;
                uint rhs14 = 0;
                uint sum14 = lhs14 + rhs14;
                ctx.N = (int)sum14 < 0;
                ctx.Z = sum14 == 0;
                ctx.C = sum14 < lhs14;
                ctx.V = (int)((lhs14 ^ sum14) & (rhs14 ^ sum14)) < 0;
                ctx.R1 = sum14;
                ctx.R0 = Word(ctx.R0 + 16);
                Cycles += JumpCycles(33669468 /* 0x0201c15c */, true);
                ctx.R14 = 33752031 /* 0x020303df */;
                PushActiveCall(33752030 /* 0x020303de */);
                Funcs.FUN_0201C15C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33752030 /* 0x020303de */))
                    return;
            }
        L_LAB_020303de:
            Cycles += FetchCycles(33752000 /* 0x020303c0 */, 1, true);
            ctx.R6 = ctx.R6 + 1;
        L_LAB_020303e0:
            Cycles += FetchCycles(33752032 /* 0x020303e0 */, 4, true);
            ctx.R0 = Word(ctx.R13 + 12);
            ctx.R0 = Read8(ctx.R0 + 23);
            uint lhs15 = ctx.R6;
            uint rhs15 = ctx.R0;
            uint res15 = lhs15 - rhs15;
            ctx.N = (int)res15 < 0;
            ctx.V = (int)((lhs15 ^ rhs15) & (lhs15 ^ res15)) < 0;
            // The test sits at the loop's entry, so a count byte of 0 runs no iterations. The
            // compare is signed, and the loop continues while R6 < count.
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(33751998 /* 0x020303be */, true);
                goto L_LAB_020303be;
            }
            Cycles += FetchCycles(33752032 /* 0x020303e0 */, 1, true);
            Cycles += JumpCycles(33752088 /* 0x02030418 */, true);
            goto L_LAB_02030418;
        L_LAB_020303ea:
            Cycles += FetchCycles(33752032 /* 0x020303e0 */, 2, true);
            ctx.R6 = 0;
            Cycles += JumpCycles(33752080 /* 0x02030410 */, true);
            goto L_LAB_02030410;
        L_LAB_020303ee:
            Cycles += 1 + FetchCycles(33752032 /* 0x020303e0 */, 9, true) + FetchCycles(33752064 /* 0x02030400 */, 2, true);
            NoteBlock(ctx, 33752046 /* 0x020303ee */);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 33752046 /* 0x020303ee */);
            // Same bit split as the first walk, but against the mask words starting at offset 92.
            ctx.R0 = 31;
            uint lhs16 = ctx.R6;
            uint rhs16 = 0;
            uint sum16 = lhs16 + rhs16;
            ctx.C = sum16 < lhs16;
            ctx.R1 = sum16;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = 1;
            ctx.R0 = LSL(ctx.R0, ctx.R1 & 255);
            ctx.R1 = (uint)((int)ctx.R6 >> 5);
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R5 + ctx.R1;
            ctx.R1 = Word(ctx.R1 + 92);
            uint res17 = ctx.R0 & ctx.R1;
            ctx.Z = res17 == 0;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33752078 /* 0x0203040e */, true);
            }
            else
            {
                Cycles += FetchCycles(33752064 /* 0x02030400 */, 5, true);
                ctx.R0 = Word(ctx.R13 + 4);
                uint lhs18 = ctx.R6;
                uint rhs18 = 0;
                uint sum18 = lhs18 + rhs18;
                ctx.N = (int)sum18 < 0;
                ctx.Z = sum18 == 0;
                ctx.C = sum18 < lhs18;
                ctx.V = (int)((lhs18 ^ sum18) & (rhs18 ^ sum18)) < 0;
                ctx.R1 = sum18;
                ctx.R0 = Word(ctx.R0 + 16);
                Cycles += JumpCycles(33669468 /* 0x0201c15c */, true);
                ctx.R14 = 33752079 /* 0x0203040f */;
                PushActiveCall(33752078 /* 0x0203040e */);
                Funcs.FUN_0201C15C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33752078 /* 0x0203040e */))
                    return;
            }
        L_LAB_0203040e:
            Cycles += FetchCycles(33752064 /* 0x02030400 */, 1, true);
            ctx.R6 = ctx.R6 + 1;
        L_LAB_02030410:
            Cycles += FetchCycles(33752064 /* 0x02030400 */, 4, true);
            ctx.R0 = Word(ctx.R13 + 12);
            ctx.R0 = Read8(ctx.R0 + 24);
            uint lhs19 = ctx.R6;
            uint rhs19 = ctx.R0;
            uint res19 = lhs19 - rhs19;
            ctx.N = (int)res19 < 0;
            ctx.V = (int)((lhs19 ^ rhs19) & (lhs19 ^ res19)) < 0;
            // Loops while R6 is below the count byte at offset 24, with the same signed test as
            // the first walk.
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(33752046 /* 0x020303ee */, true);
                goto L_LAB_020303ee;
            }
        L_LAB_02030418:
            Cycles += FetchCycles(33752064 /* 0x02030400 */, 2, true);
            // Only slot 3 takes this step. It stores one of two constants at offset 12 of the
            // slot's entry, chosen by bit 14 (1 << 14 = 0x4000) of the halfword at offset 10 of
            // [SP+8].
            uint lhs20 = ctx.R4;
            uint rhs20 = 3;
            uint res20 = lhs20 - rhs20;
            ctx.N = (int)res20 < 0;
            ctx.Z = res20 == 0;
            ctx.C = lhs20 >= rhs20;
            ctx.V = (int)((lhs20 ^ rhs20) & (lhs20 ^ res20)) < 0;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33752116 /* 0x02030434 */, true);
                goto L_LAB_02030434;
            }
            Cycles += FetchCycles(33752064 /* 0x02030400 */, 2, true) + FetchCycles(33752096 /* 0x02030420 */, 4, true);
            ctx.R0 = Word(ctx.R13 + 8);
            ctx.R1 = Halfword(ctx.R0 + 10);
            ctx.R0 = 1;
            uint shifted = ctx.R0 << 14;
            ctx.C = (ctx.R0 & 0x40000) != 0;
            ctx.R0 = shifted;
            uint res21 = ctx.R0 & ctx.R1;
            ctx.N = (int)res21 < 0;
            ctx.Z = res21 == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33752108 /* 0x0203042c */, true);
            }
            else
            {
                Cycles += FetchCycles(33752096 /* 0x02030420 */, 2, true);
                // Charges the pool read for the constant that follows; the other branch does the
                // same for its own constant.
                Cycles += ReadWordCycles(33752316 /* 0x020304fc */);
                ctx.R1 = 0x0202f73d;
                Cycles += JumpCycles(33752110 /* 0x0203042e */, true);
                goto L_LAB_0203042e;
            }
        L_LAB_0203042c:
            Cycles += FetchCycles(33752096 /* 0x02030420 */, 1, true);
            Cycles += ReadWordCycles(33752320 /* 0x02030500 */);
            ctx.R1 = 0x0202f741;
        L_LAB_0203042e:
            Cycles += FetchCycles(33752096 /* 0x02030420 */, 3, true);
            ctx.R0 = Word(ctx.R13 + 4);
            ctx.R0 = Word(ctx.R0 + 16);
            Write32(ctx.R0 + 12, ctx.R1);
        L_LAB_02030434:
            Cycles += FetchCycles(33752096 /* 0x02030420 */, 5, true);
            ctx.R1 = Word(ctx.R13 + 4);
            ctx.R0 = Word(ctx.R13 + 16);
            ctx.R1 = Word(ctx.R1 + 16);
            Cycles += JumpCycles(33669736 /* 0x0201c268 */, true);
            ctx.R14 = 33752127 /* 0x0203043f */;
            PushActiveCall(33752126 /* 0x0203043e */);
            Funcs.FUN_0201C268(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33752126 /* 0x0203043e */))
                return;
        L_LAB_0203043e:
            Cycles += FetchCycles(33752096 /* 0x02030420 */, 1, true) + FetchCycles(33752128 /* 0x02030440 */, 3, true);
            ctx.R0 = Word(ctx.R13 + 4);
            ctx.R0 = Word(ctx.R0 + 16);
            Cycles += JumpCycles(33752324 /* 0x02030504 */, true);
            ctx.R14 = 33752135 /* 0x02030447 */;
            PushActiveCall(33752134 /* 0x02030446 */);
            Funcs.FUN_02030504(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33752134 /* 0x02030446 */))
                return;
        L_LAB_02030446:
            Cycles += FetchCycles(33752128 /* 0x02030440 */, 6, true);
            ctx.R1 = 1;
            ctx.R1 = ctx.R1 << 12;
            // Same candidate rule as the scan: result − 4096, kept only if it is below the signed
            // minimum at offset 56.
            ctx.R1 = ctx.R0 - ctx.R1;
            ctx.R0 = Word(ctx.R5 + 56);
            uint lhs22 = ctx.R1;
            uint rhs22 = ctx.R0;
            uint res22 = lhs22 - rhs22;
            ctx.N = (int)res22 < 0;
            ctx.V = (int)((lhs22 ^ rhs22) & (lhs22 ^ res22)) < 0;
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(33752148 /* 0x02030454 */, true);
            }
            else
            {
                Cycles += FetchCycles(33752128 /* 0x02030440 */, 1, true);
                Write32(ctx.R5 + 56, ctx.R1);
            }
        L_LAB_02030454:
            Cycles += FetchCycles(33752128 /* 0x02030440 */, 3, true);
            // After five slots, R7 is written to offset 38, so the next run's bit test at the loop
            // top sees which slots had non-zero record words.
            ctx.R4 = ctx.R4 + 1;
            uint lhs23 = ctx.R4;
            uint rhs23 = 5;
            ctx.C = lhs23 >= rhs23;
            if (!ctx.C)
            {
                Cycles += JumpCycles(33751926 /* 0x02030376 */, true);
                goto L_LAB_02030376;
            }
            Cycles += FetchCycles(33752128 /* 0x02030440 */, 1, true);
            Write16(ctx.R5 + 38, (ushort)ctx.R7);
        L_LAB_0203045c:
            Cycles += FetchCycles(33752128 /* 0x02030440 */, 2, true) + FetchCycles(33752160 /* 0x02030460 */, 2, true);
            // Orders the pair so that offset 52 ≤ offset 56, using signed values. On a swap, [SP]
            // is negated if it is positive. Example: 52 = 100, 56 = 40, [SP] = 3 becomes 52 = 40,
            // 56 = 100, [SP] = −3; a zero or negative [SP] is left as is.
            ctx.R1 = Word(ctx.R5 + 52);
            ctx.R0 = Word(ctx.R5 + 56);
            uint lhs24 = ctx.R1;
            uint rhs24 = ctx.R0;
            uint res24 = lhs24 - rhs24;
            ctx.N = (int)res24 < 0;
            ctx.Z = res24 == 0;
            ctx.V = (int)((lhs24 ^ rhs24) & (lhs24 ^ res24)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += JumpCycles(33752178 /* 0x02030472 */, true);
            }
            else
            {
                Cycles += FetchCycles(33752160 /* 0x02030460 */, 5, true);
                Write32(ctx.R5 + 52, ctx.R0);
                ctx.R0 = Word(ctx.R13);
                Write32(ctx.R5 + 56, ctx.R1);
                uint lhs25 = ctx.R0;
                uint rhs25 = 0;
                uint res25 = lhs25 - rhs25;
                ctx.N = (int)res25 < 0;
                ctx.Z = res25 == 0;
                ctx.V = (int)((lhs25 ^ rhs25) & (lhs25 ^ res25)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Cycles += JumpCycles(33752178 /* 0x02030472 */, true);
                }
                else
                {
                    Cycles += FetchCycles(33752160 /* 0x02030460 */, 2, true);
                    ctx.R0 = 0U - ctx.R0;
                    Write32(ctx.R13, ctx.R0);
                }
            }
        L_LAB_02030472:
            Cycles += FetchCycles(33752160 /* 0x02030460 */, 4, true);
            uint lhs26 = ctx.R5;
            uint rhs26 = 0;
            uint sum26 = lhs26 + rhs26;
            ctx.N = (int)sum26 < 0;
            ctx.Z = sum26 == 0;
            ctx.C = sum26 < lhs26;
            ctx.V = (int)((lhs26 ^ sum26) & (rhs26 ^ sum26)) < 0;
            ctx.R0 = sum26;
            // R1 is the address of the frame slot holding the caller's R2, not its value, and R0
            // is the object.
            ctx.R1 = ctx.R13 + 56;
            Cycles += JumpCycles(33751360 /* 0x02030140 */, true);
            ctx.R14 = 33752187 /* 0x0203047b */;
            PushActiveCall(33752186 /* 0x0203047a */);
            Funcs.FUN_02030140(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33752186 /* 0x0203047a */))
                return;
        L_LAB_0203047a:
            Cycles += FetchCycles(33752160 /* 0x02030460 */, 3, true) + FetchCycles(33752192 /* 0x02030480 */, 3, true);
            // [SP] (the caller's R3, possibly negated above) is stored to offset 48.
            ctx.R0 = Word(ctx.R13);
            ctx.R2 = 1;
            Write32(ctx.R5 + 48, ctx.R0);
            // [SP+64] is the first caller stack argument; any non-zero value becomes the flag
            // value 1.
            ctx.R0 = Word(ctx.R13 + 64);
            uint arg64 = ctx.R0;
            ctx.Z = arg64 == 0;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33752200 /* 0x02030488 */, true);
            }
            else
            {
                Cycles += FetchCycles(33752192 /* 0x02030480 */, 1, true);
                ctx.R2 = 0;
            }
        L_LAB_02030488:
            Cycles += FetchCycles(33752192 /* 0x02030480 */, 12, true) + FetchCycles(33752224 /* 0x020304a0 */, 1, true);
            ctx.R1 = Halfword(ctx.R5 + 36);
            ctx.R0 = 2;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // Shifting <<16 and >>16 keeps the low halfword, <<31 keeps only bit 0, and >>30
            // places it at bit 1. Example: R2 = 1 gives 2 and R2 = 0 gives 0. Bit 1 of halfword 36
            // is cleared first, so it ends equal to the flag.
            ctx.R0 = ctx.R2 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 30;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R5 + 36, (ushort)ctx.R0);
            // [SP+68] is the second caller stack argument, turned into 0 or 1 the same way.
            ctx.R0 = Word(ctx.R13 + 68);
            ctx.R2 = 1;
            uint arg68 = ctx.R0;
            ctx.Z = arg68 == 0;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33752228 /* 0x020304a4 */, true);
            }
            else
            {
                Cycles += FetchCycles(33752224 /* 0x020304a0 */, 1, true);
                ctx.R2 = 0;
            }
        L_LAB_020304a4:
            Cycles += FetchCycles(33752224 /* 0x020304a0 */, 14, true) + FetchCycles(33752256 /* 0x020304c0 */, 9, true);
            ctx.R1 = Halfword(ctx.R5 + 36);
            ctx.R0 = 4;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R2 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R0 = ctx.R0 << 31;
            // Same pattern as above, but >>29 places the second flag at bit 2.
            ctx.R0 = ctx.R0 >> 29;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R5 + 36, (ushort)ctx.R0);
            ctx.R1 = Halfword(ctx.R5 + 36);
            // On this path, bit 0 of halfword 36 is set and bit 3 is cleared before bit 3 is
            // recomputed below.
            ctx.R0 = 1;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R5 + 36, (ushort)ctx.R0);
            ctx.R1 = Halfword(ctx.R5 + 36);
            ctx.R0 = 8;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Write16(ctx.R5 + 36, (ushort)ctx.R1);
            ctx.R1 = Word(ctx.R5 + 52);
            ctx.R0 = Word(ctx.R5 + 56);
            uint lhs27 = ctx.R1;
            uint rhs27 = ctx.R0;
            uint res27 = lhs27 - rhs27;
            ctx.Z = res27 == 0;
            ctx.C = lhs27 >= rhs27;
            ctx.V = (int)((lhs27 ^ rhs27) & (lhs27 ^ res27)) < 0;
            // Bit 3 is set at 0x020304e0 when the words at 52 and 56 are equal, when the slot mask
            // halfword at 38 is zero, or when [SP] is zero. It is left clear only when none of
            // these holds.
            if (ctx.Z)
            {
                Cycles += JumpCycles(33752288 /* 0x020304e0 */, true);
            }
            else
            {
                Cycles += FetchCycles(33752256 /* 0x020304c0 */, 4, true);
                ctx.R0 = 38;
                ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
                uint lhs28 = ctx.R0;
                uint rhs28 = 0;
                uint res28 = lhs28 - rhs28;
                ctx.Z = res28 == 0;
                ctx.C = lhs28 >= rhs28;
                ctx.V = (int)((lhs28 ^ rhs28) & (lhs28 ^ res28)) < 0;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(33752288 /* 0x020304e0 */, true);
                }
                else
                {
                    Cycles += FetchCycles(33752256 /* 0x020304c0 */, 3, true);
                    ctx.R0 = Word(ctx.R13);
                    uint lhs29 = ctx.R0;
                    uint rhs29 = 0;
                    uint res29 = lhs29 - rhs29;
                    ctx.N = (int)res29 < 0;
                    ctx.Z = res29 == 0;
                    ctx.C = lhs29 >= rhs29;
                    ctx.V = (int)((lhs29 ^ rhs29) & (lhs29 ^ res29)) < 0;
                    if (!ctx.Z)
                    {
                        Cycles += JumpCycles(33752296 /* 0x020304e8 */, true);
                        goto L_LAB_020304e8;
                    }
                }
            }
        L_LAB_020304e0:
            Cycles += FetchCycles(33752288 /* 0x020304e0 */, 4, true);
            ctx.R1 = Halfword(ctx.R5 + 36);
            ctx.R0 = 8;
            uint flags = ctx.R0 | ctx.R1;
            ctx.N = (int)flags < 0;
            ctx.Z = flags == 0;
            ctx.R0 = flags;
            Write16(ctx.R5 + 36, (ushort)ctx.R0);
        // Drops the 24-byte locals and reloads R3 to R7, then reads the saved LR into R3 as the
        // return target. Discarding the 16-byte R0 to R3 area leaves SP where the caller had it:
        // 24 + 20 + 4 + 16 = 64 bytes in total.
        L_LAB_020304e8:
            Cycles += 2 + FetchCycles(33752288 /* 0x020304e0 */, 5, true);
            ctx.R13 = ctx.R13 + 24;
            uint popBase = ctx.R13;
            uint popAddr = popBase;
            ctx.R3 = Read32(popAddr);
            ctx.R4 = Read32(popAddr + 4);
            ctx.R5 = Read32(popAddr + 8);
            ctx.R6 = Read32(popAddr + 12);
            ctx.R7 = Read32(popAddr + 16);
            Cycles -= SequentialSaving(popAddr, 5, false);
            ctx.R13 = popBase + 20;
            uint retBase = ctx.R13;
            uint retAddr = retBase;
            ctx.R3 = Read32(retAddr);
            ctx.R13 = retBase + 4;
            ctx.R13 = ctx.R13 + 16;
            uint target = ctx.R3;
            Cycles += JumpCycles(target, (target & 1) != 0);
            // A target equal to the entry link register is an ordinary return.
            if ((target & ~1U) == addr)
                goto L_RETURN;
            // A saved LR that points inside this routine continues at the matching label.
            switch (target & ~1U)
            {
            case 33751822: goto L_LAB_0203030e;
            case 33751830: goto L_LAB_02030316;
            case 33751896: goto L_LAB_02030358;
            case 33751916: goto L_LAB_0203036c;
            case 33751924: goto L_LAB_02030374;
            case 33751926: goto L_LAB_02030376;
            case 33751950: goto L_LAB_0203038e;
            case 33751998: goto L_LAB_020303be;
            case 33752030: goto L_LAB_020303de;
            case 33752032: goto L_LAB_020303e0;
            case 33752042: goto L_LAB_020303ea;
            case 33752046: goto L_LAB_020303ee;
            case 33752078: goto L_LAB_0203040e;
            case 33752080: goto L_LAB_02030410;
            case 33752088: goto L_LAB_02030418;
            case 33752108: goto L_LAB_0203042c;
            case 33752110: goto L_LAB_0203042e;
            case 33752116: goto L_LAB_02030434;
            case 33752148: goto L_LAB_02030454;
            case 33752156: goto L_LAB_0203045c;
            case 33752178: goto L_LAB_02030472;
            case 33752200: goto L_LAB_02030488;
            case 33752228: goto L_LAB_020304a4;
            case 33752288: goto L_LAB_020304e0;
            case 33752296: goto L_LAB_020304e8;
            }
            // Covers 0x020302fe up to 0x02030503; an address in that range that has no label
            // throws JumpError instead of jumping.
            if ((target & ~1U) - 0x020302feU < 518)
                throw JumpError("FUN_020302FC", 0x020304f0, target);
            // Any other target is reached through IndirectJump, followed by TailJump with the
            // current link register and the entry return address.
            uint link = ctx.R14;
            IndirectJump(ctx, target);
            TailJump(ctx, link, addr);
        // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the target, in the manner of an ARM
        // BX.
        L_RETURN:
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (target & 1) << 5, 255);
        }
    }
}
