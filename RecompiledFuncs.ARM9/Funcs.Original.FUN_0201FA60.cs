/*
 * Walks a list of items and updates each one. The list is read through FUN_0201AEF0, called with
 * the literal from 0x201FB68 and the previous item (0 for the first). For an item whose flag byte
 * +45 is set and whose mask bit is clear, it only calls FUN_0201FDF4. Otherwise it sums four
 * signed halfwords from a table, clamps the sum to -32768..32767, and calls FUN_020054D0 only when
 * the sum differs from the halfword cached at +62. Flag bytes +44 and +47 gate calls to
 * FUN_0201FD74 and FUN_020054A4. Every call records its return address so an unwind can resume at
 * the matching label.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Runs the Thumb routine at 0x201FA60 (33684064 decimal) on ctx. R13 is the emulated stack
        /// pointer, R14 the return address, and R4–R7 are callee-saved, so the item pointer and
        /// table base can live in them across calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public static void FUN_0201FA60(RecompContext ctx) {
            Recomp.NoteEntry(33684064);
            // This is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped return address against it to tell a normal return from a jump
            // elsewhere.
            uint resumeMask = ctx.R14 & 0xFFFFFFFEu;
            // When an unwind is being replayed, execution jumps straight to the label that follows
            // the call whose return address is pending. For example, 33684072 is 0x201FA68, the
            // return point of the first call, so it maps to L0.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33684072u))
                    goto L0;
                if (Recomp.TakePendingResume(33684082u))
                    goto L1;
                if (Recomp.TakePendingResume(33684088u))
                    goto L2;
                if (Recomp.TakePendingResume(33684096u))
                    goto L3;
                if (Recomp.TakePendingResume(33684114u))
                    goto L4;
                if (Recomp.TakePendingResume(33684126u))
                    goto L5;
                if (Recomp.TakePendingResume(33684158u))
                    goto L6;
                if (Recomp.TakePendingResume(33684160u))
                    goto L7;
                if (Recomp.TakePendingResume(33684168u))
                    goto L8;
                if (Recomp.TakePendingResume(33684208u))
                    goto L9;
                if (Recomp.TakePendingResume(33684232u))
                    goto L10;
                if (Recomp.TakePendingResume(33684240u))
                    goto L11;
                if (Recomp.TakePendingResume(33684260u))
                    goto L12;
                if (Recomp.TakePendingResume(33684262u))
                    goto L13;
                if (Recomp.TakePendingResume(33684280u))
                    goto L14;
                if (Recomp.TakePendingResume(33684290u))
                    goto L15;
                if (Recomp.TakePendingResume(33684310u))
                    goto L16;
                if (Recomp.TakePendingResume(33684316u))
                    goto L17;
                if (Recomp.TakePendingResume(33684322u))
                    goto L18;
            }
            {
                // Each block adds its fetch cost to the cycle counter. Scheduled events run once
                // the counter reaches Scheduler.NextEvent, before the block's work, so they see
                // the state at the block boundary.
                Scheduler.Cycles += CPUTiming.FetchCycles(33684064, 4, true);
                Recomp.NoteBlock(ctx, 33684064);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33684064);
                uint tmp403;
                uint tmp61eb;
                tmp403 = (uint)ctx.R13;
                tmp61eb = tmp403 - 20;
                // Pushes R4–R7 and LR in ascending order at R13-20. The epilogue pops them back
                // from the same offsets.
                Memory.Write32(tmp61eb, ctx.R4);
                Memory.Write32(tmp61eb + 4, ctx.R5);
                Memory.Write32(tmp61eb + 8, ctx.R6);
                Memory.Write32(tmp61eb + 12, ctx.R7);
                Memory.Write32(tmp61eb + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp61eb, 5, true);
                // Reserves a 12-byte local frame. [sp] holds the first table value, [sp+4] the
                // mask returned by FUN_02005C0C, and [sp+8] the next list item.
                ctx.R13 = tmp403 - 20;
                ctx.R13 = ctx.R13 - 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005C0Cu, true);
                // R14 is set to the return address with bit 0 set to mark Thumb state: 0x201FA69
                // is 33684072 plus one. The same pattern precedes every call below.
                ctx.R14 = 0x201FA69u;
                Recomp.PushActiveCall(33684072u);
                Funcs.FUN_02005C0C(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind and this frame cannot resume at its return
                // point, control leaves without running the epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33684072u))
                    return;
            }
            L0: ;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684064, 5, true);
                // The result of FUN_02005C0C is kept at [sp+4]. Later, each item tests one bit of
                // it.
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x201FB68u);
                ctx.R0 = unchecked((uint)34730004);
                uint tmp621c;
                tmp621c = 0;
                // Mirrors a flag-setting move of zero: Z ends up set and N clear. Passing R1 = 0
                // asks FUN_0201AEF0 for the first item.
                ctx.N = (int)tmp621c < 0;
                ctx.Z = tmp621c == 0;
                ctx.R1 = tmp621c;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201AEF0u, true);
                ctx.R14 = 0x201FA73u;
                Recomp.PushActiveCall(33684082u);
                Funcs.FUN_0201AEF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33684082u))
                    return;
            }
            L1: ;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684064, 2, true);
                uint tmp627d;
                uint tmp627e;
                uint tmp627c;
                tmp627e = ctx.R0;
                tmp627d = tmp627e + 0;
                tmp627c = tmp627d;
                ctx.N = (int)tmp627c < 0;
                ctx.Z = tmp627c == 0;
                ctx.C = tmp627c < tmp627e;
                ctx.V = (int)((tmp627e ^ tmp627c) & (0 ^ tmp627c)) < 0;
                ctx.R4 = tmp627c;
                // An empty list (result 0) goes straight to the epilogue, so R6 is never loaded.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201FB62u, true);
                    goto L18;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33684064, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x201FB6Cu);
            // R6 holds the base of a table of signed halfwords, loaded once for the whole loop and
            // indexed in L8 and L9.
            ctx.R6 = unchecked((uint)34479488);
            L2: ;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684064, 4, true);
                Recomp.NoteBlock(ctx, 33684088);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33684088);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x201FB68u);
                ctx.R0 = unchecked((uint)34730004);
                uint tmp635d;
                uint tmp635f;
                uint tmp635e;
                // Asks FUN_0201AEF0 for the item after the current one, passing R4 in R1 and the
                // same list literal in R0.
                tmp635f = ctx.R4;
                tmp635d = tmp635f + 0;
                tmp635e = tmp635d;
                ctx.N = (int)tmp635e < 0;
                ctx.Z = tmp635e == 0;
                ctx.C = tmp635e < tmp635f;
                ctx.V = (int)((tmp635f ^ tmp635e) & (0 ^ tmp635e)) < 0;
                ctx.R1 = tmp635e;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201AEF0u, true);
                ctx.R14 = 0x201FA81u;
                Recomp.PushActiveCall(33684096u);
                Funcs.FUN_0201AEF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33684096u))
                    return;
            }
            L3: ;
            uint tmp63b2;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684096, 6, true);
                // The next item is saved before the current one is processed. L17 reloads it, so
                // the walk still advances after any branch taken below.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = ctx.R4;
                tmp63b2 = (uint)ctx.R0;
                ctx.R0 = tmp63b2 + 45;
                ctx.R0 = Memory.Read8(ctx.R0);
                uint tmp63b5;
                uint tmp63b6;
                uint tmp63b4;
                tmp63b5 = ctx.R0;
                tmp63b6 = 0;
                tmp63b4 = tmp63b5 - tmp63b6;
                ctx.N = (int)tmp63b4 < 0;
                ctx.Z = tmp63b4 == 0;
                ctx.C = tmp63b5 >= tmp63b6;
                ctx.V = (int)((tmp63b5 ^ tmp63b6) & (tmp63b5 ^ tmp63b4)) < 0;
                // A non-zero byte at +45 skips the FUN_02005A24 query.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201FA9Eu, true);
                    goto L5;
                }
            }
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684096, 3, true);
                // Passes the word at +48 of the item to FUN_02005A24.
                ctx.R0 = Loads.Word(ctx.R4 + 48);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005A24u, true);
                ctx.R14 = 0x201FA93u;
                Recomp.PushActiveCall(33684114u);
                Funcs.FUN_02005A24(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33684114u))
                    return;
            }
            L4: ;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684096, 2, true);
                uint tmp643d;
                tmp643d = (uint)ctx.R0;
                ctx.Z = tmp643d == 0;
                // A non-zero answer marks the item by storing 1 at +45. A zero answer leaves +45
                // clear.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201FA9Eu, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33684096, 4, true);
                    uint tmp647b;
                    ctx.R1 = ctx.R4;
                    tmp647b = (uint)ctx.R1;
                    ctx.R1 = tmp647b + 45;
                    ctx.R0 = 1;
                    Memory.Write8(ctx.R1, (byte)ctx.R0);
                }
            }
            L5: ;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684096, 1, true) + CPUTiming.FetchCycles(33684128, 4, true);
                ctx.R0 = ctx.R4;
                uint tmp64e5;
                tmp64e5 = (uint)ctx.R0;
                ctx.R0 = tmp64e5 + 45;
                ctx.R0 = Memory.Read8(ctx.R0);
                uint tmp64e7;
                uint tmp64e8;
                uint tmp64e6;
                tmp64e7 = ctx.R0;
                tmp64e8 = 0;
                tmp64e6 = tmp64e7 - tmp64e8;
                ctx.Z = tmp64e6 == 0;
                // The byte at +45 is read again because the previous block may have just set it.
                // Zero goes to the full update at L7.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201FAC0u, true);
                    goto L7;
                }
            }
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33684128, 8, true);
                ctx.R0 = ctx.R4;
                uint tmp6510_1;
                tmp6510_1 = (uint)ctx.R0;
                ctx.R0 = tmp6510_1 + 60;
                ctx.C = ctx.R0 < tmp6510_1;
                ctx.R1 = Memory.Read8(ctx.R0);
                ctx.R2 = 1;
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                // Builds a one-bit mask from the byte at +60. For example, a byte of 3 gives 8,
                // which is tested against the saved mask from [sp+4]. A set bit sends the item to
                // the full update at L7.
                ctx.R2 = Shifter.LSL(ctx.R2, ctx.R1 & 255);
                uint tmp6510_2;
                tmp6510_2 = ctx.R0 & ctx.R2;
                ctx.Z = tmp6510_2 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201FAC0u, true);
                    goto L7;
                }
            }
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684128, 3, true);
                uint tmp65be;
                uint tmp65c0;
                uint tmp65bf;
                tmp65c0 = (uint)ctx.R4;
                tmp65be = tmp65c0 + 0;
                tmp65bf = tmp65be;
                ctx.N = (int)tmp65bf < 0;
                ctx.Z = tmp65bf == 0;
                ctx.C = tmp65bf < tmp65c0;
                ctx.V = (int)((tmp65c0 ^ tmp65bf) & (0 ^ tmp65bf)) < 0;
                ctx.R0 = tmp65bf;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201FDF4u, true);
                ctx.R14 = 0x201FABFu;
                Recomp.PushActiveCall(33684158u);
                // Items flagged at +45 whose mask bit is clear are handed to FUN_0201FDF4 with R0
                // = item. L6 then jumps to L17, skipping the table sum and flag checks.
                Funcs.FUN_0201FDF4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33684158u))
                    return;
            }
            L6: ;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684128, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201FB5Cu, true);
                goto L17;
            }
            L7: ;
            uint tmp666f;
            uint tmp666f_1;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684160, 4, true);
                ctx.R0 = ctx.R4;
                tmp666f_1 = (uint)ctx.R0;
                // FUN_020226D0 receives a pointer to the sub-object at item+28.
                tmp666f = tmp666f_1 + 28;
                ctx.N = (int)tmp666f < 0;
                ctx.Z = tmp666f == 0;
                ctx.C = tmp666f < tmp666f_1;
                ctx.V = (int)((tmp666f_1 ^ tmp666f) & (28 ^ tmp666f)) < 0;
                ctx.R0 = tmp666f;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20226D0u, true);
                ctx.R14 = 0x201FAC9u;
                Recomp.PushActiveCall(33684168u);
                Funcs.FUN_020226D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33684168u))
                    return;
            }
            L8: ;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684160, 12, true) + CPUTiming.FetchCycles(33684192, 8, true);
                uint tmp6667;
                uint tmp670d;
                uint tmp671d;
                ctx.R0 = ctx.R4;
                tmp6667 = (uint)ctx.R0;
                ctx.R0 = tmp6667 + 65;
                ctx.R0 = Memory.Read8(ctx.R0);
                // Each table entry is two bytes, so the index byte is doubled. For example, a byte
                // of 5 reads the halfword at R6+10.
                ctx.R0 = ctx.R0 << 1;
                ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
                // The entry selected by byte +65 is parked at [sp] until the sum in L9. R7 holds
                // the entry selected by byte +64.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R4;
                tmp670d = (uint)ctx.R0;
                ctx.R0 = tmp670d + 64;
                ctx.R0 = Memory.Read8(ctx.R0);
                ctx.R0 = ctx.R0 << 1;
                ctx.R7 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
                // The third index is byte +32 of the structure whose address is the word at
                // item+4. Its table entry goes to R5.
                ctx.R0 = Loads.Word(ctx.R4 + 4);
                tmp671d = (uint)ctx.R0;
                ctx.R0 = tmp671d + 32;
                ctx.R0 = Memory.Read8(ctx.R0);
                ctx.R0 = ctx.R0 << 1;
                ctx.R5 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
                ctx.R0 = ctx.R4;
                uint tmp6740;
                uint tmp6742;
                uint tmp6741;
                tmp6742 = (uint)ctx.R0;
                tmp6740 = tmp6742 + 28;
                tmp6741 = tmp6740;
                ctx.N = (int)tmp6741 < 0;
                ctx.Z = tmp6741 == 0;
                ctx.C = tmp6741 < tmp6742;
                ctx.V = (int)((tmp6742 ^ tmp6741) & (28 ^ tmp6741)) < 0;
                ctx.R0 = tmp6741;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20226B0u, true);
                ctx.R14 = 0x201FAF1u;
                Recomp.PushActiveCall(33684208u);
                Funcs.FUN_020226B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33684208u))
                    return;
            }
            L9: ;
            uint tmp683a;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684192, 8, true) + CPUTiming.FetchCycles(33684224, 2, true);
                tmp683a = (uint)ctx.R0;
                // The result of FUN_020226B0 is shifted right by 8 with its sign kept, then used
                // as a fourth table index. For example, 0x1234 gives index 0x12, which is byte
                // offset 36.
                ctx.R0 = (uint)((int)tmp683a >> 8);
                ctx.R0 = ctx.R0 << 1;
                ctx.R1 = Loads.Word(ctx.R13);
                ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
                // R5 becomes the sum of the four table entries: [sp], R7, the old R5 and the last
                // lookup.
                ctx.R1 = ctx.R7 + ctx.R1;
                ctx.R1 = ctx.R5 + ctx.R1;
                ctx.R5 = ctx.R0 + ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x201FB70u);
                ctx.R0 = unchecked((uint)-32768);
                uint tmp688a;
                uint tmp688b;
                uint tmp6889;
                uint tmp688c;
                tmp688b = ctx.R5;
                tmp688c = ctx.R0;
                tmp6889 = tmp688b - tmp688c;
                tmp688a = tmp6889;
                ctx.N = (int)tmp688a < 0;
                ctx.V = (int)((tmp688b ^ tmp688c) & (tmp688b ^ tmp6889)) < 0;
                // Signed test of R5 against -32768: N equal to V means R5 is at least -32768. For
                // example, R5 = -40000 gives -7232 with no overflow, so N=1, V=0 and R5 is clamped
                // to -32768.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201FB08u, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33684224, 2, true);
                    ctx.R5 = ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201FB10u, true);
                    goto L11;
                }
            }
            L10: ;
            uint tmp696e;
            uint tmp6970;
            uint tmp696f;
            tmp696f = ctx.R5;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684224, 3, true);
                // R0 still holds 0xFFFF8000, and shifting it right logically by 17 gives 32767. A
                // sum above that, such as 20000 + 15000 = 35000, is clamped to 32767, so R5 always
                // fits a signed halfword.
                ctx.R0 = ctx.R0 >> 17;
                tmp696e = (uint)ctx.R0;
                tmp6970 = tmp696f - tmp696e;
                ctx.N = (int)tmp6970 < 0;
                ctx.Z = tmp6970 == 0;
                ctx.V = (int)((tmp696f ^ tmp696e) & (tmp696f ^ tmp6970)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201FB10u, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33684224, 1, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x201FB74u);
                    ctx.R5 = unchecked((uint)32767);
                }
            }
            L11: ;
            uint tmp6a0f;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684224, 4, true);
                ctx.R0 = unchecked((uint)62);
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                uint tmp69fc;
                uint tmp69fd;
                tmp69fc = ctx.R5;
                tmp69fd = ctx.R0;
                tmp6a0f = tmp69fc - tmp69fd;
                ctx.Z = tmp6a0f == 0;
                // The signed halfword at +62 caches the last value passed on. An equal value skips
                // both the FUN_020054D0 call and the store.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201FB26u, true);
                    goto L13;
                }
            }
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684224, 4, true) + CPUTiming.FetchCycles(33684256, 2, true);
                ctx.R0 = ctx.R4;
                uint tmp6a4d;
                tmp6a4d = (uint)ctx.R0;
                ctx.R0 = tmp6a4d + 60;
                ctx.R0 = Memory.Read8(ctx.R0);
                uint tmp6a7c;
                uint tmp6a7d;
                uint tmp6a7b;
                tmp6a7c = ctx.R5;
                tmp6a7d = 0;
                tmp6a7b = tmp6a7c + tmp6a7d;
                ctx.N = (int)tmp6a7b < 0;
                ctx.Z = tmp6a7b == 0;
                ctx.C = tmp6a7b < tmp6a7c;
                ctx.V = (int)((tmp6a7c ^ tmp6a7b) & (tmp6a7d ^ tmp6a7b)) < 0;
                ctx.R1 = tmp6a7b;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20054D0u, true);
                ctx.R14 = 0x201FB25u;
                Recomp.PushActiveCall(33684260u);
                // FUN_020054D0 receives the byte at +60 in R0 and the clamped value in R1.
                Funcs.FUN_020054D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33684260u))
                    return;
            }
            L12: ;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684256, 1, true);
                // The cache at +62 is updated only after the call returns, which keeps the
                // comparison above in step with what was last sent.
                Memory.Write16(ctx.R4 + 62, (ushort)ctx.R5);
            }
            L13: ;
            uint tmp6b29;
            uint tmp6b2b;
            uint tmp6b2a;
            uint tmp6b2c;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684256, 5, true);
                ctx.R0 = ctx.R4;
                tmp6b29 = (uint)ctx.R0;
                ctx.R0 = tmp6b29 + 44;
                ctx.R0 = Memory.Read8(ctx.R0);
                tmp6b2a = ctx.R0;
                tmp6b2b = 2;
                tmp6b2c = tmp6b2a - tmp6b2b;
                ctx.Z = tmp6b2c == 0;
                // Only items whose byte at +44 equals 2 query FUN_020226E0 on the sub-object at
                // +28.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201FB42u, true);
                    goto L15;
                }
            }
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684256, 4, true);
                uint tmp6b7f;
                uint tmp6b80;
                ctx.R0 = ctx.R4;
                tmp6b7f = (uint)ctx.R0;
                tmp6b80 = tmp6b7f + 28;
                ctx.N = (int)tmp6b80 < 0;
                ctx.Z = tmp6b80 == 0;
                ctx.C = tmp6b80 < tmp6b7f;
                ctx.V = (int)((tmp6b7f ^ tmp6b80) & (28 ^ tmp6b80)) < 0;
                ctx.R0 = tmp6b80;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20226E0u, true);
                ctx.R14 = 0x201FB39u;
                Recomp.PushActiveCall(33684280u);
                Funcs.FUN_020226E0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33684280u))
                    return;
            }
            L14: ;
            uint tmp6bcb;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684256, 2, true);
                tmp6bcb = (uint)ctx.R0;
                ctx.Z = tmp6bcb == 0;
                // A non-zero result from FUN_020226E0 passes the item to FUN_0201FD74. Both paths
                // continue at L15.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201FB42u, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33684256, 2, true) + CPUTiming.FetchCycles(33684288, 1, true);
                    uint tmp6c44_1;
                    uint tmp6c46;
                    uint tmp6c44_2;
                    tmp6c44_1 = ctx.R4;
                    tmp6c46 = 0;
                    tmp6c44_2 = tmp6c44_1 + tmp6c46;
                    ctx.N = (int)tmp6c44_2 < 0;
                    ctx.Z = tmp6c44_2 == 0;
                    ctx.C = tmp6c44_2 < tmp6c44_1;
                    ctx.V = (int)((tmp6c44_1 ^ tmp6c44_2) & (tmp6c46 ^ tmp6c44_2)) < 0;
                    ctx.R0 = tmp6c44_2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201FD74u, true);
                    ctx.R14 = 0x201FB43u;
                    Recomp.PushActiveCall(33684290u);
                    Funcs.FUN_0201FD74(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33684290u))
                        return;
                }
            }
            L15: ;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684288, 5, true);
                uint tmp6cdb;
                uint tmp6cdc;
                ctx.R0 = ctx.R4;
                tmp6cdb = (uint)ctx.R0;
                ctx.R0 = tmp6cdb + 47;
                ctx.R0 = Memory.Read8(ctx.R0);
                tmp6cdc = (uint)ctx.R0;
                ctx.Z = tmp6cdc == 0;
                // A zero byte at +47 skips to the next item. Otherwise FUN_020054A4 is called with
                // the byte at +60, and +47 is then cleared.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201FB5Cu, true);
                    goto L17;
                }
            }
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684288, 5, true);
                ctx.R0 = ctx.R4;
                uint tmp6cdc_3;
                uint tmp6cde;
                uint tmp6cdd;
                tmp6cde = (uint)ctx.R0;
                tmp6cdc_3 = tmp6cde + 60;
                tmp6cdd = tmp6cdc_3;
                ctx.N = (int)tmp6cdd < 0;
                ctx.Z = tmp6cdd == 0;
                ctx.C = tmp6cdd < tmp6cde;
                ctx.V = (int)((tmp6cde ^ tmp6cdd) & (60 ^ tmp6cdd)) < 0;
                ctx.R0 = tmp6cdd;
                ctx.R0 = Memory.Read8(ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20054A4u, true);
                ctx.R14 = 0x201FB57u;
                Recomp.PushActiveCall(33684310u);
                Funcs.FUN_020054A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33684310u))
                    return;
            }
            L16: ;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684288, 3, true);
                // R4 is reused as the byte address. The item pointer is no longer needed, because
                // L17 reloads R4 from [sp+8].
                ctx.R4 = ctx.R4 + 47;
                ctx.R0 = unchecked(0);
                Memory.Write8(ctx.R4, (byte)ctx.R0);
            }
            L17: ;
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33684288, 2, true) + CPUTiming.FetchCycles(33684320, 1, true);
                // Loads the next item saved at [sp+8]. The loop returns to L2 while it is
                // non-zero, and falls into the epilogue at the end of the list.
                ctx.R4 = Loads.Word(ctx.R13 + 8);
                uint tmp6d7d;
                uint tmp6d7b;
                uint tmp6d7e;
                tmp6d7d = (uint)ctx.R4;
                tmp6d7e = 0;
                tmp6d7b = tmp6d7d + tmp6d7e;
                ctx.N = (int)tmp6d7b < 0;
                ctx.Z = tmp6d7b == 0;
                ctx.C = tmp6d7b < tmp6d7d;
                ctx.V = (int)((tmp6d7d ^ tmp6d7b) & (tmp6d7e ^ tmp6d7b)) < 0;
                ctx.R0 = tmp6d7b;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201FA78u, true);
                    goto L2;
                }
            }
            L18: ;
            uint tmp6d82;
            uint tmp6d83;
            uint tmp6d84;
            uint tmp6d85;
            uint tmp6d84_3;
            do {
                // Frees the 12-byte frame, then restores R4–R7 and reads the saved LR from the
                // 20-byte register area.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33684320, 2, true);
                ctx.R13 = ctx.R13 + 12;
                tmp6d82 = ctx.R13;
                tmp6d83 = tmp6d82;
                ctx.R4 = Memory.Read32(tmp6d83);
                ctx.R5 = Memory.Read32(tmp6d83 + 4);
                ctx.R6 = Memory.Read32(tmp6d83 + 8);
                ctx.R7 = Memory.Read32(tmp6d83 + 12);
                tmp6d84 = Memory.Read32(tmp6d83 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp6d83, 5, false);
                ctx.R13 = tmp6d82 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp6d84, (tmp6d84 & 1) != 0);
                // The usual case is that the popped address is the caller's own return point,
                // which finishes at L19.
                if ((tmp6d84 & 0xFFFFFFFEu) == resumeMask)
                    goto L19;
                tmp6d85 = tmp6d84 & 0xFFFFFFFEu;
                // Otherwise, a popped address that is a branch target inside this routine resumes
                // at its label. The nested range checks split the eight targets into groups of
                // two.
                if (tmp6d85 <= 0x201FB08u) {
                    if (tmp6d85 <= 0x201FA9Eu) {
                        switch (tmp6d85) {
                            case 0x201FA78u: goto L2;
                            case 0x201FA9Eu: goto L5;
                        }
                        break;
                    }
                    else {
                        switch (tmp6d85) {
                            case 0x201FAC0u: goto L7;
                            case 0x201FB08u: goto L10;
                        }
                        break;
                    }
                }
                else if (tmp6d85 <= 0x201FB26u) {
                    switch (tmp6d85) {
                        case 0x201FB10u: goto L11;
                        case 0x201FB26u: goto L13;
                    }
                    break;
                }
                else {
                    switch (tmp6d85) {
                        case 0x201FB42u: goto L15;
                        case 0x201FB5Cu: goto L17;
                    }
                }
            }
            while (tmp6d85 == 0x201FB62u);
            // Unsigned subtraction turns the check into one compare for the range
            // 0x201FA62..0x201FB77. An address below 0x201FA62 wraps to a large value and fails
            // the check. An unmatched address inside the range raises a jump error.
            if (tmp6d85 - 0x201FA62u < 0x116u)
                throw Recomp.JumpError("FUN_0201FA60", 0x201FB64u, tmp6d84);
            // R14 is captured before the indirect jump, so the tail jump receives the link value
            // as it stood at the pop.
            tmp6d84_3 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp6d84);
            Recomp.TailJump(ctx, tmp6d84_3, resumeMask);
            // Reached only when the popped address matches resumeMask.
            L19: ;
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address in the
            // return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (tmp6d84 & 1) << 5, 255);
        }
    }
}
