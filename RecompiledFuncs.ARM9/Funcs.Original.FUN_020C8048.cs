/*
 * Runs the Thumb routine at 0x020C8048 against the emulated ARM9 state in ctx. It takes an object
 * pointer in R0, a second pointer in R1 whose bytes at +4, +6 and +7 select table entries and call
 * arguments, and a source pointer in R2. It fills many fields of the object and returns the object
 * pointer in R0. Each step charges cycles to Scheduler.Cycles. Each call is followed by an
 * unwinding check, and the pending-resume dispatch at the top can re-enter execution at any
 * labelled block. R5, R6 and R7 keep the three arguments across calls, and a 40-byte local area on
 * the emulated stack carries stack arguments and call results.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Works only through ctx registers, flags and emulated memory. Its result is the register
        /// state it leaves behind: R0 is set from R5, which holds the incoming R0.
        /// </summary>
        public static void FUN_020C8048(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C8048);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped return address against it to tell a plain return from a redirected one.
            uint prevAS = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, the prologue is skipped and control jumps to the first
            // block whose address TakePendingResume accepts. The list covers the call-return
            // points and branch targets, so the frame and the registers R4–R7 are expected to be
            // as they were when that block was first reached.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C8056)) goto block_020C8056;
                if (Recomp.TakePendingResume(0x020C8084)) goto block_020C8084;
                if (Recomp.TakePendingResume(0x020C808C)) goto block_020C808C;
                if (Recomp.TakePendingResume(0x020C8090)) goto block_020C8090;
                if (Recomp.TakePendingResume(0x020C809E)) goto block_020C809E;
                if (Recomp.TakePendingResume(0x020C80C6)) goto block_020C80C6;
                if (Recomp.TakePendingResume(0x020C80C8)) goto block_020C80C8;
                if (Recomp.TakePendingResume(0x020C80D0)) goto block_020C80D0;
                if (Recomp.TakePendingResume(0x020C80D2)) goto block_020C80D2;
                if (Recomp.TakePendingResume(0x020C80DA)) goto block_020C80DA;
                if (Recomp.TakePendingResume(0x020C80DC)) goto block_020C80DC;
                if (Recomp.TakePendingResume(0x020C80E4)) goto block_020C80E4;
                if (Recomp.TakePendingResume(0x020C80F0)) goto block_020C80F0;
                if (Recomp.TakePendingResume(0x020C80FC)) goto block_020C80FC;
                if (Recomp.TakePendingResume(0x020C8104)) goto block_020C8104;
                if (Recomp.TakePendingResume(0x020C810E)) goto block_020C810E;
                if (Recomp.TakePendingResume(0x020C8118)) goto block_020C8118;
                if (Recomp.TakePendingResume(0x020C8124)) goto block_020C8124;
                if (Recomp.TakePendingResume(0x020C8138)) goto block_020C8138;
                if (Recomp.TakePendingResume(0x020C8144)) goto block_020C8144;
                if (Recomp.TakePendingResume(0x020C8160)) goto block_020C8160;
                if (Recomp.TakePendingResume(0x020C8170)) goto block_020C8170;
                if (Recomp.TakePendingResume(0x020C8174)) goto block_020C8174;
                if (Recomp.TakePendingResume(0x020C817E)) goto block_020C817E;
                if (Recomp.TakePendingResume(0x020C818A)) goto block_020C818A;
                if (Recomp.TakePendingResume(0x020C81A0)) goto block_020C81A0;
                if (Recomp.TakePendingResume(0x020C81A8)) goto block_020C81A8;
                if (Recomp.TakePendingResume(0x020C81CE)) goto block_020C81CE;
            }

            // Charges the prologue's instruction fetches. NoteBlock and HandleEvents then let the
            // scheduler run due events before any memory is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8040, 7, true);
            Recomp.NoteBlock(ctx, 0x020C8048);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C8048);
            // Pushes R3–R7 and LR as six words below SP, with R3 lowest at SP-24 and LR highest at
            // SP-4. This is the same order the epilogue pops them in, and SequentialSaving cycles
            // are refunded for the six-word burst.
            uint spBefore = ctx.R13;
            uint pushBase = spBefore - 24;
            Memory.Write32(pushBase, ctx.R3);
            Memory.Write32(pushBase + 4, ctx.R4);
            Memory.Write32(pushBase + 8, ctx.R5);
            Memory.Write32(pushBase + 12, ctx.R6);
            Memory.Write32(pushBase + 16, ctx.R7);
            Memory.Write32(pushBase + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
            ctx.R13 = spBefore - 24;
            // Reserves a 40-byte local area. SP+0 to SP+11 carry stack arguments for later calls,
            // SP+12 holds a call result, SP+16 and SP+20 receive words read after FUN_01FF90FC,
            // and SP+28 is a buffer handed to two calls. The saved registers sit from SP+40 up to
            // SP+63.
            ctx.R13 = ctx.R13 - 40;
            // R5 keeps the object pointer and R6 the second pointer for the whole routine, since
            // later calls overwrite R0–R3.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            // Adding zero copies R2 into R7 while setting N and Z from it; C and V always come out
            // false. The same pattern recurs below wherever a register is moved with flags.
            uint addLhs1 = ctx.R2;
            uint addRhs1 = 0;
            uint addRes1 = addLhs1 + addRhs1;
            ctx.N = (int)addRes1 < 0;
            ctx.Z = addRes1 == 0;
            ctx.C = addRes1 < addLhs1;
            ctx.V = (int)((addLhs1 ^ addRes1) & (addRhs1 ^ addRes1)) < 0;
            ctx.R7 = addRes1;
            // Calls FUN_020C74C0 with R0–R2 still as received. LR gets the return address with bit
            // 0 set for Thumb state. If the callee left the runtime unwinding, the method returns
            // unless TryResumeAt accepts this point; otherwise execution goes on at
            // block_020C8056. The direct calls below follow this pattern.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C74C0, true);
            ctx.R14 = 0x020C8057;
            Recomp.PushActiveCall(0x020C8056);
            Funcs.FUN_020C74C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8056)) return;
        block_020C8056:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8040, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8060, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8080, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C81DC);
            // Stores R6 at object+104, 0x0210D248 at object+0 and 0x0210D278 at object+24. The
            // word at object+0 is read back later and its word at +12 is called, so this store
            // fixes the target of the indirect calls made through R5.
            ctx.R0 = 0x0210D248;
            Memory.Write32(ctx.R5 + 104, ctx.R6);
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C81E0);
            ctx.R0 = 0x0210D278;
            // R4 = 6 is both the stride of the table lookup below and the pass count of the copy
            // loop. The loop relies on R4 still holding 6 after the two calls in between, as a
            // callee-saved register under the ARM calling convention.
            ctx.R4 = 6;
            Memory.Write32(ctx.R5 + 24, ctx.R0);
            // Stack arguments for FUN_020C42D0: 0x6000 (6 << 12 = 24576) at SP+0, 0 at SP+4 and 3
            // at SP+8.
            ctx.R0 = 6;
            ctx.R0 = ctx.R0 << 12;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 3;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // The third register argument comes from a byte table at 0x021052E9 with 6-byte
            // entries, indexed by the halfword at R6+4. For a halfword of 2, the offset is 12 and
            // the byte at 0x021052F5 is read. The call gets R0 = object, R1 = 2, R2 = that byte
            // and R3 = the incoming R2 kept in R7.
            ctx.R3 = Loads.Halfword(ctx.R6 + 4);
            ctx.R0 = ctx.R5;
            ctx.R1 = 2;
            ctx.R2 = ctx.R3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C81E4);
            ctx.R3 = 0x021052E9;
            uint product1 = ctx.R4 * ctx.R2;
            ctx.R2 = product1;
            ctx.R2 = Memory.Read8(ctx.R3 + ctx.R2);
            uint addLhs2 = ctx.R7;
            uint addRhs2 = 0;
            uint addRes2 = addLhs2 + addRhs2;
            ctx.N = (int)addRes2 < 0;
            ctx.Z = addRes2 == 0;
            ctx.C = addRes2 < addLhs2;
            ctx.V = (int)((addLhs2 ^ addRes2) & (addRhs2 ^ addRes2)) < 0;
            ctx.R3 = addRes2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C42D0, true);
            ctx.R14 = 0x020C8085;
            Recomp.PushActiveCall(0x020C8084);
            Funcs.FUN_020C42D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8084)) return;
        block_020C8084:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8080, 4, true);
            uint addLhs3 = ctx.R5;
            uint addRhs3 = 0;
            uint addRes3 = addLhs3 + addRhs3;
            ctx.N = (int)addRes3 < 0;
            ctx.Z = addRes3 == 0;
            ctx.C = addRes3 < addLhs3;
            ctx.V = (int)((addLhs3 ^ addRes3) & (addRhs3 ^ addRes3)) < 0;
            ctx.R0 = addRes3;
            // Indirect call with the object in R0. The word at object+0 gives a table, and the
            // word at +12 in it is the target, whose bit 0 marks a Thumb entry. LookupFunc
            // resolves that address to a handler.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint callTarget1 = ctx.R1;
            ctx.R14 = 0x020C808D;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget1, (callTarget1 & 1) != 0);
            ctx.R14 = 0x020C808D;
            Recomp.LookupFunc(callTarget1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C808C)) return;
        block_020C808C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8080, 2, true);
            // The pointer returned by the indirect call becomes the copy destination in R3, and R7
            // (the incoming R2) becomes the source.
            ctx.R3 = ctx.R0;
            ctx.R2 = ctx.R7;
        // Copy loop: each pass moves two words from R2 to R3 and advances both by 8. R4 counts
        // down from 6, so 48 bytes are copied when Z ends the loop after the sixth pass. Scheduler
        // events are checked on every pass, so event handling can run mid-copy.
        block_020C8090:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C8080, 4, true);
            Recomp.NoteBlock(ctx, 0x020C8090);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C8090);
            uint loadBase = ctx.R2;
            ctx.R0 = Memory.Read32(loadBase);
            ctx.R1 = Memory.Read32(loadBase + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase, 2, false);
            ctx.R2 = loadBase + 8;
            uint storeBase = ctx.R3;
            Memory.Write32(storeBase, ctx.R0);
            Memory.Write32(storeBase + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(storeBase, 2, true);
            ctx.R3 = storeBase + 8;
            uint subLhs1 = ctx.R4;
            uint subRhs1 = 1;
            uint subRes1 = subLhs1 - subRhs1;
            ctx.N = (int)subRes1 < 0;
            ctx.Z = subRes1 == 0;
            ctx.C = subLhs1 >= subRhs1;
            ctx.V = (int)((subLhs1 ^ subRhs1) & (subLhs1 ^ subRes1)) < 0;
            ctx.R4 = subRes1;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8090, true);
                goto block_020C8090;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8080, 3, true);
            // Passes the byte at R6+6 to FUN_02098988 and branches on the returned R0. A zero
            // result takes the block_020C80D2 path.
            ctx.R0 = Memory.Read8(ctx.R6 + 6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
            ctx.R14 = 0x020C809F;
            Recomp.PushActiveCall(0x020C809E);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C809E)) return;
        block_020C809E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8080, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80A0, 1, true);
            uint testValue1 = ctx.R0;
            ctx.Z = testValue1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C80D2, true);
                goto block_020C80D2;
            }
            // With a non-zero result P, the byte at P+109 indexes a byte table at 0x021A5EF6 with
            // 176-byte entries, and the byte found is stored at object+120. For a byte of 3, the
            // offset is 528 and the byte at 0x021A6106 is used.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80A0, 15, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80C0, 1, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 109;
            ctx.R2 = Memory.Read8(ctx.R1);
            ctx.R1 = 176;
            ctx.R0 = ctx.R0 + 120;
            ctx.R3 = ctx.R2;
            uint product2 = ctx.R1 * ctx.R3;
            ctx.R3 = product2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C81E8);
            ctx.R1 = 0x021A5EF6;
            ctx.R2 = Memory.Read8(ctx.R1 + ctx.R3);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 120;
            Memory.Write8(ctx.R1, (byte)ctx.R2);
            // Reads the halfword at P+120 and compares it with 0xFFFF. The blocks that follow
            // reduce to one value: R0 reaches block_020C80DC as 0 when the halfword equals 0xFFFF
            // and as 1 otherwise.
            ctx.R1 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C81EC);
            ctx.R0 = 0xFFFF;
            uint compareRes1 = ctx.R1 - ctx.R0;
            ctx.Z = compareRes1 == 0;
            if (!ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x020C80C6, true);
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80C0, 2, true);
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C80C8, true);
                goto block_020C80C8;
            }
        // Reached when the halfword differs from 0xFFFF. R0 = 0 makes the test at block_020C80C8
        // branch on to block_020C80DA, which sets R0 to 1.
        block_020C80C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80C0, 1, true);
            ctx.R0 = 0;
        block_020C80C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80C0, 2, true);
            // Inverts R0: a non-zero value (the 0xFFFF case) leads to R0 = 0, and a zero value
            // goes on to block_020C80DA.
            uint subLhs2 = ctx.R0;
            uint subRhs2 = 0;
            uint subRes2 = subLhs2 - subRhs2;
            ctx.Z = subRes2 == 0;
            ctx.C = subLhs2 >= subRhs2;
            ctx.V = (int)((subLhs2 ^ subRhs2) & (subLhs2 ^ subRes2)) < 0;
            if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x020C80D0, true);
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80C0, 2, true);
                uint movRes1 = 0;
                ctx.N = (int)movRes1 < 0;
                ctx.Z = movRes1 == 0;
                ctx.R0 = movRes1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C80DC, true);
                goto block_020C80DC;
            }
        block_020C80D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C80DA, true);
            goto block_020C80DA;
        // Taken when FUN_02098988 returned zero. object+120 gets the fixed byte 2 instead of a
        // table value, and R0 falls through to 1.
        block_020C80D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80C0, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 2;
            uint addLhs4 = ctx.R0;
            uint addRhs4 = 120;
            uint addRes4 = addLhs4 + addRhs4;
            ctx.C = addRes4 < addLhs4;
            ctx.V = (int)((addLhs4 ^ addRes4) & (addRhs4 ^ addRes4)) < 0;
            ctx.R0 = addRes4;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
        block_020C80DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80C0, 1, true);
            uint movRes2 = 1;
            ctx.N = (int)movRes2 < 0;
            ctx.Z = movRes2 == 0;
            ctx.R0 = movRes2;
        block_020C80DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80C0, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80E0, 2, true);
            // object+124 receives the 0 or 1 chosen above. The byte at R6+7 then goes through
            // FUN_02098988, and its result S is kept at SP+12 because the calls that follow
            // overwrite R0.
            Memory.Write32(ctx.R5 + 124, ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R6 + 7);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
            ctx.R14 = 0x020C80E5;
            Recomp.PushActiveCall(0x020C80E4);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C80E4)) return;
        block_020C80E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80E0, 3, true);
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            uint subLhs3 = ctx.R0;
            uint subRhs3 = 0;
            uint subRes3 = subLhs3 - subRhs3;
            ctx.N = (int)subRes3 < 0;
            ctx.Z = subRes3 == 0;
            ctx.C = subLhs3 >= subRhs3;
            ctx.V = (int)((subLhs3 ^ subRhs3) & (subLhs3 ^ subRes3)) < 0;
            // A zero S skips every step up to block_020C817E, so none of the +32 and +44 updates
            // below happen.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C817E, true);
                goto block_020C817E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80E0, 3, true);
            // Indirect call through S's own table entry at +12 with S in R0. The returned pointer
            // T is used only as T+36.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint callTarget2 = ctx.R1;
            ctx.R14 = 0x020C80F1;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget2, (callTarget2 & 1) != 0);
            ctx.R14 = 0x020C80F1;
            Recomp.LookupFunc(callTarget2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C80F0)) return;
        block_020C80F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80E0, 6, true);
            // Calls FUN_01FF8FC0 with T+36, the source pointer plus 36 (R7+36) and the local
            // buffer at SP+28.
            ctx.R1 = ctx.R7;
            ctx.R0 = ctx.R0 + 36;
            uint addLhs5 = ctx.R1;
            uint addRhs5 = 36;
            uint addRes5 = addLhs5 + addRhs5;
            ctx.N = (int)addRes5 < 0;
            ctx.Z = addRes5 == 0;
            ctx.C = addRes5 < addLhs5;
            ctx.V = (int)((addLhs5 ^ addRes5) & (addRhs5 ^ addRes5)) < 0;
            ctx.R1 = addRes5;
            ctx.R2 = ctx.R13 + 28;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C80FD;
            Recomp.PushActiveCall(0x020C80FC);
            Funcs.FUN_01FF8FC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C80FC)) return;
        block_020C80FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C80E0, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8100, 2, true);
            // Calls the object's indirect entry again. The pointer it returns is kept in R4,
            // called Q here, for the rest of this branch.
            uint addLhs6 = ctx.R5;
            uint addRhs6 = 0;
            uint addRes6 = addLhs6 + addRhs6;
            ctx.N = (int)addRes6 < 0;
            ctx.Z = addRes6 == 0;
            ctx.C = addRes6 < addLhs6;
            ctx.V = (int)((addLhs6 ^ addRes6) & (addRhs6 ^ addRes6)) < 0;
            ctx.R0 = addRes6;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint callTarget3 = ctx.R1;
            ctx.R14 = 0x020C8105;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget3, (callTarget3 & 1) != 0);
            ctx.R14 = 0x020C8105;
            Recomp.LookupFunc(callTarget3)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8104)) return;
        block_020C8104:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8100, 5, true);
            uint addLhs7 = ctx.R0;
            uint addRhs7 = 0;
            uint addRes7 = addLhs7 + addRhs7;
            ctx.N = (int)addRes7 < 0;
            ctx.Z = addRes7 == 0;
            ctx.C = addRes7 < addLhs7;
            ctx.V = (int)((addLhs7 ^ addRes7) & (addRhs7 ^ addRes7)) < 0;
            ctx.R4 = addRes7;
            // FUN_01FF90FC gets the buffer at SP+28 and the area at SP+16. The words then read
            // from SP+20 and SP+16 become R1 and R2 of FUN_01FF87CC, with Q in R0.
            ctx.R0 = ctx.R13 + 28;
            ctx.R1 = ctx.R13 + 16;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C810F;
            Recomp.PushActiveCall(0x020C810E);
            Funcs.FUN_01FF90FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C810E)) return;
        block_020C810E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8100, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            ctx.R2 = Loads.Word(ctx.R13 + 16);
            uint addLhs8 = ctx.R4;
            uint addRhs8 = 0;
            uint addRes8 = addLhs8 + addRhs8;
            ctx.N = (int)addRes8 < 0;
            ctx.Z = addRes8 == 0;
            ctx.C = addRes8 < addLhs8;
            ctx.V = (int)((addLhs8 ^ addRes8) & (addRhs8 ^ addRes8)) < 0;
            ctx.R0 = addRes8;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C8119;
            Recomp.PushActiveCall(0x020C8118);
            Funcs.FUN_01FF87CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8118)) return;
        block_020C8118:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8100, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8120, 2, true);
            // Calls FUN_02095118 with Q+36 and R7+36, the same offsets handed to FUN_01FF8FC0
            // above.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7;
            ctx.R0 = ctx.R0 + 36;
            uint addLhs9 = ctx.R1;
            uint addRhs9 = 36;
            uint addRes9 = addLhs9 + addRhs9;
            ctx.N = (int)addRes9 < 0;
            ctx.Z = addRes9 == 0;
            ctx.C = addRes9 < addLhs9;
            ctx.V = (int)((addLhs9 ^ addRes9) & (addRhs9 ^ addRes9)) < 0;
            ctx.R1 = addRes9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118, true);
            ctx.R14 = 0x020C8125;
            Recomp.PushActiveCall(0x020C8124);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8124)) return;
        block_020C8124:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8120, 10, true);
            // Prepares FUN_01FF877C with R0 = R1 = Q, R2 = 0x1000 (1 << 12), R3 = 0xFFFFF000, and
            // 0x1000 as the stack argument at SP+0. The shift sets C from bit 20 of R2, which is 0
            // for a value of 1.
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 12;
            ctx.R2 = 1;
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C81F0);
            ctx.R3 = 0xFFFFF000;
            ctx.R0 = ctx.R4;
            uint addLhs10 = ctx.R4;
            uint addRhs10 = 0;
            uint addRes10 = addLhs10 + addRhs10;
            ctx.V = (int)((addLhs10 ^ addRes10) & (addRhs10 ^ addRes10)) < 0;
            ctx.R1 = addRes10;
            uint shifted1 = ctx.R2 << 12;
            ctx.N = (int)shifted1 < 0;
            ctx.Z = shifted1 == 0;
            ctx.C = (ctx.R2 & 0x100000) != 0;
            ctx.R2 = shifted1;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C8139;
            Recomp.PushActiveCall(0x020C8138);
            Funcs.FUN_01FF877C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8138)) return;
        block_020C8138:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8120, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8140, 2, true);
            // Passes the word at Q+32 to FUN_020185C8 as a 64-bit value. The arithmetic shift by
            // 31 sign-extends it into R1 as 0 or 0xFFFFFFFF, and 0x19A (410) in R2 with 0 in R3
            // forms the second pair.
            ctx.R0 = Loads.Word(ctx.R4 + 32);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C81F4);
            ctx.R2 = 0x19A;
            uint signBits = (uint)((int)ctx.R0 >> 31);
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R1 = signBits;
            uint movRes3 = 0;
            ctx.N = (int)movRes3 < 0;
            ctx.Z = movRes3 == 0;
            ctx.R3 = movRes3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020C8145;
            Recomp.PushActiveCall(0x020C8144);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8144)) return;
        block_020C8144:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8140, 14, true);
            // Treats R1:R0 as one 64-bit value, adds 2048 (half of 4096) with the carry into R1,
            // then keeps bits 12 to 43. R0 >> 12 gives the low 20 bits and R1 << 20 the top 12, so
            // the shift by 12 rounds to nearest. For R1:R0 = 0x00000001:0xFFFFF900, the sum is
            // 0x00000002:0x00000100 and Q+32 receives 0x00200000.
            ctx.R2 = 1;
            ctx.R2 = ctx.R2 << 12;
            ctx.R2 = ctx.R2 >> 1;
            uint addLhs11 = ctx.R0;
            uint addRhs11 = ctx.R2;
            uint addRes11 = addLhs11 + addRhs11;
            ctx.C = addRes11 < addLhs11;
            ctx.R0 = addRes11;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C81F8);
            ctx.R2 = 0;
            uint adcLhs = ctx.R1;
            uint adcRhs = ctx.R2;
            uint adcCarry = ctx.C ? 1u : 0u;
            uint adcRes = adcLhs + adcRhs + adcCarry;
            ctx.V = (int)((adcLhs ^ adcRes) & (adcRhs ^ adcRes)) < 0;
            ctx.R1 = adcRes;
            ctx.R1 = ctx.R1 << 20;
            uint shifted2 = ctx.R0 >> 12;
            ctx.C = (ctx.R0 & 0x800) != 0;
            ctx.R0 = shifted2;
            uint orRes = ctx.R0 | ctx.R1;
            ctx.N = (int)orRes < 0;
            ctx.Z = orRes == 0;
            ctx.R0 = orRes;
            Memory.Write32(ctx.R4 + 32, ctx.R0);
            // Reloads S from SP+12 and calls its indirect entry. The word at +44 of the returned
            // pointer is compared with Q+44.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint callTarget4 = ctx.R1;
            ctx.R14 = 0x020C8161;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget4, (callTarget4 & 1) != 0);
            ctx.R14 = 0x020C8161;
            Recomp.LookupFunc(callTarget4)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8160)) return;
        block_020C8160:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8160, 4, true);
            ctx.R1 = Loads.Word(ctx.R4 + 44);
            ctx.R0 = Loads.Word(ctx.R0 + 44);
            uint subLhs4 = ctx.R1;
            uint subRhs4 = ctx.R0;
            uint subRes4 = subLhs4 - subRhs4;
            ctx.N = (int)subRes4 < 0;
            ctx.Z = subRes4 == 0;
            ctx.C = subLhs4 >= subRhs4;
            ctx.V = (int)((subLhs4 ^ subRhs4) & (subLhs4 ^ subRes4)) < 0;
            // N == V after the subtraction means Q+44 is at least the other word as signed
            // integers, and the copy is skipped. Otherwise the entry is called again and its +44
            // word replaces Q+44, so Q+44 ends as the signed maximum of the two.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8174, true);
                goto block_020C8174;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8160, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint callTarget5 = ctx.R1;
            ctx.R14 = 0x020C8171;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget5, (callTarget5 & 1) != 0);
            ctx.R14 = 0x020C8171;
            Recomp.LookupFunc(callTarget5)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8170)) return;
        block_020C8170:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8160, 2, true);
            ctx.R0 = Loads.Word(ctx.R0 + 44);
            Memory.Write32(ctx.R4 + 44, ctx.R0);
        block_020C8174:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8160, 5, true);
            // Adds 0x6000 (24576) to Q+44. For Q+44 = 0x1000 and the other word 0x3000, Q+44
            // becomes 0x3000 and then 0x9000.
            ctx.R0 = 6;
            ctx.R1 = Loads.Word(ctx.R4 + 44);
            ctx.R0 = ctx.R0 << 12;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R4 + 44, ctx.R0);
        block_020C817E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8160, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8180, 5, true);
            // Both paths meet here. R4 = 0 zeroes object+116 and object+112 and later serves as
            // call arguments. The object is then passed to FUN_020C4980, and a zero result skips
            // the next two calls.
            ctx.R4 = 0;
            uint addLhs12 = ctx.R5;
            uint addRhs12 = 0;
            uint addRes12 = addLhs12 + addRhs12;
            ctx.N = (int)addRes12 < 0;
            ctx.Z = addRes12 == 0;
            ctx.C = addRes12 < addLhs12;
            ctx.V = (int)((addLhs12 ^ addRes12) & (addRhs12 ^ addRes12)) < 0;
            ctx.R0 = addRes12;
            Memory.Write32(ctx.R5 + 116, ctx.R4);
            Memory.Write32(ctx.R5 + 112, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4980, true);
            ctx.R14 = 0x020C818B;
            Recomp.PushActiveCall(0x020C818A);
            Funcs.FUN_020C4980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C818A)) return;
        block_020C818A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8180, 2, true);
            uint testValue2 = ctx.R0;
            ctx.Z = testValue2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C81A8, true);
                goto block_020C81A8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8180, 9, true);
            // Calls FUN_020C499C with R0 = object, R1 = R2 = 0, R3 = 0x1000 (1 << 12), and stack
            // arguments 0 at SP+0 and 1 at SP+4. Afterwards FUN_020C4A2C gets the object and the
            // word 0x0210CD50.
            Memory.Write32(ctx.R13, ctx.R4);
            ctx.R3 = 1;
            Memory.Write32(ctx.R13 + 4, ctx.R3);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            uint addLhs13 = ctx.R4;
            uint addRhs13 = 0;
            uint addRes13 = addLhs13 + addRhs13;
            ctx.V = (int)((addLhs13 ^ addRes13) & (addRhs13 ^ addRes13)) < 0;
            ctx.R2 = addRes13;
            uint shifted3 = ctx.R3 << 12;
            ctx.N = (int)shifted3 < 0;
            ctx.Z = shifted3 == 0;
            ctx.C = (ctx.R3 & 0x100000) != 0;
            ctx.R3 = shifted3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C499C, true);
            ctx.R14 = 0x020C81A1;
            Recomp.PushActiveCall(0x020C81A0);
            Funcs.FUN_020C499C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C81A0)) return;
        block_020C81A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C81A0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C81FC);
            ctx.R1 = 0x0210CD50;
            uint addLhs14 = ctx.R5;
            uint addRhs14 = 0;
            uint addRes14 = addLhs14 + addRhs14;
            ctx.N = (int)addRes14 < 0;
            ctx.Z = addRes14 == 0;
            ctx.C = addRes14 < addLhs14;
            ctx.V = (int)((addLhs14 ^ addRes14) & (addRhs14 ^ addRes14)) < 0;
            ctx.R0 = addRes14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4A2C, true);
            ctx.R14 = 0x020C81A9;
            Recomp.PushActiveCall(0x020C81A8);
            Funcs.FUN_020C4A2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C81A8)) return;
        block_020C81A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C81A0, 12, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C81C0, 7, true);
            // Final fields of the object: +140 gets the source pointer R7, +144 gets 0x6000, +132
            // gets 0 and +152 gets 8.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 140;
            Memory.Write32(ctx.R0, ctx.R7);
            ctx.R1 = 6;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1 << 12;
            ctx.R0 = ctx.R0 + 144;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 132;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R1 = 8;
            uint addLhs15 = ctx.R0;
            uint addRhs15 = 152;
            uint addRes15 = addLhs15 + addRhs15;
            ctx.N = (int)addRes15 < 0;
            ctx.Z = addRes15 == 0;
            ctx.C = addRes15 < addLhs15;
            ctx.V = (int)((addLhs15 ^ addRes15) & (addRhs15 ^ addRes15)) < 0;
            ctx.R0 = addRes15;
            Memory.Write32(ctx.R0, ctx.R1);
            // The byte at R6+6 is read again because the first FUN_02098988 result was
            // overwritten. This call's result goes to object+148.
            ctx.R0 = Memory.Read8(ctx.R6 + 6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
            ctx.R14 = 0x020C81CF;
            Recomp.PushActiveCall(0x020C81CE);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C81CE)) return;
        block_020C81CE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C81C0, 6, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 148;
            Memory.Write32(ctx.R1, ctx.R0);
            // Returns the object pointer in R0, then drops the 40-byte local area and pops R3–R7
            // and the return address from the six words the prologue pushed.
            uint addLhs16 = ctx.R5;
            uint addRhs16 = 0;
            uint addRes16 = addLhs16 + addRhs16;
            ctx.N = (int)addRes16 < 0;
            ctx.Z = addRes16 == 0;
            ctx.C = addRes16 < addLhs16;
            ctx.V = (int)((addLhs16 ^ addRes16) & (addRhs16 ^ addRes16)) < 0;
            ctx.R0 = addRes16;
            ctx.R13 = ctx.R13 + 40;
            uint address = ctx.R13;
            ctx.R3 = Memory.Read32(address);
            ctx.R4 = Memory.Read32(address + 4);
            ctx.R5 = Memory.Read32(address + 8);
            ctx.R6 = Memory.Read32(address + 12);
            ctx.R7 = Memory.Read32(address + 16);
            uint tmp_targetAS = Memory.Read32(address + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, false);
            ctx.R13 = address + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_targetAS, (tmp_targetAS & 1) != 0);
            // A popped return address equal to the entry LR means a plain return. A different
            // address is dispatched to a matching block of this routine when there is one.
            if ((tmp_targetAS & 0xFFFFFFFEu) != prevAS)
            {
                uint returnAddress = tmp_targetAS & 0xFFFFFFFEu;
                switch (returnAddress)
                {
                    case 0x020C808C: goto block_020C808C;
                    case 0x020C8090: goto block_020C8090;
                    case 0x020C80C6: goto block_020C80C6;
                    case 0x020C80C8: goto block_020C80C8;
                    case 0x020C80D0: goto block_020C80D0;
                    case 0x020C80D2: goto block_020C80D2;
                    case 0x020C80DA: goto block_020C80DA;
                    case 0x020C80DC: goto block_020C80DC;
                    case 0x020C80F0: goto block_020C80F0;
                    case 0x020C8104: goto block_020C8104;
                    case 0x020C8160: goto block_020C8160;
                    case 0x020C8170: goto block_020C8170;
                    case 0x020C8174: goto block_020C8174;
                    case 0x020C817E: goto block_020C817E;
                    case 0x020C81A8: goto block_020C81A8;
                }
                // Unsigned subtraction makes addresses below 0x020C804A wrap to large values, so
                // this tests 0x020C804A up to 0x020C81FF. A target inside that range with no case
                // throws; for 0x020C8100 the difference is 0xB6, so JumpError is thrown.
                if (returnAddress - 0x020C804A < 0x1B6)
                    throw Recomp.JumpError("FUN_020C8048", 0x020C81D8, tmp_targetAS);
                // Any other target leaves the routine. IndirectJump gets the popped address, then
                // TailJump receives the LR read before that jump together with the entry return
                // address.
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_targetAS);
                Recomp.TailJump(ctx, savedLr, prevAS);
            }
            // Bit 5 of CPSR, the Thumb state bit, is cleared and then set from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((tmp_targetAS & 1) << 5), 0xFF);
        }
    }
}
