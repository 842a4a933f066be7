/*
 * Emulates four ARM9 Thumb routines against a shared RecompContext register file, emulated memory
 * and the global Scheduler cycle counter. Each routine marks its entry, charges fetch cycles, runs
 * due scheduler events, then does its register and memory work. Arguments pass in R0–R3 and on the
 * emulated stack. Calls go either directly to other Funcs methods or through function pointers
 * read from memory. After each call the routine checks for an unwind, and it can be re-entered at
 * a labelled point through the pending-resume table. On return, a popped or link address that
 * differs from the caller's goes to a local label, is rejected as a jump into the body, or is
 * handed to IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recompiled function at 0x0202b398.
        /// </summary>
        public static void FUN_0202B398(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202b398);
            // Caller's return address with the Thumb bit cleared; the exit path compares the
            // popped link value against it to choose between a plain return and a redirected jump.
            uint lr = ctx.R14 & ~1u;
            // On re-entry after an unwind, a pending resume for one of the post-call addresses
            // jumps straight past the interrupted call, skipping the prologue and its stack push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202b3aa)) goto L_0202b3aa;
                if (Recomp.TakePendingResume(0x0202b3b8)) goto L_0202b3b8;
                if (Recomp.TakePendingResume(0x0202b3c6)) goto L_0202b3c6;
            }
            // Charges fetch cycles for the code up to the first call, as two FetchCycles terms
            // with different base addresses.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202b380, 4, true) + CPUTiming.FetchCycles(0x0202b3a0, 5, true);
            Recomp.NoteBlock(ctx, 0x0202b398);
            // Pending scheduler events run before any register or memory effect of the routine, so
            // they see the caller's state.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202b398);
            }
            uint sp = ctx.R13;
            uint spMinus16 = sp - 16u;
            // Pushes R3, R4, R5 and LR as a 16-byte block, lowest register at the lowest address;
            // the pop at L_0202b3c6 reads them back in the same order.
            Write32(spMinus16, ctx.R3);
            Write32(spMinus16 + 4, ctx.R4);
            Write32(spMinus16 + 8, ctx.R5);
            Write32(spMinus16 + 12, ctx.R14);
            // Four consecutive stores cost less than four separate ones, so the sequential saving
            // is subtracted from the cycle total.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spMinus16, 4, true);
            ctx.R13 = sp - 16u;
            ctx.R4 = ctx.R0;
            // After the 16-byte push, R13+16 is the caller's stack pointer. This reads the
            // caller's first stack argument and stores it at the new stack top, over the saved R3
            // slot, so the pop later loads this value into R3.
            ctx.R0 = Word(ctx.R13 + 16u);
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R4;
            uint tmp = ctx.R0;
            uint tmp2 = 0x5cu;
            // Flags-setting add of 0x5C. C is the unsigned wrap test (sum below the first
            // operand). V is set only when both operands share a sign the sum lacks; e.g.
            // 0x7FFFFFF0 + 0x5C gives 0x8000004C with N and V set.
            uint tmp3 = tmp + tmp2;
            ctx.N = (int)tmp3 < 0;
            ctx.Z = tmp3 == 0u;
            ctx.C = tmp3 < tmp;
            ctx.V = ((int)((tmp ^ tmp3) & (tmp2 ^ tmp3)) < 0);
            ctx.R0 = tmp3;
            // Two dependent loads: the word at R4+0x5C is a pointer, and the word 8 bytes into
            // what it points to is the call target.
            ctx.R5 = Word(ctx.R0);
            ctx.R5 = Word(ctx.R5 + 8u);
            uint r5 = ctx.R5;
            ctx.R14 = 0x0202b3ab;
            Scheduler.Cycles += CPUTiming.JumpCycles(r5, (r5 & 1u) != 0u);
            ctx.R14 = 0x0202b3ab;
            // LookupFunc resolves the target address to a handler. The handler runs with R0 =
            // R4+0x5C and LR set to the Thumb return address 0x0202B3AB.
            Recomp.LookupFunc(r5)(ctx);
            // If the callee left an unwind in progress and this is not the resume point, the
            // routine exits at once, leaving its frame on the emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202b3aa))
                return;
        L_0202b3aa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202b3a0, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 144;
            ctx.R0 = Word(ctx.R0);
            ctx.R3 = 1u;
            // R3 becomes a 0/1 flag: 1 when the word at R4+144 equals 3, else 0. For example, a
            // stored 3 makes tmp4 zero, sets Z and skips the clear. Only Z is updated here.
            uint tmp4 = ctx.R0 - 3u;
            ctx.Z = tmp4 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202b3b8, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202b3a0, 1, true);
                ctx.R3 = 0u;
            }
        L_0202b3b8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202b3a0, 4, true) + CPUTiming.FetchCycles(0x0202b3c0, 3, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = Word(ctx.R4 + 120);
            // R4 is advanced to R4+140 only to read the next argument; the pop after the call
            // restores the caller's R4.
            ctx.R4 = ctx.R4 + 140;
            ctx.R2 = Word(ctx.R4);
            uint tmp5 = ctx.R0;
            uint tmp6 = 0x18u;
            uint tmp7 = tmp5 + tmp6;
            ctx.N = (int)tmp7 < 0;
            ctx.Z = tmp7 == 0u;
            ctx.C = tmp7 < tmp5;
            ctx.V = ((int)((tmp5 ^ tmp7) & (tmp6 ^ tmp7)) < 0);
            ctx.R0 = tmp7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202b0bc, true);
            ctx.R14 = 0x0202b3c7;
            // FUN_0202B0BC receives R0 = object+0x18, R1 = word at +120, R2 = word at +140 and R3
            // = the flag. The active-call entry records 0x0202B3C6 as the resume address.
            Recomp.PushActiveCall(0x0202b3c6);
            Funcs.FUN_0202B0BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202b3c6))
                return;
        L_0202b3c6:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202b3c0, 1, true);
            uint spAtPop = ctx.R13;
            uint popAddr = spAtPop;
            ctx.R3 = Read32(popAddr);
            ctx.R4 = Read32(popAddr + 4);
            ctx.R5 = Read32(popAddr + 8);
            uint popLr = Read32(popAddr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
            // The frame is released only after all four saved words have been read.
            ctx.R13 = spAtPop + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(popLr, (popLr & 1u) != 0u);
            // A return address other than the caller's is treated as a branch. Local labels are
            // jumped to, body addresses without a label throw, and anything else runs as an
            // indirect jump followed by a tail jump.
            if ((popLr & ~1u) != lr)
            {
                switch (popLr & ~1u)
                {
                    case 0x0202b3aau: goto L_0202b3aa;
                    case 0x0202b3b8u: goto L_0202b3b8;
                }
                // The body range runs from 0x0202B39A to 0x0202B3C7. A popped 0x0202B3A0 gives 6,
                // below 0x2E, and throws; 0x0202B3C8 gives exactly 0x2E and falls through to
                // IndirectJump.
                if ((popLr & ~1u) - 0x0202b39au < 0x2eu) throw Recomp.JumpError(nameof(FUN_0202B398), 0x0202b3c6, popLr);
                uint tailBase = ctx.R14;
                Recomp.IndirectJump(ctx, popLr);
                Recomp.TailJump(ctx, tailBase, lr);
            }
            // CPSR bit 5 (Thumb state) is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((popLr & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Recompiled function at 0x0202b3c8.
        /// </summary>
        public static void FUN_0202B3C8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202b3c8);
            uint lr = ctx.R14 & ~1u;
            // Resume points are the two post-call addresses and the start of each of the four exit
            // blocks.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202b3de)) goto L_0202b3de;
                if (Recomp.TakePendingResume(0x0202b3ea)) goto L_0202b3ea;
                if (Recomp.TakePendingResume(0x0202b418)) goto L_0202b418;
                if (Recomp.TakePendingResume(0x0202b426)) goto L_0202b426;
                if (Recomp.TakePendingResume(0x0202b434)) goto L_0202b434;
                if (Recomp.TakePendingResume(0x0202b442)) goto L_0202b442;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202b3c0, 8, true);
            Recomp.NoteBlock(ctx, 0x0202b3c8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202b3c8);
            }
            uint sp = ctx.R13;
            // Saves R3–R7 and LR as a 24-byte frame; each of the four exit blocks restores the
            // same six words from R13 upward.
            uint spMinus24 = sp - 24u;
            Write32(spMinus24, ctx.R3);
            Write32(spMinus24 + 4, ctx.R4);
            Write32(spMinus24 + 8, ctx.R5);
            Write32(spMinus24 + 12, ctx.R6);
            Write32(spMinus24 + 16, ctx.R7);
            Write32(spMinus24 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spMinus24, 6, true);
            ctx.R13 = sp - 24u;
            // Incoming R0 is kept in R5 as the object base for the rest of the routine, and R1–R3
            // are parked in R4, R6 and R7 so they survive the optional call.
            ctx.R5 = ctx.R0;
            ctx.R0 = Word(ctx.R5 + 16);
            ctx.R4 = ctx.R1;
            ctx.R6 = ctx.R2;
            ctx.R7 = ctx.R3;
            uint tmp = ctx.R0;
            uint tmp2 = 0u;
            // Compares the word at R5+16 with zero; only a nonzero value leads to a call through
            // it.
            uint tmp3 = tmp - tmp2;
            ctx.N = (int)tmp3 < 0;
            ctx.Z = tmp3 == 0u;
            ctx.C = tmp >= tmp2;
            ctx.V = ((int)((tmp ^ tmp2) & (tmp ^ tmp3)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202b3de, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202b3c0, 3, true);
                // The call target is the word 12 bytes into the block the stored pointer
                // addresses; R0 stays that pointer as the callee's first argument.
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1 + 12);
                uint r1_2 = ctx.R1;
                ctx.R14 = 0x0202b3dfu;
                Scheduler.Cycles += CPUTiming.JumpCycles(r1_2, (r1_2 & 1u) != 0u);
                ctx.R14 = 0x0202b3dfu;
                Recomp.LookupFunc(r1_2)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202b3de))
                    return;
            }
        L_0202b3de:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202b3c0, 1, true) + CPUTiming.FetchCycles(0x0202b3e0, 5, true);
            // With the 24-byte frame pushed, R13+24 is the caller's first stack argument, passed
            // on as R3; R0–R2 are the caller's original R1–R3.
            ctx.R3 = Word(ctx.R13 + 24);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R6;
            uint tmp4 = ctx.R7;
            uint tmp5 = 0u;
            // Adding zero acts as a move that sets N and Z from R7 and leaves C and V clear.
            uint tmp6 = tmp4 + tmp5;
            ctx.N = (int)tmp6 < 0;
            ctx.Z = tmp6 == 0u;
            ctx.C = tmp6 < tmp4;
            ctx.V = ((int)((tmp4 ^ tmp6) & (tmp5 ^ tmp6)) < 0);
            ctx.R2 = tmp6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020234a0, true);
            ctx.R14 = 0x0202b3eb;
            Recomp.PushActiveCall(0x0202b3ea);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202b3ea))
                return;
        L_0202b3ea:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202b3e0, 11, true) + CPUTiming.FetchCycles(0x0202b400, 7, true);
            // The returned pointer is stored at R5+16, the same slot tested on entry.
            Write32(ctx.R5 + 16, ctx.R0);
            ctx.R1 = Word(ctx.R0 + 32);
            ctx.R2 = Halfword(ctx.R5 + 4);
            Write32(ctx.R5 + 20, ctx.R1);
            ctx.R1 = 4u;
            // Clears bit 2 of the halfword flags at R5+4; the exit blocks then rewrite its low two
            // bits.
            ctx.R2 = ctx.R2 & ~ctx.R1;
            Write16(ctx.R5 + 4, (ushort)ctx.R2);
            ctx.R1 = Word(ctx.R0 + 24);
            ctx.R0 = ctx.R1;
            Write32(ctx.R5 + 24, ctx.R1);
            // R5+24 receives the word at result+24, and R5+28 receives that word plus 184. The
            // same address is then read to pick the exit block.
            ctx.R0 = ctx.R0 + 184;
            ctx.R1 = ctx.R1 + 184;
            Write32(ctx.R5 + 28, ctx.R0);
            ctx.R0 = Word(ctx.R1);
            // Logical shifts keep bits 10–14 of the word: left by 17 then right by 27 leaves a
            // 5-bit field, e.g. 0x00000C00 gives 3.
            ctx.R0 = ctx.R0 << 17;
            ctx.R0 = ctx.R0 >> 27;
            uint r0_3 = ctx.R0;
            uint r1_4 = 1u;
            // The field selects the exit: 1 goes to L_0202b418, 3 to L_0202b426, 5 to L_0202b434,
            // and any other value to L_0202b442.
            uint tmp7 = r0_3 - r1_4;
            ctx.Z = tmp7 == 0u;
            ctx.C = r0_3 >= r1_4;
            ctx.V = ((int)((r0_3 ^ r1_4) & (r0_3 ^ tmp7)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202b418, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202b400, 2, true);
                uint r0_5 = ctx.R0;
                uint tmp8 = 3u;
                uint tmp9 = r0_5 - tmp8;
                ctx.Z = tmp9 == 0u;
                ctx.C = r0_5 >= tmp8;
                ctx.V = ((int)((r0_5 ^ tmp8) & (r0_5 ^ tmp9)) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202b426, true);
                    goto L_0202b426;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202b400, 2, true);
                uint r0_6 = ctx.R0;
                uint tmp10 = 5u;
                uint tmp11 = r0_6 - tmp10;
                ctx.Z = tmp11 == 0u;
                ctx.C = r0_6 >= tmp10;
                ctx.V = ((int)((r0_6 ^ tmp10) & (r0_6 ^ tmp11)) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202b434, true);
                    goto L_0202b434;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202b400, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202b442, true);
                goto L_0202b442;
            }
        L_0202b418:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202b400, 4, true) + CPUTiming.FetchCycles(0x0202b420, 3, true);
            ctx.R1 = Halfword(ctx.R5 + 4);
            ctx.R0 = 3u;
            // Replaces the low two bits of the flags halfword with 1 and keeps the rest; the
            // 16-bit store drops the upper half of R0.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 1u;
            uint tmp12 = ctx.R0 | ctx.R1;
            ctx.N = (int)tmp12 < 0;
            ctx.Z = tmp12 == 0u;
            ctx.R0 = tmp12;
            Write16(ctx.R5 + 4, (ushort)ctx.R0);
            uint spPop = ctx.R13;
            uint addrPop = spPop;
            ctx.R3 = Read32(addrPop);
            ctx.R4 = Read32(addrPop + 4);
            ctx.R5 = Read32(addrPop + 8);
            ctx.R6 = Read32(addrPop + 12);
            ctx.R7 = Read32(addrPop + 16);
            uint lrPop = Read32(addrPop + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addrPop, 6, false);
            ctx.R13 = spPop + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(lrPop, (lrPop & 1u) != 0u);
            if ((lrPop & ~1u) != lr)
            {
            switch (lrPop & ~1u)
            {
                case 0x0202B3DEu: goto L_0202b3de;
                case 0x0202B418u: goto L_0202b418;
                case 0x0202B426u: goto L_0202b426;
                case 0x0202B434u: goto L_0202b434;
                case 0x0202B442u: goto L_0202b442;
            }
                // 0x82 spans 0x0202B3CA through 0x0202B44B; each exit block passes its own site
                // address to JumpError.
                if ((lrPop & ~1u) - 0x0202B3CAu < 0x82u) throw Recomp.JumpError(nameof(FUN_0202B3C8), 0x0202b424, lrPop);
                uint tb = ctx.R14;
                Recomp.IndirectJump(ctx, lrPop);
                Recomp.TailJump(ctx, tb, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((lrPop & 1u) << 5), 0xFF);
            // This return keeps control from running into the following blocks, which are separate
            // exits.
            return;
        L_0202b426:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202b420, 7, true);
            ctx.R1 = Halfword(ctx.R5 + 4);
            ctx.R0 = 3u;
            // Same update as the block above, but the low two bits become 2.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 2u;
            uint tmp13 = ctx.R0 | ctx.R1;
            ctx.N = (int)tmp13 < 0;
            ctx.Z = tmp13 == 0u;
            ctx.R0 = tmp13;
            Write16(ctx.R5 + 4, (ushort)ctx.R0);
            uint spPop2 = ctx.R13;
            uint addrPop2 = spPop2;
            ctx.R3 = Read32(addrPop2);
            ctx.R4 = Read32(addrPop2 + 4);
            ctx.R5 = Read32(addrPop2 + 8);
            ctx.R6 = Read32(addrPop2 + 12);
            ctx.R7 = Read32(addrPop2 + 16);
            uint lrPop2 = Read32(addrPop2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addrPop2, 6, false);
            ctx.R13 = spPop2 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(lrPop2, (lrPop2 & 1u) != 0u);
            if ((lrPop2 & ~1u) != lr)
            {
            switch (lrPop2 & ~1u)
            {
                case 0x0202B3DEu: goto L_0202b3de;
                case 0x0202B418u: goto L_0202b418;
                case 0x0202B426u: goto L_0202b426;
                case 0x0202B434u: goto L_0202b434;
                case 0x0202B442u: goto L_0202b442;
            }
                if ((lrPop2 & ~1u) - 0x0202B3CAu < 0x82u) throw Recomp.JumpError(nameof(FUN_0202B3C8), 0x0202b432, lrPop2);
                uint tb2 = ctx.R14;
                Recomp.IndirectJump(ctx, lrPop2);
                Recomp.TailJump(ctx, tb2, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((lrPop2 & 1u) << 5), 0xFF);
            return;
        L_0202b434:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202b420, 6, true) + CPUTiming.FetchCycles(0x0202b440, 1, true);
            ctx.R1 = Halfword(ctx.R5 + 4);
            ctx.R0 = 3u;
            // Same update again, with the low two bits set to 3.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 3u;
            uint tmp14 = ctx.R0 | ctx.R1;
            ctx.N = (int)tmp14 < 0;
            ctx.Z = tmp14 == 0u;
            ctx.R0 = tmp14;
            Write16(ctx.R5 + 4, (ushort)ctx.R0);
            uint spPop3 = ctx.R13;
            uint addrPop3 = spPop3;
            ctx.R3 = Read32(addrPop3);
            ctx.R4 = Read32(addrPop3 + 4);
            ctx.R5 = Read32(addrPop3 + 8);
            ctx.R6 = Read32(addrPop3 + 12);
            ctx.R7 = Read32(addrPop3 + 16);
            uint lrPop3 = Read32(addrPop3 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addrPop3, 6, false);
            ctx.R13 = spPop3 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(lrPop3, (lrPop3 & 1u) != 0u);
            if ((lrPop3 & ~1u) != lr)
            {
            switch (lrPop3 & ~1u)
            {
                case 0x0202B3DEu: goto L_0202b3de;
                case 0x0202B418u: goto L_0202b418;
                case 0x0202B426u: goto L_0202b426;
                case 0x0202B434u: goto L_0202b434;
                case 0x0202B442u: goto L_0202b442;
            }
                if ((lrPop3 & ~1u) - 0x0202B3CAu < 0x82u) throw Recomp.JumpError(nameof(FUN_0202B3C8), 0x0202b440, lrPop3);
                uint tb3 = ctx.R14;
                Recomp.IndirectJump(ctx, lrPop3);
                Recomp.TailJump(ctx, tb3, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((lrPop3 & 1u) << 5), 0xFF);
            return;
        L_0202b442:
            uint lrPop4;
            // The loop handles a popped address equal to this block's own label, which the switch
            // omits. It reruns the block, clearing the bits again and popping another 24-byte
            // frame.
            do {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202b440, 5, true);
                ctx.R1 = Halfword(ctx.R5 + 4);
                ctx.R0 = 3u;
                // Clears the low two bits of the flags halfword entirely.
                uint tmp15 = ctx.R1 & ~ctx.R0;
                ctx.N = (int)tmp15 < 0;
                ctx.Z = tmp15 == 0u;
                ctx.R1 = tmp15;
                Write16(ctx.R5 + 4, (ushort)ctx.R1);
                uint spPop4 = ctx.R13;
                uint addrPop4 = spPop4;
                ctx.R3 = Read32(addrPop4);
                ctx.R4 = Read32(addrPop4 + 4);
                ctx.R5 = Read32(addrPop4 + 8);
                ctx.R6 = Read32(addrPop4 + 12);
                ctx.R7 = Read32(addrPop4 + 16);
                lrPop4 = Read32(addrPop4 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrPop4, 6, false);
                ctx.R13 = spPop4 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(lrPop4, (lrPop4 & 1u) != 0u);
                // Matching the caller's address leaves the loop and returns normally through
                // L_return.
                if ((lrPop4 & ~1u) == lr)
                {
                    goto L_return;
                }
                switch (lrPop4 & ~1u)
                {
                    case 0x0202B3DEu: goto L_0202b3de;
                    case 0x0202B418u: goto L_0202b418;
                    case 0x0202B426u: goto L_0202b426;
                    case 0x0202B434u: goto L_0202b434;
                }
            } while ((lrPop4 & ~1u) == 0x0202B442u);
            // Reached only when the popped address is neither lr, a local label nor this block's
            // own label.
            if ((lrPop4 & ~1u) - 0x0202B3CAu < 0x82u) throw Recomp.JumpError(nameof(FUN_0202B3C8), 0x0202b44a, lrPop4);
            uint tb4 = ctx.R14;
            Recomp.IndirectJump(ctx, lrPop4);
            Recomp.TailJump(ctx, tb4, lr);
        L_return:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((lrPop4 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Recompiled function at 0x0202b44c.
        /// </summary>
        public static void FUN_0202B44C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202b44c);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202b440, 2, true);
            Recomp.NoteBlock(ctx, 0x0202b44c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202b44c);
            }
            // Returns the zero-extended halfword at R0+20 in R0; no frame is pushed and R14 is
            // used directly as the return address.
            ctx.R0 = Halfword(ctx.R0 + 20);
            uint r0_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r0_, (r0_ & 1u) != 0u);
            if ((r0_ & ~1u) != lr)
            {
                // Only 0x0202B44E and 0x0202B44F fall in the body range that throws.
                if ((r0_ & ~1u) - 0x0202b44eu < 0x2u) throw Recomp.JumpError(nameof(FUN_0202B44C), 0x0202b44e, r0_);
                uint tailBase = ctx.R14;
                Recomp.IndirectJump(ctx, r0_);
                Recomp.TailJump(ctx, tailBase, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Recompiled function at 0x0202b450.
        /// </summary>
        public static void FUN_0202B450(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202b450);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202b440, 8, true) + CPUTiming.FetchCycles(0x0202b460, 4, true);
            Recomp.NoteBlock(ctx, 0x0202b450);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202b450);
            }
            // Scales the index in R1 to a byte offset; e.g. R1 = 2 gives 8.
            ctx.R2 = ctx.R1 << 2;
            // Both constants come from literal loads, charged as word reads at 0x0202B468 and
            // 0x0202B46C.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202b468);
            ctx.R1 = 0x020fada4u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202b46c);
            ctx.R3 = 0x0202b471u;
            // Reads the table word at 0x020FADA4 + R1*4 and stores it at R0+168; that value plus 2
            // goes to R0+172. With R1 = 2 the word comes from 0x020FADAC.
            ctx.R2 = Word(ctx.R1 + ctx.R2);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 168;
            Write32(ctx.R1, ctx.R2);
            ctx.R1 = ctx.R0;
            ctx.R2 = ctx.R2 + 2;
            uint tmp16 = ctx.R1;
            uint tmp17 = 172u;
            uint tmp18 = tmp16 + tmp17;
            ctx.N = (int)tmp18 < 0;
            ctx.Z = tmp18 == 0u;
            ctx.C = tmp18 < tmp16;
            ctx.V = ((int)((tmp16 ^ tmp18) & (tmp17 ^ tmp18)) < 0);
            ctx.R1 = tmp18;
            Write32(ctx.R1, ctx.R2);
            uint r3_7 = ctx.R3;
            // The exit branches to R3, the constant 0x0202B471, not to R14; its set low bit
            // selects Thumb timing.
            Scheduler.Cycles += CPUTiming.JumpCycles(r3_7, (r3_7 & 1u) != 0u);
            if ((r3_7 & ~1u) != lr)
            {
                // 0x0202B470 − 0x0202B452 is 0x1E, which is not below 0x1E, so this target never
                // throws. Unless it equals the caller's address, it goes through IndirectJump.
                if ((r3_7 & ~1u) - 0x0202b452u < 0x1eu) throw Recomp.JumpError(nameof(FUN_0202B450), 0x0202b466, r3_7);
                uint tailBase = ctx.R14;
                Recomp.IndirectJump(ctx, r3_7);
                Recomp.TailJump(ctx, tailBase, lr);
            }
            // Here the CPSR Thumb bit comes from R14, not from the branch target in R3.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
