/*
 * Emulates a stretch of ARM7 code on a RecompContext: each method charges Scheduler.Cycles,
 * services due events, then mirrors register, flag and memory effects step by step.
 * static_1_037F9A54 and FUN_037F9A84 form a loop: while R1 is above 1 unsigned, the first block
 * halves R0 and R1, bumps counters and calls back into FUN_037F9A84. After the loop, FUN_037F9A84
 * runs a chain of flag tests that may write halfwords and call FUN_037F9FF8, then calls
 * FUN_037F84F4, pops R4–R8 and LR and returns. static_1_037F9A8C repeats that body without the
 * loop test, and static_1_037F9AF8 is only the closing pop and return.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7 {

public static partial class Funcs {

public static partial class Original {

    /// <summary>
    /// One loop step, entered with R1 above 1. It shifts R1 and R0 right by one, keeping 16 bits,
    /// and runs a side effect for each value whose bit 1 was set before the shift. It then
    /// re-enters FUN_037F9A84 to test R1 again.
    /// </summary>
    public static void static_1_037F9A54(RecompContext ctx) {
        // prologue
        Recomp.NoteEntry(0x037F9A54);
        // timing
        // block cycle check
        NTRModern.ARM7.Scheduler.Cycles += 24;
        // The block's 24 cycles are charged before the event check, so HandleEvents sees a time
        // that already includes this block.
        Recomp.NoteBlock(ctx, 0x037F9A54);
        if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x037F9A54);
        }

        // Shifting left 15 then right 16 yields (R1 >> 1) & 0xFFFF. For R1 = 6, 6 << 15 = 0x30000
        // and 0x30000 >> 16 = 3, so bit 0 of the result is the old bit 1.
        ctx.R1 = ctx.R1 << 0xf;
        ctx.R1 = ctx.R1 >> 0x10;
        ctx.Z = (ctx.R1 & 0x1) == 0x0;
        // Only when that bit was set is the halfword at R2+6 read, incremented and written back.
        // Write16 keeps 16 bits, so 0xFFFF wraps to 0.
        if (!ctx.Z) {
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 2;
            // ldrh r3,[r2, #0x6]
            ctx.R3 = Loads.Halfword (ctx.R2 + 0x6);
        }
        // R0 is shifted here without touching Z, so the two conditional steps that follow still
        // depend on the R1 test.
        ctx.R0 = ctx.R0 << 0xf;
        if (!ctx.Z) {
            ctx.R3 = ctx.R3 + 0x1;
        }
        ctx.R0 = ctx.R0 >> 0x10;
        if (!ctx.Z) {
            // strh r3,[r2, #0x6]
            NTRModern.ARM7.Memory.Write16 (ctx.R2 + 0x6, (ushort)(ctx.R3));
        }
        // Z now reflects bit 0 of the shifted R0. N is set from a value of 0 or 1, so it is always
        // false.
        ctx.Z = (ctx.R0 & 0x1) == 0x0;
        ctx.N = (int)(ctx.R0 & 0x1) < 0;
        // When that bit is set, a word pointer is read from R7+0x90 and the halfword at offset
        // 0x16 from it is added to R2. That moves R2 for later passes, and the timing is charged
        // only on this path.
        if (!ctx.Z) {
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 2;
            // ldr r3,[r7, #0x90]
            ctx.R3 = Loads.Word (ctx.R7 + 0x90);
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 2;
            // ldrh r3,[r3, #0x16]
            ctx.R3 = Loads.Halfword (ctx.R3 + 0x16);
        }
        if (!ctx.Z) {
            // add r2,r2,r3
            ctx.R2 = ctx.R2 + ctx.R3;
        }
        // Control continues into FUN_037F9A84 as a direct call, so each loop step adds one level
        // of C# stack. After the first step R1 is at most 0xFFFF, which bounds the loop to at most
        // 16 steps.
        Funcs.FUN_037F9A84(ctx);
    }

    /// <summary>
    /// Entry that includes the loop test. NextPC holds the caller's return address with bit 0
    /// cleared, and the final return compares the popped LR against it to choose between a plain
    /// return and a jump elsewhere.
    /// </summary>
    public static void FUN_037F9A84(RecompContext ctx) {
        // prologue
        Recomp.NoteEntry(0x037F9A84);
        // timing
        uint NextPC = ctx.R14 & ~1u;
        // When a resume is pending for one of the four return points inside this method, execution
        // jumps to the label after that point. This skips the entry accounting and all earlier
        // steps.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x037F9AD8u)) goto L0;
            if (Recomp.TakePendingResume(0x037F9AE4u)) goto L1;
            if (Recomp.TakePendingResume(0x037F9AECu)) goto L2;
            if (Recomp.TakePendingResume(0x037F9AF8u)) goto L3;
        }

        // block cycle check
        NTRModern.ARM7.Scheduler.Cycles += 4;
        Recomp.NoteBlock(ctx, 0x037F9A84);
        if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x037F9A84);
        }

        // cmp r1,#0x1
        ctx.N = (int)(ctx.R1 - 0x1) < 0;
        ctx.Z = (ctx.R1 - 0x1) == 0x0;
        ctx.C = ctx.R1 >= 0x1;
        ctx.V = (int)((ctx.R1 ^ 0x1) & (ctx.R1 ^ (ctx.R1 - 0x1))) < 0;
        // C set and Z clear means R1 > 1 unsigned. For R1 = 6 the loop is taken: the step leaves
        // 3, the next leaves 1, and on that pass 1 - 1 sets Z and the loop ends.
        if (ctx.C && !ctx.Z) {
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 4;
        // cross-block jump
        uint tmp14406 = ctx.R14;
        // R14 is saved first because nested passes overwrite it when they pop. The saved value and
        // NextPC then go to TailJump, and nothing after that runs in this pass.
        Funcs.static_1_037F9A54(ctx);
        Recomp.TailJump(ctx, tmp14406, NextPC);
        return;
        }

        // timing
        NTRModern.ARM7.Scheduler.Cycles += 4;
        // cmp r8,#0x800
        ctx.N = (int)(ctx.R8 - 0x800) < 0;
        // When R8 equals 0x800, every write and the FUN_037F9FF8 call are skipped, leaving only
        // the FUN_037F84F4 call and the pop.
        ctx.Z = (ctx.R8 - 0x800) == 0x0;
        ctx.C = ctx.R8 >= 0x800;
        ctx.V = (int)((ctx.R8 ^ 0x800) & (ctx.R8 ^ (ctx.R8 - 0x800))) < 0;
        // skip if
        if (ctx.Z) {
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L2;
        }
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 12;
        // R1 becomes a pointer read from a fixed literal address. The writes and reads below use
        // offsets relative to this value, both above and below it.
        ctx.R1 = Loads.Word (0x37f9b18);
        // ldrh r0,[r1]
        ctx.R0 = Loads.Halfword (ctx.R1);
        // tst r0,#0x2
        ctx.N = (int)(ctx.R0 & 0x2) < 0;
        // If bit 1 of the halfword at R1 is set, the method takes the same shortcut to the
        // FUN_037F84F4 call.
        ctx.Z = (ctx.R0 & 0x2) == 0x0;
        // skip if
        if (!ctx.Z) {
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L2;
        }
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 8;
        // ldrh r0,[r7, #0x3c]
        ctx.R0 = Loads.Halfword (ctx.R7 + 0x3c);
        // cmp r0,#0x0
        ctx.N = (int)(ctx.R0 - 0x0) < 0;
        // A zero halfword at R7+0x3c skips to L1, which only stores the low 16 bits of R5. A
        // nonzero one runs the writes below first.
        ctx.Z = (ctx.R0 - 0x0) == 0x0;
        ctx.C = ctx.R0 >= 0x0;
        ctx.V = (int)((ctx.R0 ^ 0x0) & (ctx.R0 ^ (ctx.R0 - 0x0))) < 0;
        // skip if
        if (ctx.Z) {
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L1;
        }
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 20;
        // mov r0,#0x2
        ctx.R0 = 0x2;
        // strh r0,[r1, #0x4]
        NTRModern.ARM7.Memory.Write16 (ctx.R1 + 0x4, (ushort)(ctx.R0));
        // strh r4,[r1, #-0x68]
        NTRModern.ARM7.Memory.Write16 (ctx.R1 - 0x68, (ushort)(ctx.R4));
        // ldrh r1,[r1, #-0xa0]
        ctx.R1 = Loads.Halfword (ctx.R1 - 0xa0);
        // tst r1,#0x1000
        ctx.N = (int)(ctx.R1 & 0x1000) < 0;
        // Bit 12 of the halfword at R1-0xa0 picks the path: if set, the halfword at R7+0xac is
        // incremented; if clear, FUN_037F9FF8 is called. C is cleared alongside the test.
        ctx.Z = (ctx.R1 & 0x1000) == 0x0;
        ctx.C = false;
        // timing
        if (ctx.Z == false) {
        NTRModern.ARM7.Scheduler.Cycles += 2;
            // ldrh r0,[r7, #0xac]
            ctx.R0 = Loads.Halfword (ctx.R7 + 0xac);
        }
        if (!ctx.Z) {
            // add r0,r0,#0x1
            ctx.R0 = ctx.R0 + 0x1;
        }
        if (!ctx.Z) {
            // strh r0,[r7, #0xac]
            NTRModern.ARM7.Memory.Write16 (ctx.R7 + 0xac, (ushort)(ctx.R0));
        }
        // timing
        // if-only block
        if (!ctx.Z) {
        NTRModern.ARM7.Scheduler.Cycles += 4;
        } else {
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 2;
            // bl FUN_037f9ff8
        NTRModern.ARM7.Scheduler.Cycles += 4;
        // block end cycles: +6
        ctx.R14 = 0x037f9ad8;
        // R14 is set to the return point 0x037f9ad8, and the call is bracketed by PushActiveCall
        // and PopActiveCall. The pending-resume check and the return switch map this same address
        // to L0.
        Recomp.PushActiveCall(0x037f9ad8);
        Funcs.FUN_037F9FF8(ctx);
        Recomp.PopActiveCall();
        // If the callee left an unwind in progress, the method goes on only when TryResumeAt
        // accepts this return point. Otherwise it returns without running the rest of its steps.
        if (Recomp.IsUnwinding)
        if (!Recomp.TryResumeAt(0x037f9ad8)) return;
        }
        // Both paths of the bit 12 test meet here, so the halfword at R7+0xaa is incremented on
        // either path, wrapping at 16 bits.
        L0: ;
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 8;
        // ldrh r0,[r7, #0xaa]
        ctx.R0 = Loads.Halfword (ctx.R7 + 0xaa);
        // add r0,r0,#0x1
        ctx.R0 = ctx.R0 + 0x1;
        // strh r0,[r7, #0xaa]
        NTRModern.ARM7.Memory.Write16 (ctx.R7 + 0xaa, (ushort)(ctx.R0));
        L1: ;
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 6;
        // A second pointer comes from another fixed literal address, and the low half of R5 is
        // stored at it.
        ctx.R0 = Loads.Word (0x37f9b1c);
        // strh r5,[r0]
        NTRModern.ARM7.Memory.Write16 (ctx.R0, (ushort)(ctx.R5));
        L2: ;
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 6;
        // mov r0,#0x0
        ctx.R0 = 0x0;
        // mov r1,#0xe
        ctx.R1 = 0xe;
        // bl FUN_037f84f4
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 4;
        // R0 = 0 and R1 = 0xe are the arguments. The return point 0x037f9af8 matches the L3 resume
        // check, so a resumed run lands on the pop below.
        ctx.R14 = 0x037f9af8;
        Recomp.PushActiveCall(0x037f9af8);
        Funcs.FUN_037F84F4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding)
        if (!Recomp.TryResumeAt(0x037f9af8)) return;
        L3: ;
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 6;
        // ldmia sp!,{r4  r5  r6  r7  r8  lr}
        uint tmp14419;
        // The pop reads six words upward from R13 in the order R4, R5, R6, R7, R8, R14, then moves
        // R13 up by 0x18 bytes. The cycle saving is computed from the start address before R13
        // changes.
        tmp14419 = ctx.R13;
        uint tmp14420;
        tmp14420 = tmp14419;
        ctx.R4 = NTRModern.ARM7.Memory.Read32 (tmp14420);
        ctx.R5 = NTRModern.ARM7.Memory.Read32 (tmp14420 + 0x4);
        ctx.R6 = NTRModern.ARM7.Memory.Read32 (tmp14420 + 0x8);
        ctx.R7 = NTRModern.ARM7.Memory.Read32 (tmp14420 + 0xc);
        ctx.R8 = NTRModern.ARM7.Memory.Read32 (tmp14420 + 0x10);
        ctx.R14 = NTRModern.ARM7.Memory.Read32 (tmp14420 + 0x14);
        // sequential cycle saving
        NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp14420, 6);
        ctx.R13 = tmp14419 + 0x18;
        // bx lr
        // timing
        // inlined Jump datapath cycles
        uint tmp37f9a8c = ctx.R14;
        NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(tmp37f9a8c, (tmp37f9a8c & 0x1) != 0);
        // A popped return address equal to NextPC is the ordinary return. Otherwise, addresses of
        // this method's own return points resume at their labels.
        if ((ctx.R14 & ~1u) != NextPC) {
            switch (ctx.R14 & ~1u) {
                case 0x037f9ad8: goto L0;
                case 0x037f9ae4: goto L1;
                case 0x037f9aec: goto L2;
            }
            // The unsigned subtraction makes addresses below the base wrap to large values, so
            // only 0x037f9a86 through 0x037f9aff throw. For 0x037f9ae0 the difference is 0x5a,
            // below 0x7a, so it throws. Addresses outside this range go to IndirectJump and then
            // TailJump.
            if (((ctx.R14 & ~1u) - 0x037f9a86u) < 0x7au) throw Recomp.JumpError("FUN_037F9A84", 0x037f9afcu, ctx.R14);

            uint tmp14407;
            tmp14407 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp37f9a8c);
            Recomp.TailJump(ctx, tmp14407, NextPC);
        }
        // The Thumb bit, CPSR bit 5, is copied from bit 0 of the return address: an odd R14 sets
        // it and an even one clears it.
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xff);
    }

    /// <summary>
    /// Same steps as FUN_037F9A84 from the R8 comparison on, without the R1 loop test. It has its
    /// own resume checks, return switch and error range.
    /// </summary>
    public static void static_1_037F9A8C(RecompContext ctx) {
        // prologue
        Recomp.NoteEntry(0x037F9A8C);
        // timing
        uint NextPC = ctx.R14 & ~1u;
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x037F9AD8u)) goto L0;
            if (Recomp.TakePendingResume(0x037F9AE4u)) goto L1;
            if (Recomp.TakePendingResume(0x037F9AECu)) goto L2;
            if (Recomp.TakePendingResume(0x037F9AF8u)) goto L3;
        }

        // block cycle check
        NTRModern.ARM7.Scheduler.Cycles += 4;
        Recomp.NoteBlock(ctx, 0x037F9A8C);
        if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x037F9A8C);
        }

        // cmp r8,#0x800
        ctx.N = (int)(ctx.R8 - 0x800) < 0;
        ctx.Z = (ctx.R8 - 0x800) == 0x0;
        ctx.C = ctx.R8 >= 0x800;
        ctx.V = (int)((ctx.R8 ^ 0x800) & (ctx.R8 ^ (ctx.R8 - 0x800))) < 0;
        // skip if
        if (ctx.Z) {
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L2;
        }
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 12;
        // ldr r1,[pc, #0x6c]
        ctx.R1 = Loads.Word (0x37f9b18);
        // ldrh r0,[r1]
        ctx.R0 = Loads.Halfword (ctx.R1);
        // tst r0,#0x2
        ctx.N = (int)(ctx.R0 & 0x2) < 0;
        ctx.Z = (ctx.R0 & 0x2) == 0x0;
        // skip if
        if (!ctx.Z) {
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L2;
        }
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 8;
        // ldrh r0,[r7, #0x3c]
        ctx.R0 = Loads.Halfword (ctx.R7 + 0x3c);
        // cmp r0,#0x0
        ctx.N = (int)(ctx.R0 - 0x0) < 0;
        ctx.Z = (ctx.R0 - 0x0) == 0x0;
        ctx.C = ctx.R0 >= 0x0;
        ctx.V = (int)((ctx.R0 ^ 0x0) & (ctx.R0 ^ (ctx.R0 - 0x0))) < 0;
        // skip if
        if (ctx.Z) {
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 4;
            goto L1;
        }
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 20;
        // mov r0,#0x2
        ctx.R0 = 0x2;
        // strh r0,[r1, #0x4]
        NTRModern.ARM7.Memory.Write16 (ctx.R1 + 0x4, (ushort)(ctx.R0));
        // strh r4,[r1, #-0x68]
        NTRModern.ARM7.Memory.Write16 (ctx.R1 - 0x68, (ushort)(ctx.R4));
        // ldrh r1,[r1, #-0xa0]
        ctx.R1 = Loads.Halfword (ctx.R1 - 0xa0);
        // tst r1,#0x1000
        ctx.N = (int)(ctx.R1 & 0x1000) < 0;
        ctx.Z = (ctx.R1 & 0x1000) == 0x0;
        ctx.C = false;
        // timing
        if (ctx.Z == false) {
        NTRModern.ARM7.Scheduler.Cycles += 2;
            // ldrh r0,[r7, #0xac]
            ctx.R0 = Loads.Halfword (ctx.R7 + 0xac);
        }
        if (!ctx.Z) {
            // add r0,r0,#0x1
            ctx.R0 = ctx.R0 + 0x1;
        }
        if (!ctx.Z) {
            // strh r0,[r7, #0xac]
            NTRModern.ARM7.Memory.Write16 (ctx.R7 + 0xac, (ushort)(ctx.R0));
        }
        // timing
        // if-only block
        if (!ctx.Z) {
        NTRModern.ARM7.Scheduler.Cycles += 4;
        } else {
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 2;
            // bl FUN_037f9ff8
        NTRModern.ARM7.Scheduler.Cycles += 4;
        // block end cycles: +6
        ctx.R14 = 0x037f9ad8;
        Recomp.PushActiveCall(0x037f9ad8);
        Funcs.FUN_037F9FF8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding)
        if (!Recomp.TryResumeAt(0x037f9ad8)) return;
        }
        L0: ;
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 8;
        // ldrh r0,[r7, #0xaa]
        ctx.R0 = Loads.Halfword (ctx.R7 + 0xaa);
        // add r0,r0,#0x1
        ctx.R0 = ctx.R0 + 0x1;
        // strh r0,[r7, #0xaa]
        NTRModern.ARM7.Memory.Write16 (ctx.R7 + 0xaa, (ushort)(ctx.R0));
        L1: ;
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 6;
        ctx.R0 = Loads.Word (0x37f9b1c);
        // strh r5,[r0]
        NTRModern.ARM7.Memory.Write16 (ctx.R0, (ushort)(ctx.R5));
        L2: ;
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 6;
        // mov r0,#0x0
        ctx.R0 = 0x0;
        // mov r1,#0xe
        ctx.R1 = 0xe;
        // bl FUN_037f84f4
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 4;
        ctx.R14 = 0x037f9af8;
        Recomp.PushActiveCall(0x037f9af8);
        Funcs.FUN_037F84F4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding)
        if (!Recomp.TryResumeAt(0x037f9af8)) return;
        L3: ;
        // timing
        NTRModern.ARM7.Scheduler.Cycles += 6;
        // ldmia sp!,{r4  r5  r6  r7  r8  lr}
        uint tmp14414;
        tmp14414 = ctx.R13;
        uint tmp14415;
        tmp14415 = tmp14414;
        ctx.R4 = NTRModern.ARM7.Memory.Read32 (tmp14415);
        ctx.R5 = NTRModern.ARM7.Memory.Read32 (tmp14415 + 0x4);
        ctx.R6 = NTRModern.ARM7.Memory.Read32 (tmp14415 + 0x8);
        ctx.R7 = NTRModern.ARM7.Memory.Read32 (tmp14415 + 0xc);
        ctx.R8 = NTRModern.ARM7.Memory.Read32 (tmp14415 + 0x10);
        ctx.R14 = NTRModern.ARM7.Memory.Read32 (tmp14415 + 0x14);
        // sequential cycle saving
        NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp14415, 6);
        ctx.R13 = tmp14414 + 0x18;
        // bx lr
        // timing
        // inlined Jump datapath cycles
        uint tmp37f9a94 = ctx.R14;
        NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(tmp37f9a94, (tmp37f9a94 & 0x1) != 0);
        if ((ctx.R14 & ~1u) != NextPC) {
            switch (ctx.R14 & ~1u) {
                case 0x037f9ad8: goto L0;
                case 0x037f9ae4: goto L1;
                case 0x037f9aec: goto L2;
            }
            // The error range starts at 0x037f9a8e here. Since 0x037f9a8e + 0x72 = 0x037f9b00, it
            // ends where FUN_037F9A84's range ends.
            if (((ctx.R14 & ~1u) - 0x037f9a8eu) < 0x72u) throw Recomp.JumpError("static_1_037F9A8C", 0x037f9afcu, ctx.R14);

            uint tmp14408;
            tmp14408 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp37f9a94);
            Recomp.TailJump(ctx, tmp14408, NextPC);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xff);
    }

    /// <summary>
    /// Only the closing pop of R4–R8 and R14 and the return, plus its own entry accounting. It has
    /// no resume labels, so any return address not equal to NextPC either throws or goes to an
    /// indirect jump.
    /// </summary>
    public static void static_1_037F9AF8(RecompContext ctx) {
        // prologue
        Recomp.NoteEntry(0x037F9AF8);
        // timing
        uint NextPC = ctx.R14 & ~1u;
        // block cycle check
        NTRModern.ARM7.Scheduler.Cycles += 6;
        Recomp.NoteBlock(ctx, 0x037F9AF8);
        if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x037F9AF8);
        }

        // ldmia sp!,{r4  r5  r6  r7  r8  lr}
        uint tmp14422;
        tmp14422 = ctx.R13;
        uint tmp14423;
        tmp14423 = tmp14422;
        ctx.R4 = NTRModern.ARM7.Memory.Read32 (tmp14423);
        ctx.R5 = NTRModern.ARM7.Memory.Read32 (tmp14423 + 0x4);
        ctx.R6 = NTRModern.ARM7.Memory.Read32 (tmp14423 + 0x8);
        ctx.R7 = NTRModern.ARM7.Memory.Read32 (tmp14423 + 0xc);
        ctx.R8 = NTRModern.ARM7.Memory.Read32 (tmp14423 + 0x10);
        ctx.R14 = NTRModern.ARM7.Memory.Read32 (tmp14423 + 0x14);
        // sequential cycle saving
        NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp14423, 6);
        ctx.R13 = tmp14422 + 0x18;
        // bx lr
        // timing
        // inlined Jump datapath cycles
        uint tmp37f9b00 = ctx.R14;
        NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(tmp37f9b00, (tmp37f9b00 & 0x1) != 0);
        if ((ctx.R14 & ~1u) != NextPC) {
            // Only 0x37f9afa through 0x37f9aff count as inside this block, since 0x37f9afa + 6 =
            // 0x37f9b00. Those addresses throw JumpError.
            if (((ctx.R14 & ~1u) - 0x37f9afau) < 0x6u) throw Recomp.JumpError("static_1_037F9AF8", 0x37f9afcu, ctx.R14);

            uint tmp14424;
            tmp14424 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp37f9b00);
            Recomp.TailJump(ctx, tmp14424, NextPC);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xff);
    }

}

}
}
