/*
 * Converts an input value into a halfword stored in an object, then uses that halfword to pick a
 * pair of signed halfwords from a table for a second call. The object pointer arrives in R0 and is
 * kept in R4. R1 is multiplied by 65535 and passed with 360 to FUN_020185E8, and the R0 result is
 * written at offset 312. That halfword, shifted right by 4, indexes four-byte entries at
 * 0x020ddbf8. Both entries, 2048, 5461 and three stacked words then go to FUN_020011A4, and either
 * call can unwind and later resume at the label after it.
 */
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {

    public static partial class Original {

        // Address range: 0x020272A4 - 0x020272F8
        public static void FUN_020272A4(RecompContext ctx) {
            // function prolog
            NoteEntry(0x020272a4);
            // The caller's return target with the Thumb bit cleared; the epilog compares the
            // popped link value with it to choose between a plain return and an indirect jump.
            uint return_address = ctx.R14 & 0xFFFFFFFEu;
            // On resume, control goes straight to the label after the recorded call and skips the
            // push, so the frame already on the stack is reused.
            if (HasPendingResume) {
                if (TakePendingResume(0x020272b6)) goto L0;
                if (TakePendingResume(0x020272e6)) goto L1;
            }
            Scheduler.Cycles += FetchCycles(0x020272a0, (byte)9, true);
            NoteBlock(ctx, 0x020272a4);
            // Once the running cycle count reaches the next scheduled event, events are handled
            // before the body runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020272a4);
            // Pushes R1–R5 and LR into a 24-byte frame; the pop at the end reads the same six
            // words in the same order, so both layouts must stay matched.
            uint push_base = ctx.R13 - 24u;
            Write32(push_base, ctx.R1);
            Write32(push_base + 4u, ctx.R2);
            Write32(push_base + 8u, ctx.R3);
            Write32(push_base + 12u, ctx.R4);
            Write32(push_base + 16u, ctx.R5);
            Write32(push_base + 20u, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(push_base, 6, true);
            ctx.R13 = push_base;
            // R4 keeps the object pointer because R0 is overwritten by the call result.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += ReadWordCycles(0x020272e8);
            ctx.R0 = 65535;
            ctx.R5 = 90;
            ctx.R5 <<= 2;
            // For example, an input R1 of 180 gives R0 = 180 × 65535 = 11796300, which is passed
            // with R1 = 360 (90 shifted left by 2).
            ctx.R0 = ctx.R1 * ctx.R0;
            ctx.R1 = ctx.R5;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += JumpCycles(0x020185e8, false);
            // Bit 0 of the link value marks a Thumb return to 0x020272b6, and PushActiveCall
            // records that call site so an unwind can come back to L0.
            ctx.R14 = 0x020272b7;
            PushActiveCall(0x020272b6);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            // If the callee started an unwind and it does not resume here, the function leaves at
            // once and the frame stays on the stack.
            if (IsUnwinding && !TryResumeAt(0x020272b6)) return;
        L0:
            Scheduler.Cycles += FetchCycles(0x020272a0, (byte)5, true) + FetchCycles(0x020272c0, (byte)16, true) + FetchCycles(0x020272e0, (byte)3, true);
            ctx.R1 = ctx.R5;
            // R1 and R5 both become 360 − 48 = 312. The low 16 bits of the result are stored there
            // and then read back zero-extended.
            ctx.R1 = ctx.R1 - 48;
            ctx.R5 = ctx.R5 - 48;
            Write16(ctx.R4 + ctx.R1, (ushort)ctx.R0);
            ctx.R0 = Halfword(ctx.R4 + ctx.R5);
            ctx.R3 = 1;
            Scheduler.Cycles += ReadWordCycles(0x020272ec);
            ctx.R2 = 0x020ddbf8;
            // The halfword is zero-extended, so this signed shift acts as a logical one and the
            // index runs from 0 to 4095. For example, 0x1234 gives 291.
            ctx.R0 = (uint)((int)ctx.R0 >> 4);
            ctx.R1 = ctx.R0 << 1;
            Scheduler.Cycles += ReadWordCycles(0x020272f0);
            ctx.R0 = 1050624;
            ctx.R3 = ctx.R3 << 12;
            // Stack arguments for FUN_020011A4 are 1050624 at [SP], 4096 at [SP+4] and the object
            // address plus 104 at [SP+8].
            Write32(ctx.R13, ctx.R0);
            // R0 becomes index × 4 and R1 becomes index × 4 + 2. Index 291 therefore reads the
            // signed halfwords at table offsets 1164 and 1166.
            ctx.R0 = ctx.R1 << 1;
            ctx.R1 = ctx.R1 + 1u;
            ctx.R1 = ctx.R1 << 1;
            Write32(ctx.R13 + 4u, ctx.R3);
            uint sum_r4 = ctx.R4 + 104u;
            ctx.V = (int)((ctx.R4 ^ sum_r4) & (104u ^ sum_r4)) < 0;
            ctx.R4 = sum_r4;
            ctx.R0 = SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x020272f4);
            ctx.R2 = 5461;
            // Halves 4096 to 2048, with the shifted-out bit 0 going into C.
            ctx.C = (ctx.R3 & 1u) != 0u;
            ctx.R3 = ctx.R3 >> 1;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0u;
            Write32(ctx.R13 + 8u, ctx.R4);
            Scheduler.Cycles += JumpCycles(0x020011a4, false);
            ctx.R14 = 0x020272e7;
            PushActiveCall(0x020272e6);
            Funcs.FUN_020011A4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020272e6)) return;
        L1:
            Scheduler.Cycles += 1 + FetchCycles(0x020272e0, (byte)1, true);
            uint pop_base = ctx.R13;
            ctx.R1 = Read32(pop_base);
            ctx.R2 = Read32(pop_base + 4u);
            ctx.R3 = Read32(pop_base + 8u);
            ctx.R4 = Read32(pop_base + 12u);
            ctx.R5 = Read32(pop_base + 16u);
            var return_pop = Read32(pop_base + 20u);
            Scheduler.Cycles -= SequentialSaving(pop_base, 6, false);
            ctx.R13 = pop_base + 24u;
            Scheduler.Cycles += JumpCycles(return_pop, (return_pop & 1u) != 0u);
            // A popped target inside this function, other than its entry, raises JumpError; any
            // other target is followed by an indirect jump and then a tail jump back to the
            // original return address.
            if ((return_pop & 0xFFFFFFFEu) != return_address) {
                if ((return_pop & 0xFFFFFFFEu) - 0x020272a6u < 0x52u) {
                    throw JumpError("FUN_020272A4", 0x020272e6, return_pop);
                }
                var gotoR14 = ctx.R14;
                IndirectJump(ctx, return_pop);
                TailJump(ctx, gotoR14, return_address);
            }
            // CPSR bit 5 (the Thumb bit) is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (return_pop & 0x1u) << 5, 0xFF);
        }

    }

}
