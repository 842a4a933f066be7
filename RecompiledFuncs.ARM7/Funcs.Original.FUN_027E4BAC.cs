/*
 * Runs one routine against the emulated ARM7 state in ctx. It saves R3–R11 and R14, reserves 592
 * bytes of stack, and steps through a chain of calls, each returning a result block whose
 * halfwords at +4 and +6 decide whether to go on. The caller's R0 (kept in R9) and two pointers
 * loaded through a fixed address (kept in R10 and R8) supply the fields read and written. The
 * halfword at R10 acts as a state value: it must be 2 for the long path and is set to 3 and later
 * to 8 as the routine advances. Outcomes are reported in one of two ways: by filling a block
 * obtained from FUN_038050B8 and passing it to FUN_0380506C, or by handing a code to FUN_027E50CC.
 * Every call is bracketed by PushActiveCall/PopActiveCall, so an unwinding callee can resume this
 * routine at a labelled point, either on re-entry through TakePendingResume or through the
 * return-address dispatch in the shared epilogue.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using System;
using System.Diagnostics.CodeAnalysis;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.Shifter;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7
{
    [SuppressMessage("ReSharper", "RedundantAssignment")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "JoinDeclarationAndInitializer")]
    [SuppressMessage("ReSharper", "RedundantLogicalConditionalExpressionOperand")]
    [SuppressMessage("ReSharper", "BadControlBracesIndent")]
    [SuppressMessage("ReSharper", "LocalVariableHidesMember")]
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_027E4BAC(RecompContext ctx) {
                NoteEntry(41831340);
                // lr is the caller's return address with bit 0 cleared. The epilogue compares the
                // popped R14 against it to decide between a plain return and treating the popped
                // value as a jump target.
                var lr = ctx.R14 & 0xfffffffe;
                // With a resume pending, each TakePendingResume checks one label, and the first
                // match jumps straight into the body, skipping the prologue. The registers and the
                // stack frame are therefore used exactly as they stand at that moment.
                if (HasPendingResume) {
                    if (TakePendingResume(41831408)) goto resume_41831408;
                    if (TakePendingResume(41831412)) goto resume_41831412;
                    if (TakePendingResume(41831420)) goto resume_41831420;
                    if (TakePendingResume(41831424)) goto resume_41831424;
                    if (TakePendingResume(41831440)) goto resume_41831440;
                    if (TakePendingResume(41831468)) goto resume_41831468;
                    if (TakePendingResume(41831484)) goto resume_41831484;
                    if (TakePendingResume(41831520)) goto resume_41831520;
                    if (TakePendingResume(41831524)) goto resume_41831524;
                    if (TakePendingResume(41831536)) goto resume_41831536;
                    if (TakePendingResume(41831540)) goto resume_41831540;
                    if (TakePendingResume(41831556)) goto resume_41831556;
                    if (TakePendingResume(41831596)) goto resume_41831596;
                    if (TakePendingResume(41831612)) goto resume_41831612;
                    if (TakePendingResume(41831664)) goto resume_41831664;
                    if (TakePendingResume(41831684)) goto resume_41831684;
                    if (TakePendingResume(41831700)) goto resume_41831700;
                    if (TakePendingResume(41831704)) goto resume_41831704;
                    if (TakePendingResume(41831708)) goto resume_41831708;
                    if (TakePendingResume(41831712)) goto resume_41831712;
                    if (TakePendingResume(41831748)) goto resume_41831748;
                    if (TakePendingResume(41831752)) goto resume_41831752;
                    if (TakePendingResume(41831784)) goto resume_41831784;
                    if (TakePendingResume(41831804)) goto resume_41831804;
                    if (TakePendingResume(41831812)) goto resume_41831812;
                    if (TakePendingResume(41831828)) goto resume_41831828;
                    if (TakePendingResume(41831836)) goto resume_41831836;
                    if (TakePendingResume(41831884)) goto resume_41831884;
                    if (TakePendingResume(41831904)) goto resume_41831904;
                    if (TakePendingResume(41831924)) goto resume_41831924;
                    if (TakePendingResume(41831992)) goto resume_41831992;
                    if (TakePendingResume(41832008)) goto resume_41832008;
                    if (TakePendingResume(41832040)) goto resume_41832040;
                    if (TakePendingResume(41832060)) goto resume_41832060;
                    if (TakePendingResume(41832084)) goto resume_41832084;
                    if (TakePendingResume(41832104)) goto resume_41832104;
                    if (TakePendingResume(41832124)) goto resume_41832124;
                    if (TakePendingResume(41832128)) goto resume_41832128;
                    if (TakePendingResume(41832136)) goto resume_41832136;
                    if (TakePendingResume(41832144)) goto resume_41832144;
                    if (TakePendingResume(41832148)) goto resume_41832148;
                    if (TakePendingResume(41832176)) goto resume_41832176;
                    if (TakePendingResume(41832200)) goto resume_41832200;
                    if (TakePendingResume(41832220)) goto resume_41832220;
                    if (TakePendingResume(41832228)) goto resume_41832228;
                    if (TakePendingResume(41832256)) goto resume_41832256;
                    if (TakePendingResume(41832260)) goto resume_41832260;
                    if (TakePendingResume(41832284)) goto resume_41832284;
                    if (TakePendingResume(41832300)) goto resume_41832300;
                    if (TakePendingResume(41832336)) goto resume_41832336;
                    if (TakePendingResume(41832368)) goto resume_41832368;
                    if (TakePendingResume(41832380)) goto resume_41832380;
                    if (TakePendingResume(41832384)) goto resume_41832384;
                    if (TakePendingResume(41832424)) goto resume_41832424;
                    if (TakePendingResume(41832440)) goto resume_41832440;
                    if (TakePendingResume(41832484)) goto resume_41832484;
                    if (TakePendingResume(41832520)) goto resume_41832520;
                    if (TakePendingResume(41832528)) goto resume_41832528;
                    if (TakePendingResume(41832536)) goto resume_41832536;
                    if (TakePendingResume(41832588)) goto resume_41832588;
                    if (TakePendingResume(41832612)) goto resume_41832612;
                    if (TakePendingResume(41832620)) goto resume_41832620;
                }
                // Charges the entry block. HandleEvents runs only once the running Cycles count
                // has reached NextEvent, so pending scheduler events are serviced at block
                // boundaries and not in the middle of a block.
                Cycles += 78;
                NoteBlock(ctx, 41831340);
                if (Cycles >= NextEvent) {
                    HandleEvents(ctx, 41831340);
                }
                // Pushes R3–R11 and R14 in ascending order at SP-40, ten words or 40 bytes. The
                // epilogue reads them back from the same offsets after first undoing the 592-byte
                // local area. SequentialSaving then takes a timing adjustment for the ten-word
                // burst off Cycles.
                uint var_r13_9_ = ctx.R13;
                uint var_r13_10_ = var_r13_9_ - 40;
                Write32(var_r13_10_, ctx.R3);
                Write32(var_r13_10_ + 4, ctx.R4);
                Write32(var_r13_10_ + 8, ctx.R5);
                Write32(var_r13_10_ + 12, ctx.R6);
                Write32(var_r13_10_ + 16, ctx.R7);
                Write32(var_r13_10_ + 20, ctx.R8);
                Write32(var_r13_10_ + 24, ctx.R9);
                Write32(var_r13_10_ + 28, ctx.R10);
                Write32(var_r13_10_ + 32, ctx.R11);
                Write32(var_r13_10_ + 36, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(var_r13_10_, 10);
                ctx.R13 = var_r13_9_ - 40;
                // Reserves 592 bytes of locals. The offsets used later are SP+0 and SP+6 (6-byte
                // areas), SP+12 (64 bytes), halfwords at SP+22..SP+30, SP+32 (24 bytes) and SP+80.
                // SP+80 is the buffer passed to FUN_027E13B4 as R1 and, as R0, to the later calls
                // whose result blocks are checked.
                ctx.R13 = ctx.R13 - 592;
                // R9 keeps the caller's R0 until 41832176, where it is overwritten. R10 and R8
                // come from offsets 1360 and 1356 of the word read at the fixed address. The first
                // halfword at R10 is the state value compared with 2 just below.
                ctx.R1 = Word(41832632);
                ctx.R9 = ctx.R0;
                ctx.R10 = Word(ctx.R1 + 1360);
                ctx.R8 = Word(ctx.R1 + 1356);
                ctx.R1 = Halfword(ctx.R10);
                // Constants kept in registers across calls: R7=12 is written to +0 of every
                // reported block, R6=6 to +8 of the early blocks, R5=1 and R4=0. R11 holds 3 until
                // 41831836 reuses it, and R6 and R5 are also replaced late in the success path.
                ctx.R11 = 3;
                uint val_r1_1_ = ctx.R1;
                uint val_r2_1_ = 2;
                // Standard subtract flags: N is the sign of the difference, Z means equal, C means
                // no borrow (unsigned R1 >= 2), and V means signed overflow. Only Z is consumed
                // here; the same pattern recurs at every later compare.
                uint i17 = val_r1_1_ - val_r2_1_;
                ctx.N = ((int)i17) < 0;
                ctx.Z = i17 == 0;
                ctx.C = val_r1_1_ >= val_r2_1_;
                ctx.V = ((int)((val_r1_1_ ^ val_r2_1_) & (val_r1_1_ ^ i17))) < 0;
                ctx.R7 = 12;
                ctx.R6 = 6;
                ctx.R5 = 1;
                ctx.R4 = 0;
                // A state value other than 2 falls into 41831408 and reports 12, 3, 6. When the
                // state is 2, bit 0 of the word at R10+200 decides: if it is clear the long path
                // starts at 41831424, and if it is set the same 12, 3, 6 report is made.
                if (!ctx.Z) {
                    Cycles += 22;
                } else {
                    Cycles += 14;
                    ctx.R0 = Word(ctx.R10 + 200);
                    uint i16 = ctx.R0 & 1;
                    ctx.N = ((int)i16) < 0;
                    ctx.Z = i16 == 0;
                    if (ctx.Z) {
                        Cycles += 22;
                        goto resume_41831424;
                    }
                }
            // FUN_038050B8 returns a pointer in R0. Halfwords +0 and +2 are filled here, and
            // 41831420 then jumps to 41832136, which writes +8 and hands that same R0 to
            // FUN_0380506C.
            resume_41831408:;
                Cycles += 4;
                Cycles += 4;
                // Call protocol used throughout: R14 holds the return label and PushActiveCall
                // records it. If unwinding is in progress after the callee returns, execution
                // continues at the label only when TryResumeAt accepts it; otherwise the routine
                // returns at once with its stack frame still in place.
                ctx.R14 = 41831412;
                PushActiveCall(41831412);
                Funcs.FUN_038050B8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41831412)) return;
            resume_41831412:;
                Cycles += 36;
                Write16(ctx.R0, (ushort)ctx.R7);
                Write16(ctx.R0 + 2, (ushort)ctx.R11);
            // Shared tail for the outcomes reported from 41831412, 41831468 and 41831524. After
            // the event check it jumps to 41832136, which depends on R0 still holding the
            // FUN_038050B8 pointer, since nothing in between overwrites R0.
            resume_41831420:;
                Cycles += 4;
                NoteBlock(ctx, 41831420);
                if (Cycles >= NextEvent) {
                    HandleEvents(ctx, 41831420);
                }
                Cycles += 22;
                goto resume_41832136;
            // Start of the long path. FUN_037FE90C is called with R0 = word at R9+4, R1 = R8+16
            // and R2 = 192. The same three-register routine is used later with 64, 24 and 6 in R2.
            resume_41831424:;
                Cycles += 18;
                ctx.R0 = Word(ctx.R9 + 4);
                ctx.R1 = ctx.R8 + 16;
                ctx.R2 = 192;
                Cycles += 4;
                ctx.R14 = 41831440;
                PushActiveCall(41831440);
                Funcs.FUN_037FE90C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41831440)) return;
            resume_41831440:;
                Cycles += 14;
                // If halfword R8+76 is below 16 (C clear means a borrow), the routine skips to the
                // bit test at 41831484. At 16 or more, a set bit 0 in the byte at R8+91 also skips
                // there. Only when that bit is clear does it report 12, 11, 6 and leave.
                ctx.R0 = Halfword(ctx.R8 + 76);
                uint val_r0_9_ = ctx.R0;
                uint val_r13_11_ = 16;
                uint i15 = val_r0_9_ - val_r13_11_;
                ctx.C = val_r0_9_ >= val_r13_11_;
                ctx.V = ((int)((val_r0_9_ ^ val_r13_11_) & (val_r0_9_ ^ i15))) < 0;
                if (!ctx.C) {
                    Cycles += 22;
                    goto resume_41831484;
                }
                Cycles += 14;
                ctx.R0 = NTRModern.ARM7.Memory.Read8(ctx.R8 + 91);
                uint i14 = ctx.R0 & 1;
                ctx.N = ((int)i14) < 0;
                ctx.Z = i14 == 0;
                if (!ctx.Z) {
                    Cycles += 22;
                    goto resume_41831484;
                }
                Cycles += 4;
                Cycles += 4;
                ctx.R14 = 41831468;
                PushActiveCall(41831468);
                Funcs.FUN_038050B8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41831468)) return;
            resume_41831468:;
                Cycles += 44;
                Write16(ctx.R0, (ushort)ctx.R7);
                ctx.R1 = 11;
                Write16(ctx.R0 + 2, (ushort)ctx.R1);
                Cycles += 22;
                goto resume_41831420;
            resume_41831484:;
                // R1 = 1 << (halfword R8+70 & 255), tested against the halfword mask at R10+500
                // (R10+256+244). If the bit is absent, the routine reports 12, 6, 6 at 41831520.
                Cycles += 30;
                ctx.R1 = Halfword(ctx.R8 + 70);
                ctx.R0 = ctx.R10 + 256;
                ctx.R0 = Halfword(ctx.R0 + 244);
                ctx.R1 = LSL(ctx.R5, ctx.R1 & 255);
                uint i13 = ctx.R1 & ctx.R0;
                ctx.N = ((int)i13) < 0;
                ctx.Z = i13 == 0;
                if (ctx.Z) {
                    Cycles += 22;
                } else {
                    Cycles += 12;
                    // The bit must also survive an arithmetic right shift by one and land inside
                    // 8191, so only shift counts 1 to 13 continue. Count 3: R1=8, 8>>1=4, 4&8191=4
                    // gives a nonzero result and continues. Count 0: 1>>1=0, reported. Count 14:
                    // 16384>>1=8192, 8192&8191=0, reported.
                    ctx.R0 = 8192 - ctx.R5;
                    uint i12 = ctx.R0 & (uint)(((int)ctx.R1) >> 1);
                    ctx.N = ((int)i12) < 0;
                    ctx.Z = i12 == 0;
                    ctx.C = (ctx.R1 & 1) != 0;
                    if (!ctx.Z) {
                        Cycles += 22;
                        goto resume_41831536;
                    }
                }
            // Reached when the mask test fails. It reports 12, R6 (6) at +2 and 6 at +8, then
            // leaves through 41831420.
            resume_41831520:;
                Cycles += 4;
                Cycles += 4;
                ctx.R14 = 41831524;
                PushActiveCall(41831524);
                Funcs.FUN_038050B8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41831524)) return;
            resume_41831524:;
                Cycles += 40;
                Write16(ctx.R0, (ushort)ctx.R7);
                Write16(ctx.R0 + 2, (ushort)ctx.R6);
                Cycles += 22;
                goto resume_41831420;
            // Unlike the other reports, this block (12, 0, 6) is submitted to FUN_0380506C
            // directly and the routine then carries on with the long path instead of leaving.
            resume_41831536:;
                Cycles += 4;
                Cycles += 4;
                ctx.R14 = 41831540;
                PushActiveCall(41831540);
                Funcs.FUN_038050B8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41831540)) return;
            resume_41831540:;
                Cycles += 58;
                Write16(ctx.R0, (ushort)ctx.R7);
                Write16(ctx.R0 + 2, (ushort)ctx.R4);
                Write16(ctx.R0 + 8, (ushort)ctx.R6);
                Cycles += 4;
                ctx.R14 = 41831556;
                PushActiveCall(41831556);
                Funcs.FUN_0380506C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41831556)) return;
            resume_41831556:;
                // Rewrites halfword R10+492 with 1 or 2. When it currently equals 1, bit 0 of
                // halfword R8+62 chooses: set gives 1, clear gives 2.
                Cycles += 24;
                ctx.R1 = ctx.R10 + 256;
                ctx.R0 = Halfword(ctx.R1 + 236);
                uint val_r0_18_ = ctx.R0 - 1;
                ctx.Z = val_r0_18_ == 0;
                // R8+62 is loaded after Z was taken from the R10+492 test. A load leaves the flags
                // alone, so the branch below still reflects that test.
                ctx.R0 = Halfword(ctx.R8 + 62);
                if (!ctx.Z) {
                    Cycles += 22;
                } else {
                    Cycles += 20;
                    uint i11 = ctx.R0 & 1;
                    ctx.Z = i11 == 0;
                    if (!ctx.Z) {
                        Cycles += 14;
                        Write16(ctx.R1 + 236, (ushort)ctx.R5);
                    }
                    if (ctx.Z) ctx.R0 = 2;
                    if (ctx.Z) {
                        Cycles += 14;
                        Write16(ctx.R1 + 236, (ushort)ctx.R0);
                    }
                    Cycles += 22;
                    goto resume_41831612;
                }
            resume_41831596:;
                Cycles += 16;
                // Reached only when R10+492 was not 1. Bit 1 of R8+62 chooses here instead: set
                // writes 2, clear writes 1.
                uint i10 = ctx.R0 & 2;
                ctx.Z = i10 == 0;
                if (!ctx.Z) ctx.R0 = 2;
                if (!ctx.Z) {
                    Cycles += 14;
                    Write16(ctx.R1 + 236, (ushort)ctx.R0);
                }
                if (ctx.Z) {
                    Cycles += 14;
                    Write16(ctx.R1 + 236, (ushort)ctx.R5);
                }
            resume_41831612:;
                // Halfword R10+494 becomes 1 when bit 5 of halfword R8+60 is set, otherwise 0. R1
                // = SP+80 is not touched again before FUN_027E13B4 and serves as its second
                // argument.
                Cycles += 56;
                ctx.R0 = Halfword(ctx.R8 + 60);
                ctx.R1 = ctx.R13 + 80;
                uint i9 = ctx.R0 & 32;
                ctx.Z = i9 == 0;
                ctx.R0 = ctx.R10 + 256;
                if (!ctx.Z) {
                    Cycles += 14;
                    Write16(ctx.R0 + 238, (ushort)ctx.R5);
                }
                if (ctx.Z) {
                    Cycles += 14;
                    Write16(ctx.R0 + 238, (ushort)ctx.R4);
                }
                // R10+230 becomes 3 when halfword R8+76 is zero, otherwise 2. 41831924 reads this
                // back to decide whether the 24-byte area at SP+32 is built.
                ctx.R0 = Halfword(ctx.R8 + 76);
                uint val_r0_27_ = ctx.R0;
                uint val_r1_6_ = 0;
                uint i8 = val_r0_27_ - val_r1_6_;
                ctx.N = ((int)i8) < 0;
                ctx.Z = i8 == 0;
                ctx.C = val_r0_27_ >= val_r1_6_;
                ctx.V = ((int)((val_r0_27_ ^ val_r1_6_) & (val_r0_27_ ^ i8))) < 0;
                if (ctx.Z) {
                    Cycles += 14;
                    Write16(ctx.R10 + 230, (ushort)ctx.R11);
                }
                if (!ctx.Z) ctx.R0 = 2;
                if (!ctx.Z) {
                    Cycles += 14;
                    Write16(ctx.R10 + 230, (ushort)ctx.R0);
                }
                // FUN_027E13B4 is called with R0=12 and R1=SP+80. A zero result goes straight to
                // the epilogue without any report.
                ctx.R0 = 12;
                Cycles += 22;
                ctx.R14 = 41831664;
                PushActiveCall(41831664);
                Funcs.FUN_027E13B4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41831664)) return;
            resume_41831664:;
                Cycles += 8;
                uint val_r0_29_ = ctx.R0;
                uint val_r1_7_ = 0;
                uint i7 = val_r0_29_ - val_r1_7_;
                ctx.N = ((int)i7) < 0;
                ctx.Z = i7 == 0;
                ctx.C = val_r0_29_ >= val_r1_7_;
                ctx.V = ((int)((val_r0_29_ ^ val_r1_7_) & (val_r0_29_ ^ i7))) < 0;
                if (ctx.Z) {
                    Cycles += 22;
                    goto resume_41832620;
                }
                // FUN_027E3608 is called with SP+80 and 0 and returns a pointer to a result block.
                // From here on, a zero halfword at +4 means continue. Anything else ends in
                // FUN_027E50CC with R1 holding that halfword.
                Cycles += 12;
                ctx.R0 = ctx.R13 + 80;
                ctx.R1 = ctx.R4;
                Cycles += 22;
                ctx.R14 = 41831684;
                PushActiveCall(41831684);
                Funcs.FUN_027E3608(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41831684)) return;
            resume_41831684:;
                Cycles += 14;
                ctx.R1 = Halfword(ctx.R0 + 4);
                uint val_r1_8_ = ctx.R1;
                uint val_r2_8_ = 0;
                uint i6 = val_r1_8_ - val_r2_8_;
                ctx.N = ((int)i6) < 0;
                ctx.Z = i6 == 0;
                ctx.C = val_r1_8_ >= val_r2_8_;
                ctx.V = ((int)((val_r1_8_ ^ val_r2_8_) & (val_r1_8_ ^ i6))) < 0;
                if (ctx.Z) {
                    Cycles += 22;
                    goto resume_41831712;
                }
                Cycles += 6;
                ctx.R0 = Word(41832636);
            // Entered from the FUN_027E3608 failure with R0 = word at 41832636, or from 41831884
            // with R0 = 1. R2 becomes 0 before the error call.
            resume_41831700:;
                Cycles += 4;
                NoteBlock(ctx, 41831700);
                if (Cycles >= NextEvent) {
                    HandleEvents(ctx, 41831700);
                }
                ctx.R2 = ctx.R4;
            // Error exit shared by every failed status check. R0 carries the code: word at
            // 41832636 (FUN_027E3608), word at 41832644 (FUN_027E33D0), word at 41832648
            // (FUN_027E37B4), 1 (FUN_027E2CFC), 3 (FUN_027E2E08), 4 (FUN_027E2E80) or 6
            // (FUN_027E2F74). R2 is 0 or the +6 halfword. After FUN_027E50CC the routine leaves
            // through the epilogue.
            resume_41831704:;
                Cycles += 4;
                NoteBlock(ctx, 41831704);
                if (Cycles >= NextEvent) {
                    HandleEvents(ctx, 41831704);
                }
                Cycles += 22;
                ctx.R14 = 41831708;
                PushActiveCall(41831708);
                Funcs.FUN_027E50CC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41831708)) return;
            resume_41831708:;
                Cycles += 4;
                Cycles += 22;
                goto resume_41832620;
            resume_41831712:;
                // With halfword R8+76 at 16 or more, FUN_027E33D0 is skipped and the path goes
                // straight to FUN_027E37B4 at 41831804.
                Cycles += 14;
                ctx.R0 = Halfword(ctx.R8 + 76);
                uint val_r0_35_ = ctx.R0;
                uint val_r13_12_ = 16;
                uint i5 = val_r0_35_ - val_r13_12_;
                ctx.N = ((int)i5) < 0;
                ctx.Z = i5 == 0;
                ctx.C = val_r0_35_ >= val_r13_12_;
                ctx.V = ((int)((val_r0_35_ ^ val_r13_12_) & (val_r0_35_ ^ i5))) < 0;
                if (ctx.C) {
                    Cycles += 22;
                    goto resume_41831804;
                }
                Cycles += 18;
                // If halfword R8+66 is zero, the argument is 1. Otherwise FUN_037FB5AC is called
                // with the word at 41832640 and R8+66 in R1, and 1 is added to its result.
                ctx.R1 = Halfword(ctx.R8 + 66);
                uint val_r1_10_ = ctx.R1;
                uint val_r2_10_ = 0;
                uint i4 = val_r1_10_ - val_r2_10_;
                ctx.N = ((int)i4) < 0;
                ctx.Z = i4 == 0;
                ctx.C = val_r1_10_ >= val_r2_10_;
                ctx.V = ((int)((val_r1_10_ ^ val_r2_10_) & (val_r1_10_ ^ i4))) < 0;
                if (ctx.Z) ctx.R0 = 1;
                if (ctx.Z) {
                    Cycles += 22;
                    goto resume_41831752;
                }
                Cycles += 10;
                ctx.R0 = Word(41832640);
                Cycles += 4;
                ctx.R14 = 41831748;
                PushActiveCall(41831748);
                Funcs.FUN_037FB5AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41831748)) return;
            resume_41831748:;
                Cycles += 4;
                ctx.R0 = ctx.R0 + 1;
            resume_41831752:;
                // The value is truncated to 16 bits and then clamped to 255. C set with Z clear
                // means unsigned greater than 255. Examples: 300 becomes 255; 65535+1 = 65536
                // truncates to 0, which is left unclamped.
                Cycles += 32;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                uint val_r0_38_ = ctx.R0;
                uint val_r13_16_ = 255;
                uint i3 = val_r0_38_ - val_r13_16_;
                ctx.N = ((int)i3) < 0;
                ctx.Z = i3 == 0;
                ctx.C = val_r0_38_ >= val_r13_16_;
                ctx.V = ((int)((val_r0_38_ ^ val_r13_16_) & (val_r0_38_ ^ i3))) < 0;
                // The clamped value goes to FUN_027E33D0 in R1 with R0 = SP+80. A nonzero +4 in
                // its result takes the error exit with the word at 41832644 and R2 = 0.
                if (ctx.C && !ctx.Z) ctx.R0 = 255;
                ctx.R1 = ctx.R0 << 16;
                ctx.R0 = ctx.R13 + 80;
                ctx.R1 = ctx.R1 >> 16;
                Cycles += 22;
                ctx.R14 = 41831784;
                PushActiveCall(41831784);
                Funcs.FUN_027E33D0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41831784)) return;
            resume_41831784:;
                Cycles += 14;
                ctx.R1 = Halfword(ctx.R0 + 4);
                uint val_r1_12_ = ctx.R1;
                uint val_r2_12_ = 0;
                uint i2 = val_r1_12_ - val_r2_12_;
                ctx.N = ((int)i2) < 0;
                ctx.Z = i2 == 0;
                ctx.C = val_r1_12_ >= val_r2_12_;
                ctx.V = ((int)((val_r1_12_ ^ val_r2_12_) & (val_r1_12_ ^ i2))) < 0;
                if (ctx.Z) {
                    Cycles += 22;
                } else {
                    Cycles += 10;
                    ctx.R0 = Word(41832644);
                    Cycles += 22;
                    goto resume_41831828;
                }
            resume_41831804:;
                // FUN_027E37B4 is called with SP+80. A nonzero +4 takes the error exit with the
                // word at 41832648 and R2 = 0 (set at 41831828).
                Cycles += 8;
                ctx.R0 = ctx.R13 + 80;
                Cycles += 22;
                ctx.R14 = 41831812;
                PushActiveCall(41831812);
                Funcs.FUN_027E37B4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41831812)) return;
            resume_41831812:;
                Cycles += 14;
                ctx.R1 = Halfword(ctx.R0 + 4);
                uint val_r1_14_ = ctx.R1;
                uint val_r2_14_ = 0;
                uint i1 = val_r1_14_ - val_r2_14_;
                ctx.N = ((int)i1) < 0;
                ctx.Z = i1 == 0;
                ctx.C = val_r1_14_ >= val_r2_14_;
                ctx.V = ((int)((val_r1_14_ ^ val_r2_14_) & (val_r1_14_ ^ i1))) < 0;
                if (ctx.Z) {
                    Cycles += 22;
                    goto resume_41831836;
                }
                Cycles += 6;
                ctx.R0 = Word(41832648);
            resume_41831828:;
                Cycles += 8;
                ctx.R2 = 0;
                Cycles += 22;
                goto resume_41831704;
            resume_41831836:;
                // Sets the state halfword at R10 to 3, using R11's last value as 3. R11 is then
                // reused as a flag: 1 if the word at R9+32 is nonzero, else 0.
                Cycles += 64;
                Write16(ctx.R10, (ushort)ctx.R11);
                ctx.R0 = Word(ctx.R9 + 32);
                ctx.R2 = ctx.R4;
                uint val_r0_49_ = ctx.R0;
                uint val_r2_15_ = 0;
                uint i0 = val_r0_49_ - val_r2_15_;
                ctx.N = ((int)i0) < 0;
                ctx.Z = i0 == 0;
                ctx.C = val_r0_49_ >= val_r2_15_;
                ctx.V = ((int)((val_r0_49_ ^ val_r2_15_) & (val_r0_49_ ^ i0))) < 0;
                // The flag is truncated to 16 bits and passed as R1 to FUN_027E2CFC, with R0 =
                // SP+80, R2 = 0 and R3 = 1.
                if (!ctx.Z) ctx.R0 = 1;
                if (ctx.Z) ctx.R0 = 0;
                ctx.R0 = ctx.R0 << 16;
                ctx.R11 = ctx.R0 >> 16;
                ctx.R0 = ctx.R13 + 80;
                ctx.R1 = ctx.R11;
                ctx.R3 = ctx.R5;
                Cycles += 22;
                ctx.R14 = 41831884;
                PushActiveCall(41831884);
                Funcs.FUN_027E2CFC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41831884)) return;
            resume_41831884:;
                Cycles += 14;
                ctx.R1 = Halfword(ctx.R0 + 4);
                uint val_r1_16_ = ctx.R1;
                uint val_r2_16_ = 0;
                uint i19 = val_r1_16_ - val_r2_16_;
                ctx.N = ((int)i19) < 0;
                ctx.Z = i19 == 0;
                ctx.C = val_r1_16_ >= val_r2_16_;
                ctx.V = ((int)((val_r1_16_ ^ val_r2_16_) & (val_r1_16_ ^ i19))) < 0;
                if (ctx.Z) {
                    Cycles += 22;
                } else {
                    // A nonzero status from FUN_027E2CFC uses code 1 and enters at 41831700 so
                    // that R2 is cleared.
                    Cycles += 8;
                    ctx.R0 = ctx.R5;
                    Cycles += 22;
                    goto resume_41831700;
                }
            resume_41831904:;
                // The same 0/1 flag is stored at R10+198. FUN_037FE90C is then called with R0 =
                // R8+16, R1 = SP+12 and R2 = 64; SP+12 is the third argument of FUN_027E2E08
                // below.
                Cycles += 34;
                Write16(ctx.R10 + 198, (ushort)ctx.R11);
                ctx.R1 = ctx.R13 + 12;
                ctx.R0 = ctx.R8 + 16;
                ctx.R2 = 64;
                Cycles += 4;
                ctx.R14 = 41831924;
                PushActiveCall(41831924);
                Funcs.FUN_037FE90C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41831924)) return;
            resume_41831924:;
                Cycles += 14;
                // R10+230 equals 2 only when halfword R8+76 was nonzero at 41831612.
                ctx.R0 = Halfword(ctx.R10 + 230);
                uint val_r0_61_ = ctx.R0;
                uint val_r1_17_ = 2;
                uint i20 = val_r0_61_ - val_r1_17_;
                ctx.N = ((int)i20) < 0;
                ctx.Z = i20 == 0;
                ctx.C = val_r0_61_ >= val_r1_17_;
                ctx.V = ((int)((val_r0_61_ ^ val_r1_17_) & (val_r0_61_ ^ i20))) < 0;
                if (!ctx.Z) {
                    Cycles += 22;
                } else {
                    // Fills halfwords SP+22..SP+30 with 32, the low and high halves of the word at
                    // R8+84, halfword R8+88 and 0. It then calls FUN_037FE90C with R0 = R9+8, R1 =
                    // SP+32 and R2 = 24.
                    Cycles += 132;
                    ctx.R0 = 32;
                    Write16(ctx.R13 + 22, (ushort)ctx.R0);
                    ctx.R0 = Word(ctx.R8 + 84);
                    ctx.R1 = ctx.R13 + 32;
                    Write16(ctx.R13 + 24, (ushort)ctx.R0);
                    ctx.R2 = Word(ctx.R8 + 84);
                    ctx.R0 = ctx.R9 + 8;
                    ctx.R2 = ctx.R2 >> 16;
                    Write16(ctx.R13 + 26, (ushort)ctx.R2);
                    ctx.R3 = Halfword(ctx.R8 + 88);
                    ctx.R2 = 24;
                    Write16(ctx.R13 + 28, (ushort)ctx.R3);
                    Write16(ctx.R13 + 30, (ushort)ctx.R4);
                    Cycles += 4;
                    ctx.R14 = 41831992;
                    PushActiveCall(41831992);
                    Funcs.FUN_037FE90C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(41831992)) return;
                }
            resume_41831992:;
                // FUN_027E2E08 is called with SP+80, 2000 and SP+12. The value 2000 is passed
                // again as R3 to FUN_027E2E80 and FUN_027E2F74.
                Cycles += 16;
                ctx.R2 = ctx.R13 + 12;
                ctx.R0 = ctx.R13 + 80;
                ctx.R1 = 2000;
                Cycles += 22;
                ctx.R14 = 41832008;
                PushActiveCall(41832008);
                Funcs.FUN_027E2E08(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832008)) return;
            resume_41832008:;
                // Conditional pair: +6 is loaded and compared only when +4 was zero, so Z stays
                // set only if both are zero. Any nonzero pair takes code 3 with R1 = +4 and R2 =
                // +6.
                Cycles += 22;
                ctx.R1 = Halfword(ctx.R0 + 4);
                uint val_r1_19_ = ctx.R1;
                uint val_r2_18_ = 0;
                uint i21 = val_r1_19_ - val_r2_18_;
                ctx.N = ((int)i21) < 0;
                ctx.Z = i21 == 0;
                ctx.C = val_r1_19_ >= val_r2_18_;
                ctx.V = ((int)((val_r1_19_ ^ val_r2_18_) & (val_r1_19_ ^ i21))) < 0;
                if (ctx.Z) {
                    Cycles += 2;
                    ctx.R2 = Halfword(ctx.R0 + 6);
                }
                if (ctx.Z) {
                    uint val_r2_19_ = ctx.R2;
                    uint val_r3_19_ = 0;
                    uint i22 = val_r2_19_ - val_r3_19_;
                    ctx.N = ((int)i22) < 0;
                    ctx.Z = i22 == 0;
                    ctx.C = val_r2_19_ >= val_r3_19_;
                    ctx.V = ((int)((val_r2_19_ ^ val_r3_19_) & (val_r2_19_ ^ i22))) < 0;
                }
                if (ctx.Z) {
                    Cycles += 22;
                } else {
                    Cycles += 14;
                    ctx.R2 = Halfword(ctx.R0 + 6);
                    ctx.R0 = 3;
                    Cycles += 22;
                    goto resume_41831704;
                }
            resume_41832040:;
                // FUN_037FE90C is called twice with count 6. The first call takes R0 = result
                // block +8 and R1 = R10+394. The second takes R0 = R10+394 and R1 = SP+6.
                Cycles += 20;
                ctx.R1 = ctx.R10 + 138;
                ctx.R2 = ctx.R6;
                ctx.R0 = ctx.R0 + 8;
                ctx.R1 = ctx.R1 + 256;
                Cycles += 4;
                ctx.R14 = 41832060;
                PushActiveCall(41832060);
                Funcs.FUN_037FE90C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832060)) return;
            resume_41832060:;
                Cycles += 24;
                // R11 now points at SP+6 and becomes R1 for FUN_027E2E80, with R2 = halfword R9+38
                // and R3 = 2000.
                ctx.R11 = ctx.R13 + 6;
                ctx.R0 = ctx.R10 + 138;
                ctx.R0 = ctx.R0 + 256;
                ctx.R1 = ctx.R11;
                ctx.R2 = ctx.R6;
                Cycles += 4;
                ctx.R14 = 41832084;
                PushActiveCall(41832084);
                Funcs.FUN_037FE90C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832084)) return;
            resume_41832084:;
                Cycles += 22;
                ctx.R2 = Halfword(ctx.R9 + 38);
                ctx.R1 = ctx.R11;
                ctx.R3 = 2000;
                ctx.R0 = ctx.R13 + 80;
                Cycles += 22;
                ctx.R14 = 41832104;
                PushActiveCall(41832104);
                Funcs.FUN_027E2E80(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832104)) return;
            resume_41832104:;
                // A +4 of 12 together with a +6 of 19 reports 12, 12, 6 at 41832124. Any other
                // pair moves to 41832148, which reuses the R1 loaded here.
                Cycles += 22;
                ctx.R1 = Halfword(ctx.R0 + 4);
                uint val_r1_21_ = ctx.R1;
                uint val_r2_20_ = 12;
                uint i23 = val_r1_21_ - val_r2_20_;
                ctx.N = ((int)i23) < 0;
                ctx.Z = i23 == 0;
                ctx.C = val_r1_21_ >= val_r2_20_;
                ctx.V = ((int)((val_r1_21_ ^ val_r2_20_) & (val_r1_21_ ^ i23))) < 0;
                if (ctx.Z) {
                    Cycles += 2;
                    ctx.R2 = Halfword(ctx.R0 + 6);
                }
                if (ctx.Z) {
                    uint val_r2_21_ = ctx.R2;
                    uint val_r3_21_ = 19;
                    uint i24 = val_r2_21_ - val_r3_21_;
                    ctx.N = ((int)i24) < 0;
                    ctx.Z = i24 == 0;
                    ctx.C = val_r2_21_ >= val_r3_21_;
                    ctx.V = ((int)((val_r2_21_ ^ val_r3_21_) & (val_r2_21_ ^ i24))) < 0;
                }
                if (!ctx.Z) {
                    Cycles += 22;
                    goto resume_41832148;
                }
            resume_41832124:;
                // Outcome 12, 12, then joins 41832136 to write 6 at +8 and submit. This block is
                // also reached after the same 12/19 pair from FUN_027E2F74.
                Cycles += 4;
                NoteBlock(ctx, 41832124);
                if (Cycles >= NextEvent) {
                    HandleEvents(ctx, 41832124);
                }
                Cycles += 4;
                ctx.R14 = 41832128;
                PushActiveCall(41832128);
                Funcs.FUN_038050B8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832128)) return;
            resume_41832128:;
                Cycles += 36;
                Write16(ctx.R0, (ushort)ctx.R7);
                Write16(ctx.R0 + 2, (ushort)ctx.R7);
            // Shared end of the 12, x reports. R0 is still the FUN_038050B8 pointer, and R6 is
            // still 6 on every route into this label.
            resume_41832136:;
                Cycles += 22;
                Write16(ctx.R0 + 8, (ushort)ctx.R6);
                Cycles += 4;
                ctx.R14 = 41832144;
                PushActiveCall(41832144);
                Funcs.FUN_0380506C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832144)) return;
            resume_41832144:;
                Cycles += 4;
                Cycles += 22;
                goto resume_41832620;
            resume_41832148:;
                // If both +4 and +6 are zero, the path continues at 41832176. Otherwise it takes
                // code 4 with R2 = +6.
                Cycles += 16;
                uint val_r1_23_ = ctx.R1;
                uint val_r2_22_ = 0;
                uint i25 = val_r1_23_ - val_r2_22_;
                ctx.N = ((int)i25) < 0;
                ctx.Z = i25 == 0;
                ctx.C = val_r1_23_ >= val_r2_22_;
                ctx.V = ((int)((val_r1_23_ ^ val_r2_22_) & (val_r1_23_ ^ i25))) < 0;
                if (ctx.Z) {
                    Cycles += 2;
                    ctx.R2 = Halfword(ctx.R0 + 6);
                }
                if (ctx.Z) {
                    uint val_r2_23_ = ctx.R2;
                    uint val_r3_23_ = 0;
                    uint i26 = val_r2_23_ - val_r3_23_;
                    ctx.N = ((int)i26) < 0;
                    ctx.Z = i26 == 0;
                    ctx.C = val_r2_23_ >= val_r3_23_;
                    ctx.V = ((int)((val_r2_23_ ^ val_r3_23_) & (val_r2_23_ ^ i26))) < 0;
                }
                if (ctx.Z) {
                    Cycles += 22;
                } else {
                    Cycles += 14;
                    ctx.R2 = Halfword(ctx.R0 + 6);
                    ctx.R0 = 4;
                    Cycles += 22;
                    goto resume_41831704;
                }
            resume_41832176:;
                // R9 is overwritten with SP here, so the caller's R0 is gone from this point on.
                // FUN_037FE90C is called with R10+394, SP and 6, and then FUN_027E2F74 is called
                // with SP+80, SP, 1 and 2000.
                Cycles += 24;
                ctx.R9 = ctx.R13;
                ctx.R0 = ctx.R10 + 138;
                ctx.R1 = ctx.R9;
                ctx.R2 = ctx.R6;
                ctx.R0 = ctx.R0 + 256;
                Cycles += 4;
                ctx.R14 = 41832200;
                PushActiveCall(41832200);
                Funcs.FUN_037FE90C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832200)) return;
            resume_41832200:;
                Cycles += 20;
                ctx.R0 = ctx.R13 + 80;
                ctx.R1 = ctx.R9;
                ctx.R2 = 1;
                ctx.R3 = 2000;
                Cycles += 22;
                ctx.R14 = 41832220;
                PushActiveCall(41832220);
                Funcs.FUN_027E2F74(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832220)) return;
            resume_41832220:;
                // R9 now holds the block returned by FUN_027E2F74. The R0 returned by FUN_037FE584
                // is kept in R11 and is later passed back as R0 to FUN_037FE598 on every path that
                // reaches the epilogue: at 41832228, 41832260 or 41832612.
                Cycles += 8;
                ctx.R9 = ctx.R0;
                Cycles += 4;
                ctx.R14 = 41832228;
                PushActiveCall(41832228);
                Funcs.FUN_037FE584(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832228)) return;
            resume_41832228:;
                // A +4 of 12 with a +6 of 19 passes R0, still the FUN_037FE584 value, to
                // FUN_037FE598 and then reports 12, 12, 6.
                Cycles += 26;
                ctx.R2 = Halfword(ctx.R9 + 4);
                ctx.R11 = ctx.R0;
                uint val_r2_25_ = ctx.R2;
                uint val_r3_25_ = 12;
                uint i27 = val_r2_25_ - val_r3_25_;
                ctx.N = ((int)i27) < 0;
                ctx.Z = i27 == 0;
                ctx.C = val_r2_25_ >= val_r3_25_;
                ctx.V = ((int)((val_r2_25_ ^ val_r3_25_) & (val_r2_25_ ^ i27))) < 0;
                if (ctx.Z) {
                    Cycles += 2;
                    ctx.R1 = Halfword(ctx.R9 + 6);
                }
                if (ctx.Z) {
                    uint val_r1_25_ = ctx.R1;
                    uint val_r3_26_ = 19;
                    uint i28 = val_r1_25_ - val_r3_26_;
                    ctx.N = ((int)i28) < 0;
                    ctx.Z = i28 == 0;
                    ctx.C = val_r1_25_ >= val_r3_26_;
                    ctx.V = ((int)((val_r1_25_ ^ val_r3_26_) & (val_r1_25_ ^ i28))) < 0;
                }
                if (!ctx.Z) {
                    Cycles += 22;
                    goto resume_41832260;
                }
                Cycles += 4;
                Cycles += 4;
                ctx.R14 = 41832256;
                PushActiveCall(41832256);
                Funcs.FUN_037FE598(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832256)) return;
            resume_41832256:;
                Cycles += 4;
                Cycles += 22;
                goto resume_41832124;
            resume_41832260:;
                // If both halfwords are zero, the success path continues. Otherwise FUN_037FE598
                // is called with R11, and after that call R1 and R2 are re-read from the block at
                // R9 for code 6.
                Cycles += 16;
                uint val_r2_27_ = ctx.R2;
                uint val_r3_27_ = 0;
                uint i29 = val_r2_27_ - val_r3_27_;
                ctx.N = ((int)i29) < 0;
                ctx.Z = i29 == 0;
                ctx.C = val_r2_27_ >= val_r3_27_;
                ctx.V = ((int)((val_r2_27_ ^ val_r3_27_) & (val_r2_27_ ^ i29))) < 0;
                if (ctx.Z) {
                    Cycles += 2;
                    ctx.R0 = Halfword(ctx.R9 + 6);
                }
                if (ctx.Z) {
                    uint val_r0_71_ = ctx.R0;
                    uint val_r1_27_ = 0;
                    uint i30 = val_r0_71_ - val_r1_27_;
                    ctx.N = ((int)i30) < 0;
                    ctx.Z = i30 == 0;
                    ctx.C = val_r0_71_ >= val_r1_27_;
                    ctx.V = ((int)((val_r0_71_ ^ val_r1_27_) & (val_r0_71_ ^ i30))) < 0;
                }
                if (ctx.Z) {
                    Cycles += 22;
                    goto resume_41832300;
                }
                Cycles += 8;
                ctx.R0 = ctx.R11;
                Cycles += 4;
                ctx.R14 = 41832284;
                PushActiveCall(41832284);
                Funcs.FUN_037FE598(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832284)) return;
            resume_41832284:;
                Cycles += 20;
                ctx.R1 = Halfword(ctx.R9 + 4);
                ctx.R2 = Halfword(ctx.R9 + 6);
                ctx.R0 = 6;
                Cycles += 22;
                goto resume_41831704;
            resume_41832300:;
                // Success: halfword R9+8 of the FUN_027E2F74 block is stored at R10+392 and later
                // becomes +10 of the final report. Halfword R8+88 goes to R10+186. FUN_037FE7CC is
                // then called with 1, R10+504 and 16.
                Cycles += 68;
                ctx.R1 = Halfword(ctx.R9 + 8);
                ctx.R0 = ctx.R10 + 256;
                Write16(ctx.R0 + 136, (ushort)ctx.R1);
                ctx.R0 = Halfword(ctx.R8 + 88);
                ctx.R1 = ctx.R10 + 504;
                Write16(ctx.R10 + 186, (ushort)ctx.R0);
                ctx.R0 = 1;
                ctx.R2 = 16;
                Cycles += 4;
                ctx.R14 = 41832336;
                PushActiveCall(41832336);
                Funcs.FUN_037FE7CC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832336)) return;
            resume_41832336:;
                // Takes the low byte of halfword R8+18, shifts it right by 2, adds 25 when bit 1
                // is clear, and masks to 8 bits. Examples: 6 gives 1; 4 gives 1+25 = 26; 255 gives
                // 63. R6 stops being 6 here.
                Cycles += 34;
                ctx.R0 = Halfword(ctx.R8 + 18);
                ctx.R0 = ctx.R0 & 255;
                uint i31 = ctx.R0 & 2;
                ctx.N = ((int)i31) < 0;
                ctx.Z = i31 == 0;
                ctx.R0 = (uint)(((int)ctx.R0) >> 2);
                if (ctx.Z) ctx.R0 = ctx.R0 + 25;
                ctx.R6 = ctx.R0 & 255;
                ctx.R0 = ctx.R6;
                Cycles += 22;
                ctx.R14 = 41832368;
                PushActiveCall(41832368);
                Funcs.FUN_027E15B0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832368)) return;
            resume_41832368:;
                Cycles += 26;
                // FUN_027E15B0's result, computed from that byte, is stored at R10+188. The same
                // byte is then passed to FUN_027E153C.
                Write16(ctx.R10 + 188, (ushort)ctx.R0);
                ctx.R0 = ctx.R6;
                Cycles += 22;
                ctx.R14 = 41832380;
                PushActiveCall(41832380);
                Funcs.FUN_027E153C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832380)) return;
            resume_41832380:;
                // A second FUN_037FE584 call. Its R0 is moved into R6 at 943 and passed to
                // FUN_037FE598 at 41832520.
                Cycles += 4;
                Cycles += 4;
                ctx.R14 = 41832384;
                PushActiveCall(41832384);
                Funcs.FUN_037FE584(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832384)) return;
            resume_41832384:;
                // Sets halfwords R10+386 and R10+134 to 1. The second compare runs only when the
                // word at R10+1980 is zero, so the skip to 41832440 needs both it and the word at
                // R10+1976 to be zero.
                Cycles += 68;
                ctx.R1 = ctx.R10 + 256;
                Write16(ctx.R1 + 130, (ushort)ctx.R5);
                Write16(ctx.R10 + 134, (ushort)ctx.R5);
                ctx.R1 = Word(ctx.R10 + 1980);
                ctx.R2 = Word(ctx.R10 + 1976);
                uint val_r1_30_ = ctx.R1;
                uint val_r2_31_ = ctx.R4;
                uint i32 = val_r1_30_ - val_r2_31_;
                ctx.N = ((int)i32) < 0;
                ctx.Z = i32 == 0;
                ctx.C = val_r1_30_ >= val_r2_31_;
                ctx.V = ((int)((val_r1_30_ ^ val_r2_31_) & (val_r1_30_ ^ i32))) < 0;
                ctx.R6 = ctx.R0;
                if (ctx.Z) {
                    uint val_r2_32_ = ctx.R2;
                    uint val_r3_29_ = ctx.R4;
                    uint i33 = val_r2_32_ - val_r3_29_;
                    ctx.N = ((int)i33) < 0;
                    ctx.Z = i33 == 0;
                    ctx.C = val_r2_32_ >= val_r3_29_;
                    ctx.V = ((int)((val_r2_32_ ^ val_r3_29_) & (val_r2_32_ ^ i33))) < 0;
                }
                if (ctx.Z) {
                    Cycles += 22;
                    goto resume_41832440;
                }
                Cycles += 4;
                Cycles += 4;
                ctx.R14 = 41832424;
                PushActiveCall(41832424);
                Funcs.FUN_037FDADC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832424)) return;
            resume_41832424:;
                // Stores FUN_037FDADC's R0 with bit 0 set at R10+1848 and its R1 at R10+1852; OR
                // with R4 (0) leaves R1 unchanged.
                Cycles += 44;
                ctx.R0 = ctx.R0 | ctx.R5;
                Write32(ctx.R10 + 1848, ctx.R0);
                ctx.R0 = ctx.R1 | ctx.R4;
                Write32(ctx.R10 + 1852, ctx.R0);
            resume_41832440:;
                // Sets the state halfword at R10 to 8. If bit 2 of the byte at R8+91 is set, 42 is
                // added to halfword R8+92 before FUN_027E1764, with the sum truncated to 16 bits.
                // Examples: 100 becomes 142; 65530+42 = 65572 becomes 36.
                Cycles += 62;
                ctx.R0 = 8;
                Write16(ctx.R10, (ushort)ctx.R0);
                ctx.R0 = NTRModern.ARM7.Memory.Read8(ctx.R8 + 91);
                uint i34 = ctx.R0 & 4;
                ctx.N = ((int)i34) < 0;
                ctx.Z = i34 == 0;
                if (!ctx.Z) ctx.R1 = 42;
                ctx.R0 = Halfword(ctx.R8 + 92);
                if (ctx.Z) ctx.R1 = 0;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                Cycles += 22;
                ctx.R14 = 41832484;
                PushActiveCall(41832484);
                Funcs.FUN_027E1764(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832484)) return;
            resume_41832484:;
                Cycles += 40;
                // The same bit 2 adds 6 to halfword R8+94, truncated to 16 bits, for FUN_027E17AC.
                ctx.R0 = NTRModern.ARM7.Memory.Read8(ctx.R8 + 91);
                uint i35 = ctx.R0 & 4;
                ctx.N = ((int)i35) < 0;
                ctx.Z = i35 == 0;
                if (!ctx.Z) ctx.R1 = 6;
                ctx.R0 = Halfword(ctx.R8 + 94);
                if (ctx.Z) ctx.R1 = 0;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                Cycles += 22;
                ctx.R14 = 41832520;
                PushActiveCall(41832520);
                Funcs.FUN_027E17AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832520)) return;
            resume_41832520:;
                // Releases the second FUN_037FE584 value through FUN_037FE598, sets R10+194 to 1,
                // and requests the final report block.
                Cycles += 8;
                ctx.R0 = ctx.R6;
                Cycles += 4;
                ctx.R14 = 41832528;
                PushActiveCall(41832528);
                Funcs.FUN_037FE598(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832528)) return;
            resume_41832528:;
                Cycles += 22;
                Write16(ctx.R10 + 194, (ushort)ctx.R5);
                Cycles += 4;
                ctx.R14 = 41832536;
                PushActiveCall(41832536);
                Funcs.FUN_038050B8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832536)) return;
            resume_41832536:;
                // R5 now holds the block pointer rather than 1. It is filled with +0 = 12, +2 = 0,
                // +8 = 7 and +10 = halfword R10+392, and FUN_037FE90C is then called with R10+394,
                // R5+16 and 6.
                Cycles += 110;
                ctx.R5 = ctx.R0;
                Write16(ctx.R5, (ushort)ctx.R7);
                Write16(ctx.R5 + 2, (ushort)ctx.R4);
                ctx.R0 = 7;
                Write16(ctx.R5 + 8, (ushort)ctx.R0);
                ctx.R0 = ctx.R10 + 256;
                ctx.R2 = Halfword(ctx.R0 + 136);
                ctx.R1 = ctx.R10 + 138;
                Write16(ctx.R5 + 10, (ushort)ctx.R2);
                ctx.R0 = ctx.R1 + 256;
                ctx.R1 = ctx.R5 + 16;
                ctx.R2 = 6;
                Cycles += 4;
                ctx.R14 = 41832588;
                PushActiveCall(41832588);
                Funcs.FUN_037FE90C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832588)) return;
            resume_41832588:;
                Cycles += 56;
                // Halfwords R10+48 and R10+50 go to +22 and +24 of the final block. R5 is then
                // passed to FUN_0380506C.
                ctx.R1 = Halfword(ctx.R10 + 48);
                ctx.R0 = ctx.R5;
                Write16(ctx.R5 + 22, (ushort)ctx.R1);
                ctx.R1 = Halfword(ctx.R10 + 50);
                Write16(ctx.R5 + 24, (ushort)ctx.R1);
                Cycles += 4;
                ctx.R14 = 41832612;
                PushActiveCall(41832612);
                Funcs.FUN_0380506C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832612)) return;
            resume_41832612:;
                // R11 still holds the first FUN_037FE584 value, set at 41832228. It is passed back
                // to FUN_037FE598 before leaving.
                Cycles += 8;
                ctx.R0 = ctx.R11;
                Cycles += 4;
                ctx.R14 = 41832620;
                PushActiveCall(41832620);
                Funcs.FUN_037FE598(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41832620)) return;
            // Epilogue shared by every exit. It frees the 592 bytes, pops R3–R11 and R14, and adds
            // 40, which restores the SP seen on entry.
            resume_41832620:;
                do {
                    Cycles += 14;
                    ctx.R13 = ctx.R13 + 592;
                    uint var_r13_17_ = ctx.R13;
                    uint var_r13_18_ = var_r13_17_;
                    ctx.R3 = Read32(var_r13_18_);
                    ctx.R4 = Read32(var_r13_18_ + 4);
                    ctx.R5 = Read32(var_r13_18_ + 8);
                    ctx.R6 = Read32(var_r13_18_ + 12);
                    ctx.R7 = Read32(var_r13_18_ + 16);
                    ctx.R8 = Read32(var_r13_18_ + 20);
                    ctx.R9 = Read32(var_r13_18_ + 24);
                    ctx.R10 = Read32(var_r13_18_ + 28);
                    ctx.R11 = Read32(var_r13_18_ + 32);
                    ctx.R14 = Read32(var_r13_18_ + 36);
                    Cycles -= CPUTiming.SequentialSaving(var_r13_18_, 10);
                    ctx.R13 = var_r13_17_ + 40;
                    uint var_lr_231_ = ctx.R14;
                    Cycles += CPUTiming.JumpCycles(var_lr_231_, (var_lr_231_ & 1) != 0);
                    // A popped R14 that equals the entry lr (bit 0 ignored) is a normal return.
                    // Bit 5 of CPSR, the ARM Thumb bit, is then cleared and set again from bit 0
                    // of R14.
                    if ((var_lr_231_ & 0xfffffffe) == lr) {
                        ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 1) << 5), 0xff);
                        return;
                    }
                    // Any other popped address is dispatched as a jump target. Nested range checks
                    // narrow it to a small switch, and a match jumps to that resume label inside
                    // the body.
                    uint t0 = var_lr_231_ & 0xfffffffe;
                    if (t0 <= 41831804) {
                        if (t0 <= 41831536) {
                            if (t0 <= 41831424) {
                                switch (t0) {
                                    case 41831408:
                                        goto resume_41831408;
                                    case 41831420:
                                        goto resume_41831420;
                                    case 41831424:
                                        goto resume_41831424;
                                }
                            } else {
                                switch (t0) {
                                    case 41831484:
                                        goto resume_41831484;
                                    case 41831520:
                                        goto resume_41831520;
                                    case 41831536:
                                        goto resume_41831536;
                                }
                            }
                        } else {
                            if (t0 <= 41831700) {
                                switch (t0) {
                                    case 41831596:
                                        goto resume_41831596;
                                    case 41831612:
                                        goto resume_41831612;
                                    case 41831700:
                                        goto resume_41831700;
                                }
                            } else {
                                if (t0 <= 41831712) {
                                    switch (t0) {
                                        case 41831704:
                                            goto resume_41831704;
                                        case 41831712:
                                            goto resume_41831712;
                                    }
                                } else {
                                    switch (t0) {
                                        case 41831752:
                                            goto resume_41831752;
                                        case 41831804:
                                            goto resume_41831804;
                                    }
                                }
                            }
                        }
                    } else {
                        if (t0 <= 41832124) {
                            if (t0 <= 41831904) {
                                switch (t0) {
                                    case 41831828:
                                        goto resume_41831828;
                                    case 41831836:
                                        goto resume_41831836;
                                    case 41831904:
                                        goto resume_41831904;
                                }
                            } else {
                                switch (t0) {
                                    case 41831992:
                                        goto resume_41831992;
                                    case 41832040:
                                        goto resume_41832040;
                                    case 41832124:
                                        goto resume_41832124;
                                }
                            }
                        } else {
                            if (t0 <= 41832176) {
                                switch (t0) {
                                    case 41832136:
                                        goto resume_41832136;
                                    case 41832148:
                                        goto resume_41832148;
                                    case 41832176:
                                        goto resume_41832176;
                                }
                            } else {
                                if (t0 <= 41832300) {
                                    switch (t0) {
                                        case 41832260:
                                            goto resume_41832260;
                                        case 41832300:
                                            goto resume_41832300;
                                    }
                                } else {
                                    switch (t0) {
                                        case 41832440:
                                            goto resume_41832440;
                                    }
                                }
                            }
                        }
                    }
                    // A target equal to the epilogue label itself loops back and runs the epilogue
                    // again, popping a further frame.
                    switch (t0) {
                        case 41832620:
                        continue;
                    }
                    // The unsigned subtraction turns this into one range test. Targets from
                    // 41831342 to 41832631 inclusive that matched no label raise JumpError. For
                    // example, 41831500 - 41831342 = 158, which is below 1290. Lower addresses
                    // wrap to large values and pass.
                    if ((var_lr_231_ & 0xfffffffe) - 41831342u < 1290) {
                        throw JumpError("FUN_027E4BAC", 41832628, var_lr_231_);
                    }
                    // Any target outside the routine is run through IndirectJump, and TailJump
                    // then receives the saved R14 and the entry lr. The Thumb bit is updated from
                    // R14 before the method returns.
                    uint saved_link_41 = ctx.R14;
                    IndirectJump(ctx, var_lr_231_);
                    TailJump(ctx, saved_link_41, lr);
                    ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 1) << 5), 0xff);
                    return;
                }
                while (true);
            }
        }
    }
}
