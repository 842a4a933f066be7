/*
 * Adds 0x48 to the object pointer in R0 and tail-jumps to a fixed target held in R3, leaving R14
 * as the caller's return address. The CPSR Thumb bit comes from R14 when the target equals that
 * address.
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
            public static void FUN_02072A08(RecompContext ctx) 
            { 
NoteEntry(34023944u);
uint _THUMB_RET = (ctx.R14) & 0xFFFFFFFEu;
Cycles += (long)(CPUTiming.FetchCycles(34023936u, 3, true));
NoteBlock(ctx, 34023944u);
if (Cycles >= NextEvent) HandleEvents(ctx, 34023944u);
Cycles += (long)(CPUTiming.ReadWordCycles(34023952u));
// Bit 0 of this constant is set, so the jump is costed and dispatched as Thumb.
ctx.R3 = ((uint)34021233u);
uint _tmp = (uint)(ctx.R0);
uint _tmp0 = (uint)(0x48u);
uint _tmp1 = (uint)(_tmp + _tmp0);
ctx.N = ((int)(_tmp1) < 0);
ctx.Z = (_tmp1) == 0u;
ctx.C = _tmp1 < _tmp;
ctx.V = ((int)((_tmp ^ _tmp1) & (_tmp0 ^ _tmp1)) < 0);
ctx.R0 = _tmp1;
uint targ0 = ctx.R3;
Cycles += (long)(CPUTiming.JumpCycles(targ0, (targ0 & 1)!=0));
if ((targ0 & 0xFFFFFFFEu) == _THUMB_RET) goto label34023954;
switch (targ0 & 0xFFFFFFFEu) { 
    default:
    // The constant lies below this range, so it goes to IndirectJump rather than JumpError.
    if ((targ0 & 0xFFFFFFFEu) >= 34023946u && (targ0 & 0xFFFFFFFEu) < (34023946u + 5*2u)) {
        throw JumpError("FUN_02072A08", 34023948u,targ0);
    }
    uint _IRET = ctx.R14; IndirectJump(ctx, targ0); TailJump(ctx, _IRET, _THUMB_RET);
    break;
}
label34023954:

ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5));

            }
        }
    }
}
