/*
 * Walks an array of 20-byte entries whose base pointer is at offset 0x20 of the object in r0 and
 * whose signed count is at offset 0x24. For each entry it calls FUN_020A4174 twice, first with the
 * entry address plus 8 and then with the entry address itself, both times with r1 = 0x021a75f8.
 * The index lives in r4, the object in r5, the byte offset in r6 and the stride in r7; all are
 * pushed on entry and popped on exit. Cycles are charged per block, and resume labels let an
 * unwound call re-enter mid-loop.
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
        public static void FUN_020AC504(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020ac504/*scheduling-only*/);
            // The caller's return address with the Thumb bit cleared, captured before the body
            // overwrites r14; the exit compares the popped address against it to recognise an
            // ordinary return.
            uint _R14stub = ctx.R14 & ~1u;
            // While a suspended call is being resumed, control jumps straight to the matching
            // label and skips the prologue. 0x020AC50E and 0x020AC52A re-enter the loop; the other
            // two continue after a call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AC50E)) goto _l0x020ac50e;
                if (Recomp.TakePendingResume(0x020AC51E)) goto _rs0x020AC51E;
                if (Recomp.TakePendingResume(0x020AC528)) goto _rs0x020AC528;
                if (Recomp.TakePendingResume(0x020AC52A)) goto _l0x020ac52a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac500, 5, true);
            Recomp.NoteBlock(ctx, 0x020ac504);
            // Pending scheduler events run once the cycle count reaches the next event; the same
            // check heads every loop pass.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020ac504);
            // stmdb r13!, {r3-r7,r14}
            ctx.R13 = ctx.R13 - 24;
            // Saves r3-r7 and the return address at ascending addresses from the new stack
            // pointer, the layout the exit pop reads back.
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R6);
            Memory.Write32(ctx.R13 + 16, ctx.R7);
            Memory.Write32(ctx.R13 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // mov r4, #0x0
            ctx.R4 = 0u;
            // mov r7, #0x14
            ctx.R7 = 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac52a, true);
            // Entering at the loop test means a count of zero or less runs the body zero times.
            goto _l0x020ac52a;
            _l0x020ac50e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac500, 8, true);
            Recomp.NoteBlock(ctx, 0x020ac50e);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020ac50e);
            // mov r6, r4
            ctx.R6 = ctx.R4;
            // ldr r0, [r5, #0x20]
            ctx.R0 = Loads.Word(ctx.R5 + 32u);
            // mul r6, r7, r6
            ctx.R6 = (ctx.R7 * ctx.R6);
            // add r0, r0, r6
            ctx.R0 = ctx.R0 + ctx.R6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ac534);
            // ldr r1, _020AC534
            ctx.R1 = 0x021a75f8u;
            // adds r0, r0, #0x8
            {
                uint _op1 = ctx.R0, _op2 = 8u;
                uint _res = _op1 + _op2;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _op1;
                ctx.V = (((int)(_op1 ^ _res) & (int)(_op2 ^ _res)) < 0);
                ctx.R0 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4174, true);
            // bl 0x020a4174
            ctx.R14 = 0x020ac51f;
            Recomp.PushActiveCall(0x020AC51E);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this call site cannot take the resume, this frame is
            // abandoned too, so the unwinding carries on outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC51E)) return;
            _rs0x020AC51E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac500, 1, true) + CPUTiming.FetchCycles(0x020ac520, 4, true);
            // ldr r0, [r5, #0x20]
            ctx.R0 = Loads.Word(ctx.R5 + 32u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ac534);
            // ldr r1, _020AC534
            ctx.R1 = 0x021a75f8u;
            // adds r0, r0, r6
            {
                uint _op1 = ctx.R0, _op2 = ctx.R6;
                uint _res = _op1 + _op2;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _op1;
                ctx.V = (((int)(_op1 ^ _res) & (int)(_op2 ^ _res)) < 0);
                ctx.R0 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4174, true);
            // bl 0x020a4174
            ctx.R14 = 0x020ac529;
            Recomp.PushActiveCall(0x020AC528);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC528)) return;
            _rs0x020AC528:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac520, 1, true);
            // add r4, r4, #0x1
            ctx.R4 = ctx.R4 + 1u;
            _l0x020ac52a:;
            uint _NR0;
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac520, 3, true);
                // ldr r0, [r5, #0x24]
                ctx.R0 = Loads.Word(ctx.R5 + 36u);
                {
                    // This is a signed compare, where N != V means r4 < count. A count read as
                    // negative, such as 0x80000000, therefore ends the loop at once.
                    uint _a = ctx.R4, _b = ctx.R0, _res = _a - _b;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.C = _a >= _b;
                    ctx.V = (((int)(_a ^ _b) & (int)(_a ^ _res)) < 0);
                }
                if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac50e, true); goto _l0x020ac50e; }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020ac520, 1, true);
                // ldmia r13!, {r3-r7,r14}
                uint _RS0 = ctx.R13;
                uint _RSA0 = _RS0;
                ctx.R3 = Memory.Read32(_RSA0);
                ctx.R4 = Memory.Read32(_RSA0 + 4u);
                ctx.R5 = Memory.Read32(_RSA0 + 8u);
                ctx.R6 = Memory.Read32(_RSA0 + 12u);
                ctx.R7 = Memory.Read32(_RSA0 + 16u);
                // The popped return address goes into a local rather than the program counter so
                // that it can be matched below.
                _NR0 = Memory.Read32(_RSA0 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_RS0, 6, false);
                ctx.R13 = _RS0 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_NR0, (_NR0 & 1u) != 0);
                // On a normal return to the caller, control leaves the do/while and restores the
                // Thumb state.
                if ((_NR0 & ~1u) == _R14stub) break;
                switch (_NR0 & ~1u)
                {
                    case 0x020ac50e: goto _l0x020ac50e;
                    case 0x020ac52a: goto _l0x020ac52a;
                }
                // Any other address inside this function has no label to land on, so it is raised
                // as a jump error instead of being dispatched.
                if ((_NR0 & ~1u) >= 0x020ac506u && (_NR0 & ~1u) < 0x020ac538u) throw Recomp.JumpError("FUN_020AC504", 0x020ac530, _NR0);
                uint _RR14 = ctx.R14;
                Recomp.IndirectJump(ctx, _NR0);
                Recomp.TailJump(ctx, _RR14, _R14stub);
            } while (false);
            // CPSR bit 5 (Thumb state) is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_NR0 & 1u) << 5), 255);
            return;
        }
    }
}
