/*
 * Two routines run guest code against a shared register context: each saves R4 and the link
 * register in two words on the guest stack, calls other routines, then restores them and returns,
 * charging fetch and jump cycles to Scheduler.Cycles. The first returns its entry R0 after one
 * call, while the second makes four calls on R0+4 and stores a result at R0+0xA4. A pending resume
 * address lets a routine skip every stage up to the matching call and continue after it. If the
 * popped return address differs from the entry link register, control continues through an
 * indirect jump instead of a plain return.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void OV3_FUN_02282170(LibRecomp.RecompContext ctx) {
                Recomp.NoteEntry(0x02282170);
                // Bit 0 is cleared so the comparison with the popped return address ignores the
                // Thumb bit.
                uint returnLR = ctx.R14 & ~1u;
                // When a resume at 0x02282178 is taken, the prologue and call are skipped and
                // execution continues after the call with the stack and R4 as the context already
                // holds them.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02282178)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02282160, 4, true);
                    Recomp.NoteBlock(ctx, 0x02282170);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02282170);
                    // Pushes R4 at SP and the link register at SP+4; the epilogue reads both back
                    // from those same slots.
                    ctx.R13 -= 0x8u;
                    Memory.Write32(ctx.R13, ctx.R4);
                    Memory.Write32(ctx.R13 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
                    // Adding zero copies R0 with flags: C and V always end false, while N and Z
                    // follow the value, so R0 = 0x80000000 gives N set and Z clear.
                    uint v414_0202B024 = ctx.R0 + 0x0u;
                    ctx.N = (int)v414_0202B024 < 0;
                    ctx.Z = v414_0202B024 == 0u;
                    ctx.C = v414_0202B024 < ctx.R0;
                    ctx.V = (int)((ctx.R0 ^ v414_0202B024) & (0x0u ^ v414_0202B024)) < 0;
                    ctx.R4 = v414_0202B024;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, true);
                    // The return address carries bit 0 set to mark Thumb, while the active-call
                    // entry uses the even address.
                    ctx.R14 = 0x02282179u;
                    Recomp.PushActiveCall(0x02282178u);
                    Funcs.FUN_0202B05C(ctx);
                    Recomp.PopActiveCall();
                    // If unwinding cannot resume here, the method returns at once, leaving the two
                    // pushed words on the guest stack.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02282178u)) return;
                }
                Scheduler.Cycles += 0x1L + CPUTiming.FetchCycles(0x02282160, 2, true);
                // R4 held the entry R0, so the routine hands back its own argument in R0, with the
                // same flag rules as before.
                uint v416_02282198 = ctx.R4 + 0x0u;
                ctx.N = (int)v416_02282198 < 0;
                ctx.Z = v416_02282198 == 0u;
                ctx.C = v416_02282198 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ v416_02282198) & (0x0u ^ v416_02282198)) < 0;
                ctx.R0 = v416_02282198;
                ctx.R4 = Memory.Read32(ctx.R13);
                uint returnTarget = Memory.Read32(ctx.R13 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 += 0x8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                if ((returnTarget & ~1u) != returnLR) {
                    // A return target inside this routine's own range is treated as an error
                    // rather than followed.
                    if ((returnTarget & ~1u) is >= 0x02282172 and <= 0x0228217B) throw Recomp.JumpError("OV3_FUN_02282170", 0x0228217A, returnTarget);
                    uint resumeLR = ctx.R14;
                    // The jump runs first, then TailJump receives the link register the jump left
                    // and the entry return address.
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, resumeLR, returnLR);
                }
                // The Thumb bit (0x20) of CPSR is set from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnTarget & 1u) << 5, 0x1);
            }

            public static void OV3_FUN_0228217C(LibRecomp.RecompContext ctx) {
                Recomp.NoteEntry(0x0228217C);
                uint returnLR = ctx.R14 & ~1u;
                // Stage n means the nth call has already finished, so every block guarded by
                // resumeStage < n is skipped; zero means a fresh entry.
                int resumeStage = 0;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02282188)) resumeStage = 1;
                    else if (Recomp.TakePendingResume(0x0228218E)) resumeStage = 2;
                    else if (Recomp.TakePendingResume(0x02282194)) resumeStage = 3;
                    else if (Recomp.TakePendingResume(0x022821A0)) resumeStage = 4;
                }
                if (resumeStage < 1) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02282160, 2, true) + CPUTiming.FetchCycles(0x02282180, 4, true);
                    Recomp.NoteBlock(ctx, 0x0228217C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0228217C);
                    ctx.R13 -= 0x8u;
                    Memory.Write32(ctx.R13, ctx.R4);
                    Memory.Write32(ctx.R13 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
                    // With R0 = 0x1000, R4 keeps 0x1000 and the call receives R0 = 0x1004 and R2 =
                    // 0.
                    ctx.R4 = ctx.R0;
                    uint v425_02282190 = ctx.R4 + 0x4u;
                    ctx.C = v425_02282190 < ctx.R4;
                    ctx.V = (int)((ctx.R4 ^ v425_02282190) & (0x4u ^ v425_02282190)) < 0;
                    ctx.R0 = v425_02282190;
                    uint v427_022821A2 = 0x0u + 0x0u;
                    // N and Z come from the zero placed in R2, so after this block Z is set and N
                    // clear, while C and V still describe R4+4.
                    ctx.N = (int)v427_022821A2 < 0;
                    ctx.Z = v427_022821A2 == 0u;
                    ctx.R2 = v427_022821A2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D894, true);
                    ctx.R14 = 0x02282189u;
                    Recomp.PushActiveCall(0x02282188u);
                    Funcs.FUN_0202D894(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02282188u)) return;
                }
                if (resumeStage < 2) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02282180, 3, true);
                    // R4 is kept across calls, so each call can again be given R4+4 as its
                    // argument.
                    uint v430_022821AC = ctx.R4 + 0x4u;
                    ctx.N = (int)v430_022821AC < 0;
                    ctx.Z = v430_022821AC == 0u;
                    ctx.C = v430_022821AC < ctx.R4;
                    ctx.V = (int)((ctx.R4 ^ v430_022821AC) & (0x4u ^ v430_022821AC)) < 0;
                    ctx.R0 = v430_022821AC;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
                    ctx.R14 = 0x0228218Fu;
                    Recomp.PushActiveCall(0x0228218Eu);
                    Funcs.FUN_0202E0AC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228218Eu)) return;
                }
                if (resumeStage < 3) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02282180, 3, true);
                    // R1 = 0x52 is passed with R0 as the previous call left it.
                    uint v433_022821B4 = 0x52u + 0x0u;
                    ctx.N = (int)v433_022821B4 < 0;
                    ctx.Z = v433_022821B4 == 0u;
                    ctx.R1 = v433_022821B4;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
                    ctx.R14 = 0x02282195u;
                    Recomp.PushActiveCall(0x02282194u);
                    Funcs.FUN_020187F4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02282194u)) return;
                }
                if (resumeStage < 4) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02282180, 6, true);
                    // Stores the previous call's R0 at R4+0xA4, so with R4 = 0x1000 the word goes
                    // to 0x10A4.
                    ctx.R1 = ctx.R4;
                    ctx.R1 += 0xa4u;
                    Memory.Write32(ctx.R1, ctx.R0);
                    uint v440_022821D0 = ctx.R4 + 0x4u;
                    ctx.N = (int)v440_022821D0 < 0;
                    ctx.Z = v440_022821D0 == 0u;
                    ctx.C = v440_022821D0 < ctx.R4;
                    ctx.V = (int)((ctx.R4 ^ v440_022821D0) & (0x4u ^ v440_022821D0)) < 0;
                    ctx.R0 = v440_022821D0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
                    ctx.R14 = 0x022821A1u;
                    Recomp.PushActiveCall(0x022821A0u);
                    Funcs.FUN_0202E0AC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022821A0u)) return;
                }
                // R0 is not set here, so the routine returns whatever the last call left in it.
                Scheduler.Cycles += 0x1L + CPUTiming.FetchCycles(0x022821A0, 1, true);
                ctx.R4 = Memory.Read32(ctx.R13);
                uint returnTarget = Memory.Read32(ctx.R13 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 += 0x8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                if ((returnTarget & ~1u) != returnLR) {
                    // Same check as the first routine, covering 0x0228217E through 0x022821A3.
                    if ((returnTarget & ~1u) is >= 0x0228217E and <= 0x022821A3) throw Recomp.JumpError("OV3_FUN_0228217C", 0x022821A0, returnTarget);
                    uint resumeLR = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, resumeLR, returnLR);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnTarget & 1u) << 5, 0x1);
            }

        }
    }
}
