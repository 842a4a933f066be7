// Stand-in for the runtime of statically recompiled ARM code: the register file that every
// recompiled routine receives. Written from what the routines in parts 001 and 003 read and write.

using NTRModern;

namespace LibRecomp;

/// <summary>
/// The registers of one processor as the recompiled code sees them: R0 to R15, the four
/// condition flags, the status register with its mode, and the banks that the modes switch
/// between.
/// </summary>
public sealed class RecompContext
{
	// Mode numbers, the low five bits of the status register.
	internal const uint UserMode = 0x10, FIQMode = 0x11, IRQMode = 0x12, SupervisorMode = 0x13,
		AbortMode = 0x17, UndefinedMode = 0x1B, SystemMode = 0x1F;

	// Status register bits.
	internal const uint ThumbBit = 1u << 5, FIQDisable = 1u << 6, IRQDisable = 1u << 7;

	// Fields so that routines can take them by reference.
	public uint R0, R1, R2, R3, R4, R5, R6, R7, R8, R9, R10, R11, R12, R13, R14, R15;

	/// <summary>The condition flags: negative, zero, carry and overflow.</summary>
	public bool N, Z, C, V;

	/// <summary>The processor whose registers these are.</summary>
	public readonly Processor Processor;

	// Bits 0 to 27 of the status register; the flags live in N, Z, C and V.
	uint _control;

	// R13, R14 and the saved status register of each bank, indexed by Bank(mode). Bank 0 is
	// User/System, which has no saved status register.
	readonly uint[] _bankedR13 = new uint[6], _bankedR14 = new uint[6], _bankedSPSR = new uint[6];

	// R8 to R12 of the FIQ bank and of every other mode.
	readonly uint[] _fiqR8to12 = new uint[5], _otherR8to12 = new uint[5];

	public RecompContext(Processor processor)
	{
		Processor = processor;
		_control = SystemMode | IRQDisable | FIQDisable;
	}

	/// <summary>The status register: the flags in bits 28 to 31 over the control bits.</summary>
	public uint CPSR =>
		(N ? 1u << 31 : 0) | (Z ? 1u << 30 : 0) | (C ? 1u << 29 : 0) | (V ? 1u << 28 : 0) | _control;

	/// <summary>The current mode's saved status register; User and System have none and read the status register.</summary>
	public uint SPSR
	{
		get
		{
			int bank = Bank(Mode);
			return bank == 0 ? CPSR : _bankedSPSR[bank];
		}
	}

	internal uint Mode => _control & 0x1F;

	internal bool IsThumb => (_control & ThumbBit) != 0;

	/// <summary>
	/// Writes the fields of the status register that <paramref name="mask"/> selects: bit 0 the
	/// control byte (mode, Thumb, interrupt masks), bits 1 and 2 the two middle bytes, bit 3 the
	/// flags; all of them when left out. A new mode swaps in that mode's banked registers.
	/// </summary>
	public void WriteCPSR(uint value, uint mask = 0xF)
	{
		uint bytes = ByteMask(mask);
		if ((bytes & 0xF000_0000) != 0)
		{
			N = (value & (1u << 31)) != 0;
			Z = (value & (1u << 30)) != 0;
			C = (value & (1u << 29)) != 0;
			V = (value & (1u << 28)) != 0;
		}

		uint control = (_control & ~bytes) | (value & bytes & 0x0FFF_FFFF);
		if ((control & 0x1F) != Mode)
			SwitchBank(control & 0x1F);
		_control = control;
	}

	/// <summary>Writes the fields of the current mode's saved status register, as WriteCPSR does.</summary>
	public void WriteSPSR(uint value, uint mask)
	{
		int bank = Bank(Mode);
		if (bank == 0)
			return;
		uint bytes = ByteMask(mask);
		_bankedSPSR[bank] = (_bankedSPSR[bank] & ~bytes) | (value & bytes);
	}

	/// <summary>Sets N, Z, C and V as SUBS or CMP does for <paramref name="result"/> = <paramref name="left"/> − <paramref name="right"/>.</summary>
	public void SetFlags_Sub(uint left, uint right, uint result)
	{
		N = (int)result < 0;
		Z = result == 0;
		C = left >= right;
		V = (int)((left ^ right) & (left ^ result)) < 0;
	}

	/// <summary>ADDS: the sum, setting N, Z, C and V from it.</summary>
	public uint ADDS_32(uint left, uint right) => ARM32Utility.AddCarryOverflow(left, right, false, ref N, ref Z, ref C, ref V);

	/// <summary>ADD: the sum, leaving the flags.</summary>
	public uint ADD_32(uint left, uint right) => left + right;

	/// <summary>Reads a register of the User/System bank whatever the current mode.</summary>
	public uint ReadUserRegister(int index)
	{
		if (index is >= 8 and <= 12 && Mode == FIQMode)
			return _otherR8to12[index - 8];
		if (index is 13 or 14 && Bank(Mode) != 0)
			return index == 13 ? _bankedR13[0] : _bankedR14[0];
		return Register(index);
	}

	/// <summary>Writes a register of the User/System bank whatever the current mode.</summary>
	public void WriteUserRegister(int index, uint value)
	{
		if (index is >= 8 and <= 12 && Mode == FIQMode)
			_otherR8to12[index - 8] = value;
		else if (index is 13 && Bank(Mode) != 0)
			_bankedR13[0] = value;
		else if (index is 14 && Bank(Mode) != 0)
			_bankedR14[0] = value;
		else
			Register(index) = value;
	}

	/// <summary>Sets the Thumb bit from bit 0 of a jump target, as BX does.</summary>
	internal void SetThumb(uint target) => _control = (_control & ~ThumbBit) | ((target & 1) << 5);

	/// <summary>Sets a mode's banked R13 directly, for the boot state.</summary>
	internal void SetBankedR13(uint mode, uint value)
	{
		if (Bank(mode) == Bank(Mode))
			R13 = value;
		else
			_bankedR13[Bank(mode)] = value;
	}

	internal ref uint Register(int index)
	{
		switch (index)
		{
			case 0: return ref R0;
			case 1: return ref R1;
			case 2: return ref R2;
			case 3: return ref R3;
			case 4: return ref R4;
			case 5: return ref R5;
			case 6: return ref R6;
			case 7: return ref R7;
			case 8: return ref R8;
			case 9: return ref R9;
			case 10: return ref R10;
			case 11: return ref R11;
			case 12: return ref R12;
			case 13: return ref R13;
			case 14: return ref R14;
			case 15: return ref R15;
			default: throw new ArgumentOutOfRangeException(nameof(index), index, "Registers are numbered 0 to 15.");
		}
	}

	void SwitchBank(uint newMode)
	{
		int from = Bank(Mode), to = Bank(newMode);
		if (from != to)
		{
			_bankedR13[from] = R13;
			_bankedR14[from] = R14;
			R13 = _bankedR13[to];
			R14 = _bankedR14[to];
		}

		bool wasFIQ = Mode == FIQMode, isFIQ = newMode == FIQMode;
		if (wasFIQ != isFIQ)
		{
			uint[] save = wasFIQ ? _fiqR8to12 : _otherR8to12, load = isFIQ ? _fiqR8to12 : _otherR8to12;
			for (int i = 0; i < 5; i++)
			{
				save[i] = Register(8 + i);
				Register(8 + i) = load[i];
			}
		}
	}

	static int Bank(uint mode) => mode switch
	{
		FIQMode => 1,
		IRQMode => 2,
		SupervisorMode => 3,
		AbortMode => 4,
		UndefinedMode => 5,
		// User, System and any number the hardware doesn't define.
		_ => 0,
	};

	// The field mask's bits 0 to 3 select the status register's four bytes.
	static uint ByteMask(uint mask) =>
		((mask & 1) != 0 ? 0x0000_00FFu : 0) | ((mask & 2) != 0 ? 0x0000_FF00u : 0)
		| ((mask & 4) != 0 ? 0x00FF_0000u : 0) | ((mask & 8) != 0 ? 0xFF00_0000u : 0);
}
