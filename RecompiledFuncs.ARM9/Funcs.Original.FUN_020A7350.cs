/*
 * Partitions and recursively orders the 8-byte entries with indices R2 (lo) through R3 (hi) of an
 * array, returning 1 in R0 on success and 0 on failure. The array base is the word at offset 24 of
 * the object whose address is word 4 of the block R1 points to. Entry lo is copied into a stack
 * slot to serve as pivot. FUN_020A72CC then judges each scanned entry against it, and the signed
 * result it leaves at sp+36 steers an upward index i and a downward index j. Entries are moved
 * with FUN_020A4174, and the function calls itself on both sides of the pivot's final slot. The
 * two stack slots are released with FUN_020A414C on every exit except an early error return.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Arguments: R0 and R1 are saved and passed unchanged to FUN_020A72CC and to both
        /// recursive calls. R2 is lo and R3 is hi, both compared as signed. A fifth value arrives
        /// on the caller's stack and is forwarded the same way.
        /// </summary>
        public static void FUN_020A7350(RecompContext ctx) {
            NoteEntry(0x020A7350);
            // This return address, with the Thumb bit cleared, is what the exit code compares
            // against to tell a normal return from a jump into some other location.
            var bx2 = ctx.R14 & ~1u;
            // When a call further down was unwound and is now being resumed, control re-enters at
            // the label just after the matching call site or block start, not at the top.
            if (HasPendingResume) {
                if (TakePendingResume(0x020A7388)) goto L_020A7388;
                if (TakePendingResume(0x020A7390)) goto L_020A7390;
                if (TakePendingResume(0x020A73B4)) goto L_020A73B4;
                if (TakePendingResume(0x020A73B8)) goto L_020A73B8;
                if (TakePendingResume(0x020A73BE)) goto L_020A73BE;
                if (TakePendingResume(0x020A73C4)) goto L_020A73C4;
                if (TakePendingResume(0x020A73C8)) goto L_020A73C8;
                if (TakePendingResume(0x020A73CE)) goto L_020A73CE;
                if (TakePendingResume(0x020A73DA)) goto L_020A73DA;
                if (TakePendingResume(0x020A73DC)) goto L_020A73DC;
                if (TakePendingResume(0x020A73F2)) goto L_020A73F2;
                if (TakePendingResume(0x020A73F8)) goto L_020A73F8;
                if (TakePendingResume(0x020A7414)) goto L_020A7414;
                if (TakePendingResume(0x020A7420)) goto L_020A7420;
                if (TakePendingResume(0x020A742A)) goto L_020A742A;
                if (TakePendingResume(0x020A742C)) goto L_020A742C;
                if (TakePendingResume(0x020A7438)) goto L_020A7438;
                if (TakePendingResume(0x020A7444)) goto L_020A7444;
                if (TakePendingResume(0x020A744E)) goto L_020A744E;
                if (TakePendingResume(0x020A745C)) goto L_020A745C;
                if (TakePendingResume(0x020A7462)) goto L_020A7462;
                if (TakePendingResume(0x020A7470)) goto L_020A7470;
                if (TakePendingResume(0x020A7476)) goto L_020A7476;
                if (TakePendingResume(0x020A747C)) goto L_020A747C;
                if (TakePendingResume(0x020A7482)) goto L_020A7482;
                if (TakePendingResume(0x020A7484)) goto L_020A7484;
            }
            // Cycle cost of the fetched instructions is charged before the block runs; pending
            // scheduler events are serviced once the count reaches NextEvent.
            Scheduler.Cycles += FetchCycles(0x020A7340, 8, true) + FetchCycles(0x020A7360, 11, true);
            NoteBlock(ctx, 0x020A7350);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A7350);

            // Saves R3–R7 and the return address in six words below the incoming stack pointer.
            // The sequential-store discount is then taken off the cycle count.
            var bx3 = ctx.R13;
            var sp4 = bx3 - 24;
            Memory.Write32(sp4, ctx.R3);
            Memory.Write32(sp4 + 4, ctx.R4);
            Memory.Write32(sp4 + 8, ctx.R5);
            Memory.Write32(sp4 + 12, ctx.R6);
            Memory.Write32(sp4 + 16, ctx.R7);
            Memory.Write32(sp4 + 20, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(sp4, 6, true);
            ctx.R13 = bx3 - 24;

            // Frame (56 bytes): +0 outgoing stack argument, +4 pointer to +36, +8/+12 saved R0/R1,
            // +16/+20 lo/hi, +24 lo*8, +28 i*8, +32 index i, +36 result slot for FUN_020A72CC, +40
            // work slot A, +48 pivot slot B.
            ctx.R13 = ctx.R13 - 56;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R1;
            Memory.Write32(ctx.R13 + 12, ctx.R1);
            // R5 keeps the object whose word at +24 is reloaded as the array base before every
            // access, because the calls may clobber the other registers.
            ctx.R5 = Word(ctx.R0 + 4);
            Scheduler.Cycles += ReadWordCycles(0x020A7488);
            // Both 8-byte slots get the same first word (16777217) and a zero second word before
            // any call touches them.
            ctx.R1 = 16777217;
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 48, ctx.R1);
            Memory.Write32(ctx.R13 + 40, ctx.R1);
            Memory.Write32(ctx.R13 + 52, ctx.R0);
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            ctx.R1 = ctx.R2;
            ctx.R0 = ctx.R3;
            Memory.Write32(ctx.R13 + 16, ctx.R2);
            Memory.Write32(ctx.R13 + 20, ctx.R3);
            // 24 bytes of saved registers plus the 56-byte frame put the caller's first stack
            // argument at sp+80. It is kept in R7 and rewritten to sp+0 before each call that
            // needs it.
            ctx.R7 = Word(ctx.R13 + 80);
            // Flags for lo minus hi. Signed greater-or-equal means the range holds at most one
            // entry, so there is nothing to do. For example, lo=2 and hi=2 goes straight to the
            // success exit.
            ctx.N = (int)(ctx.R1 - ctx.R0) < 0;
            ctx.Z = ctx.R1 == ctx.R0;
            ctx.C = ctx.R1 >= ctx.R0;
            ctx.V = (int)((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ (ctx.R1 - ctx.R0))) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(0x020A7476, true);
                goto L_020A7476;
            }
            Scheduler.Cycles += FetchCycles(0x020A7360, 5, true) + FetchCycles(0x020A7380, 4, true);
            ctx.R0 = ctx.R2;
            // lo*8 is the byte offset of entry lo. It is kept at sp+24 for the final pivot move.
            ctx.R0 = ctx.R0 << 3;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R2 = Word(ctx.R5 + 24);
            ctx.R1 = Word(ctx.R13 + 24);
            ctx.R0 = ctx.R13 + 48;
            ctx.N = (int)(ctx.R2 + ctx.R1) < 0;
            ctx.Z = ctx.R2 + ctx.R1 == 0;
            ctx.C = ctx.R2 + ctx.R1 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ (ctx.R2 + ctx.R1)) & (ctx.R1 ^ (ctx.R2 + ctx.R1))) < 0;
            ctx.R1 = ctx.R2 + ctx.R1;
            // Passes slot B and entry lo to FUN_020A4174, which establishes the pivot that every
            // later comparison uses.
            Scheduler.Cycles += JumpCycles(0x020A4174, true);
            ctx.R14 = 0x020A7389;
            PushActiveCall(0x020A7388);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            // If an unwind is in progress and this call site is not where it should resume, return
            // at once so the unwind keeps propagating.
            if (IsUnwinding && !TryResumeAt(0x020A7388)) return;
            L_020A7388:
            Scheduler.Cycles += FetchCycles(0x020A7380, 4, true);
            // i starts at lo and is pre-incremented before use. j in R4 starts at hi+1 and is
            // pre-decremented. For lo=0 and hi=3, the first entries examined are i=1 and j=3.
            ctx.R0 = Word(ctx.R13 + 16);
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 20);
            ctx.R4 = ctx.R0 + 1;
            // Upward scan: advance i and stop it once it passes hi. In that case it is not
            // compared, so i can finish at hi+1.
            L_020A7390:
            Scheduler.Cycles += FetchCycles(0x020A7380, 6, true);
            NoteBlock(ctx, 0x020A7390);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A7390);
            ctx.R0 = Word(ctx.R13 + 32);
            ctx.R1 = ctx.R0 + 1;
            ctx.R0 = Word(ctx.R13 + 20);
            Memory.Write32(ctx.R13 + 32, ctx.R1);
            ctx.N = (int)(ctx.R1 - ctx.R0) < 0;
            ctx.Z = ctx.R1 == ctx.R0;
            ctx.V = (int)((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ (ctx.R1 - ctx.R0))) < 0;
            // Signed i > hi ends the upward scan without calling FUN_020A72CC.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(0x020A73CE, true);
                goto L_020A73CE;
            }
            Scheduler.Cycles += FetchCycles(0x020A7380, 2, true) + FetchCycles(0x020A73A0, 10, true);
            // Outgoing arguments: the forwarded stack value at sp+0, and at sp+4 the address of
            // sp+36, where FUN_020A72CC leaves its signed result.
            Memory.Write32(ctx.R13, ctx.R7);
            ctx.R0 = ctx.R13 + 36;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R3 = Word(ctx.R13 + 32);
            ctx.R2 = Word(ctx.R5 + 24);
            ctx.R3 = ctx.R3 << 3;
            ctx.N = (int)(ctx.R2 + ctx.R3) < 0;
            ctx.Z = ctx.R2 + ctx.R3 == 0;
            ctx.C = ctx.R2 + ctx.R3 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ (ctx.R2 + ctx.R3)) & (ctx.R3 ^ (ctx.R2 + ctx.R3))) < 0;
            ctx.R2 = ctx.R2 + ctx.R3;
            ctx.R0 = Word(ctx.R13 + 8);
            ctx.R1 = Word(ctx.R13 + 12);
            ctx.R3 = ctx.R13 + 48;
            Scheduler.Cycles += JumpCycles(0x020A72CC, true);
            ctx.R14 = 0x020A73B5;
            PushActiveCall(0x020A73B4);
            Funcs.FUN_020A72CC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A73B4)) return;
            L_020A73B4:
            Scheduler.Cycles += FetchCycles(0x020A73A0, 2, true);
            // A zero return from FUN_020A72CC aborts the whole call through the failure path.
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020A73C8, true);
                goto L_020A73C8;
            }
            // Failure path: both slots are released, A first and then B, and 0 is returned. It is
            // shared by every failed comparison, by a failed recursive call and by j underflow.
            L_020A73B8:
            Scheduler.Cycles += FetchCycles(0x020A73A0, 3, true);
            NoteBlock(ctx, 0x020A73B8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A73B8);
            ctx.R0 = ctx.R13 + 40;
            Scheduler.Cycles += JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A73BF;
            PushActiveCall(0x020A73BE);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A73BE)) return;
            L_020A73BE:
            Scheduler.Cycles += FetchCycles(0x020A73A0, 1, true) + FetchCycles(0x020A73C0, 2, true);
            ctx.R0 = ctx.R13 + 48;
            Scheduler.Cycles += JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A73C5;
            PushActiveCall(0x020A73C4);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A73C4)) return;
            L_020A73C4:
            Scheduler.Cycles += FetchCycles(0x020A73C0, 2, true);
            // Sets N and Z as a MOVS of zero does, then returns 0.
            ctx.N = (int)0 < 0;
            ctx.Z = 0 == 0;
            ctx.R0 = 0;
            Scheduler.Cycles += JumpCycles(0x020A7484, true);
            goto L_020A7484;
            L_020A73C8:
            Scheduler.Cycles += FetchCycles(0x020A73C0, 3, true);
            // A result at or below zero means entry i stays on the low side, so the upward scan
            // continues. A positive result stops it.
            ctx.R0 = Word(ctx.R13 + 36);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.V = false;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(0x020A7390, true);
                goto L_020A7390;
            }
            // Downward scan: decrement j and stop on the first entry whose result is zero or
            // negative.
            L_020A73CE:
            Scheduler.Cycles += FetchCycles(0x020A73C0, 2, true);
            NoteBlock(ctx, 0x020A73CE);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A73CE);
            ctx.N = (int)(ctx.R4 - 1) < 0;
            ctx.Z = ctx.R4 == 1;
            ctx.C = ctx.R4 >= 1;
            ctx.V = (int)((ctx.R4 ^ 1u) & (ctx.R4 ^ (ctx.R4 - 1))) < 0;
            ctx.R4 = ctx.R4 - 1;
            // j still non-negative means entry j can be examined. Passing below 0 takes the branch
            // that follows instead.
            if (!ctx.N) {
                Scheduler.Cycles += JumpCycles(0x020A73DC, true);
                goto L_020A73DC;
            }
            // j has run below 0. FUN_020B30B4 is called with the saved R0 and the constant
            // 34640920, and the failure path is taken without returning through the success exit.
            Scheduler.Cycles += FetchCycles(0x020A73C0, 4, true);
            ctx.R0 = Word(ctx.R13 + 8);
            Scheduler.Cycles += ReadWordCycles(0x020A748C);
            ctx.R1 = 34640920;
            Scheduler.Cycles += JumpCycles(0x020B30B4, true);
            ctx.R14 = 0x020A73DB;
            PushActiveCall(0x020A73DA);
            Funcs.FUN_020B30B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A73DA)) return;
            L_020A73DA:
            Scheduler.Cycles += FetchCycles(0x020A73C0, 1, true);
            Scheduler.Cycles += JumpCycles(0x020A73B8, true);
            goto L_020A73B8;
            L_020A73DC:
            Scheduler.Cycles += FetchCycles(0x020A73C0, 2, true) + FetchCycles(0x020A73E0, 9, true);
            Memory.Write32(ctx.R13, ctx.R7);
            ctx.R0 = ctx.R13 + 36;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R2 = Word(ctx.R5 + 24);
            // R6 holds j*8 and is reused as the byte offset of entry j by the moves that follow.
            ctx.R6 = ctx.R4 << 3;
            ctx.R0 = Word(ctx.R13 + 8);
            ctx.R1 = Word(ctx.R13 + 12);
            ctx.N = (int)(ctx.R2 + ctx.R6) < 0;
            ctx.Z = ctx.R2 + ctx.R6 == 0;
            ctx.C = ctx.R2 + ctx.R6 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ (ctx.R2 + ctx.R6)) & (ctx.R6 ^ (ctx.R2 + ctx.R6))) < 0;
            ctx.R2 = ctx.R2 + ctx.R6;
            ctx.R3 = ctx.R13 + 48;
            Scheduler.Cycles += JumpCycles(0x020A72CC, true);
            ctx.R14 = 0x020A73F3;
            PushActiveCall(0x020A73F2);
            Funcs.FUN_020A72CC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A73F2)) return;
            L_020A73F2:
            Scheduler.Cycles += FetchCycles(0x020A73E0, 2, true);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020A73F8, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x020A73E0, 1, true);
                Scheduler.Cycles += JumpCycles(0x020A73B8, true);
                goto L_020A73B8;
            }
            L_020A73F8:
            Scheduler.Cycles += FetchCycles(0x020A73E0, 3, true);
            // A positive result keeps the downward scan going, so control returns to decrement j
            // again.
            ctx.R0 = Word(ctx.R13 + 36);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.V = false;
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(0x020A73CE, true);
                goto L_020A73CE;
            }
            Scheduler.Cycles += FetchCycles(0x020A73E0, 1, true) + FetchCycles(0x020A7400, 2, true);
            // When i >= j (signed) the scans have crossed, and control moves on to place the
            // pivot. Otherwise entries i and j are moved.
            ctx.R0 = Word(ctx.R13 + 32);
            ctx.N = (int)(ctx.R0 - ctx.R4) < 0;
            ctx.V = (int)((ctx.R0 ^ ctx.R4) & (ctx.R0 ^ (ctx.R0 - ctx.R4))) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(0x020A742C, true);
                goto L_020A742C;
            }
            Scheduler.Cycles += FetchCycles(0x020A7400, 8, true);
            // Three FUN_020A4174 calls take the pairs (A, entry i), (entry i, entry j) and (entry
            // j, A). If that function copies its second argument into its first, this exchanges
            // the two entries through slot A. Scanning then resumes from i+1.
            ctx.R0 = ctx.R0 << 3;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R2 = Word(ctx.R5 + 24);
            ctx.R1 = Word(ctx.R13 + 28);
            ctx.R0 = ctx.R13 + 40;
            ctx.N = (int)(ctx.R2 + ctx.R1) < 0;
            ctx.Z = ctx.R2 + ctx.R1 == 0;
            ctx.C = ctx.R2 + ctx.R1 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ (ctx.R2 + ctx.R1)) & (ctx.R1 ^ (ctx.R2 + ctx.R1))) < 0;
            ctx.R1 = ctx.R2 + ctx.R1;
            Scheduler.Cycles += JumpCycles(0x020A4174, true);
            ctx.R14 = 0x020A7415;
            PushActiveCall(0x020A7414);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A7414)) return;
            L_020A7414:
            Scheduler.Cycles += FetchCycles(0x020A7400, 6, true);
            ctx.R1 = Word(ctx.R5 + 24);
            ctx.R0 = Word(ctx.R13 + 28);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.N = (int)(ctx.R1 + ctx.R6) < 0;
            ctx.Z = ctx.R1 + ctx.R6 == 0;
            ctx.C = ctx.R1 + ctx.R6 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ (ctx.R1 + ctx.R6)) & (ctx.R6 ^ (ctx.R1 + ctx.R6))) < 0;
            ctx.R1 = ctx.R1 + ctx.R6;
            Scheduler.Cycles += JumpCycles(0x020A4174, true);
            ctx.R14 = 0x020A7421;
            PushActiveCall(0x020A7420);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A7420)) return;
            L_020A7420:
            Scheduler.Cycles += FetchCycles(0x020A7420, 5, true);
            ctx.R0 = Word(ctx.R5 + 24);
            ctx.R1 = ctx.R13 + 40;
            ctx.N = (int)(ctx.R0 + ctx.R6) < 0;
            ctx.Z = ctx.R0 + ctx.R6 == 0;
            ctx.C = ctx.R0 + ctx.R6 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ (ctx.R0 + ctx.R6)) & (ctx.R6 ^ (ctx.R0 + ctx.R6))) < 0;
            ctx.R0 = ctx.R0 + ctx.R6;
            Scheduler.Cycles += JumpCycles(0x020A4174, true);
            ctx.R14 = 0x020A742B;
            PushActiveCall(0x020A742A);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A742A)) return;
            L_020A742A:
            Scheduler.Cycles += FetchCycles(0x020A7420, 1, true);
            Scheduler.Cycles += JumpCycles(0x020A7390, true);
            goto L_020A7390;
            // The scans have crossed, so entry lo and entry j go through the same three-call
            // pattern with slot A. That puts the pivot entry at index j.
            L_020A742C:
            Scheduler.Cycles += FetchCycles(0x020A7420, 6, true);
            ctx.R2 = Word(ctx.R5 + 24);
            ctx.R1 = Word(ctx.R13 + 24);
            ctx.R0 = ctx.R13 + 40;
            ctx.N = (int)(ctx.R2 + ctx.R1) < 0;
            ctx.Z = ctx.R2 + ctx.R1 == 0;
            ctx.C = ctx.R2 + ctx.R1 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ (ctx.R2 + ctx.R1)) & (ctx.R1 ^ (ctx.R2 + ctx.R1))) < 0;
            ctx.R1 = ctx.R2 + ctx.R1;
            Scheduler.Cycles += JumpCycles(0x020A4174, true);
            ctx.R14 = 0x020A7439;
            PushActiveCall(0x020A7438);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A7438)) return;
            L_020A7438:
            Scheduler.Cycles += FetchCycles(0x020A7420, 4, true) + FetchCycles(0x020A7440, 2, true);
            ctx.R1 = Word(ctx.R5 + 24);
            ctx.R0 = Word(ctx.R13 + 24);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.N = (int)(ctx.R1 + ctx.R6) < 0;
            ctx.Z = ctx.R1 + ctx.R6 == 0;
            ctx.C = ctx.R1 + ctx.R6 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ (ctx.R1 + ctx.R6)) & (ctx.R6 ^ (ctx.R1 + ctx.R6))) < 0;
            ctx.R1 = ctx.R1 + ctx.R6;
            Scheduler.Cycles += JumpCycles(0x020A4174, true);
            ctx.R14 = 0x020A7445;
            PushActiveCall(0x020A7444);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A7444)) return;
            L_020A7444:
            Scheduler.Cycles += FetchCycles(0x020A7440, 5, true);
            ctx.R0 = Word(ctx.R5 + 24);
            ctx.R1 = ctx.R13 + 40;
            ctx.N = (int)(ctx.R0 + ctx.R6) < 0;
            ctx.Z = ctx.R0 + ctx.R6 == 0;
            ctx.C = ctx.R0 + ctx.R6 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ (ctx.R0 + ctx.R6)) & (ctx.R6 ^ (ctx.R0 + ctx.R6))) < 0;
            ctx.R0 = ctx.R0 + ctx.R6;
            Scheduler.Cycles += JumpCycles(0x020A4174, true);
            ctx.R14 = 0x020A744F;
            PushActiveCall(0x020A744E);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A744E)) return;
            L_020A744E:
            Scheduler.Cycles += FetchCycles(0x020A7440, 7, true);
            // Left part: recurse on lo..j-1 with the same R0, R1 and stack argument. For lo=0,
            // hi=3 and a final j of 2, this is 0..1. A range that is empty or holds one entry
            // returns 1 immediately.
            ctx.R0 = Word(ctx.R13 + 8);
            ctx.R1 = Word(ctx.R13 + 12);
            ctx.R2 = Word(ctx.R13 + 16);
            ctx.N = (int)(ctx.R4 - 1) < 0;
            ctx.Z = ctx.R4 == 1;
            ctx.C = ctx.R4 >= 1;
            ctx.V = (int)((ctx.R4 ^ 1u) & (ctx.R4 ^ (ctx.R4 - 1))) < 0;
            // R4 (j) is callee-saved by the recursive call, so it still holds j afterwards for the
            // right-hand bounds.
            ctx.R3 = ctx.R4 - 1;
            Memory.Write32(ctx.R13, ctx.R7);
            Scheduler.Cycles += JumpCycles(0x020A7350, true);
            ctx.R14 = 0x020A745D;
            PushActiveCall(0x020A745C);
            Funcs.FUN_020A7350(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A745C)) return;
            L_020A745C:
            Scheduler.Cycles += FetchCycles(0x020A7440, 2, true);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020A7462, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x020A7460, 1, true);
                Scheduler.Cycles += JumpCycles(0x020A73B8, true);
                goto L_020A73B8;
            }
            L_020A7462:
            Scheduler.Cycles += FetchCycles(0x020A7460, 7, true);
            // Right part: recurse on j+1..hi, with hi reloaded from sp+20. In the same example
            // this is 3..3.
            ctx.R0 = Word(ctx.R13 + 8);
            ctx.R1 = Word(ctx.R13 + 12);
            ctx.R3 = Word(ctx.R13 + 20);
            ctx.N = (int)(ctx.R4 + 1) < 0;
            ctx.Z = ctx.R4 + 1 == 0;
            ctx.C = ctx.R4 + 1 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ (ctx.R4 + 1)) & (1u ^ (ctx.R4 + 1))) < 0;
            ctx.R2 = ctx.R4 + 1;
            Memory.Write32(ctx.R13, ctx.R7);
            Scheduler.Cycles += JumpCycles(0x020A7350, true);
            ctx.R14 = 0x020A7471;
            PushActiveCall(0x020A7470);
            Funcs.FUN_020A7350(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A7470)) return;
            L_020A7470:
            Scheduler.Cycles += FetchCycles(0x020A7460, 2, true);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020A7476, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x020A7460, 1, true);
                Scheduler.Cycles += JumpCycles(0x020A73B8, true);
                goto L_020A73B8;
            }
            // Success path, also taken directly when lo >= hi. Slots A and B are released before 1
            // is returned, even though the slots then hold only their initial words.
            L_020A7476:
            Scheduler.Cycles += FetchCycles(0x020A7460, 3, true);
            ctx.R0 = ctx.R13 + 40;
            Scheduler.Cycles += JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A747D;
            PushActiveCall(0x020A747C);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A747C)) return;
            L_020A747C:
            Scheduler.Cycles += FetchCycles(0x020A7460, 2, true) + FetchCycles(0x020A7480, 1, true);
            ctx.R0 = ctx.R13 + 48;
            Scheduler.Cycles += JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A7483;
            PushActiveCall(0x020A7482);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A7482)) return;
            L_020A7482:
            Scheduler.Cycles += FetchCycles(0x020A7480, 1, true);
            // Flags match a MOVS of 1: N and Z both clear.
            ctx.N = (int)1 < 0;
            ctx.Z = 1 == 0;
            ctx.R0 = 1;
            L_020A7484:
            Scheduler.Cycles += 1 + FetchCycles(0x020A7480, 2, true);
            ctx.R13 = ctx.R13 + 56;
            var r13_6 = ctx.R13;
            ctx.R3 = Memory.Read32(r13_6);
            ctx.R4 = Memory.Read32(r13_6 + 4);
            ctx.R5 = Memory.Read32(r13_6 + 8);
            ctx.R6 = Memory.Read32(r13_6 + 12);
            ctx.R7 = Memory.Read32(r13_6 + 16);
            var lr12 = Memory.Read32(r13_6 + 20);
            Scheduler.Cycles -= SequentialSaving(r13_6, 6, false);
            ctx.R13 = r13_6 + 24;

            // A normal return matches the entry return address. The Thumb state in CPSR bit 5 is
            // then set from bit 0 of the restored address.
            Scheduler.Cycles += JumpCycles(lr12, (lr12 & 1) != 0);
            if ((lr12 & 0xFFFFFFFE) == bx2) {
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (lr12 & 1) << 5, 0xFF);
                return;
            }
            // A return address that lands on one of this function's own block labels is followed
            // by jumping there directly.
            switch (lr12 & 0xFFFFFFFE) {
                case 0x020A7390: goto L_020A7390;
                case 0x020A73B8: goto L_020A73B8;
                case 0x020A73C8: goto L_020A73C8;
                case 0x020A73CE: goto L_020A73CE;
                case 0x020A73DC: goto L_020A73DC;
                case 0x020A73F8: goto L_020A73F8;
                case 0x020A742C: goto L_020A742C;
                case 0x020A7462: goto L_020A7462;
                case 0x020A7476: goto L_020A7476;
                case 0x020A7484: goto L_020A7484;
                default: break;
            }
            // Other targets within the 318 bytes from 0x020A7352 fall inside this function but not
            // on a known block, so they raise a jump error.
            if ((lr12 & 0xFFFFFFFE) - 0x020A7352 < 318) {
                throw JumpError("FUN_020A7350", 0x020A7486, lr12);
            }
            // Any other target is dispatched through IndirectJump. TailJump then receives the R14
            // value saved here and the entry return address.
            var backupLR = ctx.R14;
            IndirectJump(ctx, lr12);
            TailJump(ctx, backupLR, bx2);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (lr12 & 1) << 5, 0xFF);
        }
    }
}
