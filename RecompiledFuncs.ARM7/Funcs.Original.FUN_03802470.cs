/*
 * Runs one ARM7 routine against the register context ctx, taking a pointer in R0 (kept in R4) and
 * choosing its work from the 32-bit word at R4+4. After a prologue that spills R4–R6 and R14 below
 * R13, it calls FUN_037FE740, FUN_03801A5C and FUN_037FE74C. A zero result from FUN_03801A5C takes
 * a short path that reports through FUN_038019E8 with R1 = 4; a nonzero result sends that word
 * through a 14-entry halfword jump table to one of fourteen handlers. The handlers join exits that
 * call FUN_038019E8 with R1 = 0, 1 or 3, then FUN_03801A80, then FUN_038025C8. Every call site
 * charges cycles, pushes an active-call entry and has a resume label where execution can re-enter
 * while an unwind is in progress.
 */
using System;
using LibRecomp;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.CPUTiming;
using static RecompiledFuncs.ARM7.Funcs;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_03802470(RecompContext ctx)
        {
            // NoteEntry runs before the resume dispatch, so it sees both fresh calls and
            // re-entries.
            NoteEntry(0x03802470);
            // returnAddress is the caller's link register with bit 0 cleared. It is read before
            // any call overwrites R14, and only the short exit path hands it to TailJump.
            var returnAddress = ctx.R14 & ~1u;
            // When a resume is pending, each test asks TakePendingResume about one call-site or
            // block address and jumps to the matching label. That skips the prologue and earlier
            // calls; the first match wins. If none matches, execution falls through to a fresh
            // start.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x03802478)) goto resume_03802478;
                if (TakePendingResume(0x03802482)) goto resume_03802482;
                if (TakePendingResume(0x0380248C)) goto resume_0380248C;
                if (TakePendingResume(0x03802494)) goto resume_03802494;
                if (TakePendingResume(0x03802498)) goto resume_03802498;
                if (TakePendingResume(0x0380249A)) goto resume_0380249A;
                if (TakePendingResume(0x038024A0)) goto resume_038024A0;
                if (TakePendingResume(0x038024A6)) goto resume_038024A6;
                if (TakePendingResume(0x038024D6)) goto resume_038024D6;
                if (TakePendingResume(0x038024DA)) goto resume_038024DA;
                if (TakePendingResume(0x038024DC)) goto resume_038024DC;
                if (TakePendingResume(0x038024E0)) goto resume_038024E0;
                if (TakePendingResume(0x038024E2)) goto resume_038024E2;
                if (TakePendingResume(0x038024E8)) goto resume_038024E8;
                if (TakePendingResume(0x038024EA)) goto resume_038024EA;
                if (TakePendingResume(0x038024EE)) goto resume_038024EE;
                if (TakePendingResume(0x038024F4)) goto resume_038024F4;
                if (TakePendingResume(0x038024FE)) goto resume_038024FE;
                if (TakePendingResume(0x03802500)) goto resume_03802500;
                if (TakePendingResume(0x03802504)) goto resume_03802504;
                if (TakePendingResume(0x0380250A)) goto resume_0380250A;
                if (TakePendingResume(0x03802514)) goto resume_03802514;
                if (TakePendingResume(0x03802516)) goto resume_03802516;
                if (TakePendingResume(0x0380251A)) goto resume_0380251A;
                if (TakePendingResume(0x03802520)) goto resume_03802520;
                if (TakePendingResume(0x0380252E)) goto resume_0380252E;
                if (TakePendingResume(0x03802530)) goto resume_03802530;
                if (TakePendingResume(0x03802534)) goto resume_03802534;
                if (TakePendingResume(0x0380253A)) goto resume_0380253A;
                if (TakePendingResume(0x03802548)) goto resume_03802548;
                if (TakePendingResume(0x0380254A)) goto resume_0380254A;
                if (TakePendingResume(0x0380254E)) goto resume_0380254E;
                if (TakePendingResume(0x03802554)) goto resume_03802554;
                if (TakePendingResume(0x0380255A)) goto resume_0380255A;
                if (TakePendingResume(0x0380255C)) goto resume_0380255C;
                if (TakePendingResume(0x03802560)) goto resume_03802560;
                if (TakePendingResume(0x03802566)) goto resume_03802566;
                if (TakePendingResume(0x0380256C)) goto resume_0380256C;
                if (TakePendingResume(0x0380256E)) goto resume_0380256E;
                if (TakePendingResume(0x03802572)) goto resume_03802572;
                if (TakePendingResume(0x03802574)) goto resume_03802574;
                if (TakePendingResume(0x03802578)) goto resume_03802578;
                if (TakePendingResume(0x0380257A)) goto resume_0380257A;
                if (TakePendingResume(0x0380257E)) goto resume_0380257E;
                if (TakePendingResume(0x03802582)) goto resume_03802582;
                if (TakePendingResume(0x0380258E)) goto resume_0380258E;
                if (TakePendingResume(0x03802592)) goto resume_03802592;
                if (TakePendingResume(0x03802596)) goto resume_03802596;
                if (TakePendingResume(0x03802598)) goto resume_03802598;
                if (TakePendingResume(0x0380259E)) goto resume_0380259E;
                if (TakePendingResume(0x038025A0)) goto resume_038025A0;
                if (TakePendingResume(0x038025A4)) goto resume_038025A4;
                if (TakePendingResume(0x038025A6)) goto resume_038025A6;
                if (TakePendingResume(0x038025AC)) goto resume_038025AC;
                if (TakePendingResume(0x038025B6)) goto resume_038025B6;
                if (TakePendingResume(0x038025C2)) goto resume_038025C2;
                if (TakePendingResume(0x038025C4)) goto resume_038025C4;
            }
            // Entry block cost. NoteBlock records the block, and HandleEvents runs once Cycles
            // reaches NextEvent, so scheduled events can fire between blocks.
            Cycles += 8;
            NoteBlock(ctx, 0x03802470);
            if ((Cycles) >= NextEvent) HandleEvents(ctx, 0x03802470);
            // The prologue writes R4, R5, R6 and R14 as four consecutive words from R13-16 to
            // R13-4, then lowers R13 by 16. SequentialSaving adjusts Cycles for that four-word
            // store run.
            var var_C = ctx.R13;
            var var_10 = var_C - 0x10;
            Write32(var_10, ctx.R4);
            Write32(var_10 + 4, ctx.R5);
            Write32(var_10 + 8, ctx.R6);
            Write32(var_10 + 12, ctx.R14);
            Cycles -= SequentialSaving(var_10, 4);
            ctx.R13 -= 0x10;
            // Copies R0 into R4 by adding zero, so the incoming pointer outlives the calls below.
            // Adding 0 can never carry or overflow, so C and V come out false, while N and Z
            // follow the value.
            var tmp_0xFB2 = ctx.R0;
            var tmp_0xFB3 = 0u;
            var tmp_0xFB4 = tmp_0xFB2 + tmp_0xFB3;
            ctx.N = (int)(tmp_0xFB4) < 0; ctx.Z = tmp_0xFB4 == 0; ctx.C = tmp_0xFB4 < tmp_0xFB2; ctx.V = (int)((tmp_0xFB2 ^ tmp_0xFB4) & (tmp_0xFB3 ^ tmp_0xFB4)) < 0;
            ctx.R4 = tmp_0xFB4;
            Cycles += 4;
            // R14 gets the address just past the call with bit 0 set. PushActiveCall and
            // PopActiveCall bracket the call with the call-site address.
            ctx.R14 = 0x03802479;
            PushActiveCall(0x03802478);
            Funcs.FUN_037FE740(ctx);
            PopActiveCall();
            // If the callee left an unwind in progress and TryResumeAt does not accept this site,
            // the routine returns at once and touches no more state. Otherwise it continues at the
            // label below.
            if (IsUnwinding && !TryResumeAt(0x03802478)) return;
        resume_03802478:
            Cycles += 10;
            // R5 keeps FUN_037FE740's result, and both FUN_037FE74C calls receive it later. R6 = 1
            // is what FUN_03801A70 receives and what R0 gets at resume_0380258E.
            var tmp_0xFB6 = ctx.R0;
            var tmp_0xFB7 = 0u;
            var tmp_0xFB8 = tmp_0xFB6 + tmp_0xFB7;
            ctx.C = tmp_0xFB8 < tmp_0xFB6; ctx.V = (int)((tmp_0xFB6 ^ tmp_0xFB8) & (tmp_0xFB7 ^ tmp_0xFB8)) < 0;
            ctx.R5 = tmp_0xFB8;
            // R0 = 1 is the argument for FUN_03801A5C. Flags set from the constant 1 leave N and Z
            // false.
            ctx.R0 = 0x00000001;
            var tmp_0xFBB = 1u;
            ctx.N = (int)(tmp_0xFBB) < 0; ctx.Z = tmp_0xFBB == 0;
            ctx.R6 = 0x00000001;
            Cycles += 4;
            ctx.R14 = 0x03802483;
            PushActiveCall(0x03802482);
            Funcs.FUN_03801A5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802482)) return;
        resume_03802482:
            Cycles += 4;
            // Tests FUN_03801A5C's result in R0. Nonzero goes to the table dispatch at
            // resume_0380249A; zero takes the short path below.
            var tmp_0xFBF = ctx.R0;
            ctx.Z = tmp_0xFBF == 0;
            if (!ctx.Z)
            {
                Cycles += 4;
                goto resume_0380249A;
            }
            Cycles += 6;
            // On the short path, FUN_037FE74C gets the saved R5. FUN_038019E8 is then called with
            // the low halfword of R4+4 and R1 = 4, and the routine leaves through FUN_038025C8.
            // This path never calls FUN_03801A70 or FUN_03801A80.
            var tmp_0xFC0 = ctx.R5;
            var tmp_0xFC1 = 0u;
            var tmp_0xFC2 = tmp_0xFC0 + tmp_0xFC1;
            ctx.N = (int)(tmp_0xFC2) < 0; ctx.Z = tmp_0xFC2 == 0; ctx.C = tmp_0xFC2 < tmp_0xFC0; ctx.V = (int)((tmp_0xFC0 ^ tmp_0xFC2) & (tmp_0xFC1 ^ tmp_0xFC2)) < 0;
            ctx.R0 = tmp_0xFC2;
            Cycles += 4;
            ctx.R14 = 0x0380248D;
            PushActiveCall(0x0380248C);
            Funcs.FUN_037FE74C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0380248C)) return;
        resume_0380248C:
            Cycles += 10;
            // Shifting left then logically right by 16 keeps only the low halfword, zero-extended:
            // a word 0x0001002A gives R0 = 0x2A.
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.R1 = 4;
            ctx.R0 <<= 16;
            var tmp_0xFC7 = ctx.R0 >> 16;
            ctx.N = (int)(tmp_0xFC7) < 0; ctx.Z = tmp_0xFC7 == 0; ctx.C = (ctx.R0 & 0x8000) > 0;
            ctx.R0 = tmp_0xFC7;
        // Shared reporting block, also reached from resume_038025AC with R1 = 1. It charges
        // cycles, lets scheduled events run, then calls FUN_038019E8 with whatever R0 and R1 hold.
        resume_03802494:
            Cycles += 4;
            NoteBlock(ctx, 0x03802494);
            if ((Cycles) >= NextEvent) HandleEvents(ctx, 0x03802494);
            Cycles += 4;
            ctx.R14 = 0x03802499;
            PushActiveCall(0x03802498);
            Funcs.FUN_038019E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802498)) return;
        // Captures R14 before FUN_038025C8 runs and passes it with returnAddress to TailJump, then
        // returns. Nothing after this label runs on this path.
        resume_03802498:
            Cycles += 2;
            Cycles += 4;
            var tmp_0xFC9 = ctx.R14;
            Funcs.FUN_038025C8(ctx);
            TailJump(ctx, tmp_0xFC9, returnAddress);
            return;
        resume_0380249A:
            Cycles += 6;
            // Start of the dispatch path. FUN_03801A70 gets R0 = R6, which is 1 from entry.
            var tmp_0xFCB = ctx.R6;
            var tmp_0xFCC = 0u;
            var tmp_0xFCD = tmp_0xFCB + tmp_0xFCC;
            ctx.N = (int)(tmp_0xFCD) < 0; ctx.Z = tmp_0xFCD == 0; ctx.C = tmp_0xFCD < tmp_0xFCB; ctx.V = (int)((tmp_0xFCB ^ tmp_0xFCD) & (tmp_0xFCC ^ tmp_0xFCD)) < 0;
            ctx.R0 = tmp_0xFCD;
            Cycles += 4;
            ctx.R14 = 0x038024A1;
            PushActiveCall(0x038024A0);
            Funcs.FUN_03801A70(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038024A0)) return;
        resume_038024A0:
            Cycles += 6;
            // FUN_037FE74C gets the saved FUN_037FE740 result here as well, before the dispatch
            // word is read.
            var tmp_0xFCF = ctx.R5;
            var tmp_0xFD0 = 0u;
            var tmp_0xFD1 = tmp_0xFCF + tmp_0xFD0;
            ctx.N = (int)(tmp_0xFD1) < 0; ctx.Z = tmp_0xFD1 == 0; ctx.C = tmp_0xFD1 < tmp_0xFCF; ctx.V = (int)((tmp_0xFCF ^ tmp_0xFD1) & (tmp_0xFD0 ^ tmp_0xFD1)) < 0;
            ctx.R0 = tmp_0xFD1;
            Cycles += 4;
            ctx.R14 = 0x038024A7;
            PushActiveCall(0x038024A6);
            Funcs.FUN_037FE74C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038024A6)) return;
        resume_038024A6:
            Cycles += 10;
            // The table index is the word at R4+4 minus 32.
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.R0 -= 32;
            var tmp_0xFD5 = ctx.R0;
            var tmp_0xFD6 = 13u;
            // The index is compared unsigned with 13, and C && !Z means "higher", so any index
            // above 13 goes to resume_038025A6. Word 45 gives 13 and is dispatched, and word 46
            // gives 14 and is rejected. Word 31 wraps to 0xFFFFFFFF and is also rejected, so only
            // words 32 to 45 reach the table.
            var tmp_0xFD7 = tmp_0xFD5 - tmp_0xFD6;
            ctx.Z = tmp_0xFD7 == 0; ctx.C = tmp_0xFD5 >= tmp_0xFD6; ctx.V = (int)((tmp_0xFD5 ^ tmp_0xFD6) & (tmp_0xFD5 ^ tmp_0xFD7)) < 0;
            if (ctx.C && !ctx.Z)
            {
                Cycles += 4;
                goto resume_038025A6;
            }
            Cycles += 14;
            // Doubles the index into a byte offset. The halfword read lands at 0x038024BA + 2 *
            // index: index 0 reads 0x038024BA and index 13 reads 0x038024D4.
            var tmp_0xFDB = ctx.R0;
            var tmp_0xFDC = ctx.R0;
            var tmp_0xFDD = tmp_0xFDB + tmp_0xFDC;
            ctx.V = (int)((tmp_0xFDB ^ tmp_0xFDD) & (tmp_0xFDC ^ tmp_0xFDD)) < 0;
            ctx.R0 = tmp_0xFDD;
            ctx.R0 += 0x038024B4;
            ctx.R0 = Halfword(ctx.R0 + 6);
            ctx.R0 <<= 16;
            // The arithmetic right shift sign-extends the halfword, so a table entry can hold a
            // negative offset.
            var tmp_0xFE1 = (uint)((int)(ctx.R0) >> 16);
            ctx.N = (int)(tmp_0xFE1) < 0; ctx.Z = tmp_0xFE1 == 0; ctx.C = (ctx.R0 & 0x8000) > 0;
            ctx.R0 = tmp_0xFE1;
            // The branch target is 0x038024BC plus the sign-extended entry. JumpCycles charges for
            // that taken jump.
            var tmp_0xFE2 = 0x038024BC + ctx.R0;
            Cycles += JumpCycles(tmp_0xFE2, true);
            // Bit 0 of the target is cleared before matching. Each case jumps to a handler label;
            // a target not listed throws SwitchError with the routine name, the dispatch site and
            // the computed target.
            switch (tmp_0xFE2 & ~1u)
            {
                default: throw SwitchError(nameof(FUN_03802470), 0x038024B8, tmp_0xFE2);
                case 0x038024D6:
                    goto resume_038024D6;
                case 0x038024DC:
                    goto resume_038024DC;
                case 0x038024E2:
                    goto resume_038024E2;
                case 0x038024EA:
                    goto resume_038024EA;
                case 0x03802500:
                    goto resume_03802500;
                case 0x03802516:
                    goto resume_03802516;
                case 0x03802530:
                    goto resume_03802530;
                case 0x0380254A:
                    goto resume_0380254A;
                case 0x0380255C:
                    goto resume_0380255C;
                case 0x0380256E:
                    goto resume_0380256E;
                case 0x03802574:
                    goto resume_03802574;
                case 0x0380257A:
                    goto resume_0380257A;
                case 0x03802598:
                    goto resume_03802598;
                case 0x038025A0:
                    goto resume_038025A0;
            }
        // The unchecked handlers make one call and join the success exit at resume_038025B6. Some
        // pass no new argument; others load R0 from R4+16.
        resume_038024D6:
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x038024DB;
            PushActiveCall(0x038024DA);
            Funcs.static_1_03802610(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038024DA)) return;
        resume_038024DA:
            Cycles += 2;
            Cycles += 4;
            goto resume_038025B6;
        resume_038024DC:
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x038024E1;
            PushActiveCall(0x038024E0);
            Funcs.static_1_03802654(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038024E0)) return;
        resume_038024E0:
            Cycles += 2;
            Cycles += 4;
            goto resume_038025B6;
        resume_038024E2:
            Cycles += 8;
            // This handler passes the word at R4+16 in R0 to FUN_03802680.
            ctx.R0 = Word(ctx.R4 + 16);
            Cycles += 4;
            ctx.R14 = 0x038024E9;
            PushActiveCall(0x038024E8);
            Funcs.FUN_03802680(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038024E8)) return;
        resume_038024E8:
            Cycles += 2;
            Cycles += 4;
            goto resume_038025B6;
        resume_038024EA:
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x038024EF;
            PushActiveCall(0x038024EE);
            // Checked handler: FUN_038025D0 runs first.
            Funcs.FUN_038025D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038024EE)) return;
        resume_038024EE:
            Cycles += 4;
            var tmp_0xFE9 = ctx.R0;
            var tmp_0xFEA = 0u;
            var tmp_0xFEB = tmp_0xFE9 - tmp_0xFEA;
            ctx.N = (int)(tmp_0xFEB) < 0; ctx.Z = tmp_0xFEB == 0; ctx.C = tmp_0xFE9 >= tmp_0xFEA; ctx.V = (int)((tmp_0xFE9 ^ tmp_0xFEA) & (tmp_0xFE9 ^ tmp_0xFEB)) < 0;
            // Zero from the check goes to resume_03802582, the R1 = 3 exit. Nonzero falls into the
            // work call below.
            if (!ctx.Z)
            {
                Cycles += 4;
            }
            else
            {
                Cycles += 2;
                Cycles += 4;
                goto resume_03802582;
            }
        resume_038024F4:
            Cycles += 16;
            // Arguments come from the block at R4: R0 = word at R4+8, R1 = word at R4+12, R2 =
            // word at R4+16.
            ctx.R0 = Word(ctx.R4 + 8);
            ctx.R1 = Word(ctx.R4 + 12);
            ctx.R2 = Word(ctx.R4 + 16);
            Cycles += 4;
            ctx.R14 = 0x038024FF;
            PushActiveCall(0x038024FE);
            Funcs.FUN_038026C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038024FE)) return;
        resume_038024FE:
            Cycles += 2;
            Cycles += 4;
            goto resume_038025B6;
        resume_03802500:
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x03802505;
            PushActiveCall(0x03802504);
            // Same check and same three arguments as the handler above, but the work goes to
            // FUN_03802780.
            Funcs.FUN_038025D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802504)) return;
        resume_03802504:
            Cycles += 4;
            var tmp_0xFEF = ctx.R0;
            var tmp_0xFF0 = 0u;
            var tmp_0xFF1 = tmp_0xFEF - tmp_0xFF0;
            ctx.N = (int)(tmp_0xFF1) < 0; ctx.Z = tmp_0xFF1 == 0; ctx.C = tmp_0xFEF >= tmp_0xFF0; ctx.V = (int)((tmp_0xFEF ^ tmp_0xFF0) & (tmp_0xFEF ^ tmp_0xFF1)) < 0;
            if (!ctx.Z)
            {
                Cycles += 4;
            }
            else
            {
                Cycles += 2;
                Cycles += 4;
                goto resume_03802582;
            }
        resume_0380250A:
            Cycles += 16;
            ctx.R0 = Word(ctx.R4 + 8);
            ctx.R1 = Word(ctx.R4 + 12);
            ctx.R2 = Word(ctx.R4 + 16);
            Cycles += 4;
            ctx.R14 = 0x03802515;
            PushActiveCall(0x03802514);
            Funcs.FUN_03802780(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802514)) return;
        resume_03802514:
            Cycles += 2;
            Cycles += 4;
            goto resume_038025B6;
        resume_03802516:
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x0380251B;
            PushActiveCall(0x0380251A);
            // The next checked handlers use FUN_038025EC as their check. This comparison sets only
            // Z and V, and only Z is tested.
            Funcs.FUN_038025EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0380251A)) return;
        resume_0380251A:
            Cycles += 4;
            var tmp_0xFF7 = ctx.R0;
            var tmp_0xFF8 = 0u;
            var tmp_0xFF9 = tmp_0xFF7 - tmp_0xFF8;
            ctx.Z = tmp_0xFF9 == 0; ctx.V = (int)((tmp_0xFF7 ^ tmp_0xFF8) & (tmp_0xFF7 ^ tmp_0xFF9)) < 0;
            if (!ctx.Z)
            {
                Cycles += 4;
            }
            else
            {
                Cycles += 2;
                Cycles += 4;
                goto resume_03802582;
            }
        resume_03802520:
            Cycles += 20;
            // R1 becomes just the low halfword of the word at R4+12, zero-extended, while R0 and
            // R2 are full words from R4+8 and R4+16.
            ctx.R1 = Word(ctx.R4 + 12);
            ctx.R0 = Word(ctx.R4 + 8);
            ctx.R1 <<= 16;
            ctx.R2 = Word(ctx.R4 + 16);
            var tmp_0xFFB = ctx.R1 >> 16;
            ctx.N = (int)(tmp_0xFFB) < 0; ctx.Z = tmp_0xFFB == 0; ctx.C = (ctx.R1 & 0x8000) > 0;
            ctx.R1 = tmp_0xFFB;
            Cycles += 4;
            ctx.R14 = 0x0380252F;
            PushActiveCall(0x0380252E);
            Funcs.FUN_03802830(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0380252E)) return;
        resume_0380252E:
            Cycles += 2;
            Cycles += 4;
            goto resume_038025B6;
        resume_03802530:
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x03802535;
            PushActiveCall(0x03802534);
            Funcs.FUN_038025EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802534)) return;
        resume_03802534:
            Cycles += 4;
            var tmp_0xFFF = ctx.R0;
            var tmp_0x1000 = 0u;
            var tmp_0x1001 = tmp_0xFFF - tmp_0x1000;
            ctx.Z = tmp_0x1001 == 0; ctx.V = (int)((tmp_0xFFF ^ tmp_0x1000) & (tmp_0xFFF ^ tmp_0x1001)) < 0;
            if (!ctx.Z)
            {
                Cycles += 4;
            }
            else
            {
                Cycles += 2;
                Cycles += 4;
                goto resume_03802582;
            }
        resume_0380253A:
            Cycles += 20;
            ctx.R1 = Word(ctx.R4 + 12);
            ctx.R0 = Word(ctx.R4 + 8);
            ctx.R1 <<= 16;
            ctx.R2 = Word(ctx.R4 + 16);
            var tmp_0x1003 = ctx.R1 >> 16;
            ctx.N = (int)(tmp_0x1003) < 0; ctx.Z = tmp_0x1003 == 0; ctx.C = (ctx.R1 & 0x8000) > 0;
            ctx.R1 = tmp_0x1003;
            Cycles += 4;
            ctx.R14 = 0x03802549;
            PushActiveCall(0x03802548);
            // Same arguments as resume_03802520, sent to FUN_038028E0.
            Funcs.FUN_038028E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802548)) return;
        resume_03802548:
            Cycles += 2;
            Cycles += 4;
            goto resume_038025B6;
        resume_0380254A:
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x0380254F;
            PushActiveCall(0x0380254E);
            Funcs.FUN_038025EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0380254E)) return;
        resume_0380254E:
            Cycles += 4;
            var tmp_0x1007 = ctx.R0;
            var tmp_0x1008 = 0u;
            var tmp_0x1009 = tmp_0x1007 - tmp_0x1008;
            ctx.N = (int)(tmp_0x1009) < 0; ctx.Z = tmp_0x1009 == 0; ctx.C = tmp_0x1007 >= tmp_0x1008; ctx.V = (int)((tmp_0x1007 ^ tmp_0x1008) & (tmp_0x1007 ^ tmp_0x1009)) < 0;
            if (!ctx.Z)
            {
                Cycles += 4;
            }
            else
            {
                Cycles += 2;
                Cycles += 4;
                goto resume_03802582;
            }
        resume_03802554:
            Cycles += 8;
            // The word at R4+8 is the only argument FUN_03802990 receives.
            ctx.R0 = Word(ctx.R4 + 8);
            Cycles += 4;
            ctx.R14 = 0x0380255B;
            PushActiveCall(0x0380255A);
            Funcs.FUN_03802990(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0380255A)) return;
        resume_0380255A:
            Cycles += 2;
            Cycles += 4;
            goto resume_038025B6;
        resume_0380255C:
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x03802561;
            PushActiveCall(0x03802560);
            Funcs.FUN_038025EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802560)) return;
        resume_03802560:
            Cycles += 4;
            var tmp_0x100F = ctx.R0;
            var tmp_0x1010 = 0u;
            var tmp_0x1011 = tmp_0x100F - tmp_0x1010;
            ctx.N = (int)(tmp_0x1011) < 0; ctx.Z = tmp_0x1011 == 0; ctx.C = tmp_0x100F >= tmp_0x1010; ctx.V = (int)((tmp_0x100F ^ tmp_0x1010) & (tmp_0x100F ^ tmp_0x1011)) < 0;
            if (!ctx.Z)
            {
                Cycles += 4;
            }
            else
            {
                Cycles += 2;
                Cycles += 4;
                goto resume_03802582;
            }
        resume_03802566:
            Cycles += 8;
            // The same single argument from R4+8, this time for FUN_038029F8.
            ctx.R0 = Word(ctx.R4 + 8);
            Cycles += 4;
            ctx.R14 = 0x0380256D;
            PushActiveCall(0x0380256C);
            Funcs.FUN_038029F8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0380256C)) return;
        resume_0380256C:
            Cycles += 2;
            Cycles += 4;
            goto resume_038025B6;
        resume_0380256E:
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x03802573;
            PushActiveCall(0x03802572);
            // Unchecked handler: one call, then the success exit.
            Funcs.static_1_03802A60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802572)) return;
        resume_03802572:
            Cycles += 2;
            Cycles += 4;
            goto resume_038025B6;
        resume_03802574:
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x03802579;
            PushActiveCall(0x03802578);
            Funcs.static_1_03802A8C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802578)) return;
        resume_03802578:
            Cycles += 2;
            Cycles += 4;
            goto resume_038025B6;
        resume_0380257A:
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x0380257F;
            PushActiveCall(0x0380257E);
            Funcs.FUN_038025EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0380257E)) return;
        resume_0380257E:
            Cycles += 4;
            var tmp_0x1017 = ctx.R0;
            var tmp_0x1018 = 0u;
            var tmp_0x1019 = tmp_0x1017 - tmp_0x1018;
            ctx.N = (int)(tmp_0x1019) < 0; ctx.Z = tmp_0x1019 == 0; ctx.C = tmp_0x1017 >= tmp_0x1018; ctx.V = (int)((tmp_0x1017 ^ tmp_0x1018) & (tmp_0x1017 ^ tmp_0x1019)) < 0;
            // This check is inverted relative to the other checked handlers. A nonzero result
            // jumps to resume_03802592, and a zero result falls straight into resume_03802582.
            if (!ctx.Z)
            {
                Cycles += 4;
                goto resume_03802592;
            }
        // Failure exit for every checked handler whose check returned zero. FUN_038019E8 gets the
        // low halfword of R4+4 with R1 = 3.
        resume_03802582:
            Cycles += 14;
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.R1 = 3;
            ctx.R0 <<= 16;
            var tmp_0x101B = ctx.R0 >> 16;
            ctx.N = (int)(tmp_0x101B) < 0; ctx.Z = tmp_0x101B == 0; ctx.C = (ctx.R0 & 0x8000) > 0;
            ctx.R0 = tmp_0x101B;
            Cycles += 4;
            ctx.R14 = 0x0380258F;
            PushActiveCall(0x0380258E);
            Funcs.FUN_038019E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0380258E)) return;
        resume_0380258E:
            Cycles += 4;
            // R0 = R6, set to 1 at entry. Control then joins resume_038025C4, skipping the R0 = 1
            // at resume_038025C2.
            var tmp_0x101D = ctx.R6;
            var tmp_0x101E = 0u;
            var tmp_0x101F = tmp_0x101D + tmp_0x101E;
            ctx.N = (int)(tmp_0x101F) < 0; ctx.Z = tmp_0x101F == 0; ctx.C = tmp_0x101F < tmp_0x101D; ctx.V = (int)((tmp_0x101D ^ tmp_0x101F) & (tmp_0x101E ^ tmp_0x101F)) < 0;
            ctx.R0 = tmp_0x101F;
            Cycles += 4;
            goto resume_038025C4;
        resume_03802592:
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x03802597;
            PushActiveCall(0x03802596);
            // This code is reached only through the nonzero branch of the resume_0380257A handler
            // or a pending resume.
            Funcs.static_1_03802AB8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03802596)) return;
        resume_03802596:
            Cycles += 2;
            Cycles += 4;
            goto resume_038025B6;
        resume_03802598:
            Cycles += 8;
            // R0 = word at R4+16 is the argument for static_1_03802AE4.
            ctx.R0 = Word(ctx.R4 + 16);
            Cycles += 4;
            ctx.R14 = 0x0380259F;
            PushActiveCall(0x0380259E);
            Funcs.static_1_03802AE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0380259E)) return;
        resume_0380259E:
            Cycles += 2;
            Cycles += 4;
            goto resume_038025B6;
        resume_038025A0:
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x038025A5;
            PushActiveCall(0x038025A4);
            Funcs.FUN_03802B40(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038025A4)) return;
        resume_038025A4:
            Cycles += 2;
            Cycles += 4;
            goto resume_038025B6;
        // Out-of-range exit for indices above 13. FUN_03801A80 runs first with R0 = 1.
        resume_038025A6:
            Cycles += 6;
            var tmp_0x1021 = 1u;
            ctx.N = (int)(tmp_0x1021) < 0; ctx.Z = tmp_0x1021 == 0;
            ctx.R0 = 0x00000001;
            Cycles += 4;
            ctx.R14 = 0x038025AD;
            PushActiveCall(0x038025AC);
            Funcs.FUN_03801A80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038025AC)) return;
        resume_038025AC:
            Cycles += 12;
            // R0 and R1 are set to the low halfword of R4+4 and 1, then control goes back to
            // resume_03802494. FUN_038019E8 therefore follows FUN_03801A80 here, the reverse of
            // the other exits, and the routine leaves through the TailJump there.
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.R1 = 1;
            ctx.R0 <<= 16;
            var tmp_0x1029 = ctx.R0 >> 16;
            ctx.N = (int)(tmp_0x1029) < 0; ctx.Z = tmp_0x1029 == 0; ctx.C = (ctx.R0 & 0x8000) > 0;
            ctx.R0 = tmp_0x1029;
            Cycles += 4;
            goto resume_03802494;
        // Success exit, joined by every handler that completed its work call. FUN_038019E8 gets
        // the low halfword of R4+4 with R1 = 0.
        resume_038025B6:
            Cycles += 14;
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.R1 = 0;
            ctx.R0 <<= 16;
            var tmp_0x102B = ctx.R0 >> 16;
            ctx.N = (int)(tmp_0x102B) < 0; ctx.Z = tmp_0x102B == 0; ctx.C = (ctx.R0 & 0x8000) > 0;
            ctx.R0 = tmp_0x102B;
            Cycles += 4;
            ctx.R14 = 0x038025C3;
            PushActiveCall(0x038025C2);
            Funcs.FUN_038019E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038025C2)) return;
        resume_038025C2:
            Cycles += 2;
            // R0 = 1 is the argument for the FUN_03801A80 call that follows.
            var tmp_0x102D = 1u;
            ctx.N = (int)(tmp_0x102D) < 0; ctx.Z = tmp_0x102D == 0;
            ctx.R0 = 0x00000001;
        // Common tail for the success and check-failure exits. It calls FUN_03801A80 with R0 = 1
        // on success or R0 = R6 on failure.
        resume_038025C4:
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x038025C9;
            PushActiveCall(0x038025C8);
            Funcs.FUN_03801A80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038025C8)) return;
            // FUN_038025C8 is called directly, without the TailJump used on the short path, and
            // only after the unwind check above lets execution continue.
            Funcs.FUN_038025C8(ctx);
        }
    }
}
