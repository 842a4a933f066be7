/*
 * Runs a Thumb routine against the emulated ARM9 registers and memory in ctx. It saves R3, R4, R5
 * and LR on the emulated stack and calls FUN_020A532C once. It then loops, calling FUN_020281F0
 * with R0 = 0 and then FUN_020272F8, until the latter leaves a nonzero R0; each pass that sees
 * zero first calls FUN_020BDCB4 with the word at 0x0219c0d0 plus 0x10, then FUN_020249A8. Cycle
 * costs are added to Scheduler.Cycles block by block, and each call site has a label that an
 * unwind can resume at. It returns with R0 = 0 and the saved registers restored.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;
using static RecompiledFuncs.ARM9.Funcs.Original;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02037534(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02037534u);
            // The caller's return address with the Thumb bit cleared; at exit it decides whether
            // the popped return address is a plain return or a jump elsewhere.
            var save = ctx.R14 & ~1u;
            // When a resume is pending for one of this routine's return points, execution skips
            // straight to that label; each label sits just after the call it belongs to.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203753au)) goto L_0203753a;
                if (Recomp.TakePendingResume(0x02037540u)) goto L_02037540;
                if (Recomp.TakePendingResume(0x02037548u)) goto L_02037548;
                if (Recomp.TakePendingResume(0x0203754cu)) goto L_0203754c;
                if (Recomp.TakePendingResume(0x02037552u)) goto L_02037552;
                if (Recomp.TakePendingResume(0x02037556u)) goto L_02037556;
            }
            // 0x02037534 lies in the 32-byte-aligned span starting at 0x02037520, which is the
            // address fetch cycles are charged against; later blocks use 0x02037540 the same way.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037520u, 3, true);
        Recomp.NoteBlock(ctx,0x02037534u);
            // Once the cycle counter reaches the next event time, pending scheduler events are
            // handled before this block's work runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02037534u);

            uint sp4 = ctx.R13;
            // R3, R4, R5 and LR go to sp-16, sp-12, sp-8 and sp-4 in that order; the pop at the
            // end reads the same offsets, so the two must stay in step.
            uint sp0 = sp4 - 0x10u;
            Memory.Write32(sp0 + 0, ctx.R3);
            Memory.Write32(sp0 + 4, ctx.R4);
            Memory.Write32(sp0 + 8, ctx.R5);
            Memory.Write32(sp0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp0, 4, true);
            ctx.R13 -= 0x10u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, thumb: true);
            // LR gets the return address with bit 0 set, marking a return into Thumb code, while
            // the active-call record and the resume check use it with bit 0 clear.
            ctx.R14 = 0x0203753bu;
            Recomp.PushActiveCall(0x0203753au);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and cannot resume here, the routine returns at once and
            // the rest of its body does not run.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203753au)) return;
    L_0203753a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037520u, 3, true);
            // R5 stays 0 for the whole routine and R4 holds the fixed address 0x0219c0d0; the load
            // of that word is charged against 0x02037560, just past the routine's code.
            ctx.R5 = 0x00000000u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037560u);
            ctx.R4 = 0x0219c0d0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203754cu, thumb: true);
            // The loop is entered at its test step, so the FUN_020BDCB4 and FUN_020249A8 pair runs
            // only after a first zero result.
            goto L_0203754c;
    L_02037540:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037540u, 4, true);
        Recomp.NoteBlock(ctx,0x02037540u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02037540u);
            // R0 becomes the word stored at 0x0219c0d0 plus 0x10, with flags set the way an ADDS
            // sets them.
            ctx.R0 = Loads.Word(ctx.R4);
            uint sub28 = ctx.R0;
            uint imm28 = 0x00000010u;
            uint res28 = sub28 + imm28;
            ctx.N = (int)res28 < 0; ctx.Z = res28 == 0; ctx.C = (res28 < sub28);
            ctx.V = (int)((sub28 ^ res28) & (imm28 ^ res28)) < 0;
            ctx.R0 = res28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bdcb4u, thumb: true);
            ctx.R14 = 0x02037549;
            Recomp.PushActiveCall(0x02037548u);
            Funcs.FUN_020BDCB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037548u)) return;
    L_02037548:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037540u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8u, thumb: true);
            ctx.R14 = 0x0203754d;
            Recomp.PushActiveCall(0x0203754cu);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203754cu)) return;
    L_0203754c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037540u, 3, true);
            uint addAr = ctx.R5;
            uint addBr = 0x00000000u;
            uint resAr = addAr + addBr;
            // With R5 = 0 the sum is 0, so Z is set and N, C and V come out clear.
            ctx.N = (int)resAr < 0; ctx.Z = resAr == 0; ctx.C = (resAr < addAr);
            ctx.V = (int)((addAr ^ resAr) & (addBr ^ resAr)) < 0;
            ctx.R0 = resAr;
            // FUN_020281F0 is timed as an ARM-mode target, but LR still carries bit 0 because the
            // return lands in Thumb code.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020281f0u, thumb: false);
            ctx.R14 = 0x02037553;
            Recomp.PushActiveCall(0x02037552u);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037552u)) return;
    L_02037552:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037540u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020272f8u, thumb: true);
            ctx.R14 = 0x02037557;
            Recomp.PushActiveCall(0x02037556u);
            Funcs.FUN_020272F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037556u)) return;
    L_02037556:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037540u, 2, true);
            // A zero in R0 from FUN_020272F8 sends control back to L_02037540 for another pass;
            // any nonzero value ends the loop.
            uint andORs = ctx.R0;
            ctx.Z = (andORs == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02037540u, thumb: true);
                goto L_02037540;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02037540u, 2, true);
            uint addso5 = ctx.R5;
            uint immo5 = 0x00000000u;
            uint reso5 = addso5 + immo5;
            ctx.N = (int)reso5 < 0; ctx.Z = reso5 == 0; ctx.C = (reso5 < addso5);
            ctx.V = (int)((addso5 ^ reso5) & (immo5 ^ reso5)) < 0;
            // R0 = R5 + 0, so the routine returns 0.
            ctx.R0 = reso5;
            uint sp5 = ctx.R13;
            uint sp1 = sp5;
            ctx.R3 = Memory.Read32(sp1 + 0);
            ctx.R4 = Memory.Read32(sp1 + 4);
            ctx.R5 = Memory.Read32(sp1 + 8);
            uint spRet5 = Memory.Read32(sp1 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1, 4, false);
            ctx.R13 = sp5 + 0x10u;
            Scheduler.Cycles += CPUTiming.JumpCycles(spRet5, (spRet5 & 1u) != 0);
            // A return address other than the entry one is treated as a jump: label targets here
            // continue inside the routine, other addresses from 0x02037536 up to 0x02037564
            // (0x02037536 + 46) raise a JumpError, and anything else goes through IndirectJump and
            // TailJump.
            if ((spRet5 & 0xFFFFFFFEu) != save)
            {
                switch (spRet5 & ~1u)
                {
                    case 0x02037540u: goto L_02037540;
                    case 0x0203754cu: goto L_0203754c;
                    default:
                        if (((spRet5 & ~1u) - 0x02037536u) < 46u) throw Recomp.JumpError("FUN_02037534", 0x0203755cu, spRet5);
                        var saveRet5 = ctx.R14;
                        Recomp.IndirectJump(ctx, spRet5);
                        Recomp.TailJump(ctx, saveRet5, save);
                        break;
                }
            }
            // CPSR bit 5, the Thumb flag, follows bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((spRet5 & 1u) << 5), 0xFFu);
        }
    }
}
