/*
 * Maps ARM7 accesses in the wifi I/O region onto three areas by offset: a halfword register file
 * kept in Ports, an open-bus gap that reads as all ones, and the 8 KB packet RAM. Every access
 * goes through Read16 or Write16. A 32-bit access becomes two halfword accesses and a byte read
 * takes one half of a halfword read, so register side effects fire per halfword. ReadRegister and
 * WriteRegister handle special ports directly and route timer, command count, baseband, RF, power
 * and transmit ports to their handlers. They treat every other port by the PlainRegisters and
 * ClearedOnReadPorts tables. Each register write ends by re-evaluating transmission, and Reset
 * reloads every port, the random latch and the scheduled events.
 */
using System.Buffers.Binary;
using NTRModern.ARM7;

namespace NTRModern;

/// <summary>The wifi system. This file emulates the ARM7's wifi hardware.</summary>
internal static partial class Wifi {
    /// <summary>
    /// The region spans 64 KB with RegionEnd exclusive; Read16 and Write16 fold its upper 32 KB
    /// onto the lower.
    /// </summary>
    public const uint RegionStart = 0x04800000;
    public const uint RegionEnd = 0x04810000;

    /// <summary>Addresses with this bit set use the second of the wifi waitstate control's settings.</summary>
    private const uint WS1 = 0x8000;

    /// <summary>Only the bits up to 0xFFF select a register.</summary>
    private const uint RegisterMask = 0xFFF;

    /// <summary>The part of the region between the registers and the packet RAM, which reads as open bus.</summary>
    private const uint UnusedStart = 0x2000;

    /// <summary>The wifi hardware exposes its 8 KB of packet RAM at offsets 0x4000 through 0x5FFF.</summary>
    private const uint RAMStart = 0x4000;
    /// <summary>
    /// Both bounds are byte offsets after masking with 0x7FFE; RAMEnd is exclusive, so RAMSize
    /// equals RAMEnd minus RAMStart.
    /// </summary>
    private const uint RAMEnd = 0x6000;
    private const int RAMSize = 0x2000;
    /// <summary>
    /// The value Read16 returns for any halfword in the gap between UnusedStart and RAMStart.
    /// </summary>
    private const ushort Unused = 0xFFFF;

    // The wifi registers.
    private const int W_ID = 0x000;
    /// <summary>
    /// Each constant is a byte offset inside the masked register window, and its halfword lives at
    /// Ports[offset / 2].
    /// </summary>
    private const int W_MODE_RST = 0x004;
    private const int W_IF = 0x010;
    private const int W_IE = 0x012;
    private const int W_RXCNT = 0x030;
    private const int W_INTERNAL_034 = 0x034;
    private const int W_POWER_US = 0x036;
    private const int W_POWER_TX = 0x038;
    private const int W_POWERSTATE = 0x03C;
    private const int W_POWERFORCE = 0x040;
    private const int W_RANDOM = 0x044;
    private const int W_POWER_048 = 0x048;
    private const int W_RXBUF_WRCSR = 0x054;
    private const int W_RXBUF_WR_ADDR = 0x056;
    private const int W_TXBUF_BEACON = 0x080;
    private const int W_TXBUF_CMD = 0x090;
    private const int W_TXBUF_REPLY1 = 0x094;
    private const int W_TXBUF_REPLY2 = 0x098;
    private const int W_INTERNAL_09C = 0x09C;
    private const int W_TXBUF_LOC1 = 0x0A0;
    private const int W_TXBUF_LOC2 = 0x0A4;
    private const int W_TXBUF_LOC3 = 0x0A8;
    private const int W_TXREQ_RESET = 0x0AC;
    private const int W_TXREQ_SET = 0x0AE;
    private const int W_TXREQ_READ = 0x0B0;
    private const int W_TXBUF_RESET = 0x0B4;
    private const int W_PREAMBLE = 0x0BC;
    private const int W_US_COUNTCNT = 0x0E8;
    private const int W_US_COMPARECNT = 0x0EA;
    private const int W_BB_CNT = 0x158;
    private const int W_BB_WRITE = 0x15A;
    private const int W_BB_READ = 0x15C;
    private const int W_BB_BUSY = 0x15E;
    private const int W_BB_POWER = 0x168;
    private const int W_RF_DATA2 = 0x17C;
    private const int W_RF_DATA1 = 0x17E;
    private const int W_RF_BUSY = 0x180;
    private const int W_RF_CNT = 0x184;
    private const int W_RF_PINS = 0x19C;
    private const int W_RXSTAT_INC_IF = 0x1A8;
    private const int W_RXSTAT_OVF_IF = 0x1AC;
    private const int W_RXSTAT = 0x1B0;
    private const int W_RX_COUNT = 0x1C4;
    private const int W_RF_STATUS = 0x214;
    private const int W_IF_SET = 0x21C;
    private const int W_RX_MAC_ADDR_0 = 0x24C;
    private const int W_RX_MAC_ADDR_2 = 0x250;
    private const int W_CONFIG_254 = 0x254;
    private const int W_X_290 = 0x290;
    private const int W_INTERNAL_2B8 = 0x2B8;

    /// <summary>
    /// These masks pick the bits a write to W_MODE_RST or W_RXCNT keeps; written bits outside them
    /// can still trigger actions in the write handlers, as bits 0 and 7 of W_RXCNT do.
    /// </summary>
    private const ushort ModeResetWritable = 0x9FFF;
    private const ushort ReceiveControlWritable = 0xFF0E;
    private const ushort LatchWriteCursor = 1;
    private const ushort CopyReply = 0x80;
    private const ushort RequestPowerEnable = 2;
    private const ushort PowerEnablePending = 0x100;
    private const ushort PowerDisabled = 0x200;
    /// <summary>
    /// A bit number in W_IF rather than a mask; RequestInterrupt shifts 1 by it.
    /// </summary>
    private const int RFWakeupIRQ = 11;
    private const ushort PowerForceWritable = 0x8001;
    private const ushort ForcedPowerDisable = 1;
    private const ushort ApplyPowerForce = 0x8000;
    private const ushort WakeUp = 2;
    private const ushort TransmitEnable = 1;
    private const ushort ResetRXPorts = 0x2000;
    private const ushort ResetMACPorts = 0x4000;
    /// <summary>
    /// The four low bits of W_TXREQ_READ, one per request number 0 to 3.
    /// </summary>
    private const ushort TransferRequests = 15;
    private const ushort LocationEnable = 0x8000;
    /// <summary>
    /// Clears only bit 10, so a write to W_IF_SET can latch every interrupt except IRQ 10.
    /// </summary>
    private const ushort NoIRQ10 = 0xFBFF;
    /// <summary>
    /// W_PREAMBLE keeps three bits on write but returns only the low two on read, so bit 2
    /// (ShortPreamble) is write-only.
    /// </summary>
    private const ushort PreambleReadable = 3;
    private const ushort PreambleWritable = 7;
    /// <summary>
    /// What _randomLatch holds right after Reset, so the first W_RANDOM read returns it.
    /// </summary>
    private const ushort RandomSeed = 1;
    private const ushort RFReceive = 1;
    private const ushort RFIdle = 9;
    private const ushort ReceivePins = 132;
    private const ushort IdlePins = 70;
    /// <summary>
    /// Compared with the top four bits of W_BB_CNT to choose the baseband operation.
    /// </summary>
    private const int BasebandWrite = 5;
    private const int BasebandRead = 6;

    /// <summary>The registers that simply store what's written, with the bits a write can change and their values after a reset.</summary>
    private static readonly Dictionary<int, (ushort Writable, ushort Initial)> PlainRegisters = new() {
        [0x006] = (0x007F, 0),
        [0x008] = (0xFFFF, 0),
        [0x00A] = (0xFFFF, 0),
        [0x018] = (0xFFFF, 0),
        [0x01A] = (0xFFFF, 0),
        [0x01C] = (0xFFFF, 0),
        [0x020] = (0xFFFF, 0),
        [0x022] = (0xFFFF, 0),
        [0x024] = (0xFFFF, 0),
        [0x028] = (0x000F, 0),
        [0x02A] = (0x07FF, 0),
        [0x02C] = (0xFFFF, 0x707),
        [0x032] = (0xFFFF, 0),
        [0x036] = (0x0003, 1),
        [0x038] = (0x0007, 3),
        [0x048] = (0x0003, 0),
        [0x050] = (0xFFFF, 0x4000),
        [0x052] = (0xFFFF, 0x4800),
        [0x056] = (0x0FFF, 0),
        [0x058] = (0x1FFE, 0),
        [0x05A] = (0x0FFF, 0),
        [0x05C] = (0x0FFF, 0),
        [0x062] = (0x1FFE, 0),
        [0x064] = (0x0FFF, 0),
        [0x068] = (0x1FFE, 0),
        [0x06C] = (0x0FFF, 0),
        [0x074] = (0x1FFE, 0),
        [0x076] = (0x0FFF, 0),
        [0x080] = (0xFFFF, 0),
        [0x084] = (0x00FF, 0),
        [0x088] = (0x00FF, 0),
        [0x08C] = (0x03FF, 100),
        [0x08E] = (0x00FF, 0),
        [0x090] = (0xFFFF, 0),
        [0x094] = (0xFFFF, 0),
        [0x09C] = (0xFFFF, 80),
        [0x0A0] = (0xFFFF, 0),
        [0x0A4] = (0xFFFF, 0),
        [0x0A8] = (0xFFFF, 0),
        [0x0C0] = (0xFFFF, 0),
        [0x0C4] = (0xFFFF, 0),
        [0x0D0] = (0x1FFF, 0x401),
        [0x0D4] = (0x0003, 1),
        [0x0D8] = (0x0FFF, 4),
        [0x0DA] = (0xFFFF, 0x602),
        [0x0E0] = (0x000F, 8),
        [0x0EC] = (0x3F1F, 0x3F03),
        [0x0EE] = (0x0001, 1),
        [0x110] = (0xFFFF, 0),
        [0x120] = (0x81FF, 0x48),
        [0x122] = (0xFFFF, 0x4840),
        [0x124] = (0xFFFF, 0),
        [0x128] = (0xFFFF, 0),
        [0x130] = (0x0FFF, 0x142),
        [0x132] = (0x8FFF, 0x8064),
        [0x134] = (0xFFFF, 0xFFFF),
        [0x140] = (0xFFFF, 0),
        [0x142] = (0xFFFF, 0x2443),
        [0x144] = (0x00FF, 0x42),
        [0x146] = (0x00FF, 0x16),
        [0x148] = (0x00FF, 0x16),
        [0x14A] = (0x00FF, 0x16),
        [0x14C] = (0xFFFF, 0x162C),
        [0x150] = (0xFF3F, 0x204),
        [0x154] = (0x7A7F, 0x58),
        [0x160] = (0x4100, 0x100),
        [0x168] = (0x800F, 0x800D),
        [0x17C] = (0xFFFF, 0x0800),
        [0x17E] = (0xFFFF, 0xC008),
        [0x184] = (0x413F, 0x18),
        [0x194] = (0x0007, 0),
        [0x1A0] = (0x0933, 0),
        [0x1A2] = (0x0003, 1),
        [0x1AA] = (0xFFFF, 0),
        [0x1AE] = (0xFFFF, 0),
        [0x244] = (0xFFFF, 0),
    };

    /// <summary>The ports that read as zero again after the ARM7 reads them, with the bits a write can set.</summary>
    private static readonly Dictionary<int, ushort> ClearedOnReadPorts = new() {
        [0x1B0] = 0x00FF,
        [0x1B2] = 0xFFFF,
        [0x1B4] = 0x00FF,
        [0x1B6] = 0xFFFF,
        [0x1B8] = 0x00FF,
        [0x1BA] = 0x00FF,
        [0x1BC] = 0xFFFF,
        [0x1BE] = 0xFFFF,
        [0x1C0] = 0x00FF,
        [0x1C4] = 0x0000,
        [0x1D0] = 0xFF00,
        [0x1D2] = 0xFFFF,
        [0x1D4] = 0xFFFF,
        [0x1D6] = 0xFFFF,
        [0x1D8] = 0xFFFF,
        [0x1DA] = 0xFFFF,
        [0x1DC] = 0xFFFF,
        [0x1DE] = 0xFFFF,
    };

    /// <summary>The bytes after <see cref="W_RXSTAT"/> holding the 8-bit receive statistics whose overflow bits <see cref="W_RXSTAT_OVF_IF"/> gathers.</summary>
    private static readonly int[] ReceiveStatisticsBytes = [0, 2, 3, 4, 5, 6, 7, 8, 0xA, 0xC, 0xD, 0xE, 0xF];

    /// <summary>The ports set when the ARM7 takes the wifi hardware out of reset.</summary>
    private static readonly (int Port, ushort Value)[] ModeResetRisingPorts = [(0x034, 2), (0x19C, 70), (0x214, 9), (0x27C, 5)];

    /// <summary>The ports set when the ARM7 puts the wifi hardware back into reset.</summary>
    private static readonly (int Port, ushort Value)[] ModeResetFallingPorts = [(0x27C, 10)];

    /// <summary>The receive ports a write to <see cref="W_MODE_RST"/> can reset.</summary>
    private static readonly (int Port, ushort Value)[] RXPortResets = [(0x056, 0), (0x0C0, 0), (0x0C4, 0), (0x1A4, 0), (0x278, 0xF)];

    /// <summary>The MAC ports a write to <see cref="W_MODE_RST"/> can reset.</summary>
    private static readonly (int Port, ushort Value)[] MACPortResets = [(0x006, 0), (0x008, 0), (0x00A, 0), (0x018, 0), (0x01A, 0), (0x01C, 0), (0x020, 0), (0x022, 0), (0x024, 0), (0x028, 0), (0x02A, 0), (0x02C, 0x707), (0x02E, 0), (0x050, 0x4000), (0x052, 0x4800), (0x084, 0), (0x0BC, 1), (0x0D0, 0x401), (0x0D4, 1), (0x0E0, 8), (0x0EC, 0x3F03), (0x194, 0), (0x198, 0), (0x1A2, 1), (0x224, 3), (0x230, 0x47)];

    /// <summary>The wifi hardware's packet RAM.</summary>
    private static readonly byte[] RAM = new byte[RAMSize];

    /// <summary>The wifi ports, indexed by their address divided by two, each holding its whole halfword.</summary>
    private static readonly ushort[] Ports = new ushort[RegisterMask + 1 >> 1];

    /// <summary>The cycles the first access to the wifi region takes for each of the waitstate control's settings.</summary>
    private static readonly int[] FirstAccessTimes = [10, 8, 6, 18];

    /// <summary>The values <see cref="W_RANDOM"/> steps through.</summary>
    private static readonly ushort[] RandomSequence = CreateRandomSequence();

    /// <summary>What <see cref="W_RANDOM"/> holds until the ARM7 reads it and it steps to the next value.</summary>
    private static ushort _randomLatch;

    /// <summary>
    /// FinishPowerUp runs when this fires; StartPowerUp schedules it, and Reset and PowerDown
    /// cancel it.
    /// </summary>
    private static readonly SystemClock.Event PowerUp = SystemClock.CreateEvent(FinishPowerUp);

    /// <summary>
    /// The unsigned subtraction wraps for addresses below RegionStart, so one comparison checks
    /// both bounds: 0x047FFFFE gives 0xFFFFFFFE, out of range, while 0x04800010 gives 0x10.
    /// </summary>
    public static bool Contains(uint address) => address - RegionStart < RegionEnd - RegionStart;

    /// <summary>
    /// Address bit 15 picks the waitstate field: bits 0 to 2 of IO.WifiWaitControl for WS0, bits 3
    /// to 5 for WS1. The field's low two bits index FirstAccessTimes, and its bit 2 selects a
    /// 4-cycle sequential access, otherwise 10 for WS1 or 6 for WS0. A 32-bit access adds one
    /// sequential access, and the total is doubled. With the control at 0, a 32-bit WS0 access
    /// costs (10 + 6) * 2 = 32.
    /// </summary>
    public static long Cycles(uint address, int size) {
        var control = IO.WifiWaitControl;
        var isWS1 = (address & WS1) != 0;
        var waits = isWS1 ? control >> 3 : control;
        long first = FirstAccessTimes[waits & 3];
        long sequential = (waits & 4) != 0 ? 4 : isWS1 ? 10 : 6;
        return (size == 4 ? first + sequential : first) * 2;
    }

    /// <summary>
    /// The low halfword is read first, then the high one, each with its own side effects, and the
    /// two are combined little-endian.
    /// </summary>
    public static uint Read32(uint address) => Read16(address) | (uint)Read16(address + 2) << 16;

    public static ushort Read16(uint address) {
        // Masking with 0x7FFE drops bit 0 and every bit from 15 up, so the region repeats every 32
        // KB. Offsets 0x1000 to 0x1FFF and 0x6000 to 0x7FFF reach the register arm, where
        // RegisterMask folds them again, so 0x04806010 reaches register 0x010.
        var offset = address & 0x7FFE;
        return offset switch {
            >= RAMStart and < RAMEnd => (ushort)(RAM[offset - RAMStart] | RAM[offset - RAMStart + 1] << 8),
            >= UnusedStart and < RAMStart => Unused,
            _ => ReadRegister((int)(offset & RegisterMask), address),
        };
    }

    /// <summary>
    /// Reads the whole aligned halfword and shifts it by 8 for an odd address, so a read side
    /// effect of the register applies even when only one byte is wanted.
    /// </summary>
    public static byte Read8(uint address) => (byte)(Read16(address & ~1u) >> (int)(address & 1) * 8);

    /// <summary>
    /// The low halfword goes first, so the lower register's handler runs before the upper one is
    /// written.
    /// </summary>
    public static void Write32(uint address, uint value) {
        Write16(address, (ushort)value);
        Write16(address + 2, (ushort)(value >> 16));
    }

    public static void Write16(uint address, ushort value) {
        var offset = address & 0x7FFE;
        switch (offset) {
            case >= RAMStart and < RAMEnd:
                // RAM keeps halfwords little-endian, matching Read16.
                RAM[offset - RAMStart] = (byte)value;
                RAM[offset - RAMStart + 1] = (byte)(value >> 8);
                break;
            case >= UnusedStart and < RAMStart:
                // Writes to the gap raise NotSupportedException.
                throw new NotSupportedException($"The ARM7 wrote to unused wifi memory at 0x{address:X8}.");
            default:
                WriteRegister((int)(offset & RegisterMask), value, address);
                break;
        }
    }

    /// <summary>
    /// Clears RAM and every port, loads the reset values from PlainRegisters, then sets the ports
    /// that table doesn't cover. It also resets the random latch, cancels a pending power-up and
    /// resets the timer, transmit, baseband and RF state.
    /// </summary>
    public static void Reset() {
        Array.Clear(RAM);
        Array.Clear(Ports);
        foreach (var (port, (_, initial)) in PlainRegisters) Ports[port / 2] = initial;
        // Starts with PowerDisabled set and no power-up pending, so IsPoweredOn stays false until
        // a power-up finishes.
        Ports[W_POWERSTATE / 2] = PowerDisabled;
        Ports[W_TXREQ_READ / 2] = 0x10;
        Ports[W_BB_READ / 2] = 0xB5;
        Ports[W_PREAMBLE / 2] = 1;
        Ports[W_RF_PINS / 2] = 4;
        Ports[W_RF_STATUS / 2] = RFIdle;
        Ports[W_RXTX_ADDR / 2] = 5;
        _randomLatch = RandomSeed;
        PowerUp.Cancel();
        ResetTimers();
        ResetTransmit();
        WifiBaseband.Reset();
        WifiRF.Reset();
    }

    /// <summary>
    /// The header needs at least 205 bytes, since the baseband takes the 105 bytes from offset 100
    /// and Slice throws on a shorter span. Byte 65 fills W_RF_CNT, keeping bits 0 to 5 and moving
    /// bit 7 to bit 8: 0x9F gives 0x1F | 0x100 = 0x11F.
    /// </summary>
    public static void LoadFirmwareSettings(ReadOnlySpan<byte> header) {
        WifiBaseband.Load(header.Slice(100, 105));
        WifiRF.Load(header);
        var settings = header[65];
        Ports[W_RF_CNT / 2] = (ushort)(settings & 0x3F | (settings & 0x80) << 1);
    }

    /// <summary>
    /// Only Model.DS counts, and several registers read differently under it, such as W_ID giving
    /// 0x1440 instead of 0xC340.
    /// </summary>
    private static bool IsOriginalChip => Hardware.Model == Model.DS;

    /// <summary>
    /// Arms are tried in order, so the named ports and the W_US_COMPARE0 to W_US_COUNT3 range are
    /// handled before either table is consulted. W_IF_SET and W_X_290 have their own arms only on
    /// the original chip and otherwise fall to the table arms. Ports in ClearedOnReadPorts are
    /// zeroed by the read, and a port in neither table throws NotSupportedException.
    /// </summary>
    private static ushort ReadRegister(int port, uint address) {
        return port switch {
            W_ID => (ushort)(IsOriginalChip ? 0x1440 : 0xC340),
            >= W_US_COMPARE0 and <= W_US_COUNT3 => ReadTimer(port),
            W_CMD_COUNT => ReadCommandCount(),
            W_BB_BUSY or W_RF_BUSY => 0,
            W_BB_CNT => IsOriginalChip ? Ports[W_BB_READ / 2] : (ushort)0,
            W_BB_WRITE => 0,
            W_IF_SET when IsOriginalChip => Ports[W_IF / 2],
            W_RXSTAT_OVF_IF => ReadOverflowFlags(),
            W_PREAMBLE => (ushort)(Ports[port / 2] & PreambleReadable),
            W_TXREQ_RESET or W_TXREQ_SET => IsOriginalChip ? Ports[W_INTERNAL_09C / 2] : (ushort)0,
            W_TXBUF_RESET => IsOriginalChip ? throw Unsupported("read", address) : (ushort)0,
            W_MODE_RST or W_IF or W_IE or W_RXCNT or W_INTERNAL_034 or W_POWERSTATE or W_POWERFORCE or W_RXBUF_WRCSR or W_TXBUF_REPLY2 or W_TXREQ_READ or W_TXBUSY or W_TXSTAT or W_US_COUNTCNT or W_US_COMPARECNT or W_BEACON_COUNT or W_BB_READ or W_RF_PINS or W_RXSTAT_INC_IF or W_TX_SEQNO or W_RF_STATUS or >= W_RX_MAC_ADDR_0 and <= W_RX_MAC_ADDR_2 or W_INTERNAL_2B8 => Ports[port / 2],
            W_RXTX_ADDR => ReadTransmitAddress(),
            W_RANDOM => ReadRandom(),
            W_CONFIG_254 => IsOriginalChip ? (ushort)0xFFFF : (ushort)0xEEEE,
            W_X_290 when IsOriginalChip => 0xFFFF,
            _ when ClearedOnReadPorts.ContainsKey(port) => ReadAndClear(port),
            _ when PlainRegisters.ContainsKey(port) => Ports[port / 2],
            _ => throw Unsupported("read", address),
        };
    }

    /// <summary>
    /// W_POWER_US goes to WriteTimer with the counter ports because its bit 0 holds the microsecond
    /// counter off, and WriteTimer settles the count before any such change.
    /// </summary>
    private static void WriteRegister(int port, ushort value, uint address) {
        switch (port) {
            case W_POWER_US or W_US_COUNTCNT or W_US_COMPARECNT or >= W_US_COMPARE0 and <= W_US_COUNT3:
                WriteTimer(port, value);
                break;
            case W_CMD_COUNT:
            case W_CMD_COUNTCNT:
                WriteCommandCount(port, value);
                break;
            case W_MODE_RST:
                WriteModeReset(value);
                break;
            case W_IF:
                // Writing 1 to a bit acknowledges it: IF 0x4002 written with 0x0002 becomes
                // 0x4000.
                SetInterrupts((ushort)(Ports[W_IF / 2] & ~value), Ports[W_IE / 2]);
                break;
            case W_IE:
                SetInterrupts(Ports[W_IF / 2], value);
                break;
            case W_IF_SET:
                // Latches the written bits in W_IF except bit 10, raising the ARM7 interrupt if
                // one becomes both set and enabled.
                SetInterrupts((ushort)(Ports[W_IF / 2] | (value & NoIRQ10)), Ports[W_IE / 2]);
                break;
            case W_POWERSTATE:
                WritePowerState(value);
                break;
            case W_POWERFORCE:
                WritePowerForce(value);
                break;
            case W_POWER_048:
                // Stored with its PlainRegisters mask; bit 1 also asks for a power-up, which
                // StartPowerUp ignores if the hardware is on, powering up or forced off.
                Ports[port / 2] = (ushort)(value & PlainRegisters[port].Writable);
                if ((value & WakeUp) != 0) StartPowerUp(SystemClock.CyclesOf(Processor.ARM7));
                break;
            case W_RXCNT:
                WriteReceiveControl(value);
                break;
            case W_TXBUF_RESET:
                // Each set bit clears bit 15, the enable, of one location: bits 0, 1, 2, 3, 6 and
                // 7 map to LOC1, CMD, LOC2, LOC3, REPLY2 and REPLY1.
                ResetLocation(value, 0, W_TXBUF_LOC1);
                ResetLocation(value, 1, W_TXBUF_CMD);
                ResetLocation(value, 2, W_TXBUF_LOC2);
                ResetLocation(value, 3, W_TXBUF_LOC3);
                ResetLocation(value, 6, W_TXBUF_REPLY2);
                ResetLocation(value, 7, W_TXBUF_REPLY1);
                break;
            case W_PREAMBLE:
                Ports[port / 2] = (ushort)(value & PreambleWritable);
                break;
            case W_TXREQ_RESET:
                // Clears the request bits 0 to 3 that are set in the value.
                Ports[W_TXREQ_READ / 2] &= (ushort)~(value & TransferRequests);
                break;
            case W_TXREQ_SET:
                // Only request bits 0 to 3 may be set; any other bit throws before anything is
                // stored.
                if ((value & ~TransferRequests) != 0) throw new NotSupportedException($"The ARM7 wrote 0x{value:X4} to W_TXREQ_SET, which isn't supported.");
                Ports[W_TXREQ_READ / 2] |= value;
                break;
            case W_BEACON_COUNT:
            case W_BB_WRITE:
                Ports[port / 2] = value;
                break;
            case W_BB_CNT:
                TransferBaseband(value);
                break;
            case W_RF_DATA2:
                // The RF transfer takes both data ports by reference and both are stored back, so
                // W_RF_DATA1 has to hold its value before the write to W_RF_DATA2 starts the
                // transfer.
                var data1 = Ports[W_RF_DATA1 / 2];
                WifiRF.Transfer(ref data1, ref value);
                (Ports[W_RF_DATA1 / 2], Ports[W_RF_DATA2 / 2]) = (data1, value);
                break;
            // Writes to these ports are discarded; their reads come from Ports or fixed values.
            case >= W_RX_MAC_ADDR_0 and <= W_RX_MAC_ADDR_2 or W_CONFIG_254 or W_X_290:
                break;
            default:
                // A ClearedOnReadPorts entry with a nonzero mask keeps only those bits; an entry
                // with mask 0, such as 0x1C4, falls through to the PlainRegisters check.
                if (ClearedOnReadPorts.TryGetValue(port, out var clearedBits) && clearedBits != 0) Ports[port / 2] = (ushort)(value & clearedBits);
                else if (PlainRegisters.TryGetValue(port, out var writable)) Ports[port / 2] = (ushort)(value & writable.Writable);
                else throw Unsupported("write", address);
                break;
        }
        // Runs after every register write, discarded ones included, so a new request, enable bit
        // or mode change can start a frame at the ARM7's current cycle.
        UpdateTransmit(SystemClock.CyclesOf(Processor.ARM7));
    }

    /// <summary>
    /// Returns the value and zeroes the port.
    /// </summary>
    private static ushort ReadAndClear(int port) {
        var value = Ports[port / 2];
        Ports[port / 2] = 0;
        return value;
    }

    /// <summary>Gathers the overflow bit each of the receive statistics has into their own bit, the way the hardware presents all 13 of them in one halfword.</summary>
    private static ushort ReadOverflowFlags() {
        // Byte offsets count from W_RXSTAT, so statistic byte 3 is the high byte of the halfword
        // at 0x1B2. Bit 7 of each byte goes to the flag bit matching its position in
        // ReceiveStatisticsBytes, so offset 2 sets flag bit 1. The statistics themselves are left
        // unchanged.
        ushort flags = 0;
        for (var bit = 0; bit < ReceiveStatisticsBytes.Length; bit++) {
            var offset = W_RXSTAT + ReceiveStatisticsBytes[bit];
            var value = Ports[offset / 2] >> ((offset & 1) * 8);
            flags |= (ushort)(((value >> 7) & 1) << bit);
        }
        return flags;
    }

    /// <summary>
    /// Returns the latched value and only then picks the next one, indexed by half the ARM7 cycle
    /// count modulo the sequence length, so the value after a read depends on when that read
    /// happens.
    /// </summary>
    private static ushort ReadRandom() {
        var value = _randomLatch;
        _randomLatch = RandomSequence[SystemClock.CyclesOf(Processor.ARM7) / 2 % RandomSequence.Length];
        return value;
    }

    private static ushort[] CreateRandomSequence() {
        var values = new List<ushort>();
        // Steps an 11-bit value by rotating it left one bit and XORing in its old bit 0, starting
        // at 1 and stopping when it comes back to 1: 1 gives 3, then 7, then 15.
        for (var value = 1; values.Count == 0 || value != 1; value = value & 1 ^ ((value << 1 | value >> 10) & 2047)) values.Add((ushort)value);
        return [.. values];
    }

    /// <summary>Latches an interrupt's bit and raises it on the ARM7's interrupt controller if it's enabled.</summary>
    private static void RequestInterrupt(int irq) {
        SetInterrupts((ushort)(Ports[W_IF / 2] | (1 << irq)), Ports[W_IE / 2]);
    }

    /// <summary>
    /// Raises Interrupt.Wifi only when IF &amp; IE goes from zero to nonzero, so latching a second
    /// enabled bit while one is already pending raises nothing new.
    /// </summary>
    private static void SetInterrupts(ushort flags, ushort enabled) {
        var firedBefore = (Ports[W_IF / 2] & Ports[W_IE / 2]) != 0;
        (Ports[W_IF / 2], Ports[W_IE / 2]) = (flags, enabled);
        if (!firedBefore && (flags & enabled) != 0) IO.Interrupts.Raise(Interrupt.Wifi);
    }

    /// <summary>
    /// Only bit 15, the location's enable, is cleared; the address bits stay.
    /// </summary>
    private static void ResetLocation(ushort value, int bit, int port) {
        if ((value & (1 << bit)) != 0) Ports[port / 2] &= 0x7FFF;
    }

    /// <summary>
    /// The top four bits choose the operation, bits 8 to 11 must be zero and the low byte is the
    /// baseband index. 0x6001 reads index 1 into W_BB_READ, 0x5001 writes W_BB_WRITE's low byte to
    /// index 1, and anything else throws.
    /// </summary>
    private static void TransferBaseband(ushort control) {
        var index = control & 0xFF;
        switch (control >> 12) {
            case BasebandWrite when (control & 0xF00) == 0:
                WifiBaseband.Write(index, (byte)Ports[W_BB_WRITE / 2]);
                break;
            case BasebandRead when (control & 0xF00) == 0:
                Ports[W_BB_READ / 2] = WifiBaseband.Read(index);
                break;
            default:
                throw new NotSupportedException($"The ARM7 wrote 0x{control:X4} to W_BB_CNT, which isn't supported.");
        }
    }

    /// <summary>
    /// Compares bit 0 before and after the write: a 0 to 1 change applies ModeResetRisingPorts and
    /// a 1 to 0 change applies ModeResetFallingPorts. Bits 13 and 14 then reset the receive and MAC
    /// groups on every write that sets them, after those tables.
    /// </summary>
    private static void WriteModeReset(ushort value) {
        var wasReset = (Ports[W_MODE_RST / 2] & 1) != 0;
        Ports[W_MODE_RST / 2] = (ushort)(value & ModeResetWritable);
        var isReset = (value & 1) != 0;
        if (!wasReset && isReset) Apply(ModeResetRisingPorts);
        else if (wasReset && !isReset) Apply(ModeResetFallingPorts);
        if ((value & ResetRXPorts) != 0) Apply(RXPortResets);
        if ((value & ResetMACPorts) != 0) Apply(MACPortResets);
    }

    /// <summary>
    /// Bits 0 and 7 are outside ReceiveControlWritable, so they only trigger actions and always
    /// read back as 0.
    /// </summary>
    private static void WriteReceiveControl(ushort value) {
        Ports[W_RXCNT / 2] = (ushort)(value & ReceiveControlWritable);
        if ((value & LatchWriteCursor) != 0) Ports[W_RXBUF_WRCSR / 2] = Ports[W_RXBUF_WR_ADDR / 2];
        if ((value & CopyReply) != 0) {
            Ports[W_TXBUF_REPLY2 / 2] = Ports[W_TXBUF_REPLY1 / 2];
            Ports[W_TXBUF_REPLY1 / 2] = 0;
        }
    }

    /// <summary>
    /// Only bit 1 may be written, and writing 0 while a power-up is pending throws. Otherwise,
    /// writing 0, writing during a power-up or writing while already on does nothing. A real
    /// request needs W_POWER_US not holding the counter off and W_MODE_RST bit 0 set, and sets bit
    /// 1 before the power-up starts.
    /// </summary>
    private static void WritePowerState(ushort value) {
        var powering = Ports[W_POWERSTATE / 2];
        var isPoweringOn = (powering & PowerEnablePending) != 0;
        if ((value & ~RequestPowerEnable) != 0 || (isPoweringOn && value == 0)) throw new NotSupportedException($"The ARM7 wrote 0x{value:X4} to W_POWERSTATE, which isn't supported.");
        if (value == 0 || isPoweringOn || (powering & PowerDisabled) == 0) return;
        if ((Ports[W_POWER_US / 2] & USCounterDisabled) != 0 || (Ports[W_MODE_RST / 2] & 1) == 0) throw new NotSupportedException("The ARM7 asked for wifi power with the wifi hardware off, which isn't supported.");
        Ports[W_POWERSTATE / 2] |= RequestPowerEnable;
        StartPowerUp(SystemClock.CyclesOf(Processor.ARM7));
    }

    /// <summary>Starts powering the wifi hardware up, unless it's already on or powering up, or the ARM7 forced the power off.</summary>
    private static void StartPowerUp(long now) {
        var powering = Ports[W_POWERSTATE / 2];
        // Forced off means W_POWERFORCE has both bit 15 and bit 0 set.
        var forced = (Ports[W_POWERFORCE / 2] & 0x8001) == 0x8001;
        if ((powering & PowerDisabled) == 0 || (powering & PowerEnablePending) != 0 || forced) return;
        // Bit 8 marks the power-up as pending while PowerDisabled stays set, so IsPoweredOn stays
        // false until FinishPowerUp. IRQ 11 is requested at once, and the 2048 µs are converted to
        // ARM7 cycles, rounded up.
        Ports[W_POWERSTATE / 2] = (ushort)(powering | PowerEnablePending);
        RequestInterrupt(RFWakeupIRQ);
        PowerUp.ScheduleAt(now + CyclesFor(PowerUpMicroseconds));
    }

    /// <summary>
    /// Zeroing W_POWERSTATE clears PowerDisabled, the pending bit and bit 1 together; the RF then
    /// goes to receive, and a waiting frame starts at the event's cycle.
    /// </summary>
    private static void FinishPowerUp(long when) {
        Ports[W_POWERSTATE / 2] = 0;
        Ports[W_RF_STATUS / 2] = RFReceive;
        Ports[W_RF_PINS / 2] = ReceivePins;
        UpdateTransmit(when);
    }

    /// <summary>The microseconds charged to power the hardware up.</summary>
    private const long PowerUpMicroseconds = 2048;

    /// <summary>Converts a length of time into ARM7 cycles, rounding up so an event never fires early.</summary>
    private static long CyclesFor(long microseconds) => (microseconds * SystemClock.CyclesPerSecond + 999999) / MicrosecondsPerSecond;

    /// <summary>
    /// Bits 15 and 0 are stored, and the write acts only when bit 15 is set and bit 0 disagrees
    /// with the current state. Off means PowerDisabled set with no power-up pending, so a pending
    /// power-up counts as on. With the hardware on, 0x8001 powers it down and clears every transmit
    /// request. With it off, 0x8000 starts a power-up, which the stored value no longer blocks.
    /// </summary>
    private static void WritePowerForce(ushort value) {
        Ports[W_POWERFORCE / 2] = (ushort)(value & PowerForceWritable);
        var poweredOff = (Ports[W_POWERSTATE / 2] & 0x300) == 0x200;
        var forcedOff = (value & ForcedPowerDisable) != 0;
        if ((value & ApplyPowerForce) == 0 || forcedOff == poweredOff) return;
        if (!forcedOff) StartPowerUp(SystemClock.CyclesOf(Processor.ARM7));
        else {
            PowerDown();
            Ports[W_TXREQ_READ / 2] = 0;
        }
    }

    /// <summary>
    /// Keeps the low byte of W_POWERSTATE, so bit 1 survives, and drops the pending bit 8 while
    /// setting PowerDisabled. During a frame the RF ports are left alone, and AdvanceTransmit sets
    /// them idle when the frame ends.
    /// </summary>
    private static void PowerDown() {
        PowerUp.Cancel();
        Ports[W_POWERSTATE / 2] = (ushort)((Ports[W_POWERSTATE / 2] & 0xFF) | PowerDisabled);
        Ports[W_INTERNAL_034 / 2] = 2;
        if (_transmitting is null) (Ports[W_RF_STATUS / 2], Ports[W_RF_PINS / 2]) = (RFIdle, IdlePins);
    }

    /// <summary>
    /// Writes each listed value straight into Ports, bypassing the write masks and handlers.
    /// </summary>
    private static void Apply((int Port, ushort Value)[] resets) {
        foreach (var (port, value) in resets) Ports[port / 2] = value;
    }

    /// <summary>
    /// Only builds the exception; callers throw it.
    /// </summary>
    private static NotSupportedException Unsupported(string access, uint address) => new($"The ARM7 tried to {access} the wifi register at 0x{address:X8}, which isn't supported.");
}
