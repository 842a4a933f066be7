/*
 * Decodes I/O register accesses that both processors share and routes them by word-aligned offset
 * to the DMA, video, timer, keypad, IPC and interrupt units. Locate turns an address and size into
 * the aligned word, the lane shift and the byte mask. Read returns the whole 32-bit word. Write
 * merges the transferred bits into the current register value through Merge, so a partial-width
 * write keeps the untouched bytes. Words that no case claims, and accesses filtered out by a size
 * or mask guard, fall through to GameCard.Read or GameCard.Write.
 */
using System;
using NTRModern.ARM7;
using NTRModern.ARM9;

namespace NTRModern;

internal static class IORegisters {
    private const uint DISPSTAT = 0x4u;
    private const uint Timers0 = 0x100u;
    private const uint TimersEnd = 0x110u;
    private const uint KEYINPUT = 0x130u;
    private const uint IPCSYNC = 0x180u;
    private const uint IPCFIFOCNT = 0x184u;
    private const uint IPCFIFOSEND = 0x188u;
    private const uint IME = 0x208u;
    private const uint IE = 0x210u;
    private const uint IF = 0x214u;
    private const uint IPCFIFORECV = 0x100000u;

    /// <summary>
    /// The upper address byte is dropped. For example, address 0x04000186 with size 2 gives offset
    /// 0x186, shift 16 and mask 0xFFFF0000, and locates word 0x184.
    /// </summary>
    public static (uint Word, int Shift, uint Mask) Locate(uint address, int size) {
        uint offset = address & 0xFFFFFF;
        int shift = (int)(offset & 0x3) * 8;
        // Size 4 uses -1, which is all ones, because shifting 1 left by 32 would not give the
        // intended value.
        uint mask = (uint)((size == 4 ? -1 : (1 << (size * 8)) - 1) << shift);
        return (offset & ~(uint)0x3, shift, mask);
    }

    public static uint? Read(Processor processor, uint word, int size, uint mask) {
        var interrupts = Hardware.InterruptsOf(processor);
        var timers = Hardware.TimersOf(processor);
        switch (word) {
            case >= 0xB0 and <= 0xDC:
                return Hardware.DMAOf(processor).Read(word);
            case DISPSTAT:
                return Video.ReadDISPSTAT(processor) | ((uint)Video.VCOUNT << 16);
            // The timers take words 0x100 to 0x10C, one per timer. The low half is the counter on
            // reads and the reload on writes, and the high half is control.
            case >= Timers0 and < TimersEnd:
                return timers.ReadCounter(TimerOf(word)) | ((uint)timers.ReadControl(TimerOf(word)) << 16);
            case KEYINPUT:
                return Keypad.KEYINPUT | ((uint)Keypad.ReadKEYCNT(processor) << 16);
            case IPCSYNC:
                return IPC.ReadIPCSYNC(processor);
            case IPCFIFOCNT:
                return IPC.ReadIPCFIFOCNT(processor);
            // Only a 32-bit read pops the receive FIFO. Narrower reads fall through to
            // GameCard.Read.
            case IPCFIFORECV when size == 4:
                return IPC.Receive(processor);
            case IME:
                return interrupts.IME;
            case IE:
                return interrupts.IE;
            case IF:
                return interrupts.IF;
        }
        return GameCard.Read(processor, word, mask);
    }

    public static bool Write(Processor processor, uint word, int size, uint value, uint mask) {
        var interrupts = Hardware.InterruptsOf(processor);
        var timers = Hardware.TimersOf(processor);
        switch (word) {
            case >= 0xB0 and <= 0xDC: {
                var dma = Hardware.DMAOf(processor);
                dma.Write(word, Merge(dma.Read(word), value, mask));
                return true;
            }
            // This case takes only writes that leave the upper half, which holds VCOUNT on reads,
            // untouched. Any other write here goes to GameCard.Write.
            case DISPSTAT when (mask & 0xFFFF0000) == 0:
                Video.WriteDISPSTAT(processor, (ushort)Merge(Video.ReadDISPSTAT(processor), value, mask));
                return true;
            case >= Timers0 and < TimersEnd: {
                int timer = TimerOf(word);
                if ((mask & 0xFFFF) != 0)
                    timers.WriteReload(timer, (ushort)Merge(timers.ReadReload(timer), value, mask));
                if ((mask & 0xFFFF0000) != 0)
                    timers.WriteControl(timer, (ushort)(Merge((uint)timers.ReadControl(timer) << 16, value, mask) >> 16));
                return true;
            }
            // KEYCNT is the high half of this word. Writes that touch the low KEYINPUT half fall
            // through.
            case KEYINPUT when (mask & 0xFFFF) == 0:
                Keypad.WriteKEYCNT(processor, (ushort)(Merge((uint)Keypad.ReadKEYCNT(processor) << 16, value, mask) >> 16));
                return true;
            case IPCSYNC:
                IPC.WriteIPCSYNC(processor, Merge(IPC.ReadIPCSYNC(processor), value, mask));
                return true;
            case IPCFIFOCNT:
                // The current value is cut down to its writable bits first. Otherwise the status
                // bits and the clear bit reported by the read would be written back as if the
                // program had set them.
                IPC.WriteIPCFIFOCNT(processor, Merge(IPC.ReadIPCFIFOCNT(processor) & IPC.WritableControl, value, mask));
                return true;
            case IPCFIFOSEND when size == 4:
                IPC.Send(processor, value);
                return true;
            case IME:
                interrupts.WriteIME(Merge(interrupts.IME, value, mask));
                return true;
            case IE:
                interrupts.WriteIE(Merge(interrupts.IE, value, mask));
                return true;
            case IF:
                // Set bits in the written value clear the matching IF bits, and zero bits leave
                // them alone.
                interrupts.Acknowledge(value & mask);
                if (processor == Processor.ARM9) GeometryEngine.UpdateInterrupt();
                return true;
        }
        return GameCard.Write(processor, word, value, mask);
    }

    // Merges a transfer of value into current, with mask picking the transferred bits.
    public static uint Merge(uint current, uint value, uint mask) => (current & ~mask) | (value & mask);

    /// <summary>
    /// Size is in bytes, so a size of 2 is reported as 16 bits.
    /// </summary>
    public static NotSupportedException Unsupported(Processor processor, string access, uint address, int size) =>
        new($"The {processor} tried to {access} {size * 8} bits of the I/O register " +
            $"at 0x{address:X8}, which isn't supported.");

    /// <summary>
    /// For example, word 0x108 gives (0x108 - 0x100) / 4 = 2.
    /// </summary>
    private static int TimerOf(uint word) => (int)(word - Timers0) / 4;
}
