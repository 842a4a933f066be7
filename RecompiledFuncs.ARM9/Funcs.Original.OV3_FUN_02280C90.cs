/*
 * Runs the guest routine at 0x02280C90, which calls OV3_FUN_022805E4 and then FUN_020249A8 once
 * per count in R2, and finally calls OV3_FUN_022805E4 once more. The incoming R0 and R1 are held
 * in R5 and R6 and passed to every OV3_FUN_022805E4 call with R2 = 0, while R7 keeps the count and
 * R4 counts passes from zero. The loop is written as labelled blocks and gotos, with the bottom
 * test reached first, and each pass accounts cycles and may run scheduler events. Every call is
 * bracketed by PushActiveCall and PopActiveCall so an unwinding run can stop or resume after it.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x02280C90 (36179088) calls                         : OV3_FUN_022805E4 (36177380)
        // 0x02280C90 (36179088) calls unresolved lib target   : 0x020249A8 (33704360)
        // 0x02280C90 (36179088) calls                         : OV3_FUN_022805E4 (36177380)
        public static void OV3_FUN_02280C90(RecompContext ctx)
        {
            Recomp.NoteEntry(36179088);
            // Return address with its Thumb bit cleared, compared against the popped address on
            // exit.
            uint source_function_20 = (ctx.R14 & 0xFFFFFFFE);
            // A pending resume at any of the five listed points jumps into the loop or past a call
            // without re-running the prologue or resetting R4.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(36179100))
                    goto resume_0x02280CC4;
                if (Recomp.TakePendingResume(36179110))
                    goto resume_0x02280CD8;
                if (Recomp.TakePendingResume(36179114))
                    goto resume_0x02280CE0;
                if (Recomp.TakePendingResume(36179116))
                    goto resume_0x02280CE8;
                if (Recomp.TakePendingResume(36179130))
                    goto resume_0x02280D0C;
            }
            Scheduler.Cycles += (CPUTiming.FetchCycles(36179072, 6, /*s32*/ true));
            Recomp.NoteBlock(ctx, 36179088);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 36179088);
            // Saves R3 to R7 and R14 in six words below R13; these six words are the whole frame,
            // with no local area.
            uint ptr_24 = ctx.R13;
            uint ptr_25 = (ptr_24 - 24);
            Memory.Write32(ptr_25, ctx.R3);
            Memory.Write32(ptr_25 + 4, ctx.R4);
            Memory.Write32(ptr_25 + 8, ctx.R5);
            Memory.Write32(ptr_25 + 12, ctx.R6);
            Memory.Write32(ptr_25 + 16, ctx.R7);
            Memory.Write32(ptr_25 + 20, ctx.R14);
            Scheduler.Cycles += (-CPUTiming.SequentialSaving(ptr_25, /*n*/ 6, /*s32*/ true));
            ctx.R13 = (ptr_24 - 24);
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R7 = ctx.R2;
            // Iteration counter; control goes straight to the bottom test, so a count of zero or
            // less skips the body.
            ctx.R4 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(36179116, /*link*/ true);
            goto resume_0x02280CE8;
            resume_0x02280CC4:
            Scheduler.Cycles += (CPUTiming.FetchCycles(36179072, 2, /*s32*/ true) + CPUTiming.FetchCycles(36179104, 3, /*s32*/ true));
            // Each loop pass checks for due scheduler events before its calls.
            Recomp.NoteBlock(ctx, 36179100);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 36179100);
            ctx.R0 = ctx.R5;
            uint op1_81 = ctx.R6;
            uint op2_74 = 0;
            // Adding zero copies R6 into R1 and clears C and V; the zero moved into R2 below then
            // sets Z and clears N.
            uint result_138 = (op1_81 + op2_74);
            ctx.C = result_138 < op1_81;
            ctx.V = (/*s32*/(int)((((op1_81) ^ (result_138)) & ((op2_74) ^ (result_138))))) < 0;
            ctx.R1 = (uint)(result_138);
            uint op1_82 = 0;
            ctx.N = (/*s32*/(int)(op1_82)) < 0;
            ctx.Z = op1_82 == 0;
            ctx.R2 = op1_82;
            Scheduler.Cycles += CPUTiming.JumpCycles(36177380, /*link*/ true);
            ctx.R14 = 36179111 | 1u;
            Recomp.PushActiveCall(36179110);
            Funcs.OV3_FUN_022805E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179110))
                return;
            resume_0x02280CD8:
            Scheduler.Cycles += (CPUTiming.FetchCycles(36179104, 2, /*s32*/ true));
            // FUN_020249A8 is called with whatever registers OV3_FUN_022805E4 left behind, R0 to
            // R3 included, since nothing is set here.
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, /*link*/ true);
            ctx.R14 = 36179115 | 1u;
            Recomp.PushActiveCall(36179114);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179114))
                return;
            resume_0x02280CE0:
            Scheduler.Cycles += (CPUTiming.FetchCycles(36179104, 1, /*s32*/ true));
            ctx.R4 = ctx.R4 + 1;
            resume_0x02280CE8:
            Scheduler.Cycles += (CPUTiming.FetchCycles(36179104, 2, /*s32*/ true));
            uint op1_83 = ctx.R4;
            uint op2_75 = ctx.R7;
            // Signed less-than test: N != V after R4 - R7 loops back while R4 < R7. With R2 = 3
            // the body runs for R4 = 0, 1, 2 and exits at 3, so OV3_FUN_022805E4 runs four times
            // and FUN_020249A8 three times; R2 = 0 or -1 exits at once.
            uint result_139 = (op1_83 - op2_75);
            ctx.N = (/*s32*/(int)(result_139)) < 0;
            ctx.V = (/*s32*/(int)((((op1_83) ^ (op2_75)) & ((op1_83) ^ (result_139))))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += (((CPUTiming.JumpCycles(36179100, /*link*/ true))));
                goto resume_0x02280CC4;
            }
            Scheduler.Cycles += (CPUTiming.FetchCycles(36179104, 5, /*s32*/ true));
            // The final call repeats the loop body's setup of R0 = R5, R1 = R6 and R2 = 0.
            ctx.R0 = ctx.R5;
            uint op1_84 = ctx.R6;
            uint op2_76 = 0;
            uint result_140 = (op1_84 + op2_76);
            ctx.C = result_140 < op1_84;
            ctx.V = (/*s32*/(int)((((op1_84) ^ (result_140)) & ((op2_76) ^ (result_140))))) < 0;
            ctx.R1 = (uint)(result_140);
            uint op1_85 = 0;
            ctx.N = (/*s32*/(int)(op1_85)) < 0;
            ctx.Z = op1_85 == 0;
            ctx.R2 = op1_85;
            Scheduler.Cycles += CPUTiming.JumpCycles(36177380, /*link*/ true);
            ctx.R14 = 36179131 | 1u;
            Recomp.PushActiveCall(36179130);
            Funcs.OV3_FUN_022805E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179130))
                return;
            resume_0x02280D0C:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(36179104, 1, /*s32*/ true));
            // Pops the six saved words; the saved R14 lands in val_16 instead of a register.
            uint ptr_26 = ctx.R13;
            uint ptr_27 = ptr_26;
            ctx.R3 = Memory.Read32(ptr_27);
            ctx.R4 = Memory.Read32((ptr_27 + 4));
            ctx.R5 = Memory.Read32((ptr_27 + 8));
            ctx.R6 = Memory.Read32((ptr_27 + 12));
            ctx.R7 = Memory.Read32((ptr_27 + 16));
            uint val_16 = Memory.Read32((ptr_27 + 20));
            Scheduler.Cycles += (-CPUTiming.SequentialSaving(ptr_27, /*n*/ 6, false));
            ctx.R13 = (ptr_26 + 24);
            Scheduler.Cycles += (CPUTiming.JumpCycles(val_16, /*link*/ (val_16 & 0b01) != 0));
            // A popped address other than the entry return address is matched against the loop's
            // two block addresses and continues there. Other addresses inside the routine's range
            // throw, and the rest go through IndirectJump and TailJump.
            if ((val_16 & 0xFFFFFFFE) != source_function_20)
            {
                switch (val_16 & 0xFFFFFFFE)
                {
                    case 36179100:
                        goto resume_0x02280CC4;
                    case 36179116:
                        goto resume_0x02280CE8;
                }
                if ((val_16 & 0xFFFFFFFE) is >= 36179090 and <= 36179131)
                    throw Recomp.JumpError("OV3_FUN_02280C90", 36179130, val_16);
                uint source_function_75 = ctx.R14;
                Recomp.IndirectJump(ctx, val_16);
                Recomp.TailJump(ctx, source_function_75, source_function_20);
            }
            // The mask 0xFFFFFFDF clears CPSR bit 5, which is then set from bit 0 of ctx.R14.
            ulong op1_79 = ctx.CPSR;
            ulong op2_77 = 4294967263;
            ulong result_141 = (op1_79 & op2_77);
            ulong op3_51 = (ulong)((ctx.R14 & 0b01) << 5);
            ulong result_142 = (result_141 | op3_51);
            ctx.WriteCPSR((uint)result_142, 0xFF);
            return;
        }
    }
}
