/*
 * Emulates a Thumb routine that takes an object in R0 and writes 34603272 into its first word, the
 * word FUN_02069290 reads to find its offset-16 call target. It then calls the offset-12 table
 * entry of the objects held at offsets 148 and 152, passes the object to FUN_0202BAE0 and returns
 * the same pointer in R0. R4 carries the object through all three calls, and each label after a
 * call also serves as a resume entry.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recompilation of known function at 0x02069368.
        /// </summary>
        /// <param name="ctx">Register context.</param>
        public static void FUN_02069368(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02069368);
            uint __retAddr = ctx.R14 & 0xFFFFFFFE;
            // While a resume is pending, execution continues at the label after the interrupted
            // call and skips the prologue and cycle charge.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206937C)) goto L_0206937C;
                if (Recomp.TakePendingResume(0x02069388)) goto L_02069388;
                if (Recomp.TakePendingResume(0x0206938E)) goto L_0206938E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069360, 10, true);
            Recomp.NoteBlock(ctx, 0x02069368);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069368);
            // Pushes R4 and LR as an 8-byte frame so that R4 can hold the object across the calls.
            uint __sp = ctx.R13;
            uint __frame = __sp - 8;
            Memory.Write32(__frame, ctx.R4);
            Memory.Write32(__frame + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__frame, 2, true);
            ctx.R13 = __sp - 8;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069394);
            ctx.R0 = 34603272;
            // Replaces the object's first word before the slot objects are called.
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R4;
            uint firstSlot = ctx.R0 + 148;
            ctx.N = (int)firstSlot < 0;
            ctx.Z = firstSlot == 0;
            ctx.C = firstSlot < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ firstSlot) & (148 ^ firstSlot)) < 0;
            ctx.R0 = firstSlot;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            // 0x0206937D is L_0206937C with the Thumb bit set, so this call returns to its resume
            // label.
            ctx.R14 = 33985405;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
            ctx.R14 = 33985405;
            Recomp.LookupFunc(ctx.R1).Invoke(ctx);
            // An unwinding call that does not resume here makes the function return at once.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206937C)) return;
L_0206937C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069360, 2, true) + CPUTiming.FetchCycles(0x02069380, 4, true);
            ctx.R0 = ctx.R4;
            // The same offset-12 call is made for the object at offset 152.
            uint secondSlot = ctx.R0 + 152;
            ctx.N = (int)secondSlot < 0;
            ctx.Z = secondSlot == 0;
            ctx.C = secondSlot < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ secondSlot) & (152 ^ secondSlot)) < 0;
            ctx.R0 = secondSlot;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            ctx.R14 = 33985417;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
            ctx.R14 = 33985417;
            Recomp.LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069388)) return;
L_02069388:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069380, 3, true);
            // Flags are set as moving R4 into R0 would set them, and the object goes to
            // FUN_0202BAE0 as R0.
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33733344, true);
            ctx.R14 = 33985423;
            Recomp.PushActiveCall(0x0206938E);
            Funcs.FUN_0202BAE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206938E)) return;
L_0206938E:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02069380, 2, true);
            // R0 is reset to the object after the call, so the caller receives the object pointer
            // rather than whatever FUN_0202BAE0 left in R0.
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R4;
            uint __t = ctx.R13;
            ctx.R4 = Memory.Read32(__t + 0);
            uint __savedLR = Memory.Read32(__t + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__t, 2, false);
            ctx.R13 = __t + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__savedLR, (__savedLR & 1) != 0);
            // A different popped LR resumes at a known label. Otherwise it raises a jump error
            // when it falls from 0x0206936A up to but not including 0x02069398, and it is
            // dispatched through IndirectJump and TailJump in all other cases.
            if ((__savedLR & 0xFFFFFFFE) != __retAddr)
            {
                switch (__savedLR & 0xFFFFFFFE)
                {
                    case 33985404: goto L_0206937C;
                    case 33985416: goto L_02069388;
                }
                if ((__savedLR & 0xFFFFFFFE) - 33985386 < 46) throw Recomp.JumpError("FUN_02069368", 33985424, __savedLR);
                uint __retLR = ctx.R14;
                Recomp.IndirectJump(ctx, __savedLR);
                Recomp.TailJump(ctx, __retLR, __retAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~32u | (__savedLR & 1u) << 5, 0xFF);
        }
    }
}
