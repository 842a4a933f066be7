/*
 * Emulates three Thumb routines on a shared RecompContext register file, with the global Cycles
 * counter charged as each block runs. FUN_02005014 and FUN_02005050 each take an index in R0 and
 * keep it in R4. Each saves R3–R5 and LR on the emulated stack, calls FUN_02004984 first and
 * FUN_02004998 last, and in between works on the word at 0x040000b8 + 12*index. For index 0, both
 * also write three words starting at 0x040000b0. FUN_020050A0 runs FUN_02005050 for indexes 0 to 3
 * in order. Every call has a resume label after it, so a pending resume can re-enter just past
 * that call.
 */
using System;
using System.Buffers.Binary;
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        [SuppressMessage("Style", "IDE1006:Naming Styles")]
        public static partial class Original {
            /// <summary>
            /// Takes an index in R0 and waits until bit 31 of the word at 0x040000b8 + 12*index
            /// reads 0. For index 0 it then stores 0, 0 and 0x81400001 at 0x040000b0, 0x040000b4
            /// and 0x040000b8. For any other index it only waits.
            /// </summary>
            public static void FUN_02005014(RecompContext ctx) {
                Recomp.NoteEntry(0x02005014);
                // Entry LR with the Thumb bit cleared. The epilogue compares it with the popped
                // return address to tell a plain return from a redirected one.
                var returnTail = ctx.R14 & ~1u;
                // Each TakePendingResume is tested against the return address of one call site in
                // this method. A match jumps straight past that call instead of running the
                // prologue again.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0200501c)) goto L1020501c;
                    if (Recomp.TakePendingResume(0x02005026)) goto L10205026;
                    if (Recomp.TakePendingResume(0x0200503e)) goto L1020503e;
                    if (Recomp.TakePendingResume(0x02005042)) goto L10205042;
                }
                Cycles += CPUTiming.FetchCycles(0x02005000, 4, true);
                Recomp.NoteBlock(ctx, 0x02005014);
                // Once Cycles reaches NextEvent, scheduled events run before the block body.
                if (Cycles >= NextEvent)
                    Recomp.HandleEvents(ctx, 0x02005014);
                // Emulates push {r3, r4, r5, lr}: four words are stored below SP in ascending
                // register order, then SP drops by 16. The epilogue reads them back in the same
                // order.
                var sp = ctx.R13;
                var spAfter60 = sp - 0x10;
                Write32(spAfter60 + 0x0, ctx.R3);
                Write32(spAfter60 + 0x4, ctx.R4);
                Write32(spAfter60 + 0x8, ctx.R5);
                Write32(spAfter60 + 0xc, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(spAfter60, 4, true);
                ctx.R13 = sp - 0x10;
                // Copies R0 into R4 with ADDS #0 flag rules. N and Z follow the value, while C and
                // V always end false because adding zero cannot carry or overflow. For example, R0
                // = 2 gives R4 = 2 with all four flags false.
                var r0       = ctx.R0;
                uint r14Val  = 0x0000;
                uint result60 = r0 + r14Val;
                ctx.N = (int)result60 < 0;
                ctx.Z = result60 == 0;
                ctx.C = result60 < r0;
                ctx.V = (int)((r0 ^ result60) & (r14Val ^ result60)) < 0;
                ctx.R4       = result60;
                Cycles += CPUTiming.JumpCycles(0x02004984, false);
                // Return address 0x0200501c with bit 0 set to mark Thumb state. The
                // PushActiveCall/PopActiveCall pair records the same site so an unwind can resume
                // at L1020501c.
                ctx.R14      = 0x0200501d;
                Recomp.PushActiveCall(0x0200501c);
                Funcs.FUN_02004984(ctx);
                Recomp.PopActiveCall();
                // While unwinding, execution continues only if the resume target is this call
                // site. Otherwise the method returns at once without running its epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200501c)) return;
            L1020501c:
                Cycles += CPUTiming.FetchCycles(0x02005000, 2, true)
                        + CPUTiming.FetchCycles(0x02005020, 3, true);
                ctx.R1       = 0xc;
                ctx.R2       = 0x2;
                Cycles += CPUTiming.ReadWordCycles(0x02005044);
                ctx.R3       = 0x040000b8;
                // R1 becomes the byte offset index * 12, so index 2 polls 0x040000b8 + 24 =
                // 0x040000d0. R2 = 2 << 30 = 0x80000000 is the bit-31 test mask.
                var mulVal = ctx.R4 * ctx.R1;
                ctx.R1 = mulVal;
                ctx.R2       = ctx.R2 << 30;
            // Polling loop that exits only when bit 31 reads 0. Each pass re-notes the block and
            // checks for due events before reloading the word, so scheduled events can run between
            // reads.
            L10205026:
                Cycles += CPUTiming.FetchCycles(0x02005020, 3, true);
                Recomp.NoteBlock(ctx, 0x02005026);
                if (Cycles >= NextEvent)
                    Recomp.HandleEvents(ctx, 0x02005026);
                ctx.R5 = Loads.Word(ctx.R1 + ctx.R3);
                var tstRes = ctx.R5 & ctx.R2;
                ctx.Z = tstRes == 0;
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02005026, true);
                    goto L10205026;
                }
                Cycles += CPUTiming.FetchCycles(0x02005020, 2, true);
                // Compares the index with 0 using CMP flag rules. Any nonzero index skips the
                // three stores and goes straight to the closing call.
                var subAdd = ctx.R4;
                var subSub = 0u;
                var subRes = subAdd - subSub;
                ctx.N = (int)subRes < 0;
                ctx.Z = subRes == 0;
                ctx.C = subAdd >= subSub;
                ctx.V = (int)((subAdd ^ subSub) & (subAdd ^ subRes)) < 0;
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x0200503e, true);
                    goto L1020503e;
                }
                Cycles += CPUTiming.FetchCycles(0x02005020, 7, true);
                Cycles += CPUTiming.ReadWordCycles(0x02005048);
                // On this path R4 is 0, so R1 is 0 and R2 ends as 0x040000b0. The three stores
                // fill 0x040000b0, 0x040000b4 and 0x040000b8, the last being the word just polled.
                ctx.R2       = 0x040000b0;
                var regVal = ctx.R1;
                var addVal = ctx.R2;
                var result104 = regVal + addVal;
                ctx.C = result104 < regVal;
                ctx.V = (int)((regVal ^ result104) & (addVal ^ result104)) < 0;
                ctx.R2 = result104;
                // MOVS #0 sets N false and Z true. C and V keep the values from the add above.
                var zeroVal = 0u;
                ctx.N = (int)zeroVal < 0;
                ctx.Z = zeroVal == 0;
                ctx.R1 = zeroVal;
                Write32(ctx.R2, ctx.R1);    // str r1, [r2]
                Write32(ctx.R2 + 0x4, ctx.R1);    // str r1, [r2, #0x4]
                Cycles += CPUTiming.ReadWordCycles(0x0200504c);
                ctx.R1       = 0x81400001;
                Write32(ctx.R2 + 0x8, ctx.R1);    // str r1, [r2, #0x8]
            L1020503e:
                Cycles += CPUTiming.FetchCycles(0x02005020, 1, true)
                        + CPUTiming.FetchCycles(0x02005040, 1, true);
                // Both paths meet here to call FUN_02004998.
                Cycles += CPUTiming.JumpCycles(0x02004998, false);
                ctx.R14      = 0x02005043;
                Recomp.PushActiveCall(0x02005042);
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005042)) return;
            L10205042:
                Cycles += 1 + CPUTiming.FetchCycles(0x02005040, 1, true);
                // Emulates pop {r3, r4, r5, pc}: restores the three registers, takes the saved LR
                // as the return address and raises SP by 16.
                var sp8 = ctx.R13;
                var spAfter8c = sp8;
                ctx.R3 = Read32(spAfter8c + 0x0);
                ctx.R4 = Read32(spAfter8c + 0x4);
                ctx.R5 = Read32(spAfter8c + 0x8);
                var returnVal = Read32(spAfter8c + 0xc);
                Cycles -= CPUTiming.SequentialSaving(spAfter8c, 4, false);
                ctx.R13 = sp8 + 0x10;
                Cycles += CPUTiming.JumpCycles(returnVal, (returnVal & 1) != 0);
                var target = returnVal & ~1u;
                // Taken when the popped address differs from the entry LR. Targets matching the
                // listed labels jump back into this method, and any other target in
                // 0x02005016–0x0200504f throws JumpError. Targets outside that range are
                // dispatched with IndirectJump and then TailJump.
                if (target != returnTail) {
                    switch (target) {
                        case 0x02005026:
                            goto L10205026;
                        case 0x0200503e:
                            goto L1020503e;
                    }
                    if (target - 0x02005016u < 58u)
                        throw Recomp.JumpError("FUN_02005014", 0x02005042, returnVal);
                    var callLr = ctx.R14;
                    Recomp.IndirectJump(ctx, returnVal);
                    Recomp.TailJump(ctx, callLr, returnTail);
                }
                // Copies bit 0 of the return address into CPSR bit 5 (0x20), the Thumb-state flag.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (returnVal & 1u) << 5, 255);
            }
            /// <summary>
            /// Takes an index in R0 and rewrites the word at 0x040000b8 + 12*index twice, between
            /// calls to FUN_02004984 and FUN_02004998. The first AND with 0xc5ffffff clears bits 25
            /// and 27–29; the second, with 0x7fffffff, clears bit 31. For index 0 it also stores 0,
            /// 0 and 0x81400001 at 0x040000b0–0x040000b8, without the bit-31 wait that FUN_02005014
            /// does.
            /// </summary>
            public static void FUN_02005050(RecompContext ctx) {
                Recomp.NoteEntry(0x02005050);
                var returnTail = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02005058)) goto L10205058;
                    if (Recomp.TakePendingResume(0x02005088)) goto L10205088;
                    if (Recomp.TakePendingResume(0x0200508c)) goto L1020508c;
                }
                Cycles += CPUTiming.FetchCycles(0x02005040, 4, true);
                Recomp.NoteBlock(ctx, 0x02005050);
                if (Cycles >= NextEvent)
                    Recomp.HandleEvents(ctx, 0x02005050);
                var sp = ctx.R13;
                var spAfter54 = sp - 0x10;
                Write32(spAfter54 + 0x0, ctx.R3);
                Write32(spAfter54 + 0x4, ctx.R4);
                Write32(spAfter54 + 0x8, ctx.R5);
                Write32(spAfter54 + 0xc, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(spAfter54, 4, true);
                ctx.R13 = sp - 0x10;
                var r0       = ctx.R0;
                uint r14Val  = 0x0000;
                uint result54 = r0 + r14Val;
                ctx.N = (int)result54 < 0;
                ctx.Z = result54 == 0;
                ctx.C = result54 < r0;
                ctx.V = (int)((r0 ^ result54) & (r14Val ^ result54)) < 0;
                ctx.R4       = result54;
                Cycles += CPUTiming.JumpCycles(0x02004984, false);
                ctx.R14      = 0x02005059;
                Recomp.PushActiveCall(0x02005058);
                Funcs.FUN_02004984(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005058)) return;
            L10205058:
                Cycles += CPUTiming.FetchCycles(0x02005040, 4, true)
                        + CPUTiming.FetchCycles(0x02005060, 11, true);
                ctx.R1       = 0xc;
                Cycles += CPUTiming.ReadWordCycles(0x02005090);
                ctx.R3       = 0x040000b8;
                var mulVal = ctx.R4 * ctx.R1;
                ctx.R1 = mulVal;
                // Each AND works on a fresh load, so the second clear sees the value left by the
                // first store.
                ctx.R5 = Loads.Word(ctx.R1 + ctx.R3);
                Cycles += CPUTiming.ReadWordCycles(0x02005094);
                ctx.R2       = 0xc5ffffff;
                var inputVal = ctx.R5;
                ctx.R2 = ctx.R2 & inputVal;
                Write32(ctx.R1 + ctx.R3, ctx.R2);    // str r2, [r1, r3]
                ctx.R5 = Loads.Word(ctx.R1 + ctx.R3);
                Cycles += CPUTiming.ReadWordCycles(0x02005098);
                ctx.R2       = 0x7fffffff;
                var inputVal2 = ctx.R5;
                ctx.R2 = ctx.R2 & inputVal2;
                Write32(ctx.R1 + ctx.R3, ctx.R2);    // str r2, [r1, r3]
                ctx.R2       = Loads.Word(ctx.R1 + ctx.R3);   // dead — r2 overwritten below
                var subLhs = ctx.R4;
                var subRhs = 0u;
                var subResult217 = subLhs - subRhs;
                ctx.N = (int)subResult217 < 0;
                ctx.Z = subResult217 == 0;
                ctx.C = subLhs >= subRhs;
                ctx.V = (int)((subLhs ^ subRhs) & (subLhs ^ subResult217)) < 0;
                ctx.R2 = Loads.Word(ctx.R1 + ctx.R3);
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02005088, true);
                    goto L10205088;
                }
                Cycles += CPUTiming.FetchCycles(0x02005060, 5, true)
                        + CPUTiming.FetchCycles(0x02005080, 4, true);
                // With index 0, R1 is 0, so R2, R4 and R3 all become 0x040000b8 - 8 = 0x040000b0.
                // The three stores therefore land at 0x040000b0, +4 and +8. R3 also takes SUBS
                // flags.
                ctx.R2 = ctx.R3;
                ctx.R2 = ctx.R2 - 8u;
                ctx.R4 = ctx.R1 + ctx.R2;
                ctx.R2 = 0u;
                var r2Val = ctx.R3;
                var r3Val = 0x8u;
                var subR2 = r2Val - r3Val;
                ctx.N = (int)subR2 < 0;
                ctx.Z = subR2 == 0;
                ctx.C = r2Val >= r3Val;
                ctx.V = (int)((r2Val ^ r3Val) & (r2Val ^ subR2)) < 0;
                ctx.R3 = subR2;
                Write32(ctx.R1 + ctx.R3, ctx.R2);    // str r2, [r1, r3]
                Cycles += CPUTiming.ReadWordCycles(0x0200509c);
                ctx.R1       = 0x81400001;
                Write32(ctx.R4 + 0x4, ctx.R2);
                Write32(ctx.R4 + 0x8, ctx.R1);
            // Both paths reach this call. On the index-0 path, R4 now holds 0x040000b0 rather than
            // the index; the saved R4 is restored from the stack at L1020508c.
            L10205088:
                Cycles += CPUTiming.FetchCycles(0x02005080, 2, true);
                Cycles += CPUTiming.JumpCycles(0x02004998, false);
                ctx.R14      = 0x0200508d;
                Recomp.PushActiveCall(0x0200508c);
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200508c)) return;
            L1020508c:
                Cycles += 1 + CPUTiming.FetchCycles(0x02005080, 1, true);
                var sp8 = ctx.R13;
                var spAfter8c = sp8;
                ctx.R3 = Read32(spAfter8c + 0x0);
                ctx.R4 = Read32(spAfter8c + 0x4);
                ctx.R5 = Read32(spAfter8c + 0x8);
                var returnVal = Read32(spAfter8c + 0xc);
                Cycles -= CPUTiming.SequentialSaving(spAfter8c, 4, false);
                ctx.R13 = sp8 + 0x10;
                Cycles += CPUTiming.JumpCycles(returnVal, (returnVal & 1) != 0);
                var target = returnVal & ~1u;
                // Only L10205088 is accepted as a jump back into this method. Other targets in
                // 0x02005052–0x0200509f throw JumpError, and targets outside that range go through
                // IndirectJump and TailJump.
                if (target != returnTail) {
                    if (target == 0x02005088)
                        goto L10205088;
                    if (target - 0x02005052u < 78u)
                        throw Recomp.JumpError("FUN_02005050", 0x0200508c, returnVal);
                    var callLr = ctx.R14;
                    Recomp.IndirectJump(ctx, returnVal);
                    Recomp.TailJump(ctx, callLr, returnTail);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (returnVal & 1u) << 5, 255);
            }
            /// <summary>
            /// Calls FUN_02005050 four times with R0 = 0, 1, 2 and 3 in that order, so only the
            /// first call performs the extra stores at 0x040000b0. It saves only R3 and LR, an
            /// 8-byte frame.
            /// </summary>
            public static void FUN_020050A0(RecompContext ctx) {
                Recomp.NoteEntry(0x020050a0);
                var returnTail = ctx.R14 & ~1u;
                // Each resume label follows one of the four calls. For example, a resume at
                // 0x020050ae continues with the call for index 2.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020050a8)) goto L102050a8;
                    if (Recomp.TakePendingResume(0x020050ae)) goto L102050ae;
                    if (Recomp.TakePendingResume(0x020050b4)) goto L102050b4;
                    if (Recomp.TakePendingResume(0x020050ba)) goto L102050ba;
                }
                Cycles += CPUTiming.FetchCycles(0x020050a0, 4, true);    // push {r3, lr}
                Recomp.NoteBlock(ctx, 0x020050a0);
                if (Cycles >= NextEvent)
                    Recomp.HandleEvents(ctx, 0x020050a0);
                var sp = ctx.R13;
                var spAfterA0 = sp - 0x8;
                Write32(spAfterA0 + 0x0, ctx.R3);
                Write32(spAfterA0 + 0x4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(spAfterA0, 2, true);
                ctx.R13 = sp - 0x8;
                var r1Val = 0u;
                ctx.N = (int)r1Val < 0;
                ctx.Z = r1Val == 0;
                // MOVS sets only N and Z; C and V keep their incoming values.
                ctx.R0 = r1Val;    // mov r0, #0
                Cycles += CPUTiming.JumpCycles(0x02005050, true);
                ctx.R14      = 0x020050a9;
                Recomp.PushActiveCall(0x020050a8);
                Funcs.FUN_02005050(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020050a8)) return;
            L102050a8:
                Cycles += CPUTiming.FetchCycles(0x020050a0, 3, true);
                var r1Val2 = 1u;
                ctx.N = (int)r1Val2 < 0;
                ctx.Z = r1Val2 == 0;
                ctx.R0 = r1Val2;
                Cycles += CPUTiming.JumpCycles(0x02005050, true);
                ctx.R14      = 0x020050af;
                Recomp.PushActiveCall(0x020050ae);
                Funcs.FUN_02005050(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020050ae)) return;
            L102050ae:
                Cycles += CPUTiming.FetchCycles(0x020050a0, 3, true);
                var r1Val4 = 2u;
                ctx.N = (int)r1Val4 < 0;
                ctx.Z = r1Val4 == 0;
                ctx.R0 = r1Val4;
                Cycles += CPUTiming.JumpCycles(0x02005050, true);
                ctx.R14      = 0x020050b5;
                Recomp.PushActiveCall(0x020050b4);
                Funcs.FUN_02005050(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020050b4)) return;
            L102050b4:
                Cycles += CPUTiming.FetchCycles(0x020050a0, 3, true);
                var r1Val6 = 3u;
                ctx.N = (int)r1Val6 < 0;
                ctx.Z = r1Val6 == 0;
                ctx.R0 = r1Val6;
                Cycles += CPUTiming.JumpCycles(0x02005050, true);
                ctx.R14      = 0x020050bb;
                Recomp.PushActiveCall(0x020050ba);
                Funcs.FUN_02005050(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020050ba)) return;
            L102050ba:
                Cycles += 1 + CPUTiming.FetchCycles(0x020050a0, 1, true);  // pop {r3, pc}
                var sp8 = ctx.R13;
                var spAfterD4 = sp8;
                ctx.R3 = Read32(spAfterD4 + 0x0);
                var returnVal = Read32(spAfterD4 + 0x4);
                Cycles -= CPUTiming.SequentialSaving(spAfterD4, 2, false);
                ctx.R13 = sp8 + 0x8;
                Cycles += CPUTiming.JumpCycles(returnVal, (returnVal & 1) != 0);
                var target = returnVal & ~1u;
                // No jump back into this method is accepted here; any target in
                // 0x020050a2–0x020050bb throws JumpError.
                if (target != returnTail) {
                    if (target - 0x020050a2u < 26u)
                        throw Recomp.JumpError("FUN_020050A0", 0x020050ba, returnVal);
                    var callLr = ctx.R14;
                    Recomp.IndirectJump(ctx, returnVal);
                    Recomp.TailJump(ctx, callLr, returnTail);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (returnVal & 1u) << 5, 255);
            }
        }
    }
}
