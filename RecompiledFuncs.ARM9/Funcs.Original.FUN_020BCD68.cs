/*
 * Walks 15 entries of the structure passed in R0 and updates bits 8–9 of the word that each
 * entry's pointer at offset 0x30C targets. The entries are 12 bytes apart. A 120-byte stack area
 * of fifteen 8-byte records is passed to FUN_01FF997C and then FUN_0205E1E0, and the R0 result of
 * the second call is kept as a count. When bit 5 of the word at 0x021A9B0C is clear, all 15
 * entries get the value 2 in bits 8–9. Otherwise, entries below the count have those bits cleared
 * and go to FUN_02058BAC with two values derived from their record, and the remaining entries get
 * 2. R4 holds the index and R5 the structure across every call.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects R0 to point at the structure and R13 at a stack with at least 208 bytes free
            /// (24 pushed plus 184 local). R3–R7 and R13 come back as they were on entry.
            /// </summary>
            public static void FUN_020BCD68(RecompContext ctx)
            {
                NoteEntry(0x020BCD68);
                // Link value with its Thumb bit dropped. The exit compares the popped PC with it
                // to choose between a plain return and a jump elsewhere.
                uint returnAddress = ctx.R14 & ~1u;
                // When an unwind is being resumed, control re-enters at the label whose address
                // TakePendingResume claims and skips the setup. Each listed address is a point
                // just after a call or a branch target.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020BCD7A)) goto L_020bcd7a;
                    if (TakePendingResume(0x020BCD80)) goto L_020bcd80;
                    if (TakePendingResume(0x020BCD8E)) goto L_020bcd8e;
                    if (TakePendingResume(0x020BCDC2)) goto L_020bcdc2;
                    if (TakePendingResume(0x020BCDDE)) goto L_020bcdde;
                    if (TakePendingResume(0x020BCDEC)) goto L_020bcdec;
                    if (TakePendingResume(0x020BCDEE)) goto L_020bcdee;
                    if (TakePendingResume(0x020BCE0C)) goto L_020bce0c;
                    if (TakePendingResume(0x020BCE0E)) goto L_020bce0e;
                    if (TakePendingResume(0x020BCE1C)) goto L_020bce1c;
                    if (TakePendingResume(0x020BCE20)) goto L_020bce20;
                    if (TakePendingResume(0x020BCE2C)) goto L_020bce2c;
                    if (TakePendingResume(0x020BCE2E)) goto L_020bce2e;
                    if (TakePendingResume(0x020BCE40)) goto L_020bce40;
                    if (TakePendingResume(0x020BCE42)) goto L_020bce42;
                    if (TakePendingResume(0x020BCE4C)) goto L_020bce4c;
                    if (TakePendingResume(0x020BCE5A)) goto L_020bce5a;
                    if (TakePendingResume(0x020BCE5C)) goto L_020bce5c;
                    if (TakePendingResume(0x020BCE78)) goto L_020bce78;
                    if (TakePendingResume(0x020BCE7A)) goto L_020bce7a;
                    if (TakePendingResume(0x020BCE90)) goto L_020bce90;
                    if (TakePendingResume(0x020BCE98)) goto L_020bce98;
                    if (TakePendingResume(0x020BCEA4)) goto L_020bcea4;
                    if (TakePendingResume(0x020BCEBA)) goto L_020bceba;
                }
                // Each block charges its fetch cost first. At entry and at each loop head, pending
                // scheduler events run once the cycle count reaches NextEvent, before the block
                // touches any register.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCD60, 9, true);
                NoteBlock(ctx, 0x020BCD68);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x020BCD68);
                // Frame after both adjustments: [sp] count, [sp+4..31] constants, [sp+32..39]
                // table pair, [sp+40..63] area for FUN_0205EE98, [sp+64..183] fifteen 8-byte
                // records. The saved R3–R7 and LR sit above, at sp+184.
                uint stackBase = ctx.R13;
                uint frame = stackBase - 24;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R4);
                Memory.Write32(frame + 8, ctx.R5);
                Memory.Write32(frame + 12, ctx.R6);
                Memory.Write32(frame + 16, ctx.R7);
                Memory.Write32(frame + 20, ctx.R14);
                // Credits the sequential-access saving of the six-word store back to the cycle
                // count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                // R13 drops by 24 for the pushed registers and then by 184 more for the locals.
                ctx.R13 = stackBase - 24;
                ctx.R13 = ctx.R13 - 184;
                // R5 keeps the structure pointer for the whole function. C and V come from an add
                // of 0, so both end false.
                uint moveSource = ctx.R0;
                uint moveAddend = 0;
                uint moveResult = moveSource + moveAddend;
                ctx.C = moveResult < moveSource;
                ctx.V = (int)((moveSource ^ moveResult) & (moveAddend ^ moveResult)) < 0;
                ctx.R5 = moveResult;
                // Arguments are the record area at sp+64, 0, and 0x78, which is 15 records of 8
                // bytes each.
                ctx.R0 = ctx.R13 + 64;
                ctx.R1 = 0x0;
                ctx.R2 = 0x78;
                // R4 starts at 0 and serves as the entry index in both loops below.
                uint zeroValue = 0;
                ctx.N = (int)zeroValue < 0;
                ctx.Z = zeroValue == 0;
                ctx.R4 = zeroValue;
                Scheduler.Cycles += 2;
                // The link value has bit 0 set so the callee returns in Thumb state. After the
                // call, an unwind that cannot resume at this address leaves the method; every
                // later call follows the same pattern.
                ctx.R14 = 0x020BCD7B;
                PushActiveCall(0x020BCD7A);
                Funcs.FUN_01FF997C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BCD7A)) return;
            L_020bcd7a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCD60, 3, true);
                // FUN_0205E1E0 receives the same record area.
                ctx.R0 = ctx.R13 + 64;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E1E0, true);
                ctx.R14 = 0x020BCD81;
                PushActiveCall(0x020BCD80);
                Funcs.FUN_0205E1E0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BCD80)) return;
            L_020bcd80:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCD80, 6, true);
                // [sp] holds the count for the rest of the function, and the loop head rereads it
                // on every pass.
                Memory.Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BCEC0);
                ctx.R0 = 0x021A9B08;
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                // These two shifts isolate bit 5. Shifting left by 26 moves it to bit 31, and the
                // arithmetic shift right spreads it, so a word of 0x20 gives 0xFFFFFFFF and 0x1F
                // gives 0.
                ctx.R0 = (ctx.R0 << 26);
                uint signMask = (uint)((int)ctx.R0 >> 31);
                ctx.Z = signMask == 0;
                ctx.R0 = signMask;
                // A clear bit skips the per-entry work and jumps straight to the fill loop.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCD8E, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCD80, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCE98, true);
                    goto L_020bce98;
                }
            L_020bcd8e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCD80, 9, true) + CPUTiming.FetchCycles(0x020BCDA0, 16, true) + CPUTiming.FetchCycles(0x020BCDC0, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BCEC4);
                // The constants are all derived from 0x29D. For example, [sp+4] = 0x29D − 0xD1 =
                // 0x1CC; the first store of each pair is overwritten by the second.
                ctx.R0 = 0x29D;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R0 - 0xD1;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                // On the path from entry, R4 is still 0, so 0 − 2 + 1 stores 0xFFFFFFFF. This is
                // the value each record's first word is compared with.
                ctx.R0 = (ctx.R4 - 2);
                ctx.R0 = (ctx.R0 + 1);
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BCEC4);
                ctx.R0 = 0x29D;
                // [sp+12] = 0x29D >> 1 = 0x14E, which is added to the first record word after it
                // is shifted.
                ctx.R0 = ctx.R0 >> 1;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BCEC4);
                ctx.R0 = 0x29D;
                Memory.Write32(ctx.R13 + 28, ctx.R0);
                // [sp+28], [sp+20] and [sp+16] all become 0x29D + 0x6F = 0x30C, the entry offset
                // of the pointer word. [sp+24] becomes 0x29D − 0x9D = 0x200.
                ctx.R0 = ctx.R0 + 0x6F;
                Memory.Write32(ctx.R13 + 28, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BCEC4);
                ctx.R0 = 0x29D;
                Memory.Write32(ctx.R13 + 24, ctx.R0);
                ctx.R0 = ctx.R0 - 0x9D;
                Memory.Write32(ctx.R13 + 24, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BCEC4);
                ctx.R0 = 0x29D;
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                ctx.R0 = ctx.R0 + 0x6F;
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BCEC4);
                ctx.R0 = 0x29D;
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = ctx.R0 + 0x6F;
                Memory.Write32(ctx.R13 + 16, ctx.R0);
            L_020bcdc2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCDC0, 3, true);
                NoteBlock(ctx, 0x020BCDC2);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x020BCDC2);
                // Loop head. The signed compare of the index against the count sends any index at
                // or past the count to L_020bce7a. For example, with a count of 4, entries 4–14 go
                // there; with a count of 0 or less, every entry does.
                ctx.R0 = Loads.Word(ctx.R13);
                uint indexLeft = ctx.R4;
                uint indexRight = ctx.R0;
                uint indexResult = indexLeft - indexRight;
                ctx.N = (int)indexResult < 0;
                ctx.V = (int)((indexLeft ^ indexRight) & (indexLeft ^ indexResult)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCE7A, true);
                    goto L_020bce7a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCDC0, 7, true);
                // Record i lives at sp+64 + 8·i, and R2 keeps its address so the second word can
                // be read later.
                ctx.R1 = (ctx.R4 << 3);
                ctx.R0 = ctx.R13 + 64;
                ctx.R2 = ctx.R0 + ctx.R1;
                ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                uint keyLeft = ctx.R1;
                uint keyRight = ctx.R0;
                uint keyResult = keyLeft - keyRight;
                ctx.N = (int)keyResult < 0;
                ctx.Z = keyResult == 0;
                ctx.C = keyLeft >= keyRight;
                ctx.V = (int)((keyLeft ^ keyRight) & (keyLeft ^ keyResult)) < 0;
                // A first word other than 0xFFFFFFFF is scaled at L_020bce20. An exact match
                // instead looks up a table pair through FUN_0205EE98.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCE20, true);
                    goto L_020bce20;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCDC0, 4, true);
                ctx.R1 = Loads.Word(ctx.R2 + 4);
                // FUN_0205EE98 gets the 24-byte area at sp+40 and the record's second word. The
                // word at sp+60, inside that area, is checked afterwards.
                ctx.R0 = ctx.R13 + 40;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EE98, true);
                ctx.R14 = 0x020BCDDF;
                PushActiveCall(0x020BCDDE);
                Funcs.FUN_0205EE98(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BCDDE)) return;
            L_020bcdde:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCDC0, 1, true) + CPUTiming.FetchCycles(0x020BCDE0, 4, true);
                ctx.R0 = 0x1;
                ctx.R1 = Loads.Word(ctx.R13 + 60);
                // MVN of 1 gives 0xFFFFFFFE. When sp+60 holds that value, R1 becomes 0 and the
                // index byte is read from address 15; otherwise it is read from sp+55.
                ctx.R0 = ~ctx.R0;
                uint cmnResult = ctx.R1 - ctx.R0;
                ctx.Z = cmnResult == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCDEC, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCDE0, 2, true);
                    ctx.R1 = 0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCDEE, true);
                    goto L_020bcdee;
                }
            L_020bcdec:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCDE0, 1, true);
                ctx.R1 = ctx.R13 + 40;
            L_020bcdee:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCDE0, 9, true) + CPUTiming.FetchCycles(0x020BCE00, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BCEC8);
                // The word at structure offset 0x7FC points at a table of 8-byte pairs, and the
                // index byte picks a pair. For example, byte 3 reads table+24 and table+28; both
                // words are also kept at sp+32 and sp+36.
                ctx.R0 = 0x7FC;
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R0 = Memory.Read8(ctx.R1 + 15);
                ctx.R1 = (ctx.R0 << 3);
                ctx.R0 = ctx.R2 + ctx.R1;
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                Memory.Write32(ctx.R13 + 32, ctx.R1);
                Memory.Write32(ctx.R13 + 36, ctx.R0);
                // Divides by 4096, rounding toward zero. A negative value is negated, shifted and
                // negated back, so −0x1800 gives −1, where a plain arithmetic shift would give −2.
                uint xValue = ctx.R1;
                uint xZero = 0;
                uint xResult = xValue - xZero;
                ctx.N = (int)xResult < 0;
                ctx.V = (int)((xValue ^ xZero) & (xValue ^ xResult)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCE0C, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE00, 4, true);
                    ctx.R0 = 0 - ctx.R1;
                    ctx.R0 = (uint)((int)ctx.R0 >> 12);
                    ctx.R7 = 0 - ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCE0E, true);
                    goto L_020bce0e;
                }
            L_020bce0c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE00, 1, true);
                ctx.R7 = (uint)((int)ctx.R1 >> 12);
            L_020bce0e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE00, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                // The second word gets the same toward-zero shift into R2. Both paths then join
                // the pointer update with R7 and R2 holding only the shifted values.
                uint yValue = ctx.R0;
                uint yZero = 0;
                uint yResult = yValue - yZero;
                ctx.N = (int)yResult < 0;
                ctx.V = (int)((yValue ^ yZero) & (yValue ^ yResult)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCE1C, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE00, 4, true);
                    ctx.R0 = 0 - ctx.R0;
                    ctx.R0 = (uint)((int)ctx.R0 >> 12);
                    ctx.R2 = 0 - ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCE5C, true);
                    goto L_020bce5c;
                }
            L_020bce1c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE00, 2, true);
                ctx.R2 = (uint)((int)ctx.R0 >> 12);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCE5C, true);
                goto L_020bce5c;
            L_020bce20:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE20, 2, true);
                // Record path. The first word gets the toward-zero shift by 12, and then [sp+12]
                // (0x14E) is added. The second word, reached through R2, is shifted the same way
                // into R6.
                uint rawValue = ctx.R1;
                uint rawZero = 0;
                uint rawResult = rawValue - rawZero;
                ctx.N = (int)rawResult < 0;
                ctx.V = (int)((rawValue ^ rawZero) & (rawValue ^ rawResult)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCE2C, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE20, 4, true);
                    ctx.R0 = 0 - ctx.R1;
                    ctx.R0 = (uint)((int)ctx.R0 >> 12);
                    ctx.R1 = 0 - ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCE2E, true);
                    goto L_020bce2e;
                }
            L_020bce2c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE20, 1, true);
                ctx.R1 = (uint)((int)ctx.R1 >> 12);
            L_020bce2e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE20, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                ctx.R1 = (ctx.R1 + ctx.R0);
                ctx.R0 = Loads.Word(ctx.R2 + 4);
                uint heightValue = ctx.R0;
                uint heightZero = 0;
                uint heightResult = heightValue - heightZero;
                ctx.N = (int)heightResult < 0;
                ctx.V = (int)((heightValue ^ heightZero) & (heightValue ^ heightResult)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCE40, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE20, 4, true);
                    ctx.R0 = 0 - ctx.R0;
                    ctx.R0 = (uint)((int)ctx.R0 >> 12);
                    uint negOperand = ctx.R0;
                    uint negBase = 0;
                    uint negResult = negBase - negOperand;
                    ctx.C = negBase >= negOperand;
                    ctx.V = (int)((negBase ^ negOperand) & (negBase ^ negResult)) < 0;
                    ctx.R6 = negResult;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCE42, true);
                    goto L_020bce42;
                }
            L_020bce40:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE40, 1, true);
                uint shiftedValue = (uint)((int)ctx.R0 >> 12);
                // An arithmetic shift by 12 leaves in C the last bit shifted out, which is bit 11
                // of the input.
                ctx.C = (ctx.R0 & 0x800) != 0;
                ctx.R6 = shiftedValue;
            L_020bce42:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE40, 5, true);
                // R0 = (shifted first word + 0x14E)·0xF0 goes to FUN_020185E8 with R1 = 0x29D, and
                // the result plus 2 becomes R7. For example, a first word of 0x10000 shifts to 16,
                // becomes 350, and 84000 is passed.
                ctx.R0 = 0xF0;
                uint scaledX = ctx.R1 * ctx.R0;
                ctx.R0 = scaledX;
                ctx.N = (int)scaledX < 0;
                ctx.Z = scaledX == 0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BCEC4);
                ctx.R1 = 0x29D;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
                ctx.R14 = 0x020BCE4D;
                PushActiveCall(0x020BCE4C);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BCE4C)) return;
            L_020bce4c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE40, 7, true);
                ctx.R7 = ctx.R0 + 2;
                // The second value is offset by 0xE6, multiplied by 0xA8 and passed with [sp+4]
                // (0x1CC); the result plus 3 becomes R2. For example, 0x5000 shifts to 5, becomes
                // 235, and 39480 is passed.
                uint offsetBase = ctx.R6;
                uint offsetAddend = 0xE6;
                uint offsetSum = offsetBase + offsetAddend;
                ctx.C = offsetSum < offsetBase;
                ctx.V = (int)((offsetBase ^ offsetSum) & (offsetAddend ^ offsetSum)) < 0;
                ctx.R6 = offsetSum;
                ctx.R0 = 0xA8;
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                uint scaledY = ctx.R6 * ctx.R0;
                ctx.R0 = scaledY;
                ctx.N = (int)scaledY < 0;
                ctx.Z = scaledY == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
                ctx.R14 = 0x020BCE5B;
                PushActiveCall(0x020BCE5A);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BCE5A)) return;
            L_020bce5a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE40, 1, true);
                ctx.R2 = ctx.R0 + 3;
            L_020bce5c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE40, 2, true) + CPUTiming.FetchCycles(0x020BCE60, 12, true);
                // Entry i starts at R5 + 12·i. Its pointer word at +0x30C is loaded and bits 8–9
                // of the target word are cleared. FUN_02058BAC is then called with that pointer in
                // R0, R7 in R1 and R2 unchanged.
                ctx.R0 = 0xC;
                ctx.R0 = ctx.R4 * ctx.R0;
                ctx.R6 = ctx.R5 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                ctx.R3 = Loads.Word(ctx.R6 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BCECC);
                ctx.R0 = ~0x300u;
                ctx.R1 = Loads.Word(ctx.R3);
                ctx.R0 = ctx.R0 & ctx.R1;
                Memory.Write32(ctx.R3, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                uint argSource = ctx.R7;
                uint argAddend = 0;
                uint argResult = argSource + argAddend;
                ctx.N = (int)argResult < 0;
                ctx.Z = argResult == 0;
                ctx.C = argResult < argSource;
                ctx.V = (int)((argSource ^ argResult) & (argAddend ^ argResult)) < 0;
                ctx.R1 = argResult;
                ctx.R0 = Loads.Word(ctx.R6 + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058BAC, true);
                ctx.R14 = 0x020BCE79;
                PushActiveCall(0x020BCE78);
                Funcs.FUN_02058BAC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BCE78)) return;
            L_020bce78:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE60, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCE90, true);
                goto L_020bce90;
            L_020bce7a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE60, 3, true) + CPUTiming.FetchCycles(0x020BCE80, 8, true);
                // Entries at or past the count get bits 8–9 of the target word replaced with
                // [sp+24] (0x200). For example, a word of 0x135 becomes 0x235.
                ctx.R0 = 0xC;
                ctx.R0 = ctx.R4 * ctx.R0;
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BCECC);
                ctx.R1 = ~0x300u;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = ctx.R2 & ctx.R1;
                ctx.R1 = Loads.Word(ctx.R13 + 24);
                ctx.R1 = ctx.R1 | ctx.R2;
                Memory.Write32(ctx.R0, ctx.R1);
            L_020bce90:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE80, 3, true);
                // The index rises by one and the loop repeats while it is below 15, so entries
                // 0–14 are each visited once. Leaving the loop skips the fill loop.
                ctx.R4 = ctx.R4 + 1;
                uint countLeft = ctx.R4;
                uint countRight = 0xF;
                uint countResult = countLeft - countRight;
                ctx.N = (int)countResult < 0;
                ctx.Z = countResult == 0;
                ctx.C = countLeft >= countRight;
                ctx.V = (int)((countLeft ^ countRight) & (countLeft ^ countResult)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCDC2, true);
                    goto L_020bcdc2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE80, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCEBA, true);
                goto L_020bceba;
            L_020bce98:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCE80, 4, true) + CPUTiming.FetchCycles(0x020BCEA0, 2, true);
                // Fill-loop constants: R2 = 0xC3 << 2 = 0x30C, R6 = 2 << 8 = 0x200, R3 masks out
                // bits 8–9, and R1 = 12 bytes per entry.
                ctx.R2 = 0xC3;
                ctx.R6 = 0x2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BCECC);
                ctx.R3 = ~0x300u;
                ctx.R1 = 0xC;
                ctx.R2 = ctx.R2 << 2;
                ctx.R6 = ctx.R6 << 8;
            L_020bcea4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BCEA0, 11, true);
                NoteBlock(ctx, 0x020BCEA4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x020BCEA4);
                // The body runs before the test, so starting from R4 = 0 it writes entries 0
                // through 14. Each target word becomes (word & ~0x300) | 0x200.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R1 * ctx.R0;
                ctx.R0 = ctx.R5 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
                ctx.R4 = ctx.R4 + 1;
                ctx.R7 = Loads.Word(ctx.R0);
                ctx.R7 = ctx.R7 & ctx.R3;
                ctx.R7 = ctx.R7 | ctx.R6;
                Memory.Write32(ctx.R0, ctx.R7);
                uint fillLeft = ctx.R4;
                uint fillRight = 0xF;
                uint fillResult = fillLeft - fillRight;
                ctx.N = (int)fillResult < 0;
                ctx.Z = fillResult == 0;
                ctx.C = fillLeft >= fillRight;
                ctx.V = (int)((fillLeft ^ fillRight) & (fillLeft ^ fillResult)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCEA4, true);
                    goto L_020bcea4;
                }
            L_020bceba:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BCEA0, 2, true);
                // Releases the 184-byte local area and pops R3–R7 and the saved link value in the
                // order they were pushed.
                ctx.R13 = ctx.R13 + 184;
                uint frameEnd = ctx.R13;
                ctx.R3 = Memory.Read32(frameEnd);
                ctx.R4 = Memory.Read32(frameEnd + 4);
                ctx.R5 = Memory.Read32(frameEnd + 8);
                ctx.R6 = Memory.Read32(frameEnd + 12);
                ctx.R7 = Memory.Read32(frameEnd + 16);
                uint poppedPC = Memory.Read32(frameEnd + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameEnd, 6, false);
                ctx.R13 = frameEnd + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedPC, (poppedPC & 1) != 0);
                // A popped value equal to the entry link value is the normal return. Any other
                // value naming a label in this method continues at that label.
                if ((poppedPC & ~1u) == returnAddress) goto L_return;
                switch (poppedPC & ~1u)
                {
                    case 0x020BCD8E: goto L_020bcd8e;
                    case 0x020BCDC2: goto L_020bcdc2;
                    case 0x020BCDEC: goto L_020bcdec;
                    case 0x020BCDEE: goto L_020bcdee;
                    case 0x020BCE0C: goto L_020bce0c;
                    case 0x020BCE0E: goto L_020bce0e;
                    case 0x020BCE1C: goto L_020bce1c;
                    case 0x020BCE20: goto L_020bce20;
                    case 0x020BCE2C: goto L_020bce2c;
                    case 0x020BCE2E: goto L_020bce2e;
                    case 0x020BCE40: goto L_020bce40;
                    case 0x020BCE42: goto L_020bce42;
                    case 0x020BCE5C: goto L_020bce5c;
                    case 0x020BCE7A: goto L_020bce7a;
                    case 0x020BCE90: goto L_020bce90;
                    case 0x020BCE98: goto L_020bce98;
                    case 0x020BCEA4: goto L_020bcea4;
                    case 0x020BCEBA: goto L_020bceba;
                }
                // An address inside this method's range that is not a label throws. Addresses
                // outside the range leave through IndirectJump and then TailJump, using the link
                // value saved before the jump.
                if ((poppedPC & ~1u) - 0x020BCD6Au < 0x166u) throw JumpError("FUN_020BCD68", 0x020BCEBCu, poppedPC);
                uint savedLR = ctx.R14;
                IndirectJump(ctx, poppedPC);
                TailJump(ctx, savedLR, returnAddress);
            // CPSR bit 5 is the Thumb bit and follows bit 0 of the return address. The 0xff mask
            // limits the write to the low byte.
            L_return:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (poppedPC & 1) << 5, 0xff);
            }
        }
    }
}
