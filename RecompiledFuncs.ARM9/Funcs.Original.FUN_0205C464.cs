/*
 * Walks an array of elements and makes one indirect call per element, with a direct call before
 * the loop and another after it. The pointer arriving in R0 is kept in R7 and passed to
 * FUN_02026E04, whose returned R0 points to two words: the first is the byte stride between
 * elements (R6) and the second is the element count (R5). Starting at the original R0, each
 * element's first word is read as a pointer, the word it points to is the call target, and the
 * element address goes in R0 for that call. After the loop, FUN_02026CE8 is called with the
 * original pointer, which the routine also hands back in R0.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // 0x0205c464 - 0x0205c48c
        public static void FUN_0205C464(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205C464);
            uint ret = ctx.R14 & ~1U; // Caller return address

            // The five resume labels cover the two direct calls, the indirect call and the loop's
            // head blocks, so an interrupted run continues from any of them instead of restarting
            // the loop.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205C46C))
                    goto resume_0205C46C;

                if (Recomp.TakePendingResume(0x0205C474))
                    goto resume_0205C474;

                if (Recomp.TakePendingResume(0x0205C47C))
                    goto resume_0205C47C;

                if (Recomp.TakePendingResume(0x0205C480))
                    goto resume_0205C480;

                if (Recomp.TakePendingResume(0x0205C48A))
                    goto resume_0205C48A;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C460, 0x4, true);

            // ─── Compiled block: 0x0205C464–0x0205C46C (prologue) ───
            // push {r3,r4,r5,r6,r7,r14}
            Recomp.NoteBlock(ctx, 0x0205C464);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205C464);
            {
                uint sp_0205C464 = ctx.R13;
                uint ea_0205C464 = sp_0205C464 - 0x18;
                Memory.Write32(ea_0205C464 + 0x0, ctx.R3);
                Memory.Write32(ea_0205C464 + 0x4, ctx.R4);
                Memory.Write32(ea_0205C464 + 0x8, ctx.R5);
                Memory.Write32(ea_0205C464 + 0xC, ctx.R6);
                Memory.Write32(ea_0205C464 + 0x10, ctx.R7);
                Memory.Write32(ea_0205C464 + 0x14, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0205C464, 6, true); // push (6 regs)
                ctx.R13 = sp_0205C464 - (0x18);
            }

            // add r7,r0,#0x0
            {
                // R7 keeps the incoming pointer across every call, because the loop advances R4
                // and the first callee's result replaces R0.
                uint _opL = ctx.R0;
                uint _opR = 0;
                uint _add_result = _opL + _opR;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = (_add_result < _opL);
                ctx.V = (int)((_opL ^ _add_result) & (_opR ^ _add_result)) < 0;
                ctx.R7 = _add_result;
            }

            // bl 0x02026e04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x0205C46D;
            Recomp.PushActiveCall(0x0205C46C);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C46C))
                return;
        // On return, R0 is the pointer produced by FUN_02026E04, and the next block reads the
        // stride and count from it.
        resume_0205C46C:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C460, 0x4, true);

            // ─── Compiled block: 0x0205C46C–0x0205C474 ───
            // mov r4,r7
            ctx.R4 = ctx.R7;

            // ldr r6,[r0]
            ctx.R6 = Loads.Word(ctx.R0);

            // ldr r5,[r0,#0x4]
            ctx.R5 = Loads.Word(ctx.R0 + 0x4);

            // b 0x0205c480
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C480, true);
            // Jumping to the test first means a count of zero makes no calls at all; for example,
            // stride 0x20 and count 3 call through the elements at R7, R7+0x20 and R7+0x40.
            goto resume_0205C480;

        resume_0205C474:;
            // ─── BLOCK 0x0205c474 ───
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C460, 0x4, true);
            Recomp.NoteBlock(ctx, 0x0205C474);
            // Each loop pass checks for due scheduler events, so a long element list still lets
            // events run between calls.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205C474);

            // add r0,r4,#0x0
            {
                uint _opL = ctx.R4;
                uint _opR = 0;
                uint _add_result = _opL + _opR;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = (_add_result < _opL);
                ctx.V = (int)((_opL ^ _add_result) & (_opR ^ _add_result)) < 0;
                ctx.R0 = _add_result;
            }

            // ldr r1,[r0]
            ctx.R1 = Loads.Word(ctx.R0);

            // ldr r1,[r1]
            ctx.R1 = Loads.Word(ctx.R1);

            // blx r1
            {
                // The target comes from memory, so it is resolved at run time through LookupFunc;
                // bit 0 of the target sets the Thumb flag used for the jump's cycle cost.
                uint _target = ctx.R1;
                ctx.R14 = 0x0205C47D;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                ctx.R14 = 0x0205C47D;
                Recomp.LookupFunc(_target)(ctx);
                // An unwind inside the element's callee ends this method unless resumption is at
                // this call site.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C47C))
                    return;
            }
        resume_0205C47C:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C460, 0x2, true);

            // add r4,r4,r6
            ctx.R4 = ctx.R4 + ctx.R6;

            // sub r5,r5,#0x1
            ctx.R5 = ctx.R5 - 1;

        // Only Z is updated here, so the branch below loops while R5 is non-zero; counting down
        // from the count stops exactly at zero.
        resume_0205C480:;
            // ─── BLOCK 0x0205c480 ───
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C480, 0x2, true);

            // cmp r5,#0x0
            ctx.Z = (ctx.R5 == 0);

            // bne 0x0205c474
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C474, true);
                goto resume_0205C474;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C480, 0x3, true);

            // add r0,r7,#0x0
            {
                uint _opL = ctx.R7;
                uint _opR = 0;
                uint _add_result = _opL + _opR;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = (_add_result < _opL);
                ctx.V = (int)((_opL ^ _add_result) & (_opR ^ _add_result)) < 0;
                ctx.R0 = _add_result;
            }

            // bl 0x02026ce8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x0205C48B;
            Recomp.PushActiveCall(0x0205C48A);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C48A))
                return;
        resume_0205C48A:;

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205C480, 0x1, true);

            // ─── Compiled block: 0x0205C48A–0x0205C48C ───
            // pop {r3,r4,r5,r6,r7,r14}
            {
                // Registers come back from the same six slots the prologue wrote, and SP rises by
                // 0x18 to its entry value.
                uint sp_0205C48A = ctx.R13;
                uint ea_0205C48A = sp_0205C48A;
                ctx.R3 = Memory.Read32(ea_0205C48A + 0x0);
                ctx.R4 = Memory.Read32(ea_0205C48A + 0x4);
                ctx.R5 = Memory.Read32(ea_0205C48A + 0x8);
                ctx.R6 = Memory.Read32(ea_0205C48A + 0xC);
                ctx.R7 = Memory.Read32(ea_0205C48A + 0x10);
                uint _pop_last = Memory.Read32(ea_0205C48A + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0205C48A, 6, false); // pop (6 regs)
                ctx.R13 = sp_0205C48A + (0x18);
                Scheduler.Cycles += CPUTiming.JumpCycles(_pop_last, (_pop_last & 1) != 0);
                // A differing popped address may name one of this method's own labels, which the
                // switch handles; other addresses inside the method's span raise JumpError, and
                // anything outside goes through IndirectJump and then TailJump with the entry
                // return address.
                if ((_pop_last & ~1U) != ret)
                {
                    switch (_pop_last & ~1U)
                    {
                            case 0x0205C474:
                            goto resume_0205C474;
                            case 0x0205C47C:
                            goto resume_0205C47C;
                            case 0x0205C480:
                            goto resume_0205C480;
                    }
                    if ((_pop_last & ~1U) >= 0x0205C466 && (_pop_last & ~1U) < 0x0205C48C)
                        throw Recomp.JumpError("FUN_0205C464", 0x0205C48A, _pop_last);
                    uint _curRet = ctx.R14;
                    Recomp.IndirectJump(ctx, _pop_last);
                    Recomp.TailJump(ctx, _curRet, ret);
                }
                // The CPSR T bit (bit 5) is taken from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_pop_last & 1U) << 5), 0xFF);
            }
        }

    }
}
