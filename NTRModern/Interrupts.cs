/*
 * Holds one processor's master enable, enable mask and request flags. Raise, WriteIME and WriteIE
 * re-check for a pending interrupt. When one exists, the processor's next event is moved to its
 * current cycle count, so the clock acts on it without waiting for a later event.
 */
using NTRModern.ARM9;

namespace NTRModern;

internal sealed class Interrupts(Processor processor) {
    public uint IME { get; private set; }

    public uint IE { get; private set; }

    public uint IF { get; private set; }

    public bool IsRequested => (IE & IF) != 0;

    public bool IsPending => (IME & 0x1) != 0 && IsRequested;

    public void Raise(Interrupt interrupt) {
        IF |= (uint)interrupt;
        CheckPending();
    }

    public void WriteIME(uint value) {
        // Only bit 0 of IME is kept.
        IME = value & 0x1;
        CheckPending();
    }

    public void WriteIE(uint value) {
        IE = value;
        CheckPending();
    }

    /// <summary>
    /// Acknowledge does not re-check, because clearing flags cannot make an interrupt pending.
    /// </summary>
    public void Acknowledge(uint value) => IF &= ~value;

    public void Reset() {
        IME = 0;
        IE = 0;
        IF = 0;
    }

    private void CheckPending() {
        if (IsPending) SystemClock.NextEventOf(processor) = SystemClock.CyclesOf(processor);
    }
}
