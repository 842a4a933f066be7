// Stand-in for the runtime of statically recompiled ARM code: the flag arithmetic of ADDS and
// ADCS, for the routines that call it rather than writing the flags out.

namespace LibRecomp;

public static class ARM32Utility
{
	/// <summary>
	/// Adds as ADCS does: returns <paramref name="left"/> + <paramref name="right"/> + the carry in,
	/// and sets N, Z, C and V from it.
	/// </summary>
	public static uint AddCarryOverflow(uint left, uint right, bool carryIn, ref bool N, ref bool Z, ref bool C, ref bool V)
	{
		ulong wide = (ulong)left + right + (carryIn ? 1u : 0u);
		uint result = (uint)wide;
		N = (int)result < 0;
		Z = result == 0;
		C = wide > uint.MaxValue;
		V = (int)((left ^ result) & (right ^ result)) < 0;
		return result;
	}
}
