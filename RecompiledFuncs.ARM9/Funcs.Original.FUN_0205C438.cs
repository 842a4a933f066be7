/*
 * Runs a short Thumb routine on the guest register file in ctx. It keeps the pointer passed in R0
 * and the value in R1, calls FUN_02025094 with them, then fills fields of the object at that
 * pointer and calls FUN_020247D8 with the pointer and 1. The object gets the constant 0x020FFF04
 * in its first word, the R1 value at offset 0x18, and zero halfwords at 0x1E and 0x1C. Each call
 * is bracketed so that a scheduler unwind can leave the method and a later entry can jump straight
 * past that call. The same pointer is handed back in R0, and cycle costs are charged to
 * Scheduler.Cycles throughout.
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
        // 0x0205c438 - 0x0205c464
        public static void FUN_0205C438(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205C438);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped link value against it to choose between a plain return and an indirect jump.
            uint ret = ctx.R14 & ~1U; // Caller return address

            // On re-entry after an unwind, the matching resume address selects the label just
            // after the interrupted call, skipping the prologue and everything before that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205C442))
                    goto resume_0205C442;

                if (Recomp.TakePendingResume(0x0205C45A))
                    goto resume_0205C45A;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C420, 0x4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C440, 0x1, true);

            // ─── Compiled block: 0x0205C438–0x0205C442 (prologue) ───
            // push {r3,r4,r5,r14}
            Recomp.NoteBlock(ctx, 0x0205C438);
            // Pending scheduler events are serviced before the block once the cycle count reaches
            // the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205C438);
            {
                // Pushes four words below SP with the lowest register at the lowest address, so
                // the epilogue reads them back at the same offsets.
                uint sp_0205C438 = ctx.R13;
                uint ea_0205C438 = sp_0205C438 - 0x10;
                Memory.Write32(ea_0205C438 + 0x0, ctx.R3);
                Memory.Write32(ea_0205C438 + 0x4, ctx.R4);
                Memory.Write32(ea_0205C438 + 0x8, ctx.R5);
                Memory.Write32(ea_0205C438 + 0xC, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0205C438, 4, true); // push (4 regs)
                ctx.R13 = sp_0205C438 - (0x10);
            }

            // mov r5,r0
            ctx.R5 = ctx.R0;

            // add r4,r1,#0x0
            {
                // Adding zero copies R1 but still sets the flags: the result equals _opL, so C is
                // false, and with _opR zero the V term is zero, leaving only N and Z dependent on
                // the value.
                uint _opL = ctx.R1;
                uint _opR = 0;
                uint _add_result = _opL + _opR;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = (_add_result < _opL);
                ctx.V = (int)((_opL ^ _add_result) & (_opR ^ _add_result)) < 0;
                ctx.R4 = _add_result;
            }

            // bl 0x02025094
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025094, true);
            // R14 holds the address after the call with bit 0 set, marking Thumb state for the
            // callee's return check.
            ctx.R14 = 0x0205C443;
            Recomp.PushActiveCall(0x0205C442);
            Funcs.FUN_02025094(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this call site is not where it resumes, return
            // at once and leave the rest of the body undone.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C442))
                return;
        resume_0205C442:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C440, 0xC, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C460); // ldr r0,[pc]

            // ─── Compiled block: 0x0205C446–0x0205C45A ───
            // ldr r0,=0x020FFF04
            ctx.R0 = 0x020FFF04;

            // mov r2,#0x0
            ctx.R2 = 0x0;

            // str r0,[r5]
            Memory.Write32(ctx.R5, ctx.R0);

            // str r4,[r5,#0x18]
            Memory.Write32(ctx.R5 + 0x18, ctx.R4);

            // strh r2,[r5,#0x1e]
            Memory.Write16(ctx.R5 + 0x1E, (ushort)ctx.R2);

            // mov r0,#0x1e
            ctx.R0 = 0x1E;

            // ldrsh r0,[r5,r0]
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);

            // mov r1,#0x1
            ctx.R1 = 0x1;

            // strh r0,[r5,#0x1c]
            Memory.Write16(ctx.R5 + 0x1C, (ushort)ctx.R0);

            // add r0,r5,#0x0
            {
                uint _opL = ctx.R5;
                uint _opR = 0;
                uint _add_result = _opL + _opR;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = (_add_result < _opL);
                ctx.V = (int)((_opL ^ _add_result) & (_opR ^ _add_result)) < 0;
                ctx.R0 = _add_result;
            }

            // bl 0x020247d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8, true);
            ctx.R14 = 0x0205C45B;
            Recomp.PushActiveCall(0x0205C45A);
            Funcs.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C45A))
                return;
        resume_0205C45A:;

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205C440, 0x2, true);

            // add r0,r5,#0x0
            {
                uint _opL = ctx.R5;
                uint _opR = 0;
                uint _add_result = _opL + _opR;
                ctx.N = (int)_add_result < 0;
                ctx.Z = _add_result == 0;
                ctx.C = (_add_result < _opL);
                ctx.V = (int)((_opL ^ _add_result) & (_opR ^ _add_result)) < 0;
                ctx.R0 = _add_result;
            }

            // ─── Epilogue ───
            // pop {r3,r4,r5,r14}
            {
                uint sp_0205C45E = ctx.R13;
                uint ea_0205C45E = sp_0205C45E;
                ctx.R3 = Memory.Read32(ea_0205C45E + 0x0);
                ctx.R4 = Memory.Read32(ea_0205C45E + 0x4);
                ctx.R5 = Memory.Read32(ea_0205C45E + 0x8);
                uint _ret = Memory.Read32(ea_0205C45E + 0xC);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0205C45E, 4, false); // pop (4 regs)
                ctx.R13 = sp_0205C45E + (0x10);
                Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
                if ((_ret & ~1U) != ret)
                {
                    // A popped address inside this method's own span has no label to continue at,
                    // so it raises JumpError; any other differing address is followed through
                    // IndirectJump and then TailJump.
                    if ((_ret & ~1U) >= 0x0205C43A && (_ret & ~1U) < 0x0205C464)
                        throw Recomp.JumpError("FUN_0205C438", 0x0205C45C, _ret);
                    uint _curRet = ctx.R14;
                    Recomp.IndirectJump(ctx, _ret);
                    Recomp.TailJump(ctx, _curRet, ret);
                }
                // The CPSR T bit (bit 5) is taken from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_ret & 1U) << 5), 0xFF);
            }
        }

    }
}
