/*
 * Holds the selected console model and picks, per processor, the ARM9 or ARM7 set of interrupt,
 * timer and DMA units. Reset stores the model, resets each subsystem in a fixed sequence, and
 * finally zeroes the shared main memory.
 */
using NTRModern.ARM9;

namespace NTRModern;

internal static class Hardware {
    public static Model Model { get; private set; }

    public static Interrupts InterruptsOf(Processor processor) =>
        processor == Processor.ARM9 ? IO.Interrupts : ARM7.IO.Interrupts;

    public static Timers TimersOf(Processor processor) =>
        processor == Processor.ARM9 ? IO.Timers : ARM7.IO.Timers;

    public static DMA DMAOf(Processor processor) =>
        processor == Processor.ARM9 ? IO.DMA : ARM7.IO.DMA;

    /// <summary>
    /// Model is assigned before any subsystem reset, so any reset that consults Hardware.Model sees
    /// the new value.
    /// </summary>
    public static void Reset(Model model) {
        Model = model;
        SystemClock.Reset();
        IPC.Reset();
        IO.Reset();
        ARM7.IO.Reset();
        CP15.Reset();
        Maths.Reset();
        Memory.Reset();
        ARM7.Memory.Reset();
        VRAM.Reset();
        Video.Reset();
        Engine2D.Reset();
        RenderingEngine.Reset();
        GeometryEngine.Reset();
        Sound.Reset();
        SPI.Reset();
        GameCard.Reset();
        RTC.Reset();
        Wifi.Reset();
        Keypad.Reset();
        SharedWRAM.Reset();
        System.Array.Clear(MainMemory.Data);
    }
}
