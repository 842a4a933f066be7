/*
 * Builds and releases small tables in emulated ARM9 memory by replaying Thumb routines on
 * RecompContext registers. FUN_020ABEB8 takes a header pointer in R0 and a count n in R1. It gets
 * one block of n*20 bytes from FUN_020A8BA0, splits it into n words followed by n linked 16-byte
 * records, and fills the header. FUN_020ABF38 stores a count at header+4, gets count*4 bytes from
 * FUN_020A8BA0 and passes that pointer, 0 and the size to FUN_0200E480. FUN_020ABF20 hands that
 * pointer and size to FUN_020A8C00 and zeroes the pointer. Each routine charges Scheduler.Cycles,
 * services due events and can be re-entered at a call site after an unwind.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// 0x020abeb8
            /// </summary>
            public static void FUN_020ABEB8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020abeb8);
                // This is the caller's return address with the Thumb bit cleared. The popped
                // return target is compared against it at the end to tell a plain return from an
                // indirect jump.
                uint returnAddr_0 = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    // On re-entry after an unwind, control jumps straight to the label where it
                    // was suspended. This skips the prologue, so the registers are not pushed a
                    // second time.
                    if (Recomp.TakePendingResume(0x020abec8)) goto L_0x020abec8;
                    if (Recomp.TakePendingResume(0x020abed4)) goto L_0x020abed4;
                    if (Recomp.TakePendingResume(0x020abee8)) goto L_0x020abee8;
                    if (Recomp.TakePendingResume(0x020abef2)) goto L_0x020abef2;
                    if (Recomp.TakePendingResume(0x020abf08)) goto L_0x020abf08;
                }
                // The prologue's fetch cost is charged before the event check, so an event that is
                // already due is handled before any memory is written.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020abea0, 4, true) + CPUTiming.FetchCycles(0x020abec0, 4, true);
                Recomp.NoteBlock(ctx, 0x020abeb8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020abeb8);
                uint _r13 = ctx.R13;
                uint _r13_1 = _r13 - 24u;
                // Pushes R3-R7 and LR with the lowest register at the lowest address. The epilogue
                // reads them back from the same offsets.
                Memory.Write32(_r13_1, ctx.R3);
                Memory.Write32(_r13_1 + 4u, ctx.R4);
                Memory.Write32(_r13_1 + 8u, ctx.R5);
                Memory.Write32(_r13_1 + 12u, ctx.R6);
                Memory.Write32(_r13_1 + 16u, ctx.R7);
                Memory.Write32(_r13_1 + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13_1, 6, true);
                ctx.R13 = _r13 - 24u;
                // R7 keeps n and R4 keeps the header pointer through the call, because R0 and R1
                // are reused for the size and the result.
                ctx.R7 = ctx.R1;
                ctx.R4 = ctx.R0;
                // The size is n*4 for the word table plus n*16 for the records, n*20 in all; n=3
                // gives 12+48=60 bytes. R5 keeps the table size so the first record can be found
                // after the call.
                ctx.R5 = ctx.R7 << 2;
                ctx.R0 = ctx.R7 << 4;
                uint _add = ctx.R5;
                uint _add_1 = ctx.R0;
                uint _add_2 = unchecked(_add + _add_1);
                ctx.N = unchecked((int)_add_2 < 0);
                ctx.Z = _add_2 == 0;
                ctx.C = _add_2 < _add;
                ctx.V = unchecked((int)((_add ^ _add_2) & (_add_1 ^ _add_2)) < 0);
                ctx.R0 = _add_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8ba0, true);
                // 0x020abec9 is the resume label with bit 0 set, so the callee returns in Thumb
                // state.
                ctx.R14 = 34258633u;
                Recomp.PushActiveCall(0x020abec8);
                Funcs.FUN_020A8BA0(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this frame is not the resume target, return at
                // once so the unwind goes on outward.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020abec8)) return;
            L_0x020abec8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020abec0, 6, true);
                // R3 is the block base (the word table), R5 and R12 point to the first record at
                // base+n*4, R6 is the index and R1 is the bound n-1. The loop fills n-1 linked
                // records and the code after it fills the last one.
                ctx.R3 = ctx.R0;
                ctx.R5 = ctx.R3 + ctx.R5;
                ctx.R12 = ctx.R5;
                ctx.R6 = 0u;
                ctx.R1 = ctx.R7 - 1u;
                // Entry goes to the bound test first, so for n=1 the loop body never runs.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020abef2, true);
                goto L_0x020abef2;
            L_0x020abed4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020abec0, 6, true);
                Recomp.NoteBlock(ctx, 0x020abed4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020abed4);
                ctx.R2 = ctx.R6 << 2;
                ctx.R0 = 0u;
                Memory.Write32(ctx.R3 + ctx.R2, ctx.R0);
                Memory.Write32(ctx.R5 + 8u, ctx.R0);
                uint _mov = ctx.R5;
                // Words +0 and +4 are written only when the record address is non-zero, but words
                // +8 and +12 are always written.
                ctx.Z = _mov == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020abee8, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020abee0, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020abf1c);
                    ctx.R0 = 16777217u;
                    Memory.Write32(ctx.R5, ctx.R0);
                    ctx.R0 = 0u;
                    Memory.Write32(ctx.R5 + 4u, ctx.R0);
                }
            L_0x020abee8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020abee0, 5, true);
                // Links this record's +12 field to the next record 16 bytes on, then advances. For
                // base B and n=3, the records at B+12 and B+28 point to B+28 and B+44.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 16u;
                Memory.Write32(ctx.R5 + 12u, ctx.R0);
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R6 + 1u;
            L_0x020abef2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020abee0, 2, true);
                uint _movs_shim = ctx.R6;
                uint _movs_shim_1 = ctx.R1;
                // This is an unsigned compare, so the loop repeats while R6 < n-1.
                ctx.C = _movs_shim >= _movs_shim_1;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020abed4, true);
                    goto L_0x020abed4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020abee0, 5, true) + CPUTiming.FetchCycles(0x020abf00, 1, true);
                // R6 is now n-1, so this clears the last table slot and fills the last record the
                // same way the loop body does.
                ctx.R0 = 0u;
                ctx.R1 = ctx.R6 << 2;
                Memory.Write32(ctx.R3 + ctx.R1, ctx.R0);
                Memory.Write32(ctx.R5 + 8u, ctx.R0);
                uint _movs = ctx.R5;
                uint _tmp = 0u;
                uint _tmp_1 = unchecked(_movs - _tmp);
                ctx.Z = _tmp_1 == 0;
                ctx.C = _movs >= _tmp;
                ctx.V = unchecked((int)((_movs ^ _tmp) & (_movs ^ _tmp_1)) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020abf08, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020abf00, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020abf1c);
                    // This writes the same 0x01000001 value that each earlier record got inside
                    // the loop.
                    ctx.R1 = 16777217u;
                    Memory.Write32(ctx.R5, ctx.R1);
                    Memory.Write32(ctx.R5 + 4u, ctx.R0);
                }
            L_0x020abf08:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020abf00, 10, true);
                uint _mov2 = 0u;
                ctx.N = unchecked((int)_mov2 < 0);
                ctx.Z = _mov2 == 0;
                ctx.R1 = _mov2;
                // The last record's +12 link is 0, which ends the chain.
                Memory.Write32(ctx.R5 + 12u, ctx.R1);
                ctx.R0 = ctx.R12;
                // Header layout: +0 = n, +4 = 0, +8 and +12 = first record, +16 = word table.
                Memory.Write32(ctx.R4 + 12u, ctx.R0);
                ctx.R0 = ctx.R12;
                Memory.Write32(ctx.R4 + 8u, ctx.R0);
                Memory.Write32(ctx.R4 + 16u, ctx.R3);
                Memory.Write32(ctx.R4 + 4u, ctx.R1);
                Memory.Write32(ctx.R4, ctx.R7);
                uint _r13_2 = ctx.R13;
                uint _r13_3 = _r13_2;
                // Restores R3-R7 and pops the saved LR into _load instead of writing it to the PC
                // directly.
                ctx.R3 = Memory.Read32(_r13_3);
                ctx.R4 = Memory.Read32(_r13_3 + 4u);
                ctx.R5 = Memory.Read32(_r13_3 + 8u);
                ctx.R6 = Memory.Read32(_r13_3 + 12u);
                ctx.R7 = Memory.Read32(_r13_3 + 16u);
                uint _load = Memory.Read32(_r13_3 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13_3, 6, false);
                ctx.R13 = _r13_2 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_load, (_load & 1) != 0u);
                // A return to the caller's own address is the normal exit. Any other target is
                // first matched against the labels in this method.
                if ((_load & ~1u) == returnAddr_0) goto L_0x020abf94;
                switch (_load & ~1u)
                {
                case 0x020abed4u:
                    goto L_0x020abed4;
                case 0x020abee8u:
                    goto L_0x020abee8;
                case 0x020abef2u:
                    goto L_0x020abef2;
                case 0x020abf08u:
                    goto L_0x020abf08;
                }
                // Unsigned wrap lets one compare cover 0x020abeba..0x020abf1f. A target inside the
                // body that is not a label above cannot be resumed here and raises a jump error;
                // for example, 0x020abf00 gives 0x46 < 0x66.
                if ((_load & ~1u) - 0x020abebau < 0x66u)
                {
                    throw Recomp.JumpError(nameof(FUN_020ABEB8), 0x020abf1a, _load);
                }
                // Targets outside the body go through the dispatcher, with LR captured first for
                // the tail-return step.
                uint _fallthroughReturn = ctx.R14;
                Recomp.IndirectJump(ctx, _load);
                Recomp.TailJump(ctx, _fallthroughReturn, returnAddr_0);
            // CPSR bit 5 (T) follows bit 0 of the return address, so the caller resumes in the
            // right instruction set.
            L_0x020abf94:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_load & 1u) << 5), 255);
            }

            /// <summary>
            /// 0x020abf20
            /// </summary>
            public static void FUN_020ABF20(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020abf20);
                uint returnAddr_0 = ctx.R14 & ~1u;
                // There is only one resume point, after the call, so a pending resume at
                // 0x020abf2e skips the prologue and the call.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020abf2e))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020abf20, 7, true);
                    Recomp.NoteBlock(ctx, 0x020abf20);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020abf20);
                    uint _r13 = ctx.R13;
                    uint _r13_1 = _r13 - 8u;
                    Memory.Write32(_r13_1, ctx.R4);
                    Memory.Write32(_r13_1 + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13_1, 2, true);
                    ctx.R13 = _r13 - 8u;
                    // The add of 0 copies the header pointer into R4, which keeps it through the
                    // call.
                    uint _add = ctx.R0;
                    uint _add_1 = 0u;
                    uint _add_2 = unchecked(_add + _add_1);
                    ctx.V = unchecked((int)((_add ^ _add_2) & (_add_1 ^ _add_2)) < 0);
                    ctx.R4 = _add_2;
                    // R0 gets the pointer at header+0, and R1 gets the byte size from the count at
                    // header+4 times 4; a count of 3 gives 12.
                    ctx.R1 = Loads.Word(ctx.R4 + 4u);
                    ctx.R0 = Loads.Word(ctx.R4);
                    uint _shims = ctx.R1 << 2;
                    ctx.N = unchecked((int)_shims < 0);
                    ctx.Z = _shims == 0;
                    // C takes bit 30, the last bit shifted out by the shift of 2.
                    ctx.C = (ctx.R1 & (1u << 30)) != 0;
                    ctx.R1 = _shims;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8c00, true);
                    ctx.R14 = 34258735u;
                    Recomp.PushActiveCall(0x020abf2e);
                    Funcs.FUN_020A8C00(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020abf2e)) return;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020abf20, 4, true);
                ctx.R0 = 0u;
                // After the call, the header's pointer field is zeroed and the header address is
                // returned in R0.
                Memory.Write32(ctx.R4, ctx.R0);
                uint _add_3 = ctx.R4;
                uint _add_4 = 0u;
                uint _add_5 = unchecked(_add_3 + _add_4);
                ctx.N = unchecked((int)_add_5 < 0);
                ctx.Z = _add_5 == 0;
                ctx.C = _add_5 < _add_3;
                ctx.V = unchecked((int)((_add_3 ^ _add_5) & (_add_4 ^ _add_5)) < 0);
                ctx.R0 = _add_5;
                uint _r13_2 = ctx.R13;
                uint _r13_3 = _r13_2;
                ctx.R4 = Memory.Read32(_r13_3);
                uint _load = Memory.Read32(_r13_3 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13_3, 2, false);
                ctx.R13 = _r13_2 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_load, (_load & 1) != 0u);
                if ((_load & ~1u) != returnAddr_0)
                {
                    // Same in-body guard as in FUN_020ABEB8, here covering 0x020abf22..0x020abf35.
                    if ((_load & ~1u) - 0x020abf22u < 0x14u)
                    {
                        throw Recomp.JumpError(nameof(FUN_020ABF20), 0x020abf34, _load);
                    }
                    uint _fallthroughReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, _load);
                    Recomp.TailJump(ctx, _fallthroughReturn, returnAddr_0);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_load & 1u) << 5), 255);
            }

            /// <summary>
            /// 0x020abf38
            /// </summary>
            public static void FUN_020ABF38(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020abf38);
                uint returnAddr_0 = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020abf44)) goto L_0x020abf44;
                    if (Recomp.TakePendingResume(0x020abf50)) goto L_0x020abf50;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020abf20, 4, true) + CPUTiming.FetchCycles(0x020abf40, 2, true);
                Recomp.NoteBlock(ctx, 0x020abf38);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020abf38);
                uint _r13 = ctx.R13;
                uint _r13_1 = _r13 - 8u;
                Memory.Write32(_r13_1, ctx.R4);
                Memory.Write32(_r13_1 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13_1, 2, true);
                ctx.R13 = _r13 - 8u;
                uint _add = ctx.R0;
                uint _add_1 = 0u;
                uint _add_2 = unchecked(_add + _add_1);
                ctx.V = unchecked((int)((_add ^ _add_2) & (_add_1 ^ _add_2)) < 0);
                ctx.R4 = _add_2;
                // The count from R1 is stored at header+4, and count*4 is passed in R0 as the
                // size.
                Memory.Write32(ctx.R4 + 4u, ctx.R1);
                uint _shims = ctx.R1 << 2;
                ctx.N = unchecked((int)_shims < 0);
                ctx.Z = _shims == 0;
                ctx.C = (ctx.R1 & (1u << 30)) != 0;
                ctx.R0 = _shims;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8ba0, true);
                // 0x020abf45 is the resume label with bit 0 set.
                ctx.R14 = 34258757u;
                Recomp.PushActiveCall(0x020abf44);
                Funcs.FUN_020A8BA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020abf44)) return;
            L_0x020abf44:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020abf40, 6, true);
                // The count is reloaded from header+4 because R2 is not kept across the call. R0,
                // the pointer returned by FUN_020A8BA0, is stored at header+0.
                ctx.R2 = Loads.Word(ctx.R4 + 4u);
                ctx.R1 = 0u;
                uint _shims_1 = ctx.R2 << 2;
                ctx.N = unchecked((int)_shims_1 < 0);
                ctx.Z = _shims_1 == 0;
                ctx.C = (ctx.R2 & (1u << 30)) != 0;
                ctx.R2 = _shims_1;
                Memory.Write32(ctx.R4, ctx.R0);
                // FUN_0200E480 receives the pointer, 0 and the byte size. Its R0 result is left in
                // place as this method's result.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e480, true);
                ctx.R14 = 34258769u;
                Recomp.PushActiveCall(0x020abf50);
                Funcs.FUN_0200E480(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020abf50)) return;
            L_0x020abf50:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020abf40, 1, true);
                uint _r13_2 = ctx.R13;
                uint _r13_3 = _r13_2;
                ctx.R4 = Memory.Read32(_r13_3);
                uint _load = Memory.Read32(_r13_3 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13_3, 2, false);
                ctx.R13 = _r13_2 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_load, (_load & 1) != 0u);
                if ((_load & ~1u) != returnAddr_0)
                {
                    // Same in-body guard, here covering 0x020abf3a..0x020abf51.
                    if ((_load & ~1u) - 0x020abf3au < 0x18u)
                    {
                        throw Recomp.JumpError(nameof(FUN_020ABF38), 0x020abf50, _load);
                    }
                    uint _fallthroughReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, _load);
                    Recomp.TailJump(ctx, _fallthroughReturn, returnAddr_0);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_load & 1u) << 5), 255);
            }
        }
    }
}
