/*
 * Five methods run short ARM9 Thumb routines against a shared RecompContext, the emulated Memory
 * and the Scheduler cycle counter, charging fetch, load and jump cycles as they go and servicing
 * due events at entry. Routines that make calls save R4 or R3 and LR in an 8-byte stack frame and
 * bracket each call with PushActiveCall/PopActiveCall. During an unwind they either resume at the
 * label after the call or return at once, and a pending resume at entry jumps straight to such a
 * label. FUN_020AA808 and FUN_020AA88C store 0x02109E98 into the object's first word and, unless
 * bit 31 of its second word is set, call FUN_020ABB38 before a fixed chain of calls; FUN_020AA840
 * branches into FUN_020AA84C with R0 advanced by 32, and FUN_020AA878 calls through the object's
 * first word before FUN_020A8C00. Returns pop the frame and compare the popped address with the
 * entry LR, so only a matching return ends normally.
 */
using System.Runtime.CompilerServices;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020AA808(LibRecomp.RecompContext ctx) {
// 34252808 is 0x020AA808, this routine's entry address, written in decimal.
LibRecomp.ARM9.Recomp.NoteEntry(34252808u);
// Bit 0 of LR only marks Thumb state, so it is masked off for the address comparison made on
// return.
uint __savedLR = ctx.R14 & ~1u;
// Each label is the instruction after one of the four calls below; a pending resume jumps there,
// skipping the prologue, the push and the earlier calls.
if (LibRecomp.ARM9.Recomp.HasPendingResume) {
if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA824u)) goto L020AA824;
if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA82Cu)) goto L020AA82C;
if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA832u)) goto L020AA832;
if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA838u)) goto L020AA838;
}
// Cycles for the first block are charged up front, and HandleEvents runs before anything else if
// they reach the next scheduled event.
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA800, 9, true);
Recomp.NoteBlock(ctx, 0x020AA808u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 0x020AA808u);
}
{
// Push {R4, LR}: R4 goes to SP-8 and LR to SP-4, and the saving for a two-word sequential store is
// subtracted from the cycle count.
uint __sp = ctx.R13;
uint __ptr = __sp - 8u;
Memory.Write32(__ptr, ctx.R4);
Memory.Write32(__ptr + 4, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__ptr, 2, true);
ctx.R13 = __sp - 8u;
}
// R4 keeps the object pointer for the rest of the routine and is restored from the frame on exit.
ctx.R4 = ctx.R0;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AA83Cu);
ctx.R0 = 0x02109E98u;
ctx.R1 = Loads.Word(ctx.R4 + 4);
// The constant replaces the object's first word before the flag test, so it is written on both
// paths.
Memory.Write32(ctx.R4, ctx.R0);
ctx.R0 = 2;
// 2 << 30 is 0x80000000, so Z is set exactly when bit 31 of the word at R4+4 is clear; only Z is
// updated by this AND.
ctx.R0 = (uint)ctx.R0 << 30;
{
uint __rd = ctx.R0 & ctx.R1;
ctx.Z = (__rd == 0);
}
// Bit 31 set skips the FUN_020ABB38 call and goes straight to the shared tail.
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA824u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA800, 3, true) + CPUTiming.FetchCycles(0x020AA820, 2, true);
// Arguments for FUN_020ABB38 are R0 = word at object+0x14 plus 0x44 and R1 = the object; a word of
// 0x02200000 gives R0 = 0x02200044.
ctx.R0 = Loads.Word(ctx.R4 + 0x14);
ctx.R1 = ctx.R4;
{
uint __a = ctx.R0;
uint __b = 0x44;
uint __rd = __a + __b;
ctx.N = ((int)__rd < 0);
ctx.Z = (__rd == 0);
ctx.C = __rd < __a;
ctx.V = (((__a ^ __rd) & (__b ^ __rd)) >> 31) != 0;
ctx.R0 = __rd;
}
Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB38u, true);
// LR gets the return address with bit 0 set so the callee returns in Thumb state.
ctx.R14 = 0x020AA825u;
Recomp.PushActiveCall(0x020AA824u);
Funcs.FUN_020ABB38(ctx);
Recomp.PopActiveCall();
// When an unwind is in progress and TryResumeAt does not accept this address, the method returns
// without running the rest.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA824u)) return;
}

// Both paths meet here, either after FUN_020ABB38 or by the branch that skips it.
L020AA824:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA820, 4, true);
{
// R0 = object + 32 for FUN_020A414C; an address near 0xFFFFFFFF would wrap and set C.
uint __a = ctx.R4;
uint __b = 32;
uint __rd = __a + __b;
ctx.N = ((int)__rd < 0);
ctx.Z = (__rd == 0);
ctx.C = __rd < __a;
ctx.V = (((__a ^ __rd) & (__b ^ __rd)) >> 31) != 0;
ctx.R0 = __rd;
}
Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
ctx.R14 = 0x020AA82Du;
Recomp.PushActiveCall(0x020AA82Cu);
Funcs.FUN_020A414C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA82Cu)) return;

L020AA82C:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA820, 3, true);
{
// Adding zero copies R4 into R0: __rd equals __a, so C and V always end false and N and Z follow
// the value.
uint __a = ctx.R4;
uint __b = 0;
uint __rd = __a + __b;
ctx.N = ((int)__rd < 0);
ctx.Z = (__rd == 0);
ctx.C = __rd < __a;
ctx.V = (((__a ^ __rd) & (__b ^ __rd)) >> 31) != 0;
ctx.R0 = __rd;
}
Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8E5Cu, true);
ctx.R14 = 0x020AA833u;
Recomp.PushActiveCall(0x020AA832u);
Funcs.FUN_020A8E5C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA832u)) return;

L020AA832:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA820, 3, true);
{
// The object is passed in R0 to FUN_0205799C, a step FUN_020AA88C does not take.
uint __a = ctx.R4;
uint __b = 0;
uint __rd = __a + __b;
ctx.N = ((int)__rd < 0);
ctx.Z = (__rd == 0);
ctx.C = __rd < __a;
ctx.V = (((__a ^ __rd) & (__b ^ __rd)) >> 31) != 0;
ctx.R0 = __rd;
}
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
ctx.R14 = 0x020AA839u;
Recomp.PushActiveCall(0x020AA838u);
Funcs.FUN_0205799C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA838u)) return;

L020AA838:;
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AA820, 2, true);
{
// R0 = object is left as the return value.
uint __a = ctx.R4;
uint __b = 0;
uint __rd = __a + __b;
ctx.N = ((int)__rd < 0);
ctx.Z = (__rd == 0);
ctx.C = __rd < __a;
ctx.V = (((__a ^ __rd) & (__b ^ __rd)) >> 31) != 0;
ctx.R0 = __rd;
}
uint __ret;
{
// Pop {R4, PC}: R4 and the return address are read back from the frame and SP moves up 8.
uint __ptr = ctx.R13;
ctx.R4 = Memory.Read32(__ptr);
__ret = Memory.Read32(__ptr + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__ptr, 2, false);
ctx.R13 = __ptr + 8;
}
Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0u);
// A return to the address the method was entered with falls through to the normal exit; any other
// target is handled here.
if ((__ret & ~1u) != __savedLR) {
// 0x020AA824 is the label after the first call, so execution continues there directly.
if ((__ret & ~1u) == 0x020AA824u) goto L020AA824;
// Unsigned subtraction makes one test cover 0x020AA80A through 0x020AA83F: 0x020AA830 - 0x020AA80A
// = 0x26 < 0x36 throws, while 0x020AA808 wraps to a huge value and passes.
if (((__ret & ~1u) - 0x020AA80Au) < 0x36u)
throw Recomp.JumpError("FUN_020AA808", 0x020AA83Au, __ret);
// Other targets go through IndirectJump, then TailJump receives the current LR and the entry LR.
uint __ret_lr = ctx.R14;
Recomp.IndirectJump(ctx, __ret);
Recomp.TailJump(ctx, __ret_lr, __savedLR);
}
// Copies bit 0 of the return address into CPSR bit 5.
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ret & 0x01) << 5), 0xFF);
            }


            /// <summary>
            /// Sets R3 = 0x020AA84D, adds 32 to R0 and branches through R3; the target with bit 0
            /// cleared, 0x020AA84C, is outside the checked range because 0x020AA84C - 0x020AA842 =
            /// 0xA is not below 0xA, so unless it equals the entry LR it goes to IndirectJump.
            /// </summary>
            public static void FUN_020AA840(LibRecomp.RecompContext ctx) {
LibRecomp.ARM9.Recomp.NoteEntry(34252864u);
uint __savedLR = ctx.R14 & ~1u;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA840, 3, true);
Recomp.NoteBlock(ctx, 0x020AA840u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 0x020AA840u);
}
// These read cycles are for the literal load that supplies R3.
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AA848u);
ctx.R3 = 0x020AA84Du;
{
uint __a = ctx.R0;
uint __b = 32;
uint __rd = __a + __b;
ctx.N = ((int)__rd < 0);
ctx.Z = (__rd == 0);
ctx.C = __rd < __a;
ctx.V = (((__a ^ __rd) & (__b ^ __rd)) >> 31) != 0;
ctx.R0 = __rd;
}
{
uint __bx_target = ctx.R3;
Scheduler.Cycles += CPUTiming.JumpCycles(__bx_target, (__bx_target & 1u) != 0u);
if ((__bx_target & ~1u) != __savedLR) {
if ((__bx_target & ~1u) - 0x020AA842u < 0xAu)
throw Recomp.JumpError("FUN_020AA840", 0x020AA844u, __bx_target);
uint __ret_lr = ctx.R14;
Recomp.IndirectJump(ctx, __bx_target);
Recomp.TailJump(ctx, __ret_lr, __savedLR);
}
// Bit 0 of the branch target sets CPSR bit 5, the Thumb bit, for the code that runs next.
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__bx_target & 0x01) << 5), 0xFF);
}
            }


            /// <summary>
            /// Reads the object's first two words and overwrites them with 0x01000001 and 0; if bit
            /// 27 of the old first word was set, decrements the word at offset 4 of the object
            /// named by the old second word and, when it reaches zero, calls the function at offset
            /// 8 of that object's first word with the object in R0.
            /// </summary>
            public static void FUN_020AA84C(LibRecomp.RecompContext ctx) {
LibRecomp.ARM9.Recomp.NoteEntry(34252876u);
uint __savedLR = ctx.R14 & ~1u;
// Only one resume point exists, the instruction after the indirect call.
if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA872u)) goto L020AA872;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA840, 10, true) + CPUTiming.FetchCycles(0x020AA860, 1, true);
Recomp.NoteBlock(ctx, 0x020AA84Cu);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 0x020AA84Cu);
}
{
// Push {R3, LR}; R3 is saved here and restored on exit.
uint __sp = ctx.R13;
uint __ptr = __sp - 8u;
Memory.Write32(__ptr, ctx.R3);
Memory.Write32(__ptr + 4, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__ptr, 2, true);
ctx.R13 = __sp - 8u;
}
// Both old words are read before either is overwritten, so the test below sees the previous
// contents.
ctx.R3 = Loads.Word(ctx.R0);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AA874u);
ctx.R2 = 0x01000001u;
ctx.R1 = Loads.Word(ctx.R0 + 4);
Memory.Write32(ctx.R0, ctx.R2);
ctx.R2 = 0;
Memory.Write32(ctx.R0 + 4, ctx.R2);
ctx.R0 = 2;
{
uint __a = ctx.R0;
int __b = 26;
uint __rd = __a << __b;
// LSL #26 carries out bit 6 of the source; 2 has bit 6 clear, so C ends false and R0 becomes
// 0x08000000.
ctx.C = ((ctx.R0 & (1u << (32 - 26))) != 0);
ctx.R0 = __rd;
}
{
// Z set means bit 27 of the old first word was clear, which branches straight to the exit.
uint __rd = ctx.R0 & ctx.R3;
ctx.N = ((int)__rd < 0);
ctx.Z = (__rd == 0);
}
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA872u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA860, 4, true);
// The word at R1+4 is decremented and stored back; a value of 1 becomes 0 and leads to the call,
// while 0 wraps to 0xFFFFFFFF and does not.
ctx.R0 = Loads.Word(ctx.R1 + 4);
{
uint __a = ctx.R0;
uint __b = 1;
uint __rd = __a - __b;
ctx.N = ((int)__rd < 0);
ctx.Z = (__rd == 0);
ctx.C = __a >= __b;
ctx.V = (((__a ^ __b) & (__a ^ __rd)) >> 31) != 0;
ctx.R0 = __rd;
}
Memory.Write32(ctx.R1 + 4, ctx.R0);
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA872u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA860, 4, true);
{
uint __a = ctx.R1;
uint __b = 0;
uint __rd = __a + __b;
ctx.N = ((int)__rd < 0);
ctx.Z = (__rd == 0);
ctx.C = __rd < __a;
ctx.V = (((__a ^ __rd) & (__b ^ __rd)) >> 31) != 0;
ctx.R0 = __rd;
}
// R0 = the object; the call target is the word at offset 8 of the table whose address is the
// object's first word.
ctx.R1 = Loads.Word(ctx.R0);
ctx.R1 = Loads.Word(ctx.R1 + 8);
ctx.R14 = 0x020AA873u;
{
uint __bx_target = ctx.R1;
Scheduler.Cycles += CPUTiming.JumpCycles(__bx_target, (__bx_target & 1u) != 0u);
ctx.R14 = 0x020AA873u;
// LookupFunc resolves the computed target to a method that runs with the current context.
Recomp.LookupFunc(__bx_target)(ctx);
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA872u)) return;
}
}
}

L020AA872:;
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AA860, 1, true);
uint __ret;
{
uint __ptr = ctx.R13;
// Pop {R3, PC}; R0 is left as the path produced it, for example 0x08000000 when bit 27 was clear.
ctx.R3 = Memory.Read32(__ptr);
__ret = Memory.Read32(__ptr + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__ptr, 2, false);
ctx.R13 = __ptr + 8;
}
{
uint __bx_target = __ret;
Scheduler.Cycles += CPUTiming.JumpCycles(__bx_target, (__bx_target & 1u) != 0u);
if ((__bx_target & ~1u) != __savedLR) {
// 0x020AA872 is the exit label, so a return there runs the pop again.
if ((__bx_target & ~1u) == 0x020AA872u) goto L020AA872;
// The body range checked is 0x020AA84E through 0x020AA877.
if (((__bx_target & ~1u) - 0x020AA84Eu) < 0x2Au)
throw Recomp.JumpError("FUN_020AA84C", 0x020AA872u, __bx_target);
uint __ret_lr = ctx.R14;
Recomp.IndirectJump(ctx, __bx_target);
Recomp.TailJump(ctx, __ret_lr, __savedLR);
}
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__bx_target & 0x01) << 5), 0xFF);
}
            }


            /// <summary>
            /// Keeps the object in R4, calls the function whose address is the first word of the
            /// table the object's first word points to, then calls FUN_020A8C00 with R0 = object
            /// and R1 = 44.
            /// </summary>
            public static void FUN_020AA878(LibRecomp.RecompContext ctx) {
LibRecomp.ARM9.Recomp.NoteEntry(34252920u);
uint __savedLR = ctx.R14 & ~1u;
if (LibRecomp.ARM9.Recomp.HasPendingResume) {
if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA882u)) goto L020AA882;
if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA88Au)) goto L020AA88A;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA860, 4, true) + CPUTiming.FetchCycles(0x020AA880, 1, true);
Recomp.NoteBlock(ctx, 0x020AA878u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 0x020AA878u);
}
{
uint __sp = ctx.R13;
uint __ptr = __sp - 8u;
Memory.Write32(__ptr, ctx.R4);
Memory.Write32(__ptr + 4, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__ptr, 2, true);
ctx.R13 = __sp - 8u;
}
// R0 is unchanged for the indirect call, so the callee receives the object.
ctx.R1 = Loads.Word(ctx.R0);
{
uint __a = ctx.R0;
uint __b = 0;
uint __rd = __a + __b;
ctx.N = ((int)__rd < 0);
ctx.Z = (__rd == 0);
ctx.C = __rd < __a;
ctx.V = (((__a ^ __rd) & (__b ^ __rd)) >> 31) != 0;
ctx.R4 = __rd;
}
ctx.R1 = Loads.Word(ctx.R1);
ctx.R14 = 0x020AA883u;
{
uint __bx_target = ctx.R1;
Scheduler.Cycles += CPUTiming.JumpCycles(__bx_target, (__bx_target & 1u) != 0u);
ctx.R14 = 0x020AA883u;
Recomp.LookupFunc(__bx_target)(ctx);
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA882u)) return;
}
L020AA882:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA880, 4, true);
{
// Only C and V come from this add; N and Z are then set from R1 = 44, so both end false.
uint __a = ctx.R4;
uint __b = 0;
uint __rd = __a + __b;
ctx.C = __rd < __a;
ctx.V = (((__a ^ __rd) & (__b ^ __rd)) >> 31) != 0;
ctx.R0 = __rd;
}
ctx.R1 = 44;
ctx.N = ((int)ctx.R1 < 0);
ctx.Z = (ctx.R1 == 0);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C00u, true);
ctx.R14 = 0x020AA88Bu;
Recomp.PushActiveCall(0x020AA88Au);
Funcs.FUN_020A8C00(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA88Au)) return;

L020AA88A:;
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AA880, 1, true);
uint __ret;
{
uint __ptr = ctx.R13;
// Restores R4 and takes the return address from the frame.
ctx.R4 = Memory.Read32(__ptr);
__ret = Memory.Read32(__ptr + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__ptr, 2, false);
ctx.R13 = __ptr + 8;
}
Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0u);
if ((__ret & ~1u) != __savedLR) {
// 0x020AA882 is the label after the indirect call.
if ((__ret & ~1u) == 0x020AA882u) goto L020AA882;
// The body range checked is 0x020AA87A through 0x020AA88B.
if (((__ret & ~1u) - 0x020AA87Au) < 0x12u)
throw Recomp.JumpError("FUN_020AA878", 0x020AA88Au, __ret);
uint __ret_lr = ctx.R14;
Recomp.IndirectJump(ctx, __ret);
Recomp.TailJump(ctx, __ret_lr, __savedLR);
}
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ret & 0x01) << 5), 0xFF);
            }


            /// <summary>
            /// Runs the same sequence as FUN_020AA808, with the store of 0x02109E98, the optional
            /// FUN_020ABB38 call, FUN_020A414C on object+32 and FUN_020A8E5C on the object, but
            /// returns the object in R0 after that with three resume labels instead of four.
            /// </summary>
            public static void FUN_020AA88C(LibRecomp.RecompContext ctx) {
LibRecomp.ARM9.Recomp.NoteEntry(34252940u);
uint __savedLR = ctx.R14 & ~1u;
if (LibRecomp.ARM9.Recomp.HasPendingResume) {
if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA8A8u)) goto L020AA8A8;
if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA8B0u)) goto L020AA8B0;
if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AA8B6u)) goto L020AA8B6;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA880, 9, true);
Recomp.NoteBlock(ctx, 0x020AA88Cu);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 0x020AA88Cu);
}
{
uint __sp = ctx.R13;
uint __ptr = __sp - 8u;
Memory.Write32(__ptr, ctx.R4);
Memory.Write32(__ptr + 4, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__ptr, 2, true);
ctx.R13 = __sp - 8u;
}
ctx.R4 = ctx.R0;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AA8BCu);
ctx.R0 = 0x02109E98u;
ctx.R1 = Loads.Word(ctx.R4 + 4);
Memory.Write32(ctx.R4, ctx.R0);
ctx.R0 = 2;
// Z set means bit 31 of the word at R4+4 is clear, which leads to the FUN_020ABB38 call.
ctx.R0 = (uint)ctx.R0 << 30;
{
uint __rd = ctx.R0 & ctx.R1;
ctx.Z = (__rd == 0);
}
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA8A8u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA880, 1, true) + CPUTiming.FetchCycles(0x020AA8A0, 4, true);
// A word of 0 at offset 0x14 gives R0 = 0x44 for FUN_020ABB38.
ctx.R0 = Loads.Word(ctx.R4 + 0x14);
ctx.R1 = ctx.R4;
{
uint __a = ctx.R0;
uint __b = 0x44;
uint __rd = __a + __b;
ctx.N = ((int)__rd < 0);
ctx.Z = (__rd == 0);
ctx.C = __rd < __a;
ctx.V = (((__a ^ __rd) & (__b ^ __rd)) >> 31) != 0;
ctx.R0 = __rd;
}
Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB38u, true);
ctx.R14 = 0x020AA8A9u;
Recomp.PushActiveCall(0x020AA8A8u);
Funcs.FUN_020ABB38(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA8A8u)) return;
}

L020AA8A8:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA8A0, 4, true);
{
uint __a = ctx.R4;
uint __b = 32;
uint __rd = __a + __b;
ctx.N = ((int)__rd < 0);
ctx.Z = (__rd == 0);
ctx.C = __rd < __a;
ctx.V = (((__a ^ __rd) & (__b ^ __rd)) >> 31) != 0;
ctx.R0 = __rd;
}
Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
ctx.R14 = 0x020AA8B1u;
Recomp.PushActiveCall(0x020AA8B0u);
Funcs.FUN_020A414C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA8B0u)) return;

L020AA8B0:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA8A0, 3, true);
{
uint __a = ctx.R4;
uint __b = 0;
uint __rd = __a + __b;
ctx.N = ((int)__rd < 0);
ctx.Z = (__rd == 0);
ctx.C = __rd < __a;
ctx.V = (((__a ^ __rd) & (__b ^ __rd)) >> 31) != 0;
ctx.R0 = __rd;
}
Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8E5Cu, true);
ctx.R14 = 0x020AA8B7u;
Recomp.PushActiveCall(0x020AA8B6u);
Funcs.FUN_020A8E5C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA8B6u)) return;

L020AA8B6:;
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AA8A0, 2, true);
{
uint __a = ctx.R4;
uint __b = 0;
uint __rd = __a + __b;
ctx.N = ((int)__rd < 0);
ctx.Z = (__rd == 0);
ctx.C = __rd < __a;
ctx.V = (((__a ^ __rd) & (__b ^ __rd)) >> 31) != 0;
// The object is copied to R0 as the return value.
ctx.R0 = __rd;
}
uint __ret;
{
uint __ptr = ctx.R13;
ctx.R4 = Memory.Read32(__ptr);
__ret = Memory.Read32(__ptr + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__ptr, 2, false);
ctx.R13 = __ptr + 8;
}
Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0u);
if ((__ret & ~1u) != __savedLR) {
// 0x020AA8A8 is the label after the first call.
if ((__ret & ~1u) == 0x020AA8A8u) goto L020AA8A8;
// The body range checked is 0x020AA88E through 0x020AA8BF.
if (((__ret & ~1u) - 0x020AA88Eu) < 0x32u)
throw Recomp.JumpError("FUN_020AA88C", 0x020AA8B8u, __ret);
uint __ret_lr = ctx.R14;
Recomp.IndirectJump(ctx, __ret);
Recomp.TailJump(ctx, __ret_lr, __savedLR);
}
// The Thumb bit follows bit 0 of the return address, as in the other routines.
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ret & 0x01) << 5), 0xFF);
            }
        }
    }
}
