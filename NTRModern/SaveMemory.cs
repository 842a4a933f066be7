using System;

namespace NTRModern;

/// <summary>The cartridge's save memory chip and its contents.</summary>
public static class SaveMemory
{
    /// <summary>What a transfer returns when no chip answers.</summary>
    internal const byte Undriven = 0xFF;

    /// <summary>How a flash chip holds an unwritten byte.</summary>
    private const byte Erased = 0xFF;

    public static SaveType Type { get; private set; }

    /// <summary>Whether <c>Data</c> has been written since it was initialized.</summary>
    public static bool IsModified { get; set; }

    /// <summary>The chip's contents.</summary>
    public static Span<byte> Data => data;

    private static byte[] data = [];

    internal static void Initialize(SaveType type)
    {
        Type = type;
        // Data is replaced here, so a span taken from Data earlier still points at the old array.
        // Types without a size get an empty chip.
        data = new byte[SizeOf(type)];
        Array.Fill(data, Erased);
        IsModified = false;
        EEPROM.Reset();
    }

    /// <summary>Takes what the contents file held, which may be shorter or longer than this type's chip.</summary>
    public static void Load(ReadOnlySpan<byte> contents)
    {
        // Filled first so a short file leaves the rest erased; a long one is cut at the chip's
        // size.
        Array.Fill(data, Erased);
        contents[..Math.Min(contents.Length, data.Length)].CopyTo(data);
    }

    internal static byte Transfer(byte value)
    {
        return Type != SaveType.None
            ? EEPROM.Transfer(value)
            : Undriven;
    }

    internal static void Deselect()
    {
        EEPROM.Deselect();
    }

    private static int SizeOf(SaveType type) => type switch {
        SaveType.EEPROM512 => 0x200,
        SaveType.EEPROM8K => 0x2000,
        SaveType.EEPROM64K => 0x10000,
        SaveType.EEPROM128K => 0x20000,
        _ => 0,
    };
}
