using System.Buffers.Binary;

namespace NTRModern;

/// <summary>
/// The wifi hardware's RF chip (type 2): 32 registers of 18 bits, each reached by a 24-bit serial
/// transfer through W_RF_DATA2 (bit 7 read, bits 2-6 the register, bits 0-1 data bits 16-17) and
/// W_RF_DATA1 (data bits 0-15).
/// </summary>
internal static class WifiRF {
    private const int RegisterCount = 32;
    private const uint DataMask = 0x3FFFF;
    private const ushort ReadFlag = 0x80;

    /// <summary>Where the firmware's wifi settings say what chip this is and hold its initial register values.</summary>
    private const int ChipTypeOffset = 0x40;
    private const int EntryBitsOffset = 0x41;
    private const int EntryCountOffset = 0x42;
    private const int EntriesOffset = 0xCE;
    private const byte Type2 = 2;

    private static readonly uint[] Registers = new uint[RegisterCount];

    /// <summary>
    /// A read leaves the register's value in both ports' data bits; a write stores them. Either
    /// way the command bits stay as written. Writing 0x0001 then 0x0008 sets register 2 to 1.
    /// </summary>
    public static void Transfer(ref ushort data1, ref ushort data2) {
        var index = (data2 >> 2) & (RegisterCount - 1);
        if ((data2 & ReadFlag) != 0) {
            var value = Registers[index];
            data1 = (ushort)value;
            data2 = (ushort)((data2 & ~3) | (int)(value >> 16));
        } else {
            Registers[index] = ((uint)(data2 & 3) << 16 | data1) & DataMask;
        }
    }

    public static void Reset() => Array.Clear(Registers);

    /// <summary>
    /// Writes the firmware's initial values: a count of entries at 0x42, each as many bits as 0x41
    /// says, from 0xCE, each a whole transfer with the register in bits 18-22.
    /// </summary>
    public static void Load(ReadOnlySpan<byte> header) {
        if (header[ChipTypeOffset] != Type2) throw new NotSupportedException($"The firmware names wifi RF chip type {header[ChipTypeOffset]}, which isn't supported.");
        var entryBytes = ((header[EntryBitsOffset] & 0x7F) + 7) / 8;
        Span<byte> bytes = stackalloc byte[4];
        for (var entry = 0; entry < header[EntryCountOffset]; entry++) {
            bytes.Clear();
            header.Slice(EntriesOffset + entry * entryBytes, entryBytes).CopyTo(bytes);
            var value = BinaryPrimitives.ReadUInt32LittleEndian(bytes);
            Registers[(value >> 18) & (RegisterCount - 1)] = value & DataMask;
        }
    }
}
