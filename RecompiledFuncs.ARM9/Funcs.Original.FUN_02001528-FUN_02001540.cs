/*
 * Two routines each poll a 16-bit I/O register until a busy bit clears, then read a result from a
 * nearby I/O address into R0, and R1 for FUN_02001528. Both have the same shape. A setup block
 * runs first unless a pending resume at the loop address is taken. The polling loop charges fetch
 * and load cycles to Scheduler and services due events before each poll. On the way out, each
 * routine checks R14 and jumps elsewhere if it no longer matches the entry return address.
 */
namespace RecompiledFuncs.ARM9;

using global::System;
using global::System.Runtime.CompilerServices;
using global::LibRecomp;
using global::LibRecomp.ARM9;
using global::NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02001528(RecompContext ctx) {
            Recomp.NoteEntry(0x02001528u);
            // Bit 0 of R14 only selects the instruction set, so it is cleared here, and the return
            // check compares addresses alone.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // When a pending resume for the loop address 0x0200152C is taken, setup is skipped and
            // execution enters the polling loop with registers as they already stand.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0200152Cu)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001520u, 2, true);
                Recomp.NoteBlock(ctx, 0x02001528u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02001528u);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02001538u);
                ctx.R2 = 0x04000280u;
                // Shifting 0x04000280 right by 11 gives 0x8000, the bit 15 mask tested on each
                // poll. C takes bit 10, the last bit shifted out, which is 0 here.
                uint busyMask = ctx.R2 >> 11;
                ctx.C = (ctx.R2 & 0x400u) != 0u;
                ctx.R0 = busyMask;
            }
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001520u, 3, true);
                Recomp.NoteBlock(ctx, 0x0200152Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0200152Cu);
                }
                ctx.R1 = Loads.Halfword(ctx.R2);
                uint busy = ctx.R1 & ctx.R0;
                ctx.N = (int)busy < 0;
                ctx.Z = busy == 0u;
                // A nonzero masked value means the busy bit is still set, so only the branch back
                // is charged and the loop polls again.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200152Cu, true);
                } else {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02001520u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200153Cu);
                    ctx.R1 = 0x040002A0u;
                    uint resultAddress = ctx.R1;
                    ctx.R0 = Memory.Read32(resultAddress);
                    ctx.R1 = Memory.Read32(resultAddress + 4u);
                    // The two word loads hit consecutive addresses, so the sequential-access
                    // saving is subtracted from the cycle count.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(resultAddress, 2, false);
                    uint target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    // A mismatch means R14 no longer holds the entry return address, so control
                    // must go wherever R14 now points.
                    if ((target & 0xFFFFFFFEu) != returnAddress) {
                        if ((target & 0xFFFFFFFEu) == 0x0200152Cu) {
                            continue;
                        }
                        // Unsigned wraparound makes this a single range test. Targets from
                        // 0x0200152A up to but not including 0x02001540 lie inside this routine
                        // but are not the loop head, so they raise an error. Lower targets wrap to
                        // large values and pass.
                        if ((target & 0xFFFFFFFEu) - 0x0200152Au < 22u) {
                            throw Recomp.JumpError("FUN_02001528", 0x02001536u, target);
                        }
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkRegister, returnAddress);
                    }
                    break;
                }
            }
            // Bit 5 of CPSR is the Thumb state bit, and it is replaced with bit 0 of R14 so the
            // caller resumes in the instruction set the link value names.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }

        public static void FUN_02001540(RecompContext ctx) {
            Recomp.NoteEntry(0x02001540u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02001544u)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001540u, 2, true);
                Recomp.NoteBlock(ctx, 0x02001540u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02001540u);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02001558u);
                ctx.R2 = 0x040002B0u;
                // 0x040002B0 >> 11 also yields the 0x8000 mask.
                ctx.R0 = ctx.R2 >> 11;
            }
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001540u, 3, true);
                Recomp.NoteBlock(ctx, 0x02001544u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02001544u);
                }
                ctx.R1 = Loads.Halfword(ctx.R2);
                uint busy = ctx.R1 & ctx.R0;
                ctx.Z = busy == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02001544u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02001540u, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200155Cu);
                    ctx.R0 = 0x040002B4u;
                    ctx.R1 = Loads.Word(ctx.R0);
                    // 0x040002B4 >> 17 is 0x200, half of 1 << 10, so adding it before the shift by
                    // 10 rounds to nearest. For example, a word of 0x600 (1.5 units) becomes 0x800
                    // and yields 2.
                    ctx.R0 = ctx.R0 >> 17;
                    uint left = ctx.R1;
                    uint right = ctx.R0;
                    uint sum = left + right;
                    ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                    ctx.R0 = sum;
                    uint shifted = ctx.R0 >> 10;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0u;
                    // C takes bit 9 of the sum, the last bit shifted out by the shift of 10.
                    ctx.C = (ctx.R0 & 0x200u) != 0u;
                    ctx.R0 = shifted;
                    uint target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    if ((target & 0xFFFFFFFEu) != returnAddress) {
                        if ((target & 0xFFFFFFFEu) == 0x02001544u) {
                            continue;
                        }
                        // This is the same range test, here covering 0x02001542 up to 0x02001560
                        // exclusive.
                        if ((target & 0xFFFFFFFEu) - 0x02001542u < 30u) {
                            throw Recomp.JumpError("FUN_02001540", 0x02001554u, target);
                        }
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkRegister, returnAddress);
                    }
                    break;
                }
            }
            // As in FUN_02001528, the Thumb bit follows bit 0 of R14 on the way out.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
