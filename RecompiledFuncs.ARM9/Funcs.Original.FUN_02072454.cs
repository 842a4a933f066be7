/*
 * Runs a 160-byte stack buffer through four calls in a fixed order, each given the buffer's
 * address in R0. FUN_0202E01C also gets a fixed constant and 0, FUN_0202E128 gets the first
 * argument times 8, and FUN_0202E19C gets the second argument and 8. FUN_0202E040 gets the buffer
 * alone. R4–R6 and LR are saved around the sequence, and R0 on return is whatever FUN_0202E040
 * left there.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02072454(RecompContext ctx)
        {
            Recomp.NoteEntry(34022484u);
            
            // self is the caller's return address without the Thumb bit; the epilogue uses it to
            // tell a normal return from a jump elsewhere.
            uint self = ctx.R14 & ~1u;
            
            // On a resume after unwinding, jump to the point just after the call whose return
            // address was recorded, skipping the prologue and earlier calls.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34022504u)) goto resume_0x02072468;
                if (Recomp.TakePendingResume(34022512u)) goto resume_0x02072470;
                if (Recomp.TakePendingResume(34022522u)) goto resume_0x0207247A;
                if (Recomp.TakePendingResume(34022528u)) goto resume_0x02072480;
            }
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022464u, 6, true) + CPUTiming.FetchCycles(34022496u, 4, true);
            
            Recomp.NoteBlock(ctx, 34022484u);
            
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34022484u);
            }
            
            // Push four words, then lower SP by another 160 bytes for the buffer, so the buffer
            // lies below the saved registers; the epilogue must add the 160 back before popping.
            uint __prologueSp = ctx.R13;
            
            uint __stackTarget = __prologueSp - 16u;
            
            Write32(__stackTarget, ctx.R4);
            Write32(__stackTarget + 4u, ctx.R5);
            Write32(__stackTarget + 8u, ctx.R6);
            Write32(__stackTarget + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackTarget, 4, true);
            ctx.R13 = __prologueSp - 16u;
            
            ctx.R13 = ctx.R13 - 160;
            
            // R5 holds the first argument, R4 the second and R6 the buffer address; every later
            // call site reloads R0 from R6 rather than relying on R0 surviving a call.
            ctx.R4 = ctx.R1;
            
            ctx.R6 = ctx.R13;
            
            ctx.R5 = ctx.R0;
            
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34022532u);
            
            // The constant is passed unchanged as R1, with R2 = 0, to the first call.
            ctx.R1 = 34611341u;
            
            uint __lu0 = ctx.R6;
            
            uint __lu1 = (0u);
            
            uint __lu2 = __lu0 + __lu1;
            
            ctx.C = __lu2 < __lu0;
            
            ctx.V = (int)(((__lu0 ^ __lu2) & (__lu1 ^ __lu2))) < 0;
            
            ctx.R0 = __lu2;
            
            uint __mov0 = (0u);
            
            ctx.N = (int)__mov0 < 0;
            
            ctx.Z = __mov0 == 0;
            
            ctx.R2 = __mov0;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
            
            ctx.R14 = 34022505u;
            Recomp.PushActiveCall(34022504u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            
            // If the call left the runtime unwinding and this site can't take the resume, return
            // at once; the later calls and the epilogue don't run.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34022504u)) return;
            resume_0x02072468:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022496u, 4, true);
            
            uint __lu3 = ctx.R6;
            
            uint __lu4 = (0u);
            
            uint __lu5 = __lu3 + __lu4;
            
            ctx.V = (int)(((__lu3 ^ __lu5) & (__lu4 ^ __lu5))) < 0;
            
            ctx.R0 = __lu5;
            
            // R1 = first argument shifted left 3, i.e. times 8, so 5 gives 40; bits shifted past
            // bit 31 are lost, and C takes bit 29 of R5, the last bit shifted out.
            uint __mov1 = ctx.R5 << 3;
            
            ctx.N = (int)__mov1 < 0;
            
            ctx.Z = __mov1 == 0;
            
            ctx.C = (ctx.R5 & (1u << 29)) != 0;
            
            ctx.R1 = __mov1;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(33743144u, true);
            
            ctx.R14 = 34022513u;
            Recomp.PushActiveCall(34022512u);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34022512u)) return;
            resume_0x02072470:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022496u, 5, true);
            
            ctx.R0 = ctx.R6;
            
            // R1 = the second argument, kept in R4 since entry, and R2 = 8.
            uint __lu6 = ctx.R4;
            
            uint __lu7 = (0u);
            
            uint __lu8 = __lu6 + __lu7;
            
            ctx.C = __lu8 < __lu6;
            
            ctx.V = (int)(((__lu6 ^ __lu8) & (__lu7 ^ __lu8))) < 0;
            
            ctx.R1 = __lu8;
            
            uint __mov2 = (8u);
            
            ctx.N = (int)__mov2 < 0;
            
            ctx.Z = __mov2 == 0;
            
            ctx.R2 = __mov2;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
            
            ctx.R14 = 34022523u;
            Recomp.PushActiveCall(34022522u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34022522u)) return;
            resume_0x0207247A:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022496u, 3, true);
            
            uint __lu9 = ctx.R6;
            
            uint __lu10 = (0u);
            
            uint __lu11 = __lu9 + __lu10;
            
            ctx.N = (int)__lu11 < 0;
            
            ctx.Z = __lu11 == 0;
            
            ctx.C = __lu11 < __lu9;
            
            ctx.V = (int)(((__lu9 ^ __lu11) & (__lu10 ^ __lu11))) < 0;
            
            ctx.R0 = __lu11;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            
            ctx.R14 = 34022529u;
            Recomp.PushActiveCall(34022528u);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34022528u)) return;
            resume_0x02072480:
            
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34022528u, 2, true);
            
            // Free the 160-byte buffer first so SP points at the saved R4 again.
            ctx.R13 = ctx.R13 + 160;
            
            uint __spS = ctx.R13;
            
            uint __stackSource = __spS;
            
            ctx.R4 = Read32(__stackSource);
            ctx.R5 = Read32(__stackSource + 4u);
            ctx.R6 = Read32(__stackSource + 8u);
            uint __newPcValue = Read32(__stackSource + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackSource, 4, false);
            ctx.R13 = __spS + 16u;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(__newPcValue, (__newPcValue & 1u) != 0);
            // Returning to the caller's own address needs nothing more; an address inside this
            // function raises a jump error, and any other address goes through an indirect jump
            // and a tail jump.
            if ((__newPcValue & ~1u) != self) {
            if ((__newPcValue & ~1u) - 34022486u < 50u)
                throw Recomp.JumpError("FUN_02072454", 34022530u, __newPcValue);

            uint __lr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __newPcValue);
            LibRecomp.ARM9.Recomp.TailJump(ctx, __lr, self);
            }
            // Bit 0 of the popped address sets the CPSR T flag (bit 5), matching Thumb or ARM
            // state to the return target.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__newPcValue & 1u) << 5), 255);
        }
    }
}
