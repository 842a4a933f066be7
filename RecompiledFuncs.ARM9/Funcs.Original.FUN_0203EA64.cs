/*
 * Emulates an ARM9 Thumb routine on the register context `ctx`, charging the emulated cycle cost
 * of each step to `Cycles`. It saves R3–R7 and LR on the emulated stack and clears the word at
 * 0x021324E0. It then reads the halfword at offset 10 of the block that R1 points to and passes
 * it, with R1 = 6, to FUN_020185E8 twice. From the first call's R0 it derives a non-negative count
 * at 0x021324E4, which it may raise by one after the second call. Finally it writes fixed values
 * to three words near 0x021A4820 and pops the saved registers. The popped return address decides
 * whether control returns, loops back to a stage, or jumps elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0203EA64(RecompContext ctx) {
            Recomp.NoteEntry(0x0203EA64u);
            // Bit 0 only marks Thumb state, so the return address is compared without it after the
            // registers are popped.
            uint returnAddressThumb = ctx.R14 & ~1u;
            int resumeStage = 0;
            // A pending resume at one of these addresses restarts the routine just after the
            // matching call or branch target; stage 0 means a fresh entry.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203EA76u)) resumeStage = 1;
                else if (Recomp.TakePendingResume(0x0203EA80u)) resumeStage = 2;
                else if (Recomp.TakePendingResume(0x0203EA8Au)) resumeStage = 3;
                else if (Recomp.TakePendingResume(0x0203EA98u)) resumeStage = 4;
            }
            if (resumeStage == 0) {
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203EA60u, 9, true);
                Recomp.NoteBlock(ctx, 0x0203EA64u);
                if (Cycles >= NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0203EA64u);
                }
                // Pushes R3–R7 and LR as six words below SP, lowest register at the lowest
                // address. SP is lowered only after all six writes.
                uint oldSp_0203EA5Ct = ctx.R13;
                uint spTmp_0203EA5Ct = oldSp_0203EA5Ct - 24u;
                Write32(spTmp_0203EA5Ct + 0u, ctx.R3);
                Write32(spTmp_0203EA5Ct + 4u, ctx.R4);
                Write32(spTmp_0203EA5Ct + 8u, ctx.R5);
                Write32(spTmp_0203EA5Ct + 12u, ctx.R6);
                Write32(spTmp_0203EA5Ct + 16u, ctx.R7);
                Write32(spTmp_0203EA5Ct + 20u, ctx.R14);
                Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spTmp_0203EA5Ct, 6, true);
                ctx.R13 = oldSp_0203EA5Ct - 24u;
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203EAACu);
                ctx.R6 = 0x021324D0u;
                ctx.R7 = 0u;
                uint r5_0203EA82t = ctx.R1;
                uint offset_0203EA82t = 0u;
                ctx.R5 = r5_0203EA82t + offset_0203EA82t;
                // Adding zero leaves C and V always false here.
                ctx.C = ctx.R5 < r5_0203EA82t;
                ctx.V = (int)((r5_0203EA82t ^ ctx.R5) & (offset_0203EA82t ^ ctx.R5)) < 0;
                // Clears the word at 0x021324E0 before the first call, while R7 still holds zero.
                Write32(ctx.R6 + 16u, ctx.R7);
                ctx.R0 = Halfword(ctx.R5 + 10u);
                uint r1_0203EA86t = 6u;
                ctx.N = (int)r1_0203EA86t < 0;
                ctx.Z = r1_0203EA86t == 0u;
                ctx.R1 = r1_0203EA86t;
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8u, false);
                ctx.R14 = 0x0203EA77u;
                Recomp.PushActiveCall(0x0203EA76u);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this frame cannot resume at the call's return
                // address, it leaves at once and lets the unwind continue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203EA76u)) return;
                resumeStage = 1;
            }
            uint target_0203EA60t;
            while (true) {
                if (resumeStage <= 1) {
                    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203EA60u, 3, true);
                    // The count is R0 minus one. If R0 = 3, 2 is stored. If R0 = 0, the result is
                    // negative, so the else branch stores R7, which is zero, instead.
                    uint r4_0203EA8Et = ctx.R0 - 1u;
                    ctx.N = (int)r4_0203EA8Et < 0;
                    ctx.R4 = r4_0203EA8Et;
                    Write32(ctx.R6 + 20u, ctx.R4);
                    if (!ctx.N) {
                        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203EA80u, true);
                    }
                    else {
                        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203EA60u, 2, true);
                        ctx.R4 = ctx.R7;
                        Write32(ctx.R6 + 20u, ctx.R7);
                    }
                }
                if (resumeStage <= 2) {
                    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203EA80u, 5, true);
                    // R5 stops being the block pointer here and keeps the halfword itself, which
                    // the later compare against 6 uses.
                    ctx.R5 = Halfword(ctx.R5 + 10u);
                    ctx.R1 = 6u;
                    uint r0_0203EA9Ct = ctx.R5;
                    uint offset_0203EA9Ct = 0u;
                    ctx.R0 = r0_0203EA9Ct + offset_0203EA9Ct;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0u;
                    // As with the earlier add of zero, C and V always come out false.
                    ctx.C = ctx.R0 < r0_0203EA9Ct;
                    ctx.V = (int)((r0_0203EA9Ct ^ ctx.R0) & (offset_0203EA9Ct ^ ctx.R0)) < 0;
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8u, false);
                    ctx.R14 = 0x0203EA8Bu;
                    Recomp.PushActiveCall(0x0203EA8Au);
                    Funcs.FUN_020185E8(ctx);
                    Recomp.PopActiveCall();
                    // Same unwind rule as the first call, keyed to the second call's return
                    // address.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203EA8Au)) return;
                }
                // Subtracting zero makes Z true exactly when the R1 left by the second call is
                // zero. In that case the count is kept unchanged.
                if (resumeStage <= 3) {
                    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203EA80u, 2, true);
                    uint r1_0203EAA2t = ctx.R1;
                    uint r0_0203EAA2t = 0u;
                    uint result_0203EAA2t = r1_0203EAA2t - r0_0203EAA2t;
                    ctx.Z = result_0203EAA2t == 0u;
                    ctx.C = r1_0203EAA2t >= r0_0203EAA2t;
                    ctx.V = (int)((r1_0203EAA2t ^ r0_0203EAA2t) & (r1_0203EAA2t ^ result_0203EAA2t)) < 0;
                    if (ctx.Z) {
                        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203EA98u, true);
                    }
                    else {
                        Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203EA80u, 2, true);
                        uint r0_0203EAB2t = ctx.R5;
                        uint r1_0203EAB2t = 6u;
                        uint result_0203EAB2t = r0_0203EAB2t - r1_0203EAB2t;
                        ctx.Z = result_0203EAB2t == 0u;
                        ctx.C = r0_0203EAB2t >= r1_0203EAB2t;
                        ctx.V = (int)((r0_0203EAB2t ^ r1_0203EAB2t) & (r0_0203EAB2t ^ result_0203EAB2t)) < 0;
                        // Not C or Z means the halfword is at most 6 unsigned, for example 6 or 4,
                        // so the count stays. With 7 or more the count at 0x021324E4 is raised by
                        // one.
                        if (!ctx.C || ctx.Z) {
                            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203EA98u, true);
                        }
                        else {
                            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203EA80u, 3, true);
                            Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203EAACu);
                            // R0 was overwritten by the call, so the base address is loaded again
                            // before the store.
                            ctx.R0 = 0x021324D0u;
                            uint r4_0203EAACt = ctx.R4;
                            uint offset_0203EAACt = 1u;
                            ctx.R4 = r4_0203EAACt + offset_0203EAACt;
                            ctx.C = ctx.R4 < r4_0203EAACt;
                            ctx.V = (int)((r4_0203EAACt ^ ctx.R4) & (offset_0203EAACt ^ ctx.R4)) < 0;
                            Write32(ctx.R0 + 20u, ctx.R4);
                        }
                    }
                }
                // Every path reaches this shared tail, including a resume at stage 4.
                Cycles += 1;
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203EA80u, 4, true);
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203EAA0u, 6, true);
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203EAB0u);
                ctx.R0 = 0x021A4868u;
                ctx.R1 = 89u;
                Write32(ctx.R0, ctx.R1);
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203EAB4u);
                ctx.R0 = 0x021A4838u;
                ctx.R1 = 16u;
                Write32(ctx.R0, ctx.R1);
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203EAB8u);
                ctx.R1 = 0x021A4820u;
                uint r0_0203EADCt = 0u;
                ctx.N = (int)r0_0203EADCt < 0;
                ctx.Z = r0_0203EADCt == 0u;
                ctx.R0 = r0_0203EADCt;
                Write32(ctx.R1, ctx.R0);
                // Pops R3–R7 and the saved LR from the six words pushed on entry, then raises SP
                // by 24.
                uint oldSp_0203EA60t = ctx.R13;
                uint reglist_0203EA60t = oldSp_0203EA60t;
                ctx.R3 = Read32(reglist_0203EA60t + 0u);
                ctx.R4 = Read32(reglist_0203EA60t + 4u);
                ctx.R5 = Read32(reglist_0203EA60t + 8u);
                ctx.R6 = Read32(reglist_0203EA60t + 12u);
                ctx.R7 = Read32(reglist_0203EA60t + 16u);
                target_0203EA60t = Read32(reglist_0203EA60t + 20u);
                Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(reglist_0203EA60t, 6, false);
                ctx.R13 = oldSp_0203EA60t + 24u;
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target_0203EA60t, (target_0203EA60t & 1u) != 0);
                // Returning to the caller's address ends the loop normally.
                if ((target_0203EA60t & ~1u) == returnAddressThumb) break;
                uint targetAddress_0203EA60t = target_0203EA60t & ~1u;
                // A popped address that lands on one of the routine's own labels re-enters the
                // loop at that stage instead of leaving.
                if (targetAddress_0203EA60t == 0x0203EA80u) {
                    resumeStage = 2;
                    continue;
                }
                if (targetAddress_0203EA60t == 0x0203EA98u) {
                    resumeStage = 4;
                    continue;
                }
                // The unsigned subtraction makes addresses below 0x0203EA66 wrap to large values,
                // so only addresses in the 86 bytes from 0x0203EA66 raise the error.
                if (targetAddress_0203EA60t - 0x0203EA66u < 86u) throw Recomp.JumpError("FUN_0203EA64", 0x0203EAAAu, target_0203EA60t);
                // Any other target is handed to the indirect jump, and the earlier LR is then
                // passed with the expected return address to the tail jump.
                uint tempLR_0203EA60t = ctx.R14;
                Recomp.IndirectJump(ctx, target_0203EA60t);
                Recomp.TailJump(ctx, tempLR_0203EA60t, returnAddressThumb);
                break;
            }
            // Bit 5 of CPSR is set from bit 0 of the popped address, so the processor state
            // follows the Thumb flag of the destination.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_0203EA60t & 1u) << 5), 255);
        }
    }
}
