/*
 * Maintains a bitmap of 32-bit words in guest memory at 35242892, translated instruction by
 * instruction so that every register, flag, stack slot and cycle count matches the guest CPU. A
 * caller sets or clears the bit for the index in R0 depending on R1, a helper ORs a bit into a
 * bitmap lying four bytes past its R0 argument, a leaf reads one bit back as 0 or 1, and a loop
 * sets the bit for each index whose FUN_0206F570 lookup entry passes an attribute test. Every
 * routine keeps the caller's return address in fexit and, on its way out, compares the popped or
 * held return address against it to decide between a plain return, a jump to an internal label, or
 * an indirect jump. Routines that call others record resume points, so an unwinding call can
 * re-enter at the label that follows it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Sets the bit for index R0 when R1 is nonzero, by calling FUN_02060340 with base
        /// 35242888, whose +4 offset lands on 35242892; clears it inline at L1 when R1 is zero.
        /// R4–R6 and LR are kept in a 16-byte frame.
        /// </summary>
        public static void FUN_02060300(RecompContext ctx)
        {
            Recomp.NoteEntry(33948416u);
            // Bit 0 of LR only selects Thumb state, so it is masked off before addresses are
            // compared on exit.
            uint fexit = ctx.R14 & ~1u;
            // A pending resume restarts execution just after the call at 33948432, or at the clear
            // path at 33948434, instead of from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33948432u))
                    goto L0;
                if (Recomp.TakePendingResume(33948434u))
                    goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33948416u, 4, true);
            Recomp.NoteBlock(ctx, 33948416u);
            // Cycle costs are added before the check, so scheduled events due by this instruction
            // run first.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33948416u);
            // A four-register push: the stored words go below SP, and the sequential-access saving
            // is taken off the cycle count.
            uint sp = ctx.R13;
            uint frame = sp - 16;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R5);
            Memory.Write32(frame + 8, ctx.R6);
            Memory.Write32(frame + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = sp - 16;
            ctx.R4 = ctx.R0;
            uint setFlag = ctx.R1;
            // R1 == 0 chooses clearing; any other value chooses setting.
            ctx.Z = setFlag == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33948434u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33948416u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33948472u);
            ctx.R0 = 35242888u;
            uint addLhs = ctx.R4;
            uint addRhs = 0u;
            // Adding 0 is a flag-setting register move; only its N, Z, C and V effects matter
            // beyond R1 = R4.
            uint sum = addLhs + addRhs;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < addLhs;
            ctx.V = (int)((addLhs ^ sum) & (addRhs ^ sum)) < 0;
            ctx.R1 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33948480u, true);
            // Return address 33948432 with bit 0 set, so the callee resumes in Thumb state.
            ctx.R14 = 33948433u;
            Recomp.PushActiveCall(33948432u);
            Funcs.FUN_02060340(ctx);
            Recomp.PopActiveCall();
            // While the call stack is unwinding, execution continues here only if this resume
            // point is accepted; otherwise control leaves the routine.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33948432u))
                return;
        L0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33948416u, 1, true);
            uint popSp = ctx.R13;
            uint popAddr = popSp;
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R5 = Memory.Read32(popAddr + 4);
            ctx.R6 = Memory.Read32(popAddr + 8);
            uint ret = Memory.Read32(popAddr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
            ctx.R13 = popSp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            // A popped address other than the caller's means the stack was altered: an internal
            // label is followed, any other address inside this routine's span is rejected, and
            // anything outside is dispatched indirectly.
            if ((ret & ~1u) != fexit)
            {
                if ((ret & ~1u) == 33948434u)
                    goto L1;
                if ((ret & ~1u) - 33948418u < 62u)
                    throw Recomp.JumpError("FUN_02060300", 33948432u, ret);
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, lr, fexit);
            }
            // Bit 5 of CPSR is the Thumb flag; it is loaded from bit 0 of the return address, as a
            // POP into PC does.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFF_FFDF) | (ret & 1) << 5, 0xFF);
            return;
        // Clears bit R4 of the bitmap with the same word/bit split as FUN_02060340, then ANDs the
        // inverted mask into the word.
        L1:
            Scheduler.Cycles += 3 + CPUTiming.FetchCycles(33948416u, 7, true) + CPUTiming.FetchCycles(33948448u, 12, true);
            // Signed division by 32: the shifts yield 31 for a negative index and 0 otherwise, so
            // the arithmetic shift rounds toward zero. For R4 = 37: 37 >> 5 = 1, byte offset R2 =
            // 4.
            ctx.R0 = (uint)((int)ctx.R4 >> 4);
            ctx.R0 = ctx.R0 >> 27;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> 5);
            ctx.R2 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33948476u);
            ctx.R3 = 35242892u;
            // The shift/subtract/rotate/add sequence yields the signed remainder of R4 by 32; for
            // R4 = 37, 37 << 27 rotated right by 27 leaves 5.
            ctx.R6 = ctx.R4 >> 31;
            ctx.R5 = ctx.R4 << 27;
            uint subLhs = ctx.R5;
            uint subRhs = ctx.R6;
            uint difference = subLhs - subRhs;
            ctx.C = subLhs >= subRhs;
            ctx.R5 = difference;
            ctx.R4 = 27u;
            ctx.R5 = Shifter.ROR(ctx.R5, ctx.R4 & 0xff);
            ctx.R0 = 1;
            uint signPart = ctx.R6;
            uint bitPart = ctx.R5;
            uint bitIndex = signPart + bitPart;
            ctx.C = bitIndex < signPart;
            ctx.V = (int)((signPart ^ bitIndex) & (bitPart ^ bitIndex)) < 0;
            ctx.R4 = bitIndex;
            // For bit 5 this mask is 0x20; the inverted mask clears just that bit in the loaded
            // word.
            uint mask = Shifter.LSL(ctx.R0, ctx.R4 & 0xff);
            ctx.C = Shifter.LSLCarry(ctx.R0, ctx.R4 & 0xff, ctx.C);
            ctx.R0 = mask;
            ctx.R1 = Loads.Word(ctx.R3 + ctx.R2);
            ctx.R0 = ~ctx.R0;
            uint cleared = ctx.R0 & ctx.R1;
            ctx.N = (int)cleared < 0;
            ctx.Z = cleared == 0;
            ctx.R0 = cleared;
            // Writes back the full word so the other 31 bits stay intact.
            Memory.Write32(ctx.R3 + ctx.R2, ctx.R0);
            uint exitSp = ctx.R13;
            uint exitAddr = exitSp;
            ctx.R4 = Memory.Read32(exitAddr);
            ctx.R5 = Memory.Read32(exitAddr + 4);
            ctx.R6 = Memory.Read32(exitAddr + 8);
            uint exitRet = Memory.Read32(exitAddr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(exitAddr, 4, false);
            ctx.R13 = exitSp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(exitRet, (exitRet & 1) != 0);
            if ((exitRet & ~1u) != fexit)
            {
                if ((exitRet & ~1u) == 33948434u)
                    goto L1;
                if ((exitRet & ~1u) - 33948418u < 62u)
                    throw Recomp.JumpError("FUN_02060300", 33948470u, exitRet);
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, exitRet);
                Recomp.TailJump(ctx, lr, fexit);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFF_FFDF) | (exitRet & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Sets bit R1 in a bitmap whose first word is at R0 + 4, by reading, ORing and rewriting
        /// one word. R4–R6 and LR are saved across the body and restored before returning.
        /// </summary>
        public static void FUN_02060340(RecompContext ctx)
        {
            Recomp.NoteEntry(33948480u);
            uint fexit = ctx.R14 & ~1u;
            Scheduler.Cycles += 3 + CPUTiming.FetchCycles(33948480u, 16, true) + CPUTiming.FetchCycles(33948512u, 3, true);
            Recomp.NoteBlock(ctx, 33948480u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33948480u);
            uint sp = ctx.R13;
            uint frame = sp - 16;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R5);
            Memory.Write32(frame + 8, ctx.R6);
            Memory.Write32(frame + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = sp - 16;
            // R4 holds the bitmap base; R0 is then reused for the word-index arithmetic.
            ctx.R4 = ctx.R0 + 4;
            // Signed division of R1 by 32 rounding toward zero; R3 becomes the byte offset, so
            // index 40 gives word 1 at offset 4.
            ctx.R0 = (uint)((int)ctx.R1 >> 4);
            ctx.R0 = ctx.R0 >> 27;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> 5);
            ctx.R3 = ctx.R0 << 2;
            ctx.R6 = ctx.R1 >> 31;
            // Computes R1 modulo 32 into R1; for 40 this gives 8, so the mask is 1 << 8 = 0x100.
            ctx.R5 = ctx.R1 << 27;
            uint subLhs = ctx.R5;
            uint subRhs = ctx.R6;
            uint difference = subLhs - subRhs;
            ctx.C = subLhs >= subRhs;
            ctx.R5 = difference;
            ctx.R1 = 27u;
            ctx.R5 = Shifter.ROR(ctx.R5, ctx.R1 & 0xff);
            ctx.R0 = 1;
            uint signPart = ctx.R6;
            uint bitPart = ctx.R5;
            uint bitIndex = signPart + bitPart;
            ctx.C = bitIndex < signPart;
            ctx.V = (int)((signPart ^ bitIndex) & (bitPart ^ bitIndex)) < 0;
            ctx.R1 = bitIndex;
            ctx.R2 = Loads.Word(ctx.R4 + ctx.R3);
            uint mask = Shifter.LSL(ctx.R0, ctx.R1 & 0xff);
            ctx.C = Shifter.LSLCarry(ctx.R0, ctx.R1 & 0xff, ctx.C);
            ctx.R0 = mask;
            // The OR leaves every other bit of the word as read.
            uint combined = ctx.R0 | ctx.R2;
            ctx.N = (int)combined < 0;
            ctx.Z = combined == 0;
            ctx.R0 = combined;
            Memory.Write32(ctx.R4 + ctx.R3, ctx.R0);
            uint popSp = ctx.R13;
            uint popAddr = popSp;
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R5 = Memory.Read32(popAddr + 4);
            ctx.R6 = Memory.Read32(popAddr + 8);
            uint ret = Memory.Read32(popAddr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
            ctx.R13 = popSp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            if ((ret & ~1u) != fexit)
            {
                // A return address inside this routine other than its normal exit is an invalid
                // jump.
                if ((ret & ~1u) - 33948482 < 36u)
                    throw Recomp.JumpError("FUN_02060340", 33948516u, ret);
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, lr, fexit);
            }
            // The Thumb flag here comes from bit 0 of LR, which the body never changes.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFF_FFDF) | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Returns in R0 the bitmap bit at 35242892 for the index in R0: 1 if set, 0 if clear. As a
        /// leaf it has no stack frame and returns through LR.
        /// </summary>
        public static void FUN_02060368(RecompContext ctx)
        {
            Recomp.NoteEntry(33948520u);
            uint fexit = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33948560u))
                goto L3;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33948512u, 12, true) + CPUTiming.FetchCycles(33948544u, 7, true);
            Recomp.NoteBlock(ctx, 33948520u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33948520u);
            // Word offset of the index, using the same signed divide-by-32 as the setter and
            // clearer.
            ctx.R1 = (uint)((int)ctx.R0 >> 4);
            ctx.R1 = ctx.R1 >> 27;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R1 = (uint)((int)ctx.R1 >> 5);
            ctx.R2 = ctx.R1 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33948564u);
            ctx.R1 = 35242892u;
            ctx.R3 = Loads.Word(ctx.R1 + ctx.R2);
            ctx.R2 = ctx.R0 >> 31;
            ctx.R1 = ctx.R0 << 27;
            uint subLhs = ctx.R1;
            uint subRhs = ctx.R2;
            uint difference = subLhs - subRhs;
            ctx.C = subLhs >= subRhs;
            ctx.R1 = difference;
            ctx.R0 = 27u;
            ctx.R1 = Shifter.ROR(ctx.R1, ctx.R0 & 0xff);
            // R0 becomes the bit position (index modulo 32), which the shift uses to bring the
            // wanted bit down to bit 0.
            ctx.R0 = ctx.R2 + ctx.R1;
            uint word = ctx.R3;
            uint addRhs = 0u;
            uint sum = word + addRhs;
            ctx.C = sum < word;
            ctx.R1 = sum;
            // For index 37 and word 0x20, 0x20 >> 5 = 1, and ANDing with R0 = 1 keeps only that
            // bit.
            ctx.R1 = Shifter.LSR(ctx.R1, ctx.R0 & 0xff);
            ctx.R0 = 1;
            ctx.R1 = ctx.R1 & ctx.R0;
            uint bit = ctx.R1;
            uint one = 1u;
            // Comparing the bit with 1 sets Z when it is set; the branch then returns with R0
            // still 1 from the line above.
            uint compare = bit - one;
            ctx.N = (int)compare < 0;
            ctx.Z = compare == 0;
            ctx.C = bit >= one;
            ctx.V = (int)((bit ^ one) & (bit ^ compare)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33948560u, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33948544u, 1, true);
            // A clear bit yields 0 with the flags of a MOVS.
            uint result = 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
        L3:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33948544u, 1, true);
                uint ret = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
                if ((ret & ~1u) != fexit)
                {
                    // A return address equal to this exit label restarts the return sequence.
                    if ((ret & ~1u) == 33948560u)
                        continue;
                    if ((ret & ~1u) - 33948522u < 46u)
                        throw Recomp.JumpError("FUN_02060368", 33948560u, ret);
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ret);
                    Recomp.TailJump(ctx, lr, fexit);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFF_FFDF) | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Walks indices from 0 while the index is at most a count read through a pointer, setting
        /// each index's bitmap bit when FUN_0206F570 returns a nonzero entry whose word at offset 4
        /// has bit 31 clear. R3–R7 and LR are kept in a 24-byte frame; R4 is the index, R5 the last
        /// index, R6 the base address and R7 the attribute mask.
        /// </summary>
        public static void FUN_02060398(RecompContext ctx)
        {
            Recomp.NoteEntry(33948568u);
            uint fexit = ctx.R14 & ~1u;
            // Each resume target is the label just after one of the three calls or a branch target
            // inside the loop.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33948582u))
                    goto L12;
                if (Recomp.TakePendingResume(33948602u))
                    goto L13;
                if (Recomp.TakePendingResume(33948610u))
                    goto L14;
                if (Recomp.TakePendingResume(33948628u))
                    goto L15;
                if (Recomp.TakePendingResume(33948630u))
                    goto L16;
                if (Recomp.TakePendingResume(33948634u))
                    goto L17;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33948544u, 4, true) + CPUTiming.FetchCycles(33948576u, 3, true);
            Recomp.NoteBlock(ctx, 33948568u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33948568u);
            uint sp = ctx.R13;
            uint frame = sp - 24;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4, ctx.R4);
            Memory.Write32(frame + 8, ctx.R5);
            Memory.Write32(frame + 12, ctx.R6);
            Memory.Write32(frame + 16, ctx.R7);
            Memory.Write32(frame + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
            ctx.R13 = sp - 24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33948636u);
            // FUN_01FF97D0 is called with R0 = 0, R1 = the bitmap base and R2 = 128.
            ctx.R1 = 35242892u;
            ctx.R0 = 0u;
            ctx.R2 = 128u;
            uint index = 0u;
            ctx.N = (int)index < 0;
            ctx.Z = index == 0;
            ctx.R4 = index;
            Scheduler.Cycles += 2;
            ctx.R14 = 33948583u;
            Recomp.PushActiveCall(33948582u);
            Funcs.FUN_01FF97D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33948582u))
                return;
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33948576u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33948640u);
            // The word at R6 + 64 is a pointer; when it is 0 the loop is skipped and the routine
            // returns at once.
            ctx.R6 = 35242104u;
            ctx.R0 = Loads.Word(ctx.R6 + 64);
            uint listPtr = ctx.R0;
            uint zero = 0u;
            uint listCompare = listPtr - zero;
            ctx.N = (int)listCompare < 0;
            ctx.Z = listCompare == 0;
            ctx.C = listPtr >= zero;
            ctx.V = (int)((listPtr ^ zero) & (listPtr ^ listCompare)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33948634u, true);
                goto L17;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33948576u, 6, true);
            // The word at offset 184 of the pointed-to block minus 1 becomes the last index, so a
            // count of 3 visits indices 0, 1 and 2, and a count of 0 visits none.
            ctx.R0 = ctx.R0 + 184;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R7 = 2;
            ctx.R5 = ctx.R0 - 1;
            // 2 << 30 = 0x80000000, so the test below looks only at bit 31.
            ctx.R7 = ctx.R7 << 30;
            Scheduler.Cycles += CPUTiming.JumpCycles(33948630u, true);
            goto L16;
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33948576u, 3, true) + CPUTiming.FetchCycles(33948608u, 1, true);
            Recomp.NoteBlock(ctx, 33948602u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33948602u);
            // The pointer is read again on every pass rather than kept in a register, because R0
            // is overwritten by each call.
            ctx.R0 = Loads.Word(ctx.R6 + 64);
            uint lookupIndex = ctx.R4;
            uint lookupOffset = 0u;
            uint lookupArg = lookupIndex + lookupOffset;
            ctx.N = (int)lookupArg < 0;
            ctx.Z = lookupArg == 0;
            ctx.C = lookupArg < lookupIndex;
            ctx.V = (int)((lookupIndex ^ lookupArg) & (lookupOffset ^ lookupArg)) < 0;
            ctx.R1 = lookupArg;
            Scheduler.Cycles += CPUTiming.JumpCycles(34010480u, true);
            ctx.R14 = 33948611u;
            Recomp.PushActiveCall(33948610u);
            Funcs.FUN_0206F570(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33948610u))
                return;
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33948608u, 2, true);
            // A null entry skips the index without setting its bit.
            uint entry = ctx.R0;
            ctx.Z = entry == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33948628u, true);
                goto L15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33948608u, 3, true);
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            // Entries whose word at offset 4 has bit 31 set are skipped as well.
            uint attributes = ctx.R0 & ctx.R7;
            ctx.Z = attributes == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33948628u, true);
                goto L15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33948608u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33948644u);
            // Base 35242888 makes FUN_02060340 write into the bitmap at 35242892, the same one
            // FUN_02060368 reads.
            ctx.R0 = 35242888u;
            uint flagIndex = ctx.R4;
            uint flagOffset = 0u;
            uint flagArg = flagIndex + flagOffset;
            ctx.N = (int)flagArg < 0;
            ctx.Z = flagArg == 0;
            ctx.C = flagArg < flagIndex;
            ctx.V = (int)((flagIndex ^ flagArg) & (flagOffset ^ flagArg)) < 0;
            ctx.R1 = flagArg;
            Scheduler.Cycles += CPUTiming.JumpCycles(33948480u, true);
            ctx.R14 = 33948629u;
            Recomp.PushActiveCall(33948628u);
            Funcs.FUN_02060340(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33948628u))
                return;
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33948608u, 1, true);
            ctx.R4 = ctx.R4 + 1;
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33948608u, 2, true);
            uint current = ctx.R4;
            uint last = ctx.R5;
            uint remaining = current - last;
            ctx.N = (int)remaining < 0;
            ctx.Z = remaining == 0;
            ctx.C = current >= last;
            ctx.V = (int)((current ^ last) & (current ^ remaining)) < 0;
            // Signed less-or-equal (Z set or N differing from V) keeps the loop going while R4 <=
            // R5.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33948602u, true);
                goto L13;
            }
        L17:
            uint ret;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33948608u, 1, true);
                uint popSp = ctx.R13;
                uint popAddr = popSp;
                ctx.R3 = Memory.Read32(popAddr);
                ctx.R4 = Memory.Read32(popAddr + 4);
                ctx.R5 = Memory.Read32(popAddr + 8);
                ctx.R6 = Memory.Read32(popAddr + 12);
                ctx.R7 = Memory.Read32(popAddr + 16);
                ret = Memory.Read32(popAddr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6, false);
                ctx.R13 = popSp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
                // Only the caller's own return address ends the routine; the other matches
                // re-enter the loop at a label.
                if ((ret & ~1u) == fexit)
                    break;
                if ((ret & ~1u) == 33948602u)
                    goto L13;
                if ((ret & ~1u) == 33948628u)
                    goto L15;
                if ((ret & ~1u) == 33948630u)
                    goto L16;
                if ((ret & ~1u) == 33948634u)
                    continue;
                // Any other address within this routine's span is an invalid jump; addresses
                // outside it are dispatched indirectly.
                if ((ret & ~1u) - 33948570 < 78u)
                    throw Recomp.JumpError("FUN_02060398", 33948634u, ret);
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, lr, fexit);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFF_FFDF) | (ret & 1) << 5, 0xFF);
        }
    }
}
