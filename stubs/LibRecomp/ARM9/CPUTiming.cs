// Stand-in for the runtime of statically recompiled ARM code: the ARM9 cycle costs that the
// recompiled routines charge, worked out from part 002's memory timing.

using Memory = NTRModern.ARM9.Memory;

namespace LibRecomp.ARM9;

/// <summary>
/// The ARM9's cycle costs for fetching code, jumping, reading literals and bursting transfers.
/// </summary>
public static class CPUTiming
{
	/// <summary>
	/// The cycles fetching <paramref name="count"/> instructions (one unless said) from a 32-byte line
	/// costs. Code is taken as Thumb, which nearly all of it is, unless said otherwise.
	/// </summary>
	public static long FetchCycles(uint address, long count = 1, bool thumb = true) => Memory.FetchCycles(address, (int)count, thumb);

	/// <summary>The cycles a jump costs: the fetches at the target, whose bit 0 is ignored.</summary>
	public static long JumpCycles(uint target, bool thumb = true) => Memory.JumpCycles(target & (thumb ? ~1u : ~3u), thumb);

	/// <summary>The cycles reading a literal word costs.</summary>
	public static long ReadWordCycles(uint address) => Memory.ReadWordCycles(address);

	/// <summary>
	/// The cycles saved when <paramref name="count"/> words are transferred in one burst from
	/// <paramref name="address"/>: every access after the first is sequential. The routines
	/// subtract this after charging each access in full.
	/// </summary>
	public static long SequentialSaving(uint address, long count, bool isWrite) =>
		count <= 1 ? 0 : (count - 1) * Memory.SequentialSaving(address, isWrite);
}
