/*
 * Runs one Thumb routine against a RecompContext. It saves R4 and R14 on the emulated stack and
 * keeps the incoming R0 in R4. It then makes a fixed series of calls whose R1 arguments are picked
 * from two halfword globals: each halfword chooses between passing 1 or 0 (first) and 2 or 0
 * (second) to FUN_020CFDA4, after a FUN_020D0918 call with R1 set to 0xE or 0xD. After that it
 * twice calls FUN_020D0918 and invokes the function pointer at offset 8 of the table addressed by
 * the first word of the returned R0. Each direct call site is paired with a resume label so an
 * unwinding scheduler can re-enter mid-body, and cycle costs accumulate in Scheduler.Cycles
 * throughout.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs{
public static partial class Original {
/// <summary>
/// All arguments and results pass through ctx registers. R0 is the one input read, and it survives
/// every nested call in R4, which is restored from the stack only at the end.
/// </summary>
public static void FUN_020B5BB0(RecompContext ctx) {
NoteEntry(0x020b5bb0);
// Caller's return address with the Thumb bit cleared. The epilogue compares the popped return
// address against it to tell an ordinary return from a jump elsewhere.
uint reentryBase_unwind = (ctx.R14 & ~1u);
// When resuming an unwound call chain, each TakePendingResume test matches one saved post-call
// address and jumps straight to the label after that call, skipping the prologue. For example, a
// pending 0x020b5bd2 lands at L4, just after the first FUN_020CFDA4 call.
if (HasPendingResume) {
if (TakePendingResume(0x020b5bc2)) goto L0;
if (TakePendingResume(0x020b5bc6)) goto L1;
if (TakePendingResume(0x020b5bcc)) goto L2;
if (TakePendingResume(0x020b5bce)) goto L3;
if (TakePendingResume(0x020b5bd2)) goto L4;
if (TakePendingResume(0x020b5be2)) goto L5;
if (TakePendingResume(0x020b5be6)) goto L6;
if (TakePendingResume(0x020b5bee)) goto L7;
if (TakePendingResume(0x020b5bf0)) goto L8;
if (TakePendingResume(0x020b5bf4)) goto L9;
if (TakePendingResume(0x020b5bfc)) goto L10;
if (TakePendingResume(0x020b5c02)) goto L11;
if (TakePendingResume(0x020b5c0a)) goto L12;
if (TakePendingResume(0x020b5c10)) goto L13;
}
// Charges fetch time for the first block; HandleEvents then runs due scheduler events once the
// accumulated Cycles reach NextEvent.
Scheduler.Cycles += FetchCycles(0x020b5ba0, 6, true);
NoteBlock(ctx, 0x020b5bb0);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020b5bb0);
// Prologue push: R4 goes at SP-8 and R14 at SP-4, then SP drops by 8, matching the pop at L13,
// which reads the same two words back in that order.
uint _savedSp = ctx.R13;
uint _spAddr;
_spAddr = _savedSp - 8;
Write32(_spAddr, ctx.R4);
Write32(_spAddr + 4, ctx.R14);
// Subtracts the saving reported for the two consecutive stores from the cycles already charged.
Scheduler.Cycles -= SequentialSaving(_spAddr, 2, true);
ctx.R13 = _savedSp - 8;
// Charges the literal-word read at 0x020b5c14 that supplies the address loaded into R1 next.
Scheduler.Cycles += ReadWordCycles(0x020b5c14);
ctx.R1 = 0x0219f8fc;
// Keeps the incoming R0 in R4 so later blocks can reload it after calls overwrite R0.
ctx.R4 = ctx.R0;
// ldrh r1, [r1]
ctx.R1 = Halfword(ctx.R1);
// cmp r1, #0
{
// Comparing with zero leaves the value unchanged, so C always ends set and V clear, and only Z
// decides the branch. For example, a halfword of 3 gives Z false and falls through to the R1 = 1
// path.
uint _lhs = ctx.R1;
uint _rhs = (uint)(0);
uint _result = _lhs - _rhs;
ctx.Z = _result == 0;
ctx.C = _lhs >= _rhs;
ctx.V = ((int)_lhs < 0) != ((int)_rhs < 0) && ((int)_result < 0) != ((int)_lhs < 0);
}
// beq 0x020b5bc6
if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x020b5bc6, true); goto L1; }
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5ba0, 2, true) + FetchCycles(0x020b5bc0, 1, true);
// mov r1, #0xe
{ uint _imm = 0xe; ctx.N = (int)_imm < 0; ctx.Z = _imm == 0; ctx.R1 = _imm; }
// bl 0x020d0918
Scheduler.Cycles += JumpCycles(0x020d0918, true);
// 0x020b5bc3 is the next instruction with bit 0 set for Thumb. PushActiveCall records the even
// form, which is also the key TakePendingResume and TryResumeAt use for this call site.
ctx.R14 = 0x020b5bc3;
PushActiveCall(0x020b5bc2);
Funcs.FUN_020D0918(ctx);
PopActiveCall();
// If the callee started an unwind, this frame continues only when TryResumeAt accepts this call
// site; otherwise it returns at once without popping its saved words.
if (IsUnwinding && !TryResumeAt(0x020b5bc2)) return;
L0:
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5bc0, 2, true);
// mov r1, #1
{ uint _imm = 0x1; ctx.N = (int)_imm < 0; ctx.Z = _imm == 0; ctx.R1 = _imm; }
// b 0x020b5bce
Scheduler.Cycles += JumpCycles(0x020b5bce, true);
// Both branches of the first test meet at L3 with R1 = 1 or 0 and R0 as FUN_020D0918 left it,
// which become the arguments to FUN_020CFDA4.
goto L3;
L1:
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5bc0, 3, true);
// mov r1, #0xe
{ uint _imm = 0xe; ctx.N = (int)_imm < 0; ctx.Z = _imm == 0; ctx.R1 = _imm; }
// bl 0x020d0918
Scheduler.Cycles += JumpCycles(0x020d0918, true);
ctx.R14 = 0x020b5bcd;
PushActiveCall(0x020b5bcc);
Funcs.FUN_020D0918(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020b5bcc)) return;
L2:
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5bc0, 1, true);
// mov r1, #0
{ uint _imm = 0x0; ctx.N = (int)_imm < 0; ctx.Z = _imm == 0; ctx.R1 = _imm; }
L3:
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5bc0, 2, true);
// bl 0x020cfda4
Scheduler.Cycles += JumpCycles(0x020cfda4, true);
ctx.R14 = 0x020b5bd3;
PushActiveCall(0x020b5bd2);
Funcs.FUN_020CFDA4(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020b5bd2)) return;
L4:
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5bc0, 4, true);
// Stall: writes=Register16|Register8|Register128|Register, reads=Register, fetch_only
Scheduler.Cycles += ReadWordCycles(0x020b5c18);
// Second flag halfword: nonzero selects R1 = 2 and zero selects R1 = 0 for the second FUN_020CFDA4
// call, after a FUN_020D0918 call with R1 = 0xD on both paths.
ctx.R0 = 0x0219f904;
// ldrh r0, [r0]
ctx.R0 = Halfword(ctx.R0);
// cmp r0, #0
ctx.Z = ctx.R0 == 0;
// beq 0x020b5be6
if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x020b5be6, true); goto L6; }
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5bc0, 3, true) + FetchCycles(0x020b5be0, 1, true);
// add r0, r4, #0
{
// Copies the saved argument back into R0 by adding zero, so C and V can only come out clear, while
// N and Z keep their earlier values.
uint _lhs = ctx.R4;
uint _rhs = 0;
uint _result = _lhs + _rhs;
ctx.C = _result < _lhs;
ctx.V = ((int)_lhs < 0) == ((int)_rhs < 0) && ((int)_result < 0) != ((int)_lhs < 0);
ctx.R0 = _result;
}
// mov r1, #0xd
{ uint _imm = 0xd; ctx.N = (int)_imm < 0; ctx.Z = _imm == 0; ctx.R1 = _imm; }
// bl 0x020d0918
Scheduler.Cycles += JumpCycles(0x020d0918, true);
ctx.R14 = 0x020b5be3;
PushActiveCall(0x020b5be2);
Funcs.FUN_020D0918(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020b5be2)) return;
L5:
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5be0, 2, true);
// mov r1, #2
{ uint _imm = 0x2; ctx.N = (int)_imm < 0; ctx.Z = _imm == 0; ctx.R1 = _imm; }
// b 0x020b5bf0
Scheduler.Cycles += JumpCycles(0x020b5bf0, true);
goto L8;
L6:
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5be0, 4, true);
// add r0, r4, #0
{
uint _lhs = ctx.R4;
uint _rhs = 0;
uint _result = _lhs + _rhs;
ctx.C = _result < _lhs;
ctx.V = ((int)_lhs < 0) == ((int)_rhs < 0) && ((int)_result < 0) != ((int)_lhs < 0);
ctx.R0 = _result;
}
// mov r1, #0xd
{ uint _imm = 0xd; ctx.N = (int)_imm < 0; ctx.Z = _imm == 0; ctx.R1 = _imm; }
// bl 0x020d0918
Scheduler.Cycles += JumpCycles(0x020d0918, true);
ctx.R14 = 0x020b5bef;
PushActiveCall(0x020b5bee);
Funcs.FUN_020D0918(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020b5bee)) return;
L7:
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5be0, 1, true);
// mov r1, #0
{ uint _imm = 0x0; ctx.N = (int)_imm < 0; ctx.Z = _imm == 0; ctx.R1 = _imm; }
L8:
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5be0, 2, true);
// bl 0x020cfda4
Scheduler.Cycles += JumpCycles(0x020cfda4, true);
ctx.R14 = 0x020b5bf5;
PushActiveCall(0x020b5bf4);
Funcs.FUN_020CFDA4(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020b5bf4)) return;
L9:
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5be0, 4, true);
// add r0, r4, #0
{
uint _lhs = ctx.R4;
uint _rhs = 0;
uint _result = _lhs + _rhs;
ctx.C = _result < _lhs;
ctx.V = ((int)_lhs < 0) == ((int)_rhs < 0) && ((int)_result < 0) != ((int)_lhs < 0);
ctx.R0 = _result;
}
// mov r1, #0xe
{ uint _imm = 0xe; ctx.N = (int)_imm < 0; ctx.Z = _imm == 0; ctx.R1 = _imm; }
// bl 0x020d0918
Scheduler.Cycles += JumpCycles(0x020d0918, true);
ctx.R14 = 0x020b5bfd;
PushActiveCall(0x020b5bfc);
Funcs.FUN_020D0918(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020b5bfc)) return;
// R0 here is whatever FUN_020D0918 returned. Its first word is read as a table address, and the
// word at offset 8 in that table is called.
L10:
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5be0, 2, true) + FetchCycles(0x020b5c00, 1, true);
// ldr r1, [r0]
ctx.R1 = Word(ctx.R0);
// ldr r1, [r1, #8]
ctx.R1 = Word(ctx.R1 + 0x8);
// blx r1
{
// Dispatch goes through LookupFunc on the runtime target, and bit 0 of the target tells JumpCycles
// whether it is Thumb code. No PushActiveCall wraps this call, though resume at 0x020b5c02 is
// still checked afterwards.
uint _callTarget = ctx.R1;
ctx.R14 = 0x020b5c03;
Scheduler.Cycles += JumpCycles(_callTarget, (_callTarget & 1) != 0);
ctx.R14 = 0x020b5c03;
LookupFunc(_callTarget).Invoke(ctx);
}
if (IsUnwinding && !TryResumeAt(0x020b5c02)) return;
L11:
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5c00, 4, true);
// add r0, r4, #0
{
uint _lhs = ctx.R4;
uint _rhs = 0;
uint _result = _lhs + _rhs;
ctx.C = _result < _lhs;
ctx.V = ((int)_lhs < 0) == ((int)_rhs < 0) && ((int)_result < 0) != ((int)_lhs < 0);
ctx.R0 = _result;
}
// mov r1, #0xd
{ uint _imm = 0xd; ctx.N = (int)_imm < 0; ctx.Z = _imm == 0; ctx.R1 = _imm; }
// bl 0x020d0918
Scheduler.Cycles += JumpCycles(0x020d0918, true);
ctx.R14 = 0x020b5c0b;
PushActiveCall(0x020b5c0a);
Funcs.FUN_020D0918(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020b5c0a)) return;
// Same indirect call as after L10, now on the value returned for argument 0xD.
L12:
// Stall: writes=Register16|Register8|Register128|Register, reads=Register
Scheduler.Cycles += FetchCycles(0x020b5c00, 3, true);
// ldr r1, [r0]
ctx.R1 = Word(ctx.R0);
// ldr r1, [r1, #8]
ctx.R1 = Word(ctx.R1 + 0x8);
// blx r1
{
uint _callTarget = ctx.R1;
ctx.R14 = 0x020b5c11;
Scheduler.Cycles += JumpCycles(_callTarget, (_callTarget & 1) != 0);
ctx.R14 = 0x020b5c11;
LookupFunc(_callTarget).Invoke(ctx);
}
if (IsUnwinding && !TryResumeAt(0x020b5c10)) return;
L13:
// ldmfd r13!, {r4, r14}
Scheduler.Cycles += 1 + FetchCycles(0x020b5c00, 1, true);
// Return address popped from the stack; it is held here and not written to R14.
uint _rv;
{
uint _ldmBase = ctx.R13;
ctx.R4 = Read32(_ldmBase);
_rv = Read32(_ldmBase + 4);
Scheduler.Cycles -= SequentialSaving(_ldmBase, 2, false);
ctx.R13 = _ldmBase + 8;
Scheduler.Cycles += JumpCycles(_rv, (_rv & 1) != 0);
// Bit 0 is stripped only for comparison and stays in _rv, so L14 can still take the Thumb state
// from it.
uint _target = (_rv & ~1u);
// A match with the entry return address is the normal return. For example, a popped 0x020a1235
// sets the Thumb bit at L14, and 0x020a1234 clears it.
if (_target == reentryBase_unwind) goto L14;
// A popped address equal to one of this function's own branch targets continues there as a local
// jump.
switch (_target) {
case 0x020b5bc6: goto L1;
case 0x020b5bce: goto L3;
case 0x020b5be6: goto L6;
case 0x020b5bf0: goto L8;
case 0x020b5c02: goto L11;
case 0x020b5c10: goto L13;
}
// Any other target inside this function's address span has no label to land on and raises
// JumpError.
if (_target >= 0x020b5bb2 && _target < 0x020b5c1c) throw JumpError("FUN_020B5BB0", 0x020b5c10, _rv);
// Targets outside the function go through IndirectJump, then TailJump receives the R14 captured
// here and the entry return address.
uint _rv_spsr = ctx.R14;
IndirectJump(ctx, _rv);
TailJump(ctx, _rv_spsr, reentryBase_unwind);
}
// The Thumb flag (CPSR bit 5, mask 0x20) is set from bit 0 of the return address.
L14:
ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_rv & 1u) << 5), 0xFF);
}
}
}
