/*
 * Runs a Thumb routine that takes a base pointer in R0 and keeps it in R4 throughout. It first
 * calls FUN_02003948 with the constant 34739448 and, when the word at 34732684+4 is non-zero,
 * again with that word plus 4296. It then reads flag bits at base+280 to decide whether to call
 * FUN_020200A4 (bit 1) and an indirect function whose address is stored at base+376 (bit 0). Next
 * it calls FUN_02021B1C with the base. It ends by calling FUN_02003984 with the same constant and,
 * if the word is still non-zero, with the word plus 4296. Labels after each call let Recomp resume
 * mid-function.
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
        /// Function: FUN_02021AB0 at 0x02021AB0
        /// </summary>
        public static void FUN_02021AB0(RecompContext ctx) {
            Recomp.NoteEntry(0x02021AB0);
            var __preserveThumb = ctx.R14 & ~1u;
            // Resume points are the labels just after each of the seven calls, including the
            // indirect call that returns to 0x02021AF0.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02021ABA)) goto L_02021ABA;
                if (Recomp.TakePendingResume(0x02021ACA)) goto L_02021ACA;
                if (Recomp.TakePendingResume(0x02021ADC)) goto L_02021ADC;
                if (Recomp.TakePendingResume(0x02021AF0)) goto L_02021AF0;
                if (Recomp.TakePendingResume(0x02021AF6)) goto L_02021AF6;
                if (Recomp.TakePendingResume(0x02021AFC)) goto L_02021AFC;
                if (Recomp.TakePendingResume(0x02021B0C)) goto L_02021B0C;
            }
            Cycles += CPUTiming.FetchCycles(0x02021AA0, 5, true);
            Recomp.NoteBlock(ctx, 0x02021AB0); // __BLOCK:02021AB0
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x02021AB0); }
            var _sp = ctx.R13;
            // Pushes R4 and LR as an 8-byte frame; the single pop at L_02021B0C reads the same two
            // slots.
            var _stackAdjust = _sp - 8;
            Write32(_stackAdjust + 0, ctx.R4);
            Write32(_stackAdjust + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(_stackAdjust, 2, true); // 02021AB0
            ctx.R13 = _sp - 8;
            {
                // Copies the base pointer into R4 so it survives the calls below and can be passed
                // again as R0.
                var _lhs = ctx.R0;
                var _rhs = 0;
                var _result = _lhs + (uint)_rhs;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _lhs;
                ctx.V = (int)((_lhs ^ _result) & (_rhs ^ _result)) < 0;
                ctx.R4 = _result;
            }
            // Adds the cycle cost of a word read at 0x02021B10 alongside loading the constant into
            // R0.
            Cycles += CPUTiming.ReadWordCycles(0x02021B10);
            ctx.R0 = 34739448;
            Cycles += CPUTiming.JumpCycles(0x02003948, true);
            ctx.R14 = 0x02021ABB;
            Recomp.PushActiveCall(0x02021ABA);
            Funcs.FUN_02003948(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02021ABA)) return; }
        L_02021ABA:
            Cycles += CPUTiming.FetchCycles(0x02021AA0, 3, true) + CPUTiming.FetchCycles(0x02021AC0, 1, true);
            Cycles += CPUTiming.ReadWordCycles(0x02021B14);
            ctx.R0 = 34732684;
            // Reads the word at 34732684 + 4. Zero skips the second FUN_02003948 call; any other
            // value v is passed as v + 4296, so v = 0x100 gives 0x11C8.
            ctx.R1 = Loads.Word(ctx.R0 + 4);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x02021ACA, true);
                goto L_02021ACA;
            }
            Cycles += CPUTiming.FetchCycles(0x02021AC0, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x02021B18);
            ctx.R0 = 4296;
            {
                var _lhs2 = ctx.R1;
                var _rhs2 = ctx.R0;
                var _result2 = _lhs2 + (uint)_rhs2;
                ctx.N = (int)_result2 < 0;
                ctx.Z = _result2 == 0;
                ctx.C = _result2 < _lhs2;
                ctx.V = (int)((_lhs2 ^ _result2) & (_rhs2 ^ _result2)) < 0;
                ctx.R0 = _result2;
            }
            Cycles += CPUTiming.JumpCycles(0x02003948, true);
            ctx.R14 = 0x02021ACB;
            Recomp.PushActiveCall(0x02021ACA);
            Funcs.FUN_02003948(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02021ACA)) return; }
        L_02021ACA:
            Cycles += CPUTiming.FetchCycles(0x02021AC0, 6, true);
            // Uses the same 70 << 2 = 280 offset as the caller. Shifting left 30 then arithmetic
            // right 31 turns bit 1 into 0 or 0xFFFFFFFF, and only a set bit 1 leads to
            // FUN_020200A4 with the base in R0.
            ctx.R0 = 70;
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
            ctx.R0 = ctx.R0 << 30;
            {
                var _result3 = (uint)((int)ctx.R0 >> 31);
                ctx.Z = _result3 == 0;
                ctx.R0 = _result3;
            }
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x02021ADC, true);
                goto L_02021ADC;
            }
            Cycles += CPUTiming.FetchCycles(0x02021AC0, 3, true);
            {
                var _lhs6 = ctx.R4;
                var _rhs6 = 0;
                var _result8 = _lhs6 + (uint)_rhs6;
                ctx.N = (int)_result8 < 0;
                ctx.Z = _result8 == 0;
                ctx.C = _result8 < _lhs6;
                ctx.V = (int)((_lhs6 ^ _result8) & (_rhs6 ^ _result8)) < 0;
                ctx.R0 = _result8;
            }
            Cycles += CPUTiming.JumpCycles(0x020200A4, true);
            ctx.R14 = 0x02021ADD;
            Recomp.PushActiveCall(0x02021ADC);
            Funcs.FUN_020200A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02021ADC)) return; }
        L_02021ADC:
            Cycles += CPUTiming.FetchCycles(0x02021AC0, 2, true) + CPUTiming.FetchCycles(0x02021AE0, 4, true);
            // Rereads the word at base+280 because FUN_020200A4 may have changed it. Shifting left
            // 31 then arithmetic right 31 isolates bit 0, so 0x3 gives 0xFFFFFFFF and 0x2 gives 0.
            ctx.R1 = 70;
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R1);
            ctx.R0 = ctx.R0 << 31;
            {
                var _result4 = (uint)((int)ctx.R0 >> 31);
                ctx.Z = _result4 == 0;
                ctx.R0 = _result4;
            }
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x02021AF0, true);
                goto L_02021AF0;
            }
            Cycles += CPUTiming.FetchCycles(0x02021AE0, 4, true);
            // R1 still holds 280, so 280 + 96 = 376 is the offset of the stored function address
            // that is called with the base in R0.
            ctx.R1 = ctx.R1 + 96;
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R1);
            var _lhs3 = ctx.R4;
            var _rhs3 = 0;
            var _result5 = _lhs3 + (uint)_rhs3;
            ctx.N = (int)_result5 < 0;
            ctx.Z = _result5 == 0;
            ctx.C = _result5 < _lhs3;
            ctx.V = (int)((_lhs3 ^ _result5) & (_rhs3 ^ _result5)) < 0;
            ctx.R0 = _result5;
            ctx.R14 = 0x02021AF1;
            // The callee address comes from memory, so its bit 0 decides the Thumb flag passed to
            // JumpCycles, and Recomp.LookupFunc maps it to the handler that runs.
            Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1u) != 0);
            ctx.R14 = 0x02021AF1;
            Recomp.LookupFunc(ctx.R1)(ctx);
            // Unwinding from the indirect callee resumes at L_02021AF0 if Recomp accepts it;
            // otherwise the function returns immediately with its frame still pushed.
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02021AF0)) return; }
        L_02021AF0:
            Cycles += CPUTiming.FetchCycles(0x02021AE0, 3, true);
            {
                // Both flag tests fall through to here, so FUN_02021B1C receives the base in R0
                // whichever of the calls above ran.
                var _lhs4 = ctx.R4;
                var _rhs4 = 0;
                var _result6 = _lhs4 + (uint)_rhs4;
                ctx.N = (int)_result6 < 0;
                ctx.Z = _result6 == 0;
                ctx.C = _result6 < _lhs4;
                ctx.V = (int)((_lhs4 ^ _result6) & (_rhs4 ^ _result6)) < 0;
                ctx.R0 = _result6;
            }
            Cycles += CPUTiming.JumpCycles(0x02021B1C, true);
            ctx.R14 = 0x02021AF7;
            Recomp.PushActiveCall(0x02021AF6);
            Funcs.FUN_02021B1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02021AF6)) return; }
        L_02021AF6:
            Cycles += CPUTiming.FetchCycles(0x02021AE0, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x02021B10);
            // Mirrors the opening: the same constant 34739448 now goes to FUN_02003984.
            ctx.R0 = 34739448;
            Cycles += CPUTiming.JumpCycles(0x02003984, true);
            ctx.R14 = 0x02021AFD;
            Recomp.PushActiveCall(0x02021AFC);
            Funcs.FUN_02003984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02021AFC)) return; }
        L_02021AFC:
            Cycles += CPUTiming.FetchCycles(0x02021AE0, 2, true) + CPUTiming.FetchCycles(0x02021B00, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x02021B14);
            ctx.R0 = 34732684;
            // The word at 34732684 + 4 is read again rather than reused. If it became zero during
            // the calls above, the second FUN_02003984 call is skipped; if it changed, the new
            // value plus 4296 is passed.
            ctx.R1 = Loads.Word(ctx.R0 + 4);
            {
                var _lhs2 = ctx.R1;
                var _rhs = 0;
                var _result = _lhs2 - (uint)_rhs;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _lhs2 >= _rhs;
                ctx.V = (int)((_lhs2 ^ _rhs) & (_lhs2 ^ _result)) < 0;
            }
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x02021B0C, true);
                goto L_02021B0C;
            }
            Cycles += CPUTiming.FetchCycles(0x02021B00, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x02021B18);
            ctx.R0 = 4296;
            {
                var _lhs5 = ctx.R1;
                var _rhs5 = ctx.R0;
                var _result7 = _lhs5 + (uint)_rhs5;
                ctx.N = (int)_result7 < 0;
                ctx.Z = _result7 == 0;
                ctx.C = _result7 < _lhs5;
                ctx.V = (int)((_lhs5 ^ _result7) & (_rhs5 ^ _result7)) < 0;
                ctx.R0 = _result7;
            }
            Cycles += CPUTiming.JumpCycles(0x02003984, true);
            ctx.R14 = 0x02021B0D;
            Recomp.PushActiveCall(0x02021B0C);
            Funcs.FUN_02003984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02021B0C)) return; }
        L_02021B0C:
            Cycles += 1 + CPUTiming.FetchCycles(0x02021B00, 1, true);
            var _sp1 = ctx.R13;
            var _stackAdjust1 = _sp1;
            // Restores R4 and takes the return address from the 8-byte frame, then releases the
            // frame by adding 8 to SP.
            ctx.R4 = Read32(_stackAdjust1 + 0);
            var _pop18624 = Read32(_stackAdjust1 + 4);
            Cycles -= CPUTiming.SequentialSaving(_stackAdjust1, 2, false);
            ctx.R13 = _sp1 + 8;
            Cycles += CPUTiming.JumpCycles(_pop18624, (_pop18624 & 1u) != 0);
            // Normal return to the caller restores the Thumb bit from bit 0 of the return address.
            if ((_pop18624 & ~1u) == __preserveThumb) { ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_pop18624 & 1u) << 5), 255); return; }
            // A popped address matching one of four internal labels continues there. Any other
            // address inside 0x02021AB2..0x02021B1B raises a JumpError, and addresses outside the
            // function go through IndirectJump and TailJump.
            switch (_pop18624 & ~1u) {
            case 0x02021ACA: goto L_02021ACA;
            case 0x02021ADC: goto L_02021ADC;
            case 0x02021AF0: goto L_02021AF0;
            case 0x02021B0C: goto L_02021B0C;
            }
            if ((_pop18624 & ~1u) >= 0x02021AB2 && (_pop18624 & ~1u) <= 0x02021B1B) throw Recomp.JumpError("FUN_02021AB0", 0x02021B0C, _pop18624);
            var lr = ctx.R14;
            Recomp.IndirectJump(ctx, _pop18624);
            Recomp.TailJump(ctx, lr, __preserveThumb);
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_pop18624 & 1u) << 5), 255);
        }
    }
}
