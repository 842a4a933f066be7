/*
 * Four translated routines run against a RecompContext, charge cycle costs to the ARM9 scheduler
 * as they go, and handle events once the cycle count reaches NextEvent. Two of them share the word
 * at address 0x0219f768. One reads that word. The other adds a signed value to it, clamps the sum
 * to 0..0x7fffffff, stores it back, and calls FUN_02079684 when the result is large. The other two
 * take an object in R0 whose first word points to a table of function addresses, and call entries
 * of that table through Recomp.LookupFunc. Every routine returns by comparing the return address
 * with the R14 saved on entry, and resume labels let an unwind re-enter partway through.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Returns in R0 the word held at 0x0219f768. It builds no stack frame, so the return
        /// target comes straight from R14.
        /// </summary>
        public static void FUN_02075834(RecompContext ctx) {
            Recomp.NoteEntry(0x02075834);
            // Return address with bit 0 cleared. Bit 0 only selects the instruction set, so every
            // later comparison masks it off on both sides.
            uint RecompSavedLR = ctx.R14 & ~1u;
            // Fetch cycles for the whole function are charged up front. The block is then noted,
            // and pending scheduler events run if the cycle count has already reached NextEvent.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075820, 3, true);
            Recomp.NoteBlock(ctx, 0x02075834);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02075834);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207583c);
            ctx.R0 = 0x0219f768;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            uint RecompCheckFlagsDest = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(RecompCheckFlagsDest, (RecompCheckFlagsDest & 1u) != 0);
            // R14 no longer equal to the address saved on entry means the return must be routed. A
            // target from 0x02075836 up to 0x0207583F raises JumpError; unsigned subtraction makes
            // lower addresses wrap to large values, so they fail the test. Any other target goes
            // through IndirectJump, then TailJump gets the R14 from before that jump together with
            // the saved LR.
            if ((RecompCheckFlagsDest & ~1u) != RecompSavedLR) {
                if ((RecompCheckFlagsDest & ~1u) - (0x02075836 & ~1u) < 10u) throw Recomp.JumpError("FUN_02075834", 0x02075838, RecompCheckFlagsDest);
                uint RecompReturnDest = ctx.R14;
                Recomp.IndirectJump(ctx, RecompCheckFlagsDest);
                Recomp.TailJump(ctx, RecompReturnDest, RecompSavedLR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xff);
        }

        /// <summary>
        /// Adds the signed R0 to the unsigned word at 0x0219f768 using 64-bit arithmetic, clamps
        /// the sum to 0..0x7fffffff and stores it back. It calls FUN_02079684 with R0 = 40 when the
        /// stored value is 100000000 or more. Example: a stored 0x7FFFFFF0 plus R0 = 0x20 gives
        /// 0x80000010, which is above 0x7fffffff, so 0x7fffffff is stored and the call is made.
        /// </summary>
        public static void FUN_02075840(RecompContext ctx) {
            Recomp.NoteEntry(0x02075840);
            uint RecompSavedLR = ctx.R14 & ~1u;
            // While an unwind is being resumed, the matching label is entered directly, which
            // skips the entry cycle charge and the register push below.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02075864)) goto L_02075864;
                if (Recomp.TakePendingResume(0x02075870)) goto L_02075870;
                if (Recomp.TakePendingResume(0x02075880)) goto L_02075880;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075840, 16, true);
            Recomp.NoteBlock(ctx, 0x02075840);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02075840);
            // Pushes R4 and R14 as two words below R13, R4 at the lower address, then lowers R13
            // by 8. The epilogue at L_02075880 reads them back from the same offsets. The
            // scheduler counter is then reduced by what SequentialSaving gives for two word stores
            // at that base.
            uint RecompNewSP = ctx.R13;
            uint RecompSaveBase = RecompNewSP - 8u;
            NTRModern.ARM9.Memory.Write32(RecompSaveBase, ctx.R4);
            NTRModern.ARM9.Memory.Write32(RecompSaveBase + 4u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(RecompSaveBase, 2, true);
            ctx.R13 = RecompNewSP - 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02075884);
            ctx.R1 = 0x0219f768;
            // R4 becomes the high word of R0 sign-extended: 0xFFFFFFFF for a negative R0 and 0
            // otherwise.
            ctx.R4 = (uint)(((int)ctx.R0) >> 31);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R1 = 0;
            uint unsigned128 = ctx.R2;
            uint unsigned127 = ctx.R0;
            // The low word of the 64-bit sum goes to R3 with its carry in C. The high word R2 is 0
            // + R4 + carry, which treats the stored word as unsigned. Example: stored 5 and R0 =
            // -10 give R3 = 0xFFFFFFFB, carry 0 and R2 = 0xFFFFFFFF, so the sum is negative.
            uint unsigned126 = unsigned128 + unsigned127;
            ctx.C = unsigned126 < unsigned128;
            ctx.R3 = unsigned126;
            ctx.R12 = ctx.R1;
            ctx.R2 = ctx.R12;
            ctx.R2 = ctx.R2 + ctx.R4 + (uint)(ctx.C ? 1 : 0);
            ctx.R4 = 0;
            ctx.R0 = 0;
            // Compares the pair R2:R3 with zero. Subtracting 0 from R3 always sets C, so the
            // high-word subtract-with-carry only tests the sign of R2, and N equals V exactly when
            // the sum is not negative.
            uint unsigned125 = ctx.R3;
            uint unsigned124 = ctx.R4;
            uint unsigned123 = unsigned125 - unsigned124;
            ctx.C = unsigned125 >= unsigned124;
            ctx.R4 = unsigned123;
            ctx.R12 = ctx.R2;
            ctx.R4 = ctx.R12;
            uint unsigned122 = ctx.R4;
            uint unsigned121 = ctx.R0;
            uint unsigned120 = unsigned122 - unsigned121 - (uint)(ctx.C ? 0 : 1);
            ctx.N = (int)unsigned120 < 0;
            ctx.V = (int)((unsigned122 ^ unsigned121) & (unsigned122 ^ unsigned120)) < 0;
            ctx.R4 = unsigned120;
            // A non-negative sum falls through to the upper-bound test. A negative sum stores 0,
            // because R3 is set from R1, which holds 0 here.
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075864, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075860, 2, true);
                ctx.R3 = ctx.R1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075870, true);
                goto L_02075870;
            }
L_02075864:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075860, 5, true);
            // Computes 0:0x7fffffff minus R2:R3 with borrow. N differs from V only when the sum
            // exceeds 0x7fffffff, and in that case R3 is replaced by 0x7fffffff. The difference
            // itself stays in R0 and R1.
            ctx.R1 = 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02075888);
            ctx.R0 = 0x7fffffff;
            uint unsigned119 = ctx.R0;
            uint unsigned118 = ctx.R3;
            uint unsigned117 = unsigned119 - unsigned118;
            ctx.C = unsigned119 >= unsigned118;
            ctx.R0 = unsigned117;
            uint unsigned116 = ctx.R1;
            uint unsigned115 = ctx.R2;
            uint unsigned114 = unsigned116 - unsigned115 - (uint)(ctx.C ? 0 : 1);
            ctx.N = (int)unsigned114 < 0;
            ctx.V = (int)((unsigned116 ^ unsigned115) & (unsigned116 ^ unsigned114)) < 0;
            ctx.R1 = unsigned114;
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075870, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075860, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02075888);
                ctx.R3 = 0x7fffffff;
            }
L_02075870:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075860, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02075884);
            ctx.R0 = 0x0219f768;
            // The clamped value is written back to 0x0219f768 before the threshold test, so it is
            // stored whether or not the call below runs.
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R3);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207588c);
            ctx.R0 = 100000000;
            uint unsigned113 = ctx.R3;
            uint unsigned112 = ctx.R0;
            uint unsigned111 = unsigned113 - unsigned112;
            ctx.N = (int)unsigned111 < 0;
            ctx.Z = unsigned111 == 0;
            ctx.C = unsigned113 >= unsigned112;
            ctx.V = (int)((unsigned113 ^ unsigned112) & (unsigned113 ^ unsigned111)) < 0;
            // Unsigned compare: C clear means R3 is below 100000000, and the call is skipped.
            if (!ctx.C) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075880, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075860, 3, true);
                // R0 = 40 is the argument, and R14 is set to 0x02075881 so the callee returns with
                // bit 0 set. The call is recorded on the active-call stack around it. If an unwind
                // is in progress afterwards and cannot resume at 0x02075880, the function returns
                // at once without popping its frame.
                ctx.R0 = 0x00000028;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02079684, true);
                ctx.R14 = 0x02075881;
                Recomp.PushActiveCall(0x02075880);
                Funcs.FUN_02079684(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075880)) return;
            }
L_02075880:
            uint RecompRestoreReturnDest;
            // Epilogue: pops R4 and the return address and raises R13 by 8. The do/while(false)
            // lets break jump to the CPSR update when the popped address equals the saved LR.
            do {
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075880, 1, true);
                uint RecompStackBase = ctx.R13;
                uint RecompRestoreBase = RecompStackBase;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(RecompRestoreBase);
                RecompRestoreReturnDest = NTRModern.ARM9.Memory.Read32(RecompRestoreBase + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(RecompRestoreBase, 2, false);
                ctx.R13 = RecompStackBase + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(RecompRestoreReturnDest, (RecompRestoreReturnDest & 1u) != 0);
                if ((RecompRestoreReturnDest & ~1u) == RecompSavedLR) break;
                // A popped address equal to one of this function's labels continues at that label.
                // Any other address from 0x02075842 to 0x0207588F raises JumpError, and addresses
                // outside that range go through IndirectJump and then TailJump.
                switch (RecompRestoreReturnDest & ~1u) {
                    case 0x02075864 & ~1u: goto L_02075864;
                    case 0x02075870 & ~1u: goto L_02075870;
                    case 0x02075880 & ~1u: goto L_02075880;
                    default:
                        break;
                }
                if ((RecompRestoreReturnDest & ~1u) - (0x02075842 & ~1u) < 78u) throw Recomp.JumpError("FUN_02075840", 0x02075880, RecompRestoreReturnDest);
                uint RecompRestoreReturnReturnDest = ctx.R14;
                Recomp.IndirectJump(ctx, RecompRestoreReturnDest);
                Recomp.TailJump(ctx, RecompRestoreReturnReturnDest, RecompSavedLR);
            } while (false);
            // Sets the CPSR T bit from bit 0 of the return address as it stands here and keeps the
            // other bits of the control byte.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((RecompRestoreReturnDest & 1) << 5), 0xff);
        }

        /// <summary>
        /// Calls up to two entries of the table reached through the first word of the object in R0.
        /// When R2 is nonzero, it calls the entry at offset 8 and stores the R0 result as a word at
        /// R2. When R3 is nonzero, it calls the entry at offset 12 and stores the low byte of the
        /// result at R3. A zero pointer skips both its call and its store.
        /// </summary>
        public static void FUN_02075890(RecompContext ctx) {
            Recomp.NoteEntry(0x02075890);
            uint RecompSavedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020758a4)) goto L_020758a4;
                if (Recomp.TakePendingResume(0x020758a6)) goto L_020758a6;
                if (Recomp.TakePendingResume(0x020758b4)) goto L_020758b4;
                if (Recomp.TakePendingResume(0x020758b6)) goto L_020758b6;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075880, 7, true);
            Recomp.NoteBlock(ctx, 0x02075890);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02075890);
            // Pushes R3 to R7 and R14, 24 bytes with R3 lowest. The arguments then move into saved
            // registers so they survive the calls: R5 = word destination, R6 = object, R7 =
            // original R1, R4 = byte destination.
            uint RecompNewSP = ctx.R13;
            uint RecompSaveBase = RecompNewSP - 24u;
            NTRModern.ARM9.Memory.Write32(RecompSaveBase, ctx.R3);
            NTRModern.ARM9.Memory.Write32(RecompSaveBase + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(RecompSaveBase + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(RecompSaveBase + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(RecompSaveBase + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(RecompSaveBase + 20u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(RecompSaveBase, 6, true);
            ctx.R13 = RecompNewSP - 24u;
            ctx.R5 = ctx.R2;
            ctx.R6 = ctx.R0;
            ctx.R7 = ctx.R1;
            ctx.R4 = ctx.R3;
            uint unsigned117 = ctx.R5;
            uint unsigned116 = 0;
            uint unsigned115 = unsigned117 - unsigned116;
            ctx.N = (int)unsigned115 < 0;
            ctx.Z = unsigned115 == 0;
            ctx.C = unsigned117 >= unsigned116;
            ctx.V = (int)((unsigned117 ^ unsigned116) & (unsigned117 ^ unsigned115)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020758a6, true);
                goto L_020758a6;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02075880, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758a0, 2, true);
            // Loads the table address from the object's first word, then the entry at table + 8.
            // R0 and R1 still hold the caller's values and serve as its arguments.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 8);
            uint RecompCheckFlagsDest = ctx.R2;
            ctx.R14 = 0x020758a5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(RecompCheckFlagsDest, (RecompCheckFlagsDest & 1u) != 0);
            ctx.R14 = 0x020758a5;
            // LookupFunc resolves the loaded address to a translated function and calls it with
            // R14 = 0x020758a5. An unwind that cannot resume at 0x020758a4 returns from here.
            Recomp.LookupFunc(RecompCheckFlagsDest)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020758a4)) return;
L_020758a4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758a0, 1, true);
            // The first call's result is written as a 32-bit word to the pointer that arrived in
            // R2 and was kept in R5.
            NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
L_020758a6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758a0, 2, true);
            uint unsigned114 = ctx.R4;
            uint unsigned113 = 0;
            uint unsigned112 = unsigned114 - unsigned113;
            ctx.N = (int)unsigned112 < 0;
            ctx.Z = unsigned112 == 0;
            ctx.C = unsigned114 >= unsigned113;
            ctx.V = (int)((unsigned114 ^ unsigned113) & (unsigned114 ^ unsigned112)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020758b6, true);
                goto L_020758b6;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758a0, 5, true);
            // Rebuilds the arguments from saved registers, because the first call may have changed
            // R0 and R1. R0 becomes the object and R1 the original R1; the add of 0 only sets
            // flags. Then the entry at table + 12 is loaded.
            ctx.R0 = ctx.R6;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            uint unsigned111 = ctx.R7;
            uint unsigned110 = 0;
            uint unsigned109 = unsigned111 + unsigned110;
            ctx.N = (int)unsigned109 < 0;
            ctx.Z = unsigned109 == 0;
            ctx.C = unsigned109 < unsigned111;
            ctx.V = (int)((unsigned111 ^ unsigned109) & (unsigned110 ^ unsigned109)) < 0;
            ctx.R1 = unsigned109;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 12);
            uint RecompCheckFlagsDest2 = ctx.R2;
            ctx.R14 = 0x020758b5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(RecompCheckFlagsDest2, (RecompCheckFlagsDest2 & 1u) != 0);
            ctx.R14 = 0x020758b5;
            Recomp.LookupFunc(RecompCheckFlagsDest2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020758b4)) return;
L_020758b4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758a0, 1, true);
            // Only the low 8 bits of the second result are written, to the pointer that arrived in
            // R3.
            NTRModern.ARM9.Memory.Write8(ctx.R4, (byte)ctx.R0);
L_020758b6:
            uint RecompRestoreReturnDest;
            do {
                // Epilogue pops R3 to R7 and the return address from the 24-byte frame. Addresses
                // equal to internal labels continue in place. Other addresses from 0x02075892 to
                // 0x020758B7 raise JumpError.
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758a0, 1, true);
                uint RecompStackBase = ctx.R13;
                uint RecompRestoreBase = RecompStackBase;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(RecompRestoreBase);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(RecompRestoreBase + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(RecompRestoreBase + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(RecompRestoreBase + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(RecompRestoreBase + 16u);
                RecompRestoreReturnDest = NTRModern.ARM9.Memory.Read32(RecompRestoreBase + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(RecompRestoreBase, 6, false);
                ctx.R13 = RecompStackBase + 24u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(RecompRestoreReturnDest, (RecompRestoreReturnDest & 1u) != 0);
                if ((RecompRestoreReturnDest & ~1u) == RecompSavedLR) break;
                switch (RecompRestoreReturnDest & ~1u) {
                    case 0x020758a4 & ~1u: goto L_020758a4;
                    case 0x020758a6 & ~1u: goto L_020758a6;
                    case 0x020758b4 & ~1u: goto L_020758b4;
                    case 0x020758b6 & ~1u: goto L_020758b6;
                    default:
                        break;
                }
                if ((RecompRestoreReturnDest & ~1u) - (0x02075892 & ~1u) < 38u) throw Recomp.JumpError("FUN_02075890", 0x020758b6, RecompRestoreReturnDest);
                uint RecompRestoreReturnReturnDest = ctx.R14;
                Recomp.IndirectJump(ctx, RecompRestoreReturnDest);
                Recomp.TailJump(ctx, RecompRestoreReturnReturnDest, RecompSavedLR);
            } while (false);
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((RecompRestoreReturnDest & 1) << 5), 0xff);
        }

        /// <summary>
        /// Counts how many indices give a nonzero result. It calls the table entry at offset 0 of
        /// the object in R0 to get a count N. It then calls the entry at offset 8 with R1 = i for
        /// each i from 0 while i &lt; N, using a signed compare. The number of nonzero results is
        /// returned in R0. Example: N = 3 with results 1, 0 and 5 returns 2; an N of 0 or below
        /// makes no further calls and returns 0.
        /// </summary>
        public static void FUN_020758B8(RecompContext ctx) {
            Recomp.NoteEntry(0x020758b8);
            uint RecompSavedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020758c6)) goto L_020758c6;
                if (Recomp.TakePendingResume(0x020758ca)) goto L_020758ca;
                if (Recomp.TakePendingResume(0x020758d4)) goto L_020758d4;
                if (Recomp.TakePendingResume(0x020758da)) goto L_020758da;
                if (Recomp.TakePendingResume(0x020758dc)) goto L_020758dc;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758a0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758c0, 3, true);
            Recomp.NoteBlock(ctx, 0x020758b8);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020758b8);
            uint RecompNewSP = ctx.R13;
            uint RecompSaveBase = RecompNewSP - 24u;
            NTRModern.ARM9.Memory.Write32(RecompSaveBase, ctx.R3);
            NTRModern.ARM9.Memory.Write32(RecompSaveBase + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(RecompSaveBase + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(RecompSaveBase + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(RecompSaveBase + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(RecompSaveBase + 20u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(RecompSaveBase, 6, true);
            ctx.R13 = RecompNewSP - 24u;
            // The table address is read from the object's first word, and the object is kept in
            // R7. R4 (the nonzero count) and R5 (the index) both start at 0 before the count call.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            uint unsigned123 = ctx.R0;
            uint unsigned122 = 0;
            uint unsigned121 = unsigned123 + unsigned122;
            ctx.C = unsigned121 < unsigned123;
            ctx.V = (int)((unsigned123 ^ unsigned121) & (unsigned122 ^ unsigned121)) < 0;
            ctx.R7 = unsigned121;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R4 = 0;
            uint unsigned120 = 0;
            ctx.N = (int)unsigned120 < 0;
            ctx.Z = unsigned120 == 0;
            ctx.R5 = unsigned120;
            uint unsigned119 = ctx.R1;
            ctx.R14 = 0x020758c7;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(unsigned119, (unsigned119 & 1u) != 0);
            ctx.R14 = 0x020758c7;
            Recomp.LookupFunc(unsigned119)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020758c6)) return;
L_020758c6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758c0, 2, true);
            // The count goes into R6, and control jumps to the loop test at L_020758dc, so the
            // body never runs when the count is 0 or below.
            ctx.R6 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020758dc, true);
            goto L_020758dc;
L_020758ca:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758c0, 5, true);
            // Every loop iteration notes the block and runs scheduler events once the cycle limit
            // is reached, so a long loop still lets events fire between calls.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020758ca);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020758ca);
            // Argument setup: R0 = object and R1 = current index. The table address is loaded
            // again on every iteration, because the previous call may have changed R2.
            ctx.R0 = ctx.R7;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            uint unsigned118 = ctx.R5;
            uint unsigned117 = 0;
            uint unsigned116 = unsigned118 + unsigned117;
            ctx.N = (int)unsigned116 < 0;
            ctx.Z = unsigned116 == 0;
            ctx.C = unsigned116 < unsigned118;
            ctx.V = (int)((unsigned118 ^ unsigned116) & (unsigned117 ^ unsigned116)) < 0;
            ctx.R1 = unsigned116;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 8);
            uint RecompCheckFlagsDest = ctx.R2;
            ctx.R14 = 0x020758d5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(RecompCheckFlagsDest, (RecompCheckFlagsDest & 1u) != 0);
            ctx.R14 = 0x020758d5;
            Recomp.LookupFunc(RecompCheckFlagsDest)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020758d4)) return;
L_020758d4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758c0, 2, true);
            uint unsigned115 = ctx.R0;
            ctx.Z = unsigned115 == 0;
            // A zero result skips the increment of R4. The index in R5 advances either way.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020758da, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758c0, 1, true);
                ctx.R4 = ctx.R4 + 1;
            }
L_020758da:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758c0, 1, true);
            ctx.R5 = ctx.R5 + 1;
L_020758dc:
            uint RecompRestoreReturnDest;
            do {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758c0, 2, true);
                uint unsigned114 = ctx.R5;
                uint unsigned113 = ctx.R6;
                uint unsigned112 = unsigned114 - unsigned113;
                ctx.N = (int)unsigned112 < 0;
                ctx.V = (int)((unsigned114 ^ unsigned113) & (unsigned114 ^ unsigned112)) < 0;
                // Signed test of R5 < R6: N differs from V while the index is below the count, and
                // control then returns to the loop body.
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020758ca, true);
                    goto L_020758ca;
                }
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020758e0, 2, true);
                // R0 takes the nonzero count before R4 is overwritten by the pop of the saved
                // registers.
                uint unsigned111 = ctx.R4;
                uint unsigned110 = 0;
                uint unsigned109 = unsigned111 + unsigned110;
                ctx.N = (int)unsigned109 < 0;
                ctx.Z = unsigned109 == 0;
                ctx.C = unsigned109 < unsigned111;
                ctx.V = (int)((unsigned111 ^ unsigned109) & (unsigned110 ^ unsigned109)) < 0;
                ctx.R0 = unsigned109;
                uint RecompStackBase = ctx.R13;
                uint RecompRestoreBase = RecompStackBase;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(RecompRestoreBase);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(RecompRestoreBase + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(RecompRestoreBase + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(RecompRestoreBase + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(RecompRestoreBase + 16u);
                RecompRestoreReturnDest = NTRModern.ARM9.Memory.Read32(RecompRestoreBase + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(RecompRestoreBase, 6, false);
                ctx.R13 = RecompStackBase + 24u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(RecompRestoreReturnDest, (RecompRestoreReturnDest & 1u) != 0);
                if ((RecompRestoreReturnDest & ~1u) == RecompSavedLR) break;
                switch (RecompRestoreReturnDest & ~1u) {
                    case 0x020758c6 & ~1u: goto L_020758c6;
                    case 0x020758ca & ~1u: goto L_020758ca;
                    case 0x020758d4 & ~1u: goto L_020758d4;
                    case 0x020758da & ~1u: goto L_020758da;
                    case 0x020758dc & ~1u: goto L_020758dc;
                    default:
                        break;
                }
                // Popped addresses from 0x020758BA to 0x020758E3 that are not labels of this
                // function raise JumpError.
                if ((RecompRestoreReturnDest & ~1u) - (0x020758ba & ~1u) < 42u) throw Recomp.JumpError("FUN_020758B8", 0x020758e2, RecompRestoreReturnDest);
                uint RecompRestoreReturnReturnDest = ctx.R14;
                Recomp.IndirectJump(ctx, RecompRestoreReturnDest);
                Recomp.TailJump(ctx, RecompRestoreReturnReturnDest, RecompSavedLR);
            } while (false);
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((RecompRestoreReturnDest & 1) << 5), 0xff);
        }
    }
}
