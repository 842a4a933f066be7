// Stand-in for the runtime of statically recompiled ARM code: the ARM9's entry points that the
// recompiled routines of part 001 and the host call. The work is done by LibRecomp.Runtime.

using NTRModern;

namespace LibRecomp.ARM9;

/// <summary>
/// The ARM9 runtime: routine lookup, jumps that leave a routine, unwinding and resuming, events
/// and interrupts, and BIOS calls.
/// </summary>
public static class Recomp
{
	internal static readonly Runtime Runtime = new(Processor.ARM9, "RecompiledFuncs.ARM9");

	/// <summary>ADDS: the sum and the N, Z, C and V it leaves.</summary>
	public static (uint Sum, bool N, bool Z, bool C, bool V) AddS(uint left, uint right)
	{
		bool n = false, z = false, c = false, v = false;
		uint sum = ARM32Utility.AddCarryOverflow(left, right, false, ref n, ref z, ref c, ref v);
		return (sum, n, z, c, v);
	}

	/// <summary>The address of the block the ARM9 most recently entered.</summary>
	public static uint LastPC => Runtime.LastPC;

	/// <summary>True while control moves to an address by unwinding or resuming routines.</summary>
	public static bool IsUnwinding => Runtime.IsUnwinding;

	/// <summary>True while a routine is being entered to resume at one of its labels.</summary>
	public static bool HasPendingResume => Runtime.HasPendingResume;

	public static void NoteEntry(uint entry) => Runtime.NoteEntry(entry);

	public static void NoteBlock(RecompContext ctx, uint address) => Runtime.NoteBlock(address);

	public static void HandleEvents(RecompContext ctx, uint blockStart) => Runtime.HandleEvents(ctx, blockStart);

	/// <summary>Whether the resume being taken is at this label; taking it ends the resume.</summary>
	public static bool TakePendingResume(uint address) => Runtime.TakePendingResume(address);

	/// <summary>Whether the unwinding is aimed at this call's return point; accepting it ends the unwinding.</summary>
	public static bool TryResumeAt(uint returnPoint) => Runtime.TryResumeAt(returnPoint);

	public static void PushActiveCall(uint returnPoint) => Runtime.PushActiveCall(returnPoint);

	public static void PopActiveCall() => Runtime.PopActiveCall();

	public static void IndirectJump(RecompContext ctx, uint target) => Runtime.IndirectJump(ctx, target);

	public static void TailJump(RecompContext ctx, uint link, uint returnAddress) => Runtime.TailJump(ctx, link, returnAddress);

	/// <summary>An exception return: the status register is already restored, and control goes to the address.</summary>
	public static void ReturnFromException(RecompContext ctx, uint address) => Runtime.GoTo(ctx, address);

	public static Exception JumpError(string name, uint pc, uint target) => Runtime.JumpError(name, pc, target);

	public static Exception SwitchError(string name, uint pc, uint target) => Runtime.SwitchError(name, pc, target);

	public static void SWI(RecompContext ctx, uint number) => Runtime.SWI(ctx, number);

	public static void SaveContext(RecompContext ctx, Action<RecompContext> routine) => Runtime.SaveContext(ctx, routine);

	public static Action<RecompContext> LookupFunc(uint address) => Runtime.LookupFunc(address);

	public static void RegisterOverlayFunc(uint address, Action<RecompContext> routine) => Runtime.RegisterOverlayFunc(address, routine);

	public static void LoadOverlayById(uint id) => Runtime.LoadOverlayById(id);
}
