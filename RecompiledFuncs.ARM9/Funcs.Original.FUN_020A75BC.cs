/*
 * Runs a translated Thumb routine on the emulated ARM9 state in ctx. As it goes, it adds each
 * instruction group's cost to the shared scheduler cycle counter and services due events at block
 * starts. It saves R4–R6 and LR, reserves a 24-byte frame, and calls FUN_020A653C with R0 and
 * three frame addresses. If that result is non-negative, it reads two signed offsets from the
 * frame, checks them against a length and hands the range to FUN_020A8D4C, FUN_020A410C and
 * FUN_020B0008, returning 1. A negative result or a bad range takes a shorter exit. Each call
 * records its return address so an unwinding callee can be resumed at the matching label.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes all inputs in ctx registers (R0 is the caller's argument) and leaves the
            /// result in ctx.R0. It returns normally only when the popped PC matches the caller's
            /// LR.
            /// </summary>
            public static void FUN_020A75BC(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020A75BC);
                // The caller's return address without bit 0. The epilogue compares the popped PC
                // with it to tell a plain return from a jump elsewhere.
                uint __retTarget = ctx.R14 & 0xFFFFFFFE;
                // On re-entry after an unwind, each candidate label is offered in turn:
                // call-return points and branch targets. The first one TakePendingResume claims is
                // where execution continues. If none is claimed, the routine runs from the top.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A75D6)) goto ret_020A75D6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A75E0)) goto ret_020A75E0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A75E4)) goto ret_020A75E4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A75F2)) goto ret_020A75F2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A75FC)) goto ret_020A75FC;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A7606)) goto ret_020A7606;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A760A)) goto ret_020A760A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A7612)) goto ret_020A7612;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A7616)) goto ret_020A7616;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A7620)) goto ret_020A7620;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A7630)) goto ret_020A7630;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A763A)) goto ret_020A763A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A7642)) goto ret_020A7642;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A7648)) goto ret_020A7648;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A764E)) goto ret_020A764E;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020A7650)) goto ret_020A7650;
                }
                // The fetch cost is charged per 32-byte-aligned region the straight-line code
                // spans. That is 2 halfwords (0x020A75BC and 0x020A75BE) in the region starting at
                // 0x020A75A0, then 11 halfwords from 0x020A75C0 up to the first call.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A75A0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A75C0, 11, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, (uint)0x020A75BC);
                // Pending scheduler events are serviced before any register or memory change of
                // this block.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, (uint)0x020A75BC);
                }
                // Push of R4, R5, R6 and LR. The lowest address holds R4, so the epilogue reads
                // them back in the same order.
                ctx.R13 = ctx.R13 - 16;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R14);
                // Credits back the saving SequentialSaving computes for four consecutive word
                // stores starting at the new SP.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 4, true);
                // Reserves 24 bytes of locals. SP+8 and SP+12 are filled here, and SP+16 and SP+20
                // are passed by address to the first call.
                ctx.R13 = ctx.R13 - 24;
                // Charges a word read at 0x020A7654 for loading the fixed constant into R1.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x020A7654);
                ctx.R1 = 16777217;
                // R6 holds SP+8, the frame address that FUN_020A414C later receives on the
                // early-failure exit.
                ctx.R6 = ctx.R13 + 8;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R1);
                ctx.R4 = 0;
                ctx.R1 = ctx.R13 + 20;
                ctx.R2 = ctx.R13 + 16;
                ctx.R3 = ctx.R6;
                // Copies the incoming R0 into R5, which keeps it for the rest of the routine. As
                // an add of zero it sets N and Z from the value and leaves C and V false; for
                // example, 0x80000000 gives N true and Z, C and V false.
                uint _va_000 = ctx.R0;
                uint _vb_000 = 0;
                uint _vr_000 = (uint)(_va_000 + _vb_000);
                ctx.N = (int)_vr_000 < 0;
                ctx.Z = _vr_000 == 0;
                ctx.C = _vr_000 < _va_000;
                ctx.V = ((int)((_va_000 ^ _vr_000) & (_vb_000 ^ _vr_000)) < 0);
                ctx.R5 = _vr_000;
                // The word at SP+12 starts as 0 and is later loaded as a base address, after
                // FUN_020A653C has run.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A653C, true);
                // Return address 0x020A75D6 with bit 0 set, marking a Thumb return.
                ctx.R14 = 0x020A75D7;
                // The active-call record names the site, which TryResumeAt and TakePendingResume
                // use to find the label after the call.
                LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020A75D6);
                Funcs.FUN_020A653C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee is unwinding and this site does not take the resume, return at
                // once so unwinding carries on to the caller.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020A75D6))
                {
                    return;
                }
            ret_020A75D6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A75C0, 2, true);
                uint _va_001 = ctx.R0;
                uint _vb_001 = 0;
                uint _vr_001 = (uint)(_va_001 - _vb_001);
                ctx.N = (int)_vr_001 < 0;
                ctx.V = ((int)((_va_001 ^ _vb_001) & (_va_001 ^ _vr_001)) < 0);
                // N equal to V after comparing with 0 means R0 is signed non-negative. R0 = 0 goes
                // on to read the offsets, while R0 = 0xFFFFFFFF falls through to the failure exit.
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A75E4, true);
                    goto ret_020A75E4;
                }
                // Failure exit: FUN_020A414C gets SP+8 (copied from R6).
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A75C0, 3, true);
                uint _va_002 = ctx.R6;
                uint _vb_002 = 0;
                uint _vr_002 = (uint)(_va_002 + _vb_002);
                ctx.N = (int)_vr_002 < 0;
                ctx.Z = _vr_002 == 0;
                ctx.C = _vr_002 < _va_002;
                ctx.V = ((int)((_va_002 ^ _vr_002) & (_vb_002 ^ _vr_002)) < 0);
                ctx.R0 = _vr_002;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A414C, true);
                ctx.R14 = 0x020A75E1;
                LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020A75E0);
                Funcs.FUN_020A414C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020A75E0))
                {
                    return;
                }
            ret_020A75E0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A75E0, 2, true);
                // R0 = R4 − 1. R4 was zeroed before the first call, so if it is still 0 here the
                // routine returns 0xFFFFFFFF (−1).
                uint _va_003 = ctx.R4;
                uint _vb_003 = 1;
                uint _vr_003 = (uint)(_va_003 - _vb_003);
                ctx.N = (int)_vr_003 < 0;
                ctx.Z = _vr_003 == 0;
                ctx.C = _va_003 >= _vb_003;
                ctx.V = ((int)((_va_003 ^ _vb_003) & (_va_003 ^ _vr_003)) < 0);
                ctx.R0 = _vr_003;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A7650, true);
                goto ret_020A7650;
            ret_020A75E4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A75E0, 5, true);
                // R1 gets the base address stored at SP+12. R0 gets the start offset at SP+20. R4
                // gets the word 20 bytes past that base, which serves as both the length for
                // negative offsets and the upper limit for the end offset.
                ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 12));
                ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 20));
                ctx.R4 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + 20));
                uint _va_004 = ctx.R0;
                uint _vb_004 = 0;
                uint _vr_004 = (uint)(_va_004 - _vb_004);
                ctx.N = (int)_vr_004 < 0;
                ctx.V = ((int)((_va_004 ^ _vb_004) & (_va_004 ^ _vr_004)) < 0);
                // A negative start counts back from the length. For example, start −4 with R4 = 10
                // becomes 6. It is written back to SP+20 because SP+20 is read again before the
                // range check.
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A75F2, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A75E0, 2, true);
                    ctx.R0 = (uint)(ctx.R0 + ctx.R4);
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R0);
                }
            // The end offset at SP+16 gets the same adjustment but stays live in R3 afterwards.
            ret_020A75F2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A75E0, 3, true);
                ctx.R3 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 16));
                uint _va_005 = ctx.R3;
                uint _vb_005 = 0;
                uint _vr_005 = (uint)(_va_005 - _vb_005);
                ctx.N = (int)_vr_005 < 0;
                ctx.V = ((int)((_va_005 ^ _vb_005) & (_va_005 ^ _vr_005)) < 0);
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A75FC, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A75E0, 2, true);
                    ctx.R3 = (uint)(ctx.R3 + ctx.R4);
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R3);
                }
            // Re-reads the start offset, now adjusted if it was negative.
            ret_020A75FC:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A75E0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7600, 1, true);
                ctx.R2 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 20));
                uint _va_006 = ctx.R3;
                uint _vb_006 = ctx.R2;
                uint _vr_006 = (uint)(_va_006 - _vb_006);
                ctx.N = (int)_vr_006 < 0;
                ctx.V = ((int)((_va_006 ^ _vb_006) & (_va_006 ^ _vr_006)) < 0);
                // Signed end ≥ start goes on to the upper-bound check. A start past the end falls
                // through and calls FUN_020A5B64 with the first constant.
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A7616, true);
                    goto ret_020A7616;
                }
                // Charges a word read at 0x020A7658 for the constant placed in R1.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7600, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x020A7658);
                ctx.R1 = 34640968;
                // R0 gets the routine's original argument, held in R5.
                uint _va_007 = ctx.R5;
                uint _vb_007 = 0;
                uint _vr_007 = (uint)(_va_007 + _vb_007);
                ctx.N = (int)_vr_007 < 0;
                ctx.Z = _vr_007 == 0;
                ctx.C = _vr_007 < _va_007;
                ctx.V = ((int)((_va_007 ^ _vr_007) & (_vb_007 ^ _vr_007)) < 0);
                ctx.R0 = _vr_007;
            // Both failure paths join here: from the start-past-end case above, and from the
            // end-past-length case below with a different R1 constant. Events are checked again
            // because this is a block start.
            ret_020A7606:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7600, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, (uint)0x020A7606);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, (uint)0x020A7606);
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A5B64, true);
                ctx.R14 = 0x020A760B;
                LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020A760A);
                Funcs.FUN_020A5B64(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020A760A))
                {
                    return;
                }
            ret_020A760A:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7600, 4, true);
                uint _va_008 = ctx.R0;
                uint _vb_008 = 0;
                uint _vr_008 = (uint)(_va_008 + _vb_008);
                ctx.N = (int)_vr_008 < 0;
                ctx.Z = _vr_008 == 0;
                ctx.C = _vr_008 < _va_008;
                ctx.V = ((int)((_va_008 ^ _vr_008) & (_vb_008 ^ _vr_008)) < 0);
                // R4 keeps FUN_020A5B64's result through the FUN_020A414C call so it can be
                // returned in R0.
                ctx.R4 = _vr_008;
                // FUN_020A414C gets the frame address SP+8.
                ctx.R0 = ctx.R13 + 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A414C, true);
                ctx.R14 = 0x020A7613;
                LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020A7612);
                Funcs.FUN_020A414C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020A7612))
                {
                    return;
                }
            ret_020A7612:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7600, 2, true);
                uint _va_009 = ctx.R4;
                uint _vb_009 = 0;
                uint _vr_009 = (uint)(_va_009 + _vb_009);
                ctx.N = (int)_vr_009 < 0;
                ctx.Z = _vr_009 == 0;
                ctx.C = _vr_009 < _va_009;
                ctx.V = ((int)((_va_009 ^ _vr_009) & (_vb_009 ^ _vr_009)) < 0);
                ctx.R0 = _vr_009;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A7650, true);
                goto ret_020A7650;
            ret_020A7616:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7600, 2, true);
                // Compares end with the length held in R4.
                uint _va_010 = ctx.R3;
                uint _vb_010 = ctx.R4;
                uint _vr_010 = (uint)(_va_010 - _vb_010);
                ctx.N = (int)_vr_010 < 0;
                ctx.Z = _vr_010 == 0;
                ctx.V = ((int)((_va_010 ^ _vb_010) & (_va_010 ^ _vr_010)) < 0);
                // Z set, or N different from V, means signed end ≤ length, so the range is
                // accepted. A larger end falls through to the failure call with the second
                // constant.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A7620, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7600, 3, true);
                    uint _va_011 = ctx.R5;
                    uint _vb_011 = 0;
                    uint _vr_011 = (uint)(_va_011 + _vb_011);
                    ctx.N = (int)_vr_011 < 0;
                    ctx.Z = _vr_011 == 0;
                    ctx.C = _vr_011 < _va_011;
                    ctx.V = ((int)((_va_011 ^ _vr_011) & (_vb_011 ^ _vr_011)) < 0);
                    ctx.R0 = _vr_011;
                    // Charges a word read at 0x020A765C for the second constant.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x020A765C);
                    ctx.R1 = 34640982;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A7606, true);
                    goto ret_020A7606;
                }
            // Success path: R0 gets the word at offset 140 from the original argument.
            ret_020A7620:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7620, 8, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 140;
                // R1 becomes base + 28 + start and R2 becomes end − start. For example, base
                // 0x02100000, start 6 and end 8 give R1 = 0x02100022 and R2 = 2. Unlike the
                // earlier compares, this subtract also sets C to the unsigned R3 ≥ R2.
                ctx.R1 = ctx.R1 + 28;
                ctx.R1 = ctx.R1 + ctx.R2;
                ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0));
                uint _va_012 = ctx.R3;
                uint _vb_012 = ctx.R2;
                uint _vr_012 = (uint)(_va_012 - _vb_012);
                ctx.N = (int)_vr_012 < 0;
                ctx.Z = _vr_012 == 0;
                ctx.C = _va_012 >= _vb_012;
                ctx.V = ((int)((_va_012 ^ _vb_012) & (_va_012 ^ _vr_012)) < 0);
                ctx.R2 = _vr_012;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A8D4C, true);
                ctx.R14 = 0x020A7631;
                LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020A7630);
                Funcs.FUN_020A8D4C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020A7630))
                {
                    return;
                }
            ret_020A7630:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7620, 5, true);
                // R4 holds the frame base SP, which the next three calls use. R1 takes
                // FUN_020A8D4C's result as FUN_020A410C's second argument.
                ctx.R4 = ctx.R13;
                ctx.R1 = ctx.R0;
                uint _va_013 = ctx.R4;
                uint _vb_013 = 0;
                uint _vr_013 = (uint)(_va_013 + _vb_013);
                ctx.N = (int)_vr_013 < 0;
                ctx.Z = _vr_013 == 0;
                ctx.C = _vr_013 < _va_013;
                ctx.V = ((int)((_va_013 ^ _vr_013) & (_vb_013 ^ _vr_013)) < 0);
                ctx.R0 = _vr_013;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A410C, true);
                ctx.R14 = 0x020A763B;
                LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020A763A);
                Funcs.FUN_020A410C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020A763A))
                {
                    return;
                }
            ret_020A763A:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7620, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7640, 1, true);
                // FUN_020B0008 gets the original argument in R0 and the frame base in R1.
                ctx.R0 = ctx.R5;
                uint _va_014 = ctx.R4;
                uint _vb_014 = 0;
                uint _vr_014 = (uint)(_va_014 + _vb_014);
                ctx.N = (int)_vr_014 < 0;
                ctx.Z = _vr_014 == 0;
                ctx.C = _vr_014 < _va_014;
                ctx.V = ((int)((_va_014 ^ _vr_014) & (_vb_014 ^ _vr_014)) < 0);
                ctx.R1 = _vr_014;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020B0008, true);
                ctx.R14 = 0x020A7643;
                LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020A7642);
                Funcs.FUN_020B0008(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020A7642))
                {
                    return;
                }
            ret_020A7642:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7640, 3, true);
                // FUN_020A414C is called first on the frame base SP, then again on SP+8, before
                // returning.
                uint _va_015 = ctx.R4;
                uint _vb_015 = 0;
                uint _vr_015 = (uint)(_va_015 + _vb_015);
                ctx.N = (int)_vr_015 < 0;
                ctx.Z = _vr_015 == 0;
                ctx.C = _vr_015 < _va_015;
                ctx.V = ((int)((_va_015 ^ _vr_015) & (_vb_015 ^ _vr_015)) < 0);
                ctx.R0 = _vr_015;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A414C, true);
                ctx.R14 = 0x020A7649;
                LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020A7648);
                Funcs.FUN_020A414C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020A7648))
                {
                    return;
                }
            ret_020A7648:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7640, 3, true);
                ctx.R0 = ctx.R13 + 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x020A414C, true);
                ctx.R14 = 0x020A764F;
                LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020A764E);
                Funcs.FUN_020A414C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020A764E))
                {
                    return;
                }
            ret_020A764E:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7640, 1, true);
                // Success returns 1. The move sets N and Z (both false here) and leaves C and V as
                // they were.
                uint _va_016 = 1;
                ctx.N = (int)_va_016 < 0;
                ctx.Z = _va_016 == 0;
                ctx.R0 = _va_016;
            // Every exit converges here. The do/while(false) block lets a plain return break out
            // while other popped addresses jump away.
            ret_020A7650:
                uint _pop_pc_0;
                do
                {
                    // One extra internal cycle is charged for the pop on top of the two-halfword
                    // fetch.
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020A7640, 2, true);
                    // Frees the 24-byte locals so that SP points at the saved R4, R5, R6 and
                    // return address.
                    ctx.R13 = ctx.R13 + 24;
                    uint _addr_001 = ctx.R13;
                    uint _baseAddr_000 = _addr_001;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(_baseAddr_000);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(_baseAddr_000 + 4);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(_baseAddr_000 + 8);
                    _pop_pc_0 = NTRModern.ARM9.Memory.Read32(_baseAddr_000 + 12);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_baseAddr_000, 4, false);
                    ctx.R13 = _addr_001 + 16;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pop_pc_0, ((_pop_pc_0 & 1) != 0));
                    uint _target_0 = _pop_pc_0 & 0xFFFFFFFE;
                    // A popped PC equal to the caller's LR is the normal return.
                    if (_target_0 == __retTarget)
                    {
                        break;
                    }
                    // A popped address at one of this routine's own labels continues there instead
                    // of returning.
                    switch (_target_0)
                    {
                        case 0x020A75E4:
                            goto ret_020A75E4;
                        case 0x020A75F2:
                            goto ret_020A75F2;
                        case 0x020A75FC:
                            goto ret_020A75FC;
                        case 0x020A7606:
                            goto ret_020A7606;
                        case 0x020A7616:
                            goto ret_020A7616;
                        case 0x020A7620:
                            goto ret_020A7620;
                        case 0x020A7650:
                            goto ret_020A7650;
                    }
                    // Any other address from 0x020A75BE to 0x020A765F lands inside the routine at
                    // an unknown spot, so it raises JumpError.
                    if (_target_0 >= 0x020A75BE && _target_0 < 0x020A7660)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A75BC", 0x020A7652, _pop_pc_0);
                    }
                    // Outside the routine the popped PC is run as an indirect jump. TailJump then
                    // gets the LR value saved before that jump, together with the original return
                    // target.
                    uint _returnAddr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pop_pc_0);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _returnAddr, __retTarget);
                }
                while (false);
                // CPSR bit 5, the Thumb bit, is cleared and then set from bit 0 of the return
                // address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_pop_pc_0 & 1) << 5, 0xFF);
            }
        }
    }
}
