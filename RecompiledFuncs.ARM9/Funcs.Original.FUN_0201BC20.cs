/*
 * Runs a Thumb routine at guest address 0x0201BC20 against the ARM9 register context `ctx` and
 * emulated `Memory`. It takes an object in R0, a pointer in R1, signed x and y offsets in R2 and
 * R3, and two words from the caller's stack. It adds sizes to the offsets and turns both into
 * ranges of 8-unit cells, clamped to the words at R0+4 and R0+8. For each cell it calls
 * FUN_0201B790 to get an index, then passes FUN_0201B944 a parameter block on its own frame. Cycle
 * costs go to `Scheduler.Cycles`, and the Recomp resume hooks let execution re-enter at any
 * labelled point.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0201BC20(RecompContext ctx)
            {
                // Integer address arguments are guest addresses in decimal, matching the labels;
                // for example, 33668182 is 0x0201BC56, as the exit switch pairs them.
                Recomp.NoteEntry(33668128);
                // Bit 0 of a return address only selects Thumb state, so it is cleared here and on
                // exit before comparing. A popped address equal to this mask means a plain return
                // to the caller.
                uint lrMask = (ctx.R14 & 0xFFFFFFFE);
                // A pending resume jumps straight to its label, skipping the prologue, so the
                // stack frame must already be in memory. 33668400 and 33668418 are the points just
                // after the two calls and appear only in this table, not in the exit switch.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33668182))
                    {
                        goto l_0201BC56;
                    }
                    if (Recomp.TakePendingResume(33668206))
                    {
                        goto l_0201BC6E;
                    }
                    if (Recomp.TakePendingResume(33668208))
                    {
                        goto l_0201BC70;
                    }
                    if (Recomp.TakePendingResume(33668220))
                    {
                        goto l_0201BC7C;
                    }
                    if (Recomp.TakePendingResume(33668230))
                    {
                        goto l_0201BC86;
                    }
                    if (Recomp.TakePendingResume(33668240))
                    {
                        goto l_0201BC90;
                    }
                    if (Recomp.TakePendingResume(33668266))
                    {
                        goto l_0201BCAA;
                    }
                    if (Recomp.TakePendingResume(33668278))
                    {
                        goto l_0201BCB6;
                    }
                    if (Recomp.TakePendingResume(33668366))
                    {
                        goto l_0201BD0E;
                    }
                    if (Recomp.TakePendingResume(33668380))
                    {
                        goto l_0201BD1C;
                    }
                    if (Recomp.TakePendingResume(33668400))
                    {
                        goto l_0201BD30;
                    }
                    if (Recomp.TakePendingResume(33668418))
                    {
                        goto l_0201BD42;
                    }
                    if (Recomp.TakePendingResume(33668426))
                    {
                        goto l_0201BD4A;
                    }
                    if (Recomp.TakePendingResume(33668440))
                    {
                        goto l_0201BD58;
                    }
                }
                // Each FetchCycles call pairs a 32-byte-aligned address with the number of
                // instructions run in that stretch. A straight run is charged in pieces wherever
                // it crosses 0x0201BC40, 0x0201BC60 and so on.
                Scheduler.Cycles += CPUTiming.FetchCycles(33668128, 16, true) + CPUTiming.FetchCycles(33668160, 10, true);
                Recomp.NoteBlock(ctx, 33668128);
                // Due events are serviced before the block runs. The same check is repeated at
                // both loop heads, so long loops still give scheduled events a turn.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33668128);
                }
                uint spBefore = (ctx.R13);
                // push {r3-r7, lr}: six words, with r3 at the lowest address and lr at spBefore-4.
                // The sequential-transfer saving for the six words is then taken back off the
                // cycle count.
                uint pushAddr = (spBefore - 24);

                Memory.Write32(pushAddr, ctx.R3);
                Memory.Write32(pushAddr + 4, ctx.R4);
                Memory.Write32(pushAddr + 8, ctx.R5);
                Memory.Write32(pushAddr + 12, ctx.R6);
                Memory.Write32(pushAddr + 16, ctx.R7);
                Memory.Write32(pushAddr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 6, true);
                // The frame totals 24 + 96 = 120 bytes, so sp+120 and sp+124 are the first two
                // words the caller left on its stack, and sp+116 holds the pushed return address.
                ctx.R13 = spBefore - 24;
                ctx.R13 = (ctx.R13 - 96);
                // Locals: sp+8 holds the entry R1 pointer, sp+12 the x offset (entry R2), and
                // sp+16 the y offset (entry R3). sp+0 and sp+4 are the outgoing stack arguments
                // for FUN_0201B790.
                Memory.Write32(ctx.R13 + 8, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13 + 124);
                Memory.Write32(ctx.R13 + 16, ctx.R3);
                Memory.Write32(ctx.R13 + 124, ctx.R1);
                ctx.R1 = Memory.Read8(ctx.R0 + 12);
                Memory.Write32(ctx.R13 + 12, ctx.R2);
                ctx.R3 = Loads.Word(ctx.R0 + 4);
                // These shifts are a signed divide by 8 rounding toward zero: the asr/lsr pair
                // adds a bias of 7 only to negative values. A byte shifted left by 6 is at most
                // 16320 and never negative, so the bias is 0 and the result is byte*8. For
                // example, byte 4 gives 256 >> 3 = 32. The result is kept at sp+24 as the index
                // multiplier.
                ctx.R2 = (ctx.R1 << 6);
                ctx.R1 = (uint)((int)ctx.R2 >> 2);
                ctx.R1 = (ctx.R1 >> 29);
                ctx.R1 = (ctx.R2 + ctx.R1);
                ctx.R1 = (uint)((int)ctx.R1 >> 3);
                Memory.Write32(ctx.R13 + 24, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13 + 124);
                ctx.R4 = Loads.Word(ctx.R0 + 8);
                ctx.R1 = Loads.Word(ctx.R1);
                // R2 is the span byte at offset 1 of the object whose address is the first word at
                // the caller's second stack word. R12 becomes the byte at offset 1 of the object
                // at word[[entry R1]+8].
                ctx.R2 = Memory.Read8(ctx.R1 + 1);
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R1 = Loads.Word(ctx.R1);
                // cmp r2, #0
                {
                    // cmp r2,#0 tests the span. The loads after it leave the flags alone, so the
                    // branch below still tests R2, and a zero span exits without touching any
                    // cell.
                    uint cmpResult = ctx.R2;
                    ctx.N = (int)cmpResult < 0;
                    ctx.Z = cmpResult == 0;
                    ctx.C = true;
                    ctx.V = false;
                }
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                ctx.R1 = Memory.Read8(ctx.R1 + 1);
                ctx.R12 = ctx.R1;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668182, true);
                    goto l_0201BC56;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33668160, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33668440, true);
                goto l_0201BD58;
        l_0201BC56:
                Scheduler.Cycles += CPUTiming.FetchCycles(33668160, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                // adds r7, r1, r2
                {
                    // R7 = x + span, the end of the x range. A negative end means the range lies
                    // wholly below 0, so the routine exits.
                    uint sumLhs = ctx.R1;
                    uint sumRhs = ctx.R2;
                    uint sumResult = sumLhs + sumRhs;
                    ctx.N = (int)sumResult < 0;
                    ctx.Z = sumResult == 0;
                    ctx.C = sumResult < sumLhs;
                    ctx.V = (int)((sumLhs ^ sumResult) & (sumRhs ^ sumResult)) < 0;
                    ctx.R7 = sumResult;
                }
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668440, true);
                    goto l_0201BD58;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33668160, 2, true) + CPUTiming.FetchCycles(33668192, 2, true);
                ctx.R5 = Loads.Word(ctx.R13 + 16);
                ctx.R1 = ctx.R12;
                // adds r5, r5, r1
                {
                    // R5 = y + R12, the end of the y range, with the same early exit when it is
                    // negative.
                    uint sumLhs = ctx.R5;
                    uint sumRhs = ctx.R1;
                    uint sumResult = sumLhs + sumRhs;
                    ctx.N = (int)sumResult < 0;
                    ctx.Z = sumResult == 0;
                    ctx.C = sumResult < sumLhs;
                    ctx.V = (int)((sumLhs ^ sumResult) & (sumRhs ^ sumResult)) < 0;
                    ctx.R5 = sumResult;
                }
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668440, true);
                    goto l_0201BD58;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33668192, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                // cmp r1, #0
                {
                    // The GT branch reads only N, Z and V, so C is left as it was. The start
                    // column is x>>3 when x > 0 and 0 otherwise; x = 10 gives 1 and x = -5 gives
                    // 0. A logical shift equals division here because x is positive on that path.
                    uint cmpResult = ctx.R1;
                    ctx.N = (int)cmpResult < 0;
                    ctx.Z = cmpResult == 0;
                    ctx.V = false;
                }
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668206, true);
                    goto l_0201BC6E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33668192, 2, true);
                ctx.R1 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33668208, true);
                goto l_0201BC70;
        l_0201BC6E:
                Scheduler.Cycles += CPUTiming.FetchCycles(33668192, 1, true);
                ctx.R1 = (ctx.R1 >> 3);
        l_0201BC70:
                Scheduler.Cycles += CPUTiming.FetchCycles(33668192, 5, true);
                // sp+20 holds the start column cell, reloaded at the start of every row.
                Memory.Write32(ctx.R13 + 20, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13 + 16);
                ctx.R6 = (uint)(0);
                // cmp r1, #0
                {
                    // R6 is the start row cell, computed by the same rule from y; it stays 0 when
                    // y ≤ 0 and is incremented once per row later.
                    uint cmpResult = ctx.R1;
                    ctx.N = (int)cmpResult < 0;
                    ctx.Z = cmpResult == 0;
                    ctx.V = false;
                }
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668220, true);
                    goto l_0201BC7C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33668192, 1, true);
                ctx.R6 = (ctx.R1 >> 3);
        l_0201BC7C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33668192, 2, true) + CPUTiming.FetchCycles(33668224, 2, true);
                // The end column is ceil(R7/8) = (R7+7)>>3; R7 = 30 gives 4. It is then clamped
                // unsigned to word[R0+4]. Only C is computed because the branch reads only the
                // carry.
                ctx.R1 = ctx.R7 + 7;
                ctx.R1 = (ctx.R1 >> 3);
                // cmp r1, r3
                ctx.C = ctx.R1 >= ctx.R3;
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668230, true);
                    goto l_0201BC86;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33668224, 1, true);
                ctx.R1 = ctx.R3;
        l_0201BC86:
                Scheduler.Cycles += CPUTiming.FetchCycles(33668224, 4, true);
                // The end row is ceil(R5/8), clamped unsigned to word[R0+8] in the same way.
                ctx.R3 = ctx.R5 + 7;
                ctx.R3 = (ctx.R3 >> 3);
                // cmp r3, r4
                ctx.C = ctx.R3 >= ctx.R4;
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668240, true);
                    goto l_0201BC90;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33668224, 1, true);
                ctx.R3 = ctx.R4;
        l_0201BC90:
                Scheduler.Cycles += CPUTiming.FetchCycles(33668224, 5, true);
                ctx.R4 = Loads.Word(ctx.R13 + 20);
                // R5 becomes the row count and R1 the column count. A negative count, possible
                // when the start cell lies past the clamp, exits. A zero count continues, and the
                // loops below then run zero times.
                ctx.R5 = ctx.R3 - ctx.R6;
                ctx.R1 = ctx.R1 - ctx.R4;
                // cmp r1, #0
                {
                    uint cmpResult = ctx.R1;
                    ctx.N = (int)cmpResult < 0;
                    ctx.Z = cmpResult == 0;
                    ctx.C = true;
                    ctx.V = false;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668440, true);
                    goto l_0201BD58;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33668224, 2, true);
                // cmp r5, #0
                {
                    uint cmpResult = ctx.R5;
                    ctx.N = (int)cmpResult < 0;
                    ctx.Z = cmpResult == 0;
                    ctx.C = true;
                    ctx.V = false;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668440, true);
                    goto l_0201BD58;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33668224, 1, true) + CPUTiming.FetchCycles(33668256, 2, true);
                // A non-negative x offset is reduced to x&7, its position inside its first cell; x
                // = 10 becomes 2. A negative x is kept, since its start cell is already 0.
                ctx.R3 = Loads.Word(ctx.R13 + 12);
                // cmp r3, #0
                ctx.N = (int)ctx.R3 < 0;
                ctx.V = false;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668266, true);
                    goto l_0201BCAA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33668256, 3, true);
                ctx.R4 = (uint)(7);
                ctx.R3 = ctx.R3 & ctx.R4;
                Memory.Write32(ctx.R13 + 12, ctx.R3);
        l_0201BCAA:
                Scheduler.Cycles += CPUTiming.FetchCycles(33668256, 3, true);
                // The y offset gets the same treatment: if not negative it becomes y&7 at sp+16.
                ctx.R3 = Loads.Word(ctx.R13 + 16);
                // cmp r3, #0
                ctx.N = (int)ctx.R3 < 0;
                ctx.V = false;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668278, true);
                    goto l_0201BCB6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33668256, 3, true);
                ctx.R4 = (uint)(7);
                ctx.R3 = ctx.R3 & ctx.R4;
                Memory.Write32(ctx.R13 + 16, ctx.R3);
        l_0201BCB6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33668256, 5, true) + CPUTiming.FetchCycles(33668288, 16, true) + CPUTiming.FetchCycles(33668320, 16, true) + CPUTiming.FetchCycles(33668352, 7, true);
                // R7 = x' - 8*columns is the exclusive bound the inner loop counts x down to. With
                // x' = 2 and 3 columns, R7 = -22, so x takes 2, -6 and -14: exactly one pass per
                // column. sp+48 is built the same way for y.
                ctx.R3 = (ctx.R1 << 3);
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                ctx.R7 = ctx.R1 - ctx.R3;
                ctx.R1 = Loads.Word(ctx.R13 + 16);
                ctx.R3 = (ctx.R5 << 3);
                ctx.R1 = ctx.R1 - ctx.R3;
                Memory.Write32(ctx.R13 + 48, ctx.R1);
                // Builds the block at sp+56 that FUN_0201B944 receives: +0 the per-cell address,
                // +4 word 1 of the stack-argument object, +8 x, +12 y, +16 span, +20 the R12 byte,
                // +24 a product, +28 and +32 bytes, and +36 the first caller stack word minus 1.
                // Only +0, +8 and +12 change inside the loops. sp+44 holds word[R0], the base
                // address.
                ctx.R1 = Loads.Word(ctx.R0);
                Memory.Write32(ctx.R13 + 44, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13 + 124);
                ctx.R1 = Loads.Word(ctx.R1 + 4);
                Memory.Write32(ctx.R13 + 60, ctx.R1);
                ctx.R1 = ctx.R12;
                Memory.Write32(ctx.R13 + 76, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13 + 120);
                Memory.Write32(ctx.R13 + 72, ctx.R2);
                ctx.R1 = ctx.R1 - 1;
                Memory.Write32(ctx.R13 + 92, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R2 = Memory.Read8(ctx.R0 + 12);
                ctx.R3 = Loads.Word(ctx.R1);
                ctx.R1 = Loads.Word(ctx.R3 + 8);
                ctx.R1 = Memory.Read8(ctx.R1 + 6);
                Memory.Write32(ctx.R13 + 84, ctx.R1);
                Memory.Write32(ctx.R13 + 88, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R3 + 8);
                ctx.R2 = Memory.Read8(ctx.R2);
                // This is the product of the bytes at offsets 6 and 0 of the object at word[[entry
                // R1]+8]. Both are at most 255, so the signed multiply cannot overflow.
                ctx.R2 = (uint)((int)ctx.R1 * (int)ctx.R2);
                Memory.Write32(ctx.R13 + 80, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R0 + 4);
                ctx.R1 = Loads.Word(ctx.R0 + 16);
                ctx.R0 = Loads.Word(ctx.R0 + 8);
                // sp+28 and sp+32 keep the two clamp words as R2 and R3 for FUN_0201B790. sp+36
                // and sp+40 hold bits 0-7 and 8-15 of word[R0+16] for its stack slots.
                Memory.Write32(ctx.R13 + 28, ctx.R2);
                Memory.Write32(ctx.R13 + 32, ctx.R0);
                ctx.R0 = (ctx.R1 << 24);
                ctx.R0 = (ctx.R0 >> 24);
                Memory.Write32(ctx.R13 + 36, ctx.R0);
                ctx.R0 = (ctx.R1 << 16);
                ctx.R0 = (ctx.R0 >> 24);
                Memory.Write32(ctx.R13 + 40, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 16);
                ctx.R0 = Loads.Word(ctx.R13 + 48);
                // cmp r1, r0
                {
                    // y' ≤ sp+48 holds exactly when the row count is 0, in which case nothing is
                    // done.
                    uint cmpLhs = ctx.R1;
                    uint cmpRhs = ctx.R0;
                    uint cmpResult = cmpLhs - cmpRhs;
                    ctx.N = (int)cmpResult < 0;
                    ctx.Z = cmpResult == 0;
                    ctx.C = cmpLhs >= cmpRhs;
                    ctx.V = (int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpResult)) < 0;
                }
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668440, true);
                    goto l_0201BD58;
                }
        // Outer loop, one pass per row. R4 restarts at x' and R5 at the start column each time.
        l_0201BD0E:
                Scheduler.Cycles += CPUTiming.FetchCycles(33668352, 7, true);
                Recomp.NoteBlock(ctx, 33668366);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33668366);
                }
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                ctx.R4 = Loads.Word(ctx.R13 + 12);
                Memory.Write32(ctx.R13 + 68, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R5 = Loads.Word(ctx.R13 + 20);
                // cmp r0, r7
                {
                    // With zero columns x' ≤ R7, so the inner loop is skipped.
                    uint cmpLhs = ctx.R0;
                    uint cmpRhs = ctx.R7;
                    uint cmpResult = cmpLhs - cmpRhs;
                    ctx.N = (int)cmpResult < 0;
                    ctx.Z = cmpResult == 0;
                    ctx.V = (int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpResult)) < 0;
                }
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668426, true);
                    goto l_0201BD4A;
                }
        l_0201BD1C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33668352, 2, true) + CPUTiming.FetchCycles(33668384, 8, true);
                // Inner loop, one pass per column.
                Recomp.NoteBlock(ctx, 33668380);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33668380);
                }
                // FUN_0201B790 receives R0 = column cell, R1 = row cell, R2/R3 = the clamp words,
                // and the two bytes of word[R0+16] at sp+0 and sp+4.
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                ctx.R2 = Loads.Word(ctx.R13 + 28);
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                ctx.R3 = Loads.Word(ctx.R13 + 32);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R5;
                // adds r1, r6, #0
                {
                    // adds r1,r6,#0 copies the row cell into R1 and also sets flags, with C and V
                    // cleared.
                    uint sumResult = ctx.R6;
                    ctx.N = (int)sumResult < 0;
                    ctx.Z = sumResult == 0;
                    ctx.C = false;
                    ctx.V = false;
                    ctx.R1 = sumResult;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33666960, true);
                // The return address 33668401 is the after-call point 33668400 with bit 0 set, so
                // the return stays in Thumb state.
                ctx.R14 = 33668401;
                Recomp.PushActiveCall(33668400);
                Funcs.FUN_0201B790(ctx);
                Recomp.PopActiveCall();
                // While an unwind is underway that cannot resume here, the method returns at once.
                // The resume table at the top maps 33668400 back to `l_0201BD30`.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33668400)) return;
        l_0201BD30:
                Scheduler.Cycles += CPUTiming.FetchCycles(33668384, 8, true) + CPUTiming.FetchCycles(33668416, 1, true);
                ctx.R1 = Loads.Word(ctx.R13 + 24);
                Memory.Write32(ctx.R13 + 64, ctx.R4);
                // The cell address is word[R0] + index * byte[R0+12]*8; for example, index 5 with
                // byte 4 gives base + 160. It is stored at sp+56 next to the current x at sp+64,
                // and R0 then points at the block.
                ctx.R0 = (uint)((int)ctx.R0 * (int)ctx.R1);
                ctx.R1 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 44);
                // adds r0, r0, r1
                {
                    uint sumLhs = ctx.R0;
                    uint sumRhs = ctx.R1;
                    uint sumResult = sumLhs + sumRhs;
                    ctx.N = (int)sumResult < 0;
                    ctx.Z = sumResult == 0;
                    ctx.C = sumResult < sumLhs;
                    ctx.V = (int)((sumLhs ^ sumResult) & (sumRhs ^ sumResult)) < 0;
                    ctx.R0 = sumResult;
                }
                Memory.Write32(ctx.R13 + 56, ctx.R0);
                ctx.R0 = ctx.R13 + 56;
                Scheduler.Cycles += CPUTiming.JumpCycles(33667396, true);
                ctx.R14 = 33668419;
                Recomp.PushActiveCall(33668418);
                Funcs.FUN_0201B944(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33668418)) return;
        l_0201BD42:
                Scheduler.Cycles += CPUTiming.FetchCycles(33668416, 4, true);
                // x steps down by 8 and the column cell up by 1. The loop repeats while x > R7,
                // using a signed compare.
                ctx.R4 = ctx.R4 - 8;
                ctx.R5 = ctx.R5 + 1;
                // cmp r4, r7
                {
                    uint cmpLhs = ctx.R4;
                    uint cmpRhs = ctx.R7;
                    uint cmpResult = cmpLhs - cmpRhs;
                    ctx.N = (int)cmpResult < 0;
                    ctx.Z = cmpResult == 0;
                    ctx.V = (int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpResult)) < 0;
                }
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668380, true);
                    goto l_0201BD1C;
                }
        l_0201BD4A:
                Scheduler.Cycles += CPUTiming.FetchCycles(33668416, 7, true);
                // After each row, y drops by 8 (written back to sp+16) and the row cell rises by
                // 1. The outer loop repeats while y > sp+48.
                ctx.R1 = Loads.Word(ctx.R13 + 16);
                ctx.R0 = Loads.Word(ctx.R13 + 48);
                ctx.R1 = ctx.R1 - 8;
                ctx.R6 = ctx.R6 + 1;
                Memory.Write32(ctx.R13 + 16, ctx.R1);
                // cmp r1, r0
                {
                    uint cmpLhs = ctx.R1;
                    uint cmpRhs = ctx.R0;
                    uint cmpResult = cmpLhs - cmpRhs;
                    ctx.N = (int)cmpResult < 0;
                    ctx.Z = cmpResult == 0;
                    ctx.C = cmpLhs >= cmpRhs;
                    ctx.V = (int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpResult)) < 0;
                }
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33668366, true);
                    goto l_0201BD0E;
                }
        l_0201BD58:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33668416, 2, true);
                ctx.R13 = ctx.R13 + 96;
                uint popBase = (ctx.R13);
                uint popAddr = popBase;
                ctx.R3 = Memory.Read32(popAddr);
                ctx.R4 = Memory.Read32(popAddr + 4);
                ctx.R5 = Memory.Read32(popAddr + 8);
                ctx.R6 = Memory.Read32(popAddr + 12);
                ctx.R7 = Memory.Read32(popAddr + 16);
                uint returnPc = Memory.Read32(popAddr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6, false);
                ctx.R13 = popBase + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnPc, (returnPc & 1) != 0);
                // A popped address equal to the entry LR, ignoring bit 0, is an ordinary return.
                if ((returnPc & 0xFFFFFFFE) == lrMask) {
                    goto l_0056_RETURN;
                }
                // A popped address at one of this routine's labels continues there, as a jump into
                // the middle of this body.
                switch (returnPc & 0xFFFFFFFE) {
                    case 33668182: goto l_0201BC56;
                    case 33668206: goto l_0201BC6E;
                    case 33668208: goto l_0201BC70;
                    case 33668220: goto l_0201BC7C;
                    case 33668230: goto l_0201BC86;
                    case 33668240: goto l_0201BC90;
                    case 33668266: goto l_0201BCAA;
                    case 33668278: goto l_0201BCB6;
                    case 33668366: goto l_0201BD0E;
                    case 33668380: goto l_0201BD1C;
                    case 33668426: goto l_0201BD4A;
                    case 33668440: goto l_0201BD58;
                    default: break;
                }
                // Any other address inside 0x0201BC22..0x0201BD5C has no label here, so it raises
                // JumpError.
                if ((returnPc & 0xFFFFFFFE) >= 0x0201BC22 && (returnPc & 0xFFFFFFFE) < 0x0201BD5C) {
                    throw Recomp.JumpError(nameof(FUN_0201BC20), 33668442, returnPc);
                }
                // An address outside the routine is handed to IndirectJump, and TailJump then gets
                // the saved LR and lrMask.
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnPc);
                Recomp.TailJump(ctx, savedLr, lrMask);
        l_0056_RETURN:
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((returnPc & 0x1) << 5), 0xFF);
            }
        }
    }
}
