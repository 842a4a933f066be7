using System;

namespace NTRModern;

/// <summary>The DS's shared 32K, its contents and the <c>WRAMCNT</c> mapping of them.</summary>
internal static class SharedWRAM
{
    public const int Size = 0x8000;

    /// <summary>The value of <c>WRAMCNT</c> at reset, which leaves the whole block to the ARM7.</summary>
    public const byte AllToARM7 = 0b11;

    public static readonly byte[] Data = GC.AllocateArray<byte>(Size, pinned: true);

    public static byte WRAMCNT { get; private set; } = AllToARM7;

    private const uint HalfSize = Size / 2;

    public static void WriteWRAMCNT(byte value) => WRAMCNT = (byte)(value & 0b11);

    /// <summary>Puts the register back to its reset value and clears the memory.</summary>
    public static void Reset()
    {
        WRAMCNT = AllToARM7;
        Array.Clear(Data);
    }

    public static bool TryMapARM9(uint address, out int offset)
    {
        (uint start, uint length) part = WRAMCNT switch {
            0b00 => (0, Size),
            0b01 => (HalfSize, HalfSize),
            0b10 => (0, HalfSize),
            _ => default,
        };
        return TryMap(address, part, out offset);
    }

    public static bool TryMapARM7(uint address, out int offset)
    {
        (uint start, uint length) part = WRAMCNT switch {
            0b00 => default,
            0b01 => (0, HalfSize),
            0b10 => (HalfSize, HalfSize),
            _ => (0, Size),
        };
        return TryMap(address, part, out offset);
    }

    private static bool TryMap(uint address, (uint start, uint length) part, out int offset)
    {
        // Masking by length - 1 mirrors the part across the address range and needs a power-of-two
        // length; with WRAMCNT 1, ARM9 address 0x3001234 maps to 0x4000 + 0x1234 = 0x5234.
        offset = (int)part.start + ((int)address & ((int)part.length - 1));
        // An empty part returns false with offset meaningless, so callers must test the result
        // first.
        return part.length != 0;
    }
}
