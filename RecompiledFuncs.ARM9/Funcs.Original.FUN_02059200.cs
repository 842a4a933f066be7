/*
 * Runs one ARM Thumb routine against a RecompContext. It saves R3–R7 and the return address, then
 * makes a fixed sequence of calls into other Funcs routines, passing arguments in registers and in
 * a 24-byte local stack area, and finally restores the saved registers and returns. Between calls
 * it read-modify-writes four consecutive halfwords and one word at fixed addresses, and stores
 * four FUN_02059198 results at offsets 68, 72, 76 and 80 of a fixed base. It then picks a word
 * from a table indexed by its first argument. Cycle costs accumulate in the shared Cycles counter,
 * and scheduler events are serviced when Cycles reaches NextEvent.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;

using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its one input in R0, which is used later as a table index. R3–R7 are reloaded
            /// from the values saved on entry, while R0–R2 keep whatever the last callee left. Each
            /// call site is bracketed by PushActiveCall/PopActiveCall and followed by an unwinding
            /// check. The pending-resume list at entry re-enters the body just after the call site
            /// being resumed, so each listed address must stay paired with the label that follows
            /// its call.
            /// </summary>
            public static void FUN_02059200(RecompContext ctx)
            {
                // Records entry at the function's start address, which is also the address used
                // for the first block's fetch cost and event check.
                NoteEntry(33919488u);
                // Holds the entry return address with the Thumb bit cleared. The epilogue compares
                // the popped return address against it to choose between a plain return and a jump
                // elsewhere.
                var returnAddress = ctx.R14 & ~1u;
                // On re-entry after an unwind, each TakePendingResume tests one call-site address
                // and jumps to the label just after that call. The prologue is skipped, so the
                // emulated stack frame and registers must already be as they were at that call.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33919510u)) goto L0;
                    if (TakePendingResume(33919514u)) goto L1;
                    if (TakePendingResume(33919520u)) goto L2;
                    if (TakePendingResume(33919580u)) goto L3;
                    if (TakePendingResume(33919594u)) goto L4;
                    if (TakePendingResume(33919602u)) goto L5;
                    if (TakePendingResume(33919618u)) goto L6;
                    if (TakePendingResume(33919630u)) goto L7;
                    if (TakePendingResume(33919642u)) goto L8;
                    if (TakePendingResume(33919648u)) goto L9;
                    if (TakePendingResume(33919668u)) goto L10;
                    if (TakePendingResume(33919680u)) goto L11;
                    if (TakePendingResume(33919692u)) goto L12;
                    if (TakePendingResume(33919698u)) goto L13;
                    if (TakePendingResume(33919718u)) goto L14;
                    if (TakePendingResume(33919730u)) goto L15;
                    if (TakePendingResume(33919742u)) goto L16;
                    if (TakePendingResume(33919748u)) goto L17;
                    if (TakePendingResume(33919768u)) goto L18;
                    if (TakePendingResume(33919780u)) goto L19;
                    if (TakePendingResume(33919806u)) goto L20;
                    if (TakePendingResume(33919832u)) goto L21;
                    if (TakePendingResume(33919854u)) goto L22;
                    if (TakePendingResume(33919866u)) goto L23;
                    if (TakePendingResume(33919876u)) goto L24;
                    if (TakePendingResume(33919882u)) goto L25;
                    if (TakePendingResume(33919888u)) goto L26;
                    if (TakePendingResume(33919900u)) goto L27;
                    if (TakePendingResume(33919904u)) goto L28;
                }
                // Charges the first block's fetch cost and records the block. Pending scheduler
                // events then run before any register or memory is touched.
                Cycles += FetchCycles(33919488u, 11, true);
                NoteBlock(ctx, 33919488u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 33919488u);
                // Pushes R3–R7 and LR as six words stored upward from SP−24, so R3 lands at the
                // lowest address and the return address at SP−4.
                var tmp_0 = ctx.R13;
                var tmp_1 = tmp_0 - 24;
                Write32(tmp_1, ctx.R3);
                Write32(tmp_1 + 4, ctx.R4);
                Write32(tmp_1 + 8, ctx.R5);
                Write32(tmp_1 + 12, ctx.R6);
                Write32(tmp_1 + 16, ctx.R7);
                Write32(tmp_1 + 20, ctx.R14);
                // SequentialSaving is subtracted, lowering the charged cost of the six consecutive
                // stores.
                Cycles -= SequentialSaving(tmp_1, 6, true);
                // The first subtraction completes the push. The second reserves 24 more bytes of
                // locals, giving six word slots at SP+0 through SP+20 that later calls use.
                ctx.R13 = tmp_0 - 24;
                ctx.R13 = ctx.R13 - 24;
                // R7 becomes 98 << 20. It is passed as R1 to the first call and as R2 to
                // FUN_0205915C, and is then replaced by 768.
                ctx.R7 = 98;
                ctx.R7 = ctx.R7 << 20;
                ctx.R2 = 2;
                // The caller's R0 is kept in R5 because every call overwrites R0. R5 is next read
                // at the index check near the end.
                ctx.R5 = ctx.R0;
                ctx.R0 = 0;
                {
                    // An add of zero serves as a register move. Only V is updated, and with a zero
                    // addend it always comes out false.
                    var tmp_2 = ctx.R7;
                    var tmp_3 = 0u;
                    var tmp_4 = tmp_2 + tmp_3;
                    ctx.V = ((((tmp_2 ^ tmp_4) & (tmp_3 ^ tmp_4)) >> 31) & 1) != 0;
                    ctx.R1 = tmp_4;
                }
                {
                    // 2 << 16 puts 131072 in R2. N and Z come from the result, and C from bit 16
                    // of the old value, the last bit shifted out.
                    var tmp_5 = ctx.R2 << 16;
                    ctx.N = ((tmp_5 >> 31) & 1) != 0;
                    ctx.Z = tmp_5 == 0;
                    ctx.C = ((ctx.R2 >> 16) & 1) != 0;
                    ctx.R2 = tmp_5;
                }
                Cycles += 2;
                // The callee's return address is the call-site address plus one, so bit 0 marks a
                // Thumb return. PushActiveCall records the site 33919510, the same address the
                // resume list at entry tests.
                ctx.R14 = 33919511u;
                PushActiveCall(33919510u);
                ARM9.Funcs.FUN_01FF9814(ctx);
                PopActiveCall();
                // If the callee left the scheduler unwinding, execution continues at L0 only when
                // TryResumeAt accepts this site. Otherwise the function returns at once without
                // its epilogue, leaving its frame on the emulated stack.
                if (IsUnwinding && !TryResumeAt(33919510u)) return;
                L0:
                Cycles += FetchCycles(33919488u, 2, true);
                // FUN_02058C3C receives R0–R3 exactly as FUN_01FF9814 left them, since nothing is
                // set up between the two calls.
                Cycles += JumpCycles(33918012u, true);
                ctx.R14 = 33919515u;
                PushActiveCall(33919514u);
                ARM9.Funcs.FUN_02058C3C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919514u)) return;
                L1:
                Cycles += FetchCycles(33919488u, 3, true);
                {
                    // R0 is zeroed as the argument to FUN_0200183C, with N and Z set as for a move
                    // of zero.
                    var tmp_6 = 0u;
                    ctx.N = ((tmp_6 >> 31) & 1) != 0;
                    ctx.Z = tmp_6 == 0;
                    ctx.R0 = tmp_6;
                }
                Cycles += JumpCycles(33560636u, true);
                ctx.R14 = 33919521u;
                PushActiveCall(33919520u);
                ARM9.Funcs.FUN_0200183C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919520u)) return;
                L2:
                Cycles += FetchCycles(33919520u, 16, true) + FetchCycles(33919552u, 14, true);
                Cycles += ReadWordCycles(33919908u);
                // R4 is a fixed base for four consecutive halfwords. Each one is read, has its low
                // two bits cleared with the mask 3 held in R1, and is written back, so its other
                // bits are kept.
                ctx.R4 = 67112968u;
                ctx.R1 = 3u;
                ctx.R0 = Loads.Halfword(ctx.R4);
                ctx.R6 = 3u;
                ctx.R3 = 2u;
                ctx.R0 = ctx.R0 & ~ctx.R1;
                // The first halfword gets low bits 3; for example, 0x0104 becomes 0x0107. R6 also
                // keeps the value 3 for later use.
                ctx.R0 = ctx.R0 | ctx.R6;
                Write16(ctx.R4, (ushort)(ctx.R0));
                ctx.R2 = Loads.Halfword(ctx.R4 + 2);
                ctx.R0 = 2u;
                ctx.R3 = ctx.R3 << 16;
                ctx.R2 = ctx.R2 & ~ctx.R1;
                // The second halfword gets low bits 2.
                ctx.R0 = ctx.R0 | ctx.R2;
                Write16(ctx.R4 + 2, (ushort)(ctx.R0));
                ctx.R2 = Loads.Halfword(ctx.R4 + 4);
                ctx.R0 = 1u;
                ctx.R2 = ctx.R2 & ~ctx.R1;
                // The third halfword gets low bits 1.
                ctx.R0 = ctx.R0 | ctx.R2;
                Write16(ctx.R4 + 4, (ushort)(ctx.R0));
                ctx.R0 = Loads.Halfword(ctx.R4 + 6);
                {
                    // R2 receives R7 (98 << 20) as the third argument for FUN_0205915C.
                    var tmp_7 = ctx.R7;
                    var tmp_8 = 0u;
                    var tmp_9 = tmp_7 + tmp_8;
                    ctx.V = ((((tmp_7 ^ tmp_9) & (tmp_8 ^ tmp_9)) >> 31) & 1) != 0;
                    ctx.R2 = tmp_9;
                }
                // The fourth halfword only has the bits cleared, so its low two bits end as 0.
                ctx.R0 = ctx.R0 & ~ctx.R1;
                Write16(ctx.R4 + 6, (ushort)(ctx.R0));
                ctx.R0 = 1u;
                {
                    // 1 << 13 = 8192 is stored in the lowest local slot at SP, where an ARM callee
                    // finds a fifth argument. FUN_0205915C is then called with R0 = 35216388, R1 =
                    // 1, R2 = 98 << 20 and R3 = 2 << 16.
                    var tmp_10 = ctx.R0 << 13;
                    ctx.C = ((ctx.R0 >> 19) & 1) != 0;
                    ctx.R0 = tmp_10;
                }
                Write32(ctx.R13, ctx.R0);
                Cycles += ReadWordCycles(33919912u);
                ctx.R0 = 35216388u;
                {
                    var tmp_11 = 1u;
                    ctx.N = ((tmp_11 >> 31) & 1) != 0;
                    ctx.Z = tmp_11 == 0;
                    ctx.R1 = tmp_11;
                }
                Cycles += JumpCycles(33919324u, true);
                ctx.R14 = 33919581u;
                PushActiveCall(33919580u);
                ARM9.Funcs.FUN_0205915C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919580u)) return;
                L3:
                Cycles += FetchCycles(33919552u, 2, true) + FetchCycles(33919584u, 5, true);
                // R6 still holds 3, so R7 becomes 768. From here on it is passed as R1 to each
                // FUN_02059198 call and as R3 to each call that follows FUN_02057E44.
                ctx.R7 = (ctx.R6 /* 3 */) << 8;
                Cycles += ReadWordCycles(33919912u);
                ctx.R0 = 35216388u;
                {
                    var tmp_12 = ctx.R7;
                    var tmp_13 = 0u;
                    var tmp_14 = tmp_12 + tmp_13;
                    ctx.C = tmp_14 < tmp_12;
                    ctx.V = ((((tmp_12 ^ tmp_14) & (tmp_13 ^ tmp_14)) >> 31) & 1) != 0;
                    ctx.R1 = tmp_14;
                }
                // This first FUN_02059198 call passes R2 = 1. The three later calls pass R2 = 0,
                // with the same R0 and R1.
                ctx.R2 = 1u;
                {
                    var tmp_15 = 0u;
                    ctx.N = ((tmp_15 >> 31) & 1) != 0;
                    ctx.Z = tmp_15 == 0;
                    ctx.R3 = tmp_15;
                }
                Cycles += JumpCycles(33919384u, true);
                ctx.R14 = 33919595u;
                PushActiveCall(33919594u);
                ARM9.Funcs.FUN_02059198(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919594u)) return;
                L4:
                Cycles += FetchCycles(33919584u, 4, true);
                Cycles += ReadWordCycles(33919916u);
                // R6 changes from the value 3 to a fixed base. The four FUN_02059198 results are
                // kept at offsets 68, 72, 76 and 80 from it, one per round.
                ctx.R6 = 35215784u;
                Write32(ctx.R6 + 68, ctx.R0);
                Cycles += JumpCycles(33914416u, true);
                ctx.R14 = 33919603u;
                PushActiveCall(33919602u);
                // FUN_02057E30 receives the same R0 that was just stored.
                ARM9.Funcs.FUN_02057E30(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919602u)) return;
                L5:
                Cycles += FetchCycles(33919584u, 7, true) + FetchCycles(33919616u, 1, true);
                ctx.R0 = 0u;
                // The slot at SP is cleared before each FUN_02057E44 call, overwriting the 8192
                // stored earlier.
                Write32(ctx.R13, ctx.R0);
                // R0 now holds FUN_02057E30's return value, so the stored result is reloaded from
                // offset 68.
                ctx.R0 = Loads.Word(ctx.R6 + 68);
                ctx.R1 = 0u;
                ctx.R2 = 0u;
                {
                    var tmp_16 = 0u;
                    ctx.N = ((tmp_16 >> 31) & 1) != 0;
                    ctx.Z = tmp_16 == 0;
                    ctx.R3 = tmp_16;
                }
                Cycles += JumpCycles(33914436u, true);
                ctx.R14 = 33919619u;
                PushActiveCall(33919618u);
                ARM9.Funcs.FUN_02057E44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919618u)) return;
                L6:
                Cycles += FetchCycles(33919616u, 6, true);
                ctx.R1 = Loads.Word(ctx.R6 + 68);
                ctx.R2 = 0u;
                // The halfword at offset 20 of the structure the result points to becomes R1 for
                // FUN_02057FD8. R3 is 768, and R0 is FUN_02057E44's return value.
                ctx.R1 = Loads.Halfword(ctx.R1 + 20);
                {
                    var tmp_17 = ctx.R7;
                    var tmp_18 = 0u;
                    var tmp_19 = tmp_17 + tmp_18;
                    ctx.N = ((tmp_19 >> 31) & 1) != 0;
                    ctx.Z = tmp_19 == 0;
                    ctx.C = tmp_19 < tmp_17;
                    ctx.V = ((((tmp_17 ^ tmp_19) & (tmp_18 ^ tmp_19)) >> 31) & 1) != 0;
                    ctx.R3 = tmp_19;
                }
                Cycles += JumpCycles(33914840u, true);
                ctx.R14 = 33919631u;
                PushActiveCall(33919630u);
                ARM9.Funcs.FUN_02057FD8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919630u)) return;
                L7:
                Cycles += FetchCycles(33919616u, 6, true);
                Cycles += ReadWordCycles(33919912u);
                ctx.R0 = 35216388u;
                {
                    var tmp_20 = ctx.R7;
                    var tmp_21 = 0u;
                    var tmp_22 = tmp_20 + tmp_21;
                    ctx.C = tmp_22 < tmp_20;
                    ctx.V = ((((tmp_20 ^ tmp_22) & (tmp_21 ^ tmp_22)) >> 31) & 1) != 0;
                    ctx.R1 = tmp_22;
                }
                ctx.R2 = 0u;
                {
                    var tmp_23 = 0u;
                    ctx.N = ((tmp_23 >> 31) & 1) != 0;
                    ctx.Z = tmp_23 == 0;
                    ctx.R3 = tmp_23;
                }
                Cycles += JumpCycles(33919384u, true);
                ctx.R14 = 33919643u;
                PushActiveCall(33919642u);
                ARM9.Funcs.FUN_02059198(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919642u)) return;
                L8:
                Cycles += FetchCycles(33919616u, 3, true);
                // In the second round the result goes to offset 72, and R1 and R2 for FUN_02057E44
                // are both 1.
                Write32(ctx.R6 + 72, ctx.R0);
                Cycles += JumpCycles(33914416u, true);
                ctx.R14 = 33919649u;
                PushActiveCall(33919648u);
                ARM9.Funcs.FUN_02057E30(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919648u)) return;
                L9:
                Cycles += FetchCycles(33919648u, 10, true);
                ctx.R0 = Loads.Word(ctx.R6 + 72);
                ctx.R1 = 1u;
                // The value is saved at SP+20 and then reloaded from there into R0, because R0 is
                // first reused to store the zero at SP. It is read from that slot again after
                // FUN_02057E44 returns.
                Write32(ctx.R13 + 20, ctx.R0);
                ctx.R0 = 0u;
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                ctx.R2 = 1u;
                {
                    var tmp_24 = 0u;
                    ctx.N = ((tmp_24 >> 31) & 1) != 0;
                    ctx.Z = tmp_24 == 0;
                    ctx.R3 = tmp_24;
                }
                Cycles += JumpCycles(33914436u, true);
                ctx.R14 = 33919669u;
                PushActiveCall(33919668u);
                ARM9.Funcs.FUN_02057E44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919668u)) return;
                L10:
                Cycles += FetchCycles(33919648u, 6, true);
                ctx.R1 = Loads.Word(ctx.R13 + 20);
                ctx.R2 = 0u;
                ctx.R1 = Loads.Halfword(ctx.R1 + 20);
                {
                    var tmp_25 = ctx.R7;
                    var tmp_26 = 0u;
                    var tmp_27 = tmp_25 + tmp_26;
                    ctx.N = ((tmp_27 >> 31) & 1) != 0;
                    ctx.Z = tmp_27 == 0;
                    ctx.C = tmp_27 < tmp_25;
                    ctx.V = ((((tmp_25 ^ tmp_27) & (tmp_26 ^ tmp_27)) >> 31) & 1) != 0;
                    ctx.R3 = tmp_27;
                }
                Cycles += JumpCycles(33914840u, true);
                ctx.R14 = 33919681u;
                PushActiveCall(33919680u);
                ARM9.Funcs.FUN_02057FD8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919680u)) return;
                L11:
                Cycles += FetchCycles(33919680u, 6, true);
                Cycles += ReadWordCycles(33919912u);
                ctx.R0 = 35216388u;
                {
                    var tmp_28 = ctx.R7;
                    var tmp_29 = 0u;
                    var tmp_30 = tmp_28 + tmp_29;
                    ctx.C = tmp_30 < tmp_28;
                    ctx.V = ((((tmp_28 ^ tmp_30) & (tmp_29 ^ tmp_30)) >> 31) & 1) != 0;
                    ctx.R1 = tmp_30;
                }
                ctx.R2 = 0u;
                {
                    var tmp_31 = 0u;
                    ctx.N = ((tmp_31 >> 31) & 1) != 0;
                    ctx.Z = tmp_31 == 0;
                    ctx.R3 = tmp_31;
                }
                Cycles += JumpCycles(33919384u, true);
                ctx.R14 = 33919693u;
                PushActiveCall(33919692u);
                ARM9.Funcs.FUN_02059198(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919692u)) return;
                L12:
                Cycles += FetchCycles(33919680u, 3, true);
                // The third round uses offset 76, local slot SP+16, and 2 in R1 and R2.
                Write32(ctx.R6 + 76, ctx.R0);
                Cycles += JumpCycles(33914416u, true);
                ctx.R14 = 33919699u;
                PushActiveCall(33919698u);
                ARM9.Funcs.FUN_02057E30(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919698u)) return;
                L13:
                Cycles += FetchCycles(33919680u, 7, true) + FetchCycles(33919712u, 3, true);
                ctx.R0 = Loads.Word(ctx.R6 + 76);
                ctx.R1 = 2u;
                Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = 0u;
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                ctx.R2 = 2u;
                {
                    var tmp_32 = 0u;
                    ctx.N = ((tmp_32 >> 31) & 1) != 0;
                    ctx.Z = tmp_32 == 0;
                    ctx.R3 = tmp_32;
                }
                Cycles += JumpCycles(33914436u, true);
                ctx.R14 = 33919719u;
                PushActiveCall(33919718u);
                ARM9.Funcs.FUN_02057E44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919718u)) return;
                L14:
                Cycles += FetchCycles(33919712u, 6, true);
                ctx.R1 = Loads.Word(ctx.R13 + 16);
                ctx.R2 = 0u;
                ctx.R1 = Loads.Halfword(ctx.R1 + 20);
                {
                    var tmp_33 = ctx.R7;
                    var tmp_34 = 0u;
                    var tmp_35 = tmp_33 + tmp_34;
                    ctx.N = ((tmp_35 >> 31) & 1) != 0;
                    ctx.Z = tmp_35 == 0;
                    ctx.C = tmp_35 < tmp_33;
                    ctx.V = ((((tmp_33 ^ tmp_35) & (tmp_34 ^ tmp_35)) >> 31) & 1) != 0;
                    ctx.R3 = tmp_35;
                }
                Cycles += JumpCycles(33914972u, true);
                ctx.R14 = 33919731u;
                PushActiveCall(33919730u);
                // The third round ends with FUN_0205805C instead of FUN_02057FD8, using the same
                // register setup.
                ARM9.Funcs.FUN_0205805C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919730u)) return;
                L15:
                Cycles += FetchCycles(33919712u, 6, true);
                Cycles += ReadWordCycles(33919912u);
                ctx.R0 = 35216388u;
                {
                    var tmp_36 = ctx.R7;
                    var tmp_37 = 0u;
                    var tmp_38 = tmp_36 + tmp_37;
                    ctx.C = tmp_38 < tmp_36;
                    ctx.V = ((((tmp_36 ^ tmp_38) & (tmp_37 ^ tmp_38)) >> 31) & 1) != 0;
                    ctx.R1 = tmp_38;
                }
                ctx.R2 = 0u;
                {
                    var tmp_39 = 0u;
                    ctx.N = ((tmp_39 >> 31) & 1) != 0;
                    ctx.Z = tmp_39 == 0;
                    ctx.R3 = tmp_39;
                }
                Cycles += JumpCycles(33919384u, true);
                ctx.R14 = 33919743u;
                PushActiveCall(33919742u);
                ARM9.Funcs.FUN_02059198(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919742u)) return;
                L16:
                Cycles += FetchCycles(33919712u, 1, true) + FetchCycles(33919744u, 2, true);
                // The fourth round uses offset 80, local slot SP+12, and 3 in R1 and R2.
                Write32(ctx.R6 + 80, ctx.R0);
                Cycles += JumpCycles(33914416u, true);
                ctx.R14 = 33919749u;
                PushActiveCall(33919748u);
                ARM9.Funcs.FUN_02057E30(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919748u)) return;
                L17:
                Cycles += FetchCycles(33919744u, 10, true);
                ctx.R0 = Loads.Word(ctx.R6 + 80);
                ctx.R1 = 3u;
                Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = 0u;
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                ctx.R2 = 3u;
                {
                    var tmp_40 = 0u;
                    ctx.N = ((tmp_40 >> 31) & 1) != 0;
                    ctx.Z = tmp_40 == 0;
                    ctx.R3 = tmp_40;
                }
                Cycles += JumpCycles(33914436u, true);
                ctx.R14 = 33919769u;
                PushActiveCall(33919768u);
                ARM9.Funcs.FUN_02057E44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919768u)) return;
                L18:
                Cycles += FetchCycles(33919744u, 4, true) + FetchCycles(33919776u, 2, true);
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                ctx.R2 = 0u;
                ctx.R1 = Loads.Halfword(ctx.R1 + 20);
                {
                    var tmp_41 = ctx.R7;
                    var tmp_42 = 0u;
                    var tmp_43 = tmp_41 + tmp_42;
                    ctx.N = ((tmp_43 >> 31) & 1) != 0;
                    ctx.Z = tmp_43 == 0;
                    ctx.C = tmp_43 < tmp_41;
                    ctx.V = ((((tmp_41 ^ tmp_43) & (tmp_42 ^ tmp_43)) >> 31) & 1) != 0;
                    ctx.R3 = tmp_43;
                }
                Cycles += JumpCycles(33914840u, true);
                ctx.R14 = 33919781u;
                PushActiveCall(33919780u);
                ARM9.Funcs.FUN_02057FD8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919780u)) return;
                L19:
                Cycles += FetchCycles(33919776u, 13, true);
                // Slots SP+0, SP+4 and SP+8 get 1, 2 and 0 as stack arguments for FUN_020251A4. R1
                // is the word at offset 8 of the structure saved at offset 72, with R2 = 32 and R3
                // = 24.
                ctx.R0 = 1u;
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = 2u;
                Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 0u;
                Write32(ctx.R13 + 8, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R6 + 72);
                Cycles += ReadWordCycles(33919920u);
                ctx.R0 = 35216108u;
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                ctx.R2 = 32u;
                {
                    var tmp_44 = 24u;
                    ctx.N = ((tmp_44 >> 31) & 1) != 0;
                    ctx.Z = tmp_44 == 0;
                    ctx.R3 = tmp_44;
                }
                Cycles += JumpCycles(33706404u, true);
                ctx.R14 = 33919807u;
                PushActiveCall(33919806u);
                ARM9.Funcs.FUN_020251A4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919806u)) return;
                L20:
                Cycles += FetchCycles(33919776u, 1, true) + FetchCycles(33919808u, 12, true);
                // The same call repeats for the structure saved at offset 80, with R0 = 35216140.
                // The three stack slots are stored again with the same values first.
                ctx.R0 = 1u;
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = 2u;
                Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 0u;
                Write32(ctx.R13 + 8, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R6 + 80);
                Cycles += ReadWordCycles(33919924u);
                ctx.R0 = 35216140u;
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                ctx.R2 = 32u;
                {
                    var tmp_45 = 24u;
                    ctx.N = ((tmp_45 >> 31) & 1) != 0;
                    ctx.Z = tmp_45 == 0;
                    ctx.R3 = tmp_45;
                }
                Cycles += JumpCycles(33706404u, true);
                ctx.R14 = 33919833u;
                PushActiveCall(33919832u);
                ARM9.Funcs.FUN_020251A4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919832u)) return;
                L21:
                Cycles += FetchCycles(33919808u, 4, true) + FetchCycles(33919840u, 6, true);
                // R4 was last set to the halfword base, so R4 − 8 addresses the word eight bytes
                // below the first halfword written.
                ctx.R4 = ctx.R4 - 8u;
                ctx.R1 = Loads.Word(ctx.R4);
                Cycles += ReadWordCycles(33919928u);
                ctx.R0 = 4294959359u;
                // The mask 4294959359 clears bits 8–12, and 31 << 8 (0x1F00) then sets all five,
                // so only that field changes. For example, a word 0x00000100 becomes 0x00001F00.
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = 31u;
                ctx.R0 = ctx.R0 << 8;
                ctx.R0 = ctx.R0 | ctx.R1;
                Write32(ctx.R4, ctx.R0);
                {
                    // Unsigned bounds check on the saved first argument. Any value of 11 or more,
                    // including values that would be negative as signed, is replaced with 0, so R5
                    // ends in the range 0–10.
                    var tmp_46 = ctx.R5;
                    var tmp_47 = 11u;
                    ctx.C = tmp_46 >= tmp_47;
                    if (!ctx.C)
                    {
                        Cycles += JumpCycles(33919854u, true);
                        goto L22;
                    }
                }
                Cycles += FetchCycles(33919840u, 1, true);
                ctx.R5 = 0u;
                L22:
                Cycles += FetchCycles(33919840u, 2, true);
                {
                    // Only R5 == 7 takes the extra path; every other index goes straight to the
                    // table lookup at L24.
                    var tmp_49 = ctx.R5;
                    var tmp_50 = 7u;
                    var tmp_51 = tmp_49 - tmp_50;
                    ctx.Z = tmp_51 == 0;
                    ctx.C = tmp_49 >= tmp_50;
                    ctx.V = ((((tmp_49 ^ tmp_50) & (tmp_49 ^ tmp_51)) >> 31) & 1) != 0;
                    if (!ctx.Z)
                    {
                        Cycles += JumpCycles(33919876u, true);
                        goto L24;
                    }
                }
                Cycles += FetchCycles(33919840u, 4, true);
                Cycles += ReadWordCycles(33919932u);
                // For index 7, FUN_020C9E64 is called with R0 = 557 and R1 = 0. A zero result
                // falls back to table entry 7, and a nonzero result takes the single word at
                // 34600112 instead.
                ctx.R0 = 557u;
                {
                    var tmp_52 = 0u;
                    ctx.N = ((tmp_52 >> 31) & 1) != 0;
                    ctx.Z = tmp_52 == 0;
                    ctx.R1 = tmp_52;
                }
                Cycles += JumpCycles(34381412u, true);
                ctx.R14 = 33919867u;
                PushActiveCall(33919866u);
                ARM9.Funcs.FUN_020C9E64(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919866u)) return;
                L23:
                Cycles += FetchCycles(33919840u, 2, true);
                {
                    var tmp_53 = ctx.R0;
                    var tmp_54 = 0u;
                    var tmp_55 = tmp_53 - tmp_54;
                    ctx.N = ((tmp_55 >> 31) & 1) != 0;
                    ctx.Z = tmp_55 == 0;
                    ctx.C = tmp_53 >= tmp_54;
                    ctx.V = ((((tmp_53 ^ tmp_54) & (tmp_53 ^ tmp_55)) >> 31) & 1) != 0;
                    if (ctx.Z)
                    {
                        Cycles += JumpCycles(33919876u, true);
                        goto L24;
                    }
                }
                Cycles += FetchCycles(33919840u, 1, true) + FetchCycles(33919872u, 2, true);
                Cycles += ReadWordCycles(33919936u);
                ctx.R0 = 34600112u;
                // R4 receives that word, and the jump to L25 skips the table lookup.
                ctx.R4 = Loads.Word(ctx.R0);
                Cycles += JumpCycles(33919882u, true);
                goto L25;
                L24:
                Cycles += FetchCycles(33919872u, 3, true);
                Cycles += ReadWordCycles(33919940u);
                ctx.R0 = 34600336u;
                {
                    // The index is scaled by 4 for word entries. For example, R5 = 3 reads the
                    // word at 34600336 + 12, and the largest index, 10, reads offset 40.
                    var tmp_56 = ctx.R5 << 2;
                    ctx.N = ((tmp_56 >> 31) & 1) != 0;
                    ctx.Z = tmp_56 == 0;
                    ctx.C = ((ctx.R5 >> 30) & 1) != 0;
                    ctx.R1 = tmp_56;
                }
                ctx.R4 = Loads.Word(ctx.R0 + ctx.R1);
                L25:
                Cycles += FetchCycles(33919872u, 3, true);
                Cycles += ReadWordCycles(33919944u);
                // FUN_0202D3B8 is called with R0 = 34600420 before the selected word is used, and
                // FUN_0202D400 is called after it.
                ctx.R0 = 34600420u;
                Cycles += JumpCycles(33739704u, true);
                ctx.R14 = 33919889u;
                PushActiveCall(33919888u);
                ARM9.Funcs.FUN_0202D3B8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919888u)) return;
                L26:
                Cycles += FetchCycles(33919872u, 6, true);
                // The selected word in R4 becomes R1 for FUN_0205A270, with R0 = 4, R2 = 0 and R3
                // = 1.
                ctx.R0 = 4u;
                {
                    var tmp_57 = ctx.R4;
                    var tmp_58 = 0u;
                    var tmp_59 = tmp_57 + tmp_58;
                    ctx.C = tmp_59 < tmp_57;
                    ctx.V = ((((tmp_57 ^ tmp_59) & (tmp_58 ^ tmp_59)) >> 31) & 1) != 0;
                    ctx.R1 = tmp_59;
                }
                ctx.R2 = 0u;
                {
                    var tmp_60 = 1u;
                    ctx.N = ((tmp_60 >> 31) & 1) != 0;
                    ctx.Z = tmp_60 == 0;
                    ctx.R3 = tmp_60;
                }
                Cycles += JumpCycles(33923696u, true);
                ctx.R14 = 33919901u;
                PushActiveCall(33919900u);
                ARM9.Funcs.FUN_0205A270(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919900u)) return;
                L27:
                Cycles += FetchCycles(33919872u, 2, true);
                Cycles += JumpCycles(33739776u, true);
                ctx.R14 = 33919905u;
                PushActiveCall(33919904u);
                // FUN_0202D400 receives R0 as FUN_0205A270 returned it.
                ARM9.Funcs.FUN_0202D400(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33919904u)) return;
                L28:
                Cycles += 1 + FetchCycles(33919904u, 2, true);
                // Dropping the 24 bytes of locals puts SP back on the saved registers. They are
                // reloaded in the order they were stored, and the sixth word is the return
                // address.
                ctx.R13 = ctx.R13 + 24u;
                var sp_61 = ctx.R13;
                var tmp_62 = sp_61;
                ctx.R3 = Read32(tmp_62);
                ctx.R4 = Read32(tmp_62 + 4);
                ctx.R5 = Read32(tmp_62 + 8);
                ctx.R6 = Read32(tmp_62 + 12);
                ctx.R7 = Read32(tmp_62 + 16);
                var tmp_63 = Read32(tmp_62 + 20);
                // As in the prologue, the cost reduction for six sequential accesses is
                // subtracted.
                Cycles -= SequentialSaving(tmp_62, 6, false);
                ctx.R13 = sp_61 + 24;
                Cycles += JumpCycles(tmp_63, (tmp_63 & 1) != 0);
                // A popped address equal to the entry LR means a plain return. Otherwise, the
                // three internal branch targets jump back into the body, any other address within
                // 458 bytes after the start raises JumpError, and anything else goes through
                // IndirectJump and then TailJump toward the entry return address.
                if ((tmp_63 & ~1u) != returnAddress)
                {
                    switch (tmp_63 & ~1u)
                    {
                        case 33919854u: goto L22;
                        case 33919876u: goto L24;
                        case 33919882u: goto L25;
                        default: break;
                    }
                    if ((tmp_63 & ~1u) - 33919490u < 458u) throw JumpError(nameof(FUN_02059200), 33919906u, tmp_63);
                    {
                        var tmp_64 = ctx.R14;
                        // R14 is captured before IndirectJump so that TailJump receives the link
                        // value as it stood before the jump.
                        Recomp.IndirectJump(ctx, tmp_63);
                        Recomp.TailJump(ctx, tmp_64, returnAddress);
                    }
                }
                // Bit 5 of CPSR is the Thumb state. It is set from bit 0 of the return address so
                // that the instruction set at the return point matches the caller's.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (tmp_63 & 1) << 5, 0xFF);
            }
        }
    }
}
