using System;

namespace NTRModern;

/// <summary>
/// The cartridge's EEPROM save chip, holding <see cref="SaveMemory.Data"/>, as it answers the
/// bytes sent to it over the cartridge's SPI bus. A command is the first byte after the chip is
/// selected, followed by its address bytes and then its data, until the chip is deselected.
/// </summary>
internal static class EEPROM
{
    private const byte WriteStatus = 0x01;
    private const byte Write = 0x02;
    private const byte Read = 0x03;
    private const byte WriteDisable = 0x04;
    private const byte ReadStatus = 0x05;
    private const byte WriteEnable = 0x06;
    /// <summary>
    /// The 512-byte chip takes address bit 8 from bit 3 of the read and write commands, giving
    /// 0x0A to write and 0x0B to read its upper half.
    /// </summary>
    private const byte HighHalf = 0x08;

    /// <summary>The status register's write enable latch.</summary>
    private const byte WriteEnableLatch = 0x02;
    /// <summary>The status register's block protection bits, which only WriteStatus changes.</summary>
    private const byte BlockProtection = 0x0C;

    private static byte? _command;
    private static int _addressBytesLeft;
    private static int _address;
    private static byte _status;
    private static bool _hasWritten;

    /// <summary>
    /// The address bytes a read or write takes: 1 on the 512-byte chip, 2 on the 8 KB and 64 KB
    /// chips and 3 on the 128 KB one.
    /// </summary>
    private static int AddressBytes => SaveMemory.Type switch
    {
        SaveType.EEPROM512 => 1,
        SaveType.EEPROM128K => 3,
        _ => 2,
    };

    /// <summary>
    /// A write goes to one page, wrapping at its end: 16 bytes on the 512-byte chip, 32 on the 8 KB
    /// one, 128 on the 64 KB one and 256 on the 128 KB one.
    /// </summary>
    private static int PageSize => SaveMemory.Type switch
    {
        SaveType.EEPROM512 => 16,
        SaveType.EEPROM8K => 32,
        SaveType.EEPROM64K => 128,
        _ => 256,
    };

    /// <summary>Exchanges one byte with the chip, returning what it sends back.</summary>
    public static byte Transfer(byte value)
    {
        if (_command is not { } command)
        {
            Start(value);
            return SaveMemory.Undriven;
        }

        switch (command & ~HighHalf)
        {
            // Bytes after these single-byte commands are ignored until the chip is deselected.
            case WriteEnable or WriteDisable:
                return SaveMemory.Undriven;
            case ReadStatus when command == ReadStatus:
                return _status;
            case WriteStatus when command == WriteStatus:
                _status = (byte)((_status & ~BlockProtection) | (value & BlockProtection));
                _hasWritten = true;
                return SaveMemory.Undriven;
        }

        // Reads and writes take their address first, most significant byte first.
        if (_addressBytesLeft > 0)
        {
            _address = (_address << 8) | value;
            _addressBytesLeft--;
            return SaveMemory.Undriven;
        }

        var data = SaveMemory.Data;
        if ((command & ~HighHalf) == Read)
        {
            // Reads run on through the whole chip, wrapping at its end.
            var read = data[_address % data.Length];
            _address = (_address + 1) % data.Length;
            return read;
        }

        // Writes need the latch set by WriteEnable, and wrap within their page.
        if ((_status & WriteEnableLatch) != 0)
        {
            data[_address % data.Length] = value;
            SaveMemory.IsModified = true;
            _hasWritten = true;
        }
        var page = _address & ~(PageSize - 1);
        _address = page | ((_address + 1) & (PageSize - 1));
        return SaveMemory.Undriven;
    }

    /// <summary>
    /// Ends the command. A finished write also clears the write enable latch, as the chip does
    /// once it has programmed the page.
    /// </summary>
    public static void Deselect()
    {
        if (_hasWritten)
            _status &= unchecked((byte)~WriteEnableLatch);
        _command = null;
        _addressBytesLeft = 0;
        _address = 0;
        _hasWritten = false;
    }

    public static void Reset()
    {
        Deselect();
        _status = 0;
    }

    private static void Start(byte command)
    {
        var isHighHalfForm = SaveMemory.Type == SaveType.EEPROM512;
        switch (isHighHalfForm ? command & ~HighHalf : command)
        {
            case Read or Write:
                _command = command;
                _addressBytesLeft = AddressBytes;
                // The upper half's form of the command carries address bit 8, which ends up there
                // once the address byte is shifted in.
                _address = isHighHalfForm && (command & HighHalf) != 0 ? 1 : 0;
                break;
            case WriteEnable when command == WriteEnable:
                _command = command;
                _status |= WriteEnableLatch;
                break;
            case WriteDisable when command == WriteDisable:
                _command = command;
                _status &= unchecked((byte)~WriteEnableLatch);
                break;
            case ReadStatus when command == ReadStatus:
            case WriteStatus when command == WriteStatus:
                _command = command;
                break;
            default:
                throw new NotSupportedException(
                    $"The game sent command 0x{command:X2} to the {SaveMemory.Type} save chip, which isn't supported.");
        }
    }
}
