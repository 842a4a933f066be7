/*
 * Sends frames from packet RAM over simulated time. UpdateTransmit runs after every register
 * write, every millisecond tick, every finished power-up and every finished frame. It publishes
 * waiting requests in W_TXBUSY and, when idle and powered on, starts the first waiting location in
 * Locations order. StartTransmit checks the frame header, switches the RF ports to transmit and
 * schedules the end of the preamble. AdvanceTransmit then runs twice per frame: first to begin the
 * data and stamp the sequence number, then to write the frame's status, report it and look for the
 * next frame. The beacon location waits on _isBeaconDue, set by the beacon timing, instead of a
 * W_TXREQ_READ bit, and PowerDown and ReadTransmitAddress read the same transmit state.
 */
using System.Buffers.Binary;
using NTRModern.ARM7;

namespace NTRModern;

partial class Wifi {
    private const int W_TXSTATCNT = 0x008;
    private const int W_TXBUSY = 0x0B6;
    private const int W_TXSTAT = 0x0B8;
    private const int W_TX_HDR_CNT = 0x194;
    private const int W_TX_SEQNO = 0x210;
    private const int W_RXTX_ADDR = 0x268;

    private const int TransmitCommand = 1;
    private const int BeaconRequest = 4;
    /// <summary>
    /// The W_TXSTATCNT bit that lets a sent beacon be reported in W_TXSTAT with IRQ 1; BeaconSent
    /// is the value reported.
    /// </summary>
    private const ushort BeaconTransmitStatus = 0x8000;
    private const ushort BeaconSent = 0x301;
    /// <summary>
    /// A location port's low 12 bits give its frame's halfword address in RAM, which Frame doubles
    /// into a byte offset; the same mask wraps W_RXTX_ADDR.
    /// </summary>
    private const ushort LocationAddress = 0xFFF;
    private const ushort MarkTransmitStatus = 0x1000;
    /// <summary>
    /// SequenceFromRAM is tested on a location port and ManualSequence on W_TX_HDR_CNT;
    /// AdvanceTransmit uses both to decide whether to stamp a sequence number.
    /// </summary>
    private const ushort SequenceFromRAM = 0x2000;
    private const ushort ManualSequence = 4;
    private const ushort ShortPreamble = 4;
    private const ushort SequenceNumberMask = 0xFFF;
    /// <summary>
    /// Byte offsets from the start of a location's frame; the HeaderSize bytes come before the data
    /// whose length the header holds.
    /// </summary>
    private const int StatusOffset = 0;
    private const int Unknown04Offset = 4;
    private const int Unknown05Offset = 5;
    private const int RateOffset = 8;
    private const int LengthOffset = 10;
    private const int HeaderSize = 12;
    private const int DestinationOffset = 16;
    private const int SequenceControlOffset = 34;
    private const ushort LengthMask = 0x3FFF;
    /// <summary>
    /// The rate byte for which a frame takes 4 µs per byte and may use the short preamble; any
    /// other rate takes 8 µs per byte.
    /// </summary>
    private const byte TwoMegabits = 20;
    private const int LongPreambleMicroseconds = 192;
    private const int ShortPreambleMicroseconds = 96;
    private const ushort TransmitOkay = 1;
    /// <summary>
    /// W_TXSTAT for a non-beacon frame holds bit 0 for success, 0x700 when the location asks for
    /// marking, and the location's slot from bit 12 up.
    /// </summary>
    private const ushort MarkedTransmitStatus = 0x700;
    private const int TransmitStatusSlotShift = 12;
    private const ushort RFTransmit = 3;
    private const ushort PreamblePins = 68;
    private const ushort DataPins = 70;
    /// <summary>
    /// Bit numbers in W_IF.
    /// </summary>
    private const int TransmitDoneIRQ = 1;
    private const int TransmitStartIRQ = 7;

    /// <summary>The transmit locations in the order they're sent, each with its request bit, its port and the slot <see cref="W_TXSTAT"/> reports.</summary>
    private static readonly (int Request, int Port, int Slot)[] Locations = [(BeaconRequest, W_TXBUF_BEACON, 0), (3, W_TXBUF_LOC3, 2), (2, W_TXBUF_LOC2, 1), (0, W_TXBUF_LOC1, 0)];

    /// <summary>
    /// AdvanceTransmit runs when this fires: once at the end of the preamble and once at the end of
    /// the data.
    /// </summary>
    private static readonly SystemClock.Event TransmitStep = SystemClock.CreateEvent(AdvanceTransmit);

    /// <summary>The location being transmitted from.</summary>
    private static (int Request, int Port, int Slot)? _transmitting;

    /// <summary>
    /// False while the preamble is being sent, true from the start of the data until the frame
    /// ends.
    /// </summary>
    private static bool _isSendingData;

    /// <summary>The cycle the frame's data began at, once it's begun.</summary>
    private static long _dataStart;

    /// <summary>Whether the beacon location's frame is due.</summary>
    private static bool _isBeaconDue;

    /// <summary>
    /// Only PowerDisabled is tested, so a pending power-up (0x300) still counts as off.
    /// </summary>
    private static bool IsPoweredOn => (Ports[W_POWERSTATE / 2] & PowerDisabled) == 0;

    private static void ResetTransmit() {
        _transmitting = null;
        _isSendingData = false;
        _dataStart = 0;
        _isBeaconDue = false;
        TransmitStep.Cancel();
    }

    /// <summary>The address the frame's data has reached while it's being sent, otherwise what <see cref="W_RXTX_ADDR"/> holds.</summary>
    private static ushort ReadTransmitAddress() {
        // During the data, elapsed microseconds divided by twice the microseconds per byte gives
        // the halfwords sent, added after the 6-halfword header and wrapped to 12 bits. At 4 µs
        // per byte, 80 µs into a frame at 0x100 gives 0x100 + 6 + 10 = 0x110.
        if (_transmitting is not { } transmitting || !_isSendingData) return Ports[W_RXTX_ADDR / 2];
        var frame = Frame(transmitting);
        var microseconds = ((SystemClock.CyclesOf(Processor.ARM7) - _dataStart) * MicrosecondsPerSecond / SystemClock.CyclesPerSecond) / (2 * MicrosecondsPerByte(frame));
        return (ushort)((Ports[transmitting.Port / 2] + 6 + microseconds) & LocationAddress);
    }

    private static int MicrosecondsPerByte(Span<byte> frame) => frame[RateOffset] == TwoMegabits ? 4 : 8;

    /// <summary>Reports the requested locations in <see cref="W_TXBUSY"/> and starts sending the highest priority frame waiting, if the hardware's powered on.</summary>
    private static void UpdateTransmit(long now) {
        // A request on bit 1 with the command location enabled throws before anything else.
        if ((Ports[W_TXREQ_READ / 2] & 2) != 0 && (Ports[W_TXBUF_CMD / 2] & LocationEnable) != 0) throw new NotSupportedException("The ARM7 asked the wifi hardware to send a multiplay command, which isn't supported.");
        // W_TXBUSY gets one bit per waiting request number, plus the bit of the frame being sent.
        ushort requests = 0;
        foreach (var location in Locations) if (IsRequested(location)) requests |= (ushort)(1 << location.Request);
        if (_transmitting is { } transmitting) requests |= (ushort)(1 << transmitting.Request);
        Ports[W_TXBUSY / 2] = requests;
        // Nothing starts while a frame is being sent or while the power is off; otherwise the
        // first waiting entry in Locations wins, so the beacon goes before LOC3, LOC2 and LOC1.
        if (_transmitting is null && IsPoweredOn) foreach (var location in Locations) if (IsRequested(location)) {
                StartTransmit(location, now);
                return;
            }
    }

    /// <summary>Whether a frame from a location is waiting; the beacon's is once the microsecond counter has made one due.</summary>
    private static bool IsRequested((int Request, int Port, int Slot) location) {
        // Every location also needs W_MODE_RST bit 0 and its own enable bit 15.
        var isRequested = location.Request == BeaconRequest ? _isBeaconDue : (Ports[W_TXREQ_READ / 2] & (1 << location.Request)) != 0;
        return (Ports[W_MODE_RST / 2] & TransmitEnable) != 0 && isRequested && (Ports[location.Port / 2] & LocationEnable) != 0;
    }

    /// <summary>The frame a location points to in the RAM.</summary>
    private static Span<byte> Frame((int Request, int Port, int Slot) location) => RAM.AsSpan((Ports[location.Port / 2] & LocationAddress) * 2);

    /// <summary>
    /// Header byte 4 above 2, or a destination whose first byte has bit 0 clear, throws before any
    /// state changes. The preamble is 96 µs only at the 2 Mbit rate with W_PREAMBLE bit 2 set,
    /// otherwise 192 µs.
    /// </summary>
    private static void StartTransmit((int Request, int Port, int Slot) location, long now) {
        var frame = Frame(location);
        if (frame[Unknown04Offset] > 2) throw new NotSupportedException($"The ARM7 sent a wifi frame with 0x{frame[Unknown04Offset]:X2} in its header, which isn't supported.");
        if ((frame[DestinationOffset] & 1) == 0) throw new NotSupportedException("The ARM7 sent a wifi frame to a single console or access point, which isn't supported.");
        _transmitting = location;
        _isSendingData = false;
        Ports[W_RF_STATUS / 2] = RFTransmit;
        Ports[W_RF_PINS / 2] = PreamblePins;
        var isShort = frame[RateOffset] == TwoMegabits && (Ports[W_PREAMBLE / 2] & ShortPreamble) != 0;
        TransmitStep.ScheduleAt(now + CyclesFor(isShort ? ShortPreambleMicroseconds : LongPreambleMicroseconds));
    }

    /// <summary>The length in bytes the frame's header says its data is.</summary>
    private static int Length(Span<byte> frame) => BinaryPrimitives.ReadUInt16LittleEndian(frame[LengthOffset..]) & LengthMask;

    /// <summary>
    /// The first call ends the preamble: it records the data start, requests IRQ 7 and schedules
    /// the end after length times microseconds per byte, so 100 bytes at 4 µs take 400 µs.
    /// </summary>
    private static void AdvanceTransmit(long when) {
        var transmitting = _transmitting!.Value;
        var frame = Frame(transmitting);
        var isBeacon = transmitting.Request == BeaconRequest;
        if (!_isSendingData) {
            _isSendingData = true;
            _dataStart = when;
            Ports[W_RF_PINS / 2] = DataPins;
            // Stamped only when header byte 4 is 0, W_TX_HDR_CNT bit 2 is clear, and the frame is
            // a beacon or its location lacks bit 13. The number is stored shifted left 4 and the
            // counter wraps at 12 bits, so 0xFFF writes 0xFFF0 and the next number is 0.
            if ((isBeacon || (Ports[transmitting.Port / 2] & SequenceFromRAM) == 0) && frame[Unknown04Offset] == 0 && (Ports[W_TX_HDR_CNT / 2] & ManualSequence) == 0) {
                var sequenceNumber = Ports[W_TX_SEQNO / 2];
                BinaryPrimitives.WriteUInt16LittleEndian(frame[SequenceControlOffset..], (ushort)(sequenceNumber << 4));
                Ports[W_TX_SEQNO / 2] = (ushort)((sequenceNumber + 1) & SequenceNumberMask);
            }
            RequestInterrupt(TransmitStartIRQ);
            TransmitStep.ScheduleAt(_dataStart + CyclesFor(Length(frame) * MicrosecondsPerByte(frame)));
            return;
        }
        // The second call ends the frame: W_RXTX_ADDR moves past the header and the data in
        // halfwords, so a frame at 0x100 with 100 data bytes leaves 0x100 + 56 = 0x138.
        Ports[W_RXTX_ADDR / 2] = (ushort)((Ports[transmitting.Port / 2] + (HeaderSize + Length(frame)) / 2) & LocationAddress);
        BinaryPrimitives.WriteUInt16LittleEndian(frame[StatusOffset..], TransmitOkay);
        frame[Unknown05Offset] = 0;
        // A power-down during the frame left the RF ports alone, so they go idle here; otherwise
        // they return to receive.
        if (!IsPoweredOn) (Ports[W_RF_STATUS / 2], Ports[W_RF_PINS / 2]) = (RFIdle, IdlePins);
        else (Ports[W_RF_STATUS / 2], Ports[W_RF_PINS / 2]) = (RFReceive, ReceivePins);
        _transmitting = null;
        // A beacon clears its due flag and is reported only when W_TXSTATCNT bit 15 is set; its
        // enable bit is left set.
        if (isBeacon) {
            _isBeaconDue = false;
            if ((Ports[W_TXSTATCNT / 2] & BeaconTransmitStatus) != 0) {
                Ports[W_TXSTAT / 2] = BeaconSent;
                RequestInterrupt(TransmitDoneIRQ);
            }
        } else {
            var isMarked = (Ports[transmitting.Port / 2] & MarkTransmitStatus) != 0;
            // A marked frame from slot 2 gives 1 | 0x700 | 0x2000 = 0x2701; clearing bit 15 then
            // keeps the location from being sent again until it is re-enabled.
            Ports[W_TXSTAT / 2] = (ushort)(TransmitOkay | (isMarked ? MarkedTransmitStatus : 0) | (transmitting.Slot << TransmitStatusSlotShift));
            Ports[transmitting.Port / 2] &= 0x7FFF;
            RequestInterrupt(TransmitDoneIRQ);
        }
        // Starts the next waiting frame at once, at the cycle this one ended.
        UpdateTransmit(when);
    }
}
