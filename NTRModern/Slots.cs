/*
 * Emulates the registers of the two cartridge slots. GameCard decodes the word offsets passed to
 * Read and Write into two paths. The SPI path runs through AUXSPICNT and its data byte and talks
 * to save memory. On the ROM path, a ROMCTRL write with the start bit set uses the eight latched
 * command bytes and schedules a clock event for each four-byte word; the owning processor or its
 * DMA then pulls each word from the data port until the block ends. Insert must run before ROM
 * transfers so the image, capacity and chip ID exist, and Reset clears transfer state. GBASlot
 * returns address-derived or fixed halfwords and access timings, gated by which processor owns the
 * slot.
 */
namespace NTRModern;

static class GameCard
{
    public const uint AUXSPICNT = 0x1A0;
    public const uint ROMCTRL = 0x1A4;
    public const uint CommandOut = 0x1A8;
    public const uint Seeds = 0x1B0;
    public const uint SeedsEnd = 0x1BC;
    public const uint DataIn = 0x100010;
    const ushort SPIHoldChipselect = 0x40;
    const ushort SPIBusy = 0x80;
    const ushort SerialMode = 0x2000;
    const ushort TransferReadyIRQ = 0x4000;
    const ushort SlotEnable = 0x8000;
    const ushort AUXSPICNTWritable = 0xE043;
    const ushort ARM7SlotAccess = 0x800;
    const uint Gap1Length = 0x1FFF;
    const uint KEY2ApplySeed = 0x8000;
    const uint DataWordReady = 0x800000;
    const uint SlowCLK = 0x8000000;
    const uint ReleaseReset = 0x20000000;
    const uint WriteDirection = 0x40000000;
    const uint BlockStart = 0x80000000;
    const uint ROMCTRLStored = 0x7F7F7FFF;
    const uint ROMCTRLAtBoot = 0x20000000;
    const int FourByteBlock = 7;
    const int Block200h = 1;
    const int CommandBytes = 8;
    const byte GetData = 0xB7;
    const byte GetChipID = 0xB8;
    const uint FirstDataAddress = 0x8000;
    const uint BlockWrap = 0x1000;
    const uint RedirectMask = 0x1FF;
    const int HeaderCapacity = 0x14;
    const int HeaderUnitCode = 0x12;
    const int HeaderROMCTRLData = 0x60;
    const int HeaderROMCTRLSecure = 0x64;
    const byte Macronix = 0xC2;
    const uint DSiUnitCode = 2;
    const uint DSiChipFlag = 0x40000000;
    const uint NewProtocolChipFlag = 0x80000000;

    /// <summary>
    /// Low half of AUXSPICNT, holding only the bits allowed by AUXSPICNTWritable.
    /// </summary>
    static ushort _control;
    static ushort _writtenControl;
    /// <summary>
    /// Byte last returned by save memory; _isDataKnown stays false until the first SPI transfer, so
    /// reading it before then fails.
    /// </summary>
    static byte _data;
    static bool _isDataKnown;
    /// <summary>
    /// Clock cycle at which the current SPI byte finishes; reads before it report SPIBusy.
    /// </summary>
    static long _busyUntil;
    static uint _capacity;
    /// <summary>
    /// Processor whose ROMCTRL started the ROM transfer; only it sees DataWordReady and gets the
    /// DMA notice and interrupt.
    /// </summary>
    static Processor _transferOwner;
    /// <summary>
    /// Start address from a GetData command. _position is the byte offset of the current word, and
    /// _length is the block size in bytes.
    /// </summary>
    static uint _address;
    static int _position;
    static int _length;
    static long _cyclesPerByte;
    /// <summary>
    /// Due time of the current word, so the next word's schedule never starts earlier than it.
    /// </summary>
    static long _readyAt;
    static uint _word;
    static bool _isWordReady;

    public static uint ChipID { get; private set; }
    /// <summary>
    /// Returns null for offsets this class doesn't decode, so the caller can route them elsewhere;
    /// mask selects the bytes being read.
    /// </summary>
    public static Nullable<uint> Read(Processor processor, uint word, uint mask)
    {
        switch(word)
        {
            case AUXSPICNT:
                return ReadAUXSPI(processor, mask);
            case ROMCTRL:
                return ReadROMCTRL(processor);
            case CommandOut or CommandOut + 4 or >= Seeds and < SeedsEnd:
                throw new NotSupportedException(
                $"The {processor} read the write-only game card register " +
                $"at 0x{0x04000000u + word:X8}.");
            case DataIn:
                return ReadData(processor);
            default:
                return null;
        }
    }
    /// <summary>
    /// Returns false for offsets it doesn't own.
    /// </summary>
    public static bool Write(Processor processor, uint word, uint value, uint mask)
    {
        switch(word)
        {
            case AUXSPICNT:
                WriteAUXSPI(processor, value, mask);
                return true;
            case ROMCTRL:
                WriteROMCTRL(processor, value, mask);
                return true;
            case CommandOut or CommandOut + 4:
                CheckAccess(processor);
                // Each byte set in mask stores one command byte, and offset CommandOut+4 fills
                // bytes 4 to 7. A write at CommandOut with mask 0xFFFF therefore fills only bytes
                // 0 and 1.
                for(var index = 0; index < 4; index++)
                    if((mask & (0xFF << (index * 8))) != 0)
                        Command[(int)word - (int)CommandOut + index] = (byte)(value >> (index * 8));
                return true;
            // Seed writes are access-checked and then dropped.
            case >= Seeds and < SeedsEnd:
                CheckAccess(processor);
                return true;
            case DataIn:
                throw new NotSupportedException(
                $"The {processor} wrote the game card data port, " +
                "which isn't supported.");
            default:
                return false;
        }
    }
    /// <summary>
    /// Header byte 0x14 scales 128KB by a left shift, so 7 gives 16MB; only 3 to 10 (1MB to 128MB)
    /// pass. The chip ID combines a fixed low byte, the size in megabytes minus one in bits 8-15
    /// (16MB gives 0x0F00), the protocol flag and a flag from bit 1 of the unit code byte.
    /// </summary>
    public static void Insert(byte[] rom)
    {
        var capacity = (128 * 1024UL) << rom[HeaderCapacity];
        if(capacity is < 1024 * 1024 or > 128 * 1024 * 1024)
            throw new ArgumentException($"The cartridge header says the ROM chip " +
            $"holds 0x{capacity:X} bytes, which isn't supported.");
        _rom = rom;
        _capacity = (uint)capacity;
        ChipID = Macronix
        | ((_capacity >> HeaderCapacity) - 1) << 8 | ProtocolFlag(rom) |
        ((rom[HeaderUnitCode] & DSiUnitCode) != 0 ? DSiChipFlag : 0);
    }
    /// <summary>
    /// Both processors' ROMCTRL go back to ReleaseReset alone. The pending word event is cancelled
    /// and save memory deselected, so half-done transfers don't carry over.
    /// </summary>
    public static void Reset()
    {
        _control = 0;
        _writtenControl = 0;
        _data = 0;
        _isDataKnown = false;
        _busyUntil = 0;
        Array.Fill(ROMControls, ROMCTRLAtBoot);
        Array.Clear(Command);
        _address = 0;
        _position = 0;
        _length = 0;
        _cyclesPerByte = 0;
        _readyAt = 0;
        _word = 0;
        _isWordReady = false;
        WordReady.Cancel();
        SaveMemory.Deselect();
    }
    /// <summary>
    /// Only two secure-area ROMCTRL values are accepted, picking no flag or the new-protocol flag;
    /// the other header word is read only for the error message.
    /// </summary>
    static uint ProtocolFlag(byte[] rom)
    {
        var rom_ctrl = System.Buffers.Binary.BinaryPrimitives.ReadUInt32LittleEndian(
        ((ReadOnlySpan<byte>)rom).Slice(HeaderROMCTRLData));
        var rom_ctrl_secure=System.Buffers.Binary.BinaryPrimitives.ReadUInt32LittleEndian(
        ((ReadOnlySpan<byte>)rom).Slice(HeaderROMCTRLSecure));
        return rom_ctrl_secure switch
        {
            0x001808F8 => 0,
            0x081808F8 => NewProtocolChipFlag,
            _ => throw new ArgumentException(
                $"The cartridge header has ROMCTRL values 0x{rom_ctrl:X8} " +
                $"and 0x{rom_ctrl_secure:X8}, which aren't supported.")
        };
    }
    /// <summary>
    /// The low half is the control value plus SPIBusy while the reader's clock is before
    /// _busyUntil; the high half is the last received byte.
    /// </summary>
    static uint ReadAUXSPI(Processor processor, uint mask)
    {
        CheckAccess(processor);
        uint value = 0;
        if((mask & 0xFFFF) != 0)
            value |= _control | (SystemClock.CyclesOf(processor) < _busyUntil
                ? (uint)SPIBusy : 0);
        if((mask & 0xFFFF0000) != 0)
        {
            if(!_isDataKnown)
                throw new NotSupportedException(
                    $"The {processor} read AUXSPIDATA before any transfer.");
            value |= (uint)_data << 16;
        }
        return value;
    }
    static void WriteAUXSPI(Processor processor, uint value, uint mask)
    {
        CheckAccess(processor);
        if((mask & 0xFFFF) != 0)
        {
            _control = (ushort)(IORegisters.Merge(_control, value, mask) &
            AUXSPICNTWritable);
            _writtenControl |= (ushort)mask;
        }
        // Only a write touching bits 16-23 sends a byte, so a halfword write to the control alone
        // never clocks the bus.
        if((mask & 0xFF0000) != 0)
            TransferSPI(processor, (byte)(value >> 16));
    }
    static void TransferSPI(Processor processor, byte value)
    {
        // SPI needs SerialMode and SlotEnable both set.
        if((_control & (SerialMode | SlotEnable)) == (SerialMode | SlotEnable))
        {
            var now = SystemClock.CyclesOf(processor);
            if(now < _busyUntil)
                throw new NotSupportedException(
                $"The {processor} wrote AUXSPIDATA while the last transfer " +
                "was still busy.");
            _data = SaveMemory.Transfer(value);
            _isDataKnown = true;
            // Byte time is 536223712 divided by the rate picked by the low two control bits, in
            // whole cycles: index 0 gives 134 and index 3 gives 1047.
            _busyUntil = now +
            536223712L / BaudRates[_control & 3];
            // Without SPIHoldChipselect, save memory is deselected after this byte, ending its
            // command.
            if((_control & SPIHoldChipselect) == 0)
                SaveMemory.Deselect();
        }
        else
            throw new NotSupportedException(
            $"The {processor} wrote AUXSPIDATA with AUXSPICNT set " +
            $"to 0x{_control:X4}.");
    }

    static uint ReadROMCTRL(Processor processor)
    {
        CheckAccess(processor);
        // The ready bit is added at read time; the stored copy never holds it.
        return ROMControls[(int)processor] | (_isWordReady &&
        _transferOwner == processor ? DataWordReady : 0u);
    }
    static void WriteROMCTRL(Processor processor, uint value, uint mask)
    {
        CheckAccess(processor);
        // Each processor keeps its own ROMCTRL copy.
        ref var control = ref ROMControls[(int)processor];
        if((control & BlockStart) != 0)
            throw new NotSupportedException(
            $"The {processor} wrote ROMCTRL during a game card transfer.");
        // Only ROMCTRLStored bits merge in, so the start and ready bits can't be stored this way.
        // ORing the old ReleaseReset back keeps that bit set once set.
        control = (IORegisters.Merge(control, value, mask) &
        ROMCTRLStored) | (control & ReleaseReset);
        // The start bit is set only when this access writes it.
        if((value & mask & BlockStart) != 0)
        {
            control |= BlockStart;
            StartTransfer(processor, control);
        }
    }
    static void StartTransfer(Processor processor, uint control)
    {
        // ROM mode needs SlotEnable with SerialMode clear, the reverse of the SPI condition.
        if((_control & (SerialMode | SlotEnable)) != SlotEnable)
            throw new NotSupportedException(
                $"The {processor} started a game card ROM transfer " +
                $"with AUXSPICNT set to 0x{_control:X4}.");
        // Needs ReleaseReset set and WriteDirection clear, so only reads are modelled.
        if((control & (WriteDirection | ReleaseReset)) != ReleaseReset)
            throw new NotSupportedException(
                $"The {processor} started a game card transfer with " +
                $"ROMCTRL 0x{control:X8}, which isn't supported.");
        // Bits 24-26 give the size; only 1 (0x200 bytes, 128 words) and 7 (4 bytes) are accepted.
        var blockSize = (int)(control >> 24) & FourByteBlock;
        _length = blockSize switch
        {
            Block200h => 0x200,      
            FourByteBlock => 4,     
            _ => throw new NotSupportedException(
                $"The {processor} started a game card transfer with " +
                $"block size {blockSize}, which isn't supported.")
        };
        switch(Command[0])
        {
            // GetData takes a big-endian address from command bytes 1-4, then shares the GetChipID
            // setup.
            case GetData:
                _address = System.Buffers.Binary.BinaryPrimitives.ReadUInt32BigEndian(
                    ((ReadOnlySpan<byte>)Command).Slice(1));
                goto case GetChipID;
            case GetChipID:
                _transferOwner = processor;
                _position = 0;
                // A byte costs 10 cycles, or 16 with SlowCLK. The first word waits for 8 command
                // bytes, the gap from bits 0-12 and its own 4 bytes: gap 23 at the fast clock
                // gives (8+23+4)*10 = 350.
                _cyclesPerByte = ((control & SlowCLK) != 0 ? 8L : 5) * 2;
                var cycles = (CommandBytes + (control & Gap1Length) + 4L) *
                    _cyclesPerByte;
                WordReady.ScheduleAt(SystemClock.CyclesOf(processor) + cycles);
                break;
            default:
                throw new NotSupportedException(
                    $"The {processor} sent game card command 0x{Command[0]:X2}, " +
                    $"which isn't supported.");
        }
    }
    /// <summary>
    /// Runs from the clock event with its due time. It packs four bytes little-endian starting at
    /// _position and notifies the owner's DMA.
    /// </summary>
    static void OnWordReady(long dueAt)
    {
        _word = 0;
        for(var index = 0; index < 4; index++)
            _word |= (uint)DataByte(_position + index) << (index * 8);
        _readyAt = dueAt;
        _isWordReady = true;
        Hardware.DMAOf(_transferOwner).OnCardWordReady();
    }
    static byte DataByte(int offset)
    {
        // The chip ID repeats every four bytes.
        if(Command[0] == GetChipID)
            return (byte)(ChipID >> ((offset & 3) * 8));
        // Only the low 12 bits advance, so reads wrap inside a 4KB block: address 0x12FFE at
        // offset 4 gives 0x12002. Masking with capacity minus one works because Insert only
        // accepts powers of two.
        var address = _address & 0xFFFFF000;
        address |= (_address + (uint)offset) & 0xFFF;
        address &= _capacity - 1;
        // Cartridges redirect reads from the first 32KB to 8000-81FFh.
        if(address < FirstDataAddress)
            address = FirstDataAddress + (address & RedirectMask);
        // After redirection 0x1234 becomes 0x8034; addresses past the image's end read 0xFF.
        return address < _rom.Length ? _rom[(int)address] : (byte)0xFF;
    }
    static uint ReadData(Processor processor)
    {
        CheckAccess(processor);
        if(!_isWordReady)
            throw new NotSupportedException(
                $"The {processor} read the game card data port with no word ready.");
        // Each read consumes the ready word and moves on four bytes.
        _isWordReady = false;
        _position += 4;
        // The next word is due four byte-times after the later of now and the last due time. A
        // slow reader delays the stream, but an early one can't speed it up.
        if(_position < _length)
            WordReady.ScheduleAt(
            Math.Max(SystemClock.CyclesOf(processor), _readyAt) + 4 * _cyclesPerByte);
        else
        {
            // After the last word (the 128th read for 0x200 bytes), the owner's start bit clears.
            // The interrupt fires only if AUXSPICNT has TransferReadyIRQ.
            ROMControls[(int)_transferOwner] &= ~BlockStart;
            if((_control & TransferReadyIRQ) != 0)
                Hardware.InterruptsOf(_transferOwner).Raise(
                Interrupt.CardTransferComplete);
        }
        return _word;
    }
    static void CheckAccess(Processor processor)
    {
        // Ownership comes from ARM9's register for both processors: bit 0x800 set gives the slot
        // to ARM7.
        var owner = (ARM9.IO.ExternalMemoryControl & ARM7SlotAccess) !=
        0 ? Processor.ARM7 : Processor.ARM9;
        if(processor != owner)
            throw new NotSupportedException(
                $"The {processor} used the game card registers while " +
                $"the slot belonged to the {owner}.");
    }
    /// <summary>
    /// Indexed by the low two AUXSPICNT bits.
    /// </summary>
    static readonly long[] BaudRates = [4000000, 2000000, 1000000, 512000];
    static readonly uint[] ROMControls = new uint[2];
    static readonly byte[] Command = new byte[CommandBytes];
    /// <summary>
    /// Single event shared by all word deliveries; Reset cancels it.
    /// </summary>
    static readonly SystemClock.Event WordReady =
        SystemClock.CreateEvent(OnWordReady);

    static byte[] _rom = [];
}

/// <summary>
/// Returns halfwords and timings for the second slot's ROM range, computed from external memory
/// control registers and never from an image.
/// </summary>
static class GBASlot
{
    const uint ARM7Access = 0x80;

    /// <summary>
    /// True for top address byte 0x08 or 0x09.
    /// </summary>
    public static bool IsROM(uint address) =>
    (address >> 24) is 0x08 or 0x09;
    /// <summary>
    /// Two halfword reads: address in the low half, address+2 in the high half.
    /// </summary>
    public static uint Read32(Processor processor, uint address) =>
    Read16(processor, address) | (uint)(Read16(processor, address + 2) << 16);
    public static ushort Read16(Processor processor, uint address)
    {
        // The processor without access reads 0: ARM7 needs bit 0x80 of ARM9's register set, and
        // ARM9 needs it clear.
        if((ARM9.IO.ExternalMemoryControl & ARM7Access) != 0 !=
            (processor == Processor.ARM7))
            return 0;
        if(Hardware.Model == Model.DSi)
            return 0xFFFF;
        // The value follows the first access time. At 6 or 8 it is the truncated halfword index,
        // so 0x08000010 gives 0x0008; at 10 that is ORed with 0xFE08, giving 0xFE08; at 18 it is
        // 0xFFFF.
        return FirstAccessTime(processor) switch
        {
            6 or 8 => (ushort)(address >> 1),
            10 => (ushort)((address >> 1) | 0xFE08),
            _ => 0xFFFF
        };
    }
    /// <summary>
    /// Reads the aligned halfword and shifts odd addresses down 8 bits.
    /// </summary>
    public static byte Read8(Processor processor, uint address) =>
    (byte)(Read16(processor, address & ~1U) >> (((int)address & 1) * 8));
    /// <summary>
    /// ARM9 adds 3 to the first access time and ARM7 subtracts 1. 32-bit accesses add the second
    /// time, and the sum doubles: ARM9 at 6 with bit 0x10 set gives (9+4)*2 = 26.
    /// </summary>
    public static long Cycles(Processor processor, int size)
    {
        var cycles = processor == Processor.ARM9
        ? FirstAccessTime(processor) + 3L
        : FirstAccessTime(processor) - 1L;
        return (size == 4 ? cycles + SecondAccessTime(processor) : cycles) * 2;
    }

    /// <summary>
    /// Timings use each processor's own register, while access in Read16 uses ARM9's.
    /// </summary>
    static uint Control(Processor processor) =>
    processor == Processor.ARM9
    ? ARM9.IO.ExternalMemoryControl
    : ARM7.IO.ExternalMemoryControl;

    /// <summary>
    /// Bits 2-3 map 0 to 10, 1 to 8, 2 to 6 and 3 to 18.
    /// </summary>
    static int FirstAccessTime(Processor processor) =>
    (Control(processor) >> 2 & 3) switch
    {
        0 => 10,
        1 => 8,
        2 => 6,
        _ => 18
    };

    static int SecondAccessTime(Processor processor) =>
    (Control(processor) & 0x10) != 0 ? 4 : 6;
}
