/*
 * Takes the halfword at offset 4 of the object in R0 as a key and looks it up through FUN_02063EA8
 * in the table at a fixed address. The returned record data pointer is handed in R0 to
 * FUN_0200FD20. The same key is then looked up a second time, and FUN_0200FD34 is called with the
 * caller's R1 in R0 and the second pointer in R1. The caller's R1 is returned in R0, and R4–R6 are
 * restored from a 16-byte frame.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Range: 0x02063F6C - 0x02063F98
        public static void FUN_02063F6C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02063F6C);
            uint retAddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02063F7C))
                    goto l_LAB_02063f7c;
                if (Recomp.TakePendingResume(0x02063F80))
                    goto l_LAB_02063f80;
                if (Recomp.TakePendingResume(0x02063F88))
                    goto l_LAB_02063f88;
                if (Recomp.TakePendingResume(0x02063F90))
                    goto l_LAB_02063f90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063F60, 8, true);
            Recomp.NoteBlock(ctx, 0x02063F6C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02063F6C);
            uint temp0 = ctx.R13;
            uint temp1 = temp0 - 16u;
            Memory.Write32(temp1, ctx.R4);
            Memory.Write32(temp1 + 4u, ctx.R5);
            Memory.Write32(temp1 + 8u, ctx.R6);
            Memory.Write32(temp1 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp1, 4, true);
            ctx.R13 = temp0 - 16u;
            // R5 keeps the object that supplies the key, R4 the caller's R1 that is passed on and
            // returned, and R6 the table address used for both lookups.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02063F94);
            ctx.R6 = 35253340u;
            // The table goes in R0 and the key in R1, as FUN_02063EA8 takes them; it returns in R0
            // the data pointer of the matching or newly filled record.
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            uint temp2 = ctx.R6;
            uint temp3 = 0u;
            uint temp4 = temp2 + temp3;
            ctx.N = (int)temp4 < 0;
            ctx.Z = temp4 == 0u;
            ctx.C = temp4 < temp2;
            ctx.V = (int)((temp2 ^ temp4) & (temp3 ^ temp4)) < 0;
            ctx.R0 = temp4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02063EA8, true);
            ctx.R14 = 0x02063F7Du;
            Recomp.PushActiveCall(0x02063F7Cu);
            Funcs.FUN_02063EA8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and cannot resume here, return at once so it carries on
            // into the caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063F7Cu))
                return;
            l_LAB_02063f7c: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063F60, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20, true);
            ctx.R14 = 0x02063F81u;
            Recomp.PushActiveCall(0x02063F80u);
            // FUN_0200FD20 receives the first lookup's data pointer in R0.
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063F80u))
                return;
            l_LAB_02063f80: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063F80, 4, true);
            // The key is reloaded from the object and looked up again; if the record from the
            // first lookup still holds that key, this takes the hit path and its counter is reset
            // to 0.
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            uint temp5 = ctx.R6;
            uint temp6 = 0u;
            uint temp7 = temp5 + temp6;
            ctx.N = (int)temp7 < 0;
            ctx.Z = temp7 == 0u;
            ctx.C = temp7 < temp5;
            ctx.V = (int)((temp5 ^ temp7) & (temp6 ^ temp7)) < 0;
            ctx.R0 = temp7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02063EA8, true);
            ctx.R14 = 0x02063F89u;
            Recomp.PushActiveCall(0x02063F88u);
            Funcs.FUN_02063EA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063F88u))
                return;
            l_LAB_02063f88: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02063F80, 4, true);
            // FUN_0200FD34 gets the caller's R1 in R0 and the second data pointer in R1.
            ctx.R1 = ctx.R0;
            uint temp8 = ctx.R4;
            uint temp9 = 0u;
            uint temp10 = temp8 + temp9;
            ctx.N = (int)temp10 < 0;
            ctx.Z = temp10 == 0u;
            ctx.C = temp10 < temp8;
            ctx.V = (int)((temp8 ^ temp10) & (temp9 ^ temp10)) < 0;
            ctx.R0 = temp10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34, true);
            ctx.R14 = 0x02063F91u;
            Recomp.PushActiveCall(0x02063F90u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02063F90u))
                return;
            l_LAB_02063f90: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02063F80, 2, true);
            // Returns the caller's R1 in R0 and restores R4–R6 and the return address.
            uint temp11 = ctx.R4;
            uint temp12 = 0u;
            uint temp13 = temp11 + temp12;
            ctx.N = (int)temp13 < 0;
            ctx.Z = temp13 == 0u;
            ctx.C = temp13 < temp11;
            ctx.V = (int)((temp11 ^ temp13) & (temp12 ^ temp13)) < 0;
            ctx.R0 = temp13;
            uint temp14 = ctx.R13;
            uint temp15 = temp14;
            ctx.R4 = Memory.Read32(temp15);
            ctx.R5 = Memory.Read32(temp15 + 4u);
            ctx.R6 = Memory.Read32(temp15 + 8u);
            uint temp16 = Memory.Read32(temp15 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp15, 4, false);
            ctx.R13 = temp14 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp16, (temp16 & 1u) != 0u);
            // No label here is a jump target, so any popped address other than retAddr that falls
            // in 0x02063F6E..0x02063F97 raises a jump error; addresses outside that range go
            // through IndirectJump and TailJump.
            if ((temp16 & 4294967294u) != retAddr)
            {
                uint target = temp16 & ~1u;
                if ((target - 0x02063F6Eu) < 0x2Au)
                {
                    throw Recomp.JumpError("FUN_02063F6C", 0x02063F92u, temp16);
                }
                uint tempLR = ctx.R14;
                Recomp.IndirectJump(ctx, temp16);
                Recomp.TailJump(ctx, tempLR, retAddr);
            }
            // The T bit is taken from bit 0 of the return address, as in the lookup routine.
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((temp16 & 1u) << 5), 255);
        }
    }
}
