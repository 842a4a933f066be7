/*
 * Runs a fixed sequence of calls on the object four bytes into the structure passed in R0 and
 * stores one result back into that structure. It keeps the structure pointer in R4, saved with R14
 * in an 8-byte frame, across calls to FUN_0202D894 (R2 = 0), FUN_0202E0AC, FUN_020187F4 (R1 =
 * 0x14) and FUN_0202E0AC again. The word returned by FUN_020187F4 is written to offset 0xA4 before
 * the second FUN_0202E0AC call. Each call can resume at the label after it, and the popped return
 * address decides between returning, an indirect tail jump or an error.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0206DBDC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x206DBDC);
            // The caller's R14 with bit 0 cleared, compared with the popped address at the end.
            var returnAddress = ctx.R14 & 0xFFFFFFFE;
            // A pending resume jumps to the label after the interrupted call. Those labels rely on
            // R4 and the 8-byte frame already being set up.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x206DBE8))
                    goto L_0x0206DBE8;
                if (Recomp.TakePendingResume(0x206DBEE))
                    goto L_0x0206DBEE;
                if (Recomp.TakePendingResume(0x206DBF4))
                    goto L_0x0206DBF4;
                if (Recomp.TakePendingResume(0x206DC00))
                    goto L_0x0206DC00;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DBC0, 2, true) + CPUTiming.FetchCycles(0x206DBE0, 4, true);


            Recomp.NoteBlock(ctx, 0x206DBDC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x206DBDC);
            // R4 is pushed so it can hold the structure pointer across the calls, because R0 is
            // overwritten by each call's arguments and results.
            var temp_r13_14 = ctx.R13;
            var temp_r13_15 = temp_r13_14 - 0x8;
            Memory.Write32(temp_r13_15 + 0x0, ctx.R4);
            Memory.Write32(temp_r13_15 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_15, 2, true);
            ctx.R13 = temp_r13_14 - 0x8;
            ctx.R4 = ctx.R0;

            // FUN_0202D894 gets R0 = structure + 4, R2 = 0 and the caller's R1 unchanged.
            var temp_r0_157 = ctx.R4;
            var temp_r1_120 = 0x4u;
            var temp_r0_158 = temp_r0_157 + temp_r1_120;
            ctx.C = (((uint)(temp_r0_158)) < ((uint)(temp_r0_157)));
            ctx.V = ((((int)((temp_r0_157 ^ temp_r0_158) & (temp_r1_120 ^ temp_r0_158)))) < 0);
            ctx.R0 = temp_r0_158;
            var temp_r1_121 = 0x0u;
            ctx.N = (((int)(temp_r1_121)) < 0);
            ctx.Z = (temp_r1_121 == 0);
            ctx.R2 = temp_r1_121;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202D894, true);
            ctx.R14 = 0x206DBE9;
            Recomp.PushActiveCall(0x206DBE8);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DBE8))
                return;
        L_0x0206DBE8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DBE0, 3, true);

            var temp_r0_159 = ctx.R4;
            var temp_r1_122 = 0x4u;
            var temp_r6_72 = temp_r0_159 + temp_r1_122;
            ctx.N = (((int)(temp_r6_72)) < 0);
            ctx.Z = (temp_r6_72 == 0);
            ctx.C = (((uint)(temp_r6_72)) < ((uint)(temp_r0_159)));
            ctx.V = ((((int)((temp_r0_159 ^ temp_r6_72) & (temp_r1_122 ^ temp_r6_72)))) < 0);
            ctx.R0 = temp_r6_72;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202E0AC, true);
            ctx.R14 = 0x206DBEF;
            Recomp.PushActiveCall(0x206DBEE);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DBEE))
                return;
        L_0x0206DBEE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DBE0, 3, true);

            // FUN_020187F4 takes R0 as FUN_0202E0AC left it, plus R1 = 0x14. Its JumpCycles is
            // charged with false, unlike the other calls here.
            var temp_r0_167 = 0x14u;
            ctx.N = (((int)(temp_r0_167)) < 0);
            ctx.Z = (temp_r0_167 == 0);
            ctx.R1 = temp_r0_167;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20187F4, false);
            ctx.R14 = 0x206DBF5;
            Recomp.PushActiveCall(0x206DBF4);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DBF4))
                return;
        L_0x0206DBF4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206DBE0, 6, true);

            // The FUN_020187F4 result goes to structure + 0xA4 before R0 is reloaded with
            // structure + 4 for the second FUN_0202E0AC.
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 0xA4;
            Memory.Write32(ctx.R1, ctx.R0);
            var temp_r0_168 = ctx.R4;
            var temp_r1_128 = 0x4u;
            var temp_r12_49 = temp_r0_168 + temp_r1_128;
            ctx.N = (((int)(temp_r12_49)) < 0);
            ctx.Z = (temp_r12_49 == 0);
            ctx.C = (((uint)(temp_r12_49)) < ((uint)(temp_r0_168)));
            ctx.V = ((((int)((temp_r0_168 ^ temp_r12_49) & (temp_r1_128 ^ temp_r12_49)))) < 0);
            ctx.R0 = temp_r12_49;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202E0AC, true);
            ctx.R14 = 0x206DC01;
            Recomp.PushActiveCall(0x206DC00);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DC00))
                return;
        L_0x0206DC00:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206DC00, 1, true);

            // Restores R4 and takes the saved R14 as the continuation address.
            var temp_sp_83 = ctx.R13;
            var addr_sp_83 = temp_sp_83;
            ctx.R4 = Memory.Read32(addr_sp_83 + 0);
            var __saved_r14_84 = Memory.Read32(addr_sp_83 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_sp_83, 2, false);
            ctx.R13 = temp_sp_83 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__saved_r14_84, (__saved_r14_84 & 1) != 0);

            if ((__saved_r14_84 & ~1u) == returnAddress)
            {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__saved_r14_84 & 1u) << 5), 0xFF);
                return;
            }

            // This routine has no return targets of its own, so an address from 0x206DBDE up to 36
            // bytes past it raises JumpError. Any address outside that range leaves through
            // IndirectJump and TailJump.
            if ((__saved_r14_84 & ~1u) - 0x206DBDEu >= 36)
            {
                {
                    var _caller = ctx.R14;
                    Recomp.IndirectJump(ctx, __saved_r14_84);
                    Recomp.TailJump(ctx, _caller, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__saved_r14_84 & 1u) << 5), 0xFF);
                return;
            }

            throw Recomp.JumpError("FUN_0206DBDC", 0x206DC00, __saved_r14_84);
        }
    }
}
