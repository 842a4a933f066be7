/*
 * Packs R2 and R3 into a 16-bit value in R2, adds 0x48 to R0, and tail-jumps to a fixed target
 * with R14 and R1 unchanged. The target is one above the value FUN_02072984 passes to NoteEntry,
 * and bit 0 marks it Thumb. This places the object + 0x48 in R0 and the packed value in R2 as that
 * routine's second key.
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
            public static void FUN_02072A14(RecompContext ctx) 
            { 
NoteEntry(34023956u);
uint _THUMB_RET = (ctx.R14) & 0xFFFFFFFEu;
Cycles += (long)(CPUTiming.FetchCycles(34023936u, 6, true) + CPUTiming.FetchCycles(34023968u, 1, true));
NoteBlock(ctx, 34023956u);
if (Cycles >= NextEvent) HandleEvents(ctx, 34023956u);
// (R2 << 8 | R3) is shifted up and then down by 16, keeping only its low 16 bits; R2 = 0x12 and R3
// = 0x34 give 0x1234, and any bits of R3 above its low byte are ORed into R2's bits.
ctx.R2 = (uint)(ctx.R2 << 8);
ctx.R2 = (uint)(ctx.R2 | ctx.R3);
ctx.R2 = (uint)(ctx.R2 << 16);
Cycles += (long)(CPUTiming.ReadWordCycles(34023972u));
ctx.R3 = ((uint)34023813u);
uint _tmp = (uint)(ctx.R0);
uint _tmp0 = (uint)(0x48u);
uint _tmp1 = (uint)(_tmp + _tmp0);
// Only V is kept from this add; N, Z and C are then set by the shift below.
ctx.V = ((int)((_tmp ^ _tmp1) & (_tmp0 ^ _tmp1)) < 0);
ctx.R0 = _tmp1;
uint _tmp2 = (uint)(ctx.R2);
uint _tmp3 = (uint)(0x10u);
uint _tmp4 = (uint)(_tmp2 >> (int)_tmp3);
ctx.N = ((int)(_tmp4) < 0);
ctx.Z = (_tmp4) == 0u;
// C is the last bit shifted out, which is bit 15 of the value before the shift.
ctx.C = (_tmp2 & (uint)(0x8000u)) != 0u;
ctx.R2 = _tmp4;
uint targ0 = ctx.R3;
Cycles += (long)(CPUTiming.JumpCycles(targ0, (targ0 & 1)!=0));
if ((targ0 & 0xFFFFFFFEu) == _THUMB_RET) goto label34023962;
switch (targ0 & 0xFFFFFFFEu) { 
    default:
    if ((targ0 & 0xFFFFFFFEu) >= 34023958u && (targ0 & 0xFFFFFFFEu) < (34023958u + 9*2u)) {
        throw JumpError("FUN_02072A14", 34023968u,targ0);
    }
    uint _IRET = ctx.R14; IndirectJump(ctx, targ0); TailJump(ctx, _IRET, _THUMB_RET);
    break;
}
label34023962:

ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5));

            }
        }
    }
}
