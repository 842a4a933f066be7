namespace NTRModern;

/// <summary>
/// A processor's four DMA channels, each moving data between addresses on the bus when its
/// start timing comes, without the CPU.
/// </summary>
sealed class DMA
{
    /// <summary>
    /// The first register word; each channel has three, its source, destination and control.
    /// </summary>
    const uint FirstRegister = 0xB0;
    const uint ChannelSize = 12;
    /// <summary>
    /// Offsets of a channel's registers from its first.
    /// </summary>
    const uint SourceRegister = 0, DestinationRegister = 4;
    /// <summary>
    /// The control word's bits: the word count is below bit 21 and the rest are the settings.
    /// </summary>
    const int DestinationControlShift = 21, SourceControlShift = 23, StartTimingShift = 27;
    const uint Repeat = 1u << 25;
    const uint Is32Bit = 1u << 26;
    const uint IRQEnable = 1u << 30;
    const uint Enable = 1u << 31;
    /// <summary>
    /// The address steps: increment, decrement, fixed and, for the destination only, increment
    /// then reload at each repeat.
    /// </summary>
    const int Increment = 0, Decrement = 1, Fixed = 2, IncrementReload = 3;

    /// <summary>
    /// The start timings, as the ARM9 numbers them. The ARM7 has only a 2-bit field at bits 28
    /// and 29, so its values are mapped onto these.
    /// </summary>
    enum Timing
    {
        Immediate,
        VBlank,
        HBlank,
        DisplayStart,
        MainMemoryDisplay,
        GameCard,
        GBASlot,
        GeometryFIFO,
        Wifi,
    }

    /// <summary>
    /// The most words one geometry FIFO request moves.
    /// </summary>
    const uint GeometryFIFOBurst = 112;

    readonly Processor _processor;
    readonly Interrupts _interrupts;
    readonly Channel[] _channels;

    public DMA(Processor processor, Interrupts interrupts)
    {
        _processor = processor;
        _interrupts = interrupts;
        _channels = [new(this, 0), new(this, 1), new(this, 2), new(this, 3)];
    }

    /// <summary>
    /// Reads the register word at the given I/O offset, from 0xB0 to 0xDC.
    /// </summary>
    public uint Read(uint word)
    {
        var (channel, register) = Locate(word);
        return register switch
        {
            SourceRegister => channel.Source,
            DestinationRegister => channel.Destination,
            _ => channel.Control,
        };
    }

    /// <summary>
    /// Writes the whole register word at the given I/O offset, already merged with its current
    /// value.
    /// </summary>
    public void Write(uint word, uint value)
    {
        var (channel, register) = Locate(word);
        switch (register)
        {
            case SourceRegister:
                channel.Source = value & channel.SourceMask;
                break;
            case DestinationRegister:
                channel.Destination = value & channel.DestinationMask;
                break;
            default:
                channel.WriteControl(value);
                break;
        }
    }

    public void Reset()
    {
        foreach (var channel in _channels)
            channel.Reset();
    }

    /// <summary>
    /// Called at the start of each visible line's HBlank.
    /// </summary>
    public void OnHBlank() => Trigger(Timing.HBlank);

    /// <summary>
    /// Called at the start of VBlank.
    /// </summary>
    public void OnVBlank() => Trigger(Timing.VBlank);

    /// <summary>
    /// Called when the game card has a word ready in its data port for this processor.
    /// </summary>
    public void OnCardWordReady() => Trigger(Timing.GameCard);

    /// <summary>
    /// Called while the geometry engine's command FIFO holds less than half its entries.
    /// </summary>
    public void OnGeometryFIFOLessThanHalfFull() => Trigger(Timing.GeometryFIFO);

    /// <summary>
    /// Runs every enabled channel waiting for the timing, lowest numbered first, as that one has
    /// the highest priority.
    /// </summary>
    void Trigger(Timing timing)
    {
        foreach (var channel in _channels)
            if (channel.IsWaitingFor(timing))
                channel.Run();
    }

    (Channel Channel, uint Register) Locate(uint word)
    {
        var offset = word - FirstRegister;
        return (_channels[offset / ChannelSize], offset % ChannelSize);
    }

    sealed class Channel
    {
        readonly DMA _dma;
        readonly int _index;
        /// <summary>
        /// Where the running transfer has reached, and how many units it has left.
        /// </summary>
        uint _source, _destination, _remaining;
        /// <summary>
        /// Set while a transfer runs, so a trigger that the transfer itself causes, such as a
        /// geometry FIFO write, doesn't start it again inside itself.
        /// </summary>
        bool _isRunning;

        public Channel(DMA dma, int index)
        {
            _dma = dma;
            _index = index;
        }

        public uint Source { get; set; }
        public uint Destination { get; set; }
        public uint Control { get; private set; }

        bool IsARM9 => _dma._processor == Processor.ARM9;

        /// <summary>
        /// The ARM7's channel 0 only reaches internal memory, below 0x08000000, and its channels 0
        /// to 2 only write there.
        /// </summary>
        public uint SourceMask => IsARM9 || _index != 0 ? 0x0FFFFFFEu : 0x07FFFFFEu;
        public uint DestinationMask => IsARM9 || _index == 3 ? 0x0FFFFFFEu : 0x07FFFFFEu;

        /// <summary>
        /// The bits of the word count. The ARM9's channels count 21 bits, and the ARM7's 14, but
        /// for channel 3's 16.
        /// </summary>
        uint CountMask => IsARM9 ? 0x1FFFFFu : _index == 3 ? 0xFFFFu : 0x3FFFu;

        /// <summary>
        /// A count of 0 moves the most the count can hold plus one, e.g. 0x4000 on the ARM7's
        /// channel 0.
        /// </summary>
        uint Count => (Control & CountMask) is var count and not 0 ? count : CountMask + 1;

        uint Writable => CountMask | (IsARM9 ? 0xFFE00000u : 0xF7E00000u);

        Timing StartTiming => IsARM9
            ? (Timing)((Control >> StartTimingShift) & 7)
            : ((Control >> 28) & 3) switch
            {
                0 => Timing.Immediate,
                1 => Timing.VBlank,
                2 => Timing.GameCard,
                _ => Timing.Wifi,
            };

        public bool IsWaitingFor(Timing timing) =>
            (Control & Enable) != 0 && !_isRunning && StartTiming == timing;

        public void WriteControl(uint value)
        {
            var wasEnabled = (Control & Enable) != 0;
            Control = value & Writable;
            if (wasEnabled || (Control & Enable) == 0)
                return;
            // A rising enable bit latches the addresses and the count for the transfer.
            _source = Source;
            _destination = Destination;
            _remaining = Count;
            switch (StartTiming)
            {
                case Timing.Immediate:
                    Run();
                    break;
                // The geometry FIFO asks for data for as long as it is under half full, so a
                // channel enabled while it already is starts at once.
                case Timing.GeometryFIFO:
                    if (GeometryEngine.IsFIFOLessThanHalfFull)
                        Run();
                    break;
                case Timing.VBlank or Timing.HBlank or Timing.GameCard:
                    break;
                default:
                    throw new NotSupportedException(
                        $"The {_dma._processor} started DMA {_index} with control 0x{Control:X8}, " +
                        "whose timing isn't supported.");
            }
        }

        public void Reset()
        {
            Source = 0;
            Destination = 0;
            Control = 0;
            _source = _destination = _remaining = 0;
            _isRunning = false;
        }

        /// <summary>
        /// Moves one start's worth of units: all that are left, or for the geometry FIFO bursts of
        /// them for as long as it stays under half full. Then the channel either waits for its
        /// next start or ends.
        /// </summary>
        public void Run()
        {
            var isGeometryFIFO = StartTiming == Timing.GeometryFIFO;
            _isRunning = true;
            try
            {
                do
                    Move(isGeometryFIFO ? Math.Min(_remaining, GeometryFIFOBurst) : _remaining);
                while (isGeometryFIFO && _remaining != 0 && GeometryEngine.IsFIFOLessThanHalfFull);
            }
            finally
            {
                _isRunning = false;
            }

            if (_remaining != 0)
                return;
            if ((Control & IRQEnable) != 0)
                _dma._interrupts.Raise((Interrupt)((uint)Interrupt.DMA0 << _index));
            // A repeating channel that isn't immediate starts over at its next timing, with the
            // count and, in that mode, the destination reloaded.
            if ((Control & Repeat) != 0 && StartTiming != Timing.Immediate)
            {
                _remaining = Count;
                if (((Control >> DestinationControlShift) & 3) == IncrementReload)
                    _destination = Destination;
            }
            else
                Control &= ~Enable;
        }

        void Move(uint units)
        {
            var size = (Control & Is32Bit) != 0 ? 4u : 2u;
            var sourceStep = Step((int)(Control >> SourceControlShift) & 3, size);
            var destinationStep = Step((int)(Control >> DestinationControlShift) & 3, size);
            for (var unit = 0u; unit < units; unit++)
            {
                if (size == 4)
                    Write32(_destination, Read32(_source));
                else
                    Write16(_destination, Read16(_source));
                _source += sourceStep;
                _destination += destinationStep;
            }
            _remaining -= units;
        }

        /// <summary>
        /// The step an address takes after each unit in the given mode, e.g. -4 for decrementing
        /// words.
        /// </summary>
        uint Step(int mode, uint size) => mode switch
        {
            Increment or IncrementReload => size,
            Decrement => (uint)-(int)size,
            _ => 0,
        };

        uint Read32(uint address) => IsARM9 ? ARM9.Memory.ReadBus32(address) : ARM7.Memory.Read32(address);
        ushort Read16(uint address) => IsARM9 ? ARM9.Memory.ReadBus16(address) : ARM7.Memory.Read16(address);
        void Write32(uint address, uint value)
        {
            if (IsARM9) ARM9.Memory.WriteBus32(address, value);
            else ARM7.Memory.Write32(address, value);
        }
        void Write16(uint address, ushort value)
        {
            if (IsARM9) ARM9.Memory.WriteBus16(address, value);
            else ARM7.Memory.Write16(address, value);
        }
    }
}
