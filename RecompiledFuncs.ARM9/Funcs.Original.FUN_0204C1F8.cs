/*
 * Scans a table of 20-byte entries twice and returns a status code, running a Thumb routine
 * through the recompiler's register context, cycle scheduler and resume support. R0 acts as a flag
 * that picks between 27 and 18 entries and between two constants passed to FUN_0203C160 and
 * FUN_0203C0D8, and R1 picks the table row at 0x021A1B8C + R1 * 0x256. The first pass passes each
 * entry's halfword to FUN_0203DB8C, and the first zero result ends the function with 1 or the
 * entry index. The second pass gives each entry's halfword to FUN_0203D2B4; on a nonzero result
 * the entry's 20 bytes go into R0-R3 and two stack words for FUN_0203DC00, and then the halfword
 * is cleared. Results 0, 2 and 3 come from checks on FUN_0203C2F8, and every exit goes through one
 * epilogue that pops R3-R7 and the return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads its inputs from ctx.R0 (the flag) and ctx.R1 (the row index) and leaves the result
        /// in ctx.R0; all other effects go through ctx, Memory and Scheduler.
        /// </summary>
        public static void FUN_0204C1F8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0204C1F8);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped PC with it to tell a plain return from a jump elsewhere.
            uint returnAddress = ctx.R14 & ~1u;
            // When a resumption is pending, control jumps straight to the matching label: a point
            // just after a call or a loop head. This skips the prologue, so the pushes and the
            // frame setup are not done a second time.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0204C20E)) goto L_0204C20E;
                if (Recomp.TakePendingResume(0x0204C212)) goto L_0204C212;
                if (Recomp.TakePendingResume(0x0204C216)) goto L_0204C216;
                if (Recomp.TakePendingResume(0x0204C220)) goto L_0204C220;
                if (Recomp.TakePendingResume(0x0204C224)) goto L_0204C224;
                if (Recomp.TakePendingResume(0x0204C22C)) goto L_0204C22C;
                if (Recomp.TakePendingResume(0x0204C22E)) goto L_0204C22E;
                if (Recomp.TakePendingResume(0x0204C236)) goto L_0204C236;
                if (Recomp.TakePendingResume(0x0204C248)) goto L_0204C248;
                if (Recomp.TakePendingResume(0x0204C25E)) goto L_0204C25E;
                if (Recomp.TakePendingResume(0x0204C26E)) goto L_0204C26E;
                if (Recomp.TakePendingResume(0x0204C276)) goto L_0204C276;
                if (Recomp.TakePendingResume(0x0204C27A)) goto L_0204C27A;
                if (Recomp.TakePendingResume(0x0204C284)) goto L_0204C284;
                if (Recomp.TakePendingResume(0x0204C298)) goto L_0204C298;
                if (Recomp.TakePendingResume(0x0204C2A2)) goto L_0204C2A2;
                if (Recomp.TakePendingResume(0x0204C2A6)) goto L_0204C2A6;
                if (Recomp.TakePendingResume(0x0204C2AA)) goto L_0204C2AA;
                if (Recomp.TakePendingResume(0x0204C2AC)) goto L_0204C2AC;
                if (Recomp.TakePendingResume(0x0204C2BA)) goto L_0204C2BA;
                if (Recomp.TakePendingResume(0x0204C2BE)) goto L_0204C2BE;
                if (Recomp.TakePendingResume(0x0204C2C2)) goto L_0204C2C2;
                if (Recomp.TakePendingResume(0x0204C2D4)) goto L_0204C2D4;
                if (Recomp.TakePendingResume(0x0204C2EA)) goto L_0204C2EA;
                if (Recomp.TakePendingResume(0x0204C2FA)) goto L_0204C2FA;
                if (Recomp.TakePendingResume(0x0204C306)) goto L_0204C306;
                if (Recomp.TakePendingResume(0x0204C30C)) goto L_0204C30C;
                if (Recomp.TakePendingResume(0x0204C324)) goto L_0204C324;
                if (Recomp.TakePendingResume(0x0204C336)) goto L_0204C336;
                if (Recomp.TakePendingResume(0x0204C33E)) goto L_0204C33E;
                if (Recomp.TakePendingResume(0x0204C350)) goto L_0204C350;
                if (Recomp.TakePendingResume(0x0204C362)) goto L_0204C362;
                if (Recomp.TakePendingResume(0x0204C36C)) goto L_0204C36C;
                if (Recomp.TakePendingResume(0x0204C36E)) goto L_0204C36E;
                if (Recomp.TakePendingResume(0x0204C37A)) goto L_0204C37A;
                if (Recomp.TakePendingResume(0x0204C37E)) goto L_0204C37E;
                if (Recomp.TakePendingResume(0x0204C388)) goto L_0204C388;
                if (Recomp.TakePendingResume(0x0204C38C)) goto L_0204C38C;
                if (Recomp.TakePendingResume(0x0204C38E)) goto L_0204C38E;
            }
            // Charges fetch time for the opening instructions and then lets any due scheduler
            // events run before the first register changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C1E0, 4, true) + CPUTiming.FetchCycles(0x0204C200, 6, true);
            Recomp.NoteBlock(ctx, 0x0204C1F8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204C1F8);
            // Emulates PUSH {R3-R7, LR}: six words below the old SP, with R3 at the lowest address
            // and LR at +20.
            uint savedSp = ctx.R13;
            ctx.R13 = savedSp - 24;
            Memory.Write32(ctx.R13 + 0, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R6);
            Memory.Write32(ctx.R13 + 16, ctx.R7);
            Memory.Write32(ctx.R13 + 20, ctx.R14);
            // Credits back the sequential-access saving for the six-word store, so it is not
            // billed as six separate accesses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 6, true);
            // Reserves 16 bytes of locals. sp+0, sp+4 and sp+8 are later filled as stack words for
            // callees, and sp+12 holds the entry count used by both loops; the saved registers now
            // sit at sp+16 through sp+39.
            ctx.R13 -= 16;
            // R6 keeps the incoming R0 as the mode flag until the second pass reuses R6 as an
            // entry pointer.
            ctx.R6 = ctx.R0;
            // Each ReadWordCycles charge stands for a literal-pool load, and the register set on
            // the next line is the loaded value.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204C394);
            ctx.R0 = 0x256;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204C398);
            ctx.R2 = 0x021A1B8C;
            // Row base R5 = 0x021A1B8C + R1 * 0x256, wrapping at 32 bits. For R1 = 2 the offset is
            // 0x4AC, giving 0x021A2038.
            uint tmp0 = ctx.R1 * ctx.R0;
            ctx.R0 = tmp0;
            ctx.R5 = ctx.R2 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204C39C);
            // Default argument for FUN_0203C160; it is replaced by 0x1768113A when the flag in R6
            // is zero.
            ctx.R0 = 0x6702E5B5;
            uint tmp1 = ctx.R6;
            uint tmp2 = 0x0;
            uint tmp3 = tmp1 - tmp2;
            // CMP R6, #0 with all four flags set as the Thumb instruction sets them; only Z is
            // tested below.
            ctx.N = (int)(tmp3) < 0; ctx.Z = (tmp3) == 0; ctx.C = tmp1 >= tmp2; ctx.V = (int)((uint)(tmp1 ^ tmp2) & (uint)(tmp1 ^ tmp3)) < 0;
            // A nonzero flag keeps the constant already loaded; the branch cost is charged in
            // place of fetching the skipped load.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C20E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C200, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204C3A0);
                ctx.R0 = 0x1768113A;
            }
            // Calls FUN_0203C160 with the chosen constant in R0, then FUN_0203C2F8 with whatever
            // R0 holds when the first call returns.
            L_0204C20E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C200, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            // LR gets the return address with bit 0 set so the return is in Thumb state.
            // PushActiveCall records the call site so that an unwind can resume at the label right
            // after the call.
            ctx.R14 = 0x0204C213;
            Recomp.PushActiveCall(0x0204C212);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress, this frame returns at once unless
            // TryResumeAt accepts this return point. When it does, execution carries on at the
            // next label as if the call had returned.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204C212)) return;
            L_0204C212:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C200, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
            ctx.R14 = 0x0204C217;
            Recomp.PushActiveCall(0x0204C216);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204C216)) return;
            L_0204C216:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C200, 2, true);
            // A result of 2 from FUN_0203C2F8 ends the function early: FUN_0203C160 runs once more
            // with 0x1005D523 and the result is 0. Any other value goes on to the scans.
            uint tmp4 = ctx.R0;
            uint tmp5 = 0x2;
            uint tmp6 = tmp4 - tmp5;
            ctx.N = (int)(tmp6) < 0; ctx.Z = (tmp6) == 0; ctx.C = tmp4 >= tmp5; ctx.V = (int)((uint)(tmp4 ^ tmp5) & (uint)(tmp4 ^ tmp6)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C224, true);
                goto L_0204C224;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C200, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204C3A4);
            ctx.R0 = 0x1005D523;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0204C221;
            Recomp.PushActiveCall(0x0204C220);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204C220)) return;
            L_0204C220:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C220, 2, true);
            uint tmp7 = 0x0;
            // MOVS R0, #0 updates only N and Z; C and V keep their earlier values.
            ctx.N = (int)(tmp7) < 0; ctx.Z = (tmp7) == 0;
            ctx.R0 = tmp7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C38E, true);
            goto L_0204C38E;
            // Entry count: 0x1B (27) when the flag in R6 is nonzero, 0x12 (18) when it is zero. It
            // is kept at sp+12 because R0 is reused for every call.
            L_0204C224:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C220, 2, true);
            uint tmp8 = ctx.R6;
            ctx.Z = (tmp8) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C22C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C220, 2, true);
                ctx.R0 = 0x1B;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C22E, true);
                goto L_0204C22E;
            }
            L_0204C22C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C220, 1, true);
            ctx.R0 = 0x12;
            L_0204C22E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C220, 4, true);
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            // R4 is the entry index from 0 and R7 the 20-byte stride. The loop is entered at its
            // bounds test.
            ctx.R4 = 0x0;
            ctx.R7 = 0x14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C2AC, true);
            goto L_0204C2AC;
            // Loop head of the first pass. Scheduler events are checked here once per iteration.
            L_0204C236:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C220, 2, true);
            Recomp.NoteBlock(ctx, 0x0204C236);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204C236);
            uint tmp9 = ctx.R4;
            uint tmp10 = 0x12;
            uint tmp11 = tmp9 - tmp10;
            // Only N and V are computed because only the signed test R4 >= 18 (N == V) follows.
            ctx.N = (int)(tmp11) < 0; ctx.V = (int)((uint)(tmp9 ^ tmp10) & (uint)(tmp9 ^ tmp11)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C248, true);
            }
            else
            {
                // Indices 0 to 17 read the halfword at R5 + R4*20 + 0xC8; for R4 = 3 that is R5 +
                // 60 + 200 = R5 + 260. A zero halfword skips the entry.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C220, 3, true) + CPUTiming.FetchCycles(0x0204C240, 4, true);
                ctx.R0 = ctx.R4;
                uint tmp12 = ctx.R7 * ctx.R0;
                ctx.R0 = tmp12;
                ctx.R0 = ctx.R5 + ctx.R0;
                ctx.R0 = ctx.R0 + 0xC8;
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint tmp13 = ctx.R0;
                ctx.Z = (tmp13) == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C2AA, true);
                    goto L_0204C2AA;
                }
            }
            L_0204C248:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C240, 2, true);
            uint tmp14 = ctx.R4;
            uint tmp15 = 0x12;
            uint tmp16 = tmp14 - tmp15;
            ctx.N = (int)(tmp16) < 0; ctx.Z = (tmp16) == 0; ctx.V = (int)((uint)(tmp14 ^ tmp15) & (uint)(tmp14 ^ tmp16)) < 0;
            // Z or N != V means signed R4 <= 18, so index 18 gets no zero check in this pass.
            // Indices above 18 are checked at R5 + R4*20 - 340, where 0x55 << 2 = 340.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C25E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C240, 9, true);
                ctx.R0 = 0x14;
                uint tmp17 = ctx.R4 * ctx.R0;
                ctx.R0 = tmp17;
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = 0x55;
                // For R4 = 19: R5 + 380 - 340 = R5 + 40.
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R1 - ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint tmp18 = ctx.R0;
                ctx.Z = (tmp18) == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C2AA, true);
                    goto L_0204C2AA;
                }
            }
            L_0204C25E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C240, 1, true) + CPUTiming.FetchCycles(0x0204C260, 1, true);
            // Loads the halfword handed to FUN_0203DB8C. For indices below 18 it is the same +0xC8
            // halfword, read again with ADDS setting the flags.
            uint tmp19 = ctx.R4;
            uint tmp20 = 0x12;
            uint tmp21 = tmp19 - tmp20;
            ctx.N = (int)(tmp21) < 0; ctx.V = (int)((uint)(tmp19 ^ tmp20) & (uint)(tmp19 ^ tmp21)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C26E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C260, 6, true);
                ctx.R0 = 0x14;
                uint tmp22 = ctx.R4 * ctx.R0;
                ctx.R0 = tmp22;
                ctx.R0 = ctx.R5 + ctx.R0;
                uint tmp23 = ctx.R0;
                uint tmp24 = 0xC8;
                uint tmp25 = tmp23 + tmp24;
                ctx.N = (int)(tmp25) < 0; ctx.Z = (tmp25) == 0; ctx.C = tmp25 < tmp23; ctx.V = (int)((uint)(tmp23 ^ tmp25) & (uint)(tmp24 ^ tmp25)) < 0;
                ctx.R0 = tmp25;
                ctx.R0 = Loads.Halfword(ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C276, true);
                goto L_0204C276;
            }
            // Indices 18 and above read at R5 + R4*20 + 20; for example, R4 = 18 gives R5 + 380.
            L_0204C26E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C260, 4, true);
            ctx.R0 = 0x14;
            uint tmp26 = ctx.R4 * ctx.R0;
            ctx.R0 = tmp26;
            uint tmp27 = ctx.R5;
            uint tmp28 = ctx.R0;
            uint tmp29 = tmp27 + tmp28;
            ctx.N = (int)(tmp29) < 0; ctx.Z = (tmp29) == 0; ctx.C = tmp29 < tmp27; ctx.V = (int)((uint)(tmp27 ^ tmp29) & (uint)(tmp28 ^ tmp29)) < 0;
            ctx.R0 = tmp29;
            ctx.R0 = Loads.Halfword(ctx.R0 + 20);
            L_0204C276:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C260, 2, true);
            // FUN_0203DB8C gets the halfword in R0. A nonzero result moves on to the next index,
            // and zero ends the scan with a return value.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DB8C, true);
            ctx.R14 = 0x0204C27B;
            Recomp.PushActiveCall(0x0204C27A);
            Funcs.FUN_0203DB8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204C27A)) return;
            L_0204C27A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C260, 2, true);
            uint tmp30 = ctx.R0;
            uint tmp31 = 0x0;
            uint tmp32 = tmp30 - tmp31;
            ctx.N = (int)(tmp32) < 0; ctx.Z = (tmp32) == 0; ctx.C = tmp30 >= tmp31; ctx.V = (int)((uint)(tmp30 ^ tmp31) & (uint)(tmp30 ^ tmp32)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C2AA, true);
                goto L_0204C2AA;
            }
            // Zero result: FUN_0203C160 is called with 0x890C8499 before the FUN_02045898 call
            // below.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C260, 1, true) + CPUTiming.FetchCycles(0x0204C280, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204C3A8);
            ctx.R0 = 0x890C8499;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0204C285;
            Recomp.PushActiveCall(0x0204C284);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204C284)) return;
            L_0204C284:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C280, 10, true);
            // FUN_02045898 gets R0 = 0x5D13DA42, R1 = 0xC41A8BF8, R2 = R3 = 0, and zero in the
            // three stack words sp+0, sp+4 and sp+8.
            ctx.R4 = 0x0;
            Memory.Write32(ctx.R13 + 0, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204C3AC);
            ctx.R0 = 0x5D13DA42;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204C3B0);
            ctx.R1 = 0xC41A8BF8;
            ctx.R2 = 0x0;
            uint tmp33 = 0x0;
            ctx.N = (int)(tmp33) < 0; ctx.Z = (tmp33) == 0;
            ctx.R3 = tmp33;
            Memory.Write32(ctx.R13 + 8, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02045898, true);
            ctx.R14 = 0x0204C299;
            Recomp.PushActiveCall(0x0204C298);
            Funcs.FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204C298)) return;
            L_0204C298:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C280, 2, true);
            // A nonzero result from FUN_02045898 calls FUN_0203C0D8 with 0x606F21AC and returns 1.
            // Zero returns the current index R4, copied into R0 by ADDS R0, R4, #0.
            uint tmp34 = ctx.R0;
            uint tmp35 = 0x0;
            uint tmp36 = tmp34 - tmp35;
            ctx.N = (int)(tmp36) < 0; ctx.Z = (tmp36) == 0; ctx.C = tmp34 >= tmp35; ctx.V = (int)((uint)(tmp34 ^ tmp35) & (uint)(tmp34 ^ tmp36)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C2A6, true);
                goto L_0204C2A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C280, 2, true) + CPUTiming.FetchCycles(0x0204C2A0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204C3B4);
            ctx.R0 = 0x606F21AC;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204C2A3;
            Recomp.PushActiveCall(0x0204C2A2);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204C2A2)) return;
            L_0204C2A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2A0, 2, true);
            uint tmp37 = 0x1;
            ctx.N = (int)(tmp37) < 0; ctx.Z = (tmp37) == 0;
            ctx.R0 = tmp37;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C38E, true);
            goto L_0204C38E;
            L_0204C2A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2A0, 2, true);
            uint tmp38 = ctx.R4;
            uint tmp39 = 0x0;
            uint tmp40 = tmp38 + tmp39;
            ctx.N = (int)(tmp40) < 0; ctx.Z = (tmp40) == 0; ctx.C = tmp40 < tmp38; ctx.V = (int)((uint)(tmp38 ^ tmp40) & (uint)(tmp39 ^ tmp40)) < 0;
            ctx.R0 = tmp40;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C38E, true);
            goto L_0204C38E;
            L_0204C2AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2A0, 1, true);
            // Next index. Both zero-halfword skips and a nonzero FUN_0203DB8C result land here.
            ctx.R4 = ctx.R4 + 1;
            // Bounds test of the first pass: signed R4 < count loops back. The count is reloaded
            // from sp+12 because R0 was overwritten.
            L_0204C2AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2A0, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            uint tmp41 = ctx.R4;
            uint tmp42 = ctx.R0;
            uint tmp43 = tmp41 - tmp42;
            ctx.N = (int)(tmp43) < 0; ctx.V = (int)((uint)(tmp41 ^ tmp42) & (uint)(tmp41 ^ tmp43)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C236, true);
                goto L_0204C236;
            }
            // The first pass finished with no early return. FUN_0203C0D8 gets 0xFE0BB40F, or
            // 0x8E614080 when the flag in R6 is zero; this is the last use of R6 as the flag.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2A0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204C3B8);
            ctx.R0 = 0xFE0BB40F;
            uint tmp44 = ctx.R6;
            uint tmp45 = 0x0;
            uint tmp46 = tmp44 - tmp45;
            ctx.N = (int)(tmp46) < 0; ctx.Z = (tmp46) == 0; ctx.C = tmp44 >= tmp45; ctx.V = (int)((uint)(tmp44 ^ tmp45) & (uint)(tmp44 ^ tmp46)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C2BA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2A0, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204C3BC);
                ctx.R0 = 0x8E614080;
            }
            L_0204C2BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2A0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204C2BF;
            Recomp.PushActiveCall(0x0204C2BE);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204C2BE)) return;
            L_0204C2BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2A0, 1, true) + CPUTiming.FetchCycles(0x0204C2C0, 1, true);
            // The second pass starts again at index 0 and is entered through its bounds test.
            ctx.R4 = 0x0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C36E, true);
            goto L_0204C36E;
            // Loop head of the second pass, with a per-iteration event check. It applies the same
            // zero-halfword skips as the first pass: +0xC8 below 18 and -340 above 18.
            L_0204C2C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2C0, 2, true);
            Recomp.NoteBlock(ctx, 0x0204C2C2);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204C2C2);
            uint tmp47 = ctx.R4;
            uint tmp48 = 0x12;
            uint tmp49 = tmp47 - tmp48;
            ctx.N = (int)(tmp49) < 0; ctx.V = (int)((uint)(tmp47 ^ tmp48) & (uint)(tmp47 ^ tmp49)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C2D4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2C0, 7, true);
                ctx.R0 = 0x14;
                uint tmp50 = ctx.R4 * ctx.R0;
                ctx.R0 = tmp50;
                ctx.R0 = ctx.R5 + ctx.R0;
                ctx.R0 = ctx.R0 + 0xC8;
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint tmp51 = ctx.R0;
                ctx.Z = (tmp51) == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C36C, true);
                    goto L_0204C36C;
                }
            }
            L_0204C2D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2C0, 2, true);
            uint tmp52 = ctx.R4;
            uint tmp53 = 0x12;
            uint tmp54 = tmp52 - tmp53;
            ctx.N = (int)(tmp54) < 0; ctx.Z = (tmp54) == 0; ctx.V = (int)((uint)(tmp52 ^ tmp53) & (uint)(tmp52 ^ tmp54)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C2EA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2C0, 4, true) + CPUTiming.FetchCycles(0x0204C2E0, 5, true);
                ctx.R0 = 0x14;
                uint tmp55 = ctx.R4 * ctx.R0;
                ctx.R0 = tmp55;
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = 0x55;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R1 - ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint tmp56 = ctx.R0;
                ctx.Z = (tmp56) == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C36C, true);
                    goto L_0204C36C;
                }
            }
            // R6 becomes the entry pointer R5 + R4*20, and R0 the halfword address: R6 + 0xC8
            // below 18, or R6 - 340 from 18 up. R4 = 18 gives R5 + 20 and R4 = 26 gives R5 + 180,
            // so indices 18 to 26 lie just before index 0 at R5 + 200.
            L_0204C2EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2E0, 2, true);
            uint tmp57 = ctx.R4;
            uint tmp58 = 0x12;
            uint tmp59 = tmp57 - tmp58;
            ctx.N = (int)(tmp59) < 0; ctx.V = (int)((uint)(tmp57 ^ tmp58) & (uint)(tmp57 ^ tmp59)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C2FA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2E0, 6, true);
                ctx.R0 = 0x14;
                uint tmp60 = ctx.R4 * ctx.R0;
                ctx.R0 = tmp60;
                ctx.R6 = ctx.R5 + ctx.R0;
                ctx.R0 = ctx.R6;
                uint tmp61 = ctx.R0;
                uint tmp62 = 0xC8;
                uint tmp63 = tmp61 + tmp62;
                ctx.N = (int)(tmp63) < 0; ctx.Z = (tmp63) == 0; ctx.C = tmp63 < tmp61; ctx.V = (int)((uint)(tmp61 ^ tmp63) & (uint)(tmp62 ^ tmp63)) < 0;
                ctx.R0 = tmp63;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C306, true);
                goto L_0204C306;
            }
            L_0204C2FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C2E0, 3, true) + CPUTiming.FetchCycles(0x0204C300, 3, true);
            ctx.R0 = 0x14;
            uint tmp64 = ctx.R4 * ctx.R0;
            ctx.R0 = tmp64;
            ctx.R6 = ctx.R5 + ctx.R0;
            ctx.R0 = 0x55;
            ctx.R0 = ctx.R0 << 2;
            uint tmp65 = ctx.R6;
            uint tmp66 = ctx.R0;
            uint tmp67 = tmp65 - tmp66;
            ctx.N = (int)(tmp67) < 0; ctx.Z = (tmp67) == 0; ctx.C = tmp65 >= tmp66; ctx.V = (int)((uint)(tmp65 ^ tmp66) & (uint)(tmp65 ^ tmp67)) < 0;
            ctx.R0 = tmp67;
            // FUN_0203D2B4 receives the halfword. A zero result skips the entry; a nonzero result
            // copies the entry out and clears it.
            L_0204C306:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C300, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D2B4, true);
            ctx.R14 = 0x0204C30D;
            Recomp.PushActiveCall(0x0204C30C);
            Funcs.FUN_0203D2B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204C30C)) return;
            L_0204C30C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C300, 2, true);
            uint tmp68 = ctx.R0;
            ctx.Z = (tmp68) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C36C, true);
                goto L_0204C36C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C300, 2, true);
            uint tmp69 = ctx.R4;
            uint tmp70 = 0x12;
            uint tmp71 = tmp69 - tmp70;
            ctx.N = (int)(tmp71) < 0; ctx.V = (int)((uint)(tmp69 ^ tmp70) & (uint)(tmp69 ^ tmp71)) < 0;
            // Signed R4 >= 18 copies from R6 - 340; lower indices copy from R6 + 200 (0xC8).
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C33E, true);
                goto L_0204C33E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C300, 6, true) + CPUTiming.FetchCycles(0x0204C320, 2, true);
            // Prepares a copy of 10 halfwords (20 bytes) to sp-16 onward. The first 16 bytes land
            // below SP and the last 4 at sp+0 to sp+3; sp+4 lies outside the copy and keeps the
            // zero written here. R7 marks the start for the register load.
            ctx.R7 = ctx.R13;
            ctx.R0 = 0x0;
            ctx.R7 = ctx.R7 - 16;
            ctx.R3 = ctx.R6;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R3 = ctx.R3 + 200;
            ctx.R2 = ctx.R7;
            ctx.R1 = 0xA;
            // Copy loop: one halfword per pass. R1 counts down from 10, and the loop exits when
            // SUBS leaves zero.
            L_0204C324:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C320, 6, true);
            Recomp.NoteBlock(ctx, 0x0204C324);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204C324);
            ctx.R0 = Loads.Halfword(ctx.R3);
            ctx.R3 = ctx.R3 + 2;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R2 = ctx.R2 + 2;
            uint tmp72 = ctx.R1;
            uint tmp73 = 0x1;
            uint tmp74 = tmp72 - tmp73;
            ctx.N = (int)(tmp74) < 0; ctx.Z = (tmp74) == 0; ctx.C = tmp72 >= tmp73; ctx.V = (int)((uint)(tmp72 ^ tmp73) & (uint)(tmp72 ^ tmp74)) < 0;
            ctx.R1 = tmp74;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C324, true);
                goto L_0204C324;
            }
            // The extra cycle and the LDMIA R7!, {R0-R3} put the first 16 copied bytes in R0-R3,
            // leaving the last 4 bytes at sp+0 and zero at sp+4 as stack words for FUN_0203DC00.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0204C320, 3, true);
            uint tmp75 = ctx.R7;
            uint tmp76 = tmp75;
            ctx.R0 = Memory.Read32(tmp76);
            ctx.R1 = Memory.Read32(tmp76 + 4);
            ctx.R2 = Memory.Read32(tmp76 + 8);
            ctx.R3 = Memory.Read32(tmp76 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp76, 4, false);
            ctx.R7 = tmp75 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DC00, true);
            ctx.R14 = 0x0204C337;
            Recomp.PushActiveCall(0x0204C336);
            Funcs.FUN_0203DC00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204C336)) return;
            // After FUN_0203DC00, the entry's halfword at R6 + 200 is set to zero, so the zero
            // checks skip that entry on later scans.
            L_0204C336:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C320, 4, true);
            ctx.R0 = 0x0;
            ctx.R6 = ctx.R6 + 200;
            Memory.Write16(ctx.R6, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C36C, true);
            goto L_0204C36C;
            // The same copy and call for indices 18 and above, sourcing from R6 - 340. Here R0 is
            // the counter and R2 and R1 are the source and destination pointers.
            L_0204C33E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C320, 1, true) + CPUTiming.FetchCycles(0x0204C340, 8, true);
            ctx.R0 = 0x0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R7 = ctx.R13;
            ctx.R0 = 0x55;
            ctx.R7 = ctx.R7 - 16;
            ctx.R0 = ctx.R0 << 2;
            ctx.R2 = ctx.R6 - ctx.R0;
            ctx.R1 = ctx.R7;
            ctx.R0 = 0xA;
            L_0204C350:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C340, 6, true);
            Recomp.NoteBlock(ctx, 0x0204C350);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204C350);
            ctx.R3 = Loads.Halfword(ctx.R2);
            ctx.R2 = ctx.R2 + 2;
            Memory.Write16(ctx.R1, (ushort)ctx.R3);
            ctx.R1 = ctx.R1 + 2;
            uint tmp77 = ctx.R0;
            uint tmp78 = 0x1;
            uint tmp79 = tmp77 - tmp78;
            ctx.N = (int)(tmp79) < 0; ctx.Z = (tmp79) == 0; ctx.C = tmp77 >= tmp78; ctx.V = (int)((uint)(tmp77 ^ tmp78) & (uint)(tmp77 ^ tmp79)) < 0;
            ctx.R0 = tmp79;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C350, true);
                goto L_0204C350;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0204C340, 2, true) + CPUTiming.FetchCycles(0x0204C360, 1, true);
            uint tmp80 = ctx.R7;
            uint tmp81 = tmp80;
            ctx.R0 = Memory.Read32(tmp81);
            ctx.R1 = Memory.Read32(tmp81 + 4);
            ctx.R2 = Memory.Read32(tmp81 + 8);
            ctx.R3 = Memory.Read32(tmp81 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp81, 4, false);
            ctx.R7 = tmp80 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DC00, true);
            ctx.R14 = 0x0204C363;
            Recomp.PushActiveCall(0x0204C362);
            Funcs.FUN_0203DC00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204C362)) return;
            // Clears the halfword at R6 - 340, the start of the bytes that were just copied.
            L_0204C362:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C360, 5, true);
            ctx.R0 = 0x55;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = 0x0;
            ctx.R0 = ctx.R6 - ctx.R0;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // Next index. Skipped entries and finished copies meet here.
            L_0204C36C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C360, 1, true);
            ctx.R4 = ctx.R4 + 1;
            // Bounds test of the second pass against the count at sp+12.
            L_0204C36E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C360, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            uint tmp82 = ctx.R4;
            uint tmp83 = ctx.R0;
            uint tmp84 = tmp82 - tmp83;
            ctx.N = (int)(tmp84) < 0; ctx.Z = (tmp84) == 0; ctx.C = tmp82 >= tmp83; ctx.V = (int)((uint)(tmp82 ^ tmp83) & (uint)(tmp82 ^ tmp84)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C2C2, true);
                goto L_0204C2C2;
            }
            // After the second pass, FUN_0203C160 gets 0x797410ED and FUN_0203C2F8 then decides
            // the result. If it returns 2, FUN_0203C0D8 runs with 0xA54C1343 and the result is 2;
            // any other value gives 3.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C360, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204C3C0);
            ctx.R0 = 0x797410ED;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0204C37B;
            Recomp.PushActiveCall(0x0204C37A);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204C37A)) return;
            L_0204C37A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C360, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
            ctx.R14 = 0x0204C37F;
            Recomp.PushActiveCall(0x0204C37E);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204C37E)) return;
            L_0204C37E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C360, 1, true) + CPUTiming.FetchCycles(0x0204C380, 1, true);
            uint tmp85 = ctx.R0;
            uint tmp86 = 0x2;
            uint tmp87 = tmp85 - tmp86;
            ctx.N = (int)(tmp87) < 0; ctx.Z = (tmp87) == 0; ctx.C = tmp85 >= tmp86; ctx.V = (int)((uint)(tmp85 ^ tmp86) & (uint)(tmp85 ^ tmp87)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C38C, true);
                goto L_0204C38C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C380, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204C3C4);
            ctx.R0 = 0xA54C1343;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204C389;
            Recomp.PushActiveCall(0x0204C388);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204C388)) return;
            L_0204C388:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C380, 2, true);
            uint tmp88 = 0x2;
            ctx.N = (int)(tmp88) < 0; ctx.Z = (tmp88) == 0;
            ctx.R0 = tmp88;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204C38E, true);
            goto L_0204C38E;
            L_0204C38C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204C380, 1, true);
            uint tmp89 = 0x3;
            ctx.N = (int)(tmp89) < 0; ctx.Z = (tmp89) == 0;
            ctx.R0 = tmp89;
            // Shared epilogue: frees the 16 local bytes, then emulates POP {R3-R7, PC}, so R3 gets
            // its pushed value back too. R0 already holds the result: 0, 1, an index, 2 or 3.
            L_0204C38E:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0204C380, 2, true);
            ctx.R13 = ctx.R13 + 16;
            uint tmp90 = ctx.R13;
            uint tmp91 = tmp90;
            ctx.R3 = Memory.Read32(tmp91);
            ctx.R4 = Memory.Read32(tmp91 + 4);
            ctx.R5 = Memory.Read32(tmp91 + 8);
            ctx.R6 = Memory.Read32(tmp91 + 12);
            ctx.R7 = Memory.Read32(tmp91 + 16);
            uint tmp92 = Memory.Read32(tmp91 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp91, 6, false);
            ctx.R13 = tmp90 + 24;
            // A popped PC equal to the entry LR is a plain return. Bit 0 of the popped value
            // selects the Thumb or ARM cost for the jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp92, (tmp92 & 1) != 0);
            if ((tmp92 & ~1u) == returnAddress) goto L_Return;
            uint tmp93 = tmp92 & ~1u;
            // Otherwise the target may be a label in this function; the two switches split the
            // labels by address.
            if (tmp93 <= 0x0204C2AC)
            {
                switch (tmp93)
                {
                    case 0x0204C20E: goto L_0204C20E;
                    case 0x0204C224: goto L_0204C224;
                    case 0x0204C22C: goto L_0204C22C;
                    case 0x0204C22E: goto L_0204C22E;
                    case 0x0204C236: goto L_0204C236;
                    case 0x0204C248: goto L_0204C248;
                    case 0x0204C25E: goto L_0204C25E;
                    case 0x0204C26E: goto L_0204C26E;
                    case 0x0204C276: goto L_0204C276;
                    case 0x0204C2A6: goto L_0204C2A6;
                    case 0x0204C2AA: goto L_0204C2AA;
                    case 0x0204C2AC: goto L_0204C2AC;
                }
            }
            else
            {
                switch (tmp93)
                {
                    case 0x0204C2BA: goto L_0204C2BA;
                    case 0x0204C2C2: goto L_0204C2C2;
                    case 0x0204C2D4: goto L_0204C2D4;
                    case 0x0204C2EA: goto L_0204C2EA;
                    case 0x0204C2FA: goto L_0204C2FA;
                    case 0x0204C306: goto L_0204C306;
                    case 0x0204C324: goto L_0204C324;
                    case 0x0204C33E: goto L_0204C33E;
                    case 0x0204C350: goto L_0204C350;
                    case 0x0204C36C: goto L_0204C36C;
                    case 0x0204C36E: goto L_0204C36E;
                    case 0x0204C38C: goto L_0204C38C;
                    case 0x0204C38E: goto L_0204C38E;
                }
            }
            // A target from 0x0204C1FA to 0x0204C3C7 that is not a label cannot be entered. The
            // unsigned subtraction makes lower addresses wrap to large values that fail the test.
            // For example, 0x0204C200 gives 6 and throws, while 0x0204C3C8 gives 0x1CE and is
            // jumped to.
            if (tmp93 - 0x0204C1FA < 0x1CE) throw Recomp.JumpError("FUN_0204C1F8", 0x0204C390u, tmp92);
            // Targets outside the function go through IndirectJump, then TailJump carries on
            // toward the original caller. LR is captured first because the jumped-to code may
            // change it.
            uint lr = ctx.R14;
            Recomp.IndirectJump(ctx, tmp92);
            Recomp.TailJump(ctx, lr, returnAddress);
            // CPSR bit 5 is the Thumb state bit, and it is set here from bit 0 of the return
            // address.
            L_Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp92 & 0x1u) << 5), 0xFF);
        }
    }
}
