// Stand-in for the runtime of statically recompiled ARM code: the ARM7's load instructions, read
// through part 002's memory with the results the ARM7 gives for unaligned addresses.

using Memory = NTRModern.ARM7.Memory;

namespace LibRecomp.ARM7;

/// <summary>
/// LDR, LDRH and LDRSH as the ARM7 does them.
/// </summary>
public static class Loads
{
	/// <summary>LDR: the aligned word, rotated so that the addressed byte comes lowest.</summary>
	public static uint Word(uint address) => uint.RotateRight(Memory.Read32(address), (int)(address & 3) * 8);

	/// <summary>LDRH: the aligned halfword, rotated right by a byte when the address is odd.</summary>
	public static uint Halfword(uint address) => uint.RotateRight(Memory.Read16(address), (int)(address & 1) * 8);

	/// <summary>LDRSH: the sign-extended halfword, or the sign-extended byte when the address is odd.</summary>
	public static uint SignedHalfword(uint address) =>
		(address & 1) != 0 ? (uint)(sbyte)Memory.Read8(address) : (uint)(short)Memory.Read16(address);
}

/// <summary>
/// The store side. The routines store straight through NTRModern.ARM7.Memory, so nothing here is
/// called; the class is what their imports name.
/// </summary>
public static class Stores
{
}
