using System.Runtime.ExceptionServices;
using System.Threading;

namespace NTRModern;

/// <summary>
/// Runs the two CPUs in lockstep, so that code running on each one sees a unified timeline that matches the real hardware.
/// </summary>
static class SystemClock
{
    /// <summary>
    /// The number of CPU cycles per wall-clock second on the real hardware.
    /// </summary>
    public const long CyclesPerSecond = 67_027_964;
    /// <summary>
    /// The number of CPU cycles per bus cycle.
    /// </summary>
    public const long BusCycle = 2;
    /// <summary>
    /// Caps how far ahead of the other one a CPU can run at once.
    /// </summary>
    public const long MaxLead = 4260;
    /// <summary>
    /// The stack size of each host thread, in bytes.
    /// </summary>
    const int StackSize = 64 * 1024 * 1024;

    /// <summary>
    /// Gets the cycle counter of a CPU.
    /// </summary>
    /// <param name="processor">The CPU.</param>
    /// <returns>A reference to the CPU's cycle counter.</returns>
    public static ref long CyclesOf(Processor processor)
    {
        if (processor == Processor.ARM9)
            return ref ARM9.Scheduler.Cycles;
        return ref ARM7.Scheduler.Cycles;
    }
    /// <summary>
    /// Gets the cycle at which a CPU next has to synchronize.
    /// </summary>
    /// <param name="processor">The CPU.</param>
    /// <returns>A reference to the CPU's next synchronization point.</returns>
    public static ref long NextEventOf(Processor processor)
    {
        if (processor == Processor.ARM9)
            return ref ARM9.Scheduler.NextEvent;
        return ref ARM7.Scheduler.NextEvent;
    }
    /// <summary>
    /// Schedules code to run on the CPUs.
    /// </summary>
    /// <param name="callback">The code to run, receiving the CPU cycle it runs on.</param>
    /// <returns>The scheduled code.</returns>
    public static Event CreateEvent(Action<long> callback)
    {
        // Events stay registered for the rest of the run. A new event is unscheduled (When is
        // long.MaxValue) until ScheduleAt. Every sync scans all registered events, so each one
        // adds to the cost of synchronizing.
        var result = new Event(callback);
        Events.Add(result);
        return result;
    }
    /// <summary>
    /// Creates a host thread that runs code on a CPU once it's resumed.
    /// </summary>
    /// <param name="processor">The processor that will run on the new host thread.</param>
    /// <param name="code">The code to run on that host thread.</param>
    /// <returns>The new host thread.</returns>
    public static HostThread CreateThread(Processor processor, Action code)
    {
        // The thread starts now but blocks on Running. Its code runs only once something releases
        // it.
        var thread = new HostThread(processor, self =>
        {
            Run(processor, code, self);
        });
        Threads.Add(thread);
        thread.Thread.Start();
        return thread;
    }
    /// <summary>
    /// Starts both CPUs from their scheduled code and waits until both stop.
    /// </summary>
    /// <param name="arm9">The code to run on the ARM9. When the code returns, the ARM9 stops.</param>
    /// <param name="arm7">The code to run on the ARM7. When the code returns, the ARM7 stops.</param>
    public static void Run(Action arm9, Action arm7)
    {
        _failure = null;
        _isFinished = false;
        Array.Clear(WakeConditions);
        Array.Clear(IsStopped);
        Threads.Clear();
        // The count of 2 makes Wait return only after both CPUs have stopped. Only the ARM9 is
        // released here; the ARM7 first runs when the ARM9 hands off.
        using var runningCPUs = new CountdownEvent(2);
        _runningCPUs = runningCPUs;
        Current[(int)Processor.ARM9] = CreateThread(Processor.ARM9, arm9);
        Current[(int)Processor.ARM7] = CreateThread(Processor.ARM7, arm7);
        Current[(int)Processor.ARM9].Running.Release();
        runningCPUs.Wait();
        // Set before releasing the threads, so each blocked thread wakes into ThrowIfStopping,
        // throws Stopping and unwinds. Threads also holds threads created later, so those are
        // joined too.
        _isFinished = true;
        foreach (var thread in Threads)
        {
            thread.Running.Release();
            thread.Thread.Join();
        }
        if (_failure != null)
            ExceptionDispatchInfo.Capture(_failure).Throw();
    }
    /// <summary>
    /// Gets the host thread that a CPU is running on.
    /// </summary>
    /// <param name="processor">The CPU.</param>
    /// <returns>The host thread.</returns>
    public static HostThread CurrentThread(Processor processor) => Current[(int)processor];
    /// <summary>
    /// Switches a CPU to another host thread, and waits until the current one is resumed.
    /// </summary>
    /// <param name="processor">The CPU.</param>
    /// <param name="thread">The host thread to switch to.</param>
    public static void ResumeThreadAndWait(Processor processor, HostThread thread)
    {
        var current = Current[(int)processor];
        // Current is updated before the release, so the woken thread is already recorded as the
        // CPU's thread.
        Current[(int)processor] = thread;
        thread.Running.Release();
        current.Running.Wait();
        ThrowIfStopping(current);
    }
    /// <summary>
    /// Switches a CPU to another host thread, and ends the current one.
    /// </summary>
    /// <param name="processor">The CPU.</param>
    /// <param name="thread">The host thread to switch to.</param>
    public static void ResumeThreadAndExit(Processor processor, HostThread thread)
    {
        Current[(int)processor] = thread;
        // Run catches this and releases the next thread in its finally block. The next thread
        // therefore starts only after this one's stack has unwound.
        throw new ThreadTerminated(thread);
    }
    /// <summary>
    /// Ends a host thread that isn't running, and waits for it to finish.
    /// </summary>
    /// <param name="thread">The host thread to end.</param>
    public static void DestroyThread(HostThread thread)
    {
        // The thread must be blocked on Running. IsDestroyed makes ThrowIfStopping throw
        // ThreadTerminated with no successor. Because the thread isn't Current, Run won't mark the
        // CPU stopped.
        thread.IsDestroyed = true;
        thread.Running.Release();
        thread.Thread.Join();
    }
    /// <summary>
    /// Runs code on a CPU without spending any of its cycles or synchronizing with the other CPU.
    /// </summary>
    /// <param name="self">The CPU running the code.</param>
    /// <param name="work">The code to run.</param>
    public static void RunUntimed(Processor self, Action work)
    {
        // The saved count is restored afterwards, so the work costs no cycles. With NextEvent at
        // long.MaxValue, the CPU won't reach a sync point during the work.
        var cycles = CyclesOf(self);
        NextEventOf(self) = long.MaxValue;
        _untimedDepth++;
        try
        {
            work();
        }
        finally
        {
            CyclesOf(self) = cycles;
            _untimedDepth--;
            // Only the outermost call recomputes the limit. This also picks up events scheduled
            // during the work, since ScheduleAt skips NextEvent while untimed. The other CPU's
            // sync point is lowered as ScheduleAt would have, since it may be waiting in CatchUp,
            // which keeps it.
            if (_untimedDepth == 0)
            {
                NextEventOf(self) = Limit(self);
                NextEventOf(Other(self)) = Math.Min(NextEventOf(Other(self)), EarliestEvent());
            }
        }
    }
    /// <summary>
    /// Runs any events that are due, and lets the other CPU run until this one is within its lead again.
    /// </summary>
    /// <param name="self">The CPU that's synchronizing.</param>
    public static void Synchronize(Processor self)
    {
        if (_untimedDepth > 0)
            return;
        while (true)
        {
            RunDueEvents();
            if (CyclesOf(self) < Limit(self))
                break;
            // With the other CPU stopped, only events bound the limit. RunDueEvents then runs
            // them, which moves the limit forward.
            if (!IsStopped[(int)Other(self)])
                HandOff(self);
        }
        // The CPU can run until this cycle before calling Synchronize again.
        NextEventOf(self) = Limit(self);
    }
    /// <summary>
    /// Lets the other CPU run until it has caught up with this one.
    /// </summary>
    /// <param name="self">The CPU that's waiting.</param>
    public static void CatchUp(Processor self)
    {
        if (_untimedDepth > 0)
            return;
        var other = Other(self);
        while (!IsStopped[(int)other] && CyclesOf(other) < CyclesOf(self))
            HandOff(self);
    }
    /// <summary>
    /// Stops a CPU until it's interrupted.
    /// </summary>
    /// <param name="self">The CPU that halts.</param>
    /// <param name="isInterrupted">Tells whether the CPU has been interrupted.</param>
    /// <exception cref="InvalidOperationException">Thrown when nothing could ever interrupt the CPU.</exception>
    public static void Halt(Processor self, Func<bool> isInterrupted)
    {
        var other = Other(self);
        WakeConditions[(int)self] = isInterrupted;
        try
        {
            // Each pass skips this CPU's clock forward instead of stepping it. It jumps to the
            // next event, but never past a running other CPU. The clock never moves back.
            while (!isInterrupted())
            {
                var nextEvent = EarliestEvent();
                var otherWakeCondition = WakeConditions[(int)other];
                var otherIsIdle = IsStopped[(int)other] || otherWakeCondition != null && !otherWakeCondition();
                // Both CPUs idle with no event pending means nothing can ever raise an interrupt.
                if (otherIsIdle && nextEvent == long.MaxValue)
                    throw new InvalidOperationException($"The {self} is waiting for an interrupt that will never come.");
                ref var cycles = ref CyclesOf(self);
                cycles = Math.Max(cycles, otherIsIdle ? nextEvent : Math.Min(nextEvent, CyclesOf(other)));
                // A non-null wake condition means the other CPU is halted too. Its clock is
                // dragged along so the two stay together.
                if (otherWakeCondition != null)
                    CyclesOf(other) = Math.Max(CyclesOf(other), cycles);
                RunDueEvents();
                if (!isInterrupted() && !IsStopped[(int)other])
                    HandOff(self);
            }
        }
        finally
        {
            // Cleared even when the wait unwinds through Stopping, so the other CPU doesn't see a
            // stale halt.
            WakeConditions[(int)self] = null;
        }
        NextEventOf(self) = Limit(self);
    }
    /// <summary>
    /// Gets the other CPU.
    /// </summary>
    /// <param name="processor">A CPU.</param>
    /// <returns>The CPU that isn't <paramref name="processor"/>.</returns>
    public static Processor Other(Processor processor) => processor != Processor.ARM9 ? Processor.ARM9 : Processor.ARM7;
    /// <summary>
    /// Cancels all events and resets both CPUs' timelines.
    /// </summary>
    public static void Reset()
    {
        // Events are only cancelled. They stay registered for reuse.
        foreach (var scheduled in Events)
            scheduled.Cancel();
        Array.Clear(WakeConditions);
        Array.Clear(IsStopped);
        ARM9.Scheduler.Cycles = 0;
        ARM7.Scheduler.Cycles = 0;
        ARM9.Scheduler.NextEvent = long.MaxValue;
        ARM7.Scheduler.NextEvent = long.MaxValue;
    }

    static void Run(Processor processor, Action code, HostThread thread)
    {
        HostThread? next = null;
        try
        {
            thread.Running.Wait();
            ThrowIfStopping(thread);
            // Computed only once the thread first runs, because the other CPU's clock may have
            // moved while this thread waited.
            NextEventOf(processor) = Limit(processor);
            code();
        }
        catch (Stopping)
        {
        }
        catch (ThreadTerminated terminated)
        {
            next = terminated.Next;
        }
        catch (Exception exception)
        {
            // Only the first failure is kept. Once it is set, every thread that wakes throws
            // Stopping.
            _failure ??= exception;
        }
        finally
        {
            if (next != null)
            {
                next.Running.Release();
            }
            else if (Current[(int)processor] == thread && !IsStopped[(int)processor])
            {
                IsStopped[(int)processor] = true;
                Current[(int)Other(processor)].Running.Release();
                _runningCPUs!.Signal();
            }
        }
    }
    static void HandOff(Processor self)
    {
        var current = Current[(int)self];
        // Releasing the other CPU and then blocking makes the two CPUs take turns, never running
        // at once.
        Current[(int)Other(self)].Running.Release();
        current.Running.Wait();
        ThrowIfStopping(current);
    }
    static void ThrowIfStopping(HostThread thread)
    {
        if (_failure != null || _isFinished)
            throw new Stopping();
        if (thread.IsDestroyed)
            throw new ThreadTerminated(null);
    }
    static long Limit(Processor self)
    {
        var other = Other(self);
        if (!IsStopped[(int)other])
            return Math.Min(EarliestEvent(), CyclesOf(other) + MaxLead);
        return EarliestEvent();
    }
    static void RunDueEvents()
    {
        // The clock of the CPU that is further behind. Events never run before both running CPUs
        // have reached them. If both have stopped, every scheduled event runs.
        var now = Math.Min(
            IsStopped[(int)Processor.ARM9] ? long.MaxValue : CyclesOf(Processor.ARM9),
            IsStopped[(int)Processor.ARM7] ? long.MaxValue : CyclesOf(Processor.ARM7));
        while (true)
        {
            Event? due = null;
            foreach (var scheduled in Events)
            {
                // Strict < gives ties to the event registered first.
                if (scheduled.When <= now && (due == null || scheduled.When < due.When))
                    due = scheduled;
            }
            if (due == null)
                return;
            var when = due.When;
            // Cleared before the callback so it can reschedule itself. The rescan also runs events
            // the callback schedules at or before now.
            due.When = long.MaxValue;
            due.Callback(when);
        }
    }
    static long EarliestEvent()
    {
        var result = long.MaxValue;
        foreach (var scheduled in Events)
            result = Math.Min(result, scheduled.When);
        return result;
    }

    static readonly List<Event> Events = [];
    static readonly List<HostThread> Threads = [];
    static readonly HostThread[] Current = new HostThread[2];
    static readonly Func<bool>?[] WakeConditions = new Func<bool>?[2];
    static readonly bool[] IsStopped = new bool[2];
    static Exception? _failure;
    static bool _isFinished;
    static CountdownEvent? _runningCPUs;
    static int _untimedDepth;

    public sealed class Event
    {
        internal readonly Action<long> Callback;

        public Event(Action<long> callback)
        {
            Callback = callback;
            When = long.MaxValue;
        }

        public long When { get; internal set; }

        public void ScheduleAt(long when)
        {
            When = when;
            // Lowers both CPUs' sync points so whichever is running stops at the event. A later
            // time leaves NextEvent early, which only causes an extra Synchronize.
            if (_untimedDepth == 0)
            {
                ARM9.Scheduler.NextEvent = Math.Min(ARM9.Scheduler.NextEvent, when);
                ARM7.Scheduler.NextEvent = Math.Min(ARM7.Scheduler.NextEvent, when);
            }
        }

        public void Cancel() => When = long.MaxValue;
    }
    public sealed class HostThread
    {
        internal readonly Thread Thread;
        internal readonly SemaphoreSlim Running = new(0);
        internal bool IsDestroyed;

        internal HostThread(Processor processor, Action<HostThread> run)
        {
            // IsBackground keeps leftover threads from holding the process open.
            Thread = new Thread(() => run(this), StackSize)
            {
                Name = processor.ToString(),
                IsBackground = true,
            };
        }
    }
    sealed class Stopping : Exception
    {
    }
    sealed class ThreadTerminated : Exception
    {
        public ThreadTerminated(HostThread? next)
        {
            Next = next;
        }

        public HostThread? Next { get; }
    }
}
