/*
 * Picks one of six weighted slots for the 0xB0-byte record chosen by R0, repeating until
 * FUN_0208E23C returns something other than 0xFFFFFFFE. The prologue copies six words from
 * 0x020F03C8 into a stack array and stores that sentinel at [SP]. Each pass sums the weights of
 * the leading slots whose halfword at record+0x70 (stride 6) is nonzero, then passes the sum and
 * count to FUN_02087174. It walks the cumulative weights to the first slot that reaches the
 * returned value, writes that index to record+0x2B and calls FUN_0208E23C with the record index.
 * Cycle costs are added to Scheduler.Cycles throughout, with event checks at block starts.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        public static void FUN_0208ECB8(RecompContext ctx) {
            Recomp.NoteEntry(0x0208ECB8);
            // The caller's return address with the Thumb bit cleared, captured before the calls
            // below overwrite R14; the epilogue compares the popped return address against it to
            // decide whether to return normally.
            var NEXT_INSTRUCTION = ctx.R14 & ~0x1u;
            // When a resume is pending for one of these label addresses, execution continues there
            // instead of running the prologue again.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0208ECC4)) goto L_0208ECC4;
                if (Recomp.TakePendingResume(0x0208ECDC)) goto L_0208ECDC;
                if (Recomp.TakePendingResume(0x0208ECE2)) goto L_0208ECE2;
                if (Recomp.TakePendingResume(0x0208ECEC)) goto L_0208ECEC;
                if (Recomp.TakePendingResume(0x0208ECFE)) goto L_0208ECFE;
                if (Recomp.TakePendingResume(0x0208ED06)) goto L_0208ED06;
                if (Recomp.TakePendingResume(0x0208ED1E)) goto L_0208ED1E;
                if (Recomp.TakePendingResume(0x0208ED22)) goto L_0208ED22;
                if (Recomp.TakePendingResume(0x0208ED24)) goto L_0208ED24;
                if (Recomp.TakePendingResume(0x0208ED28)) goto L_0208ED28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ECA0, 4, true) + CPUTiming.FetchCycles(0x0208ECC0, 2, true);
            Recomp.NoteBlock(ctx, 0x0208ECB8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208ECB8);
            // Pushes R4–R7 and LR below the original SP; TEMP_0208ECC0 keeps the old SP so every
            // store uses a fixed offset.
            var TEMP_0208ECC0 = ctx.R13;
            ctx.R13 = ctx.R13 - 0x14;
            Memory.Write32((uint)(TEMP_0208ECC0 - 0x14), (uint)ctx.R4);
            Memory.Write32((uint)(TEMP_0208ECC0 - 0x10), (uint)ctx.R5);
            Memory.Write32((uint)(TEMP_0208ECC0 - 0xC), (uint)ctx.R6);
            Memory.Write32((uint)(TEMP_0208ECC0 - 0x8), (uint)ctx.R7);
            Memory.Write32((uint)(TEMP_0208ECC0 - 0x4), (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(TEMP_0208ECC0 - 0x14), 5, true);
            ctx.R13 = (uint)(TEMP_0208ECC0 - 0x14);
            // Reserves 0x1C bytes of locals: [SP] holds the sentinel, and SP+4 through SP+0x1B
            // hold the six copied weight words.
            ctx.R13 = ctx.R13 - 0x1C;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208ED34);
            ctx.R4 = 0x020F03C8;
            ctx.R7 = ctx.R0;
            ctx.R3 = (uint)(ctx.R13 + 0x4);
            // R2 counts word pairs, so three passes copy 24 bytes from 0x020F03C8 to SP+4.
            ctx.R2 = 0x3;
            L_0208ECC4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208ECC0, 4, true);
            Recomp.NoteBlock(ctx, 0x0208ECC4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208ECC4);
            var TEMP_0208ECE4 = ctx.R4;
            var ADDRESS_0208ECE4 = TEMP_0208ECE4;
            ctx.R0 = (uint)Memory.Read32((uint)ADDRESS_0208ECE4);
            ctx.R1 = (uint)Memory.Read32((uint)(ADDRESS_0208ECE4 + 0x4));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)ADDRESS_0208ECE4, 2, false);
            ctx.R4 = (uint)(TEMP_0208ECE4 + 0x8);
            var TEMP_0208ECF0 = ctx.R3;
            var ADDRESS_0208ECF0 = TEMP_0208ECF0;
            Memory.Write32((uint)ADDRESS_0208ECF0, (uint)ctx.R0);
            Memory.Write32((uint)(ADDRESS_0208ECF0 + 0x4), (uint)ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)ADDRESS_0208ECF0, 2, true);
            ctx.R3 = (uint)(TEMP_0208ECF0 + 0x8);
            // Z comes from R2-1 before the decrement, as a flag-setting subtract would; with R2
            // going 3, 2, 1, 0, the loop exits after the third pair.
            ctx.Z = ((ctx.R2 - 1) & 0xFFFFFFFFu) == 0;
            ctx.R2 = (uint)(ctx.R2 - 1);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ECC4, true);
                goto L_0208ECC4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ECC0, 8, true);
            ctx.R4 = 0x1;
            ctx.R0 = 0xB0;
            // ~1 gives the sentinel 0xFFFFFFFE, which is kept in R4 and at [SP].
            ctx.R4 = ~ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208ED38);
            ctx.R1 = 0x021A5EE8;
            // Each record is 0xB0 bytes; for example, argument 2 gives R5 = 0x021A5EE8 + 0x160 =
            // 0x021A6048.
            var TEMP_0208ED18 = (uint)(ctx.R7 * ctx.R0);
            ctx.R0 = TEMP_0208ED18;
            ctx.R5 = (uint)(ctx.R1 + ctx.R0);
            Memory.Write32((uint)(ctx.R13), (uint)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ED28, true);
            // On the first arrival R4 still equals the stored sentinel, so the comparison there
            // always branches into the summing pass at L_0208ECDC.
            goto L_0208ED28;
            L_0208ECDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ECC0, 2, true) + CPUTiming.FetchCycles(0x0208ECE0, 1, true);
            Recomp.NoteBlock(ctx, 0x0208ECDC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208ECDC);
            // R0 accumulates the weight sum and R1 counts slots, both starting from zero on each
            // pass.
            ctx.R0 = 0;
            ctx.R1 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ECEC, true);
            goto L_0208ECEC;
            L_0208ECE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ECE0, 5, true);
            Recomp.NoteBlock(ctx, 0x0208ECE2);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208ECE2);
            // Index R1 is scaled by 4 to read the matching word from the stack array at SP+4.
            ctx.R3 = (uint)(ctx.R1 << 2);
            ctx.R2 = (uint)(ctx.R13 + 0x4);
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
            ctx.R1 = (uint)(ctx.R1 + 0x1);
            ctx.R0 = (uint)(ctx.R0 + ctx.R2);
            L_0208ECEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ECE0, 7, true);
            ctx.R2 = 0x6;
            var TEMP_0208ED3A = (uint)(ctx.R1 * ctx.R2);
            ctx.R2 = TEMP_0208ED3A;
            ctx.R2 = (uint)(ctx.R5 + ctx.R2);
            ctx.R2 = (uint)(ctx.R2 + 0x70);
            // Reads the slot halfword at record+0x70+6×R1; for example, R1 = 2 reads record+0x7C.
            // A zero value ends the sum.
            ctx.R2 = Loads.Halfword(ctx.R2);
            var TEMP_0208ED40 = ctx.R2;
            var TEMP_0208ED40_2 = 0x0;
            var TEMP_0208ED40_3 = (uint)(TEMP_0208ED40 - TEMP_0208ED40_2);
            ctx.N = (int)TEMP_0208ED40_3 < 0;
            ctx.Z = TEMP_0208ED40_3 == 0;
            ctx.C = TEMP_0208ED40 >= TEMP_0208ED40_2;
            ctx.V = ((TEMP_0208ED40 ^ TEMP_0208ED40_2) & (TEMP_0208ED40 ^ TEMP_0208ED40_3)) >> 31 != 0;
            // Only Z decides the branch. The other flags are set because the compare instruction
            // sets all four.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ECE2, true);
                goto L_0208ECE2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ECE0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087174, true);
            // R14 gets the return address with the Thumb bit set. The active-call push and pop let
            // unwinding resume at L_0208ECFE.
            ctx.R14 = 0x0208ECFF;
            Recomp.PushActiveCall(0x0208ECFE);
            Funcs.FUN_02087174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208ECFE)) return;
            L_0208ECFE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ECE0, 1, true) + CPUTiming.FetchCycles(0x0208ED00, 3, true);
            // FUN_02087174's result becomes the threshold R2. R3 holds the running cumulative
            // weight, and R6 is the slot index.
            ctx.R2 = ctx.R0;
            ctx.R3 = 0;
            ctx.R6 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ED24, true);
            goto L_0208ED24;
            L_0208ED06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED00, 6, true);
            Recomp.NoteBlock(ctx, 0x0208ED06);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208ED06);
            ctx.R1 = (uint)(ctx.R6 << 2);
            ctx.R0 = (uint)(ctx.R13 + 0x4);
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            // Adds slot R6's weight to the cumulative total. For example, with weights 3 and 4 and
            // threshold 5, slot 0 gives 3 (5 > 3, so the walk continues) and slot 1 gives 7, so
            // slot 1 is picked.
            ctx.R3 = (uint)(ctx.R3 + ctx.R0);
            var TEMP_0208EDA0 = ctx.R2;
            var TEMP_0208EDA0_2 = ctx.R3;
            var TEMP_0208EDA0_3 = (uint)(TEMP_0208EDA0 - TEMP_0208EDA0_2);
            ctx.N = (int)TEMP_0208EDA0_3 < 0;
            ctx.Z = TEMP_0208EDA0_3 == 0;
            ctx.V = ((TEMP_0208EDA0 ^ TEMP_0208EDA0_2) & (TEMP_0208EDA0 ^ TEMP_0208EDA0_3)) >> 31 != 0;
            // Signed greater-than: while the threshold still exceeds the cumulative total, the
            // walk moves to the next slot.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ED22, true);
                goto L_0208ED22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED00, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = (uint)(ctx.R0 + 0x2B);
            // Records the chosen slot index as a byte at record+0x2B before the follow-up call.
            Memory.Write8((uint)ctx.R0, (byte)ctx.R6);
            var TEMP_0208EDC0 = ctx.R7;
            var TEMP_0208EDC0_2 = 0x0;
            // Adding zero copies the record index into R0 and sets the flags the way a
            // flag-setting move would.
            var TEMP_0208EDC0_3 = (uint)(TEMP_0208EDC0 + TEMP_0208EDC0_2);
            ctx.N = (int)TEMP_0208EDC0_3 < 0;
            ctx.Z = TEMP_0208EDC0_3 == 0;
            ctx.C = TEMP_0208EDC0_3 < TEMP_0208EDC0;
            ctx.V = ((TEMP_0208EDC0 ^ TEMP_0208EDC0_3) & (TEMP_0208EDC0_2 ^ TEMP_0208EDC0_3)) >> 31 != 0;
            ctx.R0 = TEMP_0208EDC0_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E23C, true);
            ctx.R14 = 0x0208ED1F;
            Recomp.PushActiveCall(0x0208ED1E);
            Funcs.FUN_0208E23C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208ED1E)) return;
            L_0208ED1E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED00, 1, true) + CPUTiming.FetchCycles(0x0208ED20, 1, true);
            // The call's result replaces the sentinel in R4. Any other value ends the retry loop
            // at L_0208ED28.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ED28, true);
            goto L_0208ED28;
            L_0208ED22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED20, 1, true);
            ctx.R6 = (uint)(ctx.R6 + 0x1);
            L_0208ED24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED20, 2, true);
            var TEMP_0208ED48 = ctx.R6;
            var TEMP_0208ED48_2 = 0x6;
            var TEMP_0208ED48_3 = (uint)(TEMP_0208ED48 - TEMP_0208ED48_2);
            ctx.N = (int)TEMP_0208ED48_3 < 0;
            ctx.V = ((TEMP_0208ED48 ^ TEMP_0208ED48_2) & (TEMP_0208ED48 ^ TEMP_0208ED48_3)) >> 31 != 0;
            // Signed R6 < 6 keeps the walk inside the six weights. If no slot reaches the
            // threshold, R4 keeps the sentinel and the whole pass repeats.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ED06, true);
                goto L_0208ED06;
            }
            L_0208ED28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED20, 3, true);
            // Reloads the sentinel from [SP]; it also leaves R0 equal to 0xFFFFFFFE when the
            // function returns.
            ctx.R0 = Loads.Word(ctx.R13);
            var TEMP_0208ED44 = ctx.R4;
            var TEMP_0208ED44_2 = ctx.R0;
            var TEMP_0208ED44_3 = (uint)(TEMP_0208ED44 - TEMP_0208ED44_2);
            ctx.N = (int)TEMP_0208ED44_3 < 0;
            ctx.Z = TEMP_0208ED44_3 == 0;
            ctx.C = TEMP_0208ED44 >= TEMP_0208ED44_2;
            ctx.V = ((TEMP_0208ED44 ^ TEMP_0208ED44_2) & (TEMP_0208ED44 ^ TEMP_0208ED44_3)) >> 31 != 0;
            // R4 still holding 0xFFFFFFFE means no pick completed, so the sum-and-pick pass runs
            // again.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ECDC, true);
                goto L_0208ECDC;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208ED20, 2, true);
            // Releases the 0x1C bytes of locals so SP points at the saved R4–R7 and return
            // address.
            ctx.R13 = (uint)(ctx.R13 + 0x1C);
            var TEMP_0208EDE4 = ctx.R13;
            var ADDRESS_0208EDE4 = TEMP_0208EDE4;
            ctx.R4 = (uint)Memory.Read32((uint)ADDRESS_0208EDE4);
            ctx.R5 = (uint)Memory.Read32((uint)(ADDRESS_0208EDE4 + 0x4));
            ctx.R6 = (uint)Memory.Read32((uint)(ADDRESS_0208EDE4 + 0x8));
            ctx.R7 = (uint)Memory.Read32((uint)(ADDRESS_0208EDE4 + 0xC));
            // The saved LR is popped as a branch target, not into a register; its bit 0 selects
            // Thumb state at L_RETURN.
            var TEMP_0208EDEC = (uint)Memory.Read32((uint)(ADDRESS_0208EDE4 + 0x10));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)ADDRESS_0208EDE4, 5, false);
            ctx.R13 = (uint)(TEMP_0208EDE4 + 0x14);
            Scheduler.Cycles += CPUTiming.JumpCycles(TEMP_0208EDEC, (TEMP_0208EDEC & 0x1) != 0);
            var __switch_value_0208ED48 = TEMP_0208EDEC & ~0x1u;
            // A popped address equal to the entry-time return address is the ordinary return path.
            if (__switch_value_0208ED48 == NEXT_INSTRUCTION) {
                goto L_RETURN;
            }
            switch (__switch_value_0208ED48) {
            case 0x0208ECC4:
                goto L_0208ECC4;
            case 0x0208ECDC:
                goto L_0208ECDC;
            case 0x0208ECE2:
                goto L_0208ECE2;
            case 0x0208ECEC:
                goto L_0208ECEC;
            case 0x0208ED06:
                goto L_0208ED06;
            case 0x0208ED22:
                goto L_0208ED22;
            case 0x0208ED24:
                goto L_0208ED24;
            case 0x0208ED28:
                goto L_0208ED28;
            default:
                // Unsigned subtraction covers 0x0208ECBA through 0x0208ED3B, the inside of this
                // function. A target there that is not a known label throws, while addresses
                // outside the range take the indirect and tail jump path.
                if (__switch_value_0208ED48 - 0x0208ECBA < 0x82) {
                    throw Recomp.JumpError(nameof(FUN_0208ECB8), 0x0208ED30, TEMP_0208EDEC);
                } else {
                    var TEMP_RET_0208ECB8 = ctx.R14;
                    Recomp.IndirectJump(ctx, TEMP_0208EDEC);
                    Recomp.TailJump(ctx, TEMP_RET_0208ECB8, NEXT_INSTRUCTION);
                }
                break;
            }
            L_RETURN:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (TEMP_0208EDEC & 0x1) << 5, 0xFF);
        }
    }
}
