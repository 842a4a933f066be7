/*
 * Holds two Thumb routines that act on the word at offset 36 of the object in R0 and skip all work
 * when that word is zero. FUN_0206DF68 treats that word as a second object and makes one indirect
 * call on it through the table its first word points to. It takes the entry at offset 40 when the
 * incoming R1 is nonzero and the entry at offset 24 when R1 is zero. FUN_0206DF84 instead calls
 * FUN_0206BB34 with the object in R0 and the word in R1. Both keep an 8-byte frame of R3 and R14
 * and end with the same dispatch on the popped return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    /// <summary>
    /// Original C name: FUN_0206DF68
    /// </summary>
    public static partial class Original
    {
        public static void FUN_0206DF68(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206DF68);
            // rp is the caller's return address without the Thumb bit, compared against the popped
            // address in both epilogues below.
            uint rp = ctx.R14 & ~1U;
            // 0x0206DF7A and 0x0206DF80 follow the two indirect calls; 0x0206DF7C is the start of
            // the R1 == 0 path.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206DF7A)) goto L_0206DF7A;
                if (Recomp.TakePendingResume(0x0206DF7C)) goto L_0206DF7C;
                if (Recomp.TakePendingResume(0x0206DF80)) goto L_0206DF80;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DF60, 4, true);
            Recomp.NoteBlock(ctx, 0x0206DF68);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206DF68);
            }
            uint t306 = ctx.R13;
            uint t309 = t306 - 8U;
            Memory.Write32(t309, ctx.R3);
            Memory.Write32(t309 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t309, 2, true);
            ctx.R13 = t306 - 8U;
            // R0 becomes the word at offset 36; when it is zero, that zero is returned in R0 and
            // no call is made.
            ctx.R0 = Loads.Word(ctx.R0 + 36);
            uint t313 = ctx.R0;
            uint t314 = 0U;
            uint t315 = t313 - t314;
            ctx.N = (int)t315 < 0;
            ctx.Z = t315 == 0U;
            ctx.C = t313 >= t314;
            ctx.V = (int)((t313 ^ t314) & (t313 ^ t315)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206DF80, true);
                goto L_0206DF80;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DF60, 3, true);
            // Flags come from the incoming R1 before R1 is reloaded, and the load leaves them
            // alone, so the branch tests the caller's R1: R1 = 0 takes offset 24, R1 = 5 takes
            // offset 40.
            uint t321 = ctx.R1;
            uint t322 = 0U;
            uint t323 = t321 - t322;
            ctx.N = (int)t323 < 0;
            ctx.Z = t323 == 0U;
            ctx.C = t321 >= t322;
            ctx.V = (int)((t321 ^ t322) & (t321 ^ t323)) < 0;
            ctx.R1 = Loads.Word(ctx.R0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206DF7C, true);
                goto L_0206DF7C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DF60, 2, true);
            ctx.R1 = Loads.Word(ctx.R1 + 40);
            uint t334 = ctx.R1;
            ctx.R14 = 0x0206DF7B;
            Scheduler.Cycles += CPUTiming.JumpCycles(t334, (t334 & 1) != 0);
            ctx.R14 = 0x0206DF7B;
            // The callee runs with R0 = the inner object, and whatever it leaves in R0 becomes
            // this routine's result.
            Recomp.LookupFunc(t334)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206DF7A)) return;
L_0206DF7A:;
            // The plain epilogue after the R1 != 0 call pops R3 and the return address and
            // releases the 8-byte frame.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0206DF60, 1, true);
            uint t337 = ctx.R13;
            uint t338 = t337;
            ctx.R3 = Memory.Read32(t338);
            uint rpcWB339 = Memory.Read32(t338 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t338, 2, false);
            ctx.R13 = t337 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(rpcWB339, (rpcWB339 & 1) != 0);
            uint rpcWD;
            // A popped address at one of the routine's labels re-enters there; any other address
            // from 0x0206DF6A to 0x0206DF81 raises JumpError.
            if ((rpcWB339 & ~1U) != rp)
            {
                rpcWD = (rpcWB339 & ~1U);
                if (rpcWD == 0x0206DF7A) goto L_0206DF7A;
                if (rpcWD == 0x0206DF7C) goto L_0206DF7C;
                if (rpcWD == 0x0206DF80) goto L_0206DF80;
                if ((rpcWB339 & ~1U) >= 0x0206DF6AU && (rpcWB339 & ~1U) <= 0x0206DF81U)
                {
                    throw Recomp.JumpError("FUN_0206DF68", 0x0206DF7A, rpcWB339);
                }
                uint t346 = ctx.R14;
                Recomp.IndirectJump(ctx, rpcWB339);
                Recomp.TailJump(ctx, t346, rp);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (rpcWB339 & 1U) << 5, 0xFF);
            // Returning here keeps this path from falling through into L_0206DF7C.
            return;
L_0206DF7C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DF60, 2, true);
            // R1 already holds the table pointer loaded before the branch.
            ctx.R1 = Loads.Word(ctx.R1 + 24);
            uint t355 = ctx.R1;
            ctx.R14 = 0x0206DF81;
            Scheduler.Cycles += CPUTiming.JumpCycles(t355, (t355 & 1) != 0);
            ctx.R14 = 0x0206DF81;
            Recomp.LookupFunc(t355)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206DF80)) return;
L_0206DF80:;
            uint rpcWB359;
            // 0x0206DF80 as the popped address reruns this epilogue on the next stacked frame; the
            // other labels jump back into the routine.
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0206DF80, 1, true);
                uint t357 = ctx.R13;
                uint t358 = t357;
                ctx.R3 = Memory.Read32(t358);
                rpcWB359 = Memory.Read32(t358 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t358, 2, false);
                ctx.R13 = t357 + 8U;
                Scheduler.Cycles += CPUTiming.JumpCycles(rpcWB359, (rpcWB359 & 1) != 0);
                if ((rpcWB359 & ~1U) == rp)
                {
                    goto L_Exit;
                }
                rpcWD = (rpcWB359 & ~1U);
                if (rpcWD == 0x0206DF7A) goto L_0206DF7A;
                if (rpcWD == 0x0206DF7C) goto L_0206DF7C;
            } while (rpcWD == 0x0206DF80);
            if ((rpcWB359 & ~1U) >= 0x0206DF6AU && (rpcWB359 & ~1U) <= 0x0206DF81U)
            {
                throw Recomp.JumpError("FUN_0206DF68", 0x0206DF80, rpcWB359);
            }
            uint t360 = ctx.R14;
            Recomp.IndirectJump(ctx, rpcWB359);
            Recomp.TailJump(ctx, t360, rp);
L_Exit:
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (rpcWB359 & 1U) << 5, 0xFF);
        }

        public static void FUN_0206DF84(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206DF84);
            uint rp = ctx.R14 & ~1U;
            // The routine has one call, so 0x0206DF90 is its only resume point.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0206DF90)) goto L_0206DF90;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DF80, 4, true);
            Recomp.NoteBlock(ctx, 0x0206DF84);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206DF84);
            }
            uint t367 = ctx.R13;
            uint t370 = t367 - 8U;
            Memory.Write32(t370, ctx.R3);
            Memory.Write32(t370 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t370, 2, true);
            ctx.R13 = t367 - 8U;
            // R1 gets the word at offset 36 while R0 keeps the object, so FUN_0206BB34 receives
            // both; when the word is zero, the object pointer is returned in R0 unchanged.
            ctx.R1 = Loads.Word(ctx.R0 + 36);
            uint t374 = ctx.R1;
            uint t375 = 0U;
            uint t376 = t374 - t375;
            ctx.N = (int)t376 < 0;
            ctx.Z = t376 == 0U;
            ctx.C = t374 >= t375;
            ctx.V = (int)((t374 ^ t375) & (t374 ^ t376)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206DF90, true);
                goto L_0206DF90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DF80, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BB34, true);
            ctx.R14 = 0x0206DF91;
            Recomp.PushActiveCall(0x0206DF90);
            FUN_0206BB34(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206DF90)) return;
L_0206DF90:;
            uint t386;
            // An endless loop: a popped 0x0206DF90 continues and pops the next frame, while rp and
            // outside addresses both leave through L_Exit and break.
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0206DF80, 1, true);
                uint t377 = ctx.R13;
                uint t378 = t377;
                ctx.R3 = Memory.Read32(t378);
                uint rpcWB379 = Memory.Read32(t378 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t378, 2, false);
                ctx.R13 = t377 + 8U;
                Scheduler.Cycles += CPUTiming.JumpCycles(rpcWB379, (rpcWB379 & 1) != 0);
                if ((rpcWB379 & ~1U) == rp)
                {
                    goto L_Exit;
                }
                if ((rpcWB379 & ~1U) == 0x0206DF90)
                {
                    continue;
                }
                if ((rpcWB379 & ~1U) >= 0x0206DF86U && (rpcWB379 & ~1U) <= 0x0206DF91U)
                {
                    throw Recomp.JumpError("FUN_0206DF84", 0x0206DF90, rpcWB379);
                }
                // After IndirectJump and TailJump, control falls into L_Exit like a plain return.
                t386 = ctx.R14;
                Recomp.IndirectJump(ctx, rpcWB379);
                Recomp.TailJump(ctx, t386, rp);
L_Exit:
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (rpcWB379 & 1U) << 5, 0xFF);
                break;
            } while (true);
        }
    }
}
