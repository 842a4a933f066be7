/*
 * Runs ARM Thumb routines on a register context (ctx) and emulated memory, in two call chains that
 * share one stack frame layout. FUN_037F9FF8 and FUN_037FA0EC each push r3 and lr, then pass
 * control between blocks by tail calls; every normal path ends in one of FUN_037FA0D8,
 * FUN_037FA1D4 or static_1_037FA1E0, which restore r3 and lr and check the return target. The
 * first chain writes 4096 to a halfword and checks status halfwords in a structure reached through
 * a literal pointer. It then either calls FUN_037F84F4, or counts the set bits of a halfword to
 * build a 16-bit argument for FUN_027EB6B0 and bumps a counter. The second chain writes 128, may
 * set and mask a flag halfword when a value lies in a window, then polls a halfword and calls
 * FUN_027EBBB8 if it stays unchanged long enough. Each block charges its cycle cost and runs due
 * events first, and outgoing calls record their return address so an unwind can resume after them.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        // 037F9FF8
        public static void FUN_037F9FF8(RecompContext ctx) {
            Recomp.NoteEntry(0x037F9FF8);
            // The caller's return address with the Thumb bit cleared; the pop blocks compare the
            // popped lr against their own entry copy of this value to decide whether a plain C#
            // return is the correct ARM return.
            uint _returnThumb = ctx.R14 & ~(uint)1;
            // When an unwind is being resumed at 0x037FA058, TakePendingResume consumes that
            // target and the whole first section is skipped, so execution starts at the r1 test
            // using register values already held in ctx.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FA058)) {
                // The block's cost is added before the event check, so events due by this point
                // run before any of its memory accesses.
                Scheduler.Cycles += 30;
                Recomp.NoteBlock(ctx, 0x037F9FF8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037F9FF8);
                {
                    // push {r3, r14}
                    uint __v = ctx.R13; uint __a = __v - 8;
                    { Memory.Write32(__a, ctx.R3);
 Memory.Write32(__a + 4, ctx.R14); }
                    // Subtracts the saving CPUTiming reports for a two-word sequential transfer at
                    // this address.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__a, 2);
                    // r13 drops by 8 only after both stores, and each pop block adds 8 back after
                    // reading r3 from the lower word and lr from the upper one, so the stack
                    // balances on every normal exit.
                    ctx.R13 -= 8;
                }
                // r12 holds the address of a structure pointer, which is dereferenced again later
                // rather than cached.
                ctx.R12 = Loads.Word(0x037FA0E0);
                ctx.R2 = Loads.Word(0x037FA0E4);
                ctx.R1 = Loads.Word(ctx.R12);
                ctx.R3 = 4096;
                ctx.R1 += 44;
                // Writes 4096 (0x1000) to the halfword at the second literal address before any
                // test, so every path through this section performs the store.
                Memory.Write16(ctx.R2, (ushort)ctx.R3);
                // r3 = structure + 1068 and stays live: the halfword at its +60 (structure offset
                // 1128) is tested now, and the word at its +68 (offset 1136) is read after the
                // resume point.
                ctx.R3 = ctx.R1 + 1024;
                ctx.R1 = Loads.Halfword(ctx.R3 + 60);
                { uint __op1 = ctx.R1;
 uint __op2 = 0;
 uint __rD = __op1 - __op2;
 ctx.N = ((int)__rD < 0);
 ctx.Z = (__rD == 0);
 ctx.C = __op1 >= __op2;
 ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __rD)) < 0; }
                // __jmp carries Z so that the following bit test can be merged into the same
                // branch condition.
                var __jmp = ctx.Z;
                // A zero halfword at structure offset 1128 ends the routine through the
                // pop-and-return block.
                if (__jmp) {
                    Scheduler.Cycles += 4;
                    do {
                    uint _return = ctx.R14;
                    // A tail call is a nested C# call followed by TailJump with the saved lr and
                    // an immediate return, so nothing after it runs on this path.
                    Funcs.FUN_037FA0D8(ctx);
                    Recomp.TailJump(ctx, _return, _returnThumb);
                    return;
                } while (false);
                }
                Scheduler.Cycles += 16;
                ctx.R1 = Loads.Word(ctx.R12);
                ctx.R1 += 1536;
                ctx.R1 = Loads.Halfword(ctx.R1 + 148);
                // Tests bit 0x10 of the halfword at structure offset 1536 + 148 = 1684, using the
                // freshly reloaded pointer.
                uint _bits = ctx.R1 & 16;
                ctx.N = (int)_bits < 0; ctx.Z = _bits == 0;
                // __jmp is false here because the true case returned, so this just copies Z: a
                // clear bit 0x10 leaves Z set and skips the r0 test.
                __jmp |= ctx.Z;
                if (__jmp == false) {
                    { uint __op1 = ctx.R0;
 // Only with bit 0x10 set is the caller's r0 compared with zero, so Z then means r0 == 0.
 uint __op2 = 0;
 uint __rD = __op1 - __op2;
 ctx.N = ((int)__rD < 0);
 ctx.Z = (__rD == 0);
 ctx.C = __op1 >= __op2;
 ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __rD)) < 0; }
                }
                // A clear bit 0x10 or a zero r0 leads to static_1_037FA0CC, which calls
                // FUN_037F84F4 with r0 = 0 and r1 = 16 before the pop.
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                    do {
                    uint _return = ctx.R14;
                    Funcs.static_1_037FA0CC(ctx);
                    Recomp.TailJump(ctx, _return, _returnThumb);
                    return;
                } while (false);
                }
                Scheduler.Cycles += 14;
                ctx.R0 = ctx.R2 + 516;
                // r1 takes the halfword at r2+166 for the later zero test, and r0 takes the
                // halfword at r2+516 for the value check.
                ctx.R1 = Loads.Halfword(ctx.R2 + 166);
                ctx.R0 = Loads.Halfword(ctx.R0);
                { uint __op1 = ctx.R0;
 uint __op2 = 3;
 uint __rD = __op1 - __op2;
 ctx.Z = __rD == 0; }
                // A value of 3 goes on; otherwise only 5 goes on, so any other value such as 4 or
                // 6 takes the FUN_037F84F4 path.
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                } else {
                    Scheduler.Cycles += 4;
                    { uint __op1 = ctx.R0;
 uint __op2 = 5;
 uint __rD = __op1 - __op2;
 ctx.N = ((int)__rD < 0);
 ctx.Z = (__rD == 0);
 ctx.C = __op1 >= __op2;
 ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __rD)) < 0; }
                    if (!ctx.Z) {
                        Scheduler.Cycles += 4;
                        do {
                    uint _return = ctx.R14;
                    Funcs.static_1_037FA0CC(ctx);
                    Recomp.TailJump(ctx, _return, _returnThumb);
                    return;
                } while (false);
                    }
                }
            } // pending_resume_58695768
            // Resume point 0x037FA058: from here r1 must hold the halfword read from r2+166 and r3
            // must hold structure + 1068.
            Scheduler.Cycles += 4;
            { uint __op1 = ctx.R1;
 uint __op2 = 0;
 uint __rD = __op1 - __op2;
 ctx.N = ((int)__rD < 0);
 ctx.Z = (__rD == 0);
 ctx.C = __op1 >= __op2;
 ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __rD)) < 0; }
            // A nonzero halfword at r2+166 also takes the FUN_037F84F4 path.
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                do {
                    uint _return = ctx.R14;
                    Funcs.static_1_037FA0CC(ctx);
                    Recomp.TailJump(ctx, _return, _returnThumb);
                    return;
                } while (false);
            }
            Scheduler.Cycles += 12;
            // r3 becomes a pointer read from structure offset 1136; r0 is the halfword at its +2,
            // and r2 starts the bit count at 0 for FUN_037FA080.
            ctx.R3 = Loads.Word(ctx.R3 + 68);
            ctx.R2 = 0;
            ctx.R0 = Loads.Halfword(ctx.R3 + 2);
            Scheduler.Cycles += 4;
            do {
                    uint _return = ctx.R14;
                    Funcs.FUN_037FA080(ctx);
                    Recomp.TailJump(ctx, _return, _returnThumb);
                    return;
                } while (false);
        }
        // 037FA070
        public static void static_1_037FA070(RecompContext ctx) {
            Recomp.NoteEntry(0x037FA070);
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x037FA070);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA070);
            // One bit-count step: the low bit of r0 is added to r2, and (r0 << 15) >> 16 drops
            // that bit and keeps the next 16 bits. For example, r0 = 11 (binary 1011) gives r1 = 1
            // and r0 = 5, and three steps later r0 = 0 with r2 = 3.
            ctx.R1 = ctx.R0 & 1;
            ctx.R0 = ctx.R0 << 15;
            ctx.R2 = ctx.R2 + ctx.R1;
            ctx.R0 = ctx.R0 >> 16;
            // Goes back to the zero test as a direct call, so each step nests one more C# frame.
            // With r0 limited to 16 bits after the first step, at most 17 steps occur.
            Funcs.FUN_037FA080(ctx);
        }
        // 037FA080
        public static void FUN_037FA080(RecompContext ctx) {
            Recomp.NoteEntry(0x037FA080);
            uint _returnThumb = ctx.R14 & ~(uint)1;
            // Resume target 0x037FA0B0 is the return address of the FUN_027EB6B0 call, so a
            // resumed unwind skips counting and the call and goes straight to the counter
            // increment.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FA0B0)) {
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x037FA080);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA080);
                { uint __op1 = ctx.R0;
 uint __op2 = 0;
 uint __rD = __op1 - __op2;
 ctx.N = ((int)__rD < 0);
 ctx.Z = (__rD == 0);
 ctx.C = __op1 >= __op2;
 ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __rD)) < 0; }
                // A nonzero r0 means bits remain, so the loop continues through static_1_037FA070.
                if (!ctx.Z) {
                    Scheduler.Cycles += 4;
                    do {
                    uint _return = ctx.R14;
                    Funcs.static_1_037FA070(ctx);
                    Recomp.TailJump(ctx, _return, _returnThumb);
                    return;
                } while (false);
                }
                Scheduler.Cycles += 26;
                ctx.R0 = Loads.Halfword(ctx.R3 + 36);
                ctx.R1 = Loads.Halfword(ctx.R3 + 10);
                ctx.R0 = ctx.R0 + 10;
                // The multiply cost depends on the operand value in r0 and is charged before the
                // product is formed.
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                // r0 = count * (halfword[r3+36] + 10) + 192 + 4 * halfword[r3+10], then cut to 16
                // bits by the shift pair. For example, 3 bits, 20 and 5 give 3*30 + 192 + 20 =
                // 302.
                ctx.R0 = ctx.R2 * ctx.R0;
                ctx.R0 = ctx.R0 + 192;
                ctx.R0 = ctx.R0 + (ctx.R1 << 2);
                ctx.R0 = ctx.R0 << 16;
                // r1 is the word at literal 0x037FA0E8; it is passed with r0 to FUN_027EB6B0.
                ctx.R1 = Loads.Word(0x037FA0E8);
                ctx.R0 = ctx.R0 >> 16;
                Scheduler.Cycles += 22;
                // lr is set to the ARM return address and recorded with PushActiveCall, so an
                // unwind during the call can be matched to 0x037FA0B0.
                ctx.R14 = 0x037FA0B0; Recomp.PushActiveCall(0x037FA0B0);
                Funcs.FUN_027EB6B0(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume here, the routine returns at once,
                // without the increment or the pop.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA0B0)) return;
            } // pending_resume_58695856
            Scheduler.Cycles += 20;
            ctx.R0 = Loads.Word(0x037FA0E0);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R0 + 1024;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R1 + 1;
            // Increments the halfword at structure offset 1024; the 16-bit store wraps 0xFFFF to
            // 0.
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += 4;
            do {
                    uint _return = ctx.R14;
                    Funcs.FUN_037FA0D8(ctx);
                    Recomp.TailJump(ctx, _return, _returnThumb);
                    return;
                } while (false);
        }
        // 037FA0CC
        public static void static_1_037FA0CC(RecompContext ctx) {
            Recomp.NoteEntry(0x037FA0CC);
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FA0CC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA0CC);
            ctx.R0 = 0;
            ctx.R1 = 16;
            Scheduler.Cycles += 4;
            // The recorded return address 0x037FA0D8 is the pop block, which is run by a direct
            // call once the resume check passes.
            ctx.R14 = 0x037FA0D8; Recomp.PushActiveCall(0x037FA0D8);
            Funcs.FUN_037F84F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA0D8)) return;
            Funcs.FUN_037FA0D8(ctx);
        }
        // 037FA0D8
        public static void FUN_037FA0D8(RecompContext ctx) {
            Recomp.NoteEntry(0x037FA0D8);
            uint _returnThumb = ctx.R14 & ~(uint)1;
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FA0D8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA0D8);
            { // pop {r3, r14}
                uint __v = ctx.R13; uint __a = __v;
                // Reads back the r3 and lr words stored by the entry push.
                ctx.R3 = Memory.Read32(__a);
                ctx.R14 = Memory.Read32(__a + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__a, 2);
                ctx.R13 += 8;
            }
            { uint __v = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(__v, (__v & 1) != 0); if ((__v & ~(uint)1) != _returnThumb) { if ((__v & ~(uint)1) - 0x037FA0DA < 6) throw Recomp.JumpError("FUN_037FA0D8", 0x037FA0DC, __v); else { var __lr = ctx.R14; Recomp.IndirectJump(ctx, __v); Recomp.TailJump(ctx, __lr, _returnThumb); } } ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF); }
        }
        // 037FA0EC
        public static void FUN_037FA0EC(RecompContext ctx) {
            Recomp.NoteEntry(0x037FA0EC);
            uint _returnThumb = ctx.R14 & ~(uint)1;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FA180)) {
                Scheduler.Cycles += 34;
                Recomp.NoteBlock(ctx, 0x037FA0EC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA0EC);
                {
                    // push {r3, r14}
                    uint __v = ctx.R13; uint __a = __v - 8;
                    { Memory.Write32(__a, ctx.R3);
 Memory.Write32(__a + 4, ctx.R14); }
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__a, 2);
                    ctx.R13 -= 8;
                }
                ctx.R3 = Loads.Word(0x037FA1E8);
                ctx.R0 = Loads.Word(0x037FA1EC);
                ctx.R2 = Loads.Word(ctx.R3);
                ctx.R1 = 128;
                // Writes 128 to the halfword at literal 0x037FA1EC; that address stays in r0 as
                // the base for the offset reads below.
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R1 = Loads.Word(ctx.R3);
                // r2 = structure + 44, the base for the words at +1072 and +1112 (structure
                // offsets 1116 and 1156).
                ctx.R2 = ctx.R2 + 44;
                ctx.R1 = ctx.R1 + 1536;
                ctx.R1 = Loads.Halfword(ctx.R1 + 148);
                uint _bits = ctx.R1 & 32;
                ctx.Z = _bits == 0;
                // A clear bit 0x20 in the halfword at structure offset 1684 skips the whole flag
                // update and goes to the polling part.
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                } else {
                    Scheduler.Cycles += 18;
                    ctx.R1 = ctx.R0 + 516;
                    ctx.R3 = Loads.Halfword(ctx.R1);
                    ctx.R1 = ctx.R0 + 600;
                    // Only the low byte of the halfword at r0+516 is checked; r12 holds the
                    // halfword at r0+600.
                    ctx.R3 = ctx.R3 & 255;
                    ctx.R12 = Loads.Halfword(ctx.R1);
                    { uint __op1 = ctx.R3;
 uint __op2 = 3;
 ctx.C = __op1 >= __op2; }
                    // Unsigned checks: a value below 3 skips, and C with not Z (above 5) also
                    // skips, so only 3, 4 and 5 continue.
                    if (!ctx.C) {
                        Scheduler.Cycles += 4;
                    } else {
                        Scheduler.Cycles += 4;
                        { uint __op1 = ctx.R3;
 uint __op2 = 5;
 uint __rD = __op1 - __op2;
 ctx.Z = (__rD == 0);
 ctx.C = __op1 >= __op2; }
                        if (ctx.C && !ctx.Z) {
                            Scheduler.Cycles += 4;
                        } else {
                            Scheduler.Cycles += 14;
                            ctx.R3 = Loads.Word(ctx.R2 + 1112);
                            ctx.R1 = Loads.Word(0x037FA1F0);
                            // The lower bound is the word at r2+1112 shifted right once and masked
                            // with the literal at 0x037FA1F0; an r12 below it skips.
                            ctx.R3 = ctx.R1 & (ctx.R3 >> 1);
                            { uint __op1 = ctx.R12;
 uint __op2 = ctx.R3;
 ctx.C = __op1 >= __op2; }
                            if (!ctx.C) {
                                Scheduler.Cycles += 4;
                            } else {
                                Scheduler.Cycles += 24;
                                ctx.R2 = Loads.Word(ctx.R2 + 1072);
                                // The upper bound comes from the word at r2+1072 with the same
                                // mask. Since !C || Z means r12 <= bound, the update runs only
                                // when lower <= r12 <= upper; with bounds 10 and 20, r12 = 15
                                // updates and r12 = 21 skips.
                                ctx.R1 = ctx.R1 & (ctx.R2 >> 1);
                                { uint __op1 = ctx.R12;
 uint __op2 = ctx.R1;
 uint __rD = __op1 - __op2;
 ctx.Z = (__rD == 0);
 ctx.C = __op1 >= __op2; }
                                // Every step repeats one condition and no step changes the flags,
                                // so the steps run all together or not at all.
                                if (!ctx.C || ctx.Z) {
                                ctx.R2 = ctx.R0 + 564;
                                }
                                if (!ctx.C || ctx.Z) {
                                Scheduler.Cycles += 2;
                                ctx.R1 = Loads.Halfword(ctx.R2);
                                }
                                if (!ctx.C || ctx.Z) {
                                Scheduler.Cycles += 2;
                                ctx.R0 = Loads.Word(0x037FA1F4);
                                }
                                if (!ctx.C || ctx.Z) {
                                ctx.R1 = ctx.R1 | 128;
                                }
                                if (!ctx.C || ctx.Z) {
                                // The halfword at r0+564 first gets bit 0x80 set and stored. It is
                                // then reread, ANDed with the literal at 0x037FA1F4 and stored
                                // again, so the two writes happen in that order.
                                Memory.Write16(ctx.R2, (ushort)ctx.R1);
                                }
                                if (!ctx.C || ctx.Z) {
                                Scheduler.Cycles += 2;
                                ctx.R1 = Loads.Halfword(ctx.R2);
                                }
                                if (!ctx.C || ctx.Z) {
                                ctx.R0 = ctx.R1 & ctx.R0;
                                }
                                if (!ctx.C || ctx.Z) {
                                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                                }
                            }
                        }
                    }
                }
            } // pending_resume_58696064
            // Resume point 0x037FA180, reached whether the flag update ran or was skipped.
            Scheduler.Cycles += 12;
            ctx.R1 = Loads.Word(0x037FA1F8);
            ctx.R0 = Loads.Halfword(ctx.R1);
            { uint __op1 = ctx.R0;
 uint __op2 = 0x1440;
 uint __rD = __op1 - __op2;
 ctx.N = ((int)__rD < 0);
 ctx.Z = (__rD == 0);
 ctx.C = __op1 >= __op2;
 ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __rD)) < 0; }
            // r1 is the address from literal 0x037FA1F8; if the halfword there equals 0x1440, the
            // routine returns.
            if (ctx.Z) {
                Scheduler.Cycles += 4;
                do {
                    uint _return = ctx.R14;
                    Funcs.static_1_037FA1E0(ctx);
                    Recomp.TailJump(ctx, _return, _returnThumb);
                    return;
                } while (false);
            }
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R1 + 412;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R0 = ctx.R0 & 66;
            { uint __op1 = ctx.R0;
 uint __op2 = 66;
 uint __rD = __op1 - __op2;
 ctx.N = ((int)__rD < 0);
 ctx.Z = (__rD == 0);
 ctx.C = __op1 >= __op2;
 ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __rD)) < 0; }
            // Both bits 0x40 and 0x02 of the halfword at r1+412 must be set to continue: 0x42 or
            // 0x43 go on, while 0x40 returns.
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                do {
                    uint _return = ctx.R14;
                    Funcs.static_1_037FA1E0(ctx);
                    Recomp.TailJump(ctx, _return, _returnThumb);
                    return;
                } while (false);
            }
            Scheduler.Cycles += 10;
            ctx.R1 = ctx.R1 + 696;
            ctx.R2 = Loads.Halfword(ctx.R1);
            { uint __op1 = ctx.R2;
 uint __op2 = 0;
 uint __rD = __op1 - __op2;
 ctx.N = ((int)__rD < 0);
 ctx.Z = (__rD == 0);
 ctx.C = __op1 >= __op2;
 ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __rD)) < 0; }
            // r2 keeps this first read of the halfword at r1+696 as the reference for polling; a
            // zero value returns without polling.
            if (ctx.Z) {
                Scheduler.Cycles += 4;
                do {
                    uint _return = ctx.R14;
                    Funcs.static_1_037FA1E0(ctx);
                    Recomp.TailJump(ctx, _return, _returnThumb);
                    return;
                } while (false);
            }
            Scheduler.Cycles += 4;
            // r3 counts matching rereads for static_1_037FA1BC, starting at 0.
            ctx.R3 = 0;
            Scheduler.Cycles += 4;
            do {
                    uint _return = ctx.R14;
                    Funcs.FUN_037FA1D4(ctx);
                    Recomp.TailJump(ctx, _return, _returnThumb);
                    return;
                } while (false);
        }
        // 037FA1BC
        public static void static_1_037FA1BC(RecompContext ctx) {
            Recomp.NoteEntry(0x037FA1BC);
            uint _returnThumb = ctx.R14 & ~(uint)1;
            // Resume target 0x037FA1D0 follows the FUN_027EBBB8 call, so a resumed unwind goes
            // straight to the return.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FA1D0)) {
                Scheduler.Cycles += 6;
                Recomp.NoteBlock(ctx, 0x037FA1BC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA1BC);
                { uint __op1 = ctx.R3;
 uint __op2 = 1000;
 uint __rD = __op1 - __op2;
 ctx.N = ((int)__rD < 0);
 ctx.Z = (__rD == 0);
 ctx.C = __op1 >= __op2;
 ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __rD)) < 0; }
                // The increment comes after the compare and leaves the flags alone, so the branch
                // tests the old count.
                ctx.R3 = ctx.R3 + 1;
                // Old counts 0 through 1000 loop back to reread. The 1002nd equal read (old r3 =
                // 1001) leaves the loop.
                if (!ctx.C || ctx.Z) {
                    Scheduler.Cycles += 4;
                    do {
                    uint _return = ctx.R14;
                    Funcs.FUN_037FA1D4(ctx);
                    Recomp.TailJump(ctx, _return, _returnThumb);
                    return;
                } while (false);
                }
                Scheduler.Cycles += 4;
                ctx.R0 = 64;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x037FA1D0; Recomp.PushActiveCall(0x037FA1D0);
                // Once the count is used up, FUN_027EBBB8 is called with r0 = 64, and its return
                // address is recorded for unwinding.
                Funcs.FUN_027EBBB8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA1D0)) return;
            } // pending_resume_58696144
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            do {
                    uint _return = ctx.R14;
                    Funcs.static_1_037FA1E0(ctx);
                    Recomp.TailJump(ctx, _return, _returnThumb);
                    return;
                } while (false);
        }
        // 037FA1D4
        public static void FUN_037FA1D4(RecompContext ctx) {
            Recomp.NoteEntry(0x037FA1D4);
            uint _returnThumb = ctx.R14 & ~(uint)1;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x037FA1D4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA1D4);
            // Rereads the halfword at r1 and compares it with the reference in r2: an equal value
            // keeps polling, and a changed value falls through to the pop and return.
            ctx.R0 = Loads.Halfword(ctx.R1);
            { uint __op1 = ctx.R2;
 uint __op2 = ctx.R0;
 uint __rD = __op1 - __op2;
 ctx.N = ((int)__rD < 0);
 ctx.Z = (__rD == 0);
 ctx.C = __op1 >= __op2;
 ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __rD)) < 0; }
            if (ctx.Z) {
                Scheduler.Cycles += 4;
                do {
                    uint _return = ctx.R14;
                    // Each poll nests another C# call, so the count limit in static_1_037FA1BC
                    // also bounds the depth of nested frames.
                    Funcs.static_1_037FA1BC(ctx);
                    Recomp.TailJump(ctx, _return, _returnThumb);
                    return;
                } while (false);
            }
            Scheduler.Cycles += 6;
            { // pop {r3, r14}
                uint __v = ctx.R13; uint __a = __v;
                ctx.R3 = Memory.Read32(__a);
                ctx.R14 = Memory.Read32(__a + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__a, 2);
                ctx.R13 += 8;
            }
            { uint __v = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(__v, (__v & 1) != 0); if ((__v & ~(uint)1) != _returnThumb) { if ((__v & ~(uint)1) - 0x037FA1D6 < 18) throw Recomp.JumpError("FUN_037FA1D4", 0x037FA1E4, __v); else { var __lr = ctx.R14; Recomp.IndirectJump(ctx, __v); Recomp.TailJump(ctx, __lr, _returnThumb); } } ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF); }
        }
        // 037FA1E0
        public static void static_1_037FA1E0(RecompContext ctx) {
            Recomp.NoteEntry(0x037FA1E0);
            uint _returnThumb = ctx.R14 & ~(uint)1;
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FA1E0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA1E0);
            { // pop {r3, r14}
                uint __v = ctx.R13; uint __a = __v;
                // Restores r3 and lr from the frame pushed by FUN_037FA0EC, for the early exits of
                // the polling part.
                ctx.R3 = Memory.Read32(__a);
                ctx.R14 = Memory.Read32(__a + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__a, 2);
                ctx.R13 += 8;
            }
            { uint __v = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(__v, (__v & 1) != 0); if ((__v & ~(uint)1) != _returnThumb) { if ((__v & ~(uint)1) - 0x037FA1E2 < 6) throw Recomp.JumpError("static_1_037FA1E0", 0x037FA1E4, __v); else { var __lr = ctx.R14; Recomp.IndirectJump(ctx, __v); Recomp.TailJump(ctx, __lr, _returnThumb); } } ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF); }
        }
    }
}
