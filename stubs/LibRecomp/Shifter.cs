// Stand-in for the runtime of statically recompiled ARM code: the barrel shifter's register-amount
// forms, which the routines call where the shift amount is only known at run time.

namespace LibRecomp;

/// <summary>
/// Shifts by an amount taken from a register's low byte (0 to 255), with the ARM results for
/// amounts of 32 and more, and the carry each shift leaves.
/// </summary>
public static class Shifter
{
	public static uint LSL(uint value, uint amount) => amount >= 32 ? 0 : value << (int)amount;

	public static uint LSR(uint value, uint amount) => amount >= 32 ? 0 : value >> (int)amount;

	public static uint ASR(uint value, uint amount) => (uint)((int)value >> (int)Math.Min(amount, 31));

	public static uint ROR(uint value, uint amount) => uint.RotateRight(value, (int)(amount & 31));

	/// <summary>The carry out of LSL: unchanged for 0, the last bit shifted out up to 32, then clear.</summary>
	public static bool LSLCarry(uint value, uint amount, bool carry) => amount switch
	{
		0 => carry,
		<= 32 => ((value >> (int)(32 - amount)) & 1) != 0,
		_ => false,
	};

	/// <summary>The carry out of LSR: unchanged for 0, the last bit shifted out up to 32, then clear.</summary>
	public static bool LSRCarry(uint value, uint amount, bool carry) => amount switch
	{
		0 => carry,
		<= 32 => ((value >> (int)(amount - 1)) & 1) != 0,
		_ => false,
	};

	/// <summary>The carry out of ASR: unchanged for 0, the last bit shifted out, and the sign from 32 on.</summary>
	public static bool ASRCarry(uint value, uint amount, bool carry) => amount switch
	{
		0 => carry,
		< 32 => ((value >> (int)(amount - 1)) & 1) != 0,
		_ => (value >> 31) != 0,
	};
}
