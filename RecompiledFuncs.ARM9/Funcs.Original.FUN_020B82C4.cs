/*
 * Runs a guest Thumb routine on the ARM9 register context. It saves R1–R5 and LR on the emulated
 * stack, keeps the incoming R0 in R4, and makes a fixed chain of calls to other guest routines. A
 * signed halfword, read through a pointer stored at R4+12, picks one of two call pairs. Both paths
 * then meet at an indirect call through a table reached from the word at R4, followed by two calls
 * with stack arguments. Each call site can be left during unwinding and re-entered later through
 * the pending-resume table at the top, and Cycles gathers fetch, jump and memory timing
 * throughout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime;
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Loads = LibRecomp.ARM9.Loads;
using Stores = LibRecomp.ARM9.Stores;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
        public static void FUN_020B82C4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B82C4u);
            // Entry LR with the Thumb bit cleared; the exit compares the popped PC against it to
            // tell a normal return from a jump elsewhere.
            uint addr_of_func_end    = ctx.R14 & ~1u;
            // A pending resume names the even return-site address of one of the calls below, and
            // control jumps straight to the label after that call, skipping the push and anything
            // before it; if no site matches, the routine starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B82CEu)) goto l0x020B82CE;
                if (Recomp.TakePendingResume(0x020B82D4u)) goto l0x020B82D4;
                if (Recomp.TakePendingResume(0x020B82DAu)) goto l0x020B82DA;
                if (Recomp.TakePendingResume(0x020B82E4u)) goto l0x020B82E4;
                if (Recomp.TakePendingResume(0x020B82F6u)) goto l0x020B82F6;
                if (Recomp.TakePendingResume(0x020B82FAu)) goto l0x020B82FA;
                if (Recomp.TakePendingResume(0x020B82FCu)) goto l0x020B82FC;
                if (Recomp.TakePendingResume(0x020B8304u)) goto l0x020B8304;
                if (Recomp.TakePendingResume(0x020B8308u)) goto l0x020B8308;
                if (Recomp.TakePendingResume(0x020B8310u)) goto l0x020B8310;
                if (Recomp.TakePendingResume(0x020B832Au)) goto l0x020B832A;
                if (Recomp.TakePendingResume(0x020B833Eu)) goto l0x020B833E;
            }
            Cycles += CPUTiming.FetchCycles(0x020B82C0u, 5, true);

            Recomp.NoteBlock(ctx, 0x020B82C4u);
            // Scheduled events are handled only here at entry, once accumulated Cycles reaches
            // NextEvent.
            if (Cycles >= NextEvent)
                    Recomp.HandleEvents(ctx, 0x020B82C4u);
            uint fp              = ctx.R13;
            // Six words, 24 bytes: R1 at the lowest address and LR at +20, matching the pop at the
            // end, where the LR slot becomes restore_pc.
            uint new_r13         = fp - 24u;
            Memory.Write32(new_r13 + 0u, ctx.R1);
            Memory.Write32(new_r13 + 4u, ctx.R2);
            Memory.Write32(new_r13 + 8u, ctx.R3);
            Memory.Write32(new_r13 + 12u, ctx.R4);
            Memory.Write32(new_r13 + 16u, ctx.R5);
            Memory.Write32(new_r13 + 20u, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(new_r13, 6, true);

            ctx.R13 = fp - 24u;
            // Copies R0 into R4 with flags from adding zero, so C and V always end up false and
            // only N and Z follow the value; for example, R0 = 0x80000000 gives N set and Z clear.
            uint in_a            = ctx.R0;
            uint imm_a           = 0;
            uint sum_a           = in_a + imm_a;
            ctx.N = (int)sum_a < 0;
            ctx.Z = sum_a == 0;
            ctx.C = sum_a < in_a;
            ctx.V = (int)((in_a ^ sum_a) & (imm_a ^ sum_a)) < 0;
            ctx.R4 = sum_a;

            // Timing for the literal-pool word read that supplies the constant put in R0.
            Cycles += CPUTiming.ReadWordCycles(0x020B8440u);
            ctx.R0                   = 0x02195B58u;
            Cycles += CPUTiming.JumpCycles(0x02026178u, true);
            // R14 gets the return site with bit 0 set to mark Thumb, while PushActiveCall and
            // TryResumeAt use the even address of that same site.
            ctx.R14                  = 0x020B82CFu;
            Recomp.PushActiveCall(0x020B82CEu);
            Funcs.FUN_02026178(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the routine returns at once unless this site is the resume target,
            // in which case execution carries on at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B82CEu)) return;
            l0x020B82CE:

            Cycles += CPUTiming.FetchCycles(0x020B82C0u, 3, true);
            uint imm_seven       = 0x07;
            ctx.N = (int)imm_seven < 0;
            ctx.Z = imm_seven == 0;
            ctx.R0 = imm_seven;

            Cycles += CPUTiming.JumpCycles(0x0205A428u, true);
            ctx.R14                  = 0x020B82D5u;
            Recomp.PushActiveCall(0x020B82D4u);
            Funcs.FUN_0205A428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B82D4u)) return;
            l0x020B82D4:

            Cycles += CPUTiming.FetchCycles(0x020B82C0u, 3, true);
            uint in_b            = ctx.R4;
            uint imm_b           = 0;
            uint sum_b           = in_b + imm_b;
            ctx.N = (int)sum_b < 0;
            ctx.Z = sum_b == 0;
            ctx.C = sum_b < in_b;
            ctx.V = (int)((in_b ^ sum_b) & (imm_b ^ sum_b)) < 0;
            ctx.R0 = sum_b;

            Cycles += CPUTiming.JumpCycles(0x020D09B4u, true);
            ctx.R14                  = 0x020B82DBu;
            Recomp.PushActiveCall(0x020B82DAu);
            Funcs.FUN_020D09B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B82DAu)) return;
            l0x020B82DA:

            Cycles += CPUTiming.FetchCycles(0x020B82C0u, 3, true)    + CPUTiming.FetchCycles(0x020B82E0u, 2, true);
            // The result of FUN_020D09B4 is stored in the word at R4+12; that pointer is read back
            // after the next call.
            Memory.Write32(ctx.R4 + 12, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x020B8444u);
            ctx.R1                   = 0x020F2AD4u;
            uint in_c            = ctx.R4;
            uint imm_c           = 0;
            uint sum_c           = in_c + imm_c;
            ctx.N = (int)sum_c < 0;
            ctx.Z = sum_c == 0;
            ctx.C = sum_c < in_c;
            ctx.V = (int)((in_c ^ sum_c) & (imm_c ^ sum_c)) < 0;
            ctx.R0 = sum_c;

            Cycles += CPUTiming.JumpCycles(0x020D0730u, true);
            ctx.R14                  = 0x020B82E5u;
            Recomp.PushActiveCall(0x020B82E4u);
            Funcs.FUN_020D0730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B82E4u)) return;
            l0x020B82E4:

            Cycles += CPUTiming.FetchCycles(0x020B82E0u, 5, true);
            ctx.R1                   = Loads.Word(ctx.R4 + 12);
            ctx.R0                   = 30;
            // Reads the sign-extended halfword at offset 30 of the structure whose pointer sits at
            // R4+12; only Z is updated, and zero takes the branch.
            ctx.R0                   = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            uint loaded_half     = ctx.R0;
            ctx.Z = loaded_half == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020B82FCu, true);
                goto l0x020B82FC;
            }
            Cycles += CPUTiming.FetchCycles(0x020B82E0u, 4, true);
            // Nonzero case: R0 = R4 and R1 = 2 for FUN_020D0900, then FUN_020CFC60, then a jump to
            // the shared code at 0x020B8308.
            uint in_d            = ctx.R4;
            uint imm_d           = 0;
            uint sum_d           = in_d + imm_d;
            ctx.C = sum_d < in_d;
            ctx.V = (int)((in_d ^ sum_d) & (imm_d ^ sum_d)) < 0;
            ctx.R0 = sum_d;
            uint imm_two_d       = 2;
            ctx.N = (int)imm_two_d < 0;
            ctx.Z = imm_two_d == 0;
            ctx.R1 = imm_two_d;

            Cycles += CPUTiming.JumpCycles(0x020D0900u, true);
            ctx.R14                  = 0x020B82F7u;
            Recomp.PushActiveCall(0x020B82F6u);
            Funcs.FUN_020D0900(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B82F6u)) return;
            l0x020B82F6:

            Cycles += CPUTiming.FetchCycles(0x020B82E0u, 2, true);

            Cycles += CPUTiming.JumpCycles(0x020CFC60u, true);
            ctx.R14                  = 0x020B82FBu;
            Recomp.PushActiveCall(0x020B82FAu);
            Funcs.FUN_020CFC60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B82FAu)) return;
            l0x020B82FA:

            Cycles += CPUTiming.FetchCycles(0x020B82E0u, 1, true);

            Cycles += CPUTiming.JumpCycles(0x020B8308u, true);
            goto l0x020B8308;
            l0x020B82FC:

            Cycles += CPUTiming.FetchCycles(0x020B82E0u, 2, true)    + CPUTiming.FetchCycles(0x020B8300u, 2, true);
            // Zero case: the same setup and call to FUN_020D0900, then FUN_020CFC74, which runs
            // straight on into the shared code.
            uint in_e            = ctx.R4;
            uint imm_e           = 0;
            uint sum_e           = in_e + imm_e;
            ctx.C = sum_e < in_e;
            ctx.V = (int)((in_e ^ sum_e) & (imm_e ^ sum_e)) < 0;
            ctx.R0 = sum_e;
            uint imm_two_e       = 2;
            ctx.N = (int)imm_two_e < 0;
            ctx.Z = imm_two_e == 0;
            ctx.R1 = imm_two_e;

            Cycles += CPUTiming.JumpCycles(0x020D0900u, true);
            ctx.R14                  = 0x020B8305u;
            Recomp.PushActiveCall(0x020B8304u);
            Funcs.FUN_020D0900(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8304u)) return;
            l0x020B8304:

            Cycles += CPUTiming.FetchCycles(0x020B8300u, 2, true);

            Cycles += CPUTiming.JumpCycles(0x020CFC74u, true);
            ctx.R14                  = 0x020B8309u;
            Recomp.PushActiveCall(0x020B8308u);
            Funcs.FUN_020CFC74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8308u)) return;
            l0x020B8308:

            Cycles += CPUTiming.FetchCycles(0x020B8300u, 4, true);
            uint in_f            = ctx.R4;
            uint imm_f           = 0;
            uint sum_f           = in_f + imm_f;
            ctx.N = (int)sum_f < 0;
            ctx.Z = sum_f == 0;
            ctx.C = sum_f < in_f;
            ctx.V = (int)((in_f ^ sum_f) & (imm_f ^ sum_f)) < 0;
            ctx.R0 = sum_f;

            // The first word at R4 points to a table, and the word at offset 12 of that table is
            // the call target; bit 0 of the target selects Thumb timing.
            ctx.R1                   = Loads.Word(ctx.R0 + 0);
            ctx.R1                   = Loads.Word(ctx.R1 + 12);
            uint call_target     = ctx.R1;
            ctx.R14 = 0x020B8311u;
            Cycles += CPUTiming.JumpCycles(call_target, (call_target & 1u) != 0);

            ctx.R14 = 0x020B8311u;
            // The target is resolved at run time through LookupFunc, and no active call is pushed
            // here, though the resume check still uses site 0x020B8310.
            Recomp.LookupFunc(call_target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8310u)) return;
            l0x020B8310:

            Cycles += CPUTiming.FetchCycles(0x020B8300u, 8, true)    + CPUTiming.FetchCycles(0x020B8320u, 5, true);
            // The push of R1–R3 also reserved SP+0..8, and these argument stores overwrite those
            // saved values. The final pop therefore reloads R1–R3 from the last arguments written
            // rather than from their values at entry.
            ctx.R5                   = 0x20;
            Memory.Write32(ctx.R13 + 0, ctx.R5);
            ctx.R0                   = 0x06;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0                   = 0x00;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0                   = 0x01;
            ctx.R1                   = 0x01;
            ctx.R2                   = 0x00;
            ctx.R3                   = 0x00;
            uint imm_one         = 0x01;
            ctx.N = (int)imm_one < 0;
            ctx.Z = imm_one == 0;
            // From here R4 holds 1 and no longer the object pointer; it becomes the third stack
            // argument of the second call.
            ctx.R4 = imm_one;

            Cycles += CPUTiming.JumpCycles(0x020B63ACu, true);
            ctx.R14                  = 0x020B832Bu;
            Recomp.PushActiveCall(0x020B832Au);
            Funcs.FUN_020B63AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B832Au)) return;
            l0x020B832A:

            Cycles += CPUTiming.FetchCycles(0x020B8320u, 10, true);
            // Second call: stack words 0x20 (still in R5), 0x12 and 1, with R0 = 1, R1 = 1, R2 = 0
            // and R3 = 6. Unless the callee changes these slots, the pop gives R1 = 0x20, R2 =
            // 0x12 and R3 = 1.
            Memory.Write32(ctx.R13 + 0, ctx.R5);
            ctx.R0                   = 0x12;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0                   = 0x01;
            ctx.R1                   = 0x01;
            ctx.R2                   = 0x00;
            uint imm_six         = 0x06;
            ctx.N = (int)imm_six < 0;
            ctx.Z = imm_six == 0;
            ctx.R3 = imm_six;
            Memory.Write32(ctx.R13 + 8, ctx.R4);

            Cycles += CPUTiming.JumpCycles(0x020B63ACu, true);
            ctx.R14                  = 0x020B833Fu;
            Recomp.PushActiveCall(0x020B833Eu);
            Funcs.FUN_020B63AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B833Eu)) return;
            l0x020B833E:

            Cycles += 1 + CPUTiming.FetchCycles(0x020B8320u, 1, true);
            uint frame           = ctx.R13;
            uint old_sp          = frame;
            ctx.R1 = Memory.Read32(old_sp + 0);
            ctx.R2 = Memory.Read32(old_sp + 4);
            ctx.R3 = Memory.Read32(old_sp + 8);
            ctx.R4 = Memory.Read32(old_sp + 12);
            ctx.R5 = Memory.Read32(old_sp + 16);
            uint restore_pc          = Memory.Read32(old_sp + 20);
            Cycles -= CPUTiming.SequentialSaving(old_sp, 6, false);
            // Moves SP back up by the 24 bytes pushed, restoring the value it had at entry.
            ctx.R13 = frame + 24;

            Cycles += CPUTiming.JumpCycles(restore_pc, (restore_pc & 1u) != 0);
            // If the popped PC is not the entry LR, three label addresses inside this routine are
            // jumped to directly. Other addresses whose offset from 0x020B82C6 is below 0x82
            // (0x020B82C6 to 0x020B8347) throw JumpError, and anything else goes through
            // IndirectJump and TailJump. Because the subtraction is unsigned, addresses below
            // 0x020B82C6 wrap to large values and miss the range; for example, 0x020B8300 gives
            // 0x3A and throws.
            if ((restore_pc & ~1u) != addr_of_func_end)
            {
                // LR is captured before IndirectJump, so TailJump gets the value R14 held at this
                // point.
                uint tmp_lr              = ctx.R14;
                if ((restore_pc & ~1u) == 0x020B82FCu)
                    goto l0x020B82FC;
                if ((restore_pc & ~1u) == 0x020B8308u)
                    goto l0x020B8308;
                if ((restore_pc & ~1u) == 0x020B8310u)
                    goto l0x020B8310;
                if ((restore_pc & ~1u) - 0x020B82C6u < 0x0082u)
                    throw Recomp.JumpError("FUN_020B82C4", 0x020B833Eu, restore_pc);
                Recomp.IndirectJump(ctx, restore_pc);
                Recomp.TailJump(ctx, tmp_lr, addr_of_func_end);
            }
            // CPSR bit 5, the Thumb flag, is set from bit 0 of the return address before returning.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((restore_pc & 1u) << 5), 255);
        }

        }
    }
}
