/*
 * Runs a Thumb routine that takes an object pointer in R0 and a second pointer in R1, passes both
 * to FUN_0202B040, then stores the constant 0x02100C00 in the object's first word. It then makes
 * two indirect calls. The first has R0 = the R1 pointer and goes through the entry at offset 24 of
 * the table its first word points to. The second has R0 = the object and R1 = R2 = 1, and goes
 * through offset 20 of the table named by the constant just stored. Between them the R1 pointer is
 * saved at offset 24 of the object, and the object pointer is returned in R0.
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
    /// Original C name: FUN_0206DF3C
    /// </summary>
    public static partial class Original
    {
        public static void FUN_0206DF3C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206DF3C);
            // rp is the caller's return address without the Thumb bit; a popped address equal to
            // it is the plain return.
            uint rp = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206DF46)) goto L_0206DF46;
                if (Recomp.TakePendingResume(0x0206DF52)) goto L_0206DF52;
                if (Recomp.TakePendingResume(0x0206DF60)) goto L_0206DF60;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DF20, 2, true) + CPUTiming.FetchCycles(0x0206DF40, 3, true);
            Recomp.NoteBlock(ctx, 0x0206DF3C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206DF3C);
            }
            uint t239 = ctx.R13;
            uint t243 = t239 - 16U;
            Memory.Write32(t243, ctx.R3);
            Memory.Write32(t243 + 4, ctx.R4);
            Memory.Write32(t243 + 8, ctx.R5);
            Memory.Write32(t243 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t243, 4, true);
            ctx.R13 = t239 - 16U;
            // R5 keeps the object and R4 the R1 pointer across calls; R0 and R1 reach FUN_0202B040
            // unchanged.
            ctx.R5 = ctx.R0;
            uint t247 = ctx.R1;
            uint t248 = 0U;
            uint t249 = t247 + t248;
            ctx.N = (int)t249 < 0;
            ctx.Z = t249 == 0U;
            ctx.C = t249 < t247;
            ctx.V = (int)((t247 ^ t249) & (t248 ^ t249)) < 0;
            ctx.R4 = t249;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B040, true);
            ctx.R14 = 0x0206DF47;
            Recomp.PushActiveCall(0x0206DF46);
            FUN_0202B040(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206DF46)) return;
L_0206DF46:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DF40, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206DF64);
            ctx.R0 = 0x02100C00U;
            Memory.Write32(ctx.R5, ctx.R0);
            uint t257 = ctx.R4;
            uint t258 = 0U;
            uint t259 = t257 + t258;
            ctx.N = (int)t259 < 0;
            ctx.Z = t259 == 0U;
            ctx.C = t259 < t257;
            ctx.V = (int)((t257 ^ t259) & (t258 ^ t259)) < 0;
            ctx.R0 = t259;
            // Two loads: the first word of the R1 pointer, then the word at offset 24 of what it
            // points to, which is the call target.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 24);
            uint t270 = ctx.R1;
            ctx.R14 = 0x0206DF53;
            Scheduler.Cycles += CPUTiming.JumpCycles(t270, (t270 & 1) != 0);
            ctx.R14 = 0x0206DF53;
            // LookupFunc turns the loaded address into a callable handler; unlike the direct
            // calls, no active-call entry is pushed here.
            Recomp.LookupFunc(t270)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206DF52)) return;
L_0206DF52:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DF40, 7, true);
            Memory.Write32(ctx.R5 + 24, ctx.R4);
            uint t280 = ctx.R5;
            uint t281 = 0U;
            uint t282 = t280 + t281;
            // Adding zero moves R5 to R0 but writes only C and V; N and Z come from the constant 1
            // loaded into R2 just after.
            ctx.C = t282 < t280;
            ctx.V = (int)((t280 ^ t282) & (t281 ^ t282)) < 0;
            ctx.R0 = t282;
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R1 = 1U;
            ctx.R3 = Loads.Word(ctx.R3 + 20);
            uint t285 = 1U;
            ctx.N = (int)t285 < 0;
            ctx.Z = t285 == 0U;
            ctx.R2 = t285;
            uint t291 = ctx.R3;
            ctx.R14 = 0x0206DF61;
            Scheduler.Cycles += CPUTiming.JumpCycles(t291, (t291 & 1) != 0);
            ctx.R14 = 0x0206DF61;
            Recomp.LookupFunc(t291)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206DF60)) return;
L_0206DF60:;
            uint rpcWB300;
            uint rpcWD;
            // A popped address equal to rp exits, 0x0206DF52 re-enters after the first indirect
            // call, and 0x0206DF60 reruns this epilogue on the next stacked frame.
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0206DF60, 2, true);
                uint t293 = ctx.R5;
                uint t294 = 0U;
                uint t295 = t293 + t294;
                ctx.N = (int)t295 < 0;
                ctx.Z = t295 == 0U;
                ctx.C = t295 < t293;
                ctx.V = (int)((t293 ^ t295) & (t294 ^ t295)) < 0;
                ctx.R0 = t295;
                uint t298 = ctx.R13;
                uint t299 = t298;
                ctx.R3 = Memory.Read32(t299);
                ctx.R4 = Memory.Read32(t299 + 4);
                ctx.R5 = Memory.Read32(t299 + 8);
                rpcWB300 = Memory.Read32(t299 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t299, 4, false);
                ctx.R13 = t298 + 16U;
                Scheduler.Cycles += CPUTiming.JumpCycles(rpcWB300, (rpcWB300 & 1) != 0);
                if ((rpcWB300 & ~1U) == rp)
                {
                    goto L_Exit;
                }
                rpcWD = (rpcWB300 & ~1U);
                if (rpcWD == 0x0206DF52) goto L_0206DF52;
            } while (rpcWD == 0x0206DF60);
            if ((rpcWB300 & ~1U) >= 0x0206DF3EU && (rpcWB300 & ~1U) <= 0x0206DF67U)
            {
                throw Recomp.JumpError("FUN_0206DF3C", 0x0206DF62, rpcWB300);
            }
            // Outside addresses go through IndirectJump and TailJump and then reach L_Exit, so the
            // Thumb bit is still taken from the popped address.
            uint t301 = ctx.R14;
            Recomp.IndirectJump(ctx, rpcWB300);
            Recomp.TailJump(ctx, t301, rp);
L_Exit:
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (rpcWB300 & 1U) << 5, 0xFF);
        }
    }
}
