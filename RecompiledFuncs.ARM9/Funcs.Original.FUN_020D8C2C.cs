/*
 * Emulates an ARM9 Thumb routine that takes a pointer in R0 and calls the function whose address
 * sits at offset 24 of the object named by R0's first word. If that call returns nonzero, the
 * routine returns 1. Otherwise it calls FUN_02009990, picks 0x42 when that returns 1 and 0x81
 * otherwise, shifts the choice left by 2, ORs it into the halfword at R0+4 and returns 0. R4–R6
 * and LR are saved in a 16-byte stack frame and restored on exit, and cycle costs are charged to
 * the Scheduler throughout.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D8C2C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D8C2C);
            // Entry return address with the Thumb bit cleared; on exit, a popped LR equal to it
            // means an ordinary return to the caller.
            uint __jmpTarget = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Each resume address is the point just after a call or a branch target, so a
                // suspended run continues at the matching label.
                if (Recomp.TakePendingResume(0x020D8C38)) goto __resume_0;
                if (Recomp.TakePendingResume(0x020D8C40)) goto __resume_1;
                if (Recomp.TakePendingResume(0x020D8C48)) goto __resume_2;
                if (Recomp.TakePendingResume(0x020D8C4A)) goto __resume_3;
                if (Recomp.TakePendingResume(0x020D8C58)) goto __resume_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8C20,6,true);
            Recomp.NoteBlock(ctx, 0x020D8C2C);
            // Pending scheduler events run before the body once the cycle count reaches the next
            // event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x020D8C2C);
            uint r13_pre = ctx.R13;
            uint new_sp = r13_pre - 0x10;
            // R4, R5, R6 and LR go to ascending addresses in the 16-byte frame, and the exit path
            // reads them back in the same order.
            Memory.Write32(new_sp, ctx.R4);
        Memory.Write32(new_sp+4, ctx.R5);
        Memory.Write32(new_sp+8, ctx.R6);
        Memory.Write32(new_sp+12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp,4,true);
            ctx.R13 = r13_pre - 0x10;
            ctx.R6 = Loads.Word(ctx.R0);
            uint __a1 = ctx.R0;
            uint __a2 = 0;
            uint __r1 = __a1 + __a2;
            ctx.C = __r1 < __a1;
            ctx.V = (int)(((__a1 ^ __r1) & (__a2 ^ __r1))) < 0;
            // R5 keeps the incoming R0 for the halfword update at R5+4, after both calls have
            // overwritten R0.
            ctx.R5 = __r1;
            ctx.R6 = Loads.Word(ctx.R6+24);
            uint __r0 = 1;
            ctx.N = (int)__r0 < 0;
            ctx.Z = __r0 == 0;
            // R4 = 1 is the result returned when the callback yields nonzero.
            ctx.R4 = __r0;
            uint __jmpTarget1 = ctx.R6;
            // The return address has bit 0 set so the callee comes back in Thumb state.
            ctx.R14 = 0x020D8C39;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jmpTarget1,(__jmpTarget1 & 1u) != 0);
            ctx.R14 = 0x020D8C39;
            Recomp.LookupFunc(__jmpTarget1)(ctx);
            // While unwinding, execution continues here only if this address is the resume point;
            // otherwise control leaves the routine.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D8C38)) return;
__resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8C20,2,true);
            uint __a3 = ctx.R0;
            uint __a4 = 0;
            uint __r2 = __a3 - __a4;
            ctx.N = (int)__r2 < 0;
            ctx.Z = __r2 == 0;
            ctx.C = __a3 >= __a4 ;
            ctx.V = (int)(((__a3 ^ __a4) & (__a3 ^ __r2))) < 0;
            // A nonzero callback result skips straight to the exit with R4 still 1.
            if (ctx.Z==false) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8C58,true);
                goto __resume_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8C20,2,true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02009990,true);
            ctx.R14 = 0x020D8C41;
            Recomp.PushActiveCall(0x020D8C40); FUN_02009990(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D8C40)) return;
__resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8C40,2,true);
            uint __r3 = ctx.R0 - 1;
            ctx.Z = __r3 == 0;
            // A result of exactly 1 from FUN_02009990 selects 0x42; any other value falls through
            // to 0x81.
            if (ctx.Z==false) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8C48,true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8C40,2,true);
                ctx.R0 = 0x42;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8C4a,true);
                goto __resume_3;
            }
__resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8C40,1,true);
            ctx.R0 = 0x81;
__resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8C40,7,true);
            // Worked numbers: 0x42 << 2 = 0x108 and 0x81 << 2 = 0x204. The shift left and right by
            // 16 keeps only the low 16 bits before the OR with the stored halfword.
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = Loads.Halfword(ctx.R5+4);
            ctx.R0 = ctx.R0 >> 16;
            // R4 = 0 makes this path return 0.
            ctx.R4 = 0;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R5+4, (ushort)ctx.R0);
__resume_4:
            do {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D8C40,2,true);
            uint __a5 = ctx.R4;
            uint __a6 = 0;
            uint __r4 = __a5 + __a6;
            ctx.N = (int)__r4 < 0;
            ctx.Z = __r4 == 0;
            ctx.C = __r4 < __a5;
            ctx.V = (int)(((__a5 ^ __r4) & (__a6 ^ __r4))) < 0;
            // R0 takes R4 as the return value: 1 after a nonzero callback, 0 after the halfword
            // update.
            ctx.R0 = __r4;
            uint r13_pre1 = ctx.R13;
            uint __frame = r13_pre1;
            ctx.R4 = Memory.Read32(__frame);
        ctx.R5 = Memory.Read32(__frame+4);
        ctx.R6 = Memory.Read32(__frame+8);
        uint __lr = Memory.Read32(__frame+12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__frame,4,false);
            ctx.R13 = r13_pre1 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(__lr,(__lr & 1) != 0);
            if ((__lr & ~1u) == __jmpTarget) goto __linkto_0;
            switch (__lr & ~1u) {
            case 0x020D8C38: goto __resume_0;
            case 0x020D8C48: goto __resume_2;
            case 0x020D8C4A: goto __resume_3;
            case 0x020D8C58: goto __resume_4;
            default:
                // An LR inside this routine that matches no label cannot be continued, so it
                // raises a jump error. Addresses outside the routine go through an indirect jump
                // and then a tail jump.
                if ((__lr & ~1u) >= 0x020D8C2E && (__lr & ~1u) < 0x020D8C5C) throw Recomp.JumpError("FUN_020D8C2C",0x020D8C5A,__lr);
                break;
            }
            uint __saveLr = ctx.R14;
            Recomp.IndirectJump(ctx, __lr);
            Recomp.TailJump(ctx, __saveLr, __jmpTarget);
__linkto_0:
            ctx.WriteCPSR(unchecked((uint)((ctx.CPSR & ~0x20) | ((__lr & 1) << 5))), 0xff);
            return;
            } while (false);
        }
    }
}
