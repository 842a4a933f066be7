/*
 * Two routines that run guest CPU code against the register file, flags and stack held in a
 * RecompContext and in Memory, charging each block's cost to Scheduler.Cycles. Each takes a word
 * index in R0 and turns it into the offset (3*index + 2) * 4 from 0x040001B0. It spins until bit
 * 31 of that word is clear, calls FUN_01FF96C0 with a packed word in R3 and a small code at the
 * stack top, then spins on bit 31 again. FUN_02004E60 first calls FUN_02005158 and keeps R1 and R2
 * in stack slots across that call. Both skip straight to the epilogue when R3 is zero, and both
 * can be re-entered mid-body through the pending-resume checks at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>ARM @ 0x02004e0c</summary>
        public static void FUN_02004E0C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02004E0C);
            // This is the caller's link value with the Thumb bit cleared. The epilogue compares
            // the popped link value against it to tell an ordinary return from any other branch.
            var __return = ctx.R14 & ~1u;
            // With a resume pending, execution jumps straight to the matching label and skips the
            // prologue. Each listed address is a block start or the instruction after a call, and
            // the first address that TakePendingResume accepts wins.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02004E24)) { goto L_02004E24; }
                if (Recomp.TakePendingResume(0x02004E3C)) { goto L_02004E3C; }
                if (Recomp.TakePendingResume(0x02004E46)) { goto L_02004E46; }
                if (Recomp.TakePendingResume(0x02004E4E)) { goto L_02004E4E; }
                if (Recomp.TakePendingResume(0x02004E52)) { goto L_02004E52; }
                if (Recomp.TakePendingResume(0x02004E58)) { goto L_02004E58; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e00u, 5, true);
            Recomp.NoteBlock(ctx, 0x02004e0cu);
            // Every block start checks the event deadline, so scheduled events also get to run on
            // each pass of the poll loops below.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02004e0cu); }
            var sp = ctx.R13;
            // Reserves 24 bytes and stores R3–R7 and LR upward. The R3 slot at the new stack top
            // later serves as FUN_01FF96C0's stack argument, and R3 is reloaded from it on exit,
            // so on the call paths R3 comes back holding 34 or 38.
            var addr = sp - 24u;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4, ctx.R4);
            Memory.Write32(addr + 8, ctx.R5);
            Memory.Write32(addr + 12, ctx.R6);
            Memory.Write32(addr + 16, ctx.R7);
            Memory.Write32(addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = sp - 24;
            // The incoming R1 is parked in R7 to become the callee's R2, and the incoming R2 moves
            // into R1, so the two values reach FUN_01FF96C0 swapped.
            ctx.R7 = ctx.R1;
            ctx.R1 = ctx.R2;
            var _cmp_a_10 = ctx.R3;
            var _cmp_b_10 = (uint)0;
            var _cmp_r_10 = (uint)(_cmp_a_10 - _cmp_b_10);
            ctx.N = unchecked((int)_cmp_r_10) < 0; ctx.Z = _cmp_r_10 == 0; ctx.C = _cmp_a_10 >= _cmp_b_10; ctx.V = unchecked((int)((_cmp_a_10 ^ _cmp_b_10) & (_cmp_a_10 ^ _cmp_r_10)) & 0x80000000u) != 0;
            // A zero R3 skips both polls and the call and goes straight to the epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004E58u, true);
                goto L_02004E58;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e00u, 5, true) + CPUTiming.FetchCycles(0x02004e20u, 2, true);
            // R5 = (R0*2 + R0 + 2) * 4. For R0 = 1 this gives 20, so the poll reads 0x040001B0 +
            // 20 = 0x040001C4. R2 ends as 2 << 30 = 0x80000000, the bit-31 mask.
            ctx.R2 = ctx.R0 << 1;
            ctx.R2 = ctx.R0 + ctx.R2;
            ctx.R2 = ctx.R2 + 2;
            ctx.R5 = ctx.R2 << 2;
            ctx.R2 = 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004E5Cu);
            ctx.R4 = 0x040001B0u;
            ctx.R2 = ctx.R2 << 30;
        L_02004E24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e20u, 3, true);
            Recomp.NoteBlock(ctx, 0x02004e24u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02004e24u); }
            // Spins while bit 31 of the word at R4 + R5 is set. Nothing in the loop changes R4, R5
            // or R2, so the loop ends only when the loaded word has the bit clear.
            ctx.R6 = Loads.Word(ctx.R5 + ctx.R4);
            var _then_11 = ctx.R6 & ctx.R2;
            ctx.Z = _then_11 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004E24u, true);
                goto L_02004E24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e20u, 3, true);
            // SP + 24 is the first word above the saved registers, the caller's first stack
            // argument. Zero selects code 38 with high byte 1; non-zero selects code 34 with high
            // byte 129.
            ctx.R2 = Loads.Word(ctx.R13 + 24u);
            var _or_12 = ctx.R2;
            ctx.Z = _or_12 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004E3Cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e20u, 6, true);
                ctx.R2 = 34;
                Memory.Write32(ctx.R13, ctx.R2);
                // R6 is the incoming R3 halved (5 gives 2). The add of zero copies R7 into R2 and
                // leaves V clear.
                ctx.R6 = ctx.R3 >> 1;
                var _c_a_14 = ctx.R7;
                var _c_b_14 = (uint)0;
                var _c_r_14 = (uint)(_c_a_14 + _c_b_14);
                ctx.V = unchecked((int)((_c_a_14 ^ _c_r_14) & (_c_b_14 ^ _c_r_14)) & 0x80000000u) != 0; ctx.R2 = _c_r_14;
                ctx.R3 = 129u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004E46u, true);
                goto L_02004E46;
            }
        L_02004E3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e20u, 2, true) + CPUTiming.FetchCycles(0x02004e40u, 3, true);
            ctx.R2 = 38;
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R6 = ctx.R3 >> 1;
            var _c_a_15 = ctx.R7;
            var _c_b_15 = (uint)0;
            var _c_r_15 = (uint)(_c_a_15 + _c_b_15);
            ctx.V = unchecked((int)((_c_a_15 ^ _c_r_15) & (_c_b_15 ^ _c_r_15)) & 0x80000000u) != 0; ctx.R2 = _c_r_15;
            ctx.R3 = 1u;
        L_02004E46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e40u, 4, true);
            // R3 = (high byte << 24) | R6. With R6 = 2, high byte 129 gives 0x81000002 and high
            // byte 1 gives 0x01000002. The last bit shifted out sets C, and N and Z follow the OR
            // result.
            var _lsl_16 = (uint)((int)ctx.R3 << (int)((uint)24 & 0xFF));
            ctx.C = ((uint)ctx.R3 >> (int)(32 - ((uint)24 & 0xFF)) & 1u) != 0; ctx.R3 = _lsl_16;
            var _or_17 = ctx.R3 | ctx.R6;
            ctx.N = unchecked((int)_or_17) < 0; ctx.Z = _or_17 == 0; ctx.R3 = _or_17;
            Scheduler.Cycles += 2;
            // Link value 0x02004E4F has bit 0 set, which marks a Thumb-state return to 0x02004E4E.
            // PushActiveCall and PopActiveCall bracket the call with that address.
            ctx.R14 = 0x02004E4Fu;
            Recomp.PushActiveCall(0x02004E4Eu);
            Funcs.FUN_01FF96C0(ctx);
            Recomp.PopActiveCall();
            // If Recomp is unwinding and TryResumeAt rejects this site, the function returns at
            // once and leaves its frame unpopped; otherwise it continues at L_02004E4E.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004E4Eu)) { return; }
        L_02004E4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e40u, 2, true);
            // Second poll on the same word after the call. R4 and R5 still address it, and the
            // mask is rebuilt in R0 while loads go to R1.
            ctx.R0 = 2;
            var _lsl_18 = (uint)((int)ctx.R0 << (int)((uint)30 & 0xFF));
            ctx.C = ((uint)ctx.R0 >> (int)(32 - ((uint)30 & 0xFF)) & 1u) != 0; ctx.R0 = _lsl_18;
        L_02004E52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e40u, 3, true);
            Recomp.NoteBlock(ctx, 0x02004e52u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02004e52u); }
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R4);
            var _and_19 = ctx.R1 & ctx.R0;
            ctx.N = unchecked((int)_and_19) < 0; ctx.Z = _and_19 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004E52u, true);
                goto L_02004E52;
            }
        L_02004E58:
            uint _t_20;
            do
            {
                // Pops R3–R7 and the saved link value from the 24-byte frame, so SP returns to its
                // entry value.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02004e40u, 1, true);
                var _p_20 = ctx.R13;
                var _a_20 = _p_20;
                ctx.R3 = Memory.Read32(_a_20);
                ctx.R4 = Memory.Read32(_a_20 + 4);
                ctx.R5 = Memory.Read32(_a_20 + 8);
                ctx.R6 = Memory.Read32(_a_20 + 12);
                ctx.R7 = Memory.Read32(_a_20 + 16);
                _t_20 = Memory.Read32(_a_20 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_20, 6, false);
                ctx.R13 = _p_20 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t_20, (_t_20 & 1) != 0);
                // Reaching the caller's address ends the function. The popped value's low bit then
                // decides the Thumb state at L_end.
                if ((_t_20 & ~1u) == __return) { goto L_end; }
                // Targets inside this function jump to a local label. An in-range address that is
                // not a label throws JumpError. Anything outside 0x02004E0E–0x02004E5F goes to
                // IndirectJump, then TailJump with the pre-jump LR and __return.
                switch (_t_20 & ~1u)
                {
                    case 0x02004e24: goto L_02004E24;
                    case 0x02004e3c: goto L_02004E3C;
                    case 0x02004e46: goto L_02004E46;
                    case 0x02004e52: goto L_02004E52;
                    case 0x02004e58: goto L_02004E58;
                    default: break;
                }
                if ((_t_20 & ~1u) is >= 0x02004e0eu and < 0x02004e60u) { throw Recomp.JumpError("FUN_02004E0C", 0x02004e58u, _t_20); }
                var _ret_21 = ctx.R14;
                Recomp.IndirectJump(ctx, _t_20);
                Recomp.TailJump(ctx, _ret_21, __return);
            } while (false);
        // Clears CPSR bit 5, the Thumb state bit, and copies bit 0 of the popped value into it, so
        // a return to an even address leaves Thumb state.
        L_end:
            ctx.WriteCPSR((uint)((int)ctx.CPSR & ~(1 << 5)) | ((_t_20 & 1u) << 5), (int)0xFF);
        }
        /// <summary>ARM @ 0x02004e60</summary>
        public static void FUN_02004E60(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02004E60);
            // Same return detection as FUN_02004E0C: the caller's link value without the Thumb
            // bit.
            var __return = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Resume entry points are the block starts and the instructions after each of the
                // two calls.
                if (Recomp.TakePendingResume(0x02004E76)) { goto L_02004E76; }
                if (Recomp.TakePendingResume(0x02004E84)) { goto L_02004E84; }
                if (Recomp.TakePendingResume(0x02004EA4)) { goto L_02004EA4; }
                if (Recomp.TakePendingResume(0x02004EB0)) { goto L_02004EB0; }
                if (Recomp.TakePendingResume(0x02004EB4)) { goto L_02004EB4; }
                if (Recomp.TakePendingResume(0x02004EB8)) { goto L_02004EB8; }
                if (Recomp.TakePendingResume(0x02004EBE)) { goto L_02004EBE; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e60u, 7, true);
            Recomp.NoteBlock(ctx, 0x02004e60u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02004e60u); }
            var sp = ctx.R13;
            // Saves R4–R7 and LR (20 bytes), then lowers SP 12 more for three locals. [SP] is
            // FUN_01FF96C0's stack argument, and [SP+4] and [SP+8] hold the incoming R1 and R2
            // across FUN_02005158.
            var addr = sp - 20u;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R5);
            Memory.Write32(addr + 8, ctx.R6);
            Memory.Write32(addr + 12, ctx.R7);
            Memory.Write32(addr + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
            ctx.R13 = sp - 20;
            ctx.R13 = ctx.R13 - 12;
            ctx.R7 = ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Memory.Write32(ctx.R13 + 8, ctx.R2);
            var _c_a_24 = ctx.R3;
            var _c_b_24 = (uint)0;
            var _c_r_24 = (uint)(_c_a_24 + _c_b_24);
            // R6 takes R3 with flags set, and a zero R3 skips both calls and all polling.
            ctx.N = unchecked((int)_c_r_24) < 0; ctx.Z = _c_r_24 == 0; ctx.C = _c_r_24 < _c_a_24; ctx.V = unchecked((int)((_c_a_24 ^ _c_r_24) & (_c_b_24 ^ _c_r_24)) & 0x80000000u) != 0; ctx.R6 = _c_r_24;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004EBEu, true);
                goto L_02004EBE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e60u, 4, true);
            // FUN_02005158 receives the unchanged R0 and R1, with R2 = R6 and R3 = 0.
            var _c_a_25 = ctx.R6;
            var _c_b_25 = (uint)0;
            var _c_r_25 = (uint)(_c_a_25 + _c_b_25);
            ctx.C = _c_r_25 < _c_a_25; ctx.V = unchecked((int)((_c_a_25 ^ _c_r_25) & (_c_b_25 ^ _c_r_25)) & 0x80000000u) != 0; ctx.R2 = _c_r_25;
            var _mov_25 = (uint)0;
            ctx.N = unchecked((int)_mov_25) < 0; ctx.Z = _mov_25 == 0; ctx.R3 = _mov_25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005158u, true);
            ctx.R14 = 0x02004E77u;
            Recomp.PushActiveCall(0x02004E76u);
            Funcs.FUN_02005158(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004E76u)) { return; }
        L_02004E76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e60u, 5, true) + CPUTiming.FetchCycles(0x02004e80u, 2, true);
            // Same offset rule as FUN_02004E0C, applied to the saved R0 in R7. R7 = 2 gives (6 +
            // 2) * 4 = 32, so the poll reads 0x040001D0, and R0 = 0x80000000 masks bit 31.
            ctx.R0 = ctx.R7 << 1;
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R0 = ctx.R0 + 2;
            ctx.R5 = ctx.R0 << 2;
            ctx.R0 = 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004EC4u);
            ctx.R4 = 0x040001B0u;
            ctx.R0 = ctx.R0 << 30;
        L_02004E84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e80u, 3, true);
            Recomp.NoteBlock(ctx, 0x02004e84u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02004e84u); }
            // Waits for bit 31 of the word at R4 + R5 to clear, checking events on every pass.
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R4);
            var _and_26 = ctx.R1 & ctx.R0;
            ctx.Z = _and_26 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004E84u, true);
                goto L_02004E84;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e80u, 3, true);
            // SP + 32 steps over the 12 local bytes and the 20 saved bytes to the caller's first
            // stack argument. Non-zero selects code 2 with R3 = 0x80000000 | (R6 >> 1); zero
            // selects code 6 with R3 = R6 >> 1. For R6 = 9 that is 0x80000004 or 4.
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            var _or_27 = ctx.R0;
            ctx.Z = _or_27 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004EA4u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004e80u, 8, true) + CPUTiming.FetchCycles(0x02004EA0u, 2, true);
                ctx.R3 = 2u;
                ctx.R0 = 2;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R6 = ctx.R6 >> 1;
                ctx.R3 = ctx.R3 << 30;
                var _c_a_28 = ctx.R7;
                var _c_b_28 = (uint)0;
                var _c_r_28 = (uint)(_c_a_28 + _c_b_28);
                ctx.C = _c_r_28 < _c_a_28; ctx.V = unchecked((int)((_c_a_28 ^ _c_r_28) & (_c_b_28 ^ _c_r_28)) & 0x80000000u) != 0; ctx.R0 = _c_r_28;
                // R1 and R2 are reloaded from the locals because FUN_02005158 ran since they were
                // saved. R0 gets the original R0 back from R7.
                ctx.R1 = Loads.Word(ctx.R13 + 4u);
                ctx.R2 = Loads.Word(ctx.R13 + 8u);
                var _or_29 = ctx.R3 | ctx.R6;
                ctx.N = unchecked((int)_or_29) < 0; ctx.Z = _or_29 == 0; ctx.R3 = _or_29;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004EB0u, true);
                goto L_02004EB0;
            }
        L_02004EA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004ea0u, 6, true);
            ctx.R0 = 6;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = Loads.Word(ctx.R13 + 8u);
            var _c_a_30 = ctx.R7;
            var _c_b_30 = (uint)0;
            var _c_r_30 = (uint)(_c_a_30 + _c_b_30);
            ctx.V = unchecked((int)((_c_a_30 ^ _c_r_30) & (_c_b_30 ^ _c_r_30)) & 0x80000000u) != 0; ctx.R0 = _c_r_30;
            var _lsr_30 = ctx.R6 >> 1;
            // The shift's outgoing bit 0 of R6 sets C, and N and Z describe the halved value.
            ctx.N = unchecked((int)_lsr_30) < 0; ctx.Z = _lsr_30 == 0; ctx.C = (ctx.R6 & 1u) != 0; ctx.R3 = _lsr_30;
        L_02004EB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004ea0u, 2, true);
            Scheduler.Cycles += 2;
            // Thumb-state link value for a return to 0x02004EB4, with the same call bracketing and
            // unwind check as the first routine.
            ctx.R14 = 0x02004EB5u;
            Recomp.PushActiveCall(0x02004EB4u);
            Funcs.FUN_01FF96C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004EB4u)) { return; }
        L_02004EB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004ea0u, 2, true);
            // Polls the same word again after the call until bit 31 clears.
            ctx.R0 = 2;
            var _lsl_31 = (uint)((int)ctx.R0 << (int)((uint)30 & 0xFF));
            ctx.C = ((uint)ctx.R0 >> (int)(32 - ((uint)30 & 0xFF)) & 1u) != 0; ctx.R0 = _lsl_31;
        L_02004EB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004ea0u, 3, true);
            Recomp.NoteBlock(ctx, 0x02004eb8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02004eb8u); }
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R4);
            var _and_32 = ctx.R1 & ctx.R0;
            ctx.N = unchecked((int)_and_32) < 0; ctx.Z = _and_32 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004EB8u, true);
                goto L_02004EB8;
            }
        L_02004EBE:
            uint _t_33;
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02004ea0u, 1, true) + CPUTiming.FetchCycles(0x02004ec0u, 1, true);
                // Releases the 12 local bytes before the pop, so SP ends at its entry value on
                // both the zero-R3 path and the full path.
                ctx.R13 = ctx.R13 + 12;
                var _p_33 = ctx.R13;
                var _a_33 = _p_33;
                ctx.R4 = Memory.Read32(_a_33);
                ctx.R5 = Memory.Read32(_a_33 + 4);
                ctx.R6 = Memory.Read32(_a_33 + 8);
                ctx.R7 = Memory.Read32(_a_33 + 12);
                _t_33 = Memory.Read32(_a_33 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_33, 5, false);
                ctx.R13 = _p_33 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t_33, (_t_33 & 1) != 0);
                // An exit to the caller's address finishes here, and other targets fall to local
                // dispatch.
                if ((_t_33 & ~1u) == __return) { goto L_end; }
                switch (_t_33 & ~1u)
                {
                    case 0x02004e84: goto L_02004E84;
                    case 0x02004ea4: goto L_02004EA4;
                    case 0x02004eb0: goto L_02004EB0;
                    case 0x02004eb8: goto L_02004EB8;
                    case 0x02004ebe: goto L_02004EBE;
                    default: break;
                }
                // Any address in 0x02004E62–0x02004EC7 that is not a local label throws; addresses
                // outside that range leave through IndirectJump and TailJump.
                if ((_t_33 & ~1u) is >= 0x02004e62u and < 0x02004ec8u) { throw Recomp.JumpError("FUN_02004E60", 0x02004ec0u, _t_33); }
                var _ret_34 = ctx.R14;
                Recomp.IndirectJump(ctx, _t_33);
                Recomp.TailJump(ctx, _ret_34, __return);
            } while (false);
        // Sets the Thumb bit from bit 0 of the popped link value, as in FUN_02004E0C.
        L_end:
            ctx.WriteCPSR((uint)((int)ctx.CPSR & ~(1 << 5)) | ((_t_33 & 1u) << 5), (int)0xFF);
        }
    }
}
