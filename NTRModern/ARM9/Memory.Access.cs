using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static NTRModern.ARM9.Memory;

namespace NTRModern.ARM9;

/// <summary>
/// The ARM9 bus and its timings.
/// </summary>
public static class Memory
{
	#region Bus access

	public static uint Read32(uint address) => Read32(address, true);
	public static ushort Read16(uint address) => Read16(address, true);

	public static byte Read8(uint address)
	{
		ref byte at = ref Locate(address, isWrite: false, isCPU: true, 1, out long busCycles);
		Scheduler.Cycles += ReadCycles(address, isCPU: true, busCycles);

		// A null reference means I/O or the GBA slot, and the slot is checked first.
		return Unsafe.IsNullRef(ref at)
			? (GBASlot.IsROM(address)
				? GBASlot.Read8(Processor.ARM9, address)
				: IO.Read8(address))
			: at;
	}

	public static void Write32(uint address, uint value) => Write32(address, value, true);
	public static void Write16(uint address, ushort value) => Write16(address, value, true);

	public static void Write8(uint address, byte value)
	{
		ref byte at = ref Locate(address, isWrite: true, isCPU: true, 1, out long busCycles);
		Scheduler.Cycles += WriteCycles(address, isCPU: true, busCycles);

		if (Unsafe.IsNullRef(ref at))
			IO.Write8(address, value);
		// 8-bit writes to the palettes, VRAM and OAM are ignored
		else if (address >> 24 is not (>= 0x05 and <= 0x07))
			at = value;
	}

	/// <summary>
	/// Returns a reference to a value in ITCM, DTCM or main memory, without counting any cycles.
	/// </summary>
	public static ref T Poke<T>(uint address) where T : unmanaged =>
		ref MemoryMarshal.AsRef<T>(RAM(address, Unsafe.SizeOf<T>(), isWrite: true));

	/// <summary>
	/// Gives the host a pointer to the memory at an address, and whether the address maps to
	/// memory held in an array for all of `size` bytes, without counting any cycles or letting
	/// the video pipeline react. The arrays are pinned, so the pointer stays valid.
	/// </summary>
	public static unsafe nint GetHostPointer(uint address, int size, out bool isValid)
	{
		Span<byte> memory = HostMemory(address);
		isValid = memory.Length >= size;
		return isValid ? (nint)Unsafe.AsPointer(ref memory[0]) : 0;
	}

	/// <summary>
	/// Reads 32 bits without counting any cycles.
	/// </summary>
	internal static uint Peek32(uint address)
	{
		// Aligned down to a word. Skipping ReadCycles also leaves the data cache untouched.
		ref byte at = ref Locate(address & ~3u, isWrite: false, isCPU: true, 4, out _);
		return Unsafe.IsNullRef(ref at)
			? throw new InvalidOperationException(
				$"0x{address:X8} is I/O or the GBA slot, not memory.")
			: Unsafe.ReadUnaligned<uint>(ref at);
	}

	/// <summary>
	/// Reads a word for something other than the CPU, so that what ITCM or a cache holds
	/// is bypassed.
	/// </summary>
	internal static uint ReadBus32(uint address) => Read32(address, false);
	internal static ushort ReadBus16(uint address) => Read16(address, false);

	/// <summary>Writes a word without going through the CPU's caches, ITCM or DTCM.</summary>
	internal static void WriteBus32(uint address, uint value) => Write32(address, value, false);
	internal static void WriteBus16(uint address, ushort value) => Write16(address, value, false);

	/// <summary>
	/// Clears the palettes and OAM.
	/// </summary>
	internal static void Reset()
	{
		Array.Clear(Palettes);
		Array.Clear(OAM);
	}

	#endregion

	#region Timing

	/// <summary>
	/// The cycles a jump costs: the two fetches at the target.
	/// </summary>
	internal static long JumpCycles(uint target, bool isThumb)
	{
		// the worst case where the code isn't at the beginning of its caching region as alignment
		bool misaligned = isThumb && (target & 2) != 0;

		// A misaligned Thumb target is costed as an ARM fetch. e.g. uncached Thumb at 0x02000002
		// costs 18 + 9 = 27.
		return FetchCycles(target, 1, isThumb && !misaligned)
			+ FetchCycles(target + (uint)(isThumb ? 2 : 4), 1, isThumb);
	}

	/// <summary>
	/// The cycles fetching instructions costs: those at the beginning of their caching
	/// region at once if they're sequential, as instructions after the first in such a
	/// region always load during a previous fetch.
	/// </summary>
	internal static long FetchCycles(uint address, int opcodes, bool isThumb)
	{
		// ITCM takes precedence over the instruction cache. Load updates the cache even though it
		// is only asked for timing. e.g. 3 opcodes that hit cost 1 + 2 = 3.
		if (address >= CP15.ITCMWriteEnd && CP15.IsCodeCachable(address))
			return (CP15.InstructionCache.Load(address, CP15.IsRoundRobin) ? CacheHitCycles : LineFillCycles(address))
				+ (opcodes - 1);

		// Uncached fetches pay the full cost for every opcode.
		return opcodes * BusFetchCycles(address, isThumb ? ThumbFetchCycles : ARMFetchCycles);
	}

	/// <summary>Loads a word's cycles through the bus, taking any cache and game card wait states.</summary>
	internal static long ReadWordCycles(uint address)
	{
		// Like a real read, this goes through the data cache, so it can fill a line.
		Locate(address & ~3u, isWrite: false, isCPU: true, 4, out long cycles);
		return ReadCycles(address, isCPU: true, cycles);
	}

	/// <summary>
	/// Works out how many cycles can be saved by bursting a sequence of accesses, which
	/// accesses to ITCM, DTCM or through a cache don't.
	/// </summary>
	internal static long SequentialSaving(uint address, bool isWrite) =>
		(IsInITCM(address, isWrite) || IsInDTCM(address, isWrite)
			|| (isWrite ? CP15.IsWriteBack(address) : CP15.IsDataCachable(address)))
			? 0 : SequentialBusSaving(address);

	/// <summary>The cycles saved on bursting a sequence of accesses at the given address.</summary>
	internal static long SequentialBusSaving(uint address) =>
		SequentialSavings[address >>> 24];

	#endregion

	#region Bus access

	/// <summary>
	/// Reads a word, counting its cycles, going through any cache and, if `isCPU` is false,
	/// bypassing both that and any TCM.
	/// </summary>
	private static uint Read32(uint address, bool isCPU)
	{
		// Unaligned addresses are rounded down to the word, so an unaligned read returns the
		// aligned word.
		address &= ~3u;
		ref byte at = ref Locate(address, isWrite: false, isCPU, 4, out long busCycles);
		Scheduler.Cycles += ReadCycles(address, isCPU, busCycles);

		return Unsafe.IsNullRef(ref at)
			? (GBASlot.IsROM(address)
				? GBASlot.Read32(Processor.ARM9, address)
				: IO.Read32(address))
			: Unsafe.ReadUnaligned<uint>(ref at);
	}

	/// <summary>A half-word version of <see cref="Read32"/>.</summary>
	private static ushort Read16(uint address, bool isCPU)
	{
		address &= ~1u;
		ref byte at = ref Locate(address, isWrite: false, isCPU, 2, out long busCycles);
		Scheduler.Cycles += ReadCycles(address, isCPU, busCycles);

		return Unsafe.IsNullRef(ref at)
			? (GBASlot.IsROM(address)
				? GBASlot.Read16(Processor.ARM9, address)
				: IO.Read16(address))
			: Unsafe.ReadUnaligned<ushort>(ref at);
	}

	/// <summary>Writes a word, counting its cycles, going through any cache and ITCM.</summary>
	private static void Write32(uint address, uint value, bool isCPU)
	{
		address &= ~3u;
		ref byte at = ref Locate(address, isWrite: true, isCPU, 4, out long busCycles);
		Scheduler.Cycles += WriteCycles(address, isCPU, busCycles);

		if (Unsafe.IsNullRef(ref at))
			IO.Write32(address, value);
		else
			Unsafe.WriteUnaligned(ref at, value);
	}

	/// <summary>A half-word version of <see cref="Write32"/>.</summary>
	private static void Write16(uint address, ushort value, bool isCPU)
	{
		address &= ~1u;
		ref byte at = ref Locate(address, isWrite: true, isCPU, 2, out long busCycles);
		Scheduler.Cycles += WriteCycles(address, isCPU, busCycles);

		if (Unsafe.IsNullRef(ref at))
			IO.Write16(address, value);
		else
			Unsafe.WriteUnaligned(ref at, value);
	}

	/// <summary>
	/// The cycles it takes to fetch an instruction from a location that isn't cached, from
	/// the given table of each region's cycles.
	/// </summary>
	private static long BusFetchCycles(uint address, long[] regionCycles)
	{
		if (address < CP15.ITCMWriteEnd)
			return TCMCycles;

		long cycles = regionCycles[address >>> 24];
		// Only regions set in CreateCycles are nonzero, so a zero entry marks a region with no
		// code, e.g. the GBA slot.
		return cycles == 0
			? throw new NotSupportedException($"The ARM9 jumped to 0x{address:X8}, which has no code.")
			: cycles;
	}

	/// <summary>The cycles a read is counted as: a cache hit's or a line fill's if it's cached.</summary>
	private static long ReadCycles(uint address, bool isCPU, long busCycles)
	{
		// A cached read costs the hit or line-fill time in place of the bus cycles; non-CPU
		// accesses never touch the cache.
		if (!isCPU || IsInITCM(address, false) || IsInDTCM(address, false)
			|| !CP15.IsDataCachable(address))
			return busCycles;
		return CP15.DataCache.Load(address, CP15.IsRoundRobin) ? CacheHitCycles : LineFillCycles(address);
	}

	/// <summary>The cycles a write is counted as: a cache hit's if it's to a cached line that's written back.</summary>
	private static long WriteCycles(uint address, bool isCPU, long busCycles)
	{
		if (!isCPU || IsInITCM(address, true) || IsInDTCM(address, true)
			|| !CP15.IsWriteBack(address))
			return busCycles;
		// A write-back miss costs the bus cycles.
		return CP15.DataCache.Contains(address) ? CacheHitCycles : busCycles;
	}

	/// <summary>
	/// The cycles bringing a cache line in from somewhere takes: only from main memory and
	/// the BIOS here, as they're the only locations caching currently applies to.
	/// </summary>
	private static long LineFillCycles(uint address) => (address >> 24) switch
	{
		0x02 => MainMemoryLineFillCycles,
		0xFF => BIOSLineFillCycles,

		_ => throw new NotSupportedException(
			$"The ARM9 cached 0x{address:X8}, which isn't supported.")
	};

	#endregion

	#region Fast memory

	/// <summary>Locates RAM in ITCM, DTCM or main memory.</summary>
	private static Span<byte> RAM(uint address, int size, bool isWrite)
	{
		Span<byte> memory;
		// Each span runs to its array's end, so the size check below throws for an access that
		// would cross it. ITCM repeats every 32 KB, DTCM every 16 KB and main memory every 4 MB.
		if (IsInITCM(address, isWrite))
			memory = CP15.ITCM.AsSpan((int)address & 0x7FFF);
		else if (IsInDTCM(address, isWrite))
			memory = CP15.DTCM.AsSpan((int)(address - CP15.DTCMBase) & 0x3FFF);
		else if (address >> 24 == 0x02)
			memory = MainMemory.Data.AsSpan((int)(address & MainMemory.Mask));
		else
			memory = default;

		return memory.Length < size
			? throw new ArgumentOutOfRangeException(nameof(address), $"0x{address:X8} is not in RAM.")
			: memory[..size];
	}

	/// <summary>
	/// The array-backed memory at an address as the ARM9 reads it, up to its array's end, or
	/// nothing where the address maps to no array.
	/// </summary>
	private static Span<byte> HostMemory(uint address)
	{
		if (IsInITCM(address, false))
			return CP15.ITCM.AsSpan((int)address & 0x7FFF);
		if (IsInDTCM(address, false))
			return CP15.DTCM.AsSpan((int)(address - CP15.DTCMBase) & 0x3FFF);

		switch (address >> 24)
		{
			case 0x02:
				return MainMemory.Data.AsSpan((int)(address & MainMemory.Mask));
			case 0x03 when SharedWRAM.TryMapARM9(address, out int sharedWRAM):
				return SharedWRAM.Data.AsSpan(sharedWRAM);
			case 0x05 when IO.IsEnginePowered((address & EngineBOffset) != 0):
				return Palettes.AsSpan((int)address & (PaletteSize - 1));
			case 0x07 when IO.IsEnginePowered((address & EngineBOffset) != 0):
				return OAM.AsSpan((int)address & (OAMSize - 1));
			case 0x06:
				// An overlapped page throws in the ARM9's own accesses; here it just doesn't map.
				try
				{
					return VRAM.TryLocateARM9(address, out int location) ? VRAM.Data.AsSpan(location) : default;
				}
				catch (NotSupportedException)
				{
					return default;
				}
		}
		return default;
	}

	/// <summary>Whether an access is to ITCM.</summary>
	private static bool IsInITCM(uint address, bool isWrite) =>
		address < (isWrite ? CP15.ITCMWriteEnd : CP15.ITCMReadEnd);

	/// <summary>
	/// The unsigned subtraction wraps addresses below the base to huge values, so one compare
	/// checks both bounds, e.g. base 0x00800000 and address 0x007FFFFC give 0xFFFFFFFC.
	/// </summary>
	private static bool IsInDTCM(uint address, bool isWrite) =>
		address - CP15.DTCMBase < (isWrite ? CP15.DTCMWriteSize : CP15.DTCMReadSize);

	/// <summary>
	/// Locates the memory an access goes to, or a null reference for I/O and GBA slot
	/// reads, along with the cycles the access costs.
	/// </summary>
	private static ref byte Locate(
		uint address, bool isWrite, bool isCPU, int size, out long cycles)
	{
		// The TCMs are tested before the region switch, so they shadow whatever lies beneath them,
		// but only for CPU accesses.
		if (isCPU && IsInITCM(address, isWrite))
		{
			cycles = TCMCycles;
			return ref CP15.ITCM[(int)address & 0x7FFF];
		}

		if (isCPU && IsInDTCM(address, isWrite))
		{
			cycles = TCMCycles;
			return ref CP15.DTCM[(int)(address - CP15.DTCMBase) & 0x3FFF];
		}

		// Cycles are set before the switch, and regions missing from the tables count as 0.
		cycles = GBASlot.IsROM(address)
			? GBASlot.Cycles(Processor.ARM9, size)
			: (size == 4 ? WordCycles : HalfwordCycles)[address >>> 24];

		switch (address >> 24)
		{
			case 0x02:
				return ref MainMemory.Data[(int)(address & MainMemory.Mask)];

			case 0x03:
				if (SharedWRAM.TryMapARM9(address, out int sharedWRAM))
					return ref SharedWRAM.Data[sharedWRAM];
				throw new NotSupportedException(
					$"The ARM9 accessed shared WRAM at 0x{address:X8} while none of it was given to the ARM9.");

			case 0x04:
				// I/O is handled by the caller
				return ref Unsafe.NullRef<byte>();

			case 0x05:
				// Address bit 10 selects engine B's half of the palettes, and OAM below.
				if (!IO.IsEnginePowered((address & EngineBOffset) != 0))
				{
					// This shared buffer is cleared on every access, so a write that landed in it
					// earlier still reads back as 0. Its 4 bytes are enough for a word access.
					Array.Clear(PoweredOffPalette);
					return ref PoweredOffPalette[0];
				}
				// e.g. palette offset 0x500 reports chunk 0x290 + 1 = 0x291.
				return ref VideoMemory(Palettes, VideoFrame.PalettesKilobyte, (int)address & (PaletteSize - 1), isWrite);

			case 0x06:
				if (VRAM.TryLocateARM9(address, out int location))
					return ref VideoMemory(VRAM.Data, 0, location, isWrite);
				// nothing mapped there reads as 0 and ignores writes
				Array.Clear(UnmappedVRAM);
				return ref UnmappedVRAM[0];

			case 0x07:
				if (!IO.IsEnginePowered((address & EngineBOffset) != 0))
					throw new NotSupportedException(
						$"The ARM9 accessed OAM at 0x{address:X8} with its 2D engine off.");
				return ref VideoMemory(OAM, VideoFrame.OAMKilobyte, (int)address & (OAMSize - 1), isWrite);

			// The GBA slot is only readable here, and writes to it fall through to the throw.
			case 0x08 or 0x09 when !isWrite:
				return ref Unsafe.NullRef<byte>();

			// This uses the same unsigned wrap as IsInDTCM, so only the logo's bytes in the BIOS
			// can be read.
			case 0xFF when !isWrite && address - BIOSLogoStart < BIOSLogoSize:
				return ref BIOSLogo[(int)(address - BIOSLogoStart)];
		}

		throw new NotSupportedException($"The ARM9 accessed 0x{address:X8}, which isn't supported.");
	}

	/// <summary>
	/// Returns a VRAM or palette location, after letting the video pipeline react to the
	/// 1 KB chunk of it being written, but not for reads which it doesn't need to care about.
	/// </summary>
	private static ref byte VideoMemory(byte[] memory, int firstKilobyte, int offset, bool isWrite)
	{
		if (isWrite)
			Video.BeforeVideoMemoryWrite(firstKilobyte + offset / 1024);
		return ref memory[offset];
	}

	/// <summary>
	/// Builds a table of what an access to each region costs the ARM9.
	/// </summary>
	private static long[] CreateCycles(long mainMemory, long fast, long video)
	{
		var cycles = new long[256];
		cycles[0x02] = mainMemory;
		// Every region left out stays 0, which BusFetchCycles treats as having no code.
		cycles[0x03] = cycles[0x04] = cycles[0x07] = cycles[0xFF] = fast;
		cycles[0x05] = cycles[0x06] = video;
		return cycles;
	}

	/// <summary>Both 2D engines' palettes.</summary>
	internal static readonly byte[] Palettes = GC.AllocateArray<byte>(PaletteSize, pinned: true);

	/// <summary>Both 2D engines' OBJ attributes.</summary>
	internal static readonly byte[] OAM = GC.AllocateArray<byte>(OAMSize, pinned: true);

	/// <summary>Where the BIOS logo's bytes appear to the ARM9.</summary>
	private const uint BIOSLogoStart = 0xFF_FF_00_20;
	internal static readonly byte[] BIOSLogo = new byte[BIOSLogoSize];

	// the powered off and unmapped VRAM locations: reads of them give 0, writes are discarded
	private static readonly byte[] PoweredOffPalette = new byte[4], UnmappedVRAM = new byte[4];

	// the cycles a halfword or word access to each region costs the ARM9
	private static readonly long[] HalfwordCycles = CreateCycles(18, 8, 8);
	/// <summary>
	/// e.g. a word read from main memory costs 20 cycles and a halfword 18.
	/// </summary>
	private static readonly long[] WordCycles = CreateCycles(20, 8, 10);

	/// <summary>The cycles each region saves per access after the first of a burst.</summary>
	private static readonly long[] SequentialSavings = CreateCycles(16, 6, 6);

	/// <summary>The cycles an instruction fetch from each region costs the ARM9.</summary>
	private static readonly long[] ARMFetchCycles = CreateCycles(18, 8, 10);
	private static readonly long[] ThumbFetchCycles = CreateCycles(9, 4, 5);

	private const int PaletteSize = 0x800, OAMSize = 0x800;
	private const uint EngineBOffset = 0x400;
	private const long TCMCycles = 1, CacheHitCycles = 1;
	private const long MainMemoryLineFillCycles = 46, BIOSLineFillCycles = 22;

	private const int BIOSLogoSize = 0x9C;

	#endregion
}
