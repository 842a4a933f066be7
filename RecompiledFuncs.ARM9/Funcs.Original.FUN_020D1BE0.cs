using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

#pragma warning disable CS0164

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>ARM9 PC 0x20d1be0, Thumb</summary>
            public static void FUN_020D1BE0(RecompContext ctx)
            {
                NoteEntry(0x20d1be0);
                // Bit 0 of LR only marks Thumb state, so it is masked off here; the epilogue
                // compares the popped return address against this value to decide whether to leave
                // normally through L30.
                uint __entryReturnAddr = ctx.R14 & ~1u; // tail-call return target
                uint lhs, rhs, res;
                uint sp, src, dst, retAddr, target, savedLr;

                // When a call made earlier unwound instead of returning, its recorded resume
                // address is matched here against each call-return and branch address in this
                // routine. Control then re-enters at the label for that address, skipping the
                // prologue, so no second frame is pushed and the existing frame on the stack is
                // reused as it stands.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x20d1bf4))
                        goto L0;
                    if (TakePendingResume(0x20d1c08))
                        goto L1;
                    if (TakePendingResume(0x20d1c34))
                        goto L2;
                    if (TakePendingResume(0x20d1c46))
                        goto L3;
                    if (TakePendingResume(0x20d1c60))
                        goto L4;
                    if (TakePendingResume(0x20d1c74))
                        goto L5;
                    if (TakePendingResume(0x20d1c84))
                        goto L6;
                    if (TakePendingResume(0x20d1c8c))
                        goto L7;
                    if (TakePendingResume(0x20d1c96))
                        goto L8;
                    if (TakePendingResume(0x20d1caa))
                        goto L9;
                    if (TakePendingResume(0x20d1cb6))
                        goto L10;
                    if (TakePendingResume(0x20d1ce4))
                        goto L11;
                    if (TakePendingResume(0x20d1d04))
                        goto L12;
                    if (TakePendingResume(0x20d1d50))
                        goto L13;
                    if (TakePendingResume(0x20d1d52))
                        goto L14;
                    if (TakePendingResume(0x20d1d5e))
                        goto L15;
                    if (TakePendingResume(0x20d1d68))
                        goto L16;
                    if (TakePendingResume(0x20d1d90))
                        goto L17;
                    if (TakePendingResume(0x20d1d98))
                        goto L18;
                    if (TakePendingResume(0x20d1dac))
                        goto L19;
                    if (TakePendingResume(0x20d1dda))
                        goto L20;
                    if (TakePendingResume(0x20d1dfa))
                        goto L21;
                    if (TakePendingResume(0x20d1e2c))
                        goto L22;
                    if (TakePendingResume(0x20d1e3a))
                        goto L23;
                    if (TakePendingResume(0x20d1e40))
                        goto L24;
                    if (TakePendingResume(0x20d1e5a))
                        goto L25;
                    if (TakePendingResume(0x20d1e5e))
                        goto L26;
                    if (TakePendingResume(0x20d1e62))
                        goto L27;
                    if (TakePendingResume(0x20d1e68))
                        goto L28;
                    if (TakePendingResume(0x20d1e72))
                        goto L29;
                }

                // Cycle costs are charged per block: FetchCycles for the Thumb instructions about
                // to run, ReadWordCycles for each literal-pool load, JumpCycles for each taken
                // branch or call, and SequentialSaving subtracted after each multi-word load or
                // store.
                Scheduler.Cycles += FetchCycles(0x20d1be0, 9, true);

                NoteBlock(ctx, 0x20d1be0);
                // Pending scheduler events are serviced at the function head and at the head of
                // each loop (L1, L10, L12, L19), so time is checked on every iteration of every
                // pass.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20d1be0);
                sp = ctx.R13;
                // Pushes R4-R7 and LR as five ascending words just below the incoming SP, with LR
                // at the highest address; the epilogue pops them from the same offsets.
                dst = sp - 20;
                Memory.Write32(dst, ctx.R4);
                Memory.Write32(dst + 0x4, ctx.R5);
                Memory.Write32(dst + 0x8, ctx.R6);
                Memory.Write32(dst + 0xc, ctx.R7);
                Memory.Write32(dst + 0x10, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(dst, 5, true);
                ctx.R13 = sp - 20;
                // Reserves 0x7c bytes of locals: [sp] is the argument, sp+4, 0xc and 0x10 hold the
                // third-pass bounds, sp+8 the word loaded below, sp+0x14 to 0x1c the second-pass
                // window, sp+0x20 and 0x28 record pointers, sp+0x2c onward the output areas of the
                // calls, and 12-byte copies sit at 0x40, 0x4c, 0x58, 0x64 and 0x70.
                ctx.R13 = ctx.R13 - 0x7c;
                // The incoming R0 is kept at [sp]; the third pass reads it back and, when it is
                // non-zero, skips both counter increments.
                Memory.Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += ReadWordCycles(0x20d1e78);
                ctx.R0 = 0x219C0D0;
                // Two dependent loads: the word at 0x219C0D0 is used as a pointer, and the word at
                // offset 0xc of what it points to is kept at sp+8 and passed as R0 to every
                // FUN_02031064 and FUN_02031B20 call.
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R0 + 0xc);
                Memory.Write32(ctx.R13 + 0x8, ctx.R0);
                // This is a full compare against 0; only Z is tested next, but N, C and V are
                // written to ctx as the compare sets them.
                lhs = ctx.R0;
                rhs = 0;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                // A zero word at sp+8 skips all three passes and goes straight to the epilogue, so
                // no table entry or record is touched.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1bf4, true);
                    // fall through to L0
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x20d1be0, 1, true);
                    Scheduler.Cycles += JumpCycles(0x20d1e72, true);
                    goto L29;
                }

                // Computes a record address from the word at 0x219E1EC and the byte at 0x227AD78+4
                // and keeps it at sp+0x20; the third pass uses this record's words at offsets 0x28
                // and 0x2c as counters.
                L0:
                Scheduler.Cycles += FetchCycles(0x20d1be0, 6, true) + FetchCycles(0x20d1c00, 4, true);
                Scheduler.Cycles += ReadWordCycles(0x20d1e7c);
                ctx.R0 = 0x219E1EC;
                ctx.R6 = 0;
                ctx.R2 = Loads.Word(ctx.R0);
                Scheduler.Cycles += ReadWordCycles(0x20d1e80);
                ctx.R0 = 0x227AD78;
                // The reads after the first-pass calls, at R7+0x10, R7+0x13 and [R7], are all
                // addressed from R7 and rely on it still holding sp+0x2c.
                ctx.R7 = ctx.R13 + 0x2c;
                ctx.R1 = Memory.Read8(ctx.R0 + 0x4);
                ctx.R0 = 48;
                // The record stride is 48 bytes, so a byte of 2 at 0x227AD78+4 gives base + 96.
                ctx.R0 = ctx.R1 * ctx.R0;
                ctx.R0 = ctx.R2 + ctx.R0;
                Memory.Write32(ctx.R13 + 0x20, ctx.R0);

                // First pass, R6 = 0..9. Entry R6 of the table at 0x227AE14 is 8 bytes: a pointer
                // word, kept in R4, and a signed byte at offset 4. R5 holds the entry's own
                // address for the writes below.
                L1:
                Scheduler.Cycles += FetchCycles(0x20d1c00, 6, true);
                NoteBlock(ctx, 0x20d1c08);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20d1c08);
                Scheduler.Cycles += ReadWordCycles(0x20d1e84);
                ctx.R0 = 0x227AE14;
                ctx.R1 = ctx.R6 << 3;
                ctx.R4 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.R5 = ctx.R0 + ctx.R1;
                ctx.Z = ctx.R4 == 0;
                // Empty entries (null pointer) are skipped without their byte being read or
                // changed.
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1caa, true);
                    goto L9;
                }
                Scheduler.Cycles += FetchCycles(0x20d1c00, 4, true);
                ctx.R0 = 4;
                // The sbyte cast sign-extends the entry byte, so stored values 128..255 read as
                // -128..-1.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
                lhs = ctx.R0;
                rhs = 0;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                // After a compare, N == V is the signed greater-or-equal test, so bytes 0..127
                // take the L3 path and negative bytes fall through to the countdown.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1c46, true);
                    goto L3;
                }
                Scheduler.Cycles += FetchCycles(0x20d1c00, 2, true) + FetchCycles(0x20d1c20, 7, true);
                // A negative byte is decremented and read back sign-extended, then compared with 4
                // - 9 = -5; while it is -5 or higher the entry is kept. Starting from -1, the
                // value the third pass writes, the byte becomes -2, -3, -4 and -5 on successive
                // runs and reaches -6 on the fifth, which releases the entry.
                ctx.R0 = 4;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R0 - 1;
                Memory.Write8(ctx.R5 + 0x4, (byte)ctx.R0);
                ctx.R0 = 4;
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R0 - 9;
                lhs = ctx.R1;
                rhs = ctx.R0;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1caa, true);
                    goto L9;
                }
                Scheduler.Cycles += FetchCycles(0x20d1c20, 3, true);
                // R4 + 0 copies the entry pointer into R0 as the argument to FUN_020D1EB8; the
                // flags it sets are not read before the call.
                lhs = ctx.R4;
                rhs = 0;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res) & 0x80000000u) != 0;
                ctx.R0 = res;
                Scheduler.Cycles += JumpCycles(0x20d1eb8, true);
                // LR is set to 0x20d1c34 with bit 0 set, and PushActiveCall/PopActiveCall bracket
                // the call with the address that the resume checks at the top map to L2.
                ctx.R14 = 0x20d1c35;
                PushActiveCall(0x20d1c34);
                Funcs.FUN_020D1EB8(ctx);
                PopActiveCall();
                // If the callee left an unwind in progress and this address is not where it
                // resumes, the method returns at once, without running the rest of the pass or the
                // epilogue.
                if (IsUnwinding && !TryResumeAt(0x20d1c34)) return;

                L2:
                Scheduler.Cycles += FetchCycles(0x20d1c20, 6, true) + FetchCycles(0x20d1c40, 3, true);
                // After the release call, the entry is emptied, pointer and byte both zeroed, and
                // the byte at 0x227AD78+1 is decremented by one; only the low 8 bits are stored,
                // so 0 becomes 255.
                ctx.R0 = 0;
                Memory.Write32(ctx.R5, ctx.R0);
                Memory.Write8(ctx.R5 + 0x4, (byte)ctx.R0);
                Scheduler.Cycles += ReadWordCycles(0x20d1e80);
                ctx.R0 = 0x227AD78;
                ctx.R0 = Memory.Read8(ctx.R0 + 0x1);
                ctx.R1 = ctx.R0 - 1;
                Scheduler.Cycles += ReadWordCycles(0x20d1e80);
                ctx.R0 = 0x227AD78;
                Memory.Write8(ctx.R0 + 0x1, (byte)ctx.R1);
                Scheduler.Cycles += JumpCycles(0x20d1caa, true);
                goto L9;

                L3:
                Scheduler.Cycles += 1 + FetchCycles(0x20d1c40, 13, true);
                // Copies the 12 bytes found at the address in the object's word at offset 0x2c
                // into sp+0x70, using two sequential loads and one single load. The copy's address
                // is kept at sp+0x24 so it can be reloaded as R1 for FUN_02031064.
                ctx.R3 = Loads.Word(ctx.R4 + 0x2c);
                ctx.R2 = ctx.R13 + 0x70;
                src = ctx.R3;
                ctx.R0 = Memory.Read32(src);
                ctx.R1 = Memory.Read32(src + 0x4);
                Scheduler.Cycles -= SequentialSaving(src, 2, false);
                ctx.R3 = src + 0x8;
                Memory.Write32(ctx.R13 + 0x24, ctx.R2);
                dst = ctx.R2;
                Memory.Write32(dst, ctx.R0);
                Memory.Write32(dst + 0x4, ctx.R1);
                Scheduler.Cycles -= SequentialSaving(dst, 2, true);
                ctx.R2 = dst + 0x8;
                ctx.R0 = Loads.Word(ctx.R3);
                ctx.R1 = Loads.Word(ctx.R13 + 0x24);
                Memory.Write32(ctx.R2, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x8);
                Scheduler.Cycles += ReadWordCycles(0x20d1e88);
                // Arguments for FUN_02031064: R0 is the word from sp+8, R1 the copy at sp+0x70, R2
                // the constant 2867 and R3 the output area at sp+0x3c.
                ctx.R2 = 2867;
                ctx.R3 = ctx.R13 + 0x3c;
                Scheduler.Cycles += JumpCycles(0x2031064, false);
                ctx.R14 = 0x20d1c61;
                PushActiveCall(0x20d1c60);
                Funcs.FUN_02031064(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20d1c60)) return;

                L4:
                Scheduler.Cycles += FetchCycles(0x20d1c60, 4, true);
                // The halfword at sp+0x3c, inside the area passed as R3 above, must equal 32832
                // for the object to be processed further; any other value leaves the entry as it
                // is and moves to the next index.
                ctx.R1 = Loads.Halfword(ctx.R7 + 0x10);
                Scheduler.Cycles += ReadWordCycles(0x20d1e8c);
                ctx.R0 = 32832;
                lhs = ctx.R1;
                rhs = ctx.R0;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1caa, true);
                    goto L9;
                }
                Scheduler.Cycles += FetchCycles(0x20d1c60, 6, true);
                // FUN_02031B20 gets the byte at sp+0x3f as R1, the word from sp+8 as R0, and
                // sp+0x2c and sp+0x38 as R2 and R3; the code after it reads its results from those
                // two areas.
                ctx.R1 = Memory.Read8(ctx.R7 + 0x13);
                ctx.R0 = Loads.Word(ctx.R13 + 0x8);
                ctx.R2 = ctx.R13 + 0x2c;
                ctx.R3 = ctx.R13 + 0x38;
                Scheduler.Cycles += JumpCycles(0x2031b20, false);
                ctx.R14 = 0x20d1c75;
                PushActiveCall(0x20d1c74);
                Funcs.FUN_02031B20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20d1c74)) return;

                L5:
                Scheduler.Cycles += FetchCycles(0x20d1c60, 3, true);
                // The byte at sp+0x2c picks which word of the copy is increased by the word at
                // sp+0x38. Non-zero adds to the first word at sp+0x70 (L6); zero adds to the third
                // word at sp+0x78, so 100 there plus 20 at sp+0x38 gives 120.
                ctx.R0 = Memory.Read8(ctx.R7);
                ctx.Z = ctx.R0 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1c84, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x20d1c60, 3, true) + FetchCycles(0x20d1c80, 2, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 0x78);
                    ctx.R0 = Loads.Word(ctx.R13 + 0x38);
                    ctx.R0 = ctx.R1 + ctx.R0;
                    Memory.Write32(ctx.R13 + 0x78, ctx.R0);
                    Scheduler.Cycles += JumpCycles(0x20d1c8c, true);
                    goto L7;
                }

                L6:
                Scheduler.Cycles += FetchCycles(0x20d1c80, 4, true);
                ctx.R1 = Loads.Word(ctx.R13 + 0x70);
                ctx.R0 = Loads.Word(ctx.R13 + 0x38);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R13 + 0x70, ctx.R0);

                L7:
                Scheduler.Cycles += FetchCycles(0x20d1c80, 5, true);
                // Indirect call through the object's own table: R0 is the object, its first word
                // points to a table of code addresses, and the entry at offset 0x18 is called with
                // R1 = the adjusted copy at sp+0x70. LookupFunc maps that address to a callable,
                // and the branch cost follows bit 0 of the target.
                lhs = ctx.R4;
                rhs = 0;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res) & 0x80000000u) != 0;
                ctx.R0 = res;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R1 = ctx.R13 + 0x70;
                ctx.R2 = Loads.Word(ctx.R2 + 0x18);
                target = ctx.R2;
                ctx.R14 = 0x20d1c97;
                Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0);
                ctx.R14 = 0x20d1c97;
                LookupFunc(target)(ctx);
                if (IsUnwinding && !TryResumeAt(0x20d1c96)) return;

                L8:
                Scheduler.Cycles += FetchCycles(0x20d1c80, 5, true);
                // Compares the byte at sp+0x3f with the entry's signed byte. When they differ, the
                // new value is stored in the entry and FUN_020D1EA4 is called with R0 = object and
                // R1 = 0; equal values skip the call.
                ctx.R0 = 4;
                ctx.R1 = Memory.Read8(ctx.R7 + 0x13);
                // The sp+0x3f byte is read zero-extended and the entry byte sign-extended, so a
                // value of 128 or more never compares equal. Once stored, it reads back negative,
                // and on the next run this pass counts it down.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
                res = ctx.R1 - ctx.R0;
                ctx.Z = res == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1caa, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x20d1ca0, 5, true);
                    Memory.Write8(ctx.R5 + 0x4, (byte)ctx.R1);
                    lhs = ctx.R4;
                    rhs = 0;
                    res = lhs + rhs;
                    ctx.C = res < lhs;
                    ctx.V = ((lhs ^ res) & (rhs ^ res) & 0x80000000u) != 0;
                    ctx.R0 = res;
                    // R1 is set to 0 by a flag-setting move, so Z ends up set and N clear whatever
                    // the preceding add produced.
                    res = 0;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.R1 = res;
                    Scheduler.Cycles += JumpCycles(0x20d1ea4, true);
                    ctx.R14 = 0x20d1cab;
                    PushActiveCall(0x20d1caa);
                    Funcs.FUN_020D1EA4(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x20d1caa)) return;
                }

                L9:
                Scheduler.Cycles += FetchCycles(0x20d1ca0, 5, true);
                // The shift pair keeps only the low 8 bits of the incremented index, and the loop
                // repeats while the index is below 10, using the carry of an unsigned compare;
                // with 10 as the limit the index never wraps.
                ctx.R0 = ctx.R6 + 0x1;
                ctx.R0 = ctx.R0 << 24;
                ctx.R6 = ctx.R0 >> 24;
                ctx.C = ctx.R6 >= 10;
                if (!ctx.C)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1c08, true);
                    goto L1;
                }
                Scheduler.Cycles += FetchCycles(0x20d1ca0, 1, true);
                // R4 becomes the outer index for the second pass.
                ctx.R4 = 0;

                L10:
                Scheduler.Cycles += FetchCycles(0x20d1ca0, 5, true) + FetchCycles(0x20d1cc0, 1, true);
                // Second pass, outer index R4 = 0..9. Empty entries and entries with a negative
                // byte are skipped, so objects counting down in the first pass take no part here.
                NoteBlock(ctx, 0x20d1cb6);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20d1cb6);
                Scheduler.Cycles += ReadWordCycles(0x20d1e84);
                ctx.R0 = 0x227AE14;
                ctx.R1 = ctx.R4 << 3;
                ctx.R2 = ctx.R0 + ctx.R1;
                ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.Z = ctx.R1 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1d68, true);
                    goto L16;
                }
                Scheduler.Cycles += FetchCycles(0x20d1cc0, 4, true);
                ctx.R0 = 4;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
                lhs = ctx.R0;
                rhs = 0;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1d68, true);
                    goto L16;
                }
                // Copies the outer object's 12 bytes from its offset-0x2c pointer into sp+0x64,
                // then calls FUN_02031064 with R1 = sp+0x64, R2 = 2867 and R3 = sp+0x34, as in the
                // first pass.
                Scheduler.Cycles += 1 + FetchCycles(0x20d1cc0, 11, true) + FetchCycles(0x20d1ce0, 2, true);
                ctx.R5 = Loads.Word(ctx.R1 + 0x2c);
                ctx.R3 = ctx.R13 + 0x64;
                src = ctx.R5;
                ctx.R0 = Memory.Read32(src);
                ctx.R1 = Memory.Read32(src + 0x4);
                Scheduler.Cycles -= SequentialSaving(src, 2, false);
                ctx.R5 = src + 0x8;
                ctx.R2 = ctx.R3;
                dst = ctx.R3;
                Memory.Write32(dst, ctx.R0);
                Memory.Write32(dst + 0x4, ctx.R1);
                Scheduler.Cycles -= SequentialSaving(dst, 2, true);
                ctx.R3 = dst + 0x8;
                ctx.R0 = Loads.Word(ctx.R5);
                lhs = ctx.R2;
                rhs = 0;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res) & 0x80000000u) != 0;
                ctx.R1 = res;
                Memory.Write32(ctx.R3, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x8);
                Scheduler.Cycles += ReadWordCycles(0x20d1e88);
                ctx.R2 = 2867;
                ctx.R3 = ctx.R13 + 0x34;
                Scheduler.Cycles += JumpCycles(0x2031064, false);
                ctx.R14 = 0x20d1ce5;
                PushActiveCall(0x20d1ce4);
                Funcs.FUN_02031064(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20d1ce4)) return;

                L11:
                Scheduler.Cycles += FetchCycles(0x20d1ce0, 5, true);
                ctx.R0 = ctx.R13 + 0x2c;
                // The inner loop runs only when the halfword at sp+0x34 is 32832; any other value
                // skips straight to the next outer index.
                ctx.R1 = Loads.Halfword(ctx.R0 + 0x8);
                Scheduler.Cycles += ReadWordCycles(0x20d1e8c);
                ctx.R0 = 32832;
                res = ctx.R1 - ctx.R0;
                ctx.Z = res == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1d68, true);
                    goto L16;
                }
                Scheduler.Cycles += FetchCycles(0x20d1ce0, 9, true) + FetchCycles(0x20d1d00, 2, true);
                // Builds a box of half-width 1638 around the outer object's first word X (sp+0x64)
                // and third word Z (sp+0x6c): X-1638 goes to sp+0x1c, X+1638 to sp+0x18, Z-1638 to
                // sp+0x14 and Z+1638 to R7. With X = 5000 the X range is 3362..6638.
                ctx.R2 = Loads.Word(ctx.R13 + 0x64);
                Scheduler.Cycles += ReadWordCycles(0x20d1e90);
                ctx.R1 = 1638;
                ctx.R5 = 0;
                ctx.R0 = ctx.R2 - ctx.R1;
                Memory.Write32(ctx.R13 + 0x1c, ctx.R0);
                ctx.R0 = ctx.R2 + ctx.R1;
                ctx.R2 = Loads.Word(ctx.R13 + 0x6c);
                Memory.Write32(ctx.R13 + 0x18, ctx.R0);
                ctx.R0 = ctx.R2 - ctx.R1;
                Memory.Write32(ctx.R13 + 0x14, ctx.R0);
                ctx.R7 = ctx.R2 + ctx.R1;

                L12:
                Scheduler.Cycles += FetchCycles(0x20d1d00, 7, true);
                // Inner index R5 = 0..9, with R6 the other object and R0 its entry address. The
                // inner object is skipped when empty, when it is the outer object itself (R5 ==
                // R4), or when its byte is negative.
                NoteBlock(ctx, 0x20d1d04);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20d1d04);
                Scheduler.Cycles += ReadWordCycles(0x20d1e84);
                ctx.R1 = 0x227AE14;
                ctx.R2 = ctx.R5 << 3;
                Scheduler.Cycles += ReadWordCycles(0x20d1e84);
                ctx.R0 = 0x227AE14;
                ctx.R6 = Loads.Word(ctx.R1 + ctx.R2);
                ctx.R0 = ctx.R0 + ctx.R2;
                ctx.Z = ctx.R6 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1d5e, true);
                    goto L15;
                }
                Scheduler.Cycles += FetchCycles(0x20d1d00, 2, true);
                res = ctx.R5 - ctx.R4;
                ctx.Z = res == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1d5e, true);
                    goto L15;
                }
                Scheduler.Cycles += FetchCycles(0x20d1d00, 4, true);
                ctx.R1 = 4;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
                lhs = ctx.R0;
                rhs = 0;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1d5e, true);
                    goto L15;
                }
                Scheduler.Cycles += 1 + FetchCycles(0x20d1d00, 1, true) + FetchCycles(0x20d1d20, 9, true);
                // Copies the inner object's 12 bytes into sp+0x58; its first word X' stays in R0
                // and its third word Z' is read from sp+0x60.
                ctx.R3 = Loads.Word(ctx.R6 + 0x2c);
                ctx.R2 = ctx.R13 + 0x58;
                src = ctx.R3;
                ctx.R0 = Memory.Read32(src);
                ctx.R1 = Memory.Read32(src + 0x4);
                Scheduler.Cycles -= SequentialSaving(src, 2, false);
                ctx.R3 = src + 0x8;
                dst = ctx.R2;
                Memory.Write32(dst, ctx.R0);
                Memory.Write32(dst + 0x4, ctx.R1);
                Scheduler.Cycles -= SequentialSaving(dst, 2, true);
                ctx.R2 = dst + 0x8;
                ctx.R0 = Loads.Word(ctx.R3);
                ctx.R1 = Loads.Word(ctx.R13 + 0x1c);
                Memory.Write32(ctx.R2, ctx.R0);
                // Four signed tests keep the inner object only when X-1638 <= X' <= X+1638 and
                // Z-1638 <= Z' <= Z+1638, bounds included; failing any one goes to L15 without a
                // call.
                ctx.R0 = Loads.Word(ctx.R13 + 0x58);
                lhs = ctx.R0;
                rhs = ctx.R1;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1d5e, true);
                    goto L15;
                }
                Scheduler.Cycles += FetchCycles(0x20d1d20, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 0x18);
                lhs = ctx.R1;
                rhs = ctx.R0;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1d5e, true);
                    goto L15;
                }
                Scheduler.Cycles += FetchCycles(0x20d1d20, 4, true);
                ctx.R2 = Loads.Word(ctx.R13 + 0x60);
                ctx.R1 = Loads.Word(ctx.R13 + 0x14);
                lhs = ctx.R2;
                rhs = ctx.R1;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1d5e, true);
                    goto L15;
                }
                Scheduler.Cycles += FetchCycles(0x20d1d40, 2, true);
                lhs = ctx.R7;
                rhs = ctx.R2;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1d5e, true);
                    goto L15;
                }
                Scheduler.Cycles += FetchCycles(0x20d1d40, 4, true);
                // Moves X' 410 away from X: X' >= X, including X' == X, adds 410 at L13, while X'
                // < X subtracts 410. With X = 5000, X' = 5600 becomes 6010 and X' = 4600 becomes
                // 4190.
                ctx.R1 = Loads.Word(ctx.R13 + 0x64);
                lhs = ctx.R0;
                rhs = ctx.R1;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                Scheduler.Cycles += ReadWordCycles(0x20d1e94);
                // R1 is loaded with 410 after the compare and before the branch, so both L13 and
                // the subtract path use it, and the flags still hold the X' versus X result.
                ctx.R1 = 410;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1d50, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x20d1d40, 2, true);
                    ctx.R0 = ctx.R0 - ctx.R1;
                    Scheduler.Cycles += JumpCycles(0x20d1d52, true);
                    goto L14;
                }

                L13:
                Scheduler.Cycles += FetchCycles(0x20d1d40, 1, true);
                ctx.R0 = ctx.R0 + ctx.R1;

                L14:
                Scheduler.Cycles += FetchCycles(0x20d1d40, 6, true);
                // The shifted X' is written back into the copy at sp+0x58, and that copy is passed
                // as R1, with R0 = inner object, to the function at offset 0x18 of the inner
                // object's table. The outer object's window values are not rewritten within the
                // inner loop.
                Memory.Write32(ctx.R13 + 0x58, ctx.R0);
                lhs = ctx.R6;
                rhs = 0;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res) & 0x80000000u) != 0;
                ctx.R0 = res;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R1 = ctx.R13 + 0x58;
                ctx.R2 = Loads.Word(ctx.R2 + 0x18);
                target = ctx.R2;
                ctx.R14 = 0x20d1d5f;
                Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0);
                ctx.R14 = 0x20d1d5f;
                LookupFunc(target)(ctx);
                if (IsUnwinding && !TryResumeAt(0x20d1d5e)) return;

                L15:
                Scheduler.Cycles += FetchCycles(0x20d1d40, 1, true) + FetchCycles(0x20d1d60, 4, true);
                // Inner index step; after index 9, control falls into L16 to advance the outer
                // index.
                ctx.R0 = ctx.R5 + 0x1;
                ctx.R0 = ctx.R0 << 24;
                ctx.R5 = ctx.R0 >> 24;
                ctx.C = ctx.R5 >= 10;
                if (!ctx.C)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1d04, true);
                    goto L12;
                }

                L16:
                Scheduler.Cycles += FetchCycles(0x20d1d60, 5, true);
                // Outer index step. After the last outer index, the 12 bytes at 0x219CA20 are
                // copied to sp+0x4c, and only their second word, at sp+0x50, is used later, as the
                // lower limit on an object's second word.
                ctx.R0 = ctx.R4 + 0x1;
                ctx.R0 = ctx.R0 << 24;
                ctx.R4 = ctx.R0 >> 24;
                ctx.C = ctx.R4 >= 10;
                if (!ctx.C)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1cb6, true);
                    goto L10;
                }
                Scheduler.Cycles += 1 + FetchCycles(0x20d1d60, 7, true) + FetchCycles(0x20d1d80, 3, true);
                Scheduler.Cycles += ReadWordCycles(0x20d1e98);
                ctx.R3 = 0x219CA20;
                ctx.R2 = ctx.R13 + 0x4c;
                src = ctx.R3;
                ctx.R0 = Memory.Read32(src);
                ctx.R1 = Memory.Read32(src + 0x4);
                Scheduler.Cycles -= SequentialSaving(src, 2, false);
                ctx.R3 = src + 0x8;
                dst = ctx.R2;
                Memory.Write32(dst, ctx.R0);
                Memory.Write32(dst + 0x4, ctx.R1);
                Scheduler.Cycles -= SequentialSaving(dst, 2, true);
                ctx.R2 = dst + 0x8;
                ctx.R0 = Loads.Word(ctx.R3);
                Memory.Write32(ctx.R2, ctx.R0);
                // The byte at 0x227AD78 picks a pair of words from 0x2112CC8: zero takes offsets
                // 0x5c and 0x60, non-zero takes 0x64 and 0x68. The first goes to sp+0x10 as a
                // lower bound and the second to sp+0xc as an upper bound on an object's first
                // word.
                Scheduler.Cycles += ReadWordCycles(0x20d1e80);
                ctx.R0 = 0x227AD78;
                ctx.R0 = Memory.Read8(ctx.R0);
                ctx.Z = ctx.R0 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1d90, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x20d1d80, 5, true);
                    Scheduler.Cycles += ReadWordCycles(0x20d1e9c);
                    ctx.R1 = 0x2112CC8;
                    ctx.R0 = Loads.Word(ctx.R1 + 0x5c);
                    Memory.Write32(ctx.R13 + 0x10, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R1 + 0x60);
                    Scheduler.Cycles += JumpCycles(0x20d1d98, true);
                    goto L18;
                }

                L17:
                Scheduler.Cycles += FetchCycles(0x20d1d80, 4, true);
                Scheduler.Cycles += ReadWordCycles(0x20d1e9c);
                ctx.R1 = 0x2112CC8;
                ctx.R0 = Loads.Word(ctx.R1 + 0x64);
                Memory.Write32(ctx.R13 + 0x10, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R1 + 0x68);

                L18:
                Scheduler.Cycles += FetchCycles(0x20d1d80, 4, true) + FetchCycles(0x20d1da0, 6, true);
                // Prepares the third pass. sp+4 gets the second-word limit, R4 points at the
                // record's word at offset 0x2c, and sp+0x28 is written twice, ending as record +
                // 0x28. R6 restarts at 0.
                Memory.Write32(ctx.R13 + 0xc, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x50);
                ctx.R4 = Loads.Word(ctx.R13 + 0x20);
                Memory.Write32(ctx.R13 + 0x4, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x20);
                ctx.R6 = 0;
                Memory.Write32(ctx.R13 + 0x28, ctx.R0);
                ctx.R0 = ctx.R0 + 0x28;
                ctx.R4 = ctx.R4 + 0x2c;
                Memory.Write32(ctx.R13 + 0x28, ctx.R0);

                L19:
                Scheduler.Cycles += FetchCycles(0x20d1da0, 6, true);
                // Third pass, R6 = 0..9, with R5 the object and R7 its entry address; empty
                // entries and negative bytes are skipped as in the second pass.
                NoteBlock(ctx, 0x20d1dac);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20d1dac);
                Scheduler.Cycles += ReadWordCycles(0x20d1e84);
                ctx.R0 = 0x227AE14;
                ctx.R1 = ctx.R6 << 3;
                ctx.R5 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.R7 = ctx.R0 + ctx.R1;
                ctx.Z = ctx.R5 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1e68, true);
                    goto L28;
                }
                Scheduler.Cycles += FetchCycles(0x20d1da0, 4, true);
                ctx.R0 = 4;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R0);
                lhs = ctx.R0;
                rhs = 0;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1e68, true);
                    goto L28;
                }
                Scheduler.Cycles += 1 + FetchCycles(0x20d1dc0, 13, true);
                // Copies the object's 12 bytes into sp+0x40 and calls FUN_02031064 with R1 =
                // sp+0x40, passed through R12, R2 = 2867 and R3 = sp+0x30.
                ctx.R3 = Loads.Word(ctx.R5 + 0x2c);
                ctx.R2 = ctx.R13 + 0x40;
                src = ctx.R3;
                ctx.R0 = Memory.Read32(src);
                ctx.R1 = Memory.Read32(src + 0x4);
                Scheduler.Cycles -= SequentialSaving(src, 2, false);
                ctx.R3 = src + 0x8;
                ctx.R12 = ctx.R2;
                dst = ctx.R2;
                Memory.Write32(dst, ctx.R0);
                Memory.Write32(dst + 0x4, ctx.R1);
                Scheduler.Cycles -= SequentialSaving(dst, 2, true);
                ctx.R2 = dst + 0x8;
                ctx.R0 = Loads.Word(ctx.R3);
                ctx.R1 = ctx.R12;
                Memory.Write32(ctx.R2, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x8);
                Scheduler.Cycles += ReadWordCycles(0x20d1e88);
                ctx.R2 = 2867;
                ctx.R3 = ctx.R13 + 0x30;
                Scheduler.Cycles += JumpCycles(0x2031064, false);
                ctx.R14 = 0x20d1ddb;
                PushActiveCall(0x20d1dda);
                Funcs.FUN_02031064(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20d1dda)) return;

                L20:
                Scheduler.Cycles += FetchCycles(0x20d1dc0, 3, true) + FetchCycles(0x20d1de0, 2, true);
                // The object is left untouched (L28) only when the halfword at sp+0x30 is 32832,
                // its first word X lies in [sp+0x10, sp+0xc] and its second word Y is at least the
                // word at sp+4; any failed test falls into L21. With bounds 100..900 and limit 50,
                // X = 500 with Y = 60 is left alone, while X = 950 or Y = 40 is handled.
                ctx.R0 = ctx.R13 + 0x2c;
                ctx.R1 = Loads.Halfword(ctx.R0 + 0x4);
                Scheduler.Cycles += ReadWordCycles(0x20d1e8c);
                ctx.R0 = 32832;
                res = ctx.R1 - ctx.R0;
                ctx.Z = res == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1dfa, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x20d1de0, 4, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 0x40);
                    ctx.R0 = Loads.Word(ctx.R13 + 0x10);
                    lhs = ctx.R1;
                    rhs = ctx.R0;
                    res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += JumpCycles(0x20d1dfa, true);
                    }
                    else
                    {
                        Scheduler.Cycles += FetchCycles(0x20d1de0, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 0xc);
                        lhs = ctx.R0;
                        rhs = ctx.R1;
                        res = lhs - rhs;
                        ctx.N = (int)res < 0;
                        ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += JumpCycles(0x20d1dfa, true);
                        }
                        else
                        {
                            Scheduler.Cycles += FetchCycles(0x20d1de0, 4, true);
                            ctx.R1 = Loads.Word(ctx.R13 + 0x44);
                            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
                            lhs = ctx.R1;
                            rhs = ctx.R0;
                            res = lhs - rhs;
                            ctx.N = (int)res < 0;
                            ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                            if (ctx.N == ctx.V)
                            {
                                Scheduler.Cycles += JumpCycles(0x20d1e68, true);
                                goto L28;
                            }
                        }
                    }
                }

                L21:
                Scheduler.Cycles += FetchCycles(0x20d1de0, 3, true) + FetchCycles(0x20d1e00, 6, true);
                // Reads a threshold from a 12-byte-stride table at 0x2112ED8, indexed by the byte
                // at 0x227AD78; index 1 reads offset 12. An X below it goes to L24 and ends with
                // R1 = 1, otherwise this path ends with R1 = 3.
                Scheduler.Cycles += ReadWordCycles(0x20d1e80);
                ctx.R0 = 0x227AD78;
                ctx.R1 = 12;
                ctx.R0 = Memory.Read8(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R13 + 0x40);
                ctx.R1 = ctx.R0 * ctx.R1;
                Scheduler.Cycles += ReadWordCycles(0x20d1ea0);
                ctx.R0 = 0x2112ED8;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                lhs = ctx.R2;
                rhs = ctx.R0;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1e40, true);
                    goto L24;
                }
                Scheduler.Cycles += FetchCycles(0x20d1e00, 3, true);
                // A non-zero argument saved at [sp] skips the counter update and goes directly to
                // the call with R1 = 3.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.Z = ctx.R0 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1e3a, true);
                    goto L23;
                }
                Scheduler.Cycles += FetchCycles(0x20d1e00, 3, true);
                // The halfword at object+0x22 selects the counter: 53 raises the record word at
                // offset 0x28 here, and any other value raises offset 0x2c at L22. Each is raised
                // only while it is below 99 (signed), so 98 becomes 99 and 99 stays 99.
                ctx.R0 = Loads.Halfword(ctx.R5 + 0x22);
                res = ctx.R0 - 53;
                ctx.Z = res == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1e2c, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x20d1e00, 4, true);
                    // The limit check reloads the record base from sp+0x20, while the increment
                    // goes through the pointer at sp+0x28, which is record + 0x28.
                    ctx.R0 = Loads.Word(ctx.R13 + 0x20);
                    ctx.R0 = Loads.Word(ctx.R0 + 0x28);
                    lhs = ctx.R0;
                    rhs = 99;
                    res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += JumpCycles(0x20d1e3a, true);
                        goto L23;
                    }
                    Scheduler.Cycles += FetchCycles(0x20d1e20, 6, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 0x28);
                    ctx.R0 = Loads.Word(ctx.R0);
                    ctx.R1 = ctx.R0 + 1;
                    ctx.R0 = Loads.Word(ctx.R13 + 0x28);
                    Memory.Write32(ctx.R0, ctx.R1);
                    Scheduler.Cycles += JumpCycles(0x20d1e3a, true);
                    goto L23;
                }

                L22:
                Scheduler.Cycles += FetchCycles(0x20d1e20, 4, true);
                // The same capped increment is applied to the record word at offset 0x2c,
                // addressed through R4, which holds record + 0x2c.
                ctx.R0 = Loads.Word(ctx.R13 + 0x20);
                ctx.R0 = Loads.Word(ctx.R0 + 0x2c);
                lhs = ctx.R0;
                rhs = 99;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1e3a, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x20d1e20, 3, true);
                    ctx.R0 = Loads.Word(ctx.R4);
                    ctx.R0 = ctx.R0 + 1;
                    Memory.Write32(ctx.R4, ctx.R0);
                }

                L23:
                Scheduler.Cycles += FetchCycles(0x20d1e20, 3, true);
                // Sets up the L26 call with R0 = object and R1 = 3; the flag-setting moves leave Z
                // and N clear.
                lhs = ctx.R5;
                rhs = 0;
                res = lhs + rhs;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res) & 0x80000000u) != 0;
                ctx.R0 = res;
                res = 3;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R1 = res;
                Scheduler.Cycles += JumpCycles(0x20d1e5e, true);
                goto L26;

                L24:
                Scheduler.Cycles += FetchCycles(0x20d1e40, 3, true);
                // On the below-threshold path, with a zero argument and halfword 53 at
                // object+0x22, the record word at offset 0x2c is raised if below 99. This is a
                // different offset from the 53 case on the other path, which raises 0x28.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.Z = ctx.R0 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1e5a, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x20d1e40, 3, true);
                    ctx.R0 = Loads.Halfword(ctx.R5 + 0x22);
                    res = ctx.R0 - 53;
                    ctx.Z = res == 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += JumpCycles(0x20d1e5a, true);
                    }
                    else
                    {
                        Scheduler.Cycles += FetchCycles(0x20d1e40, 4, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 0x20);
                        ctx.R0 = Loads.Word(ctx.R0 + 0x2c);
                        lhs = ctx.R0;
                        rhs = 99;
                        res = lhs - rhs;
                        ctx.N = (int)res < 0;
                        ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                        if (ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += JumpCycles(0x20d1e5a, true);
                        }
                        else
                        {
                            Scheduler.Cycles += FetchCycles(0x20d1e40, 3, true);
                            ctx.R0 = Loads.Word(ctx.R4);
                            ctx.R0 = ctx.R0 + 1;
                            Memory.Write32(ctx.R4, ctx.R0);
                        }
                    }
                }

                L25:
                Scheduler.Cycles += FetchCycles(0x20d1e40, 2, true);
                // Sets up the L26 call with R0 = object and R1 = 1.
                lhs = ctx.R5;
                rhs = 0;
                res = lhs + rhs;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res) & 0x80000000u) != 0;
                ctx.R0 = res;
                res = 1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R1 = res;

                L26:
                Scheduler.Cycles += FetchCycles(0x20d1e40, 1, true) + FetchCycles(0x20d1e60, 1, true);
                // FUN_020D1EA4 is called with the R0 and R1 set at L23 or L25, and its resume
                // address maps to L27.
                Scheduler.Cycles += JumpCycles(0x20d1ea4, true);
                ctx.R14 = 0x20d1e63;
                PushActiveCall(0x20d1e62);
                Funcs.FUN_020D1EA4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20d1e62)) return;

                L27:
                Scheduler.Cycles += FetchCycles(0x20d1e60, 3, true);
                // ~0 stored as a byte is 0xFF, so the entry's signed byte becomes -1. The second
                // and third passes then skip the entry, and on later runs the first pass counts it
                // down and frees it.
                ctx.R0 = 0;
                ctx.R0 = ~(ctx.R0);
                Memory.Write8(ctx.R7 + 0x4, (byte)ctx.R0);

                L28:
                Scheduler.Cycles += FetchCycles(0x20d1e60, 5, true);
                // Third-pass index step; the compare against 10 sets all flags, but only the carry
                // is tested.
                ctx.R0 = ctx.R6 + 0x1;
                ctx.R0 = ctx.R0 << 24;
                ctx.R6 = ctx.R0 >> 24;
                lhs = ctx.R6;
                rhs = 10;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += JumpCycles(0x20d1dac, true);
                    goto L19;
                }

                L29:
                Scheduler.Cycles += 1 + FetchCycles(0x20d1e60, 2, true);
                // Drops the 0x7c bytes of locals, pops R4-R7 and the return address from the five
                // words pushed at entry, and releases their 20 bytes, leaving SP at its value on
                // entry.
                ctx.R13 = ctx.R13 + 0x7c;
                src = ctx.R13;
                ctx.R4 = Memory.Read32(src);
                ctx.R5 = Memory.Read32(src + 0x4);
                ctx.R6 = Memory.Read32(src + 0x8);
                ctx.R7 = Memory.Read32(src + 0xc);
                retAddr = Memory.Read32(src + 0x10);
                Scheduler.Cycles -= SequentialSaving(src, 5, false);
                ctx.R13 = src + 0x14;
                Scheduler.Cycles += JumpCycles(retAddr, (retAddr & 1u) != 0);
                // In the usual case, the popped address is the one the caller left in LR, and the
                // method ends through L30.
                if ((retAddr & ~1u) == __entryReturnAddr)
                    goto L30;
                // Any other popped address is treated as a jump. An address of a label inside this
                // routine continues at that label.
                target = retAddr & ~1u;
                switch (target)
                {
                    case 0x20d1bf4: goto L0;
                    case 0x20d1c08: goto L1;
                    case 0x20d1c46: goto L3;
                    case 0x20d1c84: goto L6;
                    case 0x20d1c8c: goto L7;
                    case 0x20d1c96: goto L8;
                    case 0x20d1caa: goto L9;
                    case 0x20d1cb6: goto L10;
                    case 0x20d1d04: goto L12;
                    case 0x20d1d50: goto L13;
                    case 0x20d1d52: goto L14;
                    case 0x20d1d5e: goto L15;
                    case 0x20d1d68: goto L16;
                    case 0x20d1d90: goto L17;
                    case 0x20d1d98: goto L18;
                    case 0x20d1dac: goto L19;
                    case 0x20d1dfa: goto L21;
                    case 0x20d1e2c: goto L22;
                    case 0x20d1e3a: goto L23;
                    case 0x20d1e40: goto L24;
                    case 0x20d1e5a: goto L25;
                    case 0x20d1e5e: goto L26;
                    case 0x20d1e68: goto L28;
                    case 0x20d1e72: goto L29;
                }
                // The unsigned subtraction makes this a single range test for
                // 0x20d1be2..0x20d1ea3: an address inside the routine with no label raises
                // JumpError, while lower addresses wrap to large values and pass on to
                // IndirectJump.
                if (target - 0x20d1be2 < 0x2c2)
                    throw JumpError("FUN_020D1BE0", 0x20d1e74, retAddr);
                // For targets outside the routine, the popped address is passed to IndirectJump,
                // and then TailJump is given the current LR and the entry return address.
                savedLr = ctx.R14;
                IndirectJump(ctx, retAddr);
                TailJump(ctx, savedLr, __entryReturnAddr);

                // Bit 5 of CPSR, the Thumb state bit, is cleared by the 0xFFFFFFDF mask and set
                // again from bit 0 of the return address.
                L30:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((retAddr & 1u) << 5), 255);
            }
        }
    }
}
