/*
 * Runs two calls on one object: first FUN_020702F8 on the block at R0 + 0x48, then FUN_0207150C on
 * the object itself. It returns the object pointer in R0. R4 holds the pointer across both calls
 * and is saved with R14 on the emulated stack first. After each call, an unwinding state returns
 * early unless TryResumeAt accepts that call site. At entry, a pending resume jumps to the label
 * after the matching call.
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
            public static void FUN_020729D0(RecompContext ctx) 
            { 
NoteEntry(34023888u);
uint _THUMB_RET = (ctx.R14) & 0xFFFFFFFEu;
if (HasPendingResume) {
    if (TakePendingResume(34023898u)) goto label34023900;
    if (TakePendingResume(34023904u)) goto label34023906;
}
Cycles += (long)(CPUTiming.FetchCycles(34023872u, 5, true));
NoteBlock(ctx, 34023888u);
if (Cycles >= NextEvent) HandleEvents(ctx, 34023888u);
var _SP = ctx.R13;
// Pushes R4 and the return address into an 8-byte frame, R4 at the lower word.
_SP = (uint)(ctx.R13 + -8);
Memory.Write32(_SP + 0u, ctx.R4);
Memory.Write32(_SP + 4u, ctx.R14);
Cycles -= CPUTiming.SequentialSaving(_SP, 2, true);
ctx.R13 = (uint)(ctx.R13 + -8);
ctx.R4 = ctx.R0;
{uint _tmp = (uint)(ctx.R0);
uint _tmp0 = (uint)(0x48u);
uint _tmp1 = (uint)(_tmp + _tmp0);
ctx.N = ((int)(_tmp1) < 0);
ctx.Z = (_tmp1) == 0u;
// C is the unsigned carry of the add: it is set only when the sum wraps past 32 bits.
ctx.C = _tmp1 < _tmp;
ctx.V = ((int)((_tmp ^ _tmp1) & (_tmp0 ^ _tmp1)) < 0);
ctx.R0 = _tmp1;
}
Cycles += (long)(CPUTiming.JumpCycles(34013944u, true));
// The return address has bit 0 set, which is the value the return paths test for Thumb.
ctx.R14 = ((uint)34023899u);
// Push return address for call to FUN_020702F8.
PushActiveCall(34023898u);
Funcs.FUN_020702F8(ctx);
// Pop for when we resume after a call.
PopActiveCall();
if (IsUnwinding && !TryResumeAt(34023898u)) return;
label34023900:

Cycles += (long)(CPUTiming.FetchCycles(34023872u, 3, true));
// Adding 0 copies R4 into R0 while setting N and Z from it and clearing C and V.
uint _tmp2 = (uint)(ctx.R4);
uint _tmp3 = (uint)(0x0u);
uint _tmp4 = (uint)(_tmp2 + _tmp3);
ctx.N = ((int)(_tmp4) < 0);
ctx.Z = (_tmp4) == 0u;
ctx.C = _tmp4 < _tmp2;
ctx.V = ((int)((_tmp2 ^ _tmp4) & (_tmp3 ^ _tmp4)) < 0);
ctx.R0 = _tmp4;
Cycles += (long)(CPUTiming.JumpCycles(34018572u, true));
ctx.R14 = ((uint)34023905u);
// Push return address for call to FUN_0207150C.
PushActiveCall(34023904u);
Funcs.FUN_0207150C(ctx);
// Pop for when we resume after a call.
PopActiveCall();
if (IsUnwinding && !TryResumeAt(34023904u)) return;
label34023906:

Cycles += (long)(1);
Cycles += (long)(CPUTiming.FetchCycles(34023904u, 2, true));
// R0 is reset to the object pointer, so FUN_0207150C's result is not returned.
uint _tmp5 = (uint)(ctx.R4);
uint _tmp6 = (uint)(0x0u);
uint _tmp7 = (uint)(_tmp5 + _tmp6);
ctx.N = ((int)(_tmp7) < 0);
ctx.Z = (_tmp7) == 0u;
ctx.C = _tmp7 < _tmp5;
ctx.V = ((int)((_tmp5 ^ _tmp7) & (_tmp6 ^ _tmp7)) < 0);
ctx.R0 = _tmp7;
uint _tmp8 = (uint)(ctx.R13);
_SP = _tmp8;
ctx.R4 = Memory.Read32(_SP + 0u);
// The saved return address is popped as the jump target and compared with the caller's address
// below.
uint targ0 = Memory.Read32(_SP + 4u);
Cycles -= CPUTiming.SequentialSaving(_SP, 2, false);
ctx.R13 = (uint)(ctx.R13 + 8);

Cycles += (long)(CPUTiming.JumpCycles(targ0, (targ0 & 1)!=0));
if ((targ0 & 0xFFFFFFFEu) == _THUMB_RET) goto label34023908;
switch (targ0 & 0xFFFFFFFEu) { 
    default:
    if ((targ0 & 0xFFFFFFFEu) >= 34023890u && (targ0 & 0xFFFFFFFEu) < (34023890u + 9*2u)) {
        throw JumpError("FUN_020729D0", 34023906u,targ0);
    }
    uint _IRET = ctx.R14; IndirectJump(ctx, targ0); TailJump(ctx, _IRET, _THUMB_RET);
    break;
}
label34023908:

ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((targ0 & 1) << 5));

            }
        }
    }
}
