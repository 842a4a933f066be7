/*
 * Builds a 40-byte local frame on the emulated ARM9 stack and records R0 and the result of
 * FUN_020A532C in its first four words. It then calls FUN_02032D04 and compares that call's
 * result, as a signed number, with the word at 0x021E5B78. If the result is not below that word,
 * the saved argument goes to FUN_020A5B64, and R0 keeps whatever that call leaves. Otherwise the
 * result indexes a 20-byte record at 0x021E7180, and the loop walks a run of 10-byte entries at
 * 0x021E770C, passing each one through the FUN_020B28D8 calls. The loop path ends with
 * FUN_020A5B2C and FUN_020B2560 and returns 1 in R0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CA0D4(RecompContext ctx)
        {
            NoteEntry(0x020CA0D4U);
            // The caller's return address with the Thumb bit cleared; the epilogue compares popped
            // return addresses against it to tell a normal return from a jump elsewhere.
            uint link = ctx.R14 & ~1U;
            // Dispatch jumps identified by block start address.
            if (HasPendingResume)
            {
                // Each label below is either the point just after a call or a branch target, so an
                // unwound run can re-enter mid-function; the first address that matches consumes
                // the pending resume.
                if (TakePendingResume(0x020CA0DEU)) goto L_020ca0de;
                if (TakePendingResume(0x020CA0F2U)) goto L_020ca0f2;
                if (TakePendingResume(0x020CA102U)) goto L_020ca102;
                if (TakePendingResume(0x020CA104U)) goto L_020ca104;
                if (TakePendingResume(0x020CA116U)) goto L_020ca116;
                if (TakePendingResume(0x020CA11AU)) goto L_020ca11a;
                if (TakePendingResume(0x020CA12CU)) goto L_020ca12c;
                if (TakePendingResume(0x020CA136U)) goto L_020ca136;
                if (TakePendingResume(0x020CA140U)) goto L_020ca140;
                if (TakePendingResume(0x020CA14AU)) goto L_020ca14a;
                if (TakePendingResume(0x020CA154U)) goto L_020ca154;
                if (TakePendingResume(0x020CA15AU)) goto L_020ca15a;
                if (TakePendingResume(0x020CA15CU)) goto L_020ca15c;
                if (TakePendingResume(0x020CA16AU)) goto L_020ca16a;
                if (TakePendingResume(0x020CA170U)) goto L_020ca170;
                if (TakePendingResume(0x020CA172U)) goto L_020ca172;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA0C0, 5, true);

            NoteBlock(ctx, 0x020CA0D4);
            // Gives the scheduler a chance to run due events before any guest state changes at
            // this block.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CA0D4);

            uint __sp_5 = ctx.R13;
            uint __ea_2 = __sp_5 - 24;
            // Pushes R3–R7 and R14 in ascending address order, 24 bytes below the old stack
            // pointer; the epilogue pops them from the same offsets.
            Write32(__ea_2, ctx.R3);
            Write32(__ea_2 + 4, ctx.R4);
            Write32(__ea_2 + 8, ctx.R5);
            Write32(__ea_2 + 12, ctx.R6);
            Write32(__ea_2 + 16, ctx.R7);
            Write32(__ea_2 + 20, ctx.R14);
            // Six consecutive word stores cost less than six separate ones, so the saving is taken
            // back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea_2, 6, true);

            ctx.R13 = __sp_5 - 24;
            // Reserves 40 bytes of locals below the saved registers; every later sp-relative
            // access falls in [sp, sp+40).
            ctx.R13 = ctx.R13 - 40;
            uint __origA_1 = ctx.R0;
            uint __origB_1 = 0;
            uint __origR_1 = __origA_1 + __origB_1;
            ctx.N = ((int)__origR_1) < 0;
            ctx.Z = __origR_1 == 0;
            ctx.C = __origR_1 < __origA_1;
            ctx.V = ((int)((__origA_1 ^ __origR_1) & (__origB_1 ^ __origR_1))) < 0;
            // R4 keeps the incoming R0 across the call, because R0 is overwritten by the callee's
            // result.
            ctx.R4 = __origR_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // Bit 0 of the stored return address marks Thumb state, so the resume point is
            // 0x020CA0DE and R14 holds 0x020CA0DF.
            ctx.R14 = 0x020CA0DF;
            PushActiveCall(0x020CA0DE);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            // If the callee began unwinding and this function cannot resume at the return point,
            // control leaves at once and the rest of the body is skipped.
            if (IsUnwinding && !TryResumeAt(0x020CA0DE)) return;
L_020ca0de: ; // from runtime resume at 0x020CA0DE or label 0x020CA0DE

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA0C0, 1, true) + CPUTiming.FetchCycles(0x020CA0E0, 9, true);

            ctx.R1 = ctx.R13;
            Write32(ctx.R13 + 8, ctx.R0);
            // The call result is stored at sp+0 and sp+8, and the saved argument at sp+4 and
            // sp+12, giving two copies of a result/argument word pair.
            Write32(ctx.R13, ctx.R0);
            uint __origA_0 = ctx.R1;
            uint __origB_0 = 0;
            uint __origR_0 = __origA_0 + __origB_0;
            ctx.C = __origR_0 < __origA_0;
            ctx.V = ((int)((__origA_0 ^ __origR_0) & (__origB_0 ^ __origR_0))) < 0;
            ctx.R0 = __origR_0;
            // FUN_02032D04 receives the frame base in R0 and 0 in R1.
            ctx.R1 = 0;
            Write32(ctx.R13 + 12, ctx.R4);
            Write32(ctx.R13 + 4, ctx.R4);
            uint __op1_4 = 0;
            ctx.N = (__op1_4 & 0x80000000U) != 0;
            ctx.Z = __op1_4 == 0;
            // R5 starts at 0 and later serves as the loop index.
            ctx.R5 = __op1_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x020CA0F3;
            PushActiveCall(0x020CA0F2);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA0F2)) return;
L_020ca0f2: ; // from runtime resume at 0x020CA0F2 or label 0x020CA0F2

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA0E0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA178);
            ctx.R1 = 0x021E5B78;
            // Loads the limit word stored at 0x021E5B78 for the comparison that follows.
            ctx.R1 = Loads.Word(ctx.R1);
            uint __op1_3 = ctx.R0;
            uint __op2_4 = ctx.R1;
            uint __oldSub_0 = __op1_3 - __op2_4;
            ctx.N = (__oldSub_0 >> 31) != 0;
            ctx.Z = __oldSub_0 == 0;
            ctx.C = __op1_3 >= __op2_4;
            ctx.V = ((int)((__op1_3 ^ __op2_4) & (__op1_3 ^ __oldSub_0))) < 0;
            // N != V is a signed less-than: if R0 is 0xFFFFFFFF (−1) and the limit is 5, the
            // branch is taken.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA104, true);
                goto L_020ca104;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA0E0, 3, true) + CPUTiming.FetchCycles(0x020CA100, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA17C);
            ctx.R1 = 0x0210D6D4;
            // Passes the saved original argument from sp+4, with a fixed address in R1.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64, true);
            ctx.R14 = 0x020CA103;
            PushActiveCall(0x020CA102);
            Funcs.FUN_020A5B64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA102)) return;
L_020ca102: ; // from runtime resume at 0x020CA102 or label 0x020CA102

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA100, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA172, true);
            // Skips the loop and exits directly, so R0 holds whatever FUN_020A5B64 left in it.
            goto L_020ca172;
L_020ca104: ; // from runtime resume at 0x020CA104 or label 0x020CA104

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA100, 9, true);
            ctx.R1 = 20;
            uint __op1_2 = ctx.R0;
            uint __op2_2 = ctx.R1;
            // Index times a 20-byte stride: an index of 3 gives offset 60, so R4 becomes
            // 0x021E71BC.
            uint __r_2 = __op1_2 * __op2_2;
            ctx.R1 = __r_2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA180);
            ctx.R2 = 0x021E7180;
            ctx.R0 = ctx.R13 + 16;
            ctx.R4 = ctx.R2 + ctx.R1;
            // The halfword at record offset 18 becomes R7, the loop's entry count; it is also
            // passed in R1 to FUN_020B2EB4 along with sp+16.
            ctx.R7 = Loads.Halfword(ctx.R4 + 18);
            uint __origA_2 = ctx.R7;
            uint __origB_2 = 0;
            uint __origR_2 = __origA_2 + __origB_2;
            ctx.N = ((int)__origR_2) < 0;
            ctx.Z = __origR_2 == 0;
            ctx.C = __origR_2 < __origA_2;
            ctx.V = ((int)((__origA_2 ^ __origR_2) & (__origB_2 ^ __origR_2))) < 0;
            ctx.R1 = __origR_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2EB4, true);
            ctx.R14 = 0x020CA117;
            PushActiveCall(0x020CA116);
            Funcs.FUN_020B2EB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA116)) return;
L_020ca116: ; // from runtime resume at 0x020CA116 or label 0x020CA116

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA100, 2, true);
            // The halfword at record offset 16 becomes R6, the first entry number; the loop is
            // entered at its test, so a count of 0 runs no iterations.
            ctx.R6 = Loads.Halfword(ctx.R4 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA15C, true);
            goto L_020ca15c;
L_020ca11a: ; // from runtime resume at 0x020CA11A or label 0x020CA11A

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA100, 3, true) + CPUTiming.FetchCycles(0x020CA120, 6, true);

            NoteBlock(ctx, 0x020CA11A);
            // This block is the loop's back-edge target, so events are checked once per iteration.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CA11A);

            ctx.R1 = ctx.R6 + ctx.R5;
            ctx.R0 = 10;
            ctx.R2 = ctx.R1;
            uint __op1_1 = ctx.R0;
            uint __op2_1 = ctx.R2;
            // Entries are 10 bytes apart: with R6 = 5 and R5 = 2, R2 = 70 and the entry sits at
            // 0x021E770C + 70.
            uint __r_1 = __op1_1 * __op2_1;
            ctx.R2 = __r_1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA184);
            ctx.R0 = 0x021E770C;
            uint __op1_0 = ctx.R0;
            uint __op2_0 = ctx.R2;
            uint __origA_4 = __op1_0;
            uint __origB_4 = __op2_0;
            uint __origR_4 = __origA_4 + __origB_4;
            ctx.N = ((int)__origR_4) < 0;
            ctx.Z = __origR_4 == 0;
            ctx.C = __origR_4 < __origA_4;
            ctx.V = ((int)((__origA_4 ^ __origR_4) & (__origB_4 ^ __origR_4))) < 0;
            ctx.R4 = __origR_4;
            // sp+28 is the scratch area that FUN_020B2E8C receives here and that the three
            // FUN_020B28D8 calls and FUN_020B2560 receive later; R1 still holds R6 + R5.
            ctx.R0 = ctx.R13 + 28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2E8C, true);
            ctx.R14 = 0x020CA12D;
            PushActiveCall(0x020CA12C);
            Funcs.FUN_020B2E8C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA12C)) return;
L_020ca12c: ; // from runtime resume at 0x020CA12C or label 0x020CA12C

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA120, 5, true);
            // Each FUN_020B28D8 call gets sp+28, a fixed address in R1 and one entry field in R2:
            // halfwords at +2 and +4, then the byte at +6.
            ctx.R2 = Loads.Halfword(ctx.R4 + 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA188);
            ctx.R1 = 0x0210D700;
            ctx.R0 = ctx.R13 + 28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA137;
            PushActiveCall(0x020CA136);
            Funcs.FUN_020B28D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA136)) return;
L_020ca136: ; // from runtime resume at 0x020CA136 or label 0x020CA136

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA120, 5, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA18C);
            ctx.R1 = 0x0210D705;
            ctx.R0 = ctx.R13 + 28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA141;
            PushActiveCall(0x020CA140);
            Funcs.FUN_020B28D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA140)) return;
L_020ca140: ; // from runtime resume at 0x020CA140 or label 0x020CA140

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA140, 5, true);
            ctx.R2 = Read8(ctx.R4 + 6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA190);
            ctx.R1 = 0x0210D70A;
            ctx.R0 = ctx.R13 + 28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA14B;
            PushActiveCall(0x020CA14A);
            Funcs.FUN_020B28D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA14A)) return;
L_020ca14a: ; // from runtime resume at 0x020CA14A or label 0x020CA14A

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA140, 5, true);
            ctx.R0 = ctx.R13 + 16;
            uint __origA_3 = ctx.R5;
            uint __origB_3 = 0;
            uint __origR_3 = __origA_3 + __origB_3;
            ctx.N = ((int)__origR_3) < 0;
            ctx.Z = __origR_3 == 0;
            ctx.C = __origR_3 < __origA_3;
            ctx.V = ((int)((__origA_3 ^ __origR_3) & (__origB_3 ^ __origR_3))) < 0;
            // FUN_020B2838 gets sp+16 in R0, the loop index in R1 and sp+28 in R2.
            ctx.R1 = __origR_3;
            ctx.R2 = ctx.R13 + 28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2838, true);
            ctx.R14 = 0x020CA155;
            PushActiveCall(0x020CA154);
            Funcs.FUN_020B2838(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA154)) return;
L_020ca154: ; // from runtime resume at 0x020CA154 or label 0x020CA154

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA140, 3, true);
            ctx.R0 = ctx.R13 + 28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x020CA15B;
            PushActiveCall(0x020CA15A);
            Funcs.FUN_020B2560(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA15A)) return;
L_020ca15a: ; // from runtime resume at 0x020CA15A or label 0x020CA15A

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA140, 1, true);
            // Advances the index; R4 is recomputed at the top of each iteration, so only R5, R6
            // and R7 carry across iterations.
            ctx.R5 = ctx.R5 + 1;
L_020ca15c: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA140, 2, true);
            uint __op1_5 = ctx.R5;
            uint __op2_5 = ctx.R7;
            uint __oldSub_2 = __op1_5 - __op2_5;
            ctx.N = (__oldSub_2 >> 31) != 0;
            ctx.Z = __oldSub_2 == 0;
            ctx.C = __op1_5 >= __op2_5;
            ctx.V = ((int)((__op1_5 ^ __op2_5) & (__op1_5 ^ __oldSub_2))) < 0;
            // Signed R5 < R7 repeats the loop: with R7 = 3 the body runs for R5 = 0, 1, 2.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA11A, true);
                goto L_020ca11a;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CA160, 5, true);
            ctx.R3 = ctx.R13 + 20;
            // FUN_020A5B2C gets the saved argument from sp+4, the words at sp+20 and sp+24 in R1
            // and R2, and sp+28 in R3.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            uint __addrRn_0 = ctx.R3;
            uint __addrIdx_0 = __addrRn_0;
            ctx.R1 = Read32(__addrIdx_0);
            ctx.R2 = Read32(__addrIdx_0 + 4);
            // The two consecutive word loads get the same burst discount as the register push.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addrIdx_0, 2, false);
            ctx.R3 = __addrRn_0 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B2C, true);
            ctx.R14 = 0x020CA16B;
            PushActiveCall(0x020CA16A);
            Funcs.FUN_020A5B2C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA16A)) return;
L_020ca16a: ; // from runtime resume at 0x020CA16A or label 0x020CA16A

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA160, 3, true);
            ctx.R0 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x020CA171;
            PushActiveCall(0x020CA170);
            Funcs.FUN_020B2560(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CA170)) return;
L_020ca170: ; // from runtime resume at 0x020CA170 or label 0x020CA170

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA160, 1, true);
            // Only the loop path ends with R0 = 1.
            uint __eff_0 = 1;
            ctx.N = (__eff_0 & 0x80000000U) != 0;
            ctx.Z = __eff_0 == 0;
            ctx.R0 = __eff_0;
L_020ca172: ; // from runtime resume at 0x020CA172 or label 0x020CA172

            uint lr_9;
            for (;;)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CA160, 2, true);
                // Releases the 40-byte local area before the saved registers are popped.
                ctx.R13 = ctx.R13 + 40;

                uint __sp_2 = ctx.R13;
                uint __ea_4 = __sp_2;
                ctx.R3 = Read32(__ea_4);
                ctx.R4 = Read32(__ea_4 + 4);
                ctx.R5 = Read32(__ea_4 + 8);
                ctx.R6 = Read32(__ea_4 + 12);
                ctx.R7 = Read32(__ea_4 + 16);
                // The return address is popped separately instead of into R14, so it can be
                // checked before control leaves.
                lr_9 = Read32(__ea_4 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea_4, 6, false);
                ctx.R13 = __sp_2 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr_9, (lr_9 & 1) != 0);
                // A popped address equal to the caller's link is an ordinary return.
                if ((lr_9 & ~1U) == link) break;
                // A popped address equal to one of this function's own block starts continues
                // inside the body.
                switch (lr_9 & ~1U)
                {
                    case 0x020CA104U: goto L_020ca104;
                    case 0x020CA11AU: goto L_020ca11a;
                    case 0x020CA15CU: goto L_020ca15c;
                    case 0x020CA172U: goto L_020ca172;
                    default: break;
                }
                // Any other address from 0x020CA0D6 up to 0x020CA193 lies inside this function but
                // is not a known block start, so it is raised as a jump error.
                if ((lr_9 & ~1U) - 0x020CA0D6U < 190) throw JumpError("FUN_020CA0D4", 0x020CA174U, lr_9);
                uint ___lr = ctx.R14;
                IndirectJump(ctx, lr_9);
                // A target outside the function is run through IndirectJump, then TailJump handles
                // the path back toward the saved link.
                TailJump(ctx, ___lr, link);
                break;
            }
            // The CPSR T bit (bit 5) is set from bit 0 of the return address, so the state matches
            // the return target.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (lr_9 & 1u) << 5, 0x000000FF);
        }
    }
}
