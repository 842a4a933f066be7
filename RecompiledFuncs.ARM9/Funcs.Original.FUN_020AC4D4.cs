/*
 * Saves R4, R5, R6 and LR, keeps its three arguments in R4 to R6, and calls FUN_020ABD3C with the
 * second argument. It masks the returned value with the word at the first argument + 36, minus
 * one, and passes it to FUN_020AC160. A nonzero result goes to FUN_020A4174 with the third
 * argument, and the routine returns 1; otherwise it returns 0. Each call is wrapped in
 * PushActiveCall and PopActiveCall and followed by a resume label, so an unwinding callee can
 * re-enter this routine at the block after that call.
 */
namespace RecompiledFuncs.ARM9;

using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Masks a value from FUN_020ABD3C into a slot index and tries it with FUN_020AC160.
        /// Returns 1 after handing the result to FUN_020A4174, or 0 if FUN_020AC160 returns zero.
        /// </summary>
        public static void FUN_020AC4D4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AC4D4);
            // A popped return address equal to this value, with bit 0 cleared, is a plain return
            // to the caller; any other value takes the switch-and-jump path below.
            var entryReturnAddress = ctx.R14 & ~1u;
            // A resume skips the prologue and jumps straight to the block after the interrupted
            // call. This relies on the 16-byte frame still being on the stack and on R4 to R6
            // still holding the saved arguments.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AC4E2)) goto resume_0x020AC4E2;
                if (Recomp.TakePendingResume(0x020AC4F2)) goto resume_0x020AC4F2;
                if (Recomp.TakePendingResume(0x020AC4FC)) goto resume_0x020AC4FC;
                if (Recomp.TakePendingResume(0x020AC500)) goto resume_0x020AC500;
            }

            // Fetch cycles for the prologue are charged before anything runs. Once Cycles reaches
            // NextEvent, pending events are handled before this block's work.
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020AC4C0, (uint)(6), true) + CPUTiming.FetchCycles(0x020AC4E0, (uint)(1), true);
            Recomp.NoteBlock(ctx, 0x020AC4D4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020AC4D4);
            // Frame layout: R4, R5, R6 and LR at sp+0 through sp+12, 16 bytes in all. All return
            // paths pop these same offsets.
            var tmp_0_1 = ctx.R13;
            var tmp_1_1 = tmp_0_1;
            var global_tmp_0_1 = tmp_1_1 - 16;
            ctx.R13 = global_tmp_0_1;
            var tmp_3_1 = ctx.R4;
            Memory.Write32(global_tmp_0_1, tmp_3_1);
            var tmp_4_1 = ctx.R5;
            Memory.Write32(global_tmp_0_1 + 4, tmp_4_1);
            var tmp_5_1 = ctx.R6;
            Memory.Write32(global_tmp_0_1 + 8, tmp_5_1);
            var tmp_6_1 = ctx.R14;
            Memory.Write32(global_tmp_0_1 + 12, tmp_6_1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(global_tmp_0_1, (uint)(4), true);
            ctx.R13 = tmp_0_1 - 16;
            // The three arguments move into R4 to R6 so they survive the calls. The second
            // argument goes to FUN_020ABD3C in R0.
            var tmp_18_1 = ctx.R1;
            var global_tmp_10_0 = tmp_18_1;
            ctx.R4 = global_tmp_10_0;
            var tmp_1a_1 = ctx.R0;
            var global_tmp_11_0 = tmp_1a_1;
            ctx.R5 = global_tmp_11_0;
            var tmp_1e_1 = ctx.R4;
            var global_tmp_12_0 = tmp_1e_1;
            ctx.R0 = global_tmp_12_0;
            // R6 takes the third argument through an add of zero, which also sets all four flags.
            // Nothing reads those flags before later code overwrites them.
            var tmp_25_1 = ctx.R2;
            {
                var tmp_26_1 = tmp_25_1;
                var tmp_27_1 = (uint)(0);
                var tmp_28_1 = tmp_26_1 + tmp_27_1;
                ctx.N = (((int)(tmp_28_1)) < 0);
                ctx.Z = tmp_28_1 == 0;
                ctx.C = tmp_28_1 < tmp_26_1;
                ctx.V = ((int)((tmp_26_1 ^ tmp_28_1) & (tmp_27_1 ^ tmp_28_1))) < 0;
                var tmp_29_1 = tmp_28_1;
                var global_tmp_13_0 = tmp_29_1;
                ctx.R6 = global_tmp_13_0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABD3C, true);
            // R14 gets the return address with bit 0 set, so the callee returns in Thumb state.
            // The pushed address is the one TryResumeAt matches below.
            ctx.R14 = 0x020AC4E3; Recomp.PushActiveCall(0x020AC4E2);
            FUN_020ABD3C(ctx);
            Recomp.PopActiveCall();

            // If a callee is unwinding and this frame is not the resume target, the routine
            // returns at once without popping its frame or touching registers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC4E2))
                return;
            resume_0x020AC4E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC4E0, (uint)(8), true);
            // The word at +36 minus one is used as a mask, which equals a remainder only when that
            // word is a power of two. Example: 16 gives mask 15, so 0x123 becomes 3. A word of 0
            // gives 0xFFFFFFFF and leaves the value unmasked.
            var tmp_2f_1 = ctx.R5;
            var tmp_30_1 = (uint)(36);
            var tmp_31_1 = tmp_2f_1 + tmp_30_1;
            var global_tmp_14_0 = Loads.Word(tmp_31_1);
            ctx.R3 = global_tmp_14_0;
            var tmp_33_1 = ctx.R0;
            var global_tmp_15_0 = tmp_33_1;
            ctx.R2 = global_tmp_15_0;
            var tmp_35_1 = ctx.R3;
            var tmp_36_1 = (uint)(1);
            var tmp_37_1 = tmp_35_1 - tmp_36_1;
            var global_tmp_16_0 = tmp_37_1;
            ctx.R3 = global_tmp_16_0;
            var tmp_39_1 = ctx.R5;
            var global_tmp_17_0 = tmp_39_1;
            ctx.R0 = global_tmp_17_0;
            // R1 gets the second argument back from R4; this add of zero updates only C and V.
            // FUN_020AC160 therefore sees R0 = first argument, R1 = second argument, R2 = masked
            // value, and R3 = the mask itself.
            var tmp_3b_1 = ctx.R4;
            {
                var tmp_3c_1 = (uint)(0);
                var tmp_40_1 = tmp_3b_1 + tmp_3c_1;
                ctx.C = tmp_40_1 < tmp_3b_1;
                ctx.V = ((int)((tmp_3b_1 ^ tmp_40_1) & (tmp_3c_1 ^ tmp_40_1))) < 0;
                ctx.R1 = tmp_40_1;
                var tmp_3d_1 = ctx.R2;
                var tmp_3e_1 = ctx.R3;
                var tmp_3f_1 = tmp_3d_1 & tmp_3e_1;
                var global_tmp_18_0 = tmp_3f_1;
                ctx.R2 = global_tmp_18_0;
            }
            // Flags from the AND result; nothing in this routine reads them.
            var tmp_42_1 = ctx.R2;
            ctx.N = (((int)(tmp_42_1)) < 0);
            ctx.Z = tmp_42_1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC160, true);
            ctx.R14 = 0x020AC4F3; Recomp.PushActiveCall(0x020AC4F2);
            FUN_020AC160(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC4F2))
                return;
            resume_0x020AC4F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC4E0, (uint)(2), true);
            // Compare with zero: C always ends up set and V always clear. Only Z decides the
            // branch below.
            var tmp_8_3 = ctx.R0;
            var tmp_9 = (uint)(0);
            var tmp_a = tmp_8_3 - tmp_9;
            ctx.Z = tmp_a == 0;
            ctx.C = tmp_8_3 >= tmp_9;
            ctx.V = ((int)((tmp_8_3 ^ tmp_9) & (tmp_8_3 ^ tmp_a))) < 0;
            // A zero from FUN_020AC160 skips the second call and returns 0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC500, true);
                goto resume_0x020AC500;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC4E0, (uint)(3), true);
            // FUN_020AC160's nonzero result stays in R0, and the original third argument becomes
            // R1.
            var tmp_13_3 = ctx.R6;
            var tmp_14_3 = (uint)(0);
            var tmp_15_3 = tmp_13_3 + tmp_14_3;
            ctx.N = (((int)(tmp_15_3)) < 0);
            ctx.Z = tmp_15_3 == 0;
            ctx.C = tmp_15_3 < tmp_13_3;
            ctx.V = ((int)((tmp_13_3 ^ tmp_15_3) & (tmp_14_3 ^ tmp_15_3))) < 0;
            var tmp_18_3 = tmp_15_3;
            var global_tmp_7_3 = tmp_18_3;
            ctx.R1 = global_tmp_7_3;
            // R0 still holds FUN_020AC160's return value, so FUN_020A4174 receives it unchanged.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174, true);
            ctx.R14 = 0x020AC4FD; Recomp.PushActiveCall(0x020AC4FC);
            FUN_020A4174(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC4FC))
                return;
            resume_0x020AC4FC:
            Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x020AC4E0, (uint)(2), true);
            // Success result.
            var tmp_21_3 = (uint)(1);
            ctx.N = (((int)(tmp_21_3)) < 0);
            ctx.Z = tmp_21_3 == 0;
            var tmp_24_3 = tmp_21_3;
            var global_tmp_a_3 = tmp_24_3;
            ctx.R0 = global_tmp_a_3;
            // The epilogue reads back the same four words the prologue wrote. R4 to R6 get the
            // caller's values again, the saved LR goes to tmp_e_3, and R13 moves up 16 bytes.
            var tmp_2f_3 = ctx.R13;
            var tmp_30_3 = tmp_2f_3;
            var global_tmp_d_3 = Memory.Read32(tmp_30_3);
            ctx.R4 = global_tmp_d_3;
            var tmp_33_3 = Memory.Read32(tmp_30_3 + 4);
            ctx.R5 = tmp_33_3;
            var tmp_36_3 = Memory.Read32(tmp_30_3 + 8);
            ctx.R6 = tmp_36_3;
            var tmp_39_3 = Memory.Read32(tmp_30_3 + 12);
            var tmp_e_3 = tmp_39_3;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_30_3, (uint)(4), false);
            ctx.R13 = tmp_2f_3 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_e_3, (tmp_e_3 & 1) != 0);
            // When the saved LR matches the caller's address, control falls through to set the
            // Thumb bit and return normally.
            if ((tmp_e_3 & ~1u) != entryReturnAddress) {
                switch (tmp_e_3 & ~1u)
                {
                    // A popped address of 0x020AC500 re-enters the failure path. That path pops
                    // another 16-byte frame, so it only works if a matching frame sits above this
                    // one.
                    case 0x020AC500:
                        goto resume_0x020AC500;
                    default:
                        break;
                }
                // Unsigned range test over 0x020AC4D6 through 0x020AC503. Example: 0x020AC4FA -
                // 0x020AC4D6 = 0x24, which is below 0x2E, so it throws.
                if ((tmp_e_3 & ~1u) - 0x020AC4D6u < 0x2e) throw Recomp.JumpError("FUN_020AC4D4", 0x020AC4FE, tmp_e_3);
                // Any other target goes through IndirectJump. The R14 read just before that call
                // is then handed to TailJump together with the entry return address.
                uint tmp_f_3 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_e_3);
                Recomp.TailJump(ctx, tmp_f_3, entryReturnAddress);
            }
            // Bit 5 of CPSR is replaced by bit 0 of the popped return address; the other bits are
            // kept.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((tmp_e_3 & 1) << 5), 0xFF);
            return;
            // The loop body runs once. It repeats only if the popped address is this label again.
            resume_0x020AC500:
            uint tmp_17_4;
            while (true)
            {
                Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x020AC500, (uint)(2), true);
                // Failure result: R0 = 0, with N cleared and Z set, matching a flag-setting move
                // of zero.
                var tmp_28_4 = (uint)(0);
                ctx.N = (((int)(tmp_28_4)) < 0);
                ctx.Z = tmp_28_4 == 0;
                var tmp_2b_4 = tmp_28_4;
                var global_tmp_a_4 = tmp_2b_4;
                ctx.R0 = global_tmp_a_4;
                // This is the same pop as the success path, using the same offsets 0 through 12
                // from R13.
                var tmp_36_4 = ctx.R13;
                var tmp_37_4 = tmp_36_4;
                var global_tmp_d_4 = Memory.Read32(tmp_37_4);
                ctx.R4 = global_tmp_d_4;
                var tmp_3a_4 = Memory.Read32(tmp_37_4 + 4);
                ctx.R5 = tmp_3a_4;
                var tmp_3d_4 = Memory.Read32(tmp_37_4 + 8);
                ctx.R6 = tmp_3d_4;
                var tmp_40_4 = Memory.Read32(tmp_37_4 + 12);
                tmp_17_4 = tmp_40_4;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_37_4, (uint)(4), false);
                ctx.R13 = tmp_36_4 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_17_4, (tmp_17_4 & 1) != 0);
                // Example: a popped value of 0x020AC501 clears bit 0 to 0x020AC500, which differs
                // from the entry address. It matches the case below and loops back to the label.
                if ((tmp_17_4 & ~1u) != entryReturnAddress) {
                    switch (tmp_17_4 & ~1u)
                    {
                        case 0x020AC500:
                            goto resume_0x020AC500;
                        default:
                            break;
                    }
                    // 0x020AC500 itself lies in this range, since 0x020AC500 - 0x020AC4D6 = 0x2A,
                    // which is below 0x2E. It never throws here because the case above catches it
                    // first. The reported address 0x020AC502 differs from the success path's
                    // 0x020AC4FE.
                    if ((tmp_17_4 & ~1u) - 0x020AC4D6u < 0x2e) throw Recomp.JumpError("FUN_020AC4D4", 0x020AC502, tmp_17_4);
                    uint tmp_18_4 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_17_4);
                    Recomp.TailJump(ctx, tmp_18_4, entryReturnAddress);
                }
                // The loop exits only after a plain return to the caller, or after IndirectJump
                // and TailJump have returned.
                break;
            }
            // Copies bit 0 of the return address into the Thumb bit, as on the other return paths.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((tmp_17_4 & 1) << 5), 0xFF);
        }
    }
}
