/*
 * Two routines share one record layout at R0: FUN_0201C044 writes words at offsets 0, 4, 8, 16 and
 * 20 and a byte at 12, and FUN_0201BF08 reads those offsets back. FUN_0201BF08 takes a rectangle,
 * given by an origin in R2 and R3 and two extents on the stack, widens it to multiples of 8 and
 * visits its 8-by-8 cells row by row. For each cell it gets a cell number from FUN_0201B790, turns
 * it into an address from the record's base word, and passes clipped offsets, counts and a fill
 * word built from R1 to FUN_0201B878. Both routines keep guest CPU state in RecompContext and
 * charge cycles to Scheduler.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// After the prologue, the guest frame is 24 bytes of saved R3-R7 and LR above an
            /// 88-byte local area. SP+0, +4 and +8 are outgoing stack arguments. The locals are:
            /// +12 fill word, +16 row origin, +20 record byte, +24 current cell row index, +28
            /// bytes per cell, +32/+36 record words 4 and 8, +40/+44 the two low bytes of record
            /// word 16, +48/+52 aligned start column and its cell index, +56 record base, +60/+64
            /// aligned end row/column, +68/+72 raw end row/column, +76 rows in the current cell
            /// row, and +80 the current aligned row. The caller's two stack arguments sit at +112
            /// and +116.
            /// </summary>
            public static void FUN_0201BF08(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201bf08u);
                // This is the entry LR with the Thumb bit cleared. The epilogue compares the
                // popped return address against it to tell an ordinary return from a jump
                // elsewhere.
                uint __retAddr = 0xfffffffeu & ctx.R14;
                // These scratch values are shared by all the goto blocks. lhs, rhs and result
                // model one flag-setting compare or add. frame, returnAddr and target serve the
                // epilogue, and savedLr holds LR for the tail jump.
                uint lhs;
                uint rhs;
                uint result;
                uint frame;
                uint returnAddr;
                uint target;
                uint savedLr;
                // Pending unwind machinery: resume at the block that was interrupted.
                if (Recomp.HasPendingResume)
                {
                    // Each TakePendingResume call tests one block address, and the first match
                    // jumps into the middle of the body. This skips the prologue, so the guest
                    // frame and locals must already be in place from the interrupted run. When
                    // nothing is pending, execution starts at the prologue below.
                    if (Recomp.TakePendingResume(0x0201bf32u)) goto L_0201bf32;
                    if (Recomp.TakePendingResume(0x0201bf36u)) goto L_0201bf36;
                    if (Recomp.TakePendingResume(0x0201bfb0u)) goto L_0201bfb0;
                    if (Recomp.TakePendingResume(0x0201bfc0u)) goto L_0201bfc0;
                    if (Recomp.TakePendingResume(0x0201bfc2u)) goto L_0201bfc2;
                    if (Recomp.TakePendingResume(0x0201bfceu)) goto L_0201bfce;
                    if (Recomp.TakePendingResume(0x0201bfdeu)) goto L_0201bfde;
                    if (Recomp.TakePendingResume(0x0201bff2u)) goto L_0201bff2;  // resume after FUN_0201B790
                    if (Recomp.TakePendingResume(0x0201bffcu)) goto L_0201bffc;
                    if (Recomp.TakePendingResume(0x0201c006u)) goto L_0201c006;
                    if (Recomp.TakePendingResume(0x0201c022u)) goto L_0201c022;  // resume after FUN_0201B878
                    if (Recomp.TakePendingResume(0x0201c02cu)) goto L_0201c02c;
                    if (Recomp.TakePendingResume(0x0201c03eu)) goto L_0201c03e;
                }
                // The fetch cost of the entry block is charged before any work. HandleEvents runs
                // once the running count reaches Scheduler.NextEvent. The same check is repeated
                // at the head of each loop, so a large rectangle still lets scheduled events fire
                // between cells.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bf00u, 12, true) + CPUTiming.FetchCycles(0x0201bf20u, 4, true);
                Recomp.NoteBlock(ctx, 0x0201bf08u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201bf08u);
                }
                // uint addr = SP - 24U;
                uint addr = ctx.R13 - 24U;
                // *Memory@[addr, word] = R3;
                Memory.Write32(addr, ctx.R3);
                // *Memory@[addr + 4, word] = R4;
                Memory.Write32((addr + 4U), ctx.R4);
                // *Memory@[addr + 8, word] = R5;
                Memory.Write32((addr + 8U), ctx.R5);
                // *Memory@[addr + 12, word] = R6;
                Memory.Write32((addr + 12U), ctx.R6);
                // *Memory@[addr + 16, word] = R7;
                Memory.Write32((addr + 16U), ctx.R7);
                // *Memory@[addr + 20, word] = LR;
                Memory.Write32((addr + 20U), ctx.R14);
                // SequentialSaving is subtracted so that the six consecutive stores are charged
                // less than six separate accesses. The epilogue applies the same reduction to the
                // matching pop.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                // SP = SP - 24;
                ctx.R13 = addr;
                // SP = SP - 88;
                ctx.R13 = ctx.R13 - 88U;
                // *Memory@[SP + 12, word] = R1;
                Memory.Write32((ctx.R13 + 12U), ctx.R1);
                // R6 = R2;
                ctx.R6 = ctx.R2;
                // R1 = *Memory@[SP + 112, word];
                ctx.R1 = Loads.Word((ctx.R13 + 112U));
                // R2 = *Memory@[SP + 116, word];
                ctx.R2 = Loads.Word((ctx.R13 + 116U));
                // R1 = R6 + R1;
                ctx.R1 = (ctx.R6 + ctx.R1);
                // *Memory@[SP + 72, word] = R1;
                Memory.Write32((ctx.R13 + 72U), ctx.R1);
                // R1 = R3;
                ctx.R1 = ctx.R3;
                // R1 = R1 + R2;
                ctx.R1 = (ctx.R1 + ctx.R2);
                // *Memory@[SP + 68, word] = R1;
                Memory.Write32((ctx.R13 + 68U), ctx.R1);
                // R1 = ZeroExtend8(*Memory@[R0 + 12, byte]);
                ctx.R1 = Memory.Read8((ctx.R0 + 12U));
                // *Memory@[SP + 16, word] = R3;
                Memory.Write32((ctx.R13 + 16U), ctx.R3);
                // *Memory@[SP + 20, word] = R1;
                Memory.Write32((ctx.R13 + 20U), ctx.R1);
                // if (R1 - 4 != 0)
                result = ctx.R1 - 4U;
                // A record byte of exactly 4 takes the nibble path, which first doubles the fill
                // value into a byte (v << 4 | v); any other value spreads the low byte directly.
                // For example, with R1 = 5 the finished fill word is 0x55555555 for byte 4 and
                // 0x05050505 otherwise.
                ctx.Z = (result == 0U);
                if (!(ctx.Z))
                {
                    // Condition passed: Branch Taken
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bf32u, true);
                }
                else
                {
                    // Condition failed: Branch Not Taken
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bf20u, 5, true);
                    // R1 = *Memory@[SP + 12, word];
                    ctx.R1 = Loads.Word((ctx.R13 + 12U));
                    // R2 = R1 << 4;
                    ctx.R2 = (ctx.R1 << 4);
                    // R2 = R2 | R1;
                    ctx.R2 = (ctx.R2 | ctx.R1);
                    // R1 = R2 << 8;
                    ctx.R1 = (ctx.R2 << 8);
                    // This skips the seed at L_0201bf32 so that the nibble pattern already in R2
                    // and R1 is kept.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bf36u, true);
                    goto L_0201bf36;
                }
            // On the non-4 path, R2 = value << 8, so the merge below forms the two-byte pattern
            // from the raw value.
            L_0201bf32:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bf20u, 2, true);
                // R1 = *Memory@[SP + 12, word];
                ctx.R1 = Loads.Word((ctx.R13 + 12U));
                // R2 = R1 << 8;
                ctx.R2 = (ctx.R1 << 8);
            // Both paths meet here with R2 | R1 forming a 16-bit pattern, which is copied into the
            // upper half to give the fill word at SP+12. The rest of this block rounds the
            // rectangle outward to multiples of 8: starts are masked with ~7, and ends become
            // (start + extent + 7) & ~7, so an origin of 3 with an extent of 10 gives 0 to 16. It
            // also copies the record fields at R0 into locals.
            L_0201bf36:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bf20u, 5, true) + CPUTiming.FetchCycles(0x0201bf40u, 16, true) + CPUTiming.FetchCycles(0x0201bf60u, 16, true) + CPUTiming.FetchCycles(0x0201bf80u, 16, true) + CPUTiming.FetchCycles(0x0201bfa0u, 8, true);
                // R2 = R2 | R1;
                ctx.R2 = (ctx.R2 | ctx.R1);
                // R1 = R2 << 16;
                ctx.R1 = (ctx.R2 << 16);
                // R1 = R1 | R2;
                ctx.R1 = (ctx.R1 | ctx.R2);
                // *Memory@[SP + 12, word] = R1;
                Memory.Write32((ctx.R13 + 12U), ctx.R1);
                // R3 = R6;
                ctx.R3 = ctx.R6;
                // R1 = 7;
                ctx.R1 = 7U;
                // *Memory@[SP + 48, word] = R3;
                Memory.Write32((ctx.R13 + 48U), ctx.R3);
                // R3 = R3 & ~R1;
                ctx.R3 = (ctx.R3 & ~ctx.R1);
                // *Memory@[SP + 48, word] = R3;
                Memory.Write32((ctx.R13 + 48U), ctx.R3);
                // R3 = *Memory@[SP + 16, word];
                ctx.R3 = Loads.Word((ctx.R13 + 16U));
                // R2 = *Memory@[R0 + 16, word];
                ctx.R2 = Loads.Word((ctx.R0 + 16U));
                // *Memory@[SP + 80, word] = R3;
                Memory.Write32((ctx.R13 + 80U), ctx.R3);
                // R3 = R3 & ~R1;
                ctx.R3 = (ctx.R3 & ~ctx.R1);
                // *Memory@[SP + 80, word] = R3;
                Memory.Write32((ctx.R13 + 80U), ctx.R3);
                // R3 = *Memory@[SP + 72, word];
                ctx.R3 = Loads.Word((ctx.R13 + 72U));
                // R3 = R3 + 7;
                ctx.R3 = (ctx.R3 + 7U);
                // *Memory@[SP + 64, word] = R3;
                Memory.Write32((ctx.R13 + 64U), ctx.R3);
                // R3 = R3 & ~R1;
                ctx.R3 = (ctx.R3 & ~ctx.R1);
                // *Memory@[SP + 64, word] = R3;
                Memory.Write32((ctx.R13 + 64U), ctx.R3);
                // R3 = *Memory@[SP + 68, word];
                ctx.R3 = Loads.Word((ctx.R13 + 68U));
                // R3 = R3 + 7;
                ctx.R3 = (ctx.R3 + 7U);
                // *Memory@[SP + 60, word] = R3;
                Memory.Write32((ctx.R13 + 60U), ctx.R3);
                // R3 = R3 & ~R1;
                ctx.R3 = (ctx.R3 & ~ctx.R1);
                // R1 = *Memory@[R0 + 4, word];
                ctx.R1 = Loads.Word((ctx.R0 + 4U));
                // *Memory@[SP + 60, word] = R3;
                Memory.Write32((ctx.R13 + 60U), ctx.R3);
                // *Memory@[SP + 32, word] = R1;
                Memory.Write32((ctx.R13 + 32U), ctx.R1);
                // R1 = *Memory@[R0 + 8, word];
                ctx.R1 = Loads.Word((ctx.R0 + 8U));
                // R0 = *Memory@[R0, word];
                ctx.R0 = Loads.Word(ctx.R0);
                // *Memory@[SP + 36, word] = R1;
                Memory.Write32((ctx.R13 + 36U), ctx.R1);
                // R1 = R2 << 24;
                ctx.R1 = (ctx.R2 << 24);
                // R1 = R1 LSR 24;
                ctx.R1 = (ctx.R1 >> 24);
                // *Memory@[SP + 40, word] = R1;
                Memory.Write32((ctx.R13 + 40U), ctx.R1);
                // R1 = R2 << 16;
                ctx.R1 = (ctx.R2 << 16);
                // R1 = R1 LSR 24;
                ctx.R1 = (ctx.R1 >> 24);
                // *Memory@[SP + 44, word] = R1;
                Memory.Write32((ctx.R13 + 44U), ctx.R1);
                // R1 = *Memory@[SP + 20, word];
                ctx.R1 = Loads.Word((ctx.R13 + 20U));
                // *Memory@[SP + 56, word] = R0;
                Memory.Write32((ctx.R13 + 56U), ctx.R0);
                // R2 = R1 << 6;
                ctx.R2 = (ctx.R1 << 6);
                // R1 = (int)R2 ASR 2;
                ctx.R1 = (uint)(((int)(ctx.R2)) >> 2);
                // R1 = R1 LSR 29;
                ctx.R1 = (ctx.R1 >> 29);
                // R1 = R2 + R1;
                ctx.R1 = (ctx.R2 + ctx.R1);
                // R1 = (int)R1 ASR 3;
                ctx.R1 = (uint)(((int)(ctx.R1)) >> 3);
                // *Memory@[SP + 28, word] = R1;
                Memory.Write32((ctx.R13 + 28U), ctx.R1);
                // R1 = *Memory@[SP + 48, word];
                ctx.R1 = Loads.Word((ctx.R13 + 48U));
                // R0 = *Memory@[SP + 80, word];
                ctx.R0 = Loads.Word((ctx.R13 + 80U));
                // R1 = (int)R1 ASR 2;
                ctx.R1 = (uint)(((int)(ctx.R1)) >> 2);
                // R2 = R1 LSR 29;
                ctx.R2 = (ctx.R1 >> 29);
                // R1 = *Memory@[SP + 48, word];
                ctx.R1 = Loads.Word((ctx.R13 + 48U));
                // R0 = (int)R0 ASR 2;
                ctx.R0 = (uint)(((int)(ctx.R0)) >> 2);
                // R2 = R1 + R2;
                ctx.R2 = (ctx.R1 + ctx.R2);
                // R1 = (int)R2 ASR 3;
                ctx.R1 = (uint)(((int)(ctx.R2)) >> 3);
                // *Memory@[SP + 52, word] = R1;
                Memory.Write32((ctx.R13 + 52U), ctx.R1);
                // R1 = R0 LSR 29;
                ctx.R1 = (ctx.R0 >> 29);
                // R0 = *Memory@[SP + 80, word];
                ctx.R0 = Loads.Word((ctx.R13 + 80U));
                // R1 = R0 + R1;
                ctx.R1 = (ctx.R0 + ctx.R1);
                // R0 = (int)R1 ASR 3;
                ctx.R0 = (uint)(((int)(ctx.R1)) >> 3);
                // *Memory@[SP + 24, word] = R0;
                Memory.Write32((ctx.R13 + 24U), ctx.R0);
                // R1 = *Memory@[SP + 80, word];
                ctx.R1 = Loads.Word((ctx.R13 + 80U));
                // R0 = R3;
                ctx.R0 = ctx.R3;
                // if ((int)R1 (>=,s) (int)R0)
                lhs = ctx.R1;
                // Divisions by 8 above use a signed divide that rounds toward zero. The top three
                // bits of the value shifted right by 2 are 7 when it is negative and 0 otherwise,
                // and they are added before the arithmetic shift by 3. This yields the start cell
                // indices at SP+52 and SP+24, and the bytes per cell at SP+28 as (record byte <<
                // 6) / 8: a byte of 4 gives 32, and 8 gives 64.
                rhs = ctx.R0;
                result = lhs - rhs;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0U);
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                // N == V after the subtraction is the signed >= test. When the aligned start row
                // already reaches the aligned end row, there are no cell rows, and control goes
                // straight to the epilogue.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c03eu, true);
                    goto L_0201c03e;
                }
            // This is the outer loop head, taken once per cell row. The current aligned row lives
            // at SP+80 and its cell index at SP+24, because the registers are reused by the inner
            // loop and the calls.
            L_0201bfb0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bfa0u, 4, true);
                Recomp.NoteBlock(ctx, 0x0201bfb0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201bfb0u);
                }
                // R1 = *Memory@[SP + 80, word];
                ctx.R1 = Loads.Word((ctx.R13 + 80U));
                // R0 = *Memory@[SP + 16, word];
                ctx.R0 = Loads.Word((ctx.R13 + 16U));
                // if ((int)R1 (>=,s) (int)R0)
                lhs = ctx.R1;
                rhs = ctx.R0;
                result = lhs - rhs;
                ctx.N = ((int)result < 0);
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                // R7 becomes the first covered row inside this cell row. On a cell row that starts
                // before the origin it is origin minus cell start, for example 3 - 0 = 3. Once the
                // cell row starts at or past the origin, R7 is 0.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bfc0u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bfa0u, 4, true);
                    // R1 = R0;
                    ctx.R1 = ctx.R0;
                    // R0 = *Memory@[SP + 80, word];
                    ctx.R0 = Loads.Word((ctx.R13 + 80U));
                    // R7 = R1 - R0;
                    ctx.R7 = (ctx.R1 - ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bfc2u, true);
                    goto L_0201bfc2;
                }
            L_0201bfc0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bfc0u, 1, true);
                // R7 = 0;
                ctx.R7 = 0U;
            L_0201bfc2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bfc0u, 5, true);
                // R1 = *Memory@[SP + 68, word];
                ctx.R1 = Loads.Word((ctx.R13 + 68U));
                // R0 = *Memory@[SP + 80, word];
                ctx.R0 = Loads.Word((ctx.R13 + 80U));
                // R0 = R1 - R0;
                ctx.R0 = (ctx.R1 - ctx.R0);
                // if ((int)R0 (<=,s) 8)
                lhs = ctx.R0;
                // The row count for this cell row is min(rawEnd - cellStart, 8) - R7, stored at
                // SP+76. With an origin of 3 and an end of 13, the first pass gives 8 - 3 = 5 and
                // the pass at cell row 8 gives 13 - 8 = 5, so 10 rows in total.
                rhs = 8U;
                result = lhs - rhs;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0U);
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                // Z set or N != V is the signed <= test. Anything larger is clamped to a full cell
                // height of 8.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bfceu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bfc0u, 1, true);
                    // R0 = 8;
                    ctx.R0 = 8U;
                }
            L_0201bfce:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bfc0u, 8, true);
                // R0 = R0 - R7;
                ctx.R0 = (ctx.R0 - ctx.R7);
                // R4 = *Memory@[SP + 48, word];
                ctx.R4 = Loads.Word((ctx.R13 + 48U));
                // *Memory@[SP + 76, word] = R0;
                Memory.Write32((ctx.R13 + 76U), ctx.R0);
                // R0 = *Memory@[SP + 64, word];
                ctx.R0 = Loads.Word((ctx.R13 + 64U));
                // R1 = R4;
                ctx.R1 = ctx.R4;
                // R5 = *Memory@[SP + 52, word];
                ctx.R5 = Loads.Word((ctx.R13 + 52U));
                // if ((int)R1 (>=,s) (int)R0)
                lhs = ctx.R1;
                // R4 walks the aligned columns starting from SP+48, and R5 the matching cell
                // column index from SP+52. If the aligned start column is already at or past the
                // aligned end, the whole cell row is skipped.
                rhs = ctx.R0;
                result = lhs - rhs;
                ctx.N = ((int)result < 0);
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c02cu, true);
                    goto L_0201c02c;
                }
            // This is the inner loop head, taken once per cell; it re-checks the event deadline
            // before each pair of calls.
            L_0201bfde:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bfc0u, 1, true) + CPUTiming.FetchCycles(0x0201bfe0u, 9, true);
                Recomp.NoteBlock(ctx, 0x0201bfdeu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201bfdeu);
                }
                // R0 = *Memory@[SP + 40, word];
                ctx.R0 = Loads.Word((ctx.R13 + 40U));
                // R1 = *Memory@[SP + 24, word];
                ctx.R1 = Loads.Word((ctx.R13 + 24U));
                // *Memory@[SP, word] = R0;
                Memory.Write32(ctx.R13, ctx.R0);
                // R0 = *Memory@[SP + 44, word];
                ctx.R0 = Loads.Word((ctx.R13 + 44U));
                // R2 = *Memory@[SP + 32, word];
                ctx.R2 = Loads.Word((ctx.R13 + 32U));
                // *Memory@[SP + 4, word] = R0;
                Memory.Write32((ctx.R13 + 4U), ctx.R0);
                // R3 = *Memory@[SP + 36, word];
                ctx.R3 = Loads.Word((ctx.R13 + 36U));
                // R0 = R5 + U(0, uint);
                lhs = ctx.R5;
                // Copying R5 into R0 through an add of zero also sets N, Z, C and V, as the
                // flag-setting Thumb move does. FUN_0201B790 receives R0 as the cell column, R1 as
                // the cell row, R2 and R3 as record words 4 and 8, and the two low bytes of record
                // word 16 at SP and SP+4.
                rhs = 0U;
                result = lhs + rhs;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0U);
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b790u, true);
                // LR is set to the after-call address with bit 0 set, marking a Thumb return. The
                // callee's own return check then matches it against 0x0201bff2.
                ctx.R14 = 0x0201bff3u;
                // PushActiveCall and PopActiveCall bracket the call with its resume address. If
                // the callee leaves the context unwinding and TryResumeAt does not claim
                // 0x0201bff2, this routine returns at once, leaving its guest frame on the stack
                // for a later resume at that label.
                Recomp.PushActiveCall(0x0201bff2u);
                // FUN_0201B790();
                Funcs.FUN_0201B790(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201bff2u))
                {
                    return;
                }
            // The FUN_0201B790 result moves to R2. The column offset inside this cell is origin
            // minus cell start while the cell starts before the origin, and 0 otherwise, mirroring
            // R7 for rows.
            L_0201bff2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bfe0u, 4, true);
                // R2 = R0;
                ctx.R2 = ctx.R0;
                // R1 = R6 - R4;
                ctx.R1 = (ctx.R6 - ctx.R4);
                // if ((int)R4 (<,s) (int)R6)
                lhs = ctx.R4;
                rhs = ctx.R6;
                result = lhs - rhs;
                ctx.N = ((int)result < 0);
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bffcu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bfe0u, 1, true);
                    // R1 = 0;
                    ctx.R1 = 0U;
                }
            // The column count is min(rawEnd - cellStart, 8) - column offset. For example, with an
            // origin column of 3 and an end of 13, the first cell gets 8 - 3 = 5.
            L_0201bffc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201bfe0u, 2, true) + CPUTiming.FetchCycles(0x0201c000u, 2, true);
                // R0 = *Memory@[SP + 72, word];
                ctx.R0 = Loads.Word((ctx.R13 + 72U));
                // R3 = R0 - R4;
                ctx.R3 = (ctx.R0 - ctx.R4);
                // if ((int)R3 (<=,s) 8)
                lhs = ctx.R3;
                rhs = 8U;
                result = lhs - rhs;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0U);
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c006u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c000u, 1, true);
                    // R3 = 8;
                    ctx.R3 = 8U;
                }
            // FUN_0201B878 receives R0 as the cell address, R1 as the column offset, R2 as the row
            // offset and R3 as the column count. On the stack it gets the row count, the fill word
            // and the record byte. The cell address is the record base (SP+56) plus the cell
            // number times the bytes per cell (SP+28), so with 32 bytes per cell, cell number 3
            // lands 96 bytes past the base.
            L_0201c006:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c000u, 13, true) + CPUTiming.FetchCycles(0x0201c020u, 1, true);
                // R0 = *Memory@[SP + 76, word];
                ctx.R0 = Loads.Word((ctx.R13 + 76U));
                // R3 = R3 - R1;
                ctx.R3 = (ctx.R3 - ctx.R1);
                // *Memory@[SP, word] = R0;
                Memory.Write32(ctx.R13, ctx.R0);
                // R0 = *Memory@[SP + 12, word];
                ctx.R0 = Loads.Word((ctx.R13 + 12U));
                // *Memory@[SP + 4, word] = R0;
                Memory.Write32((ctx.R13 + 4U), ctx.R0);
                // R0 = *Memory@[SP + 20, word];
                ctx.R0 = Loads.Word((ctx.R13 + 20U));
                // *Memory@[SP + 8, word] = R0;
                Memory.Write32((ctx.R13 + 8U), ctx.R0);
                // R0 = *Memory@[SP + 28, word];
                ctx.R0 = Loads.Word((ctx.R13 + 28U));
                // R0 = R2 * R0;
                ctx.R0 = (uint)(ctx.R2 * ctx.R0);
                // R2 = *Memory@[SP + 56, word];
                ctx.R2 = Loads.Word((ctx.R13 + 56U));
                // R0 = R2 + R0;
                ctx.R0 = (ctx.R2 + ctx.R0);
                // R2 = R7 + U(0, uint);
                lhs = ctx.R7;
                // R2 takes R7, the row offset, through an add of zero that also sets the flags. R7
                // stays unchanged across the inner loop, so every cell in one cell row gets the
                // same row offset.
                rhs = 0U;
                result = lhs + rhs;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0U);
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R2 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b878u, true);
                // As with the first call, LR carries the Thumb bit, and the resume address is
                // registered so that an unwind can re-enter at L_0201c022.
                ctx.R14 = 0x0201c023u;
                Recomp.PushActiveCall(0x0201c022u);
                // FUN_0201B878();
                Funcs.FUN_0201B878(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201c022u))
                {
                    return;
                }
            // This point is reached after FUN_0201B878 returns, or by a resume. R4 advances by 8
            // and R5 by 1, and the inner loop repeats while R4 is below the aligned end column at
            // SP+64.
            L_0201c022:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c020u, 5, true);
                // R0 = *Memory@[SP + 64, word];
                ctx.R0 = Loads.Word((ctx.R13 + 64U));
                // R4 = R4 + 8;
                ctx.R4 = (ctx.R4 + 8U);
                // R5 = R5 + 1;
                ctx.R5 = (ctx.R5 + 1U);
                // if ((int)R4 (<,s) (int)R0)
                lhs = ctx.R4;
                rhs = ctx.R0;
                result = lhs - rhs;
                ctx.N = ((int)result < 0);
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bfdeu, true);
                    goto L_0201bfde;
                }
            // For the next cell row, the cell row index at SP+24 rises by 1 and the aligned row at
            // SP+80 by 8. The outer loop repeats while the row is below the aligned end row at
            // SP+60.
            L_0201c02c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c020u, 9, true);
                // R0 = *Memory@[SP + 24, word];
                ctx.R0 = Loads.Word((ctx.R13 + 24U));
                // R1 = *Memory@[SP + 80, word];
                ctx.R1 = Loads.Word((ctx.R13 + 80U));
                // R0 = R0 + 1;
                ctx.R0 = (ctx.R0 + 1U);
                // *Memory@[SP + 24, word] = R0;
                Memory.Write32((ctx.R13 + 24U), ctx.R0);
                // R1 = R1 + 8;
                ctx.R1 = (ctx.R1 + 8U);
                // R0 = *Memory@[SP + 60, word];
                ctx.R0 = Loads.Word((ctx.R13 + 60U));
                // *Memory@[SP + 80, word] = R1;
                Memory.Write32((ctx.R13 + 80U), ctx.R1);
                // if ((int)R1 (<,s) (int)R0)
                lhs = ctx.R1;
                rhs = ctx.R0;
                result = lhs - rhs;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0U);
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201bfb0u, true);
                    goto L_0201bfb0;
                }
            // The epilogue frees the 88-byte local area, pops R3-R7 and the saved return address,
            // and restores SP to its value at entry.
            L_0201c03e:
                do
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201c020u, 1, true) + CPUTiming.FetchCycles(0x0201c040u, 1, true);
                    // SP = SP + 88;
                    ctx.R13 = ctx.R13 + 88U;
                    frame = ctx.R13;
                    // R3 = *Memory@[SP, word];
                    ctx.R3 = Memory.Read32(frame);
                    // R4 = *Memory@[SP + 4, word];
                    ctx.R4 = Memory.Read32((frame + 4U));
                    // R5 = *Memory@[SP + 8, word];
                    ctx.R5 = Memory.Read32((frame + 8U));
                    // R6 = *Memory@[SP + 12, word];
                    ctx.R6 = Memory.Read32((frame + 12U));
                    // R7 = *Memory@[SP + 16, word];
                    ctx.R7 = Memory.Read32((frame + 16U));
                    // PC = *Memory@[SP + 20, word];
                    returnAddr = Memory.Read32((frame + 20U));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                    // SP = SP + 24;
                    ctx.R13 = frame + 24U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1U) != 0U);
                    // A popped address equal to the entry LR, with the Thumb bit ignored, is an
                    // ordinary return.
                    if ((returnAddr & 0xfffffffeu) == __retAddr)
                    {
                        goto L__ret;
                    }
                    // A popped address that names a block in this routine jumps to that label. The
                    // epilogue's own address is absent from the switch, so that value makes the
                    // do-while run the epilogue again, popping another frame.
                    target = returnAddr & 0xfffffffeu;
                    switch (target)
                    {
                    case 0x0201bf32u:
                        goto L_0201bf32;
                    case 0x0201bf36u:
                        goto L_0201bf36;
                    case 0x0201bfb0u:
                        goto L_0201bfb0;
                    case 0x0201bfc0u:
                        goto L_0201bfc0;
                    case 0x0201bfc2u:
                        goto L_0201bfc2;
                    case 0x0201bfceu:
                        goto L_0201bfce;
                    case 0x0201bfdeu:
                        goto L_0201bfde;
                    case 0x0201bffcu:
                        goto L_0201bffc;
                    case 0x0201c006u:
                        goto L_0201c006;
                    case 0x0201c02cu:
                        goto L_0201c02c;
                    }
                }
                while (target == 0x0201c03eu);
                // Addresses from 0x0201bf0a to 0x0201c041 lie inside this routine but match no
                // label, so they raise a jump error. Any address outside that range is followed
                // with IndirectJump, and then TailJump with the saved LR.
                if ((returnAddr & 0xfffffffeu) - 0x0201bf0au < 0x138u)
                {
                    throw Recomp.JumpError("FUN_0201BF08", 0x0201c040u, returnAddr);
                }
                savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddr);
                Recomp.TailJump(ctx, savedLr, __retAddr);
            // This sets CPSR bit 5, the Thumb bit, from bit 0 of the popped address, so the caller
            // continues in the instruction set that address selects.
            L__ret:
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (returnAddr & 1U) << 5, 255);
            }

            /// <summary>
            /// This routine fills the record at R0. R1, R2 and R3 go to words 0, 4 and 8. From the
            /// caller's stack, the low byte of the word at SP goes to offset 12, the word at SP+8
            /// to offset 16 and the word at SP+4 to offset 20. These are the offsets FUN_0201BF08
            /// reads as the base, its two pass-through words, the record byte and the word whose
            /// two low bytes it forwards.
            /// </summary>
            public static void FUN_0201C044(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201c044u);
                // This is the entry LR with the Thumb bit cleared; it is compared with R14 at the
                // end to detect an ordinary return.
                uint __retAddr = 0xfffffffeu & ctx.R14;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c040u, 10, true);
                // Pending scheduler events run before any store whenever the cycle count has
                // reached the next event.
                Recomp.NoteBlock(ctx, 0x0201c044u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201c044u);
                }
                // *Memory@[R0, word] = R1;
                Memory.Write32(ctx.R0, ctx.R1);
                // R1 = *Memory@[SP + 4, word];
                ctx.R1 = Loads.Word((ctx.R13 + 4U));
                // *Memory@[R0 + 4, word] = R2;
                Memory.Write32((ctx.R0 + 4U), ctx.R2);
                // R2 = *Memory@[SP, word];
                ctx.R2 = Loads.Word(ctx.R13);
                // *Memory@[R0 + 20, word] = R1;
                Memory.Write32((ctx.R0 + 20U), ctx.R1);
                // R1 = *Memory@[SP + 8, word];
                ctx.R1 = Loads.Word((ctx.R13 + 8U));
                // *Memory@[R0 + 8, word] = R3;
                Memory.Write32((ctx.R0 + 8U), ctx.R3);
                // *Memory@[R0 + 12, byte] = (byte)R2;
                Memory.Write8((ctx.R0 + 12U), (byte)ctx.R2);
                // *Memory@[R0 + 16, word] = R1;
                Memory.Write32((ctx.R0 + 16U), ctx.R1);
                // No frame is built, so the return address comes straight from R14. The stack
                // arguments are read from the caller's SP, and R1 and R2 are left holding the last
                // values loaded.
                uint returnAddr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1U) != 0U);
                // A return address other than the entry LR is handled as in FUN_0201BF08's
                // epilogue. Targets from 0x0201c046 to 0x0201c057 lie inside this routine and
                // raise a jump error; other targets are followed through IndirectJump and
                // TailJump.
                if ((returnAddr & 0xfffffffeu) != __retAddr)
                {
                    if ((returnAddr & 0xfffffffeu) - 0x0201c046u < 18U)
                    {
                        throw Recomp.JumpError("FUN_0201C044", 0x0201c056u, returnAddr);
                    }
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddr);
                    Recomp.TailJump(ctx, savedLr, __retAddr);
                }
                // This restores ARM or Thumb state by writing bit 0 of R14 into CPSR bit 5.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (ctx.R14 & 1U) << 5, 255);
            }
        }
    }
}
