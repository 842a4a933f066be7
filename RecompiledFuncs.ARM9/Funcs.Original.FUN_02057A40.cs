/*
 * Runs a Thumb routine on the emulated ARM9 state in ctx, charging Scheduler.Cycles for its
 * fetches, loads, stores and branches. It pushes R4–R6 and the return address, reserves a 24-byte
 * frame, and makes nine calls in a fixed order. SP+12, kept in R5, goes in R0 to FUN_02057A98 and
 * finally to FUN_020B2560. SP, kept in R6, goes to FUN_020B27A8, FUN_02057AF8 and FUN_020B2560,
 * and the word at 0x021A77F0 goes to FUN_020A5B2C and FUN_020A539C. A resume label after each call
 * lets a pending resume re-enter there. It ends by popping the saved registers and returning to
 * the popped address.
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
        public static void FUN_02057A40(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2057A40u);
            // Keeps the entry return address with bit 0 cleared so the epilogue can compare the
            // popped return address against it.
            uint lr = ctx.R14 & ~1u;
            // With a resume pending, the call sites are tried in program order, and a match jumps
            // just past that call and skips the prologue. The code after it then works on whatever
            // SP and R4–R6 ctx holds.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2057A4Eu))
                {
                    goto RESUME_2057A4E;
                }
                if (Recomp.TakePendingResume(0x2057A58u))
                {
                    goto RESUME_2057A58;
                }
                if (Recomp.TakePendingResume(0x2057A64u))
                {
                    goto RESUME_2057A64;
                }
                if (Recomp.TakePendingResume(0x2057A70u))
                {
                    goto RESUME_2057A70;
                }
                if (Recomp.TakePendingResume(0x2057A76u))
                {
                    goto RESUME_2057A76;
                }
                if (Recomp.TakePendingResume(0x2057A7Cu))
                {
                    goto RESUME_2057A7C;
                }
                if (Recomp.TakePendingResume(0x2057A82u))
                {
                    goto RESUME_2057A82;
                }
                if (Recomp.TakePendingResume(0x2057A86u))
                {
                    goto RESUME_2057A86;
                }
                if (Recomp.TakePendingResume(0x2057A8Cu))
                {
                    goto RESUME_2057A8C;
                }
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2057A40u, 7, true);
            Recomp.NoteBlock(ctx, 0x2057A40u);
            // Pending scheduler events run before any register or memory change once Cycles has
            // reached NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x2057A40u);
            }
            // Pushes R4, R5, R6 and R14 upward from SP-16, with R4 lowest. The SequentialSaving
            // amount for the four-word run is then taken back off the cycle count.
            uint sp = ctx.R13;
            uint tmp_1 = sp - 16u;
            Memory.Write32(tmp_1, ctx.R4);
            Memory.Write32(tmp_1 + 4u, ctx.R5);
            Memory.Write32(tmp_1 + 8u, ctx.R6);
            Memory.Write32(tmp_1 + 12u, ctx.R14);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(tmp_1, 4, true);
            // SP drops 16 for the saved registers and 24 more for the frame, so the locals span
            // SP..SP+23 and the saved R4 sits at SP+24.
            ctx.R13 = sp - 16u;
            ctx.R13 = ctx.R13 - 24u;
            // R5 = SP+12 is read again after several calls, so this relies on the callees leaving
            // R5 unchanged. R1 passes the incoming R0 on as FUN_02057A98's second argument.
            ctx.R5 = ctx.R13 + 12u;
            ctx.R1 = ctx.R0;
            // Copying R5 to R0 is done as an add of 0 that also sets the flags. N and Z follow the
            // value, while C and V always come out false, since adding zero neither carries nor
            // overflows; the same pattern recurs below.
            uint tmp_2 = ctx.R5;
            uint tmp_3 = 0u;
            uint tmp_4 = tmp_2 + tmp_3;
            ctx.N = (int)tmp_4 < 0;
            ctx.Z = tmp_4 == 0u;
            ctx.C = tmp_4 < tmp_2;
            ctx.V = ((int)((tmp_2 ^ tmp_4) & (tmp_3 ^ tmp_4))) < 0;
            ctx.R0 = tmp_4;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x2057A98u, true);
            // Return addresses are the call site plus 1, here 0x2057A4E + 1, and the set bit 0
            // marks a Thumb return.
            ctx.R14 = 0x2057A4Fu;
            Recomp.PushActiveCall(0x2057A4Eu);
            Funcs.FUN_02057A98(ctx);
            Recomp.PopActiveCall();
            // If the call is unwinding, TryResumeAt decides whether to continue here. When it
            // returns false, the routine returns at once, without popping its frame or making the
            // later calls.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x2057A4Eu))
                {
                    return;
                }
            }
            RESUME_2057A4E:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2057A40u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2057A90u);
            // A fixed word goes to SP, and R0 = SP+4 hands the following frame bytes to
            // FUN_020A5B54.
            ctx.R0 = 0x0210B15Cu;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13 + 4u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x20A5B54u, true);
            ctx.R14 = 0x2057A59u;
            Recomp.PushActiveCall(0x2057A58u);
            Funcs.FUN_020A5B54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x2057A58u))
                {
                    return;
                }
            }
            RESUME_2057A58:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2057A40u, 4, true) + CPUTiming.FetchCycles(0x2057A60u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2057A94u);
            // R4 = 0x021A77F0 for the rest of the routine. The word stored there is read into R0
            // here and read again through R4 before FUN_020A539C, so R4 must survive FUN_020B27A8.
            ctx.R4 = 0x021A77F0u;
            ctx.R3 = ctx.R13 + 16u;
            ctx.R0 = Loads.Word(ctx.R4);
            // Loads the words at SP+16 and SP+20, inside the SP+12 region, into R1 and R2. R3 is
            // advanced past them to SP+24, the saved-R4 slot, and is passed on with that value.
            uint tmp_5 = ctx.R3;
            uint tmp_6 = tmp_5;
            ctx.R1 = Memory.Read32(tmp_6);
            ctx.R2 = Memory.Read32(tmp_6 + 4u);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(tmp_6, 2, false);
            ctx.R3 = tmp_5 + 8u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x20A5B2Cu, true);
            ctx.R14 = 0x2057A65u;
            Recomp.PushActiveCall(0x2057A64u);
            Funcs.FUN_020A5B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x2057A64u))
                {
                    return;
                }
            }
            RESUME_2057A64:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2057A60u, 6, true);
            // R6 = SP keeps the frame base across the next four calls. R1 is zeroed and then
            // inverted, so FUN_020B27A8 gets R0 = SP and R1 = 0xFFFFFFFF; C and V end false from
            // the copy, and N = 1, Z = 0 from the inversion.
            ctx.R6 = ctx.R13;
            ctx.R1 = 0u;
            uint tmp_7 = ctx.R6;
            uint tmp_8 = 0u;
            uint tmp_9 = tmp_7 + tmp_8;
            ctx.C = tmp_9 < tmp_7;
            ctx.V = ((int)((tmp_7 ^ tmp_9) & (tmp_8 ^ tmp_9))) < 0;
            ctx.R0 = tmp_9;
            uint tmp_10 = ~ctx.R1;
            ctx.N = (int)tmp_10 < 0;
            ctx.Z = tmp_10 == 0u;
            ctx.R1 = tmp_10;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x20B27A8u, true);
            ctx.R14 = 0x2057A71u;
            Recomp.PushActiveCall(0x2057A70u);
            Funcs.FUN_020B27A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x2057A70u))
                {
                    return;
                }
            }
            RESUME_2057A70:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2057A60u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x20A539Cu, true);
            ctx.R14 = 0x2057A77u;
            Recomp.PushActiveCall(0x2057A76u);
            Funcs.FUN_020A539C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x2057A76u))
                {
                    return;
                }
            }
            RESUME_2057A76:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2057A60u, 3, true);
            uint tmp_11 = ctx.R6;
            uint tmp_12 = 0u;
            uint tmp_13 = tmp_11 + tmp_12;
            ctx.N = (int)tmp_13 < 0;
            ctx.Z = tmp_13 == 0u;
            ctx.C = tmp_13 < tmp_11;
            ctx.V = ((int)((tmp_11 ^ tmp_13) & (tmp_12 ^ tmp_13))) < 0;
            ctx.R0 = tmp_13;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x2057AF8u, true);
            ctx.R14 = 0x2057A7Du;
            Recomp.PushActiveCall(0x2057A7Cu);
            Funcs.FUN_02057AF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x2057A7Cu))
                {
                    return;
                }
            }
            RESUME_2057A7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057A60u, 2, true) + CPUTiming.FetchCycles(0x2057A80u, 1, true);
            // FUN_020B2560 runs twice: here on the frame base in R6, and later on the SP+12 region
            // in R5.
            uint tmp_14 = ctx.R6;
            uint tmp_15 = 0u;
            uint tmp_16 = tmp_14 + tmp_15;
            ctx.N = (int)tmp_16 < 0;
            ctx.Z = tmp_16 == 0u;
            ctx.C = tmp_16 < tmp_14;
            ctx.V = ((int)((tmp_14 ^ tmp_16) & (tmp_15 ^ tmp_16))) < 0;
            ctx.R0 = tmp_16;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x20B2560u, true);
            ctx.R14 = 0x2057A83u;
            Recomp.PushActiveCall(0x2057A82u);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x2057A82u))
                {
                    return;
                }
            }
            RESUME_2057A82:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2057A80u, 2, true);
            // No register is set up for FUN_02057B28, so it receives whatever FUN_020B2560 left in
            // the registers.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x2057B28u, true);
            ctx.R14 = 0x2057A87u;
            Recomp.PushActiveCall(0x2057A86u);
            Funcs.FUN_02057B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x2057A86u))
                {
                    return;
                }
            }
            RESUME_2057A86:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2057A80u, 3, true);
            uint tmp_17 = ctx.R5;
            uint tmp_18 = 0u;
            uint tmp_19 = tmp_17 + tmp_18;
            ctx.N = (int)tmp_19 < 0;
            ctx.Z = tmp_19 == 0u;
            ctx.C = tmp_19 < tmp_17;
            ctx.V = ((int)((tmp_17 ^ tmp_19) & (tmp_18 ^ tmp_19))) < 0;
            ctx.R0 = tmp_19;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x20B2560u, true);
            ctx.R14 = 0x2057A8Du;
            Recomp.PushActiveCall(0x2057A8Cu);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x2057A8Cu))
                {
                    return;
                }
            }
            RESUME_2057A8C:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2057A80u, 2, true);
            // Releasing the 24-byte frame first puts SP on the saved R4. The pop then restores
            // R4–R6 and reads the return address in push order, leaving SP at its entry value.
            ctx.R13 = ctx.R13 + 24u;
            uint tmp_20 = ctx.R13;
            uint tmp_21 = tmp_20;
            ctx.R4 = Memory.Read32(tmp_21);
            ctx.R5 = Memory.Read32(tmp_21 + 4u);
            ctx.R6 = Memory.Read32(tmp_21 + 8u);
            uint tmp_22 = Memory.Read32(tmp_21 + 12u);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(tmp_21, 4, false);
            ctx.R13 = tmp_20 + 16u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(tmp_22, (tmp_22 & 1u) != 0);
            // A popped return address inside 0x2057A42..0x2057A97 throws JumpError. The unsigned
            // subtraction wraps lower addresses to large values, so one compare checks both ends:
            // 0x2057A50 gives 0x0E, below 0x56, and throws, while 0x2057A00 gives 0xFFFFFFBE and
            // does not. Any other mismatch goes through IndirectJump and then TailJump with the
            // pre-jump R14.
            if ((tmp_22 & ~1u) != lr)
            {
                if ((tmp_22 & ~1u) - 0x2057A42u < 0x56u)
                {
                    throw Recomp.JumpError("FUN_02057A40",0x2057A8Eu,tmp_22);
                }
                uint original_lr = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_22);
                Recomp.TailJump(ctx, original_lr, lr);
            }
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the popped return target. Only
            // the low eight bits are written.
            ctx.WriteCPSR((ctx.CPSR & ~0b10_0000u) | (tmp_22 & 1) << 5, 0b1111_1111);
        }
    }
}
