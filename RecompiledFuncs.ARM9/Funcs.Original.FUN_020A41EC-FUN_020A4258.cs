/*
 * Runs two ARM9 Thumb routines in C# against a shared RecompContext register file and memory M,
 * adding fetch, jump and load costs to Scheduler.Cycles as it goes. FUN_020A41EC calls
 * FUN_020A8BA0 twice, with 0xB8 and then 0xA4 in R0, and passes each nonzero result on to further
 * calls. It calls FUN_020A4258 to fill an 8-byte record inside its own stack frame, then hands
 * that record to FUN_020A4174 and FUN_020A414C. A label follows each direct call so that a pending
 * resume can re-enter partway through.
 */
using System;
using LibRecomp;
using Recomp = LibRecomp.ARM9.Recomp;
using M = NTRModern.ARM9.Memory;
using C = LibRecomp.ARM9.CPUTiming;
using L = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
/// <summary>
/// Keeps the caller's R0 in R6 until it is passed as R2 to FUN_020AD184. When that call returns
/// nonzero, it returns R5, the second FUN_020A8BA0 result. Otherwise it makes an indirect call
/// through R5, calls FUN_020A8C00, and returns R4.
/// </summary>
public static void FUN_020A41EC(RecompContext ctx) {
	Recomp.NoteEntry(34226668u);
	// Bit 0 of the link value only marks Thumb state, so it is cleared here. Popped return values
	// are compared with this address to tell a normal return from any other jump.
	uint __returnAddr = ctx.R14 & 0xFFFFFFFEu;
	// With a resume pending, control skips the prologue and jumps to the label just after the
	// matching call site. Registers and stack must already hold the state that call left behind.
	if (Recomp.HasPendingResume) {
		if (Recomp.TakePendingResume(34226678u)) goto L34226678;
		if (Recomp.TakePendingResume(34226686u)) goto L34226686;
		if (Recomp.TakePendingResume(34226692u)) goto L34226692;
		if (Recomp.TakePendingResume(34226698u)) goto L34226698;
		if (Recomp.TakePendingResume(34226708u)) goto L34226708;
		if (Recomp.TakePendingResume(34226718u)) goto L34226718;
		if (Recomp.TakePendingResume(34226728u)) goto L34226728;
		if (Recomp.TakePendingResume(34226734u)) goto L34226734;
		if (Recomp.TakePendingResume(34226746u)) goto L34226746;
		if (Recomp.TakePendingResume(34226754u)) goto L34226754;
		if (Recomp.TakePendingResume(34226762u)) goto L34226762;
		if (Recomp.TakePendingResume(34226770u)) goto L34226770;
	}
	Scheduler.Cycles += C.FetchCycles(34226656u, 5, true);

	Recomp.NoteBlock(ctx, 34226668u);
	// This is the only place in this function where scheduler events are checked. The calls below
	// do not check between themselves.
	if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34226668u);

	// push {r1-r7, lr}
	uint sp0 = ctx.R13;
	// The eight registers are stored 32 bytes below the old SP. R1 goes at the lowest address and
	// R14 at the highest, the same order the pops read back.
	uint addr0 = sp0 - 32;
	M.Write32(addr0, ctx.R1);
	M.Write32(addr0 + 4, ctx.R2);
	M.Write32(addr0 + 8, ctx.R3);
	M.Write32(addr0 + 12, ctx.R4);
	M.Write32(addr0 + 16, ctx.R5);
	M.Write32(addr0 + 20, ctx.R6);
	M.Write32(addr0 + 24, ctx.R7);
	M.Write32(addr0 + 28, ctx.R14);
	Scheduler.Cycles -= C.SequentialSaving(addr0, 8, true);
	ctx.R13 = sp0 - 32;

	// mov r6, r0
	ctx.R6 = ctx.R0;
	ctx.C = false;
	ctx.V = false;

	// mov r0, #0xb8
	ctx.R0 = 0xB8;
	ctx.N = false;
	ctx.Z = false;

	// bl FUN_020a8ba0
	Scheduler.Cycles += C.JumpCycles(34245536u, true);
	// The link value is the next address with bit 0 set for Thumb state. PushActiveCall records
	// the same site without that bit, which is the label a resume lands on.
	ctx.R14 = 34226679u;
	Recomp.PushActiveCall(34226678u);
	Funcs.FUN_020A8BA0(ctx);
	Recomp.PopActiveCall();
	// During an unwind, the function returns at once unless this call site is the place to resume,
	// in which case it falls through to the label.
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226678u)) return;
L34226678:

	Scheduler.Cycles += C.FetchCycles(34226656u, 2, true);

	// add r4, r0, #0x0
	ctx.R4 = ctx.R0;
	// These flags drive the beq. A zero from FUN_020A8BA0 skips FUN_020AAA3C, but FUN_020AAD10
	// still runs with the same R4.
	ctx.N = (int)ctx.R4 < 0;
	ctx.Z = ctx.R4 == 0;
	ctx.C = false;
	ctx.V = false;

	// beq label_20a41fe
	if (ctx.Z) {
		Scheduler.Cycles += C.JumpCycles(34226686u, true);
	} else {
		Scheduler.Cycles += C.FetchCycles(34226656u, 2, true);

		Scheduler.Cycles += C.JumpCycles(34253372u, true);
		ctx.R14 = 34226687u;
		Recomp.PushActiveCall(34226686u);
		Funcs.FUN_020AAA3C(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226686u)) return;
	}
L34226686:

	Scheduler.Cycles += C.FetchCycles(34226656u, 1, true) + C.FetchCycles(34226688u, 2, true);

	// add r0, r4, #0x0
	ctx.R0 = ctx.R4;
	ctx.N = (int)ctx.R0 < 0;
	ctx.Z = ctx.R0 == 0;
	ctx.C = false;
	ctx.V = false;

	// bl FUN_020aad10
	Scheduler.Cycles += C.JumpCycles(34254096u, true);
	ctx.R14 = 34226693u;
	Recomp.PushActiveCall(34226692u);
	Funcs.FUN_020AAD10(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226692u)) return;
L34226692:

Scheduler.Cycles += C.FetchCycles(34226688u, 3, true);

	// mov r0, #0xa4
	ctx.R0 = 0xA4;
	ctx.N = false;
	ctx.Z = false;

	// bl FUN_020a8ba0
	Scheduler.Cycles += C.JumpCycles(34245536u, true);
	ctx.R14 = 34226699u;
	Recomp.PushActiveCall(34226698u);
	// The 0xA4 passed here is passed again as R1 to FUN_020A8C00, together with this call's
	// result.
	Funcs.FUN_020A8BA0(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226698u)) return;
L34226698:

	Scheduler.Cycles += C.FetchCycles(34226688u, 2, true);

	// cmp r0, #0x0
	ctx.Z = (ctx.R0 - 0x0) == 0;
	// R5 keeps the second result for the rest of the function. When it is nonzero, FUN_020AC82C
	// gets R5 in R0 and the first result in R1.
	ctx.R5 = ctx.R0;

	// beq label_20a4214
	if (ctx.Z) {
		Scheduler.Cycles += C.JumpCycles(34226708u, true);
	} else {
		Scheduler.Cycles += C.FetchCycles(34226688u, 3, true);

		Scheduler.Cycles += C.JumpCycles(34261036u, true);
		ctx.R1 = ctx.R4;
		ctx.N = (int)ctx.R1 < 0;
		ctx.Z = ctx.R1 == 0;
		ctx.C = false;
		ctx.V = false;
		ctx.R14 = 34226709u;
		Recomp.PushActiveCall(34226708u);
		Funcs.FUN_020AC82C(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226708u)) return;
	}
L34226708:

	Scheduler.Cycles += C.FetchCycles(34226688u, 5, true);

	// mov r7, sp
	ctx.R7 = ctx.R13;

	// mov r0, sp
	ctx.R0 = ctx.R13;

	// add r1, r5, #0x0
	ctx.R1 = ctx.R5;
	ctx.N = (int)ctx.R1 < 0;
	ctx.Z = ctx.R1 == 0;
	ctx.C = false;
	ctx.V = false;

	// bl FUN_020a4258
	Scheduler.Cycles += C.JumpCycles(34226776u, true);
	// R7 and R0 hold the current SP, which points at the saved R1 and R2 slots. FUN_020A4258
	// writes its two-word record over exactly those slots, and the final pop reloads them into R1
	// and R2.
	ctx.R14 = 34226719u;
	Recomp.PushActiveCall(34226718u);
	Funcs.FUN_020A4258(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226718u)) return;
L34226718:

Scheduler.Cycles += C.FetchCycles(34226688u, 1, true) + C.FetchCycles(34226720u, 4, true);

	// add r4, #0x48
	ctx.R4 += 0x48;

	// mov r0, r4
	ctx.R0 = ctx.R4;

	// add r1, r7, #0x0
	ctx.R1 = ctx.R7;
	ctx.N = (int)ctx.R1 < 0;
	ctx.Z = ctx.R1 == 0;
	ctx.C = false;
	ctx.V = false;

	// bl FUN_020a4174
	Scheduler.Cycles += C.JumpCycles(34226548u, true);
	ctx.R14 = 34226729u;
	Recomp.PushActiveCall(34226728u);
	// R4 was advanced by 0x48, so FUN_020A4174 gets the first result plus 0x48 in R0 and the stack
	// record in R1.
	Funcs.FUN_020A4174(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226728u)) return;
L34226728:

	Scheduler.Cycles += C.FetchCycles(34226720u, 3, true);

	// add r0, r7, #0x0
	ctx.R0 = ctx.R7;
	ctx.N = (int)ctx.R0 < 0;
	ctx.Z = ctx.R0 == 0;
	ctx.C = false;
	ctx.V = false;

	// bl FUN_020a414c
	Scheduler.Cycles += C.JumpCycles(34226508u, true);
	ctx.R14 = 34226735u;
	Recomp.PushActiveCall(34226734u);
	Funcs.FUN_020A414C(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226734u)) return;
L34226734:

	Scheduler.Cycles += C.FetchCycles(34226720u, 6, true);

	// add r0, r5, #0x0
	ctx.R0 = ctx.R5;

	// mov r1, #0x0
	ctx.R1 = 0x0;

	// add r2, r6, #0x0
	ctx.R2 = ctx.R6;
	ctx.C = false;
	ctx.V = false;

	// mov r4, #0x0
	ctx.R4 = 0x0;
	// R4 is not set again in this function, so the fall-through path returns zero in R0.
	ctx.N = false;
	ctx.Z = true;

	// bl FUN_020ad184
	Scheduler.Cycles += C.JumpCycles(34263428u, true);
	ctx.R14 = 34226747u;
	Recomp.PushActiveCall(34226746u);
	// Called with R5, zero and the caller's original R0. Its result picks which of the two return
	// paths runs.
	Funcs.FUN_020AD184(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226746u)) return;
L34226746:

	Scheduler.Cycles += C.FetchCycles(34226720u, 2, true);

	// cmp r0, #0x0
	ctx.Z = (ctx.R0 - 0x0) == 0;

	// beq label_20a4242
	if (ctx.Z) {
		Scheduler.Cycles += C.JumpCycles(34226754u, true);
	} else {
		// On a nonzero result, R5 is returned directly, and the indirect call and FUN_020A8C00 are
		// skipped.
		Scheduler.Cycles += 1 + C.FetchCycles(34226720u, 1, true) + C.FetchCycles(34226752u, 1, true);

		// add r0, r5, #0x0
		ctx.R0 = ctx.R5;
		ctx.N = (int)ctx.R0 < 0;
		ctx.Z = ctx.R0 == 0;
		ctx.C = false;
		ctx.V = false;

		// pop {r1-r7, pc}
		uint addr37 = ctx.R13;
		ctx.R1 = M.Read32(addr37);
		ctx.R2 = M.Read32(addr37 + 4);
		ctx.R3 = M.Read32(addr37 + 8);
		ctx.R4 = M.Read32(addr37 + 12);
		ctx.R5 = M.Read32(addr37 + 16);
		ctx.R6 = M.Read32(addr37 + 20);
		ctx.R7 = M.Read32(addr37 + 24);
		uint pcv37 = M.Read32(addr37 + 28);
		Scheduler.Cycles -= C.SequentialSaving(addr37, 8, false);
		ctx.R13 = addr37 + 32;
		Scheduler.Cycles += C.JumpCycles(pcv37, (pcv37 & 1) != 0);
		uint taken37 = pcv37 & 0xFFFFFFFEu;
		// A popped value equal to the caller's return address is a normal return. Otherwise the
		// switch routes it: label addresses jump to their labels, other addresses from 34226670 to
		// 34226773 throw JumpError, and anything else goes through IndirectJump and then TailJump.
		if (taken37 != __returnAddr) {
{
						switch (taken37) {
											case 34226686:
						goto L34226686;
											case 34226752:
						throw Recomp.JumpError("FUN_020A41EC", 34226752, pcv37);
					case 34226708:
						goto L34226708;
						case 34226754:
						goto L34226754;
											case 34226762:
						goto L34226762;
					default:
						// Unsigned subtraction makes addresses below 34226670 wrap to large
						// values, so one compare covers both bounds. For example, 34226700 gives
						// 30 and throws, while 34226600 wraps and falls through.
						if ((taken37 - 34226670u) < 104) {
							throw Recomp.JumpError("FUN_020A41EC", 34226752, pcv37);
						}
						break;
				}
// R14 is captured before IndirectJump runs and is passed to TailJump together with the expected
// return address.
uint __savedLR = ctx.R14;
Recomp.IndirectJump(ctx, pcv37);
Recomp.TailJump(ctx, __savedLR, __returnAddr);
}		}
		// CPSR bit 5 (mask 0x20) is set from bit 0 of the return address.
		ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pcv37 & 1) << 5), 255);
		return;
	}
L34226754:

	Scheduler.Cycles += C.FetchCycles(34226752u, 4, true);

	// add r0, r5, #0x0
	ctx.R0 = ctx.R5;
	ctx.N = (int)ctx.R0 < 0;
	ctx.Z = ctx.R0 == 0;
	ctx.C = false;
	ctx.V = false;

	// ldr r1, [r0, #0x0]
	ctx.R1 = L.Word(ctx.R0);

	// ldr r1, [r1, #0x0]
	ctx.R1 = L.Word(ctx.R1);

	// mov lr, pc
	ctx.R14 = 34226763u;

	// bx r1
	Scheduler.Cycles += C.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
	// Reached only when FUN_020AD184 returned zero. R1 is loaded from the word R5 points at, then
	// from the word that one points at. LookupFunc maps that address to a method, which is called
	// with R0 = R5. No active-call entry is pushed for it.
	ctx.R14 = 34226763u;
	Recomp.LookupFunc(ctx.R1)(ctx);
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226762u)) return;
L34226762:

	Scheduler.Cycles += C.FetchCycles(34226752u, 4, true);

	// add r0, r5, #0x0
	ctx.R0 = ctx.R5;
	ctx.C = false;
	ctx.V = false;

	// bl FUN_020a8c00
	ctx.R1 = 0xA4;
	ctx.N = false;
	ctx.Z = false;
	Scheduler.Cycles += C.JumpCycles(34245632u, true);
	ctx.R14 = 34226771u;
	Recomp.PushActiveCall(34226770u);
	Funcs.FUN_020A8C00(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226770u)) return;
L34226770:

	Scheduler.Cycles += 1 + C.FetchCycles(34226752u, 2, true);

	// add r0, r4, #0x0
	ctx.R0 = ctx.R4;
	// Returns R4 through a second pop. It uses the same routing as the first pop but reports
	// 34226772 as the error site.
	ctx.N = (int)ctx.R0 < 0;
	ctx.Z = ctx.R0 == 0;
	ctx.C = false;
	ctx.V = false;

	// pop {r1-r7, pc}
	uint addr46 = ctx.R13;
	ctx.R1 = M.Read32(addr46);
	ctx.R2 = M.Read32(addr46 + 4);
	ctx.R3 = M.Read32(addr46 + 8);
	ctx.R4 = M.Read32(addr46 + 12);
	ctx.R5 = M.Read32(addr46 + 16);
	ctx.R6 = M.Read32(addr46 + 20);
	ctx.R7 = M.Read32(addr46 + 24);
	uint pcv46 = M.Read32(addr46 + 28);
	Scheduler.Cycles -= C.SequentialSaving(addr46, 8, false);
	ctx.R13 = addr46 + 32;
	Scheduler.Cycles += C.JumpCycles(pcv46, (pcv46 & 1) != 0);
	uint taken46 = pcv46 & 0xFFFFFFFEu;
	if (taken46 != __returnAddr) {
{
						switch (taken46) {
											case 34226686:
						goto L34226686;
											case 34226752:
						throw Recomp.JumpError("FUN_020A41EC", 34226772u, pcv46);
					case 34226708:
						goto L34226708;
						case 34226754:
						goto L34226754;
											case 34226762:
						goto L34226762;
					default:
						if ((taken46 - 34226670u) < 104) {
							throw Recomp.JumpError("FUN_020A41EC", 34226772u, pcv46);
						}
						break;
				}
uint __savedLR = ctx.R14;
Recomp.IndirectJump(ctx, pcv46);
Recomp.TailJump(ctx, __savedLR, __returnAddr);
}	}
	// CPSR bit 5 follows bit 0 of the popped value, as on the other return path.
	ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pcv46 & 1) << 5), 255);
}

/// <summary>
/// Fills a two-word record at R0: R1 goes at offset 4 and the constant 0x8001000 at offset 0. A
/// zero R1 first causes a call to FUN_0200DFC8. If bit 27 of offset 0 is set, the word 4 bytes into
/// the object that offset 4 points at is incremented. Returns the record pointer in R0.
/// </summary>
public static void FUN_020A4258(RecompContext ctx) {
	Recomp.NoteEntry(34226776u);
	uint __returnAddr = ctx.R14 & 0xFFFFFFFEu;
	// There are two resume labels: one after the FUN_0200DFC8 call and one just before the
	// epilogue.
	if (Recomp.HasPendingResume) {
		if (Recomp.TakePendingResume(34226802u)) goto L34226802;
		if (Recomp.TakePendingResume(34226820u)) goto L34226820;
	}
	Scheduler.Cycles += C.FetchCycles(34226752u, 4, true) + C.FetchCycles(34226784u, 3, true);

	Recomp.NoteBlock(ctx, 34226776u);
	if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34226776u);

	// push {r4, lr}
	uint sp0 = ctx.R13;
	uint addr0 = sp0 - 8;
	M.Write32(addr0, ctx.R4);
	M.Write32(addr0 + 4, ctx.R14);
	Scheduler.Cycles -= C.SequentialSaving(addr0, 2, true);
	ctx.R13 = sp0 - 8;

	// mov r4, r0
	ctx.R4 = ctx.R0;

	// ldr r0, =0x8001000
	Scheduler.Cycles += C.ReadWordCycles(34226824u);
	// R1 is stored before the constant, and the Z flag below tests that same R1.
	ctx.R0 = 134221824u;

	// str r1, [r4, #0x4]
	M.Write32(ctx.R4 + 0x4, ctx.R1);

	// str r0, [r4, #0x0]
	M.Write32(ctx.R4, ctx.R0);

	// cmp r1, #0x0
	ctx.Z = ctx.R1 == 0;
	// A compare against zero never borrows, so C is set whatever R1 holds.
	ctx.C = true;
	ctx.V = false;

	// bne label_20a4272
	if (!ctx.Z) {
		Scheduler.Cycles += C.JumpCycles(34226802u, true);
	} else {
		Scheduler.Cycles += C.FetchCycles(34226784u, 6, true);

		Scheduler.Cycles += C.ReadWordCycles(34226828u);
		// R0 to R2 get three literal-pool words, and ReadWordCycles charges each pool read. R3
		// gets 0xED.
		ctx.R0 = 34639856u;

		Scheduler.Cycles += C.ReadWordCycles(34226832u);
		ctx.R1 = 34639700u;

		Scheduler.Cycles += C.ReadWordCycles(34226836u);
		ctx.R2 = 34638644u;

		// mov r3, #0xed
		ctx.R3 = 0xED;
		ctx.N = false;
		ctx.Z = false;

		// bl FUN_0200dfc8
		Scheduler.Cycles += C.JumpCycles(33611720u, true);
		ctx.R14 = 34226803u;
		Recomp.PushActiveCall(34226802u);
		// Runs only when R1 is zero. After it returns, execution continues with the bit test just
		// as on the nonzero path.
		Funcs.FUN_0200DFC8(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226802u)) return;
	}
L34226802:

	Scheduler.Cycles += C.FetchCycles(34226784u, 5, true);

	// ldr r1, [r4, #0x0]
	ctx.R1 = L.Word(ctx.R4 + 0x0);

	// mov r0, #0x2
	ctx.R0 = 0x2;

	// lsl r0, r0, #0x1a
	ctx.R0 <<= 26;

	// tst r0, r1
	ctx.Z = ((ctx.R0 & ctx.R1) == 0);

	// beq label_20a4284
	if (ctx.Z) {
		// 2 shifted left by 26 is 0x08000000, which is bit 27. The stored constant 0x08001000 has
		// that bit set, so this skip happens only if the word read back differs.
		Scheduler.Cycles += C.JumpCycles(34226820u, true);
	} else {
		// Reloads the R1 argument from offset 4 and adds one to the word at offset 4 of what it
		// points to. The uint addition wraps, so 0xFFFFFFFF becomes 0.
		Scheduler.Cycles += C.FetchCycles(34226784u, 2, true) + C.FetchCycles(34226816u, 2, true);

		// ldr r1, [r4, #0x4]
		ctx.R1 = L.Word(ctx.R4 + 0x4);

		// ldr r0, [r1, #0x4]
		ctx.R0 = L.Word(ctx.R1 + 0x4);

		// add r0, #0x1
		ctx.R0 += 0x1;
		// str r0, [r1, #0x4]
		M.Write32(ctx.R1 + 0x4, ctx.R0);
	}
L34226820:

	Scheduler.Cycles += 1 + C.FetchCycles(34226816u, 2, true);

	// add r0, r4, #0x0
	ctx.R0 = ctx.R4;
	ctx.N = (int)ctx.R0 < 0;
	ctx.Z = ctx.R0 == 0;
	ctx.C = false;
	ctx.V = false;

	// pop {r4, pc}
	uint addr29 = ctx.R13;
	// Pops R4 and the return value from 8 bytes, the reverse of the push.
	ctx.R4 = M.Read32(addr29);
	uint pcv29 = M.Read32(addr29 + 4);
	Scheduler.Cycles -= C.SequentialSaving(addr29, 2, false);
	ctx.R13 = addr29 + 8;
	Scheduler.Cycles += C.JumpCycles(pcv29, (pcv29 & 1) != 0);
	uint taken29 = pcv29 & 0xFFFFFFFEu;
	if (taken29 != __returnAddr) {
{
						switch (taken29) {
											case 34226802:
						goto L34226802;
					case 34226820:
						goto L34226820;
					default:
						// Same routing as above over this function's own range. Addresses from
						// 34226778 to 34226839 throw unless they are one of the two labels.
						if ((taken29 - 34226778u) < 62) {
							throw Recomp.JumpError("FUN_020A4258", 34226822u, pcv29);
						}
						break;
				}
uint __savedLR = ctx.R14;
Recomp.IndirectJump(ctx, pcv29);
Recomp.TailJump(ctx, __savedLR, __returnAddr);
}	}
	// After a normal return, CPSR bit 5 is set from bit 0 of the popped value.
	ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pcv29 & 1) << 5), 255);
}

	}
}
