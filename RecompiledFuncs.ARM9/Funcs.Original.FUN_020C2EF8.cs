/*
 * Runs a guest ARM Thumb routine on the registers held in RecompContext and on guest memory
 * reached through Memory and Loads, adding to Scheduler.Cycles for each stretch of instructions it
 * runs. With R6 (taken from R0) as a reference object, it builds two 12-byte records on the stack
 * and, for R2 of 0 to 3, sets one field of each to plus or minus 512 or to a copied value. It then
 * makes up to 12 passes over a linked list reached through [R6+4]. Each pass keeps the node whose
 * rounded sum of two 64-bit results from FUN_020185C8 is smallest among the nodes that pass
 * several range tests. If a pass finds such a node, it is returned in R0 and a flag is stored
 * through the pointer passed in R3; otherwise a second walk returns the first node that passes
 * similar tests and stores 0, or returns 0 if no node passes. Every outgoing call is wrapped in
 * PushActiveCall and PopActiveCall, so an unwind can leave the method and a later entry with a
 * pending resume jumps straight to the label after that call.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guest arguments are R0 (kept in R6), R1 (kept in R7 until R7 becomes the pass counter),
        /// R2 (kept in R4, selects the jump-table case), R3 (an out pointer saved at [sp]) and a
        /// fifth word that sits at [sp+184] once the frame is built. The result goes back in
        /// ctx.R0. Blocks are linked only by goto, so each label can also serve as an entry point
        /// for a resume or an indirect jump.
        /// </summary>
        public static void FUN_020C2EF8(RecompContext ctx)
        {
            // Passes this routine's entry address, the same number that the prologue's NoteBlock
            // call uses.
            Recomp.NoteEntry(34352888U);
            // The caller's return address with bit 0 cleared. The epilogue compares the popped
            // target with this value to tell a normal return from a jump to somewhere else.
            uint ret_address34352892u = ctx.R14 & ~1U;






            // Check if we're resuming to a specific block
            if (Recomp.HasPendingResume)
            {
                // Each test matches one label in the body. The first match consumes the pending
                // resume and jumps there, which skips the prologue, so the stack frame and the
                // callee-saved registers in ctx must already be as they were when the method
                // unwound. If no test matches, execution falls through and runs from the top.
                if (Recomp.TakePendingResume(34352924U))
                    goto block_34352924;
                if (Recomp.TakePendingResume(34352930U))
                    goto block_34352930;
                if (Recomp.TakePendingResume(34352950U))
                    goto block_34352950;
                if (Recomp.TakePendingResume(34352958U))
                    goto block_34352958;
                if (Recomp.TakePendingResume(34352964U))
                    goto block_34352964;
                if (Recomp.TakePendingResume(34352974U))
                    goto block_34352974;
                if (Recomp.TakePendingResume(34352984U))
                    goto block_34352984;
                if (Recomp.TakePendingResume(34352992U))
                    goto block_34352992;
                if (Recomp.TakePendingResume(34352996U))
                    goto block_34352996;
                if (Recomp.TakePendingResume(34353004U))
                    goto block_34353004;
                if (Recomp.TakePendingResume(34353012U))
                    goto block_34353012;
                if (Recomp.TakePendingResume(34353018U))
                    goto block_34353018;
                if (Recomp.TakePendingResume(34353026U))
                    goto block_34353026;
                if (Recomp.TakePendingResume(34353030U))
                    goto block_34353030;
                if (Recomp.TakePendingResume(34353056U))
                    goto block_34353056;
                if (Recomp.TakePendingResume(34353072U))
                    goto block_34353072;
                if (Recomp.TakePendingResume(34353082U))
                    goto block_34353082;
                if (Recomp.TakePendingResume(34353090U))
                    goto block_34353090;
                if (Recomp.TakePendingResume(34353096U))
                    goto block_34353096;
                if (Recomp.TakePendingResume(34353120U))
                    goto block_34353120;
                if (Recomp.TakePendingResume(34353126U))
                    goto block_34353126;
                if (Recomp.TakePendingResume(34353136U))
                    goto block_34353136;
                if (Recomp.TakePendingResume(34353158U))
                    goto block_34353158;
                if (Recomp.TakePendingResume(34353184U))
                    goto block_34353184;
                if (Recomp.TakePendingResume(34353198U))
                    goto block_34353198;
                if (Recomp.TakePendingResume(34353210U))
                    goto block_34353210;
                if (Recomp.TakePendingResume(34353236U))
                    goto block_34353236;
                if (Recomp.TakePendingResume(34353252U))
                    goto block_34353252;
                if (Recomp.TakePendingResume(34353308U))
                    goto block_34353308;
                if (Recomp.TakePendingResume(34353310U))
                    goto block_34353310;
                if (Recomp.TakePendingResume(34353328U))
                    goto block_34353328;
                if (Recomp.TakePendingResume(34353336U))
                    goto block_34353336;
                if (Recomp.TakePendingResume(34353338U))
                    goto block_34353338;
                if (Recomp.TakePendingResume(34353344U))
                    goto block_34353344;
                if (Recomp.TakePendingResume(34353352U))
                    goto block_34353352;
                if (Recomp.TakePendingResume(34353366U))
                    goto block_34353366;
                if (Recomp.TakePendingResume(34353390U))
                    goto block_34353390;
                if (Recomp.TakePendingResume(34353396U))
                    goto block_34353396;
                if (Recomp.TakePendingResume(34353404U))
                    goto block_34353404;
                if (Recomp.TakePendingResume(34353414U))
                    goto block_34353414;
                if (Recomp.TakePendingResume(34353436U))
                    goto block_34353436;
                if (Recomp.TakePendingResume(34353460U))
                    goto block_34353460;
                if (Recomp.TakePendingResume(34353474U))
                    goto block_34353474;
                if (Recomp.TakePendingResume(34353486U))
                    goto block_34353486;
                if (Recomp.TakePendingResume(34353502U))
                    goto block_34353502;
                if (Recomp.TakePendingResume(34353504U))
                    goto block_34353504;
                if (Recomp.TakePendingResume(34353510U))
                    goto block_34353510;
            }
            // Prologue block. It adds the fetch cost of its instructions plus one cycle, then runs
            // pending events if Cycles has reached NextEvent before any guest state changes.
            Range1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34352864, 4, true) + CPUTiming.FetchCycles(34352896, 14, true);
            Recomp.NoteBlock(ctx, 34352888U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34352888U);
            // Pushes R4 to R7 and R14 (five words, 0x14 bytes) in ascending order below the old
            // stack pointer. The epilogue pops them back in the same layout.
            uint r13_address34352900u = ctx.R13;
            uint r13_next34352900u = r13_address34352900u - 0x14;
            Memory.Write32(r13_next34352900u, ctx.R4);
            Memory.Write32(r13_next34352900u + 4, ctx.R5);
            Memory.Write32(r13_next34352900u + 8, ctx.R6);
            Memory.Write32(r13_next34352900u + 12, ctx.R7);
            Memory.Write32(r13_next34352900u + 16, ctx.R14);
            // Credits back cycles for the five consecutive stores, as the other multi-word loads
            // and stores in this method also do.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_next34352900u, 5, true);
            ctx.R13 = (uint)(r13_address34352900u - 0x14);
            // Reserves 0xA4 more bytes of locals, so the whole frame is 0x14 + 0xA4 = 0xB8 = 184
            // bytes and the caller's first stack word now sits at sp+184.
            ctx.R13 = (uint)(ctx.R13 - 0xA4);
            ctx.R6 = ctx.R0;
            // Reads the fifth argument. The two walks later read it again from the same slot to
            // filter nodes.
            ctx.R0 = Loads.Word(ctx.R13 + 184);
            ctx.R4 = ctx.R2;
            Memory.Write32(ctx.R13 + 184, ctx.R0);
            Memory.Write32(ctx.R13 /* sp */, ctx.R3);
            // [R6+20] points to a 12-byte record that is copied to sp+0x80, with words at 128, 132
            // and 136. The switch cases and later calls read and change that copy.
            ctx.R3 = Loads.Word(ctx.R6 + 20);
            uint var116 = ctx.R1;
            uint var117 = 0;
            // Copies R1 into R7 as a flag-setting add of zero. The result equals the input, so C
            // and V both come out clear.
            uint result118 = (uint)(var116 + var117);
            ctx.C = result118 < var116;
            ctx.V = ((int)(~(var116 ^ var117) & (var116 ^ result118))) < 0;
            ctx.R7 = result118;
            uint var119 = ctx.R3;
            uint r2_address120 = var119 + 0x0;
            ctx.R0 = Memory.Read32(r2_address120);
            ctx.R1 = Memory.Read32(r2_address120 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_address120, 2, false);
            ctx.R3 = (uint)(var119 + 0x8);
            ctx.R2 = (uint)(ctx.R13 + 0x80);
            uint var121 = ctx.R2;
            uint r2_address122 = var121 + 0x0;
            Memory.Write32(r2_address122, ctx.R0);
            Memory.Write32(r2_address122 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_address122, 2, true);
            ctx.R2 = (uint)(var121 + 0x8);
            ctx.R0 = Loads.Word(ctx.R3);
            uint value123 = 0x0;
            ctx.N = ((int)(value123)) < 0;
            ctx.Z = value123 == 0x0;
            ctx.R5 = value123;
            Memory.Write32(ctx.R2, ctx.R0);
            // FUN_020290C0 is called on sp+0x98 here and on sp+0x8C next. These two 12-byte
            // records, at 140..151 and 152..163, are the ones the rest of the method passes
            // around.
            ctx.R0 = (uint)(ctx.R13 + 0x98);
            Scheduler.Cycles += CPUTiming.JumpCycles(33722560, false);
            // Sets R14 to the resume label plus 1. Bit 0 set is the Thumb return marker, and the
            // label 34352924 is where the call comes back to.
            ctx.R14 = 34352925;
            Recomp.PushActiveCall(34352924U);
            Funcs.FUN_020290C0(ctx);
            Recomp.PopActiveCall();
            // When an unwind is in progress and TryResumeAt does not claim this label, the method
            // returns at once and leaves ctx as it is. Otherwise execution goes on at the label
            // below, as after a normal return. Every call in this method follows the same pattern.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34352924U))
                return;
        block_34352924:
            Scheduler.Cycles += CPUTiming.FetchCycles(34352896, 2, true) + CPUTiming.FetchCycles(34352928, 1, true);
            ctx.R0 = (uint)(ctx.R13 + 0x8C);
            Scheduler.Cycles += CPUTiming.JumpCycles(33722560, false);
            ctx.R14 = 34352931;
            Recomp.PushActiveCall(34352930U);
            Funcs.FUN_020290C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34352930U))
                return;
        block_34352930:
            Scheduler.Cycles += CPUTiming.FetchCycles(34352928, 2, true);
            // Unsigned compare of R4 (the R2 argument) with 3. C set with Z clear means R4 > 3;
            // for example 7, or 0xFFFFFFFF for a negative R2, skips the table and leaves both
            // records unchanged.
            uint var124 = ctx.R4;
            uint var125 = 0x3;
            uint value126 = (uint)(var124 - var125);
            ctx.Z = value126 == 0x0;
            ctx.C = var124 >= var125;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34352996, true);
                goto block_34352996;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34352928, 6, true);
            // Table lookup. It reads the byte at 34352940 + R4 + 6, which is 34352946 + R4.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 34352940;
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            // The shift left by 16 and arithmetic shift right by 16 sign-extend from 16 bits. A
            // byte value of 0 to 255 passes through unchanged.
            ctx.R0 = (uint)(((int)(ctx.R0)) >> 16);
            // A table byte b gives the target 34352948 + b. Only b of 2, 16, 26 or 36 reaches one
            // of the four cases.
            uint var127 = 34352948U + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(var127, true);
            // Clears bit 0 before matching, because a Thumb branch target may carry it.
            uint indirection128 = var127 & ~1U;
            switch (indirection128)
            {
                case 34352950U:
                    goto block_34352950;
                case 34352964U:
                    goto block_34352964;
                case 34352974U:
                    goto block_34352974;
                case 34352984U:
                    goto block_34352984;
                default:
                    // Any other target throws, carrying the routine name, the address of the table
                    // branch and the raw target.
                    throw Recomp.SwitchError("FUN_020C2EF8", 34352944U, var127);
            }
        // Case that writes -512 into the third word of record 0x98 and the negated third word of
        // record 0x80 into record 0x8C.
        block_34352950:
            Scheduler.Cycles += CPUTiming.FetchCycles(34352928, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34353516U);
            // 0xFFFFFE00 read as a signed word is -512.
            ctx.R0 = 0xFFFFFE00;
            Memory.Write32(ctx.R13 + 160, ctx.R0);
            // R0 is the negated [sp+136]; for example 100 becomes 0xFFFFFF9C, which is -100.
            ctx.R0 = Loads.Word(ctx.R13 + 136);
            ctx.R0 = (uint)(0x0U - ctx.R0);
        // Shared tail for the two cases that use third words. It also starts a block that checks
        // for events.
        block_34352958:
            Scheduler.Cycles += CPUTiming.FetchCycles(34352928, 1, true) + CPUTiming.FetchCycles(34352960, 2, true);
            Recomp.NoteBlock(ctx, 34352958U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34352958U);
            // Stores R0 in the third word of record 0x8C ([sp+148]) and zeroes [sp+136] through
            // R5, which is still 0 here.
            Memory.Write32(ctx.R13 + 148, ctx.R0);
            Memory.Write32(ctx.R13 + 136, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(34352996, true);
            goto block_34352996;
        // Case that stores 2 << 8 = 512 into [sp+160] and copies [sp+136] without negating it,
        // then uses the shared tail at 34352958.
        block_34352964:
            Scheduler.Cycles += CPUTiming.FetchCycles(34352960, 5, true);
            ctx.R0 = 0x2;
            ctx.R0 = ctx.R0 << 8;
            Memory.Write32(ctx.R13 + 160, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 136);
            Scheduler.Cycles += CPUTiming.JumpCycles(34352958, true);
            goto block_34352958;
        // Case that works on first words instead. It stores 512 into [sp+152] and copies [sp+128];
        // the tail at 34352992 writes it into [sp+140] and zeroes [sp+128].
        block_34352974:
            Scheduler.Cycles += CPUTiming.FetchCycles(34352960, 5, true);
            ctx.R0 = 0x2;
            ctx.R0 = ctx.R0 << 8;
            Memory.Write32(ctx.R13 + 152, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 128);
            Scheduler.Cycles += CPUTiming.JumpCycles(34352992, true);
            goto block_34352992;
        // Same as the case above, but with -512 and the negated [sp+128].
        block_34352984:
            Scheduler.Cycles += CPUTiming.FetchCycles(34352960, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34353516U);
            ctx.R0 = 0xFFFFFE00;
            Memory.Write32(ctx.R13 + 152, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 128);
            ctx.R0 = (uint)(0x0U - ctx.R0);
        block_34352992:
            Scheduler.Cycles += CPUTiming.FetchCycles(34352992, 2, true);
            Memory.Write32(ctx.R13 + 140, ctx.R0);
            Memory.Write32(ctx.R13 + 128, ctx.R5);
        // All four cases and the R4 > 3 path meet here with the records set up.
        block_34352996:
            Scheduler.Cycles += CPUTiming.FetchCycles(34352992, 4, true);
            uint var129 = ctx.R7;
            uint var130 = 0x0;
            uint result131 = (uint)(var129 + var130);
            ctx.N = ((int)(result131)) < 0;
            ctx.Z = result131 == 0x0;
            ctx.C = result131 < var129;
            ctx.V = ((int)(~(var129 ^ var130) & (var129 ^ result131))) < 0;
            ctx.R0 = result131;
            // Calls FUN_02038B10 twice with R0 set to the caller's R1 (held in R7) and R1 set to
            // record 0x98 and then record 0x8C. R7 is read again after the first call, so it must
            // still hold that value.
            ctx.R1 = (uint)(ctx.R13 + 0x98);
            Scheduler.Cycles += CPUTiming.JumpCycles(33786640, true);
            ctx.R14 = 34353005;
            Recomp.PushActiveCall(34353004U);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353004U))
                return;
        block_34353004:
            Scheduler.Cycles += CPUTiming.FetchCycles(34352992, 4, true);
            uint var132 = ctx.R7;
            uint var133 = 0x0;
            uint result134 = (uint)(var132 + var133);
            ctx.N = ((int)(result134)) < 0;
            ctx.Z = result134 == 0x0;
            ctx.C = result134 < var132;
            ctx.V = ((int)(~(var132 ^ var133) & (var132 ^ result134))) < 0;
            ctx.R0 = result134;
            ctx.R1 = (uint)(ctx.R13 + 0x8C);
            Scheduler.Cycles += CPUTiming.JumpCycles(33786640, true);
            ctx.R14 = 34353013;
            Recomp.PushActiveCall(34353012U);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353012U))
                return;
        block_34353012:
            Scheduler.Cycles += CPUTiming.FetchCycles(34352992, 3, true);
            // R0 = R6 is passed to FUN_0206067C. The returned R0 is moved to R1 for FUN_0203BFD8,
            // with record 0x8C as R0.
            uint var135 = ctx.R6;
            uint var136 = 0x0;
            uint result137 = (uint)(var135 + var136);
            ctx.N = ((int)(result137)) < 0;
            ctx.Z = result137 == 0x0;
            ctx.C = result137 < var135;
            ctx.V = ((int)(~(var135 ^ var136) & (var135 ^ result137))) < 0;
            ctx.R0 = result137;
            Scheduler.Cycles += CPUTiming.JumpCycles(33949308, true);
            ctx.R14 = 34353019;
            Recomp.PushActiveCall(34353018U);
            Funcs.FUN_0206067C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353018U))
                return;
        block_34353018:
            Scheduler.Cycles += CPUTiming.FetchCycles(34352992, 3, true) + CPUTiming.FetchCycles(34353024, 1, true);
            uint var138 = ctx.R0;
            uint var139 = 0x0;
            uint result140 = (uint)(var138 + var139);
            ctx.N = ((int)(result140)) < 0;
            ctx.Z = result140 == 0x0;
            ctx.C = result140 < var138;
            ctx.V = ((int)(~(var138 ^ var139) & (var138 ^ result140))) < 0;
            ctx.R1 = result140;
            ctx.R0 = (uint)(ctx.R13 + 0x8C);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800152, true);
            ctx.R14 = 34353027;
            Recomp.PushActiveCall(34353026U);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353026U))
                return;
        block_34353026:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353024, 2, true);
            // R7 becomes the pass counter, starting at 0. The first jump goes to the limit test at
            // 34353338 before any pass runs.
            ctx.R7 = 0x0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34353338, true);
            goto block_34353338;
        block_34353030:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353024, 6, true);
            Recomp.NoteBlock(ctx, 34353030U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34353030U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34353520U);
            // [sp+16] holds the best sum so far and starts at 0x7FFFFFFF, the largest signed word,
            // so any smaller sum replaces it. [sp+12] holds the best node and starts at 0, meaning
            // none yet.
            ctx.R0 = 0x7FFFFFFF;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = 0x0;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            // A nonzero R5 goes straight to the test at 34353082 and skips the FUN_02031160 check.
            // Once R5 is nonzero it stays so, because only this check writes it.
            uint var141 = ctx.R5;
            uint value142 = (uint)(var141 - 0x0);
            ctx.Z = value142 == 0x0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34353082, true);
                goto block_34353082;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34353024, 7, true);
            // R4 = 2 << 10 = 2048. It is passed as R2 to FUN_02031160, with [R6+16] as R0 and
            // record 0x8C as R1.
            ctx.R4 = 0x2;
            ctx.R4 = ctx.R4 << 10;
            ctx.R0 = Loads.Word(ctx.R6 + 16);
            ctx.R1 = (uint)(ctx.R13 + 0x8C);
            var var143 = ctx.R4;
            var var144 = 0x0;
            uint result145 = (uint)(var143 + var144);
            ctx.N = ((int)(result145)) < 0;
            ctx.Z = result145 == 0x0;
            ctx.C = result145 < var143;
            ctx.V = ((int)(~(var143 ^ var144) & (var143 ^ result145))) < 0;
            ctx.R2 = result145;
            Scheduler.Cycles += CPUTiming.JumpCycles(33755488, false);
            ctx.R14 = 34353057;
            Recomp.PushActiveCall(34353056U);
            Funcs.FUN_02031160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353056U))
                return;
        block_34353056:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353056, 4, true);
            // R1 = R4 << 20. If R4 still holds 2048, this is 2^11 << 20 = 0x80000000, and an R0
            // equal to that leaves R5 at 1 without the distance test.
            ctx.R1 = ctx.R4 << 20;
            ctx.R5 = 0x1;
            uint var146 = ctx.R0;
            uint var147 = ctx.R1;
            var result148 = (uint)(var146 - var147);
            ctx.Z = result148 == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34353082, true);
                goto block_34353082;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34353056, 3, true);
            // R1 = R0 minus the middle word of record 0x8C ([sp+144]). The next step makes it
            // positive when negative; for example R0 = 100 and [sp+144] = 3000 give -2900, then
            // 2900.
            ctx.R1 = Loads.Word(ctx.R13 + 144);
            uint var149 = ctx.R0;
            uint var150 = ctx.R1;
            var result151 = (uint)(var149 - var150);
            ctx.N = ((int)(result151)) < 0;
            ctx.R1 = result151;
            // The absolute value of 0x80000000 stays 0x80000000, which the signed compare below
            // sees as negative.
            if (!ctx.N)
                Scheduler.Cycles += CPUTiming.JumpCycles(34353072, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34353056, 1, true);
                ctx.R1 = (uint)(0x0U - ctx.R1);
            }
        block_34353072:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353056, 4, true);
            // Signed compare of that distance with 2 << 10 = 2048. Greater-than (Z clear and N
            // equal to V) keeps R5 at 1; 2048 or less sets R5 to 0. For example 2900 keeps 1, and
            // exactly 2048 sets Z, so R5 becomes 0.
            ctx.R0 = 0x2;
            ctx.R0 = ctx.R0 << 10;
            uint var152 = ctx.R1;
            uint var153 = ctx.R0;
            uint result154 = (uint)(var152 - var153);
            ctx.N = ((int)(result154)) < 0;
            ctx.Z = result154 == 0x0;
            ctx.V = ((int)((var152 ^ var153) & (var152 ^ result154))) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
                Scheduler.Cycles += CPUTiming.JumpCycles(34353082, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34353056, 1, true);
                ctx.R5 = 0x0;
            }
        block_34353082:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353056, 2, true);
            // When R5 is nonzero, every pass scans the list.
            uint value155 = ctx.R5;
            ctx.Z = value155 == 0x0;
            if (!ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(34353090, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34353056, 1, true) + CPUTiming.FetchCycles(34353088, 1, true);
                // When R5 is 0, a signed R7 > 4 leaves the pass loop for the second walk. So
                // passes 0 to 4 scan, and pass 5 exits before scanning unless the check has set R5
                // again.
                var var156 = ctx.R7;
                var var157 = 0x4;
                var value158 = (uint)(var156 - var157);
                ctx.N = ((int)(value158)) < 0;
                ctx.Z = value158 == 0x0;
                ctx.C = var156 >= var157;
                ctx.V = ((int)((var156 ^ var157) & (var156 ^ value158))) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34353344, true);
                    goto block_34353344;
                }
            }
        block_34353090:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353088, 3, true);
            // List head is R4 = [[R6+4]+4]. Nodes link through the word at +12, and a zero link
            // ends the walk.
            ctx.R0 = Loads.Word(ctx.R6 + 4);
            ctx.R4 = Loads.Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34353310, true);
            goto block_34353310;
        block_34353096:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353088, 2, true);
            // Head of each node visit. It checks for events so that a long list still lets them
            // run.
            Recomp.NoteBlock(ctx, 34353096U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34353096U);
            // Skips the node that is R6 itself.
            uint value160 = (uint)(ctx.R4 - ctx.R6);
            ctx.Z = value160 == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34353308, true);
                goto block_34353308;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34353088, 4, true);
            // Shifting left by 30 and then logically right by 31 isolates bit 1 of the halfword at
            // +36. For example 0x0006 gives 1 and keeps the node, while 0x0005 gives 0 and skips
            // it.
            ctx.R0 = Loads.Halfword(ctx.R4 + 36);
            ctx.R0 = ctx.R0 << 30;
            ctx.R0 = ctx.R0 >> 31;
            uint value161 = ctx.R0;
            ctx.Z = value161 == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34353308, true);
                goto block_34353308;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34353088, 3, true);
            // A fifth argument of 0 accepts every node. Any other value must equal the halfword at
            // node+32.
            ctx.R0 = Loads.Word(ctx.R13 + 184);
            uint value163 = ctx.R0;
            ctx.Z = value163 == 0x0;
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(34353120, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34353088, 3, true);
                // Compares the halfword at node+32 with the fifth argument in R0 and skips the
                // node when they differ.
                ctx.R1 = Loads.Halfword(ctx.R4 + 32);
                var value164 = ctx.R1 - ctx.R0;
                ctx.Z = value164 == 0x0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34353308, true);
                    goto block_34353308;
                }
            }
        block_34353120:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353120, 3, true);
            // Passes the node to FUN_0206067C. The result goes to FUN_02029120 as R2, with record
            // 0x8C as R1, and output goes to sp+0x44.
            uint var165 = ctx.R4;
            uint var166 = 0x0;
            uint result167 = (uint)(var165 + var166);
            ctx.N = ((int)(result167)) < 0;
            ctx.Z = result167 == 0x0;
            ctx.C = result167 < var165;
            ctx.V = ((int)(~(var165 ^ var166) & (var165 ^ result167))) < 0;
            ctx.R0 = result167;
            Scheduler.Cycles += CPUTiming.JumpCycles(33949308, true);
            ctx.R14 = 34353127;
            Recomp.PushActiveCall(34353126U);
            Funcs.FUN_0206067C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353126U))
                return;
        block_34353126:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353120, 5, true);
            uint var168 = ctx.R0;
            uint var169 = 0x0;
            uint result170 = (uint)(var168 + var169);
            ctx.N = ((int)(result170)) < 0;
            ctx.Z = result170 == 0x0;
            ctx.C = result170 < var168;
            ctx.V = ((int)(~(var168 ^ var169) & (var168 ^ result170))) < 0;
            ctx.R2 = result170;
            // sp+0x44 is the output record for FUN_02029120. The next block copies it away before
            // sp+0x38 is filled.
            ctx.R0 = (uint)(ctx.R13 + 0x44);
            ctx.R1 = (uint)(ctx.R13 + 0x8C);
            Scheduler.Cycles += CPUTiming.JumpCycles(33722656, false);
            ctx.R14 = 34353137;
            Recomp.PushActiveCall(34353136U);
            Funcs.FUN_02029120(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353136U))
                return;
        block_34353136:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34353120, 8, true) + CPUTiming.FetchCycles(34353152, 3, true);
            // Copies 12 bytes from sp+0x44 to sp+0x74 (words 116, 120, 124) with the same
            // two-words-then-one pattern. It also sets R2 = sp+0x80 for the next call.
            ctx.R2 = (uint)(ctx.R13 + 0x44);
            uint var171 = ctx.R2;
            uint r2_address172 = var171 + 0x0;
            ctx.R0 = Memory.Read32(r2_address172);
            ctx.R1 = Memory.Read32(r2_address172 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_address172, 2, false);
            ctx.R2 = (uint)(var171 + 0x8);
            ctx.R3 = (uint)(ctx.R13 + 0x74);
            uint var173 = ctx.R3;
            uint r3_address174 = var173 + 0x0;
            Memory.Write32(r3_address174, ctx.R0);
            Memory.Write32(r3_address174 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r3_address174, 2, true);
            ctx.R3 = (uint)(var173 + 0x8);
            ctx.R0 = Loads.Word(ctx.R2);
            ctx.R2 = (uint)(ctx.R13 + 0x80);
            Memory.Write32(ctx.R3, ctx.R0);
            // FUN_0202CBC0 receives sp+0x38 as the output, [node+20] as R1 and the record at 0x80
            // as R2.
            ctx.R1 = Loads.Word(ctx.R4 + 20);
            ctx.R0 = (uint)(ctx.R13 + 0x38);
            Scheduler.Cycles += CPUTiming.JumpCycles(33737664, true);
            ctx.R14 = 34353159;
            Recomp.PushActiveCall(34353158U);
            Funcs.FUN_0202CBC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353158U))
                return;
        block_34353158:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34353152, 13, true);
            // Copies sp+0x38 to sp+0x68, words 104, 108 and 112, which serve as the three bounds
            // tested below.
            ctx.R2 = (uint)(ctx.R13 + 0x38);
            uint var175 = ctx.R2;
            uint r2_address176 = var175 + 0x0;
            ctx.R0 = Memory.Read32(r2_address176);
            ctx.R1 = Memory.Read32(r2_address176 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_address176, 2, false);
            ctx.R2 = (uint)(var175 + 0x8);
            ctx.R3 = (uint)(ctx.R13 + 0x68);
            uint var177 = ctx.R3;
            uint r3_address178 = var177 + 0x0;
            Memory.Write32(r3_address178, ctx.R0);
            Memory.Write32(r3_address178 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r3_address178, 2, true);
            ctx.R3 = (uint)(var177 + 0x8);
            ctx.R0 = Loads.Word(ctx.R2);
            Memory.Write32(ctx.R3, ctx.R0);
            // Adds 0x133 (307) to the third bound, so for example 1000 becomes 1307 before it is
            // compared at 34353210.
            ctx.R1 = Loads.Word(ctx.R13 + 112);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34353524U);
            ctx.R0 = 0x133;
            uint var179 = ctx.R1;
            uint var180 = ctx.R0;
            uint result181 = (uint)(var179 + var180);
            ctx.N = ((int)(result181)) < 0;
            ctx.Z = result181 == 0x0;
            ctx.C = result181 < var179;
            ctx.V = ((int)(~(var179 ^ var180) & (var179 ^ result181))) < 0;
            ctx.R0 = result181;
            Memory.Write32(ctx.R13 + 112, ctx.R0);
            // FUN_02027388 receives a pointer to [sp+120], the middle word of the 0x74 copy.
            ctx.R0 = (uint)(ctx.R13 + 0x78);
            Scheduler.Cycles += CPUTiming.JumpCycles(33715080, true);
            ctx.R14 = 34353185;
            Recomp.PushActiveCall(34353184U);
            Funcs.FUN_02027388(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353184U))
                return;
        block_34353184:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353184, 3, true);
            // Signed test: a result of [sp+108] or more (N equal to V) skips the node, so the node
            // stays only when the result is strictly less.
            ctx.R1 = Loads.Word(ctx.R13 + 108);
            var var182 = ctx.R0;
            var var183 = ctx.R1;
            var result184 = (uint)(var182 - var183);
            ctx.N = ((int)(result184)) < 0;
            ctx.V = ((int)((var182 ^ var183) & (var182 ^ result184))) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34353308, true);
                goto block_34353308;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34353184, 3, true);
            // Absolute value of [sp+116]; for example -40 becomes 40. 0x80000000 stays negative
            // and so is below any bound but itself.
            ctx.R1 = Loads.Word(ctx.R13 + 116);
            uint var185 = ctx.R1;
            uint value186 = (uint)(ctx.R1 - 0x0);
            ctx.N = ((int)(value186)) < 0;
            ctx.V = ((int)((var185 ^ 0x0) & (var185 ^ value186))) < 0;
            if (ctx.N == ctx.V)
                Scheduler.Cycles += CPUTiming.JumpCycles(34353198, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34353184, 1, true);
                ctx.R1 = (uint)(0x0U - ctx.R1);
            }
        block_34353198:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353184, 3, true);
            // Skips the node when |[sp+116]| is greater than or equal to [sp+104] as a signed
            // value.
            ctx.R0 = Loads.Word(ctx.R13 + 104);
            var var187 = ctx.R1;
            var var188 = ctx.R0;
            var result189 = (uint)(var187 - var188);
            ctx.N = ((int)(result189)) < 0;
            ctx.Z = result189 == 0x0;
            ctx.C = var187 >= var188;
            ctx.V = ((int)((var187 ^ var188) & (var187 ^ result189))) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34353308, true);
                goto block_34353308;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34353184, 3, true);
            // Runs FUN_02027388 on [sp+124] and skips the node when the result is at least the
            // raised bound in [sp+112].
            ctx.R0 = (uint)(ctx.R13 + 0x7C);
            Scheduler.Cycles += CPUTiming.JumpCycles(33715080, true);
            ctx.R14 = 34353211;
            Recomp.PushActiveCall(34353210U);
            Funcs.FUN_02027388(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353210U))
                return;
        block_34353210:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353184, 3, true);
            // Loads the raised bound [sp+112] for the signed test against the FUN_02027388 result.
            ctx.R1 = Loads.Word(ctx.R13 + 112);
            var var190 = ctx.R0;
            var var191 = ctx.R1;
            var result192 = (uint)(var190 - var191);
            ctx.N = ((int)(result192)) < 0;
            ctx.V = ((int)((var190 ^ var191) & (var190 ^ result192))) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34353308, true);
                goto block_34353308;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34353216, 10, true);
            // Saves [sp+124] as a sign-extended 64-bit value in [sp+20] (low) and [sp+24] (high)
            // for the second FUN_020185C8 call.
            ctx.R0 = Loads.Word(ctx.R13 + 124);
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = (uint)(((int)(ctx.R0)) >> 31);
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 116);
            // Both operand pairs R0:R1 and R2:R3 are the sign-extended [sp+116], low word first.
            // For example -5 gives 0xFFFFFFFB in the low word and 0xFFFFFFFF in the high word.
            ctx.R1 = (uint)(((int)(ctx.R0)) >> 31);
            ctx.R2 = ctx.R0;
            uint var193 = ctx.R1;
            uint var194 = 0x0;
            uint result195 = (uint)(var193 + var194);
            ctx.N = ((int)(result195)) < 0;
            ctx.Z = result195 == 0x0;
            ctx.C = result195 < var193;
            ctx.V = ((int)(~(var193 ^ var194) & (var193 ^ result195))) < 0;
            ctx.R3 = result195;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34353237;
            Recomp.PushActiveCall(34353236U);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353236U))
                return;
        block_34353236:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353216, 6, true) + CPUTiming.FetchCycles(34353248, 2, true);
            // The first 64-bit result is saved, low word to [sp+28] and high word to [sp+8],
            // because R0 to R3 are about to be reused.
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            // Second call, with [sp+124] extended in both pairs.
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            ctx.R2 = ctx.R0;
            uint var196 = ctx.R1;
            uint var197 = 0x0;
            uint result198 = (uint)(var196 + var197);
            ctx.N = ((int)(result198)) < 0;
            ctx.Z = result198 == 0x0;
            ctx.C = result198 < var196;
            ctx.V = ((int)(~(var196 ^ var197) & (var196 ^ result198))) < 0;
            ctx.R3 = result198;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34353253;
            Recomp.PushActiveCall(34353252U);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353252U))
                return;
        block_34353252:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353248, 14, true) + CPUTiming.FetchCycles(34353280, 12, true);
            // Moves the second result to R12:R3 so that R0 to R2 are free for the rounding steps.
            ctx.R12 = ctx.R0;
            ctx.R3 = ctx.R1;
            ctx.R0 = 0x2;
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            ctx.R0 = ctx.R0 << 10;
            var var199 = ctx.R1;
            var var200 = ctx.R0;
            var result201 = (uint)(var199 + var200);
            ctx.C = result201 < var199;
            ctx.R2 = result201;
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34353528U);
            ctx.R0 = 0x0;
            // High word plus 0 plus C.
            ctx.R1 = (uint)(ctx.R1 + ctx.R0 + (ctx.C ? (uint)1 : 0));
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            // (high << 20) | (low >> 12) takes bits 12 to 43 of the sum, so the result is the
            // value shifted right by 12 and rounded to nearest. For example a low word of 6144
            // becomes 8192 and then 2, while 6143 becomes 8191 and then 1.
            ctx.R0 = ctx.R1 << 20;
            ctx.R1 = ctx.R2 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;
            // Same add of 2048 and shift by 12 for the second result held in R12:R3.
            ctx.R0 = 0x2;
            ctx.R0 = ctx.R0 << 10;
            ctx.R2 = ctx.R12;
            var var202 = ctx.R2;
            var var203 = ctx.R0;
            var var204 = (uint)(var202 + var203);
            ctx.C = var204 < var202;
            ctx.R2 = var204;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34353528U);
            ctx.R0 = 0x0;
            ctx.R3 = (uint)(ctx.R3 + ctx.R0 + (ctx.C ? (uint)1 : 0));
            ctx.R0 = ctx.R3 << 20;
            ctx.R2 = ctx.R2 >> 12;
            ctx.R2 = ctx.R2 | ctx.R0;
            // Adds the two rounded values without setting flags, so overflow wraps, and compares
            // the sum signed with the best so far in [sp+16].
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            var var205 = ctx.R1;
            var var206 = ctx.R2;
            var result207 = (uint)(var205 + var206);
            ctx.R1 = result207;
            var var208 = ctx.R0;
            var var209 = ctx.R1;
            var value210 = (uint)(var208 - var209);
            ctx.N = ((int)(value210)) < 0;
            ctx.Z = value210 == 0x0;
            ctx.V = ((int)((var208 ^ var209) & (var208 ^ value210))) < 0;
            // If the best so far is less than or equal to the sum, the old best stays, so on a tie
            // the earlier node wins. A strictly smaller sum replaces [sp+16], and the node goes
            // into [sp+12].
            if (ctx.Z || ctx.N != ctx.V)
                Scheduler.Cycles += CPUTiming.JumpCycles(34353308, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34353280, 2, true);
                Memory.Write32(ctx.R13 + 16, ctx.R1);
                Memory.Write32(ctx.R13 + 12, ctx.R4);
            }
        block_34353308:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353280, 1, true);
            // Moves to the next node through the link at +12.
            ctx.R4 = Loads.Word(ctx.R4 + 12);
        block_34353310:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353280, 1, true) + CPUTiming.FetchCycles(34353312, 1, true);
            // A nonzero link goes back to visit that node; zero ends this pass's walk.
            uint value211 = ctx.R4;
            ctx.Z = value211 == 0x0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34353096, true);
                goto block_34353096;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34353312, 3, true);
            // After the walk, a nonzero best node in [sp+12] ends the routine.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            uint var212 = ctx.R0;
            uint value213 = (uint)(ctx.R0 - 0x0);
            ctx.N = ((int)(value213)) < 0;
            ctx.Z = value213 == 0x0;
            ctx.C = var212 >= 0x0;
            ctx.V = ((int)((var212 ^ 0x0) & (var212 ^ value213))) < 0;
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(34353328, true);
            else
            {
                // Stores R5 (0 or 1 from the 2048 check) through the out pointer at [sp] and
                // returns the best node in R0.
                Scheduler.Cycles += CPUTiming.FetchCycles(34353312, 4, true);
                ctx.R0 = Loads.Word(ctx.R13);
                Memory.Write32(ctx.R0, ctx.R5);
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                Scheduler.Cycles += CPUTiming.JumpCycles(34353510, true);
                goto block_34353510;
            }
        block_34353328:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353312, 4, true);
            // No node qualified this pass. It calls FUN_0203BFD8 with records 0x8C and 0x98, then
            // advances the pass counter.
            ctx.R0 = (uint)(ctx.R13 + 0x8C);
            ctx.R1 = (uint)(ctx.R13 + 0x98);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800152, true);
            ctx.R14 = 34353337;
            Recomp.PushActiveCall(34353336U);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353336U))
                return;
        block_34353336:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353312, 1, true);
            // R7 counts passes.
            ctx.R7 = ctx.R7 + 1;
        block_34353338:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353312, 2, true);
            // Signed compare with 12. N equal to V means R7 >= 12 and leads to the second walk, so
            // at most 12 passes run, with R7 from 0 to 11.
            var var214 = ctx.R7;
            var var215 = 0xC;
            var result216 = (uint)(var214 - var215);
            ctx.N = ((int)(result216)) < 0;
            ctx.Z = result216 == 0x0;
            ctx.C = var214 >= var215;
            ctx.V = ((int)((var214 ^ var215) & (var214 ^ result216))) < 0;
            if (ctx.N == ctx.V)
                Scheduler.Cycles += CPUTiming.JumpCycles(34353344, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34353312, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34353030, true);
                goto block_34353030;
            }
        block_34353344:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353344, 4, true);
            // FUN_02029164 receives the record at 0x80 as R0 and [R6+20] as R1 before the second
            // walk.
            ctx.R1 = Loads.Word(ctx.R6 + 20);
            ctx.R0 = (uint)(ctx.R13 + 0x80);
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724, false);
            ctx.R14 = 34353353;
            Recomp.PushActiveCall(34353352U);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353352U))
                return;
        block_34353352:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353344, 7, true);
            ctx.R0 = Loads.Word(ctx.R13 + 136);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34353524U);
            ctx.R7 = 0x133;
            uint var217 = ctx.R0;
            uint var218 = ctx.R7;
            uint result219 = (uint)(var217 + var218);
            ctx.R0 = result219;
            Memory.Write32(ctx.R13 + 136, ctx.R0);
            // The second walk starts from the same list head as the first, and tests for the end
            // of the list before visiting any node.
            ctx.R0 = Loads.Word(ctx.R6 + 4);
            ctx.R4 = Loads.Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34353504, true);
            goto block_34353504;
        block_34353366:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353344, 2, true);
            // Head of each node visit in the second walk, with the same event check as the first
            // walk.
            Recomp.NoteBlock(ctx, 34353366U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34353366U);
            // The same three filters as in the first walk: not R6 itself, bit 1 of the halfword at
            // +36, and a match on the fifth argument. Here they skip to 34353502.
            uint value221 = (uint)(ctx.R4 - ctx.R6);
            ctx.Z = value221 == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34353502, true);
                goto block_34353502;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34353344, 3, true) + CPUTiming.FetchCycles(34353376, 1, true);
            // Isolates bit 1 of the halfword at node+36, as in the first walk.
            ctx.R0 = Loads.Halfword(ctx.R4 + 36);
            ctx.R0 = ctx.R0 << 30;
            ctx.R0 = ctx.R0 >> 31;
            uint value222 = ctx.R0;
            ctx.Z = value222 == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34353502, true);
                goto block_34353502;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34353376, 3, true);
            // A fifth argument of 0 accepts any node; otherwise it must equal the halfword at +32.
            ctx.R0 = Loads.Word(ctx.R13 + 184);
            uint value224 = ctx.R0;
            ctx.Z = value224 == 0x0;
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(34353390, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34353376, 3, true);
                ctx.R1 = Loads.Halfword(ctx.R4 + 32);
                var value225 = ctx.R1 - ctx.R0;
                ctx.Z = value225 == 0x0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34353502, true);
                    goto block_34353502;
                }
            }
        block_34353390:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353376, 3, true);
            // Calls FUN_0206067C for R6 and then for the node. The R6 result is kept in R5 across
            // the second call.
            var var226 = ctx.R6;
            var var227 = 0x0;
            var result228 = (uint)(var226 + var227);
            ctx.N = ((int)(result228)) < 0;
            ctx.Z = result228 == 0x0;
            ctx.C = result228 < var226;
            ctx.V = ((int)(~(var226 ^ var227) & (var226 ^ result228))) < 0;
            ctx.R0 = result228;
            Scheduler.Cycles += CPUTiming.JumpCycles(33949308, true);
            ctx.R14 = 34353397;
            Recomp.PushActiveCall(34353396U);
            Funcs.FUN_0206067C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353396U))
                return;
        block_34353396:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353376, 4, true);
            ctx.R5 = ctx.R0;
            uint var229 = ctx.R4;
            uint var230 = 0x0;
            uint result231 = (uint)(var229 + var230);
            ctx.N = ((int)(result231)) < 0;
            ctx.Z = result231 == 0x0;
            ctx.C = result231 < var229;
            ctx.V = ((int)(~(var229 ^ var230) & (var229 ^ result231))) < 0;
            ctx.R0 = result231;
            Scheduler.Cycles += CPUTiming.JumpCycles(33949308, true);
            ctx.R14 = 34353405;
            Recomp.PushActiveCall(34353404U);
            Funcs.FUN_0206067C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353404U))
                return;
        block_34353404:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353376, 2, true) + CPUTiming.FetchCycles(34353408, 3, true);
            // FUN_02029120 receives the output at sp+0x2C, R6's result as R1 and the node's result
            // as R2. The first walk passed record 0x8C as R1 instead.
            ctx.R2 = ctx.R0;
            ctx.R0 = (uint)(ctx.R13 + 0x2C);
            var var232 = ctx.R5;
            var var233 = 0x0;
            var result234 = (uint)(var232 + var233);
            ctx.N = ((int)(result234)) < 0;
            ctx.Z = result234 == 0x0;
            ctx.C = result234 < var232;
            ctx.V = ((int)(~(var232 ^ var233) & (var232 ^ result234))) < 0;
            ctx.R1 = result234;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722656, false);
            ctx.R14 = 34353415;
            Recomp.PushActiveCall(34353414U);
            Funcs.FUN_02029120(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353414U))
                return;
        block_34353414:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34353408, 11, true);
            // Copies sp+0x2C to sp+0x5C, words 92, 96 and 100.
            ctx.R3 = (uint)(ctx.R13 + 0x2C);
            uint var235 = ctx.R3;
            uint r3_address236 = var235 + 0x0;
            ctx.R0 = Memory.Read32(r3_address236);
            ctx.R1 = Memory.Read32(r3_address236 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r3_address236, 2, false);
            ctx.R3 = (uint)(var235 + 0x8);
            ctx.R2 = (uint)(ctx.R13 + 0x5C);
            uint var237 = ctx.R2;
            uint r2_address238 = var237 + 0x0;
            Memory.Write32(r2_address238, ctx.R0);
            Memory.Write32(r2_address238 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_address238, 2, true);
            ctx.R2 = (uint)(var237 + 0x8);
            ctx.R0 = Loads.Word(ctx.R3);
            Memory.Write32(ctx.R2, ctx.R0);
            // FUN_0202CBC0 receives sp+0x20 as the output, [node+20] and the record at 0x80, as in
            // the first walk.
            ctx.R1 = Loads.Word(ctx.R4 + 20);
            ctx.R0 = (uint)(ctx.R13 + 0x20);
            ctx.R2 = (uint)(ctx.R13 + 0x80);
            Scheduler.Cycles += CPUTiming.JumpCycles(33737664, true);
            ctx.R14 = 34353437;
            Recomp.PushActiveCall(34353436U);
            Funcs.FUN_0202CBC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353436U))
                return;
        block_34353436:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34353408, 2, true) + CPUTiming.FetchCycles(34353440, 10, true);
            // Copies sp+0x20 to sp+0x50. Words 80, 84 and 88 are the bounds for this walk.
            ctx.R3 = (uint)(ctx.R13 + 0x20);
            uint var239 = ctx.R3;
            uint r3_address240 = var239 + 0x0;
            ctx.R0 = Memory.Read32(r3_address240);
            ctx.R1 = Memory.Read32(r3_address240 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r3_address240, 2, false);
            ctx.R3 = (uint)(var239 + 0x8);
            ctx.R2 = (uint)(ctx.R13 + 0x50);
            uint var241 = ctx.R2;
            uint r2_address242 = var241 + 0x0;
            Memory.Write32(r2_address242, ctx.R0);
            Memory.Write32(r2_address242 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_address242, 2, true);
            ctx.R2 = (uint)(var241 + 0x8);
            ctx.R0 = Loads.Word(ctx.R3);
            Memory.Write32(ctx.R2, ctx.R0);
            // Raises the third bound [sp+88] by R7, which was set to 0x133 before this walk.
            ctx.R0 = Loads.Word(ctx.R13 + 88);
            uint var243 = ctx.R0;
            uint var244 = ctx.R7;
            var result245 = (uint)(var243 + var244);
            ctx.N = ((int)(result245)) < 0;
            ctx.Z = result245 == 0x0;
            ctx.C = result245 < var243;
            ctx.V = ((int)(~(var243 ^ var244) & (var243 ^ result245))) < 0;
            ctx.R0 = result245;
            Memory.Write32(ctx.R13 + 88, ctx.R0);
            // Runs FUN_02027388 on [sp+96] and skips the node when the signed result is at least
            // [sp+84].
            ctx.R0 = (uint)(ctx.R13 + 0x60);
            Scheduler.Cycles += CPUTiming.JumpCycles(33715080, true);
            ctx.R14 = 34353461;
            Recomp.PushActiveCall(34353460U);
            Funcs.FUN_02027388(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353460U))
                return;
        block_34353460:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353440, 3, true);
            // Loads the bound [sp+84] for the signed test.
            ctx.R1 = Loads.Word(ctx.R13 + 84);
            var var246 = ctx.R0;
            var var247 = ctx.R1;
            var result248 = (uint)(var246 - var247);
            ctx.N = ((int)(result248)) < 0;
            ctx.V = ((int)((var246 ^ var247) & (var246 ^ result248))) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34353502, true);
                goto block_34353502;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34353440, 3, true);
            // Absolute value of [sp+92], checked against [sp+80] below.
            ctx.R1 = Loads.Word(ctx.R13 + 92);
            uint var249 = ctx.R1;
            uint value250 = (uint)(ctx.R1 - 0x0);
            ctx.N = ((int)(value250)) < 0;
            ctx.V = ((int)((var249 ^ 0x0) & (var249 ^ value250))) < 0;
            if (ctx.N == ctx.V)
                Scheduler.Cycles += CPUTiming.JumpCycles(34353474, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34353472, 1, true);
                ctx.R1 = (uint)(0x0U - ctx.R1);
            }
        block_34353474:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353472, 3, true);
            // Skips the node when |[sp+92]| is greater than or equal to [sp+80].
            ctx.R0 = Loads.Word(ctx.R13 + 80);
            var var251 = ctx.R1;
            var var252 = ctx.R0;
            var result253 = (uint)(var251 - var252);
            ctx.N = ((int)(result253)) < 0;
            ctx.Z = result253 == 0x0;
            ctx.C = var251 >= var252;
            ctx.V = ((int)((var251 ^ var252) & (var251 ^ result253))) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34353502, true);
                goto block_34353502;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34353472, 3, true);
            // Runs FUN_02027388 on [sp+100] and skips the node when the result is at least the
            // raised [sp+88].
            ctx.R0 = (uint)(ctx.R13 + 0x64);
            Scheduler.Cycles += CPUTiming.JumpCycles(33715080, true);
            ctx.R14 = 34353487;
            Recomp.PushActiveCall(34353486U);
            Funcs.FUN_02027388(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34353486U))
                return;
        block_34353486:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353472, 3, true);
            // Loads the raised bound [sp+88].
            ctx.R1 = Loads.Word(ctx.R13 + 88);
            var var253 = ctx.R0;
            var var254 = ctx.R1;
            var result255 = (uint)(var253 - var254);
            ctx.N = ((int)(result255)) < 0;
            ctx.V = ((int)((var253 ^ var254) & (var253 ^ result255))) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34353502, true);
                goto block_34353502;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34353472, 5, true);
            // The first node that passes every test is returned at once, without comparing it with
            // later nodes, and 0 is stored through the out pointer.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 0x0;
            Memory.Write32(ctx.R0, ctx.R1);
            var var255 = ctx.R4;
            var var256 = 0x0;
            var result257 = (uint)(var255 + var256);
            ctx.N = ((int)(result257)) < 0;
            ctx.Z = result257 == 0x0;
            ctx.C = result257 < var255;
            ctx.V = ((int)(~(var255 ^ var256) & (var255 ^ result257))) < 0;
            ctx.R0 = result257;
            Scheduler.Cycles += CPUTiming.JumpCycles(34353510, true);
            goto block_34353510;
        block_34353502:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353472, 1, true);
            // Moves to the next node through the link at +12.
            ctx.R4 = Loads.Word(ctx.R4 + 12);
        block_34353504:
            Scheduler.Cycles += CPUTiming.FetchCycles(34353504, 2, true);
            uint var258 = ctx.R4;
            uint value259 = (uint)(ctx.R4 - 0x0);
            ctx.Z = value259 == 0x0;
            ctx.C = var258 >= 0x0;
            ctx.V = ((int)((var258 ^ 0x0) & (var258 ^ value259))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34353366, true);
                goto block_34353366;
            }
            // The list ran out in the second walk. R0 becomes 0, and the out pointer is left
            // untouched on this path.
            Scheduler.Cycles += CPUTiming.FetchCycles(34353504, 1, true);
            uint value260 = 0x0;
            ctx.N = ((int)(value260)) < 0;
            ctx.Z = value260 == 0x0;
            ctx.R0 = value260;
        block_34353510:
            uint target262;
            // A do/while(false) loop, so that a break reaches the return label while the other
            // paths leave by goto, throw or a tail jump.
            do
            {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34353504, 2, true);
            // Drops the 0xA4 bytes of locals, pops R4 to R7 and the saved R14 into target262, then
            // drops the 0x14 bytes. The stack pointer ends at its value on entry.
            ctx.R13 = (uint)(ctx.R13 + 0xA4);
            uint r13_address261 = ctx.R13;
            uint r13_next261 = r13_address261 + 0x0;
            ctx.R4 = Memory.Read32(r13_next261);
            ctx.R5 = Memory.Read32(r13_next261 + 4);
            ctx.R6 = Memory.Read32(r13_next261 + 8);
            ctx.R7 = Memory.Read32(r13_next261 + 12);
            target262 = Memory.Read32(r13_next261 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_next261, 5, false);
            ctx.R13 = (uint)(r13_address261 + 0x14);
            // Charges the jump, with the Thumb flag taken from bit 0 of the popped target.
            Scheduler.Cycles += CPUTiming.JumpCycles(target262, (target262 & 0x1) != 0);
            // A popped value equal to the entry return address is a normal return.
            if ((target262 & ~1U) == ret_address34352892u)
                break;
            // A popped target that names a label in this routine continues there.
            switch (target262 & ~1U)
            {
            case 34352950U:
                goto block_34352950;
            case 34352958U:
                goto block_34352958;
            case 34352964U:
                goto block_34352964;
            case 34352974U:
                goto block_34352974;
            case 34352984U:
                goto block_34352984;
            case 34352992U:
                goto block_34352992;
            case 34352996U:
                goto block_34352996;
            case 34353030U:
                goto block_34353030;
            case 34353072U:
                goto block_34353072;
            case 34353082U:
                goto block_34353082;
            case 34353090U:
                goto block_34353090;
            case 34353096U:
                goto block_34353096;
            case 34353120U:
                goto block_34353120;
            case 34353198U:
                goto block_34353198;
            case 34353308U:
                goto block_34353308;
            case 34353310U:
                goto block_34353310;
            case 34353328U:
                goto block_34353328;
            case 34353338U:
                goto block_34353338;
            case 34353344U:
                goto block_34353344;
            case 34353366U:
                goto block_34353366;
            case 34353390U:
                goto block_34353390;
            case 34353474U:
                goto block_34353474;
            case 34353502U:
                goto block_34353502;
            case 34353504U:
                goto block_34353504;
            case 34353510U:
                goto block_34353510;
            }
            // 34352890 + 642 = 34353532. Because the subtraction is unsigned, targets below
            // 34352890 wrap to large values, so only targets from 34352890 to 34353531 that
            // matched no label throw.
            if ((target262 & ~1U) - 34352890 < 642)
                throw Recomp.JumpError("FUN_020C2EF8", 34353512, target262);
            // Saves R14 before IndirectJump runs the target. TailJump then receives it together
            // with this routine's return address.
            uint ret34353516u = ctx.R14;
            Recomp.IndirectJump(ctx, target262);
            Recomp.TailJump(ctx, ret34353516u, ret_address34352892u);
            } while (false);

            // Replaces CPSR bit 5 (0x20, the Thumb state bit) with bit 0 of the popped target. A
            // target with bit 0 set leaves bit 5 set, and one with bit 0 clear clears it.
            ret_address34352892u:
            ctx.WriteCPSR((uint)((ctx.CPSR & 0xFFFFFFDF) | ((target262 & 0x1) << 5)), 0xFF);
            return;
        }
    }
}
