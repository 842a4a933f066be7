/*
 * Keeps its R0 argument, calls FUN_02004984 and then FUN_0200ACA8, and returns FUN_0200ACA8's
 * result when it is non-zero. When that result is zero, it calls FUN_0200AC9C, stores the argument
 * at byte offset 200 of the pointer returned, and returns 0. Both paths pass FUN_02004984's result
 * to FUN_02004998 before popping. R4, R5 and R6 carry values across the calls and are restored
 * from the 16-byte frame pushed on entry. Each call site has a label so an unwinding run can
 * resume there.
 */
using LibRecomp;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.Arm;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200B07C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200B07Cu);
            // Entry return address with bit 0 cleared, compared against at both exits.
            uint lr_0 = ctx.R14 & ~1u;
            // With a pending resume, control jumps to the label of whichever of the six sites
            // matches, skipping the push and the earlier calls.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200B084u)) goto L_0x0200B084;
                if (Recomp.TakePendingResume(0x0200B08Au)) goto L_0x0200B08A;
                if (Recomp.TakePendingResume(0x0200B094u)) goto L_0x0200B094;
                if (Recomp.TakePendingResume(0x0200B098u)) goto L_0x0200B098;
                if (Recomp.TakePendingResume(0x0200B09Cu)) goto L_0x0200B09C;
                if (Recomp.TakePendingResume(0x0200B0A6u)) goto L_0x0200B0A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b060, 2, true) + CPUTiming.FetchCycles(0x0200b080, 2, true);
            Recomp.NoteBlock(ctx, 0x0200b07c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200b07c);
            }
            // Frame layout from the new SP: R4 at +0, R5 at +4, R6 at +8 and the return address at
            // +12; both exits pop this same layout.
            uint sp_1 = ctx.R13;
            uint addr_2 = sp_1 - 0x10u;
            Memory.Write32(addr_2, ctx.R4);
            Memory.Write32(addr_2 + 0x4u, ctx.R5);
            Memory.Write32(addr_2 + 0x8u, ctx.R6);
            Memory.Write32(addr_2 + 0xCu, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 4, true);
            ctx.R13 = sp_1 - 0x10u;
            // R5 keeps the incoming R0, which is used only on the zero path where it is written to
            // memory.
            uint num_2 = ctx.R0;
            uint num_3 = 0x0u;
            uint res_5 = num_2 + num_3;
            ctx.N = ((int)(res_5) < 0) ? true : false;
            ctx.Z = (res_5 == 0) ? true : false;
            ctx.C = (res_5 < num_2) ? true : false;
            ctx.V = ((int)(((num_2 ^ res_5) & (num_3 ^ res_5))) < 0) ? true : false;
            ctx.R5 = res_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x0200b085;
            Recomp.PushActiveCall(0x0200b084);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // An unwind that cannot resume at 0x0200b084 leaves the function with the frame still
            // pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b084))
            {
                return;
            }
            L_0x0200B084:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b080, 3, true);
            // R4 keeps FUN_02004984's result for the FUN_02004998 call that follows on either
            // path.
            uint num_5 = ctx.R0;
            uint num_6 = 0x0u;
            uint res_9 = num_5 + num_6;
            ctx.N = ((int)(res_9) < 0) ? true : false;
            ctx.Z = (res_9 == 0) ? true : false;
            ctx.C = (res_9 < num_5) ? true : false;
            ctx.V = ((int)(((num_5 ^ res_9) & (num_6 ^ res_9))) < 0) ? true : false;
            ctx.R4 = res_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200aca8, true);
            ctx.R14 = 0x0200b08b;
            Recomp.PushActiveCall(0x0200b08a);
            Funcs.FUN_0200ACA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b08a))
            {
                return;
            }
            L_0x0200B08A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b080, 2, true);
            // R6 holds FUN_0200ACA8's result. Adding zero sets Z exactly when that result is 0,
            // and that selects the branch to 0x0200B098.
            uint num_8 = ctx.R0;
            uint num_9 = 0x0u;
            uint res_13 = num_8 + num_9;
            ctx.N = ((int)(res_13) < 0) ? true : false;
            ctx.Z = (res_13 == 0) ? true : false;
            ctx.C = (res_13 < num_8) ? true : false;
            ctx.V = ((int)(((num_8 ^ res_13) & (num_9 ^ res_13))) < 0) ? true : false;
            ctx.R6 = res_13;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b098, true);
                goto L_0x0200B098;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b080, 3, true);
            // R0 = R4 hands FUN_02004984's result to FUN_02004998.
            uint num_11 = ctx.R4;
            uint num_12 = 0x0u;
            uint res_17 = num_11 + num_12;
            ctx.N = ((int)(res_17) < 0) ? true : false;
            ctx.Z = (res_17 == 0) ? true : false;
            ctx.C = (res_17 < num_11) ? true : false;
            ctx.V = ((int)(((num_11 ^ res_17) & (num_12 ^ res_17))) < 0) ? true : false;
            ctx.R0 = res_17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x0200b095;
            Recomp.PushActiveCall(0x0200b094);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b094))
            {
                return;
            }
            L_0x0200B094:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b080, 2, true);
            // R6 becomes the return value. Adding zero leaves C and V clear.
            uint num_14 = ctx.R6;
            uint num_15 = 0x0u;
            uint res_21 = num_14 + num_15;
            ctx.N = ((int)(res_21) < 0) ? true : false;
            ctx.Z = (res_21 == 0) ? true : false;
            ctx.C = (res_21 < num_14) ? true : false;
            ctx.V = ((int)(((num_14 ^ res_21) & (num_15 ^ res_21))) < 0) ? true : false;
            ctx.R0 = res_21;
            uint sp_2 = ctx.R13;
            uint addr_3 = sp_2;
            ctx.R4 = Memory.Read32(addr_3);
            ctx.R5 = Memory.Read32(addr_3 + 0x4u);
            ctx.R6 = Memory.Read32(addr_3 + 0x8u);
            uint value_3 = Memory.Read32(addr_3 + 0xCu);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3, 4, false);
            ctx.R13 = sp_2 + 0x10u;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_3, ((value_3 & 1u) != 0));
            uint returnAddr_1;
            // A popped 0x0200b098 re-enters the zero path. Other addresses from 0x0200b07e to
            // 0x0200b0a9 raise JumpError, and anything else goes through IndirectJump and
            // TailJump.
            if ((value_3 & ~1u) != lr_0)
            {
                if ((value_3 & ~1u) == 0x0200b098u)
                {
                    goto L_0x0200B098;
                }
                if ((value_3 & ~1u) - (0x0200b07eu) is >= 0x0u and < 0x2Cu)
                {
                    throw Recomp.JumpError("FUN_0200B07C", 0x0200b096u, value_3);
                }
                returnAddr_1 = ctx.R14;
                Recomp.IndirectJump(ctx, value_3);
                Recomp.TailJump(ctx, returnAddr_1, lr_0);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (value_3 & 1u) << 5, 0xFF);
            // The explicit return stops the non-zero exit from falling into the zero path below.
            return;
            // Zero path: reached when FUN_0200ACA8 returned 0, or when a popped return address
            // equals 0x0200b098.
            L_0x0200B098:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b080, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ac9c, true);
            ctx.R14 = 0x0200b09d;
            Recomp.PushActiveCall(0x0200b09c);
            Funcs.FUN_0200AC9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b09c))
            {
                return;
            }
            L_0x0200B09C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b080, 2, true) + CPUTiming.FetchCycles(0x0200b0a0, 3, true);
            // 200 is decimal (0xC8). The argument saved in R5 is stored at that offset from the
            // pointer FUN_0200AC9C returned. For example, R0 = 0x02200000 writes to 0x022000C8.
            ctx.R0 += 200u;
            Memory.Write32(ctx.R0, ctx.R5);
            // R0 = R4 again, so FUN_02004998 gets the same value as on the non-zero path.
            uint num_17 = ctx.R4;
            uint num_18 = 0x0u;
            uint res_33 = num_17 + num_18;
            ctx.N = ((int)(res_33) < 0) ? true : false;
            ctx.Z = (res_33 == 0) ? true : false;
            ctx.C = (res_33 < num_17) ? true : false;
            ctx.V = ((int)(((num_17 ^ res_33) & (num_18 ^ res_33))) < 0) ? true : false;
            ctx.R0 = res_33;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x0200b0a7;
            Recomp.PushActiveCall(0x0200b0a6);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b0a6))
            {
                return;
            }
            L_0x0200B0A6:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b0a0, 2, true);
            // This path always returns 0, with Z set and N clear; C and V keep their earlier
            // values.
            uint num_20 = 0x0u;
            ctx.N = ((int)(num_20) < 0) ? true : false;
            ctx.Z = (num_20 == 0) ? true : false;
            ctx.R0 = num_20;
            // Same 16-byte pop as the other exit: R4 to R6 are restored and SP rises by 16.
            uint sp_5 = ctx.R13;
            uint addr_8 = sp_5;
            ctx.R4 = Memory.Read32(addr_8);
            ctx.R5 = Memory.Read32(addr_8 + 0x4u);
            ctx.R6 = Memory.Read32(addr_8 + 0x8u);
            uint value_8 = Memory.Read32(addr_8 + 0xCu);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_8, 4, false);
            ctx.R13 = sp_5 + 0x10u;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_8, ((value_8 & 1u) != 0));
            // Dispatch is the same as at the other exit, except that JumpError names 0x0200b0a8 as
            // the site.
            if ((value_8 & ~1u) != lr_0)
            {
                if ((value_8 & ~1u) == 0x0200b098u)
                {
                    goto L_0x0200B098;
                }
                if ((value_8 & ~1u) - (0x0200b07eu) is >= 0x0u and < 0x2Cu)
                {
                    throw Recomp.JumpError("FUN_0200B07C", 0x0200b0a8u, value_8);
                }
                uint returnAddr_7 = ctx.R14;
                Recomp.IndirectJump(ctx, value_8);
                Recomp.TailJump(ctx, returnAddr_7, lr_0);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (value_8 & 1u) << 5, 0xFF);
        }
    }
}
