namespace NTRModern;

/// <summary>The wifi hardware's baseband chip: 8-bit registers the ARM7 reaches through W_BB_CNT.</summary>
internal static class WifiBaseband {
    /// <summary>Register 0 reads as the chip's ID.</summary>
    private const byte ChipID = 0x6D;

    /// <summary>The firmware holds the first 0x69 registers' initial values.</summary>
    private const int FirmwareValues = 0x69;

    private static readonly byte[] Registers = new byte[0x100];

    /// <summary>The registers a write changes; the rest are read-only or don't exist.</summary>
    private static readonly (int First, int Last)[] Writable = [(0x01, 0x0C), (0x13, 0x15), (0x1B, 0x26), (0x28, 0x4C), (0x4E, 0x5C), (0x62, 0x63), (0x65, 0x65), (0x67, 0x68)];

    public static byte Read(int index) => Registers[index];

    public static void Write(int index, byte value) {
        foreach (var (first, last) in Writable) {
            if (index >= first && index <= last) {
                Registers[index] = value;
                return;
            }
        }
    }

    public static void Reset() {
        Array.Clear(Registers);
        Registers[0] = ChipID;
    }

    /// <summary>Takes the initial values the firmware's wifi settings give, 0x69 bytes for registers 0 to 0x68.</summary>
    public static void Load(ReadOnlySpan<byte> values) => values[..FirmwareValues].CopyTo(Registers);
}
