/*
 * Two recompiled ARM9 routines run against a shared RecompContext holding the registers and flags,
 * plus emulated memory and the scheduler's cycle counter. FUN_020A668C saves R4 and LR on the
 * emulated stack and reads fields through the pointer passed in R0. It then calls three other
 * recompiled routines in order and returns 1 in R0. Each call site records a resume address, so an
 * unwound call can re-enter at the label that follows it. FUN_020A66BC loads a fixed code address
 * into R3 and tail-jumps there. Both charge cycles as they go and run due scheduler events on
 * entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A668C(RecompContext ctx)
        {
            NoteEntry(0x020A668C);
            // Bit 0 is cleared so this can be compared with the popped return target, whose bit 0
            // only marks the instruction set.
            uint return_ = ctx.R14 & ~(uint)1;

            // When a call is being resumed, this skips the prologue and continues after the call
            // that was interrupted.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020A6698))
                    goto loc_020A6698;

                if (TakePendingResume(0x020A66A8))
                    goto loc_020A66A8;

                if (TakePendingResume(0x020A66AE))
                    goto loc_020A66AE;

                if (TakePendingResume(0x020A66B8))
                    goto loc_020A66B8;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6680, 6, true);

            NoteBlock(ctx, 0x020A668C);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                HandleEvents(ctx, 0x020A668C);

            // The R4 and LR push lowers SP by 8, with R4 at the lower word. The pop at the end
            // reads the two words back in that same layout.
            uint r13_8 = ctx.R13;
            uint var_10 = r13_8 - 8;
            NTRModern.ARM9.Memory.Write32(var_10, ctx.R4);
            NTRModern.ARM9.Memory.Write32(var_10 + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(var_10, 2, true);
            ctx.R13 = r13_8 - 8;

            ctx.R4 = ctx.R0;

            // The word at offset 40 of the object, plus 1, becomes the second argument; R0 still
            // holds the object.
            ctx.R1 = Loads.Word(ctx.R4 + 40);

            uint var_24 = ctx.R1;
            uint imm_01 = 1;
            uint result = var_24 + imm_01;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = ((uint)result < (uint)var_24);
            ctx.V = (((((var_24 ^ result) & (imm_01 ^ result)))) >> 31) != 0;
            ctx.R1 = result;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034, true);
            // The link value is the next instruction with bit 0 set, so the callee returns in
            // Thumb state.
            ctx.R14 = 0x020A6699;
            PushActiveCall(0x020A6698);
            Funcs.FUN_020B0034(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A6698)) return;

        loc_020A6698:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6680, 4, true) + CPUTiming.FetchCycles(0x020A66A0, 3, true);
            // R0 now holds the callee's result. Pointers are followed at offsets 4, 40 and 28 to
            // reach a count.
            ctx.R0 = Loads.Word(ctx.R0 + 4);

            ctx.R0 = Loads.Word(ctx.R0 + 40);

            ctx.R0 = Loads.Word(ctx.R0 + 28);

            // R1 becomes count*2+2; for example, a count of 5 gives 12.
            ctx.R0 = (ctx.R0 << 1);

            ctx.R1 = ctx.R0 + 2;

            uint var_34 = ctx.R1;
            uint imm_02 = 12;
            uint op = var_34 - imm_02;
            uint result_1 = op;
            ctx.N = (int)result_1 < 0;
            ctx.V = (((((var_34 ^ imm_02) & (var_34 ^ result_1)))) >> 31) != 0;

            // N equal to V means R1 is at least 12 as a signed value, so it is kept. Otherwise it
            // is raised to 12; for example, a count of 3 gives 8, which becomes 12.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A66A8, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020A66A0, 1, true);

                ctx.R1 = 12;
            }

        loc_020A66A8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020A66A0, 3, true);
            // Adding 0 acts as a flag-setting move, passing the saved object back in R0 with the
            // clamped size in R1.
            uint var_48 = ctx.R4;
            uint imm_03 = 0;
            uint result_2 = var_48 + imm_03;
            ctx.N = (int)result_2 < 0;
            ctx.Z = result_2 == 0;
            ctx.C = ((uint)result_2 < (uint)var_48);
            ctx.V = (((((var_48 ^ result_2) & (imm_03 ^ result_2)))) >> 31) != 0;
            ctx.R0 = result_2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4298, true);
            ctx.R14 = 0x020A66AF;
            PushActiveCall(0x020A66AE);
            Funcs.FUN_020A4298(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A66AE)) return;

        loc_020A66AE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020A66A0, 5, true);
            // R2 becomes NOT 1, which is 0xFFFFFFFE. R1 becomes the object.
            ctx.R2 = 1;
            uint var_64 = ctx.R4;
            uint imm_04 = 0;
            uint result_3 = var_64 + imm_04;
            ctx.C = ((uint)result_3 < (uint)var_64);
            ctx.V = (((((var_64 ^ result_3) & (imm_04 ^ result_3)))) >> 31) != 0;
            ctx.R1 = result_3;
            uint var_6C = ~ctx.R2;
            uint result_4 = var_6C;
            ctx.N = (int)result_4 < 0;
            ctx.Z = result_4 == 0;
            ctx.R2 = result_4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6210, true);
            ctx.R14 = 0x020A66B9;
            PushActiveCall(0x020A66B8);
            Funcs.FUN_020A6210(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A66B8)) return;

        loc_020A66B8:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A66A0, 2, true);
            // The routine always returns 1 in R0.
            uint imm_05 = 1;
            ctx.N = (int)imm_05 < 0;
            ctx.Z = imm_05 == 0;
            ctx.R0 = imm_05;
            uint esp = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(esp);
            uint target = NTRModern.ARM9.Memory.Read32(esp + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(esp, 2, false);
            ctx.R13 = esp + 8;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A target other than the caller's return address can go to the one in-body label. It
            // throws if it lands elsewhere from 0x020A668E through 0x020A66BB. Any other target is
            // reached by an indirect jump.
            if ((target & ~1U) != return_)
            {
                if ((target & ~1U) == 0x020A66A8) goto loc_020A66A8;
                if ((target & ~1U) - 0x020A668E < 46) throw JumpError("FUN_020A668C", 0x020A66BA, target);

                uint var_t1 = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, var_t1, return_);
            }
            // CPSR bit 5 (the Thumb flag) takes bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
        }

        public static void FUN_020A66BC(RecompContext ctx)
        {
            NoteEntry(0x020A66BC);
            uint return_ = ctx.R14 & ~(uint)1;


            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020A66A0, 2, true);

            NoteBlock(ctx, 0x020A66BC);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                HandleEvents(ctx, 0x020A66BC);


            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A66C0);
            // The literal has bit 0 set, so the jump enters Thumb code.
            ctx.R3 = 0x020A5C25;
            uint r3_10 = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r3_10, (r3_10 & 1) != 0);
            if ((r3_10 & ~1U) != return_)
            {
                // Targets inside this routine's own bytes, 0x020A66BE through 0x020A66C3, cannot
                // be jumped to and raise an error.
                if ((r3_10 & ~1U) - 0x020A66BE < 6) throw JumpError("FUN_020A66BC", 0x020A66BE, r3_10);
                uint var_t2 = ctx.R14;
                IndirectJump(ctx, r3_10);
                TailJump(ctx, var_t2, return_);
            }
            // Here the Thumb flag is taken from LR, because the jump went straight back to the
            // caller.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
