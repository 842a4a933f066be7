/*
 * Runs two guest ARM7 routines against the emulated register context `ctx`, the emulated memory
 * and the scheduler's cycle count. FUN_027E9550 takes a pointer in R0 to an argument block and
 * stores its first word into a global pointer slot. It copies several block fields into the object
 * that slot points to, then calls a fixed chain of helpers and returns a halfword of that object
 * in R0. Every call site can be re-entered through a pending resume, which the entry switch and
 * the per-call unwinding checks keep in step. FUN_027E9708 returns that same kind of global
 * pointer plus 24, the address FUN_027E9550 also hands to FUN_037FC634 and FUN_037FC930.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Address: <c>0x027E9550</c>
		/// </summary>
		public static void FUN_027E9550(RecompContext ctx) {
			Recomp.NoteEntry(0x27E9550u);

			// The return address is captured with the Thumb bit cleared, so the exit check
			// compares plain addresses whichever instruction set the caller used.
			uint ReturnAddress = ctx.R14 & ~1u;

			// Each check pairs a call's return address with the label just after that call, so a
			// pending resume continues from there instead of rerunning the prologue. Registers and
			// the stack frame must therefore already be as they were when that call was made.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x27E9578u)) goto Resume_37FE82C;
				if (Recomp.TakePendingResume(0x27E957Cu)) goto Resume_37FC1C0;
				if (Recomp.TakePendingResume(0x27E95BCu)) goto Resume_27E97C4;
				if (Recomp.TakePendingResume(0x27E95C0u)) goto Resume_27F5910;
				if (Recomp.TakePendingResume(0x27E9600u)) goto Resume_27F5840_1;
				if (Recomp.TakePendingResume(0x27E9618u)) goto Resume_27F5840_2;
				if (Recomp.TakePendingResume(0x27E963Cu)) goto Resume_37FB7B8;
				if (Recomp.TakePendingResume(0x27E9648u)) goto Resume_27E9934;
				if (Recomp.TakePendingResume(0x27E964Cu)) goto Resume_27E971C;
				if (Recomp.TakePendingResume(0x27E9650u)) goto Resume_27ED1E8;
				if (Recomp.TakePendingResume(0x27E9654u)) goto Resume_27EEB6C;
				if (Recomp.TakePendingResume(0x27E9658u)) goto Resume_27ECF78;
				if (Recomp.TakePendingResume(0x27E965Cu)) goto Resume_27EB4B4;
				if (Recomp.TakePendingResume(0x27E9664u)) goto Resume_27F574C;
				if (Recomp.TakePendingResume(0x27E9684u)) goto Resume_27EB224;
				if (Recomp.TakePendingResume(0x27E9688u)) goto Resume_27EBD60;
				if (Recomp.TakePendingResume(0x27E968Cu)) goto Resume_27EA910;
				if (Recomp.TakePendingResume(0x27E9690u)) goto Resume_27EB298;
				if (Recomp.TakePendingResume(0x27E9694u)) goto Resume_27EB338;
				if (Recomp.TakePendingResume(0x27E9698u)) goto Resume_27EBEF0;
				if (Recomp.TakePendingResume(0x27E969Cu)) goto Resume_27EC078;
				if (Recomp.TakePendingResume(0x27E96A0u)) goto Resume_27EB2D0;
				if (Recomp.TakePendingResume(0x27E96A4u)) goto Resume_27EA364;
				if (Recomp.TakePendingResume(0x27E96A8u)) goto Resume_27EA898;
				if (Recomp.TakePendingResume(0x27E96D0u)) goto Resume_37FC634;
				if (Recomp.TakePendingResume(0x27E96DCu)) goto Resume_37FC930;
				if (Recomp.TakePendingResume(0x27E96E0u)) goto Resume_27EC3DC;
			}

			// Each block first adds its fixed cycle cost; once the total reaches the next
			// scheduled event, pending events are serviced before any guest work runs.
			Scheduler.Cycles += 74L;

			Recomp.NoteBlock(ctx, 0x27E9550u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E9550u);

			// Saves R3–R6 and R14 in the 20 bytes below SP, then reserves 12 more bytes. SP+0 and
			// SP+4 carry stack arguments to FUN_037FC634, and SP+8 is a local that FUN_027F574C
			// receives by address.
			uint t0 = ctx.R13;
			uint t1 = t0 - 20u;
			Memory.Write32(t1 + 0, ctx.R3);
			Memory.Write32(t1 + 4, ctx.R4);
			Memory.Write32(t1 + 8, ctx.R5);
			Memory.Write32(t1 + 12, ctx.R6);
			Memory.Write32(t1 + 16, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 5);
			ctx.R13 = t0 - 20u;
			ctx.R13 = ctx.R13 - 12u;
			// R6 keeps the argument block and R5 the global slot address for the rest of the
			// routine. Both registers were saved above, so callees are expected to preserve them.
			ctx.R6 = ctx.R0;
			ctx.R1 = Loads.Word(ctx.R6 + 0);
			ctx.R5 = Loads.Word(0x27E96F8u);
			ctx.R4 = 0u;
			ctx.R2 = Loads.Word(0x27E96FCu);
			// From here on `Loads.Word(ctx.R5)` reads back this object pointer, the first word of
			// the argument block. The whole routine works on that object.
			Memory.Write32(ctx.R5 + 0, ctx.R1);
			// FUN_037FE82C is called with R0 = 0, R1 = the object pointer and R2 = the word at
			// 0x27E96FC.
			ctx.R0 = ctx.R4;
			Scheduler.Cycles += 4L;
			ctx.R14 = 0x27E9578;
			Recomp.PushActiveCall(0x27E9578u);
			Funcs.FUN_037FE82C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E9578u)) return;
		Resume_37FE82C:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 4L;

			ctx.R14 = 0x27E957C;
			Recomp.PushActiveCall(0x27E957Cu);
			Funcs.FUN_037FC1C0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E957Cu)) return;
		Resume_37FC1C0:

			Scheduler.Cycles += 120L;

			ctx.R1 = Loads.Word(ctx.R5);
			// The R0 result of FUN_037FC1C0 is kept at object offset 788.
			Memory.Write32(ctx.R1 + 788, ctx.R0);
			ctx.R1 = Loads.Word(ctx.R6 + 24);
			ctx.R0 = Loads.Word(ctx.R5);
			Memory.Write32(ctx.R0 + 780, ctx.R1);
			ctx.R1 = Loads.Word(ctx.R6 + 28);
			ctx.R0 = Loads.Word(ctx.R5);
			// Block field +28 is halved before it is stored at offset 784. For example, 10 becomes
			// 5, and both 1 and 0 become 0, which the check below then replaces.
			ctx.R1 = ctx.R1 >> 1;
			Memory.Write32(ctx.R0 + 784, ctx.R1);
			ctx.R1 = Loads.Word(ctx.R5);
			ctx.R0 = Loads.Word(ctx.R1 + 784);
			uint t5 = ctx.R0;
			uint t6 = 0u;
			uint t7 = t5 - t6;
			ctx.N = (int)t7 < 0;
			ctx.Z = t7 == 0u;
			ctx.C = t5 >= t6;
			ctx.V = (int)((t5 ^ t6) & (t5 ^ t7)) < 0;
			// R4 is still 0, so a zero at offset 784 is overwritten with 0xFFFFFFFF. R1 still
			// holds the object pointer loaded just before, so the write hits the same field.
			if (ctx.Z) ctx.R0 = ctx.R4 - 1u;
			if (ctx.Z) {
				Scheduler.Cycles += 14L;
				Memory.Write32(ctx.R1 + 784, ctx.R0);
			}
			// FUN_027E97C4 receives the address of the block's data starting at offset +32.
			ctx.R0 = ctx.R6 + 32u;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E95BC;
			Recomp.PushActiveCall(0x27E95BCu);
			Funcs.FUN_027E97C4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E95BCu)) return;
		Resume_27E97C4:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E95C0;
			Recomp.PushActiveCall(0x27E95C0u);
			Funcs.FUN_027F5910(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E95C0u)) return;
		Resume_27F5910:

			Scheduler.Cycles += 114L;

			ctx.R2 = Loads.Word(0x27E9700u);
			ctx.R0 = 48u;
			// Sets bit 1 of the halfword at the address read from 0x27E9700, then writes 48 to the
			// halfword 0xFE bytes below it.
			ctx.R1 = Loads.Halfword(ctx.R2 + 0);
			ctx.R4 = 2u;
			ctx.R1 = ctx.R1 | 2u;
			Memory.Write16(ctx.R2 + 0, (ushort)ctx.R1);
			Memory.Write16(ctx.R2 - 0x00FE, (ushort)ctx.R0);
			ctx.R0 = Loads.Word(ctx.R5);
			ctx.R1 = 3u;
			// The `0 * 0` term adds nothing, so the store goes to object offset 0x690.
			Memory.Write32(ctx.R0 + 0x690 + 0 * 0, ctx.R1);
			ctx.R0 = Loads.Word(ctx.R5);
			ctx.R1 = ctx.R4;
			// The two FUN_027F5840 calls share R1 = 2 and differ in R0 and R2. The first gets R0 =
			// 60 with R2 = object + 0x96 + 0x600 = object + 0x696. The second gets R0 = 62 with R2
			// = object + 0x694.
			ctx.R0 = ctx.R0 + 0x96;
			ctx.R2 = ctx.R0 + 0x600;
			ctx.R0 = 60u;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E9600;
			Recomp.PushActiveCall(0x27E9600u);
			Funcs.FUN_027F5840(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E9600u)) return;
		Resume_27F5840_1:

			Scheduler.Cycles += 26L;

			ctx.R0 = Loads.Word(ctx.R5);
			ctx.R1 = ctx.R4;
			ctx.R0 = ctx.R0 + 0x294;
			ctx.R2 = ctx.R0 + 0x400;
			ctx.R0 = 62u;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E9618;
			Recomp.PushActiveCall(0x27E9618u);
			Funcs.FUN_027F5840(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E9618u)) return;
		Resume_27F5840_2:

			Scheduler.Cycles += 74L;

			// Block fields +16 and +20 go to object offsets 776 and 772. The 28 left in R1 is
			// still in R1 when FUN_037FB7B8 is entered with R0 = block field +48.
			ctx.R2 = Loads.Word(ctx.R6 + 16);
			ctx.R0 = Loads.Word(ctx.R5);
			ctx.R1 = 28u;
			Memory.Write32(ctx.R0 + 776, ctx.R2);
			ctx.R2 = Loads.Word(ctx.R6 + 20);
			ctx.R0 = Loads.Word(ctx.R5);
			Memory.Write32(ctx.R0 + 772, ctx.R2);
			ctx.R0 = Loads.Word(ctx.R6 + 48);
			Scheduler.Cycles += 4L;

			ctx.R14 = 0x27E963C;
			Recomp.PushActiveCall(0x27E963Cu);
			Funcs.FUN_037FB7B8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E963Cu)) return;
		Resume_37FB7B8:

			Scheduler.Cycles += 14L;

			// The R0 result of FUN_037FB7B8 becomes FUN_027E9934's second argument, and block
			// field +44 becomes its first.
			ctx.R1 = ctx.R0;
			ctx.R0 = Loads.Word(ctx.R6 + 44);
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E9648;
			Recomp.PushActiveCall(0x27E9648u);
			Funcs.FUN_027E9934(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E9648u)) return;
		Resume_27E9934:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E964C;
			Recomp.PushActiveCall(0x27E964Cu);
			Funcs.FUN_027E971C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E964Cu)) return;
		Resume_27E971C:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E9650;
			Recomp.PushActiveCall(0x27E9650u);
			Funcs.FUN_027ED1E8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E9650u)) return;
		Resume_27ED1E8:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E9654;
			Recomp.PushActiveCall(0x27E9654u);
			Funcs.FUN_027EEB6C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E9654u)) return;
		Resume_27EEB6C:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E9658;
			Recomp.PushActiveCall(0x27E9658u);
			Funcs.FUN_027ECF78(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E9658u)) return;
		Resume_27ECF78:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E965C;
			Recomp.PushActiveCall(0x27E965Cu);
			Funcs.FUN_027EB4B4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E965Cu)) return;
		Resume_27EB4B4:

			Scheduler.Cycles += 8L;

			// R0 points at the 4-byte local at SP+8.
			ctx.R0 = ctx.R13 + 0x8;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E9664;
			Recomp.PushActiveCall(0x27E9664u);
			Funcs.FUN_027F574C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E9664u)) return;
		Resume_27F574C:

			Scheduler.Cycles += 28L;

			// Only the zero/non-zero status of FUN_027F574C's result matters here. The full flag
			// set is written anyway, mirroring the guest compare.
			uint t31 = ctx.R0;
			uint t32 = 0u;
			uint t33 = t31 - t32;
			ctx.N = (int)t33 < 0;
			ctx.Z = t33 == 0u;
			ctx.C = t31 >= t32;
			ctx.V = (int)((t31 ^ t32) & (t31 ^ t33)) < 0;
			// On a non-zero result, bit 0x80 is set in the object halfword at offset 0x33E.
			// Control then jumps straight past the nine calls from FUN_027EB224 through
			// FUN_027EA898 to the shared tail.
			if (!ctx.Z) {
				Scheduler.Cycles += 2L;
				ctx.R0 = Loads.Word(ctx.R5);
			}
			if (!ctx.Z) ctx.R0 = ctx.R0 + 0x300;
			if (!ctx.Z) {
				Scheduler.Cycles += 2L;
				ctx.R1 = Loads.Halfword(ctx.R0 + 0x3e);
			}
			if (!ctx.Z) ctx.R1 = ctx.R1 | 0x80u;
			if (!ctx.Z) {
				Scheduler.Cycles += 14L;
				Memory.Write16(ctx.R0 + 0x3e, (ushort)ctx.R1);
			}
			if (!ctx.Z) {
				Scheduler.Cycles += 22L;
				goto Resume_27EA898;
			}
			// Reached only when FUN_027F574C returned 0. Each helper in this chain is called with
			// whatever registers the previous one left behind.
			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E9684;
			Recomp.PushActiveCall(0x27E9684u);
			Funcs.FUN_027EB224(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E9684u)) return;
		Resume_27EB224:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E9688;
			Recomp.PushActiveCall(0x27E9688u);
			Funcs.FUN_027EBD60(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E9688u)) return;
		Resume_27EBD60:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E968C;
			Recomp.PushActiveCall(0x27E968Cu);
			Funcs.FUN_027EA910(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E968Cu)) return;
		Resume_27EA910:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E9690;
			Recomp.PushActiveCall(0x27E9690u);
			Funcs.FUN_027EB298(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E9690u)) return;
		Resume_27EB298:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E9694;
			Recomp.PushActiveCall(0x27E9694u);
			Funcs.FUN_027EB338(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E9694u)) return;
		Resume_27EB338:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E9698;
			Recomp.PushActiveCall(0x27E9698u);
			Funcs.FUN_027EBEF0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E9698u)) return;
		Resume_27EBEF0:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E969C;
			Recomp.PushActiveCall(0x27E969Cu);
			Funcs.FUN_027EC078(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E969Cu)) return;
		Resume_27EC078:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E96A0;
			Recomp.PushActiveCall(0x27E96A0u);
			Funcs.FUN_027EB2D0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E96A0u)) return;
		Resume_27EB2D0:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E96A4;
			Recomp.PushActiveCall(0x27E96A4u);
			Funcs.FUN_027EA364(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E96A4u)) return;
		Resume_27EA364:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E96A8;
			Recomp.PushActiveCall(0x27E96A8u);
			Funcs.FUN_027EA898(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E96A8u)) return;
		Resume_27EA898:

			Scheduler.Cycles += 78L;

			// Shared tail, reached by falling through the chain or by the non-zero jump above.
			// Block fields +8 and +12 go into the two stack argument slots, R1 is the word at
			// 0x27E9704, R2 = 0, R3 = block field +4, and R0 = object + 24.
			ctx.R0 = Loads.Word(ctx.R6 + 8);
			ctx.R1 = Loads.Word(0x27E9704u);
			Memory.Write32(ctx.R13 + 0, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R6 + 12);
			ctx.R2 = 0u;
			Memory.Write32(ctx.R13 + 4, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R5);
			ctx.R3 = Loads.Word(ctx.R6 + 4);
			ctx.R0 = ctx.R0 + 24u;
			Scheduler.Cycles += 4L;

			ctx.R14 = 0x27E96D0;
			Recomp.PushActiveCall(0x27E96D0u);
			Funcs.FUN_037FC634(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E96D0u)) return;
		Resume_37FC634:

			Scheduler.Cycles += 14L;

			// FUN_037FC930 receives the same object + 24 address.
			ctx.R0 = Loads.Word(ctx.R5);
			ctx.R0 = ctx.R0 + 24u;
			Scheduler.Cycles += 4L;

			ctx.R14 = 0x27E96DC;
			Recomp.PushActiveCall(0x27E96DCu);
			Funcs.FUN_037FC930(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E96DCu)) return;
		Resume_37FC930:

			Scheduler.Cycles += 4L;
			Scheduler.Cycles += 22L;

			ctx.R14 = 0x27E96E0;
			Recomp.PushActiveCall(0x27E96E0u);
			Funcs.FUN_027EC3DC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E96E0u)) return;
		Resume_27EC3DC:

			Scheduler.Cycles += 30L;

			// The return value in R0 is the object halfword at 0x300 + 0x3E. On the non-zero path
			// above, bit 0x80 was set in this same halfword.
			ctx.R0 = Loads.Word(ctx.R5);
			ctx.R0 = ctx.R0 + 0x300;
			ctx.R0 = Loads.Halfword(ctx.R0 + 0x3e);
			// Undoes the 12-byte local area, then restores the five saved registers. R14 comes
			// back as the address to return to, which may differ from the one captured on entry.
			ctx.R13 = ctx.R13 + 12u;
			uint ti = ctx.R13;
			uint tj = ti;
			ctx.R3 = Memory.Read32(tj + 0);
			ctx.R4 = Memory.Read32(tj + 4);
			ctx.R5 = Memory.Read32(tj + 8);
			ctx.R6 = Memory.Read32(tj + 12);
			ctx.R14 = Memory.Read32(tj + 16);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(tj, 5);
			ctx.R13 = ti + 20u;
			uint tk = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(tk, (tk & 1u) != 0u);
			// A restored R14 that differs from the entry return address is dispatched here.
			// 0x27E96A8 resumes at the shared tail. Any other target from 0x27E9552 up to
			// 0x27E96F7 is inside this routine but has no label, so it throws. Targets outside
			// that range go through an indirect jump followed by a tail jump back toward the entry
			// return address.
			if ((tk & ~1u) != ReturnAddress) {
				if ((tk & ~1u) == 0x27E96A8) {
					goto Resume_27EA898;
				}

				if ((tk & ~1u) - 0x27E9552u < 422u) throw Recomp.JumpError("FUN_027E9550", 0x27E96F4u, tk);
				uint next = ctx.R14;
				Recomp.IndirectJump(ctx, tk);
				Recomp.TailJump(ctx, next, ReturnAddress);
			}

			// On a normal return, CPSR bit 5 is rebuilt from bit 0 of R14. The caller continues in
			// Thumb state exactly when the return address had its low bit set.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
		}

		/// <summary>
		/// Address: <c>0x027E9708</c>
		/// </summary>
		public static void FUN_027E9708(RecompContext ctx) {
			// Reads the word at 0x27E9718 as a pointer, dereferences it and returns the loaded
			// value plus 24 in R0, touching no stack or other registers.
			Recomp.NoteEntry(0x27E9708u);

			uint ReturnAddress = ctx.R14 & ~1u;

			Scheduler.Cycles += 20L;

			Recomp.NoteBlock(ctx, 0x27E9708u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E9708u);

			ctx.R0 = Loads.Word(0x27E9718u);
			ctx.R0 = Loads.Word(ctx.R0);
			ctx.R0 = ctx.R0 + 24u;
			uint t47 = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(t47, (t47 & 1u) != 0u);
			if ((t47 & ~1u) != ReturnAddress) {
				// A mismatched return address that falls in 0x27E970A to 0x27E9717, inside this
				// short routine, throws. Any other mismatch is handled by an indirect jump and
				// then a tail jump, as in FUN_027E9550.
				if ((t47 & ~1u) - 0x27E970Au < 14u) throw Recomp.JumpError("FUN_027E9708", 0x27E9714u, t47);
				uint next = ctx.R14;
				Recomp.IndirectJump(ctx, t47);
				Recomp.TailJump(ctx, next, ReturnAddress);
			}

			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
		}
	}
}
