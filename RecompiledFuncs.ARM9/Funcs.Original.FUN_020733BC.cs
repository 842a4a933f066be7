/*
 * Runs one Thumb routine on the ARM9 context, taking an object in R1 and an array of 48-byte
 * entries in R2, and filling fields of that array from repeated calls to FUN_020185E8. A first
 * loop makes seven passes over a running value seeded with 1000000, writes the R1 result of each
 * pass into one entry at offsets 12 and 16, and counts the passes from the first nonzero result
 * onward. A second loop uses that count to write descending values into field 24 of entries 6
 * downward and of entries 7 and 8, then copies two words from a fixed address into the array. Each
 * block adds fetch and jump cycles to Scheduler.Cycles, and the entry and the loop headers call
 * Recomp.HandleEvents once that total reaches Scheduler.NextEvent. Each call is bracketed by the
 * active-call stack, so an unwind can leave mid-function and later re-enter at a saved block
 * through the pending-resume checks at entry.
 */
using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // ===================================================================
        // FUN_020733BC
        // Calls: FUN_020185E8
        // ===================================================================
        public static void FUN_020733BC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020733BCu);
            // Caller's return address with the Thumb bit cleared; the final pop compares the
            // popped PC against it to tell a normal return from a target that must be dispatched.
            uint subtreeExitMask = (ctx.R14 & ~1u);
            // Set when an earlier unwind left this function mid-body; each TakePendingResume
            // consumes a match for one block address and jumps straight there, skipping the
            // prologue, so registers and the stack frame must already hold the values they had at
            // that block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020733D4u)) goto Lblk_020733D4;
                if (Recomp.TakePendingResume(0x020733DCu)) goto Lblk_020733DC;
                if (Recomp.TakePendingResume(0x020733E2u)) goto Lblk_020733E2;
                if (Recomp.TakePendingResume(0x020733F6u)) goto Lblk_020733F6;
                if (Recomp.TakePendingResume(0x02073406u)) goto Lblk_02073406;
                if (Recomp.TakePendingResume(0x02073412u)) goto Lblk_02073412;
                if (Recomp.TakePendingResume(0x02073418u)) goto Lblk_02073418;
                if (Recomp.TakePendingResume(0x02073420u)) goto Lblk_02073420;
                if (Recomp.TakePendingResume(0x02073432u)) goto Lblk_02073432;
                if (Recomp.TakePendingResume(0x0207347Eu)) goto Lblk_0207347E;
                if (Recomp.TakePendingResume(0x02073486u)) goto Lblk_02073486;
                if (Recomp.TakePendingResume(0x02073494u)) goto Lblk_02073494;
                if (Recomp.TakePendingResume(0x020734A2u)) goto Lblk_020734A2;
                if (Recomp.TakePendingResume(0x020734ACu)) goto Lblk_020734AC;
                if (Recomp.TakePendingResume(0x020734BAu)) goto Lblk_020734BA;
                if (Recomp.TakePendingResume(0x020734CAu)) goto Lblk_020734CA;
                if (Recomp.TakePendingResume(0x020734CEu)) goto Lblk_020734CE;
                if (Recomp.TakePendingResume(0x020734D0u)) goto Lblk_020734D0;
                if (Recomp.TakePendingResume(0x020734D2u)) goto Lblk_020734D2;
                if (Recomp.TakePendingResume(0x020734D8u)) goto Lblk_020734D8;
            }
            // Function head
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020733A0u, 2, true) + CPUTiming.FetchCycles(0x020733C0u, 10, true);
            Recomp.NoteBlock(ctx, 0x020733BCu);
            // HandleEvents is called with this block's address whenever the accumulated cycles
            // reach the next scheduled event, so long loops still let pending events run.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020733BCu);
            // STMFD SP!, {R4, R5, R6, R7, LR}
            {
                // Pushes R4–R7 and LR full-descending: the lowest address gets R4, so the pop at
                // SP at the end reads them back in the same order; SP is updated only after all
                // five writes.
                uint tmp = ctx.R13;
                uint addr = tmp - 20u;
                Memory.Write32(addr + 0u, ctx.R4);
                Memory.Write32(addr + 4u, ctx.R5);
                Memory.Write32(addr + 8u, ctx.R6);
                Memory.Write32(addr + 12u, ctx.R7);
                Memory.Write32(addr + 16u, ctx.R14);
                // Five-word burst store: SequentialSaving is subtracted from the cycle count, and
                // the closing pop does the same with false for its reads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
                // With the 36-byte SUB below, SP+0..32 become locals: SP+0 second-loop bound, SP+4
                // current entry pointer, SP+8 word from object+40, SP+12 running value, SP+16 pass
                // counter, SP+20 and SP+24 entry offsets, SP+28 and SP+32 copied words.
                ctx.R13 = tmp - (20u);
            }
            // SUB SP, SP, #36
            ctx.R13 = ctx.R13 - 36u;
            // MOV R0, #0
            ctx.R0 = 0u;
            // STR R0, [SP, #16]
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            // LDR R0, =1000000
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020734F0u);
            // Seed for the running value at SP+12; each pass of the first loop replaces it with
            // FUN_020185E8's R0 result for (value, 10).
            ctx.R0 = 1000000u;
            // MOV R6, R1
            ctx.R6 = ctx.R1;
            // STR R0, [SP, #12]
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            // LDR R0, [R6, #40]
            ctx.R0 = Loads.Word(ctx.R6 + 40u);
            // ADDS R5, R2, #0
            {
                // Adding 0 only copies R2 into R5 as the entry array base; it can't carry or
                // overflow, so C and V always end false.
                uint prev = ctx.R2;
                uint sum = prev + 0u;
                ctx.C = sum < prev;
                ctx.V = (int)((prev ^ sum) & (0u ^ sum)) < 0;
                ctx.R5 = sum;
            }
            // MOV R4, #0
            ctx.R4 = 0u;
            // STR R0, [SP, #8]
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // MOVS R7, #1
            {
                // R7 = 1 flags that no nonzero result has been seen yet in the first loop; it
                // stays 1 until a pass gets a nonzero R1.
                uint result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R7 = result;
            }

        // First loop body, entered with R4 = 0..6 as the entry index; the BLT at its end makes
        // exactly seven passes.
        Lblk_020733D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020733C0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020733D4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020733D4u);  // loop header
            // LDR R0, [SP, #8]
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            // LDR R1, [SP, #12]
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            // BL FUN_020185E8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            // Return address is the next block's address with bit 0 set, marking a Thumb return;
            // PushActiveCall and PopActiveCall keep the active-call stack matched around the call.
            ctx.R14 = 0x020733DDu;
            Recomp.PushActiveCall(0x020733DCu);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, this function either is the resume target and
            // continues at the next block, or returns at once so the unwind reaches an outer
            // frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020733DCu)) return;

        Lblk_020733DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020733C0u, 2, true) + CPUTiming.FetchCycles(0x020733E0u, 1, true);
            // MOVS R1, #10
            {
                // Second call takes the first call's R0 unchanged with R1 = 10; only its R1 result
                // is tested below.
                uint result = 10u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
            }
            // BL FUN_020185E8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x020733E3u;
            Recomp.PushActiveCall(0x020733E2u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020733E2u)) return;

        Lblk_020733E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020733E0u, 2, true);
            // CMP R1, #0
            {
                // Only Z is updated because only the equal-to-zero branch reads it; N, C and V
                // keep earlier values.
                uint a = ctx.R1;
                uint result = a - 0u;
                ctx.Z = result == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020733F6u, true);
            }
            else
            {
                // Nonzero R1: it goes into field 12 of entry R4, field 16 is cleared, and R7 drops
                // to 0 so this and every later pass is counted. Example: R4 = 2 gives entry
                // address R5 + 96.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020733E0u, 8, true);
                // MOV R0, #48
                ctx.R0 = 48u;
                // MUL R0, R4, R0
                {
                    uint result = ctx.R4 * ctx.R0;
                    ctx.R0 = result;
                }
                // ADD R2, R5, R0
                ctx.R2 = ctx.R5 + ctx.R0;
                // STR R1, [R2, #12]
                Memory.Write32(ctx.R2 + 12u, ctx.R1);
                // MOV R0, #0
                ctx.R0 = 0u;
                // MOV R7, #0
                ctx.R7 = 0u;
                // STR R0, [R2, #16]
                Memory.Write32(ctx.R2 + 16u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073412u, true);
                goto Lblk_02073412;
            }

        // Zero R1 while R7 is still 1: the entry only gets field 16 = 1, field 12 is left as it
        // was, and the counter increment is skipped.
        Lblk_020733F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020733E0u, 2, true);
            // CMP R7, #0
            {
                uint a = ctx.R7;
                uint result = a - 0u;
                ctx.Z = result == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073406u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020733E0u, 3, true) + CPUTiming.FetchCycles(0x02073400u, 3, true);
                // MOV R0, #48
                ctx.R0 = 48u;
                // MUL R0, R4, R0
                {
                    uint result = ctx.R4 * ctx.R0;
                    ctx.R0 = result;
                }
                // ADDS R1, R5, R0
                {
                    uint prev = ctx.R5;
                    uint operand = ctx.R0;
                    uint sum = prev + operand;
                    ctx.C = sum < prev;
                    ctx.V = (int)((prev ^ sum) & (operand ^ sum)) < 0;
                    ctx.R1 = sum;
                }
                // MOV R0, #1
                ctx.R0 = 1u;
                // STR R0, [R1, #16]
                Memory.Write32(ctx.R1 + 16u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073418u, true);
                goto Lblk_02073418;
            }

        // Zero R1 after the flag was cleared: fields 12 and 16 are both zeroed and the pass is
        // counted.
        Lblk_02073406:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02073400u, 6, true);
            // MOV R0, #48
            ctx.R0 = 48u;
            // MUL R0, R4, R0
            {
                uint result = ctx.R4 * ctx.R0;
                ctx.R0 = result;
            }
            // ADD R1, R5, R0
            ctx.R1 = ctx.R5 + ctx.R0;
            // MOV R0, #0
            ctx.R0 = 0u;
            // STR R0, [R1, #12]
            Memory.Write32(ctx.R1 + 12u, ctx.R0);
            // STR R0, [R1, #16]
            Memory.Write32(ctx.R1 + 16u, ctx.R0);

        // Counter at SP+16 ends as the number of passes from the first nonzero result onward, 0 to
        // 7; results 0, 0, 5, … leave it at 5 (passes R4 = 2 to 6).
        Lblk_02073412:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02073400u, 3, true);
            // LDR R0, [SP, #16]
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            // ADDS R0, R0, #1
            {
                uint prev = ctx.R0;
                uint res = prev + 1u;
                ctx.C = res < prev;
                ctx.V = (int)((prev ^ res) & (1u ^ res)) < 0;
                ctx.R0 = res;
            }
            // STR R0, [SP, #16]
            Memory.Write32(ctx.R13 + 16u, ctx.R0);

        // Advances the running value by calling FUN_020185E8 on (SP+12, 10) and writing its R0
        // back to SP+12; every pass reaches this block.
        Lblk_02073418:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02073400u, 4, true);
            // LDR R0, [SP, #12]
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            // MOVS R1, #10
            {
                uint result = 10u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
            }
            // BL FUN_020185E8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x02073421u;
            Recomp.PushActiveCall(0x02073420u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02073420u)) return;

        Lblk_02073420:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02073420u, 4, true);
            // ADD R4, R4, #1
            ctx.R4 = ctx.R4 + 1u;
            // STR R0, [SP, #12]
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            // CMP R4, #7
            {
                // Signed compare; BLT loops while R4 < 7, so the body runs for R4 = 0 through 6.
                uint a = ctx.R4;
                uint immOp = 7u;
                uint result = a - immOp;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = a >= immOp;
                ctx.V = (int)((a ^ immOp) & (a ^ result)) < 0;
            }
            // BLT back to loop header
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020733D4u, true);
                goto Lblk_020733D4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02073420u, 4, true);
            // LDR R0, [R6, #44]
            ctx.R0 = Loads.Word(ctx.R6 + 44u);
            // MOV R1, #1
            ctx.R1 = 1u;
            // CMP R0, #0
            {
                // R1 ends as 1 when the word at object+44 is zero and 0 otherwise; it is stored at
                // R5 + 448 below.
                uint a = ctx.R0;
                uint result = a - 0u;
                ctx.Z = result == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073432u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02073420u, 1, true);
                // MOV R1, #0
                ctx.R1 = 0u;
            }

        // Offsets come from shifts: 7 << 6 = 448, 448 + 44 = 492 and 448 + 152 = 600; 448 is also
        // kept at SP+20 so 336 and 384 can be derived from it later.
        Lblk_02073432:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02073420u, 7, true) + CPUTiming.FetchCycles(0x02073440u, 16, true) + CPUTiming.FetchCycles(0x02073460u, 15, true);
            // MOV R0, #7
            ctx.R0 = 7u;
            // MOV R0, R0, LSL #6
            ctx.R0 = ctx.R0 << 6;
            // STR R1, [R5, R0]
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            // STR R0, [SP, #20]
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            // LDR R1, [R6, #32]
            ctx.R1 = Loads.Word(ctx.R6 + 32u);
            // ADD R0, R0, #44
            ctx.R0 = ctx.R0 + 44u;
            // STR R1, [R5, R0]
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            // LDR R0, [SP, #16]
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            // MOV R7, #6
            ctx.R7 = 6u;
            // ADD R1, R0, #1
            ctx.R1 = ctx.R0 + 1u;
            // MOV R0, #18
            ctx.R0 = 18u;
            // MOV R2, R1
            ctx.R2 = ctx.R1;
            // MUL R2, R0, R2
            {
                // R2 = 18 × (counter + 1), e.g. counter 2 gives 54.
                uint result = ctx.R0 * ctx.R2;
                ctx.R2 = result;
            }
            // Adding the sign bit before the arithmetic shift halves R2 with rounding toward zero,
            // so R6 = 9 × (counter + 1) + 116; counter 2 gives 27, then 143.
            ctx.R0 = ctx.R2 >> 31;
            ctx.R0 = ctx.R2 + ctx.R0;
            // ASR R6, R0, #1
            ctx.R6 = (uint)((int)ctx.R0 >> 1);
            // LDR R0, [SP, #20]
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            // ADD R6, R6, #116
            ctx.R6 = ctx.R6 + 116u;
            // ADD R0, R0, #152
            ctx.R0 = ctx.R0 + 152u;
            // STR R6, [R5, R0]
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020734F4u);
            // Fixed address loaded from the literal pool; its words at +28 and +32 are copied to
            // SP+28 and SP+32 so the second loop can zero them before they are written into the
            // array.
            ctx.R0 = 34495020u;
            // MOV R4, #0
            ctx.R4 = 0u;
            // LDR R1, [R0, #28]
            ctx.R1 = Loads.Word(ctx.R0 + 28u);
            // LDR R0, [R0, #32]
            ctx.R0 = Loads.Word(ctx.R0 + 32u);
            // STR R0, [SP, #32]
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
            // LDR R0, [SP, #16]
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            // STR R1, [SP, #28]
            Memory.Write32(ctx.R13 + 28u, ctx.R1);
            // SUB R0, R0, #1
            ctx.R0 = ctx.R0 - 1u;
            // SUB R0, R7, R0
            ctx.R0 = ctx.R7 - ctx.R0;
            // STR R0, [SP]
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            // LDR R0, [SP, #20]
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            // STR R0, [SP, #24]
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            // SUB R0, R0, #112
            ctx.R0 = ctx.R0 - 112u;
            // STR R0, [SP, #24]
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            // LDR R0, [SP, #20]
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            // SUB R0, R0, #64
            ctx.R0 = ctx.R0 - 64u;
            // STR R0, [SP, #20]
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            // Enters at the loop test, which runs passes while R7 (starting at 6) is at least SP+0
            // = 6 − (counter − 1) = 7 − counter, so counter 0 gives a bound of 7 and no passes.
            // SP+24 = 448 − 112 = 336 and SP+20 = 448 − 64 = 384 are the offsets of entries 7 and
            // 8.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020734D8u, true);
            goto Lblk_020734D8;

        // Second loop body: R4 counts passes from 0. Passes with R4 = 3 or 7 take the special path
        // and leave R7 unchanged; the rest write entry R7 and decrement it.
        Lblk_0207347E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02073460u, 1, true) + CPUTiming.FetchCycles(0x02073480u, 1, true);
            Recomp.NoteBlock(ctx, 0x0207347Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0207347Eu);  // loop header
            // CMP R4, #3
            {
                uint a = ctx.R4;
                uint result = a - 3u;
                ctx.Z = result == 0;
            }
            // R4 equal to 3 or 7 falls through to Lblk_02073486; any other value jumps to the
            // ordinary path at Lblk_020734BA.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073486u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02073480u, 2, true);
                // CMP R4, #7
                {
                    uint a = ctx.R4;
                    uint result = a - 7u;
                    ctx.Z = result == 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020734BAu, true);
                    goto Lblk_020734BA;
                }
            }

        Lblk_02073486:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02073480u, 2, true);
            // CMP R4, #3
            {
                uint a = ctx.R4;
                uint result = a - 3u;
                ctx.Z = result == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073494u, true);
            }
            else
            {
                // R4 = 3 selects entry 7 (R5 + 336) and zeroes the copy at SP+28, so R5 + 352
                // later receives 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02073480u, 5, true);
                // LDR R0, [SP, #24]
                ctx.R0 = Loads.Word(ctx.R13 + 24u);
                // ADD R0, R5, R0
                ctx.R0 = ctx.R5 + ctx.R0;
                // STR R0, [SP, #4]
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                // MOV R0, #0
                ctx.R0 = 0u;
                // STR R0, [SP, #28]
                Memory.Write32(ctx.R13 + 28u, ctx.R0);
            }

        Lblk_02073494:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02073480u, 2, true);
            // CMP R4, #7
            {
                uint a = ctx.R4;
                uint result = a - 7u;
                ctx.Z = result == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020734A2u, true);
            }
            else
            {
                // R4 = 7 selects entry 8 (R5 + 384) and zeroes the copy at SP+32, so R5 + 400
                // later receives 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02073480u, 4, true) + CPUTiming.FetchCycles(0x020734A0u, 1, true);
                // LDR R0, [SP, #20]
                ctx.R0 = Loads.Word(ctx.R13 + 20u);
                // ADD R0, R5, R0
                ctx.R0 = ctx.R5 + ctx.R0;
                // STR R0, [SP, #4]
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                // MOV R0, #0
                ctx.R0 = 0u;
                // STR R0, [SP, #32]
                Memory.Write32(ctx.R13 + 32u, ctx.R0);
            }

        Lblk_020734A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020734A0u, 5, true);
            // MOV R0, R4
            ctx.R0 = ctx.R4;
            // MOV R1, #3
            ctx.R1 = 3u;
            // SUBS R6, R6, #12
            {
                // Special entries step R6 down by 12 before it is stored in field 24.
                uint prev = ctx.R6;
                uint immOp = 12u;
                uint result = prev - immOp;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = prev >= immOp;
                ctx.V = (int)((prev ^ immOp) & (prev ^ result)) < 0;
                ctx.R6 = result;
            }
            // BL FUN_020185E8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            // Calls FUN_020185E8 with (R4, 3); its R0 result picks the stack word cleared next.
            ctx.R14 = 0x020734ADu;
            Recomp.PushActiveCall(0x020734ACu);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020734ACu)) return;

        // Clears the word at SP + 28 + 4×R0 − 4, that is SP + 24 + 4×result; result 1 selects
        // SP+28 and result 2 selects SP+32.
        Lblk_020734AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020734A0u, 7, true);
            // MOV R1, R0, LSL #2
            ctx.R1 = ctx.R0 << 2;
            // ADD R0, SP, #28
            ctx.R0 = ctx.R13 + 28u;
            // ADD R0, R0, R1
            ctx.R0 = ctx.R0 + ctx.R1;
            // SUB R1, R0, #4
            ctx.R1 = ctx.R0 - 4u;
            // MOV R0, #0
            ctx.R0 = 0u;
            // STR R0, [R1]
            Memory.Write32(ctx.R1 + 0u, ctx.R0);
            // Skips the R7 decrement, so a special pass doesn't use up one of the counted entries.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020734D2u, true);
            goto Lblk_020734D2;

        // Ordinary path: SP+4 = R5 + 48×R7; R7 = 6 gives R5 + 288.
        Lblk_020734BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020734A0u, 3, true) + CPUTiming.FetchCycles(0x020734C0u, 3, true);
            // MOV R0, #48
            ctx.R0 = 48u;
            // MUL R0, R7, R0
            {
                uint result = ctx.R7 * ctx.R0;
                ctx.R0 = result;
            }
            // ADD R0, R5, R0
            ctx.R0 = ctx.R5 + ctx.R0;
            // STR R0, [SP, #4]
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            // CMP R4, #4
            {
                uint a = ctx.R4;
                uint result = a - 4u;
                ctx.Z = result == 0;
            }
            // R6 steps down by 12 when R4 is 4 or 8 and by 18 on every other ordinary pass.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020734CAu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020734C0u, 2, true);
                // CMP R4, #8
                {
                    uint a = ctx.R4;
                    uint result = a - 8u;
                    ctx.Z = result == 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020734CEu, true);
                    goto Lblk_020734CE;
                }
            }

        Lblk_020734CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020734C0u, 2, true);
            // SUB R6, R6, #12
            ctx.R6 = ctx.R6 - 12u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020734D0u, true);
            goto Lblk_020734D0;

        Lblk_020734CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020734C0u, 1, true);
            // SUB R6, R6, #18
            ctx.R6 = ctx.R6 - 18u;

        // Only ordinary passes reach the decrement, which moves the next write one entry lower.
        Lblk_020734D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020734C0u, 1, true);
            // SUB R7, R7, #1
            ctx.R7 = ctx.R7 - 1u;

        // Every pass stores the current R6 in field 24 of the entry held in SP+4, then advances
        // R4.
        Lblk_020734D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020734C0u, 3, true);
            // LDR R0, [SP, #4]
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            // ADD R4, R4, #1
            ctx.R4 = ctx.R4 + 1u;
            // STR R6, [R0, #24]
            Memory.Write32(ctx.R0 + 24u, ctx.R6);

        Lblk_020734D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020734C0u, 3, true);
            // LDR R0, [SP]
            ctx.R0 = Loads.Word(ctx.R13 + 0u);
            // CMP R7, R0
            {
                // Signed compare for BGE, setting only N and V because only their equality is
                // tested. With counter 2: bound 5, R6 starts at 143; pass R4 = 0 writes 125 to
                // entry 6, pass R4 = 1 writes 107 to entry 5, then R7 = 4 ends the loop.
                uint a = ctx.R7;
                uint b = ctx.R0;
                uint result = a - b;
                ctx.N = (int)result < 0;
                ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
            }
            // BGE back to loop header
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207347Eu, true);
                goto Lblk_0207347E;
            }
            // The two saved words go to R5 + 352 (22 << 4) and R5 + 400 (352 + 48), as zero if the
            // pass with R4 = 3 or 7 ran.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020734C0u, 1, true) + CPUTiming.FetchCycles(0x020734E0u, 8, true);
            // MOV R0, #22
            ctx.R0 = 22u;
            // LDR R1, [SP, #28]
            ctx.R1 = Loads.Word(ctx.R13 + 28u);
            // MOV R0, R0, LSL #4
            ctx.R0 = ctx.R0 << 4;
            // STR R1, [R5, R0]
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            // LDR R1, [SP, #32]
            ctx.R1 = Loads.Word(ctx.R13 + 32u);
            // ADDS R0, R0, #48
            {
                uint prev = ctx.R0;
                uint immOp = 48u;
                uint sum = prev + immOp;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < prev;
                ctx.V = (int)((prev ^ sum) & (immOp ^ sum)) < 0;
                ctx.R0 = sum;
            }
            // STR R1, [R5, R0]
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            // ADD SP, SP, #36
            ctx.R13 = ctx.R13 + 36u;
            // LDMFD SP!, {R4, R5, R6, R7, PC}
            uint addrPC;
            {
                // Pops R4–R7 from the five-word block pushed at entry; the fifth word becomes the
                // jump target instead of LR.
                uint sp = ctx.R13;
                uint addr = sp;
                ctx.R4 = Memory.Read32(addr + 0u);
                ctx.R5 = Memory.Read32(addr + 4u);
                ctx.R6 = Memory.Read32(addr + 8u);
                ctx.R7 = Memory.Read32(addr + 12u);
                addrPC = Memory.Read32(addr + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, false);
                ctx.R13 = sp + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(addrPC, (addrPC & 1u) != 0);
                // Popped address equals the caller's return address from entry, so control leaves
                // through Lexit.
                if ((addrPC & 0xFFFFFFFEu) == subtreeExitMask)
                    goto Lexit;  // unified dispatch exit
                // Any other target is matched against this function's block labels through nested
                // range checks and switches; a target that matches none reaches __ib.
                uint _t = addrPC & 0xFFFFFFFEu;
                if (_t <= 0x0207347Eu) { if (_t <= 0x02073406u) { switch (_t) { case 0x020733D4u: goto Lblk_020733D4; case 0x020733F6u: goto Lblk_020733F6; case 0x02073406u: goto Lblk_02073406; } goto __ib; } if (_t <= 0x02073418u) { switch (_t) { case 0x02073412u: goto Lblk_02073412; case 0x02073418u: goto Lblk_02073418; } goto __ib; } switch (_t) { case 0x02073432u: goto Lblk_02073432; case 0x0207347Eu: goto Lblk_0207347E; } goto __ib; }
                if (_t <= 0x020734A2u) { switch (_t) { case 0x02073486u: goto Lblk_02073486; case 0x02073494u: goto Lblk_02073494; case 0x020734A2u: goto Lblk_020734A2; } goto __ib; }
                if (_t <= 0x020734CAu) { switch (_t) { case 0x020734BAu: goto Lblk_020734BA; case 0x020734CAu: goto Lblk_020734CA; } goto __ib; }
                switch (_t) { case 0x020734CEu: goto Lblk_020734CE; case 0x020734CFu: goto __ib; case 0x020734D0u: goto Lblk_020734D0; case 0x020734D1u: goto __ib; case 0x020734D2u: goto Lblk_020734D2; }
                if (_t == 0x020734D8u) goto Lblk_020734D8;
            __ib:
                if ((addrPC & 0xFFFFFFFEu) - 0x020733BEu < 314u)
                    throw Recomp.JumpError("FUN_020733BC", 0x020734EEu, addrPC);
                uint __bLR = ctx.R14;
                Recomp.IndirectJump(ctx, addrPC);
                Recomp.TailJump(ctx, __bLR, subtreeExitMask);
            }

        // Copies bit 0 of the popped PC into CPSR bit 5, the Thumb state bit, as an interworking
        // return does.
        Lexit:
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((addrPC & 1u) << 5), 0xFF);
        }
    }
}
