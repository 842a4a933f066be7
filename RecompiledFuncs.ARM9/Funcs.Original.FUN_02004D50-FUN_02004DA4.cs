/*
 * Two routines run guest code on the registers and flags in RecompContext, and every step adds to
 * Scheduler.Cycles. Each one pushes callee-saved registers and its return address. If R3 is zero,
 * it goes straight to the exit. Otherwise it spins until bit 31 clears in the word at 67109040 +
 * (3*R0 + 2)*4, builds a control word from R3, calls FUN_01FF96C0, and spins on that word again.
 * FUN_02004DA4 first calls FUN_02005158 and keeps R1 and R2 in its own frame across that call. A
 * word the caller left on the stack chooses between two constant sets, pending resumes enter
 * mid-routine, and the exit dispatches on the popped return address.
 */
namespace RecompiledFuncs.ARM9;

// @original-address 0x02004D50
// @original-address 0x02004DA4

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// On entry, R0 selects the polled word and is left as the call's first argument, R1 and R2
        /// reach FUN_01FF96C0 swapped, R3 is a size whose quarter goes into the control word, and
        /// the caller's first stacked word picks the constants.
        /// </summary>
        public static void FUN_02004D50(RecompContext ctx) {
            Recomp.NoteEntry(33574224);
            // _lr is the entry return address with its Thumb bit cleared; the exit compares the
            // popped address with it to tell a normal return from any other jump.
            uint _lr = (uint)ctx.R14 & 0xFFFFFFFEu;
L02004D50:
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33574248)) goto L02004D68;
                if (Recomp.TakePendingResume(33574272)) goto L02004D80;
                if (Recomp.TakePendingResume(33574282)) goto L02004D8A;
                if (Recomp.TakePendingResume(33574290)) goto L02004D92;
                if (Recomp.TakePendingResume(33574294)) goto L02004D96;
                if (Recomp.TakePendingResume(33574300)) goto L02004D9C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004D40, 5, true);
            Recomp.NoteBlock(ctx, 33574224);
            // Events run only once accumulated cycles reach Scheduler.NextEvent, so the check
            // follows each block's cycle charge.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33574224);
            uint sp = ctx.R13;
            // Six words go below SP, lowest first: R3, R4–R7, then R14 at the top; the R3 slot at
            // the new SP is later overwritten with the stacked argument for FUN_01FF96C0.
            uint sp_21 = sp - 24;
            Memory.Write32(sp_21, ctx.R3);
            Memory.Write32(sp_21 + 4, ctx.R4);
            Memory.Write32(sp_21 + 8, ctx.R5);
            Memory.Write32(sp_21 + 12, ctx.R6);
            Memory.Write32(sp_21 + 16, ctx.R7);
            Memory.Write32(sp_21 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_21, 6, true);
            ctx.R13 = sp - 24;
            // R7 keeps the entry R1 so it can later go out in R2, while R1 takes the entry R2; R0
            // is not touched before the call.
            ctx.R7 = ctx.R1;
            ctx.R1 = ctx.R2;
            // Compare R3 with zero: C always ends set and V always clear, so only Z matters, and a
            // zero R3 skips every wait and the call.
            uint _minuend = ctx.R3;
            uint _subtrahend = 0;
            uint _difference = _minuend - _subtrahend;
            ctx.N = (int)_difference < 0;
            ctx.Z = _difference == 0;
            ctx.C = _minuend >= _subtrahend;
            ctx.V = ((int)((_minuend ^ _subtrahend) & (_minuend ^ _difference)) < 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004D9C, true);
                goto L02004D9C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004D40, 3, true) + CPUTiming.FetchCycles(0x02004D60, 4, true);
            // R5 = (R0*2 + R0 + 2) * 4 is a byte offset; for R0 = 1 it is (2 + 1 + 2) * 4 = 20, so
            // the polled word is at 67109040 + 20.
            ctx.R2 = ctx.R0 << 1 & 0xFFFFFFFFu;
            ctx.R2 = ctx.R0 + ctx.R2 & 0xFFFFFFFFu;
            ctx.R2 = ctx.R2 + 2 & 0xFFFFFFFFu;
            ctx.R5 = ctx.R2 << 2 & 0xFFFFFFFFu;
            ctx.R2 = (uint)2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004DA0);
            ctx.R4 = (uint)67109040;
            // R2 becomes 2 << 30 = 0x80000000, a mask for bit 31 of the polled word.
            ctx.R2 = ctx.R2 << 30 & 0xFFFFFFFFu;
L02004D68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004D60, 3, true);
            Recomp.NoteBlock(ctx, 33574248);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33574248);
            // Spin while bit 31 of the word at R4 + R5 is set; each pass charges cycles and may
            // run events, which is how emulated time advances during the wait.
            ctx.R6 = Word(ctx.R5 + ctx.R4);
            uint result = ctx.R6 & ctx.R2;
            ctx.Z = result == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004D68, true);
                goto L02004D68;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004D60, 3, true);
            // After the 24-byte push, R13 + 24 is the caller's first stacked word; zero takes
            // L02004D80 with 22 and 5, and non-zero keeps 18 and 133.
            ctx.R2 = Word(ctx.R13 + 24);
            uint result_35 = ctx.R2;
            ctx.Z = result_35 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004D80, true);
                goto L02004D80;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004D60, 6, true);
            ctx.R2 = (uint)18;
            Memory.Write32(ctx.R13, ctx.R2);
            // R6 = R3 >> 2, the size divided by four and rounded down; the add of R7 + 0 copies
            // the entry R1 into R2 and leaves V clear.
            ctx.R6 = ctx.R3 >> 2;
            uint rn = ctx.R7;
            uint operand2 = (uint)0;
            uint result_37 = rn + operand2 & 0xFFFFFFFFu;
            ctx.V = ((int)((rn ^ result_37) & (operand2 ^ result_37)) < 0);
            ctx.R2 = result_37 & 0xFFFFFFFFu;
            ctx.R3 = (uint)133;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004D8A, true);
            goto L02004D8A;
L02004D80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004D80, 5, true);
            ctx.R2 = (uint)22;
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R6 = ctx.R3 >> 2;
            uint rn_73 = ctx.R7;
            uint operand2_74 = (uint)0;
            uint result_75 = rn_73 + operand2_74 & 0xFFFFFFFFu;
            ctx.V = ((int)((rn_73 ^ result_75) & (operand2_74 ^ result_75)) < 0);
            ctx.R2 = result_75 & 0xFFFFFFFFu;
            ctx.R3 = (uint)5;
L02004D8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004D80, 4, true);
            // LSL #24 takes its carry from bit 8 of R3; 133 << 24 is 0x85000000 and 5 << 24 is
            // 0x05000000, and ORing in R6 places the quarter size in the low bits.
            uint immediate = (uint)(ctx.R3 << 24);
            ctx.C = (ctx.R3 & 256) != 0;
            ctx.R3 = immediate;
            uint rd = ctx.R3 | ctx.R6;
            ctx.N = (int)rd < 0;
            ctx.Z = rd == 0;
            ctx.R3 = rd & 0xFFFFFFFFu;
            // R14 = 33574291 is the resume address 0x02004D92 with bit 0 set, so the callee
            // returns in Thumb state.
            Scheduler.Cycles += 2;
            ctx.R14 = (uint)33574291;
            Recomp.PushActiveCall(33574290);
            Funcs.FUN_01FF96C0(ctx);
            Recomp.PopActiveCall();
            // If the callee began unwinding and resuming at 0x02004D92 is refused, the routine
            // returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33574290)) return;
L02004D92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004D80, 2, true);
            // R0 is rebuilt as 2 << 30 = 0x80000000 because the call may have changed it; LSL #30
            // takes its carry from bit 2.
            ctx.R0 = (uint)2;
            uint immediate_106 = (uint)(ctx.R0 << 30);
            ctx.C = (ctx.R0 & 4) != 0;
            ctx.R0 = immediate_106;
L02004D96:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004D80, 3, true);
            Recomp.NoteBlock(ctx, 33574294);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33574294);
            // Second wait on the same word and bit, now with R0 as the mask and R1 as scratch;
            // unlike the first loop it also updates N.
            ctx.R1 = Word(ctx.R5 + ctx.R4);
            uint result_120 = ctx.R1 & ctx.R0;
            ctx.N = (int)result_120 < 0;
            ctx.Z = result_120 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004D96, true);
                goto L02004D96;
            }
L02004D9C:
            uint rlist;
            do {
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(0x02004D80, 1, true));
                // Pops R3–R7 and the return address from the entry frame; the do/while(false) only
                // gives the branch dispatch a scope.
                uint sp_169 = ctx.R13;
                uint addr = sp_169;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                ctx.R6 = Memory.Read32(addr + 12);
                ctx.R7 = Memory.Read32(addr + 16);
                rlist = Memory.Read32(addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = sp_169 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(rlist, (rlist & 1) != 0);
                uint _branchTarget = rlist & 0xFFFFFFFEu;
                // A popped address equal to the entry return address is the normal exit; the
                // addresses of this routine's own blocks jump back into it.
                if (_branchTarget == _lr) goto L02004E50;
                switch (_branchTarget) {
                    case 33574248: goto L02004D68;
                    case 33574272: goto L02004D80;
                    case 33574282: goto L02004D8A;
                    case 33574294: goto L02004D96;
                    case 33574300: goto L02004D9C;
                }
                // Other targets from 33574226 through 33574307 lie inside this routine but not on
                // a known block start, so they throw; for example 0x02004D70 gives 33574256 -
                // 33574226 = 30 < 82.
                if (_branchTarget - 33574226u < 82) throw Recomp.JumpError("FUN_02004D50", 0x02004D9C, rlist);
                // Targets outside the routine go through IndirectJump, then TailJump receives the
                // R14 from before that jump and the entry return address.
                uint _savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, rlist);
                Recomp.TailJump(ctx, _savedLR, _lr);
L02004E50:;
            }
            while (false);
            // The Thumb bit (CPSR bit 5) follows bit 0 of the return address on exit.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((rlist & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// On entry, R0 selects the polled word and is passed on in R0, R1 and R2 are kept in the
        /// frame for the second call, R3 is a size, and the caller's first stacked word picks the
        /// constants.
        /// </summary>
        public static void FUN_02004DA4(RecompContext ctx) {
            Recomp.NoteEntry(33574308);
            uint _lr = (uint)ctx.R14 & 0xFFFFFFFEu;
L02004DA4:
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33574330)) goto L02004DBA;
                if (Recomp.TakePendingResume(33574344)) goto L02004DC8;
                if (Recomp.TakePendingResume(33574372)) goto L02004DE4;
                if (Recomp.TakePendingResume(33574386)) goto L02004DF2;
                if (Recomp.TakePendingResume(33574394)) goto L02004DFA;
                if (Recomp.TakePendingResume(33574398)) goto L02004DFE;
                if (Recomp.TakePendingResume(33574404)) goto L02004E04;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004DA0, 7, true);
            Recomp.NoteBlock(ctx, 33574308);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33574308);
            uint sp = ctx.R13;
            // Five words hold R4–R7 and R14, and 12 more bytes are reserved: sp+4 and sp+8 keep
            // the entry R1 and R2, and sp+0 receives the stacked argument.
            uint sp_21 = sp - 20;
            Memory.Write32(sp_21, ctx.R4);
            Memory.Write32(sp_21 + 4, ctx.R5);
            Memory.Write32(sp_21 + 8, ctx.R6);
            Memory.Write32(sp_21 + 12, ctx.R7);
            Memory.Write32(sp_21 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_21, 5, true);
            ctx.R13 = sp - 20;
            ctx.R13 -= 12;
            ctx.R7 = ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Memory.Write32(ctx.R13 + 8, ctx.R2);
            // R6 = R3 + 0; the add sets Z when R3 is zero, which sends control straight to the
            // exit, and leaves C and V clear.
            uint rn = ctx.R3;
            uint operand2 = (uint)0;
            uint result_26 = rn + operand2 & 0xFFFFFFFFu;
            ctx.N = (int)result_26 < 0;
            ctx.Z = result_26 == 0;
            ctx.C = result_26 < rn;
            ctx.V = ((int)((rn ^ result_26) & (operand2 ^ result_26)) < 0);
            ctx.R6 = result_26 & 0xFFFFFFFFu;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004E04, true);
                goto L02004E04;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004DA0, 4, true);
            // R2 gets the size and R3 becomes 0 - 0 = 0 for FUN_02005158, while R0 and R1 still
            // hold their entry values.
            uint on = ctx.R6;
            uint operand2_ = (uint)0;
            uint _result = on + operand2_ & 0xFFFFFFFFu;
            ctx.C = _result < on;
            ctx.V = ((int)((on ^ _result) & (operand2_ ^ _result)) < 0);
            ctx.R2 = _result & 0xFFFFFFFFu;
            uint rn_214 = (uint)0;
            uint operand2_215 = (uint)0;
            uint result_216 = rn_214 - operand2_215 & 0xFFFFFFFFu;
            ctx.N = (int)result_216 < 0;
            ctx.Z = result_216 == 0;
            ctx.R3 = result_216 & 0xFFFFFFFFu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005158, true);
            // R14 = 33574331 is 0x02004DBA with bit 0 set, the point where this call resumes.
            ctx.R14 = (uint)33574331;
            Recomp.PushActiveCall(33574330);
            Funcs.FUN_02005158(ctx);
            Recomp.PopActiveCall();
            // Unwinding from FUN_02005158 without a resume at 0x02004DBA returns immediately and
            // leaves the 32-byte frame in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33574330)) return;
L02004DBA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004DA0, 3, true) + CPUTiming.FetchCycles(0x02004DC0, 4, true);
            // Same offset formula as the first routine, but built from R7 because FUN_02005158 may
            // have changed R0: R5 = (3*R7 + 2) * 4.
            ctx.R0 = ctx.R7 << 1 & 0xFFFFFFFFu;
            ctx.R0 = ctx.R7 + ctx.R0 & 0xFFFFFFFFu;
            ctx.R0 = ctx.R0 + 2 & 0xFFFFFFFFu;
            ctx.R5 = ctx.R0 << 2 & 0xFFFFFFFFu;
            ctx.R0 = (uint)2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004E08);
            ctx.R4 = (uint)67109040;
            ctx.R0 = ctx.R0 << 30 & 0xFFFFFFFFu;
L02004DC8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004DC0, 3, true);
            Recomp.NoteBlock(ctx, 33574344);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33574344);
            ctx.R1 = Word(ctx.R5 + ctx.R4);
            uint result = ctx.R1 & ctx.R0;
            ctx.Z = result == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004DC8, true);
                goto L02004DC8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004DC0, 3, true);
            // With 20 bytes pushed and 12 reserved, R13 + 32 is the caller's first stacked word;
            // non-zero gives 2 and 33, and zero gives 6 and 1.
            ctx.R0 = Word(ctx.R13 + 32);
            uint result_174 = ctx.R0;
            ctx.Z = result_174 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004DE4, true);
                goto L02004DE4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004DC0, 6, true) + CPUTiming.FetchCycles(0x02004DE0, 2, true);
            ctx.R0 = (uint)2;
            Memory.Write32(ctx.R13, ctx.R0);
            uint rn_220 = ctx.R7;
            uint operand2_221 = (uint)0;
            uint result_222 = rn_220 + operand2_221 & 0xFFFFFFFFu;
            ctx.V = ((int)((rn_220 ^ result_222) & (operand2_221 ^ result_222)) < 0);
            ctx.R0 = result_222 & 0xFFFFFFFFu;
            // R1 and R2 are reloaded from the frame because the earlier call and the poll
            // overwrote them; R6 is then quartered for the control word.
            ctx.R1 = Word(ctx.R13 + 4);
            ctx.R2 = Word(ctx.R13 + 8);
            ctx.R6 = ctx.R6 >> 2;
            ctx.R3 = (uint)33;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004DF2, true);
            goto L02004DF2;
L02004DE4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004DE0, 7, true);
            ctx.R0 = (uint)6;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Word(ctx.R13 + 4);
            ctx.R2 = Word(ctx.R13 + 8);
            uint rn_240 = ctx.R7;
            uint operand2_241 = (uint)0;
            uint result_242 = rn_240 + operand2_241 & 0xFFFFFFFFu;
            ctx.V = ((int)((rn_240 ^ result_242) & (operand2_241 ^ result_242)) < 0);
            ctx.R0 = result_242 & 0xFFFFFFFFu;
            ctx.R6 = ctx.R6 >> 2;
            ctx.R3 = (uint)1;
L02004DF2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004DE0, 4, true);
            // LSL #26 takes its carry from bit 6; 33 << 26 is 0x84000000 and 1 << 26 is
            // 0x04000000, each ORed with the quarter size.
            uint immediate = (uint)(ctx.R3 << 26);
            ctx.C = (ctx.R3 & 64) != 0;
            ctx.R3 = immediate;
            uint rd = ctx.R3 | ctx.R6;
            ctx.N = (int)rd < 0;
            ctx.Z = rd == 0;
            ctx.R3 = rd & 0xFFFFFFFFu;
            Scheduler.Cycles += 2;
            // R14 = 33574395 is 0x02004DFA with bit 0 set, the resume point after FUN_01FF96C0.
            ctx.R14 = (uint)33574395;
            Recomp.PushActiveCall(33574394);
            Funcs.FUN_01FF96C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33574394)) return;
L02004DFA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004DE0, 2, true);
            ctx.R0 = (uint)2;
            uint immediate_264 = (uint)(ctx.R0 << 30);
            ctx.C = (ctx.R0 & 4) != 0;
            ctx.R0 = immediate_264;
L02004DFE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004DE0, 1, true) + CPUTiming.FetchCycles(0x02004E00, 2, true);
            Recomp.NoteBlock(ctx, 33574398);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33574398);
            ctx.R1 = Word(ctx.R5 + ctx.R4);
            uint result_277 = ctx.R1 & ctx.R0;
            ctx.N = (int)result_277 < 0;
            ctx.Z = result_277 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004DFE, true);
                goto L02004DFE;
            }
L02004E04:
            uint rlist;
            do {
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(0x02004E00, 2, true));
                // The 12 reserved bytes are released before R4–R7 and the return address are
                // popped, so a zero size also unwinds the whole frame.
                ctx.R13 += 12;
                uint sp_326 = ctx.R13;
                uint addr = sp_326;
                ctx.R4 = Memory.Read32(addr);
                ctx.R5 = Memory.Read32(addr + 4);
                ctx.R6 = Memory.Read32(addr + 8);
                ctx.R7 = Memory.Read32(addr + 12);
                rlist = Memory.Read32(addr + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, false);
                ctx.R13 = sp_326 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(rlist, (rlist & 1) != 0);
                uint _branchTarget = rlist & 0xFFFFFFFEu;
                if (_branchTarget == _lr) goto L02004F5A;
                switch (_branchTarget) {
                    case 33574344: goto L02004DC8;
                    case 33574372: goto L02004DE4;
                    case 33574386: goto L02004DF2;
                    case 33574398: goto L02004DFE;
                    case 33574404: goto L02004E04;
                }
                // Unknown targets from 33574310 through 33574411 lie inside this routine and
                // throw; any others leave through IndirectJump and TailJump.
                if (_branchTarget - 33574310u < 102) throw Recomp.JumpError("FUN_02004DA4", 0x02004E06, rlist);
                uint _savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, rlist);
                Recomp.TailJump(ctx, _savedLR, _lr);
L02004F5A:;
            }
            while (false);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((rlist & 0x1u) << 5), 0xFF);
        }
    }
}
