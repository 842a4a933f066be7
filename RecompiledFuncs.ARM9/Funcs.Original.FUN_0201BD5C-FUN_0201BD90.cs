/*
 * Both routines expand the value in R1 into a repeated 32-bit pattern and pass it to FUN_01FF9814,
 * together with a destination word and a length taken from a descriptor whose address arrives in
 * R0. The descriptor byte at offset 12 controls both steps: when it equals 4, R1 is first ORed
 * with itself shifted left by 4, and the byte times 8 scales the lengths. FUN_0201BD5C makes one
 * call covering the words at offsets 4 and 8 multiplied together. FUN_0201BD90 calls once per row:
 * offset 8 gives the row count and offset 16 the destination step. Both keep the same cycle
 * accounting, event polling, unwind resume labels and checked return.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
  public static partial class Original
  {
    public static void FUN_0201BD5C(RecompContext ctx)
    {
        Recomp.NoteEntry(0x0201bd5c);
        // The caller's return address with bit 0 cleared, compared at the end with the popped R14
        // to tell a normal return from any other jump.
        uint return_bit = (ctx.R14 & ~1u);
        // When an unwind is being resumed, execution restarts at the label matching the saved
        // address instead of at the entry.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0201bd6c)) goto L_0x0201bd6c;
            if (Recomp.TakePendingResume(0x0201bd8e)) goto L_0x0201bd8e;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bd40, 2, true) + CPUTiming.FetchCycles(0x0201bd60, 3, true);
        // Block 0x0201bd5c-0x0201bd90
        Recomp.NoteBlock(ctx, 0x0201bd5c);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201bd5c);
        uint oldSp = ctx.R13;
        uint pushAddr = oldSp - 0x8; // push {r4,r14}
        Memory.Write32(pushAddr, ctx.R4);
        Memory.Write32((pushAddr + 4), ctx.R14);
        // The two-word store is charged as sequential accesses by subtracting the saving from
        // cycles that were already added.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
        ctx.R13 = oldSp - 0x8;
        ctx.R3 = ctx.R0;
        ctx.R2 = Memory.Read8((ctx.R3 + 12)); // ldrb r2,[r3,#0xc]
        ctx.Z = (ctx.R2 - 4) == 0; // cmp r2,#0x4
        // Only a descriptor byte of 4 takes the extra shift by 4; any other value joins at
        // 0x0201bd6c with R1 unchanged.
        if (!(ctx.Z)) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bd6c, true);
            goto L_0x0201bd6c;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bd60, 3, true);
        ctx.R0 = ctx.R1 << 4;
        ctx.R1 = ctx.R1 | ctx.R0; // orr r1,r1,r1, lsl #0x4
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bd6c, true);
L_0x0201bd6c:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bd60, 10, true) + CPUTiming.FetchCycles(0x0201bd80, 7, true);
        // The shifts by 8 and 16 repeat the low byte across the word, e.g. R1 = 0x5 with byte 4
        // gives 0x55, then 0x5555, then 0x55555555.
        ctx.R0 = ctx.R1 << 8;
        ctx.R1 = ctx.R1 | ctx.R0;
        ctx.R0 = ctx.R1 << 16;
        ctx.R1 = ctx.R1 | ctx.R0;
        ctx.R0 = ctx.R1;
        ctx.R1 = Loads.Word(ctx.R3); // ldr r1,[r3]
        ctx.R4 = Loads.Word((ctx.R3 + 4)); // ldr r4,[r3,#0x4]
        ctx.R3 = Loads.Word((ctx.R3 + 8)); // ldr r3,[r3,#0x8]
        ctx.R3 = ctx.R4 * ctx.R3; // mul r3,r4,r3
        // R4 = byte * 64. The asr/lsr pair is a rounding bias that is nonzero only for negative
        // R4. Since ldrb gives at most 255, R4 stays positive and the bias is 0, so R2 ends as
        // byte * 8, e.g. 4 gives 256 >> 3 = 32.
        ctx.R4 = ctx.R2 << 6; // lsl r4,r2,#0x6
        ctx.R2 = (uint)((int)ctx.R4 >> 2);
        ctx.R2 = ctx.R2 >> 29;
        uint addLhs = ctx.R4;
        uint addRhs = ctx.R2;
        uint addResult = addLhs + addRhs;
        // V comes from the add and C from bit 2, the last bit that asr #3 shifts out, so the flags
        // match the Thumb instructions.
        ctx.V = ((int)((addLhs ^ addResult) & (addRhs ^ addResult)) < 0);
        ctx.R2 = addResult;
        uint shifted = (uint)((int)ctx.R2 >> 3);
        ctx.C = (ctx.R2 & 0x4) != 0;
        ctx.R2 = shifted;
        // R2 = word[4] * word[8] * byte * 8, e.g. 8 * 16 * 32 = 4096. The muls sets only N and Z.
        uint product = ctx.R3 * ctx.R2;
        ctx.R2 = product;
        ctx.N = ((int)product < 0);
        ctx.Z = product == 0;
        Scheduler.Cycles += 2; // mul r2,r3,r2
        // The return address has bit 0 set, marking a Thumb return to 0x0201bd8e.
        ctx.R14 = 0x0201bd8f;
        Recomp.PushActiveCall(0x0201bd8e);
        Funcs.FUN_01FF9814(ctx);
        Recomp.PopActiveCall();
        // If the callee is unwinding and this frame cannot resume at 0x0201bd8e, the method leaves
        // without running the pop.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201bd8e)) return;
L_0x0201bd8e:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201bd80, 1, true);
        uint popSp = ctx.R13;
        uint popAddr = popSp; // pop {r4,r14}
        ctx.R4 = Memory.Read32(popAddr);
        uint target = Memory.Read32((popAddr + 4));
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
        ctx.R13 = popSp + 0x8;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1) != 0); // bx r14
        // A different target is routed as follows: a known label is reached by goto, any other
        // address inside this function throws, and an outside address runs as an indirect jump
        // followed by a tail jump back to return_bit.
        if ((target & ~1u) != return_bit) {
            if ((target & ~1u) == 0x0201bd6c) goto L_0x0201bd6c;
            if ((target & ~1u) - 0x0201bd5e < 0x32) throw Recomp.JumpError(nameof(FUN_0201BD5C), 0x0201bd8e, target);
            uint err_lr = ctx.R14;
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, err_lr, return_bit);
        }
        // The T bit (bit 5) follows bit 0 of the return address.
        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((target & 0x1) << 5), 0xFF);
    }

    public static void FUN_0201BD90(RecompContext ctx)
    {
        Recomp.NoteEntry(0x0201bd90);
        uint return_bit = (ctx.R14 & ~1u);
        if (Recomp.HasPendingResume) {
            // Each resume address is a label after a call or a block start, so an interrupted loop
            // can continue mid-iteration.
            if (Recomp.TakePendingResume(0x0201bda8)) goto L_0x0201bda8;
            if (Recomp.TakePendingResume(0x0201bdac)) goto L_0x0201bdac;
            if (Recomp.TakePendingResume(0x0201bdd4)) goto L_0x0201bdd4;
            if (Recomp.TakePendingResume(0x0201bdde)) goto L_0x0201bdde;
            if (Recomp.TakePendingResume(0x0201bdea)) goto L_0x0201bdea;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bd80, 7, true);
        // Block 0x0201bd90-0x0201bdec
        Recomp.NoteBlock(ctx, 0x0201bd90);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201bd90);
        uint oldSp = ctx.R13;
        uint pushAddr = oldSp - 0x18; // push {r3-r7,r14}
        Memory.Write32(pushAddr, ctx.R3);
        Memory.Write32((pushAddr + 4), ctx.R4);
        Memory.Write32((pushAddr + 8), ctx.R5);
        Memory.Write32((pushAddr + 12), ctx.R6);
        Memory.Write32((pushAddr + 16), ctx.R7);
        Memory.Write32((pushAddr + 0x14), ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 6, true);
        ctx.R13 = oldSp - 0x18;
        // Eight scratch bytes below the saved registers hold two products. [R13] is added to R5 on
        // each pass, and [R13+4] is passed as R2.
        ctx.R13 = ctx.R13 - 0x8;
        // The descriptor and value move to R6 and R7 because R0 and R1 are reused for setup and
        // call arguments.
        ctx.R6 = ctx.R0;
        ctx.R0 = Memory.Read8((ctx.R6 + 12)); // ldrb r0,[r6,#0xc]
        ctx.R7 = ctx.R1;
        ctx.Z = (ctx.R0 - 4) == 0; // cmp r0,#0x4
        // Both paths leave R2 as the value so far and R1 as R2 << 8 for the shared OR at
        // 0x0201bdac. The byte-4 path first ORs in R7 << 4.
        if (!(ctx.Z)) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bda8, true);
            goto L_0x0201bda8;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bd80, 1, true) + CPUTiming.FetchCycles(0x0201bda0, 4, true);
        ctx.R1 = ctx.R7 << 4;
        ctx.R2 = ctx.R7;
        ctx.R2 = ctx.R2 | ctx.R1;
        ctx.R1 = ctx.R2 << 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bdac, true);
        goto L_0x0201bdac;
L_0x0201bda8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bda0, 2, true);
        ctx.R1 = ctx.R7 << 8;
        ctx.R2 = ctx.R7;
L_0x0201bdac:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bda0, 10, true) + CPUTiming.FetchCycles(0x0201bdc0, 10, true); // orr r2,r2,r1, lsl #0x8
        // R7 becomes the value repeated across all four bytes, e.g. 0x3A gives 0x3A3A3A3A.
        ctx.R2 = ctx.R2 | ctx.R1;
        ctx.R1 = ctx.R2 << 16;
        ctx.R7 = ctx.R2;
        ctx.R7 = ctx.R7 | ctx.R1;
        // R0 still holds the descriptor byte, and the same bias-and-shift sequence yields byte *
        // 8, e.g. 8 gives 64.
        ctx.R1 = ctx.R0 << 6;
        ctx.R0 = (uint)((int)ctx.R1 >> 2);
        ctx.R0 = ctx.R0 >> 29;
        ctx.R0 = ctx.R1 + ctx.R0;
        ctx.R1 = (uint)((int)ctx.R0 >> 3);
        ctx.R0 = Loads.Word((ctx.R6 + 16)); // ldr r0,[r6,#0x10]
        ctx.R5 = Loads.Word(ctx.R6); // ldr r5,[r6]
        ctx.R0 = ctx.R1 * ctx.R0; // mul r0,r1,r0
        Memory.Write32(ctx.R13, ctx.R0); // str r0,[r13]
        ctx.R0 = Loads.Word((ctx.R6 + 4)); // ldr r0,[r6,#0x4]
        // R4 counts the calls already made, starting from 0.
        ctx.R4 = 0;
        ctx.R0 = ctx.R1 * ctx.R0; // mul r0,r1,r0
        Memory.Write32((ctx.R13 + 4), ctx.R0); // str r0,[r13,#0x4]
        ctx.R0 = Loads.Word((ctx.R6 + 8)); // ldr r0,[r6,#0x8]
        uint rowsLhs = ctx.R0;
        uint rowsRhs = 0;
        uint rowsResult = rowsLhs - rowsRhs;
        ctx.N = ((int)rowsResult < 0);
        ctx.Z = rowsResult == 0;
        ctx.C = rowsLhs >= rowsRhs;
        ctx.V = ((int)((rowsLhs ^ rowsRhs) & (rowsLhs ^ rowsResult)) < 0);
        // The signed less-or-equal test skips the loop when the row count is zero or negative, so
        // no call is made and R5 is never advanced.
        if (ctx.Z || ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bdea, true);
            goto L_0x0201bdea;
        }
L_0x0201bdd4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bdc0, 5, true);
        // The loop head is its own block, so scheduler events are polled on every iteration.
        Recomp.NoteBlock(ctx, 0x0201bdd4);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201bdd4);
        ctx.R2 = Loads.Word(ctx.R13 + 4); // ldr r2,[r13,#0x4]
        ctx.R0 = ctx.R7;
        // Copies the current destination into R1, setting flags as adds does.
        uint addLhs = ctx.R5;
        uint addRhs = 0;
        uint addResult = addLhs + addRhs;
        ctx.N = ((int)addResult < 0);
        ctx.Z = addResult == 0;
        ctx.C = addResult < addLhs;
        ctx.V = ((int)((addLhs ^ addResult) & (addRhs ^ addResult)) < 0);
        ctx.R1 = addResult;
        Scheduler.Cycles += 2; // adds r1,r5,#0x0
        ctx.R14 = 0x0201bddf;
        Recomp.PushActiveCall(0x0201bdde);
        Funcs.FUN_01FF9814(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201bdde)) return;
L_0x0201bdde:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bdc0, 1, true) + CPUTiming.FetchCycles(0x0201bde0, 5, true);
        ctx.R0 = Loads.Word(ctx.R13); // ldr r0,[r13]
        // With a row count of 3, the calls receive R1 = base, base + step and base + 2 * step. R4
        // then reaches 3 and fails the signed less-than test.
        ctx.R4 = ctx.R4 + 1;
        ctx.R5 = ctx.R5 + ctx.R0; // add r5,r5,r0
        ctx.R0 = Loads.Word((ctx.R6 + 8)); // ldr r0,[r6,#0x8]
        uint cmpLhs = ctx.R4;
        uint cmpRhs = ctx.R0;
        uint cmpResult = cmpLhs - cmpRhs;
        ctx.N = ((int)cmpResult < 0);
        ctx.Z = cmpResult == 0;
        ctx.C = cmpLhs >= cmpRhs;
        ctx.V = ((int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpResult)) < 0);
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bdd4, true);
            goto L_0x0201bdd4;
        }
L_0x0201bdea:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201bde0, 2, true);
        // The scratch area is released first so that the pop reads the saved registers.
        ctx.R13 = ctx.R13 + 0x8;
        uint popSp = ctx.R13;
        uint popAddr = popSp; // pop {r3-r7,r14}
        ctx.R3 = Memory.Read32(popAddr);
        ctx.R4 = Memory.Read32((popAddr + 4));
        ctx.R5 = Memory.Read32((popAddr + 8));
        ctx.R6 = Memory.Read32((popAddr + 12));
        ctx.R7 = Memory.Read32((popAddr + 16));
        uint target = Memory.Read32((popAddr + 20));
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6, false);
        ctx.R13 = popSp + 0x18;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1) != 0); // bx r14
        // A matching target goes to the final label, which only updates the T bit. Internal labels
        // are re-entered.
        if ((target & ~1u) == return_bit) goto L_0x0201bdec;
        switch (target & ~1u) {
            case 0x0201bda8: goto L_0x0201bda8;
            case 0x0201bdac: goto L_0x0201bdac;
            case 0x0201bdd4: goto L_0x0201bdd4;
            case 0x0201bdea: goto L_0x0201bdea;
        }
        // The range check covers 0x0201bd92 up to 0x0201bded. Anything in it that is not a known
        // label throws, and anything outside is treated as an external jump.
        if ((target & ~1u) - 0x0201bd92 < 0x5c) throw Recomp.JumpError(nameof(FUN_0201BD90), 0x0201bdec, target);
        uint err_lr = ctx.R14;
        Recomp.IndirectJump(ctx, target);
        Recomp.TailJump(ctx, err_lr, return_bit);
L_0x0201bdec:
        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((target & 0x1) << 5), 0xFF);
    }

  }
}
