/*
 * Emulates a serial clock chip that the ARM7 drives one bit at a time over data, clock and select
 * pins. Write records the pins, and Signal acts on clock edges while select stays high. Rising
 * edges shift bits in, and during reads falling edges put the next outgoing bit in output for Read
 * to return. A transfer's first byte picks a register and a direction. Reads copy that register
 * into Parameters at once, while writes collect bytes there and commit them through Store after
 * Length bytes. The time itself is never stored, only an offset from Host's local time and a
 * weekday offset, and Reset restores all of this static state.
 */
using System;
using System.Buffers.Binary;

namespace NTRModern;

/// <summary>Emulates the DS's real-time clock.</summary>
public static class RTC
{
    #region Protocol

    /// <summary>The clock the RTC's time is derived from.</summary>
    /// <remarks>
    /// Setting the RTC's time only changes an offset from this clock, never the host's
    /// own settings.
    /// </remarks>
    public static TimeProvider Host { get; set; } = TimeProvider.System;

    /// <summary>
    /// GetLocalNow().DateTime keeps the local wall-clock reading and drops the UTC offset, so the
    /// RTC follows the host's time zone.
    /// </summary>
    private static DateTime HostNow => Host.GetLocalNow().DateTime;

    /// <summary>
    /// Only an offset is added, so a time written by the ARM7 keeps advancing with the host clock.
    /// </summary>
    private static DateTime Now => HostNow + offset;

    /// <summary>
    /// Decides how Load encodes hours and how ToTime decodes them.
    /// </summary>
    private static bool IsHour24 => (status1 & Hour24) != 0;

    #endregion
    #region Pins

    private const ushort DataPin = 1;
    private const ushort ClockPin = 2;
    private const ushort SelectPin = 4;
    /// <summary>
    /// When this bit is set the ARM7 drives the data pin, so Read echoes the pins as written;
    /// otherwise bit 0 is replaced by output.
    /// </summary>
    private const ushort DataDirection = 0x10;

    /// <summary>The low nybble every command byte carries.</summary>
    private const int FixedCode = 0b0110;

    /// <summary>
    /// The top bit of a command byte selects reading, and bits 4 to 6 name the register.
    /// </summary>
    private const int ReadBit = 0b1000_0000;

    /// <summary>
    /// The values are the three-bit register numbers that StartCommand takes from bits 4 to 6 of a
    /// command byte.
    /// </summary>
    private enum Command
    {
        Status1 = 0,
        Interrupt1 = 1,
        DateTime = 2,
        ClockAdjustment = 3,
        Status2 = 4,
        Interrupt2 = 5,
        Time = 6,
        Free = 7,
    }

    /// <summary>How many parameter bytes the current command transfers.</summary>
    private static int Length => command switch {
        Command.DateTime => 7,
        Command.Interrupt2 or Command.Time => 3,
        Command.Interrupt1 => (status2 & Alarm1Mode) != 0 ? 3 : 1,
        _ => 1,
    };

    private const byte ResetBit = 0b0000_0001;
    private const byte Hour24 = 0b0000_0010;
    /// <summary>
    /// A write to status register 1 changes only these bits; reading is what clears the
    /// Status1Flags bits.
    /// </summary>
    private const byte Status1Writable = 0b0000_1110;
    private const byte Status1Flags = 0b1111_0000;
    private const byte Interrupt1Mode = 0b0000_1111;
    private const byte Alarm1Mode = 0b0000_0100;
    private const byte Interrupt2Enable = 0b0100_0000;
    private const byte TestMode = 0b1000_0000;
    private const byte PM = 0b0100_0000;

    /// <summary>
    /// Holds the last value Write stored, which Signal compares with the next value to find edges.
    /// </summary>
    private static ushort pins;

    /// <summary>The bit the RTC drives on the data pin while being read.</summary>
    private static int output;

    private static bool hasCommand;
    private static Command command;
    private static bool isReading;
    /// <summary>
    /// Index into Parameters of the byte being transferred after the command byte.
    /// </summary>
    private static int currentByte;
    /// <summary>
    /// Bits go least significant first, so bit n of a byte travels on the n-th rising edge.
    /// </summary>
    private static int currentBit;
    private static int shift;

    #endregion
    #region Registers

    /// <summary>
    /// Seven bytes fit the longest command, DateTime; reads fill it up front, and writes fill it
    /// before Store.
    /// </summary>
    private static readonly byte[] Parameters = new byte[7];

    private static byte status1 = Hour24;

    private static byte status2;
    private static readonly byte[] Alarm1 = new byte[3];
    private static readonly byte[] Alarm2 = new byte[3];
    /// <summary>
    /// Per-byte masks that StoreAlarm applies, so the first alarm byte keeps only some of its bits.
    /// </summary>
    private static readonly byte[] AlarmWritable = [ 0b1000_0111, 0b1111_1111, 0b1111_1111 ];
    private static byte adjustment;
    private static byte free;

    /// <summary>How far ahead of the host clock the RTC is running.</summary>
    private static TimeSpan offset;

    /// <summary>How far the RTC's weekday is from the host's.</summary>
    private static int dayOfWeekOffset;

    #endregion

    /// <summary>
    /// Example: with DataDirection clear, pins 0x06 and output 1, the result is 0x07.
    /// </summary>
    internal static ushort Read()
    {
        return (pins & DataDirection) != 0
            ? pins
            : (ushort)((pins & ~DataPin) | output);
    }

    internal static void Write(ushort value)
    {
        var previous = pins;
        pins = value;
        Signal(previous, value);
    }

    /// <summary>
    /// Clearing offset and dayOfWeekOffset makes the RTC read the host's own time again.
    /// </summary>
    internal static void Reset()
    {
        pins = 0;
        output = 0;
        ResetTransfer();

        status1 = Hour24;
        status2 = 0;
        Array.Clear(Alarm1);
        Array.Clear(Alarm2);
        adjustment = 0;
        free = 0;

        offset = TimeSpan.Zero;
        dayOfWeekOffset = 0;
    }

    private static void ResetTransfer()
    {
        hasCommand = false;
        isReading = false;
        currentByte = 0;
        currentBit = 0;
        shift = 0;
    }

    /// <summary>
    /// The pins parameter is the new value and hides the field of the same name.
    /// </summary>
    private static void Signal(ushort previous, ushort pins)
    {
        bool wasHigh = (previous & SelectPin) != 0;
        bool isHigh = (pins & SelectPin) != 0;
        if (!isHigh || !wasHigh) {
            // Bits only move while select stays high; raising it with the clock high
            // starts a new transfer.
            if (isHigh && (pins & ClockPin) != 0)
                ResetTransfer();
            return;
        }

        // Outgoing bits change on falling edges, so they are settled before the rising edge counts
        // them.
        bool falling = (previous & ClockPin) != 0 && (pins & ClockPin) == 0;
        bool rising = (previous & ClockPin) == 0 && (pins & ClockPin) != 0;
        if (falling && isReading) {
            // By now every byte the command has has been sent, so a further read has nothing
            // behind it.
            if (currentByte == Length)
                throw new NotSupportedException($"The ARM7 kept reading after RTC command {command}.");
            output = (Parameters[currentByte] >> currentBit) & 1;
        }

        if (!rising)
            return;
        // While reading, the data pin's input is ignored, but currentBit still counts so that
        // bytes stay framed.
        if (!isReading)
            shift |= (pins & DataPin) << currentBit;
        if (++currentBit == 8)
            FinishByte();
    }

    /// <summary>
    /// The first completed byte is the command; after it, reads only advance currentByte, and
    /// writes put each byte into Parameters.
    /// </summary>
    private static void FinishByte()
    {
        currentBit = 0;

        if (!hasCommand)
            StartCommand(shift);
        else if (isReading)
            currentByte++;
        else {
            if (currentByte == Length)
                throw new NotSupportedException($"The ARM7 kept writing after RTC command {command}.");
            Parameters[currentByte++] = (byte)shift;
            // Store runs once, when the last byte arrives, so a transfer cut short by dropping
            // select changes no register.
            if (currentByte == Length)
                Store();
        }

        shift = 0;
    }

    /// <summary>
    /// Example: 0x26 has low nybble 6, register 2 (DateTime) and bit 7 clear, so it starts a
    /// DateTime write; 0xA6 starts a DateTime read.
    /// </summary>
    private static void StartCommand(int value)
    {
        if ((value & 0xF) != FixedCode)
            throw new NotSupportedException($"The ARM7 sent 0x{value:X2} to the RTC, which isn't a command the DS's RTC has.");
        hasCommand = true;
        command = (Command)((value >> 4) & 0b111);
        isReading = (value & ReadBit) != 0;
        currentByte = 0;
        if (!isReading)
            return;

        // The register is copied when the command arrives, so the time cannot move on between the
        // bytes of one read.
        switch (command) {
            case Command.Status1:
                Parameters[0] = status1;
                // The flags clear once they've been read.
                status1 = (byte)(status1 & ~Status1Flags);
                break;
            case Command.Status2:
                Parameters[0] = status2;
                break;
            case Command.DateTime:
                Load(Now, Parameters);
                break;
            case Command.Time:
                Load(Now, Parameters);
                // Time sends the same bytes as the last three of DateTime, so hour, minute and
                // second move to the front.
                Parameters.AsSpan(4, 3).CopyTo(Parameters);
                break;
            case Command.Interrupt1:
                // In the one-byte mode only the register's last byte is transferred.
                if (Length == 1)
                    Parameters[0] = Alarm1[2];
                else
                    Alarm1.CopyTo(Parameters, 0);
                break;
            case Command.Interrupt2:
                Alarm2.CopyTo(Parameters, 0);
                break;
            case Command.ClockAdjustment:
                Parameters[0] = adjustment;
                break;
            case Command.Free:
                Parameters[0] = free;
                break;
        }
    }

    private static void Store()
    {
        switch (command) {
            case Command.Status1:
                if ((Parameters[0] & ResetBit) != 0)
                    throw new NotSupportedException("The ARM7 reset the RTC, which isn't supported.");
                // Example: status1 0x02 written with 0x00 becomes 0x00, which switches the clock
                // to 12-hour mode.
                status1 = (byte)((status1 & ~Status1Writable) | (Parameters[0] & Status1Writable));
                break;
            case Command.Status2:
                if ((Parameters[0] & (Interrupt1Mode | Interrupt2Enable | TestMode)) != 0)
                    throw new NotSupportedException($"The ARM7 set RTC status register 2 to 0x{Parameters[0]:X2}, which isn't supported.");
                status2 = Parameters[0];
                break;
            case Command.DateTime:
                // A date that doesn't decode leaves the clock as it was; the written weekday is
                // kept separately through dayOfWeekOffset.
                if (ToDateTime(Parameters) is { } dateTime)
                    Set(dateTime, Parameters[3] & 0b111);
                break;
            case Command.Time:
                // Only the time of day changes; the date and the current emulated weekday stay.
                if (ToTime(Parameters) is { } time)
                    Set(Now.Date + time, DayOfWeek(Now));
                break;
            case Command.Interrupt1:
                if (Length == 1)
                    Alarm1[2] = Parameters[0];
                else
                    StoreAlarm(Alarm1);
                break;
            case Command.Interrupt2:
                StoreAlarm(Alarm2);
                break;
            case Command.ClockAdjustment:
                adjustment = Parameters[0];
                break;
            case Command.Free:
                free = Parameters[0];
                break;
        }
    }

    /// <summary>Takes only the bits <c>AlarmWritable</c> allows.</summary>
    private static void StoreAlarm(byte[] alarm)
    {
        for (var i = 0; i < alarm.Length; i++)
            alarm[i] = (byte)(Parameters[i] & AlarmWritable[i]);
    }

    /// <summary>
    /// The double modulo keeps the result in 0 to 6 for negative offsets: Sunday (0) with offset -2
    /// gives ((0 - 2) % 7 + 7) % 7 = 5.
    /// </summary>
    private static int DayOfWeek(DateTime time) => (((int)time.DayOfWeek + dayOfWeekOffset) % 7 + 7) % 7;

    private static void Set(DateTime time, int dayOfWeek)
    {
        offset = time - HostNow;
        // Example: writing a date that falls on a Wednesday (3) with weekday 5 stores 2, which
        // DayOfWeek adds back on later reads.
        dayOfWeekOffset = dayOfWeek - (int)time.DayOfWeek;
    }

    private static void Load(DateTime time, Span<byte> parameters)
    {
        // Only the last two digits of the year go out; ToDateTime reads them back as 2000 to 2099.
        parameters[0] = BCD(time.Year % 100);
        parameters[1] = BCD(time.Month);
        parameters[2] = BCD(time.Day);
        parameters[3] = (byte)DayOfWeek(time);
        // PM is set whenever the hour is 12 or later, in either mode: 15:00 becomes 0x43 in
        // 12-hour mode and 0x55 in 24-hour mode.
        parameters[4] = (byte)(BCD(IsHour24 ? time.Hour : time.Hour % 12)
            | (time.Hour >= 12 ? PM : 0));
        parameters[5] = BCD(time.Minute);
        parameters[6] = BCD(time.Second);
    }

    /// <summary>
    /// Returns null for non-BCD digits, months outside 1 to 12 and days past the month's end, such
    /// as 30 February, so Store ignores the write.
    /// </summary>
    private static DateTime? ToDateTime(ReadOnlySpan<byte> parameters)
    {
        // The day of week is ignored, since it's defined by the rest of the date but
        // can be written out of step with it.
        if (FromBCD(parameters[0]) is not { } yy
            || FromBCD(parameters[1] & 0b11111) is not ({ } mm and >= 1 and <= 12)
            || FromBCD(parameters[2] & 0b111111) is not ({ } dd and >= 1)
            || dd > DateTime.DaysInMonth(2000 + yy, mm)
            || ToTime(parameters[4..]) is not { } time)
            return null;
        return new DateTime(2000 + yy, mm, dd) + time;
    }

    /// <summary>
    /// Returns null for non-BCD digits, minutes or seconds of 60 or more, and hours that end up at
    /// 24 or more; the hour mask drops the PM bit.
    /// </summary>
    private static TimeSpan? ToTime(ReadOnlySpan<byte> parameters)
    {
        // Each field is masked to its own bits before converting.
        if (FromBCD(parameters[0] & 0b111111) is not { } hh
            || FromBCD(parameters[1] & 0b1111111) is not ({ } mm and < 60)
            || FromBCD(parameters[2] & 0b1111111) is not ({ } ss and < 60))
            return null;
        // In 12-hour mode, hours 0 to 11 get 12 added when PM is set, so 0x43 reads as 15; an hour
        // of 12 or more becomes 24 and fails the next check.
        if (!IsHour24)
            hh = hh < 12 ? hh + ((parameters[0] & PM) != 0 ? 12 : 0) : 24;
        if (hh >= 24)
            return null;
        return new TimeSpan(hh, mm, ss);
    }

    /// <summary>
    /// Packs two decimal digits, one per nybble: 59 becomes 0x59, and the value must be 0 to 99.
    /// </summary>
    private static byte BCD(int value) => (byte)((value / 10 << 4) | value % 10);

    /// <summary>
    /// Returns null when either nybble is above 9, such as 0x1A, and the callers then reject the
    /// write.
    /// </summary>
    private static int? FromBCD(int value)
    {
        if ((value >> 4) >= 10 || (value & 0xF) >= 10)
            return null;
        return (value >> 4) * 10 + (value & 0xF);
    }
}
