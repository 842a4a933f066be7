using System.Buffers.Binary;
using System.Threading;

namespace NTRModern;

public static class TouchScreen
{
    const int
        Width = 0x100,
        Height = 0xC0;
    const byte
        FirstPoint = 0x01,
        LastX = (Width - 1) & 0xFF,
        LastY = (Height - 1) & 0xFF;
    const int NotTouched = -1;
    /// <summary>
    /// Starts a command.
    /// </summary>
    const byte StartBit = 1 << 7;
    const byte
        // Selects 8-bit conversions instead of 12-bit ones.
        EightBitMode = 1 << 3,
        // Selects single-ended conversions instead of differential ones.
        SingleEnded = 1 << 2;

    const int
        YPosition = 1,
        Battery = 2,
        Z1Position = 3,
        Z2Position = 4,
        XPosition = 5,
        AUX = 6;

    static int _powerDownMode;
    static uint _reply;
    static bool _lastWasCommand;

    internal static bool IsPenDown => Volatile.Read(in _touch) != NotTouched && IsPenIRQEnabled;
    /// <summary>
    /// Whether the pen interrupt stays on for the power-down mode differs by model.
    /// </summary>
    static bool IsPenIRQEnabled => Hardware.Model == Model.DSLite
        ? _powerDownMode <= 2
        : _powerDownMode is 0 or 2;
    /// <summary>
    /// Presses the pen on the touch screen.
    /// </summary>
    /// <param name="x">The pen's horizontal position, in pixels.</param>
    /// <param name="y">The pen's vertical position, in pixels.</param>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the position is off the screen.</exception>
    public static void Touch(int x, int y)
    {
        ArgumentOutOfRangeException.ThrowIfNegative(x);
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(x, Width);
        ArgumentOutOfRangeException.ThrowIfNegative(y);
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(y, Height);
        // Packs y into bits 8–15 and x into bits 0–7, so a reader on the emulator thread gets a
        // matching pair in one volatile read. Example: (10, 20) becomes 0x140A. Coordinates are
        // never negative, so a touch can't collide with NotTouched.
        Volatile.Write(ref _touch, (y << 8) | x);
    }
    /// <summary>
    /// Lifts the pen off the touch screen.
    /// </summary>
    public static void Release() => Volatile.Write(ref _touch, NotTouched);
    internal static byte Transfer(byte value)
    {
        // The reply goes out most significant byte first, one byte per transfer. A command's own
        // byte returns the previous reply, and its result starts on the next transfer.
        var data = (byte)(_reply >> 24);
        _reply <<= 8;

        var lastWasCommand = _lastWasCommand;
        _lastWasCommand = (value & StartBit) != 0;
        if (_lastWasCommand)
        {
            // A start bit in the byte right after a command is rejected.
            if (lastWasCommand)
                throw new NotSupportedException($"The ARM7 sent touchscreen command 0x{value:X2} right after another one.");
            _powerDownMode = value & 0b11;
            var adcResult = Convert(value);
            // Both forms put the result's top bit at bit 30, so one zero bit leads it. Example: a
            // 12-bit result of 0x800 reads as bytes 0x40, 0x00.
            _reply = (uint)((value & EightBitMode) != 0
                ? (adcResult >> 4) << 23
                : adcResult << 19);
        }
        return data;
    }
    internal static void Deselect()
    {
        // Drops any reply that hasn't been read.
        _reply = 0;
        _lastWasCommand = false;
    }
    internal static void Reset()
    {
        _powerDownMode = 0;
        _reply = 0;
        _lastWasCommand = false;
    }
    /// <summary>
    /// Writes 12 bytes for two points: pixel (1, 1) and pixel (255, 191), each with its ADC
    /// reading. ADC gives 0 for pixel 1, 0xFE0 for 255 and 0xBE0 for 191.
    /// </summary>
    internal static void WriteCalibration(Span<byte> calibration)
    {
        BinaryPrimitives.WriteUInt16LittleEndian(calibration, ADC(FirstPoint));
        BinaryPrimitives.WriteUInt16LittleEndian(calibration[2..], ADC(FirstPoint));
        calibration[4] = FirstPoint;
        calibration[5] = FirstPoint;
        BinaryPrimitives.WriteUInt16LittleEndian(calibration[6..], ADC(LastX));
        BinaryPrimitives.WriteUInt16LittleEndian(calibration[8..], ADC(LastY));
        calibration[10] = LastX;
        calibration[11] = LastY;
    }
    /// <summary>
    /// Runs the conversion that a command asks for and returns its 12-bit result.
    /// </summary>
    static int Convert(byte command)
    {
        var channel = (command >> 4) & 0b111;
        var singleEnded = (command & SingleEnded) != 0;
        // On a DS Lite, AUX in differential mode reads full scale instead of throwing.
        if (Hardware.Model == Model.DSLite && channel == AUX && !singleEnded)
            return 0xFFF;
        // Only the DSi accepts differential mode on every channel.
        if (Hardware.Model != Model.DSi && !singleEnded && channel is not (YPosition or (>= Z1Position and <= XPosition)))
            throw new NotSupportedException($"The ARM7 read touchscreen channel {channel} in differential mode, which isn't supported.");
        var point = Volatile.Read(in _touch);
        return channel switch
        {
            // The same scale as the calibration, where pixel 1 reads 0, so a touch decodes back to
            // its own pixel. Pixel 0 reads 0 too, as the reading can't go below it.
            XPosition => point == NotTouched ? 0 : Math.Max((point & 0xFF) - FirstPoint, 0) << 4,
            YPosition => point == NotTouched ? 0xFFF : Math.Max((point >> 8) - FirstPoint, 0) << 4,
            AUX => throw new NotSupportedException($"The ARM7 read the microphone, which isn't supported."),
            Battery => Hardware.Model switch
            {
                Model.DS => 0,
                _ => 0xFFF,
            },
            _ => 0xFFF,
        };
    }
    static ushort ADC(byte point) => (ushort)((point - 1) << 4);
    static int _touch = NotTouched;
}
