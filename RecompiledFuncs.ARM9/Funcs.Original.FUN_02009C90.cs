/*
 * Emulates a guest Thumb routine that takes a base pointer in R0 and reads two adjacent words from
 * it, at base+0x4EC and base+0x4F0. It calls FUN_02004984 and parks that call's result in the
 * stack slot where R3 was pushed. It then clears bits 0x4C of the word at base+0x4 and calls
 * FUN_02003494 with R0 = base+0x4F4, then passes the parked result to FUN_02004998. If the word at
 * base+0x4EC is nonzero, it is called as a function with R0 set to the word at base+0x4F0. R3–R7
 * and LR are pushed on entry and popped at the end, where the popped LR decides both the return
 * path and the Thumb state.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using RecompFn = System.Action<LibRecomp.RecompContext>;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02009C90(RecompContext ctx) {
            NoteEntry(0x02009C90);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped LR against it to decide whether a plain return is enough.
            uint resume = ctx.R14 & ~1u;
            // When a pending resume matches one of the call sites below, execution jumps straight
            // to the block after that call, skipping the prologue, so the frame pushed earlier is
            // reused rather than pushed again.
            if (HasPendingResume) {
                if (TakePendingResume(0x02009CA0)) goto Block0;
                if (TakePendingResume(0x02009CB2)) goto Block1;
                if (TakePendingResume(0x02009CB8)) goto Block2;
                if (TakePendingResume(0x02009CC0)) goto Block3;
            }
            Cycles += FetchCycles(0x02009C80, 8, true);
            NoteBlock(ctx, 0x02009C90);
            // Pending scheduler events are handled before the body runs once the cycle count has
            // reached NextEvent.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02009C90);
            {
                uint _sp = ctx.R13;
                uint _sa = _sp - 0x18;
                Memory.Write32(_sa, ctx.R3);
                Memory.Write32(_sa + 0x4, ctx.R4);
                Memory.Write32(_sa + 0x8, ctx.R5);
                Memory.Write32(_sa + 0xC, ctx.R6);
                Memory.Write32(_sa + 0x10, ctx.R7);
                Memory.Write32(_sa + 0x14, ctx.R14);
                // The push occupies 0x18 bytes below SP: R3 lands at the new SP and LR at SP+0x14.
                Cycles -= SequentialSaving(_sa, 6, true);
                ctx.R13 = _sp - 0x18;
            }
            Cycles += ReadWordCycles(0x02009CC4); ctx.R6 = 0x4EC;
            ctx.R5 = ctx.R0;
            {
                // R0 = 0x4EC + 4 = 0x4F0, so R4 and R7 below hold the adjacent words at base+0x4EC
                // and base+0x4F0.
                uint _a = ctx.R6, _b = 0x4;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            ctx.R4 = Word(ctx.R5 + ctx.R6); ctx.R7 = Word(ctx.R5 + ctx.R0);
            Cycles += JumpCycles(0x02004984, false); ctx.R14 = 0x02009CA1;
            PushActiveCall(0x02009CA0);
            Funcs.FUN_02004984(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02009CA0)) return;
        Block0:
            Cycles += FetchCycles(0x02009CA0, 9, true);
            // The first call's result in R0 overwrites the pushed R3 slot at [SP], which Block1
            // reloads as the argument to FUN_02004998.
            Memory.Write32(ctx.R13, ctx.R0); ctx.R1 = Word(ctx.R5 + 0x4);
            // Mask 0x4C clears bits 2, 3 and 6 of the word at base+0x4; R6 becomes 0x4F4, so R0 =
            // base+0x4F4 is the argument to FUN_02003494.
            ctx.R0 = 0x4C; ctx.R1 = ctx.R1 & ~ctx.R0; ctx.R6 = ctx.R6 + 0x8;
            {
                uint _a = ctx.R5, _b = ctx.R6;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Memory.Write32(ctx.R5 + 0x4, ctx.R1);
            Cycles += JumpCycles(0x02003494, true); ctx.R14 = 0x02009CB3;
            PushActiveCall(0x02009CB2);
            Funcs.FUN_02003494(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02009CB2)) return;
        Block1:
            Cycles += FetchCycles(0x02009CA0, 3, true); ctx.R0 = Word(ctx.R13);
            Cycles += JumpCycles(0x02004998, false); ctx.R14 = 0x02009CB9;
            PushActiveCall(0x02009CB8);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02009CB8)) return;
        Block2:
            Cycles += FetchCycles(0x02009CA0, 2, true);
            {
                // Compares R4, the word from base+0x4EC, with zero; when it is zero the callback
                // is skipped and control goes straight to the epilogue.
                uint _a = ctx.R4, _b = 0x0;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.Z) {
                Cycles += JumpCycles(0x02009CC0, true);
            } else {
                Cycles += FetchCycles(0x02009CA0, 2, true);
                {
                    uint _a = ctx.R7, _b = 0x0;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                    ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                ctx.R14 = 0x02009CC1;
                // R4 is called as an address: bit 0 selects Thumb timing, LookupFunc maps it to
                // its handler, and R0 carries the word from base+0x4F0.
                Cycles += JumpCycles(ctx.R4, (ctx.R4 & 1u) != 0);
                ctx.R14 = 0x02009CC1;
                {
                    RecompFn _fn = LookupFunc(ctx.R4);
                    _fn(ctx);
                }
                if (IsUnwinding && !TryResumeAt(0x02009CC0)) return;
            }
            uint _tNR;
        Block3:
            while (true) {
                Cycles += 1 + FetchCycles(0x02009CC0, 1, true);
                {
                    uint _sa = ctx.R13, _sp = _sa;
                    ctx.R3 = Memory.Read32(_sp); ctx.R4 = Memory.Read32(_sp + 0x4);
                    ctx.R5 = Memory.Read32(_sp + 0x8); ctx.R6 = Memory.Read32(_sp + 0xC);
                    ctx.R7 = Memory.Read32(_sp + 0x10); _tNR = Memory.Read32(_sp + 0x14);
                    Cycles -= SequentialSaving(_sp, 6, false);
                    ctx.R13 = _sa + 0x18;
                    Cycles += JumpCycles(_tNR, (_tNR & 1u) != 0);
                    // If the popped LR is not the caller's return address, 0x02009CC0 reruns the
                    // pop, and any other address in this routine (0x02009C92 through 0x02009CC7)
                    // throws. The range test relies on unsigned wraparound: anything below
                    // 0x02009C92 underflows to a huge value. Every remaining address goes through
                    // IndirectJump and TailJump with the current LR and the resume address.
                    if ((_tNR & ~1u) != resume) {
                        if ((_tNR & ~1u) == 0x02009CC0) continue;
                        if ((_tNR & ~1u) - 0x02009C92 < 0x36) throw JumpError("FUN_02009C90", 0x02009CC0, _tNR);
                        uint _rt = ctx.R14; IndirectJump(ctx, _tNR); TailJump(ctx, _rt, resume);
                    }
                }
                break;
            }
            // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_tNR & 1u) << 5, 0xFF);
        }
    }
}
