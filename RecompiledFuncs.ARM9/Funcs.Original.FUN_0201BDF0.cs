/*
 * Fills a rectangle of a tiled pixel buffer with one repeated value. R0 points to a descriptor:
 * the word at offset 0 is the buffer base, the byte at 0xc is a format code, and the word at 0x10
 * is the number of tiles per tile row. R1 is the fill value, R2 and R3 are the left and top edges,
 * and the caller's first two stack words are the width and height. The code walks every 8x8 tile
 * the rectangle touches and calls FUN_0201B878 once per tile with the clipped column and row
 * range. It also charges CPU cycles, services scheduler events at block starts, and supports
 * resuming at a saved address or unwinding.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0201BDF0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x201BDF0u);
                // The caller's return address with the Thumb bit cleared. The epilogue compares
                // the popped return address against it to decide between a normal return and a
                // jump.
                uint funcEntryReturn = ctx.R14 & ~1u;
                // While a resume is pending, control re-enters at the first recorded address that
                // matches. Each target is the start of a block or the point just after the helper
                // call.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x201BE1Au)) goto _label_0201be1a;
                    if (Recomp.TakePendingResume(0x201BE1Eu)) goto _label_0201be1e;
                    if (Recomp.TakePendingResume(0x201BE8Eu)) goto _label_0201be8e;
                    if (Recomp.TakePendingResume(0x201BE9Eu)) goto _label_0201be9e;
                    if (Recomp.TakePendingResume(0x201BEA0u)) goto _label_0201bea0;
                    if (Recomp.TakePendingResume(0x201BEACu)) goto _label_0201beac;
                    if (Recomp.TakePendingResume(0x201BEBCu)) goto _label_0201bebc;
                    if (Recomp.TakePendingResume(0x201BEC4u)) goto _label_0201bec4;
                    if (Recomp.TakePendingResume(0x201BECEu)) goto _label_0201bece;
                    if (Recomp.TakePendingResume(0x201BEE4u)) goto _after_call_0201B878;
                    if (Recomp.TakePendingResume(0x201BEF0u)) goto _label_0201bef0;
                    if (Recomp.TakePendingResume(0x201BF04u)) goto _label_0201bf04;
                }
                // Cycle costs are added before the work they model. Events run whenever the
                // running total reaches the scheduler's next event time.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BDE0u, 8, true) + CPUTiming.FetchCycles(0x201BE00u, 8, true);
                Recomp.NoteBlock(ctx, 0x201BDF0u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x201BDF0u);
                uint local_sp = ctx.R13;
                // Saves R3–R7 and the link register as six words below the stack pointer, lowest
                // register at the lowest address, matching the pop order in the epilogue.
                uint pushBase = local_sp - 0x18;
                NTRModern.ARM9.Memory.Write32(pushBase, (uint)(ctx.R3));
                NTRModern.ARM9.Memory.Write32(pushBase + 0x4, (uint)(ctx.R4));
                NTRModern.ARM9.Memory.Write32(pushBase + 0x8, (uint)(ctx.R5));
                NTRModern.ARM9.Memory.Write32(pushBase + 0xc, (uint)(ctx.R6));
                NTRModern.ARM9.Memory.Write32(pushBase + 0x10, (uint)(ctx.R7));
                NTRModern.ARM9.Memory.Write32(pushBase + 0x14, (uint)(ctx.R14));
                // Consecutive stores after the first cost less, so the sequential saving is taken
                // back off the cycle total.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
                ctx.R13 = local_sp - 0x18;
                // Adding 0xFFFFFFC0 wraps around and subtracts 0x40, reserving a 64-byte local
                // frame. Offsets 0x0–0x8 of this frame become the stack arguments for
                // FUN_0201B878.
                ctx.R13 += 0xFFFFFFC0;
                // Keeps the raw fill value at [sp+0xc]. It is later replaced there by the widened
                // 32-bit pattern.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0xc, ctx.R1);
                ctx.R6 = ctx.R2;
                // Offset 0x58 is the 0x40 frame plus the 0x18 bytes of saved registers, so these
                // two loads read the caller's first two stack arguments: the width and the height.
                ctx.R1 = Loads.Word(ctx.R13 + 0x58);
                ctx.R2 = Loads.Word(ctx.R13 + 0x5c);
                // [sp+0x34] holds the exclusive right edge, x + width.
                ctx.R1 = ctx.R6 + ctx.R1;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x34, (uint)(ctx.R1));
                ctx.R1 = ctx.R3;
                // [sp+0x30] holds the exclusive bottom edge, y + height.
                ctx.R1 = ctx.R1 + ctx.R2;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x30, (uint)(ctx.R1));
                // The format byte is kept at [sp+0x14]. It decides how the fill value is widened
                // and how many bytes one tile takes.
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 0xc);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x10, (uint)(ctx.R3));
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x14, (uint)(ctx.R1));
                // Format 4 takes the nibble path. Every other format value, zero included, takes
                // the byte path at the next label.
                uint formatDiff = ctx.R1 - 0x4;
                ctx.Z = formatDiff == 0;
                if (ctx.Z == false) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201BE1Au, true);
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BE00u, 5, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 0xc);
                    // Nibble path: the low nibble is doubled into a byte and then spread through
                    // the shared code below. Example: value 0x3 gives 0x33, then 0x3333, then
                    // 0x33333333.
                    ctx.R2 = ctx.R1 << 0x4;
                    ctx.R2 = ctx.R2 | ctx.R1;
                    ctx.R1 = ctx.R2 << 0x8;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201BE1Eu, true);
                    goto _label_0201be1e;
                }
            _label_0201be1a:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BE00u, 2, true);
                // Byte path: the value is only shifted by 8 before joining the shared widening.
                // Example: 0x5A gives 0x5A5A and then 0x5A5A5A5A.
                ctx.R1 = Loads.Word(ctx.R13 + 0xc);
                ctx.R2 = ctx.R1 << 0x8;
            _label_0201be1e:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BE00u, 1, true) + CPUTiming.FetchCycles(0x201BE20u, 16, true) + CPUTiming.FetchCycles(0x201BE40u, 16, true) + CPUTiming.FetchCycles(0x201BE60u, 16, true) + CPUTiming.FetchCycles(0x201BE80u, 7, true);
                // Shared widening: OR the shifted copy in, then copy the low half into the high
                // half.
                ctx.R2 = ctx.R2 | ctx.R1;
                ctx.R1 = ctx.R2 << 16;
                ctx.R1 = ctx.R1 | ctx.R2;
                // The 32-bit pattern replaces the raw value and is passed to every helper call.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0xc, (uint)(ctx.R1));
                ctx.R2 = ctx.R6;
                ctx.R1 = 0x7;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x20, (uint)(ctx.R2));
                // Clearing the low three bits aligns the left edge down to a tile boundary
                // (multiple of 8). The result is stored at [sp+0x20].
                ctx.R2 = ctx.R2 & ~ctx.R1;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x20, (uint)(ctx.R2));
                ctx.R2 = Loads.Word(ctx.R13 + 0x10);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x3c, (uint)(ctx.R2));
                // The top edge is aligned down the same way. [sp+0x3c] then serves as the current
                // tile-row y, advanced by 8 per outer pass.
                ctx.R2 = ctx.R2 & ~ctx.R1;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x3c, (uint)(ctx.R2));
                ctx.R2 = Loads.Word(ctx.R13 + 0x34);
                ctx.R2 = ctx.R2 + 0x7;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x2c, (uint)(ctx.R2));
                // The right edge is rounded up to a multiple of 8 by adding 7 before masking.
                // Example: 15 becomes 16, and 16 stays 16.
                ctx.R2 = ctx.R2 & ~ctx.R1;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x2c, (uint)(ctx.R2));
                ctx.R2 = Loads.Word(ctx.R13 + 0x30);
                ctx.R2 = ctx.R2 + 0x7;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x28, (uint)(ctx.R2));
                // The bottom edge is rounded up the same way and kept at [sp+0x28] as the outer
                // loop's limit.
                ctx.R2 = ctx.R2 & ~ctx.R1;
                ctx.R1 = Loads.Word(ctx.R13 + 0x14);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x28, (uint)(ctx.R2));
                // Signed division by 8 of format*64, using the usual shift-and-bias sequence.
                // Because the format is a byte, format*64 is at most 16320 and never negative, so
                // the bias is 0 and the result is format*8. For example, format 4 gives 32 and
                // format 8 gives 64. This is the byte size of one tile, stored at [sp+0x1c].
                ctx.R2 = ctx.R1 << 0x6;
                ctx.R1 = (uint)(((int)ctx.R2) >> 0x2);
                ctx.R1 = ctx.R1 >> 0x1d;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R1 = (uint)(((int)ctx.R1) >> 0x3);
                ctx.R2 = Loads.Word(ctx.R0 + 0x10);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x1c, (uint)(ctx.R1));
                // Bytes per tile times tiles per tile row gives the byte step from one tile row to
                // the next. It is kept at [sp+0x18].
                uint mul1 = ctx.R2 * ctx.R1;
                ctx.R1 = (uint)(mul1);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x18, (uint)(ctx.R1));
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x20);
                // Signed divisions by 8 turn the aligned left and top edges into a tile column and
                // a tile row. The edges are multiples of 8, so the results are exact.
                ctx.R0 = (uint)(((int)ctx.R0) >> 0x2);
                ctx.R3 = ctx.R0 >> 0x1d;
                ctx.R0 = Loads.Word(ctx.R13 + 0x20);
                ctx.R3 = ctx.R0 + ctx.R3;
                ctx.R0 = (uint)(((int)ctx.R3) >> 0x3);
                ctx.R3 = Loads.Word(ctx.R13 + 0x3c);
                ctx.R3 = (uint)(((int)ctx.R3) >> 0x2);
                ctx.R4 = ctx.R3 >> 0x1d;
                ctx.R3 = Loads.Word(ctx.R13 + 0x3c);
                ctx.R4 = ctx.R3 + ctx.R4;
                ctx.R3 = (uint)(((int)ctx.R4) >> 0x3);
                uint mul2 = ctx.R3 * ctx.R2;
                ctx.R2 = (uint)(mul2);
                ctx.R2 = ctx.R0 + ctx.R2;
                ctx.R0 = Loads.Word(ctx.R13 + 0x1c);
                // Address of the first tile = base + bytesPerTile * (tileRow * tilesPerRow +
                // tileCol). It is stored at [sp+0x24] and advanced by one tile-row stride per
                // outer pass.
                uint mul3 = ctx.R0 * ctx.R2;
                ctx.R2 = (uint)(mul3);
                ctx.R0 = ctx.R1 + ctx.R2;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x24, (uint)(ctx.R0));
                ctx.R1 = Loads.Word(ctx.R13 + 0x3c);
                ctx.R0 = Loads.Word(ctx.R13 + 0x28);
                // The comparisons here are signed. If the aligned top is already at or below the
                // aligned bottom limit, as with zero or negative height, nothing is drawn and
                // control goes straight to the epilogue.
                uint lhs1 = ctx.R1;
                uint rhs1 = ctx.R0;
                uint diff1 = lhs1 - rhs1;
                ctx.N = (int)diff1 < 0;
                ctx.Z = diff1 == 0;
                ctx.C = lhs1 >= rhs1;
                ctx.V = (int)((lhs1 ^ rhs1) & (lhs1 ^ diff1)) < 0;
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201BF04u, true);
                    goto _label_0201bf04;
                }
            _label_0201be8e:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BE80u, 4, true);
                Recomp.NoteBlock(ctx, 0x201BE8Eu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x201BE8Eu);
                // The outer loop starts here, once per tile row. This is also a block boundary
                // where pending events are serviced.
                ctx.R1 = Loads.Word(ctx.R13 + 0x3c);
                ctx.R0 = Loads.Word(ctx.R13 + 0x10);
                uint lhs2 = ctx.R1;
                uint rhs2 = ctx.R0;
                uint diff2 = lhs2 - rhs2;
                ctx.N = (int)diff2 < 0;
                ctx.V = (int)((lhs2 ^ rhs2) & (lhs2 ^ diff2)) < 0;
                // R7 is the first row to fill inside this tile row. It is top − tileY when the
                // rectangle starts below the tile row's top, and 0 otherwise.
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201BE9Eu, true);
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BE80u, 4, true);
                    ctx.R1 = ctx.R0;
                    ctx.R0 = Loads.Word(ctx.R13 + 0x3c);
                    // Example: top 3 in the tile row at 0 gives a first row of 3.
                    ctx.R7 = ctx.R1 - ctx.R0;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201BEA0u, true);
                    goto _label_0201bea0;
                }
            _label_0201be9e:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BE80u, 1, true);
                ctx.R7 = 0x0;
            _label_0201bea0:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BEA0u, 5, true);
                // The end row within this tile row is bottomEdge − tileY, capped at 8. Only values
                // greater than 8, in a signed comparison, are replaced.
                ctx.R1 = Loads.Word(ctx.R13 + 0x30);
                ctx.R0 = Loads.Word(ctx.R13 + 0x3c);
                ctx.R0 = ctx.R1 - ctx.R0;
                uint lhs3 = ctx.R0;
                uint rhs3 = 0x8;
                uint diff3 = lhs3 - rhs3;
                ctx.N = (int)diff3 < 0;
                ctx.Z = diff3 == 0;
                ctx.V = (int)((lhs3 ^ rhs3) & (lhs3 ^ diff3)) < 0;
                if (ctx.Z == true || ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201BEACu, true);
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BEA0u, 1, true);
                    ctx.R0 = 0x8;
                }
            _label_0201beac:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BEA0u, 8, true);
                // The row count passed to the helper is the end row minus the first row. Example:
                // top 3 and bottom 7 in tile row 0 gives 7 − 3 = 4 rows.
                ctx.R0 = ctx.R0 - ctx.R7;
                ctx.R4 = Loads.Word(ctx.R13 + 0x20);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x38, (uint)(ctx.R0));
                ctx.R0 = Loads.Word(ctx.R13 + 0x2c);
                ctx.R1 = ctx.R4;
                // R4 is the tile x and R5 is the address of the current tile. Both start at the
                // left of this tile row. If the aligned left is not below the aligned right limit,
                // the inner loop is skipped.
                ctx.R5 = Loads.Word(ctx.R13 + 0x24);
                uint lhs4 = ctx.R1;
                uint rhs4 = ctx.R0;
                uint diff4 = lhs4 - rhs4;
                ctx.N = (int)diff4 < 0;
                ctx.V = (int)((lhs4 ^ rhs4) & (lhs4 ^ diff4)) < 0;
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201BEF0u, true);
                    goto _label_0201bef0;
                }
            _label_0201bebc:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BEA0u, 2, true) + CPUTiming.FetchCycles(0x201BEC0u, 1, true);
                Recomp.NoteBlock(ctx, 0x201BEBCu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x201BEBCu);
                // Inner loop, once per tile. R1 is the start column: left − tileX when the
                // rectangle starts inside this tile, and 0 otherwise.
                ctx.R1 = ctx.R6 - ctx.R4;
                uint lhs5 = ctx.R4;
                uint rhs5 = ctx.R6;
                uint diff5 = lhs5 - rhs5;
                ctx.N = (int)diff5 < 0;
                ctx.V = (int)((lhs5 ^ rhs5) & (lhs5 ^ diff5)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201BEC4u, true);
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BEC0u, 1, true);
                    ctx.R1 = 0x0;
                }
            _label_0201bec4:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BEC0u, 4, true);
                // The end column is rightEdge − tileX, capped at 8 the same way as the row end.
                ctx.R0 = Loads.Word(ctx.R13 + 0x34);
                ctx.R3 = ctx.R0 - ctx.R4;
                uint lhs6 = ctx.R3;
                uint rhs6 = 0x8;
                uint diff6 = lhs6 - rhs6;
                ctx.N = (int)diff6 < 0;
                ctx.Z = diff6 == 0;
                ctx.V = (int)((lhs6 ^ rhs6) & (lhs6 ^ diff6)) < 0;
                if (ctx.Z == true || ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201BECEu, true);
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BEC0u, 1, true);
                    ctx.R3 = 0x8;
                }
            _label_0201bece:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BEC0u, 9, true) + CPUTiming.FetchCycles(0x201BEE0u, 2, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x38);
                ctx.R2 = ctx.R7;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x0, (uint)(ctx.R0));
                ctx.R0 = Loads.Word(ctx.R13 + 0xc);
                // The column count is end column minus start column. Example: x = 5 and width = 10
                // give columns 5–8 in the tile at 0 (3 columns) and 0–7 in the tile at 8 (7
                // columns), 10 in total.
                ctx.R3 = ctx.R3 - ctx.R1;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4, (uint)(ctx.R0));
                ctx.R0 = Loads.Word(ctx.R13 + 0x14);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8, (uint)(ctx.R0));
                // Adding 0 copies the tile address into R0 and sets the flags the same way the
                // add-immediate does. The remaining stack arguments are already in place: row
                // count at [sp+0], pattern at [sp+4] and format at [sp+8].
                uint addA = ctx.R5;
                uint addB = 0x0;
                uint sum = addA + addB;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < addA;
                ctx.V = (int)((addA ^ sum) & (addB ^ sum)) < 0;
                ctx.R0 = sum;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201B878u, true);
                // The link value has bit 0 set, so it marks a Thumb return to the instruction
                // after the call. It is also the address that a pending resume uses to re-enter at
                // the next label.
                ctx.R14 = 0x201BEE5u;
                Recomp.PushActiveCall(0x201BEE4u);
                Funcs.FUN_0201B878(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume here, the function leaves at once,
                // without its epilogue.
                if (Recomp.IsUnwinding && Recomp.TryResumeAt(0x201BEE4u) == false) return;
            _after_call_0201B878:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BEE0u, 6, true);
                // R14 and R0–R3 are not reloaded after the call. The loop depends only on R4–R7
                // and frame slots, which the callee is expected to preserve.
                ctx.R0 = Loads.Word(ctx.R13 + 0x1c);
                ctx.R4 = ctx.R4 + 0x8;
                ctx.R5 = ctx.R5 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 0x2c);
                uint lhs7 = ctx.R4;
                uint rhs7 = ctx.R0;
                uint diff7 = lhs7 - rhs7;
                ctx.N = (int)diff7 < 0;
                ctx.V = (int)((lhs7 ^ rhs7) & (lhs7 ^ diff7)) < 0;
                // Step one tile right (8 pixels, one tile's bytes) and repeat while the tile x is
                // below the aligned right limit.
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201BEBCu, true);
                    goto _label_0201bebc;
                }
            _label_0201bef0:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x201BEE0u, 8, true) + CPUTiming.FetchCycles(0x201BF00u, 2, true);
                // Advance the tile-row address by the tile-row stride and the tile y by 8. Repeat
                // the outer loop while the tile y is below the aligned bottom limit.
                ctx.R1 = Loads.Word(ctx.R13 + 0x24);
                ctx.R0 = Loads.Word(ctx.R13 + 0x18);
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R1 = Loads.Word(ctx.R13 + 0x3c);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x24, (uint)(ctx.R0));
                ctx.R1 = ctx.R1 + 0x8;
                ctx.R0 = Loads.Word(ctx.R13 + 0x28);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x3c, (uint)(ctx.R1));
                uint lhs8 = ctx.R1;
                uint rhs8 = ctx.R0;
                uint diff8 = lhs8 - rhs8;
                ctx.N = (int)diff8 < 0;
                ctx.Z = diff8 == 0;
                ctx.C = lhs8 >= rhs8;
                ctx.V = (int)((lhs8 ^ rhs8) & (lhs8 ^ diff8)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x201BE8Eu, true);
                    goto _label_0201be8e;
                }
            _label_0201bf04:
                uint popBase, popAddr, returnAddr, linkReg, jumpTarget;
                do {
                    NTRModern.ARM9.Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x201BF00u, 2, true);
                    // Releases the 64-byte frame and restores R3–R7 together with the saved return
                    // address, undoing the prologue.
                    ctx.R13 = ctx.R13 + 0x40;
                    popBase = ctx.R13;
                    popAddr = popBase;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(popAddr);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddr + 0x4);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(popAddr + 0x8);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(popAddr + 0xc);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(popAddr + 0x10);
                    returnAddr = NTRModern.ARM9.Memory.Read32(popAddr + 0x14);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6, false);
                    ctx.R13 = popBase + 0x18;
                    // Bit 0 of the return address selects Thumb or ARM timing for the jump.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) == 1u);
                    // The common case is a return to the caller that entered this function.
                    if ((returnAddr & ~1u) == funcEntryReturn) goto _return;
                    jumpTarget = returnAddr & ~1u;
                    // A return address that lands inside this function is dispatched straight to
                    // the matching label. The address of the epilogue itself makes the loop pop
                    // another frame.
                    if (jumpTarget <= 0x201BEA0u) {
                        if (jumpTarget <= 0x201BE1Eu) {
                            switch (jumpTarget) {
                                case 0x201BE1Au: goto _label_0201be1a;
                                case 0x201BE1Eu: goto _label_0201be1e;
                            }
                        }
                        else {
                            switch (jumpTarget) {
                                case 0x201BE8Eu: goto _label_0201be8e;
                                case 0x201BE9Eu: goto _label_0201be9e;
                                case 0x201BEA0u: goto _label_0201bea0;
                            }
                        }
                    }
                    else if (jumpTarget <= 0x201BEC4u) {
                        switch (jumpTarget) {
                            case 0x201BEACu: goto _label_0201beac;
                            case 0x201BEBCu: goto _label_0201bebc;
                            case 0x201BEC4u: goto _label_0201bec4;
                        }
                    }
                    else {
                        switch (jumpTarget) {
                            case 0x201BECEu: goto _label_0201bece;
                            case 0x201BEF0u: goto _label_0201bef0;
                        }
                    }
                } while (jumpTarget == 0x201BF04u);
                // Any other target within this function's address range has no label, so it raises
                // a jump error instead of being taken.
                if ((returnAddr & ~1u) - 0x201BDF2u < 0x116u) throw Recomp.JumpError("FUN_0201BDF0", 0x201BF06u, returnAddr);
                linkReg = ctx.R14;
                // Targets outside the function are handed to the indirect-jump mechanism and then
                // finished as a tail jump against the original return address.
                Recomp.IndirectJump(ctx, returnAddr);
                Recomp.TailJump(ctx, linkReg, funcEntryReturn);
            // Sets or clears the CPSR Thumb bit (bit 5) from bit 0 of the return address, so
            // execution goes on in the mode the caller expects.
            _return:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddr & 1u) << 5), 0xff);
            }
        }
    }
}
