/*
 * Calls FUN_027EAC68 with R0 = R8+4 and R1 = the word read from 0x027F4044. It then runs the same
 * frame teardown that FUN_027F3F8C ends with: drop 0x30 bytes of locals, pop R3 to R11 and R14,
 * and return through R14.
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
        public static void static_2_027F4028(RecompContext ctx)
        {
            uint savedThumbLR = ctx.R14 & ~1u;
            NoteEntry(0x027F4028);
            // A pending resume at 0x027F4034 skips the call and goes straight to the teardown;
            // otherwise the call runs first.
            if (!HasPendingResume || !TakePendingResume(0x027F4034))
            {
            Scheduler.Cycles += 14L;
            NoteBlock(ctx, 0x027F4028);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F4028);
            ctx.R1 = Loads.Word(0x027F4044);
            ctx.R0 = ctx.R8 + 0x4;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F4034;
            PushActiveCall(0x027F4034);
            Funcs.FUN_027EAC68(ctx);
            PopActiveCall();
            // During an unwind, a false TryResumeAt returns without tearing down the frame.
            if (IsUnwinding) { if (!TryResumeAt(0x027F4034)) { return; } }
            }
            Scheduler.Cycles += 14L;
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
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp_ldm, 10);
            ctx.R13 = ctx.R13 + 0x28;
            uint JumpAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(JumpAddress, (JumpAddress & 1) != 0);
            if ((JumpAddress & ~0x1u) != savedThumbLR)
            {
                // Targets from 0x027F402A up to 0x027F403F lie inside this method, which has no
                // labels to continue at, so they throw. Other targets go through IndirectJump.
                if ((JumpAddress & ~0x1u) - 0x027F402Au < 0x16u) throw JumpError("static_2_027F4028", 0x027F403C, JumpAddress);
                uint _fn_t = ctx.R14; IndirectJump(ctx, JumpAddress); TailJump(ctx, _fn_t, savedThumbLR);
            }
            // Sets the Thumb bit from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
