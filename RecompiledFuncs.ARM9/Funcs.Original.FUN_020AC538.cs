/*
 * Runs the entry loop of FUN_020AC504 on the object in r0, then calls FUN_020A8EC8 with the same
 * object and r1 = 0, and returns whatever r0 that call leaves. The object is kept in r4 across the
 * first call: FUN_020AC504 restores r4 before returning, but it comes back with r0 holding the
 * count it last read. r4 and the return address are pushed on entry and popped on exit.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using Funcs = RecompiledFuncs.ARM9.Funcs;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020AC538(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020ac538/*scheduling-only*/);
            // This is the caller's return address without the Thumb bit, taken before r14 is
            // reused for the calls. The exit uses it to recognise a normal return.
            uint _R14stub = ctx.R14 & ~1u;
            // The two resume points sit just after each call, so a resumed unwind skips the
            // prologue and any call that has already finished.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AC540)) goto _rs0x020AC540;
                if (Recomp.TakePendingResume(0x020AC548)) goto _rs0x020AC548;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac520, 4, true);
            Recomp.NoteBlock(ctx, 0x020ac538);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020ac538);
            // stmdb r13!, {r4,r14}
            ctx.R13 = ctx.R13 - 8;
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            // adds r4, r0, #0x0
            {
                // Adding zero copies r0 into r4; C and V come out clear because adding zero can
                // neither carry nor overflow.
                uint _op1 = ctx.R0, _op2 = 0u;
                uint _res = _op1 + _op2;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _op1;
                ctx.V = (((int)(_op1 ^ _res) & (int)(_op2 ^ _res)) < 0);
                ctx.R4 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac504, true);
            // bl 0x020ac504
            ctx.R14 = 0x020ac541;
            Recomp.PushActiveCall(0x020AC540);
            Funcs.FUN_020AC504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC540)) return;
            _rs0x020AC540:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac540, 4, true);
            // adds r0, r4, #0x0
            {
                // Between them this add and the movs below set all four flags: the add sets C and
                // V, and the movs sets N and Z.
                uint _op1 = ctx.R4, _op2 = 0u;
                uint _res = _op1 + _op2;
                ctx.C = _res < _op1;
                ctx.V = (((int)(_op1 ^ _res) & (int)(_op2 ^ _res)) < 0);
                ctx.R0 = _res;
            }
            // movs r1, #0x0
            {
                uint _mv = 0u;
                ctx.N = (int)_mv < 0;
                ctx.Z = _mv == 0u;
                ctx.R1 = _mv;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8ec8, true);
            // bl 0x020a8ec8
            ctx.R14 = 0x020ac549;
            Recomp.PushActiveCall(0x020AC548);
            Funcs.FUN_020A8EC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC548)) return;
            _rs0x020AC548:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020ac540, 1, true);
            // ldmia r13!, {r4,r14}
            uint _RS0 = ctx.R13;
            uint _RSA0 = _RS0;
            ctx.R4 = Memory.Read32(_RSA0);
            uint _NR0 = Memory.Read32(_RSA0 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_RS0, 2, false);
            ctx.R13 = _RS0 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_NR0, (_NR0 & 1u) != 0);
            // Any address other than the caller's is an unexpected target. Inside this function it
            // raises a jump error; outside it, the address is dispatched through IndirectJump and
            // TailJump.
            if ((_NR0 & ~1u) != _R14stub)
            {
                if ((_NR0 & ~1u) >= 0x020ac53au && (_NR0 & ~1u) < 0x020ac54au) throw Recomp.JumpError("FUN_020AC538", 0x020ac548, _NR0);
                uint _RR14 = ctx.R14;
                Recomp.IndirectJump(ctx, _NR0);
                Recomp.TailJump(ctx, _RR14, _R14stub);
            }
            // Bit 0 of the popped address selects ARM or Thumb state for the code being returned
            // to.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_NR0 & 1u) << 5), 255);
            return;
        }
    }
}
