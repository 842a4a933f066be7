/*
 * Emulates a guest Thumb routine that compares R1 with R2 as unsigned values and forwards to one
 * of two functions, leaving R0–R2 unchanged. It calls FUN_02003BE8 when R1 >= R2 and FUN_02003BF4
 * when R1 < R2. R3 and LR are pushed on entry. Each path has its own epilogue that pops them and
 * sets the Thumb state from bit 0 of the popped LR.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02009CF4(RecompContext ctx) {
            NoteEntry(0x02009CF4);
            uint resume = ctx.R14 & ~1u;
            // Holds the popped LR beyond Block2's inner scope so that the final CPSR write can
            // read its bit 0.
            uint _pc;
            if (HasPendingResume) {
                if (TakePendingResume(0x02009CFE)) goto Block0;
                if (TakePendingResume(0x02009D00)) goto Block1;
                if (TakePendingResume(0x02009D04)) goto Block2;
            }
            Cycles += FetchCycles(0x02009CE0, 3, true);
            NoteBlock(ctx, 0x02009CF4);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02009CF4);
            {
                uint _sp = ctx.R13;
                uint _sa = _sp - 0x8;
                Memory.Write32(_sa, ctx.R3);
                Memory.Write32(_sa + 0x4, ctx.R14);
                Cycles -= SequentialSaving(_sa, 2, true);
                ctx.R13 = _sp - 0x8;
            }
            {
                // Carry is set when no borrow occurs, so !C means R1 < R2 unsigned. For example,
                // R1 = 5 and R2 = 7 takes Block1, while R1 = R2 = 7 keeps carry set and calls
                // FUN_02003BE8.
                uint _a = ctx.R1, _b = ctx.R2;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (!ctx.C) {
                Cycles += JumpCycles(0x02009D00, true);
                goto Block1;
            }
            Cycles += FetchCycles(0x02009CE0, 2, true);
            Cycles += JumpCycles(0x02003BE8, false); ctx.R14 = 0x02009CFF;
            PushActiveCall(0x02009CFE);
            Funcs.FUN_02003BE8(ctx);
            PopActiveCall();
            // After an unwind that resumes at 0x02009CFE, Block0 runs the epilogue without
            // repeating the call.
            if (IsUnwinding && !TryResumeAt(0x02009CFE)) return;
        Block0:
            Cycles += 1 + FetchCycles(0x02009CE0, 1, true);
            {
                uint _sa = ctx.R13, _sp = _sa, _tNR = 0;
                ctx.R3 = Memory.Read32(_sp); _tNR = Memory.Read32(_sp + 0x4);
                Cycles -= SequentialSaving(_sp, 2, false);
                ctx.R13 = _sa + 0x8;
                Cycles += JumpCycles(_tNR, (_tNR & 1u) != 0);
                // A popped LR of 0x02009D00 enters Block1, which calls FUN_02003BF4. Other
                // addresses from 0x02009CF6 through 0x02009D05 throw, and the rest go through
                // IndirectJump and TailJump.
                if ((_tNR & ~1u) != resume) {
                    if ((_tNR & ~1u) == 0x02009D00) goto Block1;
                    if ((_tNR & ~1u) - 0x02009CF6 < 0x10u) throw JumpError("FUN_02009CF4", 0x02009CFE, _tNR);
                    uint _rt = ctx.R14; IndirectJump(ctx, _tNR); TailJump(ctx, _rt, resume);
                }
                // CPSR bit 5 (Thumb state) is taken from bit 0 of the popped return address.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_tNR & 1u) << 5, 0xFF);
                // This return ends the R1 >= R2 path, so it does not fall through into Block1.
                return;
            }
        Block1:
            Cycles += FetchCycles(0x02009D00, 2, true);
            Cycles += JumpCycles(0x02003BF4, false); ctx.R14 = 0x02009D05;
            PushActiveCall(0x02009D04);
            Funcs.FUN_02003BF4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02009D04)) return;
        Block2:
            Cycles += 1 + FetchCycles(0x02009D00, 1, true);
            {
                uint _sa = ctx.R13, _sp = _sa, _tNR = 0;
                ctx.R3 = Memory.Read32(_sp); _tNR = Memory.Read32(_sp + 0x4);
                _pc = _tNR;
                Cycles -= SequentialSaving(_sp, 2, false);
                ctx.R13 = _sa + 0x8;
                Cycles += JumpCycles(_tNR, (_tNR & 1u) != 0);
                // Same redirection as Block0's epilogue, except that JumpError reports 0x02009D04
                // as the source.
                if ((_tNR & ~1u) != resume) {
                    if ((_tNR & ~1u) == 0x02009D00) goto Block1;
                    if ((_tNR & ~1u) - 0x02009CF6 < 0x10u) throw JumpError("FUN_02009CF4", 0x02009D04, _tNR);
                    uint _rt = ctx.R14; IndirectJump(ctx, _tNR); TailJump(ctx, _rt, resume);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF);
        }
    }
}
