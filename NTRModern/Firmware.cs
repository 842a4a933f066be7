using System;
using System.Buffers.Binary;

namespace NTRModern;

/// <summary>
/// The flash chip on SPI device 1 holding the firmware: its header, wifi settings and the user's
/// settings. It answers the bytes the ARM7 sends to it, a command byte first, then a 3-byte
/// address for the commands that take one, until the chip is deselected.
/// </summary>
internal static class Firmware
{
    public const int Size = 256 * 1024;

    private const byte PageWrite = 0x0A;
    private const byte Read = 0x03;
    private const byte FastRead = 0x0B;
    private const byte WriteDisable = 0x04;
    private const byte ReadStatus = 0x05;
    private const byte WriteEnable = 0x06;
    private const byte ReadID = 0x9F;

    private const byte WriteEnableLatch = 0x02;
    private const int PageSize = 256;
    /// <summary>The chip's manufacturer, type and capacity bytes, as ReadID sends them.</summary>
    private static readonly byte[] ID = [0x20, 0x40, 0x12];

    // the header and the wifi settings
    private const int ConsoleTypeOffset = 0x1D;
    private const int UserSettingsOffsetOffset = 0x20;
    private const int WifiCRCOffset = 0x2A;
    private const int WifiSettingsOffset = 0x2C;
    private const int WifiSettingsLength = 0x138;
    private const int MACAddressOffset = 0x36;
    private const int ChannelsOffset = 0x3C;
    private const int RFChipTypeOffset = 0x40;
    private const int RFEntryBitsOffset = 0x41;
    private const int BasebandValuesOffset = 0x64;

    // the user's settings, kept twice, the newer by its update count counting
    private const int UserSettingsOffset = 0x3FE00;
    private const int UserSettingsCopy = 0x100;
    public const int UserSettingsSize = 0x70;
    private const int VersionOffset = 0x00;
    private const int ColorOffset = 0x02;
    private const int BirthdayMonthOffset = 0x03;
    private const int BirthdayDayOffset = 0x04;
    private const int NicknameOffset = 0x06;
    private const int NicknameLengthOffset = 0x1A;
    private const int MaxNicknameLength = 10;
    private const int MessageOffset = 0x1C;
    private const int MessageLengthOffset = 0x50;
    private const int MaxMessageLength = 26;
    private const int CalibrationOffset = 0x58;
    private const int LanguageOffset = 0x64;
    private const int UpdateCountOffset = 0x70;
    private const int UserCRCOffset = 0x72;
    private const ushort UserSettingsVersion = 5;

    /// <summary>The chip's contents.</summary>
    public static readonly byte[] Data = new byte[Size];

    private static byte? _command;
    private static int _addressBytesLeft;
    private static int _address;
    private static byte _status;

    /// <summary>The header and wifi settings, as <see cref="Wifi.LoadFirmwareSettings"/> takes them.</summary>
    public static ReadOnlySpan<byte> Header => Data.AsSpan(0, 0x200);

    /// <summary>The user's settings as the boot leaves them in main memory.</summary>
    public static ReadOnlySpan<byte> UserSettings => Data.AsSpan(UserSettingsOffset, UserSettingsSize);

    /// <summary>
    /// Builds the contents the console's firmware would hold for the model and the user's settings,
    /// with the touch screen's calibration in them.
    /// </summary>
    public static void Initialize(Model model, UserSettings user)
    {
        Array.Clear(Data);
        Data[ConsoleTypeOffset] = model switch
        {
            Model.DS => 0xFF,
            Model.DSLite => 0x20,
            _ => 0x57,
        };
        BinaryPrimitives.WriteUInt16LittleEndian(Data.AsSpan(UserSettingsOffsetOffset), UserSettingsOffset / 8);

        // A type 2 RF chip with 24-bit entries, none of them to load, on channels 1 to 13, with
        // the baseband's ID first among its values.
        BinaryPrimitives.WriteUInt16LittleEndian(Data.AsSpan(WifiSettingsOffset), WifiSettingsLength);
        ((ReadOnlySpan<byte>)[0x00, 0x09, 0xBF, 0x00, 0x00, 0x01]).CopyTo(Data.AsSpan(MACAddressOffset));
        BinaryPrimitives.WriteUInt16LittleEndian(Data.AsSpan(ChannelsOffset), 0x3FFE);
        Data[RFChipTypeOffset] = 2;
        Data[RFEntryBitsOffset] = 0x18;
        Data[BasebandValuesOffset] = 0x6D;
        BinaryPrimitives.WriteUInt16LittleEndian(Data.AsSpan(WifiCRCOffset),
            CRC16(0, Data.AsSpan(WifiSettingsOffset, WifiSettingsLength)));

        for (var copy = 0; copy < 2; copy++)
        {
            var settings = Data.AsSpan(UserSettingsOffset + copy * UserSettingsCopy, UserSettingsSize + 4);
            BinaryPrimitives.WriteUInt16LittleEndian(settings[VersionOffset..], UserSettingsVersion);
            settings[ColorOffset] = (byte)user.FavoriteColor;
            settings[BirthdayMonthOffset] = (byte)user.BirthdayMonth;
            settings[BirthdayDayOffset] = (byte)user.BirthdayDay;
            WriteText(settings, NicknameOffset, NicknameLengthOffset, user.Nickname, MaxNicknameLength);
            WriteText(settings, MessageOffset, MessageLengthOffset, user.Message, MaxMessageLength);
            TouchScreen.WriteCalibration(settings.Slice(CalibrationOffset, 12));
            BinaryPrimitives.WriteUInt16LittleEndian(settings[LanguageOffset..], (ushort)user.Language);
            BinaryPrimitives.WriteUInt16LittleEndian(settings[UpdateCountOffset..], (ushort)copy);
            BinaryPrimitives.WriteUInt16LittleEndian(settings[UserCRCOffset..], CRC16(0xFFFF, settings[..UserSettingsSize]));
        }
        Deselect();
        _status = 0;
    }

    /// <summary>Exchanges one byte with the chip, returning what it sends back.</summary>
    public static byte Transfer(byte value)
    {
        if (_command is not { } command)
        {
            Start(value);
            return 0xFF;
        }

        switch (command)
        {
            case ReadStatus:
                return _status;
            case ReadID:
                // The ID's bytes come in turn, then the bus floats.
                return _address < ID.Length ? ID[_address++] : (byte)0xFF;
            case WriteEnable or WriteDisable:
                return 0xFF;
        }

        if (_addressBytesLeft > 0)
        {
            _address = (_address << 8) | value;
            _addressBytesLeft--;
            return 0xFF;
        }

        switch (command)
        {
            case FastRead when _addressBytesLeft == 0 && _isDummyPending:
                // Fast reads take one dummy byte after the address.
                _isDummyPending = false;
                return 0xFF;
            case Read or FastRead:
            {
                var read = Data[_address % Size];
                _address = (_address + 1) % Size;
                return read;
            }
            default:
            {
                // PageWrite replaces the bytes of a page, wrapping at its end, once WriteEnable
                // has set the latch.
                if ((_status & WriteEnableLatch) != 0)
                {
                    Data[_address % Size] = value;
                    _hasWritten = true;
                }
                var page = _address & ~(PageSize - 1);
                _address = page | ((_address + 1) & (PageSize - 1));
                return 0xFF;
            }
        }
    }

    /// <summary>Ends the command; a finished write clears the write enable latch.</summary>
    public static void Deselect()
    {
        if (_hasWritten)
            _status &= unchecked((byte)~WriteEnableLatch);
        _command = null;
        _addressBytesLeft = 0;
        _address = 0;
        _hasWritten = false;
        _isDummyPending = false;
    }

    private static bool _hasWritten;
    private static bool _isDummyPending;

    private static void Start(byte command)
    {
        _command = command;
        switch (command)
        {
            case Read or FastRead or PageWrite:
                _addressBytesLeft = 3;
                _isDummyPending = command == FastRead;
                break;
            case WriteEnable:
                _status |= WriteEnableLatch;
                break;
            case WriteDisable:
                _status &= unchecked((byte)~WriteEnableLatch);
                break;
            case ReadStatus or ReadID:
                break;
            default:
                _command = null;
                throw new NotSupportedException($"The ARM7 sent command 0x{command:X2} to the firmware flash, which isn't supported.");
        }
    }

    /// <summary>Writes text as UTF-16 with its length in characters, cut to the room there is.</summary>
    private static void WriteText(Span<byte> settings, int offset, int lengthOffset, string text, int maxLength)
    {
        var length = Math.Min(text.Length, maxLength);
        for (var index = 0; index < length; index++)
            BinaryPrimitives.WriteUInt16LittleEndian(settings[(offset + index * 2)..], text[index]);
        BinaryPrimitives.WriteUInt16LittleEndian(settings[lengthOffset..], (ushort)length);
    }

    /// <summary>The CRC-16 (polynomial 0xA001, reflected) the firmware's checksums use.</summary>
    private static ushort CRC16(ushort crc, ReadOnlySpan<byte> data)
    {
        foreach (var value in data)
        {
            crc ^= value;
            for (var bit = 0; bit < 8; bit++)
                crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
        }
        return crc;
    }
}
