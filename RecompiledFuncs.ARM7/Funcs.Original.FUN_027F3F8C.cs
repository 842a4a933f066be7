/*
 * Copies three halfwords from the record at R4 into the record at R8, then updates counters at R7
 * and R6 and restores the caller's registers. Each nonzero word at R4+0x20 and R4+0x24 is raised
 * by 3 and passed through FUN_027EB898, and its result is stored at R8+0x38 or R8+0x34. If the
 * halfword at R6+4 falls below 0x20 after R8's first halfword is subtracted, FUN_027EB728 and
 * FUN_037F84F4 run before the return.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static RecompiledFuncs.ARM7.Funcs;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027F3F8C(RecompContext ctx)
        {
            uint savedThumbLR = ctx.R14 & ~1u;
            NoteEntry(0x027F3F8C);
            // On re-entry after an interrupted call, the matching resume address jumps straight to
            // the code that follows that call; each address is tried in turn.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027F3FB8)) goto resume_0x027F3FB8;
                if (TakePendingResume(0x027F3FBC)) goto resume_0x027F3FBC;
                if (TakePendingResume(0x027F3FD0)) goto resume_0x027F3FD0;
                if (TakePendingResume(0x027F3FD4)) goto resume_0x027F3FD4;
                if (TakePendingResume(0x027F4010)) goto resume_0x027F4010;
                if (TakePendingResume(0x027F4024)) goto resume_0x027F4024;
                if (TakePendingResume(0x027F4034)) goto resume_0x027F4034;
            }
            Scheduler.Cycles += 86L;
            NoteBlock(ctx, 0x027F3F8C);
            // Events are serviced only at the start of a block, once the accumulated cycles reach
            // the scheduler's next event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F3F8C);
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x14);
            Memory.Write16(ctx.R8 + 0x2E, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x16);
            Memory.Write16(ctx.R8 + 0x30, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x12);
            Memory.Write16(ctx.R8 + 0x36, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 0x20);
            {
                uint _a = ctx.R0, _b = 0u, _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            // A zero word means no value, so the lookup and the store to R8+0x38 are skipped.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto resume_0x027F3FBC;
            }
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R0 + 0x3;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3FB8;
            PushActiveCall(0x027F3FB8);
            Funcs.FUN_027EB898(ctx);
            PopActiveCall();
            // R14 and PushActiveCall carry the address of the label that follows the call. If the
            // call is unwinding, TryResumeAt decides whether execution goes on here, and false
            // leaves the method at once.
            if (IsUnwinding) { if (!TryResumeAt(0x027F3FB8)) { return; } }
        resume_0x027F3FB8:
            Scheduler.Cycles += 18L;
            Memory.Write16(ctx.R8 + 0x38, (ushort)ctx.R0);
        resume_0x027F3FBC:
            Scheduler.Cycles += 14L;
            ctx.R0 = Loads.Word(ctx.R4 + 0x24);
            {
                uint _a = ctx.R0, _b = 0u, _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto resume_0x027F3FD4;
            }
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R0 + 0x3;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3FD0;
            PushActiveCall(0x027F3FD0);
            Funcs.FUN_027EB898(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x027F3FD0)) { return; } }
        resume_0x027F3FD0:
            Scheduler.Cycles += 18L;
            Memory.Write16(ctx.R8 + 0x34, (ushort)ctx.R0);
        resume_0x027F3FD4:
            Scheduler.Cycles += 110L;
            ctx.R1 = Loads.Halfword(ctx.R7 + 0x2);
            ctx.R0 = Loads.Halfword(ctx.R8);
            ctx.R0 = ctx.R1 + ctx.R0;
            // Write16 keeps only the low 16 bits: 0xFFF0 plus 0x20 stores 0x0010.
            Memory.Write16(ctx.R7 + 0x2, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R7 + 0x8);
            ctx.R0 = ctx.R0 + 0x1;
            Memory.Write16(ctx.R7 + 0x8, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R6 + 0x4);
            ctx.R0 = Loads.Halfword(ctx.R8);
            ctx.R0 = ctx.R1 - ctx.R0;
            Memory.Write16(ctx.R6 + 0x4, (ushort)ctx.R0);
            // Reading the halfword back makes the compare use the value as it was stored in 16
            // bits, not the untruncated difference left in R0.
            ctx.R0 = Loads.Halfword(ctx.R6 + 0x4);
            {
                uint _a = ctx.R0, _b = 0x20u, _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            // At 0x20 or above (unsigned) the two calls are skipped. For example, 0x30 minus 0x18
            // leaves 0x18, which is below 0x20, so they run.
            if (ctx.C)
            {
                Scheduler.Cycles += 22L;
                goto resume_0x027F4034;
            }
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F4010;
            PushActiveCall(0x027F4010);
            Funcs.FUN_027EB728(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x027F4010)) { return; } }
        resume_0x027F4010:
            Scheduler.Cycles += 34L;
            ctx.R2 = 0x15;
            ctx.R0 = 0x2;
            ctx.R1 = 0x0;
            // 0x15 is written to the halfword at R6 and is also passed in R2 to FUN_037F84F4, with
            // R0 = 2 and R1 = 0.
            Memory.Write16(ctx.R6, (ushort)ctx.R2);
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027F4024;
            PushActiveCall(0x027F4024);
            Funcs.FUN_037F84F4(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x027F4024)) { return; } }
        resume_0x027F4024:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
        resume_0x027F4034:
            Scheduler.Cycles += 14L;
            // Discards 0x30 bytes of locals, then pops ten saved words into R3 to R11 and R14. The
            // later add of 0x28 covers those ten words.
            ctx.R13 = ctx.R13 + 0x30;
            uint _tmp_ldm = ctx.R13;
            ctx.R3 = Memory.Read32(_tmp_ldm + 0x0);
            ctx.R4 = Memory.Read32(_tmp_ldm + 0x4);
            ctx.R5 = Memory.Read32(_tmp_ldm + 0x8);
            ctx.R6 = Memory.Read32(_tmp_ldm + 0xC);
            ctx.R7 = Memory.Read32(_tmp_ldm + 0x10);
            ctx.R8 = Memory.Read32(_tmp_ldm + 0x14);
            ctx.R9 = Memory.Read32(_tmp_ldm + 0x18);
            ctx.R10 = Memory.Read32(_tmp_ldm + 0x1C);
            ctx.R11 = Memory.Read32(_tmp_ldm + 0x20);
            ctx.R14 = Memory.Read32(_tmp_ldm + 0x24);
            // Takes off the cycles that CPUTiming.SequentialSaving reports for ten sequential
            // reads starting at the pop address.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp_ldm, 10);
            ctx.R13 = ctx.R13 + 0x28;
            uint JumpAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(JumpAddress, (JumpAddress & 1) != 0);
            // A return to the address this method was entered with, bit 0 ignored, is the normal
            // exit.
            if ((JumpAddress & ~0x1u) == savedThumbLR) goto L_027F403C;
            switch (JumpAddress & ~0x1u)
            {
                case 0x027F3FBC:
                    goto resume_0x027F3FBC;
                case 0x027F3FD4:
                    goto resume_0x027F3FD4;
                case 0x027F4034:
                    goto resume_0x027F4034;
                default:
                    // The unsigned subtraction tests 0x027F3F8E <= target < 0x027F4040 in a single
                    // compare, because targets below the base wrap to large values. Targets inside
                    // this method without a case above throw; any other target goes through
                    // IndirectJump.
                    if ((JumpAddress & ~0x1u) - 0x027F3F8Eu < 0xB2u) throw JumpError("FUN_027F3F8C", 0x027F403C, JumpAddress);
                    uint _fn_t = ctx.R14; IndirectJump(ctx, JumpAddress); TailJump(ctx, _fn_t, savedThumbLR);
                    break;
            }
        // Bit 5 of CPSR is the ARM Thumb state bit. It is set from bit 0 of the return address, as
        // a BX-style return would set it.
        L_027F403C:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
