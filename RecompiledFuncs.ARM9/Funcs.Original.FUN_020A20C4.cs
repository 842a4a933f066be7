/*
 * Configures an object inside an emulated ARM9 routine: it reads the object's index byte, finds
 * that index's 176-byte row in a fixed table, and branches on the row's type byte. Registers,
 * flags and the 32-byte stack frame live in the RecompContext and in emulated memory. Each block
 * adds its cycle cost to the shared scheduler count, and some blocks also check for pending
 * scheduler events. Every call to another routine records its call site, so an unwinding call
 * either resumes at the matching label here or makes this routine return at once. Three epilogues
 * pop the saved registers and compare the popped return address with the one held at entry. They
 * return normally on a match, and otherwise jump to a label here or leave through IndirectJump and
 * TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
   public static partial class Original {
      /// <summary>
      /// Sets up the object passed in R0 from its row in a shared type table, keyed by the byte at
      /// object+109; each row is 176 bytes. Type 3 and type 5 only set slot flags through
      /// FUN_020C4C2C. Type 0 returns at once. Any other type computes a value, clamps it and
      /// stores it. All paths leave through the same 32-byte epilogue.
      /// </summary>
      public static void FUN_020A20C4(RecompContext ctx) {
         // NoteEntry runs before the resume check, so it is reached both on a fresh call and when
         // execution resumes at one of the labels below.
         Recomp.NoteEntry(34218180u);
         // rt is the caller's return address from R14 with bit 0 cleared, so an ARM or a Thumb
         // return address compares equal in the epilogues. It is copied into a local here because
         // every call below overwrites R14 with its own return address.
         uint rt = (ctx.R14 & 4294967294u);
         // When execution resumes part-way through, control jumps to the label just after the call
         // whose return address matches. Each resume address is its label in hex, for example
         // 34218220 = 0x020A20EC. A resume point added without a case here can never be
         // re-entered.
         if (Recomp.HasPendingResume) {
            // A resume skips the prologue and every block before its label, so the code after that
            // label works only on the registers and stack frame that ctx already holds. The
            // 32-byte frame pushed at entry must still be in place for the epilogue to pop.
            if (Recomp.TakePendingResume(34218220u)) goto L_020A20EC;
            if (Recomp.TakePendingResume(34218228u)) goto L_020A20F4;
            if (Recomp.TakePendingResume(34218234u)) goto L_020A20FA;
            if (Recomp.TakePendingResume(34218244u)) goto L_020A2104;
            if (Recomp.TakePendingResume(34218246u)) goto L_020A2106;
            if (Recomp.TakePendingResume(34218254u)) goto L_020A210E;
            if (Recomp.TakePendingResume(34218264u)) goto L_020A2118;
            if (Recomp.TakePendingResume(34218266u)) goto L_020A211A;
            if (Recomp.TakePendingResume(34218272u)) goto L_020A2120;
            if (Recomp.TakePendingResume(34218290u)) goto L_020A2132;
            if (Recomp.TakePendingResume(34218298u)) goto L_020A213A;
            if (Recomp.TakePendingResume(34218312u)) goto L_020A2148;
            if (Recomp.TakePendingResume(34218334u)) goto L_020A215E;
            if (Recomp.TakePendingResume(34218342u)) goto L_020A2166;
            if (Recomp.TakePendingResume(34218354u)) goto L_020A2172;
            if (Recomp.TakePendingResume(34218360u)) goto L_020A2178;
            if (Recomp.TakePendingResume(34218364u)) goto L_020A217C;
            if (Recomp.TakePendingResume(34218374u)) goto L_020A2186;
            if (Recomp.TakePendingResume(34218392u)) goto L_020A2198;
            if (Recomp.TakePendingResume(34218396u)) goto L_020A219C;
            if (Recomp.TakePendingResume(34218406u)) goto L_020A21A6;
            if (Recomp.TakePendingResume(34218414u)) goto L_020A21AE;
            if (Recomp.TakePendingResume(34218422u)) goto L_020A21B6;
            if (Recomp.TakePendingResume(34218446u)) goto L_020A21CE;
            if (Recomp.TakePendingResume(34218456u)) goto L_020A21D8;
            if (Recomp.TakePendingResume(34218458u)) goto L_020A21DA;
            if (Recomp.TakePendingResume(34218464u)) goto L_020A21E0;
            if (Recomp.TakePendingResume(34218472u)) goto L_020A21E8;
            if (Recomp.TakePendingResume(34218488u)) goto L_020A21F8;
            if (Recomp.TakePendingResume(34218498u)) goto L_020A2202;
            if (Recomp.TakePendingResume(34218500u)) goto L_020A2204;
            if (Recomp.TakePendingResume(34218506u)) goto L_020A220A;
            if (Recomp.TakePendingResume(34218514u)) goto L_020A2212;
            if (Recomp.TakePendingResume(34218518u)) goto L_020A2216;
            if (Recomp.TakePendingResume(34218526u)) goto L_020A221E;
            if (Recomp.TakePendingResume(34218534u)) goto L_020A2226;
            if (Recomp.TakePendingResume(34218572u)) goto L_020A224C;
            if (Recomp.TakePendingResume(34218582u)) goto L_020A2256;
            if (Recomp.TakePendingResume(34218590u)) goto L_020A225E;
            if (Recomp.TakePendingResume(34218598u)) goto L_020A2266;
            // When none of these addresses matches, no goto is taken and the routine runs from its
            // first block, as on a fresh call.
            if (Recomp.TakePendingResume(34218608u)) goto L_020A2270;
         }
         // The cycle cost of each block is charged before the block runs. The event check that
         // follows lets scheduler events run before this block continues.
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218176u, 12, true);
         Recomp.NoteBlock(ctx, 34218180u);
         if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 34218180u);
         }
         // Pushes R1 to R3 at sp+0 to sp+8, R4 to R7 at sp+12 to sp+24, and the return address at
         // sp+28. All three epilogues pop in this same layout.
         ctx.R13 = (ctx.R13 - 32u);
         NTRModern.ARM9.Memory.Write32((ctx.R13 + 8u), ctx.R3);
         NTRModern.ARM9.Memory.Write32((ctx.R13 + 4u), ctx.R2);
         NTRModern.ARM9.Memory.Write32((ctx.R13 + 0u), ctx.R1);
         NTRModern.ARM9.Memory.Write32((ctx.R13 + 12u), ctx.R4);
         NTRModern.ARM9.Memory.Write32((ctx.R13 + 16u), ctx.R5);
         NTRModern.ARM9.Memory.Write32((ctx.R13 + 20u), ctx.R6);
         NTRModern.ARM9.Memory.Write32((ctx.R13 + 24u), ctx.R7);
         // Each epilogue pops the value saved at sp+28 as its jump target, so anything that
         // rewrites that slot changes where this routine goes when it finishes.
         NTRModern.ARM9.Memory.Write32((ctx.R13 + 28u), ctx.R14);
         // Subtracts the cycle saving for the eight sequential stores. The epilogues do the same
         // for their eight loads.
         NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 8, true);
         // R5 holds the object pointer for the whole function. Every call that operates on the
         // object reloads R0 from R5.
         ctx.R5 = ctx.R0;
         // The index byte at object+109 is read unsigned, so it ranges from 0 to 255 and the
         // largest row offset is 255 * 176 = 44880.
         ctx.R1 = ctx.R5;
         ctx.R1 = (ctx.R1 + 109u);
         ctx.R2 = NTRModern.ARM9.Memory.Read8((ctx.R1));
         // R6 = 176 is the row size. On the path for types other than 3 and 5, nothing writes R6
         // again before the row offset is recomputed after FUN_020C41EC, so that later multiply
         // still uses 176.
         ctx.R6 = 176u;
         ctx.R1 = ctx.R2;
         // Each table constant is preceded by a word-read charge at an address just past the last
         // label. This one uses 34218612, the two halfword columns use 34218616 and 34218620, and
         // the constant passed to FUN_020C4A2C uses 34218624.
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34218612u);
         ctx.R2 = 35282820u;
         // Converts the index byte into a byte offset into the table. For example, index 3 gives 3
         // * 176 = 528.
         ctx.R1 = (ctx.R6 * ctx.R1);
         // The type byte is at table row offset 84, because 35282820 - 35282736 = 84. The
         // halfwords read later are at row offsets 0 (35282736) and 2 (35282738).
         ctx.R2 = NTRModern.ARM9.Memory.Read8((ctx.R2 + ctx.R1));
         uint cmp_left = ctx.R2;
         uint cmp_right = 3u;
         uint cmp_result = (cmp_left - cmp_right);
         ctx.Z = (cmp_result == 0u);
         ctx.C = (cmp_left >= cmp_right);
         ctx.V = ((int)((cmp_left ^ cmp_right) & (cmp_left ^ cmp_result)) < 0);
         // Only type 3 continues below. All other types go to the type-5 check at L_020A2120, with
         // R2 still holding the type byte.
         if (!ctx.Z) {
            // A taken branch charges JumpCycles to its target, while the fall-through path charges
            // further fetch cycles, so each outcome of a test pays its own cost. The same pattern
            // repeats at every branch below.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218272u, true);
            goto L_020A2120;
         }
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218176u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34218208u, 6, true);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34218616u);
         ctx.R0 = 35282736u;
         // R1 still holds the row offset from the multiply, so this reads halfword 0 of the
         // index's row. R2 is reused here and no longer holds the type byte, which the type-3 path
         // does not need again.
         ctx.R2 = LibRecomp.ARM9.Loads.Halfword((ctx.R0 + ctx.R1));
         ctx.R0 = 10u;
         // The first argument is the row's halfword 0 multiplied by 10, and the second is halfword
         // 2.
         ctx.R0 = (ctx.R2 * ctx.R0);
         ctx.N = ((int)ctx.R0 < 0);
         ctx.Z = (ctx.R0 == 0u);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34218620u);
         ctx.R2 = 35282738u;
         // The load uses R1 as both its offset and its destination, so from here on R1 holds
         // halfword 2 and the row offset is gone. The type-3 path never reads the row offset
         // again.
         ctx.R1 = LibRecomp.ARM9.Loads.Halfword((ctx.R2 + ctx.R1));
         // This call passes false as the second argument of JumpCycles, the position where the
         // epilogues pass bit 0 of their jump target.
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248u, false);
         // R14 is set to the call-site address plus 1, which puts bit 0 into the return address.
         // PushActiveCall, the unwind check and the resume case all use the even address 34218220.
         ctx.R14 = 34218221u;
         // PushActiveCall and PopActiveCall bracket the call with that same call-site address, so
         // the active-call record matches the label that a resume would jump to.
         Recomp.PushActiveCall(34218220u);
         Funcs.FUN_020185E8(ctx);
         Recomp.PopActiveCall();
         // If a call unwinds and this call site cannot be resumed, the function returns at once
         // and skips the rest of its work.
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218220u)) return;
L_020A20EC:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218208u, 3, true);
         // FUN_020185E8 returns its result in R0, and that result becomes the slot count. For
         // example, halfword 0 = 2 and halfword 2 = 7 pass 20 and 7, and whatever comes back is
         // clamped next.
         ctx.R6 = ctx.R0;
         uint cmp_left_9 = ctx.R6;
         uint cmp_right_9 = 9u;
         uint cmp_result_9 = (cmp_left_9 - cmp_right_9);
         ctx.N = ((int)cmp_result_9 < 0);
         ctx.Z = (cmp_result_9 == 0u);
         ctx.V = ((int)((cmp_left_9 ^ cmp_right_9) & (cmp_left_9 ^ cmp_result_9)) < 0);
         // The result is signed-clamped to at most 9, so that no more than nine slots are set
         // below.
         if (ctx.Z || ctx.N != ctx.V) {
            // This branch keeps the result when it is 9 or less as a signed value. For example, 12
            // takes the else branch and becomes 9, while 9 or 4 is kept. A result of -2 is also
            // kept and makes the first loop run zero times.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218228u, true);
         } else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218208u, 1, true);
            ctx.R6 = 9u;
         }
L_020A20F4:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218208u, 3, true);
         // First loop: slots 5 to 5+count-1 get flag 1. A count of 0 or less (signed) skips it.
         ctx.R4 = 0u;
         // R7 is the flag and R6 the bound for every pass, and both are read again after each
         // FUN_020C4C2C call. The loop therefore depends on those two registers coming back
         // unchanged from that call.
         ctx.R7 = 1u;
         // The loop enters at its test rather than its body, so a count of 0 makes no calls at
         // all.
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218246u, true);
         goto L_020A2106;
L_020A20FA:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218208u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34218240u, 2, true);
         // NoteBlock and the event check run on every pass through the loop head, not only on the
         // first.
         Recomp.NoteBlock(ctx, 34218234u);
         // Loop heads check for events too, so that long slot loops do not delay scheduled events.
         if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 34218234u);
         }
         ctx.R0 = ctx.R5;
         // The slot number is R4 + 5, so R4 = 0 addresses slot 5, and the last pass with count 9
         // (R4 = 8) addresses slot 13.
         ctx.R1 = (ctx.R4 + 5u);
         uint add_left_29 = ctx.R7;
         uint add_right_9 = 0u;
         uint add_result_9 = (add_left_29 + add_right_9);
         ctx.N = ((int)add_result_9 < 0);
         ctx.Z = (add_result_9 == 0u);
         ctx.C = (add_result_9 < add_left_29);
         ctx.V = ((int)((add_left_29 ^ add_result_9) & (add_right_9 ^ add_result_9)) < 0);
         ctx.R2 = add_result_9;
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34360364u, true);
         ctx.R14 = 34218245u;
         Recomp.PushActiveCall(34218244u);
         // FUN_020C4C2C receives the object in R0, the slot number in R1 and the flag in R2. Its
         // R0 result is not read, because the next pass sets R0 from R5 again.
         Funcs.FUN_020C4C2C(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218244u)) return;
L_020A2104:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218240u, 1, true);
         // R4 is incremented after the call returns, so a resume at L_020A2104 still advances to
         // the next slot.
         ctx.R4 = (ctx.R4 + 1u);
L_020A2106:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218240u, 2, true);
         uint cmp_left_11 = ctx.R4;
         uint cmp_right_11 = ctx.R6;
         uint cmp_result_11 = (cmp_left_11 - cmp_right_11);
         ctx.N = ((int)cmp_result_11 < 0);
         ctx.V = ((int)((cmp_left_11 ^ cmp_right_11) & (cmp_left_11 ^ cmp_result_11)) < 0);
         // A signed less-than test (N != V), which is why a negative count skips the first loop.
         if (ctx.N != ctx.V) {
            // For example, with a count of 3 the test sees R4 = 0, 1 and 2 and loops back each
            // time, then falls through at R4 = 3.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218234u, true);
            goto L_020A20FA;
         }
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218240u, 2, true);
         // Second loop: R4 carries on from where the first loop stopped, and slots up to 13 get
         // flag 0. Together the loops cover exactly slots 5 to 13. For example, count 3 sets slots
         // 5 to 7 and clears slots 8 to 13.
         ctx.R6 = 0u;
         // Like the first loop, this one enters at its test, so when the first loop has already
         // reached R4 = 9 no clearing calls are made.
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218266u, true);
         goto L_020A211A;
L_020A210E:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218240u, 5, true);
         // This loop head has its own block note and event check, like the head of the first loop.
         Recomp.NoteBlock(ctx, 34218254u);
         if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 34218254u);
         }
         ctx.R0 = ctx.R5;
         // The slot formula R4 + 5 is the same as in the first loop, and R2 is taken from R6,
         // which holds 0.
         ctx.R1 = (ctx.R4 + 5u);
         uint add_left_37 = ctx.R6;
         uint add_right_13 = 0u;
         uint add_result_13 = (add_left_37 + add_right_13);
         ctx.N = ((int)add_result_13 < 0);
         ctx.Z = (add_result_13 == 0u);
         ctx.C = (add_result_13 < add_left_37);
         ctx.V = ((int)((add_left_37 ^ add_result_13) & (add_right_13 ^ add_result_13)) < 0);
         ctx.R2 = add_result_13;
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34360364u, true);
         ctx.R14 = 34218265u;
         Recomp.PushActiveCall(34218264u);
         Funcs.FUN_020C4C2C(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218264u)) return;
L_020A2118:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218240u, 1, true);
         ctx.R4 = (ctx.R4 + 1u);
L_020A211A:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218240u, 2, true);
         uint cmp_left_12 = ctx.R4;
         // The bound 9 matches the first loop's clamp, so the last slot cleared is 8 + 5 = 13.
         uint cmp_right_12 = 9u;
         uint cmp_result_12 = (cmp_left_12 - cmp_right_12);
         ctx.N = ((int)cmp_result_12 < 0);
         ctx.Z = (cmp_result_12 == 0u);
         ctx.C = (cmp_left_12 >= cmp_right_12);
         ctx.V = ((int)((cmp_left_12 ^ cmp_right_12) & (cmp_left_12 ^ cmp_result_12)) < 0);
         if (ctx.N != ctx.V) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218254u, true);
            goto L_020A210E;
         }
         NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34218240u, 1, true);
         // Restores R1 to R7 and takes the saved return address as the jump target. The stack
         // pointer moves back up by 32 only after every load.
         ctx.R1 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 0u));
         ctx.R2 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 4u));
         ctx.R3 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 8u));
         ctx.R4 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 12u));
         ctx.R5 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 16u));
         ctx.R6 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 20u));
         ctx.R7 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 24u));
         uint jump_target = NTRModern.ARM9.Memory.Read32((ctx.R13 + 28u));
         // As in the prologue, a saving for eight sequential accesses is subtracted, here with
         // false as the third argument where the prologue passes true.
         NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 8, false);
         ctx.R13 = (ctx.R13 + 32u);
         // The return jump is charged with bit 0 of the popped address as the second argument,
         // before the target is compared with rt.
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jump_target, (jump_target & 1u) != 0u);
         // The popped return address is compared with the one saved at entry, with bit 0 cleared.
         // If it differs, it is treated as a jump: addresses inside this function go to their
         // label, and anything else leaves through IndirectJump and TailJump.
         if ((jump_target & 4294967294u) != rt) {
            uint funcAddr = (jump_target & 4294967294u);
            // The range checks split this routine's labels into four groups, so each switch tests
            // only a few addresses. Only the addresses listed here map to labels; a call-site
            // resume point such as 34218220 has no case.
            if (funcAddr <= 34218396u) {
               switch (funcAddr) {
                  case 34218228: goto L_020A20F4;
                  case 34218234: goto L_020A20FA;
                  case 34218246: goto L_020A2106;
                  case 34218254: goto L_020A210E;
                  case 34218266: goto L_020A211A;
                  case 34218272: goto L_020A2120;
                  case 34218298: goto L_020A213A;
                  case 34218360: goto L_020A2178;
                  case 34218364: goto L_020A217C;
                  case 34218396: goto L_020A219C;
               }
            } else if (funcAddr <= 34218514u) {
               switch (funcAddr) {
                  case 34218414: goto L_020A21AE;
                  case 34218458: goto L_020A21DA;
                  case 34218472: goto L_020A21E8;
                  case 34218500: goto L_020A2204;
                  case 34218514: goto L_020A2212;
               }
            } else if (funcAddr <= 34218582u) {
               switch (funcAddr) {
                  case 34218572: goto L_020A224C;
                  case 34218582: goto L_020A2256;
               }
            } else {
               switch (funcAddr) {
                  case 34218590: goto L_020A225E;
                  case 34218598: goto L_020A2266;
                  case 34218608: goto L_020A2270;
               }
            }
            // A single unsigned compare covers 34218182 to 34218627. Addresses below the start
            // wrap to large values and fail the test. Any address in that range that is not a
            // label throws rather than jumping out of the function.
            if (funcAddr - 34218182u < 446u) {
               // JumpError receives the routine name, an address for this exit and the popped
               // target. A target inside the routine that is not a label is therefore reported
               // instead of being treated as a call elsewhere.
               throw Recomp.JumpError("FUN_020A20C4", 34218270u, jump_target);
            }
            // R14 is read before IndirectJump runs and is passed to TailJump together with rt.
            uint indirect_ra = ctx.R14;
            Recomp.IndirectJump(ctx, jump_target);
            Recomp.TailJump(ctx, indirect_ra, rt);
         }
         // Copies bit 0 of the return address into the CPSR T bit (bit 5; mask 4294967263 clears
         // only that bit), so the caller resumes in the instruction set its return address names.
         ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((jump_target & 1u) << 5), 0b11111111);
         // Only type 3 reaches this exit. Nothing in this routine writes the saved slots on that
         // path, so the caller gets its R1 to R7 back as they were pushed.
         return;
L_020A2120:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218272u, 2, true);
         uint cmp_left_16 = ctx.R2;
         uint cmp_right_16 = 5u;
         uint cmp_result_16 = (cmp_left_16 - cmp_right_16);
         ctx.Z = (cmp_result_16 == 0u);
         ctx.V = ((int)((cmp_left_16 ^ cmp_right_16) & (cmp_left_16 ^ cmp_result_16)) < 0);
         // Any type other than 5 moves on to the type-0 test at L_020A21AE, again with R2
         // unchanged.
         if (!ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218414u, true);
            goto L_020A21AE;
         }
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218272u, 7, true);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34218616u);
         ctx.R0 = 35282736u;
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34218620u);
         ctx.R2 = 35282738u;
         // Both halfwords are read with the row offset in R1. R0 takes halfword 0 first, and then
         // R1 is overwritten with halfword 2, giving the same argument layout as the type-3 call.
         ctx.R0 = LibRecomp.ARM9.Loads.Halfword((ctx.R0 + ctx.R1));
         ctx.R1 = LibRecomp.ARM9.Loads.Halfword((ctx.R2 + ctx.R1));
         uint shimm_val_17 = ctx.R0;
         ctx.N = ((int)(shimm_val_17 << 2) < 0);
         ctx.Z = ((shimm_val_17 << 2) == 0u);
         ctx.C = ((shimm_val_17 & 1073741824u) != 0u);
         // Type 5 passes halfword 0 multiplied by 4 (shifted left by 2) instead of multiplied by
         // 10.
         ctx.R0 = (shimm_val_17 << 2);
         // For example, halfword 0 = 5 passes 20 in R0, with halfword 2 in R1, to the same
         // FUN_020185E8 that type 3 calls.
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248u, false);
         ctx.R14 = 34218291u;
         Recomp.PushActiveCall(34218290u);
         Funcs.FUN_020185E8(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218290u)) return;
L_020A2132:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218272u, 3, true);
         // The result goes into R4, and the rest of the type-5 path uses it to pick slot 7 -
         // result.
         ctx.R4 = ctx.R0;
         uint cmp_left_17 = ctx.R4;
         uint cmp_right_17 = 3u;
         uint cmp_result_17 = (cmp_left_17 - cmp_right_17);
         ctx.N = ((int)cmp_result_17 < 0);
         ctx.Z = (cmp_result_17 == 0u);
         ctx.V = ((int)((cmp_left_17 ^ cmp_right_17) & (cmp_left_17 ^ cmp_result_17)) < 0);
         // The result is signed-clamped to at most 3.
         if (ctx.Z || ctx.N != ctx.V) {
            // For example, 6 takes the else branch and becomes 3, while 2 or -1 is kept.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218298u, true);
         } else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218272u, 1, true);
            ctx.R4 = 3u;
         }
L_020A213A:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218272u, 2, true);
         uint cmp_left_18 = ctx.R4;
         uint cmp_right_18 = 3u;
         uint cmp_result_18 = (cmp_left_18 - cmp_right_18);
         ctx.N = ((int)cmp_result_18 < 0);
         ctx.V = ((int)((cmp_left_18 ^ cmp_right_18) & (cmp_left_18 ^ cmp_result_18)) < 0);
         // A result of 3 or more skips the extra setup and goes straight to the flag loops.
         if (ctx.N == ctx.V) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218360u, true);
            goto L_020A2178;
         }
         // Only a result below 3 reaches here. The test is signed, so negative results reach here
         // too.
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218272u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34218304u, 4, true);
         ctx.R1 = 7u;
         ctx.R0 = ctx.R5;
         // The slot number is 7 - result. For example, result 1 checks slot 6.
         uint sub_left_9 = ctx.R1;
         uint sub_right_9 = ctx.R4;
         uint sub_result_9 = (sub_left_9 - sub_right_9);
         ctx.N = ((int)sub_result_9 < 0);
         ctx.Z = (sub_result_9 == 0u);
         ctx.C = (sub_left_9 >= sub_right_9);
         ctx.V = ((int)((sub_left_9 ^ sub_right_9) & (sub_left_9 ^ sub_result_9)) < 0);
         ctx.R1 = sub_result_9;
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34360292u, true);
         ctx.R14 = 34218313u;
         Recomp.PushActiveCall(34218312u);
         // FUN_020C4BE4 receives the object in R0 and the slot 7 - result in R1. A negative result
         // gives a slot above 7; for example, -1 checks slot 8.
         Funcs.FUN_020C4BE4(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218312u)) return;
L_020A2148:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218304u, 2, true);
         uint cmp_left_19 = ctx.R0;
         ctx.Z = (cmp_left_19 == 0u);
         // A nonzero R0 from FUN_020C4BE4 skips the four-call setup below and goes straight to the
         // flag loops.
         if (!ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218360u, true);
            goto L_020A2178;
         }
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218304u, 9, true);
         // R0 = 0 and R1 = 1 are set first because both are stored as stack arguments. R1 = 1 also
         // stays as the second register argument and as the base of R3.
         ctx.R0 = 0u;
         ctx.R1 = 1u;
         // The stack slots that held the saved R1 and R2 are reused for the two stack arguments 0
         // and 1. On this path, the epilogue therefore loads those values into R1 and R2.
         NTRModern.ARM9.Memory.Write32((ctx.R13 + 0u), ctx.R0);
         uint add_left_53 = ctx.R5;
         uint add_right_19 = 0u;
         uint add_result_19 = (add_left_53 + add_right_19);
         ctx.V = ((int)((add_left_53 ^ add_result_19) & (add_right_19 ^ add_result_19)) < 0);
         // R0 is then replaced by the object pointer for the call.
         ctx.R0 = add_result_19;
         ctx.R2 = 0u;
         uint shimm_val_24 = ctx.R1;
         ctx.N = ((int)(shimm_val_24 << 12) < 0);
         ctx.Z = ((shimm_val_24 << 12) == 0u);
         ctx.C = ((shimm_val_24 & 1048576u) != 0u);
         // 1 << 12 = 4096 is passed as the fourth argument in R3.
         ctx.R3 = (shimm_val_24 << 12);
         NTRModern.ARM9.Memory.Write32((ctx.R13 + 4u), ctx.R1);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34224940u, true);
         ctx.R14 = 34218335u;
         Recomp.PushActiveCall(34218334u);
         // FUN_020A3B2C is called with the object in R0, 1 in R1, 0 in R2 and 4096 in R3, with 0
         // and 1 at sp+0 and sp+4. Its R0 result is not read, because R0 is set from R5 next.
         Funcs.FUN_020A3B2C(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218334u)) return;
L_020A215E:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218304u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34218336u, 3, true);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34218624u);
         // R1 gets a fixed address constant after its word-read charge, and that constant is
         // passed unchanged to FUN_020C4A2C with the object in R0.
         ctx.R1 = 34636568u;
         uint add_left_57 = ctx.R5;
         uint add_right_21 = 0u;
         uint add_result_21 = (add_left_57 + add_right_21);
         ctx.N = ((int)add_result_21 < 0);
         ctx.Z = (add_result_21 == 0u);
         ctx.C = (add_result_21 < add_left_57);
         ctx.V = ((int)((add_left_57 ^ add_result_21) & (add_right_21 ^ add_result_21)) < 0);
         ctx.R0 = add_result_21;
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34359852u, true);
         ctx.R14 = 34218343u;
         Recomp.PushActiveCall(34218342u);
         Funcs.FUN_020C4A2C(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218342u)) return;
L_020A2166:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218336u, 6, true);
         uint add_left_61 = ctx.R5;
         uint add_right_23 = 0u;
         uint add_result_23 = (add_left_61 + add_right_23);
         ctx.C = (add_result_23 < add_left_61);
         ctx.V = ((int)((add_left_61 ^ add_result_23) & (add_right_23 ^ add_result_23)) < 0);
         ctx.R0 = add_result_23;
         ctx.R1 = 2u;
         ctx.R2 = 0u;
         uint shimm_val_30 = 2u;
         ctx.N = ((int)shimm_val_30 < 0);
         ctx.Z = (shimm_val_30 == 0u);
         // R6 = 2 is set together with R1 = 2 and is read after FUN_020247D8 returns, so the 2
         // stored below comes from R6 rather than from R1.
         ctx.R6 = shimm_val_30;
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703896u, true);
         ctx.R14 = 34218355u;
         Recomp.PushActiveCall(34218354u);
         // FUN_020247D8 receives the object in R0, 2 in R1 and 0 in R2. Its R0 result is
         // overwritten right after it returns.
         Funcs.FUN_020247D8(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218354u)) return;
L_020A2172:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218336u, 3, true);
         ctx.R0 = ctx.R5;
         ctx.R0 = (ctx.R0 + 144u);
         // Writes the 2 from R6 as a 16-bit value at object+144. Only the setup path, taken when
         // FUN_020C4BE4 returned 0, does this.
         NTRModern.ARM9.Memory.Write16((ctx.R0 + 0u), (ushort)ctx.R6);
L_020A2178:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218336u, 2, true);
         ctx.R6 = 0u;
         ctx.R7 = ctx.R6;
L_020A217C:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218336u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34218368u, 3, true);
         // This loop head has its own block note and event check, like the loop heads on the
         // type-3 path.
         Recomp.NoteBlock(ctx, 34218364u);
         if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 34218364u);
         }
         ctx.R0 = ctx.R5;
         // This loop clears slots 4 to 7: R6 runs from 0 to 3 and the slot number is R6 + 4.
         // Unlike the type-3 loops, it runs its body before testing, so it always makes four
         // calls.
         ctx.R1 = (ctx.R6 + 4u);
         uint add_left_68 = ctx.R7;
         uint add_right_25 = 0u;
         uint add_result_25 = (add_left_68 + add_right_25);
         ctx.N = ((int)add_result_25 < 0);
         ctx.Z = (add_result_25 == 0u);
         ctx.C = (add_result_25 < add_left_68);
         ctx.V = ((int)((add_left_68 ^ add_result_25) & (add_right_25 ^ add_result_25)) < 0);
         ctx.R2 = add_result_25;
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34360364u, true);
         ctx.R14 = 34218375u;
         Recomp.PushActiveCall(34218374u);
         Funcs.FUN_020C4C2C(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218374u)) return;
L_020A2186:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218368u, 3, true);
         ctx.R6 = (ctx.R6 + 1u);
         uint cmp_left_22 = ctx.R6;
         uint cmp_right_22 = 4u;
         uint cmp_result_22 = (cmp_left_22 - cmp_right_22);
         ctx.N = ((int)cmp_result_22 < 0);
         ctx.V = ((int)((cmp_left_22 ^ cmp_right_22) & (cmp_left_22 ^ cmp_result_22)) < 0);
         // R6 is incremented before the test, so the loop ends when it reaches 4.
         if (ctx.N != ctx.V) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218364u, true);
            goto L_020A217C;
         }
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218368u, 6, true);
         // Slot 7 - result is then set to 1. With result 3 that is slot 4, so slot 4 ends up set
         // after being cleared above; with result 0 it is slot 7.
         ctx.R1 = 7u;
         ctx.R0 = ctx.R5;
         uint sub_left_17 = ctx.R1;
         uint sub_right_17 = ctx.R4;
         uint sub_result_17 = (sub_left_17 - sub_right_17);
         ctx.C = (sub_left_17 >= sub_right_17);
         ctx.V = ((int)((sub_left_17 ^ sub_right_17) & (sub_left_17 ^ sub_result_17)) < 0);
         ctx.R1 = sub_result_17;
         ctx.R2 = 1u;
         ctx.N = ((int)(ctx.R2) < 0);
         ctx.Z = ((ctx.R2) == 0u);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34360364u, true);
         ctx.R14 = 34218393u;
         Recomp.PushActiveCall(34218392u);
         Funcs.FUN_020C4C2C(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218392u)) return;
L_020A2198:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218368u, 2, true);
         // Third loop: slots 8 to 15 all get flag 1. R4 starts at 8 and the body repeats while R4
         // is 15 or less, so it makes eight calls.
         ctx.R4 = 8u;
         ctx.R6 = 1u;
L_020A219C:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218368u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34218400u, 3, true);
         Recomp.NoteBlock(ctx, 34218396u);
         if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 34218396u);
         }
         ctx.R0 = ctx.R5;
         // Here the slot number is R4 itself, with no offset, and R2 comes from R6, which stays 1
         // throughout.
         ctx.R1 = ctx.R4;
         uint add_left_79 = ctx.R6;
         uint add_right_27 = 0u;
         uint add_result_27 = (add_left_79 + add_right_27);
         ctx.N = ((int)add_result_27 < 0);
         ctx.Z = (add_result_27 == 0u);
         ctx.C = (add_result_27 < add_left_79);
         ctx.V = ((int)((add_left_79 ^ add_result_27) & (add_right_27 ^ add_result_27)) < 0);
         ctx.R2 = add_result_27;
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34360364u, true);
         ctx.R14 = 34218407u;
         Recomp.PushActiveCall(34218406u);
         Funcs.FUN_020C4C2C(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218406u)) return;
L_020A21A6:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218400u, 3, true);
         ctx.R4 = (ctx.R4 + 1u);
         uint cmp_left_25 = ctx.R4;
         uint cmp_right_25 = 15u;
         uint cmp_result_25 = (cmp_left_25 - cmp_right_25);
         ctx.N = ((int)cmp_result_25 < 0);
         ctx.Z = (cmp_result_25 == 0u);
         ctx.C = (cmp_left_25 >= cmp_right_25);
         ctx.V = ((int)((cmp_left_25 ^ cmp_right_25) & (cmp_left_25 ^ cmp_result_25)) < 0);
         if (ctx.Z || ctx.N != ctx.V) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218396u, true);
            goto L_020A219C;
         }
         NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34218400u, 1, true);
         // This exit pops and returns in the same way as the type-3 exit and serves only type 5.
         // The only difference is the address given to JumpError.
         ctx.R1 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 0u));
         ctx.R2 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 4u));
         ctx.R3 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 8u));
         ctx.R4 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 12u));
         ctx.R5 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 16u));
         ctx.R6 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 20u));
         ctx.R7 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 24u));
         uint jump_target_16 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 28u));
         NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 8, false);
         ctx.R13 = (ctx.R13 + 32u);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jump_target_16, (jump_target_16 & 1u) != 0u);
         if ((jump_target_16 & 4294967294u) != rt) {
            uint funcAddr = (jump_target_16 & 4294967294u);
            if (funcAddr <= 34218396u) {
               switch (funcAddr) {
                  case 34218228: goto L_020A20F4;
                  case 34218234: goto L_020A20FA;
                  case 34218246: goto L_020A2106;
                  case 34218254: goto L_020A210E;
                  case 34218266: goto L_020A211A;
                  case 34218272: goto L_020A2120;
                  case 34218298: goto L_020A213A;
                  case 34218360: goto L_020A2178;
                  case 34218364: goto L_020A217C;
                  case 34218396: goto L_020A219C;
               }
            } else if (funcAddr <= 34218514u) {
               switch (funcAddr) {
                  case 34218414: goto L_020A21AE;
                  case 34218458: goto L_020A21DA;
                  case 34218472: goto L_020A21E8;
                  case 34218500: goto L_020A2204;
                  case 34218514: goto L_020A2212;
               }
            } else if (funcAddr <= 34218582u) {
               switch (funcAddr) {
                  case 34218572: goto L_020A224C;
                  case 34218582: goto L_020A2256;
               }
            } else {
               switch (funcAddr) {
                  case 34218590: goto L_020A225E;
                  case 34218598: goto L_020A2266;
                  case 34218608: goto L_020A2270;
               }
            }
            if (funcAddr - 34218182u < 446u) {
               // Passes 34218412 as this exit's address, a value that neither of the other two
               // exits uses, so a bad return target can be traced to this exit.
               throw Recomp.JumpError("FUN_020A20C4", 34218412u, jump_target_16);
            }
            uint indirect_ra = ctx.R14;
            Recomp.IndirectJump(ctx, jump_target_16);
            Recomp.TailJump(ctx, indirect_ra, rt);
         }
         ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((jump_target_16 & 1u) << 5), 0b11111111);
         return;
L_020A21AE:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218400u, 2, true);
         uint cmp_left_28 = ctx.R2;
         uint cmp_right_28 = 0u;
         uint cmp_result_28 = (cmp_left_28 - cmp_right_28);
         ctx.N = ((int)cmp_result_28 < 0);
         ctx.Z = (cmp_result_28 == 0u);
         ctx.C = (cmp_left_28 >= cmp_right_28);
         ctx.V = ((int)((cmp_left_28 ^ cmp_right_28) & (cmp_left_28 ^ cmp_result_28)) < 0);
         // Type 0 stores nothing and returns straight away.
         if (ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218608u, true);
            goto L_020A2270;
         }
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218400u, 2, true);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34357740u, true);
         ctx.R14 = 34218423u;
         Recomp.PushActiveCall(34218422u);
         // R0 still holds the object pointer from entry here, since nothing on the way writes R0.
         // The pointer that FUN_020C41EC returns in R0 is moved to R4 and kept for the two stores
         // at the end.
         Funcs.FUN_020C41EC(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218422u)) return;
L_020A21B6:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218400u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34218432u, 4, true);
         ctx.R4 = ctx.R0;
         ctx.R0 = ctx.R5;
         ctx.R0 = (ctx.R0 + 109u);
         // R0 gets the index byte again. With R6 still 176 from the entry code, the next multiply
         // gives the row offset once more; for example, index 2 gives 2 * 176 = 352.
         ctx.R0 = NTRModern.ARM9.Memory.Read8((ctx.R0));
         // The row offset is recomputed from the index byte, because R6 no longer holds it.
         ctx.R6 = (ctx.R0 * ctx.R6);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34218620u);
         ctx.R0 = 35282738u;
         // Reads halfword 2 of the row, at row offset 2, with R6 as the offset.
         ctx.R0 = LibRecomp.ARM9.Loads.Halfword((ctx.R0 + ctx.R6));
         uint cmp_left_29 = ctx.R0;
         uint cmp_right_29 = 0u;
         uint cmp_result_29 = (cmp_left_29 - cmp_right_29);
         ctx.Z = (cmp_result_29 == 0u);
         ctx.V = ((int)((cmp_left_29 ^ cmp_right_29) & (cmp_left_29 ^ cmp_result_29)) < 0);
         // When halfword 2 is zero, the FUN_02019174 path is taken, with the operand order
         // reversed. Both paths pass the converted halfword and 63 << 24.
         if (ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218458u, true);
            goto L_020A21DA;
         }
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218432u, 3, true);
         uint shimm_val_47 = ctx.R0;
         ctx.N = ((int)(shimm_val_47 << 12) < 0);
         ctx.Z = ((shimm_val_47 << 12) == 0u);
         ctx.C = ((shimm_val_47 & 1048576u) != 0u);
         // The halfword is shifted left by 12 before conversion, the same scale as the 4096 and
         // 8192 bounds below.
         ctx.R0 = (shimm_val_47 << 12);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
         ctx.R14 = 34218447u;
         Recomp.PushActiveCall(34218446u);
         // FUN_020182C8 takes the shifted halfword in R0 and returns its result in R0; for
         // example, halfword 3 is passed as 3 << 12 = 12288.
         Funcs.FUN_020182C8(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218446u)) return;
L_020A21CE:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218432u, 5, true);
         uint add_left_87 = ctx.R0;
         uint add_right_29 = 0u;
         uint add_result_29 = (add_left_87 + add_right_29);
         ctx.V = ((int)((add_left_87 ^ add_result_29) & (add_right_29 ^ add_result_29)) < 0);
         // The converted value moves to R1 and 63 << 24 = 1056964608 goes into R0, so FUN_02018F44
         // gets the constant first and the value second.
         ctx.R1 = add_result_29;
         ctx.R0 = 63u;
         uint shimm_val_49 = ctx.R0;
         ctx.N = ((int)(shimm_val_49 << 24) < 0);
         ctx.Z = ((shimm_val_49 << 24) == 0u);
         ctx.C = ((shimm_val_49 & 256u) != 0u);
         ctx.R0 = (shimm_val_49 << 24);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656644u, false);
         ctx.R14 = 34218457u;
         Recomp.PushActiveCall(34218456u);
         Funcs.FUN_02018F44(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218456u)) return;
L_020A21D8:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218432u, 1, true);
         // Jumps past the zero path, so both paths join at L_020A21E8 with their result in R0.
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218472u, true);
         goto L_020A21E8;
L_020A21DA:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218432u, 3, true);
         uint shimm_val_53 = ctx.R0;
         ctx.N = ((int)(shimm_val_53 << 12) < 0);
         ctx.Z = ((shimm_val_53 << 12) == 0u);
         ctx.C = ((shimm_val_53 & 1048576u) != 0u);
         ctx.R0 = (shimm_val_53 << 12);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
         ctx.R14 = 34218465u;
         Recomp.PushActiveCall(34218464u);
         Funcs.FUN_020182C8(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218464u)) return;
L_020A21E0:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218464u, 4, true);
         // Here 63 << 24 goes into R1 and the converted value stays in R0, the reverse of the
         // order used on the nonzero path.
         ctx.R1 = 63u;
         uint shimm_val_54 = ctx.R1;
         ctx.N = ((int)(shimm_val_54 << 24) < 0);
         ctx.Z = ((shimm_val_54 << 24) == 0u);
         ctx.C = ((shimm_val_54 & 256u) != 0u);
         ctx.R1 = (shimm_val_54 << 24);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657204u, false);
         ctx.R14 = 34218473u;
         Recomp.PushActiveCall(34218472u);
         Funcs.FUN_02019174(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218472u)) return;
L_020A21E8:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218464u, 5, true);
         // R7 keeps the result derived from halfword 2 while halfword 0 goes through the same
         // sequence.
         ctx.R7 = ctx.R0;
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34218616u);
         ctx.R0 = 35282736u;
         // R6 still holds the row offset, so this reads halfword 0 of the same row.
         ctx.R0 = LibRecomp.ARM9.Loads.Halfword((ctx.R0 + ctx.R6));
         uint cmp_left_34 = ctx.R0;
         uint cmp_right_34 = 0u;
         uint cmp_result_34 = (cmp_left_34 - cmp_right_34);
         ctx.Z = (cmp_result_34 == 0u);
         ctx.V = ((int)((cmp_left_34 ^ cmp_right_34) & (cmp_left_34 ^ cmp_result_34)) < 0);
         // Halfword 0 takes the same zero and nonzero paths as halfword 2.
         if (ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218500u, true);
            goto L_020A2204;
         }
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218464u, 3, true);
         uint shimm_val_57 = ctx.R0;
         ctx.N = ((int)(shimm_val_57 << 12) < 0);
         ctx.Z = ((shimm_val_57 << 12) == 0u);
         ctx.C = ((shimm_val_57 & 1048576u) != 0u);
         // As for halfword 2, the nonzero path shifts left by 12, calls FUN_020182C8, and then
         // calls FUN_02018F44 with 63 << 24 as the first argument.
         ctx.R0 = (shimm_val_57 << 12);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
         ctx.R14 = 34218489u;
         Recomp.PushActiveCall(34218488u);
         Funcs.FUN_020182C8(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218488u)) return;
L_020A21F8:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218464u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34218496u, 1, true);
         uint add_left_94 = ctx.R0;
         uint add_right_32 = 0u;
         uint add_result_32 = (add_left_94 + add_right_32);
         ctx.V = ((int)((add_left_94 ^ add_result_32) & (add_right_32 ^ add_result_32)) < 0);
         ctx.R1 = add_result_32;
         ctx.R0 = 63u;
         uint shimm_val_59 = ctx.R0;
         ctx.N = ((int)(shimm_val_59 << 24) < 0);
         ctx.Z = ((shimm_val_59 << 24) == 0u);
         ctx.C = ((shimm_val_59 & 256u) != 0u);
         ctx.R0 = (shimm_val_59 << 24);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656644u, false);
         ctx.R14 = 34218499u;
         Recomp.PushActiveCall(34218498u);
         Funcs.FUN_02018F44(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218498u)) return;
L_020A2202:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218496u, 1, true);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218514u, true);
         goto L_020A2212;
L_020A2204:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218496u, 3, true);
         uint shimm_val_61 = ctx.R0;
         ctx.N = ((int)(shimm_val_61 << 12) < 0);
         ctx.Z = ((shimm_val_61 << 12) == 0u);
         ctx.C = ((shimm_val_61 & 1048576u) != 0u);
         ctx.R0 = (shimm_val_61 << 12);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
         ctx.R14 = 34218507u;
         Recomp.PushActiveCall(34218506u);
         Funcs.FUN_020182C8(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218506u)) return;
L_020A220A:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218496u, 4, true);
         ctx.R1 = 63u;
         uint shimm_val_63 = ctx.R1;
         ctx.N = ((int)(shimm_val_63 << 24) < 0);
         ctx.Z = ((shimm_val_63 << 24) == 0u);
         ctx.C = ((shimm_val_63 & 256u) != 0u);
         ctx.R1 = (shimm_val_63 << 24);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657204u, false);
         ctx.R14 = 34218515u;
         Recomp.PushActiveCall(34218514u);
         Funcs.FUN_02019174(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218514u)) return;
L_020A2212:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218496u, 2, true);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33655256u, false);
         ctx.R14 = 34218519u;
         Recomp.PushActiveCall(34218518u);
         // FUN_020189D8 is applied first to the halfword-0 result in R0, while the halfword-2
         // result waits in R7.
         Funcs.FUN_020189D8(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218518u)) return;
L_020A2216:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218496u, 4, true);
         // R6 holds the FUN_020189D8 result for halfword 0, and it becomes the first argument to
         // FUN_01FF8F20. The halfword-2 result becomes the second.
         ctx.R6 = ctx.R0;
         uint add_left_117 = ctx.R7;
         uint add_right_36 = 0u;
         uint add_result_36 = (add_left_117 + add_right_36);
         ctx.N = ((int)add_result_36 < 0);
         ctx.Z = (add_result_36 == 0u);
         ctx.C = (add_result_36 < add_left_117);
         ctx.V = ((int)((add_left_117 ^ add_result_36) & (add_right_36 ^ add_result_36)) < 0);
         ctx.R0 = add_result_36;
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33655256u, false);
         ctx.R14 = 34218527u;
         Recomp.PushActiveCall(34218526u);
         // The same function is then applied to the halfword-2 result, copied from R7 into R0.
         Funcs.FUN_020189D8(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218526u)) return;
L_020A221E:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218496u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34218528u, 3, true);
         ctx.R1 = ctx.R0;
         uint add_left_120 = ctx.R6;
         uint add_right_37 = 0u;
         uint add_result_37 = (add_left_120 + add_right_37);
         ctx.N = ((int)add_result_37 < 0);
         ctx.Z = (add_result_37 == 0u);
         ctx.C = (add_result_37 < add_left_120);
         ctx.V = ((int)((add_left_120 ^ add_result_37) & (add_right_37 ^ add_result_37)) < 0);
         ctx.R0 = add_result_37;
         // This call is charged a fixed 2 cycles in place of a JumpCycles estimate.
         NTRModern.ARM9.Scheduler.Cycles += 2L;
         ctx.R14 = 34218535u;
         Recomp.PushActiveCall(34218534u);
         // FUN_01FF8F20 returns in R0 the value that the rest of the routine offsets, halves and
         // clamps before storing it.
         Funcs.FUN_01FF8F20(ctx);
         Recomp.PopActiveCall();
         if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218534u)) return;
L_020A2226:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218528u, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34218560u, 3, true);
         ctx.R1 = 1u;
         ctx.R1 = (ctx.R1 << 12);
         // Adds 4096, then halves with rounding toward zero; adding the sign bit before the
         // arithmetic shift makes odd negative sums round up. For example, 2048 gives 6144 and
         // then 3072, and -4101 gives -5 and then -2.
         ctx.R2 = (ctx.R0 + ctx.R1);
         ctx.R0 = (ctx.R2 >> 31);
         ctx.R0 = (ctx.R2 + ctx.R0);
         ctx.R2 = ctx.R5;
         ctx.R2 = (ctx.R2 + 109u);
         // The index and type bytes are read again because the registers that held them were
         // reused. R6 takes the row offset and R2 the type byte for the tests that follow.
         ctx.R3 = NTRModern.ARM9.Memory.Read8((ctx.R2));
         ctx.R2 = 176u;
         // Finishes the halving. R1 still holds 4096 here and serves as the type-2 lower bound.
         ctx.R0 = (uint)(((int)ctx.R0 >> 1));
         ctx.R6 = ctx.R3;
         ctx.R6 = (ctx.R2 * ctx.R6);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34218612u);
         ctx.R2 = 35282820u;
         ctx.R2 = NTRModern.ARM9.Memory.Read8((ctx.R2 + ctx.R6));
         // Types other than 2 skip the lower bound and go straight to the upper clamp.
         uint cmp_result_39 = (ctx.R2 - 2u);
         ctx.Z = (cmp_result_39 == 0u);
         if (!ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218572u, true);
         } else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218560u, 2, true);
            uint cmp_left_40 = ctx.R0;
            uint cmp_right_40 = ctx.R1;
            uint cmp_result_40 = (cmp_left_40 - cmp_right_40);
            ctx.N = ((int)cmp_result_40 < 0);
            ctx.V = ((int)((cmp_left_40 ^ cmp_right_40) & (cmp_left_40 ^ cmp_result_40)) < 0);
            // Type 2 only: a signed result below 4096 (R1 at this point) is raised to 4096.
            if (ctx.N == ctx.V) {
               NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218572u, true);
            } else {
               NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218560u, 1, true);
               ctx.R0 = ctx.R1;
            }
         }
L_020A224C:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218560u, 4, true);
         ctx.R1 = 2u;
         ctx.R1 = (ctx.R1 << 12);
         uint cmp_left_41 = ctx.R0;
         uint cmp_right_41 = ctx.R1;
         uint cmp_result_41 = (cmp_left_41 - cmp_right_41);
         ctx.N = ((int)cmp_result_41 < 0);
         ctx.Z = (cmp_result_41 == 0u);
         ctx.V = ((int)((cmp_left_41 ^ cmp_right_41) & (cmp_left_41 ^ cmp_result_41)) < 0);
         // Every type: a signed result above 8192 is lowered to 8192. The checks for types 4 and 6
         // come after this, so their values replace any clamped result.
         if (ctx.Z || ctx.N != ctx.V) {
            // For example, 9000 becomes 8192, while 8192 itself and smaller values are kept,
            // including negative values for types other than 2.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218582u, true);
         } else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218560u, 1, true);
            ctx.R0 = ctx.R1;
         }
L_020A2256:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218560u, 2, true);
         // R2 still holds the type byte read after FUN_01FF8F20, so the type-4 and type-6 tests
         // see the same value as the type-2 test.
         uint cmp_result_42 = (ctx.R2 - 4u);
         ctx.Z = (cmp_result_42 == 0u);
         if (!ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218590u, true);
         } else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218560u, 2, true);
            // Type 4 always stores 1 << 10 = 1024.
            ctx.R0 = 1u;
            ctx.R0 = (ctx.R0 << 10);
         }
L_020A225E:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218560u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34218592u, 1, true);
         uint cmp_result_43 = (ctx.R2 - 6u);
         ctx.Z = (cmp_result_43 == 0u);
         if (!ctx.Z) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34218598u, true);
         } else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218592u, 2, true);
            // Type 6 always stores 2 << 12 = 8192.
            ctx.R0 = 2u;
            ctx.R0 = (ctx.R0 << 12);
         }
L_020A2266:
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34218592u, 5, true);
         // The same value goes to object+60, object+64 and the first word at the pointer returned
         // by FUN_020C41EC. Its negation goes to that pointer +16; for example, 3072 is stored as
         // -3072.
         NTRModern.ARM9.Memory.Write32((ctx.R5 + 60u), ctx.R0);
         NTRModern.ARM9.Memory.Write32((ctx.R5 + 64u), ctx.R0);
         NTRModern.ARM9.Memory.Write32((ctx.R4 + 0u), ctx.R0);
         // The negation is 0 minus the value in 32 bits, so a negative value is stored as
         // positive; for example, -100 is stored as 100.
         uint sub_left_28 = 0u;
         uint sub_right_28 = ctx.R0;
         uint sub_result_28 = (sub_left_28 - sub_right_28);
         ctx.N = ((int)sub_result_28 < 0);
         ctx.Z = (sub_result_28 == 0u);
         ctx.C = (sub_left_28 >= sub_right_28);
         ctx.V = ((int)((sub_left_28 ^ sub_right_28) & (sub_left_28 ^ sub_result_28)) < 0);
         ctx.R0 = sub_result_28;
         NTRModern.ARM9.Memory.Write32((ctx.R4 + 16u), ctx.R0);
L_020A2270:
         NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34218592u, 1, true);
         ctx.R1 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 0u));
         ctx.R2 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 4u));
         ctx.R3 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 8u));
         ctx.R4 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 12u));
         ctx.R5 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 16u));
         ctx.R6 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 20u));
         ctx.R7 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 24u));
         uint jump_target_33 = NTRModern.ARM9.Memory.Read32((ctx.R13 + 28u));
         NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 8, false);
         ctx.R13 = (ctx.R13 + 32u);
         NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jump_target_33, (jump_target_33 & 1u) != 0u);
         if ((jump_target_33 & 4294967294u) != rt) {
            uint funcAddr = (jump_target_33 & 4294967294u);
            if (funcAddr <= 34218396u) {
               switch (funcAddr) {
                  case 34218228: goto L_020A20F4;
                  case 34218234: goto L_020A20FA;
                  case 34218246: goto L_020A2106;
                  case 34218254: goto L_020A210E;
                  case 34218266: goto L_020A211A;
                  case 34218272: goto L_020A2120;
                  case 34218298: goto L_020A213A;
                  case 34218360: goto L_020A2178;
                  case 34218364: goto L_020A217C;
                  case 34218396: goto L_020A219C;
               }
            } else if (funcAddr <= 34218514u) {
               switch (funcAddr) {
                  case 34218414: goto L_020A21AE;
                  case 34218458: goto L_020A21DA;
                  case 34218472: goto L_020A21E8;
                  case 34218500: goto L_020A2204;
                  case 34218514: goto L_020A2212;
               }
            } else if (funcAddr <= 34218582u) {
               switch (funcAddr) {
                  case 34218572: goto L_020A224C;
                  case 34218582: goto L_020A2256;
               }
            } else {
               switch (funcAddr) {
                  case 34218590: goto L_020A225E;
                  case 34218598: goto L_020A2266;
                  case 34218608: goto L_020A2270;
               }
            }
            if (funcAddr - 34218182u < 446u) {
               // Passes 34218608, the address of L_020A2270, to JumpError as this exit's address.
               throw Recomp.JumpError("FUN_020A20C4", 34218608u, jump_target_33);
            }
            uint indirect_ra_17 = ctx.R14;
            Recomp.IndirectJump(ctx, jump_target_33);
            Recomp.TailJump(ctx, indirect_ra_17, rt);
         }
         ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((jump_target_33 & 1u) << 5), 0b11111111);
      }
   }
}
