// Stand-in for the runtime of statically recompiled ARM code: the ARM7 cycle costs that the
// recompiled routines charge, worked out from part 002's memory timing.

using NTRModern;
using Memory = NTRModern.ARM7.Memory;

namespace LibRecomp.ARM7;

/// <summary>
/// The ARM7's cycle costs for jumping, bursting transfers and multiplying.
/// </summary>
public static class CPUTiming
{
	/// <summary>The cycles a jump costs at the target.</summary>
	public static long JumpCycles(uint target, bool thumb) => Memory.JumpCycles(target, thumb);

	/// <summary>
	/// The cycles saved when <paramref name="count"/> words are transferred in one burst from
	/// <paramref name="address"/>: every access after the first is sequential.
	/// </summary>
	public static long SequentialSaving(uint address, long count) =>
		count <= 1 ? 0 : (count - 1) * Memory.SequentialSaving(address);

	/// <summary>
	/// The internal cycles of MUL and MLA, which the multiplier ends early on: one for each byte
	/// of <paramref name="multiplier"/> that isn't a sign extension of the bytes below it.
	/// </summary>
	public static long Multiply(uint multiplier) => MultiplierCycles(multiplier, signed: true);

	/// <summary>The internal cycles of UMULL and UMLAL, which end early only on bytes that are zero.</summary>
	public static long UnsignedMultiply(uint multiplier) => MultiplierCycles(multiplier, signed: false);

	static long MultiplierCycles(uint multiplier, bool signed)
	{
		int steps = 4;
		for (int shift = 8; shift < 32; shift += 8)
		{
			uint upper = multiplier >> shift;
			if (upper == 0 || (signed && upper == uint.MaxValue >> shift))
			{
				steps = shift / 8;
				break;
			}
		}
		return steps * SystemClock.BusCycle;
	}
}
