/*
 * Tests and claims flag bits in the word at 0x0211EFFC+8 for emulated ARM code, with R0 as the bit
 * mask. A zero mask returns 1 at once, and a mask with any bit already set returns 0. Otherwise it
 * calls FUN_02005588 with R0 = mask and R1 = 0, ORs the mask into the word and returns 1.
 * Registers live in ctx and the R3, R4, R5, LR frame lives in emulated memory. Scheduler.Cycles is
 * charged per block, so pending events run at block boundaries.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0201F7B0(RecompContext ctx) {
            NoteEntry(0x0201F7B0);
            // funcReturn is the caller's return address with the Thumb bit cleared; every exit
            // compares the popped return address with it to tell a normal return from a redirected
            // one.
            uint funcReturn = ctx.R14 & ~1u;
            // When an unwound call is being resumed, TakePendingResume picks the matching resume
            // point and jumps straight to its label, skipping the prologue, so the frame pushed on
            // the first entry must still be on the emulated stack for the pops below.
            if (HasPendingResume) {
                if (TakePendingResume(0x0201F7BA)) goto return_target_0x0201f7ba;
                if (TakePendingResume(0x0201F7C6)) goto return_target_0x0201f7c6;
                if (TakePendingResume(0x0201F7CC)) goto return_target_0x0201f7cc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F7A0, 3, true);
            NoteBlock(ctx, 0x0201F7B0);
            // Events are handled only once the counter reaches NextEvent, after this block's fetch
            // cost has been added.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0201F7B0);
            }
            uint stackBase = ctx.R13;
            // Pushes R3, R4, R5 and LR as four consecutive words below R13, lowest register at the
            // lowest address, then lowers R13 by 0x10; each exit below pops this same layout.
            uint push_5_0 = ((uint)(stackBase - 0x10));
            Memory.Write32(push_5_0, ctx.R3);
            Memory.Write32(push_5_0 + 4, ctx.R4);
            Memory.Write32(push_5_0 + 8, ctx.R5);
            Memory.Write32(push_5_0 + 12, ctx.R14);
            // Subtracts the timing credit CPUTiming reports for four sequential word stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_5_0, 4, true);
            ctx.R13 = ((uint)(stackBase - 0x10));
            // Copies the mask into R4 so it survives the call below; adding zero keeps the value,
            // so C and V always come out false and only Z matters.
            uint add_result = (uint)(ctx.R0 + 0x0);
            ctx.Z = add_result == 0;
            ctx.C = add_result < ctx.R0;
            ctx.V = ((int)((ctx.R0 ^ add_result) & (0x0 ^ add_result))) < 0;
            ctx.R4 = add_result;
            // A nonzero mask goes on to the test at 0x0201F7BA; a zero mask falls through and
            // returns 1 without reading or writing the flag word.
            if (ctx.Z == false) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F7BA, true);
                goto return_target_0x0201f7ba;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201F7A0, 2, true);

            uint mov_result_2 = 0x1;
            ctx.N = ((int)(mov_result_2)) < 0;
            ctx.Z = mov_result_2 == 0;
            ctx.R0 = mov_result_2;
            uint stackTop_1 = ctx.R13;
            uint load_w_1 = stackTop_1;
            ctx.R3 = (uint)(Memory.Read32(load_w_1));
            ctx.R4 = (uint)(Memory.Read32(load_w_1 + 4));
            ctx.R5 = (uint)(Memory.Read32(load_w_1 + 8));
            // The saved LR is popped into loadValue rather than a register and used as the return
            // target.
            uint loadValue = (uint)Memory.Read32(load_w_1 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(load_w_1, 4, false);
            ctx.R13 = ((uint)(stackTop_1 + 0x10));
            Scheduler.Cycles += CPUTiming.JumpCycles(loadValue, (loadValue & 1) != 0);
            // A popped address that differs from funcReturn is handled in three ways: known labels
            // here are reached directly, any other address inside 0x0201F7B2 to 0x0201F7DC throws
            // JumpError, and anything outside runs through IndirectJump and then TailJump.
            if (((loadValue & ~1u)) != funcReturn) {
                switch (loadValue & ~1u) {
                    case (0x0201F7BA): goto return_target_0x0201f7ba;
                    case (0x0201F7C6): goto return_target_0x0201f7c6;
                }

                // The unsigned subtraction wraps addresses below the start to large values, so one
                // compare tests the whole range; for example 0x0201F7C0 gives 0xE, which is below
                // 0x2A and throws.
                if (((loadValue & ~1u)) - (0x0201F7B2) < 0x2A) { // 0x0201f7b2 to 0x0201f7dc
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201F7B0", 0x0201F7B8, loadValue);
                }
                uint returnAddress_1 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, loadValue);
                TailJump(ctx, returnAddress_1, funcReturn);
            }
            // Sets Thumb state (CPSR bit 5) from bit 0 of the popped return address, as an
            // interworking return does.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((loadValue & 1) << 5), 0xFF);
            return;
            return_target_0x0201f7ba:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F7A0, 3, true) + CPUTiming.FetchCycles(0x0201F7C0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201F7D8);
            // R5 keeps the base 0x0211EFFC for the write after the call.
            ctx.R5 = ((uint)(0x0211EFFC));
            ctx.R1 = (uint)(Loads.Word(ctx.R5 + 0x8));
            // Any overlap between mask and word means a requested bit is already set. For example,
            // word 0x5 with mask 0x4 gives 4, so 0 is returned, while mask 0x2 gives 0 and goes on
            // to claim the bit.
            uint and_result = (uint)(ctx.R1 & ctx.R4);
            ctx.Z = and_result == 0;
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F7C6, true);
                goto return_target_0x0201f7c6;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201F7C0, 2, true);
            uint mov_result_3 = 0x0;
            ctx.N = ((int)(mov_result_3)) < 0;
            ctx.Z = mov_result_3 == 0;
            ctx.R0 = mov_result_3;
            uint stackTop_2 = ctx.R13;
            uint load_w_2 = stackTop_2;
            ctx.R3 = (uint)(Memory.Read32(load_w_2));
            ctx.R4 = (uint)(Memory.Read32(load_w_2 + 4));
            ctx.R5 = (uint)(Memory.Read32(load_w_2 + 8));
            uint loadValue_2 = (uint)Memory.Read32(load_w_2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(load_w_2, 4, false);
            ctx.R13 = ((uint)(stackTop_2 + 0x10));
            Scheduler.Cycles += CPUTiming.JumpCycles(loadValue_2, (loadValue_2 & 1) != 0);
            if (((loadValue_2 & ~1u)) != funcReturn) {
                switch (loadValue_2 & ~1u) {
                    case (0x0201F7BA): goto return_target_0x0201f7ba;
                    case (0x0201F7C6): goto return_target_0x0201f7c6;
                }

                if (((loadValue_2 & ~1u)) - (0x0201F7B2) < 0x2A) { // 0x0201f7b2 to 0x0201f7dc
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201F7B0", 0x0201F7C4, loadValue_2);
                }
                uint returnAddress_2 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, loadValue_2);
                TailJump(ctx, returnAddress_2, funcReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((loadValue_2 & 1) << 5), 0xFF);
            return;
            return_target_0x0201f7c6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F7C0, 3, true);
            uint mov_result_4 = 0x0;
            ctx.N = ((int)(mov_result_4)) < 0;
            ctx.Z = mov_result_4 == 0;
            ctx.R1 = mov_result_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005588, true);
            // LR gets the resume address with bit 0 set so the callee returns in Thumb state, and
            // the call site is pushed on the active-call list for the duration of the call.
            ctx.R14 = ((uint)(0x0201F7CD));
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0201F7CC);
            Funcs.FUN_02005588(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee is unwinding and TryResumeAt does not pick this call site, the
            // function returns at once and leaves its stack frame in place; otherwise execution
            // continues at the label below.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0201F7CC)) {
                return;
            }
            return_target_0x0201f7cc:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201F7C0, 5, true);
            // Reads R5 as set before the call, so it relies on FUN_02005588 leaving R5 unchanged;
            // with word 0x5 and mask 0x2 the stored value becomes 0x7 and 1 is returned.
            ctx.R0 = (uint)(Loads.Word(ctx.R5 + 0x8));
            ctx.R0 = (uint)(ctx.R0 | ctx.R4);
            Memory.Write32(ctx.R5 + 0x8, ctx.R0);
            uint mov_result_109 = 0x1;
            ctx.N = ((int)(mov_result_109)) < 0;
            ctx.Z = mov_result_109 == 0;
            ctx.R0 = mov_result_109;
            uint stackTop_3 = ctx.R13;
            uint load_w_3 = stackTop_3;
            ctx.R3 = (uint)(Memory.Read32(load_w_3));
            ctx.R4 = (uint)(Memory.Read32(load_w_3 + 4));
            ctx.R5 = (uint)(Memory.Read32(load_w_3 + 8));
            uint loadValue_3 = (uint)Memory.Read32(load_w_3 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(load_w_3, 4, false);
            ctx.R13 = ((uint)(stackTop_3 + 0x10));
            Scheduler.Cycles += CPUTiming.JumpCycles(loadValue_3, (loadValue_3 & 1) != 0);
            if (((loadValue_3 & ~1u)) != funcReturn) {
                switch (loadValue_3 & ~1u) {
                    case (0x0201F7BA): goto return_target_0x0201f7ba;
                    case (0x0201F7C6): goto return_target_0x0201f7c6;
                }

                if (((loadValue_3 & ~1u)) - (0x0201F7B2) < 0x2A) { // 0x0201f7b2 to 0x0201f7dc
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201F7B0", 0x0201F7D4, loadValue_3);
                }
                uint returnAddress_3 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, loadValue_3);
                TailJump(ctx, returnAddress_3, funcReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((loadValue_3 & 1) << 5), 0xFF);
            return;
        }
    }
}
