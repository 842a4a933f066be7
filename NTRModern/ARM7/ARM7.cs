/*
 * Routes every ARM7 memory access by the address's top byte. Locate charges the access's cycle
 * cost and returns a reference into a backing array, or a null reference when the access belongs
 * to the GBA slot, wifi or I/O. The Read and Write methods first add that cost to
 * Scheduler.Cycles, then either touch the array or pass the access on to the matching handler. The
 * cost tables built by CreateCycles are indexed by the same top byte and are also read through
 * JumpCycles and SequentialSaving.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;

namespace NTRModern.ARM7;

public static class Memory
{
	const int WRAMSize = 0x1_0000;
	const uint WRAMStart = 0x0380_0000, BIOSSize = 0x4000;

	/// <summary>
	/// 64 KiB of ARM7 WRAM; Locate masks addresses with WRAMSize - 1, so 0x0381_2345 maps to offset
	/// 0x2345 and the region repeats every 0x1_0000 bytes.
	/// </summary>
	internal static readonly byte[] WRAM = new byte[WRAMSize];
	/// <summary>
	/// Refilled with 0xFF on every BIOS access, so BIOS reads give 0xFF bytes and a write there is
	/// wiped by the next access.
	/// </summary>
	static readonly byte[] ProtectedBIOS = new byte[4];

	/// <summary>
	/// Cost tables indexed by address top byte; only 0x00, 0x02, 0x03 and 0x04 are nonzero, byte
	/// accesses use the halfword table, and a zero jump cost makes JumpCycles throw.
	/// </summary>
	static readonly long[] HalfwordCycles = CreateCycles(18, 2), WordCycles = CreateCycles(20, 2),
		SequentialSavings = CreateCycles(16, 0), ARMJumpCycles = CreateCycles(22, 4), ThumbJumpCycles = CreateCycles(18, 4);

	public static uint Read32(uint address)
	{
		// Aligns down, so a word read at 0x0380_0003 reads 0x0380_0000.
		address &= ~3u;
		ref byte location = ref Locate(address, false, /* word */ 4, out long cycles);
		Scheduler.Cycles += cycles;

		// A null reference is dispatched in this order: GBA ROM, then wifi, then I/O.
		return Unsafe.IsNullRef(in location)
			? GBASlot.IsROM(address) ? GBASlot.Read32(Processor.ARM7, address) : Wifi.Contains(address) ? Wifi.Read32(address) : IO.Read32(address)
			: Unsafe.ReadUnaligned<uint>(in location);
	}

	public static ushort Read16(uint address)
	{
		address &= ~1u;
		ref byte location = ref Locate(address, false, 2, out long cycles);
		Scheduler.Cycles += cycles;

		return Unsafe.IsNullRef(in location)
			? GBASlot.IsROM(address) ? GBASlot.Read16(Processor.ARM7, address) : Wifi.Contains(address) ? Wifi.Read16(address) : IO.Read16(address)
			: Unsafe.ReadUnaligned<ushort>(in location);
	}

	public static byte Read8(uint address)
	{
		ref byte location = ref Locate(address, false, 1, out long cycles);
		Scheduler.Cycles += cycles;

		return Unsafe.IsNullRef(in location)
			? GBASlot.IsROM(address) ? GBASlot.Read8(Processor.ARM7, address) : Wifi.Contains(address) ? Wifi.Read8(address) : IO.Read8(address)
			: location;
	}

	public static void Write32(uint address, uint value)
	{
		address &= ~3u;
		ref byte location = ref Locate(address, true, 4, out long cycles);
		Scheduler.Cycles += cycles;

		// GBA slot writes never reach here, because Locate throws for writes in 0x08 and 0x09.
		if (Unsafe.IsNullRef(in location) && Wifi.Contains(address)) Wifi.Write32(address, value);
		else if (Unsafe.IsNullRef(in location)) IO.Write32(address, value);
		else Unsafe.WriteUnaligned(ref location, value);
	}

	public static void Write16(uint address, ushort value)
	{
		address &= ~1u;
		ref byte location = ref Locate(address, true, 2, out long cycles);
		Scheduler.Cycles += cycles;

		if (Unsafe.IsNullRef(in location) && Wifi.Contains(address)) Wifi.Write16(address, value);
		else if (Unsafe.IsNullRef(in location)) IO.Write16(address, value);
		else Unsafe.WriteUnaligned(ref location, value);
	}

	public static void Write8(uint address, byte value)
	{
		ref byte location = ref Locate(address, true, 1, out long cycles);
		Scheduler.Cycles += cycles;

		// An 8-bit write into wifi space matches neither branch and is dropped.
		if (Unsafe.IsNullRef(in location) && !Wifi.Contains(address)) IO.Write8(address, value);
		else if (!Unsafe.IsNullRef(in location)) location = value;
	}

	internal static uint Peek32(uint address)
	{
		// Discards the cycle cost, so peeking leaves Scheduler.Cycles unchanged and never reaches
		// an I/O handler.
		ref byte location = ref Locate(address & ~3u, false, /* word */ 4, out _);

		return Unsafe.IsNullRef(in location)
			? throw new InvalidOperationException($"0x{address:X8} is I/O or the GBA slot, not memory.")
			: Unsafe.ReadUnaligned<uint>(in location);
	}

	internal static void Reset() => Array.Clear(WRAM);

	internal static long JumpCycles(uint target, bool isThumb)
	{
		// The unsigned shift yields the top byte 0 to 255, for example 0x0200_0000 gives index 2.
		long cycles = (isThumb ? ThumbJumpCycles : ARMJumpCycles)[(int)target >>> 24];

		return cycles == 0 ? throw new NotSupportedException($"The ARM7 jumped to 0x{target:X8}, which has no code.") : cycles;
	}

	internal static long SequentialSaving(uint address) => SequentialSavings[(int)address >>> 24];

	static ref byte Locate(uint address, bool isWrite, int size, out long cycles)
	{
		// Cost is worked out before the region switch; GBA ROM and wifi supply their own timing.
		cycles = GBASlot.IsROM(address) ? GBASlot.Cycles(Processor.ARM7, size) : Wifi.Contains(address) ? Wifi.Cycles(address, size) : (size is 4 ? WordCycles : HalfwordCycles)[(int)address >>> 24];

		switch (address >> 24)
		{
			case 0x00:
				// Only 0x0000 to 0x3FFF is BIOS; the rest of region 0x00 throws.
				if (address >= BIOSSize)
					goto default;

				Array.Fill(ProtectedBIOS, (byte)0xFF);
				return ref ProtectedBIOS[0];
			case 0x02: return ref NTRModern.MainMemory.Data[(int)(address & NTRModern.MainMemory.Mask)];
			// Below 0x0380_0000, shared WRAM is used when mapped to the ARM7; otherwise the
			// address falls through to ARM7 WRAM, so an unmapped 0x0300_0000 reads WRAM[0].
			case 0x03: return ref address < WRAMStart && SharedWRAM.TryMapARM7(address, out int offset) ? ref SharedWRAM.Data[offset] : ref WRAM[(int)address & (WRAMSize - 1)];
			case 0x04:
				// Wifi registers are reachable only while the POWCNT2 wifi bit is set.
				if (Wifi.Contains(address) && !IO.IsWifiPowered)
					throw new NotSupportedException($"The ARM7 accessed wifi at 0x{address:X8} with wifi power off.");

				// I/O up to 0x0480_FFFF is left to the caller through a null reference; higher
				// addresses throw.
				if (address < 0x0481_0000)
					return ref Unsafe.NullRef<byte>();

				goto default;
			case 0x08:
			case 0x09:
				if (!isWrite)
					return ref Unsafe.NullRef<byte>();

				goto default;
			default: throw new NotSupportedException($"The ARM7 accessed 0x{address:X8}, which isn't supported.");
		}
	}

	static long[] CreateCycles(long mainMemory, long fast)
	{
		long[] cycles = new long[256];

		cycles[0x02] = mainMemory;
		// WRAMStart >>> 24 is 3, the ARM7 WRAM region.
		cycles[0] = cycles[WRAMStart >>> 24] = cycles[0x04] = fast;

		return cycles;
	}
}
public static class Scheduler
{
	public static long Cycles;
	public static long NextEvent = long.MaxValue;
}
