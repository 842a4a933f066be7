/*
 * Runs one routine against the ARM7 register context. It reads a word at R8+0xc and halfwords at
 * R8 and R9 offsets to decide whether to go on, then calls a fixed series of helpers. When the
 * halfword at R8+0x90 is nonzero, it also fills a record at the pointer returned by FUN_038050B8.
 * Every exit is either a tail call to FUN_027E2910, static_2_027E1B04 or FUN_027E25D4, or an early
 * return while unwinding. Cycle costs go to Scheduler.Cycles on each path, and each nested call is
 * bracketed by PushActiveCall/PopActiveCall with R14 set to the label after it; R4 and R5 are
 * never assigned here and come from the caller.
 */
using LibRecomp;
using NTRModern;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.Shifter;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All inputs and outputs pass through ctx registers and flags; R8 and R9 act as base
            /// pointers throughout and are never changed here.
            /// </summary>
            public static void static_2_027E25E8(RecompContext ctx)
            {
                NoteEntry(0x027E25E8);
                // Bit 0 is cleared because on ARM a set bit 0 in a return address selects Thumb
                // state; this value is handed to every TailJump exit.
                uint returnAddress = ctx.R14 & 0xfffffffe;
                // When a resume is pending, every label in the routine is tried in turn, and a
                // match jumps straight there, skipping the entry cycle charge, NoteBlock and the
                // event check. If none matches, the routine starts from the top.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x027E2648))
                        goto L_0x027E2648;
                    if (TakePendingResume(0x027E264C))
                        goto L_0x027E264C;
                    if (TakePendingResume(0x027E2650))
                        goto L_0x027E2650;
                    if (TakePendingResume(0x027E2664))
                        goto L_0x027E2664;
                    if (TakePendingResume(0x027E2674))
                        goto L_0x027E2674;
                    if (TakePendingResume(0x027E267C))
                        goto L_0x027E267C;
                    if (TakePendingResume(0x027E26A8))
                        goto L_0x027E26A8;
                    if (TakePendingResume(0x027E26AC))
                        goto L_0x027E26AC;
                    if (TakePendingResume(0x027E26E0))
                        goto L_0x027E26E0;
                    if (TakePendingResume(0x027E26E4))
                        goto L_0x027E26E4;
                    if (TakePendingResume(0x027E26F0))
                        goto L_0x027E26F0;
                    if (TakePendingResume(0x027E2728))
                        goto L_0x027E2728;
                    if (TakePendingResume(0x027E275C))
                        goto L_0x027E275C;
                    if (TakePendingResume(0x027E276C))
                        goto L_0x027E276C;
                    if (TakePendingResume(0x027E2784))
                        goto L_0x027E2784;
                    if (TakePendingResume(0x027E278C))
                        goto L_0x027E278C;
                    if (TakePendingResume(0x027E27A8))
                        goto L_0x027E27A8;
                    if (TakePendingResume(0x027E27C0))
                        goto L_0x027E27C0;
                    if (TakePendingResume(0x027E27D8))
                        goto L_0x027E27D8;
                    if (TakePendingResume(0x027E27DC))
                        goto L_0x027E27DC;
                    if (TakePendingResume(0x027E27E0))
                        goto L_0x027E27E0;
                }

                // Events are checked only here; later cycle additions in this routine accumulate
                // without another check.
                Scheduler.Cycles += 18;
                NoteBlock(ctx, 0x027E25E8);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x027E25E8);
                // R11 starts at 0 and keeps that value unless FUN_027E80C4 runs; the R11 == 1 test
                // near the end relies on this.
                ctx.R0 = Word(ctx.R8 + 0xc);
                ctx.R11 = 0x0;
                {
                    // This is a compare with 0 in the manner of ARM CMP: Z is set for a zero
                    // value, C is always set, V is always clear, and N copies bit 31. The same
                    // pattern recurs below.
                    uint x = ctx.R0;
                    uint y = 0x0;
                    uint r = x - y;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = x >= y;
                    ctx.V = (((x ^ y) & (x ^ r)) >> 31) != 0;
                }
                // A zero word at R8+0xc ends the routine at once with a tail call to FUN_027E2910.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    uint lr = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    TailJump(ctx, lr, returnAddress);
                    return;
                }

                Scheduler.Cycles += 14;
                // A nonzero halfword at R9+0xe skips the read and comparison below and enters at
                // L_0x027E2648 with R7 = 0; otherwise R7 is 1 on the path that follows.
                ctx.R0 = Halfword(ctx.R9 + 0xe);
                {
                    uint x = ctx.R0;
                    uint y = 0x0;
                    uint r = x - y;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = x >= y;
                    ctx.V = (((x ^ y) & (x ^ r)) >> 31) != 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_0x027E2648;
                }

                Scheduler.Cycles += 94;
                // The halfword at this address is read twice, with the halfword at +2 read in
                // between.
                ctx.R1 = 0x048080f8u;
                ctx.R7 = 0x1;
                ctx.R0 = Halfword(ctx.R1);
                ctx.R3 = Halfword(ctx.R1 + 0x2);
                ctx.R2 = Halfword(ctx.R1);
                {
                    uint x = ctx.R0;
                    uint y = ctx.R2;
                    uint r = x - y;
                    ctx.Z = r == 0;
                    ctx.C = x >= y;
                }
                // C && !Z is the unsigned-higher test: when the first low read exceeds the second,
                // the halfword at +2 is read again, so R3 is taken after the R2 read. Example: R0
                // = 0xFFF8 and R2 = 0x0004 re-read R3, while R0 = R2 = 0x1230 keeps the first R3.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R3 = Halfword(ctx.R1 + 0x2);
                }

                // This builds bits 4 to 19 of the 32-bit value R3:R2; R2 is below 0x10000, so the
                // signed shift acts as an unsigned one. Example: R2 = 0x1230, R3 = 0x0004 gives
                // 0x0123 | 0x4000 = 0x4123.
                ctx.R0 = (uint)((int)ctx.R2 >> 4);
                ctx.R0 |= ctx.R3 << 12;
                ctx.R1 = Halfword(ctx.R8 + 0x82);
                // Shifting left and then right by 16 keeps the low 16 bits before the halfword at
                // R8+0x82 is subtracted, and the result is then sign-extended from 16 bits, so the
                // difference wraps modulo 0x10000. Example: 0x4123 − 0x4100 = 35; 0x0005 − 0xFFF0
                // wraps to 0x0015 = 21; 0x4123 − 0x4200 becomes −221.
                ctx.R0 <<= 16;
                ctx.R0 = (ctx.R0 >> 16) - ctx.R1;
                ctx.R0 <<= 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                {
                    uint x = ctx.R0;
                    uint y = 0x0;
                    uint r = x - y;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = x >= y;
                    ctx.V = (((x ^ y) & (x ^ r)) >> 31) != 0;
                }
                // Z || N != V is ARM's signed less-or-equal. With V clear, a zero or negative
                // 16-bit difference ends the routine via FUN_027E2910, while a positive one
                // continues at L_0x027E264C with R7 still 1.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 22;
                    uint lr = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    TailJump(ctx, lr, returnAddress);
                    return;
                }

                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                goto L_0x027E264C;

                // On entry from the R9+0xe test, R11 is still 0 here, so this path takes the R7 ==
                // 0 branches below.
                L_0x027E2648:
                Scheduler.Cycles += 4;
                ctx.R7 = ctx.R11;

                // R14 is set to the label after the call before it is pushed, so the return point
                // and the resume table name the same address.
                L_0x027E264C:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027e2650u;
                PushActiveCall(0x027e2650);
                Funcs.FUN_037FE584(ctx);
                PopActiveCall();

                // While unwinding, the routine returns unless TryResumeAt accepts this label, in
                // which case it carries on right after the call. Each later call uses the same
                // guard.
                if (IsUnwinding && !TryResumeAt(0x027e2650u))
                    return;
                L_0x027E2650:
                Scheduler.Cycles += 18;
                ctx.R1 = Halfword(ctx.R8 + 0x84);
                // R6 keeps the value returned by FUN_037FE584 until it is passed on to
                // FUN_037FE598.
                ctx.R6 = ctx.R0;
                {
                    uint x = ctx.R1;
                    uint y = 0x0;
                    uint r = x - y;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = x >= y;
                    ctx.V = (((x ^ y) & (x ^ r)) >> 31) != 0;
                }
                // A zero halfword at R8+0x84 ends the routine by tail-calling static_2_027E1B04,
                // so the two calls below are skipped.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_0x027E2664;
                }

                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                {
                    uint lr = ctx.R14;
                    Funcs.static_2_027E1B04(ctx);
                    TailJump(ctx, lr, returnAddress);
                    return;
                }

                L_0x027E2664:
                Scheduler.Cycles += 54;
                ctx.R0 = 0x03807b5cu;
                // The halfword at R8+0x84 is overwritten with the low 16 bits of R5 before R10 is
                // loaded.
                Write16(ctx.R8 + 0x84, (ushort)ctx.R5);
                // R10 is read from R8+0x90 before the next two calls and is tested after them, and
                // again after the record has been handed to FUN_0380506C.
                ctx.R10 = Halfword(ctx.R8 + 0x90);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027e2674u;
                PushActiveCall(0x027e2674);
                Funcs.FUN_037FDE80(ctx);
                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x027e2674u))
                    return;
                L_0x027E2674:
                Scheduler.Cycles += 8;
                // FUN_037FE598 receives the same value that FUN_037FE584 returned.
                ctx.R0 = ctx.R6;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027e267cu;
                PushActiveCall(0x027e267c);
                Funcs.FUN_037FE598(ctx);
                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x027e267cu))
                    return;
                L_0x027E267C:
                Scheduler.Cycles += 18;
                // R2 starts as 1 and stays 1 when the halfword at R8+0x8c is zero, or when R7 is 0
                // and the tested bit below is set; in every other case L_0x027E26A8 clears it.
                ctx.R3 = Halfword(ctx.R8 + 0x8c);
                ctx.R2 = 0x1;
                {
                    uint x = ctx.R3;
                    ctx.Z = x == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_0x027E26AC;
                }

                Scheduler.Cycles += 8;
                {
                    uint x = ctx.R7;
                    uint y = 0x0;
                    uint r = x - y;
                    ctx.Z = r == 0;
                    ctx.C = x >= y;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_0x027E26A8;
                }

                Scheduler.Cycles += 26;
                ctx.R1 = Halfword(ctx.R9 + 0x3e);
                ctx.R0 = ctx.R8 + 0x100;
                // R8 + 0x100 and then + 0x88 addresses R8+0x188, and only its low byte is used as
                // the shift count. Example: a count of 3 tests bit 3, so R1 = 0x0008 keeps R2 = 1
                // and R1 = 0x0004 clears it.
                ctx.R0 = Halfword(ctx.R0 + 0x88);
                {
                    uint result = ctx.R1 & LSL(ctx.R2, ctx.R0 & 0xff);
                    ctx.Z = result == 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_0x027E26AC;
                }

                // Reached directly when R7 is nonzero, or by fall-through when the tested bit is
                // clear.
                L_0x027E26A8:
                Scheduler.Cycles += 4;
                ctx.R2 = 0x0;

                L_0x027E26AC:
                Scheduler.Cycles += 22;
                {
                    uint x = ctx.R3;
                    ctx.Z = x == 0;
                }
                // R3 still holds the halfword from R8+0x8c, and only a nonzero one is replaced
                // with the low half of R5.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Write16(ctx.R8 + 0x8c, (ushort)ctx.R5);
                }

                ctx.R0 = Halfword(ctx.R8 + 0x8e);
                {
                    uint x = ctx.R0;
                    ctx.Z = x == 0;
                }
                // If the halfword at R8+0x8e is zero, FUN_027E80C4 is skipped and R11 stays 0.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_0x027E26E4;
                }

                Scheduler.Cycles += 46;
                ctx.R0 = 0x0;
                {
                    // The flags are set from R2 before the zero is stored at R8+0x8e, and the
                    // conditional after the store reads them.
                    uint x = ctx.R2;
                    uint y = 0x0;
                    uint r = x - y;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = x >= y;
                    ctx.V = (((x ^ y) & (x ^ r)) >> 31) != 0;
                }
                Write16(ctx.R8 + 0x8e, (ushort)ctx.R0);
                if (!ctx.Z)
                {
                    ctx.R0 = 0x1;
                }

                // R1 becomes 1 when R2 was nonzero and 0 otherwise, since the 16-bit mask leaves
                // both values as they are. FUN_027E80C4 receives R7 in R0 and this value in R1,
                // and its R0 result becomes R11.
                ctx.R0 <<= 16;
                ctx.R1 = ctx.R0 >> 16;
                ctx.R0 = ctx.R7;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027e26e0u;
                PushActiveCall(0x027e26e0);
                Funcs.FUN_027E80C4(ctx);
                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x027e26e0u))
                    return;
                L_0x027E26E0:
                Scheduler.Cycles += 4;
                ctx.R11 = ctx.R0;

                L_0x027E26E4:
                Scheduler.Cycles += 8;
                {
                    uint x = ctx.R10;
                    uint y = 0x0;
                    uint r = x - y;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = x >= y;
                    ctx.V = (((x ^ y) & (x ^ r)) >> 31) != 0;
                }
                // A zero halfword from R8+0x90 ends the routine here without building the record.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    uint lr = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    TailJump(ctx, lr, returnAddress);
                    return;
                }

                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027e26f0u;
                PushActiveCall(0x027e26f0);
                Funcs.FUN_038050B8(ctx);
                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x027e26f0u))
                    return;
                L_0x027E26F0:
                Scheduler.Cycles += 42;
                // R6 now holds the pointer returned by FUN_038050B8, and every record write below
                // is relative to it.
                ctx.R6 = ctx.R0;
                ctx.R0 = 0xe;
                Write16(ctx.R6, (ushort)ctx.R0);
                {
                    uint x = ctx.R7;
                    uint y = 0x0;
                    uint r = x - y;
                    ctx.Z = r == 0;
                    ctx.C = x >= y;
                }
                // The three if (!ctx.Z) blocks share the same Z from R7, so they act as one
                // branch: a nonzero R7 writes 9 at R6+2 and skips the R9 copies.
                if (!ctx.Z)
                {
                    ctx.R0 = 0x9;
                }

                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Write16(ctx.R6 + 0x2, (ushort)ctx.R0);
                }

                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_0x027E2728;
                }

                Scheduler.Cycles += 34;
                ctx.R0 = ctx.R8 + 0x100;
                ctx.R1 = Halfword(ctx.R9 + 0x3e);
                ctx.R0 = Halfword(ctx.R0 + 0x88);
                {
                    // With R7 zero, the same bit position from R8+0x188 is tested in the halfword
                    // at R9+0x3e, but with R4 as the shifted value instead of 1. A nonzero result
                    // writes 0xf at R6+2; otherwise the low half of R5 goes there.
                    uint result = ctx.R1 & LSL(ctx.R4, ctx.R0 & 0xff);
                    ctx.Z = result == 0;
                }
                if (!ctx.Z)
                {
                    ctx.R0 = 0xf;
                }

                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Write16(ctx.R6 + 0x2, (ushort)ctx.R0);
                }

                if (ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Write16(ctx.R6 + 0x2, (ushort)ctx.R5);
                }

                L_0x027E2728:
                Scheduler.Cycles += 48;
                ctx.R0 = 0xd;
                Write16(ctx.R6 + 0x4, (ushort)ctx.R0);
                {
                    // The flags come from R7 before R5 is stored as a word at R6+8, and the branch
                    // below uses them.
                    uint x = ctx.R7;
                    uint y = 0x0;
                    uint r = x - y;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = x >= y;
                    ctx.V = (((x ^ y) & (x ^ r)) >> 31) != 0;
                }
                Write32(ctx.R6 + 0x8, ctx.R5);
                // A nonzero R7 skips the writes and calls for record offsets 0xc through 0x21 and
                // goes straight to FUN_0380506C.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_0x027E2784;
                }

                Scheduler.Cycles += 64;
                ctx.R1 = Halfword(ctx.R9 + 0x1c);
                // Each FUN_037FE90C call gets an R9 address in R0, an R6 address in R1 and 6 in
                // R2. The R9 offsets 0x28 and 0x2e and the R6 offsets 0x10 and 0x16 are each 6
                // bytes apart, so the two calls cover adjacent ranges.
                ctx.R0 = ctx.R9 + 0x28;
                Write16(ctx.R6 + 0xc, (ushort)ctx.R1);
                ctx.R2 = Halfword(ctx.R9 + 0x1e);
                ctx.R1 = ctx.R6 + 0x10;
                Write16(ctx.R6 + 0xe, (ushort)ctx.R2);
                ctx.R2 = 0x6;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027e275cu;
                PushActiveCall(0x027e275c);
                Funcs.FUN_037FE90C(ctx);
                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x027e275cu))
                    return;
                L_0x027E275C:
                Scheduler.Cycles += 16;
                // R2 is set to 6 again because R0 to R3 are not preserved across calls under the
                // ARM calling convention.
                ctx.R2 = 0x6;
                ctx.R0 = ctx.R9 + 0x2e;
                ctx.R1 = ctx.R6 + 0x16;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027e276cu;
                PushActiveCall(0x027e276c);
                Funcs.FUN_037FE90C(ctx);
                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x027e276cu))
                    return;
                L_0x027E276C:
                Scheduler.Cycles += 72;
                // Three halfwords from R9+0x3a to 0x3e land at R6+0x1c to 0x20, right after the
                // second six-byte range, which ends at R6+0x1b.
                ctx.R0 = Halfword(ctx.R9 + 0x3a);
                Write16(ctx.R6 + 0x1c, (ushort)ctx.R0);
                ctx.R0 = Halfword(ctx.R9 + 0x3c);
                Write16(ctx.R6 + 0x1e, (ushort)ctx.R0);
                ctx.R0 = Halfword(ctx.R9 + 0x3e);
                Write16(ctx.R6 + 0x20, (ushort)ctx.R0);

                L_0x027E2784:
                Scheduler.Cycles += 8;
                // FUN_0380506C receives the record pointer in R0.
                ctx.R0 = ctx.R6;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027e278cu;
                PushActiveCall(0x027e278c);
                Funcs.FUN_0380506C(ctx);
                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x027e278cu))
                    return;
                L_0x027E278C:
                Scheduler.Cycles += 8;
                {
                    // R10 is tested again after the call, and a zero value ends the routine via
                    // FUN_027E2910.
                    uint x = ctx.R10;
                    uint y = 0x0;
                    uint r = x - y;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = x >= y;
                    ctx.V = (((x ^ y) & (x ^ r)) >> 31) != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    uint lr = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    TailJump(ctx, lr, returnAddress);
                    return;
                }

                Scheduler.Cycles += 8;
                {
                    // Subtracting 1 tests whether R11 equals 1, which on a normal pass means
                    // FUN_027E80C4 ran and returned 1. In that case the R8+0x5e check is skipped.
                    uint x = ctx.R11 - 1;
                    ctx.Z = x == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_0x027E27A8;
                }

                Scheduler.Cycles += 14;
                ctx.R0 = Halfword(ctx.R8 + 0x5e);
                {
                    uint x = ctx.R0;
                    uint y = 0x0;
                    uint r = x - y;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = x >= y;
                    ctx.V = (((x ^ y) & (x ^ r)) >> 31) != 0;
                }
                // Otherwise, a nonzero halfword at R8+0x5e goes to L_0x027E27E0, which stores R5,
                // R4 and R5 at R8+0x5e, +0x60 and +0x88 before the usual tail call.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_0x027E27E0;
                }

                L_0x027E27A8:
                Scheduler.Cycles += 14;
                ctx.R0 = Halfword(ctx.R8 + 0x46);
                {
                    uint x = ctx.R0;
                    uint y = 0x0;
                    uint r = x - y;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = x >= y;
                    ctx.V = (((x ^ y) & (x ^ r)) >> 31) != 0;
                }
                // A zero halfword at R8+0x46 calls FUN_027E2B58 and then tail-calls FUN_027E2910,
                // while a nonzero one takes the FUN_027E25D4 exit.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_0x027E27D8;
                }

                Scheduler.Cycles += 34;
                // R6 is reused for a fixed address, which is passed to FUN_037FDE80 now and again
                // in R0 to FUN_027E25D4; the record pointer is no longer needed.
                ctx.R6 = 0x03807b88u;
                ctx.R0 = ctx.R6;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027e27c0u;
                PushActiveCall(0x027e27c0);
                Funcs.FUN_037FDE80(ctx);
                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x027e27c0u))
                    return;
                L_0x027E27C0:
                Scheduler.Cycles += 64;
                // R5 is stored in the word at the stack pointer R13 before the tail call,
                // alongside R0 = R6, R1 and R2 from the words at R8+0x50 and +0x54, and R3 =
                // 0x027e2b4c.
                Write32(ctx.R13, ctx.R5);
                ctx.R1 = Word(ctx.R8 + 0x50);
                ctx.R2 = Word(ctx.R8 + 0x54);
                ctx.R3 = 0x027e2b4cu;
                ctx.R0 = ctx.R6;
                Scheduler.Cycles += 22;
                {
                    // The link register is captured before the callee runs and is passed with
                    // returnAddress to TailJump, as at every exit.
                    uint lr = ctx.R14;
                    Funcs.FUN_027E25D4(ctx);
                    TailJump(ctx, lr, returnAddress);
                    return;
                }

                L_0x027E27D8:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027e27dcu;
                PushActiveCall(0x027e27dc);
                Funcs.FUN_027E2B58(ctx);
                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x027e27dcu))
                    return;
                L_0x027E27DC:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                {
                    uint lr = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    TailJump(ctx, lr, returnAddress);
                    return;
                }

                L_0x027E27E0:
                Scheduler.Cycles += 58;
                // These stores write the low halves of R5 and R4 into the R8 block, after which
                // FUN_027E2910 finishes the routine as on the other paths.
                Write16(ctx.R8 + 0x5e, (ushort)ctx.R5);
                Write16(ctx.R8 + 0x60, (ushort)ctx.R4);
                Write16(ctx.R8 + 0x88, (ushort)ctx.R5);
                Scheduler.Cycles += 22;
                {
                    uint lr = ctx.R14;
                    Funcs.FUN_027E2910(ctx);
                    TailJump(ctx, lr, returnAddress);
                    return;
                }
            }
        }
    }
}
