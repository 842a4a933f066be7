/*
 * Calls FUN_02071390 on the block at object + 0x48. It then calls FUN_02071980 with the object and
 * the caller's second argument, and returns whatever R0 that second call leaves. R5 and R4 keep
 * the object and the argument across the first call. R3, R4, R5 and R14 are saved in a 16-byte
 * frame. Each call site is recorded as an active call, so a resume can jump back to the label that
 * follows it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020729F0(RecompContext ctx) 
            { 
NoteEntry(34023920u);
uint _THUMB_RET = (ctx.R14) & 0xFFFFFFFEu;
if (HasPendingResume) {
    if (TakePendingResume(34023932u)) goto label34023934;
    if (TakePendingResume(34023940u)) goto label34023942;
}
Cycles += (long)(CPUTiming.FetchCycles(34023904u, 6, true));
NoteBlock(ctx, 34023920u);
if (Cycles >= NextEvent) HandleEvents(ctx, 34023920u);
var _SP = ctx.R13;
// R3 is stored along with R4, R5 and R14, giving a 16-byte frame that is read back in the same
// order.
_SP = (uint)(ctx.R13 + -16);
Memory.Write32(_SP + 0u, ctx.R3);
Memory.Write32(_SP + 4u, ctx.R4);
Memory.Write32(_SP + 8u, ctx.R5);
Memory.Write32(_SP + 12u, ctx.R14);
Cycles -= CPUTiming.SequentialSaving(_SP, 4, true);
ctx.R13 = (uint)(ctx.R13 + -16);
ctx.R5 = ctx.R0;
ctx.R4 = ctx.R1;
{uint _tmp = (uint)(ctx.R0);
uint _tmp0 = (uint)(0x48u);
uint _tmp1 = (uint)(_tmp + _tmp0);
ctx.N = ((int)(_tmp1) < 0);
ctx.Z = (_tmp1) == 0u;
ctx.C = _tmp1 < _tmp;
ctx.V = ((int)((_tmp ^ _tmp1) & (_tmp0 ^ _tmp1)) < 0);
ctx.R0 = _tmp1;
}
Cycles += (long)(CPUTiming.JumpCycles(34018192u, true));
ctx.R14 = ((uint)34023933u);
// Push return address for call to FUN_02071390.
PushActiveCall(34023932u);
Funcs.FUN_02071390(ctx);
// Pop for when we resume after a call.
PopActiveCall();
if (IsUnwinding && !TryResumeAt(34023932u)) return;
label34023934:

Cycles += (long)(CPUTiming.FetchCycles(34023904u, 2, true) + CPUTiming.FetchCycles(34023936u, 2, true));
// The object pointer is reloaded from R5 as the first argument because R0 after the first call is
// not kept.
ctx.R0 = ctx.R5;
// Adding 0 moves R4 into R1 and sets N and Z from it, clearing C and V.
uint _tmp2 = (uint)(ctx.R4);
uint _tmp3 = (uint)(0x0u);
uint _tmp4 = (uint)(_tmp2 + _tmp3);
ctx.N = ((int)(_tmp4) < 0);
ctx.Z = (_tmp4) == 0u;
ctx.C = _tmp4 < _tmp2;
ctx.V = ((int)((_tmp2 ^ _tmp4) & (_tmp3 ^ _tmp4)) < 0);
ctx.R1 = _tmp4;
Cycles += (long)(CPUTiming.JumpCycles(34019712u, true));
ctx.R14 = ((uint)34023941u);
// Push return address for call to FUN_02071980.
PushActiveCall(34023940u);
Funcs.FUN_02071980(ctx);
// Pop for when we resume after a call.
PopActiveCall();
if (IsUnwinding && !TryResumeAt(34023940u)) return;
label34023942:

Cycles += (long)(1);
Cycles += (long)(CPUTiming.FetchCycles(34023936u, 1, true));
uint _tmp5 = (uint)(ctx.R13);
_SP = _tmp5;
// R0 is not reloaded, so the second call's result is what the caller sees.
ctx.R3 = Memory.Read32(_SP + 0u);
ctx.R4 = Memory.Read32(_SP + 4u);
ctx.R5 = Memory.Read32(_SP + 8u);
uint targ0 = Memory.Read32(_SP + 12u);
Cycles -= CPUTiming.SequentialSaving(_SP, 4, false);
ctx.R13 = (uint)(ctx.R13 + 16);

Cycles += (long)(CPUTiming.JumpCycles(targ0, (targ0 & 1)!=0));
if ((targ0 & 0xFFFFFFFEu) == _THUMB_RET) goto label34023944;
switch (targ0 & 0xFFFFFFFEu) { 
    default:
    // Only targets inside this function's range that match no label raise JumpError.
    if ((targ0 & 0xFFFFFFFEu) >= 34023922u && (targ0 & 0xFFFFFFFEu) < (34023922u + 10*2u)) {
        throw JumpError("FUN_020729F0", 34023940u,targ0);
    }
    uint _IRET = ctx.R14; IndirectJump(ctx, targ0); TailJump(ctx, _IRET, _THUMB_RET);
    break;
}
label34023944:

ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((targ0 & 1) << 5));

            }
        }
    }
}
