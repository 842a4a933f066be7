namespace NTRModern;

sealed class Timers
{
    /// <summary>
    /// Makes the timer count the number of times that the timer one below it has overflowed, instead of counting bus cycles.
    /// </summary>
    const ushort CountUp = 0x4;
    /// <summary>
    /// Sends the Timer interrupt to the timer's processor when the timer overflows.
    /// </summary>
    const ushort IRQEnable = 0x40;
    /// <summary>
    /// Starts the timer.
    /// </summary>
    const ushort Start = 0x80;

    readonly Processor _processor;
    readonly Interrupts _interrupts;
    readonly Timer[] _all;

    public Timers(Processor processor, Interrupts interrupts)
    {
        _processor = processor;
        _interrupts = interrupts;
        _all =
        [
            new Timer(this, 0),
            new Timer(this, 1),
            new Timer(this, 2),
            new Timer(this, 3),
        ];
    }

    public ushort ReadCounter(int timer) => _all[timer].Counter;
    public ushort ReadControl(int timer) => _all[timer].Control;
    public ushort ReadReload(int timer) => _all[timer].Reload;
    public void WriteReload(int timer, ushort value) => _all[timer].Reload = value;
    public void WriteControl(int timer, ushort value) => _all[timer].WriteControl(value);
    public void Reset()
    {
        foreach (var timer in _all)
            timer.Reset();
    }

    long Now => SystemClock.CyclesOf(_processor);

    sealed class Timer
    {
        readonly Timers _timers;
        readonly int _index;
        readonly SystemClock.Event _overflow;
        ushort _counter;
        long _zeroAt;

        public Timer(Timers timers, int index)
        {
            _timers = timers;
            _index = index;
            _overflow = SystemClock.CreateEvent(Overflow);
        }

        public ushort Reload { get; set; }
        public ushort Control { get; private set; }
        public ushort Counter
        {
            // While clocked, the count is derived from elapsed cycles. Example: 2 cycles per tick,
            // 100 cycles past _zeroAt reads 50. The cast wraps it to 16 bits.
            get => !IsClocked ? _counter : (ushort)((_timers.Now - _zeroAt) / CyclesPerTick);
        }
        bool IsRunning => (Control & Start) != 0;
        bool IsClocked => IsRunning && (Control & CountUp) == 0;
        long CyclesPerTick
        {
            get
            {
                var prescaler = (Control & 0b11) switch
                {
                    0b00 => 0,
                    0b01 => 6,
                    0b10 => 8,
                    _    => 10,
                };
                // Cycles per tick are 2, 128, 512 or 2048.
                return 2L << prescaler;
            }
        }

        public void WriteControl(ushort value)
        {
            // The mask leaves out the count-up bit for timer 0, which has no timer below it.
            var writable = (ushort)(value & (_index == 0 ? 0xC3 : 0xC7));
            // A rising edge of the start bit loads the counter with the reload value. A timer that's already running keeps counting.
            var startsTimer = !IsRunning && (writable & Start) != 0;
            // A clocked timer that keeps its start bit, clock source and prescaler keeps its tick phase.
            if (IsClocked && (writable & (Start | CountUp | 0b11)) == (Control & (Start | CountUp | 0b11)))
            {
                Control = writable;
                return;
            }
            // Counter is read before Control changes, so it uses the old settings. Stopping or
            // changing the prescaler latches the current count.
            _counter = startsTimer ? Reload : Counter;
            Control = writable;
            if (IsClocked)
                RunFrom(_counter, _timers.Now);
            else
                _overflow.Cancel();
        }

        public void Reset()
        {
            Reload = 0;
            Control = 0;
            _counter = 0;
            _overflow.Cancel();
        }

        /// <summary>
        /// Starts counting as if the counter had read <paramref name="counter"/> at <paramref name="startedAt"/>.
        /// </summary>
        void RunFrom(ushort counter, long startedAt)
        {
            // Example: counter 0xFF00, 2 cycles per tick, start at 1000. Then _zeroAt is -129560
            // and the overflow is at 1512, which is 0x100 ticks later.
            _zeroAt = startedAt - counter * CyclesPerTick;
            _overflow.ScheduleAt(_zeroAt + (0x10000 * CyclesPerTick));
        }

        void Overflow(long overflowedAt)
        {
            // Reloads from the scheduled overflow cycle, not the current one, so the period
            // doesn't drift with sync timing.
            if (IsClocked)
                RunFrom(Reload, overflowedAt);
            else
                _counter = Reload;
            if ((Control & IRQEnable) != 0)
                _timers._interrupts.Raise((Interrupt)((uint)Interrupt.Timer0 << _index));
            if (_index < 3)
                _timers._all[_index + 1].CountOverflowBelow(overflowedAt);
        }
        /// <summary>
        /// Counts an overflow of the timer one below this one.
        /// </summary>
        /// <remarks>
        /// This only does anything when the timer is set to count up.
        /// If this is called when the timer is clocked by the system, then it won't count up.
        /// </remarks>
        void CountOverflowBelow(long overflowedAt)
        {
            // A count-up wrap to 0 overflows at the same cycle, which can carry up through several
            // timers.
            if (IsRunning && (Control & CountUp) != 0 && ++_counter == 0)
                Overflow(overflowedAt);
        }
    }
}
