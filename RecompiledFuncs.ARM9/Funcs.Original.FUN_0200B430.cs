/*
 * Runs a Thumb routine at 0x0200B430 against the registers, flags and memory of a RecompContext,
 * and adds its cycle costs to Scheduler.Cycles. It saves R3, R4, R5 and the return address,
 * reserves 8 more bytes, and calls FUN_0200A9C4; a nonzero R0 from that call is returned at once.
 * Otherwise it calls FUN_0200AB88, FUN_0200B040 and FUN_0200AC9C in turn, then treats R0 as a base
 * address that supplies registers and stack words for FUN_0200ABE0. A nonzero result from
 * FUN_0200ABE0 is returned; otherwise the result is 2.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200B430(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200B430u);
            // __tail is the caller's return address with bit 0 cleared. The epilogue compares the
            // popped address against it to tell a plain return from any other jump.
            uint __tail = ctx.R14 & ~1u;
            // A pending resume jumps to the label just after the matching call. That skips the
            // entry cycle charge, the event check and the push, so the frame is not laid down
            // twice.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200B43Eu)) goto L_0200B43E;
                if (Recomp.TakePendingResume(0x0200B44Au)) goto L_0200B44A;
                if (Recomp.TakePendingResume(0x0200B44Eu)) goto L_0200B44E;
                if (Recomp.TakePendingResume(0x0200B452u)) goto L_0200B452;
                if (Recomp.TakePendingResume(0x0200B464u)) goto L_0200B464;
                if (Recomp.TakePendingResume(0x0200B46Au)) goto L_0200B46A;
            }
            // The fetch bases 0x0200B420, 0x0200B440 and 0x0200B460 step by 0x20. A run of
            // instructions that crosses one of those boundaries is charged with two calls.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B420u, 7, true);
            Recomp.NoteBlock(ctx, 0x0200B430u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200B430u);

            // push {r3,r4,r5,lr} stores the lowest register at the lowest address. The pop at the
            // end must read them back at the same offsets.
            uint sp = ctx.R13;
            ctx.R13 = sp - 16u;
            Memory.Write32(ctx.R13 + 0, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
            ctx.R13 = sp - 16u;
            // Reserves 8 more bytes, so the frame is 24 bytes in all. The slots at R13+0 and R13+4
            // are filled just before FUN_0200ABE0.
            ctx.R13 = ctx.R13 - 8u;
            // The caller's R1 is kept in R5 and its R3 in R4, both of which this method restores
            // on exit. R2 moves into R1 for FUN_0200A9C4.
            ctx.R5 = ctx.R1;
            ctx.R1 = ctx.R2;
            ctx.R4 = ctx.R3;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0u;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A9C4u, true);
            ctx.R14 = 0x0200B43Fu;
            Recomp.PushActiveCall(0x0200B43Eu);
            Funcs.FUN_0200A9C4(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and TryResumeAt does not claim this label, the method
            // returns without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B43Eu)) return;

        L_0200B43E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B420u, 1, true) + CPUTiming.FetchCycles(0x0200B440u, 1, true);
            // Comparing R0 with zero always sets C, because subtracting zero never borrows. A
            // nonzero R0 goes straight to the epilogue unchanged.
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B46Au, true); goto L_0200B46A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B440u, 4, true);
            ctx.R0 = 0u;
            ctx.R1 = ctx.R5;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AB88u, true);
            ctx.R14 = 0x0200B44Bu;
            Recomp.PushActiveCall(0x0200B44Au);
            Funcs.FUN_0200AB88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B44Au)) return;

        L_0200B44A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B440u, 2, true);
            // FUN_0200B040 and then FUN_0200AC9C receive the registers as the previous callee left
            // them. Nothing is set up between these calls.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B040u, true);
            ctx.R14 = 0x0200B44Fu;
            Recomp.PushActiveCall(0x0200B44Eu);
            Funcs.FUN_0200B040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B44Eu)) return;

        L_0200B44E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B440u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AC9Cu, true);
            ctx.R14 = 0x0200B453u;
            Recomp.PushActiveCall(0x0200B452u);
            Funcs.FUN_0200AC9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B452u)) return;

        L_0200B452:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200B440u, 7, true) + CPUTiming.FetchCycles(0x0200B460u, 2, true);
            // R0 from FUN_0200AC9C becomes a base address. The word at base+0x10 and the caller's
            // R3 (held in R4) fill the two reserved slots, and the first two words at the base go
            // to R2 and R3.
            ctx.R3 = ctx.R0;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = Loads.Word(ctx.R3 + 0x10);
            ctx.R1 = 4u;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            // The load goes through a copy of the base because R3 is overwritten by the second
            // word.
            uint src = ctx.R3;
            ctx.R2 = Memory.Read32(src + 0);
            ctx.R3 = Memory.Read32(src + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(src, 2, false);
            ctx.R0 = 0u;
            ctx.N = false;
            ctx.Z = true;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ABE0u, true);
            ctx.R14 = 0x0200B465u;
            Recomp.PushActiveCall(0x0200B464u);
            Funcs.FUN_0200ABE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B464u)) return;

        L_0200B464:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B460u, 2, true);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = true;
            ctx.V = false;
            // A nonzero result from FUN_0200ABE0 is returned; zero falls through. For example, if
            // FUN_0200A9C4 and FUN_0200ABE0 both return 0, R0 ends as 2.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B46Au, true); goto L_0200B46A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B460u, 1, true);
            ctx.R0 = 2u;
            ctx.N = false;
            ctx.Z = false;

        L_0200B46A:
            // 0x0200B46A pop {r4,r5,r3,pc}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200B460u, 2, true);
            // The 8 reserved bytes are released first, so the saved words sit again at R13+0 to
            // R13+12.
            ctx.R13 = ctx.R13 + 8u;
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            uint __ret = Memory.Read32(ctx.R13 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
            ctx.R13 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1) != 0);
            if ((__ret & ~1u) != __tail)
            {
                if ((__ret & ~1u) == 0x0200B46Au)
                    goto L_0200B46A;
                // Unsigned subtraction folds both bounds into one test covering 0x0200B432 up to
                // 0x0200B46E. For example, 0x0200B440 gives 0xE, which throws, while 0x0200B430
                // wraps to 0xFFFFFFFE and passes on to the indirect jump.
                if ((__ret & ~1u) - 0x0200B432u < 0x3Cu)
                    throw Recomp.JumpError("FUN_0200B430", 0x0200B46Cu, __ret);
                // The link register is read before IndirectJump, so TailJump gets the value from
                // before that jump along with the entry tail.
                uint __lr = ctx.R14;
                Recomp.IndirectJump(ctx, __ret);
                Recomp.TailJump(ctx, __lr, __tail);
            }
            // CPSR bit 5 is the Thumb bit, and it is set to follow bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__ret & 1u) << 5), 255);
        }
    }
}
