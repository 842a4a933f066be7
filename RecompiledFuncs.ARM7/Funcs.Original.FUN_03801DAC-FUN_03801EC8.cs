/*
 * Runs six ARM7 routines as C# methods over a RecompContext register file, charging cycles to
 * Scheduler and exchanging bytes with halfword memory locations whose addresses come from
 * Loads.Word constants. FUN_03801DAC and FUN_03801DE0 pack two byte arguments into a word and keep
 * calling FUN_037FEC48 with R0 = 8 until it returns non-negative or zero, respectively.
 * FUN_03801E50 writes one byte and waits for bit 7 of a status halfword to clear. FUN_03801E0C and
 * FUN_03801E68 wrap that with further halfword writes, the latter also reading a byte back, and
 * FUN_03801EC8 chains them into a read, OR, write sequence. Each routine checks for a pending
 * resume to re-enter at a block, and its epilogue treats the popped or link value as a jump
 * target.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Builds R4 = 0x03000000 | ((0x80 | low byte of R0) &lt;&lt; 8) | low byte of R1, then
        /// calls FUN_037FEC48(8, R4, entry R2) until the result is non-negative. For example, R0 =
        /// 0x05 and R1 = 0x10 give R4 = 0x03008510. R4–R6 and R14 are saved on entry and restored
        /// before returning, so the caller's R4–R6 survive the loop.
        /// </summary>
        public static void FUN_03801DAC(RecompContext ctx)
        {
            Recomp.NoteEntry(58727852u);
            // ret is the caller's return address with bit 0 (the Thumb marker) cleared; the
            // epilogue compares popped targets against it to recognise an ordinary return.
            uint ret = ctx.R14 & ~1u;
            // A pending resume skips the prologue and enters at the matching block: the loop head
            // (L0) or the point just after the call (L1).
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58727882u)) goto L0;
                if (Recomp.TakePendingResume(58727892u)) goto L1;
            }
            // Block: 58727852
            Scheduler.Cycles += 30L;
            Recomp.NoteBlock(ctx, 58727852u);
            // Each block charges its cycle cost first, then lets the scheduler run events once
            // Cycles reaches NextEvent, so timed events fire between blocks.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58727852u);
            }
            {
                // Pushes R4, R5, R6 and R14 into the 16 bytes below R13 (R4 at the lowest address)
                // before lowering R13; SequentialSaving refunds cycles for the sequential burst.
                uint sp = ctx.R13, sp_ = sp - 16u;
                Memory.Write32(sp_ + 0u, ctx.R4);
                Memory.Write32(sp_ + 4u, ctx.R5);
                Memory.Write32(sp_ + 8u, ctx.R6);
                Memory.Write32(sp_ + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_, 4);
                ctx.R13 = sp - 16u;
            }
            // R0 << 24 then >> 24 keeps only its low byte. Entry R2 is parked in R5 because R2 is
            // rebuilt for every call in the loop.
            ctx.R0 = ctx.R0 << 24;
            ctx.R5 = ctx.R2;
            ctx.R2 = ctx.R0 >> 24;
            // 0x80 is ORed into the byte before it is shifted into bits 8–15, so bit 15 of the
            // packed word is set whatever R0 held.
            ctx.R0 = 128u;
            ctx.R0 = ctx.R0 | ctx.R2;
            ctx.R2 = ctx.R0 << 8;
            ctx.R0 = 3u;
            ctx.R0 = ctx.R0 << 24;
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.R0 = ctx.R1 << 24;
            ctx.R0 = ctx.R0 >> 24;
            ctx.R4 = ctx.R2;
            ctx.R4 = ctx.R4 | ctx.R0;
            // R6 holds the constant 8 passed as R0 on every attempt, since R0 itself is
            // overwritten by each call's result.
            ctx.R6 = 8u;
            L0:
            // Block: 58727882
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 58727882u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58727882u);
            }
            // R0–R2 are reloaded from R6, R4 and R5 on every pass, so anything the callee leaves
            // in them does not leak into the next attempt.
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R4;
            // Adding 0 copies R5 into R2 while setting flags as an ADDS would; with a zero addend,
            // C and V come out false.
            uint addSource = ctx.R5;
            uint addImmediate = 0u;
            uint _sum08 = addSource + addImmediate;
            ctx.N = (int)_sum08 < 0;
            ctx.Z = _sum08 == 0u;
            ctx.C = _sum08 < addSource;
            ctx.V = (int)((addSource ^ _sum08) & (addImmediate ^ _sum08)) < 0;
            ctx.R2 = _sum08;
            Scheduler.Cycles += 4L;
            // R14 gets the resume block address plus 1 (Thumb return). PushActiveCall records the
            // call site, so that after an unwind TryResumeAt decides whether execution continues
            // at L1 or this method returns too.
            ctx.R14 = 58727893u;
            Recomp.PushActiveCall(58727892u);
            Funcs.FUN_037FEC48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58727892u)) return;
            L1:
            // Block: 58727892
            Scheduler.Cycles += 4L;
            uint cmpValue = ctx.R0;
            uint cmpImmediate = 0u;
            uint _difference = cmpValue - cmpImmediate;
            ctx.N = (int)_difference < 0;
            ctx.Z = _difference == 0u;
            ctx.C = cmpValue >= cmpImmediate;
            ctx.V = (int)((cmpValue ^ cmpImmediate) & (cmpValue ^ _difference)) < 0;
            // A compare against 0 leaves V false, so N != V holds exactly when R0 is negative as a
            // signed value. That case costs 4 extra cycles and retries: R0 = 0xFFFFFFFF retries,
            // while R0 = 0 or 1 exits.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4L;
                goto L0;
            }
            Scheduler.Cycles += 10L;
            {
                // Pops R4–R6 in push order, then pops the saved R14 into R3, which becomes the
                // jump target.
                uint _base09 = ctx.R13;
                uint _ea10 = _base09;
                ctx.R4 = Memory.Read32(_ea10);
                ctx.R5 = Memory.Read32(_ea10 + 4u);
                ctx.R6 = Memory.Read32(_ea10 + 8u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea10, 3);
                ctx.R13 = _base09 + 12u;
            }
            {
                uint _base11 = ctx.R13;
                uint _ea12 = _base11;
                ctx.R3 = Memory.Read32(_ea12);
                ctx.R13 = _base11 + 4u;
            }
            uint _jumpTarget;
            {
                _jumpTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u);
                // If the target is not ret, it is checked in order: the loop head re-enters L0; a
                // target in [58727854, 58727902) throws JumpError; anything else is dispatched
                // through IndirectJump and TailJump. The unsigned subtraction makes targets below
                // the start wrap to huge values, so they fail the range test.
                if ((_jumpTarget & ~1u) != ret)
                {
                    if ((_jumpTarget & ~1u) == 58727882u) goto L0;
                    if ((_jumpTarget & ~1u) - 58727854u < 48u) throw Recomp.JumpError("FUN_03801DAC", 58727900u, _jumpTarget);
                    uint _tailRet13 = ctx.R14;
                    Recomp.IndirectJump(ctx, _jumpTarget);
                    Recomp.TailJump(ctx, _tailRet13, ret);
                }
            }
            // Sets or clears CPSR bit 5 (0x20, the Thumb state bit) from bit 0 of the target,
            // matching the state to the address being returned to.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jumpTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// Builds R5 = ((R0 &lt;&lt; 8) &amp; 0x7F00) | low byte of R1, so only bits 0–6 of R0
        /// survive. For example, R0 = 0x85 and R1 = 0x22 give 0x0522. It then calls FUN_037FEC48(8,
        /// R5, 0) until it returns exactly zero.
        /// </summary>
        public static void FUN_03801DE0(RecompContext ctx)
        {
            Recomp.NoteEntry(58727904u);
            uint ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58727926u)) goto L0;
                if (Recomp.TakePendingResume(58727936u)) goto L1;
            }
            // Block: 58727904
            Scheduler.Cycles += 22L;
            Recomp.NoteBlock(ctx, 58727904u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58727904u);
            }
            {
                uint sp = ctx.R13, sp_ = sp - 16u;
                Memory.Write32(sp_ + 0u, ctx.R4);
                Memory.Write32(sp_ + 4u, ctx.R5);
                Memory.Write32(sp_ + 8u, ctx.R6);
                Memory.Write32(sp_ + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_, 4);
                ctx.R13 = sp - 16u;
            }
            ctx.R2 = ctx.R0 << 8;
            // 127 << 8 is the mask 0x7F00, which drops bit 15 where FUN_03801DAC sets it instead.
            ctx.R0 = 127u;
            ctx.R0 = ctx.R0 << 8;
            ctx.R2 = ctx.R2 & ctx.R0;
            ctx.R0 = ctx.R1 << 24;
            ctx.R0 = ctx.R0 >> 24;
            ctx.R5 = ctx.R2;
            ctx.R5 = ctx.R5 | ctx.R0;
            ctx.R4 = 8u;
            // R6 = 0 is copied into R2 as the third argument of every call.
            ctx.R6 = 0u;
            L0:
            // Block: 58727926
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 58727926u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58727926u);
            }
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            uint addSource = ctx.R6;
            uint addImmediate = 0u;
            uint _sum11 = addSource + addImmediate;
            ctx.N = (int)_sum11 < 0;
            ctx.Z = _sum11 == 0u;
            ctx.C = _sum11 < addSource;
            ctx.V = (int)((addSource ^ _sum11) & (addImmediate ^ _sum11)) < 0;
            ctx.R2 = _sum11;
            Scheduler.Cycles += 4L;
            ctx.R14 = 58727937u;
            Recomp.PushActiveCall(58727936u);
            Funcs.FUN_037FEC48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58727936u)) return;
            L1:
            // Block: 58727936
            Scheduler.Cycles += 4L;
            uint cmpValue = ctx.R0;
            uint cmpImmediate = 0u;
            uint _difference = cmpValue - cmpImmediate;
            ctx.N = (int)_difference < 0;
            ctx.Z = _difference == 0u;
            ctx.C = cmpValue >= cmpImmediate;
            ctx.V = (int)((cmpValue ^ cmpImmediate) & (cmpValue ^ _difference)) < 0;
            // Retries on any non-zero result, negatives included, unlike FUN_03801DAC, which
            // retries only on negative results.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L0;
            }
            Scheduler.Cycles += 10L;
            {
                uint _base12 = ctx.R13;
                uint _ea13 = _base12;
                ctx.R4 = Memory.Read32(_ea13);
                ctx.R5 = Memory.Read32(_ea13 + 4u);
                ctx.R6 = Memory.Read32(_ea13 + 8u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea13, 3);
                ctx.R13 = _base12 + 12u;
            }
            {
                uint _base14 = ctx.R13;
                uint _ea15 = _base14;
                ctx.R3 = Memory.Read32(_ea15);
                ctx.R13 = _base14 + 4u;
            }
            uint _jumpTarget;
            {
                _jumpTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u);
                if ((_jumpTarget & ~1u) != ret)
                {
                    if ((_jumpTarget & ~1u) == 58727926u) goto L0;
                    // Targets inside [58727906, 58727946), other than the loop head, raise
                    // JumpError; the rest go out as an indirect tail jump.
                    if ((_jumpTarget & ~1u) - 58727906u < 40u) throw Recomp.JumpError("FUN_03801DE0", 58727944u, _jumpTarget);
                    uint _tailRet16 = ctx.R14;
                    Recomp.IndirectJump(ctx, _jumpTarget);
                    Recomp.TailJump(ctx, _tailRet16, ret);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jumpTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// Waits for bit 7 of the halfword at a constant address (kept in R4) to clear, then writes
        /// two constant halfwords there. It sends the low byte of R0 through FUN_03801E50 and
        /// writes a third constant to R4. Finally it stores the low byte of entry R1 in the
        /// halfword at a second constant address. For example, entry R1 = 0x1234 stores 0x0034.
        /// </summary>
        public static void FUN_03801E0C(RecompContext ctx)
        {
            Recomp.NoteEntry(58727948u);
            uint ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58727956u)) goto L0;
                if (Recomp.TakePendingResume(58727978u)) goto L1;
            }
            // Block: 58727948
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 58727948u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58727948u);
            }
            {
                // R3 is pushed with R4, R5 and R14; the pop later restores R3, R4 and R5, then
                // overwrites R3 with the saved R14 to use as the target.
                uint sp = ctx.R13, sp_ = sp - 16u;
                Memory.Write32(sp_ + 0u, ctx.R3);
                Memory.Write32(sp_ + 4u, ctx.R4);
                Memory.Write32(sp_ + 8u, ctx.R5);
                Memory.Write32(sp_ + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_, 4);
                ctx.R13 = sp - 16u;
            }
            // R4 holds a constant address used for every status read and control write here. Entry
            // R1 is kept in R5, because R1 is reused for the 128 mask and the constants.
            ctx.R4 = Loads.Word(58727996u);
            uint addSource = ctx.R1;
            uint addImmediate = 0u;
            uint _sum17 = addSource + addImmediate;
            ctx.V = (int)((addSource ^ _sum17) & (addImmediate ^ _sum17)) < 0;
            ctx.R5 = _sum17;
            ctx.R1 = 128u;
            L0:
            // Block: 58727956
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 58727956u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58727956u);
            }
            // Spins rereading the halfword at R4 while bit 7 (value 128) is set. Each extra pass
            // costs 4 cycles plus the block's 8, and events can run on each pass because the loop
            // re-enters at L0.
            ctx.R2 = Loads.Halfword(ctx.R4);
            uint busyBits = ctx.R2 & ctx.R1;
            ctx.Z = busyBits == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L0;
            }
            Scheduler.Cycles += 20L;
            // The two constant halfwords are written to R4 in this order, both before FUN_03801E50
            // receives the byte.
            ctx.R1 = Loads.Word(58728000u);
            ctx.R0 = ctx.R0 << 24;
            Memory.Write16(ctx.R4, unchecked((ushort)ctx.R1));
            ctx.R1 = Loads.Word(58728004u);
            uint truncated = ctx.R0 >> 24;
            ctx.N = (int)truncated < 0;
            ctx.Z = truncated == 0u;
            ctx.C = (ctx.R0 & 8388608u) != 0u;
            ctx.R0 = truncated;
            Memory.Write16(ctx.R4, unchecked((ushort)ctx.R1));
            Scheduler.Cycles += 4L;
            ctx.R14 = 58727979u;
            Recomp.PushActiveCall(58727978u);
            Funcs.FUN_03801E50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58727978u)) return;
            L1:
            // Block: 58727978
            Scheduler.Cycles += 26L;
            // After the byte has gone out and its status bit has cleared, a third constant is
            // written to R4 before the second argument byte is stored.
            ctx.R0 = Loads.Word(58728008u);
            Memory.Write16(ctx.R4, unchecked((ushort)ctx.R0));
            ctx.R0 = ctx.R5 << 24;
            // Only the low byte of the saved R1 reaches the 16-bit write; the higher byte of the
            // halfword is written as zero.
            uint truncatedArg = ctx.R0 >> 24;
            ctx.N = (int)truncatedArg < 0;
            ctx.Z = truncatedArg == 0u;
            ctx.C = (ctx.R0 & 8388608u) != 0u;
            ctx.R1 = truncatedArg;
            ctx.R0 = Loads.Word(58728012u);
            Memory.Write16(ctx.R0, unchecked((ushort)ctx.R1));
            {
                uint _base18 = ctx.R13;
                uint _ea19 = _base18;
                ctx.R3 = Memory.Read32(_ea19);
                ctx.R4 = Memory.Read32(_ea19 + 4u);
                ctx.R5 = Memory.Read32(_ea19 + 8u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea19, 3);
                ctx.R13 = _base18 + 12u;
            }
            {
                uint _base20 = ctx.R13;
                uint _ea21 = _base20;
                ctx.R3 = Memory.Read32(_ea21);
                ctx.R13 = _base20 + 4u;
            }
            uint _jumpTarget;
            {
                _jumpTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u);
                if ((_jumpTarget & ~1u) != ret)
                {
                    if ((_jumpTarget & ~1u) == 58727956u) goto L0;
                    // Targets in [58727950, 58727996), other than the poll loop head, raise
                    // JumpError.
                    if ((_jumpTarget & ~1u) - 58727950u < 46u) throw Recomp.JumpError("FUN_03801E0C", 58727994u, _jumpTarget);
                    uint _tailRet22 = ctx.R14;
                    Recomp.IndirectJump(ctx, _jumpTarget);
                    Recomp.TailJump(ctx, _tailRet22, ret);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jumpTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// Has no stack frame. It writes the low byte of R0 to the halfword at a constant address,
        /// polls the halfword 2 bytes below it until bit 7 clears, then returns through R14. On
        /// exit R0 = 128, R2 = the polled address and R1 holds its last value with bit 7 clear, so
        /// callers continue only after that bit has dropped.
        /// </summary>
        public static void FUN_03801E50(RecompContext ctx)
        {
            Recomp.NoteEntry(58728016u);
            uint ret = ctx.R14 & ~1u;
            // The setup block runs unless a resume targets the poll block at 58728028, in which
            // case it is skipped.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(58728028u))
            {
                // Block: 58728016
                Scheduler.Cycles += 14L;
                Recomp.NoteBlock(ctx, 58728016u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58728016u);
                }
                ctx.R0 = ctx.R0 << 24;
                ctx.R1 = ctx.R0 >> 24;
                ctx.R0 = Loads.Word(58728036u);
                Memory.Write16(ctx.R0, unchecked((ushort)ctx.R1));
                // The subtraction of 2 derives the status address: a constant address A gives a
                // poll address of A − 2.
                uint subSource = ctx.R0;
                uint subImmediate = 2u;
                uint _difference = subSource - subImmediate;
                ctx.C = subSource >= subImmediate;
                ctx.V = (int)((subSource ^ subImmediate) & (subSource ^ _difference)) < 0;
                ctx.R2 = _difference;
                ctx.R0 = 128u;
            }
            while (true)
            {
                // Block: 58728028
                Scheduler.Cycles += 8L;
                Recomp.NoteBlock(ctx, 58728028u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58728028u);
                }
                // Each set-bit pass adds 4 cycles and loops back through NoteBlock and the event
                // check.
                ctx.R1 = Loads.Halfword(ctx.R2);
                uint busyBits = ctx.R1 & ctx.R0;
                ctx.N = (int)busyBits < 0;
                ctx.Z = busyBits == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    continue;
                }
                Scheduler.Cycles += 2L;
                // With nothing pushed, the link register itself is the jump target; a match with
                // ret breaks out to the CPSR update.
                uint _jumpTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u);
                if ((_jumpTarget & ~1u) == ret) break;
                if ((_jumpTarget & ~1u) == 58728028u) continue;
                // Targets in [58728018, 58728036), other than the poll block, raise JumpError;
                // others go through IndirectJump and TailJump before the loop ends.
                if ((_jumpTarget & ~1u) - 58728018u < 18u) throw Recomp.JumpError("FUN_03801E50", 58728034u, _jumpTarget);
                uint _tailRet23 = ctx.R14;
                Recomp.IndirectJump(ctx, _jumpTarget);
                Recomp.TailJump(ctx, _tailRet23, ret);
                break;
            }
            // Uses R14 directly for the Thumb bit, since the jump target was taken from it
            // unchanged.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Waits for bit 7 at a constant address in R4 to clear, then writes two constants there.
        /// It sends (R0 | 0x80) &amp; 0xFF through FUN_03801E50 and writes a third constant to R4.
        /// It then writes 0 to a second constant address and waits on bit 7 of the halfword 2 below
        /// that. Finally it returns the low byte of the halfword at that second address in R0. R4
        /// and R14 are saved and restored.
        /// </summary>
        public static void FUN_03801E68(RecompContext ctx)
        {
            Recomp.NoteEntry(58728040u);
            uint ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58728046u)) goto L0;
                if (Recomp.TakePendingResume(58728072u)) goto L1;
                if (Recomp.TakePendingResume(58728086u)) goto L2;
            }
            // Block: 58728040
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 58728040u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58728040u);
            }
            {
                uint sp = ctx.R13, sp_ = sp - 8u;
                Memory.Write32(sp_ + 0u, ctx.R4);
                Memory.Write32(sp_ + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_, 2);
                ctx.R13 = sp - 8u;
            }
            ctx.R4 = Loads.Word(58728116u);
            ctx.R1 = 128u;
            L0:
            // Block: 58728046
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 58728046u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58728046u);
            }
            ctx.R2 = Loads.Halfword(ctx.R4);
            uint busyBits = ctx.R2 & ctx.R1;
            ctx.Z = busyBits == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L0;
            }
            Scheduler.Cycles += 24L;
            ctx.R1 = Loads.Word(58728120u);
            Memory.Write16(ctx.R4, unchecked((ushort)ctx.R1));
            ctx.R1 = Loads.Word(58728124u);
            Memory.Write16(ctx.R4, unchecked((ushort)ctx.R1));
            ctx.R1 = 128u;
            // Setting bit 7 before truncation: R0 = 0x05 sends 0x85, while R0 = 0x1FF sends 0xFF.
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R0 = ctx.R0 << 24;
            uint truncated = ctx.R0 >> 24;
            ctx.N = (int)truncated < 0;
            ctx.Z = truncated == 0u;
            ctx.C = (ctx.R0 & 8388608u) != 0u;
            ctx.R0 = truncated;
            Scheduler.Cycles += 4L;
            ctx.R14 = 58728073u;
            Recomp.PushActiveCall(58728072u);
            Funcs.FUN_03801E50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58728072u)) return;
            L1:
            // Block: 58728072
            Scheduler.Cycles += 18L;
            // The third constant goes to R4; R1 = 0 is then written as a halfword to the address
            // loaded from 58728132.
            ctx.R0 = Loads.Word(58728128u);
            ctx.R1 = 0u;
            Memory.Write16(ctx.R4, unchecked((ushort)ctx.R0));
            ctx.R0 = Loads.Word(58728132u);
            Memory.Write16(ctx.R0, unchecked((ushort)ctx.R1));
            // R2 becomes that address minus 2, and R0 = 128 is the mask for the wait below, the
            // same layout FUN_03801E50 polls.
            uint subSource = ctx.R0;
            uint subImmediate = 2u;
            uint _difference = subSource - subImmediate;
            ctx.V = (int)((subSource ^ subImmediate) & (subSource ^ _difference)) < 0;
            ctx.R2 = _difference;
            ctx.R0 = 128u;
            L2:
            // Block: 58728086
            uint result;
            uint _jumpTarget;
            while (true)
            {
                Scheduler.Cycles += 8L;
                Recomp.NoteBlock(ctx, 58728086u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58728086u);
                }
                ctx.R1 = Loads.Halfword(ctx.R2);
                // Loops at L2 while bit 7 of the polled halfword is set, adding 4 cycles per extra
                // pass.
                uint pendingBits = ctx.R1 & ctx.R0;
                ctx.Z = pendingBits == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    continue;
                }
                Scheduler.Cycles += 30L;
                // Reloads the address and reads its halfword. The three shift pairs together leave
                // only the low byte: 0x12AB becomes 0xAB after the first pair and stays 0xAB
                // through the other two.
                ctx.R0 = Loads.Word(58728132u);
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = ctx.R0 >> 24;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                ctx.R0 = ctx.R0 << 24;
                result = ctx.R0 >> 24;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = (ctx.R0 & 8388608u) != 0u;
                ctx.R0 = result;
                {
                    // Pops R4, then pops the saved R14 into R3 as the jump target.
                    uint _base24 = ctx.R13;
                    uint _ea25 = _base24;
                    ctx.R4 = Memory.Read32(_ea25);
                    ctx.R13 = _base24 + 4u;
                }
                {
                    uint _base26 = ctx.R13;
                    uint _ea27 = _base26;
                    ctx.R3 = Memory.Read32(_ea27);
                    ctx.R13 = _base26 + 4u;
                }
                {
                    _jumpTarget = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u);
                    // A ret match breaks to the CPSR update. The two loop heads re-enter through
                    // goto L0 or continue, and targets in [58728042, 58728114) raise JumpError.
                    if ((_jumpTarget & ~1u) == ret) break;
                    uint _tailRet28 = ctx.R14;
                    if ((_jumpTarget & ~1u) == 58728046u) goto L0;
                    if ((_jumpTarget & ~1u) == 58728086u) continue;
                    if ((_jumpTarget & ~1u) - 58728042u < 72u) throw Recomp.JumpError("FUN_03801E68", 58728112u, _jumpTarget);
                    Recomp.IndirectJump(ctx, _jumpTarget);
                    Recomp.TailJump(ctx, _tailRet28, ret);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jumpTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// Saves the entry R0 in R4 as a mask, then calls FUN_03801E68 with R0 = 0, so 0x80 is
        /// sent, and reads back a byte. It ORs the mask into that byte and calls FUN_03801E0C with
        /// R0 = 0 and R1 = the OR result. The value stored is therefore (byte | mask) &amp; 0xFF: a
        /// read of 0x21 with R0 = 0x04 stores 0x25.
        /// </summary>
        public static void FUN_03801EC8(RecompContext ctx)
        {
            Recomp.NoteEntry(58728136u);
            uint ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58728146u)) goto L0;
                if (Recomp.TakePendingResume(58728156u)) goto L1;
            }
            // Block: 58728136
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 58728136u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58728136u);
            }
            {
                uint sp = ctx.R13, sp_ = sp - 8u;
                Memory.Write32(sp_ + 0u, ctx.R4);
                Memory.Write32(sp_ + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_, 2);
                ctx.R13 = sp - 8u;
            }
            // R4 carries the mask across both calls; the callees shown push R4 and pop it before
            // returning.
            uint addSource = ctx.R0;
            uint addImmediate = 0u;
            uint _sum29 = addSource + addImmediate;
            ctx.C = _sum29 < addSource;
            ctx.V = (int)((addSource ^ _sum29) & (addImmediate ^ _sum29)) < 0;
            ctx.R4 = _sum29;
            uint zeroValue = 0u;
            ctx.N = (int)zeroValue < 0;
            ctx.Z = zeroValue == 0u;
            ctx.R0 = zeroValue;
            Scheduler.Cycles += 4L;
            ctx.R14 = 58728147u;
            Recomp.PushActiveCall(58728146u);
            Funcs.FUN_03801E68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58728146u)) return;
            L0:
            // Block: 58728146
            Scheduler.Cycles += 10L;
            // R1 = returned byte | R4 is the second argument for FUN_03801E0C; bits of the mask
            // above bit 7 are dropped there by its byte truncation.
            uint resultSource = ctx.R0;
            uint resultImmediate = 0u;
            uint _sum30 = resultSource + resultImmediate;
            ctx.C = _sum30 < resultSource;
            ctx.V = (int)((resultSource ^ _sum30) & (resultImmediate ^ _sum30)) < 0;
            ctx.R1 = _sum30;
            ctx.R1 = ctx.R1 | ctx.R4;
            uint zeroArg = 0u;
            ctx.N = (int)zeroArg < 0;
            ctx.Z = zeroArg == 0u;
            ctx.R0 = zeroArg;
            Scheduler.Cycles += 4L;
            ctx.R14 = 58728157u;
            Recomp.PushActiveCall(58728156u);
            Funcs.FUN_03801E0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58728156u)) return;
            L1:
            // Block: 58728156
            Scheduler.Cycles += 10L;
            {
                uint _base31 = ctx.R13;
                uint _ea32 = _base31;
                ctx.R4 = Memory.Read32(_ea32);
                ctx.R13 = _base31 + 4u;
            }
            {
                uint _base33 = ctx.R13;
                uint _ea34 = _base33;
                ctx.R3 = Memory.Read32(_ea34);
                ctx.R13 = _base33 + 4u;
            }
            uint _jumpTarget;
            {
                _jumpTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u);
                // This routine has no loop head to re-enter: targets in [58728138, 58728162) raise
                // JumpError, and anything else besides ret is dispatched indirectly.
                if ((_jumpTarget & ~1u) != ret)
                {
                    if ((_jumpTarget & ~1u) - 58728138u < 24u) throw Recomp.JumpError("FUN_03801EC8", 58728160u, _jumpTarget);
                    uint _tailRet35 = ctx.R14;
                    Recomp.IndirectJump(ctx, _jumpTarget);
                    Recomp.TailJump(ctx, _tailRet35, ret);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jumpTarget & 1u) << 5), 255);
        }
    }
}
