/*
 * Runs an ARM9 Thumb routine against the registers and memory in RecompContext, charging each step
 * to Scheduler.Cycles and servicing events at the entry and at each loop head. It keeps the
 * incoming R0 in R5 and passes it as R0 to each FUN_020C99A0 and FUN_020C9B44 call. It copies 12
 * bytes from 0x0219CA20 into a stack buffer, then, while bit 4 of the word at 0x0219C078+0x74 is
 * clear, loops R4 from 0 to 14 calling FUN_0205E444 over a 16-byte-strided table and a
 * 320-byte-strided table. It then makes a fixed series of FUN_020C99A0 and FUN_020C9B44 calls,
 * including a second 0..14 loop over the 16-byte table. One of those calls passes either the stack
 * buffer or 0x0219C150, depending on that bit as read again. At the end, saved R1–R7 come back
 * from the stack, and the popped return address decides whether control returns, re-enters a local
 * block or leaves through an indirect jump.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads R0 as its argument and R13 and R14 as the stack pointer and return address; R1 to
        /// R7 are reloaded at the end from the stack slots written in the prologue.
        /// </summary>
        public static void FUN_02067B64(RecompContext ctx)
        {
            NoteEntry(0x02067B64);
            // Bit 0 of the link register marks a Thumb return and is masked off so the address can
            // be compared with the popped return address at the end; any other value sends control
            // to the dispatch there.
            uint return_target = ctx.R14 & ~1U;
            // While a suspended call chain is being resumed, control jumps straight to the block
            // whose label matches the pending address, skipping the prologue; each
            // TakePendingResume call tests one candidate.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02067B82)) goto bb_0x02067B82;
                if (TakePendingResume(0x02067B84)) goto bb_0x02067B84;
                if (TakePendingResume(0x02067B8E)) goto bb_0x02067B8E;
                if (TakePendingResume(0x02067BA2)) goto bb_0x02067BA2;
                if (TakePendingResume(0x02067BA8)) goto bb_0x02067BA8;
                if (TakePendingResume(0x02067BB2)) goto bb_0x02067BB2;
                if (TakePendingResume(0x02067BBE)) goto bb_0x02067BBE;
                if (TakePendingResume(0x02067BCA)) goto bb_0x02067BCA;
                if (TakePendingResume(0x02067BCC)) goto bb_0x02067BCC;
                if (TakePendingResume(0x02067BD8)) goto bb_0x02067BD8;
                if (TakePendingResume(0x02067BDE)) goto bb_0x02067BDE;
                if (TakePendingResume(0x02067BE2)) goto bb_0x02067BE2;
                if (TakePendingResume(0x02067BE8)) goto bb_0x02067BE8;
                if (TakePendingResume(0x02067BF4)) goto bb_0x02067BF4;
                if (TakePendingResume(0x02067C06)) goto bb_0x02067C06;
                if (TakePendingResume(0x02067C12)) goto bb_0x02067C12;
                if (TakePendingResume(0x02067C1C)) goto bb_0x02067C1C;
            }
            // Charges the entry block and lets due events run; the same check-then-HandleEvents
            // pattern is repeated at both loop heads so long loops still let scheduled events
            // fire.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02067B60, 13, true);
            NoteBlock(ctx, 0x02067B64);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02067B64);
            // Pushes R1–R7 and LR as eight words (0x20 bytes) below SP, lowest register at the
            // lowest address; the epilogue reads them back at the same offsets.
            uint r13_v0 = ctx.R13;
            uint r13_v1 = r13_v0 - 0x20;
            Memory.Write32(r13_v1, ctx.R1);
            Memory.Write32(r13_v1 + 0x4, ctx.R2);
            Memory.Write32(r13_v1 + 0x8, ctx.R3);
            Memory.Write32(r13_v1 + 0xC, ctx.R4);
            Memory.Write32(r13_v1 + 0x10, ctx.R5);
            Memory.Write32(r13_v1 + 0x14, ctx.R6);
            Memory.Write32(r13_v1 + 0x18, ctx.R7);
            Memory.Write32(r13_v1 + 0x1C, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_v1, 8, true);
            ctx.R13 = r13_v0 - 0x20;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067C20);
            ctx.R3 = 0x0219CA20;
            // The argument is parked in R5 so it can be handed to each later call; the words at
            // 0x0219CA20, +4 and +8 are then copied to SP, SP+4 and SP+8 as a 12-byte local
            // buffer.
            ctx.R5 = ctx.R0;
            uint ctx_R3_v0 = ctx.R3;
            uint addr_v4012 = ctx_R3_v0;
            ctx.R0 = /* mem32 [0x0219CA20] */ Memory.Read32(addr_v4012);
            ctx.R1 = /* mem32 [0x0219CA24] */ Memory.Read32(addr_v4012 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_v4012, 2, false);
            ctx.R3 = ctx_R3_v0 + 0x8;
            // R2 advances by 8 after the first two stores so the third word lands at SP+8.
            ctx.R2 = ctx.R13;
            uint ctx_R2_v0 = ctx.R2;
            uint addr_v4013 = ctx_R2_v0;
            Memory.Write32(addr_v4013, ctx.R0);
            Memory.Write32(addr_v4013 + 0x4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_v4013, 2, true);
            ctx.R2 = ctx_R2_v0 + 0x8;
            ctx.R0 = /* mem32 [0x0219CA28] */ LibRecomp.ARM9.Loads.Word(ctx.R3);
            Memory.Write32(ctx.R2, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067C24);
            // Turns bit 4 (mask 16) of the word at 0x0219C078+0x74 into a boolean in R0: bit set
            // gives 0 and bit clear gives 1.
            ctx.R0 = 0x0219C078;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x74);
            ctx.R0 = 16;
            uint ctx_R0_v10 = ctx.R0 & ctx.R1;
            ctx.Z = ctx_R0_v10 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067B82, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067B60, 1, true) + CPUTiming.FetchCycles(0x02067B80, 1, true);
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067B84, true);
                goto bb_0x02067B84;
            }
            bb_0x02067B82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067B80, 1, true);
            ctx.R0 = 0;
            bb_0x02067B84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067B80, 2, true);
            uint ctx_R0_v2 = ctx.R0;
            ctx.Z = ctx_R0_v2 == 0;
            // R0 == 0 (bit set) skips the first loop entirely and goes on at the 0x02067BA8 block.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067BA8, true);
                goto bb_0x02067BA8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067B80, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067C28);
            // Loop state: R6 and R7 hold the two table bases and R4 is the index, starting at 0.
            ctx.R6 = 0x0219C49C;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067C2C);
            ctx.R7 = 0x0219CEAC;
            ctx.R4 = 0;
            bb_0x02067B8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067B80, 9, true) + CPUTiming.FetchCycles(0x02067BA0, 1, true);
            NoteBlock(ctx, 0x02067B8E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02067B8E);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067C24);
            // For index R4 the call gets R0 = 0x0219C49C + R4*16 and R1 = 0x0219CEAC + R4*320 ((R4
            // + R4*4) << 6), with R2 the halfword at 0x0219C078+0x1E re-read each pass; for
            // example, R4 = 2 gives R0 = 0x0219C4BC and R1 = 0x0219D12C.
            ctx.R2 = 0x0219C078;
            ctx.R1 = ctx.R4 << 2;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R0 = ctx.R4 << 4;
            ctx.R1 = ctx.R1 << 6;
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + 0x1E);
            ctx.R0 = ctx.R6 + ctx.R0;
            uint ctx_R7_v1 = ctx.R7, ctx_R1_v0 = ctx.R1;
            uint add_v392 = ctx_R7_v1 + ctx_R1_v0;
            ctx.N = (int)add_v392 < 0;
            ctx.Z = add_v392 == 0;
            ctx.C = add_v392 < ctx_R7_v1;
            ctx.V = (int)((ctx_R7_v1 ^ add_v392) & (ctx_R1_v0 ^ add_v392)) < 0;
            ctx.R1 = add_v392;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E444, true);
            // R14 gets the return address with bit 0 set for Thumb state, and PushActiveCall
            // records the return point so an unwinding stack can resume at the label just after
            // the call.
            ctx.R14 = 0x02067BA3;
            PushActiveCall(0x02067BA2);
            Funcs.FUN_0205E444(ctx);
            PopActiveCall();
            // If the callee is unwinding and this return point is not the resume target, the
            // routine leaves at once without running its epilogue.
            if (IsUnwinding && !TryResumeAt(0x02067BA2)) return;
            bb_0x02067BA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067BA0, 3, true);
            ctx.R4 = ctx.R4 + 1;
            uint ctx_R4_v0 = ctx.R4;
            uint sub_v328 = ctx_R4_v0 - 0xF;
            ctx.N = (int)sub_v328 < 0;
            ctx.V = (int)((ctx_R4_v0 ^ 0xF) & (ctx_R4_v0 ^ sub_v328)) < 0;
            // Signed compare of R4 with 15, where N != V means R4 < 15. At R4 = 15 the difference
            // is 0 with N and V both clear, so the loop ends after R4 = 14.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067B8E, true);
                goto bb_0x02067B8E;
            }
            bb_0x02067BA8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067BA0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067C30);
            // Calls FUN_020C99A0 with R0 = argument, R1 = 0x40 and R2 = 0x0219C140.
            ctx.R2 = 0x0219C140;
            uint ctx_R5_v0 = ctx.R5;
            // Adding zero copies R5 and clears C and V, since it can neither carry nor overflow;
            // the following move sets N and Z from the constant.
            uint add_v394 = ctx_R5_v0 + 0x0;
            ctx.C = add_v394 < ctx_R5_v0;
            ctx.V = (int)((ctx_R5_v0 ^ add_v394) & (0 ^ add_v394)) < 0;
            ctx.R0 = add_v394;
            uint mov_v395 = 0x40;
            ctx.N = (int)mov_v395 < 0;
            ctx.Z = mov_v395 == 0;
            ctx.R1 = mov_v395;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C99A0, true);
            ctx.R14 = 0x02067BB3;
            PushActiveCall(0x02067BB2);
            Funcs.FUN_020C99A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02067BB2)) return;
            bb_0x02067BB2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067BA0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067C24);
            // R4 is reused as the 0x0219C078 base for the +0x1E halfword passed with R1 = 10 and
            // for the +0x74 flag word read below.
            ctx.R4 = 0x0219C078;
            uint ctx_R5_v1 = ctx.R5;
            uint add_v401 = ctx_R5_v1 + 0x0;
            ctx.C = add_v401 < ctx_R5_v1;
            ctx.V = (int)((ctx_R5_v1 ^ add_v401) & (0 ^ add_v401)) < 0;
            ctx.R0 = add_v401;
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 0x1E);
            uint mov_v402 = 10;
            ctx.N = (int)mov_v402 < 0;
            ctx.Z = mov_v402 == 0;
            ctx.R1 = mov_v402;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9B44, true);
            ctx.R14 = 0x02067BBF;
            PushActiveCall(0x02067BBE);
            Funcs.FUN_020C9B44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02067BBE)) return;
            bb_0x02067BBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067BA0, 1, true) + CPUTiming.FetchCycles(0x02067BC0, 3, true);
            // Bit 4 of the +0x74 word is read again with the opposite mapping from the first test:
            // set gives R0 = 1 and clear gives R0 = 0.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x74);
            ctx.R0 = 16;
            uint ctx_R0_v12 = ctx.R0 & ctx.R1;
            ctx.Z = ctx_R0_v12 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067BCA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067BC0, 2, true);
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067BCC, true);
                goto bb_0x02067BCC;
            }
            bb_0x02067BCA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067BC0, 1, true);
            ctx.R0 = 0;
            bb_0x02067BCC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067BC0, 2, true);
            uint ctx_R0_v14 = ctx.R0;
            ctx.Z = ctx_R0_v14 == 0;
            // R0 != 0 (bit set) passes the fixed table at 0x0219C150 as R2; otherwise the
            // 0x02067BD8 path passes SP, the 12-byte copy made in the prologue. Both paths use R1
            // = 96 and meet at the shared call.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067BD8, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067BC0, 4, true);
                uint ctx_R5_v4 = ctx.R5;
                uint add_v410 = ctx_R5_v4 + 0x0;
                ctx.C = add_v410 < ctx_R5_v4;
                ctx.V = (int)((ctx_R5_v4 ^ add_v410) & (0 ^ add_v410)) < 0;
                ctx.R0 = add_v410;
                uint mov_v411 = 96;
                ctx.N = (int)mov_v411 < 0;
                ctx.Z = mov_v411 == 0;
                ctx.R1 = mov_v411;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067C34);
                ctx.R2 = 0x0219C150;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067BDE, true);
                goto bb_0x02067BDE;
            }
            bb_0x02067BD8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067BC0, 3, true);
            uint ctx_R5_v5 = ctx.R5;
            uint add_v418 = ctx_R5_v5 + 0x0;
            ctx.C = add_v418 < ctx_R5_v5;
            ctx.V = (int)((ctx_R5_v5 ^ add_v418) & (0 ^ add_v418)) < 0;
            ctx.R0 = add_v418;
            uint mov_v419 = 96;
            ctx.N = (int)mov_v419 < 0;
            ctx.Z = mov_v419 == 0;
            ctx.R1 = mov_v419;
            ctx.R2 = ctx.R13;
            bb_0x02067BDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067BC0, 1, true) + CPUTiming.FetchCycles(0x02067BE0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C99A0, true);
            ctx.R14 = 0x02067BE3;
            PushActiveCall(0x02067BE2);
            Funcs.FUN_020C99A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02067BE2)) return;
            bb_0x02067BE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067BE0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067C28);
            // The second loop has R4 counting 0..14, R1 taken from R7 (set to 128 here) and R2 =
            // 0x0219C49C + R4*16, the same 16-byte table as the first loop; for example, R4 = 14
            // gives R2 = 0x0219C57C.
            ctx.R6 = 0x0219C49C;
            ctx.R4 = 0;
            ctx.R7 = 128;
            bb_0x02067BE8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067BE0, 6, true);
            NoteBlock(ctx, 0x02067BE8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02067BE8);
            ctx.R2 = ctx.R4 << 4;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R7;
            uint ctx_R6_v3 = ctx.R6, ctx_R2_v7 = ctx.R2;
            uint add_v434 = ctx_R6_v3 + ctx_R2_v7;
            ctx.N = (int)add_v434 < 0;
            ctx.Z = add_v434 == 0;
            ctx.C = add_v434 < ctx_R6_v3;
            ctx.V = (int)((ctx_R6_v3 ^ add_v434) & (ctx_R2_v7 ^ add_v434)) < 0;
            ctx.R2 = add_v434;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C99A0, true);
            ctx.R14 = 0x02067BF5;
            PushActiveCall(0x02067BF4);
            Funcs.FUN_020C99A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02067BF4)) return;
            bb_0x02067BF4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067BE0, 3, true);
            ctx.R4 = ctx.R4 + 1;
            uint ctx_R4_v2 = ctx.R4;
            uint sub_v300 = ctx_R4_v2 - 0xF;
            ctx.N = (int)sub_v300 < 0;
            ctx.V = (int)((ctx_R4_v2 ^ 0xF) & (ctx_R4_v2 ^ sub_v300)) < 0;
            // The same signed R4 < 15 test as the first loop.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067BE8, true);
                goto bb_0x02067BE8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067BE0, 3, true) + CPUTiming.FetchCycles(0x02067C00, 3, true);
            // R1 becomes 15 << 6 = 960 (0x3C0); LSLS takes C from bit 26 of the source, the last
            // bit shifted out, which is 0 for 15.
            ctx.R1 = 15;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067C38);
            ctx.R2 = 0x02100248;
            uint ctx_R5_v2 = ctx.R5;
            uint add_v442 = ctx_R5_v2 + 0x0;
            ctx.V = (int)((ctx_R5_v2 ^ add_v442) & (0 ^ add_v442)) < 0;
            ctx.R0 = add_v442;
            uint ctx_R1_v4 = ctx.R1;
            uint lsl_v443 = ctx_R1_v4 << 6;
            ctx.N = (int)lsl_v443 < 0;
            ctx.Z = lsl_v443 == 0;
            ctx.C = (ctx_R1_v4 & 0x04000000) != 0;
            ctx.R1 = lsl_v443;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C99A0, true);
            ctx.R14 = 0x02067C07;
            PushActiveCall(0x02067C06);
            Funcs.FUN_020C99A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02067C06)) return;
            bb_0x02067C06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067C00, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067C3C);
            // R2 gets the halfword stored at 0x020FF90C, not the address itself, and the call uses
            // R1 = 8.
            ctx.R2 = 0x020FF90C;
            uint ctx_R5_v3 = ctx.R5;
            uint add_v450 = ctx_R5_v3 + 0x0;
            ctx.C = add_v450 < ctx_R5_v3;
            ctx.V = (int)((ctx_R5_v3 ^ add_v450) & (0 ^ add_v450)) < 0;
            ctx.R0 = add_v450;
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R2);
            uint mov_v451 = 8;
            ctx.N = (int)mov_v451 < 0;
            ctx.Z = mov_v451 == 0;
            ctx.R1 = mov_v451;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9B44, true);
            ctx.R14 = 0x02067C13;
            PushActiveCall(0x02067C12);
            Funcs.FUN_020C9B44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02067C12)) return;
            bb_0x02067C12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067C00, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067C40);
            ctx.R2 = 0x0219C1C8;
            // The last call passes R1 from R7 and R2 = 0x0219C1C8.
            ctx.R0 = ctx.R5;
            uint ctx_R7_v3 = ctx.R7;
            uint add_v458 = ctx_R7_v3 + 0x0;
            ctx.N = (int)add_v458 < 0;
            ctx.Z = add_v458 == 0;
            ctx.C = add_v458 < ctx_R7_v3;
            ctx.V = (int)((ctx_R7_v3 ^ add_v458) & (0 ^ add_v458)) < 0;
            ctx.R1 = add_v458;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C99A0, true);
            ctx.R14 = 0x02067C1D;
            PushActiveCall(0x02067C1C);
            Funcs.FUN_020C99A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02067C1C)) return;
            bb_0x02067C1C:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02067C00, 1, true);
            // Pops the eight words pushed in the prologue: R1–R7 come from SP to SP+0x18, the
            // saved LR at SP+0x1C becomes the branch target v5, and SP moves back up by 0x20.
            uint r13_v2 = ctx.R13;
            uint r13_a1 = r13_v2;
            ctx.R1 = Memory.Read32(r13_a1);
            ctx.R2 = Memory.Read32(r13_a1 + 0x4);
            ctx.R3 = Memory.Read32(r13_a1 + 0x8);
            ctx.R4 = Memory.Read32(r13_a1 + 0xC);
            ctx.R5 = Memory.Read32(r13_a1 + 0x10);
            ctx.R6 = Memory.Read32(r13_a1 + 0x14);
            ctx.R7 = Memory.Read32(r13_a1 + 0x18);
            uint v5 = Memory.Read32(r13_a1 + 0x1C);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_a1, 8, false);
            ctx.R13 = r13_v2 + 0x20;
            Scheduler.Cycles += CPUTiming.JumpCycles(v5, (v5 & 1) != 0);
            // A popped address equal to the entry LR, ignoring bit 0, is a normal return. Known
            // block starts in this routine are entered directly, other addresses inside it raise
            // JumpError, and addresses outside go through IndirectJump then TailJump with the
            // current R14 and the expected return address.
            if ((v5 & (~1U)) != return_target)
            {
                switch (v5 & (~1U))
                {
                    case 0x02067B82: goto bb_0x02067B82;
                    case 0x02067B84: goto bb_0x02067B84;
                    case 0x02067B8E: goto bb_0x02067B8E;
                    case 0x02067BA8: goto bb_0x02067BA8;
                    case 0x02067BCA: goto bb_0x02067BCA;
                    case 0x02067BCC: goto bb_0x02067BCC;
                    case 0x02067BD8: goto bb_0x02067BD8;
                    case 0x02067BDE: goto bb_0x02067BDE;
                    case 0x02067BE8: goto bb_0x02067BE8;
                }
                // Unsigned wraparound makes this a single range check for 0x02067B66 up to
                // 0x02067C43, since lower addresses wrap to large values; for example, 0x02067BA2
                // gives 0x3C < 0xDE, and with no case for it the code throws.
                if ((v5 & (~1U)) - 0x02067B66 < 0xDE) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02067B64", 0x02067C1C, v5);
                {
                    uint __pendingReturn2 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, v5);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __pendingReturn2, return_target);
                }
            }
            // Bit 5 of CPSR (Thumb state) is taken from bit 0 of the return address, and all other
            // bits are kept.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (v5 & 1u) << 5, 255);
        }
    }
}
