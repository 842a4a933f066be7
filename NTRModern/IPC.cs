/*
 * Models the two-way link between the ARM9 and the ARM7. Each processor has an End with its own
 * sync value, FIFO control bits and the queue of words it has sent. The receive side is always the
 * other End's queue. Every public entry first calls SystemClock.CatchUp for the calling processor.
 * Each change to a queue or to the control bits ends in UpdateIRQs, which re-evaluates both ends,
 * because one processor's send changes the other's receive state.
 */
using System.Collections.Generic;
using NTRModern.ARM7;
using NTRModern.ARM9;

namespace NTRModern;

internal static class IPC {
    public const int FIFOSize = 16;
    public const uint WritableControl = 0x8404;

    private const uint SyncOutput = 0xF00;
    private const uint SyncSendIRQ = 0x2000;
    private const uint SyncIRQEnable = 0x4000;
    private const uint SendEmpty = 0x1;
    private const uint SendFull = 0x2;
    private const uint SendEmptyIRQ = 0x4;
    private const uint SendClear = 0x8;
    private const uint ReceiveEmpty = 0x100;
    private const uint ReceiveFull = 0x200;
    private const uint ReceiveNotEmptyIRQ = 0x400;
    private const uint Error = 0x4000;
    private const uint Enable = 0x8000;

    private sealed class End {
        public readonly Queue<uint> Sent = new(FIFOSize);
        public uint Sync;
        public uint Control;
        public uint LastReceived;
        public bool SendEmptyCondition;
        public bool ReceiveNotEmptyCondition;
    }

    /// <summary>
    /// This array is indexed by (int)Processor. Reset swaps in fresh End objects instead of
    /// clearing them.
    /// </summary>
    private static readonly End[] Ends = { new(), new() };

    public static void Reset() {
        Ends[0] = new End();
        Ends[1] = new End();
    }

    public static uint ReadIPCSYNC(Processor self) {
        SystemClock.CatchUp(self);
        var end = Ends[(int)self];
        // The other end's output nibble in bits 8 to 11 shows up as this end's input in bits 0 to
        // 3. For example, if the other Sync is 0x0500, this read includes 0x5.
        return (OtherEnd(self).Sync & SyncOutput) >> 8 | end.Sync;
    }

    public static void WriteIPCSYNC(Processor self, uint value) {
        SystemClock.CatchUp(self);
        // Only the output nibble and the IRQ-enable bit are stored. The send-IRQ bit acts at once
        // and is never kept.
        Ends[(int)self].Sync = value & 0x4F00;
        if ((value & SyncSendIRQ) != 0 && (OtherEnd(self).Sync & SyncIRQEnable) != 0)
            Hardware.InterruptsOf(SystemClock.Other(self)).Raise(Interrupt.IPCSync);
    }

    public static uint ReadIPCFIFOCNT(Processor self) {
        SystemClock.CatchUp(self);
        var end = Ends[(int)self];
        var other = OtherEnd(self).Sent;
        return (end.Control | (end.Sent.Count == 0 ? SendEmpty : 0)
            | (end.Sent.Count == FIFOSize ? SendFull : 0)
            | (other.Count == 0 ? ReceiveEmpty : 0)
            | (other.Count == FIFOSize ? ReceiveFull : 0));
    }

    public static void WriteIPCFIFOCNT(Processor self, uint value) {
        SystemClock.CatchUp(self);
        var end = Ends[(int)self];
        // Writing 1 to the error bit clears it, and writing 0 keeps its current state.
        uint error = (value & Error) != 0 ? 0 : end.Control & Error;
        end.Control = value & WritableControl | error;
        if ((value & SendClear) != 0) {
            end.Sent.Clear();
            // Clearing this end's send queue also zeroes the value the other end repeats on an
            // empty read.
            OtherEnd(self).LastReceived = 0;
        }
        UpdateIRQs();
    }

    public static void Send(Processor self, uint value) {
        SystemClock.CatchUp(self);
        var end = Ends[(int)self];
        if ((end.Control & Enable) == 0) return;
        // When the queue is full, the word is dropped and the error bit is set.
        if (end.Sent.Count == FIFOSize) {
            end.Control |= Error;
            return;
        }
        end.Sent.Enqueue(value);
        UpdateIRQs();
    }

    public static uint Receive(Processor self) {
        SystemClock.CatchUp(self);
        var end = Ends[(int)self];
        var other = OtherEnd(self).Sent;
        if (other.Count == 0) {
            end.Control |= Error;
            // Reading an empty FIFO sets the error bit and returns the previously received word
            // again.
            return end.LastReceived;
        }
        // When this end is disabled, the reader sees the front word but it stays queued.
        if ((end.Control & Enable) == 0) return other.Peek();
        end.LastReceived = other.Dequeue();
        UpdateIRQs();
        return end.LastReceived;
    }

    /// <summary>
    /// The interrupts are edge-triggered. Each one is raised only when its condition goes from
    /// false to true, and the stored flags record the last state. A condition that stays true after
    /// an acknowledge does not raise it again.
    /// </summary>
    private static void UpdateIRQs() {
        for (var processor = Processor.ARM9; processor <= Processor.ARM7; processor++) {
            var end = Ends[(int)processor];
            bool sendEmpty = (end.Control & SendEmptyIRQ) != 0 && end.Sent.Count == 0;
            bool receiveNotEmpty = (end.Control & ReceiveNotEmptyIRQ) != 0 && OtherEnd(processor).Sent.Count != 0;
            if (sendEmpty && !end.SendEmptyCondition)
                Hardware.InterruptsOf(processor).Raise(Interrupt.IPCSendFIFOEmpty);
            if (receiveNotEmpty && !end.ReceiveNotEmptyCondition)
                Hardware.InterruptsOf(processor).Raise(Interrupt.IPCReceiveFIFONotEmpty);
            end.SendEmptyCondition = sendEmpty;
            end.ReceiveNotEmptyCondition = receiveNotEmpty;
        }
    }

    private static End OtherEnd(Processor self) => Ends[(int)SystemClock.Other(self)];
}
