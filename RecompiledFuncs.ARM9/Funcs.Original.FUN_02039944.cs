/*
 * Runs the guest Thumb routine at 0x02039944 against the register state in a RecompContext and
 * charges its fetch, load and branch costs to Scheduler.Cycles. The routine reserves a 616-byte
 * stack area and stores the incoming R0 with the result of FUN_020A532C as a pair at SP+72. It
 * queries that pair through FUN_02032D04 and FUN_02032DFC to pick a path. One kind of path fills a
 * 256-byte buffer, at SP+104 or SP+360, and returns the result of FUN_020A5B64. The other gathers
 * three 8-byte values at SP+0, writes them through FUN_020B2694 into an object obtained via
 * FUN_02026998, hands a record to FUN_020679B4 and returns 0. Every guest call is bracketed by
 * PushActiveCall and PopActiveCall, so an unwind can leave the method and a later call can
 * re-enter at the matching label through the pending-resume table.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static RecompiledFuncs.ARM9.Funcs;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its argument in ctx.R0 and returns its result in ctx.R0. On a normal return,
            /// R3–R7 are reloaded from the stack and SP goes up by exactly what the prologue took
            /// (24 + 616 bytes), so both are as they were on entry.
            /// </summary>
            public static void FUN_02039944(RecompContext ctx)
            {
                // Called before the resume check, so it runs on fresh calls and re-entries alike.
                Recomp.NoteEntry(33790276u);
                // Bit 0 of LR only marks Thumb state, so it is cleared here. The epilogue clears
                // it from the popped target in the same way before comparing the two to detect a
                // normal return.
                uint returnAddress = ctx.R14 & 4294967294u;
                // On re-entry after an unwind, each probe tests one address, and the first match
                // jumps to the label just after the interrupted call. This skips the prologue,
                // because the saved registers and locals already live in guest memory. Each
                // address equals its label's hex comment; for example, 33790288 is 0x02039950 at
                // L_0.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33790288u)) goto L_0;
                    if (Recomp.TakePendingResume(33790306u)) goto L_1;
                    if (Recomp.TakePendingResume(33790316u)) goto L_2;
                    if (Recomp.TakePendingResume(33790332u)) goto L_3;
                    if (Recomp.TakePendingResume(33790338u)) goto L_4;
                    if (Recomp.TakePendingResume(33790342u)) goto L_5;
                    if (Recomp.TakePendingResume(33790346u)) goto L_6;
                    if (Recomp.TakePendingResume(33790354u)) goto L_7;
                    if (Recomp.TakePendingResume(33790358u)) goto L_8;
                    if (Recomp.TakePendingResume(33790368u)) goto L_9;
                    if (Recomp.TakePendingResume(33790380u)) goto L_10;
                    if (Recomp.TakePendingResume(33790382u)) goto L_11;
                    if (Recomp.TakePendingResume(33790400u)) goto L_12;
                    if (Recomp.TakePendingResume(33790418u)) goto L_13;
                    if (Recomp.TakePendingResume(33790436u)) goto L_14;
                    if (Recomp.TakePendingResume(33790442u)) goto L_15;
                    if (Recomp.TakePendingResume(33790446u)) goto L_16;
                    if (Recomp.TakePendingResume(33790460u)) goto L_17;
                    if (Recomp.TakePendingResume(33790478u)) goto L_18;
                    if (Recomp.TakePendingResume(33790496u)) goto L_19;
                    if (Recomp.TakePendingResume(33790504u)) goto L_20;
                    if (Recomp.TakePendingResume(33790514u)) goto L_21;
                    if (Recomp.TakePendingResume(33790520u)) goto L_22;
                    if (Recomp.TakePendingResume(33790526u)) goto L_23;
                    if (Recomp.TakePendingResume(33790534u)) goto L_24;
                    if (Recomp.TakePendingResume(33790540u)) goto L_25;
                    if (Recomp.TakePendingResume(33790558u)) goto L_26;
                    if (Recomp.TakePendingResume(33790560u)) goto L_27;
                    if (Recomp.TakePendingResume(33790570u)) goto L_28;
                    if (Recomp.TakePendingResume(33790582u)) goto L_29;
                    if (Recomp.TakePendingResume(33790594u)) goto L_30;
                    if (Recomp.TakePendingResume(33790614u)) goto L_31;
                    if (Recomp.TakePendingResume(33790616u)) goto L_32;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33790272u, 6, true);
                Recomp.NoteBlock(ctx, 33790276u);
                // Scheduler events are serviced only where NoteBlock marks a block start: here, at
                // L_5 and at L_15. L_5 and L_15 are the blocks that later code jumps back into.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33790276u);
                }
                // The prologue stores R3–R7 and LR in ascending order in the 24 bytes below SP.
                // The epilogue reads them back from the same offsets in the same order.
                // SequentialSaving then returns cycles for the six back-to-back stores.
                uint stackTop = ctx.R13;
                uint frame = stackTop - 24u;
                Write32(frame, ctx.R3);
                Write32(frame + 4u, ctx.R4);
                Write32(frame + 8u, ctx.R5);
                Write32(frame + 12u, ctx.R6);
                Write32(frame + 16u, ctx.R7);
                Write32(frame + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                // SP ends 24 + 508 + 108 = 640 bytes lower. The 616-byte local area holds three
                // 8-byte values at SP+0..23, call outputs at SP+24..71, the pair at SP+72..79 with
                // a copy at SP+80..87, a 16-byte record at SP+88..103, and two 256-byte buffers at
                // SP+104 and SP+360.
                ctx.R13 = stackTop - 24u;
                ctx.R13 = ctx.R13 - 508u;
                ctx.R13 = ctx.R13 - 108u;
                // Adding 0 is a register copy that also sets the flags: N and Z follow the value,
                // and C and V always come out false for +0. R4 keeps the incoming argument,
                // because R0 is replaced by the callee's result.
                uint addLhs1 = ctx.R0;
                uint addRhs1 = 0u;
                uint addResult1 = addLhs1 + addRhs1;
                ctx.N = (int)addResult1 < 0; ctx.Z = addResult1 == 0u;
                ctx.C = addResult1 < addLhs1; ctx.V = (int)((addLhs1 ^ addResult1) & (addRhs1 ^ addResult1)) < 0;
                ctx.R4 = addResult1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                // LR gets the address after the call with bit 0 set for Thumb. If the callee
                // leaves an unwind in progress and TryResumeAt does not stop at this address, the
                // method returns at once. The resume probe at the top has an entry for this same
                // address (L_0). Every call below follows this pattern.
                ctx.R14 = 33790289u;
                Recomp.PushActiveCall(33790288u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790288u)) return;
                L_0: // 02039950
                Scheduler.Cycles += CPUTiming.FetchCycles(33790272u, 8, true) + CPUTiming.FetchCycles(33790304u, 1, true);
                // The callee's result and the incoming argument are stored as the pair {result,
                // argument} at SP+72, and again at SP+80. FUN_02032D04 then gets a pointer to
                // SP+72 with 0 in R1. SP+76 is reread later as the argument for FUN_020A5B64.
                Write32(ctx.R13 + 80u, ctx.R0);
                Write32(ctx.R13 + 72u, ctx.R0);
                ctx.R0 = ctx.R13 + 72u;
                ctx.R1 = 0u;
                Write32(ctx.R13 + 84u, ctx.R4);
                Write32(ctx.R13 + 76u, ctx.R4);
                // R5 = 0 is the value the FUN_020679E4 path returns, since that path reaches the
                // epilogue without this method assigning R5 again.
                uint movValue2 = 0u;
                ctx.N = (int)movValue2 < 0; ctx.Z = movValue2 == 0u;
                ctx.R5 = movValue2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 33790307u;
                Recomp.PushActiveCall(33790306u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790306u)) return;
                L_1: // 02039962
                Scheduler.Cycles += CPUTiming.FetchCycles(33790304u, 5, true);
                // R4 = FUN_02032D04(&pair, 0). It is kept for the signed test against 8 and later
                // passed to FUN_020679E4 or FUN_020679B4. The next call asks for index 1.
                uint addLhs3 = ctx.R0;
                uint addRhs3 = 0u;
                uint addResult3 = addLhs3 + addRhs3;
                ctx.C = addResult3 < addLhs3; ctx.V = (int)((addLhs3 ^ addResult3) & (addRhs3 ^ addResult3)) < 0;
                ctx.R4 = addResult3;
                ctx.R0 = ctx.R13 + 72u;
                uint movValue4 = 1u;
                ctx.N = (int)movValue4 < 0; ctx.Z = movValue4 == 0u;
                ctx.R1 = movValue4;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 33790317u;
                Recomp.PushActiveCall(33790316u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790316u)) return;
                L_2: // 0203996C
                Scheduler.Cycles += CPUTiming.FetchCycles(33790304u, 3, true);
                // R6 = FUN_02032D04(&pair, 1). It survives untouched until L_30, where it is
                // stored at SP+92 in the record.
                ctx.R6 = ctx.R0;
                // N != V after R4 − 8 is a signed less-than. For R4 = 5, the result is −3 with N =
                // 1 and V = 0, so the code branches to L_8. For R4 = 8, the result is 0 with N = V
                // = 0, so it falls through. Any negative R4 also branches.
                uint subLhs5 = ctx.R4;
                uint subRhs5 = 8u;
                uint subResult5 = subLhs5 - subRhs5;
                ctx.N = (int)subResult5 < 0;
                ctx.C = subLhs5 >= subRhs5; ctx.V = (int)((subLhs5 ^ subRhs5) & (subLhs5 ^ subResult5)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33790358u, true);
                    goto L_8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33790304u, 5, true);
                // This is the R4 ≥ 8 path. R4 is overwritten with the address of the 256-byte
                // buffer at SP+104, and the query result is no longer needed on this path.
                // FUN_0200FD34 receives the buffer and a constant in R1.
                ctx.R4 = ctx.R13 + 104u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33790624u);
                ctx.R1 = 34587156u;
                uint addLhs6 = ctx.R4;
                uint addRhs6 = 0u;
                uint addResult6 = addLhs6 + addRhs6;
                ctx.N = (int)addResult6 < 0; ctx.Z = addResult6 == 0u;
                ctx.C = addResult6 < addLhs6; ctx.V = (int)((addLhs6 ^ addResult6) & (addRhs6 ^ addResult6)) < 0;
                ctx.R0 = addResult6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
                ctx.R14 = 33790333u;
                Recomp.PushActiveCall(33790332u);
                Funcs.FUN_0200FD34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790332u)) return;
                L_3: // 0203997C
                Scheduler.Cycles += CPUTiming.FetchCycles(33790304u, 2, true) + CPUTiming.FetchCycles(33790336u, 1, true);
                // FUN_0200FD20 receives the buffer. At L_4 its result is added to the buffer
                // address, so FUN_0200FBC4 gets a pointer that many bytes into the buffer plus a
                // second constant in R1.
                uint addLhs7 = ctx.R4;
                uint addRhs7 = 0u;
                uint addResult7 = addLhs7 + addRhs7;
                ctx.N = (int)addResult7 < 0; ctx.Z = addResult7 == 0u;
                ctx.C = addResult7 < addLhs7; ctx.V = (int)((addLhs7 ^ addResult7) & (addRhs7 ^ addResult7)) < 0;
                ctx.R0 = addResult7;
                Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
                ctx.R14 = 33790339u;
                Recomp.PushActiveCall(33790338u);
                Funcs.FUN_0200FD20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790338u)) return;
                L_4: // 02039982
                Scheduler.Cycles += CPUTiming.FetchCycles(33790336u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33790628u);
                ctx.R1 = 34587181u;
                uint addLhs8 = ctx.R4;
                uint addRhs8 = ctx.R0;
                uint addResult8 = addLhs8 + addRhs8;
                ctx.N = (int)addResult8 < 0; ctx.Z = addResult8 == 0u;
                ctx.C = addResult8 < addLhs8; ctx.V = (int)((addLhs8 ^ addResult8) & (addRhs8 ^ addResult8)) < 0;
                ctx.R0 = addResult8;
                // L_5 is shared. The SP+360 path (L_20–L_22) jumps here with R4 on its own buffer,
                // so from here on the code works on whichever buffer R4 holds.
                L_5: // 02039986
                Scheduler.Cycles += CPUTiming.FetchCycles(33790336u, 2, true);
                Recomp.NoteBlock(ctx, 33790342u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33790342u);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33618884u, true);
                ctx.R14 = 33790347u;
                Recomp.PushActiveCall(33790346u);
                Funcs.FUN_0200FBC4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790346u)) return;
                L_6: // 0203998A
                Scheduler.Cycles += CPUTiming.FetchCycles(33790336u, 4, true);
                // R0 reloads the incoming argument from SP+76 and R1 = R4 is the buffer. The
                // result of FUN_020A5B64 moves to R5 and becomes the return value.
                ctx.R0 = Word(ctx.R13 + 76u);
                uint addLhs9 = ctx.R4;
                uint addRhs9 = 0u;
                uint addResult9 = addLhs9 + addRhs9;
                ctx.N = (int)addResult9 < 0; ctx.Z = addResult9 == 0u;
                ctx.C = addResult9 < addLhs9; ctx.V = (int)((addLhs9 ^ addResult9) & (addRhs9 ^ addResult9)) < 0;
                ctx.R1 = addResult9;
                Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
                ctx.R14 = 33790355u;
                Recomp.PushActiveCall(33790354u);
                Funcs.FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790354u)) return;
                L_7: // 02039992
                Scheduler.Cycles += CPUTiming.FetchCycles(33790336u, 2, true);
                ctx.R5 = ctx.R0;
                // Jumps to the shared epilogue with R5 holding the FUN_020A5B64 result.
                Scheduler.Cycles += CPUTiming.JumpCycles(33790616u, true);
                goto L_32;
                L_8: // 02039996
                Scheduler.Cycles += CPUTiming.FetchCycles(33790336u, 5, true);
                // This is the R4 < 8 path. FUN_02032DFC gets the pair and 2. R7 = 2 is kept for
                // the third arguments of the FUN_02032F88 calls below, which use R7 and R7 − 3.
                ctx.R0 = ctx.R13 + 72u;
                ctx.R1 = 2u;
                uint movValue10 = 2u;
                ctx.N = (int)movValue10 < 0; ctx.Z = movValue10 == 0u;
                ctx.R7 = movValue10;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762812u, true);
                ctx.R14 = 33790369u;
                Recomp.PushActiveCall(33790368u);
                Funcs.FUN_02032DFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790368u)) return;
                L_9: // 020399A0
                Scheduler.Cycles += CPUTiming.FetchCycles(33790368u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33790632u);
                // The FUN_02032DFC result is compared with a fixed constant. Only an exact match
                // falls through to FUN_020679E4; any other value goes to L_11.
                ctx.R1 = 16777217u;
                uint compare11 = ctx.R0 - ctx.R1;
                ctx.Z = compare11 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33790382u, true);
                    goto L_11;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33790368u, 3, true);
                // FUN_020679E4 gets the first query result from R4. This path then returns R5,
                // which still holds the 0 set before the first FUN_02032D04 call.
                uint addLhs12 = ctx.R4;
                uint addRhs12 = 0u;
                uint addResult12 = addLhs12 + addRhs12;
                ctx.N = (int)addResult12 < 0; ctx.Z = addResult12 == 0u;
                ctx.C = addResult12 < addLhs12; ctx.V = (int)((addLhs12 ^ addResult12) & (addRhs12 ^ addResult12)) < 0;
                ctx.R0 = addResult12;
                Scheduler.Cycles += CPUTiming.JumpCycles(33978852u, true);
                ctx.R14 = 33790381u;
                Recomp.PushActiveCall(33790380u);
                Funcs.FUN_020679E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790380u)) return;
                L_10: // 020399AC
                Scheduler.Cycles += CPUTiming.FetchCycles(33790368u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33790616u, true);
                goto L_32;
                L_11: // 020399AE
                Scheduler.Cycles += CPUTiming.FetchCycles(33790368u, 4, true);
                // Reads the first word of the pair (the FUN_020A532C result) and subtracts 1. The
                // test against 5 selects a stored value of 6, and R0 keeps value − 1 so that
                // L_16's test against 4 selects 5. Stored 6 gives 5 and falls through here. Stored
                // 5 gives 4, branches, and falls through at L_16. Anything else ends at L_20.
                ctx.R0 = Word(ctx.R13 + 72u);
                ctx.R0 = ctx.R0 - 1u;
                uint compare13 = ctx.R0 - 5u;
                ctx.Z = compare13 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33790446u, true);
                    goto L_16;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33790368u, 5, true);
                // For value 6, FUN_02032F88 is called three times with an output slot, the pair,
                // and third arguments 2 (R7), 3 and 4. The 8-byte outputs at SP+24, SP+32 and
                // SP+40 are copied to SP+0, SP+8 and SP+16 in that order.
                ctx.R0 = ctx.R13 + 24u;
                ctx.R1 = ctx.R13 + 72u;
                uint addLhs14 = ctx.R7;
                uint addRhs14 = 0u;
                uint addResult14 = addLhs14 + addRhs14;
                ctx.N = (int)addResult14 < 0; ctx.Z = addResult14 == 0u;
                ctx.C = addResult14 < addLhs14; ctx.V = (int)((addLhs14 ^ addResult14) & (addRhs14 ^ addResult14)) < 0;
                ctx.R2 = addResult14;
                Scheduler.Cycles += CPUTiming.JumpCycles(33763208u, true);
                ctx.R14 = 33790401u;
                Recomp.PushActiveCall(33790400u);
                Funcs.FUN_02032F88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790400u)) return;
                L_12: // 020399C0
                Scheduler.Cycles += CPUTiming.FetchCycles(33790400u, 9, true);
                ctx.R0 = Word(ctx.R13 + 24u);
                ctx.R1 = ctx.R13 + 72u;
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 28u);
                uint movValue15 = 3u;
                ctx.N = (int)movValue15 < 0; ctx.Z = movValue15 == 0u;
                ctx.R2 = movValue15;
                Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = ctx.R13 + 32u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33763208u, true);
                ctx.R14 = 33790419u;
                Recomp.PushActiveCall(33790418u);
                Funcs.FUN_02032F88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790418u)) return;
                L_13: // 020399D2
                Scheduler.Cycles += CPUTiming.FetchCycles(33790400u, 7, true) + CPUTiming.FetchCycles(33790432u, 2, true);
                ctx.R0 = Word(ctx.R13 + 32u);
                ctx.R1 = ctx.R13 + 72u;
                Write32(ctx.R13 + 8u, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 36u);
                uint movValue16 = 4u;
                ctx.N = (int)movValue16 < 0; ctx.Z = movValue16 == 0u;
                ctx.R2 = movValue16;
                Write32(ctx.R13 + 12u, ctx.R0);
                ctx.R0 = ctx.R13 + 40u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33763208u, true);
                ctx.R14 = 33790437u;
                Recomp.PushActiveCall(33790436u);
                Funcs.FUN_02032F88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790436u)) return;
                L_14: // 020399E4
                Scheduler.Cycles += CPUTiming.FetchCycles(33790432u, 3, true);
                // The first word of the last output goes to SP+16. Its second word stays in R0,
                // and L_15 stores it at SP+20 — a block the value-5 path shares.
                ctx.R0 = Word(ctx.R13 + 40u);
                Write32(ctx.R13 + 16u, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 44u);
                L_15: // 020399EA
                Scheduler.Cycles += CPUTiming.FetchCycles(33790432u, 2, true);
                Recomp.NoteBlock(ctx, 33790442u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33790442u);
                }
                // This store completes SP+0..23 as three 8-byte values before L_23. Both the
                // value-6 and value-5 paths arrive here with R0 holding that final word.
                Write32(ctx.R13 + 20u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33790526u, true);
                goto L_23;
                L_16: // 020399EE
                Scheduler.Cycles += CPUTiming.FetchCycles(33790432u, 2, true);
                uint compare17 = ctx.R0 - 4u;
                ctx.Z = compare17 == 0u;
                // R0 still holds the stored value minus 1, so only a stored 5 falls through. Every
                // other value goes to the SP+360 buffer path.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33790504u, true);
                    goto L_20;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33790432u, 5, true);
                // For value 5, the layout is the same but the third arguments are R7 − 3, R7 and
                // 3. With R7 = 2, R7 − 3 wraps to 0xFFFFFFFF, and the first call gets that value.
                // The outputs at SP+48, SP+56 and SP+64 are copied to SP+0, SP+8 and SP+16.
                ctx.R0 = ctx.R13 + 48u;
                ctx.R1 = ctx.R13 + 72u;
                uint subLhs18 = ctx.R7;
                uint subRhs18 = 3u;
                uint subResult18 = subLhs18 - subRhs18;
                ctx.N = (int)subResult18 < 0; ctx.Z = subResult18 == 0u;
                ctx.C = subLhs18 >= subRhs18; ctx.V = (int)((subLhs18 ^ subRhs18) & (subLhs18 ^ subResult18)) < 0;
                ctx.R2 = subResult18;
                Scheduler.Cycles += CPUTiming.JumpCycles(33763208u, true);
                ctx.R14 = 33790461u;
                Recomp.PushActiveCall(33790460u);
                Funcs.FUN_02032F88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790460u)) return;
                L_17: // 020399FC
                Scheduler.Cycles += CPUTiming.FetchCycles(33790432u, 2, true) + CPUTiming.FetchCycles(33790464u, 7, true);
                ctx.R0 = Word(ctx.R13 + 48u);
                ctx.R1 = ctx.R13 + 72u;
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 52u);
                uint addLhs19 = ctx.R7;
                uint addRhs19 = 0u;
                uint addResult19 = addLhs19 + addRhs19;
                ctx.N = (int)addResult19 < 0; ctx.Z = addResult19 == 0u;
                ctx.C = addResult19 < addLhs19; ctx.V = (int)((addLhs19 ^ addResult19) & (addRhs19 ^ addResult19)) < 0;
                ctx.R2 = addResult19;
                Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = ctx.R13 + 56u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33763208u, true);
                ctx.R14 = 33790479u;
                Recomp.PushActiveCall(33790478u);
                Funcs.FUN_02032F88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790478u)) return;
                L_18: // 02039A0E
                Scheduler.Cycles += CPUTiming.FetchCycles(33790464u, 9, true);
                ctx.R0 = Word(ctx.R13 + 56u);
                ctx.R1 = ctx.R13 + 72u;
                Write32(ctx.R13 + 8u, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 60u);
                uint movValue20 = 3u;
                ctx.N = (int)movValue20 < 0; ctx.Z = movValue20 == 0u;
                ctx.R2 = movValue20;
                Write32(ctx.R13 + 12u, ctx.R0);
                ctx.R0 = ctx.R13 + 64u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33763208u, true);
                ctx.R14 = 33790497u;
                Recomp.PushActiveCall(33790496u);
                Funcs.FUN_02032F88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790496u)) return;
                L_19: // 02039A20
                Scheduler.Cycles += CPUTiming.FetchCycles(33790496u, 4, true);
                ctx.R0 = Word(ctx.R13 + 64u);
                Write32(ctx.R13 + 16u, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 68u);
                // Returns to L_15 so that the last word is stored at SP+20 by the same code the
                // value-6 path uses.
                Scheduler.Cycles += CPUTiming.JumpCycles(33790442u, true);
                goto L_15;
                L_20: // 02039A28
                Scheduler.Cycles += CPUTiming.FetchCycles(33790496u, 5, true);
                // Handles values other than 5 and 6. It runs the same three calls as the SP+104
                // path, but on the second 256-byte buffer at SP+360 and with different constants
                // in R1.
                ctx.R4 = ctx.R13 + 360u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33790636u);
                ctx.R1 = 34587201u;
                uint addLhs21 = ctx.R4;
                uint addRhs21 = 0u;
                uint addResult21 = addLhs21 + addRhs21;
                ctx.N = (int)addResult21 < 0; ctx.Z = addResult21 == 0u;
                ctx.C = addResult21 < addLhs21; ctx.V = (int)((addLhs21 ^ addResult21) & (addRhs21 ^ addResult21)) < 0;
                ctx.R0 = addResult21;
                Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
                ctx.R14 = 33790515u;
                Recomp.PushActiveCall(33790514u);
                Funcs.FUN_0200FD34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790514u)) return;
                L_21: // 02039A32
                Scheduler.Cycles += CPUTiming.FetchCycles(33790496u, 3, true);
                uint addLhs22 = ctx.R4;
                uint addRhs22 = 0u;
                uint addResult22 = addLhs22 + addRhs22;
                ctx.N = (int)addResult22 < 0; ctx.Z = addResult22 == 0u;
                ctx.C = addResult22 < addLhs22; ctx.V = (int)((addLhs22 ^ addResult22) & (addRhs22 ^ addResult22)) < 0;
                ctx.R0 = addResult22;
                Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
                ctx.R14 = 33790521u;
                Recomp.PushActiveCall(33790520u);
                Funcs.FUN_0200FD20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790520u)) return;
                L_22: // 02039A38
                Scheduler.Cycles += CPUTiming.FetchCycles(33790496u, 3, true);
                uint addLhs23 = ctx.R4;
                uint addRhs23 = ctx.R0;
                uint addResult23 = addLhs23 + addRhs23;
                ctx.N = (int)addResult23 < 0; ctx.Z = addResult23 == 0u;
                ctx.C = addResult23 < addLhs23; ctx.V = (int)((addLhs23 ^ addResult23) & (addRhs23 ^ addResult23)) < 0;
                ctx.R0 = addResult23;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33790640u);
                // L_22 loads its own second constant into R1 and then joins L_5. FUN_0200FBC4 and
                // FUN_020A5B64 then run exactly as on the SP+104 path.
                ctx.R1 = 34585551u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33790342u, true);
                goto L_5;
                L_23: // 02039A3E
                Scheduler.Cycles += CPUTiming.FetchCycles(33790496u, 1, true) + CPUTiming.FetchCycles(33790528u, 3, true);
                // R0 = ~35, which is 0xFFFFFFDC, is passed to FUN_02026998. Its result is kept in
                // R5, and R0 still holds it as the argument for FUN_02026E04.
                ctx.R0 = 35u;
                uint inverted24 = ~ctx.R0;
                ctx.N = (int)inverted24 < 0; ctx.Z = inverted24 == 0u;
                ctx.R0 = inverted24;
                Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 33790535u;
                Recomp.PushActiveCall(33790534u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790534u)) return;
                L_24: // 02039A46
                Scheduler.Cycles += CPUTiming.FetchCycles(33790528u, 3, true);
                uint addLhs25 = ctx.R0;
                uint addRhs25 = 0u;
                uint addResult25 = addLhs25 + addRhs25;
                ctx.N = (int)addResult25 < 0; ctx.Z = addResult25 == 0u;
                ctx.C = addResult25 < addLhs25; ctx.V = (int)((addLhs25 ^ addResult25) & (addRhs25 ^ addResult25)) < 0;
                ctx.R5 = addResult25;
                Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 33790541u;
                Recomp.PushActiveCall(33790540u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790540u)) return;
                L_25: // 02039A4C
                Scheduler.Cycles += CPUTiming.FetchCycles(33790528u, 6, true);
                ctx.R1 = 36u;
                // The FUN_02026E04 result is used as an address: 36 goes to the word there and 1
                // to the following word.
                Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                Write32(ctx.R0 + 4u, ctx.R1);
                // Only a nonzero R5 goes through FUN_020396AC, whose result replaces R5. A zero R5
                // skips the call and stays 0.
                uint tested26 = ctx.R5;
                ctx.Z = tested26 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33790560u, true);
                    goto L_27;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33790528u, 3, true);
                uint addLhs27 = ctx.R5;
                uint addRhs27 = 0u;
                uint addResult27 = addLhs27 + addRhs27;
                ctx.N = (int)addResult27 < 0; ctx.Z = addResult27 == 0u;
                ctx.C = addResult27 < addLhs27; ctx.V = (int)((addLhs27 ^ addResult27) & (addRhs27 ^ addResult27)) < 0;
                ctx.R0 = addResult27;
                Scheduler.Cycles += CPUTiming.JumpCycles(33789612u, true);
                ctx.R14 = 33790559u;
                Recomp.PushActiveCall(33790558u);
                Funcs.FUN_020396AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790558u)) return;
                L_26: // 02039A5E
                Scheduler.Cycles += CPUTiming.FetchCycles(33790528u, 1, true);
                ctx.R5 = ctx.R0;
                L_27: // 02039A60
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33790560u, 5, true);
                // Each FUN_020B2694 call gets R0 = a destination offset from R5, R1 and R2 = one
                // 8-byte stack value, and R3 = the load address plus 8, which is the two-word
                // load's write-back. The order is SP+16 to R5+0, SP+0 to R5+12, and SP+8 to R5+24.
                ctx.R3 = ctx.R13 + 16u;
                uint loadBase28 = ctx.R3;
                ctx.R1 = Read32(loadBase28);
                ctx.R2 = Read32(loadBase28 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase28, 2, false);
                ctx.R3 = loadBase28 + 8u;
                uint addLhs29 = ctx.R5;
                uint addRhs29 = 0u;
                uint addResult29 = addLhs29 + addRhs29;
                ctx.N = (int)addResult29 < 0; ctx.Z = addResult29 == 0u;
                ctx.C = addResult29 < addLhs29; ctx.V = (int)((addLhs29 ^ addResult29) & (addRhs29 ^ addResult29)) < 0;
                ctx.R0 = addResult29;
                Scheduler.Cycles += CPUTiming.JumpCycles(34285204u, true);
                ctx.R14 = 33790571u;
                Recomp.PushActiveCall(33790570u);
                Funcs.FUN_020B2694(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790570u)) return;
                L_28: // 02039A6A
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33790560u, 6, true);
                // The second copy reads the pair at SP+0, which was filled first at L_12 or L_17.
                // It writes that pair 12 bytes past R5.
                ctx.R3 = ctx.R13;
                ctx.R0 = ctx.R5;
                uint loadBase30 = ctx.R3;
                ctx.R1 = Read32(loadBase30);
                ctx.R2 = Read32(loadBase30 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase30, 2, false);
                ctx.R3 = loadBase30 + 8u;
                uint addLhs31 = ctx.R0;
                uint addRhs31 = 12u;
                uint addResult31 = addLhs31 + addRhs31;
                ctx.N = (int)addResult31 < 0; ctx.Z = addResult31 == 0u;
                ctx.C = addResult31 < addLhs31; ctx.V = (int)((addLhs31 ^ addResult31) & (addRhs31 ^ addResult31)) < 0;
                ctx.R0 = addResult31;
                Scheduler.Cycles += CPUTiming.JumpCycles(34285204u, true);
                ctx.R14 = 33790583u;
                Recomp.PushActiveCall(33790582u);
                Funcs.FUN_020B2694(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790582u)) return;
                L_29: // 02039A76
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33790560u, 5, true) + CPUTiming.FetchCycles(33790592u, 1, true);
                // The third copy reads SP+8 and writes 24 bytes past R5. After this, all three
                // stack values have been passed on.
                ctx.R3 = ctx.R13 + 8u;
                ctx.R0 = ctx.R5;
                uint loadBase32 = ctx.R3;
                ctx.R1 = Read32(loadBase32);
                ctx.R2 = Read32(loadBase32 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase32, 2, false);
                ctx.R3 = loadBase32 + 8u;
                uint addLhs33 = ctx.R0;
                uint addRhs33 = 24u;
                uint addResult33 = addLhs33 + addRhs33;
                ctx.N = (int)addResult33 < 0; ctx.Z = addResult33 == 0u;
                ctx.C = addResult33 < addLhs33; ctx.V = (int)((addLhs33 ^ addResult33) & (addRhs33 ^ addResult33)) < 0;
                ctx.R0 = addResult33;
                Scheduler.Cycles += CPUTiming.JumpCycles(34285204u, true);
                ctx.R14 = 33790595u;
                Recomp.PushActiveCall(33790594u);
                Funcs.FUN_020B2694(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790594u)) return;
                L_30: // 02039A82
                Scheduler.Cycles += CPUTiming.FetchCycles(33790592u, 10, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33790644u);
                // Builds a 16-byte record at SP+88: R5 at +0, R6 (the index-1 query result) at +4,
                // and two constants at +8 and +12. FUN_020679B4 then receives R4, which still
                // holds the first query result on this path, and a pointer to the record.
                ctx.R0 = 33789349u;
                ctx.R1 = ctx.R13 + 88u;
                Write32(ctx.R13 + 96u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33790648u);
                ctx.R0 = 33789557u;
                Write32(ctx.R13 + 92u, ctx.R6);
                Write32(ctx.R13 + 100u, ctx.R0);
                uint addLhs34 = ctx.R4;
                uint addRhs34 = 0u;
                uint addResult34 = addLhs34 + addRhs34;
                ctx.N = (int)addResult34 < 0; ctx.Z = addResult34 == 0u;
                ctx.C = addResult34 < addLhs34; ctx.V = (int)((addLhs34 ^ addResult34) & (addRhs34 ^ addResult34)) < 0;
                ctx.R0 = addResult34;
                Write32(ctx.R13 + 88u, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(33978804u, true);
                ctx.R14 = 33790615u;
                Recomp.PushActiveCall(33790614u);
                Funcs.FUN_020679B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33790614u)) return;
                L_31: // 02039A96
                Scheduler.Cycles += CPUTiming.FetchCycles(33790592u, 1, true);
                // The FUN_020679B4 path always returns 0.
                ctx.R5 = 0u;
                L_32: // 02039A98
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33790592u, 4, true);
                // The epilogue is shared by every path. R0 = R5 becomes the result and the
                // 616-byte local area is released. R3–R7 and the return target are then reloaded
                // from the prologue's offsets, and SP moves up past them.
                uint addLhs35 = ctx.R5;
                uint addRhs35 = 0u;
                uint addResult35 = addLhs35 + addRhs35;
                ctx.N = (int)addResult35 < 0; ctx.Z = addResult35 == 0u;
                ctx.C = addResult35 < addLhs35; ctx.V = (int)((addLhs35 ^ addResult35) & (addRhs35 ^ addResult35)) < 0;
                ctx.R0 = addResult35;
                ctx.R13 = ctx.R13 + 508u;
                ctx.R13 = ctx.R13 + 108u;
                uint popBase = ctx.R13;
                ctx.R3 = Read32(popBase);
                ctx.R4 = Read32(popBase + 4u);
                ctx.R5 = Read32(popBase + 8u);
                ctx.R6 = Read32(popBase + 12u);
                ctx.R7 = Read32(popBase + 16u);
                uint returnTarget = Read32(popBase + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
                ctx.R13 = popBase + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                // A popped target equal to the entry LR, ignoring bit 0, is a normal return and
                // goes to L_33.
                if ((returnTarget & 4294967294u) == returnAddress) goto L_33;
                // Any other popped target is treated as a jump. The nine addresses that start
                // labelled blocks (L_5, L_8, L_11, L_15, L_16, L_20, L_23, L_27 and L_32) jump
                // straight to those labels.
                uint jumpTarget = returnTarget & 4294967294u;
                switch (jumpTarget)
                {
                    case 33790342u: goto L_5;
                    case 33790358u: goto L_8;
                    case 33790382u: goto L_11;
                    case 33790442u: goto L_15;
                    case 33790446u: goto L_16;
                    case 33790504u: goto L_20;
                    case 33790526u: goto L_23;
                    case 33790560u: goto L_27;
                    case 33790616u: goto L_32;
                }
                // The unsigned subtraction makes this a single range check. Targets from 33790278
                // through 33790651 that are not labelled blocks throw. Lower targets wrap to large
                // values and fail the test, so they go on to IndirectJump instead.
                if (jumpTarget - 33790278u < 374u)
                {
                    // JumpError gets the routine name, an address inside it and the popped target.
                    throw Recomp.JumpError("FUN_02039944", 33790622u, returnTarget);
                }
                // A target outside the routine runs through IndirectJump. TailJump then gets the
                // LR read before that jump and the entry return address.
                uint linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnTarget);
                Recomp.TailJump(ctx, linkRegister, returnAddress);
                // 4294967263 is 0xFFFFFFDF, which clears CPSR bit 5. Bit 0 of the return address is
                // then shifted into that position, so the Thumb state follows the low bit of the
                // return address.
                L_33:
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (returnTarget & 1u) << 5, 255);
            }
        }
    }
}
