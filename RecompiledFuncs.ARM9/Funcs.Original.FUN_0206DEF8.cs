/*
 * Runs a Thumb routine on the emulated ARM9 registers that takes an object pointer in R0 and
 * stores the constant 0x02100C2C in its first word. When the word at offset 36 is nonzero, it
 * calls FUN_02026998 with R0 = ~27 and keeps that result in R4. It then writes 28 and 1 into the
 * two words at the address FUN_02026E04 returns and, if R4 is nonzero, passes R4 and the offset-36
 * word to FUN_0206DF3C. Every path then clears the word that offset 8 points to, calls
 * FUN_0205799C on the object and returns the object pointer in R0.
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
    /// Original C name: FUN_0206DEF8
    /// </summary>
    public static partial class Original
    {
        public static void FUN_0206DEF8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206DEF8);
            // rp is the caller's return address with the Thumb bit cleared; the epilogue compares
            // the popped address with it to tell a plain return from a jump elsewhere.
            uint rp = ctx.R14 & ~1U;
            // Each resume address is the point just after one of the calls below, so a pending
            // resume re-enters at that label without rerunning the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206DF0E)) goto L_0206DF0E;
                if (Recomp.TakePendingResume(0x0206DF14)) goto L_0206DF14;
                if (Recomp.TakePendingResume(0x0206DF28)) goto L_0206DF28;
                if (Recomp.TakePendingResume(0x0206DF34)) goto L_0206DF34;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DEE0, 4, true) + CPUTiming.FetchCycles(0x0206DF00, 3, true);
            Recomp.NoteBlock(ctx, 0x0206DEF8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206DEF8);
            }
            // Pushes R3, R4, R5 and R14 as a 16-byte frame, lowest address first; the epilogue
            // reads them back in that order.
            uint t167 = ctx.R13;
            uint t171 = t167 - 16U;
            Memory.Write32(t171, ctx.R3);
            Memory.Write32(t171 + 4, ctx.R4);
            Memory.Write32(t171 + 8, ctx.R5);
            Memory.Write32(t171 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t171, 4, true);
            ctx.R13 = t167 - 16U;
            // R5 holds the object pointer for the rest of the routine, because each call may
            // overwrite R0.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206DF38);
            ctx.R0 = 0x02100C2CU;
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 36);
            uint t176 = ctx.R0;
            uint t177 = 0U;
            uint t178 = t176 - t177;
            ctx.Z = t178 == 0U;
            ctx.C = t176 >= t177;
            ctx.V = (int)((t176 ^ t177) & (t176 ^ t178)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206DF28, true);
                goto L_0206DF28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DF00, 4, true);
            ctx.R0 = 27U;
            // ~27 is 0xFFFFFFE4, which is -28 as a signed value; N is set and Z is clear before
            // the call.
            uint t181 = ~ctx.R0;
            ctx.N = (int)t181 < 0;
            ctx.Z = t181 == 0U;
            ctx.R0 = t181;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            // R14 gets the resume address with bit 0 set for Thumb, while the active-call stack
            // records the even address.
            ctx.R14 = 0x0206DF0F;
            Recomp.PushActiveCall(0x0206DF0E);
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the routine returns here unless TryResumeAt accepts this address,
            // leaving its frame on the emulated stack.
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206DF0E)) return;
L_0206DF0E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DF00, 3, true);
            // Adding zero copies R0 into R4 with N and Z taken from the value; C and V always come
            // out false.
            uint t190 = ctx.R0;
            uint t194 = 0U;
            uint t195 = t190 + t194;
            ctx.N = (int)t195 < 0;
            ctx.Z = t195 == 0U;
            ctx.C = t195 < t190;
            ctx.V = (int)((t190 ^ t195) & (t194 ^ t195)) < 0;
            ctx.R4 = t195;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x0206DF15;
            Recomp.PushActiveCall(0x0206DF14);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206DF14)) return;
L_0206DF14:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DF00, 6, true);
            ctx.R1 = 28U;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1U;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint t204 = ctx.R4;
            // R4 still holds the FUN_02026998 result; zero skips the FUN_0206DF3C call.
            ctx.Z = t204 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206DF28, true);
                goto L_0206DF28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DF20, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 36);
            uint t207 = ctx.R4;
            uint t208 = 0U;
            uint t209 = t207 + t208;
            ctx.N = (int)t209 < 0;
            ctx.Z = t209 == 0U;
            ctx.C = t209 < t207;
            ctx.V = (int)((t207 ^ t209) & (t208 ^ t209)) < 0;
            ctx.R0 = t209;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206DF3C, true);
            ctx.R14 = 0x0206DF29;
            Recomp.PushActiveCall(0x0206DF28);
            FUN_0206DF3C(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206DF28)) return;
L_0206DF28:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206DF20, 6, true);
            // The word at offset 8 is used as an address, and the word there is set to zero on
            // every path.
            ctx.R0 = Loads.Word(ctx.R5 + 8);
            ctx.R1 = 0U;
            Memory.Write32(ctx.R0, ctx.R1);
            uint t217 = ctx.R5;
            uint t218 = 0U;
            uint t219 = t217 + t218;
            ctx.N = (int)t219 < 0;
            ctx.Z = t219 == 0U;
            ctx.C = t219 < t217;
            ctx.V = (int)((t217 ^ t219) & (t218 ^ t219)) < 0;
            ctx.R0 = t219;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x0206DF35;
            Recomp.PushActiveCall(0x0206DF34);
            FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206DF34)) return;
L_0206DF34:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0206DF20, 2, true);
            uint t226 = ctx.R5;
            uint t227 = 0U;
            uint t228 = t226 + t227;
            ctx.N = (int)t228 < 0;
            ctx.Z = t228 == 0U;
            ctx.C = t228 < t226;
            ctx.V = (int)((t226 ^ t228) & (t227 ^ t228)) < 0;
            ctx.R0 = t228;
            uint t231 = ctx.R13;
            uint t232 = t231;
            ctx.R3 = Memory.Read32(t232);
            ctx.R4 = Memory.Read32(t232 + 4);
            ctx.R5 = Memory.Read32(t232 + 8);
            uint rpcWB235 = Memory.Read32(t232 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t232, 4, false);
            ctx.R13 = t231 + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(rpcWB235, (rpcWB235 & 1) != 0);
            // A popped address other than rp is dispatched: 0x0206DF28 re-enters the tail, any
            // other address from 0x0206DEFA to 0x0206DF3B raises JumpError, and outside addresses
            // go through IndirectJump and TailJump before the Thumb bit is set below.
            if ((rpcWB235 & ~1U) != rp)
            {
                if ((rpcWB235 & ~1U) == 0x0206DF28)
                {
                    goto L_0206DF28;
                }
                if ((rpcWB235 & ~1U) >= 0x0206DEFAU && (rpcWB235 & ~1U) <= 0x0206DF3BU)
                {
                    throw Recomp.JumpError("FUN_0206DEF8", 0x0206DF36, rpcWB235);
                }
                uint t236 = ctx.R14;
                Recomp.IndirectJump(ctx, rpcWB235);
                Recomp.TailJump(ctx, t236, rp);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so an odd return
            // address continues in Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (rpcWB235 & 1U) << 5, 0xFF);
        }
    }
}
