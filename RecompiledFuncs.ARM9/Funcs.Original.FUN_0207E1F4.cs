/*
 * Runs a Thumb routine on the shared ARM9 context. It takes the R0 argument in R6, treats R1 as
 * the address of a result word and R2 as the address of a word it clears, and keeps R3 in R5 as a
 * mode flag. It fills a local record through FUN_0203C8C0. When one record byte equals 4, it first
 * replaces the R0 value through FUN_0203E1E0 and refills the record. A selector byte in the record
 * then chooses between a single FUN_02075CCC call and a four-entry scan of a signed byte table,
 * which calls FUN_0207651C or FUN_02076374 for each entry that is not -1. Paths that are not cut
 * short by an unwind or a thrown error end in one epilogue, which returns a status byte from the
 * frame in R0.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Arguments arrive in ctx.R0 to ctx.R3 and the status byte leaves in ctx.R0. ctx.R13 must
        /// point at guest stack memory with at least 72 writable bytes below it, because the
        /// prologue stores 20 bytes and then reserves 52 more.
        /// </summary>
        public static void FUN_0207E1F4(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34071028u);
            // Holds the caller's return address with bit 0 cleared. The epilogue compares the
            // popped return address against it to tell an ordinary return from a redirected one.
            uint temp_as = ctx.R14 & ~1u;
            // On re-entry after an unwind, the prologue is skipped and control jumps straight to
            // the label that follows the interrupted call. Each resume value is that call site's
            // address. Those labels read the frame through ctx.R13 and use R4 to R7 as they were
            // at the call, so the context must still hold them.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071048u)) goto switch_0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071078u)) goto block_7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071092u)) goto block_9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071100u)) goto block_10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071142u)) goto block_17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071148u)) goto block_13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071162u)) goto block_15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071172u)) goto block_21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071180u)) goto block_23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071218u)) goto block_24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071222u)) goto block_25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071226u)) goto block_26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071230u)) goto block_27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071232u)) goto block_28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071236u)) goto block_29;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071238u)) goto block_30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071242u)) goto block_31;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071284u)) goto block_34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071304u)) goto block_38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071312u)) goto block_39;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071320u)) goto block_41;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071358u)) goto block_42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071364u)) goto block_44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071366u)) goto block_45;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071372u)) goto block_46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071376u)) goto block_47;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071416u)) goto block_48;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071436u)) goto block_118;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071442u)) goto block_120;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34071446u)) goto block_121;
            }
        
            // Fetch cost for the first block is charged first. Whenever the cycle count has
            // reached the scheduler's next event, pending events are handled before any guest
            // state is changed.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071008u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34071040u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34071028u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34071028u);
            }
            // Emulates push {r4-r7, lr}. Five words are stored upward from SP-20, R4 at the lowest
            // address and R14 at the highest, which is the order the epilogue reads them back.
            // SequentialSaving then subtracts a cycle amount for the five sequential stores.
            uint var_r13 = ctx.R13;
            uint temp_r0 = var_r13 - 20u;
            NTRModern.ARM9.Memory.Write32(temp_r0, ctx.R4);
            NTRModern.ARM9.Memory.Write32(temp_r0 + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(temp_r0 + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(temp_r0 + 12u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(temp_r0 + 16u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_r0, 5, true);
            ctx.R13 = var_r13 - 20u;
            // Reserves 52 bytes of locals, for a frame of 72. From the new SP: word 0 holds the R2
            // argument, words 4 and 8 hold table-entry addresses, bytes 12 to 14 are small
            // per-call and status bytes, words 16 to 28 are argument slots, word 32 receives an
            // output, and the record starts at 36.
            ctx.R13 = ctx.R13 - 52u;
            // R6 and R4 are callee-saved, so the R0 argument and the result-word address survive
            // every call below.
            ctx.R6 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R0 = ctx.R13 + 36u;
            ctx.R1 = ctx.R6;
            // The R2 argument is parked at [SP]. It is cleared through below, and every later
            // lookup call receives it again as R3.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
            // Equivalent to adds r5, r3, #0: R3 is copied into R5 and all four flags are set,
            // because temp_r2 is always 0. R5 later chooses the accumulating scan (non-zero) or
            // the first-match scan (zero), and is then reused as the loop index.
            uint temp_r3 = ctx.R3;
            uint temp_r2 = false ? 1u : 0u;
            uint temp_r0_2 = temp_r3 + temp_r2;
            ctx.N = (int)(temp_r0_2) < 0;
            ctx.Z = temp_r0_2 == 0;
            ctx.C = temp_r0_2 < temp_r3;
            ctx.V = ((int)((temp_r3 ^ temp_r0_2) & (temp_r2 ^ temp_r0_2)) < 0);
            ctx.R5 = temp_r0_2;
            // FUN_0203C8C0 receives R0 = SP+36, the record, and R1 = the R0 argument. R14 is set
            // to the resume address plus 1 so the return lands in Thumb state. The push and pop of
            // the active call bracket the call for unwinding.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 34071049u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34071048u);
            Funcs.FUN_0203C8C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee began an unwind that this call site cannot resume, the function
            // returns at once. The epilogue does not run, so SP still includes this frame.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34071048u))
            {
                return;
            }
            switch_0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071040u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34071072u, 1, true);
            // R7 addresses the three bytes at SP+12 to SP+14. The byte at SP+14 is the status
            // finally returned in R0, so it starts at 0 here.
            ctx.R7 = ctx.R13 + 12u;
            ctx.R0 = 0;
            NTRModern.ARM9.Memory.Write8(ctx.R7 + 2u, (byte)ctx.R0);
            // Sets the starting outputs: the word at the R2 argument becomes 0, and the result
            // word at R4 becomes 0xFFFFFFFF (0 minus 1). A path that finds nothing therefore
            // leaves -1 as the result.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R1 = 0;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = 0;
            ctx.R0 = ctx.R0 - 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R13 + 36u;
            // Record byte 8, at SP+44, decides whether the R0 value is refetched. Only the value 4
            // takes the refetch path; every other value goes straight to the selector test at
            // block_10. Only Z is consulted.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 8u);
            uint temp_r0_3 = ctx.R0;
            uint temp_r1 = 4u;
            uint temp_r0_4 = temp_r0_3 - temp_r1;
            ctx.N = (int)(temp_r0_4) < 0;
            ctx.Z = temp_r0_4 == 0;
            ctx.C = temp_r0_3 >= temp_r1;
            ctx.V = ((int)((temp_r0_3 ^ temp_r1) & (temp_r0_3 ^ temp_r0_4)) < 0);
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071100u, true);
                goto block_10;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071072u, 2, true);
            // On the refetch path FUN_0203E1E0 is called with R0 still holding 4 from the compare
            // and R1 still 0. Its R0 result replaces the value kept in R6.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808864u, true);
            ctx.R14 = 34071079u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34071078u);
            Funcs.FUN_0203E1E0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34071078u))
            {
                return;
            }
            block_7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071072u, 5, true);
            // A result of -1 ends the function at once. It returns the status byte at SP+14, which
            // is still 0, and the result word stays -1. Any other value falls through to block_9.
            ctx.R6 = ctx.R0;
            ctx.R0 = 0;
            ctx.R0 = ctx.R0 - 1u;
            uint temp_r6 = ctx.R6;
            uint temp_r0_5 = ctx.R0;
            uint temp_r5 = temp_r6 - temp_r0_5;
            ctx.N = (int)(temp_r5) < 0;
            ctx.Z = temp_r5 == 0;
            ctx.C = temp_r6 >= temp_r0_5;
            ctx.V = ((int)((temp_r6 ^ temp_r0_5) & (temp_r6 ^ temp_r5)) < 0);
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071092u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071072u, 2, true);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 2u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071446u, true);
                goto block_121;
            }
            block_9:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071072u, 4, true);
            // Refills the record at SP+36 through FUN_0203C8C0 using the new value in R6, so the
            // selector read next comes from the refreshed record. Adding 0 into R1 is a
            // flag-setting move.
            ctx.R0 = ctx.R13 + 36u;
            uint temp_r6_2 = ctx.R6;
            uint temp_r1_2 = 0;
            uint temp_r0_6 = temp_r6_2 + temp_r1_2;
            ctx.N = (int)(temp_r0_6) < 0;
            ctx.Z = temp_r0_6 == 0;
            ctx.C = temp_r0_6 < temp_r6_2;
            ctx.V = ((int)((temp_r6_2 ^ temp_r0_6) & (temp_r1_2 ^ temp_r0_6)) < 0);
            ctx.R1 = temp_r0_6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 34071101u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34071100u);
            Funcs.FUN_0203C8C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34071100u))
            {
                return;
            }
            block_10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071072u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34071104u, 1, true);
            // The selector is record byte 2, at R7+26 = SP+38. Values above 9 go to block_17, a
            // signed result below 0 goes to block_39, and 0 to 9 are resolved through the jump
            // table.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 26u);
            uint temp_r0_7 = ctx.R0;
            uint temp_r1_3 = 9u;
            uint temp_r0_8 = temp_r0_7 - temp_r1_3;
            ctx.N = (int)(temp_r0_8) < 0;
            ctx.Z = temp_r0_8 == 0;
            ctx.V = ((int)((temp_r0_7 ^ temp_r1_3) & (temp_r0_7 ^ temp_r0_8)) < 0);
            // Signed greater-than means Z is clear and N equals V. For selector 12: 12-9 = 3, so
            // Z=0, N=0 and V=0, and control branches to block_17. For selector 9, Z=1 and control
            // stays on this path.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071142u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071104u, 2, true);
                uint temp_r0_9 = ctx.R0;
                uint temp_r0_10 = 0;
                uint temp_r0_11 = temp_r0_9 - temp_r0_10;
                ctx.N = (int)(temp_r0_11) < 0;
                ctx.V = ((int)((temp_r0_9 ^ temp_r0_10) & (temp_r0_9 ^ temp_r0_11)) < 0);
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071312u, true);
                    goto block_39;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071104u, 6, true);
                // Thumb jump table. A halfword is read at 34071116 + 2*selector + 6 and added to
                // 34071124 to form the target; for selector 3 the read is at 34071128. Only two
                // targets are recognised, block_13 and block_39, and any other target throws a
                // SwitchError naming this function.
                ctx.R1 = ctx.R0 + ctx.R0;
                ctx.R1 = ctx.R1 + 34071116u;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 6u);
                // Shifting left and then arithmetically right by 16 sign-extends the halfword, so
                // a table entry can hold a negative offset.
                ctx.R1 = ctx.R1 << 16;
                ctx.R1 = (uint)((int)ctx.R1 >> 16);
                uint temp_r1_4 = 34071124u + ctx.R1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r1_4, true);
                uint temp_r1_5 = temp_r1_4 & ~1u;
                switch (temp_r1_5)
                {
                    case 34071148:
                        goto block_13;
                    case 34071312:
                        goto block_39;
                    default:
                    throw LibRecomp.ARM9.Recomp.SwitchError("FUN_0207E1F4", 34071120u, temp_r1_4);
                }
            }
            block_17:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071136u, 2, true);
            // Reached from the greater-than-9 branch or on resume. A selector of exactly 27 takes
            // the block_21 path, and every other value falls back to block_39.
            uint temp_r0_12 = ctx.R0;
            uint temp_r1_6 = 27u;
            uint temp_r0_13 = temp_r0_12 - temp_r1_6;
            ctx.Z = temp_r0_13 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071172u, true);
                goto block_21;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071136u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071312u, true);
            goto block_39;
            block_13:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071136u, 7, true);
            // Single-call path. FUN_02075CCC receives R0 = R6, R1 = SP+14 (the status byte), R2 =
            // SP+32 for an output word, and R3 = the R2 argument reloaded from [SP].
            ctx.R1 = ctx.R13 + 12u;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R0 = ctx.R6;
            uint temp_r1_7 = ctx.R1;
            uint temp_r2_2 = 2u;
            uint temp_r1_8 = temp_r1_7 + temp_r2_2;
            ctx.N = (int)(temp_r1_8) < 0;
            ctx.Z = temp_r1_8 == 0;
            ctx.C = temp_r1_8 < temp_r1_7;
            ctx.V = ((int)((temp_r1_7 ^ temp_r1_8) & (temp_r2_2 ^ temp_r1_8)) < 0);
            ctx.R1 = temp_r1_8;
            ctx.R2 = ctx.R13 + 32u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34036940u, true);
            ctx.R14 = 34071163u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34071162u);
            Funcs.FUN_02075CCC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34071162u))
            {
                return;
            }
            block_15:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071136u, 2, true);
            // A zero result finishes through block_29 with the result word still -1. Otherwise the
            // word written at SP+32, plus 20, becomes the result; for example, 0x1000 gives
            // 0x1014, stored through R4 at block_26.
            uint temp_r0_14 = ctx.R0;
            uint temp_r1_9 = 0;
            uint temp_r0_15 = temp_r0_14 - temp_r1_9;
            ctx.N = (int)(temp_r0_15) < 0;
            ctx.Z = temp_r0_15 == 0;
            ctx.C = temp_r0_14 >= temp_r1_9;
            ctx.V = ((int)((temp_r0_14 ^ temp_r1_9) & (temp_r0_14 ^ temp_r0_15)) < 0);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071236u, true);
                goto block_29;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071136u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34071168u, 2, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
            uint temp_r0_16 = ctx.R0;
            uint temp_r1_10 = 20u;
            uint temp_r0_17 = temp_r0_16 + temp_r1_10;
            ctx.N = (int)(temp_r0_17) < 0;
            ctx.Z = temp_r0_17 == 0;
            ctx.C = temp_r0_17 < temp_r0_16;
            ctx.V = ((int)((temp_r0_16 ^ temp_r0_17) & (temp_r1_10 ^ temp_r0_17)) < 0);
            ctx.R0 = temp_r0_17;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071226u, true);
            goto block_26;
            block_21:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071168u, 2, true);
            // Selector 27 path. A non-zero R5 selects the accumulating scan at block_30. Zero
            // enters the first-match scan through the bound check at block_28, with R5 reused as
            // index 0.
            uint temp_r5_2 = ctx.R5;
            ctx.Z = temp_r5_2 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071238u, true);
                goto block_30;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071168u, 2, true);
            ctx.R5 = 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071232u, true);
            goto block_28;
            block_23:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071168u, 7, true);
            // Body of the first-match scan, with index R5 in 0 to 3. R7 is repointed at table
            // entry R5 of the byte table at 35256324, so from here R7 no longer addresses the
            // SP+12 bytes.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34071180u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34071180u);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34071452u);
            ctx.R0 = 35256324u;
            ctx.R1 = 0;
            ctx.R7 = ctx.R0 + ctx.R5;
            // The entry is loaded as a signed byte, so 0xFF becomes 0xFFFFFFFF and equals R1,
            // which holds ~0. Such entries are skipped through block_27 without a call.
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R5);
            ctx.R1 = ~ctx.R1;
            uint temp_r0_18 = ctx.R0;
            uint temp_r1_11 = ctx.R1;
            uint temp_r0_19 = temp_r0_18 - temp_r1_11;
            ctx.Z = temp_r0_19 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071230u, true);
                goto block_27;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071168u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34071200u, 9, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34071456u);
            // For a used entry, the slot [SP+28] gets 35265420 + entry*598; entry 2 gives 35265420
            // + 1196 = 35266616. FUN_0207651C then receives R0 = SP+28 (the slot's address), R1 =
            // R6, R2 = SP+14 and R3 = the R2 argument.
            ctx.R1 = 598u;
            ctx.R2 = ctx.R13 + 12u;
            uint temp_r0_20 = ctx.R0;
            uint temp_r1_12 = ctx.R1;
            uint temp_r1_13 = temp_r0_20 * temp_r1_12;
            ctx.R1 = temp_r1_13;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34071460u);
            ctx.R0 = 35265420u;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
            ctx.R0 = ctx.R13 + 28u;
            ctx.R1 = ctx.R6;
            uint temp_r2_3 = ctx.R2;
            uint temp_r1_14 = 2u;
            uint temp_r1_15 = temp_r2_3 + temp_r1_14;
            ctx.N = (int)(temp_r1_15) < 0;
            ctx.Z = temp_r1_15 == 0;
            ctx.C = temp_r1_15 < temp_r2_3;
            ctx.V = ((int)((temp_r2_3 ^ temp_r1_15) & (temp_r1_14 ^ temp_r1_15)) < 0);
            ctx.R2 = temp_r1_15;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34039068u, true);
            ctx.R14 = 34071219u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34071218u);
            Funcs.FUN_0207651C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34071218u))
            {
                return;
            }
            block_24:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071200u, 2, true);
            // Zero means no match, and the loop moves on at block_27. Non-zero ends the scan at
            // the first hit.
            uint temp_r0_21 = ctx.R0;
            uint temp_r1_16 = 0;
            uint temp_r0_22 = temp_r0_21 - temp_r1_16;
            ctx.Z = temp_r0_22 == 0;
            ctx.C = temp_r0_21 >= temp_r1_16;
            ctx.V = ((int)((temp_r0_21 ^ temp_r1_16) & (temp_r0_21 ^ temp_r0_22)) < 0);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071230u, true);
                goto block_27;
            }
            block_25:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071200u, 2, true);
            // Shared by both first-match scans, including the jump from block_42. It reloads the
            // matching entry, sign-extended, from R7 and stores it as the result at block_26. The
            // movs of 0 only zeroes the load offset.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34071222u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34071222u);
            }
            uint temp_r0_23 = 0;
            ctx.N = (int)(temp_r0_23) < 0;
            ctx.Z = temp_r0_23 == 0;
            ctx.R0 = temp_r0_23;
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R7 + ctx.R0);
            block_26:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071200u, 2, true);
            // Single store point for the result word on the FUN_02075CCC path and on first-match
            // hits. Control then goes to block_120 to return the status byte.
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071442u, true);
            goto block_120;
            block_27:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071200u, 1, true);
            // Increment for the first-match scan. block_28 repeats the body while R5 < 4 by
            // testing N != V. After index 3 is incremented to 4, 4-4 = 0 gives N=V=0, and the loop
            // ends at block_29; for 3, 3-4 = -1 sets N and the body runs again.
            uint temp_r5_3 = ctx.R5;
            uint temp_r5_4 = 1u;
            uint temp_r5_5 = temp_r5_3 + temp_r5_4;
            ctx.R5 = temp_r5_5;
            block_28:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071232u, 2, true);
            uint temp_r5_6 = ctx.R5;
            uint temp_r1_17 = 4u;
            uint temp_r0_24 = temp_r5_6 - temp_r1_17;
            ctx.N = (int)(temp_r0_24) < 0;
            ctx.Z = temp_r0_24 == 0;
            ctx.C = temp_r5_6 >= temp_r1_17;
            ctx.V = ((int)((temp_r5_6 ^ temp_r1_17) & (temp_r5_6 ^ temp_r0_24)) < 0);
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071180u, true);
                goto block_23;
            }
            // Exit without a new result. Both routes here, a zero from FUN_02075CCC or a
            // first-match scan with no hit, leave the result word at -1.
            block_29:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071232u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071442u, true);
            goto block_120;
            block_30:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071232u, 2, true);
            // Accumulating variant of the selector-27 scan. R5 restarts at 0, and the status byte
            // at R7+2 = SP+14 is cleared, because R7 still equals SP+12 on this path.
            ctx.R5 = 0;
            NTRModern.ARM9.Memory.Write8(ctx.R7 + 2u, (byte)ctx.R5);
            block_31:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071232u, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34071242u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34071242u);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34071452u);
            // This loop keeps R7 at SP+12 and stores the entry's address in [SP+8] instead, so the
            // status byte stays reachable through R7+2 for the running sum.
            ctx.R0 = 35256324u;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + ctx.R5;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34071452u);
            ctx.R0 = 35256324u;
            ctx.R1 = ~ctx.R1;
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R5);
            uint temp_r0_25 = ctx.R0;
            uint temp_r1_18 = ctx.R1;
            uint temp_r0_26 = temp_r0_25 - temp_r1_18;
            ctx.Z = temp_r0_26 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071304u, true);
                goto block_38;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071232u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34071264u, 10, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34071456u);
            // The setup matches the first-match scan except that the slot is [SP+24] and R2 =
            // SP+13. The callee's byte output therefore lands just below the status byte.
            ctx.R1 = 598u;
            ctx.R2 = ctx.R13 + 12u;
            uint temp_r0_27 = ctx.R0;
            uint temp_r1_19 = ctx.R1;
            uint temp_r1_20 = temp_r0_27 * temp_r1_19;
            ctx.R1 = temp_r1_20;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34071460u);
            ctx.R0 = 35265420u;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
            ctx.R0 = ctx.R13 + 24u;
            ctx.R1 = ctx.R6;
            uint temp_r2_4 = ctx.R2;
            uint temp_r1_21 = 1u;
            uint temp_r1_22 = temp_r2_4 + temp_r1_21;
            ctx.N = (int)(temp_r1_22) < 0;
            ctx.Z = temp_r1_22 == 0;
            ctx.C = temp_r1_22 < temp_r2_4;
            ctx.V = ((int)((temp_r2_4 ^ temp_r1_22) & (temp_r1_21 ^ temp_r1_22)) < 0);
            ctx.R2 = temp_r1_22;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34039068u, true);
            ctx.R14 = 34071285u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34071284u);
            Funcs.FUN_0207651C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34071284u))
            {
                return;
            }
            block_34:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071264u, 2, true);
            // Zero skips to the next index. Any other result records a hit, and the loop continues
            // after it, so a later hit overwrites the result word.
            uint temp_r0_28 = ctx.R0;
            ctx.Z = temp_r0_28 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071304u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071264u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34071296u, 4, true);
                // The entry is re-read through the address saved in [SP+8] and stored through R4.
                // The byte at SP+13 is then added to the status byte at SP+14, and the byte store
                // truncates the sum: 200 + 100 = 300 is stored as 44.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                ctx.R0 = 0;
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 2u);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 1u);
                ctx.R0 = ctx.R1 + ctx.R0;
                NTRModern.ARM9.Memory.Write8(ctx.R7 + 2u, (byte)ctx.R0);
            }
            block_38:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071296u, 3, true);
            // Increment and bound for the accumulating scan. It covers indices 0 to 3 and then
            // finishes at block_120 with the summed status.
            uint temp_r5_7 = ctx.R5;
            uint temp_r5_8 = 1u;
            uint temp_r5_9 = temp_r5_7 + temp_r5_8;
            ctx.R5 = temp_r5_9;
            uint temp_r5_10 = ctx.R5;
            uint temp_r1_23 = 4u;
            uint temp_r0_29 = temp_r5_10 - temp_r1_23;
            ctx.N = (int)(temp_r0_29) < 0;
            ctx.Z = temp_r0_29 == 0;
            ctx.C = temp_r5_10 >= temp_r1_23;
            ctx.V = ((int)((temp_r5_10 ^ temp_r1_23) & (temp_r5_10 ^ temp_r0_29)) < 0);
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071242u, true);
                goto block_31;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071296u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071442u, true);
            goto block_120;
            block_39:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071296u, 2, true);
            // Fallback for selectors above 9 other than 27, for negative results and for
            // jump-table targets that lead here. As at block_21, R5 chooses the accumulating scan
            // (non-zero) or the first-match scan (zero).
            uint temp_r5_11 = ctx.R5;
            ctx.Z = temp_r5_11 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071372u, true);
                goto block_46;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071296u, 2, true);
            ctx.R5 = 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071366u, true);
            goto block_45;
            block_41:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071296u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34071328u, 3, true);
            // First-match scan of the fallback path. It mirrors the selector-27 version but calls
            // FUN_02076374 and uses slot [SP+20]. R7 is again repointed at the entry so block_25
            // can reload it on a hit.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34071320u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34071320u);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34071452u);
            ctx.R0 = 35256324u;
            ctx.R1 = 0;
            ctx.R7 = ctx.R0 + ctx.R5;
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R5);
            ctx.R1 = ~ctx.R1;
            uint temp_r0_30 = ctx.R0;
            uint temp_r1_24 = ctx.R1;
            uint temp_r0_31 = temp_r0_30 - temp_r1_24;
            ctx.Z = temp_r0_31 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071364u, true);
                goto block_44;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071328u, 12, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34071456u);
            // FUN_02076374 receives R0 = SP+20, holding 35265420 + entry*598, R1 = R6, R2 = SP+14
            // and R3 = the R2 argument.
            ctx.R1 = 598u;
            ctx.R2 = ctx.R13 + 12u;
            uint temp_r0_32 = ctx.R0;
            uint temp_r1_25 = ctx.R1;
            uint temp_r1_26 = temp_r0_32 * temp_r1_25;
            ctx.R1 = temp_r1_26;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34071460u);
            ctx.R0 = 35265420u;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R0 = ctx.R13 + 20u;
            ctx.R1 = ctx.R6;
            uint temp_r2_5 = ctx.R2;
            uint temp_r1_27 = 2u;
            uint temp_r1_28 = temp_r2_5 + temp_r1_27;
            ctx.N = (int)(temp_r1_28) < 0;
            ctx.Z = temp_r1_28 == 0;
            ctx.C = temp_r1_28 < temp_r2_5;
            ctx.V = ((int)((temp_r2_5 ^ temp_r1_28) & (temp_r1_27 ^ temp_r1_28)) < 0);
            ctx.R2 = temp_r1_28;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34038644u, true);
            ctx.R14 = 34071359u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34071358u);
            Funcs.FUN_02076374(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34071358u))
            {
                return;
            }
            block_42:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071328u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34071360u, 1, true);
            // A non-zero result jumps back up to block_25, the store-and-finish block shared with
            // the selector-27 scan. Zero moves on to the next index.
            uint temp_r0_33 = ctx.R0;
            uint temp_r1_29 = 0;
            uint temp_r0_34 = temp_r0_33 - temp_r1_29;
            ctx.Z = temp_r0_34 == 0;
            ctx.C = temp_r0_33 >= temp_r1_29;
            ctx.V = ((int)((temp_r0_33 ^ temp_r1_29) & (temp_r0_33 ^ temp_r0_34)) < 0);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071364u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071360u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071222u, true);
                goto block_25;
            }
            block_44:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071360u, 1, true);
            // Increment for this scan. block_45 repeats while R5 < 4, and on exit the result word
            // is still -1 because no hit occurred.
            uint temp_r5_12 = ctx.R5;
            uint temp_r5_13 = 1u;
            uint temp_r5_14 = temp_r5_12 + temp_r5_13;
            ctx.R5 = temp_r5_14;
            block_45:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071360u, 2, true);
            uint temp_r5_15 = ctx.R5;
            uint temp_r1_30 = 4u;
            uint temp_r0_35 = temp_r5_15 - temp_r1_30;
            ctx.N = (int)(temp_r0_35) < 0;
            ctx.Z = temp_r0_35 == 0;
            ctx.C = temp_r5_15 >= temp_r1_30;
            ctx.V = ((int)((temp_r5_15 ^ temp_r1_30) & (temp_r5_15 ^ temp_r0_35)) < 0);
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071320u, true);
                goto block_41;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071360u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071442u, true);
            goto block_120;
            block_46:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071360u, 2, true);
            // Accumulating variant for the fallback path. It clears R5 and the status byte at
            // SP+14 before the scan.
            ctx.R5 = 0;
            NTRModern.ARM9.Memory.Write8(ctx.R7 + 2u, (byte)ctx.R5);
            block_47:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071360u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34071392u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34071376u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34071376u);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34071452u);
            // This scan saves the entry's address in [SP+4] and leaves R7 at SP+12. Unlike the
            // selector-27 accumulating scan, FUN_02076374 receives R2 = SP+12 (the lowest of the
            // three bytes), slot [SP+16], and R1 = R6 through a flag-setting add of 0.
            ctx.R0 = 35256324u;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + ctx.R5;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34071452u);
            ctx.R0 = 35256324u;
            ctx.R1 = ~ctx.R1;
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R5);
            uint temp_r0_36 = ctx.R0;
            uint temp_r1_31 = ctx.R1;
            uint temp_r0_37 = temp_r0_36 - temp_r1_31;
            ctx.Z = temp_r0_37 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071436u, true);
                goto block_118;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071392u, 11, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34071456u);
            ctx.R1 = 598u;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            uint temp_r0_38 = ctx.R0;
            uint temp_r1_32 = ctx.R1;
            uint temp_r1_33 = temp_r0_38 * temp_r1_32;
            ctx.R1 = temp_r1_33;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34071460u);
            ctx.R0 = 35265420u;
            ctx.R2 = ctx.R13 + 12u;
            ctx.R0 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = ctx.R13 + 16u;
            uint temp_r6_3 = ctx.R6;
            uint temp_r1_34 = 0;
            uint temp_r1_35 = temp_r6_3 + temp_r1_34;
            ctx.N = (int)(temp_r1_35) < 0;
            ctx.Z = temp_r1_35 == 0;
            ctx.C = temp_r1_35 < temp_r6_3;
            ctx.V = ((int)((temp_r6_3 ^ temp_r1_35) & (temp_r1_34 ^ temp_r1_35)) < 0);
            ctx.R1 = temp_r1_35;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34038644u, true);
            ctx.R14 = 34071417u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34071416u);
            Funcs.FUN_02076374(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34071416u))
            {
                return;
            }
            block_48:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071392u, 2, true);
            // On a hit the entry is stored through R4, and the byte at SP+12 is added to the
            // status byte at SP+14, truncated to 8 bits. Scanning continues, so the last hit sets
            // the result word.
            uint temp_r0_39 = ctx.R0;
            ctx.Z = temp_r0_39 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071436u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071392u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34071424u, 6, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
                ctx.R0 = 0;
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 2u);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R7);
                ctx.R0 = ctx.R1 + ctx.R0;
                NTRModern.ARM9.Memory.Write8(ctx.R7 + 2u, (byte)ctx.R0);
            }
            block_118:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071424u, 3, true);
            // Increment for the accumulating fallback scan. After index 3, control falls through
            // into block_120.
            uint temp_r5_16 = ctx.R5;
            uint temp_r5_17 = 1u;
            uint temp_r5_18 = temp_r5_16 + temp_r5_17;
            ctx.R5 = temp_r5_18;
            uint temp_r5_19 = ctx.R5;
            uint temp_r1_37 = 4u;
            uint temp_r0_41 = temp_r5_19 - temp_r1_37;
            ctx.N = (int)(temp_r0_41) < 0;
            ctx.Z = temp_r0_41 == 0;
            ctx.C = temp_r5_19 >= temp_r1_37;
            ctx.V = ((int)((temp_r5_19 ^ temp_r1_37) & (temp_r5_19 ^ temp_r0_41)) < 0);
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34071376u, true);
                goto block_47;
            }
            block_120:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34071424u, 2, true);
            // The return value is the status byte at SP+14. It is read through SP rather than R7
            // because the first-match scans repoint R7 at the table.
            ctx.R0 = ctx.R13 + 12u;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 2u);
            block_121:
            uint sp_temp_r0;
            do
            {
                // Emulates add sp, #52 followed by pop {r4-r7, pc}. R4 to R7 come back from the
                // five words the prologue stored, and SP ends at its entry value. One cycle is
                // added on top of the fetch cost.
                NTRModern.ARM9.Scheduler.Cycles += (long)1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34071424u, 2, true);
                // pop {r4-r7, pc}
                ctx.R13 = ctx.R13 + 52u;
                uint sp_r0 = ctx.R13;
                uint sp = sp_r0;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(sp + 8u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(sp + 12u);
                // The popped word keeps its bit 0. It decides the Thumb state at block_128 and the
                // Thumb flag given to JumpCycles.
                sp_temp_r0 = NTRModern.ARM9.Memory.Read32(sp + 16u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 5, false);
                ctx.R13 = sp_r0 + 20u;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(sp_temp_r0, (sp_temp_r0 & 1u) != 0u);
                // A popped address equal to the entry R14, ignoring bit 0, is the ordinary return
                // and goes straight to the CPSR update.
                if ((sp_temp_r0 & ~1u) == temp_as) goto block_128;
                uint target = sp_temp_r0 & ~1u;
                // A popped address that differs from the entry R14 but matches one of this
                // function's block starts continues at that block instead of returning.
                switch (target)
                {
                    case 34071092:
                        goto block_9;
                    case 34071100:
                        goto block_10;
                    case 34071142:
                        goto block_17;
                    case 34071148:
                        goto block_13;
                    case 34071172:
                        goto block_21;
                    case 34071180:
                        goto block_23;
                    case 34071222:
                        goto block_25;
                    case 34071226:
                        goto block_26;
                    case 34071230:
                        goto block_27;
                    case 34071232:
                        goto block_28;
                    case 34071236:
                        goto block_29;
                    case 34071238:
                        goto block_30;
                    case 34071242:
                        goto block_31;
                    case 34071304:
                        goto block_38;
                    case 34071312:
                        goto block_39;
                    case 34071320:
                        goto block_41;
                    case 34071364:
                        goto block_44;
                    case 34071366:
                        goto block_45;
                    case 34071372:
                        goto block_46;
                    case 34071376:
                        goto block_47;
                    case 34071436:
                        goto block_118;
                    case 34071442:
                        goto block_120;
                    case 34071446:
                        goto block_121;
                    default:
                    // Any other address from 34071030 up to, but not including, 34071464 lies
                    // inside this function without being a block start, and throws a JumpError.
                    // Addresses outside that range go to IndirectJump, and TailJump then receives
                    // the R14 captured before that jump together with the entry return address.
                    if (((sp_temp_r0 & ~1u) - 34071030u) < 434u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207E1F4", 34071448u, sp_temp_r0);
                    uint link_1R14 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, sp_temp_r0);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, link_1R14, temp_as);
                    goto block_128;
                }
            } while (false);
            // The CPSR Thumb bit (0x20) is set from bit 0 of the return address. Only the low
            // control byte is written.
            block_128:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((sp_temp_r0 & 1) << 5), 0xFF);
        }
    }

}
