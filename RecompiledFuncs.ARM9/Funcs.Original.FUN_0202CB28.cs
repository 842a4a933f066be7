/*
 * Stores a fixed word at offset 0 of the object in R0. If the object's pointer at offset 16 is
 * nonzero, it calls a function found through that pointer. It then calls FUN_0205799C with the
 * object and returns the object pointer in R0. R4 holds the object across both calls and is saved
 * with LR in an 8-byte frame that the final pop restores.
 */
using NTRModern.ARM9;
using Recomp = LibRecomp.ARM9.Recomp;
using Loads = LibRecomp.ARM9.Loads;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202CB28(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202CB28u);
            var __tailReturn = ctx.R14 & ~1u;
            // ---- resume landing pad (PC reloaded after bl yields) ----
            if (Recomp.HasPendingResume)
            {
                // The resume targets are the points right after each of the two calls, so a
                // yielded callee continues with the remaining steps instead of repeating the
                // store.
                if (Recomp.TakePendingResume(0x0202CB3Cu)) goto L_0202CB3C;
                if (Recomp.TakePendingResume(0x0202CB42u)) goto L_0202CB42;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CB20u, 7, true);
            Recomp.NoteBlock(ctx, 0x0202CB28u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            { Recomp.HandleEvents(ctx, 0x0202CB28u); }
            {
                // Pushes R4 and LR into two words below the stack pointer. The pointer moves only
                // after both writes.
                uint __t0 = ctx.R13;
                uint __base = __t0 - 8u;
                Memory.Write32(__base, ctx.R4);
                Memory.Write32(__base + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 2, true);
                ctx.R13 = __t0 - 8u;
            }
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202CB48u);
            // The constant read from the literal pool at 0x0202CB48 overwrites the object's first
            // word before either call runs.
            ctx.R0 = 34581984u;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 16u);
            uint __t7 = ctx.R0;
            uint __t8 = 0u;
            uint __t9 = __t7 - __t8;
            ctx.N = ((int)__t9) < 0;
            ctx.Z = (__t9 == 0u);
            ctx.C = __t7 >= __t8;
            ctx.V = ((int)(__t7 ^ __t8) & (int)(__t7 ^ __t9)) < 0;
            uint __callTarget;
            // A zero word at offset 16 skips the indirect call.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CB3Cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CB20u, 3, true);
                // This is a double indirection: the first word of the object at offset 16 points
                // to a table whose entry at offset 12 is the call target. R0 still holds that
                // object as the first argument, and LookupFunc maps the address to its handler. No
                // active call is pushed here, but unwinding is still checked afterward.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12u);
                __callTarget = ctx.R1;
                ctx.R14 = 0x0202CB3Du;
                Scheduler.Cycles += CPUTiming.JumpCycles(__callTarget, (__callTarget & 1u) != 0);
                ctx.R14 = 0x0202CB3Du;
                LibRecomp.ARM9.Recomp.LookupFunc(__callTarget).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202CB3Cu)) return;
            }
            L_0202CB3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CB20u, 2, true) + CPUTiming.FetchCycles(0x0202CB40u, 1, true);
            // R0 is reloaded from R4 because the indirect call may have changed it, so
            // FUN_0205799C receives the object pointer.
            uint __t20 = ctx.R4;
            uint __t21 = 0u;
            uint __t22 = __t20 + __t21;
            ctx.N = ((int)__t22) < 0;
            ctx.Z = (__t22 == 0u);
            ctx.C = __t22 < __t20;
            ctx.V = ((int)(__t20 ^ __t22) & (int)(__t21 ^ __t22)) < 0;
            ctx.R0 = __t22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x0202CB43u;
            Recomp.PushActiveCall(0x0202CB42u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202CB42u)) return;
            L_0202CB42:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202CB40u, 2, true);
            {
                // The object pointer is returned in R0.
                uint __t35 = ctx.R4;
                uint __t36 = 0u;
                uint __t37 = __t35 + __t36;
                ctx.N = ((int)__t37) < 0;
                ctx.Z = (__t37 == 0u);
                ctx.C = __t37 < __t35;
                ctx.V = ((int)(__t35 ^ __t37) & (int)(__t36 ^ __t37)) < 0;
                ctx.R0 = __t37;
            }
            uint __r3;
            {
                // Pops R4 and the return address. A match with the caller's LR ends normally, and
                // 0x0202CB3C re-enters after the indirect call. Other addresses in this routine's
                // range raise JumpError, and the rest go through IndirectJump and TailJump.
                uint __t39 = ctx.R13;
                uint __base = __t39;
                ctx.R4 = Memory.Read32(__base);
                __r3 = Memory.Read32(__base + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 2, false);
                ctx.R13 = __t39 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__r3, (__r3 & 1u) != 0);
                if ((__r3 & ~1u) == __tailReturn) goto L_poppedPC;
                if ((__r3 & ~1u) == 0x0202CB3Cu) goto L_0202CB3C;
                if ((__r3 & ~1u) >= 0x0202CB2Au && (__r3 & ~1u) <= 0x0202CB4Bu) throw Recomp.JumpError("FUN_0202CB28", 0x0202CB44u, __r3);
                var __savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, __r3);
                Recomp.TailJump(ctx, __savedLR, __tailReturn);
            }
            // CPSR bit 5 follows the low bit of the popped return address, selecting Thumb or ARM
            // state.
            L_poppedPC:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (__r3 & 1u) << 5);
        }
    }
}
