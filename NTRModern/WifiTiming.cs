using NTRModern.ARM7;

namespace NTRModern;

partial class Wifi {
    private const int W_LISTENCOUNT = 0x088;
    private const int W_BEACONINT = 0x08C;
    private const int W_LISTENINT = 0x08E;
    private const int W_CMD_COUNTCNT = 0x0EE;
    private const int W_US_COMPARE0 = 0x0F0;
    private const int W_US_COUNT0 = 0x0F8;
    private const int W_US_COUNT3 = 0x0FE;
    private const int W_PRE_BEACON = 0x110;
    private const int W_CMD_COUNT = 0x118;
    private const int W_BEACON_COUNT = 0x11C;
    private const int W_POST_BEACON = 0x134;

    private const long MicrosecondsPerSecond = 1000000;
    private const int MillisecondShift = 10;
    private const ulong MillisecondMask = 0x3FF;
    private const ulong CompareReset = 0xFFFFFFFFFFFFFC00;
    private const long MicrosecondsPerCommandCount = 10;
    private const ushort CounterEnable = 1;
    private const ushort CompareEnable = 1;
    private const ushort ForceIRQ14 = 2;
    private const ushort BlockBeaconIRQ14 = 1;
    private const ushort USCounterDisabled = 1;
    private const ushort AutoWakeup = 1;
    private const ushort NoAutoSleep = 2;
    private const ushort BeaconIRQsKeepRequests = 0xFFF2;
    private const int PostBeaconIRQ = 13;
    private const int BeaconIRQ = 14;
    private const int PreBeaconIRQ = 15;

    /// <summary>
    /// The count is _countOrigin microseconds at cycle _cycleOrigin, and it grows with the cycles
    /// from there while counting.
    /// </summary>
    private static ulong _countOrigin;
    private static long _cycleOrigin;
    /// <summary>
    /// The compare's low 10 bits are always 0, so it can only match on a 1024-microsecond boundary.
    /// </summary>
    private static ulong _compare;
    private static bool _isBeaconIRQ14Blocked;
    /// <summary>
    /// The cycle from which the command count counts down from the value stored in W_CMD_COUNT.
    /// </summary>
    private static long _commandCountSince;

    private static readonly SystemClock.Event MillisecondTick = SystemClock.CreateEvent(OnMillisecondTick);
    private static readonly SystemClock.Event PreBeaconTime = SystemClock.CreateEvent(RequestPreBeacon);

    /// <summary>Whether the microsecond counter is enabled and <see cref="W_POWER_US"/> isn't holding it off.</summary>
    private static bool IsCounting => (Ports[W_US_COUNTCNT / 2] & CounterEnable) != 0 && (Ports[W_POWER_US / 2] & USCounterDisabled) == 0;

    private static bool IsCompareEnabled => (Ports[W_US_COMPARECNT / 2] & CompareEnable) != 0;

    private static void ResetTimers() {
        var now = SystemClock.CyclesOf(Processor.ARM7);
        (_countOrigin, _cycleOrigin) = (0, now);
        _compare = CompareReset;
        _isBeaconIRQ14Blocked = false;
        _commandCountSince = SystemClock.CyclesOf(Processor.ARM7);
        MillisecondTick.Cancel();
        PreBeaconTime.Cancel();
    }

    /// <summary>Reads a halfword of whichever of the compare or the count is asked for.</summary>
    private static ushort ReadTimer(int port) {
        // The port's byte offset picks the shift: W_US_COUNT0 + 2 returns bits 16-31 of the count.
        return port >= W_US_COUNT0 ? (ushort)(Count() >> ((port - W_US_COUNT0) * 8)) : (ushort)(_compare >> ((port - W_US_COMPARE0) * 8));
    }

    private static void WriteTimer(int port, ushort value) {
        // Settled first so the time before this write counts under the old settings.
        Settle();
        switch (port) {
            case W_US_COUNTCNT:
                Ports[port / 2] = (ushort)(value & CounterEnable);
                break;
            case W_US_COMPARECNT:
                Ports[port / 2] = (ushort)(value & CompareEnable);
                if ((value & ForceIRQ14) != 0) StartBeaconIRQ14(isForced: true);
                break;
            case W_US_COMPARE0:
                // The low 10 bits are dropped, and bit 0 blocks the beacon interrupt until the
                // compare next matches. Writing 0x1235 stores 0x1000 and sets the block.
                _compare = Replace(_compare, 0, value) & CompareReset;
                _isBeaconIRQ14Blocked = (value & BlockBeaconIRQ14) != 0;
                break;
            // The new count runs from now, since Settle just moved the origin.
            case >= W_US_COUNT0:
                _countOrigin = Replace(_countOrigin, port - W_US_COUNT0, value);
                break;
            case W_POWER_US:
                Ports[port / 2] = (ushort)(value & PlainRegisters[W_POWER_US].Writable);
                break;
            default:
                // The compare's upper halfwords, at 0x0F2 to 0x0F6.
                _compare = Replace(_compare, port - W_US_COMPARE0, value);
                break;
        }
        // Reschedules the tick from the new count, or cancels it when counting stopped.
        ScheduleTimers();
    }

    /// <summary>Reads the command count, which only counts down while enabled.</summary>
    private static ushort ReadCommandCount() {
        // Counts down one every 10 microseconds from the stored value and stops at 0. From 100,
        // after 500 microseconds it reads 50.
        var count = Ports[W_CMD_COUNT / 2];
        if ((Ports[W_CMD_COUNTCNT / 2] & 1) == 0) return count;
        var microseconds = (SystemClock.CyclesOf(Processor.ARM7) - _commandCountSince) * MicrosecondsPerSecond / SystemClock.CyclesPerSecond;
        return (ushort)Math.Max(count - microseconds / MicrosecondsPerCommandCount, 0);
    }

    private static void WriteCommandCount(int port, ushort value) {
        // The remaining count is stored before the time base restarts, so toggling the enable bit
        // continues from where it was. A write to W_CMD_COUNT then replaces it.
        Ports[W_CMD_COUNT / 2] = ReadCommandCount();
        _commandCountSince = SystemClock.CyclesOf(Processor.ARM7);
        Ports[port / 2] = port == W_CMD_COUNT ? value : (ushort)(value & PlainRegisters[port].Writable);
    }

    /// <summary>
    /// Replace(0x1111222233334444, 2, 0xABCD) gives 0x11112222ABCD4444.
    /// </summary>
    private static ulong Replace(ulong value, int byteOffset, ushort part) {
        var shift = byteOffset * 8;
        return (value & ~(0xFFFFul << shift)) | ((ulong)part << shift);
    }

    /// <summary>The microseconds the counter has reached, computed from when the counting began (<see cref="_cycleOrigin"/>).</summary>
    private static ulong Count() {
        if (!IsCounting) return _countOrigin;
        var cycles = SystemClock.CyclesOf(Processor.ARM7) - _cycleOrigin;
        // Int128 keeps cycles times a million from overflowing, and the result rounds down to
        // whole microseconds.
        return _countOrigin + (ulong)((Int128)cycles * MicrosecondsPerSecond / SystemClock.CyclesPerSecond);
    }

    /// <summary>The cycle the counter reaches <paramref name="count"/> microseconds at.</summary>
    private static long CycleOf(ulong count) {
        // Rounded up, so the cycle returned is the first at which Count reaches the value.
        var cycles = ((Int128)(count - _countOrigin) * SystemClock.CyclesPerSecond + 999999) / MicrosecondsPerSecond;
        return _cycleOrigin + (long)cycles;
    }

    /// <summary>Settles the count where it is before anything changes the counter's state, so the microseconds it's reached don't all move with it.</summary>
    private static void Settle() {
        var count = Count();
        // Moving back to the cycle the settled count was reached keeps the part of a microsecond
        // already elapsed. When stopped, the origin is simply now.
        _cycleOrigin = IsCounting ? CycleOf(count) : SystemClock.CyclesOf(Processor.ARM7);
        _countOrigin = count;
    }

    /// <summary>Schedules the counter's next millisecond tick while it's counting.</summary>
    private static void ScheduleTimers() {
        if (!IsCounting) {
            MillisecondTick.Cancel();
            PreBeaconTime.Cancel();
            return;
        }
        // The next boundary sets the low 10 bits and adds 1, so a count of 0x1234 ticks at 0x1400.
        MillisecondTick.ScheduleAt(CycleOf((_countOrigin | MillisecondMask) + 1));
    }

    /// <summary>Advances the counter to the start of its next millisecond and does what the hardware does there.</summary>
    private static void OnMillisecondTick(long when) {
        // The origin lands exactly on the boundary at the event's cycle, so no fraction drifts
        // from tick to tick.
        var boundary = (_countOrigin | MillisecondMask) + 1;
        (_countOrigin, _cycleOrigin) = (boundary, when);
        var postDelay = Ports[W_POST_BEACON / 2];
        // After a beacon sets it, the post-beacon delay counts down one per tick, and reaching 0
        // raises the post-beacon interrupt once.
        if (postDelay != 0) {
            Ports[W_POST_BEACON / 2] = --postDelay;
            if (postDelay == 0) RequestPostBeacon();
        }
        CountBeacon();
        // Only the bits above the low 10 are compared. A match lifts the block set through
        // W_US_COMPARE0 before starting the beacon interrupt.
        if (boundary >> MillisecondShift == _compare >> MillisecondShift) {
            _isBeaconIRQ14Blocked = false;
            StartBeaconIRQ14(false);
        }
        UpdateTransmit(when);
        ScheduleTimers();
    }

    /// <summary>Counts <see cref="W_BEACON_COUNT"/> down each millisecond, reloading it from <see cref="W_BEACONINT"/>, starting the beacon's interrupts when it reaches 0 and scheduling the pre-beacon interrupt when it falls in the coming millisecond.</summary>
    private static void CountBeacon() {
        var count = Ports[W_BEACON_COUNT / 2];
        var interval = Ports[W_BEACONINT / 2];
        // A count of 0 only reloads, with no beacon.
        if (count == 0) {
            Ports[W_BEACON_COUNT / 2] = interval;
            return;
        }
        Ports[W_BEACON_COUNT / 2] = (ushort)--count;
        var lead = Ports[W_PRE_BEACON / 2];
        if (count == 0) {
            if (lead == 0) RequestPreBeacon(_cycleOrigin);
            if (!_isBeaconIRQ14Blocked) StartBeaconIRQ14(false);
            Ports[W_BEACON_COUNT / 2] = interval;
            return;
        }
        // With 1 ms left and a lead of 300, preTime is origin + 1024 - 300, inside the coming
        // millisecond, so the pre-beacon is scheduled. The >= test rejects a lead longer than the
        // time left, where the sum wraps.
        var preTime = _countOrigin + ((ulong)count << MillisecondShift) - lead;
        if (lead != 0 && preTime >= _countOrigin && preTime <= (_countOrigin | MillisecondMask)) PreBeaconTime.ScheduleAt(CycleOf(preTime));
    }

    /// <summary>Starts the beacon interrupt if the compare is enabled, reloading the beacon count unless the ARM7 forced it.</summary>
    private static void StartBeaconIRQ14(bool isForced) {
        // Reloaded even when the compare is disabled.
        if (!isForced) Ports[W_BEACON_COUNT / 2] = Ports[W_BEACONINT / 2];
        if (!IsCompareEnabled) return;
        _isBeaconDue |= (Ports[W_TXBUF_BEACON / 2] & LocationEnable) != 0;
        Ports[W_POST_BEACON / 2] = 65535;
        // Drops the requests for LOC1, LOC2 and LOC3 (bits 0, 2 and 3) at each beacon.
        Ports[W_TXREQ_READ / 2] &= BeaconIRQsKeepRequests;
        var slot = (byte)Ports[W_LISTENCOUNT / 2];
        // An 8-bit count that reloads from W_LISTENINT at 0 before stepping. With W_LISTENINT 3 it
        // goes 2, 1, 0, 2, and a W_LISTENINT of 0 gives 255.
        if (slot == 0) {
            slot = (byte)Ports[W_LISTENINT / 2];
        }
        Ports[W_LISTENCOUNT / 2] = (byte)(slot - 1);
        RequestInterrupt(BeaconIRQ);
    }

    /// <summary>Starts the pre-beacon interrupt if the compare is enabled, and powers the hardware up if <see cref="W_POWER_TX"/> asks for it.</summary>
    private static void RequestPreBeacon(long when) {
        if (IsCompareEnabled) RequestInterrupt(PreBeaconIRQ);
        if ((Ports[W_POWER_TX / 2] & AutoWakeup) != 0) StartPowerUp(when);
    }

    /// <summary>Starts the interrupt after a beacon, putting the hardware back to sleep unless <see cref="W_POWER_TX"/> keeps it awake.</summary>
    private static void RequestPostBeacon() {
        RequestInterrupt(PostBeaconIRQ);
        if ((Ports[W_POWER_TX / 2] & NoAutoSleep) == 0) PowerDown();
    }
}
