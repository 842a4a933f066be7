/*
 * Reserves a 16-byte record and a 256-byte buffer on the emulated stack, then passes the record
 * twice to FUN_02032D04, first with R1 = 0 and then with R1 = 1. If the first result equals
 * 0x1004, it calls FUN_02060368 and passes that result with the original argument to FUN_020A4490,
 * and returns R5, which this path last set to 1. Otherwise it calls FUN_0203611C, fills the buffer
 * through FUN_0200FD34, FUN_0200FD20 and FUN_0200FBC4, and returns what FUN_020A5B64 gives for the
 * argument and buffer. Each call site is a labelled block, so an unwind can resume the function
 * there.
 */
using System;
using System.Runtime.CompilerServices;


using LibRecomp;
using LibRecomp.ARM9;

using NTRModern.ARM9;

using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;

#pragma warning disable CS1591

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        /// <summary>
        /// Original code copies
        /// </summary>
        public static partial class Original
        {
            /// <summary>
            /// 0x02036168 - 0x020361E4
            /// </summary>
            public static void FUN_02036168(RecompContext ctx)
            {
                // The return address has bit 0 cleared so it can be compared with the popped PC at
                // exit, whose Thumb bit is masked the same way.
                Recomp.NoteEntry(0x02036168u);
                var returnAddress = ctx.R14 & 0xFFFFFFFE;

                // A resumed entry jumps straight to the block after the matching call or branch
                // and skips the prologue, so the frame is not pushed a second time. Such an entry
                // relies on SP and the frame still being as they were when the unwind left.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02036172u)) goto Block_2036172;
                    if (Recomp.TakePendingResume(0x02036184u)) goto Block_2036184;
                    if (Recomp.TakePendingResume(0x02036190u)) goto Block_2036190;
                    if (Recomp.TakePendingResume(0x0203619Cu)) goto Block_203619C;
                    if (Recomp.TakePendingResume(0x020361A0u)) goto Block_20361A0;
                    if (Recomp.TakePendingResume(0x020361A6u)) goto Block_20361A6;
                    if (Recomp.TakePendingResume(0x020361B0u)) goto Block_20361B0;
                    if (Recomp.TakePendingResume(0x020361B6u)) goto Block_20361B6;
                    if (Recomp.TakePendingResume(0x020361BEu)) goto Block_20361BE;
                    if (Recomp.TakePendingResume(0x020361C6u)) goto Block_20361C6;
                    if (Recomp.TakePendingResume(0x020361CAu)) goto Block_20361CA;
                    if (Recomp.TakePendingResume(0x020361D0u)) goto Block_20361D0;
                }

                // This fetch cost is charged only on a fresh entry, because every resume path
                // jumps past this line.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036160u, 5, true);
            Block_2036168:
                Recomp.NoteBlock(ctx, 0x02036168u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02036168u);
                // Pushes R3, R4, R5 and LR as four ascending words at SP-16..SP-4, the same layout
                // that the exit sequence pops back.
                uint _tmp_0 = ctx.R13;
                uint _tmp_1 = _tmp_0 - 16;
                Memory.Write32(_tmp_1 + 0, ctx.R3);
                Memory.Write32(_tmp_1 + 4, ctx.R4);
                Memory.Write32(_tmp_1 + 8, ctx.R5);
                Memory.Write32(_tmp_1 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp_1, 4, true);
                ctx.R13 = _tmp_0 - 16;
                uint _tmp_3 = ctx.R13;
                // Reserves 272 more bytes: a 16-byte record at SP+0..SP+15 followed by a 256-byte
                // buffer at SP+16 (272 - 16 = 256).
                ctx.R13 = _tmp_3 - 272;
                // Adding 0 copies R0 into R4 and sets the flags from it. C and V always come out
                // false, because x + 0 is never below x and cannot overflow.
                uint _tmp_4 = ctx.R0;
                uint _tmp_5 = 0u;
                uint _tmp_6 = _tmp_4 + _tmp_5;
                ctx.N = (Int32)(_tmp_6) < 0;
                ctx.Z = _tmp_6 == 0;
                ctx.C = _tmp_6 < _tmp_4;
                ctx.V = (Int32)((_tmp_4 ^ _tmp_6) & (_tmp_5 ^ _tmp_6)) < 0;
                ctx.R4 = _tmp_6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
                // The return address carries bit 0 set to mark Thumb state, while the active-call
                // entry uses the even block address.
                ctx.R14 = 0x02036173u;
                Recomp.PushActiveCall(0x02036172u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress, this function returns at once unless TryResumeAt
                // accepts this return site.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036172u)) return;
            Block_2036172:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036160u, 7, true) + CPUTiming.FetchCycles(0x02036180u, 2, true);
                // R5 keeps the record's address so that both FUN_02032D04 calls can receive it.
                ctx.R5 = ctx.R13;
                // The record becomes {result, argument, result, argument}: SP+0 and SP+8 hold
                // FUN_020A532C's result, and SP+4 and SP+12 hold the argument saved in R4.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                uint _tmp_8 = ctx.R5;
                uint _tmp_9 = 0u;
                uint _tmp_10 = _tmp_8 + _tmp_9;
                // Only C and V come from the add. N and Z are then set by the move of 0, so the
                // flags end as N=0, Z=1, C=0, V=0.
                ctx.C = _tmp_10 < _tmp_8;
                ctx.V = (Int32)((_tmp_8 ^ _tmp_10) & (_tmp_9 ^ _tmp_10)) < 0;
                ctx.R0 = _tmp_10;
                uint _tmp_11 = 0u;
                ctx.N = (Int32)_tmp_11 < 0;
                ctx.Z = _tmp_11 == 0;
                ctx.R1 = _tmp_11;
                Memory.Write32(ctx.R13 + 12, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x02036185u;
                Recomp.PushActiveCall(0x02036184u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036184u)) return;
            Block_2036184:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036180u, 6, true);
                // R4 now holds the first FUN_02032D04 result, which the 0x1004 test below checks.
                ctx.R4 = ctx.R0;
                uint _tmp_13 = ctx.R5;
                uint _tmp_14 = 0u;
                uint _tmp_15 = _tmp_13 + _tmp_14;
                ctx.C = _tmp_15 < _tmp_13;
                ctx.V = (Int32)((_tmp_13 ^ _tmp_15) & (_tmp_14 ^ _tmp_15)) < 0;
                ctx.R0 = _tmp_15;
                // R5 is also set to 1. On the 0x1004 path nothing in this function changes R5
                // again, so that path returns 1.
                ctx.R1 = 0x00000001u;
                uint _tmp_16 = 1u;
                ctx.N = (Int32)_tmp_16 < 0;
                ctx.Z = _tmp_16 == 0;
                ctx.R5 = _tmp_16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x02036191u;
                Recomp.PushActiveCall(0x02036190u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036190u)) return;
            Block_2036190:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036180u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020361D8u);
                // The constant is loaded from the literal pool at 0x020361D8, and that load is
                // billed by the ReadWordCycles line above.
                ctx.R2 = 0x00001004u;
                ctx.R1 = ctx.R0;
                uint _tmp_18 = ctx.R4;
                uint _tmp_19 = ctx.R2;
                uint _tmp_20 = _tmp_18 - _tmp_19;
                ctx.N = (Int32)(_tmp_20) < 0;
                ctx.Z = _tmp_20 == 0;
                // This is a compare: for example, R4 = 0x1004 gives a difference of 0, so Z = 1
                // and C = 1 and execution falls through to FUN_02060368. Any other value branches
                // to Block_20361A0.
                ctx.C = _tmp_18 >= _tmp_19;
                ctx.V = (Int32)((_tmp_18 ^ _tmp_19) & (_tmp_18 ^ _tmp_20)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020361A0u, true);
                    goto Block_20361A0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036180u, 2, true);
                // On this path R0 still holds the second FUN_02032D04 result, and R1 and R2 hold
                // copies of it and of 0x1004.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060368u, true);
                ctx.R14 = 0x0203619Du;
                Recomp.PushActiveCall(0x0203619Cu);
                Funcs.FUN_02060368(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203619Cu)) return;
            Block_203619C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036180u, 2, true);
                // FUN_02060368's result moves to R1 and becomes the second argument of
                // FUN_020A4490.
                uint _tmp_22 = ctx.R0;
                uint _tmp_23 = 0u;
                uint _tmp_24 = _tmp_22 + _tmp_23;
                ctx.N = (Int32)(_tmp_24) < 0;
                ctx.Z = _tmp_24 == 0;
                ctx.C = _tmp_24 < _tmp_22;
                ctx.V = (Int32)((_tmp_22 ^ _tmp_24) & (_tmp_23 ^ _tmp_24)) < 0;
                ctx.R1 = _tmp_24;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020361CAu, true);
                goto Block_20361CA;
            Block_20361A0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020361A0u, 3, true);
                // The first FUN_02032D04 result is passed on to FUN_0203611C.
                uint _tmp_26 = ctx.R4;
                uint _tmp_27 = 0u;
                uint _tmp_28 = _tmp_26 + _tmp_27;
                ctx.N = (Int32)(_tmp_28) < 0;
                ctx.Z = _tmp_28 == 0;
                ctx.C = _tmp_28 < _tmp_26;
                ctx.V = (Int32)((_tmp_26 ^ _tmp_28) & (_tmp_27 ^ _tmp_28)) < 0;
                ctx.R0 = _tmp_28;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203611Cu, true);
                ctx.R14 = 0x020361A7u;
                Recomp.PushActiveCall(0x020361A6u);
                Funcs.FUN_0203611C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020361A6u)) return;
            Block_20361A6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020361A0u, 5, true);
                // From here R4 points at the 256-byte buffer, and it serves as the base for the
                // next four calls.
                ctx.R4 = ctx.R13 + 16;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020361DCu);
                // R1 carries a constant address from the literal pool at 0x020361DC, alongside the
                // buffer in R0.
                ctx.R1 = 0x020FBAE3u;
                uint _tmp_29 = ctx.R4;
                uint _tmp_30 = 0u;
                uint _tmp_31 = _tmp_29 + _tmp_30;
                ctx.N = (Int32)(_tmp_31) < 0;
                ctx.Z = _tmp_31 == 0;
                ctx.C = _tmp_31 < _tmp_29;
                ctx.V = (Int32)((_tmp_29 ^ _tmp_31) & (_tmp_30 ^ _tmp_31)) < 0;
                ctx.R0 = _tmp_31;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34u, true);
                ctx.R14 = 0x020361B1u;
                Recomp.PushActiveCall(0x020361B0u);
                Funcs.FUN_0200FD34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020361B0u)) return;
            Block_20361B0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020361A0u, 3, true);
                uint _tmp_33 = ctx.R4;
                uint _tmp_34 = 0u;
                uint _tmp_35 = _tmp_33 + _tmp_34;
                ctx.N = (Int32)(_tmp_35) < 0;
                ctx.Z = _tmp_35 == 0;
                ctx.C = _tmp_35 < _tmp_33;
                ctx.V = (Int32)((_tmp_33 ^ _tmp_35) & (_tmp_34 ^ _tmp_35)) < 0;
                ctx.R0 = _tmp_35;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20u, true);
                ctx.R14 = 0x020361B7u;
                Recomp.PushActiveCall(0x020361B6u);
                Funcs.FUN_0200FD20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020361B6u)) return;
            Block_20361B6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020361A0u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020361E0u);
                ctx.R1 = 0x020FBDD6u;
                // R0 becomes the buffer address plus FUN_0200FD20's return value. For example, a
                // return of 5 gives SP+21, so FUN_0200FBC4 starts that far into the buffer.
                uint _tmp_37 = ctx.R4;
                uint _tmp_38 = ctx.R0;
                uint _tmp_39 = _tmp_37 + _tmp_38;
                ctx.N = (Int32)(_tmp_39) < 0;
                ctx.Z = _tmp_39 == 0;
                ctx.C = _tmp_39 < _tmp_37;
                ctx.V = (Int32)((_tmp_37 ^ _tmp_39) & (_tmp_38 ^ _tmp_39)) < 0;
                ctx.R0 = _tmp_39;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4u, true);
                ctx.R14 = 0x020361BFu;
                Recomp.PushActiveCall(0x020361BEu);
                Funcs.FUN_0200FBC4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020361BEu)) return;
            Block_20361BE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020361A0u, 1, true) + CPUTiming.FetchCycles(0x020361C0u, 3, true);
                // SP+4 holds the function's original R0 argument, stored there through R4 before
                // R4 was reused.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                uint _tmp_41 = ctx.R4;
                uint _tmp_42 = 0u;
                uint _tmp_43 = _tmp_41 + _tmp_42;
                ctx.N = (Int32)(_tmp_43) < 0;
                ctx.Z = _tmp_43 == 0;
                ctx.C = _tmp_43 < _tmp_41;
                ctx.V = (Int32)((_tmp_41 ^ _tmp_43) & (_tmp_42 ^ _tmp_43)) < 0;
                // The buffer is the second argument of FUN_020A5B64.
                ctx.R1 = _tmp_43;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64u, true);
                ctx.R14 = 0x020361C7u;
                Recomp.PushActiveCall(0x020361C6u);
                Funcs.FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020361C6u)) return;
            Block_20361C6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020361C0u, 2, true);
                // FUN_020A5B64's result goes to R5 so that the shared exit block returns it.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020361D0u, true);
                goto Block_20361D0;
            Block_20361CA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020361C0u, 3, true);
                // This path also passes the original argument from SP+4. R1 still holds
                // FUN_02060368's result.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490u, true);
                ctx.R14 = 0x020361D1u;
                Recomp.PushActiveCall(0x020361D0u);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020361D0u)) return;
            Block_20361D0:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020361C0u, 3, true);
                // Both paths join here, and R5 becomes the return value in R0.
                uint _tmp_45 = ctx.R5;
                uint _tmp_46 = 0u;
                uint _tmp_47 = _tmp_45 + _tmp_46;
                ctx.N = (Int32)(_tmp_47) < 0;
                ctx.Z = _tmp_47 == 0;
                ctx.C = _tmp_47 < _tmp_45;
                ctx.V = (Int32)((_tmp_45 ^ _tmp_47) & (_tmp_46 ^ _tmp_47)) < 0;
                ctx.R0 = _tmp_47;
                uint _tmp_48 = ctx.R13;
                // Drops the 272-byte record and buffer, so SP points back at the four saved words.
                ctx.R13 = _tmp_48 + 272;
                uint _tmp_49 = ctx.R13;
                uint _tmp_50;
                {
                    var _tmp = _tmp_49;
                    ctx.R3 = Memory.Read32(_tmp_49 + 0);
                    ctx.R4 = Memory.Read32(_tmp_49 + 4);
                    ctx.R5 = Memory.Read32(_tmp_49 + 8);
                    // The saved LR is taken as the new PC instead of being put back in R14, so
                    // popping it acts as the return jump.
                    _tmp_50 = Memory.Read32(_tmp_49 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp, 4, false);
                    ctx.R13 = _tmp_49 + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_tmp_50, (_tmp_50 & 1) != 0);
                    // The usual case: the popped address matches the caller's return address, and
                    // control goes back to the caller.
                    if ((_tmp_50 & 0xFFFFFFFE) == returnAddress) goto return_found;
                    // A popped address that lands on one of this function's branch targets
                    // continues at that block.
                    switch (_tmp_50 & 0xFFFFFFFE)
                    {
                        case 0x020361A0: goto Block_20361A0;
                        case 0x020361CA: goto Block_20361CA;
                        case 0x020361D0: goto Block_20361D0;
                    }
                    // Any other address inside 0x0203616A..0x020361E3 is not a block start, so it
                    // cannot be continued and raises a jump error.
                    if ((_tmp_50 & 0xFFFFFFFE) >= 0x0203616Au && (_tmp_50 & 0xFFFFFFFE) < 0x020361E4u)
                        throw Recomp.JumpError("FUN_02036168", 0x020361D4u, _tmp_50);
                    // Addresses outside the function are taken as an indirect jump, and TailJump
                    // then gets both the call site and the expected return address.
                    uint _callSite = ctx.R14;
                    Recomp.IndirectJump(ctx, _tmp_50);
                    Recomp.TailJump(ctx, _callSite, returnAddress);
                }
            // Bit 5 of the CPSR is the Thumb state bit. Mask 0xFFFFFFDF clears only that bit, which
            // is then set from bit 0 of the return address.
            return_found:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_tmp_50 & 1) << 5), 0xFF);
            }
        }
    }
}
