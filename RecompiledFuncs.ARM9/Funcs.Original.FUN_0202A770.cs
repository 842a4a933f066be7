/*
 * Walks a linked list of nodes reached from the structure at R0, asking FUN_0202A8B0 about each
 * node with the value in R2, and returns in R0 the first node it settles on, or 0. A nonzero R3
 * selects a walk that starts at word 16 of that structure and follows each node's word 0. A zero
 * R3 starts at word 4 and follows each node's word 4. When FUN_0202A8B0 returns 1, the node itself
 * is passed to FUN_0202A8D0 and becomes the result. When it returns 2, FUN_0202A028 is given R1
 * and a stack slot, and the node read back from that slot is linked in beside the current one,
 * which has the 30-bit field in its word 12 reduced by R2. All state passes through ctx and
 * emulated memory, and every call site can be resumed through the labels checked at entry.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;
#pragma warning disable CS0164, CS0219

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to point at the structure, R1 to hold a value kept for FUN_0202A028, R2 to
        /// hold the value given to FUN_0202A8B0 and subtracted when a node is split, and R3 to
        /// select the walk and serve as FUN_0202A8D0's second argument. It returns the chosen node
        /// or 0 in R0 and restores R4–R7 and R13.
        /// </summary>
        public static void FUN_0202A770(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202A770);
            // Bit 0 is cleared so that an odd, Thumb-marked return address still compares equal to
            // the popped address at the exit.
            uint returnAddress = ctx.R14 & ~1U;
            // On a resume, control goes straight to the matching label and skips the prologue and
            // the frame setup. The addresses are tried in order and the first one
            // TakePendingResume accepts wins.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202A796)) goto L_0202A796;
                if (Recomp.TakePendingResume(0x0202A79E)) goto L_0202A79E;
                if (Recomp.TakePendingResume(0x0202A7A8)) goto L_0202A7A8;
                if (Recomp.TakePendingResume(0x0202A7B2)) goto L_0202A7B2;
                if (Recomp.TakePendingResume(0x0202A7B4)) goto L_0202A7B4;
                if (Recomp.TakePendingResume(0x0202A7BC)) goto L_0202A7BC;
                if (Recomp.TakePendingResume(0x0202A806)) goto L_0202A806;
                if (Recomp.TakePendingResume(0x0202A808)) goto L_0202A808;
                if (Recomp.TakePendingResume(0x0202A814)) goto L_0202A814;
                if (Recomp.TakePendingResume(0x0202A82A)) goto L_0202A82A;
                if (Recomp.TakePendingResume(0x0202A832)) goto L_0202A832;
                if (Recomp.TakePendingResume(0x0202A83C)) goto L_0202A83C;
                if (Recomp.TakePendingResume(0x0202A846)) goto L_0202A846;
                if (Recomp.TakePendingResume(0x0202A848)) goto L_0202A848;
                if (Recomp.TakePendingResume(0x0202A850)) goto L_0202A850;
                if (Recomp.TakePendingResume(0x0202A896)) goto L_0202A896;
                if (Recomp.TakePendingResume(0x0202A898)) goto L_0202A898;
                if (Recomp.TakePendingResume(0x0202A8A2)) goto L_0202A8A2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A760, 8, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A780, 1, thumb: true);
            Recomp.NoteBlock(ctx, 0x0202A770u);
            // The event check runs at entry and at the head of both loop bodies, so a long list
            // walk still lets due scheduler events run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202A770u);
            // Pushes R4–R7 and R14 as five words below R13 (0x14 bytes), with the lowest register
            // at the lowest address.
            uint sp0 = ctx.R13;
            uint sp1 = sp0 - 0x14;
            Memory.Write32(sp1, ctx.R4);
            Memory.Write32(sp1 + 0x4, ctx.R5);
            Memory.Write32(sp1 + 0x8, ctx.R6);
            Memory.Write32(sp1 + 0xC, ctx.R7);
            Memory.Write32(sp1 + 0x10, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1, 5, true);
            ctx.R13 = sp0 - 0x14;
            // Reserves 0x14 bytes of locals. [R13] keeps entry R1 for FUN_0202A028 and [R13+4]
            // keeps entry R3 for FUN_0202A8D0. [R13+8] and [R13+12] later hold 0x80000000 for the
            // two walks, and [R13+16] is the result slot.
            ctx.R13 = ctx.R13 - 0x14;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = 0x0;
            ctx.R5 = ctx.R2;
            // R1 is 0 here, so the result slot starts empty; both loop tests end the walk as soon
            // as this slot becomes nonzero.
            Memory.Write32(ctx.R13 + 16, ctx.R1);
            Memory.Write32(ctx.R13 + 4, ctx.R3);
            // Because the saved R3 is also what FUN_0202A8D0 receives as R1, that call always gets
            // 0 on the zero-R3 walk.
            uint sp2 = ctx.R3;
            ctx.Z = sp2 == 0;
            ctx.R1 = sp2;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A814, thumb: true);
                goto L_0202A814;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A780, 10, thumb: true);
            // The first walk starts from word 16 of the structure. R6 keeps the low 30 bits of R2,
            // and R7 becomes 0x40000000 (0x3FFFFFFF + 1); both are used to build a split-off
            // node's word 12.
            ctx.R4 = Loads.Word(ctx.R0 + 16);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A8A8u);
            ctx.R0 = 0x3FFFFFFF;
            ctx.R6 = ctx.R5;
            ctx.R6 = ctx.R6 & ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A8ACu);
            ctx.R0 = 0x7FFFFFFF;
            // 0x7FFFFFFF + 1 gives 0x80000000, kept at [R13+8] for the same word-12 build.
            ctx.R0 = ctx.R0 + 0x1;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A8A8u);
            ctx.R0 = 0x3FFFFFFF;
            ctx.R7 = ctx.R0 + 0x1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A808, thumb: true);
            goto L_0202A808;
        // Loop body of the first walk: FUN_0202A8B0 gets the current node in R0 and the saved R2
        // value (R5) in R1.
        L_0202A796:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A780, 4, thumb: true);
            Recomp.NoteBlock(ctx, 0x0202A796u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202A796u);
            ctx.R0 = ctx.R4;
            uint a0 = ctx.R5;
            uint b0 = 0x0;
            uint r0 = unchecked(a0 + b0);
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r0 < a0;
            ctx.V = (int)((a0 ^ r0) & (b0 ^ r0)) < 0;
            ctx.R1 = r0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A8B0u, thumb: true);
            // R14 gets the address after the call with bit 0 set, marking a Thumb return; the same
            // address without bit 0 is the resume label just below.
            ctx.R14 = 0x0202A79F;
            Recomp.PushActiveCall(0x0202A79E);
            Funcs.FUN_0202A8B0(ctx);
            Recomp.PopActiveCall();
            // While an unwind is in progress, this returns at once unless TryResumeAt accepts this
            // call site, in which case execution carries on at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202A79E)) return ;
        L_0202A79E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A780, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A7A0, 1, thumb: true);
            // Result 1 takes the node as it is, result 2 splits a new node from it, and any other
            // value moves on to the next node.
            uint d0 = ctx.R0 - 0x1;
            ctx.Z = d0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A7A8, thumb: true);
                goto L_0202A7A8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A7A0, 2, thumb: true);
            uint a1 = ctx.R0;
            uint b1 = 0x2;
            uint r1 = unchecked(a1 - b1);
            ctx.N = (int)r1 < 0;
            ctx.Z = r1 == 0;
            ctx.C = a1 >= b1;
            ctx.V = (int)((a1 ^ b1) & (a1 ^ r1)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A7B4, thumb: true);
                goto L_0202A7B4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A7A0, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A806, thumb: true);
            goto L_0202A806;
        // Stores the node in the result slot before calling FUN_0202A8D0 with the node and the
        // saved R3, so the loop ends after this call and the node is what R0 returns.
        L_0202A7A8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A7A0, 5, thumb: true);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            uint a2 = ctx.R4;
            uint b2 = 0x0;
            uint r2 = unchecked(a2 + b2);
            ctx.N = (int)r2 < 0;
            ctx.Z = r2 == 0;
            ctx.C = r2 < a2;
            ctx.V = (int)((a2 ^ r2) & (b2 ^ r2)) < 0;
            ctx.R0 = r2;
            Memory.Write32(ctx.R13 + 16, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A8D0u, thumb: true);
            ctx.R14 = 0x0202A7B3;
            Recomp.PushActiveCall(0x0202A7B2);
            Funcs.FUN_0202A8D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202A7B2)) return ;
        L_0202A7B2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A7A0, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A806, thumb: true);
            goto L_0202A806;
        // Calls FUN_0202A028 with the saved entry R1 and the address of the result slot. The next
        // block reads that slot back as the node to link in, and the loop test afterwards ends the
        // walk once the slot is nonzero.
        L_0202A7B4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A7A0, 4, thumb: true);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A028u, thumb: true);
            ctx.R14 = 0x0202A7BD;
            Recomp.PushActiveCall(0x0202A7BC);
            Funcs.FUN_0202A028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202A7BC)) return ;
        L_0202A7BC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A7A0, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A7C0, 16, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A7E0, 16, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A800, 3, thumb: true);
            // Links the new node (R3) between the current node and the node in the current node's
            // word 4. New word 0 becomes current, new word 4 becomes current's old word 4, that
            // node's word 0 becomes new, and current's word 4 becomes new.
            ctx.R3 = Loads.Word(ctx.R13 + 16);
            ctx.R1 = 0x3;
            Memory.Write32(ctx.R3, ctx.R4);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R1 = ctx.R1 << 0x1E;
            Memory.Write32(ctx.R3 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            Memory.Write32(ctx.R0, ctx.R3);
            Memory.Write32(ctx.R4 + 4, ctx.R3);
            // Keeps the top two bits of the current node's word 12 and lowers its low 30 bits by
            // R5, wrapping within 30 bits. For example, 0x40000100 with R5 = 0x40 becomes
            // 0x400000C0.
            ctx.R0 = Loads.Word(ctx.R4 + 12);
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R0 << 0x2;
            ctx.R0 = ctx.R0 >> 0x2;
            ctx.R2 = ctx.R2 & ctx.R1;
            ctx.R1 = ctx.R0 - ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A8A8u);
            ctx.R0 = 0x3FFFFFFF;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R1 | ctx.R0;
            Memory.Write32(ctx.R4 + 12, ctx.R1);
            // The new node's word 8 is the current node's word 8 plus the reduced 30-bit value, so
            // word 8 = 0x1000 with the example above gives 0x10C0.
            ctx.R1 = ctx.R1 << 0x2;
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            ctx.R1 = ctx.R1 >> 0x2;
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R3 + 8, ctx.R0);
            // New word 12 is its old top two bits OR R6, masked with 0x7FFFFFFF, then OR
            // 0x80000000 from [R13+8] and 0x40000000 from R7. Both top bits therefore end up set
            // whatever they were, and with R5 = 0x40 the word is 0xC0000040.
            ctx.R0 = 0x3;
            ctx.R1 = Loads.Word(ctx.R3 + 12);
            ctx.R0 = ctx.R0 << 0x1E;
            uint a4 = ctx.R0;
            uint b4 = ctx.R1;
            uint r4 = unchecked(a4 & b4);
            ctx.R0 = r4;
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A8ACu);
            ctx.R0 = 0x7FFFFFFF;
            uint c0 = ctx.R0;
            uint a5 = ctx.R1;
            uint b5 = ctx.R6;
            uint r5 = unchecked(a5 | b5);
            ctx.R1 = r5;
            uint d1 = ctx.R1;
            uint b6 = c0;
            uint r6 = unchecked(d1 & b6);
            ctx.R1 = r6;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R7;
            Memory.Write32(ctx.R3 + 12, ctx.R0);
        // Advances the first walk along word 0 of the current node.
        L_0202A806:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A800, 1, thumb: true);
            ctx.R4 = Loads.Word(ctx.R4);
        // Loop test of the first walk: it stops when the node is 0 or the result slot is nonzero,
        // and otherwise runs the body again.
        L_0202A808:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A800, 2, thumb: true);
            uint a7 = ctx.R4;
            uint b7 = 0x0;
            uint d2 = unchecked(a7 - b7);
            ctx.N = (int)d2 < 0;
            ctx.Z = d2 == 0;
            ctx.C = a7 >= b7;
            ctx.V = (int)((a7 ^ b7) & (a7 ^ d2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A8A2, thumb: true);
                goto L_0202A8A2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A800, 3, thumb: true);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            uint a8 = ctx.R0;
            uint b8 = 0x0;
            uint d3 = unchecked(a8 - b8);
            ctx.N = (int)d3 < 0;
            ctx.Z = d3 == 0;
            ctx.C = a8 >= b8;
            ctx.V = (int)((a8 ^ b8) & (a8 ^ d3)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A796, thumb: true);
                goto L_0202A796;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A800, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A8A2, thumb: true);
            goto L_0202A8A2;
        // Second walk (R3 == 0), with R0 still the entry structure: it starts from its word 4 and
        // follows word 4 of each node. [R13+12] gets 0x80000000, and R7 becomes 0xBFFFFFFF (3 <<
        // 30 minus 1), a mask that clears bit 30.
        L_0202A814:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A800, 6, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A820, 5, thumb: true);
            ctx.R4 = Loads.Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A8A8u);
            ctx.R0 = 0x3FFFFFFF;
            ctx.R6 = ctx.R5;
            ctx.R6 = ctx.R6 & ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A8ACu);
            ctx.R0 = 0x7FFFFFFF;
            ctx.R0 = ctx.R0 + 0x1;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = 0x3;
            ctx.R0 = ctx.R0 << 0x1E;
            ctx.R7 = ctx.R0 - 0x1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A898, thumb: true);
            goto L_0202A898;
        // Loop body of the second walk, with the same event check and the same call to
        // FUN_0202A8B0 as the first.
        L_0202A82A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A820, 4, thumb: true);
            Recomp.NoteBlock(ctx, 0x0202A82Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202A82Au);
            ctx.R0 = ctx.R4;
            uint a6 = ctx.R5;
            uint b9 = 0x0;
            uint d4 = unchecked(a6 + b9);
            ctx.N = (int)d4 < 0;
            ctx.Z = d4 == 0;
            ctx.C = d4 < a6;
            ctx.V = (int)((a6 ^ d4) & (b9 ^ d4)) < 0;
            ctx.R1 = d4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A8B0u, thumb: true);
            ctx.R14 = 0x0202A833;
            Recomp.PushActiveCall(0x0202A832);
            Funcs.FUN_0202A8B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202A832)) return ;
        L_0202A832:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A820, 2, thumb: true);
            // As in the first walk, result 1 takes the node, result 2 splits it, and other values
            // move on.
            uint f0 = ctx.R0 - 0x1;
            ctx.Z = f0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A83C, thumb: true);
                goto L_0202A83C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A820, 2, thumb: true);
            uint f1 = ctx.R0;
            uint f5 = 0x2;
            uint f2 = unchecked(f1 - f5);
            ctx.N = (int)f2 < 0;
            ctx.Z = f2 == 0;
            ctx.C = f1 >= f5;
            ctx.V = (int)((f1 ^ f5) & (f1 ^ f2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A848, thumb: true);
                goto L_0202A848;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A820, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A896, thumb: true);
            goto L_0202A896;
        // Stores the node as the result and passes it to FUN_0202A8D0, with R1 loaded from the
        // saved R3, which is 0 on this walk.
        L_0202A83C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A820, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A840, 3, thumb: true);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            uint f3 = ctx.R4;
            uint f6 = 0x0;
            uint f7 = unchecked(f3 + f6);
            ctx.N = (int)f7 < 0;
            ctx.Z = f7 == 0;
            ctx.C = f7 < f3;
            ctx.V = (int)((f3 ^ f7) & (f6 ^ f7)) < 0;
            ctx.R0 = f7;
            Memory.Write32(ctx.R13 + 16, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A8D0u, thumb: true);
            ctx.R14 = 0x0202A847;
            Recomp.PushActiveCall(0x0202A846);
            Funcs.FUN_0202A8D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202A846)) return ;
        L_0202A846:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A840, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A896, thumb: true);
            goto L_0202A896;
        // FUN_0202A028 gets the saved R1 and the address of the result slot, as in the first walk.
        L_0202A848:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A840, 4, thumb: true);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A028u, thumb: true);
            ctx.R14 = 0x0202A851;
            Recomp.PushActiveCall(0x0202A850);
            Funcs.FUN_0202A028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202A850)) return ;
        L_0202A850:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A840, 8, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A860, 16, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A880, 11, thumb: true);
            // Links the new node (R0) between the current node and the node in the current node's
            // word 0. New word 0 becomes that node, new word 4 becomes current, that node's word 4
            // becomes new, and current's word 0 becomes new. The new node's word 8 copies
            // current's word 8.
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R1 = Loads.Word(ctx.R4);
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0 + 4, ctx.R4);
            ctx.R1 = Loads.Word(ctx.R4);
            Memory.Write32(ctx.R1 + 4, ctx.R0);
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 8);
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            // New word 12 is its old top bits OR R6 with bit 31 cleared, then OR 0x80000000, then
            // AND R7 to clear bit 30, giving 0x80000000 | R6; with R5 = 0x40 the word is
            // 0x80000040.
            ctx.R1 = 0x3;
            ctx.R2 = Loads.Word(ctx.R0 + 12);
            ctx.R1 = ctx.R1 << 0x1E;
            uint f4 = ctx.R1;
            uint f8 = ctx.R2;
            uint f9 = unchecked(f4 & f8);
            ctx.R1 = f9;
            ctx.R2 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A8ACu);
            ctx.R1 = 0x7FFFFFFF;
            uint a9 = ctx.R2;
            uint g0 = ctx.R6;
            uint g1 = unchecked(a9 | g0);
            ctx.R2 = g1;
            uint d5 = ctx.R2;
            uint g2 = ctx.R1;
            uint g3 = unchecked(d5 & g2);
            ctx.R2 = g3;
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = ctx.R1 | ctx.R2;
            ctx.R1 = ctx.R1 & ctx.R7;
            Memory.Write32(ctx.R0 + 12, ctx.R1);
            // The current node's word 8 moves up by R5, and the 30-bit field in its word 12 drops
            // by R5 with the top two bits kept. For example, word 8 = 0x1000 and word 12 =
            // 0x40000100 with R5 = 0x40 become 0x1040 and 0x400000C0, so here the new node keeps
            // the lower word-8 value.
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            ctx.R0 = ctx.R0 + ctx.R5;
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            ctx.R0 = 0x3;
            ctx.R1 = Loads.Word(ctx.R4 + 12);
            ctx.R0 = ctx.R0 << 0x1E;
            uint e0 = ctx.R0;
            uint a11 = ctx.R1;
            uint g4 = e0;
            uint g5 = unchecked(a11 & g4);
            ctx.R0 = g5;
            ctx.R1 = ctx.R1 << 0x2;
            ctx.R1 = ctx.R1 >> 0x2;
            ctx.R2 = ctx.R1 - ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A8A8u);
            ctx.R1 = 0x3FFFFFFF;
            uint e1 = ctx.R2;
            uint g6 = ctx.R1;
            uint g7 = unchecked(e1 & g6);
            ctx.R1 = g7;
            uint a13 = ctx.R0;
            uint g8 = ctx.R1;
            uint g9 = unchecked(a13 | g8);
            ctx.R0 = g9;
            Memory.Write32(ctx.R4 + 12, ctx.R0);
        // Advances the second walk along word 4 of the current node.
        L_0202A896:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A880, 1, thumb: true);
            ctx.R4 = Loads.Word(ctx.R4 + 4);
        // Loop test of the second walk, with the same stopping rules as the first.
        L_0202A898:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A880, 2, thumb: true);
            uint e2 = ctx.R4;
            uint e3 = 0x0;
            uint e4 = unchecked(e2 - e3);
            ctx.N = (int)e4 < 0;
            ctx.Z = e4 == 0;
            ctx.C = e2 >= e3;
            ctx.V = (int)((e2 ^ e3) & (e2 ^ e4)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A8A2, thumb: true);
                goto L_0202A8A2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A880, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A8A0, 1, thumb: true);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            uint e5 = ctx.R0;
            uint e6 = 0x0;
            uint e7 = unchecked(e5 - e6);
            ctx.N = (int)e7 < 0;
            ctx.Z = e7 == 0;
            ctx.C = e5 >= e6;
            ctx.V = (int)((e5 ^ e6) & (e5 ^ e7)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A82A, thumb: true);
                goto L_0202A82A;
            }
        // Common exit: R0 gets the result slot, which is 0 when no node was chosen. The locals are
        // then dropped, and R4–R7 and the saved R14 are reloaded from the pushed words.
        L_0202A8A2:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202A8A0, 3, thumb: true);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R13 = ctx.R13 + 0x14;
            uint e8 = ctx.R13;
            uint e9 = e8;
            ctx.R4 = Memory.Read32(e9);
            ctx.R5 = Memory.Read32(e9 + 0x4);
            ctx.R6 = Memory.Read32(e9 + 0x8);
            ctx.R7 = Memory.Read32(e9 + 0xC);
            uint ea = Memory.Read32(e9 + 0x10);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(e9, 5, false);
            // R13 ends 0x28 above its value after the frame setup, that is, back at its entry
            // value.
            ctx.R13 = e8 + 0x14;
            Scheduler.Cycles += CPUTiming.JumpCycles(ea, thumb: ((ea) & 1U) != 0U);
            // The usual case returns to the caller; comparing without bit 0 lets a Thumb- or
            // ARM-marked address match.
            if ((ea & ~1U) == returnAddress) goto L_Epilogue;
            uint eb = ea & ~1U;
            // A popped address that names one of this function's labels continues at that label.
            if (eb == 0x0202A796) goto L_0202A796;
            if (eb == 0x0202A7A8) goto L_0202A7A8;
            if (eb == 0x0202A7B4) goto L_0202A7B4;
            if (eb == 0x0202A806) goto L_0202A806;
            if (eb == 0x0202A808) goto L_0202A808;
            if (eb == 0x0202A814) goto L_0202A814;
            if (eb == 0x0202A82A) goto L_0202A82A;
            if (eb == 0x0202A83C) goto L_0202A83C;
            if (eb == 0x0202A848) goto L_0202A848;
            if (eb == 0x0202A896) goto L_0202A896;
            if (eb == 0x0202A898) goto L_0202A898;
            if (eb == 0x0202A8A2) goto L_0202A8A2;
            // The unsigned subtraction tests 0x0202A772 <= eb < 0x0202A8B0 in one compare, since
            // addresses below the start wrap to large values. An address inside this range with no
            // label, such as 0x0202A8A6 giving 0x134, throws.
            if (eb - 0x0202A772u < 0x13Eu) throw Recomp.JumpError("FUN_0202A770", 0x0202A8A6u, ea);
            // Any other address goes through IndirectJump, and TailJump is then given the R14
            // value read before that jump along with the entry return address.
            uint ec = ctx.R14;
            Recomp.IndirectJump(ctx, ea);
            Recomp.TailJump(ctx, ec, returnAddress);
        L_Epilogue:;
            // The Thumb bit, CPSR bit 5, is set from bit 0 of the return address, leaving the other
            // bits in the written field as they were.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ea & 1U) << 5)), 0x000000ff);
            return;
        }
    }
}
