/*
 * Carries out one guest ARM9 routine, entered at guest address 34246420, over a context of guest
 * registers, guest memory and a shared cycle counter. It reads a state word at offset 100 of the
 * R0 structure. For 1 or 2 it only calls FUN_020B30B4 with the R1 structure and a constant that
 * depends on the state, then returns 0. For any other value it makes a chain of helper calls, runs
 * three counted loops and a block copy over tables of both structures, stores 1 as the new state
 * and returns 1. Each guest instruction group adds its cost to Scheduler.Cycles, and the entry and
 * some block heads run HandleEvents once that count reaches NextEvent.
 */
namespace RecompiledFuncs.ARM9;
using LibRecomp;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in ctx registers: R0 is the structure holding the state word, R1 the
        /// structure whose tables feed the helper calls, and R2 a count that bounds the first copy
        /// loop. The result comes back in R0, and R3–R7 and SP are restored from the stack before
        /// control leaves through the epilogue.
        /// </summary>
        public static void FUN_020A8F14(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34246420u);
            // Bit 0 of LR carries the caller's Thumb state, so it is cleared here; the epilogue
            // compares the popped return word, with bit 0 cleared the same way, against this value
            // to tell a plain return from any other jump.
            uint returnAddress = ctx.R14 & 0xfffffffe;
            // A pending resume means this call must continue at a guest address inside the routine
            // rather than start it. Each TakePendingResume tests one resumable address: the
            // address after each helper call, plus branch targets and loop heads. A match jumps to
            // its label; if none matches, execution falls through and the routine starts normally.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246440u))
                    goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246444u))
                    goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246448u))
                    goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246458u))
                    goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246484u))
                    goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246490u))
                    goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246520u))
                    goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246542u))
                    goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246560u))
                    goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246564u))
                    goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246572u))
                    goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246582u))
                    goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246586u))
                    goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246606u))
                    goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246608u))
                    goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246618u))
                    goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246634u))
                    goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246636u))
                    goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246668u))
                    goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246714u))
                    goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246730u))
                    goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246736u))
                    goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246738u))
                    goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34246748u))
                    goto L23;
            }
            // Cycles for the fetched instructions are charged before NoteBlock and the event
            // check, so HandleEvents sees a count that includes this block; the same
            // charge-then-check order recurs at L0, L12, L15 and L19.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246400u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34246432u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34246420u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34246420u);
            // The push stores R3–R7 and then LR as six words from old SP minus 24 upward, so LR
            // sits just below the old SP. The epilogue at L23 reads the same six slots back in the
            // same order, so the two layouts must stay in step.
            uint oldR13 = ctx.R13;
            uint newR13_base = (oldR13 - 24);
            uint newR13 = newR13_base;
            uint destPtr = newR13;
            NTRModern.ARM9.Memory.Write32(destPtr, ctx.R3);
            NTRModern.ARM9.Memory.Write32((destPtr + 4), ctx.R4);
            NTRModern.ARM9.Memory.Write32((destPtr + 8), ctx.R5);
            NTRModern.ARM9.Memory.Write32((destPtr + 12), ctx.R6);
            NTRModern.ARM9.Memory.Write32((destPtr + 16), ctx.R7);
            NTRModern.ARM9.Memory.Write32((destPtr + 20), ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(destPtr, 6, true);
            ctx.R13 = oldR13 - (24);
            // A further 32 bytes of locals are reserved. [SP+0] holds the R2 argument and [SP+4] a
            // pointer argument for L20. [SP+8] and [SP+12] form one pair, [SP+16] and [SP+20] a
            // second, and [SP+24] and [SP+28] a third; a pair's address is passed to helpers in R2
            // or R0.
            ctx.R13 = ctx.R13 - (32);
            // R5 keeps the R0 argument and R6 the R1 argument for the whole routine. The R2
            // argument is parked at [SP+0] because R2 is reused as a scratch register long before
            // the loop that reads the count.
            ctx.R5 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 100);
            ctx.R6 = ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
            // The state word decides the path. For example, with state 2, 2 − 1 = 1 leaves Z clear
            // and control branches to L2, where R0 still holds 2 and 2 − 2 sets Z. Any state other
            // than 1 or 2 falls through L2 into the main work at L3.
            uint temp_r0 = ctx.R0 - 1;
            ctx.Z = temp_r0 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246448u, true);
                goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246432u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34246752u);
            // R1 gets a literal constant, and R0 becomes R6 through an add of 0 that also sets
            // flags, as the guest instruction does; no flag is read before the call at L0.
            ctx.R1 = 34643120u;
            uint temp_r4 = ctx.R6;
            uint temp_r2 = 0;
            uint result = temp_r4 + temp_r2;
            ctx.N = ((int)(result) < 0);
            ctx.Z = result == 0;
            ctx.C = result < temp_r4;
            ctx.V = ((int)((((int)(temp_r4) ^ (int)(result)) & ((int)(temp_r2) ^ (int)(result)))) < 0);
            ctx.R0 = result;
            L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246432u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34246440u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34246440u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34287796u, true);
            // The odd return address marks a Thumb return point. PushActiveCall and PopActiveCall
            // bracket the helper. If the helper left an unwind in progress and TryResumeAt refuses
            // this address, the routine returns at once with guest registers as they stand; every
            // helper call below follows the same pattern.
            ctx.R14 = 34246445;
            LibRecomp.ARM9.Recomp.PushActiveCall(34246444);
            FUN_020B30B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34246444))
                return;
            L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246432u, 2, true);
            // The states 1 and 2 path returns 0 and leaves the state word at R5+100 unchanged, so
            // the next call takes the same short path.
            uint temp_r0_2 = 0;
            ctx.N = ((int)(temp_r0_2) < 0);
            ctx.Z = temp_r0_2 == 0;
            ctx.R0 = temp_r0_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246748u, true);
            goto L23;
            L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246432u, 2, true);
            uint temp_r0_3 = ctx.R0 - 2u;
            ctx.Z = temp_r0_3 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246458u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246432u, 3, true);
                uint temp_r4_2 = ctx.R6;
                uint temp_r2_2 = 0;
                uint result_2 = temp_r4_2 + temp_r2_2;
                ctx.N = ((int)(result_2) < 0);
                ctx.Z = result_2 == 0;
                ctx.C = result_2 < temp_r4_2;
                ctx.V = ((int)((((int)(temp_r4_2) ^ (int)(result_2)) & ((int)(temp_r2_2) ^ (int)(result_2)))) < 0);
                ctx.R0 = result_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34246756u);
                // State 2 loads a different constant into R1 and then jumps back to L0, so both
                // states share the single call to FUN_020B30B4 and the return of 0.
                ctx.R1 = 34643163u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246440u, true);
                goto L0;
            }
            L3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246432u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34246464u, 10, true);
            // R7 = Word(R6+36) − Word(R6+40) bounds the loop at L15. For example, 10 and 4 give R7
            // = 6, so that loop runs for indices 0 through 5. R4 = 0 here also matters later at
            // L10.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 36);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 40);
            ctx.R4 = 0;
            ctx.R7 = ctx.R1 - ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34246760u);
            // A two-word local is built at SP+16: a literal constant first and R4, which is 0,
            // second. FUN_020A4678 receives R0 = R5+32, R1 = R7 and R2 = SP+16.
            ctx.R0 = 16777217u;
            ctx.R1 = ctx.R7;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 16), ctx.R0);
            ctx.R0 = ctx.R5;
            uint temp_r0_4 = ctx.R0;
            uint temp_r2_3 = 32u;
            uint result_4 = temp_r0_4 + temp_r2_3;
            ctx.N = ((int)(result_4) < 0);
            ctx.Z = result_4 == 0;
            ctx.C = result_4 < temp_r0_4;
            ctx.V = ((int)((((int)(temp_r0_4) ^ (int)(result_4)) & ((int)(temp_r2_3) ^ (int)(result_4)))) < 0);
            ctx.R0 = result_4;
            ctx.R2 = (ctx.R13 + 16);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 20), ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34227832u, true);
            ctx.R14 = 34246485;
            LibRecomp.ARM9.Recomp.PushActiveCall(34246484);
            FUN_020A4678(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34246484))
                return;
            L4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246464u, 3, true);
            // The same SP+16 local is handed to FUN_020A414C right after FUN_020A4678, so that
            // call depends on whatever FUN_020A4678 left there.
            ctx.R0 = (ctx.R13 + 16);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34246491;
            LibRecomp.ARM9.Recomp.PushActiveCall(34246490);
            FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34246490))
                return;
            L5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246464u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34246496u, 10, true);
            // This picks the 8-byte entry at index Word(R6+40) of the table whose base is
            // Word(R6+24). For example, index 3 gives R1 = 24: the first word is read from base+24
            // and the second from base+28.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 40);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 24);
            ctx.R1 = ctx.R0 << 3;
            uint temp_r3 = ctx.R3;
            uint temp_r1 = ctx.R1;
            uint result_5 = temp_r3 + temp_r1;
            ctx.V = ((int)((((int)(temp_r3) ^ (int)(result_5)) & ((int)(temp_r1) ^ (int)(result_5)))) < 0);
            ctx.R0 = result_5;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R1);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4);
            ctx.R3 = 2u;
            // R3 = 2 << 26 = 134217728, so only bit 27 is set. The C line copies the shifter's
            // carry-out, which is bit 6 of the value 2 and therefore clear.
            uint temp_r3_2 = ctx.R3 << 26;
            ctx.C = (ctx.R3 & 64) != 0;
            ctx.R3 = temp_r3_2;
            // Both entry words are saved at [SP+24] and [SP+28], and R2 points at them. If bit 27
            // of the first word is clear, control skips to L9 with R2 still SP+24 and R4 still 0,
            // so no FUN_020A8DE0 call and no second FUN_020A414C call happen.
            ctx.R2 = (ctx.R13 + 24);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 24), ctx.R1);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 28), ctx.R0);
            uint result_7 = ctx.R3 & ctx.R1;
            ctx.N = ((int)(result_7) < 0);
            ctx.Z = result_7 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246564u, true);
                goto L9;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246496u, 2, true);
            // With bit 27 set, FUN_020A8DE0 receives R0 = the second entry word, R1 = the first
            // word, R2 = SP+24 and R3 = 134217728.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246112u, true);
            ctx.R14 = 34246521;
            LibRecomp.ARM9.Recomp.PushActiveCall(34246520);
            FUN_020A8DE0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34246520))
                return;
            L6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246496u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34246528u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34246764u);
            // The helper's R0 result goes to [SP+12], and a literal constant goes to [SP+8]. This
            // forms the pair at SP+8 that L8 hands to the L9 call in place of the SP+24 pair.
            ctx.R1 = 134283264u;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 12), ctx.R0);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 8), ctx.R1);
            uint temp_r0_9 = ctx.R0;
            uint temp_r1_2 = 0u;
            uint result_10 = temp_r0_9 - temp_r1_2;
            ctx.Z = result_10 == 0;
            ctx.C = temp_r0_9 >= temp_r1_2;
            ctx.V = ((int)((((int)(temp_r0_9) ^ (int)(temp_r1_2)) & ((int)(temp_r0_9) ^ (int)(result_10)))) < 0);
            uint result_11;
            // A zero result from FUN_020A8DE0 triggers a call to FUN_0200DFC8 with three literal
            // constants in R0–R2 and R3 = 245. Execution then continues at L7 whether or not that
            // call happened.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246542u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246528u, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34246768u);
                ctx.R0 = 34639888u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34246772u);
                ctx.R1 = 34639796u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34246776u);
                ctx.R2 = 34642966u;
                result_11 = 245u;
                ctx.N = ((int)(result_11) < 0);
                ctx.Z = result_11 == 0;
                ctx.R3 = result_11;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33611720u, true);
                ctx.R14 = 34246543;
                LibRecomp.ARM9.Recomp.PushActiveCall(34246542);
                FUN_0200DFC8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34246542))
                    return;
            }
            L7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246528u, 5, true);
            // If bit 27 of the word at [SP+8] is set, the 32-bit word at offset 4 of the object
            // whose address FUN_020A8DE0 returned is incremented, wrapping from 4294967295 to 0.
            ctx.R0 = 2u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
            ctx.R0 = ctx.R0 << 26;
            uint result_15 = ctx.R0 & ctx.R1;
            ctx.Z = result_15 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246560u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246528u, 4, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4);
                ctx.R0 = ctx.R0 + 1u;
                NTRModern.ARM9.Memory.Write32((ctx.R1 + 4), ctx.R0);
            }
            L8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246560u, 2, true);
            // R4 = 1 records that the SP+8 pair was built, so L10 also passes SP+8 to
            // FUN_020A414C. R2 switches the L9 call over to that pair.
            ctx.R4 = 1u;
            ctx.R2 = (ctx.R13 + 8);
            L9:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246560u, 4, true);
            // L9 is reached two ways: with R2 = SP+8 through L8, or with R2 = SP+24 from the bit
            // test. The add of 0 copies R2 into R1 for FUN_020A4350, and R0 is the table pointer
            // stored at R5+32.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32);
            uint temp_r2_4 = ctx.R2;
            uint temp_r3_4 = 0u;
            uint result_18 = temp_r2_4 + temp_r3_4;
            ctx.N = ((int)(result_18) < 0);
            ctx.Z = result_18 == 0;
            ctx.C = result_18 < temp_r2_4;
            ctx.V = ((int)((((int)(temp_r2_4) ^ (int)(result_18)) & ((int)(temp_r3_4) ^ (int)(result_18)))) < 0);
            ctx.R1 = result_18;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34227024u, true);
            ctx.R14 = 34246573;
            LibRecomp.ARM9.Recomp.PushActiveCall(34246572);
            FUN_020A4350(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34246572))
                return;
            L10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246560u, 2, true);
            // R4 is nonzero only after L8. On the direct branch it still holds the 0 set at L3,
            // which assumes the helpers called since then kept R4.
            uint temp_r4_3 = ctx.R4;
            uint temp_r0_13 = 0u;
            uint result_19 = temp_r4_3 - temp_r0_13;
            ctx.N = ((int)(result_19) < 0);
            ctx.Z = result_19 == 0;
            ctx.C = temp_r4_3 >= temp_r0_13;
            ctx.V = ((int)((((int)(temp_r4_3) ^ (int)(temp_r0_13)) & ((int)(temp_r4_3) ^ (int)(result_19)))) < 0);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246582u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246560u, 3, true);
                ctx.R0 = (ctx.R13 + 8);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true);
                ctx.R14 = 34246583;
                LibRecomp.ARM9.Recomp.PushActiveCall(34246582);
                FUN_020A414C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34246582))
                    return;
            }
            L11:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246560u, 2, true);
            // The copy loop starts at index 1, so entry 0 of the R5+32 table is not written by
            // this loop.
            ctx.R4 = 1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246608u, true);
            goto L14;
            L12:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246560u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34246592u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34246586u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34246586u);
            // Each pass calls FUN_020A4174 with R0 = Word(R5+32) + 8·i and R1 = Word(R6+24) +
            // 8·(Word(R6+40) + i). For example, i = 2 and Word(R6+40) = 3 give offsets 16 and 40.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 40);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32);
            ctx.R0 = ctx.R4 << 3;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R2 = ctx.R2 + ctx.R4;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 24);
            ctx.R2 = ctx.R2 << 3;
            uint temp_r1_3 = ctx.R1;
            uint temp_r2_5 = ctx.R2;
            uint result_24 = temp_r1_3 + temp_r2_5;
            ctx.N = ((int)(result_24) < 0);
            ctx.Z = result_24 == 0;
            ctx.C = result_24 < temp_r1_3;
            ctx.V = ((int)((((int)(temp_r1_3) ^ (int)(result_24)) & ((int)(temp_r2_5) ^ (int)(result_24)))) < 0);
            ctx.R1 = result_24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34246607;
            LibRecomp.ARM9.Recomp.PushActiveCall(34246606);
            FUN_020A4174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34246606))
                return;
            L13:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246592u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            L14:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246592u, 3, true);
            // The loop bound is the R2 argument saved at [SP+0], compared signed through N ≠ V. A
            // count of 3 runs i = 1 and 2, while a count of 1, 0 or any negative value skips the
            // body.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            uint temp_r4_5 = ctx.R4;
            uint temp_r0_16 = ctx.R0;
            uint result_27 = temp_r4_5 - temp_r0_16;
            ctx.N = ((int)(result_27) < 0);
            ctx.V = ((int)((((int)(temp_r4_5) ^ (int)(temp_r0_16)) & ((int)(temp_r4_5) ^ (int)(result_27)))) < 0);
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246586u, true);
                goto L12;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246592u, 2, true);
            // R4 is reset to 0 to count the second loop, whose bound is the R7 worked out at L3.
            ctx.R4 = 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246636u, true);
            goto L17;
            L15:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246592u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34246624u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34246618u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34246618u);
            // For each i, R0 addresses entry Word(R6+40) + i of the 8-byte table at Word(R6+24),
            // and R1 is a fixed literal address; both go to FUN_020A4174. For example, Word(R6+40)
            // = 4 and i = 0 give base+32.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 40);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 24);
            ctx.R1 = ctx.R1 + ctx.R4;
            ctx.R1 = ctx.R1 << 3;
            uint temp_r0_18 = ctx.R0;
            uint temp_r1_4 = ctx.R1;
            uint result_29 = temp_r0_18 + temp_r1_4;
            ctx.N = ((int)(result_29) < 0);
            ctx.Z = result_29 == 0;
            ctx.C = result_29 < temp_r0_18;
            ctx.V = ((int)((((int)(temp_r0_18) ^ (int)(result_29)) & ((int)(temp_r1_4) ^ (int)(result_29)))) < 0);
            ctx.R0 = result_29;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34246780u);
            ctx.R1 = 35288568u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34246635;
            LibRecomp.ARM9.Recomp.PushActiveCall(34246634);
            FUN_020A4174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34246634))
                return;
            L16:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246624u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            L17:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246624u, 2, true);
            // Signed test of i against R7, so an R7 of 0 or less, as when Word(R6+36) ≤
            // Word(R6+40), runs no pass.
            uint temp_r4_7 = ctx.R4;
            uint temp_r7 = ctx.R7;
            uint result_32 = temp_r4_7 - temp_r7;
            ctx.N = ((int)(result_32) < 0);
            ctx.V = ((int)((((int)(temp_r4_7) ^ (int)(temp_r7)) & ((int)(temp_r4_7) ^ (int)(result_32)))) < 0);
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246618u, true);
                goto L15;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246624u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34246656u, 6, true);
            // R4 becomes the pointer stored at R6+132. Its first two words are copied to R5+44 and
            // R5+48, then FUN_020A4174 gets R0 = R5+52 and R1 = R4+8.
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 132u;
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            ctx.R1 = ctx.R4;
            NTRModern.ARM9.Memory.Write32((ctx.R5 + 44), ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4);
            ctx.R1 = ctx.R1 + 8u;
            NTRModern.ARM9.Memory.Write32((ctx.R5 + 48), ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 44u;
            uint temp_r0_25 = ctx.R0;
            uint temp_r1_5 = 8u;
            uint result_45 = temp_r0_25 + temp_r1_5;
            ctx.N = ((int)(result_45) < 0);
            ctx.Z = result_45 == 0;
            ctx.C = result_45 < temp_r0_25;
            ctx.V = ((int)((((int)(temp_r0_25) ^ (int)(result_45)) & ((int)(temp_r1_5) ^ (int)(result_45)))) < 0);
            ctx.R0 = result_45;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34246669;
            LibRecomp.ARM9.Recomp.PushActiveCall(34246668);
            FUN_020A4174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34246668))
                return;
            L18:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246656u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34246688u, 13, true);
            // Seven words from R4+16 through R4+40 are copied to R5+60 through R5+84, and R7 =
            // R5+88 becomes the fixed R0 argument of the L19 calls. R4 must be read here before it
            // is cleared below.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16);
            ctx.R7 = ctx.R5;
            NTRModern.ARM9.Memory.Write32((ctx.R5 + 60), ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 20);
            ctx.R7 = ctx.R7 + 88u;
            NTRModern.ARM9.Memory.Write32((ctx.R5 + 64), ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24);
            NTRModern.ARM9.Memory.Write32((ctx.R5 + 68), ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28);
            NTRModern.ARM9.Memory.Write32((ctx.R5 + 72), ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32);
            NTRModern.ARM9.Memory.Write32((ctx.R5 + 76), ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 36);
            NTRModern.ARM9.Memory.Write32((ctx.R5 + 80), ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 40);
            // R4 = 0 starts the last loop. The word at R5+60 is then set to 0 after its copy.
            // [SP+4] receives R6 and then R6+120; only the second value is read back, at L20.
            ctx.R4 = 0;
            NTRModern.ARM9.Memory.Write32((ctx.R5 + 84), ctx.R0);
            ctx.R0 = ctx.R6;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 4), ctx.R0);
            ctx.R0 = ctx.R0 + 120u;
            NTRModern.ARM9.Memory.Write32((ctx.R5 + 60), ctx.R4);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 4), ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246738u, true);
            goto L22;
            L19:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246688u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34246720u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34246714u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34246714u);
            // R1 addresses the last 16-byte element of the array at Word(R6+120), with count
            // Word(R6+124). For example, a count of 5 gives (5 − 1) << 4 = 64. R4 plays no part in
            // this address, and both words are read again on every pass.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 124);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 120);
            ctx.R2 = ctx.R2 - 1u;
            ctx.R2 = ctx.R2 << 4;
            ctx.R0 = ctx.R7;
            uint temp_r1_6 = ctx.R1;
            uint temp_r2_7 = ctx.R2;
            uint result_50 = temp_r1_6 + temp_r2_7;
            ctx.N = ((int)(result_50) < 0);
            ctx.Z = result_50 == 0;
            ctx.C = result_50 < temp_r1_6;
            ctx.V = ((int)((((int)(temp_r1_6) ^ (int)(result_50)) & ((int)(temp_r2_7) ^ (int)(result_50)))) < 0);
            ctx.R1 = result_50;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246784u, true);
            ctx.R14 = 34246731;
            LibRecomp.ARM9.Recomp.PushActiveCall(34246730);
            FUN_020A9080(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34246730))
                return;
            L20:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246720u, 3, true);
            // R0 = R6+120, restored from [SP+4] because R0–R3 are not expected to survive the
            // FUN_020A9080 call.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246852u, true);
            ctx.R14 = 34246737;
            LibRecomp.ARM9.Recomp.PushActiveCall(34246736);
            FUN_020A90C4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34246736))
                return;
            L21:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246720u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            L22:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246720u, 3, true);
            // The bound is read again from R5+64 on every pass; it holds the word copied from
            // R4+20 at L18 unless a helper changes it. The compare is signed, so a value of 0 or
            // less skips the loop.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 64);
            uint temp_r4_9 = ctx.R4;
            uint temp_r0_34 = ctx.R0;
            uint result_53 = temp_r4_9 - temp_r0_34;
            ctx.N = ((int)(result_53) < 0);
            ctx.C = temp_r4_9 >= temp_r0_34;
            ctx.V = ((int)((((int)(temp_r4_9) ^ (int)(temp_r0_34)) & ((int)(temp_r4_9) ^ (int)(result_53)))) < 0);
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246714u, true);
                goto L19;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34246720u, 2, true);
            // The main path returns 1 and writes 1 into the state word, so a later call with the
            // same R0 structure takes the short path through L0 and returns 0.
            uint temp_r0_35 = 1;
            ctx.N = ((int)(temp_r0_35) < 0);
            ctx.Z = temp_r0_35 == 0;
            ctx.R0 = temp_r0_35;
            NTRModern.ARM9.Memory.Write32((ctx.R5 + 100), ctx.R0);
            L23:
            uint returnAddress_3;
            // The epilogue drops the 32 bytes of locals and reloads R3–R7 from the six-word save
            // area. The sixth word, the saved LR, becomes the jump target in temp_r6_4, and SP
            // ends back at its value on entry.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34246720u, 2, true);
            ctx.R13 = ctx.R13 + 32u;
            uint sourcePtr = ctx.R13;
            uint newR13_base_2 = sourcePtr;
            ctx.R3 = NTRModern.ARM9.Memory.Read32((newR13_base_2));
            ctx.R4 = NTRModern.ARM9.Memory.Read32((newR13_base_2 + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((newR13_base_2 + 8));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((newR13_base_2 + 12));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((newR13_base_2 + 16));
            uint temp_r6_4 = NTRModern.ARM9.Memory.Read32((newR13_base_2 + 20));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((newR13_base_2), 6, false);
            ctx.R13 = sourcePtr + (24);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r6_4, (temp_r6_4 & 1) != 0);
            // A target equal to the entry LR, with bit 0 cleared, is an ordinary return and goes
            // to L24.
            if (((temp_r6_4 & 4294967294u) == returnAddress))
                goto L24;
            returnAddress_3 = temp_r6_4 & 4294967294u;
            // Other targets are matched against the routine's internal labels through nested range
            // checks and switches. For example, 34246608 falls in the 34246583–34246618 range and
            // its switch sends it to L14.
            if (returnAddress_3 <= 34246582u)
            {
                if (returnAddress_3 <= 34246458u)
                {
                    switch (returnAddress_3)
                    {
                        case 34246440u:
                            goto L0;
                        case 34246448u:
                            goto L2;
                        case 34246458u:
                            goto L3;
                        default:
                            break;
                    }
                }
                else if (returnAddress_3 <= 34246560u)
                {
                    switch (returnAddress_3)
                    {
                        case 34246542u:
                            goto L7;
                        case 34246560u:
                            goto L8;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (returnAddress_3)
                    {
                        case 34246564u:
                            goto L9;
                        case 34246582u:
                            goto L11;
                        default:
                            break;
                    }
                }
            }
            else if (returnAddress_3 <= 34246618u)
            {
                switch (returnAddress_3)
                {
                    case 34246586u:
                        goto L12;
                    case 34246608u:
                        goto L14;
                    case 34246618u:
                        goto L15;
                    default:
                        break;
                }
            }
            else if (returnAddress_3 <= 34246714u)
            {
                switch (returnAddress_3)
                {
                    case 34246636u:
                        goto L17;
                    case 34246714u:
                        goto L19;
                    default:
                        break;
                }
            }
            else if (returnAddress_3 == 34246738u)
            {
                goto L22;
            }
            else if (returnAddress_3 == 34246748u)
            {
                goto L23;
            }
            
            // An unmatched target from 34246422 up to 34246783, that is 34246422 plus 362, lies
            // inside this routine but hits no label, so JumpError is thrown. Targets outside that
            // span go to IndirectJump, and TailJump then receives the R14 value from before that
            // jump together with returnAddress.
            if ((returnAddress_3 - 34246422u) < 362)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A8F14", 34246750u, temp_r6_4);
            uint jump_temp_r14 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r6_4);
            LibRecomp.ARM9.Recomp.TailJump(ctx, jump_temp_r14, returnAddress);
            // Mask 4294967263 clears CPSR bit 5, the Thumb bit, which then takes bit 0 of the
            // return address.
            L24:
            ctx.WriteCPSR(((ctx.CPSR & 4294967263) | ((temp_r6_4 & 1) << 5)), 255);
        }
    }
}
