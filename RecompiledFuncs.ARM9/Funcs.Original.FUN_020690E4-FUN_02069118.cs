/*
 * Runs two ARM routines against a shared RecompContext. They work on its R0–R14 registers and NZCV
 * flags, read and write emulated memory through Memory and Loads, and add the cost of each fetch,
 * literal load and jump to Scheduler.Cycles. Both have the same shape. A pending resume jumps
 * straight to the label after an interrupted call. Otherwise the routine pushes registers onto the
 * emulated stack, runs its body and makes calls either directly or through LookupFunc on an
 * address read from memory. On exit it pops the saved registers and returns, or dispatches the
 * popped address, then copies that address's bit 0 into CPSR bit 5.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
	/// <summary>
	/// Keeps the pointer passed in R0 in R4 and stores a literal into its first word. It then calls
	/// two functions found through the pointers at offsets 148 and 152, then FUN_0202BAE0 and
	/// FUN_0205799C with the same pointer, and returns that pointer in R0.
	/// </summary>
	public static void FUN_020690E4(RecompContext ctx) {
		NoteEntry(33984740);    // 20690e4
		// Bit 0 is cleared so the comparison at exit ignores the Thumb marker; a popped address
		// equal to this is a plain return to the caller.
		var __nextPC = ctx.R14 & ~1u;
		// Each label sits right after a call, so a resumed run skips the prologue and everything
		// already done before that call.
		if (HasPendingResume) {
			if (TakePendingResume(33984760)) goto __r33984760;    // 20690f8
			if (TakePendingResume(33984772)) goto __r33984772;    // 2069104
			if (TakePendingResume(33984778)) goto __r33984778;    // 206910a
			if (TakePendingResume(33984784)) goto __r33984784;    // 2069110
		}
		// fetch: 1I, block cycles 12
		Scheduler.Cycles += CPUTiming.FetchCycles(33984736, 10, true);    // 20690e0
		
		NoteBlock(ctx, 33984740);
		// Pending events are handled only at block entry, once the accumulated cycle count has
		// reached NextEvent.
		if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33984740);
		
		// Pushes R4 and LR, with R4 at the lower address. SequentialSaving subtracts the discount
		// for the two back-to-back stores.
		var __sp = ctx.R13;
		var __spEnd0 = __sp - 8;
		Memory.Write32(__spEnd0, ctx.R4);
		Memory.Write32(__spEnd0 + 4, ctx.R14);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(__spEnd0, 2, true);
		ctx.R13 = __sp - 8;  // 20690e4
		// R4 carries the pointer across the calls below, since callees may overwrite R0–R3.
		ctx.R4 = ctx.R0;  // 20690e8
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33984788);
		ctx.R0 = 34603272;    // 20690f0
		Memory.Write32(ctx.R4, ctx.R0);
		ctx.R0 = ctx.R4;  // 20690f4
		// A flag-setting add of 148. C is set when the unsigned sum wraps, and V when both
		// operands share a sign the result lacks: 0x7FFFFFF0 + 148 = 0x80000084 gives N=1, V=1,
		// C=0.
		var __t33984756 = ctx.R0;
		var __t33984757 = (uint)(148);
		var __t33984758 = (uint)(__t33984756 + __t33984757);
		ctx.N = (int)__t33984758 < 0;
		ctx.Z = __t33984758 == 0;
		ctx.C = __t33984758 < __t33984756;
		ctx.V = (int)((__t33984756 ^ __t33984758) & (__t33984757 ^ __t33984758)) < 0;
		ctx.R0 = __t33984758;
		// Double indirection: the word at offset 148 is a pointer, whose first word points to a
		// table whose word at byte 12 is the call target. R0 keeps the pointer from offset 148, so
		// the callee receives it as its first argument.
		ctx.R0 = Loads.Word(ctx.R0);    // 20690f6
		ctx.R1 = Loads.Word(ctx.R0);    // 20690f8
		ctx.R1 = Loads.Word(ctx.R1 + 12);    // 20690f9
		var __t33984762 = (uint)(ctx.R1);
		// The return address has bit 0 set (33984760 | 1), so the return lands back in Thumb code.
		ctx.R14 = 33984761;    // 20690fa
		Scheduler.Cycles += CPUTiming.JumpCycles(__t33984762, (__t33984762 & 1) == 1);  // nT1 / ~1S in ARM
		ctx.R14 = 33984761;
		// LookupFunc turns the address read from memory into the function to run, so the target is
		// only known at run time.
		LookupFunc(__t33984762)(ctx);
		// During an unwind, the routine returns at once unless TryResumeAt claims this address, in
		// which case execution continues at the label below.
		if (IsUnwinding && !TryResumeAt(33984760)) return;
		__r33984760:
		// fetch: 1N + 1S, block cycles 7
		Scheduler.Cycles += CPUTiming.FetchCycles(33984736, 4, true) + CPUTiming.FetchCycles(33984768, 2, true);
		// Same pattern as above, using the pointer at offset 152.
		ctx.R0 = ctx.R4;  // 2069100
		var __t33984763 = ctx.R0;
		var __t33984764 = (uint)(152);
		var __t33984765 = (uint)(__t33984763 + __t33984764);
		ctx.N = (int)__t33984765 < 0;
		ctx.Z = __t33984765 == 0;
		ctx.C = __t33984765 < __t33984763;
		ctx.V = (int)((__t33984763 ^ __t33984765) & (__t33984764 ^ __t33984765)) < 0;
		ctx.R0 = __t33984765;
		ctx.R0 = Loads.Word(ctx.R0);    // 2069102
		ctx.R1 = Loads.Word(ctx.R0);    // 2069104
		ctx.R1 = Loads.Word(ctx.R1 + 12);    // 2069105
		var __t33984774 = (uint)(ctx.R1);
		ctx.R14 = 33984773;    // 2069106
		Scheduler.Cycles += CPUTiming.JumpCycles(__t33984774, (__t33984774 & 1) == 1);  // nT1 / ~1S in ARM
		ctx.R14 = 33984773;
		LookupFunc(__t33984774)(ctx);
		if (IsUnwinding && !TryResumeAt(33984772)) return;
		__r33984772:
		// fetch: 1S, block cycles 10
		Scheduler.Cycles += CPUTiming.FetchCycles(33984768, 3, true);
		// Adding 0 with flags copies R4 to R0 and sets N and Z from it. C and V always end up 0,
		// because x + 0 never wraps and the V terms cancel to 0.
		var __t33984775 = ctx.R4;
		var __t33984776 = (uint)(0);
		var __t33984777 = (uint)(__t33984775 + __t33984776);
		ctx.N = (int)__t33984777 < 0;
		ctx.Z = __t33984777 == 0;
		ctx.C = __t33984777 < __t33984775;
		ctx.V = (int)((__t33984775 ^ __t33984777) & (__t33984776 ^ __t33984777)) < 0;
		ctx.R0 = __t33984777;  // 2069109
		Scheduler.Cycles += CPUTiming.JumpCycles(33733344, true);  // 8N/4S + 1I (ARM)
		ctx.R14 = 33984779;  // 206910e
		// Direct calls are bracketed by Push/PopActiveCall with the resume address, so an unwind
		// can tell which call it is inside.
		Recomp.PushActiveCall(33984778);
		FUN_0202BAE0(ctx);
		Recomp.PopActiveCall();
		if (IsUnwinding && !TryResumeAt(33984778)) return;
		__r33984778:
		// fetch: 1S, block cycles 10
		Scheduler.Cycles += CPUTiming.FetchCycles(33984768, 3, true);
		var __t33984779 = ctx.R4;
		var __t33984780 = (uint)(0);
		var __t33984781 = (uint)(__t33984779 + __t33984780);
		ctx.N = (int)__t33984781 < 0;
		ctx.Z = __t33984781 == 0;
		ctx.C = __t33984781 < __t33984779;
		ctx.V = (int)((__t33984779 ^ __t33984781) & (__t33984780 ^ __t33984781)) < 0;
		ctx.R0 = __t33984781;  // 206910d
		Scheduler.Cycles += CPUTiming.JumpCycles(33913244, true);  // 8N/4S + 1I (ARM)
		ctx.R14 = 33984785;  // 2069112
		Recomp.PushActiveCall(33984784);
		FUN_0205799C(ctx);
		Recomp.PopActiveCall();
		if (IsUnwinding && !TryResumeAt(33984784)) return;
		__r33984784:
		// fetch: 1N + 1S, block cycles 9
		Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33984768, 2, true);   // 20690e0
		// Puts the saved pointer back in R0 as the return value.
		var __t33984782 = ctx.R4;
		var __t33984783 = (uint)(0);
		var __t33984784 = (uint)(__t33984782 + __t33984783);
		ctx.N = (int)__t33984784 < 0;
		ctx.Z = __t33984784 == 0;
		ctx.C = __t33984784 < __t33984782;
		ctx.V = (int)((__t33984782 ^ __t33984784) & (__t33984783 ^ __t33984784)) < 0;
		ctx.R0 = __t33984784;  // 2069116
		// Pops R4 and the saved LR from where the prologue wrote them, then releases the 8 bytes.
		var __sp1 = ctx.R13;
		var __spEnd1 = __sp1;
		ctx.R4 = Memory.Read32(__spEnd1);
		var __t33984785 = Memory.Read32(__spEnd1 + 4);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(__spEnd1, 2, false);
		ctx.R13 = __sp1 + 8;  // 2069118
		Scheduler.Cycles += CPUTiming.JumpCycles(__t33984785, (__t33984785 & 1) == 1);  // 5N + 2S + 3I (v5, non-thumb)
		// The switch runs only when the popped address is not the caller's return address.
		if ((__t33984785 & ~1u) != __nextPC) {
		switch (__t33984785 & ~1u) {
			case 33984760: goto __r33984760;
			case 33984772: goto __r33984772;
			default:
				// The unsigned subtraction wraps for addresses below 33984742, so only the 50
				// bytes of this body fail here (e.g. 33984741 gives 0xFFFFFFFF). Other foreign
				// targets run through IndirectJump, then TailJump continues with the saved R14.
				if (((__t33984785 & ~1u) - 33984742) < 50) throw JumpError("FUN_020690E4", 33984786, __t33984785); // Within function body
				var __t33984787 = ctx.R14;
				IndirectJump(ctx, __t33984785);
				TailJump(ctx, __t33984787, __nextPC);
				break;
		}
		}
		// CPSR bit 5 is copied from bit 0 of the return address, so the caller continues in the
		// instruction set its return address encodes.
		ctx.WriteCPSR((ctx.CPSR & ~(uint)(1u << 5)) | ((__t33984785 & 1) << 5), 0xFF);
	}
	/// <summary>
	/// Keeps the pointer from R0 in R4 and the value from R1 in R6. It reads the halfwords at
	/// offsets 138 and 140, and bit 0 of the one at 140 (kept in R5) selects a 132-byte record in
	/// the array at offset 144. A nonzero halfword at 138 takes a short path: it calls through the
	/// record, then calls FUN_0202C6C4 with the pointer and R6. A zero takes a longer path: it
	/// picks table entries from the halfwords at 132 and 140, writes a run of words to fixed
	/// addresses, calls FUN_0202C918 and then a second record function.
	/// </summary>
	public static void FUN_02069118(RecompContext ctx) {
		NoteEntry(33984792);    // 2069118
		var __nextPC = ctx.R14 & ~1u;
		if (HasPendingResume) {
			if (TakePendingResume(33984886)) goto __r33984886;    // 2069176
			if (TakePendingResume(33984906)) goto __r33984906;    // 206918a
			if (TakePendingResume(33984908)) goto __r33984908;    // 206918c
			if (TakePendingResume(33984952)) goto __r33984952;    // 20691b8
			if (TakePendingResume(33984964)) goto __r33984964;    // 20691c4
			if (TakePendingResume(33984978)) goto __r33984978;    // 20691d2
			if (TakePendingResume(33984998)) goto __r33984998;    // 20691e6
			if (TakePendingResume(33985000)) goto __r33985000;    // 20691e8
			if (TakePendingResume(33985060)) goto __r33985060;    // 206921c
			if (TakePendingResume(33985066)) goto __r33985066;    // 2069222
		}
		// fetch: 1I + 1S, block cycles 28
		Scheduler.Cycles += CPUTiming.FetchCycles(33984768, 4, true) + CPUTiming.FetchCycles(33984800, 16, true) + CPUTiming.FetchCycles(33984832, 5, true);    // 2069118
		
		NoteBlock(ctx, 33984792);
		if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33984792);
		
		// Pushes R3–R7 and LR (six words), then reserves 16 more bytes for locals at [sp], [sp+4],
		// [sp+8] and [sp+12].
		var __sp = ctx.R13;
		var __spEnd0 = __sp - 24;
		Memory.Write32(__spEnd0, ctx.R3);
		Memory.Write32(__spEnd0 + 4, ctx.R4);
		Memory.Write32(__spEnd0 + 8, ctx.R5);
		Memory.Write32(__spEnd0 + 12, ctx.R6);
		Memory.Write32(__spEnd0 + 16, ctx.R7);
		Memory.Write32(__spEnd0 + 20, ctx.R14);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(__spEnd0, 6, true);
		ctx.R13 = __sp - 24;  // 2069118
		ctx.R13 = ctx.R13 - 16;  // 206911a
		ctx.R6 = ctx.R1;  // 206911c
		ctx.R4 = ctx.R0;  // 206911e
		// R12 = (R6>>2) + (R6>>3), cut to a signed 16-bit value by the shift pair. For R6 = 100
		// that is 25 + 12 = 37, and 18 is stored at [sp+8]; for R6 = -8 it is -2 + -1 = -3.
		ctx.R1 = (uint)((int)(ctx.R6) >> 2);  // 2069120
		ctx.R0 = (uint)((int)(ctx.R6) >> 3);  // 2069122
		ctx.R0 = ctx.R1 + ctx.R0;  // 2069124
		ctx.R0 = ctx.R0 << 16;  // 2069126
		ctx.R0 = (uint)((int)(ctx.R0) >> 16);  // 2069128
		ctx.R12 = ctx.R0;  // 206912c
		ctx.R0 = (uint)((int)(ctx.R0) >> 1);  // 206912e
		// [sp+8] is reloaded just before the final indirect call, as its R1 argument.
		Memory.Write32(ctx.R13 + 8, ctx.R0);
		ctx.R0 = ctx.R4;  // 2069130
		ctx.R0 = ctx.R0 + (uint)(140);
		ctx.R0 = Loads.Halfword(ctx.R0);    // 2069132
		ctx.R1 = (uint)(1);  // 2069134
		// The full halfword from offset 140 is kept at [sp+12] for the R1 == 10 test below; R5
		// keeps only its bit 0.
		Memory.Write32(ctx.R13 + 12, ctx.R0);  // 2069136
		ctx.R0 = Loads.Word(ctx.R13 + 12);    // 2069138
		ctx.R5 = ctx.R0;  // 206913a
		ctx.R0 = ctx.R4;  // 206913c
		ctx.R0 = ctx.R0 + (uint)(138);
		ctx.R0 = Loads.Halfword(ctx.R0);    // 206913e
		ctx.R5 = ctx.R5 & ctx.R1;  // 2069140
		var __t33984802 = ctx.R0;
		// A zero halfword at offset 138 selects the longer path at __r33984908.
		ctx.Z = (__t33984802 == 0);
		if (ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33984908, true);  // 2N + 2S + 3I (ARM)
			goto __r33984908;
		}
		// fetch: 1S, block cycles 27
		Scheduler.Cycles += CPUTiming.FetchCycles(33984832, 11, true) + CPUTiming.FetchCycles(33984864, 11, true);    // 2069144
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985072); // ldr r0, [pc, #208]
		ctx.R0 = 991889600;    // 2069148
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985076); // ldr r7, [pc, #204]
		ctx.R7 = 67110052;    // 206914c
		ctx.R3 = ctx.R4;  // 206914e
		// Writes a literal to the fixed address held in R7; the same address gets different
		// literals before and after each call below.
		Memory.Write32(ctx.R7, ctx.R0);
		ctx.R0 = (uint)(0);  // 2069150
		Memory.Write32(ctx.R13, ctx.R0);  // 2069152
		ctx.R3 = ctx.R3 + (uint)(140);  // 2069154
		ctx.R0 = ctx.R4;  // 2069156
		ctx.R0 = ctx.R0 + (uint)(144);  // 2069158
		ctx.R1 = (uint)(132);  // 206915a
		ctx.R3 = Loads.Halfword(ctx.R3);    // 206915c
		var __t33984803 = ctx.R5;
		var __t33984804 = ctx.R1;
		// R5 × 132 is the byte offset of the record chosen by bit 0 within the array whose pointer
		// sits at offset 144.
		ctx.R1 = __t33984803 * __t33984804;
		ctx.R0 = Loads.Word(ctx.R0);    // 206915e
		ctx.R5 = ctx.R3 << 1;  // 2069160
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985080); // ldr r3, [pc, #196]
		ctx.R3 = 34602284;    // 2069162
		var __t33984805 = ctx.R0;
		var __t33984806 = ctx.R1;
		var __t33984807 = (uint)(__t33984805 + __t33984806);
		// This add updates only C and V; the movs of 0 just below then sets N=0 and Z=1.
		ctx.C = __t33984807 < __t33984805;
		ctx.V = (int)((__t33984805 ^ __t33984807) & (__t33984806 ^ __t33984807)) < 0;
		ctx.R0 = __t33984807;
		// R3 = signed halfword entry from the table at 34602284, indexed by the halfword at offset
		// 140 (doubled for 2-byte entries).
		ctx.R3 = (uint)(Loads.SignedHalfword(ctx.R3 + ctx.R5));    // 2069164
		ctx.R5 = Loads.Word(ctx.R0);    // 2069166
		ctx.R1 = ctx.R12;  // 2069168
		// The target is the word at byte 40 of the table the record's first word points to. The
		// arguments are the record, R12, 0 and the table entry, plus 0 at [sp] as a fifth
		// argument.
		ctx.R5 = Loads.Word(ctx.R5 + 40);    // 206916a
		var __t33984808 = (uint)(0);
		ctx.N = (int)__t33984808 < 0;
		ctx.Z = __t33984808 == 0;
		ctx.R2 = __t33984808;  // 206916c
		var __t33984809 = (uint)(ctx.R5);
		ctx.R14 = 33984887;    // 206916e
		Scheduler.Cycles += CPUTiming.JumpCycles(__t33984809, (__t33984809 & 1) == 1);  // nT1 / ~1S in ARM
		ctx.R14 = 33984887;
		LookupFunc(__t33984809)(ctx);
		if (IsUnwinding && !TryResumeAt(33984886)) return;
		__r33984886:
		// fetch: 1S + 1N, block cycles 13
		Scheduler.Cycles += CPUTiming.FetchCycles(33984864, 5, true) + CPUTiming.FetchCycles(33984896, 5, true);    // 2069176
		
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985084); // ldr r0, [pc, #192]
		ctx.R0 = 1008664768;    // 2069178
		ctx.R1 = ctx.R6;  // 2069180
		Memory.Write32(ctx.R7, ctx.R0);
		ctx.R0 = (uint)(32);  // 2069182
		// [sp] = 32 is the stack argument for FUN_0202C6C4, called with the pointer, the value
		// from R1, and 0 in R2 and R3.
		Memory.Write32(ctx.R13, ctx.R0);  // 2069184
		var __t33984900 = ctx.R4;
		var __t33984901 = (uint)(0);
		var __t33984902 = (uint)(__t33984900 + __t33984901);
		ctx.C = __t33984902 < __t33984900;
		ctx.V = (int)((__t33984900 ^ __t33984902) & (__t33984901 ^ __t33984902)) < 0;
		ctx.R0 = __t33984902;  // 2069186
		ctx.R2 = (uint)(0);  // 2069188
		var __t33984903 = (uint)(0);
		ctx.N = (int)__t33984903 < 0;
		ctx.Z = __t33984903 == 0;
		ctx.R3 = __t33984903;  // 206918a
		Scheduler.Cycles += CPUTiming.JumpCycles(33736388, true);  // 8N/4S + 1I (ARM)
		ctx.R14 = 33984907;  // 206918e
		Recomp.PushActiveCall(33984906);
		FUN_0202C6C4(ctx);
		Recomp.PopActiveCall();
		if (IsUnwinding && !TryResumeAt(33984906)) return;
		__r33984906:
		// fetch: 1N, block cycles 5
		Scheduler.Cycles += CPUTiming.FetchCycles(33984896, 1, true);    // 206918a
		// After this call the short path goes straight to the shared epilogue.
		Scheduler.Cycles += CPUTiming.JumpCycles(33985066, true);  // 2N + 2S + 3I (ARM)
		goto __r33985066;
		__r33984908:
		// fetch: 1S, block cycles 12
		Scheduler.Cycles += CPUTiming.FetchCycles(33984896, 10, true) + CPUTiming.FetchCycles(33984928, 8, true);    // 2069198
		// Let h = halfword at offset 132. R7 = 34490324 + R5×30 + (h−1)×2 and [sp+4] = 34490532 +
		// (h−1)×6; for R5 = 1 and h = 3 these are 34490358 and 34490544. h = 0 makes h−1 wrap to
		// 0xFFFFFFFF, which lands 2 and 6 bytes below the bases.
		ctx.R0 = ctx.R4;  // 2069198
		ctx.R0 = ctx.R0 + (uint)(132);
		ctx.R1 = Loads.Halfword(ctx.R0);    // 206919a
		ctx.R3 = (uint)(30);  // 206919c
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985088); // ldr r2, [pc, #188]
		ctx.R2 = 34490324;    // 206919e
		var __t33984913 = ctx.R5;
		var __t33984914 = ctx.R3;
		ctx.R3 = __t33984913 * __t33984914;
		ctx.R0 = ctx.R1 - (uint)(1);  // 20691a0
		ctx.R3 = ctx.R2 + ctx.R3;
		ctx.R2 = ctx.R0 << 1;  // 20691a2
		ctx.R7 = ctx.R3 + ctx.R2;  // 20691a4
		ctx.R2 = (uint)(6);  // 20691a6
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985092); // ldr r3, [pc, #184]
		ctx.R3 = 34490532;    // 20691a8
		var __t33984918 = ctx.R0;
		var __t33984919 = ctx.R2;
		ctx.R2 = __t33984918 * __t33984919;
		ctx.R0 = ctx.R3 + ctx.R2;  // 20691ac
		ctx.R6 = (uint)(0);  // 20691ae
		Memory.Write32(ctx.R13 + 4, ctx.R0);  // 20691b0
		// R6 becomes 160 when h == 9 and R5 == 0, and 120 when h == 10 and the whole halfword at
		// offset 140 is zero; every other case leaves 0.
		var __t33984920 = ctx.R1 - (uint)(9);  // 20691b2
		ctx.Z = __t33984920 == 0;
		if (!ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33984952, true);  // 2N + 2S + 3I (ARM)
			goto __r33984952;
		}
		// fetch: 2S, block cycles 4
		Scheduler.Cycles += CPUTiming.FetchCycles(33984928, 2, true);    // 20691b6
		var __t33984921 = ctx.R5;
		ctx.Z = (__t33984921 == 0);
		// h == 9 with bit 0 set falls to the h == 10 test, which fails, so R6 stays 0.
		if (!ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33984952, true);  // 2N + 2S + 3I (ARM)
			goto __r33984952;
		}
		// fetch: 2S, block cycles 4
		Scheduler.Cycles += CPUTiming.FetchCycles(33984928, 2, true);    // 20691b8
		ctx.R6 = (uint)(160);  // 20691ba
		Scheduler.Cycles += CPUTiming.JumpCycles(33984964, true);  // 2N + 2S + 3I (ARM)
		goto __r33984964;
		__r33984952:
		// fetch: 2S, block cycles 4
		Scheduler.Cycles += CPUTiming.FetchCycles(33984928, 2, true);    // 20691b8
		var __t33984922 = ctx.R1 - (uint)(10);  // 20691bc
		ctx.Z = __t33984922 == 0;
		if (!ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33984964, true);  // 2N + 2S + 3I (ARM)
			goto __r33984964;
		}
		// fetch: 3S, block cycles 5
		Scheduler.Cycles += CPUTiming.FetchCycles(33984928, 2, true) + CPUTiming.FetchCycles(33984960, 1, true);    // 20691be
		ctx.R0 = Loads.Word(ctx.R13 + 12);    // 20691c0
		var __t33984923 = ctx.R0;
		ctx.Z = (__t33984923 == 0);
		if (!ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33984964, true);  // 2N + 2S + 3I (ARM)
			goto __r33984964;
		}
		// fetch: 1S, block cycles 3
		Scheduler.Cycles += CPUTiming.FetchCycles(33984960, 1, true);    // 20691c0
		ctx.R6 = (uint)(120);  // 20691c2
		__r33984964:
		// fetch: 7S, block cycles 26
		Scheduler.Cycles += CPUTiming.FetchCycles(33984960, 7, true);    // 20691c4
		// Writes a literal to the same fixed address, then calls FUN_0202C918 with the pointer and
		// R12.
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985084); // ldr r1, [pc, #168]
		ctx.R1 = 1008664768;    // 20691c6
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985076); // ldr r0, [pc, #160]
		ctx.R0 = 67110052;    // 20691ca
		Memory.Write32(ctx.R0, ctx.R1);
		var __t33984925 = ctx.R4;
		var __t33984926 = (uint)(0);
		var __t33984927 = (uint)(__t33984925 + __t33984926);
		ctx.N = (int)__t33984927 < 0;
		ctx.Z = __t33984927 == 0;
		ctx.C = __t33984927 < __t33984925;
		ctx.V = (int)((__t33984925 ^ __t33984927) & (__t33984926 ^ __t33984927)) < 0;
		ctx.R0 = __t33984927;  // 20691cc
		ctx.R1 = ctx.R12;  // 20691ce
		Scheduler.Cycles += CPUTiming.JumpCycles(33736984, true);  // 8N/4S + 1I (ARM)
		ctx.R14 = 33984979;  // 20691d2
		Recomp.PushActiveCall(33984978);
		FUN_0202C918(ctx);
		Recomp.PopActiveCall();
		if (IsUnwinding && !TryResumeAt(33984978)) return;
		__r33984978:
		// fetch: 7S + 1S, block cycles 14
		Scheduler.Cycles += CPUTiming.FetchCycles(33984960, 7, true) + CPUTiming.FetchCycles(33984992, 1, true);    // 20691c4
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985072); // ldr r1, [pc, #144]
		ctx.R1 = 991889600;    // 20691d6
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985076); // ldr r0, [pc, #136]
		ctx.R0 = 67110052;    // 20691da
		Memory.Write32(ctx.R0, ctx.R1);
		ctx.R0 = ctx.R4;  // 20691de
		ctx.R0 = ctx.R0 + (uint)(140);
		// Index into the 6-byte entry at [sp+4]: 1 when the halfword at offset 140 is zero,
		// otherwise that halfword minus 1 (5 gives 4).
		ctx.R0 = Loads.Halfword(ctx.R0);    // 20691e0
		var __t33984932 = ctx.R0;
		ctx.Z = (__t33984932 == 0);
		if (!ctx.Z) {
			Scheduler.Cycles += CPUTiming.JumpCycles(33984998, true);  // 2N + 2S + 3I (ARM)
			goto __r33984998;
		}
		// fetch: 1S, block cycles 3
		Scheduler.Cycles += CPUTiming.FetchCycles(33984992, 2, true);    // 20691e4
		ctx.R0 = (uint)(1);  // 20691e6
		Scheduler.Cycles += CPUTiming.JumpCycles(33985000, true);  // 2N + 2S + 3I (ARM)
		goto __r33985000;
		__r33984998:
		// fetch: 1S, block cycles 1
		Scheduler.Cycles += CPUTiming.FetchCycles(33984992, 1, true);    // 20691e6
		ctx.R0 = ctx.R0 - (uint)(1);  // 20691e8
		__r33985000:
		// fetch: 12S, block cycles 31
		Scheduler.Cycles += CPUTiming.FetchCycles(33984992, 12, true) + CPUTiming.FetchCycles(33985024, 16, true) + CPUTiming.FetchCycles(33985056, 2, true);    // 20691ea
		ctx.R1 = ctx.R0 << 1;  // 20691ea
		ctx.R0 = Loads.Word(ctx.R13 + 4);    // 20691ec
		// R1 = the signed halfword chosen from the entry stored at [sp+4].
		ctx.R1 = (uint)(Loads.SignedHalfword(ctx.R0 + ctx.R1));    // 20691f2
		ctx.R2 = ctx.R5 << 1;  // 20691f4
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985096); // ldr r0, [pc, #140]
		ctx.R0 = 67110000;    // 20691f6
		// R4 now points at offset 144, so the later Loads.Word(R4) fetches the record array
		// pointer.
		ctx.R4 = ctx.R4 + (uint)(144);  // 20691f8
		// Three writes go to one address in order: the table value, R6, then 0. Their order is all
		// that tells them apart.
		Memory.Write32(ctx.R0, ctx.R1);
		ctx.R1 = (uint)(0);  // 20691fe
		Memory.Write32(ctx.R0, ctx.R6);  // 2069200
		Memory.Write32(ctx.R0, ctx.R1);  // 2069202
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985100); // ldr r1, [pc, #128]
		ctx.R1 = 34490288;    // 206920c
		// R1 = entry R5 of the halfword table at 34490288 times the byte at R7+1; R3 = the byte at
		// R7 shifted left by 7.
		ctx.R0 = Memory.Read8(ctx.R7 + 1);    // 206920e
		var __t33984937 = (uint)(Loads.SignedHalfword(ctx.R1 + ctx.R2));
		var __t33984938 = ctx.R0;
		ctx.R1 = __t33984937 * __t33984938;
		ctx.R0 = Memory.Read8(ctx.R7);    // 2069212
		ctx.R3 = ctx.R0 << 7;  // 2069214
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985096); // ldr r0, [pc, #136]
		ctx.R0 = 67110000;    // 2069216
		ctx.R2 = ctx.R0 - (uint)(4);    // 2069218
		// Three more writes to one address, 4 bytes below the previous one: R3, R1, then 67110000
		// >> 14, which is 4096.
		Memory.Write32(ctx.R2, ctx.R3);
		Memory.Write32(ctx.R2, ctx.R1);
		ctx.R0 = ctx.R0 >> 14;  // 206921c
		Memory.Write32(ctx.R2, ctx.R0);
		ctx.R0 = (uint)(132);  // 2069220
		var __t33984941 = ctx.R5;
		var __t33984942 = ctx.R0;
		ctx.R0 = __t33984941 * __t33984942;
		// Same record selection as the short path, but the call target is at byte 36. R1 is the
		// value saved at [sp+8].
		ctx.R1 = Loads.Word(ctx.R4);    // 2069222
		var __t33984943 = ctx.R1;
		var __t33984944 = ctx.R0;
		var __t33984945 = (uint)(__t33984943 + __t33984944);
		ctx.N = (int)__t33984945 < 0;
		ctx.Z = __t33984945 == 0;
		ctx.C = __t33984945 < __t33984943;
		ctx.V = (int)((__t33984943 ^ __t33984945) & (__t33984944 ^ __t33984945)) < 0;
		ctx.R0 = __t33984945;  // 2069224
		ctx.R2 = Loads.Word(ctx.R0);    // 2069226
		ctx.R1 = Loads.Word(ctx.R13 + 8);    // 206922a
		ctx.R2 = Loads.Word(ctx.R2 + 36);    // 206922e
		var __t33984946 = (uint)(ctx.R2);
		ctx.R14 = 33985061;    // 2069230
		Scheduler.Cycles += CPUTiming.JumpCycles(__t33984946, (__t33984946 & 1) == 1);  // nT1 / ~1S in ARM
		ctx.R14 = 33985061;
		LookupFunc(__t33984946)(ctx);
		if (IsUnwinding && !TryResumeAt(33985060)) return;
		__r33985060:
		// fetch: 3S, block cycles 16
		Scheduler.Cycles += CPUTiming.FetchCycles(33985056, 3, true);    // 2069232
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985084); // ldr r1, [pc, #52]
		ctx.R1 = 1008664768;    // 2069234
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33985096); // ldr r0, [pc, #52]
		ctx.R0 = 67110000;    // 2069238
		// 67110000 + 52 is the same address R7 held on the short path, written again with a
		// literal.
		Memory.Write32(ctx.R0 + 52, ctx.R1);
		// Shared exit of both paths.
		__r33985066:
		// fetch: 1N + 2S, block cycles 16 // 206923a
		Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33985056, 2, true);
		
		// Releases the 16 bytes of locals first, so the pop below reads the six pushed words.
		ctx.R13 = ctx.R13 + 16;  // 206923c
		var __sp1 = ctx.R13;
		var __spEnd1 = __sp1;
		ctx.R3 = Memory.Read32(__spEnd1);
		ctx.R4 = Memory.Read32(__spEnd1 + 4);
		ctx.R5 = Memory.Read32(__spEnd1 + 8);
		ctx.R6 = Memory.Read32(__spEnd1 + 12);
		ctx.R7 = Memory.Read32(__spEnd1 + 16);
		var __t33985067 = Memory.Read32(__spEnd1 + 20);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(__spEnd1, 6, false);
		ctx.R13 = __sp1 + 24;  // 206923e
		Scheduler.Cycles += CPUTiming.JumpCycles(__t33985067, (__t33985067 & 1) == 1);  // 5N + 2S + 3I (v5, non-thumb)
		if ((__t33985067 & ~1u) != __nextPC) {
		switch (__t33985067 & ~1u) {
			case 33984886: goto __r33984886;
			case 33984908: goto __r33984908;
			case 33984952: goto __r33984952;
			case 33984964: goto __r33984964;
			case 33984998: goto __r33984998;
			case 33985000: goto __r33985000;
			case 33985060: goto __r33985060;
			case 33985066: goto __r33985066;
			default:
				// Rejects any popped address inside this 310-byte body that is not one of the
				// resume labels listed above.
				if (((__t33985067 & ~1u) - 33984794) < 310) throw JumpError("FUN_02069118", 33985068, __t33985067); // Within function body
				var __t33985068 = ctx.R14;
				IndirectJump(ctx, __t33985067);
				TailJump(ctx, __t33985068, __nextPC);
				break;
		}
		}
		ctx.WriteCPSR((ctx.CPSR & ~(uint)(1u << 5)) | ((__t33985067 & 1) << 5), 0xFF);
	}
	}
}
