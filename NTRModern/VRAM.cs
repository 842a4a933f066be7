using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace NTRModern;

/// <summary>The video memory, as the ARM9 sees it.</summary>
internal static class VRAM
{
	// VRAM is mapped into areas of 2 MiB apiece,
	// with the nine banks mapping into individual pages within those areas.
	public const int Size = (128 * 1024 * 4) + (64 * 1024 * 1) + (16 * 1024 * 3) + (1 * 32 * 1024); // 656 KiB

	public static readonly byte[] Data = GC.AllocateArray<byte>(Size, pinned: true);

	private static readonly Bank[] Banks =
	[
		new(128 * 1024, 128 * 1024 * 0, 0b011, [0, 1, 2, 3]),
		new(128 * 1024, 128 * 1024 * 1, 0b011, [0, 1, 2, 3]),
		new(128 * 1024, 128 * 1024 * 2, 0b111, [0, 1, 2, 3, 4]),
		new(128 * 1024, 128 * 1024 * 3, 0b111, [0, 1, 2, 3, 4]),
		new( 64 * 1024, 128 * 1024 * 4, 0b111, [0, 1, 2, 3, 4]),
		new( 16 * 1024, 128 * 1024 * 4 + 64 * 1024 * 1 + 16 * 1024 * 0, 0b111, [0, 1, 2, 3, 4, 5]),
		new( 16 * 1024, 128 * 1024 * 4 + 64 * 1024 * 1 + 16 * 1024 * 1, 0b111, [0, 1, 2, 3, 4, 5]),
		new( 32 * 1024, 128 * 1024 * 4 + 64 * 1024 * 1 + 16 * 1024 * 2 + 32 * 1024 * 0, 0b011, [0, 1, 2]),
		new( 16 * 1024, 128 * 1024 * 4 + 64 * 1024 * 1 + 16 * 1024 * 2 + 32 * 1024 * 1, 0b011, [0, 1, 2, 3]),
	];

	/// <summary>Gets the VRAMSTAT register contents.</summary>
	public static byte VRAMSTAT
		=> (byte)((IsAllocatedToARM7(C) ? 1 << 0 : 0) | (IsAllocatedToARM7(D) ? 1 << 1 : 0));

	/// <summary>The VRAMCNT register contents.</summary>
	public static ReadOnlySpan<byte> VRAMCNT => Control;

	/// <summary>Sets the VRAMCNT register of a bank.</summary>
	public static void WriteVRAMCNT(int bank, byte value)
	{
		const int OffsetMask = 0b11 << OffsetShift;
		const int ARM7 = 0b010, ExtPalette = 0b100;

		// Validate the MST provided.
		int mst = value & Banks[bank].MSTMask;
		int offset = (value & OffsetMask) >> OffsetShift;

		// These checks apply only when the enable bit is set, so a disabled control byte is stored
		// whatever its other bits hold.
		if ((value & Enable) != 0 && !Banks[bank].ValidMSTs.Contains(mst))
			throw new NotSupportedException($"The ARM9 set VRAM bank {(char)(bank + 'A')} to MST {mst}, which that bank doesn't have.");
		// With MST 2, banks A–D accept offsets 0 and 1 only.
		if ((value & Enable) != 0 && mst == ARM7 && bank is >= A and <= D && (offset & 0b10) != 0)
			throw new NotSupportedException($"The ARM9 set VRAM bank {(char)(bank + 'A')} to MST 2 with offset {offset}, which that bank doesn't have.");
		if ((value & Enable) != 0 && mst is ExtPalette && bank is F or G && offset > 1)
			throw new NotSupportedException($"The ARM9 set VRAM bank {(char)(bank + 'A')} to MST 4 with offset {offset}, which that bank doesn't have.");

		// The page table is rebuilt from every control byte, so a write can also clear an overlap
		// an earlier write caused.
		Control[bank] = value;
		MapPages();
	}

	/// <summary>Locates the VRAM bank mapped at the specified address in the ARM9's memory space.</summary>
	/// <returns>The offset into the VRAM data relative to the provided ARM9 address.</returns>
	public static int LocateARM9(uint address)
	{
		int offset;
		if (!TryLocateARM9(address, out offset))
			throw new NotSupportedException($"The ARM9 accessed 0x{address:X8}, where no VRAM bank is mapped.");
		return offset;
	}

	/// <summary>Locates the VRAM bank mapped at the specified address in the ARM9's memory space.</summary>
	public static bool TryLocateARM9(uint address, out int offset)
	{
		const int AreaShift = 21, AreaMask = 0b111;
		const uint AreaOffsetMask = (1u << AreaShift) - 1;
		const int PageMask = PageSize - 1;

		// Bits 21–23 pick the area. For example, (0x06800000 >> 21) & 7 = 4, the LCDC area. Areas
		// 5 to 7 never have a bank mapped.
		int area = (int)(address >>> AreaShift) & AreaMask;
		if (area >= Areas)
		{
			LogUnmapped(address);
			offset = default;
			return false;
		}

		// Find the VRAM bank assigned to the page that's being accessed.
		int page = (int)((address & AreaOffsetMask) / PageSize);
		var assignment = Pages[(area * PagesPerArea) + page];
		// This throws rather than returning false, even though this is the Try method.
		if (assignment.IsOverlapped)
			throw new NotSupportedException($"The ARM9 accessed 0x{address:X8}, where more than one VRAM bank is mapped.");
		if (!assignment.IsMapped)
		{
			LogUnmapped(address);
			offset = default;
			return false;
		}

		// The low 14 bits give the position within the 16 KiB page. They are added to where that
		// page's bank memory starts in Data.
		offset = assignment.Offset + ((int)address & PageMask);
		return true;
	}

	private static readonly HashSet<uint> LoggedUnmappedPages = [];

	private static void LogUnmapped(uint address)
	{
		// Only log each unmapped 16 KiB page once.
		uint pageKey = address & 0xFFFFC000u;
		// Add returns false for a page already logged. Reset does not clear this set, so a page
		// logged before a reset stays silent after it.
		if (LoggedUnmappedPages.Add(pageKey))
		{
			Console.Error.WriteLine($"ARM9 unmapped VRAM access at 0x{address:X8} (VRAMCNT={string.Join(",", Control.Select(b => $"{b:X2}"))})");
		}
	}

	public static void Reset()
	{
		// Control is cleared before MapPages, so the rebuild leaves every page unmapped.
		Array.Clear(Control);
		Array.Clear(Data);
		MapPages();
	}

	private static readonly byte[] Control = new byte[Banks.Length];

	private static readonly Page[] Pages = new Page[PagesPerArea * Areas];

	/// <summary>Assigns individual <see cref="Page"/>s for each bank according to the current <see cref="Control"/> bytes.</summary>
	private static void MapPages()
	{
		// The table is cleared first so that pages of banks now disabled or moved don't linger.
		Array.Clear(Pages);
		for (int i = 0; i < Banks.Length; i++)
		{
			var coordinates = CPUMapping(i);
			// If a bank is unused, it can be skipped early.
			if (coordinates is null) continue;
			var (area, offset) = coordinates.Value;

			// Assign the bank's pages.
			for (int pos = 0; pos < Banks[i].Size; pos += PageSize)
			{
				// Pages in a bank may overlap the region another bank maps at, don't allow them to overwrite such again.
				ref var mapping = ref Pages[(area * PagesPerArea) + (offset + pos) / PageSize];
				// A second bank landing on a page marks it overlapped and unmapped. Later banks
				// keep it that way, so the page stays unusable until the next rebuild.
				mapping = mapping.IsMapped || mapping.IsOverlapped
					? new(
						IsMapped: false,
						Offset: 0,
						IsOverlapped: true)
					: new(
						IsMapped: true,
						Offset: Banks[i].Offset + pos,
						IsOverlapped: false);
			}
		}
	}

	/// <summary>Returns the <paramref name="bank"/>'s coordinates in the ARM9's memory space.</summary>
	private static (int Area, int Offset)? CPUMapping(int bank)
	{
		const int MSTLCDC = 0;

		byte control = Control[bank];
		if ((control & Enable) == 0)
			return null;
		var mst = control & Banks[bank].MSTMask;
		var offset = (control >> OffsetShift) & 0b11;
		// Offsets 0–3 become 0, 16, 64 and 80 KiB. For example, offset 3 gives 16 KiB + 64 KiB =
		// 80 KiB.
		var offset16 = (PageSize * (offset & 1)) + ((64 * 1024) * (offset >> 1));

		// LCDC maps a bank at its own position in Data, so that area mirrors Data directly.
		// Settings with no case here, such as MST 2 on C or D, give no ARM9 mapping.
		return mst switch
		{
			MSTLCDC => (LCDC, Banks[bank].Offset),
			1 when bank is A or B or C or D => (EngineABG, (128 * 1024) * offset),
			1 when bank is E => (EngineABG, 0),
			1 when bank is F or G => (EngineABG, offset16),
			1 when bank is H => (EngineBBG, 0),
			1 when bank is I => (EngineBBG, 32 * 1024),
			2 when bank is A or B => (EngineAOBJ, (128 * 1024) * offset),
			2 when bank is E => (EngineAOBJ, 0),
			2 when bank is F or G => (EngineAOBJ, offset16),
			2 when bank is I => (EngineBOBJ, 0),
			4 when bank is C => (EngineBBG, 0),
			4 when bank is D => (EngineBOBJ, 0),
			_ => null,
		};
	}

	/// <summary>Returns whether the bank is allocated to the ARM7.</summary>
	private static bool IsAllocatedToARM7(int bank)
	{
		// An enabled bank with MST 2 counts as the ARM7's. For C and D this sets the matching
		// VRAMSTAT bit.
		return (Control[bank] & Enable) != 0 && (Control[bank] & Banks[bank].MSTMask) == 2;
	}

	/// <param name="IsMapped">Whether the page has been assigned memory from a bank</param>
	/// <param name="Offset">The page's offset into <see cref="Data"/> if <see cref="IsMapped"/>, <c>0</c> otherwise</param>
	/// <param name="IsOverlapped">Whether the page has been assigned memory from more than one bank</param>
	private readonly record struct Page(bool IsMapped, int Offset, bool IsOverlapped);

	private const byte Enable = 0b1000_0000;
	private const int OffsetShift = 3;

	private const int PageSize = (16 * 1024); // A page is 16 KiB

	/// <summary>The size of an area in the ARM9's memory space.</summary>
	private const int AreaSize = (2 * 1024 * 1024);
	private const int PagesPerArea = AreaSize / PageSize; // (128)
	private sealed record Bank(int Size, int Offset, byte MSTMask, int[] ValidMSTs);

	private const int EngineABG = 0, EngineBBG = 1, EngineAOBJ = 2, EngineBOBJ = 3;

	/// <summary>The area holding the banks mapped for direct access by the ARM9.</summary>
	private const int LCDC = 4;
	private const int Areas = 5;

	private const int A = 0, B = 1, C = 2, D = 3, E = 4, F = 5, G = 6, H = 7, I = 8;
}
