/*
 * Runs the guest Thumb routine at 0x02020F30 against the register context ctx, keeping guest
 * memory, flags and the cycle count in step. It saves R3–R7 and R14 on the guest stack, then calls
 * FUN_02020918 with the incoming arguments and returns that result at once when it is nonzero.
 * Otherwise it builds R2 as zero, or as the result of FUN_020205BC when the third argument is
 * nonzero, and calls FUN_02020E44. If the third argument and that result are both nonzero, it
 * passes the result to FUN_02020938. The value left in R4 is returned in R0, and each call site
 * doubles as a resume point for Recomp.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using NTRModern.ARM9;

#pragma warning disable CS0219, CA1806, CS1717, CS0164

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02020F30(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02020F30u);
            // _tt keeps the caller's return address with the Thumb bit cleared, so the exit can
            // tell a plain return apart from any other popped address.
            uint _tt = ctx.R14 & ~1u;
            // A pending resume re-enters at the label after the interrupted call and skips the
            // prologue, so the later steps read the guest stack frame left by the earlier run;
            // with no match, entry proceeds normally.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02020F3Cu)) goto L_02020F3C;
                if (Recomp.TakePendingResume(0x02020F48u)) goto L_02020F48;
                if (Recomp.TakePendingResume(0x02020F4Cu)) goto L_02020F4C;
                if (Recomp.TakePendingResume(0x02020F4Eu)) goto L_02020F4E;
                if (Recomp.TakePendingResume(0x02020F5Au)) goto L_02020F5A;
                if (Recomp.TakePendingResume(0x02020F6Cu)) goto L_02020F6C;
            }
            // Each block's cost is charged before it runs, and HandleEvents is called once the
            // running count reaches the next scheduled event.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F20u, 6, true);
            Recomp.NoteBlock(ctx, 0x02020F30u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02020F30u);
            uint _t8 = ctx.R13;
            // The frame is six words, 24 bytes, with R3 lowest at SP; the stores come before SP is
            // lowered, as in a full-descending push.
            uint _t9 = _t8 - 24u;
            Write32(_t9 + 0, ctx.R3);
            Write32(_t9 + 4, ctx.R4);
            Write32(_t9 + 8, ctx.R5);
            Write32(_t9 + 12, ctx.R6);
            Write32(_t9 + 16, ctx.R7);
            Write32(_t9 + 20, ctx.R14);
            // The discount is computed from the frame base and word count of the six consecutive
            // stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t9, 6, true);
            ctx.R13 = _t8 - 24u;
            // The incoming R0 and R1 are kept in R7 and R6, which this routine saved and which
            // later steps still need after the calls.
            ctx.R7 = ctx.R0;
            ctx.R6 = ctx.R1;
            uint _t10 = ctx.R2;
            uint _t11 = 0u;
            uint _t12 = _t10 + _t11;
            // Adding zero copies R2 into R5 while setting flags: N and Z follow the value, and C
            // and V always end up clear; for example, R2 = 0x80000000 gives N=1, Z=0, C=0, V=0.
            ctx.N = (int)_t12 < 0; ctx.Z = _t12 == 0u; ctx.C = _t12 < _t10; ctx.V = (((_t10 ^ _t12) & (_t11 ^ _t12)) & 0x80000000u) != 0u;
            ctx.R5 = _t12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020918u, true); // BL
            // The link value has bit 0 set for a Thumb return, and the active-call entry records
            // the same address without it.
            ctx.R14 = 0x02020F3Du;
            Recomp.PushActiveCall(0x02020F3Cu);
            Funcs.FUN_02020918(ctx);
            Recomp.PopActiveCall();
            // While Recomp is unwinding and the resume is not for this call site, the routine
            // returns at once and leaves its frame on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020F3Cu)) return;
            L_02020F3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F20u, 2, true);
            uint _t13 = ctx.R0;
            ctx.Z = _t13 == 0u;
            ctx.R4 = _t13;
            // A nonzero first result bypasses every other step and is returned unchanged through
            // R4.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020F6Cu, true);
                goto L_02020F6C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F40u, 2, true);
            uint _t15 = ctx.R5;
            uint _t16 = 0u;
            uint _t17 = _t15 - _t16;
            // Comparing with zero always sets C and clears V, so only Z matters here: a zero third
            // argument takes the R2 = 0 path.
            ctx.N = (int)_t17 < 0; ctx.Z = _t17 == 0u; ctx.C = _t15 >= _t16; ctx.V = (((_t15 ^ _t16) & (_t15 ^ _t17)) & 0x80000000u) != 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020F4Cu, true);
                goto L_02020F4C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020205BCu, true); // BL
            ctx.R14 = 0x02020F49u;
            Recomp.PushActiveCall(0x02020F48u);
            Funcs.FUN_020205BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020F48u)) return;
            L_02020F48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F40u, 2, true);
            // The result of FUN_020205BC becomes the R2 argument for FUN_02020E44.
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020F4Eu, true);
            goto L_02020F4E;
            L_02020F4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F40u, 1, true);
            ctx.R2 = 0u;
            L_02020F4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F40u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02020F70u); // LDR literal
            // R1 is the word from the literal pool at 0x02020F70; only the cost of that load is
            // charged, since the value is fixed here.
            ctx.R1 = 0x020210D5u;
            ctx.R0 = ctx.R7;
            uint _t18 = ctx.R7;
            uint _t19 = 0u;
            uint _t20 = _t18 + _t19;
            ctx.N = (int)_t20 < 0; ctx.Z = _t20 == 0u; ctx.C = _t20 < _t18; ctx.V = (((_t18 ^ _t20) & (_t19 ^ _t20)) & 0x80000000u) != 0u;
            // R7 is copied to both R0 and R3, so FUN_02020E44 receives the first argument twice.
            ctx.R3 = _t20;
            // The incoming R1 goes into the word at SP, the slot that held the saved R3, where
            // FUN_02020E44 can read it as a stack argument; because R3 is reloaded from this slot
            // at exit, the caller gets this value in R3 instead of its own.
            Write32(ctx.R13, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020E44u, true); // BL
            ctx.R14 = 0x02020F5Bu;
            Recomp.PushActiveCall(0x02020F5Au);
            Funcs.FUN_02020E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020F5Au)) return;
            L_02020F5A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F40u, 3, true);
            ctx.R4 = ctx.R0;
            uint _t21 = ctx.R5;
            ctx.Z = _t21 == 0u;
            // FUN_02020938 runs only when both the third argument and the result in R4 are
            // nonzero; either being zero goes straight to the epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020F6Cu, true);
                goto L_02020F6C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F60u, 2, true);
            uint _t22 = ctx.R4;
            ctx.Z = _t22 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020F6Cu, true);
                goto L_02020F6C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F60u, 4, true);
            ctx.R0 = ctx.R7;
            uint _t23 = ctx.R4;
            uint _t24 = 0u;
            uint _t25 = _t23 + _t24;
            ctx.N = (int)_t25 < 0; ctx.Z = _t25 == 0u; ctx.C = _t25 < _t23; ctx.V = (((_t23 ^ _t25) & (_t24 ^ _t25)) & 0x80000000u) != 0u;
            // FUN_02020938 gets R7 and the FUN_02020E44 result, and its own R0 is dropped because
            // R4 is what gets returned.
            ctx.R1 = _t25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020938u, true); // BL
            ctx.R14 = 0x02020F6Du;
            Recomp.PushActiveCall(0x02020F6Cu);
            Funcs.FUN_02020938(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020F6Cu)) return;
            L_02020F6C:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02020F60u, 2, true);
            uint _t26 = ctx.R4;
            uint _t27 = 0u;
            uint _t28 = _t26 + _t27;
            ctx.N = (int)_t28 < 0; ctx.Z = _t28 == 0u; ctx.C = _t28 < _t26; ctx.V = (((_t26 ^ _t28) & (_t27 ^ _t28)) & 0x80000000u) != 0u;
            ctx.R0 = _t28;
            uint _t29 = ctx.R13;
            uint _t30 = _t29;
            ctx.R3 = Read32(_t30 + 0);
            ctx.R4 = Read32(_t30 + 4);
            ctx.R5 = Read32(_t30 + 8);
            ctx.R6 = Read32(_t30 + 12);
            ctx.R7 = Read32(_t30 + 16);
            uint _t31 = Read32(_t30 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t30, 6, false);
            ctx.R13 = _t29 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t31, (_t31 & 1u) != 0);
            // Popping the same address the caller passed is the usual case and ends the routine
            // directly.
            if ((_t31 & ~1u) == _tt) goto L_ReturnToCaller;
            uint _t32 = _t31 & ~1u;
            // A popped address naming one of this routine's labels continues at that label.
            switch (_t32)
            {
                case 0x02020F4Cu: goto L_02020F4C;
                case 0x02020F4Eu: goto L_02020F4E;
                case 0x02020F6Cu: goto L_02020F6C;
            }
            // Any other address from 0x02020F32 to 0x02020F73 lies inside this routine without
            // being a jump target, so it raises JumpError; addresses below the start wrap to large
            // values and pass the check.
            if ((_t31 & ~1u) - 0x02020F32u < 0x42u) throw Recomp.JumpError(nameof(FUN_02020F30), 0x02020F6Eu, _t31);
            uint _t33 = ctx.R14;
            // Addresses outside the routine go to IndirectJump, then TailJump gets the R14 value
            // from before that call and the entry return address.
            Recomp.IndirectJump(ctx, _t31);
            Recomp.TailJump(ctx, _t33, _tt);
            // The T bit (bit 5) is set from bit 0 of the return address.
            L_ReturnToCaller:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_t31 & 1u) << 5), 255);
        }
    }
}
