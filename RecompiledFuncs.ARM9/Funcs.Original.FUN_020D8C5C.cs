/*
 * Emulates a Thumb routine on the shared guest context. It saves R4–R7 and the return address,
 * reserves a 76-byte frame, keeps the first argument (R0) in R5 as a record pointer, and keeps the
 * second (R1) at [SP]. A first stage must pass three checks before the record's words at +4, +8
 * and +12 are used to build a 16-byte block at SP+60: an indirect call through a pointer fetched
 * via the object word at 36168076, then two FUN_020D8C2C calls. A second stage then makes two more
 * FUN_020D8C2C calls with table entries indexed by the saved second argument. The record word at
 * +20 ends as 0 when every check succeeds and as 3 otherwise.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using Loads = LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// All input and output goes through ctx. R0 and R1 are the inputs, and the guest stack
        /// below R13 holds a 96-byte frame for the whole run: 20 bytes of saved registers plus 76
        /// of locals.
        /// </summary>
        public static void FUN_020D8C5C(RecompContext ctx) {
            NoteEntry(0x020D8C5Cu);
            // This is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped return address against it to tell an ordinary return from a
            // jump.
            uint lrCanonical = ctx.R14 & ~1u;
            // On a resume, control jumps straight to the label that follows the interrupted call
            // or block. This skips the register push and frame setup, so R13 and the frame must
            // already hold the interrupted run's state.
            if (HasPendingResume) {
              if (TakePendingResume(0x020D8C72u)) goto L_020D8C72;
              if (TakePendingResume(0x020D8C82u)) goto L_020D8C82;
              if (TakePendingResume(0x020D8C92u)) goto L_020D8C92;
              if (TakePendingResume(0x020D8CA4u)) goto L_020D8CA4;
              if (TakePendingResume(0x020D8CB2u)) goto L_020D8CB2;
              if (TakePendingResume(0x020D8CBEu)) goto L_020D8CBE;
              if (TakePendingResume(0x020D8CC2u)) goto L_020D8CC2;
              if (TakePendingResume(0x020D8CD2u)) goto L_020D8CD2;
              if (TakePendingResume(0x020D8CDAu)) goto L_020D8CDA;
              if (TakePendingResume(0x020D8CDEu)) goto L_020D8CDE;
              if (TakePendingResume(0x020D8CE0u)) goto L_020D8CE0;
              if (TakePendingResume(0x020D8CF0u)) goto L_020D8CF0;
              if (TakePendingResume(0x020D8CF8u)) goto L_020D8CF8;
              if (TakePendingResume(0x020D8CFCu)) goto L_020D8CFC;
              if (TakePendingResume(0x020D8CFEu)) goto L_020D8CFE;
              if (TakePendingResume(0x020D8D16u)) goto L_020D8D16;
              if (TakePendingResume(0x020D8D24u)) goto L_020D8D24;
              if (TakePendingResume(0x020D8D34u)) goto L_020D8D34;
              if (TakePendingResume(0x020D8D3Au)) goto L_020D8D3A;
              if (TakePendingResume(0x020D8D4Eu)) goto L_020D8D4E;
              if (TakePendingResume(0x020D8D52u)) goto L_020D8D52;
              if (TakePendingResume(0x020D8D58u)) goto L_020D8D58;
              if (TakePendingResume(0x020D8D5Au)) goto L_020D8D5A;
              if (TakePendingResume(0x020D8D6Au)) goto L_020D8D6A;
              if (TakePendingResume(0x020D8D70u)) goto L_020D8D70;
              if (TakePendingResume(0x020D8D78u)) goto L_020D8D78;
              if (TakePendingResume(0x020D8D7Au)) goto L_020D8D7A;
              if (TakePendingResume(0x020D8D7Eu)) goto L_020D8D7E;
            }
            // Charges instruction fetch cycles for this block. The count is split by the
            // 32-byte-aligned region each part of the code lies in.
            Scheduler.Cycles += (long)FetchCycles(0x020D8C40u, 2, true) + FetchCycles(0x020D8C60u, 9, true);
            NoteBlock(ctx, 0x020D8C5Cu);
            // Lets the scheduler run due events once the cycle count reaches the next event time.
            // The same check recurs at the two backward-jump targets below.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D8C5Cu);
            // Emulates PUSH {R4-R7, LR}: five words are stored upward from SP-20, so the return
            // address lands in the highest slot, at SP-4.
            uint v340 = ctx.R13;
            uint v341 = v340 - 20u;
            Memory.Write32(v341, ctx.R4);
            Memory.Write32(v341 + 4u, ctx.R5);
            Memory.Write32(v341 + 8u, ctx.R6);
            Memory.Write32(v341 + 12u, ctx.R7);
            Memory.Write32(v341 + 16u, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(v341, 5, true);
            ctx.R13 = v340 - 20u;
            // Reserves 76 bytes of locals. The body uses [SP] for the saved R1, a 20-byte buffer
            // from SP+8, the addresses SP+24 and SP+28 handed to calls, and a 16-byte block at
            // SP+60.
            ctx.R13 = ctx.R13 -  76;
            // Copies R0 into R5 as an add of zero, so C and V both come out false. Nothing below
            // writes R5, so it stays the record pointer until the pop.
            uint v347 = ctx.R0;
            uint v348 = 0u;
            uint v349 = v347 + v348;
            ctx.C = v349 < v347;
            ctx.V = ((v347 ^ v349) & (v348 ^ v349)) >> 31 != 0;
            ctx.R5 = v349;
            // Saves the second argument at [SP]. It is read back only if the first stage succeeds,
            // to index the table lookups.
            Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D84u);
            ctx.R0 = 36168069u;
            ctx.R1 = ctx.R13 + 24;
            ctx.R2 = 1;
            // R4 takes the record's word at +8, which is moved into R0 for the FUN_0200CFF4 call
            // that follows.
            ctx.R4 = Loads.Word(ctx.R5 + 8u);
            // R6 starts at 1 and becomes 0 only when the indirect call below returns zero. It
            // selects the branch taken at 0x020D8CB2.
            uint v355 = 1;
            ctx.N = ((int)v355) < 0;
            ctx.Z = v355 == 0;
            ctx.R6 = v355;
            // This call charges a flat 2 cycles instead of JumpCycles, as does the FUN_01FF97E4
            // call further down.
            Scheduler.Cycles += 2;
              const uint LR_0x020D8C73 = 0x020D8C73u;
              ctx.R14 = LR_0x020D8C73;
              PushActiveCall(0x020D8C72u);
              Funcs.FUN_01FF9B90(ctx);
              PopActiveCall();
              // While unwinding, TryResumeAt decides whether execution continues at the label
              // below. Otherwise the method returns at once and leaves its guest frame on the
              // stack; every later call site repeats this check.
              if (IsUnwinding && !TryResumeAt(0x020D8C72u)) return;
          L_020D8C72:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8C60u, 7, true) + FetchCycles(0x020D8C80u, 1, true);
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D88u);
            ctx.R0 = 1398353968u;
            // R7 points at the 20-byte buffer at SP+8, whose first word is this constant. The
            // following words are filled from the call result and two zeros.
            ctx.R7 = ctx.R13 + 8;
            Memory.Write32(ctx.R7, ctx.R0);
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D84u);
            ctx.R1 = 36168069u;
            uint v356 = ctx.R4;
            uint v357 = 0u;
            uint v358 = v356 + v357;
            ctx.C = v358 < v356;
            ctx.V = ((v356 ^ v358) & (v357 ^ v358)) >> 31 != 0;
            ctx.R0 = v358;
            uint v359 = 1u;
            ctx.N = ((int)v359) < 0;
            ctx.Z = v359 == 0;
            ctx.R2 = v359;
            Scheduler.Cycles += (long)JumpCycles(0x0200CFF4u, true);
              const uint LR_0x020D8C83 = 0x020D8C83u;
              ctx.R14 = LR_0x020D8C83;
              PushActiveCall(0x020D8C82u);
              Funcs.FUN_0200CFF4(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8C82u)) return;
          L_020D8C82:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8C80u, 8, true);
            // The FUN_0200CFF4 result becomes the buffer's second word, at SP+12, and the next two
            // words are zeroed.
            Memory.Write32(ctx.R7 + 4u, ctx.R0);
            uint v360 = 0u;
            ctx.N = ((int)v360) < 0;
            ctx.Z = v360 == 0;
            ctx.R0 = v360;
            Memory.Write32(ctx.R7 + 8u, ctx.R0);
            Memory.Write32(ctx.R7 + 12u, ctx.R0);
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D8Cu);
            ctx.R0 = 36168072u;
            // R0 becomes the halfword stored at 36168072, not the address. That halfword goes to
            // FUN_02009A08 here and to FUN_02009A14 on each path out of this stage.
            ctx.R0 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += (long)JumpCycles(0x02009A08u, true);
              const uint LR_0x020D8C93 = 0x020D8C93u;
              ctx.R14 = LR_0x020D8C93;
              PushActiveCall(0x020D8C92u);
              Funcs.FUN_02009A08(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8C92u)) return;
          L_020D8C92:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8C80u, 7, true) + FetchCycles(0x020D8CA0u, 2, true);
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D90u);
            ctx.R0 = 36168076u;
            ctx.R1 = 0u;
            // R4 receives the object word at 36168076. It is kept so the halfword at +4 of that
            // object can be updated if the indirect call returns zero.
            ctx.R4 = Loads.Word(ctx.R0);
            ctx.R2 = ctx.R13 + 28;
            uint v363 = ctx.R4;
            uint v364 = 0u;
            uint v365 = v363 + v364;
            ctx.C = v365 < v363;
            ctx.V = ((v363 ^ v365) & (v364 ^ v365)) >> 31 != 0;
            ctx.R0 = v365;
            // Double dereference: R7 takes the object's first word, then the word that points to,
            // which is the code address called next. R0 keeps the object word, with R1 = 0, R2 =
            // SP+28 and R3 = 32.
            ctx.R7 = Loads.Word(ctx.R0);
            uint v366 = 32u;
            ctx.N = ((int)v366) < 0;
            ctx.Z = v366 == 0;
            ctx.R3 = v366;
            ctx.R7 = Loads.Word(ctx.R7);
            uint v367 = ctx.R7;
              const uint LR_0x020D8CA5 = 0x020D8CA5u;
              ctx.R14 = LR_0x020D8CA5;
              // Bit 0 of the target selects Thumb timing. This indirect call has no PushActiveCall
              // bracket but still takes the unwinding check.
              Scheduler.Cycles += (long)JumpCycles(v367, (v367 & 1u) != 0);
              ctx.R14 = 0x020D8CA5u;
              // LookupFunc maps the guest address to a host method. R14 carries the return address
              // with bit 0 set.
              LookupFunc(v367)(ctx);
              if (IsUnwinding && !TryResumeAt(0x020D8CA4u)) return;
          L_020D8CA4:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8CA0u, 2, true);
            // A nonzero result leaves R6 at 1 and skips the halfword update.
            uint v368 = ctx.R0;
            ctx.Z = v368 == 0u;
            if (!ctx.Z) {
              Scheduler.Cycles += (long)JumpCycles(0x020D8CB2u, true);
              goto L_020D8CB2;
            }
            Scheduler.Cycles += (long)FetchCycles(0x020D8CA0u, 5, true);
            // On a zero result, ORs 514 into the halfword at object+4 and clears R6. For example,
            // a halfword of 0x0001 becomes 0x0203.
            ctx.R1 = Loads.Halfword(ctx.R4 + 4u);
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D94u);
            ctx.R0 = 514u;
            ctx.R6 = 0u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 4u, (ushort)ctx.R0);
L_020D8CB2:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8CA0u, 3, true);
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D8Cu);
            ctx.R0 = 36168072u;
            // R6 == 0 ends the stage with R4 = 0. Any other value goes on to the two FUN_020D8C2C
            // calls.
            uint v373 = ctx.R6;
            uint v374 = 0u;
            uint v375 = v373 - v374;
            ctx.N = ((int)v375) < 0;
            ctx.Z = v375 == 0;
            ctx.C = v373 >= v374;
            ctx.V = ((v373 ^ v374) & (v373 ^ v375)) >> 31 != 0;
            if (!ctx.Z) {
              Scheduler.Cycles += (long)JumpCycles(0x020D8CC2u, true);
              goto L_020D8CC2;
            }
            Scheduler.Cycles += (long)FetchCycles(0x020D8CA0u, 3, true);
            // The address 36168072 left in R0 is replaced by its halfword before FUN_02009A14 is
            // called.
            ctx.R0 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += (long)JumpCycles(0x02009A14u, true);
              const uint LR_0x020D8CBF = 0x020D8CBFu;
              ctx.R14 = LR_0x020D8CBF;
              PushActiveCall(0x020D8CBEu);
              Funcs.FUN_02009A14(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8CBEu)) return;
          L_020D8CBE:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8CA0u, 1, true) + FetchCycles(0x020D8CC0u, 1, true);
            // With R4 = 0, the check at 0x020D8CFE goes straight to storing 3 in the record.
            ctx.R4 = 0u;
            Scheduler.Cycles += (long)JumpCycles(0x020D8CFEu, true);
            goto L_020D8CFE;
L_020D8CC2:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8CC0u, 8, true);
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D90u);
            // R7 keeps the address 36168076 so the second call can reload the object word through
            // it.
            ctx.R7 = 36168076u;
            ctx.R1 = 0u;
            // First FUN_020D8C2C call: the object word, R1 = 0, the buffer at SP+8 and the length
            // 20. R4 is zeroed first, so a zero result from either call leaves the stage result at
            // 0.
            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R2 = ctx.R13 + 8;
            ctx.R3 = 20u;
            uint v376 = 0u;
            ctx.N = ((int)v376) < 0;
            ctx.Z = v376 == 0;
            ctx.R4 = v376;
            Scheduler.Cycles += (long)JumpCycles(0x020D8C2Cu, true);
              const uint LR_0x020D8CD3 = 0x020D8CD3u;
              ctx.R14 = LR_0x020D8CD3;
              PushActiveCall(0x020D8CD2u);
              Funcs.FUN_020D8C2C(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8CD2u)) return;
          L_020D8CD2:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8CC0u, 2, true);
            // A zero result loads the halfword and falls into the shared tail, which calls
            // FUN_02009A14 and leaves with no change to R4.
            uint v377 = ctx.R0;
            uint v378 = 0u;
            uint v379 = v377 - v378;
            ctx.N = ((int)v379) < 0;
            ctx.Z = v379 == 0;
            ctx.C = v377 >= v378;
            ctx.V = ((v377 ^ v378) & (v377 ^ v379)) >> 31 != 0;
            if (!ctx.Z) {
              Scheduler.Cycles += (long)JumpCycles(0x020D8CE0u, true);
              goto L_020D8CE0;
            }
            Scheduler.Cycles += (long)FetchCycles(0x020D8CC0u, 2, true);
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D8Cu);
            ctx.R0 = 36168072u;
            ctx.R0 = Loads.Halfword(ctx.R0);
// Shared failure tail, also reached by a backward jump when the second call returns zero. R0
// already holds the halfword on both entries.
L_020D8CDA:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8CC0u, 2, true);
            NoteBlock(ctx, 0x020D8CDAu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D8CDAu);
            Scheduler.Cycles += (long)JumpCycles(0x02009A14u, true);
              const uint LR_0x020D8CDF = 0x020D8CDFu;
              ctx.R14 = LR_0x020D8CDF;
              PushActiveCall(0x020D8CDEu);
              Funcs.FUN_02009A14(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8CDEu)) return;
          L_020D8CDE:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8CC0u, 1, true);
            Scheduler.Cycles += (long)JumpCycles(0x020D8CFEu, true);
            goto L_020D8CFE;
L_020D8CE0:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8CE0u, 8, true);
            // Second FUN_020D8C2C call: same object and buffer, but R1 = 2 << 14 = 32768 instead
            // of 0.
            ctx.R1 = 2;
            ctx.R0 = Loads.Word(ctx.R7);
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D8Cu);
            ctx.R6 = 36168072u;
            uint v386 = ctx.R1 << 14;
            // C takes bit 18 of the old R1, the last bit shifted out by an LSL of 14. For R1 = 2
            // it is 0.
            ctx.C = (ctx.R1 & 262144u) != 0;
            ctx.R1 = v386;
            ctx.R2 = ctx.R13 + 8;
            uint v387 = 20u;
            ctx.N = ((int)v387) < 0;
            ctx.Z = v387 == 0;
            ctx.R3 = v387;
            Scheduler.Cycles += (long)JumpCycles(0x020D8C2Cu, true);
              const uint LR_0x020D8CF1 = 0x020D8CF1u;
              ctx.R14 = LR_0x020D8CF1;
              PushActiveCall(0x020D8CF0u);
              Funcs.FUN_020D8C2C(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8CF0u)) return;
          L_020D8CF0:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8CE0u, 3, true);
            uint v388 = ctx.R0;
            uint v389 = 0u;
            uint v390 = v388 - v389;
            ctx.N = ((int)v390) < 0;
            ctx.Z = v390 == 0;
            ctx.C = v388 >= v389;
            ctx.V = ((v388 ^ v389) & (v388 ^ v390)) >> 31 != 0;
            // The halfword is loaded after the compare. The load does not touch the flags, so the
            // branch still tests the call's result.
            ctx.R0 = Loads.Halfword(ctx.R6);
            if (!ctx.Z) {
              Scheduler.Cycles += (long)JumpCycles(0x020D8CF8u, true);
              goto L_020D8CF8;
            }
            Scheduler.Cycles += (long)FetchCycles(0x020D8CE0u, 1, true);
            Scheduler.Cycles += (long)JumpCycles(0x020D8CDAu, true);
              goto L_020D8CDA;
L_020D8CF8:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8CE0u, 2, true);
            Scheduler.Cycles += (long)JumpCycles(0x02009A14u, true);
              const uint LR_0x020D8CFD = 0x020D8CFDu;
              ctx.R14 = LR_0x020D8CFD;
              PushActiveCall(0x020D8CFCu);
              Funcs.FUN_02009A14(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8CFCu)) return;
          L_020D8CFC:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8CE0u, 1, true);
            // Both FUN_020D8C2C calls returned nonzero, so R4 = 1 lets the second stage run.
            ctx.R4 = 1u;
L_020D8CFE:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8CE0u, 1, true) + FetchCycles(0x020D8D00u, 2, true);
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D8Cu);
            ctx.R6 = 36168072u;
            // R6 holds the address 36168072 for the halfword loads of the second stage. R4 == 0
            // skips straight to storing 3.
            uint v393 = ctx.R4;
            uint v394 = 0u;
            uint v395 = v393 - v394;
            ctx.Z = v395 == 0u;
            ctx.C = v393 >= v394;
            ctx.V = ((v393 ^ v394) & (v393 ^ v395)) >> 31 != 0;
            if (ctx.Z) {
              Scheduler.Cycles += (long)JumpCycles(0x020D8D7Au, true);
              goto L_020D8D7A;
            }
            Scheduler.Cycles += (long)FetchCycles(0x020D8D00u, 9, true);
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D98u);
            // Starts the 16-byte block at SP+60 with this constant. Two FUN_0200CFF4 results and a
            // zero word follow it.
            ctx.R0 = 1296904248u;
            Memory.Write32(ctx.R13 + 60u, ctx.R0);
            // First call of the block: R0 is the record word at +8, R1 the word at +4 plus 16, and
            // R2 the word at +12 minus 16. For example, +4 = 0x1000 and +12 = 0x80 give R1 =
            // 0x1010 and R2 = 0x70.
            ctx.R1 = Loads.Word(ctx.R5 + 4u);
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            ctx.R1 = ctx.R1 + 16u;
            uint v398 = ctx.R2;
            uint v399 = 16u;
            uint v400 = v398 - v399;
            ctx.N = ((int)v400) < 0;
            ctx.Z = v400 == 0;
            ctx.C = v398 >= v399;
            ctx.V = ((v398 ^ v399) & (v398 ^ v400)) >> 31 != 0;
            ctx.R2 = v400;
            Scheduler.Cycles += (long)JumpCycles(0x0200CFF4u, true);
              const uint LR_0x020D8D17 = 0x020D8D17u;
              ctx.R14 = LR_0x020D8D17;
              PushActiveCall(0x020D8D16u);
              Funcs.FUN_0200CFF4(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8D16u)) return;
          L_020D8D16:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8D00u, 5, true) + FetchCycles(0x020D8D20u, 2, true);
            // The result goes to SP+64. The second call uses the same R0 and the same +4 word plus
            // 16, but a fixed count of 116.
            Memory.Write32(ctx.R13 + 64u, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R5 + 4u);
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            uint v401 = ctx.R1;
            uint v402 = 16u;
            uint v403 = v401 + v402;
            ctx.C = v403 < v401;
            ctx.V = ((v401 ^ v403) & (v402 ^ v403)) >> 31 != 0;
            ctx.R1 = v403;
            uint v404 = 116u;
            ctx.N = ((int)v404) < 0;
            ctx.Z = v404 == 0;
            ctx.R2 = v404;
            Scheduler.Cycles += (long)JumpCycles(0x0200CFF4u, true);
              const uint LR_0x020D8D25 = 0x020D8D25u;
              ctx.R14 = LR_0x020D8D25;
              PushActiveCall(0x020D8D24u);
              Funcs.FUN_0200CFF4(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8D24u)) return;
          L_020D8D24:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8D20u, 8, true);
            ctx.R7 = 0u;
            // The result at SP+68 and a zero at SP+72 complete the block. R7 = 0 is the value
            // later written into the record's +20 word on success.
            Memory.Write32(ctx.R13 + 68u, ctx.R0);
            Memory.Write32(ctx.R13 + 72u, ctx.R7);
            ctx.R1 = Loads.Word(ctx.R5 + 4u);
            // FUN_01FF97E4 receives the block address SP+60, the record word at +4, and 16, the
            // block's size in bytes.
            ctx.R0 = ctx.R13 + 60u;
            uint v405 = 16u;
            ctx.N = ((int)v405) < 0;
            ctx.Z = v405 == 0;
            ctx.R2 = v405;
            Scheduler.Cycles += (long)2;
              const uint LR_0x020D8D35 = 0x020D8D35u;
              ctx.R14 = LR_0x020D8D35;
              PushActiveCall(0x020D8D34u);
              Funcs.FUN_01FF97E4(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8D34u)) return;
          L_020D8D34:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8D20u, 3, true);
            // The halfword from 36168072 goes to FUN_02009A08 again. Each path out of this stage
            // passes it to FUN_02009A14.
            ctx.R0 = Loads.Halfword(ctx.R6);
            Scheduler.Cycles += (long)JumpCycles(0x02009A08u, true);
              const uint LR_0x020D8D3B = 0x020D8D3Bu;
              ctx.R14 = LR_0x020D8D3B;
              PushActiveCall(0x020D8D3Au);
              Funcs.FUN_02009A08(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8D3Au)) return;
          L_020D8D3A:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8D20u, 3, true) + FetchCycles(0x020D8D40u, 7, true);
            // Reloads the saved second argument and scales it by 8, the entry size of the table at
            // 34577684; C takes bit 29, the last bit shifted out. For example, an argument of 2
            // gives R4 = 16 and reads the word at 34577700.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D9Cu);
            ctx.R1 = 34577684u;
            uint v406 = ctx.R0 << 3;
            ctx.N = ((int)v406) < 0;
            ctx.Z = v406 == 0;
            ctx.C = (ctx.R0 & 536870912u) != 0;
            ctx.R4 = v406;
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D90u);
            ctx.R0 = 36168076u;
            // Third FUN_020D8C2C call: the object word at 36168076, the entry's first word, then
            // the record words at +4 and +12.
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R4);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R5 + 4u);
            ctx.R3 = Loads.Word(ctx.R5 + 12u);
            Scheduler.Cycles += (long)JumpCycles(0x020D8C2Cu, true);
              const uint LR_0x020D8D4F = 0x020D8D4Fu;
              ctx.R14 = LR_0x020D8D4F;
              PushActiveCall(0x020D8D4Eu);
              Funcs.FUN_020D8C2C(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8D4Eu)) return;
          L_020D8D4E:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8D40u, 2, true);
            uint v407 = ctx.R0;
            uint v408 = 0u;
            uint v409 = v407 - v408;
            ctx.N = ((int)v409) < 0;
            ctx.Z = v409 == 0;
            ctx.C = v407 >= v408;
            ctx.V = ((v407 ^ v408) & (v407 ^ v409)) >> 31 != 0;
            // A nonzero result moves on to the entry's second word. A zero result falls into the
            // failure tail.
            if (!ctx.Z) {
              Scheduler.Cycles += (long)JumpCycles(0x020D8D5Au, true);
              goto L_020D8D5A;
            }
// Failure tail of the second stage, also reached by a backward jump when the fourth call returns
// zero. It passes the halfword to FUN_02009A14 and then stores 3 in the record.
L_020D8D52:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8D40u, 3, true);
            NoteBlock(ctx, 0x020D8D52u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D8D52u);
            ctx.R0 = Loads.Halfword(ctx.R6);
            Scheduler.Cycles += (long)JumpCycles(0x02009A14u, true);
              const uint LR_0x020D8D59 = 0x020D8D59u;
              ctx.R14 = LR_0x020D8D59;
              PushActiveCall(0x020D8D58u);
              Funcs.FUN_02009A14(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8D58u)) return;
          L_020D8D58:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8D40u, 1, true);
            Scheduler.Cycles += (long)JumpCycles(0x020D8D7Au, true);
              goto L_020D8D7A;
L_020D8D5A:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8D40u, 3, true) + FetchCycles(0x020D8D60u, 5, true);
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8D90u);
            ctx.R0 = 36168076u;
            Scheduler.Cycles += (long)ReadWordCycles(0x020D8DA0u);
            // 34577688 is 4 past the first table base, so with the same R4 this reads the second
            // word of the same 8-byte entry.
            ctx.R1 = 34577688u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R4);
            ctx.R2 = Loads.Word(ctx.R5 + 4u);
            ctx.R3 = Loads.Word(ctx.R5 + 12u);
            Scheduler.Cycles += (long)JumpCycles(0x020D8C2Cu, true);
              const uint LR_0x020D8D6B = 0x020D8D6Bu;
              ctx.R14 = LR_0x020D8D6B;
              PushActiveCall(0x020D8D6Au);
              Funcs.FUN_020D8C2C(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8D6Au)) return;
          L_020D8D6A:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8D60u, 2, true);
            uint v413 = ctx.R0;
            uint v414 = 0u;
            uint v415 = v413 - v414;
            ctx.N = ((int)v415) < 0;
            ctx.Z = v415 == 0;
            ctx.C = v413 >= v414;
            ctx.V = ((v413 ^ v414) & (v413 ^ v415)) >> 31 != 0;
            if (!ctx.Z) {
              Scheduler.Cycles += (long)JumpCycles(0x020D8D70u, true);
              goto L_020D8D70;
            }
            Scheduler.Cycles += (long)FetchCycles(0x020D8D60u, 1, true);
            Scheduler.Cycles += (long)JumpCycles(0x020D8D52u, true);
              goto L_020D8D52;
L_020D8D70:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8D60u, 4, true);
            // Success path: stores R7, set to 0 when the block was built, into the record's +20
            // word.
            Memory.Write32(ctx.R5 + 20u, ctx.R7);
            ctx.R0 = Loads.Halfword(ctx.R6);
            Scheduler.Cycles += (long)JumpCycles(0x02009A14u, true);
              const uint LR_0x020D8D79 = 0x020D8D79u;
              ctx.R14 = LR_0x020D8D79;
              PushActiveCall(0x020D8D78u);
              Funcs.FUN_02009A14(ctx);
              PopActiveCall();
              if (IsUnwinding && !TryResumeAt(0x020D8D78u)) return;
          L_020D8D78:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8D60u, 1, true);
            Scheduler.Cycles += (long)JumpCycles(0x020D8D7Eu, true);
              goto L_020D8D7E;
L_020D8D7A:;
            Scheduler.Cycles += (long)FetchCycles(0x020D8D60u, 2, true);
            // Every failure path of both stages ends here, setting the record's +20 word to 3.
            uint v420 = 3u;
            ctx.N = ((int)v420) < 0;
            ctx.Z = v420 == 0;
            ctx.R0 = v420;
            Memory.Write32(ctx.R5 + 20u, ctx.R0);
L_020D8D7E:;
            Scheduler.Cycles += 1;
            Scheduler.Cycles += (long)FetchCycles(0x020D8D60u, 1, true) + FetchCycles(0x020D8D80u, 1, true);
            // Drops the 76-byte frame, then emulates POP {R4-R7, PC`}`: R4–R7 come back from the
            // slots pushed at entry, and the return address comes from the fifth slot.
            ctx.R13 = ctx.R13 +  76;
            uint v421 = ctx.R13;
            uint v422 = v421;
            ctx.R4 = Memory.Read32(v422);
            ctx.R5 = Memory.Read32(v422 + 4u);
            ctx.R6 = Memory.Read32(v422 + 8u);
            ctx.R7 = Memory.Read32(v422 + 12u);
            uint v423 = Memory.Read32(v422 + 16u);
            Scheduler.Cycles -= SequentialSaving(v422, 5, false);
            ctx.R13 = v421 + 20u;
            Scheduler.Cycles += (long)JumpCycles(v423, (v423 & 1u) != 0);
            // An ordinary return is a popped address equal to the entry R14, ignoring bit 0.
            if (((v423 & ~1u)) == lrCanonical) goto L_Return;
            uint v424 = v423 & ~1u;
            // A popped address that matches a label in this method continues at that label.
            switch (v424) {
            default: break;
            case 0x020D8CA4: goto L_020D8CA4;
            case 0x020D8CB2: goto L_020D8CB2;
            case 0x020D8CC2: goto L_020D8CC2;
            case 0x020D8CDA: goto L_020D8CDA;
            case 0x020D8CE0: goto L_020D8CE0;
            case 0x020D8CF8: goto L_020D8CF8;
            case 0x020D8CFE: goto L_020D8CFE;
            case 0x020D8D52: goto L_020D8D52;
            case 0x020D8D5A: goto L_020D8D5A;
            case 0x020D8D70: goto L_020D8D70;
            case 0x020D8D7A: goto L_020D8D7A;
            case 0x020D8D7E: goto L_020D8D7E;
            }
            // Any other address from 0x020D8C5E up to 0x020D8DA3 lies inside the method but at no
            // label, so it raises JumpError. The unsigned subtraction wraps addresses below the
            // start to large values, which pass this test.
            if (v424 - 0x020D8C5Eu < 0x146u) throw JumpError("FUN_020D8C5C", 0x020D8D80u, v423);
            // R14 is captured before IndirectJump runs the target, and TailJump then receives it
            // along with the entry return address.
            uint v425 = ctx.R14;
            IndirectJump(ctx, v423);
              TailJump(ctx, v425, lrCanonical);
L_Return:;
            // The Thumb state bit (CPSR bit 5) is set from bit 0 of the return address, as a BX to
            // the return address would set it.
            ctx.WriteCPSR((ctx.CPSR &~ 0x20u) | ((v423 & 1u) << 5), 0xff);
          }
        }
      }
