/*
 * Runs the entry loop of FUN_020AC504 on the object in r0, zeroes the word at offset 0x28 of that
 * object, and then calls FUN_020AC1CC with the object and r1 = 1. The zeroing happens only after
 * the loop has finished, so any read of offset 0x28 made during the loop's calls still sees the
 * earlier value. r4 carries the object across both calls, and the caller's r4 and return address
 * are saved on the stack around the body.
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
        public static void FUN_020AC54C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020ac54c/*scheduling-only*/);
            // The caller's return address without its Thumb bit, saved so the exit can tell an
            // ordinary return from a redirected one.
            uint _R14stub = ctx.R14 & ~1u;
            // Each resume label follows one of the two calls, letting an unwound sequence continue
            // without re-running the prologue or earlier calls.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AC554)) goto _rs0x020AC554;
                if (Recomp.TakePendingResume(0x020AC560)) goto _rs0x020AC560;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac540, 4, true);
            Recomp.NoteBlock(ctx, 0x020ac54c);
            // Pending events run here when the cycle budget is already used up, before the stack
            // is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020ac54c);
            // stmdb r13!, {r4,r14}
            ctx.R13 = ctx.R13 - 8;
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            // adds r4, r0, #0x0
            {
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
            ctx.R14 = 0x020ac555;
            Recomp.PushActiveCall(0x020AC554);
            Funcs.FUN_020AC504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC554)) return;
            _rs0x020AC554:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac540, 6, true);
            // mov r0, #0x0
            ctx.R0 = 0u;
            // str r0, [r4, #0x28]
            Memory.Write32(ctx.R4 + 40u, ctx.R0);
            // adds r0, r4, #0x0
            {
                // This copies the object back into r0 as the first argument. Its C and V results
                // pair with the N and Z results of the movs below.
                uint _op1 = ctx.R4, _op2 = 0u;
                uint _res = _op1 + _op2;
                ctx.C = _res < _op1;
                ctx.V = (((int)(_op1 ^ _res) & (int)(_op2 ^ _res)) < 0);
                ctx.R0 = _res;
            }
            // movs r1, #0x1
            {
                uint _mv = 1u;
                ctx.N = (int)_mv < 0;
                ctx.Z = _mv == 0u;
                ctx.R1 = _mv;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac1cc, true);
            // bl 0x020ac1cc
            ctx.R14 = 0x020ac561;
            Recomp.PushActiveCall(0x020AC560);
            Funcs.FUN_020AC1CC(ctx);
            Recomp.PopActiveCall();
            // If unwinding is still in progress after FUN_020AC1CC and it cannot resume here, this
            // frame returns so the unwind continues outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC560)) return;
            _rs0x020AC560:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020ac560, 1, true);
            // ldmia r13!, {r4,r14}
            uint _RS0 = ctx.R13;
            uint _RSA0 = _RS0;
            ctx.R4 = Memory.Read32(_RSA0);
            uint _NR0 = Memory.Read32(_RSA0 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_RS0, 2, false);
            ctx.R13 = _RS0 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_NR0, (_NR0 & 1u) != 0);
            if ((_NR0 & ~1u) != _R14stub)
            {
                // A popped address inside this function with no label is an error. Addresses
                // outside it are dispatched, and TailJump then receives the r14 from before the
                // dispatch and the entry stub.
                if ((_NR0 & ~1u) >= 0x020ac54eu && (_NR0 & ~1u) < 0x020ac562u) throw Recomp.JumpError("FUN_020AC54C", 0x020ac560, _NR0);
                uint _RR14 = ctx.R14;
                Recomp.IndirectJump(ctx, _NR0);
                Recomp.TailJump(ctx, _RR14, _R14stub);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_NR0 & 1u) << 5), 255);
            return;
        }
    }
}
