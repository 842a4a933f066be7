/*
 * Runs a Thumb routine on the RecompContext register file: it saves R4–R6 and LR, takes R0 as a
 * base pointer and R1 as an argument, and reads the word at base+280. If bit 1 of that word is
 * clear, or it is set but the argument is zero, it calls FUN_02021AB0 with the same base and
 * returns. Otherwise it calls FUN_02022698 with base+240 and R1 = 0, then sets bit 3 of the word
 * at base+280 and stores zero at base+344. Labels after each call let Recomp resume mid-function,
 * and each exit sends the popped return address through the same return check.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;


















using Funcs = RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Function: FUN_02021A74 at 0x02021A74
        /// </summary>
        public static void FUN_02021A74(RecompContext ctx) {
            Recomp.NoteEntry(0x02021A74);
            // Entry return address with the Thumb bit cleared; an exit whose popped address equals
            // this is treated as a plain return to the caller.
            var __preserveThumb = ctx.R14 & ~1u;
            // When Recomp has a pending resume, execution jumps straight to the matching label
            // instead of running from the top; the listed addresses are the resumable points, each
            // the return address of a call below with bit 0 cleared.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02021A8A)) goto L_02021A8A;
                if (Recomp.TakePendingResume(0x02021A8C)) goto L_02021A8C;
                if (Recomp.TakePendingResume(0x02021A94)) goto L_02021A94;
                if (Recomp.TakePendingResume(0x02021A96)) goto L_02021A96;
                if (Recomp.TakePendingResume(0x02021AA0)) goto L_02021AA0;
            }
            // Charges the instruction fetch cycles for this block before the event check, so
            // HandleEvents sees the cost accumulated up to this point.
            Cycles += CPUTiming.FetchCycles(0x02021A60, 6, true) + CPUTiming.FetchCycles(0x02021A80, 3, true);
            Recomp.NoteBlock(ctx, 0x02021A74); // __BLOCK:02021A74
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x02021A74); }
            var _sp = ctx.R13;
            var _stackAdjust = _sp - 16;
            // Pushes R4, R5, R6 and LR as a 16-byte frame, lowest register at the lowest address,
            // matching the pops below that read the same four offsets.
            Write32(_stackAdjust + 0, ctx.R4);
            Write32(_stackAdjust + 4, ctx.R5);
            Write32(_stackAdjust + 8, ctx.R6);
            Write32(_stackAdjust + 12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(_stackAdjust, 4, true); // 02021A74
            ctx.R13 = _sp - 16;
            // R4 becomes the field offset 70 << 2 = 280 and R5 keeps the base pointer, so both
            // survive the calls below in callee-saved registers.
            ctx.R4 = 70;
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R4 << 2;
            {
                // Copies the argument from R1 into R2 so it is still available after R1 is reused
                // for the loaded word.
                var _lhs = ctx.R1;
                var _rhs = 0;
                var _result = _lhs + (uint)_rhs;
                ctx.V = (int)((_lhs ^ _result) & (_rhs ^ _result)) < 0;
                ctx.R2 = _result;
            }
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R4);
            // Shifting left by 30 then arithmetic right by 31 isolates bit 1 of the word: for
            // example 0x2 gives 0xFFFFFFFF with Z clear, while 0x1 or 0x4 gives 0 with Z set.
            ctx.R1 = ctx.R1 << 30;
            {
                var _result = (uint)((int)ctx.R1 >> 31);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = (ctx.R1 & 0x40000000u) != 0;
                ctx.R1 = _result;
            }
            // A set bit 1 skips the direct call and goes on to test the argument at L_02021A8C.
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x02021A8C, true);
                goto L_02021A8C;
            }
            Cycles += CPUTiming.FetchCycles(0x02021A80, 2, true) + CPUTiming.JumpCycles(0x02021AB0, true);
            // Return address 0x02021A8B has bit 0 set to mark Thumb state; the label after the
            // call is the same address with bit 0 cleared.
            ctx.R14 = 0x02021A8B;
            Recomp.PushActiveCall(0x02021A8A);
            Funcs.FUN_02021AB0(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding, the function either resumes here when Recomp accepts
            // this address or returns at once without popping its frame.
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02021A8A)) return; }
        L_02021A8A:
            Cycles += 1 + CPUTiming.FetchCycles(0x02021A80, 1, true);
            var _sp1 = ctx.R13;
            var _stackAdjust1 = _sp1;
            ctx.R4 = Read32(_stackAdjust1 + 0);
            ctx.R5 = Read32(_stackAdjust1 + 4);
            ctx.R6 = Read32(_stackAdjust1 + 8);
            var _pop18392 = Read32(_stackAdjust1 + 12);
            Cycles -= CPUTiming.SequentialSaving(_stackAdjust1, 4, false);
            ctx.R13 = _sp1 + 16;
            Cycles += CPUTiming.JumpCycles(_pop18392, (_pop18392 & 1u) != 0);
            // Normal return to the caller sets the CPSR Thumb bit (bit 5) from bit 0 of the return
            // address.
            if ((_pop18392 & ~1u) == __preserveThumb) { ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_pop18392 & 1u) << 5), 255); return; }
            // A popped address that is not the caller's may name one of this function's own
            // labels, and execution continues there; any other address inside
            // 0x02021A76..0x02021AAD raises a JumpError.
            switch (_pop18392 & ~1u) {
            case 0x02021A8C: goto L_02021A8C;
            case 0x02021A96: goto L_02021A96;
            }
            if ((_pop18392 & ~1u) >= 0x02021A76 && (_pop18392 & ~1u) <= 0x02021AAD) throw Recomp.JumpError("FUN_02021A74", 0x02021A8A, _pop18392);
            var lr = ctx.R14;
            // Addresses outside the function go to IndirectJump, then TailJump receives the
            // current R14 and the entry return address before the Thumb bit is written.
            Recomp.IndirectJump(ctx, _pop18392);
            Recomp.TailJump(ctx, lr, __preserveThumb);
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_pop18392 & 1u) << 5), 255);
            return;
        L_02021A8C:
            Cycles += CPUTiming.FetchCycles(0x02021A80, 2, true);
            {
                // Compares the copied argument with zero: a non-zero argument takes the update
                // path at L_02021A96, and zero falls through to the same FUN_02021AB0 call as the
                // bit-1-clear case.
                var _lhs = ctx.R2;
                var _rhs = 0;
                var _result = _lhs - (uint)_rhs;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _result)) < 0;
            }
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x02021A96, true);
                goto L_02021A96;
            }
            Cycles += CPUTiming.FetchCycles(0x02021A80, 2, true) + CPUTiming.JumpCycles(0x02021AB0, true);
            ctx.R14 = 0x02021A95;
            Recomp.PushActiveCall(0x02021A94);
            Funcs.FUN_02021AB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02021A94)) return; }
        L_02021A94:
            Cycles += 1 + CPUTiming.FetchCycles(0x02021A80, 1, true);
            var _sp2 = ctx.R13;
            var _stackAdjust2 = _sp2;
            ctx.R4 = Read32(_stackAdjust2 + 0);
            ctx.R5 = Read32(_stackAdjust2 + 4);
            ctx.R6 = Read32(_stackAdjust2 + 8);
            var _pop18432 = Read32(_stackAdjust2 + 12);
            Cycles -= CPUTiming.SequentialSaving(_stackAdjust2, 4, false);
            ctx.R13 = _sp2 + 16;
            Cycles += CPUTiming.JumpCycles(_pop18432, (_pop18432 & 1u) != 0);
            if ((_pop18432 & ~1u) == __preserveThumb) { ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_pop18432 & 1u) << 5), 255); return; }
            switch (_pop18432 & ~1u) {
            case 0x02021A8C: goto L_02021A8C;
            case 0x02021A96: goto L_02021A96;
            }
            if ((_pop18432 & ~1u) >= 0x02021A76 && (_pop18432 & ~1u) <= 0x02021AAD) throw Recomp.JumpError("FUN_02021A74", 0x02021A94, _pop18432);
            var lr1 = ctx.R14;
            Recomp.IndirectJump(ctx, _pop18432);
            Recomp.TailJump(ctx, lr1, __preserveThumb);
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_pop18432 & 1u) << 5), 255);
            return;
        L_02021A96:
            Cycles += CPUTiming.FetchCycles(0x02021A80, 5, true);
            {
                // R0 still holds the base pointer, so this passes base+240 as the first argument;
                // R1 = 0 is the second, and R6 = 0 is kept for the store after the call.
                var _lhs = ctx.R0;
                var _rhs = 240;
                var _result = _lhs + (uint)_rhs;
                ctx.C = _result < _lhs;
                ctx.V = (int)((_lhs ^ _result) & (_rhs ^ _result)) < 0;
                ctx.R0 = _result;
            }
            ctx.R1 = 0;
            ctx.N = false;
            ctx.Z = true;
            ctx.R6 = 0;
            Cycles += CPUTiming.JumpCycles(0x02022698, true);
            ctx.R14 = 0x02021AA1;
            Recomp.PushActiveCall(0x02021AA0);
            Funcs.FUN_02022698(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02021AA0)) return; }
        L_02021AA0:
            Cycles += 1 + CPUTiming.FetchCycles(0x02021AA0, 7, true);
            // Reloads the word at base+280 after the call, since the callee may have changed it,
            // then sets bit 3: for example 0x2 becomes 0xA.
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R4);
            ctx.R0 = 8;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write32(ctx.R5 + ctx.R4, ctx.R0);
            // 280 + 64 = 344 is the second field offset, which receives the zero held in R6.
            var _lhs1 = ctx.R4;
            var _rhs1 = 64;
            var _result1 = _lhs1 + (uint)_rhs1;
            ctx.N = (int)_result1 < 0;
            ctx.Z = _result1 == 0;
            ctx.C = _result1 < _lhs1;
            ctx.V = (int)((_lhs1 ^ _result1) & (_rhs1 ^ _result1)) < 0;
            ctx.R4 = _result1;
            Write32(ctx.R5 + ctx.R4, ctx.R6);
            var _sp3 = ctx.R13;
            var _stackAdjust3 = _sp3;
            ctx.R4 = Read32(_stackAdjust3 + 0);
            ctx.R5 = Read32(_stackAdjust3 + 4);
            ctx.R6 = Read32(_stackAdjust3 + 8);
            var _pop18480 = Read32(_stackAdjust3 + 12);
            Cycles -= CPUTiming.SequentialSaving(_stackAdjust3, 4, false);
            ctx.R13 = _sp3 + 16;
            Cycles += CPUTiming.JumpCycles(_pop18480, (_pop18480 & 1u) != 0);
            if ((_pop18480 & ~1u) == __preserveThumb) { ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_pop18480 & 1u) << 5), 255); return; }
            switch (_pop18480 & ~1u) {
            case 0x02021A8C: goto L_02021A8C;
            case 0x02021A96: goto L_02021A96;
            }
            if ((_pop18480 & ~1u) >= 0x02021A76 && (_pop18480 & ~1u) <= 0x02021AAD) throw Recomp.JumpError("FUN_02021A74", 0x02021AAC, _pop18480);
            var lr2 = ctx.R14;
            Recomp.IndirectJump(ctx, _pop18480);
            Recomp.TailJump(ctx, lr2, __preserveThumb);
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_pop18480 & 1u) << 5), 255);
        }
    }
}
