namespace NTRModern;

static class SPI
{
    const ushort
        /// <summary>
        /// The SPI device is doing a transfer.
        /// </summary>
        Busy = 0x80,
        /// <summary>
        /// The transfer is 16 bits wide, rather than the default of 8.
        /// </summary>
        Is16Bit = 0x400,
        /// <summary>
        /// The chip select stays asserted when the transfer finishes.
        /// </summary>
        ChipselectHold = 0x800,
        /// <summary>
        /// The transfer sends an interrupt request to the ARM7 when it finishes.
        /// </summary>
        IRQEnable = 0x4000,
        /// <summary>
        /// The SPI bus is enabled.
        /// </summary>
        Enable = 0x8000,
        /// <summary>
        /// The parts of control data that the emulated game can change, with the rest zeroing when written.
        /// </summary>
        Writable = 0xCF03;

    /// <summary>
    /// The power management device.
    /// </summary>
    const int PowerManagementDevice = 0;
    /// <summary>
    /// The flash memory for firmware and user settings.
    /// </summary>
    const int FirmwareDevice = 1;
    /// <summary>
    /// The touch screen.
    /// </summary>
    const int TouchScreenDevice = 2;

    static ushort _control;
    static byte _data;
    static long _busyUntil;
    /// <summary>
    /// Null while no device has chip select asserted.
    /// </summary>
    static int? _selected;

    /// <summary>
    /// The SPI control data.
    /// </summary>
    public static ushort SPICNT => (ushort)(_control | (SystemClock.CyclesOf(Processor.ARM7) < _busyUntil ? Busy : 0));
    /// <summary>
    /// The SPI data.
    /// </summary>
    public static byte SPIDATA => _data;
    /// <summary>
    /// Writes to the SPI control data.
    /// </summary>
    /// <param name="value">The data to write.</param>
    public static void WriteSPICNT(ushort value) => _control = (ushort)(value & Writable);
    /// <summary>
    /// Exchanges one unit of data with an SPI device.
    /// </summary>
    /// <param name="value">The unit of data to send to the device.</param>
    /// <exception cref="NotSupportedException">Thrown when the ARM7 did something that this emulator doesn't support.</exception>
    public static void WriteSPIDATA(byte value)
    {
        // Only 8-bit transfers on an enabled bus are emulated. Anything else throws rather than
        // exchanging data the game would misread.
        if ((_control & Enable) == 0 || (_control & Is16Bit) != 0)
            throw new NotSupportedException($"The ARM7 wrote {nameof(SPIDATA)} with {nameof(SPICNT)} set to 0x{_control:X4}, which isn't supported.");
        var device = (_control >> 8) & 0b11;
        // Moving to a different device first ends the old device's transfer, so it sees its chip
        // select drop before the new one starts.
        if (_selected is { } then && then != device)
            Deselect();
        _selected = device;
        _data = device switch
        {
            PowerManagementDevice => PowerManagement.Transfer(value),
            FirmwareDevice => Firmware.Transfer(value),
            TouchScreenDevice => TouchScreen.Transfer(value),
            _ => throw new NotSupportedException($"The ARM7 sent 0x{value:X2} to SPI device {device}, which isn't supported."),
        };
        // Without the hold bit, chip select drops after every byte. This ends the device's current
        // command.
        if ((_control & ChipselectHold) == 0)
            Deselect();
        var baudRate = _control & 0b11;
        // 536_223_712 is 8 bits times CyclesPerSecond, so this gives the cycles one byte takes. At
        // 4_000_000 baud that is 134 cycles (integer division); at 512_000 baud it is 1047.
        _busyUntil = SystemClock.CyclesOf(Processor.ARM7) + 536_223_712 / BaudRates[baudRate];
        if ((_control & IRQEnable) != 0)
            Finished.ScheduleAt(_busyUntil);
    }
    /// <summary>
    /// Initializes SPI to its default state.
    /// </summary>
    public static void Reset()
    {
        _control = 0;
        _data = 0;
        _busyUntil = 0;
        _selected = null;
        PowerManagement.Reset();
        Firmware.Deselect();
        TouchScreen.Reset();
    }
    /// <summary>
    /// The baud rates the ARM7 can select, in bits per second.
    /// </summary>
    static readonly long[] BaudRates =
    [
        4_000_000,
        2_000_000,
        1_000_000,
        512_000,
    ];
    static readonly SystemClock.Event Finished = SystemClock.CreateEvent(static _ => Finish());

    /// <summary>
    /// Does nothing but clear the selection when no device is selected.
    /// </summary>
    static void Deselect()
    {
        switch (_selected)
        {
            case PowerManagementDevice:
                PowerManagement.Deselect();
                break;
            case FirmwareDevice:
                Firmware.Deselect();
                break;
            case TouchScreenDevice:
                TouchScreen.Deselect();
                break;
        }
        _selected = null;
    }
    static void Finish() => ARM7.IO.Interrupts.Raise(Interrupt.SPI);
}
