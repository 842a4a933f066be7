/*
 * Runs the Thumb routine at guest address 0x020354E8 against the emulated registers in ctx and
 * guest memory, and every step adds its cost to Scheduler.Cycles. The caller's R0 goes to
 * FUN_020A532C. Two FUN_02032D04 queries on a small local record at sp+0xc then give an index in
 * R4 and a case number in R5. If R4 is 10 or more, or R5 is above 10, or a handler rejects its
 * input, control takes the FUN_020A5B64 path: it fills one of thirteen stack areas spaced 0x100
 * apart (or passes a constant) and returns what FUN_020A5B64 leaves in R0. Otherwise one of eleven
 * case handlers, chosen through a halfword offset table, mostly ends by passing R4 and a looked-up
 * value to FUN_02025A28 and returning 0; two handlers manage small reuse tables of 0x1c-byte slots
 * in global memory. Every call is bracketed by PushActiveCall/PopActiveCall and an unwind check,
 * and the pending-resume block lets a later entry jump straight to one of these points.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Original Address: FUN_020354e8
        public static void FUN_020354E8(RecompContext ctx)
        {
            // The entry address is passed in decimal: 33772776 is 0x020354E8.
            Recomp.NoteEntry(33772776u);
            // LR with the Thumb bit cleared is the address this call returns to. The epilogue
            // compares the popped return target against it to choose between a plain return and
            // the dispatch switch.
            uint resumePc = ctx.R14 & ~1u;
            // When a resume is pending, each candidate address is offered to TakePendingResume in
            // turn, and the first match jumps straight to its label. That skips the prologue, so
            // the frame pushed by the earlier entry and the registers in ctx must already hold
            // what that label expects. If no address matches, execution falls through to the
            // normal entry below. The candidates are the return points after calls and the branch
            // targets inside the body.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02035500u)) goto label_02035500;
                if (Recomp.TakePendingResume(0x02035514u)) goto label_02035514;
                if (Recomp.TakePendingResume(0x0203551Eu)) goto label_0203551E;
                if (Recomp.TakePendingResume(0x0203552Eu)) goto label_0203552E;
                if (Recomp.TakePendingResume(0x02035534u)) goto label_02035534;
                if (Recomp.TakePendingResume(0x0203553Au)) goto label_0203553A;
                if (Recomp.TakePendingResume(0x02035540u)) goto label_02035540;
                if (Recomp.TakePendingResume(0x02035562u)) goto label_02035562;
                if (Recomp.TakePendingResume(0x02035570u)) goto label_02035570;
                if (Recomp.TakePendingResume(0x02035572u)) goto label_02035572;
                if (Recomp.TakePendingResume(0x02035576u)) goto label_02035576;
                if (Recomp.TakePendingResume(0x0203557Au)) goto label_0203557A;
                if (Recomp.TakePendingResume(0x0203557Cu)) goto label_0203557C;
                if (Recomp.TakePendingResume(0x02035588u)) goto label_02035588;
                if (Recomp.TakePendingResume(0x02035590u)) goto label_02035590;
                if (Recomp.TakePendingResume(0x0203559Eu)) goto label_0203559E;
                if (Recomp.TakePendingResume(0x020355A2u)) goto label_020355A2;
                if (Recomp.TakePendingResume(0x020355AAu)) goto label_020355AA;
                if (Recomp.TakePendingResume(0x020355B4u)) goto label_020355B4;
                if (Recomp.TakePendingResume(0x020355BAu)) goto label_020355BA;
                if (Recomp.TakePendingResume(0x020355C2u)) goto label_020355C2;
                if (Recomp.TakePendingResume(0x020355D8u)) goto label_020355D8;
                if (Recomp.TakePendingResume(0x020355E2u)) goto label_020355E2;
                if (Recomp.TakePendingResume(0x020355E4u)) goto label_020355E4;
                if (Recomp.TakePendingResume(0x020355E8u)) goto label_020355E8;
                if (Recomp.TakePendingResume(0x020355F0u)) goto label_020355F0;
                if (Recomp.TakePendingResume(0x020355F6u)) goto label_020355F6;
                if (Recomp.TakePendingResume(0x020355FAu)) goto label_020355FA;
                if (Recomp.TakePendingResume(0x02035604u)) goto label_02035604;
                if (Recomp.TakePendingResume(0x0203560Au)) goto label_0203560A;
                if (Recomp.TakePendingResume(0x0203560Eu)) goto label_0203560E;
                if (Recomp.TakePendingResume(0x02035614u)) goto label_02035614;
                if (Recomp.TakePendingResume(0x0203561Au)) goto label_0203561A;
                if (Recomp.TakePendingResume(0x02035622u)) goto label_02035622;
                if (Recomp.TakePendingResume(0x02035630u)) goto label_02035630;
                if (Recomp.TakePendingResume(0x02035636u)) goto label_02035636;
                if (Recomp.TakePendingResume(0x02035642u)) goto label_02035642;
                if (Recomp.TakePendingResume(0x02035648u)) goto label_02035648;
                if (Recomp.TakePendingResume(0x0203565Au)) goto label_0203565A;
                if (Recomp.TakePendingResume(0x02035662u)) goto label_02035662;
                if (Recomp.TakePendingResume(0x0203566Cu)) goto label_0203566C;
                if (Recomp.TakePendingResume(0x02035678u)) goto label_02035678;
                if (Recomp.TakePendingResume(0x0203567Eu)) goto label_0203567E;
                if (Recomp.TakePendingResume(0x0203568Au)) goto label_0203568A;
                if (Recomp.TakePendingResume(0x02035690u)) goto label_02035690;
                if (Recomp.TakePendingResume(0x02035696u)) goto label_02035696;
                if (Recomp.TakePendingResume(0x0203569Eu)) goto label_0203569E;
                if (Recomp.TakePendingResume(0x020356A8u)) goto label_020356A8;
                if (Recomp.TakePendingResume(0x020356AEu)) goto label_020356AE;
                if (Recomp.TakePendingResume(0x020356B6u)) goto label_020356B6;
                if (Recomp.TakePendingResume(0x020356D2u)) goto label_020356D2;
                if (Recomp.TakePendingResume(0x020356D8u)) goto label_020356D8;
                if (Recomp.TakePendingResume(0x020356DEu)) goto label_020356DE;
                if (Recomp.TakePendingResume(0x020356E6u)) goto label_020356E6;
                if (Recomp.TakePendingResume(0x020356FAu)) goto label_020356FA;
                if (Recomp.TakePendingResume(0x02035706u)) goto label_02035706;
                if (Recomp.TakePendingResume(0x0203571Au)) goto label_0203571A;
                if (Recomp.TakePendingResume(0x02035724u)) goto label_02035724;
                if (Recomp.TakePendingResume(0x0203573Au)) goto label_0203573A;
                if (Recomp.TakePendingResume(0x0203573Cu)) goto label_0203573C;
                if (Recomp.TakePendingResume(0x0203574Eu)) goto label_0203574E;
                if (Recomp.TakePendingResume(0x0203576Au)) goto label_0203576A;
                if (Recomp.TakePendingResume(0x02035774u)) goto label_02035774;
                if (Recomp.TakePendingResume(0x0203577Au)) goto label_0203577A;
                if (Recomp.TakePendingResume(0x02035792u)) goto label_02035792;
                if (Recomp.TakePendingResume(0x020357A2u)) goto label_020357A2;
                if (Recomp.TakePendingResume(0x020357ACu)) goto label_020357AC;
                if (Recomp.TakePendingResume(0x020357B2u)) goto label_020357B2;
                if (Recomp.TakePendingResume(0x020357C0u)) goto label_020357C0;
                if (Recomp.TakePendingResume(0x020357CAu)) goto label_020357CA;
                if (Recomp.TakePendingResume(0x020357DAu)) goto label_020357DA;
                if (Recomp.TakePendingResume(0x020357DCu)) goto label_020357DC;
                if (Recomp.TakePendingResume(0x020357E6u)) goto label_020357E6;
                if (Recomp.TakePendingResume(0x020357ECu)) goto label_020357EC;
                if (Recomp.TakePendingResume(0x020357FEu)) goto label_020357FE;
                if (Recomp.TakePendingResume(0x02035804u)) goto label_02035804;
                if (Recomp.TakePendingResume(0x0203580Au)) goto label_0203580A;
                if (Recomp.TakePendingResume(0x02035816u)) goto label_02035816;
                if (Recomp.TakePendingResume(0x02035822u)) goto label_02035822;
                if (Recomp.TakePendingResume(0x0203582Au)) goto label_0203582A;
                if (Recomp.TakePendingResume(0x020358B4u)) goto label_020358B4;
                if (Recomp.TakePendingResume(0x020358C8u)) goto label_020358C8;
                if (Recomp.TakePendingResume(0x020358CEu)) goto label_020358CE;
                if (Recomp.TakePendingResume(0x020358D4u)) goto label_020358D4;
                if (Recomp.TakePendingResume(0x020358DCu)) goto label_020358DC;
                if (Recomp.TakePendingResume(0x020358F0u)) goto label_020358F0;
                if (Recomp.TakePendingResume(0x020358FAu)) goto label_020358FA;
                if (Recomp.TakePendingResume(0x02035908u)) goto label_02035908;
                if (Recomp.TakePendingResume(0x02035912u)) goto label_02035912;
                if (Recomp.TakePendingResume(0x02035928u)) goto label_02035928;
                if (Recomp.TakePendingResume(0x0203592Au)) goto label_0203592A;
                if (Recomp.TakePendingResume(0x0203593Cu)) goto label_0203593C;
                if (Recomp.TakePendingResume(0x02035958u)) goto label_02035958;
                if (Recomp.TakePendingResume(0x02035962u)) goto label_02035962;
                if (Recomp.TakePendingResume(0x02035968u)) goto label_02035968;
                if (Recomp.TakePendingResume(0x0203597Eu)) goto label_0203597E;
                if (Recomp.TakePendingResume(0x0203598Cu)) goto label_0203598C;
                if (Recomp.TakePendingResume(0x02035996u)) goto label_02035996;
                if (Recomp.TakePendingResume(0x0203599Cu)) goto label_0203599C;
                if (Recomp.TakePendingResume(0x020359AAu)) goto label_020359AA;
                if (Recomp.TakePendingResume(0x020359B4u)) goto label_020359B4;
                if (Recomp.TakePendingResume(0x020359C4u)) goto label_020359C4;
                if (Recomp.TakePendingResume(0x020359C8u)) goto label_020359C8;
                if (Recomp.TakePendingResume(0x020359D4u)) goto label_020359D4;
                if (Recomp.TakePendingResume(0x020359DCu)) goto label_020359DC;
                if (Recomp.TakePendingResume(0x020359F4u)) goto label_020359F4;
                if (Recomp.TakePendingResume(0x020359FAu)) goto label_020359FA;
                if (Recomp.TakePendingResume(0x02035A00u)) goto label_02035A00;
                if (Recomp.TakePendingResume(0x02035A06u)) goto label_02035A06;
                if (Recomp.TakePendingResume(0x02035A0Au)) goto label_02035A0A;
                if (Recomp.TakePendingResume(0x02035A16u)) goto label_02035A16;
                if (Recomp.TakePendingResume(0x02035A1Eu)) goto label_02035A1E;
                if (Recomp.TakePendingResume(0x02035A32u)) goto label_02035A32;
                if (Recomp.TakePendingResume(0x02035A38u)) goto label_02035A38;
                if (Recomp.TakePendingResume(0x02035A3Cu)) goto label_02035A3C;
                if (Recomp.TakePendingResume(0x02035A3Eu)) goto label_02035A3E;
                if (Recomp.TakePendingResume(0x02035A42u)) goto label_02035A42;
                if (Recomp.TakePendingResume(0x02035A46u)) goto label_02035A46;
                if (Recomp.TakePendingResume(0x02035A4Au)) goto label_02035A4A;
                if (Recomp.TakePendingResume(0x02035A4Cu)) goto label_02035A4C;
                if (Recomp.TakePendingResume(0x02035A58u)) goto label_02035A58;
                if (Recomp.TakePendingResume(0x02035A64u)) goto label_02035A64;
                if (Recomp.TakePendingResume(0x02035A6Au)) goto label_02035A6A;
                if (Recomp.TakePendingResume(0x02035A76u)) goto label_02035A76;
                if (Recomp.TakePendingResume(0x02035A7Cu)) goto label_02035A7C;
                if (Recomp.TakePendingResume(0x02035A7Eu)) goto label_02035A7E;
            }

            // Fetch cost is charged per 32-byte-aligned span. The 12 Thumb instructions from
            // 0x020354E8 through 0x020354FE lie in the span starting at 0x020354E0, which is the
            // address passed.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020354E0u, 12, true);
            // NoteBlock records the block start. When Cycles has reached NextEvent, pending
            // scheduler events run before this block changes any guest state.
            Recomp.NoteBlock(ctx, 0x020354E8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020354E8u);
            // The prologue stores R3–R7 and LR as six ascending words, with R3 at the lowest
            // address and LR at pushBase+20, in the layout of a Thumb PUSH {R3-R7,LR}. The
            // epilogue reads them back in the same order.
            uint entryBase = ctx.R13;
            uint pushBase = entryBase - 24u;
            Memory.Write32(pushBase, ctx.R3);
            Memory.Write32(pushBase + 4, ctx.R4);
            Memory.Write32(pushBase + 8, ctx.R5);
            Memory.Write32(pushBase + 12, ctx.R6);
            Memory.Write32(pushBase + 16, ctx.R7);
            Memory.Write32(pushBase + 20, ctx.R14);
            // The saving for six sequential stores is subtracted from the cycles already charged
            // for the block.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
            ctx.R13 = entryBase - 24u;
            // Reserves the local frame in eight subtractions, because a Thumb SP-immediate
            // subtract reaches at most 0x1fc: 7 × 0x1fc + 0x34 = 0xE18 bytes. Every local offset
            // used below lies inside this area, up to the word at sp+0xe14. The epilogue adds the
            // same eight amounts back in the same way.
            ctx.R13 -= 0x1fcu;
            ctx.R13 -= 0x1fcu;
            ctx.R13 -= 0x1fcu;
            ctx.R13 -= 0x1fcu;
            ctx.R13 -= 0x1fcu;
            ctx.R13 -= 0x1fcu;
            ctx.R13 -= 0x1fcu;
            ctx.R13 -= 0x34u;
            {uint opA = ctx.R0; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R4 = res;}
            // Each call follows one pattern: charge the jump, put the return address with bit 0
            // set (Thumb) in LR, register the call, run the callee, unregister it, and then either
            // leave for an unwind or continue at the label that follows.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532cu, true);
            ctx.R14 = 0x02035501u;
            Recomp.PushActiveCall(0x02035500u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not claim this return point, the
            // method returns at once so the unwind continues in the caller. Otherwise execution
            // goes on at label_02035500.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035500u)) return;
            label_02035500:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035500u, 10, true);
            // R6 = sp+0xc, the address of a four-word local record. FUN_020A532C's result goes to
            // its first and third words (sp+0xc and sp+0x14), and the caller's argument goes to
            // the second and fourth (sp+0x10 and sp+0x18). Most handlers pass R6 with a selector
            // in R1 to FUN_02032D04 or FUN_02032CE4 and read the first word again.
            ctx.R6 = ctx.R13 + 0xcu;
            Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
            Memory.Write32(ctx.R13 + 0xcu, ctx.R0);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            // R0 = sp+0xc and R1 = 0 form the first query on the record. The flag block just above
            // computes only C and V, because the next flag-setting move overwrites N and Z. The
            // same reduced form appears wherever flags are overwritten straight away.
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13 + 0x18u, ctx.R4);
            Memory.Write32(ctx.R13 + 0x10u, ctx.R4);
            {uint _r = 0u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R7 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
            // 0x02035515 is the return point 0x02035514 with bit 0 set, so the callee returns in
            // Thumb state. The same +1 applies to every R14 value set before a call.
            ctx.R14 = 0x02035515u;
            Recomp.PushActiveCall(0x02035514u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035514u)) return;
            label_02035514:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035500u, 5, true);
            // R4 takes the selector-0 result. The next query uses selector 1, and its result
            // becomes the case number R5.
            ctx.R4 = ctx.R0;
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            {uint _r = 1u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R1 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
            ctx.R14 = 0x0203551Fu;
            Recomp.PushActiveCall(0x0203551Eu);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203551Eu)) return;
            label_0203551E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035500u, 1, true) + CPUTiming.FetchCycles(0x02035520u, 2, true);
            // The next block tests R4 against 10, unsigned. Below 10, control goes to the case
            // checks at 0x0203553A. Otherwise it falls into the FUN_020A5B64 path, which includes
            // negative results, because 0xFFFFFFFF compares as a large unsigned value.
            ctx.R5 = ctx.R0;
            {uint op1 = ctx.R4; uint op2 = 10u; ctx.C = op1 >= op2; if (!ctx.C) {Scheduler.Cycles += CPUTiming.JumpCycles(0x0203553Au, true); goto label_0203553A;}}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035520u, 5, true);
            // FUN_020A5B64 path for a bad R4, using the area sp+0xa8. It is the first of thirteen
            // areas spaced 0x100 apart, sp+0xa8 through sp+0xca8, and each such path uses a
            // different one. FUN_0200FD34 gets the area in R0 and a constant in R1. FUN_0200FD20
            // then gets the area, and its result is added to the area address.
            ctx.R4 = ctx.R13 + 0xa8u;
            // Charges the literal-pool word load at 0x02035830. The constant it would load is
            // assigned directly on the next line, and every ReadWordCycles call below pairs with a
            // constant in the same way.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035830u);
            ctx.R1 = 0x020FBB77u;
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            // The area path always runs this pair in the same order: FUN_0200FD34 first, then
            // FUN_0200FD20 on the same area.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd34u, true);
            ctx.R14 = 0x0203552Fu;
            Recomp.PushActiveCall(0x0203552Eu);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203552Eu)) return;
            label_0203552E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035520u, 3, true);
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd20u, true);
            ctx.R14 = 0x02035535u;
            Recomp.PushActiveCall(0x02035534u);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035534u)) return;
            label_02035534:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035520u, 3, true);
            {uint opA = ctx.R4; uint opB = ctx.R0; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            // R0 now points into the area, at the offset FUN_0200FD20 returned. With R1 =
            // 0x020FBB98, control joins 0x02035A3E, which calls FUN_0200FBC4 without loading R2,
            // so R2 stays as the callees left it.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035834u);
            ctx.R1 = 0x020FBB98u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A3Eu, true);
            goto label_02035A3E;
            label_0203553A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035520u, 2, true);
            {uint opA = ctx.R5; uint opB = 10u; uint res = opA - opB; ctx.Z = (res == 0); ctx.C = opA >= opB;}
            // Only Z and C are kept from R5 − 10. C set with Z clear means R5 > 10 unsigned, which
            // leads to the second area path at 0x02035A58; values 0 through 10 go on to the table.
            // Example: R5 = 0xFFFFFFFF leaves C set and Z clear, so a negative case number is also
            // sent to 0x02035A58.
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035540u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035520u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A58u, true);
                goto label_02035A58;
            }
            label_02035540:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035540u, 6, true);
            // Table dispatch: the signed halfword at 0x0203554C + 2 × R5 is added to 0x0203554E.
            // R5 = 4 reads the entry at 0x02035554. Because R5 is 0..10 here, only the eleven
            // halfwords from 0x0203554C to 0x02035561 are read, and the first case label,
            // 0x02035562, starts right after them.
            ctx.R0 = ctx.R5 + ctx.R5;
            ctx.R0 = ctx.R0 + 0x02035546u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            // Shifting left 16 and then arithmetic-right 16 sign-extends the loaded halfword
            // before it is added to the base.
            ctx.R0 <<= 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint jumpTarget_0x0203554A = 0x0203554Eu + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_0x0203554A, true);
            // Bit 0 is cleared before matching. Each listed target is one case handler, and any
            // other computed address throws the exception Recomp.SwitchError builds, naming the
            // dispatch point 0x0203554A.
            switch (jumpTarget_0x0203554A & ~1u) {
                case 0x02035562u:
                    goto label_02035562;
                case 0x0203557Cu:
                    goto label_0203557C;
                case 0x020355AAu:
                    goto label_020355AA;
                case 0x020355FAu:
                    goto label_020355FA;
                case 0x02035648u:
                    goto label_02035648;
                case 0x02035696u:
                    goto label_02035696;
                case 0x020356AEu:
                    goto label_020356AE;
                case 0x020357DCu:
                    goto label_020357DC;
                case 0x02035822u:
                    goto label_02035822;
                case 0x020359C8u:
                    goto label_020359C8;
                case 0x02035A0Au:
                    goto label_02035A0A;
                default:
                    throw Recomp.SwitchError("FUN_020354E8", 0x0203554Au, jumpTarget_0x0203554A);
            }
            label_02035562:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035560u, 4, true);
            // Case handler. The first record word minus 1 is compared with 2, so Z is set only
            // when the word is 3. With 3, control goes to 0x02035572. Any other value uses the
            // area sp+0x1a8 with constant 0x020FBBA5 and the shared area tail.
            ctx.R0 = Loads.Word(ctx.R13 + 0xcu);
            ctx.R0 = ctx.R0 - 1u;
            {uint res = ctx.R0 - 2u; ctx.Z = res == 0;}
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x02035572u, true); goto label_02035572;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035560u, 3, true);
            ctx.R4 = ctx.R13 + 0x1a8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035838u);
            ctx.R1 = 0x020FBBA5u;
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            // Shared by area paths that have already set R4 to their area, R0 = R4 and R1 to their
            // first constant. It notes a block, runs due events, and continues at 0x0203560A.
            label_02035570:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035560u, 1, true);
            Recomp.NoteBlock(ctx, 0x02035570u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02035570u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203560Au, true);
            goto label_0203560A;
            label_02035572:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035560u, 2, true);
            // R0 = R4 here is still the selector-0 result, which is known to be below 10. Together
            // with constant 0x020FCDEA it goes to FUN_02025A28.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203583Cu);
            ctx.R1 = 0x020FCDEAu;
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            // Common success tail. FUN_02025A28 receives R0 and R1 as the arriving handler set
            // them, and then 0x02035A7C returns 0. Every handler arrives with R0 = R4. R1 holds a
            // constant, a table word, a stack address, a slot address or a callee's result.
            label_02035576:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035560u, 2, true);
            Recomp.NoteBlock(ctx, 0x02035576u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02035576u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a28u, true);
            ctx.R14 = 0x0203557Bu;
            Recomp.PushActiveCall(0x0203557Au);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            // FUN_02025A28's R0 is not used. The tail overwrites it with 0 before returning.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203557Au)) return;
            label_0203557A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035560u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A7Cu, true);
            goto label_02035A7C;
            label_0203557C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035560u, 2, true) + CPUTiming.FetchCycles(0x02035580u, 2, true);
            // This case needs the first record word to be 4 (4 − 1 = 3). Any other value sets R4 =
            // sp+0x2a8 and joins the area tail at 0x020355B4.
            ctx.R0 = Loads.Word(ctx.R13 + 0xcu);
            ctx.R0 = ctx.R0 - 1u;
            {uint res = ctx.R0 - 3u; ctx.Z = res == 0;}
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035588u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035580u, 2, true);
                ctx.R4 = ctx.R13 + 0x2a8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020355B4u, true);
                goto label_020355B4;
            }
            label_02035588:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035580u, 4, true);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            {uint _r = 2u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R1 = _r;}
            // Selector 2 on the record gives an index, which is then copied to R1 with flags so
            // its sign can be tested.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
            ctx.R14 = 0x02035591u;
            Recomp.PushActiveCall(0x02035590u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035590u)) return;
            label_02035590:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035580u, 3, true);
            {uint opA = ctx.R0; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R1 = res;}
            // The index is kept at sp+0x1c. A negative index jumps to 0x0203559E. A non-negative
            // one that is not below the word at 0x020E5B90 (signed compare) falls into the same
            // label, so only 0 ≤ index < that word reaches the table read at 0x020355A2.
            Memory.Write32(ctx.R13 + 0x1cu, ctx.R1);
            if (ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203559Eu, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035580u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035840u);
                ctx.R0 = 0x020E5B90u;
                ctx.R0 = Loads.Word(ctx.R0);
                {uint op1 = ctx.R1; uint op2 = ctx.R0; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = op1 >= op2; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
                // N != V after R1 − R0 is the signed less-than test, matching Thumb BLT.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020355A2u, true);
                    goto label_020355A2;
                }
            }
            label_0203559E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035580u, 1, true) + CPUTiming.FetchCycles(0x020355A0u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035844u);
            // Area path with no stack area: R1 = 0x020FBC10, and 0x020355E4 loads the caller's
            // argument from sp+0x10 into R0 before FUN_020A5B64, whose R0 is returned.
            ctx.R1 = 0x020FBC10u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020355E4u, true);
            goto label_020355E4;
            label_020355A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020355A0u, 4, true);
            // The index is scaled by 4 to address a word table at 0x02104DBC, which 0x02035A06
            // reads. Example: index 3 reads the word at 0x02104DC8, and that word goes to
            // FUN_02025A28 with R4.
            ctx.R2 = ctx.R1 << 2;
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035848u);
            ctx.R1 = 0x02104DBCu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A06u, true);
            goto label_02035A06;
            label_020355AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020355A0u, 4, true);
            // This case also needs the first record word to be 4. Any other value sets R4 =
            // sp+0x3a8 and falls into 0x020355B4.
            ctx.R0 = Loads.Word(ctx.R13 + 0xcu);
            ctx.R0 = ctx.R0 - 1u;
            {uint res = ctx.R0 - 3u; ctx.Z = res == 0;}
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x020355BAu, true); goto label_020355BA;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020355A0u, 1, true);
            ctx.R4 = ctx.R13 + 0x3a8u;
            label_020355B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020355A0u, 3, true);
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203584Cu);
            ctx.R1 = 0x020FBBE6u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035570u, true);
            goto label_02035570;
            label_020355BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020355A0u, 3, true) + CPUTiming.FetchCycles(0x020355C0u, 1, true);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            {uint _r = 2u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R1 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
            ctx.R14 = 0x020355C3u;
            Recomp.PushActiveCall(0x020355C2u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020355C2u)) return;
            label_020355C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020355C0u, 3, true);
            // The selector-2 index is saved at sp+0x1c. A negative index goes to 0x020355E2, which
            // passes 0x020FBC41 and the caller's argument to FUN_020A5B64.
            Memory.Write32(ctx.R13 + 0x1cu, ctx.R0);
            {uint op1 = ctx.R0; uint op2 = 0u; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = op1 >= op2; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            if (ctx.N != ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x020355E2u, true); goto label_020355E2;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020355C0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035850u);
            ctx.R1 = 0x0219E578u;
            // The word at 0x0219E578+0x24 is tested first. Only when it is negative is
            // FUN_02035B2C called, with R0 = 0x0219E4F8 (0x80 below 0x0219E578) and R1 = the word
            // at 0x0219E578+0x28.
            ctx.R0 = Loads.Word(ctx.R1 + 0x24u);
            {uint op1 = ctx.R0; uint op2 = 0u; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = op1 >= op2; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            // N == V after comparing with zero means the word is ≥ 0 signed, so the call is
            // skipped.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020355D8u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020355C0u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035854u);
                ctx.R0 = 0x0219E4F8u;
                ctx.R1 = Loads.Word(ctx.R1 + 0x28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035b2cu, true);
                ctx.R14 = 0x020355D9u;
                Recomp.PushActiveCall(0x020355D8u);
                Funcs.FUN_02035B2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020355D8u)) return;
            }
            label_020355D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020355C0u, 4, true) + CPUTiming.FetchCycles(0x020355E0u, 1, true);
            // The word at +0x24 is read again instead of reusing R0, so the index is checked
            // against whatever the word holds after FUN_02035B2C may have run. An index not below
            // it (signed) falls into the rejection at 0x020355E2, while R1 keeps the index for the
            // next step.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035850u);
            ctx.R0 = 0x0219E578u;
            ctx.R1 = Loads.Word(ctx.R13 + 0x1cu);
            ctx.R0 = Loads.Word(ctx.R0 + 0x24u);
            {uint op1 = ctx.R1; uint op2 = ctx.R0; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = op1 >= op2; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            if (ctx.N != ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x020355E8u, true); goto label_020355E8;}
            label_020355E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020355E0u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035858u);
            // R1 = 0x020FBC41 is used by both the negative-index check and the bound check of this
            // case.
            ctx.R1 = 0x020FBC41u;
            label_020355E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020355E0u, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A46u, true);
            goto label_02035A46;
            label_020355E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020355E0u, 4, true);
            // FUN_02035AE4 receives the local area at sp+0x58 and, in R1, the index still held
            // from the bound check. FUN_020750A0 then receives the same area, and its R0 becomes
            // the R1 value given to FUN_02025A28 through 0x020359C4.
            ctx.R5 = ctx.R13 + 0x58u;
            {uint opA = ctx.R5; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035ae4u, true);
            ctx.R14 = 0x020355F1u;
            Recomp.PushActiveCall(0x020355F0u);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020355F0u)) return;
            label_020355F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020355E0u, 3, true);
            {uint opA = ctx.R5; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020750a0u, true);
            ctx.R14 = 0x020355F7u;
            Recomp.PushActiveCall(0x020355F6u);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020355F6u)) return;
            label_020355F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020355E0u, 2, true);
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020359C4u, true);
            goto label_020359C4;
            label_020355FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020355E0u, 3, true) + CPUTiming.FetchCycles(0x02035600u, 1, true);
            // This case needs the first record word to be 4. Any other value loads only the offset
            // 0x4a8 into R4 and joins 0x02035604.
            ctx.R0 = Loads.Word(ctx.R13 + 0xcu);
            ctx.R0 = ctx.R0 - 1u;
            {uint res = ctx.R0 - 3u; ctx.Z = res == 0;}
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(0x0203561Au, true); goto label_0203561A;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035600u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203585Cu);
            ctx.R4 = 0x4a8u;
            // Shared entry for area paths that supply only an offset in R4. The cases at
            // 0x020359C8 and 0x02035A0A arrive with 0x8a8 and 0xaa8, and the sum with SP becomes
            // the area address.
            label_02035604:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035600u, 3, true);
            Recomp.NoteBlock(ctx, 0x02035604u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02035604u);
            ctx.R4 = ctx.R4 + ctx.R13;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203584Cu);
            ctx.R1 = 0x020FBBE6u;
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            // Area tail: FUN_0200FD34 with the area and a constant, then FUN_0200FD20 with the
            // area. After that, R0 = area plus that result and R1 = 0x020FBBCF, continuing at
            // 0x02035A3E.
            label_0203560A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035600u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd34u, true);
            ctx.R14 = 0x0203560Fu;
            Recomp.PushActiveCall(0x0203560Eu);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203560Eu)) return;
            label_0203560E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035600u, 3, true);
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd20u, true);
            ctx.R14 = 0x02035615u;
            Recomp.PushActiveCall(0x02035614u);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035614u)) return;
            label_02035614:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035600u, 3, true);
            {uint opA = ctx.R4; uint opB = ctx.R0; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035860u);
            ctx.R1 = 0x020FBBCFu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A3Eu, true);
            goto label_02035A3E;
            label_0203561A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035600u, 3, true) + CPUTiming.FetchCycles(0x02035620u, 1, true);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            {uint _r = 2u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R1 = _r;}
            // This case calls FUN_02032CE4 with selector 2, rather than FUN_02032D04, to get its
            // value.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032ce4u, true);
            ctx.R14 = 0x02035623u;
            Recomp.PushActiveCall(0x02035622u);
            Funcs.FUN_02032CE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035622u)) return;
            label_02035622:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035620u, 7, true);
            // The result is kept in R5 and at sp+0x1c. FUN_02019D10 gets the local area sp+0x68
            // with R1 = 0x40; that area is exactly 0x40 bytes, ending at sp+0xa8 where the first
            // 0x100 area begins.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R13 + 0x68u;
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            {uint _r = 0x40u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R1 = _r;}
            Memory.Write32(ctx.R13 + 0x1cu, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019d10u, true);
            ctx.R14 = 0x02035631u;
            Recomp.PushActiveCall(0x02035630u);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035630u)) return;
            label_02035630:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035620u, 3, true);
            {uint opA = ctx.R5; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            // FUN_02062454 receives the FUN_02032CE4 result from R5. Its R0 decides whether
            // FUN_0206F4FC runs.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02062454u, true);
            ctx.R14 = 0x02035637u;
            Recomp.PushActiveCall(0x02035636u);
            Funcs.FUN_02062454(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035636u)) return;
            label_02035636:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035620u, 2, true);
            // A zero from FUN_02062454 skips FUN_0206F4FC. Otherwise that value in R0, the area
            // sp+0x68 in R1 and 0x20 in R2 are passed to it.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035642u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035620u, 3, true) + CPUTiming.FetchCycles(0x02035640u, 1, true);
                {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R1 = res;}
                {uint _r = 0x20u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R2 = _r;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206f4fcu, true);
                ctx.R14 = 0x02035643u;
                Recomp.PushActiveCall(0x02035642u);
                Funcs.FUN_0206F4FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035642u)) return;
            }
            label_02035642:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035640u, 3, true);
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            // Either way, R4 and the address sp+0x68 go to FUN_02025A28, and then 0 is returned.
            ctx.R1 = ctx.R13 + 0x68u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035576u, true);
            goto label_02035576;
            label_02035648:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035640u, 4, true);
            // This case needs the first record word to be 5 (5 − 1 = 4). Any other value uses the
            // area sp+0x5a8 with constant 0x020FBC75.
            ctx.R0 = Loads.Word(ctx.R13 + 0xcu);
            ctx.R0 = ctx.R0 - 1u;
            {uint res = ctx.R0 - 4u; ctx.Z = res == 0;}
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203565Au, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035640u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035864u);
                ctx.R4 = 0x5a8u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035868u);
                ctx.R1 = 0x020FBC75u;
                ctx.R4 = ctx.R4 + ctx.R13;
                {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035570u, true);
                goto label_02035570;
            }
            label_0203565A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035640u, 3, true) + CPUTiming.FetchCycles(0x02035660u, 1, true);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            {uint _r = 2u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R1 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032ce4u, true);
            ctx.R14 = 0x02035663u;
            Recomp.PushActiveCall(0x02035662u);
            Funcs.FUN_02032CE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035662u)) return;
            label_02035662:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035660u, 5, true);
            // The FUN_02032CE4 result for selector 2 is saved at sp+0x1c. FUN_02032D04 with
            // selector 3 follows on the same record.
            Memory.Write32(ctx.R13 + 0x1cu, ctx.R0);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            {uint _r = 3u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R1 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
            ctx.R14 = 0x0203566Du;
            Recomp.PushActiveCall(0x0203566Cu);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203566Cu)) return;
            label_0203566C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035660u, 6, true);
            // FUN_02035414 receives R0 = R4, R1 = the selector-3 result (also saved at sp+0x20)
            // and R2 = the selector-2 result reloaded from sp+0x1c.
            ctx.R1 = ctx.R0;
            ctx.R2 = Loads.Word(ctx.R13 + 0x1cu);
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Memory.Write32(ctx.R13 + 0x20u, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035414u, true);
            ctx.R14 = 0x02035679u;
            Recomp.PushActiveCall(0x02035678u);
            Funcs.FUN_02035414(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035678u)) return;
            label_02035678:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035660u, 2, true);
            {uint op1 = ctx.R0; uint op2 = 0u; uint res = op1 - op2; ctx.Z = res == 0; ctx.C = op1 >= op2; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            // Inverted sense: a zero result returns 0 at once without calling FUN_02025A28. Any
            // other value takes the area path through sp+0x6a8.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203567Eu, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035660u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A7Cu, true);
                goto label_02035A7C;
            }
            label_0203567E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035660u, 1, true) + CPUTiming.FetchCycles(0x02035680u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203586Cu);
            ctx.R4 = 0x6a8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035870u);
            ctx.R1 = 0x020FBC9Fu;
            ctx.R4 = ctx.R4 + ctx.R13;
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd34u, true);
            ctx.R14 = 0x0203568Bu;
            Recomp.PushActiveCall(0x0203568Au);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203568Au)) return;
            label_0203568A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035680u, 3, true);
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd20u, true);
            ctx.R14 = 0x02035691u;
            Recomp.PushActiveCall(0x02035690u);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035690u)) return;
            label_02035690:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035680u, 3, true);
            {uint opA = ctx.R4; uint opB = ctx.R0; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035874u);
            // R1 = 0x020FBCBA and entry at 0x02035A3C, which also loads the saved selector-2
            // result from sp+0x1c into R2 for FUN_0200FBC4.
            ctx.R1 = 0x020FBCBAu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A3Cu, true);
            goto label_02035A3C;
            label_02035696:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035680u, 4, true);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            {uint _r = 2u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R1 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
            ctx.R14 = 0x0203569Fu;
            Recomp.PushActiveCall(0x0203569Eu);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203569Eu)) return;
            label_0203569E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035680u, 1, true) + CPUTiming.FetchCycles(0x020356A0u, 4, true);
            // The selector-2 result is stored at sp+0x3c and passed in R0 to FUN_02076638, with R1
            // = sp+0x1c. After that, R4 and the same address sp+0x1c go to FUN_02025A28. This case
            // does not read the first record word.
            ctx.R5 = ctx.R13 + 0x1cu;
            {uint opA = ctx.R5; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R1 = res;}
            Memory.Write32(ctx.R13 + 0x3cu, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076638u, true);
            ctx.R14 = 0x020356A9u;
            Recomp.PushActiveCall(0x020356A8u);
            Funcs.FUN_02076638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020356A8u)) return;
            label_020356A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020356A0u, 3, true);
            ctx.R0 = ctx.R4;
            {uint opA = ctx.R5; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R1 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035576u, true);
            goto label_02035576;
            label_020356AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020356A0u, 4, true);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            {uint _r = 2u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R1 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
            ctx.R14 = 0x020356B7u;
            Recomp.PushActiveCall(0x020356B6u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020356B6u)) return;
            label_020356B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020356A0u, 5, true) + CPUTiming.FetchCycles(0x020356C0u, 4, true);
            // The selector-2 index is saved at sp+0x1c and at sp+0xe14 (0xe0c + 8). That word lies
            // just past the 0x6c-byte area sp+0xda8..sp+0xe13 and is the last word of the
            // 0xE18-byte frame.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035878u);
            ctx.R0 = 0xe0cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203587Cu);
            ctx.R6 = 0x0219EB84u;
            Memory.Write32(ctx.R13 + 0x1cu, ctx.R5);
            ctx.R0 = ctx.R0 + ctx.R13;
            Memory.Write32(ctx.R0 + 8u, ctx.R5);
            // The word at 0x0219EB84+0x24 is rebuilt only when it is negative, so later entries
            // reuse it. The rebuild calls FUN_0202D894 with R0 = 0x0219EB08, R1 = the word at
            // 0x0219EB84+0x28 and R2 = R7 (0). It then calls FUN_0202E0AC and passes that result
            // with R1 = 0x6c to FUN_020187F4.
            ctx.R0 = Loads.Word(ctx.R6 + 0x24u);
            {uint op1 = ctx.R0; uint op2 = 0u; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            if (ctx.N == ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x020356E6u, true); goto label_020356E6;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020356C0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035880u);
            ctx.R0 = 0x0219EB08u;
            ctx.R1 = Loads.Word(ctx.R6 + 0x28u);
            {uint opA = ctx.R7; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R2 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d894u, true);
            ctx.R14 = 0x020356D3u;
            Recomp.PushActiveCall(0x020356D2u);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020356D2u)) return;
            label_020356D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020356C0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035880u);
            ctx.R0 = 0x0219EB08u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e0acu, true);
            ctx.R14 = 0x020356D9u;
            Recomp.PushActiveCall(0x020356D8u);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020356D8u)) return;
            label_020356D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020356C0u, 3, true);
            {uint _r = 0x6cu; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R1 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187f4u, false);
            ctx.R14 = 0x020356DFu;
            Recomp.PushActiveCall(0x020356DEu);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020356DEu)) return;
            label_020356DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020356C0u, 1, true) + CPUTiming.FetchCycles(0x020356E0u, 3, true);
            // FUN_020187F4's result is stored at +0x24. FUN_0202E0AC then runs once more, and
            // 0x020356E6 overwrites its R0 without reading it.
            Memory.Write32(ctx.R6 + 0x24u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035880u);
            ctx.R0 = 0x0219EB08u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e0acu, true);
            ctx.R14 = 0x020356E7u;
            Recomp.PushActiveCall(0x020356E6u);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020356E6u)) return;
            label_020356E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020356E0u, 4, true);
            // The index is compared, signed, with the word at +0x24 as it now stands. Only a
            // smaller index fetches a record: the index is scaled by 0x6c for FUN_0202E128, then
            // FUN_0202E19C gets the area sp+0xda8 and R2 = 0x6c. Otherwise the area keeps its
            // earlier contents.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203587Cu);
            ctx.R0 = 0x0219EB84u;
            ctx.R0 = Loads.Word(ctx.R0 + 0x24u);
            {uint op1 = ctx.R5; uint op2 = ctx.R0; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            if (ctx.N == ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x02035706u, true); goto label_02035706;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020356E0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035880u);
            ctx.R6 = 0x0219EB08u;
            ctx.R1 = 0x6cu;
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            {uint _mul = ctx.R5 * ctx.R1; ctx.R1 = _mul; ctx.N = (int)_mul < 0; ctx.Z = _mul == 0;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e128u, true);
            ctx.R14 = 0x020356FBu;
            Recomp.PushActiveCall(0x020356FAu);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020356FAu)) return;
            label_020356FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020356E0u, 3, true) + CPUTiming.FetchCycles(0x02035700u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035884u);
            ctx.R1 = 0xda8u;
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            ctx.R1 = ctx.R1 + ctx.R13;
            {uint _r = 0x6cu; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R2 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e19cu, true);
            ctx.R14 = 0x02035707u;
            Recomp.PushActiveCall(0x02035706u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035706u)) return;
            label_02035706:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035700u, 9, true);
            // If the index word saved at sp+0xe14 equals 0xFFFFFFFE (built as ~1), R2 becomes 0.
            // Otherwise R2 points at the area sp+0xda8. The halfword at R2 becomes the key R7 for
            // the slot search that follows.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035878u);
            ctx.R0 = 0xe0cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035884u);
            ctx.R2 = 0xda8u;
            ctx.R0 = ctx.R0 + ctx.R13;
            ctx.R1 = Loads.Word(ctx.R0 + 8u);
            ctx.R0 = 1u;
            ctx.R0 = ~ctx.R0;
            ctx.R2 = ctx.R2 + ctx.R13;
            ctx.Z = (ctx.R1 - ctx.R0) == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203571Au, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035700u, 1, true);
                ctx.R2 = 0u;
            }
            label_0203571A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035700u, 3, true) + CPUTiming.FetchCycles(0x02035720u, 2, true);
            // Searches ten slots of 0x1c bytes starting at 0x0219F250. Each slot has a halfword
            // key at +0, a halfword counter at +2, and its address +4 is what gets handed on. R5
            // counts slots, and R6 = 0x1c is the stride.
            ctx.R7 = Loads.Halfword(ctx.R2);
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035888u);
            ctx.R1 = 0x0219F250u;
            ctx.R6 = 0x1cu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203573Cu, true);
            goto label_0203573C;
            label_02035724:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035720u, 6, true);
            // Loop heads note the block and service due events on every pass, so scheduled events
            // still run during the search.
            Recomp.NoteBlock(ctx, 0x02035724u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02035724u);
            // R3 = R5 × 0x1c is the slot offset. Example: slot 2 is at 0x0219F250 + 0x38 =
            // 0x0219F288. On a key match, the counter at 0x0219F252 + R3 (slot + 2) is cleared and
            // slot + 4 goes on through 0x020357DA.
            ctx.R3 = ctx.R5;
            ctx.R3 = ctx.R6 * ctx.R3;
            ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R3);
            ctx.R2 = ctx.R1 + ctx.R3;
            ctx.Z = (ctx.R7 - ctx.R0) == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203573Au, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035720u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203588Cu);
                ctx.R0 = 0x0219F252u;
                ctx.R1 = 0u;
                Memory.Write16(ctx.R0 + ctx.R3, (ushort)ctx.R1);
                ctx.R1 = ctx.R2 + 4u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020357DAu, true);
                goto label_020357DA;
            }
            label_0203573A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035720u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            label_0203573C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035720u, 2, true);
            {uint op1 = ctx.R5; uint op2 = 10u; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            // The search loops while R5 < 10 (signed). Reaching the line after the loop means no
            // slot held the key.
            if (ctx.N != ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x02035724u, true); goto label_02035724;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035740u, 7, true);
            // With no match, a slot is chosen for reuse. R3 holds the best score so far, starting
            // at 0xFFFFFFFF (-1), and sp+0 holds the chosen index, seeded with 0xFFFFFFFF. sp+4
            // holds 0xFFFF, the key value that scores as R6 = 0x7FFF.
            ctx.R3 = 0u;
            ctx.R3 = ~ctx.R3;
            ctx.R0 = ctx.R3 >> 16;
            Memory.Write32(ctx.R13, ctx.R3);
            ctx.R2 = 0u;
            ctx.R6 = ctx.R3 >> 17;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            label_0203574E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035740u, 9, true);
            Recomp.NoteBlock(ctx, 0x0203574Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203574Eu);
            // For each slot: a key equal to 0xFFFF scores 0x7FFF and its counter is left alone.
            // Any other key scores its counter's value read before the increment, and that counter
            // is then incremented. A slot replaces the current best only when its score is
            // strictly greater (signed), so on a tie the lower index wins.
            ctx.R0 = 0x1cu;
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R0 * ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035888u);
            ctx.R0 = 0x0219F250u;
            ctx.R5 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.Z = (ctx.R1 - ctx.R0) == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203576Au, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035760u, 2, true);
                {uint op1 = ctx.R3; uint op2 = ctx.R6; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
                // N == V means R3 ≥ 0x7FFF already, so this 0xFFFF-key slot does not replace the
                // current choice.
                if (ctx.N == ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x0203577Au, true); goto label_0203577A;}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035760u, 3, true);
                Memory.Write32(ctx.R13, ctx.R2);
                ctx.R3 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203577Au, true);
                goto label_0203577A;
            }
            label_0203576A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035760u, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 2u);
            {uint op1 = ctx.R3; uint op2 = ctx.R0; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            // R3 ≥ the counter keeps the current choice. A larger counter records this index at
            // sp+0 and its counter as the new best score.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035774u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035760u, 2, true);
                Memory.Write32(ctx.R13, ctx.R2);
                ctx.R3 = ctx.R0;
            }
            label_02035774:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035760u, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 2u);
            ctx.R0 = ctx.R0 + 1u;
            // The increment is written back as a halfword, so a counter of 0xFFFF becomes 0.
            Memory.Write16(ctx.R5 + 2u, (ushort)ctx.R0);
            label_0203577A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035760u, 3, true);
            ctx.R2 = ctx.R2 + 1u;
            {uint op1 = ctx.R2; uint op2 = 10u; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            // Example with counters 3, a 0xFFFF key and 5 in slots 0–2. Slot 0 becomes best (3 >
            // -1) and its counter becomes 4. Slot 1 becomes best with score 0x7FFF. Slot 2 scores
            // 5, which is not greater, and its counter becomes 6. Since -1 is below every
            // halfword, slot 0 always replaces the seed, so sp+0 ends in 0..9.
            if (ctx.N != ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x0203574Eu, true); goto label_0203574E;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035780u, 9, true);
            // R5 = 0x0219F250 + best × 0x1c is the slot to refill. R6 and R0 = 0x0219F36C go to
            // FUN_0202E088.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 0x1cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035890u);
            ctx.R6 = 0x0219F36Cu;
            ctx.R1 = ctx.R0 * ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035888u);
            ctx.R2 = 0x0219F250u;
            ctx.R0 = ctx.R6;
            {uint opA = ctx.R2; uint opB = ctx.R1; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R5 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e088u, true);
            ctx.R14 = 0x02035793u;
            Recomp.PushActiveCall(0x02035792u);
            Funcs.FUN_0202E088(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035792u)) return;
            label_02035792:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035780u, 2, true);
            // Only a zero from FUN_0202E088 calls FUN_0202D894, with 0x0219F36C, the word at
            // 0x0219F350 + 0x18 = 0x0219F368 and R2 = 0. The ten slots end exactly at 0x0219F250 +
            // 10 × 0x1c = 0x0219F368, so that word directly follows the table.
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020357A2u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035780u, 5, true) + CPUTiming.FetchCycles(0x020357A0u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035894u);
                ctx.R1 = 0x0219F350u;
                {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
                ctx.R1 = Loads.Word(ctx.R1 + 0x18u);
                {uint _r = 0u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R2 = _r;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d894u, true);
                ctx.R14 = 0x020357A3u;
                Recomp.PushActiveCall(0x020357A2u);
                Funcs.FUN_0202D894(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020357A2u)) return;
            }
            label_020357A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020357A0u, 5, true);
            // FUN_0202E128 gets 0x0219F36C and the key in R1. FUN_0202E0AC is then called on the
            // same address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035890u);
            ctx.R6 = 0x0219F36Cu;
            ctx.R1 = ctx.R7;
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e128u, true);
            ctx.R14 = 0x020357ADu;
            Recomp.PushActiveCall(0x020357ACu);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020357ACu)) return;
            label_020357AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020357A0u, 3, true);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e0acu, true);
            ctx.R14 = 0x020357B3u;
            Recomp.PushActiveCall(0x020357B2u);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020357B2u)) return;
            label_020357B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020357A0u, 6, true);
            // R6 = FUN_0202E0AC's result minus the key. When R6 is not below the word at
            // 0x020FB174 (0x020FB154 + 0x20, signed), R6 is replaced by that word, so the smaller
            // value wins.
            ctx.R6 = ctx.R0 - ctx.R7;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035898u);
            ctx.R0 = 0x020FB154u;
            ctx.R1 = Loads.Word(ctx.R0 + 0x20u);
            ctx.R0 = Loads.Word(ctx.R0 + 0x20u);
            {uint op1 = ctx.R6; uint op2 = ctx.R0; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020357C0u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020357A0u, 1, true);
                ctx.R6 = ctx.R1;
            }
            label_020357C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020357C0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035890u);
            ctx.R0 = 0x0219F36Cu;
            // FUN_0202E19C gets 0x0219F36C, the chosen slot's address + 4, and R6 − 1 in R2.
            ctx.R1 = ctx.R5 + 4u;
            {uint op1 = ctx.R6; uint op2 = 1u; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = op1 >= op2; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0; ctx.R2 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e19cu, true);
            ctx.R14 = 0x020357CBu;
            Recomp.PushActiveCall(0x020357CAu);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020357CAu)) return;
            label_020357CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020357C0u, 8, true);
            // R6 is rounded down to even and a zero halfword is stored at slot + R6 + 2. Then the
            // counter is cleared, the key is written at slot + 0, and slot + 4 is handed on.
            // Example: R6 = 0x13 passes 0x12 to FUN_0202E19C and writes the zero at slot + 0x14.
            ctx.R0 = 1u;
            ctx.R6 = ctx.R6 & ~ctx.R0;
            ctx.R1 = 0u;
            ctx.R0 = ctx.R5 + ctx.R6;
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            Memory.Write16(ctx.R5 + 2u, (ushort)ctx.R1);
            Memory.Write16(ctx.R5, (ushort)ctx.R7);
            ctx.R1 = ctx.R5 + 4u;
            label_020357DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020357C0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020359C4u, true);
            goto label_020359C4;
            label_020357DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020357C0u, 2, true) + CPUTiming.FetchCycles(0x020357E0u, 3, true);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            // R5 = 2 is set before the two calls and read again at 0x0203580A. The selector-2
            // result is stored at sp+0x1c and passed to FUN_0205D684, whose result then replaces
            // it there.
            ctx.R1 = 2u;
            {uint _r = 2u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R5 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
            ctx.R14 = 0x020357E7u;
            Recomp.PushActiveCall(0x020357E6u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020357E6u)) return;
            label_020357E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020357E0u, 3, true);
            Memory.Write32(ctx.R13 + 0x1cu, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d684u, true);
            ctx.R14 = 0x020357EDu;
            Recomp.PushActiveCall(0x020357ECu);
            Funcs.FUN_0205D684(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020357ECu)) return;
            label_020357EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020357E0u, 3, true);
            Memory.Write32(ctx.R13 + 0x1cu, ctx.R0);
            {uint op1 = ctx.R0; uint op2 = 4u; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            // A FUN_0205D684 result of 4 or more (signed) takes the area path with sp+0x7a8 and
            // constant 0x020FBCD5. Smaller values index the byte table at 0x0219F7F4.
            if (ctx.N != ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x0203580Au, true); goto label_0203580A;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020357E0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203589Cu);
            ctx.R4 = 0x7a8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020358A0u);
            ctx.R1 = 0x020FBCD5u;
            ctx.R4 = ctx.R4 + ctx.R13;
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd34u, true);
            ctx.R14 = 0x020357FFu;
            Recomp.PushActiveCall(0x020357FEu);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020357FEu)) return;
            label_020357FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020357E0u, 1, true) + CPUTiming.FetchCycles(0x02035800u, 2, true);
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd20u, true);
            ctx.R14 = 0x02035805u;
            Recomp.PushActiveCall(0x02035804u);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035804u)) return;
            label_02035804:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035800u, 3, true);
            {uint opA = ctx.R4; uint opB = ctx.R0; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020358A4u);
            // R1 = 0x020FBCEF and entry at 0x02035A3E, so FUN_0200FBC4 gets no reload of R2 on
            // this path.
            ctx.R1 = 0x020FBCEFu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A3Eu, true);
            goto label_02035A3E;
            label_0203580A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035800u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020358A8u);
            ctx.R1 = 0x0219F7F4u;
            // The cast to sbyte sign-extends the byte, so 0xFF becomes 0xFFFFFFFF. R0 = R5 − 3
            // gives 0xFFFFFFFF while R5 still holds the 2 set before the calls. A byte of -1
            // therefore returns 0 without calling FUN_02025A28.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R5 - 3u;
            {uint op1 = ctx.R1; uint op2 = ctx.R0; uint res = op1 - op2; ctx.Z = res == 0; ctx.C = op1 >= op2; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035816u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035800u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A7Cu, true);
                goto label_02035A7C;
            }
            label_02035816:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035800u, 5, true) + CPUTiming.FetchCycles(0x02035820u, 1, true);
            // Any other byte selects a 0x70-byte record at 0x021A0BCC. Example: byte 5 gives
            // 0x021A0BCC + 0x230 = 0x021A0DFC, which goes with R4 to FUN_02025A28.
            ctx.R2 = 0x70u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020358ACu);
            ctx.R3 = 0x021A0BCCu;
            ctx.R2 = ctx.R1 * ctx.R2;
            ctx.R0 = ctx.R4;
            {uint opA = ctx.R3; uint opB = ctx.R2; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R1 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035576u, true);
            goto label_02035576;
            label_02035822:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035820u, 4, true);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            {uint _r = 2u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R1 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
            ctx.R14 = 0x0203582Bu;
            Recomp.PushActiveCall(0x0203582Au);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203582Au)) return;
            label_0203582A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035820u, 3, true);
            // This case has the same shape as the one at 0x020356AE with other values: cached word
            // at 0x0219EC30+0x24, R0 = 0x0219EBB4 for the calls, record step 0x14 copied into
            // sp+0x40, index kept at sp+0x54, three slots at 0x0219ED3C and 0x0219ED94 as the
            // reuse target.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020358B0u);
            ctx.R6 = 0x0219EC30u;
            // The jump to 0x020358B4 is charged, but no goto is needed, because that label follows
            // directly.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020358B4u, true);
            label_020358B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020358A0u, 5, true);
            // The index goes to sp+0x1c and to sp+0x54. sp+0x54 is the word just past the
            // 0x14-byte area sp+0x40..sp+0x53.
            Memory.Write32(ctx.R13 + 0x1cu, ctx.R5);
            Memory.Write32(ctx.R13 + 0x54u, ctx.R5);
            // A negative word at 0x0219EC30+0x24 is rebuilt from FUN_0202D894 (R1 = the word at
            // +0x28, R2 = R7 = 0), FUN_0202E0AC and FUN_020187F4 with R1 = 0x14. A non-negative
            // word is used as it stands.
            ctx.R0 = Loads.Word(ctx.R6 + 0x24u);
            {uint op1 = ctx.R0; uint op2 = 0u; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            if (ctx.N == ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x020358DCu, true); goto label_020358DC;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020358A0u, 1, true) + CPUTiming.FetchCycles(0x020358C0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035A90u);
            ctx.R0 = 0x0219EBB4u;
            ctx.R1 = Loads.Word(ctx.R6 + 0x28u);
            {uint opA = ctx.R7; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R2 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d894u, true);
            ctx.R14 = 0x020358C9u;
            Recomp.PushActiveCall(0x020358C8u);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020358C8u)) return;
            label_020358C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020358C0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035A90u);
            ctx.R0 = 0x0219EBB4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e0acu, true);
            ctx.R14 = 0x020358CFu;
            Recomp.PushActiveCall(0x020358CEu);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020358CEu)) return;
            label_020358CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020358C0u, 3, true);
            {uint _r = 0x14u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R1 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187f4u, false);
            ctx.R14 = 0x020358D5u;
            Recomp.PushActiveCall(0x020358D4u);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020358D4u)) return;
            label_020358D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020358C0u, 4, true);
            // Stores the rebuilt value at +0x24. The following FUN_0202E0AC call's R0 is
            // overwritten at 0x020358DC without being read.
            Memory.Write32(ctx.R6 + 0x24u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035A90u);
            ctx.R0 = 0x0219EBB4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e0acu, true);
            ctx.R14 = 0x020358DDu;
            Recomp.PushActiveCall(0x020358DCu);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020358DCu)) return;
            label_020358DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020358C0u, 2, true) + CPUTiming.FetchCycles(0x020358E0u, 2, true);
            // Only an index below the word at +0x24 (signed) fetches a record: FUN_0202E128 gets
            // index × 0x14 (index 2 gives 0x28), then FUN_0202E19C gets the area sp+0x40 and R2 =
            // 0x14.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035A94u);
            ctx.R0 = 0x0219EC30u;
            ctx.R0 = Loads.Word(ctx.R0 + 0x24u);
            {uint op1 = ctx.R5; uint op2 = ctx.R0; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            if (ctx.N == ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x020358FAu, true); goto label_020358FA;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020358E0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035A90u);
            ctx.R6 = 0x0219EBB4u;
            ctx.R1 = 0x14u;
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            {uint _mul = ctx.R5 * ctx.R1; ctx.R1 = _mul; ctx.N = (int)_mul < 0; ctx.Z = _mul == 0;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e128u, true);
            ctx.R14 = 0x020358F1u;
            Recomp.PushActiveCall(0x020358F0u);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020358F0u)) return;
            label_020358F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020358E0u, 5, true);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            ctx.R1 = ctx.R13 + 0x40u;
            {uint _r = 0x14u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R2 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e19cu, true);
            ctx.R14 = 0x020358FBu;
            Recomp.PushActiveCall(0x020358FAu);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020358FAu)) return;
            label_020358FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020358E0u, 3, true) + CPUTiming.FetchCycles(0x02035900u, 3, true);
            // A saved index of 0xFFFFFFFE makes R2 = 0. Otherwise R2 = sp+0x40. Unlike the case at
            // 0x020356AE, the key is the halfword at R2 + 2.
            ctx.R0 = 1u;
            ctx.R1 = Loads.Word(ctx.R13 + 0x54u);
            ctx.R0 = ~ctx.R0;
            ctx.R2 = ctx.R13 + 0x40u;
            ctx.Z = (ctx.R1 - ctx.R0) == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035908u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035900u, 1, true);
                ctx.R2 = 0u;
            }
            label_02035908:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035900u, 5, true);
            ctx.R7 = Loads.Halfword(ctx.R2 + 2u);
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035A98u);
            // Three slots of 0x1c bytes at 0x0219ED3C, with the same key at +0, counter at +2 and
            // hand-off address at +4 as the ten-slot table.
            ctx.R1 = 0x0219ED3Cu;
            ctx.R6 = 0x1cu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203592Au, true);
            goto label_0203592A;
            label_02035912:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035900u, 6, true);
            Recomp.NoteBlock(ctx, 0x02035912u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02035912u);
            // R3 = slot offset. On a match, the counter at 0x0219ED3E + R3 is cleared and slot + 4
            // goes straight to 0x020359C4.
            ctx.R3 = ctx.R5;
            ctx.R3 = ctx.R6 * ctx.R3;
            ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R3);
            ctx.R2 = ctx.R1 + ctx.R3;
            ctx.Z = (ctx.R7 - ctx.R0) == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035928u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035900u, 1, true) + CPUTiming.FetchCycles(0x02035920u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035A9Cu);
                ctx.R0 = 0x0219ED3Eu;
                ctx.R1 = 0u;
                Memory.Write16(ctx.R0 + ctx.R3, (ushort)ctx.R1);
                ctx.R1 = ctx.R2 + 4u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020359C4u, true);
                goto label_020359C4;
            }
            label_02035928:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035920u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            label_0203592A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035920u, 2, true);
            {uint op1 = ctx.R5; uint op2 = 3u; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            // The search loops while R5 < 3 (signed). Falling out means no slot held the key.
            if (ctx.N != ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x02035912u, true); goto label_02035912;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035920u, 7, true);
            // Uses the same reuse scoring as the loop at 0x0203574E. Here the best index is kept
            // in R12 instead of on the stack, and the 0xFFFF key value is held at sp+8.
            ctx.R3 = 0u;
            ctx.R3 = ~ctx.R3;
            ctx.R0 = ctx.R3 >> 16;
            ctx.R12 = ctx.R3;
            ctx.R2 = 0u;
            ctx.R6 = ctx.R3 >> 17;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            label_0203593C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035920u, 2, true) + CPUTiming.FetchCycles(0x02035940u, 7, true);
            Recomp.NoteBlock(ctx, 0x0203593Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203593Cu);
            // Per slot: a 0xFFFF key scores 0x7FFF and is not counted, while other keys score
            // their counter and then have it incremented. A strictly greater score moves the
            // choice to this index.
            ctx.R0 = 0x1cu;
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R0 * ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035A98u);
            ctx.R0 = 0x0219ED3Cu;
            ctx.R5 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.Z = (ctx.R1 - ctx.R0) == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035958u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035940u, 2, true);
                {uint op1 = ctx.R3; uint op2 = ctx.R6; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
                if (ctx.N == ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x02035968u, true); goto label_02035968;}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035940u, 3, true);
                ctx.R12 = ctx.R2;
                ctx.R3 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035968u, true);
                goto label_02035968;
            }
            label_02035958:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035940u, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 2u);
            {uint op1 = ctx.R3; uint op2 = ctx.R0; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035962u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035940u, 1, true) + CPUTiming.FetchCycles(0x02035960u, 1, true);
                ctx.R12 = ctx.R2;
                ctx.R3 = ctx.R0;
            }
            label_02035962:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035960u, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 2u);
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write16(ctx.R5 + 2u, (ushort)ctx.R0);
            label_02035968:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035960u, 3, true);
            ctx.R2 = ctx.R2 + 1u;
            {uint op1 = ctx.R2; uint op2 = 3u; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            // The loop runs for R2 = 0, 1, 2. Slot 0 always beats the starting score of -1, so R12
            // ends in 0..2.
            if (ctx.N != ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x0203593Cu, true); goto label_0203593C;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035960u, 8, true);
            ctx.R1 = 0x1cu;
            ctx.R0 = ctx.R12;
            ctx.R1 = ctx.R0 * ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035A98u);
            ctx.R6 = 0x0219ED3Cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AA0u);
            // R5 = 0x0219ED3C + best × 0x1c. The three slots end at 0x0219ED3C + 0x54 =
            // 0x0219ED90, which is the word read at R6 + 0x54 when FUN_0202E088 returns 0 for
            // 0x0219ED94.
            ctx.R0 = 0x0219ED94u;
            {uint opA = ctx.R6; uint opB = ctx.R1; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R5 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e088u, true);
            ctx.R14 = 0x0203597Fu;
            Recomp.PushActiveCall(0x0203597Eu);
            Funcs.FUN_0202E088(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203597Eu)) return;
            label_0203597E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035960u, 1, true) + CPUTiming.FetchCycles(0x02035980u, 1, true);
            {uint op1 = ctx.R0; uint op2 = 0u; uint res = op1 - op2; ctx.Z = res == 0; ctx.C = op1 >= op2; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203598Cu, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035980u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AA0u);
                ctx.R0 = 0x0219ED94u;
                ctx.R1 = Loads.Word(ctx.R6 + 0x54u);
                {uint _r = 0u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R2 = _r;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d894u, true);
                ctx.R14 = 0x0203598Du;
                Recomp.PushActiveCall(0x0203598Cu);
                Funcs.FUN_0202D894(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203598Cu)) return;
            }
            label_0203598C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035980u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AA0u);
            ctx.R6 = 0x0219ED94u;
            ctx.R1 = ctx.R7;
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e128u, true);
            ctx.R14 = 0x02035997u;
            Recomp.PushActiveCall(0x02035996u);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035996u)) return;
            label_02035996:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035980u, 3, true);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e0acu, true);
            ctx.R14 = 0x0203599Du;
            Recomp.PushActiveCall(0x0203599Cu);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203599Cu)) return;
            label_0203599C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035980u, 2, true) + CPUTiming.FetchCycles(0x020359A0u, 4, true);
            // R6 = FUN_0202E0AC's result minus the key. It is replaced by the word at 0x020FB10C
            // (0x020FB0D4 + 0x38) when not below it.
            ctx.R6 = ctx.R0 - ctx.R7;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AA4u);
            ctx.R0 = 0x020FB0D4u;
            ctx.R1 = Loads.Word(ctx.R0 + 0x38u);
            ctx.R0 = Loads.Word(ctx.R0 + 0x38u);
            {uint op1 = ctx.R6; uint op2 = ctx.R0; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020359AAu, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020359A0u, 1, true);
                ctx.R6 = ctx.R1;
            }
            label_020359AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020359A0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AA0u);
            ctx.R0 = 0x0219ED94u;
            ctx.R1 = ctx.R5 + 4u;
            {uint op1 = ctx.R6; uint op2 = 1u; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = op1 >= op2; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0; ctx.R2 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e19cu, true);
            ctx.R14 = 0x020359B5u;
            Recomp.PushActiveCall(0x020359B4u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020359B4u)) return;
            label_020359B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020359A0u, 6, true) + CPUTiming.FetchCycles(0x020359C0u, 2, true);
            // R6 is rounded down to even and a zero halfword is written at slot + R6 + 2. Then the
            // counter is cleared, the key stored at slot + 0, and slot + 4 handed on.
            ctx.R0 = 1u;
            ctx.R6 = ctx.R6 & ~ctx.R0;
            ctx.R1 = 0u;
            ctx.R0 = ctx.R5 + ctx.R6;
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            Memory.Write16(ctx.R5 + 2u, (ushort)ctx.R1);
            Memory.Write16(ctx.R5, (ushort)ctx.R7);
            ctx.R1 = ctx.R5 + 4u;
            // Join point for paths that have already set R1. It sets R0 = R4 and continues to the
            // common tail.
            label_020359C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020359C0u, 2, true);
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035576u, true);
            goto label_02035576;
            label_020359C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020359C0u, 4, true);
            // This case needs the first record word to be 4. Any other value loads the offset
            // 0x8a8 and joins 0x02035604.
            ctx.R0 = Loads.Word(ctx.R13 + 0xcu);
            ctx.R0 = ctx.R0 - 1u;
            {uint res = ctx.R0 - 3u; ctx.Z = res == 0;}
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020359D4u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020359C0u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AA8u);
                ctx.R4 = 0x8a8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035604u, true);
                goto label_02035604;
            }
            label_020359D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020359C0u, 4, true);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            {uint _r = 2u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R1 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
            ctx.R14 = 0x020359DDu;
            Recomp.PushActiveCall(0x020359DCu);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020359DCu)) return;
            label_020359DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020359C0u, 2, true) + CPUTiming.FetchCycles(0x020359E0u, 4, true);
            // The selector-2 index is saved at sp+0x1c. If it is below the word at 0x020E5B6C
            // (signed compare), 0x02035A00 reads the word table at 0x021048DC. Otherwise the area
            // path with sp+0x9a8 runs.
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AACu);
            ctx.R0 = 0x020E5B6Cu;
            Memory.Write32(ctx.R13 + 0x1cu, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0);
            {uint op1 = ctx.R1; uint op2 = ctx.R0; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            if (ctx.N != ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A00u, true); goto label_02035A00;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020359E0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AB0u);
            ctx.R4 = 0x9a8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AB4u);
            ctx.R1 = 0x020FBD0Bu;
            ctx.R4 = ctx.R4 + ctx.R13;
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd34u, true);
            ctx.R14 = 0x020359F5u;
            Recomp.PushActiveCall(0x020359F4u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020359F4u)) return;
            label_020359F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020359E0u, 3, true);
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd20u, true);
            ctx.R14 = 0x020359FBu;
            Recomp.PushActiveCall(0x020359FAu);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020359FAu)) return;
            label_020359FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020359E0u, 3, true);
            {uint opA = ctx.R4; uint opB = ctx.R0; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AB8u);
            // R1 = 0x020FBD3D and entry at 0x02035A3C, which puts the saved index into R2 for
            // FUN_0200FBC4.
            ctx.R1 = 0x020FBD3Du;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A3Cu, true);
            goto label_02035A3C;
            label_02035A00:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A00u, 3, true);
            // Example: index 5 gives R2 = 0x14, so the word at 0x021048F0 is read at 0x02035A06.
            ctx.R2 = ctx.R1 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035ABCu);
            ctx.R1 = 0x021048DCu;
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            label_02035A06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A00u, 2, true);
            // Shared by both word-table cases: R1 = the word at the table base plus 4 × index. It
            // then goes with R4 to FUN_02025A28.
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035576u, true);
            goto label_02035576;
            label_02035A0A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A00u, 4, true);
            // This case needs the first record word to be 4. Any other value loads the offset
            // 0xaa8 and joins 0x02035604.
            ctx.R0 = Loads.Word(ctx.R13 + 0xcu);
            ctx.R0 = ctx.R0 - 1u;
            {uint res = ctx.R0 - 3u; ctx.Z = res == 0;}
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A16u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A00u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AC0u);
                ctx.R4 = 0xaa8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035604u, true);
                goto label_02035604;
            }
            label_02035A16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A00u, 4, true);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            {uint _r = 2u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R1 = _r;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
            ctx.R14 = 0x02035A1Fu;
            Recomp.PushActiveCall(0x02035A1Eu);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035A1Eu)) return;
            label_02035A1E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A00u, 1, true) + CPUTiming.FetchCycles(0x02035A20u, 3, true);
            // The index is held in R3 and saved at sp+0x1c. Below 15 (signed) goes to 0x02035A4C.
            // 15 or more takes the area path with sp+0xba8.
            ctx.R3 = ctx.R0;
            Memory.Write32(ctx.R13 + 0x1cu, ctx.R3);
            {uint op1 = ctx.R3; uint op2 = 15u; uint res = op1 - op2; ctx.N = (int)res < 0; ctx.V = (((op1 ^ op2) & (op1 ^ res)) >> 31) != 0;}
            if (ctx.N != ctx.V) {Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A4Cu, true); goto label_02035A4C;}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A20u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AC4u);
            ctx.R4 = 0xba8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AC8u);
            ctx.R1 = 0x020FBD6Bu;
            ctx.R4 = ctx.R4 + ctx.R13;
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd34u, true);
            ctx.R14 = 0x02035A33u;
            Recomp.PushActiveCall(0x02035A32u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035A32u)) return;
            label_02035A32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A20u, 3, true);
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd20u, true);
            ctx.R14 = 0x02035A39u;
            Recomp.PushActiveCall(0x02035A38u);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035A38u)) return;
            label_02035A38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A20u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035ACCu);
            ctx.R1 = 0x020FBD90u;
            {uint opA = ctx.R4; uint opB = ctx.R0; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            label_02035A3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A20u, 1, true);
            // Entered by paths that want the saved selector-2 result at sp+0x1c passed as R2 to
            // FUN_0200FBC4.
            ctx.R2 = Loads.Word(ctx.R13 + 0x1cu);
            label_02035A3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A20u, 1, true) + CPUTiming.FetchCycles(0x02035A40u, 1, true);
            // FUN_0200FBC4 gets R0 = a position inside an area, R1 = a constant, and R2 as the
            // arriving path left it.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fbc4u, true);
            ctx.R14 = 0x02035A43u;
            Recomp.PushActiveCall(0x02035A42u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035A42u)) return;
            label_02035A42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A40u, 2, true);
            // R0 = the caller's argument from sp+0x10, and R1 = R4, the start of the area that was
            // filled.
            ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
            {uint opA = ctx.R4; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R1 = res;}
            label_02035A46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A40u, 2, true);
            // Final call on every FUN_020A5B64 path. Its R0 becomes the return value, because
            // 0x02035A7E does not change R0.
            Recomp.NoteBlock(ctx, 0x02035A46u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02035A46u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b64u, true);
            ctx.R14 = 0x02035A4Bu;
            Recomp.PushActiveCall(0x02035A4Au);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035A4Au)) return;
            label_02035A4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A40u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A7Eu, true);
            goto label_02035A7E;
            label_02035A4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A40u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AD0u);
            // Index × 0x256 is added to 0x021A1B8C. Example: index 2 gives 0x4AC and R1 =
            // 0x021A2038, which is passed with R4 to FUN_02025A28.
            ctx.R1 = 0x256u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AD4u);
            ctx.R2 = 0x021A1B8Cu;
            ctx.R1 = ctx.R3 * ctx.R1;
            ctx.R0 = ctx.R4;
            {uint opA = ctx.R2; uint opB = ctx.R1; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R1 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035576u, true);
            goto label_02035576;
            label_02035A58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A40u, 4, true) + CPUTiming.FetchCycles(0x02035A60u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AD8u);
            // Reached when R4 < 10 but R5 > 10. The area is sp+0xca8 and is held in R6, because R4
            // and R5 are still needed.
            ctx.R6 = 0xca8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035ADCu);
            ctx.R1 = 0x020FBAE3u;
            ctx.R6 = ctx.R6 + ctx.R13;
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd34u, true);
            ctx.R14 = 0x02035A65u;
            Recomp.PushActiveCall(0x02035A64u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035A64u)) return;
            label_02035A64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A60u, 3, true);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R0 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd20u, true);
            ctx.R14 = 0x02035A6Bu;
            Recomp.PushActiveCall(0x02035A6Au);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035A6Au)) return;
            label_02035A6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A60u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035AE0u);
            // FUN_0200FBC4 also gets R2 = R4 (the selector-0 result) and R3 = R5 (the case number)
            // on this path.
            ctx.R1 = 0x020FBDB1u;
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R2 = ctx.R4;
            {uint opA = ctx.R5; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R3 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fbc4u, true);
            ctx.R14 = 0x02035A77u;
            Recomp.PushActiveCall(0x02035A76u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035A76u)) return;
            label_02035A76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A60u, 3, true);
            // R0 = the caller's argument and R1 = the area start. FUN_020A5B64's result is
            // returned through 0x02035A46.
            ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
            {uint opA = ctx.R6; uint opB = 0u; uint res = opA + opB; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opA; ctx.V = (((opA ^ res) & (opB ^ res)) >> 31) != 0; ctx.R1 = res;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035A46u, true);
            goto label_02035A46;
            label_02035A7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035A60u, 1, true);
            {uint _r = 0u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R0 = _r;}
            label_02035A7E:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02035A60u, 1, true) + CPUTiming.FetchCycles(0x02035A80u, 8, true);
            // Releases the same 0xE18 bytes the prologue reserved, in the same eight steps.
            ctx.R13 += 0x1fcu;
            ctx.R13 += 0x1fcu;
            ctx.R13 += 0x1fcu;
            ctx.R13 += 0x1fcu;
            ctx.R13 += 0x1fcu;
            ctx.R13 += 0x1fcu;
            ctx.R13 += 0x1fcu;
            ctx.R13 += 0x34u;
            // Pops R3–R7 in push order and takes the saved LR word as the return target. SP ends
            // 24 bytes higher, which is its value at entry.
            uint popBase = ctx.R13;
            ctx.R3 = Memory.Read32(popBase);
            ctx.R4 = Memory.Read32(popBase + 4);
            ctx.R5 = Memory.Read32(popBase + 8);
            ctx.R6 = Memory.Read32(popBase + 12);
            ctx.R7 = Memory.Read32(popBase + 16);
            uint returnTarget = Memory.Read32(popBase + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
            ctx.R13 = popBase + 24u;
            // Bit 0 of the target is passed to JumpCycles as the state flag for the return jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0);
            // On a normal return the popped target equals resumePc: the switch is skipped and only
            // CPSR's T bit is updated. A different target that names one of the listed labels
            // continues there inside this body.
            if ((returnTarget & ~1u) != resumePc) {
                switch (returnTarget & ~1u) {
                    case 0x0203553Au: goto label_0203553A;
                    case 0x02035540u: goto label_02035540;
                    case 0x02035562u: goto label_02035562;
                    case 0x02035570u: goto label_02035570;
                    case 0x02035572u: goto label_02035572;
                    case 0x02035576u: goto label_02035576;
                    case 0x0203557Cu: goto label_0203557C;
                    case 0x02035588u: goto label_02035588;
                    case 0x0203559Eu: goto label_0203559E;
                    case 0x020355A2u: goto label_020355A2;
                    case 0x020355AAu: goto label_020355AA;
                    case 0x020355B4u: goto label_020355B4;
                    case 0x020355BAu: goto label_020355BA;
                    case 0x020355D8u: goto label_020355D8;
                    case 0x020355E2u: goto label_020355E2;
                    case 0x020355E4u: goto label_020355E4;
                    case 0x020355E8u: goto label_020355E8;
                    case 0x020355FAu: goto label_020355FA;
                    case 0x02035604u: goto label_02035604;
                    case 0x0203560Au: goto label_0203560A;
                    case 0x0203561Au: goto label_0203561A;
                    case 0x02035642u: goto label_02035642;
                    case 0x02035648u: goto label_02035648;
                    case 0x0203565Au: goto label_0203565A;
                    case 0x0203567Eu: goto label_0203567E;
                    case 0x02035696u: goto label_02035696;
                    case 0x020356AEu: goto label_020356AE;
                    case 0x020356E6u: goto label_020356E6;
                    case 0x02035706u: goto label_02035706;
                    case 0x0203571Au: goto label_0203571A;
                    case 0x02035724u: goto label_02035724;
                    case 0x0203573Au: goto label_0203573A;
                    case 0x0203573Cu: goto label_0203573C;
                    case 0x0203574Eu: goto label_0203574E;
                    case 0x0203576Au: goto label_0203576A;
                    case 0x02035774u: goto label_02035774;
                    case 0x0203577Au: goto label_0203577A;
                    case 0x020357A2u: goto label_020357A2;
                    case 0x020357C0u: goto label_020357C0;
                    case 0x020357DAu: goto label_020357DA;
                    case 0x020357DCu: goto label_020357DC;
                    case 0x0203580Au: goto label_0203580A;
                    case 0x02035816u: goto label_02035816;
                    case 0x02035822u: goto label_02035822;
                    case 0x020358B4u: goto label_020358B4;
                    case 0x020358DCu: goto label_020358DC;
                    case 0x020358FAu: goto label_020358FA;
                    case 0x02035908u: goto label_02035908;
                    case 0x02035912u: goto label_02035912;
                    case 0x02035928u: goto label_02035928;
                    case 0x0203592Au: goto label_0203592A;
                    case 0x0203593Cu: goto label_0203593C;
                    case 0x02035958u: goto label_02035958;
                    case 0x02035962u: goto label_02035962;
                    case 0x02035968u: goto label_02035968;
                    case 0x0203598Cu: goto label_0203598C;
                    case 0x020359AAu: goto label_020359AA;
                    case 0x020359C4u: goto label_020359C4;
                    case 0x020359C8u: goto label_020359C8;
                    case 0x020359D4u: goto label_020359D4;
                    case 0x02035A00u: goto label_02035A00;
                    case 0x02035A06u: goto label_02035A06;
                    case 0x02035A0Au: goto label_02035A0A;
                    case 0x02035A16u: goto label_02035A16;
                    case 0x02035A3Cu: goto label_02035A3C;
                    case 0x02035A3Eu: goto label_02035A3E;
                    case 0x02035A46u: goto label_02035A46;
                    case 0x02035A4Cu: goto label_02035A4C;
                    case 0x02035A58u: goto label_02035A58;
                    case 0x02035A7Cu: goto label_02035A7C;
                    case 0x02035A7Eu: goto label_02035A7E;
                }
                // One unsigned test covers both ends: targets from 0x020354EA through 0x02035AE3
                // give a difference below 0x5FA, and lower ones wrap to a huge value. A target
                // inside this body that no case handles throws JumpError. 0x02035AE4, the entry of
                // FUN_02035AE4, and the entry 0x020354E8 fall outside the test.
                if ((returnTarget & ~1u) - 0x020354EAu < 0x5FAu)
                    throw Recomp.JumpError("FUN_020354E8", 0x02035A8Eu, returnTarget);
                // Any other target leaves this body. R14 is saved before IndirectJump runs the
                // target, and TailJump then receives it together with resumePc.
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnTarget);
                Recomp.TailJump(ctx, savedLr, resumePc);
            }
            // Rewrites CPSR bit 5, the Thumb state bit, from bit 0 of the return target and keeps
            // every other bit.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnTarget & 1u) << 5, 255);
        }
    }
}
