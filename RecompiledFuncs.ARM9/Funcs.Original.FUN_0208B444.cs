/*
 * Runs a loop that starts with R3 at 0 and repeats while R3 is below 6. Each pass calls
 * FUN_0208B36C with the words at offsets 104 and 100 of the block at 0x21A5C98, takes its return
 * value as the new R3, and may clear one byte, chosen by a type byte in the 176-byte record that
 * the word at offset 100 selects. The loop stops when the call returns 0xFFFFFFFE, when the count
 * passed in R1 runs out, or when R3 reaches 6, and R5 counts the passes. Afterwards it calls
 * FUN_02087204 with 119, after FUN_020873CC, if any pass ran, and then stores 10 and 1 into the
 * structure passed in R0. If no pass ran and R2 was zero, it calls FUN_02087204 with 100 and
 * stores 10 and 0. R3–R7 and the return address are pushed at entry and popped at each exit, and
 * the popped address decides between a plain return and an indirect jump.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0208B444(RecompContext ctx)
        {
            // The decimal value is the function start, 0x208B444.
            Recomp.NoteEntry(34124868u);
            // Caller's return address with bit 0 cleared; each exit compares the popped return
            // address with it to recognise an ordinary return.
            var entryThumb = ctx.R14 & 0xFFFFFFFEu;
            // Each TakePendingResume value is the decimal form of a block or post-call address,
            // for example 34124882 is 0x208B452 (L0) and 34124894 is 0x208B45E, the return point
            // of the first call (L1); a match jumps straight there, skipping the prologue so no
            // second frame is pushed.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34124882u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34124894u))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34124940u))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(34124950u))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(34124976u))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(34124986u))
                {
                    goto L5;
                }
                if (Recomp.TakePendingResume(34124990u))
                {
                    goto L6;
                }
                if (Recomp.TakePendingResume(34125002u))
                {
                    goto L7;
                }
                if (Recomp.TakePendingResume(34125014u))
                {
                    goto L8;
                }
                if (Recomp.TakePendingResume(34125022u))
                {
                    goto L9;
                }
                if (Recomp.TakePendingResume(34125038u))
                {
                    goto L10;
                }
                if (Recomp.TakePendingResume(34125046u))
                {
                    goto L11;
                }
            }
            // Charged once per block entry; pending scheduler events are handled only once the
            // cycle count reaches the next event time.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B440u, 7, true);
            Recomp.NoteBlock(ctx, 0x208B444u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x208B444u);
            }
            // Pushes R3, R4, R5, R6, R7 and LR into 24 bytes below SP with R3 at the lowest
            // address; both exits pop them in this same order.
            var savedSP = ctx.R13;
            var d12da10 = savedSP - 24u;
            Memory.Write32(d12da10, ctx.R3);
            Memory.Write32(d12da10 + 4u, ctx.R4);
            Memory.Write32(d12da10 + 8u, ctx.R5);
            Memory.Write32(d12da10 + 12u, ctx.R6);
            Memory.Write32(d12da10 + 16u, ctx.R7);
            Memory.Write32(d12da10 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(d12da10, 6, true);
            ctx.R13 = savedSP - 24u;
            // R0 is kept in R4 as the structure written at +14 and +16 on exit, R1 in R6 as the
            // pass budget, and R2 in R7 as the flag checked when no pass ran.
            ctx.R4 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R7 = ctx.R2;
            // R5 counts passes and R3 starts at 0, so the jump to L5 always enters L0 for a first
            // pass.
            ctx.R5 = 0u;
            ctx.R3 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x208B4BAu, true);
            goto L5;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B440u, 6, true);
            Recomp.NoteBlock(ctx, 0x208B452u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x208B452u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B4F8u);
            // Both words come from the block at 0x21A5C98: offset 104 is passed in R0 and offset
            // 100 in R1.
            ctx.R0 = 0x21A5C98u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B4F8u);
            ctx.R1 = 0x21A5C98u;
            ctx.R0 = Loads.Word(ctx.R0 + 104u);
            ctx.R1 = Loads.Word(ctx.R1 + 100u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x208B36Cu, true);
            // R14 gets the return address with bit 0 set to mark Thumb; the even address is
            // recorded as the active call site and is also where L1 resumes.
            ctx.R14 = 0x208B45Fu;
            Recomp.PushActiveCall(0x208B45Eu);
            Funcs.FUN_0208B36C(ctx);
            Recomp.PopActiveCall();
            // During an unwind that does not target this call site, return at once so the unwind
            // keeps moving up.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208B45Eu))
            {
                return;
            }
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B440u, 1, true) + CPUTiming.FetchCycles(0x208B460u, 4, true);
            // The call's return value replaces R3 as the index; ~1 is 0xFFFFFFFE, and that value
            // leaves the loop at L6 without touching a record or counting a pass.
            ctx.R3 = ctx.R0;
            ctx.R0 = 1u;
            ctx.R0 = ~ctx.R0;
            ctx.Z = ctx.R3 - ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208B4BEu, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B460u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B4F8u);
            ctx.R0 = 0x21A5C98u;
            // Record address is 0x21A5EE8 + 176 × (word at offset 100); for example index 2 gives
            // 0x21A6048, and the byte at +13 is its type.
            ctx.R1 = 176u;
            ctx.R0 = Loads.Word(ctx.R0 + 100u);
            var x208c41c = ctx.R0 * ctx.R1;
            ctx.R1 = x208c41c;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B4FCu);
            ctx.R0 = 0x21A5EE8u;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Memory.Read8(ctx.R0 + 13u);
            var x208c420 = ctx.R1;
            var x208c424 = 4u;
            ctx.Z = x208c420 - x208c424 == 0u;
            // An unsigned type above 4 skips the table and goes to L4 with nothing cleared, so
            // only types 0 to 4 reach the table.
            ctx.C = x208c420 >= x208c424;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208B4B0u, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B460u, 3, true) + CPUTiming.FetchCycles(0x208B480u, 3, true);
            // The type indexes a byte table at 0x208B486; the entry is added to 0x208B488 to form
            // the target, and any target other than the three listed labels throws SwitchError.
            ctx.R1 = ctx.R1 + 0x208B480u;
            ctx.R1 = Memory.Read8(ctx.R1 + 6u);
            // The byte is at most 255, so this shift pair leaves it unchanged.
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            var x208c438 = 0x208B488u + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(x208c438, true);
            switch (x208c438 & 0xFFFFFFFEu)
            {
                case 0x208B48Cu: goto L2;
                case 0x208B496u: goto L3;
                case 0x208B4B0u: goto L4;
                default: throw Recomp.SwitchError(nameof(FUN_0208B444), 0x208B484u, x208c438);
            }
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B480u, 5, true);
            // Clears the byte at record + R3 + 148, where R3 is the index the call returned; for
            // example R3 = 3 clears record + 151.
            ctx.R1 = ctx.R0 + ctx.R3;
            ctx.R1 = ctx.R1 + 148u;
            ctx.R0 = 0u;
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x208B4B0u, true);
            goto L4;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B480u, 5, true) + CPUTiming.FetchCycles(0x208B4A0u, 8, true);
            ctx.R1 = 2u;
            // Reads the signed halfword at record + 2 and clears the byte at 0x21A1B8C + 598 ×
            // halfword + 20 × R3 + 26; halfword 1 with R3 = 2 gives 0x21A1B8C + 664 = 0x21A1E24.
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B500u);
            ctx.R1 = 598u;
            ctx.R2 = ctx.R0;
            var x208c46a = ctx.R1 * ctx.R2;
            ctx.R2 = x208c46a;
            ctx.R0 = 20u;
            ctx.R1 = ctx.R3;
            var x208c46c = ctx.R0 * ctx.R1;
            ctx.R1 = x208c46c;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B504u);
            ctx.R0 = 0x21A1B8Cu;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = 0u;
            Memory.Write8(ctx.R1 + 26u, (byte)ctx.R0);
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B4A0u, 4, true);
            // Each pass uses up one unit of R6 and counts one in R5, then stops once R6 is zero or
            // negative. R1 = 2 allows two passes, and R1 = 0 still allows one, because R6 only
            // becomes -1 after it.
            ctx.R6 = ctx.R6 - 1u;
            ctx.R5 = ctx.R5 + 1u;
            var x208c478 = ctx.R6;
            var x208c47c = 0u;
            var x208c480 = x208c478 - x208c47c;
            ctx.N = (int)x208c480 < 0;
            ctx.Z = x208c480 == 0u;
            ctx.V = (int)((x208c478 ^ x208c47c) & (x208c478 ^ x208c480)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208B4BEu, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B4A0u, 1, true);
            // Otherwise the next index is one past the returned value, checked against 6 at L5.
            ctx.R3 = ctx.R3 + 1u;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B4A0u, 2, true);
            var x208c484 = ctx.R3;
            var x208c488 = 6u;
            var x208c48c = x208c484 - x208c488;
            ctx.N = (int)x208c48c < 0;
            ctx.Z = x208c48c == 0u;
            ctx.C = x208c484 >= x208c488;
            ctx.V = (int)((x208c484 ^ x208c488) & (x208c484 ^ x208c48c)) < 0;
            // N differing from V is a signed less-than, so passes continue while R3 < 6.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208B452u, true);
                goto L0;
            }
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B4A0u, 1, true) + CPUTiming.FetchCycles(0x208B4C0u, 1, true);
            var x208c490 = ctx.R5;
            var x208c494 = 0u;
            var x208c498 = x208c490 - x208c494;
            ctx.N = (int)x208c498 < 0;
            ctx.Z = x208c498 == 0u;
            ctx.C = x208c490 >= x208c494;
            ctx.V = (int)((x208c490 ^ x208c494) & (x208c490 ^ x208c498)) < 0;
            // R5 is zero only when the first call returned 0xFFFFFFFE, because R3 starts at 0 and
            // always enters one pass.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208B4DEu, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B4C0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B4F8u);
            // R5 holds the block address so L7 can reread offset 100 after the call.
            ctx.R5 = 0x21A5C98u;
            ctx.R0 = Loads.Word(ctx.R5 + 100u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20873CCu, true);
            ctx.R14 = 0x208B4CBu;
            Recomp.PushActiveCall(0x208B4CAu);
            Funcs.FUN_020873CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208B4CAu))
            {
                return;
            }
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B4C0u, 6, true);
            ctx.R0 = Loads.Word(ctx.R5 + 100u);
            ctx.R1 = 1u;
            // FUN_02087204 gets the word at offset 100, 1 and 119; R5 becomes 1 for the halfword
            // stored at L8.
            ctx.R2 = 119u;
            var x208c4c4 = 1u;
            ctx.N = (int)x208c4c4 < 0;
            ctx.Z = x208c4c4 == 0u;
            ctx.R5 = x208c4c4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2087204u, true);
            ctx.R14 = 0x208B4D7u;
            Recomp.PushActiveCall(0x208B4D6u);
            Funcs.FUN_02087204(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208B4D6u))
            {
                return;
            }
        L8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x208B4C0u, 4, true);
            var x208c4d0 = 10u;
            ctx.N = (int)x208c4d0 < 0;
            ctx.Z = x208c4d0 == 0u;
            ctx.R0 = x208c4d0;
            // Both stores use R4, which still holds the entry R0, so they must come before the pop
            // restores R4.
            Memory.Write8(ctx.R4 + 14u, (byte)ctx.R0);
            Memory.Write16(ctx.R4 + 16u, (ushort)ctx.R5);
            var x208c4d4 = ctx.R13;
            var x208c4d8 = x208c4d4;
            // Pops in push order and raises SP by 24 again.
            ctx.R3 = Memory.Read32(x208c4d8);
            ctx.R4 = Memory.Read32(x208c4d8 + 4u);
            ctx.R5 = Memory.Read32(x208c4d8 + 8u);
            ctx.R6 = Memory.Read32(x208c4d8 + 12u);
            ctx.R7 = Memory.Read32(x208c4d8 + 16u);
            var x208c4dc = Memory.Read32(x208c4d8 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(x208c4d8, 6, false);
            ctx.R13 = x208c4d4 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(x208c4dc, (x208c4dc & 1u) != 0u);
            // A popped address equal to the entry LR skips to the CPSR write and returns.
            // Otherwise known labels jump back into this function, any other address from
            // 0x208B446 to 0x208B507 throws JumpError, and addresses outside that range go through
            // IndirectJump then TailJump.
            if ((x208c4dc & 0xFFFFFFFEu) != entryThumb)
            {
                switch (x208c4dc & 0xFFFFFFFEu)
                {
                    case 0x208B452u:
                        goto L0;
                    case 0x208B48Cu:
                        goto L2;
                    case 0x208B496u:
                        goto L3;
                    case 0x208B4B0u:
                        goto L4;
                    case 0x208B4BAu:
                        goto L5;
                    case 0x208B4BEu:
                        goto L6;
                    case 0x208B4DEu:
                        goto L9;
                    case 0x208B4F6u:
                        goto L11;
                }
                if ((x208c4dc & 0xFFFFFFFEu) - 0x208B446u < 194u)
                {
                    throw Recomp.JumpError(nameof(FUN_0208B444), 0x208B4DCu, x208c4dc);
                }
                var x208c4ec = ctx.R14;
                Recomp.IndirectJump(ctx, x208c4dc);
                Recomp.TailJump(ctx, x208c4ec, entryThumb);
            }
            // Bit 5 of CPSR is the Thumb bit, set here from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((x208c4dc & 1u) << 5), 0xFF);
            return;
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B4C0u, 1, true) + CPUTiming.FetchCycles(0x208B4E0u, 1, true);
            // No pass ran; if R7 is non-zero, return via L11 without any call or store.
            var x208c4f0 = ctx.R7;
            var x208c4f4 = 0u;
            var x208c4f8 = x208c4f0 - x208c4f4;
            ctx.N = (int)x208c4f8 < 0;
            ctx.Z = x208c4f8 == 0u;
            ctx.C = x208c4f0 >= x208c4f4;
            ctx.V = (int)((x208c4f0 ^ x208c4f4) & (x208c4f0 ^ x208c4f8)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208B4F6u, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B4E0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B4F8u);
            ctx.R0 = 0x21A5C98u;
            ctx.R1 = 1u;
            ctx.R0 = Loads.Word(ctx.R0 + 100u);
            // Same call as in L7, but with 100 instead of 119 as the third argument.
            var x208c50e = 100u;
            ctx.N = (int)x208c50e < 0;
            ctx.Z = x208c50e == 0u;
            ctx.R2 = x208c50e;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2087204u, true);
            ctx.R14 = 0x208B4EFu;
            Recomp.PushActiveCall(0x208B4EEu);
            Funcs.FUN_02087204(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208B4EEu))
            {
                return;
            }
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B4E0u, 4, true);
            ctx.R0 = 10u;
            // Stores 10 at +14 and 0 at +16, the flag L8 sets to 1 after passes.
            Memory.Write8(ctx.R4 + 14u, (byte)ctx.R0);
            var x208c518 = 0u;
            ctx.N = (int)x208c518 < 0;
            ctx.Z = x208c518 == 0u;
            ctx.R0 = x208c518;
            Memory.Write16(ctx.R4 + 16u, (ushort)ctx.R0);
        L11:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x208B4E0u, 1, true);
            var x208c51c = ctx.R13;
            var x208c520 = x208c51c;
            ctx.R3 = Memory.Read32(x208c520);
            ctx.R4 = Memory.Read32(x208c520 + 4u);
            ctx.R5 = Memory.Read32(x208c520 + 8u);
            ctx.R6 = Memory.Read32(x208c520 + 12u);
            ctx.R7 = Memory.Read32(x208c520 + 16u);
            var x208c524 = Memory.Read32(x208c520 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(x208c520, 6, false);
            ctx.R13 = x208c51c + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(x208c524, (x208c524 & 1u) != 0u);
            // Same return dispatch as the exit after L8.
            if ((x208c524 & 0xFFFFFFFEu) == entryThumb)
            {
                goto L12;
            }
            switch (x208c524 & 0xFFFFFFFEu)
            {
                case 0x208B452u:
                    goto L0;
                case 0x208B48Cu:
                    goto L2;
                case 0x208B496u:
                    goto L3;
                case 0x208B4B0u:
                    goto L4;
                case 0x208B4BAu:
                    goto L5;
                case 0x208B4BEu:
                    goto L6;
                case 0x208B4DEu:
                    goto L9;
                case 0x208B4F6u:
                    goto L11;
            }
            if ((x208c524 & 0xFFFFFFFEu) - 0x208B446u < 194u)
            {
                throw Recomp.JumpError(nameof(FUN_0208B444), 0x208B4F6u, x208c524);
            }
            var r14Thumb = ctx.R14;
            Recomp.IndirectJump(ctx, x208c524);
            Recomp.TailJump(ctx, r14Thumb, entryThumb);
        L12:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((x208c524 & 1u) << 5), 0xFF);
        }
    }
}
