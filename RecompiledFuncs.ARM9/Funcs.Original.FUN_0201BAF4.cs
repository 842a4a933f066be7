/*
 * Clips a rectangle against a grid of eight-unit cells and calls FUN_0201B944 once for every cell
 * it covers, row by row, running a Thumb routine on the ARM9 registers in ctx and the emulated
 * Memory. The rectangle's start comes from r2 and r3. Its extent comes from byte +1 of the
 * structures reached through the second stack argument and through r1. The grid comes from the
 * structure at r0: base pointer at +0, end bounds at +4 and +8, row stride at +16, and a byte at
 * +12 that scales the cell size. Each call receives r0 pointing at a ten-word block at sp+32,
 * holding the cell pointer at +0 and the current x and y sub-cell offsets at +8 and +12.
 * Instruction timing is added to Scheduler.Cycles block by block, events are handled at entry and
 * at both loop heads, and the closing pop sends a return address that differs from the entry lr
 * back into the body or out through an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // start: 0x0201baf4
        public static void FUN_0201BAF4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201baf4u);
            uint lr_clean = ctx.R14 & 0xFFFFfffe; // compared with the popped return address
            // When a resume is pending, control re-enters at the matching label with ctx as it
            // stands. Only the listed addresses are resume points; if none matches, execution
            // falls through to a normal start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201bb50u)) goto loc_0201bb50;
                if (Recomp.TakePendingResume(0x0201bb52u)) goto loc_0201bb52;
                if (Recomp.TakePendingResume(0x0201bb5cu)) goto loc_0201bb5c;
                if (Recomp.TakePendingResume(0x0201bb5eu)) goto loc_0201bb5e;
                if (Recomp.TakePendingResume(0x0201bb68u)) goto loc_0201bb68;
                if (Recomp.TakePendingResume(0x0201bb72u)) goto loc_0201bb72;
                if (Recomp.TakePendingResume(0x0201bba0u)) goto loc_0201bba0;
                if (Recomp.TakePendingResume(0x0201bbacu)) goto loc_0201bbac;
                if (Recomp.TakePendingResume(0x0201bbeeu)) goto loc_0201bbee;
                if (Recomp.TakePendingResume(0x0201bbfau)) goto loc_0201bbfa;
                if (Recomp.TakePendingResume(0x0201bc04u)) goto loc_0201bc04;
                if (Recomp.TakePendingResume(0x0201bc0cu)) goto loc_0201bc0c;
                if (Recomp.TakePendingResume(0x0201bc1cu)) goto loc_0201bc1c;
            }
            // Fetch cycles for this first run of instructions are charged up front. Later blocks
            // add their own counts the same way, and each taken branch adds JumpCycles for its
            // target.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bae0u, 6, true) + CPUTiming.FetchCycles(0x0201bb00u, 16, true) + CPUTiming.FetchCycles(0x0201bb20u, 12, true);
            Recomp.NoteBlock(ctx, 0x0201baf4u);
            // Pending events are serviced before any work is done once the running cycle count has
            // reached the scheduler's next event time.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201baf4u);
            // push {r3-r7, lr}
            {
                // r3–r7 and lr are stored in ascending order into six slots below the stack
                // pointer. The pop at the end reads them back from the same slots, so both must
                // keep this layout.
                uint push_base = ctx.R13 - 24;
                Memory.Write32(push_base, ctx.R3);
                Memory.Write32(push_base + 4, ctx.R4);
                Memory.Write32(push_base + 8, ctx.R5);
                Memory.Write32(push_base + 12, ctx.R6);
                Memory.Write32(push_base + 16, ctx.R7);
                Memory.Write32(push_base + 20, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(push_base, 6, true);
                ctx.R13 = push_base;
            }
            // sub sp, #0x48
            ctx.R13 = ctx.R13 - 72;
            // The four register arguments are saved at sp+0 to sp+12 so they survive later
            // register reuse. With the 24-byte push and the 72-byte frame, the caller's stack
            // arguments now sit at sp+96 and sp+100.
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R2);
            // R12 ends up holding the word at [r0], the grid base pointer, which is later added to
            // the starting cell offset.
            ctx.R2 = Loads.Word(ctx.R13);
            ctx.R0 = Loads.Word(ctx.R13 + 100);
            ctx.R2 = Loads.Word(ctx.R2);
            Memory.Write32(ctx.R13 + 100, ctx.R0);
            ctx.R12 = ctx.R2;
            ctx.R2 = Loads.Word(ctx.R13 + 100);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R2 = Loads.Word(ctx.R2);
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            // Byte +1 of the structure that the second stack argument points to is kept at sp+20
            // as the x extent. A zero there ends the function without any calls.
            ctx.R2 = Memory.Read8(ctx.R2 + 1);
            ctx.R0 = Memory.Read8(ctx.R0 + 12);
            Memory.Write32(ctx.R13 + 12, ctx.R3);
            Memory.Write32(ctx.R13 + 20, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 4);
            // The shift sequence is a signed divide-by-8 of the byte at r0+12 shifted left by 6. A
            // byte shifted by 6 is at most 16320, so the rounding term is always 0 and R7 becomes
            // that byte times 8; for example, 4 gives 256 and then 32. R7 is the byte step between
            // neighbouring cells.
            ctx.R1 = ctx.R0 << 6;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R0 = (uint)((int)ctx.R1 >> 2);
            ctx.R2 = Loads.Word(ctx.R2 + 8);
            ctx.R0 = ctx.R0 >> 29;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R2 = Memory.Read8(ctx.R2 + 1);
            ctx.R7 = (uint)((int)ctx.R0 >> 3);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Word(ctx.R13);
            // Byte +1 of the structure at [[r1]+8] is kept at sp+16 as the y extent.
            Memory.Write32(ctx.R13 + 16, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 20);
            // R0 and R1 take the bounds at r0+4 and r0+8, which cap the end column and end row
            // further down.
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            // cmp r2, #0
            {
                uint alu_left = ctx.R2;
                uint alu_right = 0;
                uint alu_result = alu_left - alu_right;
                ctx.N = (int)alu_result < 0;
                ctx.Z = alu_result == 0;
                ctx.C = alu_left >= alu_right;
                ctx.V = ((alu_left ^ alu_right) & (alu_left ^ alu_result)) >> 31 != 0;
            }
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bc1cu, true); goto loc_0201bc1c; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb20u, 3, true);
            // R2 becomes the x end (start plus extent). A negative end means the whole span lies
            // before zero, so the function exits.
            ctx.R3 = Loads.Word(ctx.R13 + 8);
            // adds r2, r3, r2
            {
                uint alu_left = ctx.R3;
                uint alu_right = ctx.R2;
                uint alu_result = alu_left + alu_right;
                ctx.N = (int)alu_result < 0;
                ctx.Z = alu_result == 0;
                ctx.C = alu_result < alu_left;
                ctx.V = (~(alu_left ^ alu_right) & (alu_left ^ alu_result)) >> 31 != 0;
                ctx.R2 = alu_result;
            }
            if (ctx.N) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bc1cu, true); goto loc_0201bc1c; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb20u, 1, true) + CPUTiming.FetchCycles(0x0201bb40u, 3, true);
            // R5 becomes the y end in the same way, with the same early exit when it is negative.
            ctx.R4 = Loads.Word(ctx.R13 + 12);
            ctx.R3 = Loads.Word(ctx.R13 + 16);
            // adds r5, r4, r3
            {
                uint alu_left = ctx.R4;
                uint alu_right = ctx.R3;
                uint alu_result = alu_left + alu_right;
                ctx.N = (int)alu_result < 0;
                ctx.Z = alu_result == 0;
                ctx.C = alu_result < alu_left;
                ctx.V = (~(alu_left ^ alu_right) & (alu_left ^ alu_result)) >> 31 != 0;
                ctx.R5 = alu_result;
            }
            if (ctx.N) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bc1cu, true); goto loc_0201bc1c; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb40u, 3, true);
            // A positive x start becomes its cell index by shifting right by 3; zero or a negative
            // start clamps to cell 0. For example, 13 gives 1 and -5 gives 0.
            ctx.R3 = Loads.Word(ctx.R13 + 8);
            // cmp r3, #0
            {
                uint alu_left = ctx.R3;
                uint alu_right = 0;
                uint alu_result = alu_left - alu_right;
                ctx.N = (int)alu_result < 0;
                ctx.Z = alu_result == 0;
                ctx.V = ((alu_left ^ alu_right) & (alu_left ^ alu_result)) >> 31 != 0;
            }
            if (ctx.Z == false && ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bb50u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb40u, 2, true);
                ctx.R3 = 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bb52u, true);
                goto loc_0201bb52;
            }
        loc_0201bb50:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb40u, 1, true);
            ctx.R3 = ctx.R3 >> 3;
        loc_0201bb52:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb40u, 3, true);
            // The y start is converted to a cell row in R4 by the same rule.
            ctx.R4 = Loads.Word(ctx.R13 + 12);
            // cmp r4, #0
            {
                uint alu_left = ctx.R4;
                uint alu_right = 0;
                uint alu_result = alu_left - alu_right;
                ctx.N = (int)alu_result < 0;
                ctx.Z = alu_result == 0;
                ctx.V = ((alu_left ^ alu_right) & (alu_left ^ alu_result)) >> 31 != 0;
            }
            if (ctx.Z == false && ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bb5cu, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb40u, 2, true);
                ctx.R4 = 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bb5eu, true);
                goto loc_0201bb5e;
            }
        loc_0201bb5c:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb40u, 1, true);
            ctx.R4 = ctx.R4 >> 3;
        loc_0201bb5e:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb40u, 1, true) + CPUTiming.FetchCycles(0x0201bb60u, 3, true);
            // The x end is rounded up to a cell count, so (33+7)>>3 = 5. The unsigned compare then
            // caps it at the bound from r0+4.
            ctx.R2 = ctx.R2 + 7;
            ctx.R2 = ctx.R2 >> 3;
            ctx.C = ctx.R2 >= ctx.R0;
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bb68u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb60u, 1, true);
                ctx.R2 = ctx.R0;
            }
        loc_0201bb68:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb60u, 4, true);
            // The y end is rounded up the same way and capped at the bound from r0+8.
            ctx.R0 = ctx.R5 + 7;
            ctx.R0 = ctx.R0 >> 3;
            ctx.C = ctx.R0 >= ctx.R1;
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bb72u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb60u, 1, true);
                ctx.R0 = ctx.R1;
            }
        loc_0201bb72:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb60u, 4, true);
            // R1 is the number of columns and R2 the number of rows. A negative count exits here,
            // but a zero count does not; the loop tests handle zero later.
            ctx.R1 = ctx.R2 - ctx.R3;
            ctx.R2 = ctx.R0 - ctx.R4;
            // cmp r1, #0
            {
                uint alu_left = ctx.R1;
                uint alu_right = 0;
                uint alu_result = alu_left - alu_right;
                ctx.N = (int)alu_result < 0;
                ctx.Z = alu_result == 0;
                ctx.C = alu_left >= alu_right;
                ctx.V = ((alu_left ^ alu_right) & (alu_left ^ alu_result)) >> 31 != 0;
            }
            if (ctx.N != ctx.V) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bc1cu, true); goto loc_0201bc1c; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb60u, 2, true);
            // cmp r2, #0
            {
                uint alu_left = ctx.R2;
                uint alu_right = 0;
                uint alu_result = alu_left - alu_right;
                ctx.N = (int)alu_result < 0;
                ctx.Z = alu_result == 0;
                ctx.C = alu_left >= alu_right;
                ctx.V = ((alu_left ^ alu_right) & (alu_left ^ alu_result)) >> 31 != 0;
            }
            if (ctx.N != ctx.V) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bc1cu, true); goto loc_0201bc1c; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb60u, 1, true) + CPUTiming.FetchCycles(0x0201bb80u, 13, true);
            // R5 becomes base + (startRow * stride + startCol) * R7, the address of the first
            // cell, with the stride read from r0+16 and counted in cells.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = Loads.Word(ctx.R0 + 16);
            ctx.R4 = ctx.R0 * ctx.R4;
            ctx.R0 = ctx.R0 - ctx.R1;
            ctx.R0 = ctx.R7 * ctx.R0;
            ctx.R3 = ctx.R3 + ctx.R4;
            ctx.R4 = ctx.R7;
            // sp+24 holds (stride - columns) * R7, the bytes skipped from just past a row's last
            // cell to the first cell of the next row.
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R4 = ctx.R3 * ctx.R4;
            ctx.R3 = ctx.R12;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R5 = ctx.R3 + ctx.R4;
            // cmp r0, #0
            {
                uint alu_left = ctx.R0;
                uint alu_right = 0;
                uint alu_result = alu_left - alu_right;
                ctx.N = (int)alu_result < 0;
                ctx.V = ((alu_left ^ alu_right) & (alu_left ^ alu_result)) >> 31 != 0;
            }
            // A non-negative x start is reduced to its offset inside its cell (x & 7). A negative
            // start keeps its value, since its first cell is cell 0. For example, 13 gives 5, and
            // -5 stays -5.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bba0u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bb80u, 3, true);
                ctx.R3 = 7;
                ctx.R0 = ctx.R0 & ctx.R3;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
            }
        loc_0201bba0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bba0u, 3, true);
            // The y start at sp+12 gets the same treatment and then serves as the outer loop
            // counter.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            // cmp r0, #0
            {
                uint alu_left = ctx.R0;
                uint alu_right = 0;
                uint alu_result = alu_left - alu_right;
                ctx.N = (int)alu_result < 0;
                ctx.V = ((alu_left ^ alu_right) & (alu_left ^ alu_result)) >> 31 != 0;
            }
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bbacu, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bba0u, 3, true);
                ctx.R3 = 7;
                ctx.R0 = ctx.R0 & ctx.R3;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
            }
        loc_0201bbac:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bba0u, 10, true) + CPUTiming.FetchCycles(0x0201bbc0u, 16, true) + CPUTiming.FetchCycles(0x0201bbe0u, 7, true);
            // R6 = x offset - columns * 8 is the inner loop's stop value. The offset drops by 8
            // per cell, so the loop runs once per column. For example, start 13 and extent 20 with
            // a bound of at least 5 give 4 columns, offset 5 and stop -27, so the calls see
            // offsets 5, -3, -11 and -19.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = ctx.R1 << 3;
            ctx.R6 = ctx.R0 - ctx.R1;
            ctx.R1 = ctx.R2 << 3;
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R2 = Loads.Word(ctx.R13);
            // sp+28 = y offset - rows * 8 is the outer loop's stop value, built the same way.
            ctx.R0 = ctx.R0 - ctx.R1;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            // These words fill the fixed part of the call block: sp+36 from word +4 of the second
            // stack argument's structure, sp+48 and sp+52 the two extents, and sp+56 the product
            // of bytes +6 and +0 of [[r1]+8]. sp+60 holds byte +6, sp+64 the byte at r0+12, and
            // sp+68 the first stack argument minus 1. Only sp+32, sp+40 and sp+44 change inside
            // the loops.
            ctx.R0 = Loads.Word(ctx.R13 + 100);
            ctx.R2 = Memory.Read8(ctx.R2 + 12);
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            Memory.Write32(ctx.R13 + 48, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            Memory.Write32(ctx.R13 + 52, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 96);
            ctx.R0 = ctx.R0 - 1;
            Memory.Write32(ctx.R13 + 68, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1 + 8);
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            Memory.Write32(ctx.R13 + 60, ctx.R0);
            Memory.Write32(ctx.R13 + 64, ctx.R2);
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R1 = Memory.Read8(ctx.R1);
            ctx.R1 = ctx.R0 * ctx.R1;
            Memory.Write32(ctx.R13 + 56, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            // cmp r1, r0
            {
                uint alu_left = ctx.R1;
                uint alu_right = ctx.R0;
                uint alu_result = alu_left - alu_right;
                ctx.N = (int)alu_result < 0;
                ctx.Z = alu_result == 0;
                ctx.C = alu_left >= alu_right;
                ctx.V = ((alu_left ^ alu_right) & (alu_left ^ alu_result)) >> 31 != 0;
            }
            // With zero rows the y offset already equals its stop value, so this exits before any
            // call.
            if (ctx.Z || (ctx.N != ctx.V)) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bc1cu, true); goto loc_0201bc1c; }
        // The outer loop head publishes the current y offset at sp+44 and restarts x at the row's
        // first offset in R4. With zero columns the inner loop is skipped, but R5 still advances
        // by the row skip.
        loc_0201bbee:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bbe0u, 6, true);
            Recomp.NoteBlock(ctx, 0x0201bbeeu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201bbeeu);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R4 = Loads.Word(ctx.R13 + 8);
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            ctx.R0 = ctx.R4;
            // cmp r0, r6
            {
                uint alu_left = ctx.R0;
                uint alu_right = ctx.R6;
                uint alu_result = alu_left - alu_right;
                ctx.N = (int)alu_result < 0;
                ctx.Z = alu_result == 0;
                ctx.C = alu_left >= alu_right;
                ctx.V = ((alu_left ^ alu_right) & (alu_left ^ alu_result)) >> 31 != 0;
            }
            if (ctx.Z || (ctx.N != ctx.V)) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bc0cu, true); goto loc_0201bc0c; }
        loc_0201bbfa:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bbe0u, 3, true) + CPUTiming.FetchCycles(0x0201bc00u, 2, true);
            Recomp.NoteBlock(ctx, 0x0201bbfau);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201bbfau);
            // Before each call, the current cell pointer and x offset go into the block at sp+32
            // and sp+40, and R0 is pointed at the block.
            ctx.R0 = ctx.R13 + 32;
            Memory.Write32(ctx.R13 + 32, ctx.R5);
            Memory.Write32(ctx.R13 + 40, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b944u, true);
            // lr is set to the resume address with bit 0 set, so the callee returns into Thumb
            // code at loc_0201bc04. PushActiveCall records this call site for the unwinding logic.
            ctx.R14 = 0x0201bc05;
            Recomp.PushActiveCall(0x0201bc04u); Funcs.FUN_0201B944(ctx); Recomp.PopActiveCall();
            // If the callee leaves the stack unwinding, this function returns at once, leaving the
            // remaining cells undone, unless TryResumeAt accepts this call site.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201bc04u)) return;
        loc_0201bc04:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bc00u, 4, true);
            // Stepping to the next cell lowers the x offset by 8 and moves the cell pointer
            // forward by R7 bytes. The loop repeats while the offset stays above R6.
            ctx.R4 = ctx.R4 - 8;
            ctx.R5 = ctx.R5 + ctx.R7;
            // cmp r4, r6
            {
                uint alu_left = ctx.R4;
                uint alu_right = ctx.R6;
                uint alu_result = alu_left - alu_right;
                ctx.N = (int)alu_result < 0;
                ctx.Z = alu_result == 0;
                ctx.C = alu_left >= alu_right;
                ctx.V = ((alu_left ^ alu_right) & (alu_left ^ alu_result)) >> 31 != 0;
            }
            if (ctx.Z == false && ctx.N == ctx.V) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bbfau, true); goto loc_0201bbfa; }
        loc_0201bc0c:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bc00u, 8, true);
            // At the end of a row, adding the skip from sp+24 moves R5 to the first cell of the
            // next row. The y offset is lowered by 8 and stored back, and the outer loop repeats
            // while it stays above its stop value.
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            ctx.R5 = ctx.R5 + ctx.R0;
            ctx.R1 = ctx.R1 - 8;
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            Memory.Write32(ctx.R13 + 12, ctx.R1);
            // cmp r1, r0
            {
                uint alu_left = ctx.R1;
                uint alu_right = ctx.R0;
                uint alu_result = alu_left - alu_right;
                ctx.N = (int)alu_result < 0;
                ctx.Z = alu_result == 0;
                ctx.C = alu_left >= alu_right;
                ctx.V = ((alu_left ^ alu_right) & (alu_left ^ alu_result)) >> 31 != 0;
            }
            if (ctx.Z == false && ctx.N == ctx.V) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bbeeu, true); goto loc_0201bbee; }
        loc_0201bc1c:
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201bc00u, 2, true);
            // add sp, #0x48
            ctx.R13 = ctx.R13 + 72;
            // pop {r3-r7, pc}
            uint ret_addr;
            {
                uint pop_base = ctx.R13;
                ctx.R3 = Memory.Read32(pop_base);
                ctx.R4 = Memory.Read32(pop_base + 4);
                ctx.R5 = Memory.Read32(pop_base + 8);
                ctx.R6 = Memory.Read32(pop_base + 12);
                ctx.R7 = Memory.Read32(pop_base + 16);
                ret_addr = Memory.Read32(pop_base + 20);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_base, 6, false);
                ctx.R13 = pop_base + 24;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
                // Normally the popped address equals the entry lr and the function simply returns
                // after the CPSR update. A different address that matches one of the body labels
                // re-enters the body there.
                if ((ret_addr & 0xFFFFfffe) != lr_clean)
                {
                    switch (ret_addr & 0xFFFFfffe)
                    {
                        case 0x0201bb50u: goto loc_0201bb50;
                        case 0x0201bb52u: goto loc_0201bb52;
                        case 0x0201bb5cu: goto loc_0201bb5c;
                        case 0x0201bb5eu: goto loc_0201bb5e;
                        case 0x0201bb68u: goto loc_0201bb68;
                        case 0x0201bb72u: goto loc_0201bb72;
                        case 0x0201bba0u: goto loc_0201bba0;
                        case 0x0201bbacu: goto loc_0201bbac;
                        case 0x0201bbeeu: goto loc_0201bbee;
                        case 0x0201bbfau: goto loc_0201bbfa;
                        case 0x0201bc0cu: goto loc_0201bc0c;
                        case 0x0201bc1cu: goto loc_0201bc1c;
                    }
                    // Any other address from 0x0201baf6 up to 0x0201bc1f lies inside this body and
                    // raises JumpError. Addresses outside that range run through IndirectJump, and
                    // TailJump then continues with the entry lr.
                    if ((ret_addr & 0xFFFFfffe) - 0x0201baf6u < 0x012au) throw Recomp.JumpError("FUN_0201BAF4", 0x0201bc1eu, ret_addr);
                    // R14 is read before IndirectJump runs, so TailJump gets the lr value as it
                    // was at the pop.
                    uint ri_target = ctx.R14;
                    Recomp.IndirectJump(ctx, ret_addr);
                    Recomp.TailJump(ctx, ri_target, lr_clean);
                }
            }
            // Bit 5 of CPSR, the Thumb flag, is set from bit 0 of the return address, as a bx-style
            // return would do.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (uint)((ret_addr & 1) << 5), 0xFF);
        }
    }
}
