/*
 * Turns the button state set by the application into the active-low key registers, and keeps one
 * KEYCNT per processor. An interrupt check runs when KEYCNT is written, and CheckInterrupts runs
 * it for both processors.
 */
using System;
using NTRModern.ARM9;

namespace NTRModern;

public static class Keypad {
    private const ushort KeypadButtons = 0x3FF;
    private const ushort IRQEnable = 0x4000;
    private const ushort AllSelected = 0x8000;
    private const ushort KEYCNTWritable = 0xC3FF;
    private const ushort XReleased = 0x1;
    private const ushort YReleased = 0x2;
    private const ushort UnknownSet = 0x34;
    private const ushort DebugButtonReleased = 0x8;
    private const ushort PenUp = 0x40;

    // The pressed buttons, as reported by the application.
    public static volatile Buttons Pressed;

    private static readonly ushort[] Controls = new ushort[2];

    /// <summary>
    /// The register is active-low. For example, with only bit 0 pressed it reads 0x3FE.
    /// </summary>
    internal static ushort KEYINPUT => (ushort)(~(ushort)Pressed & KeypadButtons);

    internal static ushort EXTKEYIN {
        get {
            var pressed = Pressed;
            // Bits 0x34 and 0x8 are always set. The X, Y and pen bits are set when the button is
            // not pressed or the pen is up.
            return (ushort)(UnknownSet | DebugButtonReleased
                | ((pressed & Buttons.X) == 0 ? XReleased : 0)
                | ((pressed & Buttons.Y) == 0 ? YReleased : 0)
                | (TouchScreen.IsPenDown ? 0 : PenUp));
        }
    }

    internal static ushort ReadKEYCNT(Processor processor) => Controls[(int)processor];

    internal static void WriteKEYCNT(Processor processor, ushort value) {
        Controls[(int)processor] = (ushort)(value & KEYCNTWritable);
        CheckInterrupt(processor);
    }

    internal static void CheckInterrupts() {
        CheckInterrupt(Processor.ARM9);
        CheckInterrupt(Processor.ARM7);
    }

    internal static void Reset() => Array.Clear(Controls);

    /// <summary>
    /// The check is level-based, so every call raises the interrupt again while the condition
    /// holds. In AND mode every selected button must be down. With no button selected, the AND test
    /// compares zero with zero and raises the interrupt. In OR mode any selected button is enough.
    /// </summary>
    private static void CheckInterrupt(Processor processor) {
        var control = Controls[(int)processor];
        var selected = (Buttons)(control & KeypadButtons);
        var pressed = Pressed & selected;
        if ((control & IRQEnable) == 0) return;
        bool hit = (control & AllSelected) != 0 ? pressed == selected : (ushort)pressed != 0;
        if (hit) Hardware.InterruptsOf(processor).Raise(Interrupt.Keypad);
    }
}
