/*
 * Runs a fixed start-up series of calls on the shared RecompContext, then settles into one of two
 * endless loops, so it never returns except through an unwind return. Each direct call is wrapped
 * in PushActiveCall and PopActiveCall and followed by a resume check. The entry block maps a
 * pending resume key to the label just after that call, so a resumed run skips everything before
 * it. Registers, condition flags and a 208-byte stack frame in ctx carry values between calls, and
 * Scheduler.Cycles is charged for every block, constant load and jump. Bits in the halfword at
 * 35250540 + 6, built from two early results, decide which loop is reached.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
	public static partial class Original {
		/// <summary>
		/// Everything passes through ctx as registers R0–R14 and flags N, Z, C and V. Callees get
		/// their arguments in R0–R3 the same way, and after several calls this method reads R0 as
		/// the callee's result.
		/// </summary>
		public static void FUN_02000BC4(RecompContext ctx) {
			// This call comes before the resume dispatch, so it records every entry, resumed ones
			// included.
			Recomp.NoteEntry(33557444);
			// The TakePendingResume tests run in order, each with one call-site key, and the first
			// one that succeeds jumps to the label after that call. Each key is the same one that
			// site passes to PushActiveCall and TryResumeAt. If no key matches, control falls
			// through to the normal start.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(33557458)) goto L0;
				if (Recomp.TakePendingResume(33557462)) goto L1;
				if (Recomp.TakePendingResume(33557470)) goto L2;
				if (Recomp.TakePendingResume(33557484)) goto L3;
				if (Recomp.TakePendingResume(33557488)) goto L4;
				if (Recomp.TakePendingResume(33557498)) goto L5;
				if (Recomp.TakePendingResume(33557504)) goto L6;
				if (Recomp.TakePendingResume(33557510)) goto L7;
				if (Recomp.TakePendingResume(33557514)) goto L8;
				if (Recomp.TakePendingResume(33557524)) goto L9;
				if (Recomp.TakePendingResume(33557530)) goto L10;
				if (Recomp.TakePendingResume(33557546)) goto L11;
				if (Recomp.TakePendingResume(33557562)) goto L12;
				if (Recomp.TakePendingResume(33557568)) goto L13;
				if (Recomp.TakePendingResume(33557572)) goto L14;
				if (Recomp.TakePendingResume(33557578)) goto L15;
				if (Recomp.TakePendingResume(33557582)) goto L16;
				if (Recomp.TakePendingResume(33557590)) goto L17;
				if (Recomp.TakePendingResume(33557604)) goto L18;
				if (Recomp.TakePendingResume(33557608)) goto L19;
				if (Recomp.TakePendingResume(33557612)) goto L20;
				if (Recomp.TakePendingResume(33557618)) goto L21;
				if (Recomp.TakePendingResume(33557622)) goto L22;
				if (Recomp.TakePendingResume(33557634)) goto L23;
				if (Recomp.TakePendingResume(33557638)) goto L24;
				if (Recomp.TakePendingResume(33557642)) goto L25;
				if (Recomp.TakePendingResume(33557646)) goto L26;
				if (Recomp.TakePendingResume(33557650)) goto L27;
				if (Recomp.TakePendingResume(33557656)) goto L28;
				if (Recomp.TakePendingResume(33557668)) goto L29;
				if (Recomp.TakePendingResume(33557680)) goto L30;
				if (Recomp.TakePendingResume(33557688)) goto L31;
				if (Recomp.TakePendingResume(33557692)) goto L32;
				if (Recomp.TakePendingResume(33557694)) goto L33;
				if (Recomp.TakePendingResume(33557704)) goto L34;
				if (Recomp.TakePendingResume(33557706)) goto L35;
				if (Recomp.TakePendingResume(33557718)) goto L36;
				if (Recomp.TakePendingResume(33557726)) goto L37;
				if (Recomp.TakePendingResume(33557730)) goto L38;
				if (Recomp.TakePendingResume(33557734)) goto L39;
				if (Recomp.TakePendingResume(33557740)) goto L40;
				if (Recomp.TakePendingResume(33557744)) goto L41;
				if (Recomp.TakePendingResume(33557750)) goto L42;
				if (Recomp.TakePendingResume(33557754)) goto L43;
				if (Recomp.TakePendingResume(33557768)) goto L44;
				if (Recomp.TakePendingResume(33557778)) goto L45;
				if (Recomp.TakePendingResume(33557782)) goto L46;
				if (Recomp.TakePendingResume(33557786)) goto L47;
				if (Recomp.TakePendingResume(33557792)) goto L48;
				if (Recomp.TakePendingResume(33557810)) goto L49;
				if (Recomp.TakePendingResume(33557818)) goto L50;
				if (Recomp.TakePendingResume(33557822)) goto L51;
				if (Recomp.TakePendingResume(33557832)) goto L52;
				if (Recomp.TakePendingResume(33557834)) goto L53;
				if (Recomp.TakePendingResume(33557838)) goto L54;
				if (Recomp.TakePendingResume(33557844)) goto L55;
				if (Recomp.TakePendingResume(33557854)) goto L56;
				if (Recomp.TakePendingResume(33557860)) goto L57;
				if (Recomp.TakePendingResume(33557870)) goto L58;
				if (Recomp.TakePendingResume(33557876)) goto L59;
				if (Recomp.TakePendingResume(33557890)) goto L60;
			}
			// Charges fetch time for the entry block, then lets the scheduler run pending events
			// once Cycles reaches NextEvent. The same check recurs at the heads of the loops at
			// L31, L45 and L53, so events still run while the method loops forever.
			Scheduler.Cycles += CPUTiming.FetchCycles(33557440, 7, true);
			Recomp.NoteBlock(ctx, 33557444);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33557444);
			// Pushes R3–R7 and R14 as six words below R13, with the lowest register at the lowest
			// address: R3 at R13 − 24 and R14 at R13 − 4.
			uint addr_024178 = ctx.R13;
			uint addr_024178_after = addr_024178 - 24;
			Memory.Write32(addr_024178_after, ctx.R3);
			Memory.Write32(addr_024178_after + 4, ctx.R4);
			Memory.Write32(addr_024178_after + 8, ctx.R5);
			Memory.Write32(addr_024178_after + 12, ctx.R6);
			Memory.Write32(addr_024178_after + 16, ctx.R7);
			Memory.Write32(addr_024178_after + 20, ctx.R14);
			// The six stores are treated as one sequential run, and the amount SequentialSaving
			// returns is taken off Cycles.
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_024178_after, 6, true);
			// The frame is 24 bytes of saved registers plus 184 bytes of locals, 208 in all. R13 +
			// 0 is passed as a buffer to FUN_020D896C, FUN_020D882C and FUN_020D89A4, and the word
			// at R13 + 20 is read back at L10. R13 + 24 is kept in R7 for the loop calls. No
			// restore follows because the method never returns normally.
			ctx.R13 = addr_024178 - 24;
			ctx.R13 -= 184;
			// Each ReadWordCycles charge pairs with the constant set on the next line, so the load
			// costs time but its value is fixed here.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557892);
			ctx.R0 = 34648428;
			// Zeroes R5 and sets N and Z from the moved value, so Z = 1; C and V keep their old
			// values. This 0 is stored as the word at 34648428 and later as the halfword at
			// 35250540 + 6.
			uint val_02000BD0 = 0;
			ctx.N = (int)val_02000BD0 < 0;
			ctx.Z = val_02000BD0 == 0;
			ctx.R5 = val_02000BD0;
			Memory.Write32(ctx.R0, ctx.R5);
			Scheduler.Cycles += CPUTiming.JumpCycles(33705292, true);
			// R14 gets the call-site key plus one (33557458 → 33557459). If an unwind is in
			// progress after the callee, the method returns unless TryResumeAt accepts this key,
			// in which case it goes on at L0. Every direct call below follows the same pattern.
			ctx.R14 = 33557459;
			Recomp.PushActiveCall(33557458);
			Funcs.FUN_02024D4C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557458)) return;
			L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557440, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34390436, true);
			ctx.R14 = 33557463;
			Recomp.PushActiveCall(33557462);
			Funcs.FUN_020CC1A4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557462)) return;
			L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557440, 4, true);
			// R0 = 1 is the argument to FUN_02027040. R4 = 1 is kept as the bit ORed into the
			// halfword at L10 and as the value shifted before FUN_02024558.
			ctx.R0 = 1;
			uint val_02000BE8 = 1;
			ctx.N = (int)val_02000BE8 < 0;
			ctx.Z = val_02000BE8 == 0;
			ctx.R4 = val_02000BE8;
			Scheduler.Cycles += CPUTiming.JumpCycles(33714240, true);
			ctx.R14 = 33557471;
			Recomp.PushActiveCall(33557470);
			Funcs.FUN_02027040(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557470)) return;
			L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557440, 1, true) + CPUTiming.FetchCycles(33557472, 6, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557896);
			// R7 and R6 hold constants used twice: R7 is the first argument to FUN_0202988C here
			// and at L4, and R6 is the base of its second argument.
			ctx.R7 = 34604514;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557900);
			ctx.R6 = 827;
			ctx.R0 = ctx.R7;
			// Adding 0 copies R6 into R1 (827). As computed, C and V always come out clear: the
			// result is never below the operand, and no sign change can occur. N and Z stay as
			// they were until the next move sets them.
			uint add_02000C08 = ctx.R6;
			uint val_02000C08 = 0;
			uint result_02000C08 = add_02000C08 + val_02000C08;
			ctx.C = result_02000C08 < add_02000C08;
			ctx.V = (int)((add_02000C08 ^ result_02000C08) & (val_02000C08 ^ result_02000C08)) < 0;
			ctx.R1 = result_02000C08;
			// Arguments to FUN_0202988C are R0 = R7, R1 = 827 and R2 = 1. The call at L4 repeats
			// this with R1 = 829 and R2 = 0.
			uint val_02000C10 = 1;
			ctx.N = (int)val_02000C10 < 0;
			ctx.Z = val_02000C10 == 0;
			ctx.R2 = val_02000C10;
			Scheduler.Cycles += CPUTiming.JumpCycles(33724556, true);
			ctx.R14 = 33557485;
			Recomp.PushActiveCall(33557484);
			Funcs.FUN_0202988C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557484)) return;
			L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557472, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33700552, true);
			ctx.R14 = 33557489;
			Recomp.PushActiveCall(33557488);
			Funcs.FUN_02023AC8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557488)) return;
			L4:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557472, 5, true);
			ctx.R0 = ctx.R7;
			// 827 + 2 = 829, with C and V again always clear.
			uint add_02000D24 = ctx.R6;
			uint val_02000D24 = 2;
			uint result_02000D24 = add_02000D24 + val_02000D24;
			ctx.C = result_02000D24 < add_02000D24;
			ctx.V = (int)((add_02000D24 ^ result_02000D24) & (val_02000D24 ^ result_02000D24)) < 0;
			ctx.R1 = result_02000D24;
			uint val_02000D28 = 0;
			ctx.N = (int)val_02000D28 < 0;
			ctx.Z = val_02000D28 == 0;
			ctx.R2 = val_02000D28;
			Scheduler.Cycles += CPUTiming.JumpCycles(33724556, true);
			ctx.R14 = 33557499;
			Recomp.PushActiveCall(33557498);
			Funcs.FUN_0202988C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557498)) return;
			L5:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557472, 3, true);
			// FUN_02024788 gets R0 = 1 here and R0 = 0 at L27.
			uint val_02000D3C = 1;
			ctx.N = (int)val_02000D3C < 0;
			ctx.Z = val_02000D3C == 0;
			ctx.R0 = val_02000D3C;
			Scheduler.Cycles += CPUTiming.JumpCycles(33703816, true);
			ctx.R14 = 33557505;
			Recomp.PushActiveCall(33557504);
			Funcs.FUN_02024788(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557504)) return;
			L6:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557504, 3, true);
			// R0 = R4 << 12, which is 4096 when R4 = 1. C takes bit 20 of R4 (mask 1048576), the
			// last bit shifted out because 32 − 12 = 20, so it is clear when R4 = 1.
			uint val_02000D54 = ctx.R4 << 12;
			ctx.N = (int)val_02000D54 < 0;
			ctx.Z = val_02000D54 == 0;
			ctx.C = (ctx.R4 & 1048576) != 0;
			ctx.R0 = val_02000D54;
			Scheduler.Cycles += CPUTiming.JumpCycles(33703256, true);
			ctx.R14 = 33557511;
			Recomp.PushActiveCall(33557510);
			Funcs.FUN_02024558(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557510)) return;
			L7:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557504, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34441244, true);
			ctx.R14 = 33557515;
			Recomp.PushActiveCall(33557514);
			Funcs.FUN_020D881C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557514)) return;
			L8:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557504, 5, true);
			// R6 now points at the frame base, so FUN_020D896C gets R0 = R13 with R1 = 1, and
			// FUN_020D882C at L9 gets R13 again. The constant R6 held before is not needed after
			// this.
			ctx.R6 = ctx.R13;
			uint add_02000D6C = ctx.R6;
			uint val_02000D6C = 0;
			uint result_02000D6C = add_02000D6C + val_02000D6C;
			ctx.C = result_02000D6C < add_02000D6C;
			ctx.V = (int)((add_02000D6C ^ result_02000D6C) & (val_02000D6C ^ result_02000D6C)) < 0;
			ctx.R0 = result_02000D6C;
			uint val_02000D70 = 1;
			ctx.N = (int)val_02000D70 < 0;
			ctx.Z = val_02000D70 == 0;
			ctx.R1 = val_02000D70;
			Scheduler.Cycles += CPUTiming.JumpCycles(34441580, true);
			ctx.R14 = 33557525;
			Recomp.PushActiveCall(33557524);
			Funcs.FUN_020D896C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557524)) return;
			L9:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557504, 3, true);
			uint add_02000D7C = ctx.R6;
			uint val_02000D7C = 0;
			uint result_02000D7C = add_02000D7C + val_02000D7C;
			// This add also sets N and Z from R13 + 0, but no branch reads them before the call.
			ctx.N = (int)result_02000D7C < 0;
			ctx.Z = result_02000D7C == 0;
			ctx.C = result_02000D7C < add_02000D7C;
			ctx.V = (int)((add_02000D7C ^ result_02000D7C) & (val_02000D7C ^ result_02000D7C)) < 0;
			ctx.R0 = result_02000D7C;
			Scheduler.Cycles += CPUTiming.JumpCycles(34441260, true);
			ctx.R14 = 33557531;
			Recomp.PushActiveCall(33557530);
			Funcs.FUN_020D882C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557530)) return;
			L10:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557504, 3, true) + CPUTiming.FetchCycles(33557536, 2, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557904);
			// R2 takes the word at R13 + 20 for the three-way test at L11. R5 (0) is written as
			// the halfword at 35250540 + 6, clearing it before any bits are ORed in.
			ctx.R1 = 35250540;
			ctx.R2 = Loads.Word(ctx.R13 + 20);
			Memory.Write16(ctx.R1 + 6, (ushort)ctx.R5);
			// Checks whether FUN_020D882C left R0 equal to 2; only Z is updated. If equal, R4 (1)
			// is ORed into the halfword. Otherwise the branch goes to L11 and the halfword stays
			// 0.
			uint sub_02000D8C = ctx.R0 - 2;
			ctx.Z = sub_02000D8C == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33557546, true);
			} else {
			Scheduler.Cycles += CPUTiming.FetchCycles(33557536, 3, true);
			// Reads the halfword back, sets the R4 bit and stores it, so the bit survives the
			// second merge at L13.
			ctx.R0 = Loads.Halfword(ctx.R1 + 6);
			ctx.R0 |= ctx.R4;
			Memory.Write16(ctx.R1 + 6, (ushort)ctx.R0);
			}
			L11:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557536, 2, true);
			// Three-way choice on R2, the stack word. A value of 0 skips to L14 and adds nothing.
			// A value of 2 ORs in 2, and any other value reaches L12 and ORs in 4. Example: R0 = 2
			// from FUN_020D882C and R2 = 7 give a halfword of 1 | 4 = 5.
			uint sub_02000DA0 = ctx.R2;
			uint val_02000DA0 = 0;
			uint result_02000DA0 = sub_02000DA0 - val_02000DA0;
			ctx.N = (int)result_02000DA0 < 0;
			ctx.Z = result_02000DA0 == 0;
			// When comparing with 0, C is always set because an unsigned value is never below 0,
			// and V is always clear.
			ctx.C = sub_02000DA0 >= val_02000DA0;
			ctx.V = (int)((sub_02000DA0 ^ val_02000DA0) & (sub_02000DA0 ^ result_02000DA0)) < 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33557572, true);
				goto L14;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33557536, 2, true);
			uint sub_02000DA8 = ctx.R2;
			uint val_02000DA8 = 2;
			uint result_02000DA8 = sub_02000DA8 - val_02000DA8;
			ctx.Z = result_02000DA8 == 0;
			ctx.C = sub_02000DA8 >= val_02000DA8;
			ctx.V = (int)((sub_02000DA8 ^ val_02000DA8) & (sub_02000DA8 ^ result_02000DA8)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33557562, true);
			} else {
			// R2 equals 2: R0 = 2, the halfword is reloaded into R2, and a jump reaches the merge
			// at L13.
			Scheduler.Cycles += CPUTiming.FetchCycles(33557536, 4, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557904);
			ctx.R1 = 35250540;
			ctx.R0 = 2;
			ctx.R2 = Loads.Halfword(ctx.R1 + 6);
			Scheduler.Cycles += CPUTiming.JumpCycles(33557568, true);
			goto L13;
			}
			L12:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557536, 3, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557904);
			ctx.R1 = 35250540;
			ctx.R0 = 4;
			ctx.R2 = Loads.Halfword(ctx.R1 + 6);
			L13:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557568, 2, true);
			// ORs the chosen bit into the freshly reloaded halfword and writes it back, so a 1 bit
			// set at L10 is kept.
			uint orr_02000DB0 = ctx.R0 | ctx.R2;
			ctx.N = (int)orr_02000DB0 < 0;
			ctx.Z = orr_02000DB0 == 0;
			ctx.R0 = orr_02000DB0;
			Memory.Write16(ctx.R1 + 6, (ushort)ctx.R0);
			L14:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557568, 3, true);
			// The frame base goes to FUN_020D89A4 only after the halfword has its final bits.
			ctx.R0 = ctx.R13;
			Scheduler.Cycles += CPUTiming.JumpCycles(34441636, true);
			ctx.R14 = 33557579;
			Recomp.PushActiveCall(33557578);
			Funcs.FUN_020D89A4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557578)) return;
			L15:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557568, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33915496, true);
			ctx.R14 = 33557583;
			Recomp.PushActiveCall(33557582);
			Funcs.FUN_02058268(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557582)) return;
			L16:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557568, 4, true);
			// R0 = 1 is FUN_02058F78's argument. R5 = 1 is the default that L28 either keeps or
			// replaces with 0.
			ctx.R0 = 1;
			uint val_02000DBC = 1;
			ctx.N = (int)val_02000DBC < 0;
			ctx.Z = val_02000DBC == 0;
			ctx.R5 = val_02000DBC;
			Scheduler.Cycles += CPUTiming.JumpCycles(33918840, true);
			ctx.R14 = 33557591;
			Recomp.PushActiveCall(33557590);
			Funcs.FUN_02058F78(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557590)) return;
			L17:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557568, 5, true) + CPUTiming.FetchCycles(33557600, 2, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557896);
			// R6 gets the same constant R7 held earlier. R4 = 861 is the base for FUN_0202988C
			// here (R1 = 861, R2 = 1) and at L22 (R1 = 866, R2 = 0).
			ctx.R6 = 34604514;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557908);
			ctx.R4 = 861;
			ctx.R0 = ctx.R6;
			uint add_02000DE8 = ctx.R4;
			uint val_02000DE8 = 0;
			uint result_02000DE8 = add_02000DE8 + val_02000DE8;
			ctx.C = result_02000DE8 < add_02000DE8;
			ctx.V = (int)((add_02000DE8 ^ result_02000DE8) & (val_02000DE8 ^ result_02000DE8)) < 0;
			ctx.R1 = result_02000DE8;
			uint val_02000DF0 = 1;
			ctx.N = (int)val_02000DF0 < 0;
			ctx.Z = val_02000DF0 == 0;
			ctx.R2 = val_02000DF0;
			Scheduler.Cycles += CPUTiming.JumpCycles(33724556, true);
			ctx.R14 = 33557605;
			Recomp.PushActiveCall(33557604);
			Funcs.FUN_0202988C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557604)) return;
			L18:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557600, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34403056, true);
			ctx.R14 = 33557609;
			Recomp.PushActiveCall(33557608);
			Funcs.FUN_020CF2F0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557608)) return;
			L19:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557600, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33996704, true);
			ctx.R14 = 33557613;
			Recomp.PushActiveCall(33557612);
			Funcs.FUN_0206BFA0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557612)) return;
			L20:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557600, 3, true);
			uint val_02000E12 = 1;
			ctx.N = (int)val_02000E12 < 0;
			ctx.Z = val_02000E12 == 0;
			ctx.R0 = val_02000E12;
			Scheduler.Cycles += CPUTiming.JumpCycles(33997384, true);
			ctx.R14 = 33557619;
			Recomp.PushActiveCall(33557618);
			Funcs.FUN_0206C248(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557618)) return;
			L21:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557600, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33931160, true);
			ctx.R14 = 33557623;
			Recomp.PushActiveCall(33557622);
			Funcs.FUN_0205BF98(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557622)) return;
			L22:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557600, 5, true) + CPUTiming.FetchCycles(33557632, 1, true);
			// 861 + 5 = 866. R4 is then set to 0, and that 0 is what R5 copies at L28.
			ctx.R1 = ctx.R4 + 5;
			uint add_02000E30 = ctx.R6;
			uint val_02000E30 = 0;
			uint result_02000E30 = add_02000E30 + val_02000E30;
			ctx.C = result_02000E30 < add_02000E30;
			ctx.V = (int)((add_02000E30 ^ result_02000E30) & (val_02000E30 ^ result_02000E30)) < 0;
			ctx.R0 = result_02000E30;
			ctx.R2 = 0;
			uint val_02000E40 = 0;
			ctx.N = (int)val_02000E40 < 0;
			ctx.Z = val_02000E40 == 0;
			ctx.R4 = val_02000E40;
			Scheduler.Cycles += CPUTiming.JumpCycles(33724556, true);
			ctx.R14 = 33557635;
			Recomp.PushActiveCall(33557634);
			Funcs.FUN_0202988C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557634)) return;
			L23:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557632, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33947752, true);
			ctx.R14 = 33557639;
			Recomp.PushActiveCall(33557638);
			Funcs.FUN_02060068(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557638)) return;
			L24:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557632, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34380948, true);
			ctx.R14 = 33557643;
			Recomp.PushActiveCall(33557642);
			Funcs.FUN_020C9C94(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557642)) return;
			L25:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557632, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33913284, true);
			ctx.R14 = 33557647;
			Recomp.PushActiveCall(33557646);
			Funcs.FUN_020579C4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557646)) return;
			L26:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557632, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33709912, true);
			ctx.R14 = 33557651;
			Recomp.PushActiveCall(33557650);
			Funcs.FUN_02025F58(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557650)) return;
			L27:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557632, 3, true);
			uint val_02000E6C = 0;
			ctx.N = (int)val_02000E6C < 0;
			ctx.Z = val_02000E6C == 0;
			ctx.R0 = val_02000E6C;
			Scheduler.Cycles += CPUTiming.JumpCycles(33703816, true);
			ctx.R14 = 33557657;
			Recomp.PushActiveCall(33557656);
			Funcs.FUN_02024788(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557656)) return;
			L28:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557632, 4, true) + CPUTiming.FetchCycles(33557664, 1, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557904);
			ctx.R0 = 35250540;
			// Tests the 4 bit of the halfword. If it is set, R5 keeps its value, last set to 1 at
			// L16. If it is clear, R5 is copied from R4, which is 0. R1 still holds the halfword
			// for the 2-bit test at L33.
			ctx.R1 = Loads.Halfword(ctx.R0 + 6);
			ctx.R0 = 4;
			uint and_02000E8C = ctx.R0 & ctx.R1;
			ctx.Z = and_02000E8C == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33557668, true);
			} else {
			Scheduler.Cycles += CPUTiming.FetchCycles(33557664, 1, true);
			ctx.R5 = ctx.R4;
			}
			L29:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557664, 2, true);
			// A nonzero R5 takes the path that never leaves. That path calls FUN_02024758 with 8
			// and 3, then FUN_0205CEA8 with 0 and 70, then calls FUN_020249A8 over and over. A
			// zero R5 jumps to L33.
			uint sub_02000E98 = ctx.R5;
			uint val_02000E98 = 0;
			uint result_02000E98 = sub_02000E98 - val_02000E98;
			ctx.Z = result_02000E98 == 0;
			ctx.C = sub_02000E98 >= val_02000E98;
			ctx.V = (int)((sub_02000E98 ^ val_02000E98) & (sub_02000E98 ^ result_02000E98)) < 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33557694, true);
				goto L33;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33557664, 4, true);
			ctx.R0 = 8;
			uint val_02000E9C = 3;
			ctx.N = (int)val_02000E9C < 0;
			ctx.Z = val_02000E9C == 0;
			ctx.R1 = val_02000E9C;
			Scheduler.Cycles += CPUTiming.JumpCycles(33703768, true);
			ctx.R14 = 33557681;
			Recomp.PushActiveCall(33557680);
			Funcs.FUN_02024758(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557680)) return;
			L30:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557664, 4, true);
			ctx.R0 = 0;
			uint val_02000EAC = 70;
			ctx.N = (int)val_02000EAC < 0;
			ctx.Z = val_02000EAC == 0;
			ctx.R1 = val_02000EAC;
			Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
			ctx.R14 = 33557689;
			Recomp.PushActiveCall(33557688);
			Funcs.FUN_0205CEA8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557688)) return;
			L31:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557664, 2, true);
			// Loop head: the event check runs on each pass, and the only way out is the unwind
			// return after FUN_020249A8.
			Recomp.NoteBlock(ctx, 33557688);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33557688);
			Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
			ctx.R14 = 33557693;
			Recomp.PushActiveCall(33557692);
			Funcs.FUN_020249A8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557692)) return;
			L32:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557664, 1, true);
			// Unconditional jump back to L31; nothing in this method changes between passes.
			Scheduler.Cycles += CPUTiming.JumpCycles(33557688, true);
			goto L31;
			L33:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557664, 1, true) + CPUTiming.FetchCycles(33557696, 2, true);
			// R0 becomes 1 when the 2 bit of R1 is set, or 0 at L34 when it is clear. A nonzero R0
			// runs FUN_02024758 with 8 and 3 and then FUN_0205CEA8 with 0 and 71 once. Unlike the
			// 4-bit path, this one then goes on to L37 instead of looping.
			ctx.R0 = 2;
			uint and_02000ED0 = ctx.R0 & ctx.R1;
			ctx.Z = and_02000ED0 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33557704, true);
			} else {
			Scheduler.Cycles += CPUTiming.FetchCycles(33557696, 2, true);
			ctx.R0 = 1;
			Scheduler.Cycles += CPUTiming.JumpCycles(33557706, true);
			goto L35;
			}
			L34:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557696, 1, true);
			ctx.R0 = 0;
			L35:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557696, 2, true);
			// Comparing with 0 leaves C set and V clear; only Z decides the branch.
			uint sub_02000ED4 = ctx.R0;
			uint val_02000ED4 = 0;
			uint result_02000ED4 = sub_02000ED4 - val_02000ED4;
			ctx.N = (int)result_02000ED4 < 0;
			ctx.Z = result_02000ED4 == 0;
			ctx.C = sub_02000ED4 >= val_02000ED4;
			ctx.V = (int)((sub_02000ED4 ^ val_02000ED4) & (sub_02000ED4 ^ result_02000ED4)) < 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33557726, true);
				goto L37;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33557696, 4, true);
			ctx.R0 = 8;
			uint val_02000ED8 = 3;
			ctx.N = (int)val_02000ED8 < 0;
			ctx.Z = val_02000ED8 == 0;
			ctx.R1 = val_02000ED8;
			Scheduler.Cycles += CPUTiming.JumpCycles(33703768, true);
			ctx.R14 = 33557719;
			Recomp.PushActiveCall(33557718);
			Funcs.FUN_02024758(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557718)) return;
			L36:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557696, 4, true);
			// Same call as at L30, but with 71 in R1 in place of 70.
			ctx.R0 = 0;
			uint val_02000EE8 = 71;
			ctx.N = (int)val_02000EE8 < 0;
			ctx.Z = val_02000EE8 == 0;
			ctx.R1 = val_02000EE8;
			Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
			ctx.R14 = 33557727;
			Recomp.PushActiveCall(33557726);
			Funcs.FUN_0205CEA8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557726)) return;
			L37:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557696, 1, true) + CPUTiming.FetchCycles(33557728, 1, true);
			// From here both L33 outcomes share one path. It makes one pass of the calls that L45
			// later repeats: FUN_020BD5DC, FUN_020C9CD0, and FUN_02076C24 with 0. It then calls
			// FUN_02069E74, FUN_02004A8C with 0, and FUN_02069FC4.
			Scheduler.Cycles += CPUTiming.JumpCycles(34330076, true);
			ctx.R14 = 33557731;
			Recomp.PushActiveCall(33557730);
			Funcs.FUN_020BD5DC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557730)) return;
			L38:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557728, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34381008, true);
			ctx.R14 = 33557735;
			Recomp.PushActiveCall(33557734);
			Funcs.FUN_020C9CD0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557734)) return;
			L39:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557728, 3, true);
			uint val_02000F00 = 0;
			ctx.N = (int)val_02000F00 < 0;
			ctx.Z = val_02000F00 == 0;
			ctx.R0 = val_02000F00;
			Scheduler.Cycles += CPUTiming.JumpCycles(34040868, true);
			ctx.R14 = 33557741;
			Recomp.PushActiveCall(33557740);
			Funcs.FUN_02076C24(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557740)) return;
			L40:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557728, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33988212, true);
			ctx.R14 = 33557745;
			Recomp.PushActiveCall(33557744);
			Funcs.FUN_02069E74(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557744)) return;
			L41:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557728, 3, true);
			uint val_02000F10 = 0;
			ctx.N = (int)val_02000F10 < 0;
			ctx.Z = val_02000F10 == 0;
			ctx.R0 = val_02000F10;
			// This call's jump charge passes false as the flag, where the other direct calls pass
			// true; the same holds at the second FUN_02004A8C call.
			Scheduler.Cycles += CPUTiming.JumpCycles(33573516, false);
			ctx.R14 = 33557751;
			Recomp.PushActiveCall(33557750);
			Funcs.FUN_02004A8C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557750)) return;
			L42:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557728, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33988548, true);
			ctx.R14 = 33557755;
			Recomp.PushActiveCall(33557754);
			Funcs.FUN_02069FC4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557754)) return;
			L43:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557728, 3, true) + CPUTiming.FetchCycles(33557760, 4, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557912);
			ctx.R4 = 35250604;
			// FUN_02069FC4's R0 moves to R3 as the fourth argument to FUN_02012254. The other
			// arguments are R0 = 35250604, R1 = 32 and R2 = 34605016.
			ctx.R3 = ctx.R0;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557916);
			ctx.R2 = 34605016;
			uint add_02000F38 = ctx.R4;
			uint val_02000F38 = 0;
			uint result_02000F38 = add_02000F38 + val_02000F38;
			ctx.C = result_02000F38 < add_02000F38;
			ctx.V = (int)((add_02000F38 ^ result_02000F38) & (val_02000F38 ^ result_02000F38)) < 0;
			ctx.R0 = result_02000F38;
			uint val_02000F40 = 32;
			ctx.N = (int)val_02000F40 < 0;
			ctx.Z = val_02000F40 == 0;
			ctx.R1 = val_02000F40;
			Scheduler.Cycles += CPUTiming.JumpCycles(33628756, true);
			ctx.R14 = 33557769;
			Recomp.PushActiveCall(33557768);
			Funcs.FUN_02012254(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557768)) return;
			L44:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557760, 5, true);
			// The word at 34604588 + 4 receives R4, last set to 35250604 before the call. R7 = R13
			// + 24 is the frame buffer used by the loop. R4 = 8 and R6 = 99 are the values written
			// into the record on each pass.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557920);
			ctx.R0 = 34604588;
			ctx.R7 = ctx.R13 + 24;
			Memory.Write32(ctx.R0 + 4, ctx.R4);
			ctx.R4 = 8;
			uint val_02000F58 = 99;
			ctx.N = (int)val_02000F58 < 0;
			ctx.Z = val_02000F58 == 0;
			ctx.R6 = val_02000F58;
			L45:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557760, 2, true);
			// Outer loop head. It is entered from the setup above and re-entered from L59 or L60
			// on every pass.
			Recomp.NoteBlock(ctx, 33557778);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33557778);
			Scheduler.Cycles += CPUTiming.JumpCycles(34330076, true);
			ctx.R14 = 33557783;
			Recomp.PushActiveCall(33557782);
			Funcs.FUN_020BD5DC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557782)) return;
			L46:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557760, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34381008, true);
			ctx.R14 = 33557787;
			Recomp.PushActiveCall(33557786);
			Funcs.FUN_020C9CD0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557786)) return;
			L47:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557760, 3, true);
			uint val_02000F8C = 0;
			ctx.N = (int)val_02000F8C < 0;
			ctx.Z = val_02000F8C == 0;
			ctx.R0 = val_02000F8C;
			Scheduler.Cycles += CPUTiming.JumpCycles(34040868, true);
			ctx.R14 = 33557793;
			Recomp.PushActiveCall(33557792);
			Funcs.FUN_02076C24(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557792)) return;
			L48:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557792, 9, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557924);
			// The word at 35250668 is read as a pointer three times. The record it points to gets
			// 8 at +4 and 99 at +8, then the pointer and 1 are passed to FUN_0206A638. L57 passes
			// the same pointer with 0 once the wait loop ends.
			ctx.R0 = 35250668;
			ctx.R1 = Loads.Word(ctx.R0);
			Memory.Write32(ctx.R1 + 4, ctx.R4);
			ctx.R1 = Loads.Word(ctx.R0);
			Memory.Write32(ctx.R1 + 8, ctx.R6);
			ctx.R0 = Loads.Word(ctx.R0);
			uint val_02000FAC = 1;
			ctx.N = (int)val_02000FAC < 0;
			ctx.Z = val_02000FAC == 0;
			ctx.R1 = val_02000FAC;
			Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
			ctx.R14 = 33557811;
			Recomp.PushActiveCall(33557810);
			Funcs.FUN_0206A638(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557810)) return;
			L49:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557792, 4, true);
			// R0 = R4 (8) and R1 = 3 for FUN_02024758, the same arguments used at L29 and L35.
			uint add_02000FD0 = ctx.R4;
			uint val_02000FD0 = 0;
			uint result_02000FD0 = add_02000FD0 + val_02000FD0;
			ctx.C = result_02000FD0 < add_02000FD0;
			ctx.V = (int)((add_02000FD0 ^ result_02000FD0) & (val_02000FD0 ^ result_02000FD0)) < 0;
			ctx.R0 = result_02000FD0;
			uint val_02000FD4 = 3;
			ctx.N = (int)val_02000FD4 < 0;
			ctx.Z = val_02000FD4 == 0;
			ctx.R1 = val_02000FD4;
			Scheduler.Cycles += CPUTiming.JumpCycles(33703768, true);
			ctx.R14 = 33557819;
			Recomp.PushActiveCall(33557818);
			Funcs.FUN_02024758(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557818)) return;
			L50:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557792, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
			ctx.R14 = 33557823;
			Recomp.PushActiveCall(33557822);
			Funcs.FUN_020249A8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557822)) return;
			L51:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557792, 1, true) + CPUTiming.FetchCycles(33557824, 4, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557920);
			ctx.R1 = 34604588;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557928);
			// FUN_0205B3E8 gets R0 = R7 (frame + 24), R1 = 34604588 and R2 = 1296124238. The add
			// of 0 sets N and Z from R7, but nothing tests them before the call.
			ctx.R2 = 1296124238;
			uint add_02000FFC = ctx.R7;
			uint val_02000FFC = 0;
			uint result_02000FFC = add_02000FFC + val_02000FFC;
			ctx.N = (int)result_02000FFC < 0;
			ctx.Z = result_02000FFC == 0;
			ctx.C = result_02000FFC < add_02000FFC;
			ctx.V = (int)((add_02000FFC ^ result_02000FFC) & (val_02000FFC ^ result_02000FFC)) < 0;
			ctx.R0 = result_02000FFC;
			Scheduler.Cycles += CPUTiming.JumpCycles(33928168, true);
			ctx.R14 = 33557833;
			Recomp.PushActiveCall(33557832);
			Funcs.FUN_0205B3E8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557832)) return;
			L52:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557824, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33557834, true);
			// Wait loop. Each pass runs the event check, then FUN_020249A8, then FUN_0205B448 on
			// the frame buffer, and it repeats while that call's R0 is 0. L52 only charges a jump
			// and falls straight into this label.
			L53:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557824, 2, true);
			Recomp.NoteBlock(ctx, 33557834);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33557834);
			Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
			ctx.R14 = 33557839;
			Recomp.PushActiveCall(33557838);
			Funcs.FUN_020249A8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557838)) return;
			L54:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557824, 3, true);
			uint add_020010A4 = ctx.R7;
			uint val_020010A4 = 0;
			uint result_020010A4 = add_020010A4 + val_020010A4;
			ctx.N = (int)result_020010A4 < 0;
			ctx.Z = result_020010A4 == 0;
			ctx.C = result_020010A4 < add_020010A4;
			ctx.V = (int)((add_020010A4 ^ result_020010A4) & (val_020010A4 ^ result_020010A4)) < 0;
			ctx.R0 = result_020010A4;
			Scheduler.Cycles += CPUTiming.JumpCycles(33928264, true);
			ctx.R14 = 33557845;
			Recomp.PushActiveCall(33557844);
			Funcs.FUN_0205B448(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557844)) return;
			L55:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557824, 3, true);
			// A nonzero R0 ends the wait, and the value is kept in R5 for the indirect call at
			// L58.
			ctx.R5 = ctx.R0;
			uint sub_020010A0 = ctx.R5;
			uint val_020010A0 = 0;
			uint result_020010A0 = sub_020010A0 - val_020010A0;
			ctx.N = (int)result_020010A0 < 0;
			ctx.Z = result_020010A0 == 0;
			ctx.C = sub_020010A0 >= val_020010A0;
			ctx.V = (int)((sub_020010A0 ^ val_020010A0) & (sub_020010A0 ^ result_020010A0)) < 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33557834, true);
				goto L53;
			}
			// Once the wait ends, the code calls FUN_020249A8 once more, then FUN_0205B40C on the
			// frame buffer. It then calls FUN_0206A638 with the record pointer and 0.
			Scheduler.Cycles += CPUTiming.FetchCycles(33557824, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
			ctx.R14 = 33557855;
			Recomp.PushActiveCall(33557854);
			Funcs.FUN_020249A8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557854)) return;
			L56:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557824, 1, true) + CPUTiming.FetchCycles(33557856, 2, true);
			uint add_02001024 = ctx.R7;
			uint val_02001024 = 0;
			uint result_02001024 = add_02001024 + val_02001024;
			ctx.N = (int)result_02001024 < 0;
			ctx.Z = result_02001024 == 0;
			ctx.C = result_02001024 < add_02001024;
			ctx.V = (int)((add_02001024 ^ result_02001024) & (val_02001024 ^ result_02001024)) < 0;
			ctx.R0 = result_02001024;
			Scheduler.Cycles += CPUTiming.JumpCycles(33928204, true);
			ctx.R14 = 33557861;
			Recomp.PushActiveCall(33557860);
			Funcs.FUN_0205B40C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557860)) return;
			L57:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557856, 5, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557924);
			ctx.R0 = 35250668;
			uint val_02001040 = 0;
			ctx.N = (int)val_02001040 < 0;
			ctx.Z = val_02001040 == 0;
			ctx.R1 = val_02001040;
			ctx.R0 = Loads.Word(ctx.R0);
			Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
			ctx.R14 = 33557871;
			Recomp.PushActiveCall(33557870);
			Funcs.FUN_0206A638(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557870)) return;
			L58:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557856, 2, true);
			// When R5 is nonzero, Recomp.LookupFunc resolves it to a function that runs on ctx,
			// and JumpCycles gets bit 0 of that value as its flag. As with the direct calls, R14
			// holds the resume key plus one, and an unwind resumes at L59. A zero R5 skips the
			// call.
			uint sub_0200104C = ctx.R5;
			uint val_0200104C = 0;
			uint result_0200104C = sub_0200104C - val_0200104C;
			ctx.N = (int)result_0200104C < 0;
			ctx.Z = result_0200104C == 0;
			ctx.C = sub_0200104C >= val_0200104C;
			ctx.V = (int)((sub_0200104C ^ val_0200104C) & (sub_0200104C ^ result_0200104C)) < 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33557876, true);
			} else {
			Scheduler.Cycles += CPUTiming.FetchCycles(33557856, 1, true);
			uint __scratch_00_00 = ctx.R5;
			ctx.R14 = 33557877;
			Scheduler.Cycles += CPUTiming.JumpCycles(__scratch_00_00, (__scratch_00_00 & 1) != 0);
			ctx.R14 = 33557877;
			Recomp.LookupFunc(__scratch_00_00)(ctx);
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557876)) return;
			}
			L59:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557856, 4, true);
			// Reads the word at 35242152. Shifting it left by 31 keeps only bit 0, so Z is set
			// exactly when bit 0 is clear, and C takes bit 1 (mask 2). If bit 0 is clear, control
			// goes straight back to L45. If it is set, FUN_02004A8C runs first with R0 = 1.
			// Example: a word of 3 gives a nonzero result, so the call runs.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33557932);
			ctx.R0 = 35242152;
			ctx.R1 = Loads.Word(ctx.R0);
			uint lsl_02001060 = ctx.R1 << 31;
			ctx.N = (int)lsl_02001060 < 0;
			ctx.Z = lsl_02001060 == 0;
			ctx.C = (ctx.R1 & 2) != 0;
			ctx.R1 = lsl_02001060;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33557778, true);
				goto L45;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33557856, 2, true) + CPUTiming.FetchCycles(33557888, 1, true);
			uint val_0200106C = 1;
			ctx.N = (int)val_0200106C < 0;
			ctx.Z = val_0200106C == 0;
			ctx.R0 = val_0200106C;
			Scheduler.Cycles += CPUTiming.JumpCycles(33573516, false);
			ctx.R14 = 33557891;
			Recomp.PushActiveCall(33557890);
			Funcs.FUN_02004A8C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33557890)) return;
			L60:
			Scheduler.Cycles += CPUTiming.FetchCycles(33557888, 1, true);
			// Both results of the bit-0 test end here at L45, so this loop, like the one at L31,
			// ends only through an unwind return.
			Scheduler.Cycles += CPUTiming.JumpCycles(33557778, true);
			goto L45;
		}
	}
}
