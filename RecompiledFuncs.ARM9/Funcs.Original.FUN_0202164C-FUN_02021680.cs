/*
 * Four routines that run ARM9 Thumb code against a shared RecompContext, the emulated Memory and
 * the Scheduler cycle counter. FUN_0202164C keeps its R0 argument in R4 and calls FUN_020215FC. If
 * that call yields zero it returns 0 in R0; otherwise it calls FUN_02021634 with the kept value
 * and returns 1. FUN_02021668 reads the word at R0 and, if it is nonzero, passes it to
 * FUN_02021A74. FUN_02021678 stores zero at R0, and FUN_02021680 reads a pointer at R0 and, if it
 * is nonzero, zeroes the word 0x154 bytes past it and then the pointer itself. Each routine calls
 * NoteEntry, charges fetch cycles, may service scheduler events, and ends by steering to the
 * popped or link-register return address, while labels placed after calls let a pending resume
 * re-enter mid-body.
 */
using LibRecomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202164C(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0202164C);
            // Captures the caller's return address with the Thumb bit cleared before the CALL
            // below overwrites R14; both POP exits compare the restored pc against it to tell a
            // normal return from any other jump.
            var __base_lr__ = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, control jumps to the label after the matching call,
            // skipping the prologue; the PUSH has then not run again, so the stack still holds the
            // frame from the earlier entry.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02021654)) goto __r_0x02021654;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202165C)) goto __r_0x0202165C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02021662)) goto __r_0x02021662;
            }
            // The block's fetch cost is added first, so the following event check sees the cycles
            // for this block.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02021640, 0x00000004, true); // 4N
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0202164C);
            // Scheduler events are serviced only at block entry, once the accumulated cycles reach
            // or pass the NextEvent deadline.
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0202164C);
            // PUSH {r4, lr}
            {
                var sp = ctx.R13;
                var sp_1 = sp - 8;
                // rlist: r4, r14 (0x4010u)
                Memory.Write32(sp_1, ctx.R4);
                // Stores use the usual full-descending layout: with SP at 0x1000, R4 goes to
                // 0x0FF8 and the link register to 0x0FFC, and the POP reads them back in that
                // order.
                Memory.Write32(sp_1 + 4, ctx.R14);
                // Two consecutive words are stored, so the saving that SequentialSaving reports
                // for them is taken back off the cycle count.
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_1, 2, true);
                ctx.R13 = sp - 8;
            }
            // ADD R4, R0, #0
            {
                uint __a_0 = ctx.R0;
                uint __b_0 = 0;
                uint __d_0 = __a_0 + __b_0;
                ctx.N = (int)__d_0 < 0;
                ctx.Z = __d_0 == 0;
                // Adding zero can never carry or overflow, so C and V always end up false here;
                // only N and Z depend on R0.
                ctx.C = ((uint)__d_0 < (uint)__a_0);
                ctx.V = (int)((__a_0 ^ __d_0) & (__b_0 ^ __d_0)) < 0;
                ctx.R4 = __d_0;
            }
            // CALL
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020215FC, true);
                // The return address is the next instruction with bit 0 set, so the callee's
                // return resumes in Thumb state; PushActiveCall records the same address without
                // that bit.
                ctx.R14 = 0x02021655;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02021654);
                FUN_020215FC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // After an unwind, the routine continues only if TryResumeAt accepts this call
                // site; otherwise it returns at once and leaves the unwind to its own caller.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02021654)) return;
            }
            __r_0x02021654:
            // CMP R0, #0x0
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02021640, 0x00000002, true); // 1I + 1N
                uint __d_1 = (uint)ctx.R0 - (uint)0;
                ctx.Z = __d_1 == 0x0;
                // Comparing with zero always sets C, because any unsigned value is at least 0, and
                // V is always false.
                ctx.C = ((uint)ctx.R0 >= (uint)0);
                ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ __d_1)) < 0;
            }
            // BNE
            if (!ctx.Z) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202165C, true);
            } else {
                // The fall-through path is taken when FUN_020215FC returned zero; it adds one
                // extra cycle on top of the fetch cost and then returns 0.
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02021640, 0x00000002, true); // 2S + 1N
            // POP {r4, pc}
            {
                {
                    // R0 is set to the return value 0 before the registers are restored, so the
                    // caller sees zero.
                    uint __d_2 = 0;
                    ctx.N = (int)__d_2 < 0;
                    ctx.Z = __d_2 == 0;
                    ctx.R0 = __d_2;
                }
                var sp_2 = ctx.R13;
                var sp_3 = sp_2;
                ctx.R4 = Memory.Read32(sp_3);
                // rlist: r4, r15 (0x8010u)
                // r15 is pc
                var jump_target_0 = Memory.Read32(sp_3 + 4);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_3, 2, false);
                ctx.R13 = sp_2 + 8;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jump_target_0, (jump_target_0 & 1U) != 0);
                // Shifting the popped address left by 5 moves bit 0 into the CPSR T bit:
                // 0x02000001 gives 0x20 and Thumb state, while an even address clears the bit and
                // selects ARM state.
                if ((jump_target_0 & ~1U) == __base_lr__) {
                    // mode switch
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((jump_target_0 << 5) & 0x20), 0xFF);
                    return;
                } else if ((jump_target_0 & ~1U) == 0x0202165C) {
                    goto __r_0x0202165C;
                } else if ((jump_target_0 & ~1U) - 0x0202164E < 24) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202164C", 0x0202165A, jump_target_0);
                } else {
                    // Any other target is run through IndirectJump, and TailJump then uses the
                    // saved R14 and the entry return address to carry on toward the real caller
                    // before this method returns.
                    var ra = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, jump_target_0);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ra, __base_lr__);
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((jump_target_0 << 5) & 0x20), 0xFF);
                    return;
                }
            }
            }
            // Reached when FUN_020215FC returned nonzero, from a pending resume, or from a POP
            // whose popped address equals this label.
            __r_0x0202165C:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02021640, 0x00000002, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02021660, 0x00000001, true);
            // ADD R0, R4, #0
            {
                // R4 still holds the R0 argument saved at entry, so FUN_02021634 receives the same
                // first argument as this routine.
                uint __a_3 = ctx.R4;
                uint __b_3 = 0;
                uint __d_3 = __a_3 + __b_3;
                ctx.N = (int)__d_3 < 0;
                ctx.Z = __d_3 == 0;
                ctx.C = ((uint)__d_3 < (uint)__a_3);
                ctx.V = (int)((__a_3 ^ __d_3) & (__b_3 ^ __d_3)) < 0;
                ctx.R0 = __d_3;
            }
            // CALL
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02021634, true);
                ctx.R14 = 0x02021663;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02021662);
                FUN_02021634(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02021662)) return;
            }
            __r_0x02021662:
            // MOV R0, #0x1
            {
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02021660, 0x00000002, true); // 2S + 1N
            // POP {r4, pc}
            {
                {
                    // The success path returns 1 in R0; the rest of this epilogue matches the
                    // zero-returning one.
                    uint __d_4 = 1;
                    ctx.N = (int)__d_4 < 0;
                    ctx.Z = __d_4 == 0;
                    ctx.R0 = __d_4;
                }
                var sp_4 = ctx.R13;
                var sp_5 = sp_4;
                ctx.R4 = Memory.Read32(sp_5);
                // rlist: r4, r15 (0x8010u)
                // r15 is pc
                var jump_target_1 = Memory.Read32(sp_5 + 4);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_5, 2, false);
                ctx.R13 = sp_4 + 8;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jump_target_1, (jump_target_1 & 1U) != 0);
                if ((jump_target_1 & ~1U) == __base_lr__) {
                    // mode switch
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((jump_target_1 << 5) & 0x20), 0xFF);
                    return;
                } else if ((jump_target_1 & ~1U) == 0x0202165C) {
                    goto __r_0x0202165C;
                } else if ((jump_target_1 & ~1U) - 0x0202164E < 24) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202164C", 0x02021664, jump_target_1);
                } else {
                    var ra = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, jump_target_1);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ra, __base_lr__);
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((jump_target_1 << 5) & 0x20), 0xFF);
                    return;
                }
            }
            }
        }
        public static void FUN_02021668(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02021668);
            var __base_lr__ = ctx.R14 & 0xFFFFFFFE;
            // The whole prologue and the load and call sit inside this block, so a pending resume
            // at 0x02021676 goes straight to the POP loop.
            if (!(LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x02021676))) {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02021660, 0x00000004, true); // 4N
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02021668);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02021668);
            // PUSH {r3, lr}
            {
                var sp = ctx.R13;
                var sp_1 = sp - 8;
                // rlist: r3, r14 (0x4008u)
                Memory.Write32(sp_1, ctx.R3);
                Memory.Write32(sp_1 + 4, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_1, 2, true);
                ctx.R13 = sp - 8;
            }
            // LDR R2, [R0]
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // CMP R2, #0
            {
                uint __a_1 = ctx.R2;
                uint __b_1 = 0;
                uint __d_6 = __a_1 - __b_1;
                ctx.N = (int)__d_6 < 0;
                ctx.Z = __d_6 == 0;
                ctx.C = __a_1 >= __b_1;
                ctx.V = (int)((__a_1 ^ __b_1) & (__a_1 ^ __d_6)) < 0;
            }
            // BEQ
            if (ctx.Z) {
                // When the word is zero, R0 still holds the pointer argument on return.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02021676, true);
            } else {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02021660, 0x00000003, true); // 1S + 2N
            // LDR R0, [R0]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // CALL
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02021A74, true);
                ctx.R14 = 0x02021677;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02021676);
                FUN_02021A74(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02021676)) return;
            }
            }
            }
            // The loop lets the POP run again whenever the popped address is this routine's own
            // POP label.
            while (true) {
                // POP {r3, pc}
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02021660, 0x00000001, true); // 1I + 1N
                {
                    var sp_2 = ctx.R13;
                    var sp_3 = sp_2;
                    ctx.R3 = Memory.Read32(sp_3);
                    // rlist: r3, r15 (0x8008u)
                    // r15 is pc
                    var jump_target_0 = Memory.Read32(sp_3 + 4);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_3, 2, false);
                    ctx.R13 = sp_2 + 8;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jump_target_0, (jump_target_0 & 1U) != 0);
                    if ((jump_target_0 & ~1U) == __base_lr__) {
                        // mode switch
                        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((jump_target_0 << 5) & 0x20), 0xFF);
                        break;
                    } else if ((jump_target_0 & ~1U) == 0x02021676) {
                        continue;
                    } else if ((jump_target_0 & ~1U) - 0x0202166A < 14) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02021668", 0x02021676, jump_target_0);
                    } else {
                        var ra = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, jump_target_0);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, ra, __base_lr__);
                        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((jump_target_0 << 5) & 0x20), 0xFF);
                        break;
                    }
                }
            }
        }
        public static void FUN_02021678(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02021678);
            var __base_lr__ = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02021660, 0x00000003, true); // 3N
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02021678);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02021678);
            // MOV R1, #0
            {
                // Only N and Z are updated for the zero result, leaving C and V as the caller left
                // them.
                uint __d_0 = 0;
                ctx.N = (int)__d_0 < 0;
                ctx.Z = __d_0 == 0;
                ctx.R1 = __d_0;
            }
            // STR R1, [R0]
            Memory.Write32((uint)((ctx.R0 + 0)), ctx.R1);
            // RET
            {
                var jump_target_1 = ctx.R14;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jump_target_1, (jump_target_1 & 1U) != 0);
                // With no POP, the return target is R14 itself, so a direct return from the caller
                // only updates the T bit and falls out of the method.
                if ((jump_target_1 & ~1U) == __base_lr__) {
                    // mode switch
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 << 5) & 0x20), 0xFF);
                } else if ((jump_target_1 & ~1U) - 0x0202167A < 4) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02021678", 0x0202167C, jump_target_1);
                } else {
                    var ra = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, jump_target_1);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ra, __base_lr__);
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 << 5) & 0x20), 0xFF);
                }
            }
        }
        public static void FUN_02021680(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02021680);
            var __base_lr__ = ctx.R14 & 0xFFFFFFFE;
            // A pending resume at 0x02021690 skips the load and the stores and goes directly to
            // the RET loop.
            if (!(LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x02021690))) {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02021680, 0x00000003, true); // 3N
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02021680);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02021680);
            // LDR R3, [R0]
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // CMP R3, #0
            {
                // R3 holds the pointer stored at R0; zero means there is nothing to clear, and the
                // branch returns without touching memory.
                uint __d_3 = (uint)ctx.R3 - (uint)0;
                ctx.N = (int)__d_3 < 0;
                ctx.Z = __d_3 == 0x0;
                ctx.C = ((uint)ctx.R3 >= (uint)0);
                ctx.V = (int)((ctx.R3 ^ 0u) & (ctx.R3 ^ __d_3)) < 0;
            }
            // BEQ
            if (ctx.Z) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02021690, true);
            } else {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02021680, 0x00000005, true); // 1S + 4N
            // MOV R1, #0x55
            ctx.R1 = 85;
            // MOV R2, #0
            ctx.R2 = 0;
            // MOVS R1, R1, LSL #2
            {
                // The shifter carry starts as the current C and changes only for a nonzero shift
                // amount, which holds here because the amount is 2.
                var __shift_acc_2 = ctx.C;
                var __s_6 = ctx.R1;
                int __amt_6 = (int)((uint)2 & 0xFF);
                uint __d_6 = (uint)__s_6 << __amt_6;
                // The carry is the last bit shifted out: 85 >> 30 gives bit 0, so C becomes false,
                // and 85 << 2 gives 340, which is 0x154, so N and Z are false as well.
                if (__amt_6 > 0) __shift_acc_2 = (__amt_6 - 1) >= 32 ? false : (((uint)__s_6 >> (32 - __amt_6)) & 1) != 0;
                ctx.N = (int)__d_6 < 0;
                ctx.Z = __d_6 == 0;
                ctx.C = __shift_acc_2;
                ctx.R1 = __d_6;
            }
            // STR R2, [R3, R1]
            Memory.Write32((uint)((ctx.R3 + ctx.R1)), ctx.R2);
            // STR R2, [R0]
            Memory.Write32((uint)((ctx.R0 + 0)), ctx.R2);
            }
            }
            while (true) {
                // RET
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02021680, 0x00000001, true); // 1I
                {
                    var jump_target_2 = ctx.R14;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jump_target_2, (jump_target_2 & 1U) != 0);
                    if ((jump_target_2 & ~1U) == __base_lr__) {
                        // mode switch
                        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 << 5) & 0x20), 0xFF);
                        break;
                    } else if ((jump_target_2 & ~1U) == 0x02021690) {
                        continue;
                    } else if ((jump_target_2 & ~1U) - 0x02021682 < 16) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02021680", 0x02021690, jump_target_2);
                    } else {
                        var ra = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, jump_target_2);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, ra, __base_lr__);
                        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 << 5) & 0x20), 0xFF);
                        break;
                    }
                }
            }
        }
    }
}
