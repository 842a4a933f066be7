/*
 * Searches a two-level table for an 80-byte record whose halfword at offset 4 equals the incoming
 * R1 and whose halfword at offset 6 equals the incoming R2. It returns that record's address in
 * R0, or 0 if there is none. The object in R0 supplies a list pointer at +52, and through the
 * pointer at +40 it supplies the outer count. Each list entry gives an inner count at +4 and a
 * record array at +8. R3–R7 and R14 are saved on the emulated stack, and the keys sit in R14 and
 * R12 during the loops.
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
            public static void FUN_02072984(RecompContext ctx) 
            { 
NoteEntry(34023812u);
uint _THUMB_RET = (ctx.R14) & 0xFFFFFFFEu;
// When a resume is pending, the body is re-entered at the label matching the recorded address
// instead of starting from the top.
if (HasPendingResume) {
    if (TakePendingResume(34023834u)) goto label34023836;
    if (TakePendingResume(34023848u)) goto label34023850;
    if (TakePendingResume(34023870u)) goto label34023872;
    if (TakePendingResume(34023872u)) goto label34023874;
    if (TakePendingResume(34023878u)) goto label34023880;
    if (TakePendingResume(34023882u)) goto label34023884;
    if (TakePendingResume(34023884u)) goto label34023886;
}
Cycles += (long)(CPUTiming.FetchCycles(34023808u, 7, true));
NoteBlock(ctx, 34023812u);
if (Cycles >= NextEvent) HandleEvents(ctx, 34023812u);
var _SP = ctx.R13;

//Filling stack.
_SP = (uint)(ctx.R13 - (4 * 6));
// Stores R3, R4, R5, R6, R7 and R14 at offsets 0 to 20; each branch picks the register written on
// the next pass, so offset 20 gets R14 and the loop then ends.
for (uint _i = 0, _val = ctx.R3; _i < 4 * 6; _i += 4)
{
    Memory.Write32(_SP + _i, _val);

    if (_i == 0)
        _val = ctx.R4;
    else if (_i == 4)
        _val = ctx.R5;
    else if (_i == 8)
        _val = ctx.R6;
    else if (_i == 12)
        _val = ctx.R7;
    else if (_i == 16)
        _val = ctx.R14;

}
Cycles -= CPUTiming.SequentialSaving(_SP, 6, true);
ctx.R13 = (uint)(ctx.R13 - (4 * 6));

// The two keys move to R14 and R12 because R1 and R2 are reused below as the outer and inner loop
// counters.
ctx.R14 = ctx.R1;
ctx.R1 = Loads.Word((uint)(ctx.R0 + 52u));
ctx.R12 = ctx.R2;
// The list pointer overwrites the saved R3 slot so the outer loop can reload it from [SP]; R3 is
// later restored from this same slot.
Memory.Write32(_SP + 0u, ctx.R1);
{uint _tmp = (uint)(ctx.R1);
uint _tmp0 = (uint)(0u);
uint _tmp1 = (uint)(_tmp - _tmp0);
ctx.Z = (_tmp1) == 0u;
ctx.C = _tmp >= _tmp0;
ctx.V = ((int)((_tmp ^ _tmp0) & (_tmp ^ _tmp1)) < 0);
}
// A zero list pointer skips both loops and returns 0.
if (ctx.Z) {Cycles += (long)(CPUTiming.JumpCycles(34023882u, true));
goto label34023884;}
Cycles += (long)(CPUTiming.FetchCycles(34023808u, 4, true));
ctx.R0 = Loads.Word((uint)(ctx.R0 + 40u));
ctx.R1 = 0u;
// R7 is the outer count, read from the first word of the block found at +40.
ctx.R7 = Loads.Word((uint)(ctx.R0 + 0u));
Cycles += (long)(CPUTiming.JumpCycles(34023878u, true));
goto label34023880;
label34023836:

Cycles += (long)(CPUTiming.FetchCycles(34023808u, 3, true) + CPUTiming.FetchCycles(34023840u, 4, true));
NoteBlock(ctx, 34023834u);
if (Cycles >= NextEvent) HandleEvents(ctx, 34023834u);
ctx.R0 = Loads.Word((uint)(ctx.R13 + 0u));
// List entry i is read at i*4, e.g. R1 = 3 reads offset 12.
ctx.R2 = (uint)(ctx.R1 << 2);
ctx.R0 = Loads.Word((uint)(ctx.R0 + ctx.R2));
// The inner index starts at 1, so record 0 of each array is never compared.
ctx.R2 = 1u;
ctx.R6 = Loads.Word((uint)(ctx.R0 + 8u));
ctx.R5 = Loads.Word((uint)(ctx.R0 + 4u));
Cycles += (long)(CPUTiming.JumpCycles(34023872u, true));
goto label34023874;
label34023850:

Cycles += (long)(CPUTiming.FetchCycles(34023840u, 7, true));
NoteBlock(ctx, 34023848u);
if (Cycles >= NextEvent) HandleEvents(ctx, 34023848u);
ctx.R0 = 80u;
// Record address is base + index*80; index 2 gives offset 160.
uint _arg42 = (uint)(ctx.R2 * ctx.R0);
ctx.R0 = _arg42;
ctx.R0 = (uint)(ctx.R6 + ctx.R0);
ctx.R4 = Loads.Halfword((uint)(ctx.R0 + 4u));
ctx.R3 = ctx.R14;
{uint _tmp2 = (uint)(ctx.R3);
uint _tmp3 = (uint)(ctx.R4);
uint _tmp4 = (uint)(_tmp2 - _tmp3);
ctx.Z = (_tmp4) == 0u;
}
// A first-key mismatch skips the second compare and goes straight to the index increment.
if (!ctx.Z) {Cycles += (long)(CPUTiming.JumpCycles(34023870u, true));
goto label34023872;}
Cycles += (long)(CPUTiming.FetchCycles(34023840u, 4, true));
ctx.R4 = Loads.Halfword((uint)(ctx.R0 + 6u));
ctx.R3 = ctx.R12;
{uint _tmp5 = (uint)(ctx.R3);
uint _tmp6 = (uint)(ctx.R4);
uint _tmp7 = (uint)(_tmp5 - _tmp6);
ctx.N = ((int)(_tmp7) < 0);
ctx.Z = (_tmp7) == 0u;
ctx.C = _tmp5 >= _tmp6;
ctx.V = ((int)((_tmp5 ^ _tmp6) & (_tmp5 ^ _tmp7)) < 0);
}
// Both keys matched, so the code leaves with R0 still holding the record address.
if (ctx.Z) {Cycles += (long)(CPUTiming.JumpCycles(34023884u, true));
goto label34023886;}
label34023872:

Cycles += (long)(CPUTiming.FetchCycles(34023840u, 1, true));
ctx.R2 = (uint)(ctx.R2 + 1u);
label34023874:

Cycles += (long)(CPUTiming.FetchCycles(34023872u, 2, true));
uint _tmp8 = (uint)(ctx.R2);
uint _tmp9 = (uint)(ctx.R5);
// Unsigned compare: the inner loop runs while R2 < R5, so an inner count of 0 or 1 checks no
// record.
ctx.C = (_tmp8) >= _tmp9;
if (!ctx.C) {Cycles += (long)(CPUTiming.JumpCycles(34023848u, true));
goto label34023850;}
Cycles += (long)(CPUTiming.FetchCycles(34023872u, 1, true));
ctx.R1 = (uint)(ctx.R1 + 1u);
label34023880:

Cycles += (long)(CPUTiming.FetchCycles(34023872u, 2, true));
uint _tmp10 = (uint)(ctx.R1);
uint _tmp11 = (uint)(ctx.R7);
uint _tmp12 = (uint)(_tmp10 - _tmp11);
// The outer loop runs while R1 < R7 (unsigned); running off the end falls through to return 0.
ctx.C = (_tmp10) >= _tmp11;
ctx.V = ((int)((_tmp10 ^ _tmp11) & (_tmp10 ^ _tmp12)) < 0);
if (!ctx.C) {Cycles += (long)(CPUTiming.JumpCycles(34023834u, true));
goto label34023836;}
label34023884:

Cycles += (long)(CPUTiming.FetchCycles(34023872u, 1, true));
uint _arg82 = (uint)(0u);
ctx.N = ((int)(_arg82) < 0);
ctx.Z = (_arg82) == 0u;

// Not-found result; N and Z are set as for a zero move.
ctx.R0 = _arg82;
label34023886:

Cycles += (long)(1);
Cycles += (long)(CPUTiming.FetchCycles(34023872u, 1, true));
uint _tmp13 = (uint)(ctx.R13);
_SP = _tmp13;
ctx.R3 = Memory.Read32(_SP + 0u);
ctx.R4 = Memory.Read32(_SP + 4u);
ctx.R5 = Memory.Read32(_SP + 8u);
ctx.R6 = Memory.Read32(_SP + 12u);
ctx.R7 = Memory.Read32(_SP + 16u);
// The saved R14 is popped as the return target.
uint targ0 = Memory.Read32(_SP + 20u);

//Cleaning up stack.
Cycles -= CPUTiming.SequentialSaving(_SP, 6, false);
ctx.R13 = (uint)(ctx.R13 + (4 * 6));

Cycles += (long)(CPUTiming.JumpCycles(targ0, (targ0 & 1)!=0));
// A target equal to the caller's return address skips dispatch, and bit 0 of the target then sets
// the CPSR Thumb bit.
if ((targ0 & 0xFFFFFFFEu) == _THUMB_RET) goto label34023908;
switch (targ0 & 0xFFFFFFFEu) { 
        case 34023834u: goto label34023836;
        case 34023848u: goto label34023850;
        case 34023870u: goto label34023872;
        case 34023872u: goto label34023874;
        case 34023878u: goto label34023880;
        case 34023882u: goto label34023884;
        case 34023884u: goto label34023886;
    default:
    // A target inside this function's range that matches no label raises JumpError; any other
    // target goes through IndirectJump and TailJump.
    if ((targ0 & 0xFFFFFFFEu) >= 34023814u && (targ0 & 0xFFFFFFFEu) < (34023814u + 18*4u)) {
        throw JumpError("FUN_02072984", 34023884u,targ0);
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
