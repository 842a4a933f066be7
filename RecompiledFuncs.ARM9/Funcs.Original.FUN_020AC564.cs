/*
 * Stores a fixed address into the object's first word, then calls FUN_020A8EC8 with the object and
 * r1 = 0. Unless bit 31 of the word at offset 4 is set, it calls FUN_020ABB38. Next it calls
 * FUN_020AC258 on each 20-byte entry of the array at offset 0x20 (count at 0x24) and passes that
 * array with its byte size to FUN_020A8C00. It finishes by calling FUN_020A8E5C and FUN_0205799C
 * with the object, which it also returns in r0. r4, r5 and r6 hold the index, object and stride
 * across every call.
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
        public static void FUN_020AC564(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020ac564/*scheduling-only*/);
            // This is the caller's return address with the Thumb bit cleared, captured before r14
            // is reused. The exit compares the popped address against it.
            uint _R14stub = ctx.R14 & ~1u;
            // 0x020AC586 is both the return point of FUN_020ABB38 and the join for the skipped
            // branch. 0x020AC58C re-enters the loop body and 0x020AC59A the loop test; the other
            // labels follow single calls.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AC572)) goto _rs0x020AC572;
                if (Recomp.TakePendingResume(0x020AC586)) goto _l0x020ac586;
                if (Recomp.TakePendingResume(0x020AC58C)) goto _l0x020ac58c;
                if (Recomp.TakePendingResume(0x020AC598)) goto _rs0x020AC598;
                if (Recomp.TakePendingResume(0x020AC59A)) goto _l0x020ac59a;
                if (Recomp.TakePendingResume(0x020AC5AA)) goto _rs0x020AC5AA;
                if (Recomp.TakePendingResume(0x020AC5B0)) goto _rs0x020AC5B0;
                if (Recomp.TakePendingResume(0x020AC5B6)) goto _rs0x020AC5B6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac560, 7, true);
            Recomp.NoteBlock(ctx, 0x020ac564);
            // Pending scheduler events run before the prologue once the cycle count reaches the
            // next event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020ac564);
            // stmdb r13!, {r4-r6,r14}
            ctx.R13 = ctx.R13 - 16;
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R5);
            Memory.Write32(ctx.R13 + 8, ctx.R6);
            Memory.Write32(ctx.R13 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ac5bc);
            // ldr r1, _020AC5BC (=0x0210A0DC)
            ctx.R1 = 0x0210a0dcu;
            // adds r5, r0, #0x0
            {
                // r0 is left unchanged, so FUN_020A8EC8 still receives the object as its first
                // argument.
                uint _op1 = ctx.R0, _op2 = 0u;
                uint _res = _op1 + _op2;
                ctx.C = _res < _op1;
                ctx.V = (((int)(_op1 ^ _res) & (int)(_op2 ^ _res)) < 0);
                ctx.R5 = _res;
            }
            // str r1, [r5]
            Memory.Write32(ctx.R5, ctx.R1);
            // movs r1, #0x0
            {
                uint _mv = 0u;
                ctx.N = (int)_mv < 0;
                ctx.Z = _mv == 0u;
                ctx.R1 = _mv;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8ec8, true);
            // bl 0x020a8ec8
            ctx.R14 = 0x020ac573;
            Recomp.PushActiveCall(0x020AC572);
            Funcs.FUN_020A8EC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC572)) return;
            _rs0x020AC572:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac560, 5, true);
            // mov r0, #0x2
            ctx.R0 = 2u;
            // ldr r1, [r5, #0x4]
            ctx.R1 = Loads.Word(ctx.R5 + 4u);
            // lsl r0, r0, #0x1e
            ctx.R0 = ctx.R0 << 30;
            // tst r0, r1
            {
                // Only bit 31 is tested, since 2 << 30 is 0x80000000. If bit 31 of the word at
                // offset 4 is set, Z is clear and FUN_020ABB38 is skipped.
                uint _tv = ctx.R0 & ctx.R1;
                ctx.Z = _tv == 0u;
            }
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC586, true); goto _l0x020ac586; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac560, 2, true) + CPUTiming.FetchCycles(0x020ac580, 3, true);
            // ldr r0, [r5, #0x14]
            ctx.R0 = Loads.Word(ctx.R5 + 20u);
            // mov r1, r5
            ctx.R1 = ctx.R5;
            // adds r0, r0, #0x44
            {
                uint _op1 = ctx.R0, _op2 = 68u;
                uint _res = _op1 + _op2;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _op1;
                ctx.V = (((int)(_op1 ^ _res) & (int)(_op2 ^ _res)) < 0);
                ctx.R0 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB38, true);
            // bl 0x020ABB38
            ctx.R14 = 0x020AC587;
            Recomp.PushActiveCall(0x020AC586);
            Funcs.FUN_020ABB38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC586)) return;
            // This join point is reached either after FUN_020ABB38 returns or directly when bit 31
            // was set.
            _l0x020ac586:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac580, 3, true);
            // mov r4, #0x0
            ctx.R4 = 0u;
            // mov r6, #0x14
            ctx.R6 = 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC59A, true);
            // Jumping to the test first means an empty or negative count runs no FUN_020AC258
            // calls.
            goto _l0x020ac59a;
            _l0x020ac58c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac580, 6, true);
            Recomp.NoteBlock(ctx, 0x020ac58c);
            // Checking for events at the top of every pass lets a long array yield to the
            // scheduler between entries.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020ac58c);
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // ldr r1, [r5, #0x20]
            ctx.R1 = Loads.Word(ctx.R5 + 32u);
            // mul r0, r6, r0
            ctx.R0 = (ctx.R6 * ctx.R0);
            // adds r0, r1, r0
            {
                uint _op1 = ctx.R1, _op2 = ctx.R0;
                uint _res = _op1 + _op2;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _op1;
                ctx.V = (((int)(_op1 ^ _res) & (int)(_op2 ^ _res)) < 0);
                ctx.R0 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC258, true);
            // bl 0x020ac258
            ctx.R14 = 0x020AC599;
            Recomp.PushActiveCall(0x020AC598);
            Funcs.FUN_020AC258(ctx);
            Recomp.PopActiveCall();
            // If the call is unwinding and cannot resume here, the frame returns at once, leaving
            // r4 on the current index for a later re-entry.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC598)) return;
            _rs0x020AC598:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac580, 1, true);
            // add r4, r4, #0x1
            ctx.R4 = ctx.R4 + 1u;
            _l0x020ac59a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac580, 3, true);
            // ldr r2, [r5, #0x24]
            ctx.R2 = Loads.Word(ctx.R5 + 36u);
            {
                // This is a signed test: the loop continues while index < count, and a count read
                // as negative skips straight to the calls that follow.
                uint _a = ctx.R4, _b = ctx.R2, _res = _a - _b;
                ctx.N = (int)_res < 0;
                ctx.C = _a >= _b;
                ctx.V = (((int)(_a ^ _b) & (int)(_a ^ _res)) < 0);
            }
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC58C, true); goto _l0x020ac58c; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac5a0, 5, true);
            // mov r1, #0x14
            ctx.R1 = 20u;
            // ldr r0, [r5, #0x20]
            ctx.R0 = Loads.Word(ctx.R5 + 32u);
            // muls r1, r2, r1
            ctx.R1 = (ctx.R2 * ctx.R1);
            ctx.N = (int)(ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C00, true);
            // bl 0x020a8c00
            ctx.R14 = 0x020AC5AB;
            Recomp.PushActiveCall(0x020AC5AA);
            Funcs.FUN_020A8C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC5AA)) return;
            _rs0x020AC5AA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac5a0, 3, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // adds r0, #0x0
            {
                uint _op1 = ctx.R0, _op2 = 0u;
                uint _res = _op1 + _op2;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _op1;
                ctx.V = (((int)(_op1 ^ _res) & (int)(_op2 ^ _res)) < 0);
                ctx.R0 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8E5C, true);
            // bl 0x020a8e5c
            ctx.R14 = 0x020AC5B1;
            Recomp.PushActiveCall(0x020AC5B0);
            Funcs.FUN_020A8E5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC5B0)) return;
            _rs0x020AC5B0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac5a0, 3, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // adds r0, #0x0
            {
                uint _op1 = ctx.R0, _op2 = 0u;
                uint _res = _op1 + _op2;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _op1;
                ctx.V = (((int)(_op1 ^ _res) & (int)(_op2 ^ _res)) < 0);
                ctx.R0 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            // bl 0x0205799c
            ctx.R14 = 0x020AC5B7;
            Recomp.PushActiveCall(0x020AC5B6);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC5B6)) return;
            _rs0x020AC5B6:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020ac5a0, 2, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // adds r0, #0x0
            {
                uint _op1 = ctx.R0, _op2 = 0u;
                uint _res = _op1 + _op2;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _op1;
                ctx.V = (((int)(_op1 ^ _res) & (int)(_op2 ^ _res)) < 0);
                ctx.R0 = _res;
            }
            // ldmia r13!, {r4-r6,r14}
            uint _RS0 = ctx.R13;
            uint _RSA0 = _RS0;
            ctx.R4 = Memory.Read32(_RSA0);
            ctx.R5 = Memory.Read32(_RSA0 + 4u);
            ctx.R6 = Memory.Read32(_RSA0 + 8u);
            // The return address is popped into a local so that it can be checked before control
            // leaves.
            uint _NR0 = Memory.Read32(_RSA0 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_RS0, 4, false);
            ctx.R13 = _RS0 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_NR0, (_NR0 & 1u) != 0);
            if ((_NR0 & ~1u) != _R14stub)
            {
                // Popped addresses that land on one of this function's own labels are continued
                // locally.
                switch (_NR0 & ~1u)
                {
                    case 0x020ac586: goto _l0x020ac586;
                    case 0x020ac58c: goto _l0x020ac58c;
                    case 0x020ac59a: goto _l0x020ac59a;
                }
                // Any other address within this function has no label and raises a jump error.
                // Addresses outside it go through IndirectJump and then TailJump.
                if ((_NR0 & ~1u) >= 0x020ac566u && (_NR0 & ~1u) < 0x020ac5c0u) throw Recomp.JumpError("FUN_020AC564", 0x020ac5b8, _NR0);
                uint _RR14 = ctx.R14;
                Recomp.IndirectJump(ctx, _NR0);
                Recomp.TailJump(ctx, _RR14, _R14stub);
            }
            // CPSR bit 5 (Thumb state) is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_NR0 & 1u) << 5), 255);
            return;
        }
    }
}
