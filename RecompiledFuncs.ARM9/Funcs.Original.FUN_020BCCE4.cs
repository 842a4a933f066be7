/*
 * Runs a Thumb routine recompiled from address 0x020bcce4 against a CPU context, charging cycle
 * costs to the scheduler as it goes. It uses R1 as an index into an 8-byte-per-entry table reached
 * through the word at R0+0x7fc. It turns that entry's two signed words into integers by dividing
 * by 4096 toward zero, keeping the results in R6 and R5. It then makes sure the word at R0+0x300
 * is nonzero, filling it through FUN_02026200 when it is zero, and passes it to FUN_02070148,
 * FUN_02058B24 and FUN_02058BAC, editing bits 8 and 9 of the word it points to in between. Labels
 * after each branch and call let execution re-enter mid-function, either from a pending resume at
 * entry or from a changed return address at exit.
 */
namespace RecompiledFuncs.ARM9
{
    using System;
    using Loads = LibRecomp.ARM9.Loads;
    using Recomp = LibRecomp.ARM9.Recomp;
    using Scheduler = NTRModern.ARM9.Scheduler;

    using CPUTiming = LibRecomp.ARM9.CPUTiming;
    using Memory = NTRModern.ARM9.Memory;

    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects ctx.R0 to hold a base address and ctx.R1 a table index; on return R2 and R3
            /// hold the entry's two raw words, because their stack slots were reused for them,
            /// while R4 to R6 and SP are restored.
            /// </summary>
            public static void FUN_020BCCE4(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x020bcce4u);
                // Entry return address with the Thumb bit cleared; the epilogue compares the
                // popped return address against it to detect a redirected return.
                var frame_r14 = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume checks one address inside this
            // function and jumps to the label that follows it, skipping the prologue; if none
            // matches, normal entry runs.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020bcd02u))
                {
                    goto __after_store_r0;
                }
                if (Recomp.TakePendingResume(0x020bcd04u))
                {
                    goto __after_branch_r0_gt_0x2_r5_0x2;
                }
                if (Recomp.TakePendingResume(0x020bcd12u))
                {
                    goto __after_store_r0_r5;
                }
                if (Recomp.TakePendingResume(0x020bcd14u))
                {
                    goto __after_branch_r0_gt_0x2_r5_0x2_store_r6;
                }
                if (Recomp.TakePendingResume(0x020bcd26u))
                {
                    goto __after_branch_r0_gt_0x2_r5_0x2_store_r6_r5;
                }
                if (Recomp.TakePendingResume(0x020bcd28u))
                {
                    goto __after_branch_r0gt0x1_skip;
                }
                if (Recomp.TakePendingResume(0x020bcd32u))
                {
                    goto __after_branch_r0gt0x1_set_styles;
                }
                if (Recomp.TakePendingResume(0x020bcd4au))
                {
                    goto __after_branch_r0gt0x1_set_coords;
                }
                if (Recomp.TakePendingResume(0x020bcd54u))
                {
                    goto __after_branch_r0gt0x1_set_buildings;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcce0u, 11, @thumb: true);
            Recomp.NoteBlock(ctx, 0x020bcce4u);
            // Lets due scheduler events run before the body once the cycle count reaches the next
            // event.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020bcce4u);
            // Emulates push {r2-r6, lr}: six words are written upward from SP-0x18, and SP is
            // lowered only after the stores.
            var var_reg_13 = ctx.R13;
            var store_address = var_reg_13 - 0x18u;
            Memory.Write32(store_address + 0x0u, ctx.R2);
            Memory.Write32(store_address + 0x4u, ctx.R3);
            Memory.Write32(store_address + 0x8u, ctx.R4);
            Memory.Write32(store_address + 0xcu, ctx.R5);
            Memory.Write32(store_address + 0x10u, ctx.R6);
            Memory.Write32(store_address + 0x14u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(store_address + 0x0u, 6, true);
            ctx.R13 = var_reg_13 - 0x18u;
            var var_reg_0 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcd5cu);
            ctx.R2 = 0x7fcu;
            // R3 is the table base read from R0+0x7fc; R1 shifted left by 3 makes each entry 8
            // bytes, so index 2 reads offsets 0x10 and 0x14.
            ctx.R3 = Loads.Word(var_reg_0 + ctx.R2);
            ctx.R2 = ctx.R1 << 0x3;
            ctx.R1 = ctx.R3 + ctx.R2;
            ctx.R2 = Loads.Word(ctx.R3 + ctx.R2);
            ctx.R1 = Loads.Word(ctx.R1 + 0x4u);
            // The two entry words overwrite the saved R2 and R3 slots, which serve as locals; the
            // second is reloaded from SP+4 later, and both come back as R2 and R3 on return.
            Memory.Write32(ctx.R13, ctx.R2);
            Memory.Write32(ctx.R13 + 0x4u, ctx.R1);
            var re = ctx.R2;
            var rf = 0u;
            var rh = re - rf;
            ctx.N = (int)rh < 0;
            ctx.V = (int)((re ^ rf) & (re ^ rh)) < 0;
            // N equal to V after comparing with zero means the first word is signed nonnegative;
            // that case takes the plain arithmetic shift below.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcd02u, @thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcce0u, 3, @thumb: true) + CPUTiming.FetchCycles(0x020bcd00u, 1, @thumb: true);
                // A negative value is negated, shifted and negated again so the divide by 4096
                // rounds toward zero: -6144 becomes 6144, then 1, then -1, where a direct
                // arithmetic shift would give -2.
                ctx.R1 = 0u - ctx.R2;
                ctx.R1 = (uint)((int)ctx.R1 >> 12);
                ctx.R6 = 0u - ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcd04u, @thumb: true);
                goto __after_branch_r0_gt_0x2_r5_0x2;
            }
        __after_store_r0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcd00u, 1, @thumb: true);
            // Nonnegative path: an arithmetic shift by 12, so 0x3000 gives 3 and 0xFFF gives 0.
            ctx.R6 = (uint)((int)ctx.R2 >> 12);
        __after_branch_r0_gt_0x2_r5_0x2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcd00u, 3, @thumb: true);
            ctx.R1 = Loads.Word(ctx.R13 + 0x4u);
            re = ctx.R1;
            rf = 0u;
            rh = re - rf;
            ctx.N = (int)rh < 0;
            ctx.V = (int)((re ^ rf) & (re ^ rh)) < 0;
            // Same sign test and rounding as for the first word, with the result going to R5
            // instead of R6.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcd12u, @thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcd00u, 4, @thumb: true);
                ctx.R1 = 0u - ctx.R1;
                ctx.R1 = (uint)((int)ctx.R1 >> 12);
                ctx.R5 = 0u - ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcd14u, @thumb: true);
                goto __after_branch_r0_gt_0x2_r5_0x2_store_r6;
            }
        __after_store_r0_r5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcd00u, 1, @thumb: true);
            ctx.R5 = (uint)((int)ctx.R1 >> 12);
        __after_branch_r0_gt_0x2_r5_0x2_store_r6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcd00u, 6, true);
            ctx.R1 = 0x3u;
            ctx.R1 = ctx.R1 << 0x8;
            // R4 = R0 + 0x300 (3 shifted left by 8); R4 holds this slot address for the rest of
            // the function, and each later step reloads the slot's contents from it.
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R4);
            re = ctx.R0;
            rf = 0u;
            rh = re - rf;
            ctx.N = (int)rh < 0;
            ctx.Z = rh == 0u;
            ctx.C = re >= rf;
            ctx.V = (int)((re ^ rf) & (re ^ rh)) < 0;
            // A nonzero slot skips creation; only a zero slot leads to the FUN_02026200 call.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcd28u, @thumb: true);
                goto __after_branch_r0gt0x1_skip;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcd20u, 3, @thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcd60u);
            // Argument for FUN_02026200; its result in R0 is stored into the slot at R4
            // afterwards.
            ctx.R0 = 0x02195b58u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026200u, @thumb: true);
            // R14 gets the return address with bit 0 set for Thumb, and PushActiveCall records the
            // call site while the callee runs.
            ctx.R14 = 0x020bcd27u;
            Recomp.PushActiveCall(0x020bcd26u);
            RecompiledFuncs.ARM9.Funcs.FUN_02026200
                    (ctx);
            Recomp.PopActiveCall();
            // Continues past the call when not unwinding, or when TryResumeAt accepts this call
            // site; otherwise returns at once without popping the emulated frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bcd26u))
            {
                return;
            }
        __after_branch_r0_gt_0x2_r5_0x2_store_r6_r5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcd20u, 1, @thumb: true);
            Memory.Write32(ctx.R4, ctx.R0);
        __after_branch_r0gt0x1_skip:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcd20u, 5, @thumb: true);
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = 0u;
            // A flag-setting load of 0x23 into R2 updates N and Z; FUN_02070148 gets the slot
            // value in R0, zero in R1 and 0x23 in R2.
            re = 0x23u;
            ctx.N = (int)re < 0;
            ctx.Z = re == 0u;
            ctx.R2 = re;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148u, @thumb: true);
            ctx.R14 = 0x020bcd33u;
            Recomp.PushActiveCall(0x020bcd32u);
            RecompiledFuncs.ARM9.Funcs.FUN_02070148(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bcd32u))
            {
                return;
            }
        __after_branch_r0gt0x1_set_styles:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcd20u, 7, @thumb: true) + CPUTiming.FetchCycles(0x020bcd40u, 5, @thumb: true);
            ctx.R0 = Loads.Word(ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcd64u);
            // Reads the first word of the object the slot points to, clears bits 8 and 9 with
            // 0xfffffcff and sets bit 9: 0x345 becomes 0x045, then 0x245.
            ctx.R1 = 0xfffffcffu;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = ctx.R2 & ctx.R1;
            ctx.R1 = 0x2u;
            var r1_1 = ctx.R1 << 0x8;
            // The carry from a left shift by 8 is bit 24 of the value before the shift.
            ctx.C = (ctx.R1 & 0x01000000u) != 0u;
            ctx.R1 = r1_1;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R4);
            // FUN_02058B24 receives the reloaded slot value in R0 and 1 in R1.
            re = 0x1u;
            ctx.N = (int)re < 0;
            ctx.Z = re == 0u;
            ctx.R1 = re;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058b24u, @thumb: true);
            ctx.R14 = 0x020bcd4bu;
            Recomp.PushActiveCall(0x020bcd4au);
            RecompiledFuncs.ARM9.Funcs.FUN_02058B24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bcd4au))
            {
                return;
            }
        __after_branch_r0gt0x1_set_coords:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcd40u, 5, @thumb: true);
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = ctx.R6;
            // Adding zero copies R5 into R2 with flags, so C and V come out clear while N and Z
            // follow R5; FUN_02058BAC then gets the slot value, R6 and R5.
            re = ctx.R5;
            rf = 0u;
            var r0_1 = re + rf;
            ctx.N = (int)r0_1 < 0;
            ctx.Z = r0_1 == 0u;
            ctx.C = r0_1 < re;
            ctx.V = (int)((re ^ r0_1) & (rf ^ r0_1)) < 0;
            ctx.R2 = r0_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058bacu, @thumb: true);
            ctx.R14 = 0x020bcd55u;
            Recomp.PushActiveCall(0x020bcd54u);
            RecompiledFuncs.ARM9.Funcs.FUN_02058BAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bcd54u))
            {
                return;
            }
        __after_branch_r0gt0x1_set_buildings:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020bcd40u, 3, @thumb: true);
            // The two rounded integers are kept at R4+4 and R4+8, that is R0+0x304 and R0+0x308 of
            // the base passed in.
            Memory.Write32(ctx.R4 + 0x4u, ctx.R6);
            Memory.Write32(ctx.R4 + 0x8u, ctx.R5);
            // Emulates pop {r2-r6, pc}: five registers and the return address come back from the
            // frame, and SP rises by 0x18.
            var load_address = ctx.R13;
            var load_offset = load_address;
            ctx.R2 = Memory.Read32(load_offset + 0x0);
            ctx.R3 = Memory.Read32(load_offset + 0x4);
            ctx.R4 = Memory.Read32(load_offset + 0x8);
            ctx.R5 = Memory.Read32(load_offset + 0xc);
            ctx.R6 = Memory.Read32(load_offset + 0x10);
            var __saved_lr = Memory.Read32(load_offset + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(load_offset + 0x0, 6, false);
            ctx.R13 = load_address + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(__saved_lr, (__saved_lr & 1u) != 0);
            // A popped return address that differs from the entry R14 means the frame was changed;
            // listed addresses in this function resume at their labels, others inside its range
            // raise JumpError, and addresses outside go through IndirectJump and then TailJump
            // with the R14 held before the jump.
            if ((__saved_lr & ~1u) != frame_r14)
            {
                switch (__saved_lr & ~1u)
                {
                    case 0x020bcd02:
                        goto __after_store_r0;
                    case 0x020bcd04:
                        goto __after_branch_r0_gt_0x2_r5_0x2;
                    case 0x020bcd12:
                        goto __after_store_r0_r5;
                    case 0x020bcd14:
                        goto __after_branch_r0_gt_0x2_r5_0x2_store_r6;
                    case 0x020bcd28:
                        goto __after_branch_r0gt0x1_skip;
                    default:
                        if (((__saved_lr & ~1u) >= 0x020bcce6u && (__saved_lr & ~1u) <= 0x020bcd67u))
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BCCE4", 0x020bcd58u, __saved_lr);
                        }
                        else
                        {
                            var __saved_reg_lr = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __saved_lr);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __saved_reg_lr, frame_r14);
                        }
                        break;
                }
            }
            // CPSR bit 5 (0x20) is set from bit 0 of the return address, so the return resumes in
            // the matching Thumb or ARM state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((__saved_lr & 1u)) << 5), 0xFF);
            }
            }
    }
}
