/*
 * Recompiled Thumb routine that takes a pointer in R0, keeps it in R4, updates word fields at +0xC
 * and +0x8 from helper-call results, and returns 1 or 0 in R0. It saves R1–R5 and LR in a 24-byte
 * frame. When byte +0x20 is nonzero, it first runs a block that subtracts a helper-derived value
 * from word +0xC and calls FUN_020302FC. Byte +0x1C then chooses whether word +0x28 is added to or
 * subtracted from word +0x8, and the result is compared against a bound built from halfword +0x16
 * or +0x14. Every call is followed by an AfterCall label, so a pending resume at entry can jump
 * straight back after that call. Each of the three epilogues pops the frame and then returns,
 * continues at a local label, throws, or hands off to an indirect jump.
 */
#pragma warning disable 9
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
public static partial class Original {
public static void OV2_FUN_02283000(LibRecomp.RecompContext ctx) {
LibRecomp.ARM9.Recomp.NoteEntry(0x02283000);
// Holds the caller's return address from LR with bit 0 cleared. Each epilogue compares the popped
// target against it to tell a plain return to the caller from any other jump.
uint newThumbBit = ctx.R14 & 0xFFFFFFFEu;
// When a resume is pending, each TakePendingResume call tests one return or branch address and
// jumps to the label that follows it. The frame push below is skipped, so the frame from the
// earlier entry must still be on the stack.
if (LibRecomp.ARM9.Recomp.HasPendingResume) {
    // Resuming — scan resume IDs to find target re-entry label.
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283014)) goto AfterCall_0;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283020)) goto AfterCall_1;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283028)) goto AfterCall_2;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283032)) goto AfterCall_3;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283034)) goto AfterCall_4;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228303A)) goto AfterCall_5;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283042)) goto AfterCall_6;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228304A)) goto AfterCall_7;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228304E)) goto AfterCall_8;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283068)) goto AfterCall_9;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283084)) goto AfterCall_10;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228308E)) goto AfterCall_11;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283090)) goto AfterCall_12;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283096)) goto AfterCall_13;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228309E)) goto AfterCall_14;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022830A2)) goto AfterCall_15;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022830AC)) goto AfterCall_16;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022830C0)) goto AfterCall_17;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022830CA)) goto AfterCall_18;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022830CC)) goto AfterCall_19;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022830D2)) goto AfterCall_20;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022830DA)) goto AfterCall_21;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022830DE)) goto AfterCall_22;
    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022830E8)) goto AfterCall_23;
}
// The entry block's fetch cycles are charged before the event check, so events that fall due
// during this block run before its stores touch memory.
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283000, 6, true);
LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02283000);
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02283000);
}
{ uint _push=ctx.R13; uint _originSP=_push-24;
  // Frame layout from the new SP: R1 at +0, R2 at +4, R3 at +8, R4 at +12, R5 at +16 and LR at
  // +20. The epilogues read back from exactly these offsets.
  NTRModern.ARM9.Memory.Write32(_originSP+0, ctx.R1);
  NTRModern.ARM9.Memory.Write32(_originSP+4, ctx.R2);
  NTRModern.ARM9.Memory.Write32(_originSP+8, ctx.R3);
  NTRModern.ARM9.Memory.Write32(_originSP+12, ctx.R4);
  NTRModern.ARM9.Memory.Write32(_originSP+16, ctx.R5);
  NTRModern.ARM9.Memory.Write32(_originSP+20, ctx.R14);
  // The six stores are charged as one sequential burst, and the cost of SequentialSaving is then
  // taken off the cycle count.
  NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_originSP, 6, true);
  // SP is lowered only after all six stores, which use _originSP as their base address.
  ctx.R13 = _push - 24; }
// R4 keeps the incoming pointer for the rest of the routine. Every field access below is R4 plus
// an offset.
ctx.R4 = ctx.R0;
ctx.R0 = ctx.R0 + 0x00000020;
// Reads the byte at +0x20 and tests it against zero. When it is zero, the whole block up to
// FUN_020302FC is skipped and control goes to AfterCall_9.
ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
{ uint _rn=ctx.R0; uint _rm=(0x00000000); uint _r=(_rn-_rm);
  ctx.Z = _r==0;
  ctx.C = _rn>=_rm;
  ctx.V = ((_rn^_rm)&(_rn^_r))>>31!=0; }
if (ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02283068, true);
goto AfterCall_9;
}
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283000, 4, true);
// Loads 0xE into R0 and also into R5 in the flag-setting move below. R5 supplies the same argument
// again for the second call to FUN_02034920.
ctx.R0 = (0x0000000E);
{ uint _r=(0x0000000E);
  ctx.N = _r>>31!=0;
  ctx.Z = _r==0;
  ctx.R5 = _r; }
{ const uint _ret = 0x02283014u;
// The second argument to JumpCycles is the target's Thumb bit, as in the epilogues. It is true
// here and false for the calls to FUN_020182C8, FUN_02018F44, FUN_02019174 and FUN_020189D8.
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02034920, true);
// Bit 0 of the return address is set so the callee returns in Thumb state. _ret is the same
// address that TakePendingResume checks at entry.
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_02034920(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
// While unwinding, this frame stays only if TryResumeAt accepts _ret. Otherwise it returns at once
// and leaves its stack frame in place.
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_0:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283000, 3, true);
// Adds 8 to the callee's result and tests it against zero. Comparing with zero always leaves V
// clear, so the branch is a signed test for a result of zero or less. Example: a result of
// 0xFFFFFFF8 gives 0, Z is set, and control goes to AfterCall_4; a result of 0xFFFFFFF9 gives 1
// and falls through.
ctx.R0 = ctx.R0 + 0x00000008;
{ uint _rn=ctx.R0; uint _rm=(0x00000000); uint _r=(_rn-_rm);
  ctx.N = (_r>>31)!=0;
  ctx.Z = _r==0;
  ctx.V = ((_rn^_rm)&(_rn^_r))>>31!=0; }
if (ctx.Z || ctx.N != ctx.V) {
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02283034, true);
goto AfterCall_4;
}
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283000, 3, true);
{ uint _rn=ctx.R5; uint _rm=(0x00000000); uint _r=(_rn+_rm);
  // Flag-setting copy of R5, which was loaded with 0xE before the first call, into R0 for the next
  // call.
  ctx.N = (_r>>31)!=0;
  ctx.Z = _r==0;
  ctx.C = _r<_rn;
  ctx.V = ((_rn^_r)&(_rm^_r))>>31!=0;
  ctx.R0 = _r; }
{ const uint _ret = 0x02283020u;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02034920, true);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_02034920(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_1:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283020, 4, true);
{ uint _rn=ctx.R0; uint _rm=(0x00000008); uint _r=(_rn+_rm);
  // The result plus 8 is shifted left by 12 below before it goes to FUN_020182C8. Example: 2
  // becomes 10, then 0xA000. Carry takes bit 20 of the unshifted value, which is the last bit
  // shifted out.
  ctx.V = ((_rn^_r)&(_rm^_r))>>31!=0;
  ctx.R0 = _r; }
{ uint _r=(ctx.R0<<0xc); ctx.N=_r>>31!=0; ctx.Z=_r==0; ctx.C=(ctx.R0&0x00100000u)!=0; ctx.R0=_r; }
{ const uint _ret = 0x02283028u;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020182c8, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_020182C8(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_2:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283020, 5, true);
{ uint _rn=ctx.R0; uint _rm=(0x00000000); uint _r=(_rn+_rm);
  ctx.V = ((_rn^_r)&(_rm^_r))>>31!=0;
  // The value returned by FUN_020182C8 moves to R1, and R0 gets a fixed constant. On this
  // positive-sign path the constant is passed first.
  ctx.R1 = _r; }
// 0x3F shifted left by 24 gives 0x3F000000. Carry comes from bit 8 of 0x3F, which is 0.
ctx.R0 = (0x0000003F);
{ uint _r=(ctx.R0<<0x18); ctx.N=_r>>31!=0; ctx.Z=_r==0; ctx.C=(ctx.R0&0x00000100u)!=0; ctx.R0=_r; }
{ const uint _ret = 0x02283032u;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f44, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_02018F44(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_3:;
// Skips the non-positive path and joins it at AfterCall_7.
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283020, 1, true);
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0228304A, true);
goto AfterCall_7;
// Reached when the first result plus 8 was zero or less. It calls FUN_02034920 with R5 as
// argument, applies the same add-8 and shift, and then uses FUN_02019174 instead of FUN_02018F44.
AfterCall_4:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283020, 3, true);
{ uint _rn=ctx.R5; uint _rm=(0x00000000); uint _r=(_rn+_rm);
  ctx.N = (_r>>31)!=0;
  ctx.Z = _r==0;
  ctx.C = _r<_rn;
  ctx.V = ((_rn^_r)&(_rm^_r))>>31!=0;
  ctx.R0 = _r; }
{ const uint _ret = 0x0228303Au;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02034920, true);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_02034920(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_5:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283020, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283040, 1, true);
{ uint _rn=ctx.R0; uint _rm=(0x00000008); uint _r=(_rn+_rm);
  ctx.V = ((_rn^_r)&(_rm^_r))>>31!=0;
  ctx.R0 = _r; }
{ uint _r=(ctx.R0<<0xc); ctx.N=_r>>31!=0; ctx.Z=_r==0; ctx.C=(ctx.R0&0x00100000u)!=0; ctx.R0=_r; }
{ const uint _ret = 0x02283042u;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020182c8, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_020182C8(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_6:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283040, 4, true);
// On this path the value from FUN_020182C8 stays in R0 and 0x3F000000 goes in R1, the reverse of
// the order used with FUN_02018F44.
ctx.R1 = (0x0000003F);
{ uint _r=(ctx.R1<<0x18); ctx.N=_r>>31!=0; ctx.Z=_r==0; ctx.C=(ctx.R1&0x00000100u)!=0; ctx.R1=_r; }
{ const uint _ret = 0x0228304Au;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02019174, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_02019174(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_7:;
// Both paths meet here. FUN_020189D8 receives whatever R0 the previous callee left.
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283040, 2, true);
{ const uint _ret = 0x0228304Eu;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020189d8, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_020189D8(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_8:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283040, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283060, 4, true);
// Subtracts FUN_020189D8's result from word +0xC and stores it back. Example: 0x5000 minus 0x1000
// stores 0x4000.
ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x0000000C);
ctx.R2 = (0x00000000);
ctx.R0 = ctx.R1 - ctx.R0;
NTRModern.ARM9.Memory.Write32((ctx.R4 + (0x0000000C)), ctx.R0);
// The outgoing values 0 and 1 are written into the frame slots that hold the saved R1 and R2. The
// epilogues reload R1 and R2 from those same slots.
NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
ctx.R3 = (0x00000001);
NTRModern.ARM9.Memory.Write32((ctx.R13 + (0x00000004)), ctx.R3);
// Arguments for FUN_020302FC: R0 is word +0x4 plus 0x18, R1 is 3, R2 is 0, and R3 is 1 shifted
// left by 12, which is 0x1000.
ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x00000004);
ctx.R1 = (0x00000003);
{ uint _rn=ctx.R0; uint _rm=(0x00000018); uint _r=(_rn+_rm);
  ctx.V = ((_rn^_r)&(_rm^_r))>>31!=0;
  ctx.R0 = _r; }
{ uint _r=(ctx.R3<<0xc); ctx.N=_r>>31!=0; ctx.Z=_r==0; ctx.C=(ctx.R3&0x00100000u)!=0; ctx.R3=_r; }
{ const uint _ret = 0x02283068u;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020302fc, true);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_020302FC(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
// Reached straight from entry when byte +0x20 is zero, or after FUN_020302FC. R1 keeps word +0x8
// for both branches below.
AfterCall_9:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283060, 4, true);
// Byte +0x1C chooses the direction. Nonzero adds word +0x28 to word +0x8; zero jumps to
// AfterCall_16, which subtracts it.
ctx.R0 = NTRModern.ARM9.Memory.Read8((ctx.R4 + (0x0000001C)));
ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x00000008);
ctx.Z = ctx.R0==0;
if (ctx.Z) {
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x022830AC, true);
goto AfterCall_16;
}
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283060, 7, true);
// Stores word +0x8 plus word +0x28 back into +0x8. The sum wraps modulo 2^32.
ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x00000028);
ctx.R0 = ctx.R1 + ctx.R0;
NTRModern.ARM9.Memory.Write32((ctx.R4 + (0x00000008)), ctx.R0);
ctx.R0 = (0x00000016);
// The halfword at +0x16 is sign-extended, so 0xFFFF becomes 0xFFFFFFFF and takes the zero-or-less
// branch to AfterCall_12. Comparing with zero always leaves V clear.
ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4+ctx.R0);
{ uint _rn=ctx.R0; uint _rm=(0x00000000); uint _r=(_rn-_rm);
  ctx.N = (_r>>31)!=0;
  ctx.Z = _r==0;
  ctx.V = ((_rn^_rm)&(_rn^_r))>>31!=0; }
if (ctx.Z || ctx.N != ctx.V) {
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02283090, true);
goto AfterCall_12;
}
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283060, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283080, 2, true);
{ uint _r=(ctx.R0<<0xc); ctx.N=_r>>31!=0; ctx.Z=_r==0; ctx.C=(ctx.R0&0x00100000u)!=0; ctx.R0=_r; }
{ const uint _ret = 0x02283084u;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020182c8, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_020182C8(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_10:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283080, 5, true);
{ uint _rn=ctx.R0; uint _rm=(0x00000000); uint _r=(_rn+_rm);
  ctx.V = ((_rn^_r)&(_rm^_r))>>31!=0;
  ctx.R1 = _r; }
ctx.R0 = (0x0000003F);
{ uint _r=(ctx.R0<<0x18); ctx.N=_r>>31!=0; ctx.Z=_r==0; ctx.C=(ctx.R0&0x00000100u)!=0; ctx.R0=_r; }
{ const uint _ret = 0x0228308Eu;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f44, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_02018F44(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_11:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283080, 1, true);
// Skips the non-positive path and joins it at AfterCall_14.
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0228309E, true);
goto AfterCall_14;
AfterCall_12:;
// Non-positive halfword path: the same shift and FUN_020182C8 call, then FUN_02019174 with
// 0x3F000000 in R1.
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283080, 3, true);
{ uint _r=(ctx.R0<<0xc); ctx.N=_r>>31!=0; ctx.Z=_r==0; ctx.C=(ctx.R0&0x00100000u)!=0; ctx.R0=_r; }
{ const uint _ret = 0x02283096u;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020182c8, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_020182C8(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_13:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283080, 4, true);
ctx.R1 = (0x0000003F);
{ uint _r=(ctx.R1<<0x18); ctx.N=_r>>31!=0; ctx.Z=_r==0; ctx.C=(ctx.R1&0x00000100u)!=0; ctx.R1=_r; }
{ const uint _ret = 0x0228309Eu;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02019174, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_02019174(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_14:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283080, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x022830A0, 1, true);
{ const uint _ret = 0x022830A2u;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020189d8, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_020189D8(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_15:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022830A0, 3, true);
// Reloads the updated word +0x8 and compares it with the bound as signed values. It returns 0 when
// the word is less than or equal to the bound and 1 when it is greater. Example: R1=0x3000 and
// R0=0x2000 give 0x1000 with N, Z and V all clear, so it falls through and returns 1.
ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x00000008);
{ uint _rn=ctx.R1; uint _rm=ctx.R0; uint _r=(_rn-_rm);
  ctx.N = (_r>>31)!=0;
  ctx.Z = _r==0;
  ctx.C = _rn>=_rm;
  ctx.V = ((_rn^_rm)&(_rn^_r))>>31!=0; }
if (ctx.Z || ctx.N != ctx.V) {
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x022830E8, true);
goto AfterCall_23;
}
// The extra 1L cycle is charged alongside the fetches of the final two instructions.
NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x022830A0, 2, true);
{ uint _r=(0x00000001);
  ctx.N = _r>>31!=0;
  ctx.Z = _r==0;
  ctx.R0 = _r; }
{ uint _sp=ctx.R13;
  uint _laddr=_sp;
  // Reloads R1–R5 from the frame and reads the saved LR as the return target. R1 and R2 come back
  // as 0 and 1 if the block at +0x20 stored them there.
  ctx.R1 = NTRModern.ARM9.Memory.Read32(_laddr);
  ctx.R2 = NTRModern.ARM9.Memory.Read32(_laddr+4);
  ctx.R3 = NTRModern.ARM9.Memory.Read32(_laddr+8);
  ctx.R4 = NTRModern.ARM9.Memory.Read32(_laddr+12);
  ctx.R5 = NTRModern.ARM9.Memory.Read32(_laddr+16);
uint _target = NTRModern.ARM9.Memory.Read32(_laddr+20);

// Charges the six-word load as one sequential transfer, then releases the 24-byte frame.
NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_laddr, 6, false);
ctx.R13 = _sp+24;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_target, (_target&1)!=0);
// A target equal to the entry return address is a plain return and skips straight to the CPSR
// update.
uint _dest = _target & 0xFFFFFFFEu;
if (_dest != newThumbBit) {
    // Any other target that is one of this routine's labels continues inside the routine instead
    // of returning.
    switch (_dest) {
        case 0x02283034u: goto AfterCall_4;
        case 0x0228304Au: goto AfterCall_7;
        case 0x02283068u: goto AfterCall_9;
        case 0x02283090u: goto AfterCall_12;
        case 0x0228309Eu: goto AfterCall_14;
        case 0x022830ACu: goto AfterCall_16;
        case 0x022830CCu: goto AfterCall_19;
        case 0x022830DAu: goto AfterCall_21;
        case 0x022830E8u: goto AfterCall_23;
    }
    // The unsigned subtraction tests for 0x02283002 through 0x022830EB in one comparison, and any
    // target there that is not a label throws. Example: 0x02283010 gives 0x0E, which throws.
    // 0x02283000 wraps to 0xFFFFFFFE, so it is not thrown and goes to the indirect jump.
    if (_dest - 0x02283002u < 0x000000EAu) {
        throw LibRecomp.ARM9.Recomp.JumpError("OV2_FUN_02283000", 0x022830AAu, _target);
    }
    // Targets outside the routine go through IndirectJump, and then TailJump is called with the LR
    // held before that jump and the entry return address.
    uint _savedLr = ctx.R14;
    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _target);
    LibRecomp.ARM9.Recomp.TailJump(ctx, _savedLr, newThumbBit);
}

// Clears CPSR bit 5 (Thumb state) and sets it from bit 0 of the return address.
ctx.WriteCPSR((ctx.CPSR&0xFFFFFFDFu)|((_target & 1u)<<5), 0x000000ff);
return; }
// Reached when byte +0x1C is zero. R1 still holds word +0x8 read at AfterCall_9, and word +0x28 is
// subtracted from it, wrapping modulo 2^32.
AfterCall_16:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022830A0, 7, true);
ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x00000028);
ctx.R0 = ctx.R1 - ctx.R0;
NTRModern.ARM9.Memory.Write32((ctx.R4 + (0x00000008)), ctx.R0);
ctx.R0 = (0x00000014);
// This branch takes its halfword from +0x14 rather than +0x16. It uses the same sign test and the
// same two call paths.
ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4+ctx.R0);
{ uint _rn=ctx.R0; uint _rm=(0x00000000); uint _r=(_rn-_rm);
  ctx.N = (_r>>31)!=0;
  ctx.Z = _r==0;
  ctx.V = ((_rn^_rm)&(_rn^_r))>>31!=0; }
if (ctx.Z || ctx.N != ctx.V) {
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x022830CC, true);
goto AfterCall_19;
}
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022830A0, 3, true);
{ uint _r=(ctx.R0<<0xc); ctx.N=_r>>31!=0; ctx.Z=_r==0; ctx.C=(ctx.R0&0x00100000u)!=0; ctx.R0=_r; }
{ const uint _ret = 0x022830C0u;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020182c8, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_020182C8(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_17:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022830C0, 5, true);
{ uint _rn=ctx.R0; uint _rm=(0x00000000); uint _r=(_rn+_rm);
  ctx.V = ((_rn^_r)&(_rm^_r))>>31!=0;
  ctx.R1 = _r; }
ctx.R0 = (0x0000003F);
{ uint _r=(ctx.R0<<0x18); ctx.N=_r>>31!=0; ctx.Z=_r==0; ctx.C=(ctx.R0&0x00000100u)!=0; ctx.R0=_r; }
{ const uint _ret = 0x022830CAu;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f44, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_02018F44(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_18:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022830C0, 1, true);
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x022830DA, true);
goto AfterCall_21;
AfterCall_19:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022830C0, 3, true);
{ uint _r=(ctx.R0<<0xc); ctx.N=_r>>31!=0; ctx.Z=_r==0; ctx.C=(ctx.R0&0x00100000u)!=0; ctx.R0=_r; }
{ const uint _ret = 0x022830D2u;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020182c8, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_020182C8(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_20:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022830C0, 4, true);
ctx.R1 = (0x0000003F);
{ uint _r=(ctx.R1<<0x18); ctx.N=_r>>31!=0; ctx.Z=_r==0; ctx.C=(ctx.R1&0x00000100u)!=0; ctx.R1=_r; }
{ const uint _ret = 0x022830DAu;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02019174, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_02019174(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_21:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022830C0, 2, true);
{ const uint _ret = 0x022830DEu;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020189d8, false);
ctx.R14 = _ret | 1u;
LibRecomp.ARM9.Recomp.PushActiveCall(_ret);
Funcs.FUN_020189D8(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(_ret)) return; }
AfterCall_22:;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022830C0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x022830E0, 2, true);
// The reverse test of the add branch: it returns 0 when the word is greater than or equal to the
// bound. Z is not computed because N equal to V alone decides the jump. Example: R1=0x1000 and
// R0=0x2000 give 0xFFFFF000 with N set and V clear, so it falls through and returns 1.
ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x00000008);
{ uint _rn=ctx.R1; uint _rm=ctx.R0; uint _r=(_rn-_rm);
  ctx.N = (_r>>31)!=0;
  ctx.C = _rn>=_rm;
  ctx.V = ((_rn^_rm)&(_rn^_r))>>31!=0; }
if (ctx.N == ctx.V) {
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x022830E8, true);
goto AfterCall_23;
}
NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x022830E0, 2, true);
{ uint _r=(0x00000001);
  ctx.N = _r>>31!=0;
  ctx.Z = _r==0;
  ctx.R0 = _r; }
{ uint _sp=ctx.R13;
  uint _laddr=_sp;
  ctx.R1 = NTRModern.ARM9.Memory.Read32(_laddr);
  ctx.R2 = NTRModern.ARM9.Memory.Read32(_laddr+4);
  ctx.R3 = NTRModern.ARM9.Memory.Read32(_laddr+8);
  ctx.R4 = NTRModern.ARM9.Memory.Read32(_laddr+12);
  ctx.R5 = NTRModern.ARM9.Memory.Read32(_laddr+16);
uint _target = NTRModern.ARM9.Memory.Read32(_laddr+20);

NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_laddr, 6, false);
ctx.R13 = _sp+24;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_target, (_target&1)!=0);
uint _dest = _target & 0xFFFFFFFEu;
if (_dest != newThumbBit) {
    switch (_dest) {
        case 0x02283034u: goto AfterCall_4;
        case 0x0228304Au: goto AfterCall_7;
        case 0x02283068u: goto AfterCall_9;
        case 0x02283090u: goto AfterCall_12;
        case 0x0228309Eu: goto AfterCall_14;
        case 0x022830ACu: goto AfterCall_16;
        case 0x022830CCu: goto AfterCall_19;
        case 0x022830DAu: goto AfterCall_21;
        case 0x022830E8u: goto AfterCall_23;
    }
    if (_dest - 0x02283002u < 0x000000EAu) {
        // Each epilogue gives JumpError its own address constant, so the error identifies which
        // pop was taken.
        throw LibRecomp.ARM9.Recomp.JumpError("OV2_FUN_02283000", 0x022830E6u, _target);
    }
    uint _savedLr = ctx.R14;
    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _target);
    LibRecomp.ARM9.Recomp.TailJump(ctx, _savedLr, newThumbBit);
}

// Same Thumb-bit update as the first epilogue, taken from bit 0 of the popped target.
ctx.WriteCPSR((ctx.CPSR&0xFFFFFFDFu)|((_target & 1u)<<5), 0x000000ff);
return; }
// Shared exit for both failed comparisons. It sets R0 to 0 and then pops the frame exactly as the
// two other epilogues do.
AfterCall_23:;
NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x022830E0, 2, true);
{ uint _r=(0x00000000);
  ctx.N = _r>>31!=0;
  ctx.Z = _r==0;
  ctx.R0 = _r; }
{ uint _sp=ctx.R13;
  uint _laddr=_sp;
  ctx.R1 = NTRModern.ARM9.Memory.Read32(_laddr);
  ctx.R2 = NTRModern.ARM9.Memory.Read32(_laddr+4);
  ctx.R3 = NTRModern.ARM9.Memory.Read32(_laddr+8);
  ctx.R4 = NTRModern.ARM9.Memory.Read32(_laddr+12);
  ctx.R5 = NTRModern.ARM9.Memory.Read32(_laddr+16);
uint _target = NTRModern.ARM9.Memory.Read32(_laddr+20);

NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_laddr, 6, false);
ctx.R13 = _sp+24;
NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_target, (_target&1)!=0);
uint _dest = _target & 0xFFFFFFFEu;
if (_dest != newThumbBit) {
    switch (_dest) {
        case 0x02283034u: goto AfterCall_4;
        case 0x0228304Au: goto AfterCall_7;
        case 0x02283068u: goto AfterCall_9;
        case 0x02283090u: goto AfterCall_12;
        case 0x0228309Eu: goto AfterCall_14;
        case 0x022830ACu: goto AfterCall_16;
        case 0x022830CCu: goto AfterCall_19;
        case 0x022830DAu: goto AfterCall_21;
        case 0x022830E8u: goto AfterCall_23;
    }
    if (_dest - 0x02283002u < 0x000000EAu) {
        throw LibRecomp.ARM9.Recomp.JumpError("OV2_FUN_02283000", 0x022830EAu, _target);
    }
    uint _savedLr = ctx.R14;
    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _target);
    LibRecomp.ARM9.Recomp.TailJump(ctx, _savedLr, newThumbBit);
}

// Returns with the Thumb bit copied from the popped target, here after setting R0 to 0.
ctx.WriteCPSR((ctx.CPSR&0xFFFFFFDFu)|((_target & 1u)<<5), 0x000000ff);
return; }
}
}
}
