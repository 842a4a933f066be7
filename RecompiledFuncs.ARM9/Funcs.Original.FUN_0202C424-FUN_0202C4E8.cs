/*
 * Four routines that run against an emulated CPU context. Each one saves registers on the emulated
 * stack, moves values through the ctx registers, calls other routines, and returns by checking the
 * return address it pops. FUN_0202C424 gets two results from FUN_0202CBE8 and three words from a
 * call made through its object's first word. It writes these to fixed addresses from 0x4000454
 * upward, then calls FUN_0202C06C and FUN_0202C4A0 on fields of the same object. FUN_0202C4BC
 * stores a fixed address into an object's first word, runs FUN_02026CE8 when the word at offset
 * 164 is nonzero, then runs FUN_0202C4E8 and FUN_0205799C and returns the object; FUN_0202C4E8
 * calls FUN_0202C4FC on offset 92 and FUN_0202B05C on the object. All four share the Scheduler
 * cycle counter and a resume protocol in which every call has a label after it that an interrupted
 * run can re-enter.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
public static partial class Original {
public static void FUN_0202C424(RecompContext ctx) {
NoteEntry(0x202C424u);
// The caller's return address with the low mode bit cleared; the epilogue compares the popped
// address against it to tell a plain return from any other jump.
uint __return_addr = ctx.R14&~1u;
// Re-entry after an interrupted call: a matching resume point jumps straight to the label after
// that call and skips the prologue, so the emulated registers and stack must already hold the
// state from before the interruption.
if(HasPendingResume) {
	if(TakePendingResume(0x202C434u)) goto loc_202C434;
	if(TakePendingResume(0x202C440u)) goto loc_202C440;
	if(TakePendingResume(0x202C450u)) goto loc_202C450;
	if(TakePendingResume(0x202C48Au)) goto loc_202C48A;
	if(TakePendingResume(0x202C492u)) goto loc_202C492;
}
// Fetch cycles for the block are charged up front. HandleEvents runs only once the counter has
// reached the next scheduled event.
Scheduler.Cycles += CPUTiming.FetchCycles(0x202C420u, 8, true);
// push {r4, r5, r14}
NoteBlock(ctx, 0x202C424u);
if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x202C424u);
// Emulated push: R4, R5 and R14 are stored from low to high address below R13, R13 is then lowered
// by 12, and the saving for sequential access is subtracted after the writes.
uint _magic_1 = ctx.R13;
uint _addr_1 = _magic_1-12u;
Write32(_addr_1, ctx.R4);
Write32(_addr_1+4u, ctx.R5);
Write32(_addr_1+8u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_1, 3, true);
ctx.R13 = _magic_1-12u;
// sub r13, r13, #28
ctx.R13 = ctx.R13-28u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202C498u);
// Second argument for both FUN_0202CBE8 calls. It is kept in R5, which the prologue saved, so it
// is still there after the first call.
ctx.R5 = 0x20FADA0u;
// mov r4, r0
ctx.R4 = ctx.R0;
// add r0, r0, #132
ctx.R0 = ctx.R0+132u;
// add r1, r5, #0
{uint _a_2 = ctx.R5, _b_2 = 0u, _r_2 = _a_2+_b_2;
// Flags for adding zero: C and V always come out clear, because adding 0 can neither carry nor
// overflow, so only N and Z depend on the copied value.
ctx.N = (int)_r_2 < 0; ctx.Z = _r_2 == 0u;
ctx.C = _r_2 < _a_2;
ctx.V = ((_a_2^_r_2)&(_b_2^_r_2)) >> 31 != 0;
ctx.R1 = _r_2;}
// bl #0x202CBE8
Scheduler.Cycles += CPUTiming.JumpCycles(0x202CBE8u, true);
// The return address has its low bit set to mark a Thumb return. PushActiveCall and PopActiveCall
// around the call let an unwinding callee resume at 0x202C434.
ctx.R14 = 0x202C435u;
PushActiveCall(0x202C434u);
FUN_0202CBE8(ctx);
PopActiveCall();
// If the callee is unwinding, this routine returns as well unless TryResumeAt accepts this point;
// if it does, execution falls through into the label.
if(IsUnwinding && !TryResumeAt(0x202C434u)) return;
loc_202C434:
Scheduler.Cycles += CPUTiming.FetchCycles(0x202C420u, 6, true);
// str r0, [r13, #8]
Write32(ctx.R13+8u,ctx.R0);
// mov r0, r4
ctx.R0 = ctx.R4;
// add r0, r0, #136
ctx.R0 = ctx.R0+136u;
// add r1, r5, #0
{uint _a_3 = ctx.R5, _b_3 = 0u, _r_3 = _a_3+_b_3;
ctx.N = (int)_r_3 < 0; ctx.Z = _r_3 == 0u;
ctx.C = _r_3 < _a_3;
ctx.V = ((_a_3^_r_3)&(_b_3^_r_3)) >> 31 != 0;
ctx.R1 = _r_3;}
// bl #0x202CBE8
Scheduler.Cycles += CPUTiming.JumpCycles(0x202CBE8u, true);
ctx.R14 = 0x202C441u;
PushActiveCall(0x202C440u);
FUN_0202CBE8(ctx);
PopActiveCall();
if(IsUnwinding && !TryResumeAt(0x202C440u)) return;
loc_202C440:
Scheduler.Cycles += CPUTiming.FetchCycles(0x202C440u, 8, true);
// ldr r1, [r13, #8]
ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13+8u);
// str r0, [r13, #12]
Write32(ctx.R13+12u,ctx.R0);
// str r0, [r13, #4]
Write32(ctx.R13+4u,ctx.R0);
// add r0, r4, #0
{uint _a_4 = ctx.R4, _b_4 = 0u, _r_4 = _a_4+_b_4;
ctx.N = (int)_r_4 < 0; ctx.Z = _r_4 == 0u;
ctx.C = _r_4 < _a_4;
ctx.V = ((_a_4^_r_4)&(_b_4^_r_4)) >> 31 != 0;
// R13+0 gets the first FUN_0202CBE8 result and R13+4 the second; both are read back below for the
// writes to 0x400046C.
ctx.R0 = _r_4;}
// str r1, [r13, #0]
Write32(ctx.R13,ctx.R1);
// ldr r1, [r0, #0]
ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
// ldr r1, [r1, #40]
ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1+40u);
// blx r1
uint _v_5 = ctx.R1;
// The target is the word at offset 40 of the table whose address is the object's first word.
// LookupFunc turns that address into a routine, and R0 still holds the object.
ctx.R14 = 0x202C451u;
Scheduler.Cycles += CPUTiming.JumpCycles(_v_5, (_v_5&1) != 0);
ctx.R14 = 0x202C451u;
Recomp.LookupFunc(_v_5)(ctx);
if(IsUnwinding && !TryResumeAt(0x202C450u)) return;
loc_202C450:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x202C440u, 8, true) + CPUTiming.FetchCycles(0x202C460u, 16, true) + CPUTiming.FetchCycles(0x202C480u, 5, true);
// The call's R0 is used as a pointer to three words. Two are copied to R13+16 and R13+20 through a
// post-incremented base, which leaves R3 at the third word, and that word is then copied to
// R13+24.
ctx.R3 = ctx.R0;
uint _base_7 = ctx.R3;
uint _addr_7 = _base_7;
ctx.R0 = Read32(_addr_7);
ctx.R1 = Read32(_addr_7+4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_7, 2, false);
ctx.R3 = _base_7+8u;
// add r2, r13, #16
ctx.R2 = ctx.R13+16u;
uint _base_8 = ctx.R2;
uint _addr_8 = _base_8;
Write32(_addr_8,ctx.R0);
Write32(_addr_8+4u,ctx.R1);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_8, 2, true);
ctx.R2 = _base_8+8u;
ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R3);
ctx.R1 = 0u;
Write32(ctx.R2,ctx.R0);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202C49Cu);
// Zero is written to 0x4000454. Next, the three copied words go one after another to the single
// address 0x4000470 (0x4000454+28), so their order is kept.
ctx.R0 = 0x4000454u;
Write32(ctx.R0,ctx.R1);
ctx.R3 = ctx.R0;
// ldr r2, [r13, #16]
ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13+16u);
// add r3, r3, #28
ctx.R3 = ctx.R3+28u;
Write32(ctx.R3,ctx.R2);
// ldr r2, [r13, #20]
ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13+20u);
Write32(ctx.R3,ctx.R2);
ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13+24u);
Write32(ctx.R3,ctx.R2);
ctx.R3 = ctx.R0;
// ldr r2, [r13, #0]
ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
// add r3, r3, #24
ctx.R3 = ctx.R3+24u;
// Three words go in turn to 0x400046C (0x4000454+24): the first FUN_0202CBE8 result, the second,
// and a constant.
Write32(ctx.R3,ctx.R2);
// ldr r2, [r13, #4]
ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13+4u);
// The constant for the third write: 0x4000454 >> 14 = 0x1000.
ctx.R0 = ctx.R0 >> 14;
Write32(ctx.R3,ctx.R2);
Write32(ctx.R3,ctx.R0);
// mov r0, r4
ctx.R0 = ctx.R4;
// add r0, r0, #84
{uint _a_9 = ctx.R0, _b_9 = 84u, _r_9 = _a_9+_b_9;
ctx.N = (int)_r_9 < 0; ctx.Z = _r_9 == 0u;
ctx.C = _r_9 < _a_9;
ctx.V = ((_a_9^_r_9)&(_b_9^_r_9)) >> 31 != 0;
ctx.R0 = _r_9;}
Scheduler.Cycles += CPUTiming.JumpCycles(0x202C06Cu, true);
ctx.R14 = 0x202C48Bu;
PushActiveCall(0x202C48Au);
FUN_0202C06C(ctx);
PopActiveCall();
if(IsUnwinding && !TryResumeAt(0x202C48Au)) return;
loc_202C48A:
Scheduler.Cycles += CPUTiming.FetchCycles(0x202C480u, 4, true);
// add r4, r4, #92
ctx.R4 = ctx.R4+92u;
// add r0, r4, #0
{uint _a_b = ctx.R4, _b_b = 0u, _r_b = _a_b+_b_b;
ctx.N = (int)_r_b < 0; ctx.Z = _r_b == 0u;
ctx.C = _r_b < _a_b;
ctx.V = ((_a_b^_r_b)&(_b_b^_r_b)) >> 31 != 0;
ctx.R0 = _r_b;}
// bl #0x202C4A0
Scheduler.Cycles += CPUTiming.JumpCycles(0x202C4A0u, true);
ctx.R14 = 0x202C493u;
PushActiveCall(0x202C492u);
FUN_0202C4A0(ctx);
PopActiveCall();
if(IsUnwinding && !TryResumeAt(0x202C492u)) return;
loc_202C492:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x202C480u, 2, true);
// add r13, r13, #28
ctx.R13 = ctx.R13+28u;
// pop {r4, r5, r15}
uint _base_f = ctx.R13;
uint _addr_f = _base_f;
// Emulated pop: R4 and R5 are restored, and the third word becomes the return target instead of
// going straight into a register.
ctx.R4 = Read32(_addr_f);
ctx.R5 = Read32(_addr_f+4u);
uint _v_f = Read32(_addr_f+8u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_f, 3, false);
ctx.R13 = _base_f+12u;
Scheduler.Cycles += CPUTiming.JumpCycles(_v_f, (_v_f&1) != 0);
// A popped address equal to the saved return returns normally, and 0x202C450 re-enters after the
// indirect call. Any other address from 0x202C426 to 0x202C49F throws; for example 0x202C460 gives
// 0x202C460-0x202C426 = 0x3A < 122, while an address below 0x202C426 wraps to a large unsigned
// value and passes. Remaining targets run through IndirectJump and then TailJump.
if((_v_f&~1u) != __return_addr) { if((_v_f&~1u)==0x202C450u) goto loc_202C450; if((_v_f&~1u)-0x202C426u < 122u) throw JumpError("FUN_0202C424", 0x202C494u, _v_f); uint __return_pc = ctx.R14; IndirectJump(ctx, _v_f); TailJump(ctx, __return_pc, __return_addr);
}
// Only bit 5 of CPSR changes. It is set from the low bit of the return address, and every other bit
// is kept.
ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_v_f & 1u) << 5), 255);
}
/// <summary>
/// The object arrives in R0 and stays in R4. If its word at offset 20 is nonzero, FUN_0202C0F0 is
/// called with that word and the halfword at offset 6. FUN_0202C0A0 is then called in every case
/// with the word at offset 28 of the structure that offset 16 points to.
/// </summary>
public static void FUN_0202C4A0(RecompContext ctx) {
NoteEntry(0x202C4A0u);
uint __return_addr = ctx.R14&~1u;
if(HasPendingResume) {
	if(TakePendingResume(0x202C4B0u)) goto loc_202C4B0;
	if(TakePendingResume(0x202C4B8u)) goto loc_202C4B8;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x202C4A0u, 5, true);
// push {r4, r14}
NoteBlock(ctx, 0x202C4A0u);
if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x202C4A0u);
uint _magic_10 = ctx.R13;
uint _addr_10 = _magic_10-8u;
Write32(_addr_10, ctx.R4);
Write32(_addr_10+4u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_10, 2, true);
ctx.R13 = _magic_10-8u;
// mov r4, r0
ctx.R4 = ctx.R0;
// ldr r0, [r4, #20]
ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4+20u);
// cmp r0, #0
{uint _a_11 = ctx.R0, _b_11 = 0u, _r_11 = _a_11-_b_11;
// Compare with zero: C is always set and V always clear, since subtracting 0 never borrows or
// overflows, so Z alone picks the branch.
ctx.N = (int)_r_11 < 0; ctx.Z = _r_11 == 0u;
ctx.C = _a_11 >= _b_11;
ctx.V = ((_a_11^_b_11)&(_a_11^_r_11)) >> 31 != 0;}
// beq #0x202C4B0
if(ctx.Z) {
	// The taken branch charges only jump cycles, and the fall-through charges fetches plus the
	// call; both paths meet at loc_202C4B0.
	Scheduler.Cycles += CPUTiming.JumpCycles(0x202C4B0u, true);
} else {
	Scheduler.Cycles += CPUTiming.FetchCycles(0x202C4A0u, 3, true);
	// ldrh r1, [r4, #6]
	ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4+6u);
	Scheduler.Cycles += CPUTiming.JumpCycles(0x202C0F0u, true);
	// bl #0x202C0F0
	ctx.R14 = 0x202C4B1u;
	PushActiveCall(0x202C4B0u);
	FUN_0202C0F0(ctx);
	PopActiveCall();
	if(IsUnwinding && !TryResumeAt(0x202C4B0u)) return;
}
loc_202C4B0:
Scheduler.Cycles += CPUTiming.FetchCycles(0x202C4A0u, 4, true);
// ldr r0, [r4, #16]
ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4+16u);
// ldr r0, [r0, #28]
ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0+28u);
Scheduler.Cycles += CPUTiming.JumpCycles(0x202C0A0u, true);
// bl #0x202C0A0
ctx.R14 = 0x202C4B9u;
PushActiveCall(0x202C4B8u);
FUN_0202C0A0(ctx);
PopActiveCall();
if(IsUnwinding && !TryResumeAt(0x202C4B8u)) return;
loc_202C4B8:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x202C4A0u, 1, true);
// pop {r4, r15}
uint _base_12 = ctx.R13;
uint _addr_12 = _base_12;
ctx.R4 = Read32(_addr_12);
uint _v_12 = Read32(_addr_12+4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_12, 2, false);
ctx.R13 = _base_12+8u;
Scheduler.Cycles += CPUTiming.JumpCycles(_v_12, (_v_12&1) != 0);
// The same return check as above, with the internal range 0x202C4A2 to 0x202C4B9 (24 bytes); a
// return to 0x202C4B0 re-enters the shared tail.
if((_v_12&~1u) != __return_addr) { if((_v_12&~1u)==0x202C4B0u) goto loc_202C4B0; if((_v_12&~1u)-0x202C4A2u < 24u) throw JumpError("FUN_0202C4A0", 0x202C4B8u, _v_12); uint __return_pc = ctx.R14; IndirectJump(ctx, _v_12); TailJump(ctx, __return_pc, __return_addr);
}
ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_v_12 & 1u) << 5), 255);
}
/// <summary>
/// The object arrives in R0 and stays in R4 through all the calls; at the end R0 is set back to it,
/// so the routine returns its argument.
/// </summary>
public static void FUN_0202C4BC(RecompContext ctx) {
NoteEntry(0x202C4BCu);
uint __return_addr = ctx.R14&~1u;
if(HasPendingResume) {
	if(TakePendingResume(0x202C4D2u)) goto loc_202C4D2;
	if(TakePendingResume(0x202C4D8u)) goto loc_202C4D8;
	if(TakePendingResume(0x202C4DEu)) goto loc_202C4DE;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x202C4A0u, 2, true) + CPUTiming.FetchCycles(0x202C4C0u, 7, true);
// push {r4, r14}
NoteBlock(ctx, 0x202C4BCu);
if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x202C4BCu);
uint _magic_13 = ctx.R13;
uint _addr_13 = _magic_13-8u;
Write32(_addr_13, ctx.R4);
Write32(_addr_13+4u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_13, 2, true);
ctx.R13 = _magic_13-8u;
// mov r4, r0
ctx.R4 = ctx.R0;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202C4E4u);
// A fixed address is written as the object's first word before any of the calls below run.
ctx.R0 = 0x20FAE64u;
// str r0, [r4, #0]
Write32(ctx.R4,ctx.R0);
// mov r0, r4
ctx.R0 = ctx.R4;
// add r0, r0, #164
ctx.R0 = ctx.R0+164u;
// ldr r0, [r0, #0]
ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
// cmp r0, #0
{uint _a_14 = ctx.R0, _b_14 = 0u, _r_14 = _a_14-_b_14;
ctx.N = (int)_r_14 < 0; ctx.Z = _r_14 == 0u;
ctx.C = _a_14 >= _b_14;
ctx.V = ((_a_14^_b_14)&(_a_14^_r_14)) >> 31 != 0;}
// beq #0x202C4D2
if(ctx.Z) {
	// FUN_02026CE8 runs only when the word at offset 164 is nonzero, and it gets that word in R0.
	Scheduler.Cycles += CPUTiming.JumpCycles(0x202C4D2u, true);
} else {
	Scheduler.Cycles += CPUTiming.FetchCycles(0x202C4C0u, 2, true);
	Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8u, true);
	// bl #0x2026CE8
	ctx.R14 = 0x202C4D3u;
	PushActiveCall(0x202C4D2u);
	FUN_02026CE8(ctx);
	PopActiveCall();
	if(IsUnwinding && !TryResumeAt(0x202C4D2u)) return;
}
loc_202C4D2:
Scheduler.Cycles += CPUTiming.FetchCycles(0x202C4C0u, 3, true);
// add r0, r4, #0
{uint _a_15 = ctx.R4, _b_15 = 0u, _r_15 = _a_15+_b_15;
ctx.N = (int)_r_15 < 0; ctx.Z = _r_15 == 0u;
ctx.C = _r_15 < _a_15;
ctx.V = ((_a_15^_r_15)&(_b_15^_r_15)) >> 31 != 0;
ctx.R0 = _r_15;}
// bl #0x202C4E8
Scheduler.Cycles += CPUTiming.JumpCycles(0x202C4E8u, true);
ctx.R14 = 0x202C4D9u;
PushActiveCall(0x202C4D8u);
// FUN_0202C4E8 and then FUN_0205799C each get the object itself in R0.
FUN_0202C4E8(ctx);
PopActiveCall();
if(IsUnwinding && !TryResumeAt(0x202C4D8u)) return;
loc_202C4D8:
Scheduler.Cycles += CPUTiming.FetchCycles(0x202C4C0u, 3, true);
// add r0, r4, #0
{uint _a_16 = ctx.R4, _b_16 = 0u, _r_16 = _a_16+_b_16;
ctx.N = (int)_r_16 < 0; ctx.Z = _r_16 == 0u;
ctx.C = _r_16 < _a_16;
ctx.V = ((_a_16^_r_16)&(_b_16^_r_16)) >> 31 != 0;
ctx.R0 = _r_16;}
// bl #0x205799C
Scheduler.Cycles += CPUTiming.JumpCycles(0x205799Cu, true);
ctx.R14 = 0x202C4DFu;
PushActiveCall(0x202C4DEu);
FUN_0205799C(ctx);
PopActiveCall();
if(IsUnwinding && !TryResumeAt(0x202C4DEu)) return;
loc_202C4DE:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x202C4C0u, 1, true) + CPUTiming.FetchCycles(0x202C4E0u, 1, true);
// add r0, r4, #0
{uint _a_17 = ctx.R4, _b_17 = 0u, _r_17 = _a_17+_b_17;
// R0 is reset to the object, because the callees may have changed it, so the caller receives its
// argument back.
ctx.N = (int)_r_17 < 0; ctx.Z = _r_17 == 0u;
ctx.C = _r_17 < _a_17;
ctx.V = ((_a_17^_r_17)&(_b_17^_r_17)) >> 31 != 0;
ctx.R0 = _r_17;}
// pop {r4, r15}
uint _base_18 = ctx.R13;
uint _addr_18 = _base_18;
ctx.R4 = Read32(_addr_18);
uint _v_18 = Read32(_addr_18+4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_18, 2, false);
ctx.R13 = _base_18+8u;
Scheduler.Cycles += CPUTiming.JumpCycles(_v_18, (_v_18&1) != 0);
// The internal range here is 0x202C4BE to 0x202C4E7 (42 bytes), and only 0x202C4D2 is accepted as
// a re-entry point.
if((_v_18&~1u) != __return_addr) { if((_v_18&~1u)==0x202C4D2u) goto loc_202C4D2; if((_v_18&~1u)-0x202C4BEu < 42u) throw JumpError("FUN_0202C4BC", 0x202C4E0u, _v_18); uint __return_pc = ctx.R14; IndirectJump(ctx, _v_18); TailJump(ctx, __return_pc, __return_addr);
}
ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_v_18 & 1u) << 5), 255);
}
/// <summary>
/// The object arrives in R0 and stays in R4. FUN_0202C4FC gets the field at offset 92, the offset
/// FUN_0202C424 passes to FUN_0202C4A0, then FUN_0202B05C gets the object, and the object is
/// returned in R0.
/// </summary>
public static void FUN_0202C4E8(RecompContext ctx) {
NoteEntry(0x202C4E8u);
uint __return_addr = ctx.R14&~1u;
if(HasPendingResume) {
	if(TakePendingResume(0x202C4F2u)) goto loc_202C4F2;
	if(TakePendingResume(0x202C4F8u)) goto loc_202C4F8;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x202C4E0u, 5, true);
// push {r4, r14}
NoteBlock(ctx, 0x202C4E8u);
if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x202C4E8u);
uint _magic_19 = ctx.R13;
uint _addr_19 = _magic_19-8u;
Write32(_addr_19, ctx.R4);
Write32(_addr_19+4u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_19, 2, true);
ctx.R13 = _magic_19-8u;
// mov r4, r0
ctx.R4 = ctx.R0;
// add r0, r0, #92
{uint _a_1a = ctx.R0, _b_1a = 92u, _r_1a = _a_1a+_b_1a;
ctx.N = (int)_r_1a < 0; ctx.Z = _r_1a == 0u;
ctx.C = _r_1a < _a_1a;
ctx.V = ((_a_1a^_r_1a)&(_b_1a^_r_1a)) >> 31 != 0;
ctx.R0 = _r_1a;}
// bl #0x202C4FC
Scheduler.Cycles += CPUTiming.JumpCycles(0x202C4FCu, true);
ctx.R14 = 0x202C4F3u;
PushActiveCall(0x202C4F2u);
FUN_0202C4FC(ctx);
PopActiveCall();
if(IsUnwinding && !TryResumeAt(0x202C4F2u)) return;
loc_202C4F2:
Scheduler.Cycles += CPUTiming.FetchCycles(0x202C4E0u, 3, true);
// add r0, r4, #0
{uint _a_1b = ctx.R4, _b_1b = 0u, _r_1b = _a_1b+_b_1b;
ctx.N = (int)_r_1b < 0; ctx.Z = _r_1b == 0u;
ctx.C = _r_1b < _a_1b;
ctx.V = ((_a_1b^_r_1b)&(_b_1b^_r_1b)) >> 31 != 0;
ctx.R0 = _r_1b;}
// bl #0x202B05C
Scheduler.Cycles += CPUTiming.JumpCycles(0x202B05Cu, true);
ctx.R14 = 0x202C4F9u;
PushActiveCall(0x202C4F8u);
FUN_0202B05C(ctx);
PopActiveCall();
if(IsUnwinding && !TryResumeAt(0x202C4F8u)) return;
loc_202C4F8:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x202C4E0u, 2, true);
// add r0, r4, #0
{uint _a_1d = ctx.R4, _b_1d = 0u, _r_1d = _a_1d+_b_1d;
ctx.N = (int)_r_1d < 0; ctx.Z = _r_1d == 0u;
ctx.C = _r_1d < _a_1d;
ctx.V = ((_a_1d^_r_1d)&(_b_1d^_r_1d)) >> 31 != 0;
ctx.R0 = _r_1d;}
// pop {r4, r15}
uint _base_1c = ctx.R13;
uint _addr_1c = _base_1c;
ctx.R4 = Read32(_addr_1c);
uint _v_1c = Read32(_addr_1c+4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_1c, 2, false);
ctx.R13 = _base_1c+8u;
Scheduler.Cycles += CPUTiming.JumpCycles(_v_1c, (_v_1c&1) != 0);
// This epilogue accepts no internal label, so any target from 0x202C4EA to 0x202C4FB throws.
if((_v_1c&~1u) != __return_addr) { if((_v_1c&~1u)-0x202C4EAu < 18u) throw JumpError("FUN_0202C4E8", 0x202C4FAu, _v_1c); uint __return_pc = ctx.R14; IndirectJump(ctx, _v_1c); TailJump(ctx, __return_pc, __return_addr);
}
ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_v_1c & 1u) << 5), 255);
}
}
}
