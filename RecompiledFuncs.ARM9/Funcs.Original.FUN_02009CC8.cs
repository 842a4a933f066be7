/*
 * Emulates a guest Thumb routine that classifies a value in R0 and returns a word in R0. Bit 0x10
 * of R0 is recorded in R2 as 1 or 0 and then cleared. If what remains is above 3, the routine
 * returns 0. If it is 3 or less and the bit was clear, it returns the word read from the literal
 * at 0x02009CF0; if the bit was set, it calls FUN_02004C7C and returns R4. R4 and LR are pushed on
 * entry and popped in the single epilogue, which also sets the Thumb state from the popped LR.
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
        public static void FUN_02009CC8(RecompContext ctx) {
            NoteEntry(0x02009CC8);
            // Return address without the Thumb bit; the epilogue returns normally only when the
            // popped LR matches it.
            uint resume = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x02009CD6)) goto Block0;
                if (TakePendingResume(0x02009CD8)) goto Block1;
                if (TakePendingResume(0x02009CE8)) goto Block2;
                if (TakePendingResume(0x02009CEC)) goto Block3;
            }
            Cycles += FetchCycles(0x02009CC0, 5, true);
            NoteBlock(ctx, 0x02009CC8);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02009CC8);
            {
                uint _sp = ctx.R13;
                uint _sa = _sp - 0x8;
                Memory.Write32(_sa, ctx.R4);
                Memory.Write32(_sa + 0x4, ctx.R14);
                Cycles -= SequentialSaving(_sa, 2, true);
                ctx.R13 = _sp - 0x8;
            }
            // R4 starts at 0, the default result, and R1 holds the 0x10 mask tested next.
            ctx.R1 = 0x10; ctx.R4 = 0x0;
            {
                uint _a = ctx.R1 & ctx.R0;
                ctx.Z = _a == 0;
            }
            // With bit 0x10 clear, Block0 copies the zero in R4 into R2; with it set, R2 = 1 and
            // Block0 is skipped.
            if (ctx.Z) {
                Cycles += JumpCycles(0x02009CD6, true);
            } else {
                Cycles += FetchCycles(0x02009CC0, 2, true); ctx.R2 = 0x1;
                Cycles += JumpCycles(0x02009CD8, true);
                goto Block1;
            }
        Block0:
            Cycles += FetchCycles(0x02009CC0, 1, true); ctx.R2 = ctx.R4;
        Block1:
            Cycles += FetchCycles(0x02009CC0, 4, true); ctx.R1 = 0x10;
            ctx.R0 = ctx.R0 & ~ctx.R1;
            {
                uint _a = ctx.R0, _b = 0x3;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
            }
            // After clearing 0x10, an unsigned R0 above 3 (carry set and not equal) exits with R4
            // still 0. For example, R0 = 0x15 becomes 0x05 and returns 0, while R0 = 0x12 becomes
            // 0x02 and falls through.
            if (ctx.C && !ctx.Z) {
                Cycles += JumpCycles(0x02009CEC, true);
                goto Block3;
            }
            Cycles += FetchCycles(0x02009CE0, 2, true);
            {
                uint _a = ctx.R2, _b = 0x0;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // A nonzero R2 (bit 0x10 was set) leads to the call in Block2; otherwise R4 takes the
            // literal word and the call is skipped.
            if (!ctx.Z) {
                Cycles += JumpCycles(0x02009CE8, true);
            } else {
                Cycles += FetchCycles(0x02009CE0, 2, true);
                Cycles += ReadWordCycles(0x02009CF0); ctx.R4 = 0x020E22C8;
                Cycles += JumpCycles(0x02009CEC, true);
                goto Block3;
            }
        Block2:
            Cycles += FetchCycles(0x02009CE0, 2, true);
            Cycles += JumpCycles(0x02004C7C, true); ctx.R14 = 0x02009CED;
            PushActiveCall(0x02009CEC);
            Funcs.FUN_02004C7C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02009CEC)) return;
            uint _tNR;
        Block3:
            while (true) {
                Cycles += 1 + FetchCycles(0x02009CE0, 2, true);
                {
                    // The result R0 is copied from R4 before the pop restores the caller's R4.
                    uint _a = ctx.R4, _b = 0x0;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                    ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                {
                    uint _sa = ctx.R13, _sp = _sa; _tNR = 0;
                    ctx.R4 = Memory.Read32(_sp); _tNR = Memory.Read32(_sp + 0x4);
                    Cycles -= SequentialSaving(_sp, 2, false);
                    ctx.R13 = _sa + 0x8;
                    Cycles += JumpCycles(_tNR, (_tNR & 1u) != 0);
                    // A popped LR equal to a block start re-enters that block, and 0x02009CEC
                    // reruns the result move and the pop. Other addresses from 0x02009CCA through
                    // 0x02009CF3 throw, and any remaining address goes through IndirectJump and
                    // TailJump.
                    if ((_tNR & ~1u) == resume) break;
                    if ((_tNR & ~1u) == 0x02009CD6) goto Block0;
                    if ((_tNR & ~1u) == 0x02009CD8) goto Block1;
                    if ((_tNR & ~1u) == 0x02009CE8) goto Block2;
                    if ((_tNR & ~1u) == 0x02009CEC) continue;
                    if ((_tNR & ~1u) - 0x02009CCA < 0x2A) throw JumpError("FUN_02009CC8", 0x02009CEE, _tNR);
                    uint _rt = ctx.R14; IndirectJump(ctx, _tNR); TailJump(ctx, _rt, resume);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_tNR & 1u) << 5, 0xFF);
        }
    }
}
