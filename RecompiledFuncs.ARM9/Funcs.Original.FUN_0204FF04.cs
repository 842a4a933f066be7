/*
 * Runs one Thumb-state routine against the register context ctx, adding the cost of every fetch,
 * literal read and branch to the scheduler's cycle count. It saves R3–R7 and LR, opens a 0x38-byte
 * frame, keeps the incoming R0 in R4 and in the frame, and makes a run of setup calls. Two result
 * checks then lead to one of three places: an early exit, a failure exit that stores 1 at halfword
 * 0x020fcdee, or a retry loop at 0x0204ff5c. Each loop pass gets an index from FUN_02040428, works
 * on the 0x256-byte slot at 0x021a1b8c + index * 0x256, and then either retries through
 * FUN_0203C0D8 or leaves. Three exits call FUN_020A4490 with the saved argument, and one exit
 * skips it. Any call can start an unwind, so every call site has a label that a pending resume
 * jumps back to.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using State = LibRecomp.RecompContext;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in ctx.R0 and returns in ctx.R0 whatever R4 holds at the epilogue.
        /// This method leaves R4 at 0 on the path where FUN_0203D358 returns zero and at 1 on every
        /// other path, unless a callee changes R4.
        /// </summary>
        public static void FUN_0204FF04(State ctx)
        {
            // Entry is recorded before the resume dispatch, so a re-entry after an unwind is noted
            // as well.
            NoteEntry(0x0204ff04);
            // Bit 0 of LR only marks Thumb state, so it is cleared here. The epilogue compares the
            // popped return target with this address to tell a plain return from a branch.
            var return_address = ctx.R14 & ~1u;
            // On re-entry after an unwind, this jumps straight to the label after the interrupted
            // call. The prologue does not run again, so the pushed registers and the 0x38-byte
            // frame from the first entry must still be in place.
            if (Recomp.HasPendingResume)
            {
                // Each address is a call site's return address with bit 0 cleared; for example
                // 0x0204ff0e pairs with ctx.R14 = 0x0204ff0f before FUN_020A532C.
                if (Recomp.TakePendingResume(0x0204ff0e)) goto resume_204ff0e;
                if (Recomp.TakePendingResume(0x0204ff22)) goto resume_204ff22;
                if (Recomp.TakePendingResume(0x0204ff34)) goto resume_204ff34;
                if (Recomp.TakePendingResume(0x0204ff3c)) goto resume_204ff3c;
                if (Recomp.TakePendingResume(0x0204ff4a)) goto resume_204ff4a;
                if (Recomp.TakePendingResume(0x0204ff4c)) goto resume_204ff4c;
                if (Recomp.TakePendingResume(0x0204ff52)) goto resume_204ff52;
                if (Recomp.TakePendingResume(0x0204ff56)) goto resume_204ff56;
                if (Recomp.TakePendingResume(0x0204ff5c)) goto resume_204ff5c;
                if (Recomp.TakePendingResume(0x0204ff62)) goto resume_204ff62;
                if (Recomp.TakePendingResume(0x0204ff74)) goto resume_204ff74;
                if (Recomp.TakePendingResume(0x0204ff7a)) goto resume_204ff7a;
                if (Recomp.TakePendingResume(0x0204ff82)) goto resume_204ff82;
                if (Recomp.TakePendingResume(0x0204ff8e)) goto resume_204ff8e;
                if (Recomp.TakePendingResume(0x0204ff94)) goto resume_204ff94;
                if (Recomp.TakePendingResume(0x0204ffa4)) goto resume_204ffa4;
                if (Recomp.TakePendingResume(0x0204ffb0)) goto resume_204ffb0;
                if (Recomp.TakePendingResume(0x0204ffbe)) goto resume_204ffbe;
                if (Recomp.TakePendingResume(0x0204ffc6)) goto resume_204ffc6;
                if (Recomp.TakePendingResume(0x0204ffd0)) goto resume_204ffd0;
                if (Recomp.TakePendingResume(0x0204ffde)) goto resume_204ffde;
                if (Recomp.TakePendingResume(0x0204ffe4)) goto resume_204ffe4;
                if (Recomp.TakePendingResume(0x0204ffe8)) goto resume_204ffe8;
                if (Recomp.TakePendingResume(0x0204fff4)) goto resume_204fff4;
                if (Recomp.TakePendingResume(0x0204fff6)) goto resume_204fff6;
                if (Recomp.TakePendingResume(0x0204fffa)) goto resume_204fffa;
                if (Recomp.TakePendingResume(0x0204fffc)) goto resume_204fffc;
                if (Recomp.TakePendingResume(0x02050006)) goto resume_2050006;
                if (Recomp.TakePendingResume(0x0205000c)) goto resume_205000c;
                if (Recomp.TakePendingResume(0x02050012)) goto resume_2050012;
                if (Recomp.TakePendingResume(0x0205001e)) goto resume_205001e;
                if (Recomp.TakePendingResume(0x02050024)) goto resume_2050024;
                if (Recomp.TakePendingResume(0x02050028)) goto resume_2050028;
                if (Recomp.TakePendingResume(0x0205002c)) goto resume_205002c;
            }
            // Events are handled only at block starts such as this one and the loop head, and only
            // once Cycles has reached NextEvent.
            Scheduler.Cycles += FetchCycles(0x0204ff00, 5, true);
            Recomp.NoteBlock(ctx, 0x0204ff04);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0204ff04);
            }
            // Stores R3–R7 and LR as six words below SP in ascending register order, the layout
            // the epilogue reads back from popBase. SP then drops 0x18 for these words and another
            // 0x38 for locals, so locals occupy SP+0x00..0x37 and the saved words start at
            // SP+0x38.
            var entrySp = ctx.R13;
            var pushBase = entrySp - 0x18u;
            Write32(pushBase, ctx.R3);
            Write32(pushBase + 4u, ctx.R4);
            Write32(pushBase + 8u, ctx.R5);
            Write32(pushBase + 12u, ctx.R6);
            Write32(pushBase + 16u, ctx.R7);
            Write32(pushBase + 20u, ctx.R14);
            // Subtracts the discount the cycle model gives for six sequential stores from the same
            // base.
            Scheduler.Cycles -= SequentialSaving(pushBase, 6, true);
            ctx.R13 = entrySp - 0x18u;
            ctx.R13 = ctx.R13 - 0x38u;
            // Copies the argument into R4 by adding zero. This sets N and Z from the argument and
            // always clears C and V.
            var lhs1 = ctx.R0;
            var rhs1 = 0u;
            var result1 = lhs1 + rhs1;
            ctx.N = (int)(result1) < 0;
            ctx.Z = result1 == 0u;
            ctx.C = result1 < lhs1;
            ctx.V = (int)((lhs1 ^ result1) & (rhs1 ^ result1)) < 0;
            ctx.R4 = result1;
            Scheduler.Cycles += JumpCycles(0x020a532c, true);
            // LR gets the return address with bit 0 set, so returning through it keeps Thumb
            // state. PushActiveCall and PopActiveCall bracket the call with that same address with
            // bit 0 cleared.
            ctx.R14 = 0x0204ff0fu;
            Recomp.PushActiveCall(0x0204ff0e);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If the callee began an unwind and this site is not where it resumes, the method
            // returns at once and leaves its frame on the stack. A later entry with a pending
            // resume for 0x0204ff0e lands on the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ff0e)) return;
        resume_204ff0e:
            Scheduler.Cycles += FetchCycles(0x0204ff00, 9, true) + FetchCycles(0x0204ff20, 1, true);
            // ReadWordCycles charges the literal-pool read at 0x02050034, while the word it loads,
            // 0x020fcdec, is assigned directly on the next line. Every later ReadWordCycles and
            // constant pair works the same way.
            Scheduler.Cycles += ReadWordCycles(0x02050034);
            ctx.R5 = 0x020fcdecu;
            // Stores FUN_020A532C's result at SP+0x18 and SP+0x20 and the argument at SP+0x1c and
            // SP+0x24. The exits reload SP+0x1c into R0 before calling FUN_020A4490.
            Write32(ctx.R13 + 0x20u, ctx.R0);
            Write32(ctx.R13 + 0x18u, ctx.R0);
            Write32(ctx.R13 + 0x24u, ctx.R4);
            Write32(ctx.R13 + 0x1cu, ctx.R4);
            // Sets R4 to 0 and clears the halfword at 0x020fcdee (R5 + 2). R4 is not set again on
            // the path through FUN_0203D358's zero result, which is why that path returns 0.
            var imm2 = 0u;
            ctx.N = (int)(imm2) < 0;
            ctx.Z = imm2 == 0u;
            ctx.R4 = imm2;
            Scheduler.Cycles += ReadWordCycles(0x02050038);
            ctx.R0 = 0xd9b1e1c5u;
            Write16(ctx.R5 + 0x2u, (ushort)(ctx.R4));
            Scheduler.Cycles += JumpCycles(0x0203c160, true);
            ctx.R14 = 0x0204ff23u;
            Recomp.PushActiveCall(0x0204ff22);
            FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ff22)) return;
        resume_204ff22:
            Scheduler.Cycles += FetchCycles(0x0204ff20, 9, true);
            // Zeroes the words at SP+0, SP+4 and SP+8 before the call. SP+0 is set to 0 again
            // before FUN_02076284.
            Write32(ctx.R13 + 0x0u, ctx.R4);
            Write32(ctx.R13 + 0x4u, ctx.R4);
            Scheduler.Cycles += ReadWordCycles(0x0205003c);
            ctx.R0 = 0x9228c760u;
            Scheduler.Cycles += ReadWordCycles(0x02050040);
            ctx.R1 = 0x0b2196dau;
            // FUN_02045898 gets two literal constants in R0 and R1, and zero in both R2 and R3.
            ctx.R2 = 0u;
            var imm3 = 0u;
            ctx.N = (int)(imm3) < 0;
            ctx.Z = imm3 == 0u;
            ctx.R3 = imm3;
            Write32(ctx.R13 + 0x8u, ctx.R4);
            Scheduler.Cycles += JumpCycles(0x02045898, true);
            ctx.R14 = 0x0204ff35u;
            Recomp.PushActiveCall(0x0204ff34);
            FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ff34)) return;
        resume_204ff34:
            Scheduler.Cycles += FetchCycles(0x0204ff20, 2, true);
            // Compares FUN_02045898's R0 with zero. Any nonzero result leaves through 0x02050012,
            // which sets R4 to 1.
            var lhs4 = ctx.R0;
            var rhs4 = 0u;
            var result4 = lhs4 - rhs4;
            ctx.N = (int)(result4) < 0;
            ctx.Z = result4 == 0u;
            ctx.C = lhs4 >= rhs4;
            ctx.V = (int)((lhs4 ^ rhs4) & (lhs4 ^ result4)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02050012, true);
                goto resume_2050012;
            }
            // A zero result falls through to FUN_0203D358, whose result chooses between the short
            // exit below and the loop setup at 0x0204ff4c.
            Scheduler.Cycles += FetchCycles(0x0204ff20, 2, true);
            Scheduler.Cycles += JumpCycles(0x0203d358, true);
            ctx.R14 = 0x0204ff3du;
            Recomp.PushActiveCall(0x0204ff3c);
            FUN_0203D358(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ff3c)) return;
        resume_204ff3c:
            Scheduler.Cycles += FetchCycles(0x0204ff20, 2, true);
            var lhs5 = ctx.R0;
            var rhs5 = 0u;
            var result5 = lhs5 - rhs5;
            ctx.N = (int)(result5) < 0;
            ctx.Z = result5 == 0u;
            ctx.C = lhs5 >= rhs5;
            ctx.V = (int)((lhs5 ^ rhs5) & (lhs5 ^ result5)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0204ff4c, true);
                goto resume_204ff4c;
            }
            // FUN_0203D358 returned 0: writes 1 to the halfword at R5 + 2, which relies on R5
            // still holding 0x020fcdec. It then calls FUN_0203C0D8 with the constant in R0 and
            // jumps straight to the epilogue, skipping FUN_020A4490, so R4 (0) is returned.
            Scheduler.Cycles += FetchCycles(0x0204ff40, 5, true);
            var imm6 = 1u;
            ctx.N = (int)(imm6) < 0;
            ctx.Z = imm6 == 0u;
            ctx.R0 = imm6;
            Write16(ctx.R5 + 0x2u, (ushort)(ctx.R0));
            Scheduler.Cycles += ReadWordCycles(0x02050044);
            ctx.R0 = 0x37bf80e9u;
            Scheduler.Cycles += JumpCycles(0x0203c0d8, true);
            ctx.R14 = 0x0204ff4bu;
            Recomp.PushActiveCall(0x0204ff4a);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ff4a)) return;
        resume_204ff4a:
            Scheduler.Cycles += FetchCycles(0x0204ff40, 1, true);
            Scheduler.Cycles += JumpCycles(0x0205002c, true);
            goto resume_205002c;
        // A nonzero FUN_0203D358 result comes here and calls FUN_0203C0D8 and then FUN_0203D0AC
        // before setting up the loop.
        resume_204ff4c:
            Scheduler.Cycles += FetchCycles(0x0204ff40, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x02050048);
            ctx.R0 = 0xa9db154au;
            Scheduler.Cycles += JumpCycles(0x0203c0d8, true);
            ctx.R14 = 0x0204ff53u;
            Recomp.PushActiveCall(0x0204ff52);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ff52)) return;
        resume_204ff52:
            Scheduler.Cycles += FetchCycles(0x0204ff40, 2, true);
            Scheduler.Cycles += JumpCycles(0x0203d0ac, true);
            ctx.R14 = 0x0204ff57u;
            Recomp.PushActiveCall(0x0204ff56);
            FUN_0203D0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ff56)) return;
        resume_204ff56:
            Scheduler.Cycles += FetchCycles(0x0204ff40, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x0205004c);
            // R6 becomes 0x2c3 - 0x6d = 0x256 (707 - 109 = 598), the stride the index is
            // multiplied by. R4 becomes 1, and nothing later in this method changes it.
            ctx.R6 = 0x000002c3u;
            ctx.R4 = 0x00000001u;
            ctx.R6 = ctx.R6 - 0x6du;
        // Loop head, reached by the back-branch at 0x0204fffa. Because it is a block start it
        // calls NoteBlock and can handle due events, so scheduled events still run during a long
        // series of retries.
        resume_204ff5c:
            Scheduler.Cycles += FetchCycles(0x0204ff40, 2, true) + FetchCycles(0x0204ff60, 1, true);
            Recomp.NoteBlock(ctx, 0x0204ff5c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0204ff5c);
            }
            // Passes R4 (1) in R0 to FUN_02040428. Its result becomes the index in R5.
            var lhs7 = ctx.R4;
            var rhs7 = 0u;
            var result7 = lhs7 + rhs7;
            ctx.N = (int)(result7) < 0;
            ctx.Z = result7 == 0u;
            ctx.C = result7 < lhs7;
            ctx.V = (int)((lhs7 ^ result7) & (rhs7 ^ result7)) < 0;
            ctx.R0 = result7;
            Scheduler.Cycles += JumpCycles(0x02040428, true);
            ctx.R14 = 0x0204ff63u;
            Recomp.PushActiveCall(0x0204ff62);
            FUN_02040428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ff62)) return;
        resume_204ff62:
            Scheduler.Cycles += FetchCycles(0x0204ff60, 2, true);
            // A negative index ends the loop through 0x02050012, which sets R4 to 1 and writes 1
            // to the halfword at 0x020fcdee.
            var lhs8 = ctx.R0;
            var rhs8 = 0u;
            var result8 = lhs8 + rhs8;
            ctx.N = (int)(result8) < 0;
            ctx.C = result8 < lhs8;
            ctx.V = (int)((lhs8 ^ result8) & (rhs8 ^ result8)) < 0;
            ctx.R5 = result8;
            if (ctx.N)
            {
                Scheduler.Cycles += JumpCycles(0x02050012, true);
                goto resume_2050012;
            }
            // Slot address = 0x021a1b8c + index * 0x256. For index 2 that is 0x021a1b8c + 0x4ac =
            // 0x021a2038. R7 keeps the offset so the address can be rebuilt after FUN_0203C8C0.
            Scheduler.Cycles += FetchCycles(0x0204ff60, 7, true);
            ctx.R7 = ctx.R5;
            Scheduler.Cycles += ReadWordCycles(0x02050050);
            ctx.R1 = 0x021a1b8cu;
            var product9 = ctx.R6 * ctx.R7;
            ctx.R7 = product9;
            // FUN_02025A28 gets 0xd in R0 and the slot address in R1.
            ctx.R0 = 0x0000000du;
            var lhs10 = ctx.R1;
            var rhs10 = ctx.R7;
            var result10 = lhs10 + rhs10;
            ctx.N = (int)(result10) < 0;
            ctx.Z = result10 == 0u;
            ctx.C = result10 < lhs10;
            ctx.V = (int)((lhs10 ^ result10) & (rhs10 ^ result10)) < 0;
            ctx.R1 = result10;
            Scheduler.Cycles += JumpCycles(0x02025a28, true);
            ctx.R14 = 0x0204ff75u;
            Recomp.PushActiveCall(0x0204ff74);
            FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ff74)) return;
        resume_204ff74:
            Scheduler.Cycles += FetchCycles(0x0204ff60, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x02050054);
            ctx.R0 = 0xdedc25dcu;
            Scheduler.Cycles += JumpCycles(0x0203c0d8, true);
            ctx.R14 = 0x0204ff7bu;
            Recomp.PushActiveCall(0x0204ff7a);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ff7a)) return;
        resume_204ff7a:
            Scheduler.Cycles += FetchCycles(0x0204ff60, 3, true) + FetchCycles(0x0204ff80, 1, true);
            Scheduler.Cycles += ReadWordCycles(0x0205004c);
            // FUN_0203C8C0 gets the local buffer at SP+0x28 in R0 and 0x2c3 in R1. That value is
            // the same literal word at 0x0205004c that seeded R6.
            ctx.R1 = 0x000002c3u;
            ctx.R0 = ctx.R13 + 0x28u;
            Scheduler.Cycles += JumpCycles(0x0203c8c0, true);
            ctx.R14 = 0x0204ff83u;
            Recomp.PushActiveCall(0x0204ff82);
            FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ff82)) return;
        resume_204ff82:
            Scheduler.Cycles += FetchCycles(0x0204ff80, 6, true);
            // Rebuilds the slot address from R7 and stores it at SP+0xc. FUN_02076284 later gets a
            // pointer to this word, and the FUN_02076A18 call reloads it.
            Scheduler.Cycles += ReadWordCycles(0x02050050);
            ctx.R0 = 0x021a1b8cu;
            var lhs11 = ctx.R0;
            var rhs11 = ctx.R7;
            var result11 = lhs11 + rhs11;
            ctx.N = (int)(result11) < 0;
            ctx.Z = result11 == 0u;
            ctx.C = result11 < lhs11;
            ctx.V = (int)((lhs11 ^ result11) & (rhs11 ^ result11)) < 0;
            ctx.R0 = result11;
            Write32(ctx.R13 + 0xcu, ctx.R0);
            ctx.R0 = ctx.R13 + 0x28u;
            Scheduler.Cycles += JumpCycles(0x02075d70, true);
            ctx.R14 = 0x0204ff8fu;
            Recomp.PushActiveCall(0x0204ff8e);
            FUN_02075D70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ff8e)) return;
        resume_204ff8e:
            Scheduler.Cycles += FetchCycles(0x0204ff80, 2, true);
            // If FUN_02075D70 returns zero, the loop ends at 0x02050024. That exit calls
            // FUN_020A4490 with R1 = 0 and skips the halfword write and the FUN_0205C7B4 call that
            // the other two exits make.
            var lhs12 = ctx.R0;
            var rhs12 = 0u;
            var result12 = lhs12 - rhs12;
            ctx.Z = result12 == 0u;
            ctx.C = lhs12 >= rhs12;
            ctx.V = (int)((lhs12 ^ rhs12) & (lhs12 ^ result12)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0204ff94, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x0204ff80, 1, true);
                Scheduler.Cycles += JumpCycles(0x02050024, true);
                goto resume_2050024;
            }
        // Calls FUN_02076284 with R0 = SP+0xc, R1 = 0x2c3, R2 = R4 (1), R3 = 0, and the word at
        // SP+0 set to 0.
        resume_204ff94:
            Scheduler.Cycles += FetchCycles(0x0204ff80, 6, true) + FetchCycles(0x0204ffa0, 2, true);
            ctx.R0 = 0x00000000u;
            Write32(ctx.R13 + 0x0u, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x0205004c);
            ctx.R1 = 0x000002c3u;
            ctx.R0 = ctx.R13 + 0xcu;
            var lhs13 = ctx.R4;
            var rhs13 = 0u;
            var result13 = lhs13 + rhs13;
            ctx.C = result13 < lhs13;
            ctx.V = (int)((lhs13 ^ result13) & (rhs13 ^ result13)) < 0;
            ctx.R2 = result13;
            var imm14 = 0u;
            ctx.N = (int)(imm14) < 0;
            ctx.Z = imm14 == 0u;
            ctx.R3 = imm14;
            Scheduler.Cycles += JumpCycles(0x02076284, true);
            ctx.R14 = 0x0204ffa5u;
            Recomp.PushActiveCall(0x0204ffa4);
            FUN_02076284(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ffa4)) return;
        resume_204ffa4:
            Scheduler.Cycles += FetchCycles(0x0204ffa0, 4, true);
            // R1 = ~0 = 0xFFFFFFFF, so this tests for a result of -1. On -1, R0 gets a constant
            // and the loop retries via 0x0204fff6.
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            var lhs15 = ctx.R0;
            var rhs15 = ctx.R1;
            var result15 = lhs15 - rhs15;
            ctx.N = (int)(result15) < 0;
            ctx.Z = result15 == 0u;
            ctx.C = lhs15 >= rhs15;
            ctx.V = (int)((lhs15 ^ rhs15) & (lhs15 ^ result15)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0204ffb0, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x0204ffa0, 2, true);
                Scheduler.Cycles += ReadWordCycles(0x02050058);
                ctx.R0 = 0x30d244f0u;
                Scheduler.Cycles += JumpCycles(0x0204fff6, true);
                goto resume_204fff6;
            }
        resume_204ffb0:
            Scheduler.Cycles += FetchCycles(0x0204ffa0, 5, true);
            // Reads the signed byte at 0x0219f804 + 3 = 0x0219f807 and compares it with the index
            // in R5; a match also retries, with its own constant in R0. Because the byte is read
            // as sbyte, 0xFF reads as -1 and can never equal the nonnegative index that reaches
            // this point.
            Scheduler.Cycles += ReadWordCycles(0x0205005c);
            ctx.R1 = 0x0219f804u;
            ctx.R0 = 0x00000003u;
            ctx.R0 = (uint)((sbyte)(Memory.Read8(ctx.R1 + ctx.R0)));
            var lhs16 = ctx.R0;
            var rhs16 = ctx.R5;
            var result16 = lhs16 - rhs16;
            ctx.N = (int)(result16) < 0;
            ctx.Z = result16 == 0u;
            ctx.C = lhs16 >= rhs16;
            ctx.V = (int)((lhs16 ^ rhs16) & (lhs16 ^ result16)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0204ffbe, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x0204ffa0, 2, true);
                Scheduler.Cycles += ReadWordCycles(0x02050060);
                ctx.R0 = 0x70c5f3a6u;
                Scheduler.Cycles += JumpCycles(0x0204fff6, true);
                goto resume_204fff6;
            }
        resume_204ffbe:
            Scheduler.Cycles += FetchCycles(0x0204ffa0, 1, true) + FetchCycles(0x0204ffc0, 3, true);
            // Reloads the slot address from SP+0xc and calls FUN_02076A18 with R1 = 2. Its result
            // replaces the index in R5.
            ctx.R0 = Loads.Word(ctx.R13 + 0xcu);
            var imm17 = 0x00000002u;
            ctx.N = (int)(imm17) < 0;
            ctx.Z = imm17 == 0u;
            ctx.R1 = imm17;
            Scheduler.Cycles += JumpCycles(0x02076a18, true);
            ctx.R14 = 0x0204ffc7u;
            Recomp.PushActiveCall(0x0204ffc6);
            FUN_02076A18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ffc6)) return;
        resume_204ffc6:
            Scheduler.Cycles += FetchCycles(0x0204ffc0, 5, true);
            var lhs18 = ctx.R0;
            var rhs18 = 0u;
            var result18 = lhs18 + rhs18;
            ctx.N = (int)(result18) < 0;
            ctx.Z = result18 == 0u;
            ctx.C = result18 < lhs18;
            ctx.V = (int)((lhs18 ^ result18) & (rhs18 ^ result18)) < 0;
            ctx.R5 = result18;
            // FUN_0207604C is passed SP+0x10 and SP+0x28. Afterwards only the halfword at SP+0x10
            // is read back, zero-extended.
            ctx.R0 = ctx.R13 + 0x10u;
            ctx.R1 = ctx.R13 + 0x28u;
            Scheduler.Cycles += JumpCycles(0x0207604c, true);
            ctx.R14 = 0x0204ffd1u;
            Recomp.PushActiveCall(0x0204ffd0);
            FUN_0207604C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ffd0)) return;
        resume_204ffd0:
            Scheduler.Cycles += FetchCycles(0x0204ffc0, 4, true);
            ctx.R0 = ctx.R13 + 0x10u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            // Signed compare of R5 against that halfword: N == V means R5 >= halfword, which
            // leaves the loop at 0x0204fffc. For R5 = 5 and halfword 8, 5 - 8 is negative without
            // overflow, so N != V and the pass continues.
            var lhs19 = ctx.R5;
            var rhs19 = ctx.R0;
            var result19 = lhs19 - rhs19;
            ctx.N = (int)(result19) < 0;
            ctx.Z = result19 == 0u;
            ctx.C = lhs19 >= rhs19;
            ctx.V = (int)((lhs19 ^ rhs19) & (lhs19 ^ result19)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x0204fffc, true);
                goto resume_204fffc;
            }
            // R0 becomes halfword - R5, which is positive here (8 - 5 = 3 in the example). It is
            // passed through FUN_020182C8, then FUN_020193F8 with R1 = 0x42c80000, then
            // FUN_02018244, and all three calls are charged with the Thumb flag false.
            Scheduler.Cycles += FetchCycles(0x0204ffc0, 3, true);
            var lhs20 = ctx.R0;
            var rhs20 = ctx.R5;
            var result20 = lhs20 - rhs20;
            ctx.N = (int)(result20) < 0;
            ctx.Z = result20 == 0u;
            ctx.C = lhs20 >= rhs20;
            ctx.V = (int)((lhs20 ^ rhs20) & (lhs20 ^ result20)) < 0;
            ctx.R0 = result20;
            Scheduler.Cycles += JumpCycles(0x020182c8, false);
            ctx.R14 = 0x0204ffdfu;
            Recomp.PushActiveCall(0x0204ffde);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ffde)) return;
        resume_204ffde:
            Scheduler.Cycles += FetchCycles(0x0204ffc0, 1, true) + FetchCycles(0x0204ffe0, 2, true);
            Scheduler.Cycles += ReadWordCycles(0x02050064);
            ctx.R1 = 0x42c80000u;
            Scheduler.Cycles += JumpCycles(0x020193f8, false);
            ctx.R14 = 0x0204ffe5u;
            Recomp.PushActiveCall(0x0204ffe4);
            FUN_020193F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ffe4)) return;
        resume_204ffe4:
            Scheduler.Cycles += FetchCycles(0x0204ffe0, 2, true);
            Scheduler.Cycles += JumpCycles(0x02018244, false);
            ctx.R14 = 0x0204ffe9u;
            Recomp.PushActiveCall(0x0204ffe8);
            FUN_02018244(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204ffe8)) return;
        resume_204ffe8:
            Scheduler.Cycles += FetchCycles(0x0204ffe0, 6, true);
            // Moves FUN_02018244's R0 and R1 into R2 and R3, then calls FUN_02025A78 with R0 = 0
            // and R1 = 0x020fecda.
            ctx.R3 = ctx.R1;
            var lhs21 = ctx.R0;
            var rhs21 = 0u;
            var result21 = lhs21 + rhs21;
            ctx.C = result21 < lhs21;
            ctx.V = (int)((lhs21 ^ result21) & (rhs21 ^ result21)) < 0;
            ctx.R2 = result21;
            Scheduler.Cycles += ReadWordCycles(0x02050068);
            ctx.R1 = 0x020fecdau;
            var imm22 = 0u;
            ctx.N = (int)(imm22) < 0;
            ctx.Z = imm22 == 0u;
            ctx.R0 = imm22;
            Scheduler.Cycles += JumpCycles(0x02025a78, true);
            ctx.R14 = 0x0204fff5u;
            Recomp.PushActiveCall(0x0204fff4);
            FUN_02025A78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fff4)) return;
        // After FUN_02025A78, the completed pass loads its own constant into R0 and joins the
        // shared retry tail.
        resume_204fff4:
            Scheduler.Cycles += FetchCycles(0x0204ffe0, 1, true);
            Scheduler.Cycles += ReadWordCycles(0x0205006c);
            ctx.R0 = 0xe9cca21cu;
        // Shared retry tail for a -1 result, a matching byte and a completed pass. It calls
        // FUN_0203C0D8 with whichever constant that path loaded into R0, then branches back to the
        // loop head.
        resume_204fff6:
            Scheduler.Cycles += FetchCycles(0x0204ffe0, 2, true);
            Scheduler.Cycles += JumpCycles(0x0203c0d8, true);
            ctx.R14 = 0x0204fffbu;
            Recomp.PushActiveCall(0x0204fffa);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fffa)) return;
        resume_204fffa:
            Scheduler.Cycles += FetchCycles(0x0204ffe0, 1, true);
            Scheduler.Cycles += JumpCycles(0x0204ff5c, true);
            goto resume_204ff5c;
        // Loop exit when R5 >= halfword: writes R4 (1) to the halfword at 0x020fcdee, calls
        // FUN_0203C0D8 with a constant, then calls FUN_0205C7B4 with R0 = 0.
        resume_204fffc:
            Scheduler.Cycles += FetchCycles(0x0204ffe0, 2, true) + FetchCycles(0x02050000, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x02050034);
            ctx.R0 = 0x020fcdecu;
            Write16(ctx.R0 + 0x2u, (ushort)(ctx.R4));
            Scheduler.Cycles += ReadWordCycles(0x02050070);
            ctx.R0 = 0x47d57466u;
            Scheduler.Cycles += JumpCycles(0x0203c0d8, true);
            ctx.R14 = 0x02050007u;
            Recomp.PushActiveCall(0x02050006);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050006)) return;
        resume_2050006:
            Scheduler.Cycles += FetchCycles(0x02050000, 3, true);
            var imm23 = 0u;
            ctx.N = (int)(imm23) < 0;
            ctx.Z = imm23 == 0u;
            ctx.R0 = imm23;
            Scheduler.Cycles += JumpCycles(0x0205c7b4, true);
            ctx.R14 = 0x0205000du;
            Recomp.PushActiveCall(0x0205000c);
            FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205000c)) return;
        resume_205000c:
            Scheduler.Cycles += FetchCycles(0x02050000, 3, true);
            // Passes the saved argument from SP+0x1c in R0 and R4 (1) in R1 to FUN_020A4490. The
            // other two routes into the call pass 0 in R1.
            ctx.R0 = Loads.Word(ctx.R13 + 0x1cu);
            var lhs24 = ctx.R4;
            var rhs24 = 0u;
            var result24 = lhs24 + rhs24;
            ctx.N = (int)(result24) < 0;
            ctx.Z = result24 == 0u;
            ctx.C = result24 < lhs24;
            ctx.V = (int)((lhs24 ^ result24) & (rhs24 ^ result24)) < 0;
            ctx.R1 = result24;
            Scheduler.Cycles += JumpCycles(0x02050028, true);
            goto resume_2050028;
        // Exit for a nonzero FUN_02045898 result or a negative index: sets R4 to 1 and writes it
        // to the halfword at 0x020fcdee. It then calls FUN_0203C0D8 and FUN_0205C7B4 with R0 = 0
        // and falls through to the FUN_020A4490 call with R1 = 0.
        resume_2050012:
            Scheduler.Cycles += FetchCycles(0x02050000, 6, true);
            Scheduler.Cycles += ReadWordCycles(0x02050034);
            ctx.R0 = 0x020fcdecu;
            var imm25 = 0x00000001u;
            ctx.N = (int)(imm25) < 0;
            ctx.Z = imm25 == 0u;
            ctx.R4 = imm25;
            Write16(ctx.R0 + 0x2u, (ushort)(ctx.R4));
            Scheduler.Cycles += ReadWordCycles(0x02050074);
            ctx.R0 = 0x40b8b07fu;
            Scheduler.Cycles += JumpCycles(0x0203c0d8, true);
            ctx.R14 = 0x0205001fu;
            Recomp.PushActiveCall(0x0205001e);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205001e)) return;
        resume_205001e:
            Scheduler.Cycles += FetchCycles(0x02050000, 1, true) + FetchCycles(0x02050020, 2, true);
            var imm26 = 0u;
            ctx.N = (int)(imm26) < 0;
            ctx.Z = imm26 == 0u;
            ctx.R0 = imm26;
            Scheduler.Cycles += JumpCycles(0x0205c7b4, true);
            ctx.R14 = 0x02050025u;
            Recomp.PushActiveCall(0x02050024);
            FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050024)) return;
        // Reached by falling through from the exit above, or directly when FUN_02075D70 returns
        // zero.
        resume_2050024:
            Scheduler.Cycles += FetchCycles(0x02050020, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x1cu);
            var imm27 = 0u;
            ctx.N = (int)(imm27) < 0;
            ctx.Z = imm27 == 0u;
            ctx.R1 = imm27;
        // Join point for the three exits that call FUN_020A4490: R0 holds the saved argument and
        // R1 holds 0 or 1.
        resume_2050028:
            Scheduler.Cycles += FetchCycles(0x02050020, 2, true);
            Scheduler.Cycles += JumpCycles(0x020a4490, true);
            ctx.R14 = 0x0205002du;
            Recomp.PushActiveCall(0x0205002c);
            FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205002c)) return;
        resume_205002c:
            Scheduler.Cycles += 1L + FetchCycles(0x02050020, 3, true);
            // Returns R4 in R0, with flags set by adding zero.
            var lhs28 = ctx.R4;
            var rhs28 = 0u;
            var result28 = lhs28 + rhs28;
            ctx.N = (int)(result28) < 0;
            ctx.Z = result28 == 0u;
            ctx.C = result28 < lhs28;
            ctx.V = (int)((lhs28 ^ result28) & (rhs28 ^ result28)) < 0;
            ctx.R0 = result28;
            // Frees the 0x38-byte locals and reads back R3–R7 and the saved LR from the six pushed
            // words. SP is then popSp + 0x18, its value on entry.
            var popSp = ctx.R13 + 0x38u;
            ctx.R13 = popSp;
            var popBase = popSp;
            ctx.R3 = Memory.Read32(popBase);
            ctx.R4 = Memory.Read32(popBase + 0x4u);
            ctx.R5 = Memory.Read32(popBase + 0x8u);
            ctx.R6 = Memory.Read32(popBase + 0xcu);
            ctx.R7 = Memory.Read32(popBase + 0x10u);
            var popTarget = Memory.Read32(popBase + 0x14u);
            Scheduler.Cycles -= SequentialSaving(popBase, 6, false);
            ctx.R13 = popSp + 0x18u;
            // The popped LR is charged as a jump. If it equals the entry LR with bit 0 cleared,
            // this is an ordinary return, and the label below sets the Thumb bit from it.
            Scheduler.Cycles += JumpCycles(popTarget, (popTarget & 0x1u) != 0u);
            if ((popTarget & ~1u) == return_address) goto return_address;
            // Any other popped value is treated as a branch target, and addresses of labels in
            // this method continue at that label.
            switch (popTarget & ~1u)
            {
                case 0x0204ff4cu: goto resume_204ff4c;
                case 0x0204ff5cu: goto resume_204ff5c;
                case 0x0204ff94u: goto resume_204ff94;
                case 0x0204ffb0u: goto resume_204ffb0;
                case 0x0204ffbeu: goto resume_204ffbe;
                case 0x0204fff6u: goto resume_204fff6;
                case 0x0204fffcu: goto resume_204fffc;
                case 0x02050012u: goto resume_2050012;
                case 0x02050024u: goto resume_2050024;
                case 0x02050028u: goto resume_2050028;
                case 0x0205002cu: goto resume_205002c;
                default: break;
            }
            // A target inside 0x0204ff06..0x02050077 that matches none of the labels above cannot
            // be continued here. It raises a JumpError that names the pop at 0x02050030.
            if (0x0204ff06u <= (popTarget & ~1u) && (popTarget & ~1u) < 0x02050078u)
            {
                throw Recomp.JumpError("FUN_0204FF04", 0x02050030u, popTarget);
            }
            // A target outside this method goes through the runtime's IndirectJump. TailJump then
            // receives the LR value as it was before that jump, along with this method's return
            // address.
            var savedLr = ctx.R14;
            Recomp.IndirectJump(ctx, popTarget);
            Recomp.TailJump(ctx, savedLr, return_address);
        // Copies bit 0 of the return address into CPSR bit 5, the ARM Thumb state bit, so the
        // caller resumes in the instruction set its return address asks for.
        return_address:
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((popTarget & 1u) << 5), 0xff);
        }
    }
}
