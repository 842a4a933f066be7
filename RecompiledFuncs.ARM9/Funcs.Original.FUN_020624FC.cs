/*
 * Runs one routine over the ctx registers and Memory. It saves R3 to R6 and R14 on the stack and
 * reserves a 12-byte local buffer. It then calls FUN_020718FC with the word at base+88, the low
 * halfword of R0 and the incoming R1. A zero result goes straight to the epilogue. Otherwise it
 * copies three words of the returned record into the buffer, passes the buffer to FUN_020C2D4C, an
 * indirect handler and FUN_02029164, calls FUN_020C2DFC on table slots, and ends with
 * FUN_0205E6F8. Each call is followed by a label that the pending-resume check at entry can jump
 * to.
 */
using System;
using System.Runtime.CompilerServices;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020624FC(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33957116);
            // Captures the caller's return address with its low bit cleared before any call
            // overwrites R14; the epilogue compares the popped return value with it to tell a
            // plain return from a jump elsewhere.
            uint retAddr = ctx.R14 & ~1u;
            // When an unwind is being resumed, control jumps straight to the label after the
            // matching call and skips the prologue, so the saved registers and local buffer must
            // still be in stack memory from the first entry.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33957136 )) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33957164 )) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33957176 )) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33957186 )) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33957210 )) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33957222 )) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33957252 )) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33957256 )) goto L7;
            }

            // Charges fetch cycles for the opening instructions, then lets pending scheduler
            // events run once the cycle count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(33957088, 2, true)
                     + CPUTiming.FetchCycles(33957120, 8, true);
            Recomp.NoteBlock(ctx, 33957116);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33957116);
            // Pushes R3, R4, R5, R6 and R14 as five words from SP-20 upward, in that order; the
            // epilogue reads them back from the same offsets, so the order must match.
            uint oldSp = ctx.R13;
            uint frame = oldSp - 20;

            Memory.Write32(frame, ctx.R3);

            Memory.Write32(frame + 4, ctx.R4);

            Memory.Write32(frame + 8, ctx.R5);

            Memory.Write32(frame + 12, ctx.R6);

            Memory.Write32(frame + 16, ctx.R14);
            // Takes back the saving that CPUTiming computes for five sequential stores starting at
            // the frame.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);

            ctx.R13 = oldSp - 20;

            // Reserves 12 more bytes below the saved registers; this buffer at R13 receives three
            // copied words and is passed by address to later calls.
            ctx.R13 = ctx.R13 - 12;

            // Charges for the word read that supplies the constant in R4, which serves as the base
            // for the loads at offsets 88 and 100 until R4 is set to 1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33957260);

            ctx.R4 = 35242104;

            ctx.R3 = ctx.R0;

            // Copies the incoming R1 into R2 by adding zero; only V is updated, and it comes out
            // false because the sum equals the source.
            uint argSrc = ctx.R1;
            uint argZero = 0;
            uint argSum = argSrc + argZero;
            ctx.V = (((argSrc ^ argSum) & (argZero ^ argSum)) & 0x80000000) != 0;

            ctx.R2 = argSum;

            // Shifting left 16 and then right 16 keeps the low halfword of the original R0, so
            // 0x12345678 becomes 0x5678; C takes bit 15 of the shifted operand, which is zero
            // because those low bits were just cleared.
            ctx.R1 = (uint)ctx.R3 << 16;

            ctx.R0 = Word(ctx.R4 + 88);

            uint halfword = (uint)ctx.R1 >> 16;
            ctx.N = (int)halfword < 0;
            ctx.Z = halfword == 0;
            ctx.C = ((uint)ctx.R1 & 0x8000) != 0;

            ctx.R1 = halfword;
            // Sets R14 to the resume address with its low bit set and records the active call; if
            // an unwind is still in progress after the callee and cannot resume here, the method
            // returns at once with the frame still pushed.
            Scheduler.Cycles += CPUTiming.JumpCycles(34019580, true);
            ctx.R14 = 33957137;                        // Return to block 33957136 (1 insns)
            LibRecomp.ARM9.Recomp.PushActiveCall(33957136);
            Funcs.FUN_020718FC(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33957136)) return;
            L0: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(33957120, 2, true);

            // Tests the call's R0 result and keeps it in R1; zero skips every later call and jumps
            // to the epilogue at L7.
            uint callResult = ctx.R0;
            uint callZero = 0;
            uint callSum = callResult + callZero;
            ctx.N = (int)callSum < 0;
            ctx.Z = callSum == 0;
            ctx.C = callSum < callResult;
            ctx.V = (((callResult ^ callSum) & (callZero ^ callSum)) & 0x80000000) != 0;

            ctx.R1 = callSum;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33957256, true);
                goto L7;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33957120, 6, true)
                     + CPUTiming.FetchCycles(33957152, 6, true);
            // Copies the words at offsets 4, 8 and 12 of the returned record into the local
            // buffer, then loads the word at offset 16 for the field extraction below.
            ctx.R0 = Word(ctx.R1 + 4);

            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Word(ctx.R1 + 8);

            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Word(ctx.R1 + 12);

            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R1 = Word(ctx.R1 + 16);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(33957264);

            ctx.R0 = 35244528;
            // Shifting left 7 and then right 30 extracts bits 23 and 24 as a value from 0 to 3, so
            // 0x01800000 gives 3; this becomes R1 for FUN_02032ADC.
            ctx.R1 = ctx.R1 << 7;

            uint field = (uint)ctx.R1 >> 30;
            ctx.N = (int)field < 0;
            ctx.Z = field == 0;
            ctx.C = ((uint)ctx.R1 & 0x20000000) != 0;

            ctx.R1 = field;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762012, true);
            ctx.R14 = 33957165;                        // Return to block 33957164 (1 insns)
            LibRecomp.ARM9.Recomp.PushActiveCall(33957164);
            Funcs.FUN_02032ADC(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33957164)) return;
            L1: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(33957152, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33957268);

            ctx.R5 = 35244460;

            // R6 keeps the buffer address for the rest of the body, and R0 takes the table base in
            // R5, which the slot loop uses again.
            ctx.R6 = ctx.R13;
            ctx.R0 = ctx.R5;

            uint bufAddr = ctx.R6;
            uint bufZero = 0;
            uint bufSum = bufAddr + bufZero;
            ctx.N = (int)bufSum < 0;
            ctx.Z = bufSum == 0;
            ctx.C = bufSum < bufAddr;
            ctx.V = (((bufAddr ^ bufSum) & (bufZero ^ bufSum)) & 0x80000000) != 0;

            ctx.R1 = bufSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(34352460, true);
            ctx.R14 = 33957177;                        // Return to block 33957176 (1 insns)
            LibRecomp.ARM9.Recomp.PushActiveCall(33957176);
            Funcs.FUN_020C2D4C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33957176)) return;
            L2: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(33957152, 4, true)
                     + CPUTiming.FetchCycles(33957184, 1, true);

            // Reloads the object pointer from base+88 because R0 was overwritten. The handler
            // comes from offset 16 of the table addressed by the object's first word.
            ctx.R0 = Word(ctx.R4 + 88);

            uint argAddr = ctx.R6;
            uint argAddrZero = 0;
            uint argAddrSum = argAddr + argAddrZero;
            ctx.N = (int)argAddrSum < 0;
            ctx.Z = argAddrSum == 0;
            ctx.C = argAddrSum < argAddr;
            ctx.V = (((argAddr ^ argAddrSum) & (argAddrZero ^ argAddrSum)) & 0x80000000) != 0;

            ctx.R1 = argAddrSum;

            ctx.R2 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R2 + 16);

            uint handler = ctx.R2;
            ctx.R14 = 33957187;
            // The handler's low bit is passed to JumpCycles as the state flag, and the target is
            // resolved at run time through LookupFunc, so no PushActiveCall is recorded for this
            // call.
            Scheduler.Cycles += CPUTiming.JumpCycles(handler, (handler & 1) != 0);
            ctx.R14 = 33957187;
            LibRecomp.ARM9.Recomp.LookupFunc(handler).Invoke(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33957186)) return;
            L3: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(33957184, 12, true);

            // Loads the pointer at base+100 and sets bit 0 of the word at its offset 4: clearing
            // bit 0 and then ORing R4 leaves that bit 1 whatever it was before; the same R4 = 1
            // starts the slot counter.
            ctx.R0 = Word(ctx.R4 + 100);

            ctx.R1 = 1;

            ctx.R2 = Word(ctx.R0 + 4);
            ctx.R4 = 1;

            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R1 | ctx.R4;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);

            // Passes the pointer advanced by 244 bytes, together with the local buffer, to
            // FUN_02029164.
            ctx.R0 = ctx.R0 + 244;

            uint listAddr = ctx.R6;
            uint listZero = 0;
            uint listSum = listAddr + listZero;
            ctx.N = (int)listSum < 0;
            ctx.Z = listSum == 0;
            ctx.C = listSum < listAddr;
            ctx.V = (((listAddr ^ listSum) & (listZero ^ listSum)) & 0x80000000) != 0;

            ctx.R1 = listSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724, false);
            ctx.R14 = 33957211;                        // Return to block 33957210 (2 insns)
            LibRecomp.ARM9.Recomp.PushActiveCall(33957210);
            Funcs.FUN_02029164(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33957210)) return;
            L4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33957184, 3, true)
                     + CPUTiming.FetchCycles(33957216, 3, true);
            // L4 heads the slot loop, so events are checked on every pass.
            Recomp.NoteBlock(ctx, 33957210);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33957210);

            // Computes R4*5 and shifts it left 6, giving R4*320; for R4 = 2, 2<<2 = 8, 2+8 = 10
            // and 10<<6 = 640, so R0 = R5 + 640.
            ctx.R0 = ctx.R4 << 2;

            ctx.R0 = ctx.R4 + ctx.R0;

            ctx.R0 = ctx.R0 << 6;

            uint slotBase = ctx.R5;
            uint slotOffset = ctx.R0;
            uint slotAddr = slotBase + slotOffset;
            ctx.N = (int)slotAddr < 0;
            ctx.Z = slotAddr == 0;
            ctx.C = slotAddr < slotBase;
            ctx.V = (((slotBase ^ slotAddr) & (slotOffset ^ slotAddr)) & 0x80000000) != 0;

            ctx.R0 = slotAddr;
            Scheduler.Cycles += CPUTiming.JumpCycles(34352636, true);
            ctx.R14 = 33957223;                        // Return to block 33957222 (1 insns)
            LibRecomp.ARM9.Recomp.PushActiveCall(33957222);
            Funcs.FUN_020C2DFC(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33957222)) return;
            L5: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33957216, 3, true);

            // Counts R4 up and loops back while it is below 4 as a signed compare (N differs from
            // V); starting from 1 this visits slots 1, 2 and 3.
            ctx.R4 = ctx.R4 + 1;

            uint counter = ctx.R4;
            uint limit = 4;
            uint counterDiff = counter - limit;
            ctx.N = (int)counterDiff < 0;
            ctx.V = (((counter ^ limit) & (counter ^ counterDiff)) & 0x80000000) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33957210, true);
                goto L4;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33957216, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33957272);

            // Reads the byte at offset 3 of another table as signed, so stored values 0x80 to 0xFF
            // become negative.
            ctx.R1 = 35242200;

            ctx.R0 = 3;

            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);

            uint index = ctx.R2;
            uint indexZero = 0;
            uint indexDiff = index - indexZero;
            ctx.N = (int)indexDiff < 0;
            ctx.Z = indexDiff == 0;
            ctx.C = index >= indexZero;
            ctx.V = (((index ^ indexZero) & (index ^ indexDiff)) & 0x80000000) != 0;
            // A negative index skips the extra FUN_020C2DFC call; otherwise the same *320 scaling
            // picks a slot, so index 1 gives base + 320.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33957252, true);
                goto L6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33957216, 5, true)
                     + CPUTiming.FetchCycles(33957248, 2, true);

            ctx.R0 = ctx.R2 << 2;

            ctx.R0 = ctx.R2 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33957276);

            ctx.R1 = 35245740;
            ctx.R0 = ctx.R0 << 6;

            uint extraBase = ctx.R1;
            uint extraOffset = ctx.R0;
            uint extraAddr = extraBase + extraOffset;
            ctx.N = (int)extraAddr < 0;
            ctx.Z = extraAddr == 0;
            ctx.C = extraAddr < extraBase;
            ctx.V = (((extraBase ^ extraAddr) & (extraOffset ^ extraAddr)) & 0x80000000) != 0;

            ctx.R0 = extraAddr;
            Scheduler.Cycles += CPUTiming.JumpCycles(34352636, true);
            ctx.R14 = 33957253;                        // Return to block 33957252 (1 insns)
            LibRecomp.ARM9.Recomp.PushActiveCall(33957252);
            Funcs.FUN_020C2DFC(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33957252)) return;
            L6: ;
            // FUN_0205E6F8 runs whatever the index check decided.
            Scheduler.Cycles += CPUTiming.FetchCycles(33957248, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33941240, true);
            ctx.R14 = 33957257;                        // Return to block 33957256 (0 insns)
            LibRecomp.ARM9.Recomp.PushActiveCall(33957256);
            Funcs.FUN_0205E6F8(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33957256)) return;
        L7: ;

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33957248, 2, true);

            // Drops the 12-byte buffer, then pops the five saved words from the offsets they were
            // stored at; the fifth, the saved R14, becomes the return target.
            ctx.R13 = ctx.R13 + 12;
            uint sp = ctx.R13;

            uint popAddr = sp;

            ctx.R3 = Memory.Read32(popAddr);

            ctx.R4 = Memory.Read32(popAddr + 4);

            ctx.R5 = Memory.Read32(popAddr + 8);

            ctx.R6 = Memory.Read32(popAddr + 12);

            uint returnTo = Memory.Read32(popAddr + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 5, false);

            ctx.R13 = sp + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1) != 0);
            // A target equal to the entry link value is the plain return, and a target at one of
            // this body's labels re-enters it there.
            if ((returnTo & ~1u) == retAddr)
                goto L8;
            uint target = returnTo & ~1u;
            switch (target)
            {
                case 33957186u: goto L3;
                case 33957210u: goto L4;
                case 33957252u: goto L6;
                case 33957256u: goto L7;
            }
            // The unsigned subtraction folds both ends of the range into one test, because targets
            // below 33957118 wrap to huge values; only targets within 162 bytes from there raise
            // JumpError, and any other target goes to IndirectJump and then TailJump.
            if ((returnTo & ~1u) - 33957118u < 162u)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020624FC", 33957258u, returnTo);
            uint linkReg = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTo);
            LibRecomp.ARM9.Recomp.TailJump(ctx, linkReg, retAddr);
            L8: ;
            // Sets CPSR bit 5, the Thumb state bit, from the low bit of the return target and
            // keeps the other bits.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTo & 1u) << 5), 255);
        }
    }
}
