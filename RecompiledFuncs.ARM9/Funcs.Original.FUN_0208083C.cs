/*
 * Stores three arguments into a fixed memory block, then branches on the second one. R0 goes to
 * offset 0x54, R2 to 0x38 and R1 to 0x24 of the block at 0x021A47F0, after FUN_020789B8 has run.
 * Values of R1 from 0x1F to 0x24 pick a target through a byte table. Two of those targets call
 * FUN_02079648 and then FUN_02080134. Any other R1, or the third target, calls FUN_0207FDB8. The
 * prologue's stack frame is shared by the three epilogues, and each emulated call site has a
 * resume label so an unwind can re-enter after that call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_0208083C @ 0x0208083C
        public static void FUN_0208083C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0208083c);
            // The caller's return address is captured here, before any bl overwrites R14, with the
            // Thumb bit masked off. Each of the three pops compares its popped PC against this
            // value.
            uint returnTarget = ctx.R14 & ~1u;
            // A pending resume jumps straight to the label after the matching call. The prologue
            // is not rerun, so the frame pushed on the emulated stack by the earlier pass is
            // reused.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02080848))
                    goto _resume_0x02080848;
                if (Recomp.TakePendingResume(0x02080868))
                    goto _case_0x02080868;
                if (Recomp.TakePendingResume(0x0208086E))
                    goto _resume_0x0208086e;
                if (Recomp.TakePendingResume(0x02080876))
                    goto _resume_0x02080876;
                if (Recomp.TakePendingResume(0x02080878))
                    goto _case_0x02080878;
                if (Recomp.TakePendingResume(0x0208087E))
                    goto _resume_0x0208087e;
                if (Recomp.TakePendingResume(0x02080886))
                    goto _resume_0x02080886;
                if (Recomp.TakePendingResume(0x02080888))
                    goto _case_0x02080888;
                if (Recomp.TakePendingResume(0x0208088C))
                    goto _resume_0x0208088c;
            }
            // The block's fetch cost is charged before its code runs. Pending scheduler events are
            // handled once the cycle counter reaches the next event time.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080820, 2, thumb: true) + CPUTiming.FetchCycles(0x02080840, 4, thumb: true);
            Recomp.NoteBlock(ctx, 0x0208083c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0208083c);
            // 0x0208083c: push {R4, R5, R6, LR}
            uint _sp_0208083c = ctx.R13;
            // R4 is stored at the lowest address and LR at +12. This is the same layout each pop
            // reads back, and SP is lowered only after all four stores.
            uint _a_0208083c = _sp_0208083c - 16;
            Memory.Write32(_a_0208083c + 0, ctx.R4);
            Memory.Write32(_a_0208083c + 4, ctx.R5);
            Memory.Write32(_a_0208083c + 8, ctx.R6);
            Memory.Write32(_a_0208083c + 12, ctx.R14);
            // The sequential-access saving reported for the four stores is deducted from the
            // charged cycles.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_0208083c, 4, true);
            ctx.R13 = _sp_0208083c - 16;
            // 0x0208083e: mov r5, r0
            ctx.R5 = ctx.R0;
            // 0x02080840: mov r4, r1
            ctx.R4 = ctx.R1;
            // 0x02080842: adds r6, r2, #0
            uint _l0299 = ctx.R2;
            // Adding zero can never carry or overflow, so C and V always end clear, while N and Z
            // reflect R2.
            uint _r0300 = 0u;
            uint _r0301 = _l0299 + _r0300;
            ctx.N = (int)_r0301 < 0;
            ctx.Z = _r0301 == 0u;
            ctx.C = _r0301 < _l0299;
            ctx.V = ((_l0299 ^ _r0301) & (_r0300 ^ _r0301) & 0x80000000) != 0;
            ctx.R6 = _r0301;
            // 0x02080844: bl 0x020789B8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020789b8, thumb: true);
            // Bit 0 of the return address marks Thumb state. The pushed active-call address is the
            // one a later resume would name.
            ctx.R14 = 0x02080849;
            Recomp.PushActiveCall(0x02080848);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            // When an unwind is in progress and this site does not accept the resume, control
            // returns so the unwind continues outward. Otherwise execution carries on after the
            // call.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02080848))
                return;
            _resume_0x02080848:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080840, 7, thumb: true);
            // This charges the literal-pool read for the block address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02080890);
            // 0x02080848: ldr r0, =0x021A47F0
            ctx.R0 = 0x21a47f0u;
            // 0x0208084a: str r5, [r0, #0x54]
            Memory.Write32(ctx.R0 + 0x54, ctx.R5);
            // 0x0208084c: str r6, [r0, #0x38]
            Memory.Write32(ctx.R0 + 0x38, ctx.R6);
            // 0x0208084e: str r4, [r0, #0x24]
            Memory.Write32(ctx.R0 + 0x24, ctx.R4);
            // 0x02080850: sub r4, #0x1f
            ctx.R4 = ctx.R4 - 0x1fu;
            // 0x02080852: cmp r4, #5
            uint _l0302 = ctx.R4;
            // Because R4 is R1 - 0x1F compared unsigned against 5, C set with Z clear means R4 >
            // 5. For R1 = 0x22, R4 = 3, the subtraction borrows, and the code falls through to the
            // table. For R1 = 0x10, R4 wraps to 0xFFFFFFF1, and for R1 = 0x30, R4 = 0x11; both
            // take the branch.
            uint _r0303 = 0x5u;
            uint _r0304 = _l0302 - _r0303;
            ctx.N = (int)_r0304 < 0;
            ctx.Z = _r0304 == 0u;
            ctx.C = _l0302 >= _r0303;
            ctx.V = ((_l0302 ^ _r0303) & (_l0302 ^ _r0304) & 0x80000000) != 0;
            // 0x02080854: bhi 0x02080888
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02080888, thumb: true);
                goto _case_0x02080888;
            }
            // These are the fetch cycles for the fall-through path into the table lookup.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080840, 5, thumb: true) + CPUTiming.FetchCycles(0x02080860, 1, thumb: true);
            uint _l0305 = ctx.R4;
            uint _r0306 = 0x0u;
            uint _r0307 = _l0305 + _r0306;
            ctx.V = ((_l0305 ^ _r0307) & (_r0306 ^ _r0307) & 0x80000000) != 0;
            ctx.R0 = _r0307;
            // R0 becomes R4 + 0x0208085C, so the byte read at +6 sits at 0x02080862 + R4. The
            // index is 0 to 5 here.
            ctx.R0 = ctx.R0 + 0x208085Cu;
            // 0x0208085a: ldrb r0, [r0, #6]
            ctx.R0 = Memory.Read8(ctx.R0 + 0x6);
            // 0x0208085c: lsl r0, r0, #0x10
            ctx.R0 = ctx.R0 << 16;
            // 0x0208085e: asr r0, r0, #0x10
            uint _r0310 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)_r0310 < 0;
            ctx.Z = _r0310 == 0u;
            // ASR by 16 shifts out bit 15, which is always zero after the LSL, so C ends clear. A
            // byte read is 0 to 255, so sign extension never makes it negative.
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R0 = _r0310;
            // 0x02080860: add pc, r0
            uint _r0313 = 0x02080864u + ctx.R0;
            // The target is 0x02080864 plus the table byte. For example, 4 gives 0x02080868, 0x14
            // gives 0x02080878, and 0x24 gives 0x02080888.
            Scheduler.Cycles += CPUTiming.JumpCycles(_r0313, thumb: true);
            uint _sw_addr_0x02080860 = _r0313 & (~1u);
            switch (_sw_addr_0x02080860)
            {
            case 0x02080868: goto _case_0x02080868;
            case 0x02080878: goto _case_0x02080878;
            case 0x02080888: goto _case_0x02080888;
            }
            // A table byte leading anywhere other than the three case addresses raises a switch
            // error carrying the raw target.
            throw Recomp.SwitchError("FUN_0208083C", 0x02080860u, _r0313);
            // This case calls FUN_02079648 with R0 = 0, then FUN_02080134 with R0 = 0 and R1 = 1.
            _case_0x02080868:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080860, 3, thumb: true);
            // 0x02080868: movs r0, #0
            uint _r0316 = 0x0u;
            ctx.N = (int)_r0316 < 0;
            ctx.Z = _r0316 == 0u;
            ctx.R0 = _r0316;
            // 0x0208086a: bl 0x02079648
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02079648, thumb: true);
            ctx.R14 = 0x208086F;
            Recomp.PushActiveCall(0x0208086E);
            Funcs.FUN_02079648(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208086E))
                return;
            _resume_0x0208086e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080860, 4, thumb: true);
            // R0 is reset to 0 without touching flags, so whatever FUN_02079648 left in R0 is not
            // passed on.
            ctx.R0 = 0x0u;
            // 0x02080870: movs r1, #1
            uint _r0317 = 0x1u;
            ctx.N = (int)_r0317 < 0;
            ctx.Z = _r0317 == 0u;
            ctx.R1 = _r0317;
            // 0x02080872: bl 0x02080134
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02080134, thumb: true);
            ctx.R14 = 0x2080877;
            Recomp.PushActiveCall(0x02080876);
            Funcs.FUN_02080134(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02080876))
                return;
            _resume_0x02080876:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02080860, 1, thumb: true);
            // 0x02080876: pop {R4, R5, R6, PC}
            uint _sp_02080876 = ctx.R13;
            // Registers are restored in push order. The popped PC is held in a local rather than a
            // register, so it can be checked before control leaves.
            uint _a_02080876 = _sp_02080876;
            ctx.R4 = Memory.Read32(_a_02080876 + 0);
            ctx.R5 = Memory.Read32(_a_02080876 + 4);
            ctx.R6 = Memory.Read32(_a_02080876 + 8);
            uint _t_02080876 = Memory.Read32(_a_02080876 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_02080876, 4, false);
            ctx.R13 = _sp_02080876 + 16;
            // Bit 0 of the popped value selects Thumb or ARM timing for the return jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(_t_02080876, (_t_02080876 & 1u) != 0u);
            // A popped PC equal to the captured return address is a plain return. Any other value
            // is resolved inside the block below.
            if ((_t_02080876 & ~1u) != returnTarget)
            {
                // Jump target is a switch case
                switch (_t_02080876 & (~1u))
                {
                // A popped value equal to one of the case addresses continues at that case within
                // this method.
                case 0x02080868u: goto _case_0x02080868;
                case 0x02080878u: goto _case_0x02080878;
                case 0x02080888u: goto _case_0x02080888;
                }
                // Unsigned subtraction makes this a single range test covering 0x0208083E to
                // 0x02080893. An address below the start wraps to a large value and fails it, so
                // only targets inside the method that are not case labels raise the jump error.
                if ((_t_02080876 & (~1u)) - 0x0208083Eu < 0x00000056u)
                    throw Recomp.JumpError("FUN_0208083C", 0x02080876u, _t_02080876);
                // Successor is indirect
                var _p_t_02080876 = ctx.R14;
                // The R14 value from before the indirect jump is handed to TailJump together with
                // the captured return address.
                Recomp.IndirectJump(ctx, _t_02080876);
                Recomp.TailJump(ctx, _p_t_02080876, returnTarget);
            }
            // The Thumb state bit (0x20) of CPSR is set from bit 0 of the return address before
            // returning.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((_t_02080876 >> 0) & 1u) << 5, 0xFF);
            return;
            // This case matches 0x02080868 except that FUN_02080134 receives R0 = 1 instead of 0.
            _case_0x02080878:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080860, 3, thumb: true);
            // 0x02080878: movs r0, #0
            uint _r0319 = 0x0u;
            ctx.N = (int)_r0319 < 0;
            ctx.Z = _r0319 == 0u;
            ctx.R0 = _r0319;
            // 0x0208087a: bl 0x02079648
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02079648, thumb: true);
            ctx.R14 = 0x208087F;
            Recomp.PushActiveCall(0x0208087E);
            Funcs.FUN_02079648(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208087E))
                return;
            _resume_0x0208087e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080860, 1, thumb: true) + CPUTiming.FetchCycles(0x02080880, 3, thumb: true);
            // R0 is set to 1 without affecting flags, replacing FUN_02079648's result in R0.
            ctx.R0 = 0x1u;
            // 0x02080880: movs r1, #1
            uint _r0320 = 0x1u;
            ctx.N = (int)_r0320 < 0;
            ctx.Z = _r0320 == 0u;
            ctx.R1 = _r0320;
            // 0x02080882: bl 0x02080134
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02080134, thumb: true);
            ctx.R14 = 0x2080887;
            Recomp.PushActiveCall(0x02080886);
            Funcs.FUN_02080134(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02080886))
                return;
            _resume_0x02080886:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02080880, 1, thumb: true);
            // 0x02080886: pop {R4, R5, R6, PC}
            uint _sp_02080886 = ctx.R13;
            uint _a_02080886 = _sp_02080886;
            ctx.R4 = Memory.Read32(_a_02080886 + 0);
            ctx.R5 = Memory.Read32(_a_02080886 + 4);
            ctx.R6 = Memory.Read32(_a_02080886 + 8);
            uint _t_02080886 = Memory.Read32(_a_02080886 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_02080886, 4, false);
            ctx.R13 = _sp_02080886 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t_02080886, (_t_02080886 & 1u) != 0u);
            if ((_t_02080886 & ~1u) != returnTarget)
            {
                // Jump target is a switch case
                switch (_t_02080886 & (~1u))
                {
                case 0x02080868u: goto _case_0x02080868;
                case 0x02080878u: goto _case_0x02080878;
                case 0x02080888u: goto _case_0x02080888;
                }
                if ((_t_02080886 & (~1u)) - 0x0208083Eu < 0x00000056u)
                    throw Recomp.JumpError("FUN_0208083C", 0x02080886u, _t_02080886);
                // Successor is indirect
                var _p_t_02080886 = ctx.R14;
                Recomp.IndirectJump(ctx, _t_02080886);
                Recomp.TailJump(ctx, _p_t_02080886, returnTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((_t_02080886 >> 0) & 1u) << 5, 0xFF);
            return;
            // This case is reached from the unsigned bounds test, from the table, or from a popped
            // PC. R0 holds 0x021A47F0 on the bounds-test path but the table byte on the table
            // path.
            _case_0x02080888:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080880, 2, thumb: true);
            // 0x02080888: bl 0x0207FDB8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207fdb8, thumb: true);
            ctx.R14 = 0x208088Du;
            Recomp.PushActiveCall(0x0208088C);
            Funcs.FUN_0207FDB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208088C))
                return;
            _resume_0x0208088c:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02080880, 1, thumb: true);
            // 0x0208088c: pop {R4, R5, R6, PC}
            uint _sp_0208088c = ctx.R13;
            uint _a_0208088c = _sp_0208088c;
            ctx.R4 = Memory.Read32(_a_0208088c + 0);
            ctx.R5 = Memory.Read32(_a_0208088c + 4);
            ctx.R6 = Memory.Read32(_a_0208088c + 8);
            uint _t_0208088c = Memory.Read32(_a_0208088c + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_0208088c, 4, false);
            ctx.R13 = _sp_0208088c + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t_0208088c, (_t_0208088c & 1u) != 0u);
            if ((_t_0208088c & ~1u) != returnTarget)
            {
                // Jump target is a switch case
                switch (_t_0208088c & (~1u))
                {
                case 0x02080868u: goto _case_0x02080868;
                case 0x02080878u: goto _case_0x02080878;
                case 0x02080888u: goto _case_0x02080888;
                }
                // This applies the same in-method range test as the other two epilogues.
                if ((_t_0208088c & (~1u)) - 0x0208083Eu < 0x00000056u)
                    throw Recomp.JumpError("FUN_0208083C", 0x0208088Cu, _t_0208088c);
                // Successor is indirect
                var _p_t_0208088c = ctx.R14;
                Recomp.IndirectJump(ctx, _t_0208088c);
                Recomp.TailJump(ctx, _p_t_0208088c, returnTarget);
            }
            // The last epilogue ends by falling off the method after setting the Thumb bit.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((_t_0208088c >> 0) & 1u) << 5, 0xFF);
        }
    }
}
