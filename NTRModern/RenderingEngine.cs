/*
 * Keeps byte copies of the write-only 3D rendering registers from 0x320 up to 0x400. Write stores
 * each masked byte that falls in a defined range, and drops the whole write when the rendering
 * engine is unpowered. Read always returns 0 but throws if the mask selects any defined byte.
 * Undefined bytes are ignored both ways. ControlRegisters exposes a read-only span over the stored
 * bytes.
 */
using System;

namespace NTRModern;

internal static class RenderingEngine {
    public const uint RegistersStart = 0x320;
    public const uint RegistersEnd = 0x400;
    public const int ControlRegistersSize = 0x90;

    private const uint RDLINES_COUNT = 0x320;
    private const uint EDGE_COLOR = 0x330;
    private const uint ALPHA_TEST_REF = 0x340;
    private const uint CLEAR_COLOR = 0x350;
    private const uint FOG_OFFSET = 0x35C;
    private const uint FOG_TABLE = 0x360;
    private const uint ToonTableEnd = 0x3C0;

    private static readonly byte[] Registers = new byte[(int)(RegistersEnd - RegistersStart)];

    // The register block from EDGE_COLOR to the end of the toon table.
    public static ReadOnlySpan<byte> ControlRegisters =>
        Registers.AsSpan(0x10, ControlRegistersSize);

    public static uint Read(uint word, uint mask) {
        for (uint byteIndex = 0; byteIndex < 4; byteIndex++) {
            // Each byte lane is visited only if the mask selects it. For example, mask 0x0000FF00
            // checks only word + 1.
            if (((int)mask & 0xFF << (int)(byteIndex * 8)) == 0) continue;
            uint offset = word + byteIndex;
            if (offset == RDLINES_COUNT)
                throw new NotSupportedException("The ARM9 read RDLINES_COUNT, which isn't supported.");
            if (IsDefined(offset))
                throw new NotSupportedException(
                    $"The ARM9 read the write-only 3D rendering register at 0x{0x04000000 + offset:X8}.");
        }
        return 0;
    }

    public static void Write(uint word, uint value, uint mask) {
        if (!ARM9.IO.IsRenderingEnginePowered) return;
        for (uint byteIndex = 0; byteIndex < 4; byteIndex++) {
            uint offset = word + byteIndex;
            if (((int)mask & 0xFF << (int)(byteIndex * 8)) == 0 || !IsDefined(offset)) continue;
            if (offset == RDLINES_COUNT)
                throw new NotSupportedException("The ARM9 wrote the read-only RDLINES_COUNT.");
            Registers[(int)offset - RegistersStart] = (byte)(value >> (int)(byteIndex * 8));
        }
    }

    public static void Reset() => Array.Clear(Registers);

    private static bool IsDefined(uint offset) => offset switch {
        RDLINES_COUNT => true,
        >= EDGE_COLOR and <= ALPHA_TEST_REF => true,
        >= CLEAR_COLOR and <= FOG_OFFSET + 1 => true,
        >= FOG_TABLE and < ToonTableEnd => true,
        _ => false,
    };
}
