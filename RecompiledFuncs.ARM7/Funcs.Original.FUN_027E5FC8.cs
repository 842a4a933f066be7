/*
 * Emulates a guest routine that branches on the first halfword of the structure at offset 1360 of
 * a pointer kept at a fixed address. If that halfword is not 11, it calls FUN_037FE598 and fills
 * the buffer from FUN_038050B8 with 19 and 3. If it is 11, it clears word 16, sets the halfword to
 * 8, calls FUN_037FE598, and queries FUN_027E32D0 with a 512-byte stack area and 7. It then writes
 * 19 and 0, or 19, 1, 260 and the result's offset-4 halfword when that halfword is nonzero. Every
 * path ends in FUN_0380506C with the buffer in R0.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_027E5FC8(RecompContext ctx) {
            Recomp.NoteEntry(41836488);
            uint originalReturnTarget = ctx.R14 & 0xFFFFFFFEu;
            // Besides the labels after each call, this list includes 41836548 and 41836636, which
            // are not call return addresses but entry points into shared tails; the epilogue
            // switch uses the same two.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41836512)) goto unwindResume_41836512;
                if (Recomp.TakePendingResume(41836528)) goto unwindResume_41836528;
                if (Recomp.TakePendingResume(41836532)) goto unwindResume_41836532;
                if (Recomp.TakePendingResume(41836548)) goto unwindResume_41836548;
                if (Recomp.TakePendingResume(41836568)) goto unwindResume_41836568;
                if (Recomp.TakePendingResume(41836580)) goto unwindResume_41836580;
                if (Recomp.TakePendingResume(41836596)) goto unwindResume_41836596;
                if (Recomp.TakePendingResume(41836624)) goto unwindResume_41836624;
                if (Recomp.TakePendingResume(41836628)) goto unwindResume_41836628;
                if (Recomp.TakePendingResume(41836636)) goto unwindResume_41836636;
                if (Recomp.TakePendingResume(41836640)) goto unwindResume_41836640;
            }
            Scheduler.Cycles += 42L;
            Recomp.NoteBlock(ctx, 41836488);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41836488);

            uint savedSp_41836488 = ctx.R13;
            uint tmp_41836488 = savedSp_41836488 - 16;
            Memory.Write32(tmp_41836488, ctx.R4); tmp_41836488 += 4;
            Memory.Write32(tmp_41836488, ctx.R5); tmp_41836488 += 4;
            Memory.Write32(tmp_41836488, ctx.R6); tmp_41836488 += 4;
            Memory.Write32(tmp_41836488, ctx.R14); tmp_41836488 += 4;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedSp_41836488 - 16, 4);
            ctx.R13 = savedSp_41836488 - 16;
            // Below the 16 bytes of saved registers, 512 bytes are reserved; their base is passed
            // to FUN_027E32D0.
            ctx.R13 = ctx.R13 - 512;
            ctx.R0 = Loads.Word(41836652u);
            // R5 = 19 survives every call and is written as the first buffer halfword on all three
            // paths.
            ctx.R5 = 19u;
            // R6 holds the structure pointer until the 11 branch replaces it with the halfword
            // read from FUN_027E32D0's result.
            ctx.R6 = Loads.Word(ctx.R0 + 1360u);
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836512u;
            Recomp.PushActiveCall(41836512);
            FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836512)) return;
        unwindResume_41836512:
            Scheduler.Cycles += 14L;
            // Only a first halfword of exactly 11 takes the branch; any other value, including 0,
            // goes on to the path that writes 3.
            ctx.R1 = Loads.Halfword(ctx.R6);
            {
                uint cmpLeft = ctx.R1;
                uint cmpRight = 11u;
                uint cmpResult = cmpLeft - cmpRight;
                ctx.N = (int)cmpResult < 0;
                ctx.Z = cmpResult == 0;
                ctx.C = cmpLeft >= cmpRight;
                ctx.V = ((int)(cmpLeft ^ cmpRight) & (int)(cmpLeft ^ cmpResult)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
                goto unwind_41836568;
            }
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836528u;
            Recomp.PushActiveCall(41836528);
            // R0 is still what FUN_037FE584 returned, since nothing in between changed it; the 11
            // branch passes it to FUN_037FE598 the same way.
            FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836528)) return;
        unwindResume_41836528:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836532u;
            Recomp.PushActiveCall(41836532);
            FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836532)) return;
        unwindResume_41836532:
            Scheduler.Cycles += 44L;
            Memory.Write16(ctx.R0, (ushort)ctx.R5);
            ctx.R1 = 3u;
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            Scheduler.Cycles += 22L;
            // Jumps over both 11-branch tails to the shared FUN_0380506C call, with the buffer
            // still in R0.
            goto unwind_41836640;
        // Two labels share this block: unwindResume_41836548 is reached from the pending-resume
        // check or the epilogue switch, and unwind_41836568 from the branch above.
        unwindResume_41836548:
        unwind_41836568:
            Scheduler.Cycles += 48L;
            // R4 = 0 clears word 16 here and is reused later as the zero second halfword on the
            // zero-result path.
            ctx.R4 = 0u;
            Memory.Write32(ctx.R6 + 16u, ctx.R4);
            ctx.R1 = 8u;
            Memory.Write16(ctx.R6, (ushort)ctx.R1);
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836568u;
            Recomp.PushActiveCall(41836568);
            FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836568)) return;
        unwindResume_41836568:
            Scheduler.Cycles += 12L;
            // FUN_027E32D0 gets the base of the 512-byte area and 7; its R0 result is then read as
            // a halfword at offset 4.
            ctx.R0 = ctx.R13;
            ctx.R1 = 7u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41836580u;
            Recomp.PushActiveCall(41836580);
            FUN_027E32D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836580)) return;
        unwindResume_41836580:
            Scheduler.Cycles += 14L;
            ctx.R6 = Loads.Halfword(ctx.R0 + 4u);
            {
                uint cmpLeft = ctx.R6;
                uint cmpRight = 0u;
                uint cmpResult = cmpLeft - cmpRight;
                ctx.N = (int)cmpResult < 0;
                ctx.Z = cmpResult == 0;
                ctx.C = cmpLeft >= cmpRight;
                ctx.V = ((int)(cmpLeft ^ cmpRight) & (int)(cmpLeft ^ cmpResult)) < 0;
            }
            // A zero halfword takes the short tail that writes 19 and 0; a nonzero one, such as 3,
            // gives the four halfwords 19, 1, 260, 3.
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
                goto unwind_41836624;
            }
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836596u;
            Recomp.PushActiveCall(41836596);
            FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836596)) return;
        unwindResume_41836596:
            Scheduler.Cycles += 84L;
            Memory.Write16(ctx.R0, (ushort)ctx.R5);
            ctx.R1 = 1u;
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            ctx.R1 = 260u;
            Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 6u, (ushort)ctx.R6);
            Scheduler.Cycles += 22L;
            goto unwind_41836640;
        unwindResume_41836624:
        unwind_41836624:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836628u;
            Recomp.PushActiveCall(41836628);
            FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836628)) return;
        unwindResume_41836628:
            Scheduler.Cycles += 36L;
            Memory.Write16(ctx.R0, (ushort)ctx.R5);
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R4);
        // The buffer paths from each branch meet here, and unwindResume_41836636 enters at the
        // same spot.
        unwindResume_41836636:
        unwind_41836640:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836640u;
            Recomp.PushActiveCall(41836640);
            FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836640)) return;
        unwindResume_41836640:
            Scheduler.Cycles += 14L;
            // Freeing the 512 bytes first lets the pops find the registers saved at entry.
            ctx.R13 = ctx.R13 + 512;

            uint tmp_41836644 = ctx.R13;
            uint savedSp_41836644 = tmp_41836644;
            ctx.R4 = Memory.Read32(tmp_41836644); tmp_41836644 += 4;
            ctx.R5 = Memory.Read32(tmp_41836644); tmp_41836644 += 4;
            ctx.R6 = Memory.Read32(tmp_41836644); tmp_41836644 += 4;
            ctx.R14 = Memory.Read32(tmp_41836644); tmp_41836644 += 4;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedSp_41836644, 4);
            ctx.R13 = savedSp_41836644 + 16;

            uint targetPC_41836644 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetPC_41836644, (targetPC_41836644 & 1) != 0);
            // A popped target equal to one of the three internal entry addresses jumps back into
            // the body. Other targets from 41836490 up to 41836651 raise a jump error, and the
            // rest become indirect tail jumps.
            if ((targetPC_41836644 & ~1u) != originalReturnTarget) {
                switch (targetPC_41836644 & ~1u) {
                    case 41836548u: goto unwindResume_41836548;
                    case 41836624u: goto unwindResume_41836624;
                    case 41836636u: goto unwindResume_41836636;
                }
                if ((targetPC_41836644 & ~1u) - 41836490u < 162u) {
                    throw Recomp.JumpError("FUN_027E5FC8", 41836648u, targetPC_41836644);
                }
                uint targetReturnAddressOrSpill_41836644 = ctx.R14;
                Recomp.IndirectJump(ctx, targetPC_41836644);
                Recomp.TailJump(ctx, targetReturnAddressOrSpill_41836644, originalReturnTarget);
            }
            // Restores the Thumb state from bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & ~((uint)1 << 5) | (ctx.R14 & 1) << 5, 0xff);
        }
    }
}
