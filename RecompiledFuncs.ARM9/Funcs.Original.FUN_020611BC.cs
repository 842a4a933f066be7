/*
 * Runs a Thumb routine against a guest CPU context. It charges fetch cycles and pushes R4 and LR
 * onto the guest stack. It sets bit 2 in the halfword at R0, stores R2's low half after it,
 * advances R0 by 4 and R1 by 116, then calls FUN_02029164. Afterward it pops R4 and the return
 * address, and either returns with the T bit taken from that address or dispatches an indirect
 * jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		public static void FUN_020611BC(RecompContext ctx)
		{
			Recomp.NoteEntry(33952188u);
			uint num = ctx.R14 & 0xFFFFFFFEu;
			// If a resume is pending for this call site, the prologue and call are skipped and
			// only the epilogue runs.
			if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33952210u))
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33952160u, 2, thumb: true) + CPUTiming.FetchCycles(33952192u, 9, thumb: true);
				Recomp.NoteBlock(ctx, 33952188u);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 33952188u);
				}
				uint r = ctx.R13;
				uint num2 = r - 8;
				Memory.Write32(num2, ctx.R4);
				Memory.Write32(num2 + 4, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 2, true);
				ctx.R13 = r - 8;
				ctx.R4 = Loads.Halfword(ctx.R0);
				ctx.R3 = 4u;
				// R1 ends up 116 past its input: 68 here plus 48 in the flag-setting add below.
				ctx.R1 += 68u;
				ctx.R3 |= ctx.R4;
				Memory.Write16(ctx.R0, (ushort)ctx.R3);
				Memory.Write16(ctx.R0 + 2, (ushort)ctx.R2);
				ctx.R0 += 4u;
				uint num3 = ctx.R1;
				uint num4 = 48u;
				uint num5 = num3 + num4;
				ctx.N = (int)num5 < 0;
				ctx.Z = num5 == 0;
				ctx.C = num5 < num3;
				ctx.V = ((int)((num3 ^ num5) & (num4 ^ num5)) < 0);
				ctx.R1 = num5;
				Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, thumb: false);
				ctx.R14 = 33952211u;
				Recomp.PushActiveCall(33952210u);
				FUN_02029164(ctx);
				Recomp.PopActiveCall();
				// Bails out while unwinding continues past this call site.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33952210u))
				{
					return;
				}
			}
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33952192u, 1, thumb: true);
			uint r2 = ctx.R13;
			uint num6 = r2;
			ctx.R4 = Memory.Read32(num6);
			uint num7 = Memory.Read32(num6 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(num6, 2, false);
			ctx.R13 = r2 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(num7, (num7 & 1) != 0);
			if ((num7 & 0xFFFFFFFEu) != num)
			{
				// A popped target that lands inside this routine's own body is rejected rather
				// than jumped to.
				if ((num7 & 0xFFFFFFFEu) - 33952190u <= 21)
				{
					throw Recomp.JumpError("FUN_020611BC", 33952210u, num7);
				}
				uint r3 = ctx.R14;
				Recomp.IndirectJump(ctx, num7);
				Recomp.TailJump(ctx, r3, num);
			}
			// Bit 0 of the return address becomes the CPSR T bit (bit 5).
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num7 & 1) << 5), 255);
		}
	}
}
