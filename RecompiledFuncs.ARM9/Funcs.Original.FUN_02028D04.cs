/*
 * When the halfword at 0x2128744+10 is zero and the one at +8 is nonzero, this recompiled ARM
 * routine waits on hardware state, then runs one of two call sequences chosen by bit 0 of the
 * halfword at +2. It also rewrites bits 8–12 of the words at 0x4000000 and 0x4001000, flips that
 * bit 0 and clears the +8 halfword. Guest registers live in ctx, memory goes through Memory and
 * Loads, and Scheduler.Cycles is charged for fetched blocks, loads and jumps. Each call is wrapped
 * in PushActiveCall/PopActiveCall, so an unwind can leave the method and a later pending resume
 * can jump straight back after that call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;



namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        public static void FUN_02028D04(RecompContext ctx) {
            // The decimal argument is the routine's guest address: 33721604 equals 0x02028D04.
            Recomp.NoteEntry(33721604);
            // Captured before any call overwrites R14, so the epilogue can tell a normal return
            // from a redirected one. Bit 0 is cleared so the comparison ignores the Thumb flag.
            uint __retTarget = ctx.R14 & ~1u;
            // On re-entry after an unwind, control goes straight to the label just after the
            // interrupted call. Each decimal value is that label's address, e.g. 33721672 =
            // 0x02028D48 for L0.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33721672)) goto L0_02028d48;
                if (Recomp.TakePendingResume(33721676)) goto L1_02028d4c;
                if (Recomp.TakePendingResume(33721716)) goto L2_02028d6c;
                if (Recomp.TakePendingResume(33721724)) goto L3_02028d74;
                if (Recomp.TakePendingResume(33721756)) goto L4_02028d98;
                if (Recomp.TakePendingResume(33721776)) goto L5_02028db0;
                if (Recomp.TakePendingResume(33721804)) goto L6_02028dcc;
                if (Recomp.TakePendingResume(33721892)) goto L7_02028e24;
                if (Recomp.TakePendingResume(33721896)) goto L8_02028e28;
                if (Recomp.TakePendingResume(33721908)) goto L9_02028e34;
                if (Recomp.TakePendingResume(33721940)) goto L10_02028e54;
                if (Recomp.TakePendingResume(33721960)) goto L11_02028e6c;
                if (Recomp.TakePendingResume(33721968)) goto L12_02028e78;
                if (Recomp.TakePendingResume(33721996)) goto L13_02028e98;
                if (Recomp.TakePendingResume(33722076)) goto L14_02028eec;
                if (Recomp.TakePendingResume(33722084)) goto L15_02028f04;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33721600, 7, false) + CPUTiming.FetchCycles(33721632, 1, false);
            Recomp.NoteBlock(ctx, 33721604);
            // Pending scheduler events run once the cycle counter reaches the next event time. The
            // same check is repeated at the top of the L1 polling loop.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33721604);
            // Seven words are pushed (R3–R8 and the link register), so 28 bytes are reserved. The
            // epilogue pops the same layout in the same order.
            ctx.R13 = ctx.R13 - 28;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R6);
            Memory.Write32(ctx.R13 + 16, ctx.R7);
            Memory.Write32(ctx.R13 + 20, ctx.R8);
            Memory.Write32(ctx.R13 + 24, ctx.R14);
            // Part of the charged cost is taken back because the seven stores are consecutive.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 7, true);
            // Another 12 bytes hold three outgoing stack arguments for FUN_02028F00, written at
            // R13, R13+4 and R13+8 before each of its two calls.
            ctx.R13 = ctx.R13 - 12;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33722092);
            // R6 is the base of the halfword fields at +2, +8 and +10 used throughout. R5 stays
            // zero and serves as the zero source for arguments and for the final clear of +8.
            ctx.R6 = 0x2128744;
            ctx.R4 = 0x4000000;
            ctx.R0 = Loads.Halfword((ctx.R6 + 10));
            ctx.R5 = 0;
            // This emulates a compare with zero. With a zero subtrahend, C is always set and V is
            // always clear, and only Z decides the branch.
            uint guard__3c6_ = ctx.R0;
            uint guard__3ca_ = 0;
            uint guard__3cc_ = guard__3c6_ - guard__3ca_;
            ctx.N = (int)guard__3cc_ < 0;
            ctx.Z = guard__3cc_ == 0;
            ctx.C = guard__3c6_ >= guard__3ca_;
            ctx.V = ((int)(guard__3c6_ ^ guard__3ca_) & (int)(guard__3c6_ ^ guard__3cc_)) < 0;
            // A nonzero halfword at +10 skips all work and goes straight to the epilogue.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33722084, false);
                goto L15_02028f04;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33721632, 3, false);
            ctx.R0 = Loads.Halfword((ctx.R6 + 8));
            uint guard__3d7_ = ctx.R0;
            uint guard__3da_ = 0;
            uint guard__3dd_ = guard__3d7_ - guard__3da_;
            ctx.N = (int)guard__3dd_ < 0;
            ctx.Z = guard__3dd_ == 0;
            ctx.C = guard__3d7_ >= guard__3da_;
            ctx.V = ((int)(guard__3d7_ ^ guard__3da_) & (int)(guard__3d7_ ^ guard__3dd_)) < 0;
            // A zero halfword at +8 also skips to the epilogue, so the body runs only when +10 is
            // 0 and +8 is not.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33722084, false);
                goto L15_02028f04;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33721632, 4, false);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33722096);
            ctx.R0 = 0x4000006;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint guard__3e7_ = ctx.R0;
            uint guard__3ea_ = 0xc1;
            uint guard__3ed_ = guard__3e7_ - guard__3ea_;
            ctx.N = (int)guard__3ed_ < 0;
            ctx.Z = guard__3ed_ == 0;
            ctx.C = guard__3e7_ >= guard__3ea_;
            ctx.V = ((int)(guard__3e7_ ^ guard__3ea_) & (int)(guard__3e7_ ^ guard__3ed_)) < 0;
            // The branch is a signed greater-than against 0xC1. For example, a read of 200 skips
            // the call to L0, while a read of 100 or exactly 193 falls through and calls
            // FUN_02004A00 with R0 = 0x188.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33721672, false);
                goto L0_02028d48;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33721664, 2, false);
            ctx.R0 = 0x188;
            Scheduler.Cycles += CPUTiming.JumpCycles(33573376, true);
            ctx.R14 = 0x2028d48;
            Recomp.PushActiveCall(33721672);
            FUN_02004A00(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this return address, the method
            // exits and leaves the stack frame for the resume path. The same check follows every
            // call below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33721672)) return;
        L0_02028d48:
            Scheduler.Cycles += CPUTiming.FetchCycles(33721664, 1, false);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33722100);
            ctx.R1 = 0x4000600;
        L1_02028d4c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33721664, 3, false);
            Recomp.NoteBlock(ctx, 33721676);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33721676);
            // This loop keeps re-reading the word at 0x4000600 until bit 27 (0x8000000) is clear,
            // with no timeout.
            ctx.R0 = Loads.Word((ctx.R1));
            uint guard__406_ = ctx.R0 & 0x8000000;
            ctx.Z = guard__406_ == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33721676, false);
                goto L1_02028d4c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33721664, 2, false) + CPUTiming.FetchCycles(33721696, 4, false);
            ctx.R0 = Loads.Halfword((ctx.R6 + 2));
            // R0 becomes 1 or 0 from bit 0 of the +2 halfword. When it is 0, the second sequence
            // at L7 runs. When it is 1, the first sequence below runs and ends by clearing that
            // bit.
            uint guard__416_ = ctx.R0 & 1;
            ctx.Z = guard__416_ == 0;
            if (!ctx.Z) {
                ctx.R0 = 1;
            }
            if (ctx.Z) {
                ctx.R0 = 0;
            }
            uint guard__41a_ = ctx.R0;
            uint guard__41c_ = 0;
            uint guard__41e_ = guard__41a_ - guard__41c_;
            ctx.N = (int)guard__41e_ < 0;
            ctx.Z = guard__41e_ == 0;
            ctx.C = guard__41a_ >= guard__41c_;
            ctx.V = ((int)(guard__41a_ ^ guard__41c_) & (int)(guard__41a_ ^ guard__41e_)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33721892, false);
                goto L7_02028e24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33721696, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(33564816, true);
            ctx.R14 = 0x2028d74;
            Recomp.PushActiveCall(33721716);
            FUN_02002890(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33721716)) return;
        L2_02028d6c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33721696, 2, false);
            ctx.R0 = 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33564556, true);
            ctx.R14 = 0x2028d7c;
            Recomp.PushActiveCall(33721724);
            FUN_0200278C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33721724)) return;
        // Stack arguments for the call are 2, 16 and 0, register arguments are R0 = 3, R1 = 2, R2
        // = 0 and R3 = 0. The second sequence differs only in its first stack word, 3.
        L3_02028d74:
            Scheduler.Cycles += CPUTiming.FetchCycles(33721696, 1, false) + CPUTiming.FetchCycles(33721728, 7, false);
            ctx.R1 = 0x2;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = 0x10;
            uint __stackAddr = ctx.R13 + 4;
            Memory.Write32(__stackAddr, ctx.R0);
            Memory.Write32(__stackAddr + 4, ctx.R5);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackAddr, 2, true);
            ctx.R2 = ctx.R5;
            ctx.R0 = 0x3;
            ctx.R3 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722112, true);
            ctx.R14 = 0x2028d9c;
            Recomp.PushActiveCall(33721756);
            FUN_02028F00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33721756)) return;
        L4_02028d98:
            Scheduler.Cycles += CPUTiming.FetchCycles(33721728, 1, false) + CPUTiming.FetchCycles(33721760, 4, false);
            // R7 = 1 is passed as the third argument here and is reused below as the bit-2 result.
            ctx.R7 = 0x1;
            ctx.R0 = 10;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33560560, true);
            ctx.R14 = 0x2028db0;
            Recomp.PushActiveCall(33721776);
            FUN_020017F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33721776)) return;
        L5_02028db0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33721760, 4, false) + CPUTiming.FetchCycles(33721792, 3, false);
            // R0 for FUN_02028458 is 1 when bit 2 of +2 is set and 0 otherwise. R7 is zeroed when
            // the bit is clear, then tested.
            ctx.R0 = Loads.Halfword((ctx.R6 + 2));
            uint guard__460_ = ctx.R0 & 4;
            ctx.Z = guard__460_ == 0;
            if (ctx.Z) {
                ctx.R7 = ctx.R5;
            }
            ctx.R0 = 1;
            uint guard__465_ = ctx.R7;
            uint guard__467_ = 0;
            uint guard__469_ = guard__465_ - guard__467_;
            ctx.N = (int)guard__469_ < 0;
            ctx.Z = guard__469_ == 0;
            ctx.C = guard__465_ >= guard__467_;
            ctx.V = ((int)(guard__465_ ^ guard__467_) & (int)(guard__465_ ^ guard__469_)) < 0;
            if (ctx.Z) {
                ctx.R0 = 0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33719384, true);
            ctx.R14 = 0x2028dcc;
            Recomp.PushActiveCall(33721804);
            FUN_02028458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33721804)) return;
        L6_02028dcc:
            Scheduler.Cycles += CPUTiming.FetchCycles(33721792, 5, false) + CPUTiming.FetchCycles(33721824, 8, false) + CPUTiming.FetchCycles(33721856, 8, false) + CPUTiming.FetchCycles(33721888, 1, false);
            // Bit 1 of +2 picks the value for bits 8–12 of the word at 0x4000000. The mask
            // 0xffffe0ff clears those five bits, then 0x100 (bit 8) is set when bit 1 is set, or
            // 0x300 (bits 8 and 9) when it is clear. The second sequence uses the opposite
            // mapping.
            ctx.R0 = Loads.Halfword((ctx.R6 + 2));
            uint guard__494_ = ctx.R0 & 2;
            ctx.Z = guard__494_ == 0;
            if (!ctx.Z) {
                ctx.R0 = 1;
            }
            if (ctx.Z) {
                ctx.R0 = 0;
            }
            uint guard__498_ = ctx.R0;
            uint guard__49a_ = 0;
            uint guard__49c_ = guard__498_ - guard__49a_;
            ctx.N = (int)guard__49c_ < 0;
            ctx.Z = guard__49c_ == 0;
            ctx.C = guard__498_ >= guard__49a_;
            ctx.V = ((int)(guard__498_ ^ guard__49a_) & (int)(guard__498_ ^ guard__49c_)) < 0;
            if (!ctx.Z) {
                ctx.R0 = Loads.Word((ctx.R4));
            }
            if (!ctx.Z) {
                ctx.R0 = ctx.R0 & 0xffffe0ff;
            }
            if (!ctx.Z) {
                ctx.R0 = ctx.R0 | 0x100;
            }
            if (!ctx.Z) {
                Memory.Write32(ctx.R4, ctx.R0);
            }
            if (ctx.Z) {
                ctx.R0 = Loads.Word((ctx.R4));
            }
            if (ctx.Z) {
                ctx.R0 = ctx.R0 & 0xffffe0ff;
            }
            if (ctx.Z) {
                ctx.R0 = ctx.R0 | 0x300;
            }
            if (ctx.Z) {
                Memory.Write32(ctx.R4, ctx.R0);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33722104);
            ctx.R2 = 0x4001000;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33722108);
            ctx.R0 = 0xfffe;
            // Bits 8–12 of the word at 0x4001000 are replaced with bit 12 (0x1000) on this path,
            // versus bit 11 (0x800) on the other.
            ctx.R1 = Loads.Word((ctx.R2));
            ctx.R1 = ctx.R1 & 0xffffe0ff;
            ctx.R1 = ctx.R1 | 0x1000;
            Memory.Write32(ctx.R2, ctx.R1);
            ctx.R1 = Loads.Halfword((ctx.R6 + 2));
            // Masking with 0xfffe clears bit 0 of the +2 halfword. The value is stored at L14, so
            // the next run takes the other sequence.
            ctx.R0 = ctx.R1 & ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722076, false);
            goto L14_02028eec;
        // In the second sequence, which runs when bit 0 of +2 is clear, FUN_02002730 is called
        // twice with R0 = 4, held in R7.
        L7_02028e24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33721888, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(33564832, true);
            ctx.R14 = 0x2028e28;
            Recomp.PushActiveCall(33721896);
            FUN_020028A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33721896)) return;
        L8_02028e28:
            Scheduler.Cycles += CPUTiming.FetchCycles(33721888, 3, false);
            ctx.R7 = 0x4;
            ctx.R0 = ctx.R7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33564464, true);
            ctx.R14 = 0x2028e34;
            Recomp.PushActiveCall(33721908);
            FUN_02002730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33721908)) return;
        L9_02028e34:
            Scheduler.Cycles += CPUTiming.FetchCycles(33721888, 3, false) + CPUTiming.FetchCycles(33721920, 5, false);
            ctx.R0 = 0x3;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = 0x10;
            uint __stackAddr_2 = ctx.R13 + 4;
            Memory.Write32(__stackAddr_2, ctx.R1);
            Memory.Write32(__stackAddr_2 + 4, ctx.R5);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackAddr_2, 2, true);
            ctx.R1 = 0x2;
            ctx.R2 = ctx.R5;
            ctx.R3 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722112, true);
            ctx.R14 = 0x2028e54;
            Recomp.PushActiveCall(33721940);
            FUN_02028F00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33721940)) return;
        L10_02028e54:
            Scheduler.Cycles += CPUTiming.FetchCycles(33721920, 3, false) + CPUTiming.FetchCycles(33721952, 2, false);
            // Here the first argument is 14 instead of 10, with R1 = 0 and R2 = 1 as before. R8
            // keeps the 1 for the bit-2 test below.
            ctx.R8 = 0x1;
            ctx.R0 = 14;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33560560, true);
            ctx.R14 = 0x2028e68;
            Recomp.PushActiveCall(33721960);
            FUN_020017F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33721960)) return;
        L11_02028e6c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33721952, 2, false);
            ctx.R0 = ctx.R7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33564464, true);
            ctx.R14 = 0x2028e70;
            Recomp.PushActiveCall(33721968);
            FUN_02002730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33721968)) return;
        L12_02028e78:
            Scheduler.Cycles += CPUTiming.FetchCycles(33721952, 4, false) + CPUTiming.FetchCycles(33721984, 3, false);
            // The bit-2 mapping is inverted compared with the first sequence. When bit 2 is set,
            // R8 stays 1 and R0 is 0. When it is clear, R8 becomes 0 and R0 is 1.
            ctx.R0 = Loads.Halfword((ctx.R6 + 2));
            uint guard__53a_ = ctx.R0 & 4;
            ctx.Z = guard__53a_ == 0;
            if (ctx.Z) {
                ctx.R8 = ctx.R5;
            }
            ctx.R0 = 0;
            uint guard__53f_ = ctx.R8;
            uint guard__541_ = 0;
            uint guard__543_ = guard__53f_ - guard__541_;
            ctx.N = (int)guard__543_ < 0;
            ctx.Z = guard__543_ == 0;
            ctx.C = guard__53f_ >= guard__541_;
            ctx.V = ((int)(guard__53f_ ^ guard__541_) & (int)(guard__53f_ ^ guard__543_)) < 0;
            if (ctx.Z) {
                ctx.R0 = 1;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33719384, true);
            ctx.R14 = 0x2028e8c;
            Recomp.PushActiveCall(33721996);
            FUN_02028458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33721996)) return;
        L13_02028e98:
            Scheduler.Cycles += CPUTiming.FetchCycles(33721984, 5, false) + CPUTiming.FetchCycles(33722016, 8, false) + CPUTiming.FetchCycles(33722048, 7, false);
            ctx.R0 = Loads.Halfword((ctx.R6 + 2));
            uint guard__568_ = ctx.R0 & 2;
            ctx.Z = guard__568_ == 0;
            if (!ctx.Z) {
                ctx.R0 = 1;
            }
            if (ctx.Z) {
                ctx.R0 = 0;
            }
            uint guard__56c_ = ctx.R0;
            uint guard__56e_ = 0;
            uint guard__570_ = guard__56c_ - guard__56e_;
            ctx.N = (int)guard__570_ < 0;
            ctx.Z = guard__570_ == 0;
            ctx.C = guard__56c_ >= guard__56e_;
            ctx.V = ((int)(guard__56c_ ^ guard__56e_) & (int)(guard__56c_ ^ guard__570_)) < 0;
            if (!ctx.Z) {
                ctx.R0 = Loads.Word((ctx.R4));
            }
            if (!ctx.Z) {
                ctx.R0 = ctx.R0 & 0xffffe0ff;
            }
            if (!ctx.Z) {
                ctx.R0 = ctx.R0 | 0x300;
            }
            if (!ctx.Z) {
                Memory.Write32(ctx.R4, ctx.R0);
            }
            if (ctx.Z) {
                ctx.R0 = Loads.Word((ctx.R4));
            }
            if (ctx.Z) {
                ctx.R0 = ctx.R0 & 0xffffe0ff;
            }
            if (ctx.Z) {
                ctx.R0 = ctx.R0 | 0x100;
            }
            if (ctx.Z) {
                Memory.Write32(ctx.R4, ctx.R0);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33722104);
            ctx.R1 = 0x4001000;
            ctx.R0 = Loads.Word((ctx.R1));
            ctx.R0 = ctx.R0 & 0xffffe0ff;
            ctx.R0 = ctx.R0 | 0x800;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = Loads.Halfword((ctx.R6 + 2));
            // Setting bit 0 here is the counterpart of the first sequence's clear, so bit 0 of +2
            // flips on every run that reaches L14.
            ctx.R0 = ctx.R0 | 0x1;
        L14_02028eec:
            Scheduler.Cycles += CPUTiming.FetchCycles(33722048, 1, false) + CPUTiming.FetchCycles(33722080, 1, false);
            // Both sequences meet here. They store the updated +2 halfword and zero the +8
            // halfword, so the +8 check fails on the next entry until something sets it again.
            Memory.Write16(ctx.R6 + 2, (ushort)ctx.R0);
            Memory.Write16(ctx.R6 + 8, (ushort)ctx.R5);
        L15_02028f04:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33722080, 2, false);
            // The 12-byte argument area is released first, so R13 points at the seven saved words
            // again.
            ctx.R13 = ctx.R13 + 12;
            uint __stackAddr_3 = ctx.R13;
            uint __retPop = __stackAddr_3;
            ctx.R3 = Memory.Read32(__retPop + 0);
            ctx.R4 = Memory.Read32(__retPop + 4);
            ctx.R5 = Memory.Read32(__retPop + 8);
            ctx.R6 = Memory.Read32(__retPop + 12);
            ctx.R7 = Memory.Read32(__retPop + 16);
            ctx.R8 = Memory.Read32(__retPop + 20);
            // The saved link value is read into a temporary rather than R14, because R14 must
            // still hold the current link when an indirect jump is taken.
            uint guard__5c1_ = Memory.Read32(__retPop + 24);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__retPop, 7, false);
            ctx.R13 = __stackAddr_3 + 28;
            Scheduler.Cycles += CPUTiming.JumpCycles(guard__5c1_, (guard__5c1_ & 1) != 0);
            // The usual case is a return to the caller's address captured at entry, which skips
            // any dispatch.
            if ((guard__5c1_ & ~1u) == __retTarget) goto L16_02028f24;
            uint __tgt = guard__5c1_ & ~1u;
            // A return address inside this routine is resolved to one of its own labels.
            switch (__tgt) {
                case 0x02028D48: goto L0_02028d48;
                case 0x02028D4C: goto L1_02028d4c;
                case 0x02028E24: goto L7_02028e24;
                case 0x02028EDC: goto L14_02028eec;
                case 0x02028EE4:
                    goto L15_02028f04;
                default: break;
            }
            // Other addresses inside the routine's range have no label to land on, so they raise a
            // jump error instead of dispatching.
            if (__tgt is >= 0x02028d06 and <= 0x02028eff) throw Recomp.JumpError("FUN_02028D04", 0x02028ee8, guard__5c1_);
            uint __savedRetTarget = ctx.R14;
            // Any address outside the routine is handed to the generic indirect-jump path,
            // followed by tail-jump handling against the entry return target.
            Recomp.IndirectJump(ctx, guard__5c1_);
            Recomp.TailJump(ctx, __savedRetTarget, __retTarget);
        // The Thumb bit (bit 5) of CPSR is rebuilt from bit 0 of the return address, with the other
        // CPSR bits kept.
        L16_02028f24:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((guard__5c1_ & 1) << 5), 0xFF);
        }
    }
}
