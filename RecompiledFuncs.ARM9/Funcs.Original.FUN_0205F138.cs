using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Function at 0x0205F138.
        /// </summary>
public static void FUN_0205F138(RecompContext ctx)
{
// Takes the object in r0, args in r1 to r3, and two stack arguments. It fills the object's colour,
// position offsets and further fields, calls two table entries, and returns the object in r0.
Recomp.NoteEntry(33943864u);
// This is the caller's return address without its Thumb bit. The epilogue compares against it to
// recognise a plain return.
uint FUN_0205F138_ReturnThumbTag = ctx.R14 & ~1u;
if (Recomp.HasPendingResume)
{
// Each pending resume address is tried in order. The first one taken picks the label just after
// its call. If none is taken, the switch falls to default and the routine starts from the top.
switch (Recomp.TakePendingResume(33943878u) ? 33943878u :
Recomp.TakePendingResume(33943902u) ? 33943902u :
Recomp.TakePendingResume(33943912u) ? 33943912u :
Recomp.TakePendingResume(33943928u) ? 33943928u :
Recomp.TakePendingResume(33943948u) ? 33943948u :
Recomp.TakePendingResume(33943968u) ? 33943968u :
Recomp.TakePendingResume(33943972u) ? 33943972u :
Recomp.TakePendingResume(33943982u) ? 33943982u :
Recomp.TakePendingResume(33944002u) ? 33944002u :
Recomp.TakePendingResume(33944022u) ? 33944022u :
Recomp.TakePendingResume(33944024u) ? 33944024u :
Recomp.TakePendingResume(33944048u) ? 33944048u :
Recomp.TakePendingResume(33944100u) ? 33944100u :
Recomp.TakePendingResume(33944108u) ? 33944108u :
Recomp.TakePendingResume(33944124u) ? 33944124u :
Recomp.TakePendingResume(33944136u) ? 33944136u :
Recomp.TakePendingResume(33944138u) ? 33944138u :
Recomp.TakePendingResume(33944140u) ? 33944140u :
Recomp.TakePendingResume(33944148u) ? 33944148u :
Recomp.TakePendingResume(33944152u) ? 33944152u :
Recomp.TakePendingResume(33944160u) ? 33944160u :
Recomp.TakePendingResume(33944176u) ? 33944176u :
Recomp.TakePendingResume(33944188u) ? 33944188u :
Recomp.TakePendingResume(33944190u) ? 33944190u :
Recomp.TakePendingResume(33944200u) ? 33944200u :
Recomp.TakePendingResume(33944204u) ? 33944204u :
Recomp.TakePendingResume(33944216u) ? 33944216u :
Recomp.TakePendingResume(33944228u) ? 33944228u :
Recomp.TakePendingResume(33944230u) ? 33944230u :
Recomp.TakePendingResume(33944234u) ? 33944234u :
Recomp.TakePendingResume(33944244u) ? 33944244u :
Recomp.TakePendingResume(33944268u) ? 33944268u :
Recomp.TakePendingResume(33944278u) ? 33944278u :
Recomp.TakePendingResume(33944292u) ? 33944292u :
Recomp.TakePendingResume(33944300u) ? 33944300u :
Recomp.TakePendingResume(33944316u) ? 33944316u :
Recomp.TakePendingResume(33944328u) ? 33944328u : 0u)
{
case 33943878u: goto L0;
case 33943902u: goto L1;
case 33943912u: goto L2;
case 33943928u: goto L3;
case 33943948u: goto L4;
case 33943968u: goto L5;
case 33943972u: goto L6;
case 33943982u: goto L7;
case 33944002u: goto L8;
case 33944022u: goto L9;
case 33944024u: goto L10;
case 33944048u: goto L11;
case 33944100u: goto L12;
case 33944108u: goto L13;
case 33944124u: goto L14;
case 33944136u: goto L15;
case 33944138u: goto L16;
case 33944140u: goto L17;
case 33944148u: goto L18;
case 33944152u: goto L19;
case 33944160u: goto L20;
case 33944176u: goto L21;
case 33944188u: goto L22;
case 33944190u: goto L23;
case 33944200u: goto L24;
case 33944204u: goto L25;
case 33944216u: goto L26;
case 33944228u: goto L27;
case 33944230u: goto L28;
case 33944234u: goto L29;
case 33944244u: goto L30;
case 33944268u: goto L31;
case 33944278u: goto L32;
case 33944292u: goto L33;
case 33944300u: goto L34;
case 33944316u: goto L35;
case 33944328u: goto L36;
default: break;
}
}
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33943840u, 4, true) + (long)CPUTiming.FetchCycles(33943872u, 3, true);
Recomp.NoteBlock(ctx, 33943864u);
// The prologue cost is already counted, so events due by now run before the body.
if (Scheduler.Cycles >= Scheduler.NextEvent)
{
Recomp.HandleEvents(ctx, 33943864u);
}
// The push saves r1 to r7 and lr as 8 words, 32 bytes below the old r13, with the lowest register
// at the lowest address.
uint r13_Before = ctx.R13;
uint addr = r13_Before - 32;
Memory.Write32(addr, ctx.R1);
Memory.Write32((uint)(addr + 4), ctx.R2);
Memory.Write32((uint)(addr + 8), ctx.R3);
Memory.Write32((uint)(addr + 12), ctx.R4);
Memory.Write32((uint)(addr + 16), ctx.R5);
Memory.Write32((uint)(addr + 20), ctx.R6);
Memory.Write32((uint)(addr + 24), ctx.R7);
Memory.Write32((uint)(addr + 28), ctx.R14);
// The 8 consecutive stores are charged as one sequence, so their saving is taken back off.
Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 8, true);
ctx.R13 = r13_Before - 32;
// r4 holds the object pointer across every call. It is copied to r0 as the return value and popped
// back at the end.
ctx.R4 = (uint)ctx.R0;
// [sp] and [sp+4] keep the incoming r1 and r2 for the whole body. [sp] is passed on at L29, and
// [sp+4] selects the offset mode.
Memory.Write32((uint)(ctx.R13), (uint)ctx.R1);
Memory.Write32((uint)(ctx.R13 + 4), (uint)ctx.R2);
{
// Adding zero copies r3 into r5: C and V always come out false, while N and Z follow the value.
uint _lhs = (uint)(ctx.R3);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.N = ((int)_r) < 0;
ctx.Z = _r == 0;
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R5 = _r;
}
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33730624u, true);
// The return address 33943878 has bit 0 set to mark a Thumb caller. 33943878 is also the key the
// resume switch matches.
ctx.R14 = 33943879u;
Recomp.PushActiveCall(33943878u);
Funcs.FUN_0202B040(ctx);
Recomp.PopActiveCall();
// While unwinding, TryResumeAt decides: true falls through to L0 and carries on, false leaves now
// so the routine can be re-entered later.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33943878u)) return;
L0:
Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33943872u, 12, true) + CPUTiming.ReadWordCycles(33944340u));
ctx.R0 = 34603036;
// NTRModern.ARM9/INSTR: str r5, [r4, #0x18]
Memory.Write32((uint)(ctx.R4 + 24), (uint)ctx.R5);
// [r4] receives 34603036. L35 later calls the entry at offset 0x14 of whatever [r4] points to.
Memory.Write32((uint)(ctx.R4), (uint)ctx.R0);
// NTRModern.ARM9/INSTR: ldr r0, [r5, #0x18]
ctx.R0 = (uint)(Loads.Word((uint)(ctx.R5 + 24)));
// NTRModern.ARM9/INSTR: ldr r6, [pc, #0xd4] ; [pc+8]
ctx.R6 = 34739496;
// The saved-r3 slot at [sp+8] is overwritten below with [r5+0x18] + 184. FUN_0202B0BC receives it
// at L32, and the pop returns it in r3.
Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33944344u);
// NTRModern.ARM9/INSTR: str r0, [r13, #8]
Memory.Write32((uint)(ctx.R13 + 8), (uint)ctx.R0);
// NTRModern.ARM9/INSTR: add r0, r0, #0xb8
ctx.R0 += 184;
// NTRModern.ARM9/INSTR: str r0, [r13, #8]
Memory.Write32((uint)(ctx.R13 + 8), (uint)ctx.R0);
{
uint _lhs = (uint)(ctx.R6);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// NTRModern.ARM9/INSTR: mov r1, #0x64 /* 0x64 */
ctx.R1 = 100;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944356u, true);
ctx.R14 = 33943903u;
Recomp.PushActiveCall(33943902u);
Funcs.FUN_0205F324(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33943902u)) return;
L1:
Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33943872u, 1, true) + CPUTiming.FetchCycles(33943904u, 4, true));
// NTRModern.ARM9/INSTR: mov r5, r0
ctx.R5 = (uint)ctx.R0;
{
// r5 now holds the first FUN_0205F324 result, which is the multiplier for all three colour
// components.
uint _lhs = (uint)(ctx.R6);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// NTRModern.ARM9/INSTR: mov r1, #0
ctx.R1 = 0;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944356u, true);
ctx.R14 = 33943913u;
Recomp.PushActiveCall(33943912u);
Funcs.FUN_0205F324(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33943912u)) return;
L2:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33943904u, 3, true);
// NTRModern.ARM9/INSTR: mov r1, #1
ctx.R1 = 1;
// NTRModern.ARM9/INSTR: tst r0, r1
{
uint _rn = (uint)ctx.R0, _op2 = (uint)ctx.R1;
uint _r = _rn & _op2;
ctx.Z = _r == 0;
}
// Bit 0 of the second FUN_0205F324 result picks the colour set. Clear goes to L6 with factors 139,
// 114, 83 and offsets 76, 46, 17. Set uses factors 52, 51, 49 with offsets 145, 89, 16.
if (ctx.Z)
{
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33943972u, true);
goto L6;
}
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33943904u, 5, true);
// NTRModern.ARM9/INSTR: mov r0, #0x34 /* 0x34 */
ctx.R0 = 52;
// For each component, r5 times a factor is passed with 100 to FUN_020185E8. Its result plus the
// offset is shifted right by 3 (arithmetic) and masked with 31. For example, a result of 0 with
// offset 145 gives 145 >> 3 = 18. The product is 32-bit and wraps.
ctx.R0 = (uint)(ctx.R5 * ctx.R0);
// NTRModern.ARM9/INSTR: mov r1, #0x64 /* 0x64 */
ctx.R1 = 100;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33654248u, false);
ctx.R14 = 33943929u;
Recomp.PushActiveCall(33943928u);
Funcs.FUN_020185E8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33943928u)) return;
L3:
Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33943904u, 4, true) + CPUTiming.FetchCycles(33943936u, 6, true));
// NTRModern.ARM9/INSTR: add r0, r0, #0x91
ctx.R0 += 145;
// NTRModern.ARM9/INSTR: asr r1, r0, #3
ctx.R1 = (uint)((int)ctx.R0 >> (int)(3u & 0x1F));
{
uint _lhs = (uint)(ctx.R1);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R7 = _r;
}
// NTRModern.ARM9/INSTR: mov r0, #0x1f
ctx.R0 = 31;
// NTRModern.ARM9/INSTR: and r7, r0
ctx.R7 &= ctx.R0;
// NTRModern.ARM9/INSTR: mov r0, #0x33 /* 0x33 */
ctx.R0 = 51;
ctx.R0 = (uint)(ctx.R5 * ctx.R0);
// NTRModern.ARM9/INSTR: mov r1, #0x64 /* 0x64 */
ctx.R1 = 100;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33654248u, false);
ctx.R14 = 33943949u;
Recomp.PushActiveCall(33943948u);
Funcs.FUN_020185E8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33943948u)) return;
L4:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33943936u, 10, true);
// NTRModern.ARM9/INSTR: add r0, r0, #0x59 ; 'Y'
ctx.R0 += 89;
// NTRModern.ARM9/INSTR: asr r1, r0, #3
ctx.R1 = (uint)((int)ctx.R0 >> (int)(3u & 0x1F));
{
uint _lhs = (uint)(ctx.R1);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R6 = _r;
}
// NTRModern.ARM9/INSTR: mov r0, #0x1f
ctx.R0 = 31;
// NTRModern.ARM9/INSTR: and r6, r0
ctx.R6 &= ctx.R0;
// NTRModern.ARM9/INSTR: mov r0, #0x31 ; '1'
ctx.R0 = 49;
ctx.R0 = (uint)(ctx.R5 * ctx.R0);
// NTRModern.ARM9/INSTR: mov r1, #0x64 /* 0x64 */
ctx.R1 = 100;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33654248u, false);
ctx.R14 = 33943969u;
Recomp.PushActiveCall(33943968u);
Funcs.FUN_020185E8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33943968u)) return;
L5:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33943968u, 2, true);
// NTRModern.ARM9/INSTR: add r0, r0, #0x10
ctx.R0 += 16;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944024u, true);
goto L10;
L6:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33943968u, 5, true);
// NTRModern.ARM9/INSTR: mov r0, #0x8b
ctx.R0 = 139;
ctx.R0 = (uint)(ctx.R5 * ctx.R0);
// NTRModern.ARM9/INSTR: mov r1, #0x64 /* 0x64 */
ctx.R1 = 100;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33654248u, false);
ctx.R14 = 33943983u;
Recomp.PushActiveCall(33943982u);
Funcs.FUN_020185E8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33943982u)) return;
L7:
Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33943968u, 9, true) + CPUTiming.FetchCycles(33944000u, 1, true));
// NTRModern.ARM9/INSTR: add r0, r0, #0x4c ; 'L'
ctx.R0 += 76;
// NTRModern.ARM9/INSTR: asr r1, r0, #3
ctx.R1 = (uint)((int)ctx.R0 >> (int)(3u & 0x1F));
{
uint _lhs = (uint)(ctx.R1);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R7 = _r;
}
// NTRModern.ARM9/INSTR: mov r0, #0x1f
ctx.R0 = 31;
// NTRModern.ARM9/INSTR: and r7, r0
ctx.R7 &= ctx.R0;
// NTRModern.ARM9/INSTR: mov r0, #0x72 ; 'r'
ctx.R0 = 114;
ctx.R0 = (uint)(ctx.R5 * ctx.R0);
// NTRModern.ARM9/INSTR: mov r1, #0x64 /* 0x64 */
ctx.R1 = 100;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33654248u, false);
ctx.R14 = 33944003u;
Recomp.PushActiveCall(33944002u);
Funcs.FUN_020185E8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944002u)) return;
L8:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944000u, 10, true);
// NTRModern.ARM9/INSTR: add r0, r0, #0x2e ; '.'
ctx.R0 += 46;
// NTRModern.ARM9/INSTR: asr r1, r0, #3
ctx.R1 = (uint)((int)ctx.R0 >> (int)(3u & 0x1F));
{
uint _lhs = (uint)(ctx.R1);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R6 = _r;
}
// NTRModern.ARM9/INSTR: mov r0, #0x1f
ctx.R0 = 31;
// NTRModern.ARM9/INSTR: and r6, r0
ctx.R6 &= ctx.R0;
// NTRModern.ARM9/INSTR: mov r0, #0x53 ; 'S'
ctx.R0 = 83;
ctx.R0 = (uint)(ctx.R5 * ctx.R0);
// NTRModern.ARM9/INSTR: mov r1, #0x64 /* 0x64 */
ctx.R1 = 100;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33654248u, false);
ctx.R14 = 33944023u;
Recomp.PushActiveCall(33944022u);
Funcs.FUN_020185E8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944022u)) return;
L9:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944000u, 1, true);
// NTRModern.ARM9/INSTR: add r0, r0, #0x11
ctx.R0 += 17;
// Both colour paths meet here with the third component still unshifted in r0. r5 takes that
// component once the multiplier is no longer needed.
L10:
Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33944000u, 4, true) + CPUTiming.FetchCycles(33944032u, 8, true));
// NTRModern.ARM9/INSTR: asr r1, r0, #3
ctx.R1 = (uint)((int)ctx.R0 >> (int)(3u & 0x1F));
// NTRModern.ARM9/INSTR: mov r5, r1
ctx.R5 = (uint)ctx.R1;
// NTRModern.ARM9/INSTR: mov r1, r4
ctx.R1 = (uint)ctx.R4;
// NTRModern.ARM9/INSTR: add r1, r1, #0x5c ; '\'
{
uint _lhs = (uint)(ctx.R1);
uint _rhs = 92;
uint _r = (uint)(_lhs + _rhs);
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R1 = _r;
}
// NTRModern.ARM9/INSTR: ldrh r1, [r1]
ctx.R1 = (uint)(Loads.Halfword((uint)(ctx.R1)));
// NTRModern.ARM9/INSTR: mov r0, #0x1f
ctx.R0 = 31;
// NTRModern.ARM9/INSTR: and r5, r0
ctx.R5 &= ctx.R0;
// NTRModern.ARM9/INSTR: lsl r1, r1, #0xe
ctx.R1 <<= (int)(14u & 0x1F);
ctx.R0 = 34739484;
Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33944348u);
// NTRModern.ARM9/INSTR: lsr r1, r1, #0x10
{
// Together with the << 14, this gives halfword >> 2, so 400 becomes 100.
uint _shifted = ctx.R1 >> 16;
ctx.N = ((int)_shifted) < 0;
ctx.Z = _shifted == 0;
// For LSR #16 the carry is bit 15, the last bit shifted out.
ctx.C = (ctx.R1 & 32768u) != 0;
ctx.R1 = _shifted;
}
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944408u, true);
ctx.R14 = 33944049u;
Recomp.PushActiveCall(33944048u);
Funcs.FUN_0205F358(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944048u)) return;
// Halfword [r4+0x5c] gains the FUN_0205F358 result, and Write16 keeps only the low 16 bits.
L11:
Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33944032u, 8, true) + CPUTiming.FetchCycles(33944064u, 9, true));
// NTRModern.ARM9/INSTR: mov r1, r4
ctx.R1 = (uint)ctx.R4;
// NTRModern.ARM9/INSTR: add r1, r1, #0x5c ; '\'
ctx.R1 += 92;
// NTRModern.ARM9/INSTR: ldrh r1, [r1]
ctx.R1 = (uint)(Loads.Halfword((uint)(ctx.R1)));
// NTRModern.ARM9/INSTR: add r1, r1, r0
ctx.R1 += ctx.R0;
// NTRModern.ARM9/INSTR: mov r0, r4
ctx.R0 = (uint)ctx.R4;
// NTRModern.ARM9/INSTR: add r0, r0, #0x5c ; '\'
ctx.R0 += 92;
// NTRModern.ARM9/INSTR: strh r1, [r0]
Memory.Write16((uint)(ctx.R0), (ushort)ctx.R1);
// NTRModern.ARM9/INSTR: lsl r0, r6, #5
ctx.R0 = (uint)(ctx.R6 << (int)(5u & 0x1F));
// NTRModern.ARM9/INSTR: lsl r1, r5, #0xa
ctx.R1 = (uint)(ctx.R5 << (int)(10u & 0x1F));
// NTRModern.ARM9/INSTR: orr r0, r7
ctx.R0 = (uint)(ctx.R0 | ctx.R7);
// NTRModern.ARM9/INSTR: orr r1, r0
ctx.R1 = (uint)(ctx.R1 | ctx.R0);
// The colour is packed as r5 << 10 | r6 << 5 | r7. For example, 31, 0, 0 gives 31744.
ctx.R0 = (uint)ctx.R4;
ctx.R0 += 94;
// NTRModern.ARM9/INSTR: strh r1, [r0]
Memory.Write16((uint)(ctx.R0), (ushort)ctx.R1);
// NTRModern.ARM9/INSTR: ldr r0, [r13, #4]
ctx.R0 = (uint)(Loads.Word((uint)(ctx.R13 + 4)));
{
uint _lhs = (uint)(ctx.R0);
uint _rhs = 3;
uint _r = (uint)(_lhs - _rhs);
ctx.Z = _r == 0;
ctx.C = _lhs >= _rhs;
}
// This is an unsigned "higher" test. Modes above 3, including any with the top bit set, skip all
// three offset writes.
if (ctx.C && !ctx.Z)
{
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944234u, true);
goto L29;
}
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944064u, 7, true);
Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33944344u);
ctx.R6 = 34739496;
// Reads the byte at 33944096 + mode and adds it to 33944098 to get the case address. Mode is 0 to
// 3 at this point.
ctx.R0 = 33944090 + ctx.R0;
ctx.R0 = (uint)(Memory.Read8((uint)(ctx.R0 + 6)));
// NTRModern.ARM9/INSTR: lsl r0, r0, #0x10
ctx.R0 <<= (int)(16u & 0x1F);
// Shifting left then arithmetic right by 16 sign-extends the low half, so a byte from Read8 comes
// out unchanged.
ctx.R0 = (uint)((int)ctx.R0 >> (int)(16u & 0x1F));
// NTRModern.ARM9/INSTR: add r0, pc, r0
uint switchTarget = (uint)(33944098u + ctx.R0);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(switchTarget, true);
uint switchTargetAligned = switchTarget & ~1u;
/*switch*/ if (switchTargetAligned <= 33944140u) {
if (switchTargetAligned == 33944100u) goto L12;
if (switchTargetAligned == 33944140u) goto L17;
} else {
if (switchTargetAligned == 33944152u) goto L19;
if (switchTargetAligned == 33944190u) goto L23;
}
// Any target other than the four case addresses throws instead of jumping.
throw Recomp.SwitchError("FUN_0205F138", 33944094u, switchTarget);
// Case 33944100: [r4+0x48] = 96 - FUN_0205F324(r6, 192), [r4+0x4c] = result for 64 + 16, [r4+0x50]
// = -32 - result for 64.
L12:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944096u, 4, true);
{
uint _lhs = (uint)(ctx.R6);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// NTRModern.ARM9/INSTR: mov r1, #0xc0
ctx.R1 = 192;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944356u, true);
ctx.R14 = 33944109u;
Recomp.PushActiveCall(33944108u);
Funcs.FUN_0205F324(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944108u)) return;
L13:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944096u, 8, true);
// NTRModern.ARM9/INSTR: mov r1, #0x60 ; '`'
ctx.R1 = 96;
ctx.R0 = (uint)(ctx.R1 - ctx.R0);
// NTRModern.ARM9/INSTR: str r0, [r4, #0x48]
Memory.Write32((uint)(ctx.R4 + 72), (uint)ctx.R0);
{
uint _lhs = (uint)(ctx.R6);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// NTRModern.ARM9/INSTR: mov r1, #0x40 ; '@'
ctx.R1 = 64;
// r5 = 64 must survive the next two calls. At L15 it loses 96 and becomes -32 for the subtraction
// at L28.
ctx.R5 = 64;
ctx.N = ((int)ctx.R5) < 0;
ctx.Z = ctx.R5 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944356u, true);
ctx.R14 = 33944125u;
Recomp.PushActiveCall(33944124u);
Funcs.FUN_0205F324(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944124u)) return;
L14:
Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33944096u, 2, true) + CPUTiming.FetchCycles(33944128u, 4, true));
// NTRModern.ARM9/INSTR: add r0, r0, #0x10
ctx.R0 += 16;
// NTRModern.ARM9/INSTR: str r0, [r4, #0x4c] ; 'L'
Memory.Write32((uint)(ctx.R4 + 76), (uint)ctx.R0);
{
uint _lhs = (uint)(ctx.R6);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// NTRModern.ARM9/INSTR: mov r1, #0x40 ; '@'
ctx.R1 = 64;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944356u, true);
ctx.R14 = 33944137u;
Recomp.PushActiveCall(33944136u);
Funcs.FUN_0205F324(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944136u)) return;
L15:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944128u, 1, true);
// NTRModern.ARM9/INSTR: sub r5, r5, #0x60 ; '`'
ctx.R5 -= 96;
// L22 jumps back to this point, so events are polled here as at entry.
L16:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944128u, 1, true);
Recomp.NoteBlock(ctx, 33944138u);
if (Scheduler.Cycles >= Scheduler.NextEvent)
{
Recomp.HandleEvents(ctx, 33944138u);
}
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944230u, true);
goto L28;
// Case 33944140: [r4+0x48] = result for 128 + 64, then it shares L25 with the last case.
L17:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944128u, 4, true);
{
uint _lhs = (uint)(ctx.R6);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// NTRModern.ARM9/INSTR: mov r1, #0x80
ctx.R1 = 128;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944356u, true);
ctx.R14 = 33944149u;
Recomp.PushActiveCall(33944148u);
Funcs.FUN_0205F324(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944148u)) return;
L18:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944128u, 2, true);
// NTRModern.ARM9/INSTR: add r0, r0, #0x40 ; '@'
ctx.R0 += 64;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944204u, true);
goto L25;
// Case 33944152: [r4+0x48] = 96 - result for 192 and [r4+0x4c] = result for 32 + 8. It then
// returns through L16 to L28 with r5 still 32, so [r4+0x50] = 32 - result for 64.
L19:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944128u, 4, true);
{
uint _lhs = (uint)(ctx.R6);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// NTRModern.ARM9/INSTR: mov r1, #0xc0
ctx.R1 = 192;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944356u, true);
ctx.R14 = 33944161u;
Recomp.PushActiveCall(33944160u);
Funcs.FUN_0205F324(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944160u)) return;
L20:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944160u, 8, true);
// NTRModern.ARM9/INSTR: mov r1, #0x60 ; '`'
ctx.R1 = 96;
ctx.R0 = (uint)(ctx.R1 - ctx.R0);
// NTRModern.ARM9/INSTR: str r0, [r4, #0x48]
Memory.Write32((uint)(ctx.R4 + 72), (uint)ctx.R0);
{
uint _lhs = (uint)(ctx.R6);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// NTRModern.ARM9/INSTR: mov r1, #0x20 ; ' '
ctx.R1 = 32;
ctx.R5 = 32;
ctx.N = ((int)ctx.R5) < 0;
ctx.Z = ctx.R5 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944356u, true);
ctx.R14 = 33944177u;
Recomp.PushActiveCall(33944176u);
Funcs.FUN_0205F324(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944176u)) return;
L21:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944160u, 6, true);
// NTRModern.ARM9/INSTR: add r0, r0, #8
ctx.R0 += 8;
// NTRModern.ARM9/INSTR: str r0, [r4, #0x4c] ; 'L'
Memory.Write32((uint)(ctx.R4 + 76), (uint)ctx.R0);
{
uint _lhs = (uint)(ctx.R6);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// NTRModern.ARM9/INSTR: mov r1, #0x40 ; '@'
ctx.R1 = 64;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944356u, true);
ctx.R14 = 33944189u;
Recomp.PushActiveCall(33944188u);
Funcs.FUN_0205F324(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944188u)) return;
L22:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944160u, 1, true);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944138u, true);
goto L16;
// Case 33944190: r5 = 128 - 192 = -64, so [r4+0x48] = -64 - result for 128.
L23:
Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33944160u, 1, true) + CPUTiming.FetchCycles(33944192u, 4, true));
{
uint _lhs = (uint)(ctx.R6);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// NTRModern.ARM9/INSTR: mov r1, #0x80
ctx.R1 = 128;
ctx.R5 = 128;
ctx.N = ((int)ctx.R5) < 0;
ctx.Z = ctx.R5 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944356u, true);
ctx.R14 = 33944201u;
Recomp.PushActiveCall(33944200u);
Funcs.FUN_0205F324(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944200u)) return;
L24:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944192u, 2, true);
// NTRModern.ARM9/INSTR: sub r5, r5, #0xc0
ctx.R5 -= 192;
// NTRModern.ARM9/INSTR: sub r0, r5, r0
ctx.R0 = (uint)(ctx.R5 - ctx.R0);
// Reached from both L17 and L23. [r4+0x4c] = result for 32 + 16, and [r4+0x50] = (32 - 48) -
// result for 32.
L25:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944192u, 6, true);
// NTRModern.ARM9/INSTR: str r0, [r4, #0x48]
Memory.Write32((uint)(ctx.R4 + 72), (uint)ctx.R0);
{
uint _lhs = (uint)(ctx.R6);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// NTRModern.ARM9/INSTR: mov r1, #0x20 ; ' '
ctx.R1 = 32;
ctx.R5 = 32;
ctx.N = ((int)ctx.R5) < 0;
ctx.Z = ctx.R5 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944356u, true);
ctx.R14 = 33944217u;
Recomp.PushActiveCall(33944216u);
Funcs.FUN_0205F324(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944216u)) return;
L26:
Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33944192u, 4, true) + CPUTiming.FetchCycles(33944224u, 2, true));
// NTRModern.ARM9/INSTR: add r0, r0, #0x10
ctx.R0 += 16;
// NTRModern.ARM9/INSTR: str r0, [r4, #0x4c] ; 'L'
Memory.Write32((uint)(ctx.R4 + 76), (uint)ctx.R0);
{
uint _lhs = (uint)(ctx.R6);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// NTRModern.ARM9/INSTR: mov r1, #0x20 ; ' '
ctx.R1 = 32;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944356u, true);
ctx.R14 = 33944229u;
Recomp.PushActiveCall(33944228u);
Funcs.FUN_0205F324(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944228u)) return;
L27:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944224u, 1, true);
// NTRModern.ARM9/INSTR: sub r5, r5, #0x30 ; '0'
ctx.R5 -= 48;
// [r4+0x50] = r5 - r0, where r5 was set by whichever mode path was taken.
L28:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944224u, 2, true);
// NTRModern.ARM9/INSTR: sub r0, r5, r0
ctx.R0 = (uint)(ctx.R5 - ctx.R0);
// NTRModern.ARM9/INSTR: str r0, [r4, #0x50]
Memory.Write32((uint)(ctx.R4 + 80), (uint)ctx.R0);
// Every mode, including the skipped ones, continues here. FUN_02029164 receives r4 + 60 and the
// incoming r1.
L29:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944224u, 5, true);
// NTRModern.ARM9/INSTR: mov r0, r4
ctx.R0 = (uint)ctx.R4;
// NTRModern.ARM9/INSTR: ldr r1, [r13]
ctx.R1 = (uint)(Loads.Word((uint)(ctx.R13)));
{
uint _lhs = (uint)(ctx.R0);
uint _rhs = 60;
uint _r = (uint)(_lhs + _rhs);
ctx.N = ((int)_r) < 0;
ctx.Z = _r == 0;
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33722724u, false);
ctx.R14 = 33944245u;
Recomp.PushActiveCall(33944244u);
Funcs.FUN_02029164(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944244u)) return;
L30:
Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33944224u, 6, true) + CPUTiming.FetchCycles(33944256u, 6, true));
// NTRModern.ARM9/INSTR: ldr r1, [r4, #0x40] ; '@'
ctx.R1 = (uint)(Loads.Word((uint)(ctx.R4 + 64)));
Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33944352u);
// [r4+0x40] grows by 3277 on each run, so 0 becomes 3277.
ctx.R0 = 3277u;
// NTRModern.ARM9/INSTR: add r5, r13, #0x20 ; ' '
ctx.R5 = ctx.R13 + 32;
// NTRModern.ARM9/INSTR: add r0, r1, r0
{
uint _lhs = (uint)(ctx.R1);
uint _rhs = (uint)(ctx.R0);
uint _r = (uint)(_lhs + _rhs);
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// NTRModern.ARM9/INSTR: str r0, [r4, #0x40] ; '@'
Memory.Write32((uint)(ctx.R4 + 64), (uint)ctx.R0);
// NTRModern.ARM9/INSTR: mov r0, #0x1f
ctx.R0 = 31;
// NTRModern.ARM9/INSTR: lsl r0, r0, #0xc
ctx.R0 <<= (int)(12u & 0x1F);
// NTRModern.ARM9/INSTR: str r0, [r4, #0x60] ; '`'
Memory.Write32((uint)(ctx.R4 + 96), (uint)ctx.R0);
// NTRModern.ARM9/INSTR: ldrh r1, [r5]
ctx.R1 = (uint)(Loads.Halfword((uint)(ctx.R5)));
// NTRModern.ARM9/INSTR: lsl r1, r1, #0xc
{
uint _shifted = ctx.R1 << 12;
ctx.N = ((int)_shifted) < 0;
ctx.Z = _shifted == 0;
// For LSL #12 the carry is bit 20, the last bit shifted out.
ctx.C = (ctx.R1 & 1048576u) != 0;
ctx.R1 = _shifted;
}
Scheduler.Cycles += 2L;
ctx.R14 = 33944269u;
Recomp.PushActiveCall(33944268u);
Funcs.FUN_01FF8F20(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944268u)) return;
// The result goes to [r4+0x64]. Then the object stored at [r4+0x18] is called through entry 8 of
// its table, with itself in r0.
L31:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944256u, 5, true);
// NTRModern.ARM9/INSTR: str r0, [r4, #0x64] ; 'd'
Memory.Write32((uint)(ctx.R4 + 100), (uint)ctx.R0);
// NTRModern.ARM9/INSTR: ldr r0, [r4, #0x18]
ctx.R0 = (uint)(Loads.Word((uint)(ctx.R4 + 24)));
// NTRModern.ARM9/INSTR: ldr r1, [r0]
ctx.R1 = (uint)(Loads.Word((uint)(ctx.R0)));
// NTRModern.ARM9/INSTR: ldr r1, [r1, #8]
ctx.R1 = (uint)(Loads.Word((uint)(ctx.R1 + 8)));
// NTRModern.ARM9/INSTR: blx r1
uint callTarget = ctx.R1;
// Bit 0 of the target selects Thumb timing.
Scheduler.Cycles += (long)CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0);
ctx.R14 = 33944279u;
Recomp.LookupFunc(callTarget)(ctx);
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944278u)) return;
// FUN_0202B0BC receives r4 + 28, the value saved at [sp+8], 2 and 1.
L32:
Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33944256u, 5, true) + CPUTiming.FetchCycles(33944288u, 2, true));
// NTRModern.ARM9/INSTR: mov r0, r4
ctx.R0 = (uint)ctx.R4;
// NTRModern.ARM9/INSTR: ldr r1, [r13, #8]
ctx.R1 = (uint)(Loads.Word((uint)(ctx.R13 + 8)));
{
uint _lhs = (uint)(ctx.R0);
uint _rhs = 28;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// NTRModern.ARM9/INSTR: mov r2, #2
ctx.R2 = 2;
// NTRModern.ARM9/INSTR: mov r3, #1
ctx.R3 = 1;
ctx.N = ((int)ctx.R3) < 0;
ctx.Z = ctx.R3 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33730748u, true);
ctx.R14 = 33944293u;
Recomp.PushActiveCall(33944292u);
Funcs.FUN_0202B0BC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944292u)) return;
L33:
Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33944288u, 4, true) + CPUTiming.ReadWordCycles(33944348u));
ctx.R0 = 34739484;
// NTRModern.ARM9/INSTR: mov r1, #8
ctx.R1 = 8;
ctx.N = ((int)ctx.R1) < 0;
ctx.Z = ctx.R1 == 0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33944408u, true);
ctx.R14 = 33944301u;
Recomp.PushActiveCall(33944300u);
Funcs.FUN_0205F358(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944300u)) return;
// The result plus 50 is cut to 16 bits by << 16 then >> 16. For example, -60 gives 0xFFF6 = 65526.
L34:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(33944288u, 8, true);
// NTRModern.ARM9/INSTR: add r1, r0, #0x32 ; '2'
ctx.R1 = (uint)(ctx.R0 + 50);
// NTRModern.ARM9/INSTR: mov r0, r4
ctx.R0 = (uint)ctx.R4;
// NTRModern.ARM9/INSTR: lsl r1, r1, #0x10
ctx.R1 <<= (int)(16u & 0x1F);
{
uint _lhs = (uint)(ctx.R0);
uint _rhs = 84;
uint _r = (uint)(_lhs + _rhs);
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
{
uint _shifted = ctx.R1 >> 16;
ctx.N = ((int)_shifted) < 0;
ctx.Z = _shifted == 0;
ctx.C = (ctx.R1 & 32768u) != 0;
ctx.R1 = _shifted;
}
Scheduler.Cycles += (long)CPUTiming.JumpCycles(33730688u, true);
ctx.R14 = 33944317u;
Recomp.PushActiveCall(33944316u);
Funcs.FUN_0202B080(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944316u)) return;
L35:
Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33944288u, 2, true) + CPUTiming.FetchCycles(33944320u, 4, true));
{
uint _lhs = (uint)(ctx.R4);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// [r4] still holds the table written at L0. Its entry at 0x14 receives r4, the second stack
// argument from [sp+36], and 3.
ctx.R3 = Loads.Word((uint)(ctx.R0));
// NTRModern.ARM9/INSTR: ldr r1, [r13, #0x24] ; '$'
ctx.R1 = (uint)(Loads.Word((uint)(ctx.R13 + 36)));
// NTRModern.ARM9/INSTR: ldr r3, [r3, #0x14]
ctx.R3 = (uint)(Loads.Word((uint)(ctx.R3 + 20)));
// NTRModern.ARM9/INSTR: mov r2, #3
ctx.R2 = 3;
ctx.N = ((int)ctx.R2) < 0;
ctx.Z = ctx.R2 == 0;
// NTRModern.ARM9/INSTR: blx r3
uint methodTarget = ctx.R3;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(methodTarget, (methodTarget & 1u) != 0);
ctx.R14 = 33944329u;
Recomp.LookupFunc(methodTarget)(ctx);
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33944328u)) return;
// The first stack argument's halfword overwrites [r4+0x5c], replacing the sum stored after L11.
L36:
uint returnTarget;
uint returnTargetAligned;
do
{
Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(33944320u, 6, true);
// NTRModern.ARM9/INSTR: mov r0, r4
ctx.R0 = (uint)ctx.R4;
// NTRModern.ARM9/INSTR: ldrh r1, [r5]
ctx.R1 = (uint)(Loads.Halfword((uint)(ctx.R5)));
// NTRModern.ARM9/INSTR: add r0, r0, #0x5c ; '\'
ctx.R0 += 92;
// NTRModern.ARM9/INSTR: strh r1, [r0]
Memory.Write16((uint)(ctx.R0), (ushort)ctx.R1);
{
uint _lhs = (uint)(ctx.R4);
uint _rhs = 0;
uint _r = (uint)(_lhs + _rhs);
ctx.N = ((int)_r) < 0;
ctx.Z = _r == 0;
ctx.C = _r < _lhs;
ctx.V = (((int)((((_lhs ^ _r) & (_rhs ^ _r))))) < 0);
ctx.R0 = _r;
}
// The pop mirrors the push, so r1 to r7 come back from the same slots, including the replaced
// [sp+8].
uint r13_AtPop = ctx.R13;
ctx.R1 = Memory.Read32(r13_AtPop);
ctx.R2 = Memory.Read32((uint)(r13_AtPop + 4));
ctx.R3 = Memory.Read32((uint)(r13_AtPop + 8));
ctx.R4 = Memory.Read32((uint)(r13_AtPop + 12));
ctx.R5 = Memory.Read32((uint)(r13_AtPop + 16));
ctx.R6 = Memory.Read32((uint)(r13_AtPop + 20));
ctx.R7 = Memory.Read32((uint)(r13_AtPop + 24));
returnTarget = Memory.Read32((uint)(r13_AtPop + 28));
Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r13_AtPop, 8, false);
ctx.R13 = r13_AtPop + 32;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0);
// The popped address equals the caller's return address, ignoring bit 0, so this is an ordinary
// return.
if ((returnTarget & ~1u) == FUN_0205F138_ReturnThumbTag) goto L37;
returnTargetAligned = returnTarget & ~1u;
// A popped address inside this routine continues at the matching label instead of leaving.
if (returnTargetAligned == 33943972u) goto L6;
if (returnTargetAligned == 33944024u) goto L10;
if (returnTargetAligned == 33944100u) goto L12;
if (returnTargetAligned == 33944138u) goto L16;
if (returnTargetAligned == 33944140u) goto L17;
if (returnTargetAligned == 33944152u) goto L19;
if (returnTargetAligned == 33944190u) goto L23;
if (returnTargetAligned == 33944204u) goto L25;
if (returnTargetAligned == 33944230u) goto L28;
if (returnTargetAligned == 33944234u) goto L29;
if (returnTargetAligned == 33944278u) goto L32;
}
while (returnTargetAligned == 33944328u);
// Unsigned subtraction turns addresses below 33943866 into huge values, so one compare catches any
// target from 33943866 to 33944355 that matched no label above.
if ((returnTarget & ~1u) - 33943866u < 490u)
{
throw Recomp.JumpError("FUN_0205F138", 33944338u, returnTarget);
}
uint previousReturn = ctx.R14;
// Any other address outside the routine goes to the dispatcher, and control then leaves as a tail
// jump.
Recomp.IndirectJump(ctx, returnTarget);
Recomp.TailJump(ctx, previousReturn, FUN_0205F138_ReturnThumbTag);
// Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address.
L37:
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 255);
}
    }
}
