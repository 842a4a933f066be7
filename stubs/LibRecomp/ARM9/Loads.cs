// Stand-in for the runtime of statically recompiled ARM code: the ARM9's load instructions, read
// through part 002's memory with the results the ARM9 gives for unaligned addresses.

using Memory = NTRModern.ARM9.Memory;

namespace LibRecomp.ARM9;

/// <summary>
/// LDR, LDRH and LDRSH as the ARM9 does them.
/// </summary>
public static class Loads
{
	/// <summary>LDR: the aligned word, rotated so that the addressed byte comes lowest.</summary>
	public static uint Word(uint address) => uint.RotateRight(Memory.Read32(address), (int)(address & 3) * 8);

	/// <summary>LDRH: the aligned halfword, zero-extended.</summary>
	public static uint Halfword(uint address) => Memory.Read16(address);

	/// <summary>LDRSH: the aligned halfword, sign-extended.</summary>
	public static uint SignedHalfword(uint address) => (uint)(short)Memory.Read16(address);
}

/// <summary>
/// The store side. The routines store straight through NTRModern.ARM9.Memory, so nothing here is
/// called; the class is what their imports name.
/// </summary>
public static class Stores
{
}
