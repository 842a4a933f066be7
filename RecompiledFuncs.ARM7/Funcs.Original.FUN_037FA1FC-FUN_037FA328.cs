using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
using static LibRecomp.ARM7.Recomp;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs the opening half of a guarded sequence on the emulated ARM7 state. It pushes an
        /// eight-word frame (R3–R9, R14), reads a base pointer and checks several halfword
        /// conditions. It calls FUN_037FA5A0 three times and polls a 16-bit counter. It then hands
        /// control to FUN_037FA328 with R8 = 0. Every failed check exits through static_1_037FA450,
        /// which pops the same frame and returns. The frame is also popped by FUN_037FA328, so the
        /// push layout here must stay in step with both epilogues.
        /// </summary>
        public static void FUN_037FA1FC(RecompContext ctx)
        {
            NoteEntry(0x37fa1fcu);
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            uint diff;
            uint lr;
            // A queued resume re-enters at the label just after the named call site and skips the
            // prologue. The frame pushed on the first pass is still on the emulated stack, so
            // pushing again would misalign the later pop.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x37fa288u)) { goto L_37FA288; }
                if (TakePendingResume(0x37fa290u)) { goto L_37FA290; }
                if (TakePendingResume(0x37fa2acu)) { goto L_37FA2AC; }
                if (TakePendingResume(0x37fa2b4u)) { goto L_37FA2B4; }
                if (TakePendingResume(0x37fa300u)) { goto L_37FA300; }
            }
            // Cycles for the block are charged first. Events are serviced whenever the running
            // count has reached NextEvent, before any register work happens.
            Scheduler.Cycles += 38L;
            NoteBlock(ctx, 0x37fa1fcu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x37fa1fcu); }
            // R3..R9 and R14 go to ascending addresses starting 32 bytes below SP. FUN_037FA328
            // and static_1_037FA450 read them back from the same offsets 0..28, so changing the
            // order here breaks both pops.
            uint oldSp = ctx.R13;
            uint pushAddr = oldSp - 32u;
            Memory.Write32(pushAddr, ctx.R3);
            Memory.Write32(pushAddr + 4u, ctx.R4);
            Memory.Write32(pushAddr + 8u, ctx.R5);
            Memory.Write32(pushAddr + 12u, ctx.R6);
            Memory.Write32(pushAddr + 16u, ctx.R7);
            Memory.Write32(pushAddr + 20u, ctx.R8);
            Memory.Write32(pushAddr + 24u, ctx.R9);
            Memory.Write32(pushAddr + 28u, ctx.R14);
            // The eight stores are consecutive words, so the sequential-access saving for eight
            // transfers is taken off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 8);
            ctx.R13 = oldSp - 32u;
            // R1 holds the address of a pointer word, and R2 is the structure it points to. R9 is
            // a second base, used throughout, and it receives the halfword 64 right away.
            ctx.R1 = Loads.Word(0x37fa458u);
            ctx.R9 = Loads.Word(0x37fa45cu);
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R0 = 64u;
            Memory.Write16(ctx.R9, (ushort)ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R0 = ctx.R2 + 44u;
            ctx.R1 = ctx.R1 + 1536u;
            ctx.R1 = Loads.Halfword(ctx.R1 + 148u);
            // R4 = base+836 and R5 = base+44+1024 = base+1068. Both stay live in registers and are
            // used again by static_1_037FA30C and FUN_037FA328.
            ctx.R4 = ctx.R2 + 836u;
            // Only bit 5 (value 32) of the halfword at base+1536+148 matters here. When it is
            // clear, the routine gives up at once.
            uint flagBit = ctx.R1 & 32u;
            ctx.N = (int)flagBit < 0;
            ctx.Z = flagBit == 0u;
            ctx.R5 = ctx.R0 + 1024u;
            // This is a bail-out: static_1_037FA450 restores the pushed registers and returns.
            // TailJump then continues with the link value captured here.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
                lr = ctx.R14;
                Funcs.static_1_037FA450(ctx);
                TailJump(ctx, lr, returnAddr);
                return;
            }
            Scheduler.Cycles += 20L;
            // R6 keeps the word from the literal at 0x37fa460. Later code derives masks from R6
            // before R6 is reused as the counter start.
            ctx.R0 = Loads.Halfword(ctx.R5 + 164u);
            ctx.R6 = Loads.Word(0x37fa460u);
            diff = ctx.R0 - ctx.R6;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0u;
            ctx.C = ctx.R0 >= ctx.R6;
            ctx.V = (int)((ctx.R0 ^ ctx.R6) & (ctx.R0 ^ diff)) < 0;
            // These conditional steps mirror ARM conditional execution. The mask-and-compare runs
            // only if the first compare was equal. So Z at the next test is set only when both
            // compares hold. For example, a halfword of 0x0007 at R9+396 gives 7&3=3 and
            // continues, while 0x0005 gives 1 and bails.
            if (ctx.Z)
            {
                ctx.R0 = ctx.R9 + 396u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R0 = Loads.Halfword(ctx.R0);
            }
            if (ctx.Z)
            {
                ctx.R0 = ctx.R0 & 3u;
            }
            if (ctx.Z)
            {
                diff = ctx.R0 - 3u;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = ctx.R0 >= 3u;
                ctx.V = (int)((ctx.R0 ^ 3u) & (ctx.R0 ^ diff)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                lr = ctx.R14;
                Funcs.static_1_037FA450(ctx);
                TailJump(ctx, lr, returnAddr);
                return;
            }
            Scheduler.Cycles += 18L;
            // R8 points at the halfword R9+600, which the loop below polls repeatedly.
            ctx.R8 = ctx.R9 + 600u;
            ctx.R2 = Loads.Halfword(ctx.R8);
            ctx.R1 = Loads.Halfword(ctx.R9 + 64u);
            // The limit is (R6 − 61440) & (halfword at R9+64 >> 1). The polled halfword must be
            // signed-greater-or-equal to it. N != V is the signed less-than case, which bails.
            ctx.R0 = ctx.R6 - 61440u;
            ctx.R0 = ctx.R0 & (ctx.R1 >> 1);
            diff = ctx.R2 - ctx.R0;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0u;
            ctx.C = ctx.R2 >= ctx.R0;
            ctx.V = (int)((ctx.R2 ^ ctx.R0) & (ctx.R2 ^ diff)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4L;
                lr = ctx.R14;
                Funcs.static_1_037FA450(ctx);
                TailJump(ctx, lr, returnAddr);
                return;
            }
            Scheduler.Cycles += 14L;
            // R7 = halfword at R9+68. R0 becomes R7*2 + 16384 + 75497472 + 8. For example, R7 = 16
            // gives 75513928.
            ctx.R7 = Loads.Halfword(ctx.R9 + 68u);
            ctx.R0 = ctx.R7 << 1;
            ctx.R0 = ctx.R0 + 16384u;
            ctx.R0 = ctx.R0 + 75497472u;
            ctx.R0 = ctx.R0 + 8u;
            Scheduler.Cycles += 4L;
            // R14 is set to the resume point before the call. If an unwind passes through and no
            // resume at this point is requested, the routine returns immediately so the unwind can
            // reach outer callers.
            ctx.R14 = 0x37fa288u;
            PushActiveCall(0x37fa288u);
            Funcs.FUN_037FA5A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x37fa288u)) { return; }
        L_37FA288:
            Scheduler.Cycles += 4L;
            // R0, as left by FUN_037FA5A0, is advanced by 4 before the next call.
            ctx.R0 = ctx.R0 + 4u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x37fa290u;
            PushActiveCall(0x37fa290u);
            Funcs.FUN_037FA5A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x37fa290u)) { return; }
        L_37FA290:
            Scheduler.Cycles += 12L;
            // The halfword at R0, masked with R6 − 6144, must equal exactly 552. Any other value
            // bails.
            ctx.R2 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R6 - 6144u;
            ctx.R1 = ctx.R2 & ctx.R1;
            diff = ctx.R1 - 552u;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0u;
            ctx.C = ctx.R1 >= 552u;
            ctx.V = (int)((ctx.R1 ^ 552u) & (ctx.R1 ^ diff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                lr = ctx.R14;
                Funcs.static_1_037FA450(ctx);
                TailJump(ctx, lr, returnAddr);
                return;
            }
            Scheduler.Cycles += 4L;
            ctx.R0 = ctx.R0 + 2u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x37fa2acu;
            PushActiveCall(0x37fa2acu);
            Funcs.FUN_037FA5A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x37fa2acu)) { return; }
        L_37FA2AC:
            Scheduler.Cycles += 6L;
            // R6 = halfword at R9+232 minus 65536. Differences against R6 are later truncated to
            // 16 bits, so the 65536 cancels. For any x, (x − R6) & 0xFFFF equals (x − start) &
            // 0xFFFF, which makes R6 the start of a timeout count.
            ctx.R1 = Loads.Halfword(ctx.R9 + 232u);
            ctx.R6 = ctx.R1 - 65536u;
        L_37FA2B4:
            while (true)
            {
                Scheduler.Cycles += 26L;
                NoteBlock(ctx, 0x37fa2b4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x37fa2b4u); }
                // d = (polled halfword − R7) mod 65536.
                ctx.R1 = Loads.Halfword(ctx.R8);
                ctx.R1 = ctx.R1 - ctx.R7;
                ctx.R1 = ctx.R1 << 16;
                ctx.R2 = ctx.R1 >> 16;
                ctx.Z = (ctx.R2 & 32768u) == 0u;
                // When d has bit 15 set, (halfword at R4+154 << 15) >> 16 is added, which is half
                // that halfword, and the sum is truncated back to 16 bits. Example: polled value 5
                // and R7 = 10 give 0xFFFB; with 100 at R4+154, adding 50 gives 0x1002D, which
                // truncates to 45.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R1 = Loads.Halfword(ctx.R4 + 154u);
                }
                if (!ctx.Z)
                {
                    ctx.R1 = ctx.R1 << 15;
                }
                if (!ctx.Z)
                {
                    ctx.R1 = ctx.R2 + (ctx.R1 >> 16);
                }
                if (!ctx.Z)
                {
                    ctx.R1 = ctx.R1 << 16;
                }
                if (!ctx.Z)
                {
                    ctx.R2 = ctx.R1 >> 16;
                }
                diff = ctx.R2 - 14u;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = ctx.R2 >= 14u;
                ctx.V = (int)((ctx.R2 ^ 14u) & (ctx.R2 ^ diff)) < 0;
                // The loop exits only when d is unsigned-greater than 14. Values 0..14 keep
                // polling.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    break;
                }
                Scheduler.Cycles += 14L;
                // Timeout check: if the halfword at R9+232 has moved more than 64 since the start,
                // it bails. Example: start 100, now 165 gives 65 > 64, so it exits through
                // static_1_037FA450.
                ctx.R1 = Loads.Halfword(ctx.R9 + 232u);
                ctx.R1 = ctx.R1 - ctx.R6;
                ctx.R1 = ctx.R1 << 16;
                ctx.R1 = ctx.R1 >> 16;
                diff = ctx.R1 - 64u;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = ctx.R1 >= 64u;
                ctx.V = (int)((ctx.R1 ^ 64u) & (ctx.R1 ^ diff)) < 0;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    lr = ctx.R14;
                    Funcs.static_1_037FA450(ctx);
                    TailJump(ctx, lr, returnAddr);
                    return;
                }
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
            }
        L_37FA300:
            Scheduler.Cycles += 6L;
            // R0 is advanced by 8. R8 = 0 starts the three-entry compare count that FUN_037FA328
            // and static_1_037FA30C step through.
            ctx.R0 = ctx.R0 + 8u;
            ctx.R8 = 0u;
            Scheduler.Cycles += 4L;
            lr = ctx.R14;
            Funcs.FUN_037FA328(ctx);
            TailJump(ctx, lr, returnAddr);
        }

        /// <summary>
        /// Performs one step of a three-halfword comparison. It calls FUN_037FA5A0, then compares
        /// the halfword at R0 with the halfword at R4 + 100 + 2*R8. A mismatch pops the frame and
        /// returns. A match increments R8 and re-enters FUN_037FA328, which sends control back here
        /// while R8 &lt; 3. Across the three passes, R4+100, +102 and +104 are checked against
        /// consecutive halfwords at R0.
        /// </summary>
        public static void static_1_037FA30C(RecompContext ctx)
        {
            NoteEntry(0x37fa30cu);
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            // Resuming at 0x37fa310 skips straight to the comparison, because the call has already
            // completed.
            if (!HasPendingResume || !TakePendingResume(0x37fa310u))
            {
                Scheduler.Cycles += 2L;
                NoteBlock(ctx, 0x37fa30cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x37fa30cu); }
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x37fa310u;
                PushActiveCall(0x37fa310u);
                Funcs.FUN_037FA5A0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x37fa310u)) { return; }
            }
            Scheduler.Cycles += 14L;
            // The table address is formed from R8 before R8 is incremented, so pass n reads entry
            // n.
            ctx.R1 = ctx.R4 + (ctx.R8 << 1);
            uint loadAddr = ctx.R0;
            // R0 is post-incremented by 2, so the next pass compares the following halfword.
            ctx.R0 = loadAddr + 2u;
            ctx.R2 = Loads.Halfword(loadAddr);
            ctx.R1 = Loads.Halfword(ctx.R1 + 100u);
            uint diff = ctx.R2 - ctx.R1;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0u;
            ctx.C = ctx.R2 >= ctx.R1;
            ctx.V = (int)((ctx.R2 ^ ctx.R1) & (ctx.R2 ^ diff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                uint lr = ctx.R14;
                Funcs.static_1_037FA450(ctx);
                TailJump(ctx, lr, returnAddr);
                return;
            }
            Scheduler.Cycles += 2L;
            ctx.R8 = ctx.R8 + 1u;
            Funcs.FUN_037FA328(ctx);
        }

        /// <summary>
        /// Continues the sequence started by FUN_037FA1FC and closes the shared frame. While R8
        /// &lt; 3, it defers to static_1_037FA30C. After that it polls a second 16-bit counter with
        /// the same wrap handling. It tests one bit, updates several halfwords, waits on a status
        /// field and finally pops the eight-word frame. Every path ends at L_37FA450.
        /// </summary>
        public static void FUN_037FA328(RecompContext ctx)
        {
            NoteEntry(0x37fa328u);
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            uint diff;
            uint lr;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x37fa338u)) { goto L_37FA338; }
                if (TakePendingResume(0x37fa340u)) { goto L_37FA340; }
                if (TakePendingResume(0x37fa38cu)) { goto L_37FA38C; }
                if (TakePendingResume(0x37fa3c4u)) { goto L_37FA3C4; }
                if (TakePendingResume(0x37fa450u)) { goto L_37FA450; }
            }
            Scheduler.Cycles += 4L;
            NoteBlock(ctx, 0x37fa328u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x37fa328u); }
            // The unsigned compare sends R8 = 0, 1 and 2 to static_1_037FA30C, which increments R8
            // and comes back here.
            diff = ctx.R8 - 3u;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0u;
            ctx.C = ctx.R8 >= 3u;
            ctx.V = (int)((ctx.R8 ^ 3u) & (ctx.R8 ^ diff)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += 4L;
                lr = ctx.R14;
                Funcs.static_1_037FA30C(ctx);
                TailJump(ctx, lr, returnAddr);
                return;
            }
            Scheduler.Cycles += 4L;
            // Reaching this point means all three halfwords matched. R0 is advanced by 10 before
            // another FUN_037FA5A0 call.
            ctx.R0 = ctx.R0 + 10u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x37fa338u;
            PushActiveCall(0x37fa338u);
            Funcs.FUN_037FA5A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x37fa338u)) { return; }
        L_37FA338:
            Scheduler.Cycles += 6L;
            ctx.R3 = Loads.Word(0x37fa464u);
            // R1 = pointer+368 is the counter polled below. R3 is the base of the halfword used
            // for the timeout.
            ctx.R1 = ctx.R3 + 368u;
        L_37FA340:
            Scheduler.Cycles += 26L;
            NoteBlock(ctx, 0x37fa340u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x37fa340u); }
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R2 = ctx.R2 - ctx.R7;
            ctx.R2 = ctx.R2 << 16;
            ctx.R8 = ctx.R2 >> 16;
            // The wrap correction is the same as in FUN_037FA1FC's loop: when bit 15 is set, half
            // of the halfword at R4+154 is added, and the result is truncated to 16 bits.
            ctx.Z = (ctx.R8 & 32768u) == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R2 = Loads.Halfword(ctx.R4 + 154u);
            }
            if (!ctx.Z)
            {
                ctx.R2 = ctx.R2 << 15;
            }
            if (!ctx.Z)
            {
                ctx.R2 = ctx.R8 + (ctx.R2 >> 16);
            }
            if (!ctx.Z)
            {
                ctx.R2 = ctx.R2 << 16;
            }
            if (!ctx.Z)
            {
                ctx.R8 = ctx.R2 >> 16;
            }
            // N is not updated here because only C and Z decide the branch. The loop exits when
            // the result is unsigned-greater than 20.
            diff = ctx.R8 - 20u;
            ctx.Z = diff == 0u;
            ctx.C = ctx.R8 >= 20u;
            ctx.V = (int)((ctx.R8 ^ 20u) & (ctx.R8 ^ diff)) < 0;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 14L;
                // R6 is still the start value set in FUN_037FA1FC. If the halfword at R3 has moved
                // more than 112 past it, the frame is popped without doing the updates.
                ctx.R2 = Loads.Halfword(ctx.R3);
                ctx.R2 = ctx.R2 - ctx.R6;
                ctx.R2 = ctx.R2 << 16;
                ctx.R2 = ctx.R2 >> 16;
                diff = ctx.R2 - 112u;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = ctx.R2 >= 112u;
                ctx.V = (int)((ctx.R2 ^ 112u) & (ctx.R2 ^ diff)) < 0;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L_37FA450;
                }
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                goto L_37FA340;
            }
        L_37FA38C:
            Scheduler.Cycles += 20L;
            ctx.R2 = Loads.Word(0x37fa468u);
            // Bit test: the bit index is the low byte of the halfword at R2. For example, an index
            // of 3 tests mask 8 in the halfword at R0. A set bit skips all updates and goes
            // straight to the pop.
            ctx.R3 = Loads.Halfword(ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R2);
            ctx.R1 = 1u;
            diff = ctx.R3 & Shifter.LSL(ctx.R1, ctx.R0 & 255u);
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0u;
            ctx.C = Shifter.LSLCarry(ctx.R1, ctx.R0 & 255u, ctx.C);
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L_37FA450;
            }
            Scheduler.Cycles += 20L;
            // The halfword at R2+112 is copied into R5+164, the same halfword FUN_037FA1FC
            // compared with R6. A 16-bit counter at R4+190 is incremented, and its store wraps
            // 0xFFFF to 0.
            ctx.R1 = Loads.Halfword(ctx.R2 + 112u);
            ctx.R0 = 64u;
            Memory.Write16(ctx.R5 + 164u, (ushort)ctx.R1);
            Memory.Write16(ctx.R2 + 140u, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 190u);
            ctx.R1 = ctx.R2 + 372u;
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write16(ctx.R4 + 190u, (ushort)ctx.R0);
        // This loop spins while the low two bits of the halfword at R1 are both set. Each pass
        // adds 10 cycles, so the NextEvent check eventually calls HandleEvents; that is how
        // emulated time advances while waiting.
        L_37FA3C4:
            Scheduler.Cycles += 10L;
            NoteBlock(ctx, 0x37fa3c4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x37fa3c4u); }
            ctx.R0 = Loads.Halfword(ctx.R1);
            ctx.R0 = ctx.R0 & 3u;
            ctx.Z = (ctx.R0 - 3u) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L_37FA3C4;
            }
            Scheduler.Cycles += 56L;
            ctx.R0 = Loads.Word(0x37fa46cu);
            ctx.R1 = Loads.Word(0x37fa470u);
            ctx.R2 = Loads.Halfword(ctx.R0);
            ctx.R4 = ctx.R0 - 28u;
            // Sets bit 6 of the halfword at R0, then masks it with the word at 0x37fa470. It
            // writes 8 and then 0 to the halfword 28 bytes below.
            ctx.R2 = ctx.R2 | 64u;
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R3 = Loads.Halfword(ctx.R0);
            ctx.R2 = 8u;
            ctx.R3 = ctx.R3 & ctx.R1;
            Memory.Write16(ctx.R0, (ushort)ctx.R3);
            Memory.Write16(ctx.R4, (ushort)ctx.R2);
            ctx.R3 = 0u;
            ctx.R2 = Loads.Word(0x37fa458u);
            Memory.Write16(ctx.R4, (ushort)ctx.R3);
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R3 = ctx.R1 + 64u;
            ctx.R2 = ctx.R2 + 44u;
            // The base+44+1024 address is rebuilt from the pointer word, because R5 is reused
            // below.
            ctx.R6 = ctx.R2 + 1024u;
            ctx.R2 = Loads.Halfword(ctx.R6 + 164u);
            diff = ctx.R2 - ctx.R3;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0u;
            ctx.C = ctx.R2 >= ctx.R3;
            ctx.V = (int)((ctx.R2 ^ ctx.R3) & (ctx.R2 ^ diff)) < 0;
            // When the halfword differs from R1+64, the code does the following. It parks that
            // value at R0−432 while saving the old contents. It sets bit 7 at R0−532. It restores
            // R0−432 and stores R1+64 at base+1232.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 24L;
                ctx.R5 = ctx.R0 - 432u;
                ctx.R4 = Loads.Halfword(ctx.R5);
                ctx.R3 = ctx.R0 - 532u;
                Memory.Write16(ctx.R5, (ushort)ctx.R2);
                ctx.R2 = Loads.Halfword(ctx.R3);
                ctx.R0 = ctx.R1 + 64u;
                ctx.R1 = ctx.R2 | 128u;
                Memory.Write16(ctx.R3, (ushort)ctx.R1);
                Memory.Write16(ctx.R5, (ushort)ctx.R4);
                Memory.Write16(ctx.R6 + 164u, (ushort)ctx.R0);
            }
        // Pops the frame FUN_037FA1FC pushed, reading the same eight offsets. The popped R14 is
        // the jump target.
        L_37FA450:
            Scheduler.Cycles += 6L;
            uint popAddr = ctx.R13;
            ctx.R3 = Memory.Read32(popAddr);
            ctx.R4 = Memory.Read32(popAddr + 4u);
            ctx.R5 = Memory.Read32(popAddr + 8u);
            ctx.R6 = Memory.Read32(popAddr + 12u);
            ctx.R7 = Memory.Read32(popAddr + 16u);
            ctx.R8 = Memory.Read32(popAddr + 20u);
            ctx.R9 = Memory.Read32(popAddr + 24u);
            ctx.R14 = Memory.Read32(popAddr + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 8);
            ctx.R13 = popAddr + 32u;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A target inside this routine resumes at a matching label. Any other address in
            // [0x37fa32a, 0x37fa458) throws. The unsigned subtraction makes lower addresses wrap
            // to large values, so those take the indirect jump.
            if ((target & ~1u) != returnAddr)
            {
                switch (target & ~1u)
                {
                    case 0x37fa340u: goto L_37FA340;
                    case 0x37fa38cu: goto L_37FA38C;
                    case 0x37fa3c4u: goto L_37FA3C4;
                    case 0x37fa450u: goto L_37FA450;
                    default:
                        if ((target & ~1u) - 0x37fa32au < 302u)
                        {
                            throw JumpError("FUN_037FA328", 0x37fa454u, target);
                        }
                        lr = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, lr, returnAddr);
                        break;
                }
            }
            // Bit 0 of the return value is copied into CPSR bit 5, the Thumb state bit, so
            // execution resumes in the instruction set the address encodes.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Shared early-exit epilogue. It restores R3–R9 and R14 from the frame pushed by
        /// FUN_037FA1FC and releases its 32 bytes. It then returns through the popped R14, either
        /// directly or through an indirect jump.
        /// </summary>
        public static void static_1_037FA450(RecompContext ctx)
        {
            NoteEntry(0x37fa450u);
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 6L;
            NoteBlock(ctx, 0x37fa450u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x37fa450u); }
            uint popAddr = ctx.R13;
            ctx.R3 = Memory.Read32(popAddr);
            ctx.R4 = Memory.Read32(popAddr + 4u);
            ctx.R5 = Memory.Read32(popAddr + 8u);
            ctx.R6 = Memory.Read32(popAddr + 12u);
            ctx.R7 = Memory.Read32(popAddr + 16u);
            ctx.R8 = Memory.Read32(popAddr + 20u);
            ctx.R9 = Memory.Read32(popAddr + 24u);
            ctx.R14 = Memory.Read32(popAddr + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 8);
            ctx.R13 = popAddr + 32u;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnAddr)
            {
                // Only targets in [0x37fa452, 0x37fa458) throw. Everything else outside the
                // expected return address is dispatched indirectly.
                if ((target & ~1u) - 0x37fa452u < 6u)
                {
                    throw JumpError("static_1_037FA450", 0x37fa454u, target);
                }
                uint lr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, lr, returnAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
