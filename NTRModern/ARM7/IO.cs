/*
 * Handles ARM7 I/O reads and writes. Each access is first offered to IORegisters, whose Locate
 * gives the register base, the byte shift within it and the access mask. When that shared code
 * does not take the access, the switch here handles the ARM7-only registers. Reads shift the
 * 32-bit register value right by the shift; writes shift the value left and merge it under the
 * mask. Reset puts back the starting values of the state kept here, and unmapped accesses are
 * logged once per address and size and act as 0.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;

namespace NTRModern.ARM7;

[SuppressMessage("Style", "IDE1006", Justification = "This is named like IORegisters, because it's possible to use IORegisters.Locate with this.")]
internal static class IO
{
	const uint
		RCNT = 0x134, RTCRegister = 0x138, SPICNT = 0x1C0, EXMEMSTAT = 0x204, VRAMSTAT = 0x240, POSTFLG = 0x300, POWCNT2 = 0x304,
		/* EXMEMSTAT */ LocalMemoryControl = 0x7F;

	/// <summary>
	/// Static fields initialise in textual order, so Interrupts must come before Timers and DMA,
	/// which receive it.
	/// </summary>
	public static readonly Interrupts Interrupts = new(Processor.ARM7);
	public static readonly Timers Timers = new(Processor.ARM7, Interrupts);
	public static readonly DMA DMA = new(Processor.ARM7, Interrupts);

	public static ushort ExternalMemoryControl { get; private set; }

	/// <summary>
	/// Starts at the same value Reset restores, WIFIWAITCNTFromFirmware.
	/// </summary>
	public static ushort WifiWaitControl { get; private set; } = 0b11_0000;

	const ushort SpeakersOn = 1 << 0, WifiOn = 1 << 1;

	const ushort
		POWCNT2Writable = 0b11, // Wifi power and speakers.
		WIFIWAITCNTWritable = 0b11_1111, WIFIWAITCNTFromFirmware = 0b11_0000,
		/* RCNT */ RCNTWritable = 0b1100_0001_1111_1111;

	/// <summary>
	/// The four data-line bits of RCNT; bits 4 to 7 pick which lines take their level from RCNT.
	/// </summary>
	const int Lines = 0xF;

	const byte PostBootFlag = 1;
	const byte PowerDownMode = 0b1100_0000;
	const int HaltMode = 0b10;

	static byte _haltcnt;
	static ushort _rcnt;
	/// <summary>
	/// Speakers on and wifi off at start, matching Reset.
	/// </summary>
	static ushort _powcnt2 = SpeakersOn;

	public static bool IsWifiPowered => (_powcnt2 & WifiOn) is not 0;

	public static uint Read32(uint address) => Read(address, /* word */ 4);
	public static ushort Read16(uint address) => (ushort)Read(address, /* half */ 2);
	public static byte Read8(uint address) => (byte)Read(address, /* byte */ 1);

	public static void Write32(uint address, uint value) => Write(address, /* word */ 4, value);
	public static void Write16(uint address, ushort value) => Write(address, /* half */ 2, value);
	public static void Write8(uint address, byte value) => Write(address, /* byte */ 1, value);

	/// <summary>
	/// Holds each (address, size) already logged by Unmapped, so repeats stay silent.
	/// </summary>
	static readonly HashSet<(uint Address, int Size)> _reported = [];

	public static void Reset()
	{
		Interrupts.Reset();
		Timers.Reset();
		DMA.Reset();

		ExternalMemoryControl = 0;
		_haltcnt = 0;
		_rcnt = 0;
		_powcnt2 = SpeakersOn;
		WifiWaitControl = WIFIWAITCNTFromFirmware;
	}

	static uint Read(uint address, int size)
	{
		var (io, shift, mask) = IORegisters.Locate(address, size);
		// A null result means the shared registers do not cover this address.
		uint? result = IORegisters.Read(Processor.ARM7, io, size, mask);

		if (result is not null)
			return result.Value >> shift;

		result = io switch
		{
			>= Sound.FirstRegister and <= Sound.LastRegister => Sound.Read(io) ?? throw IORegisters.Unsupported(Processor.ARM7, "read", address, size),
			RCNT => ReadRCNT() | (uint)Keypad.EXTKEYIN << 16,
			RTCRegister => (mask & 0xFFFF_0000u) is not 0 ? Unmapped("read", address, size) : RTC.Read(),
			SPICNT => SPI.SPICNT | (uint)SPI.SPIDATA << 16,
			EXMEMSTAT => ExternalMemoryControl | (NTRModern.ARM9.IO.ExternalMemoryControl & ~LocalMemoryControl) | ((mask & 0xFFFF_0000u) is not 0 ? (uint)WIFIWAITCNT(address) << 16 : 0u),
			VRAMSTAT => (mask & 0xFFFF_0000u) is not 0 ? Unmapped("read", address, size) : VRAM.VRAMSTAT | (uint)SharedWRAM.WRAMCNT << 8,
			POSTFLG => (mask & 0xFFFF_0000u) is not 0 ? Unmapped("read", address, size) : PostBootFlag | (uint)_haltcnt << 8,
			POWCNT2 => (mask & 0xFFFF_0000u) is not 0 ? Unmapped("read", address, size) : _powcnt2,
			_ => Unmapped("read", address, size),
		};

		return result.Value >> shift;
	}

	static void Write(uint address, int size, uint value)
	{
		var (io, shift, mask) = IORegisters.Locate(address, size);
		// Moves the value to its place in the register, so a byte written at offset 1 lands in
		// bits 8 to 15 before merging.
		value <<= shift;

		if (IORegisters.Write(Processor.ARM7, io, size, value, mask))
			return;

		switch (io)
		{
			// Guarded cases accept only the low half; a write touching bits 16 to 31 falls to
			// default and is ignored.
			case RCNT when (mask & 0xFFFF_0000u) is 0:
				_rcnt = (ushort)(IORegisters.Merge(_rcnt, value, mask) & RCNTWritable);
				break;
			case RTCRegister when (mask & 0xFFFF_0000u) is 0:
				RTC.Write((ushort)IORegisters.Merge(RTC.Read(), value, mask));
				break;
			case SPICNT:
				if ((mask & ushort.MaxValue) is not 0)
					SPI.WriteSPICNT((ushort)IORegisters.Merge(SPI.SPICNT, value, mask));

				// SPIDATA is one byte, so only bits 16 to 23 are written and bits 24 to 31 are
				// ignored.
				if ((mask & 0xFF_0000u) is not 0)
					SPI.WriteSPIDATA((byte)(value >> 16));

				break;
			case EXMEMSTAT:
				if ((mask & ushort.MaxValue) is not 0)
					ExternalMemoryControl = (ushort)(IORegisters.Merge(ExternalMemoryControl, value, mask) & LocalMemoryControl);

				// Reads the old value through WIFIWAITCNT first, so this write throws while wifi
				// is off.
				if ((mask & ~(uint)ushort.MaxValue) is not 0)
					WifiWaitControl = (ushort)((IORegisters.Merge((uint)WIFIWAITCNT(address) << 16, value, mask) >> 16) & WIFIWAITCNTWritable);

				break;
			case POWCNT2 when (mask & 0xFFFF_0000u) is 0:
				_powcnt2 = (ushort)(IORegisters.Merge(_powcnt2, value, mask) & POWCNT2Writable);
				break;
			case POSTFLG when (mask & 0xFFFF_0000u) is 0:
				// Byte 0 of POSTFLG takes no writes; only byte 1, HALTCNT, does.
				if ((mask & 0xFF00u) is not 0)
					WriteHALTCNT((byte)(value >> 8));

				break;
			// When Sound.Write returns false the guard fails and the write falls to default.
			case >= Sound.FirstRegister and <= Sound.LastRegister when Sound.Write(io, value, mask): break;
			default: Unmapped("write", address, size); break;
		}
	}

	static uint Unmapped(string access, uint address, int size)
	{
		if (_reported.Add((address, size)))
			Console.Error.WriteLine($"ARM7 {access} of unmapped I/O 0x{address:X8} ({size * 8} bits): returning 0");

		return 0;
	}

	static ushort WIFIWAITCNT(uint address) => !IsWifiPowered
		? throw new NotSupportedException($"The ARM7 accessed WIFIWAITCNT at 0x{address:X8} with wifi power off.")
		: WifiWaitControl;

	static ushort ReadRCNT()
	{
		int linesOutputLow = (_rcnt >> 4) & Lines;

		return (ushort)((_rcnt & ~Lines) | (_rcnt & linesOutputLow) | (Lines & ~linesOutputLow));
	}

	/// <summary>
	/// HALTCNT (V_POSTFLG) copies the BIOS's POSTFLG flag, which tells the system it's done booting when it's on.
	/// In all cases, NDS games start with POSTFLG on, because they're started mid-boot.
	/// 
	/// HALTCNT can change modes and wait for some interrupts.
	/// </summary>
	static void WriteHALTCNT(byte value)
	{
		// Keeps bits 6 and 7 before the mode is checked; mode 0 does nothing, mode 2 halts and
		// modes 1 and 3 throw.
		_haltcnt = (byte)(value & PowerDownMode);
		int mode = value >> 6;

		switch (mode)
		{
			case 0:
				break;
			case HaltMode: BIOS.Halt(Processor.ARM7); break;
			default: throw new NotSupportedException($"HALTCNT 0x{value:X2} isn't supported.");
		}
	}
}
