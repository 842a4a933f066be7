/*
 * Recompiled Thumb routine for the emulated ARM9 that saves R3–R5 and the return address, hands
 * the table base and the caller's R0 to FUN_020C2D4C, then walks three more 320-byte slots and an
 * optional fourth from a second table through FUN_020C2DFC. R4 holds the base and R5 the slot
 * counter across the calls. Every block charges its fetch, load and jump cycles to
 * Scheduler.Cycles, and pending events run at block heads. Each call is followed by a label, so an
 * unwinding run can resume there without repeating the prologue. The epilogue pops the frame and
 * checks the popped return address before leaving.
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
        /// <summary>
        /// Passes the slot at 35244460 and the caller's R0 to FUN_020C2D4C, then slots 1 to 3 (320
        /// bytes apart) to FUN_020C2DFC. One slot from 35245740 follows when the signed byte at
        /// 35242200+3 is not negative. This matches the tail of FUN_020624FC, without the lookup or
        /// stack buffer.
        /// </summary>
        public static void FUN_020625A0(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33957280);
            // Bit 0 is masked off so that the Thumb bit in R14 does not affect the later
            // comparison with the popped return address.
            uint retAddr = ctx.R14 & ~1u;
            // A resume jumps past the prologue, so the pushed frame and R4 and R5 must already
            // hold the values set before the interrupted call.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33957292 )) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33957294 )) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33957306 )) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33957336 )) goto L3;
            }

            // Cycles are charged before the event check, so a budget already spent on entry runs
            // HandleEvents before the push.
            Scheduler.Cycles += CPUTiming.FetchCycles(33957280, 6, true);
            Recomp.NoteBlock(ctx, 33957280);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33957280);
            // Pushes R3–R5 and the return address. The epilogue reads them back at the same
            // offsets and moves R13 up by 16.
            uint oldSp = ctx.R13;
            uint frame = oldSp - 16;

            Memory.Write32(frame, ctx.R3);

            Memory.Write32(frame + 4, ctx.R4);

            Memory.Write32(frame + 8, ctx.R5);

            Memory.Write32(frame + 12, ctx.R14);
            // Only the first of the four stores pays the full access cost; the other three are
            // refunded as sequential.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);

            ctx.R13 = oldSp - 16;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(33957340);

            ctx.R4 = 35244460;

            // The caller's first argument becomes the second argument of FUN_020C2D4C.
            ctx.R1 = ctx.R0;

            uint baseAddr = ctx.R4;
            uint baseZero = 0;
            uint baseSum = baseAddr + baseZero;
            ctx.N = (int)baseSum < 0;
            ctx.Z = baseSum == 0;
            ctx.C = baseSum < baseAddr;
            ctx.V = (((baseAddr ^ baseSum) & (baseZero ^ baseSum)) & 0x80000000) != 0;

            // Adding zero copies the base into R0 and sets the flags from it, leaving C and V
            // clear.
            ctx.R0 = baseSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(34352460, true);
            // 33957293 is 33957292 with bit 0 set, so the callee returns into Thumb code.
            ctx.R14 = 33957293;                        // Return to block 33957292 (1 insns)
            LibRecomp.ARM9.Recomp.PushActiveCall(33957292);
            Funcs.FUN_020C2D4C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
            // While unwinding, this returns unless this call's return block is the resume target,
            // in which case execution carries on at L0.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33957292)) return;
            L0: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(33957280, 1, true);

            // The loop starts at 1 because slot 0 is the base already passed above.
            ctx.R5 = 1;
            // L1 is the loop's back-edge target, a resume point and a popped-return target, so R4
            // and R5 must be valid whenever it is entered.
            L1: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(33957280, 6, true);
            // Loop head block: events are checked once per slot.
            Recomp.NoteBlock(ctx, 33957294);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33957294);

            // Offset is R5 * 320, so slot 3 is at 35244460 + 960.
            ctx.R0 = ctx.R5 << 2;

            ctx.R0 = ctx.R5 + ctx.R0;

            ctx.R0 = ctx.R0 << 6;

            uint slotBase = ctx.R4;
            uint slotOffset = ctx.R0;
            uint slotAddr = slotBase + slotOffset;
            ctx.N = (int)slotAddr < 0;
            ctx.Z = slotAddr == 0;
            ctx.C = slotAddr < slotBase;
            ctx.V = (((slotBase ^ slotAddr) & (slotOffset ^ slotAddr)) & 0x80000000) != 0;

            ctx.R0 = slotAddr;
            Scheduler.Cycles += CPUTiming.JumpCycles(34352636, true);
            ctx.R14 = 33957307;                        // Return to block 33957306 (1 insns)
            LibRecomp.ARM9.Recomp.PushActiveCall(33957306);
            Funcs.FUN_020C2DFC(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33957306)) return;
            L2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33957280, 3, true);

            ctx.R5 = ctx.R5 + 1;

            uint counter = ctx.R5;
            uint limit = 4;
            uint counterDiff = counter - limit;
            // Only N and V are updated by this compare; Z and C keep the values from the slot
            // address addition.
            ctx.N = (int)counterDiff < 0;
            ctx.V = (((counter ^ limit) & (counter ^ counterDiff)) & 0x80000000) != 0;
            // Signed less-than: the loop runs for 1, 2 and 3 and exits at 4.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33957294, true);
                goto L1;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33957312, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33957344);

            ctx.R1 = 35242200;

            // The byte is read from 35242200 + 3 = 35242203.
            ctx.R0 = 3;

            // The byte is sign-extended, so negative values skip to L3.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);

            uint index = ctx.R2;
            uint indexZero = 0;
            uint indexDiff = index - indexZero;
            ctx.N = (int)indexDiff < 0;
            ctx.Z = indexDiff == 0;
            ctx.C = index >= indexZero;
            ctx.V = (((index ^ indexZero) & (index ^ indexDiff)) & 0x80000000) != 0;
            // An index of 0 is not negative and passes the test, giving the table base 35245740
            // itself.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33957336, true);
                goto L3;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33957312, 7, true);

            ctx.R0 = ctx.R2 << 2;

            ctx.R0 = ctx.R2 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33957348);

            ctx.R1 = 35245740;
            // Index 2 gives (2 + 8) << 6 = 640, so the slot is 35245740 + 640 = 35246380.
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
            ctx.R14 = 33957337;                        // Return to block 33957336 (1 insns)
            LibRecomp.ARM9.Recomp.PushActiveCall(33957336);
            Funcs.FUN_020C2DFC(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33957336)) return;
            L3: ;
            // L3 is reached after the extra call or directly when the byte is negative; R13 must
            // still equal the value the prologue left, since nothing adjusts it before the pop.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33957312, 1, true);

            uint sp = ctx.R13;

            uint popAddr = sp;

            ctx.R3 = Memory.Read32(popAddr);

            ctx.R4 = Memory.Read32(popAddr + 4);

            ctx.R5 = Memory.Read32(popAddr + 8);

            uint returnTo = Memory.Read32(popAddr + 12);
            // The four reads use the same offsets as the push, with the same sequential refund
            // after the first word.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);

            ctx.R13 = sp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1) != 0);
            // A match here is the normal return and skips the dispatch below.
            if ((returnTo & ~1u) == retAddr)
                goto L4;
            uint target = returnTo & ~1u;
            // A popped address at one of the routine's own labels re-enters it: the loop head or
            // the epilogue.
            if (target == 33957294u)
                goto L1;
            if (target == 33957336u)
                goto L3;
            // The wrapping subtraction checks [33957282, 33957352) in one compare. 33957352 -
            // 33957282 = 70 is already outside.
            if ((returnTo & ~1u) - 33957282u < 70u)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020625A0", 33957336u, returnTo);
            // TailJump receives R14 as it was before IndirectJump ran, along with the caller's
            // masked return address.
            uint linkReg = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTo);
            LibRecomp.ARM9.Recomp.TailJump(ctx, linkReg, retAddr);
            L4: ;
            // Bit 0 of the popped address sets the CPSR Thumb bit (bit 5), so an odd address
            // leaves Thumb state on.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTo & 1u) << 5), 255);
        }
    }
}
