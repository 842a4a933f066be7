/*
 * Runs one ARM routine against the registers in ctx, the emulated Memory and the Scheduler cycle
 * counter, and leaves 0 or 1 in R0 at the epilogue. It saves R4–R7 and R14 and reserves an 84-byte
 * stack area. It passes the incoming R0 to FUN_020A532C, then builds small records in that area
 * and feeds them through FUN_02032D04 (twice), FUN_0203611C and either FUN_02029164 or
 * FUN_020326DC. The area at SP+24 goes first to FUN_020B2E8C and, on every path that reaches the
 * epilogue, once to FUN_020B2560. On the path that returns 1, the three words of the 12-byte block
 * at SP+36 go to FUN_020B28D8 before FUN_020A5B2C gets the incoming argument. Each call site has a
 * numeric ID that is used both to re-enter the body just after that call and to stop early when
 * the callee is unwinding.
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
        /// The argument arrives in ctx.R0 and the result leaves in R0. R4–R7 and R13 are restored
        /// only by the epilogue, so an early return after an unwinding call leaves them as they
        /// were at that call.
        /// </summary>
        public static void FUN_020361E4(RecompContext ctx)
        {
            Recomp.NoteEntry(33776100u);
            // Holds the caller's return address with bit 0 cleared. The epilogue compares the
            // popped return value against it to tell a plain return from a jump elsewhere.
            uint tlr_last_resume_tail = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, each check offers one call-site ID. The first ID that
            // TakePendingResume accepts skips the prologue, so nothing is pushed again, and enters
            // at the label just after that call. HasPendingResume is tested first, so the normal
            // path makes none of these calls.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776110u)) goto ret_0203625C;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776130u)) goto ret_020362DC;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776142u)) goto ret_020362EE;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776150u)) goto ret_020362FE;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776158u)) goto ret_02036358;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776184u)) goto ret_020364C0;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776204u)) goto ret_02036418;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776206u)) goto ret_0203644C;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776236u)) goto ret_020364FC;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776248u)) goto ret_02036470;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776268u)) goto ret_02036516;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776270u)) goto ret_02036484;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776276u)) goto ret_02036530;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776280u)) goto ret_02036430;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776308u)) goto ret_02036564;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776316u)) goto ret_02036578;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776328u)) goto ret_020365B8;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776338u)) goto ret_020365C0;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776348u)) goto ret_020365E0;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776358u)) goto ret_02036608;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776364u)) goto ret_02036600;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33776366u)) goto ret_0203641C;
            // Charges the fetch cost of the first block. HandleEvents runs only once the counter
            // has reached NextEvent, and this is the method's only event check.
            Scheduler.Cycles += CPUTiming.FetchCycles(33776096u, 5, true);
            Recomp.NoteBlock(ctx, 33776100u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33776100u);
            // The push stores five words upward from R13-20, so R4 lands at the lowest address and
            // R14 at R13-4.
            uint tlr_s13_o1 = ctx.R13;
            uint tlr_s13_a1 = tlr_s13_o1 - 20;
            uint tlr_s13_a_1 = tlr_s13_a1;
            Memory.Write32(tlr_s13_a_1, ctx.R4);
            Memory.Write32(tlr_s13_a_1 + 4, ctx.R5);
            Memory.Write32(tlr_s13_a_1 + 8, ctx.R6);
            Memory.Write32(tlr_s13_a_1 + 12, ctx.R7);
            Memory.Write32(tlr_s13_a_1 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tlr_s13_a_1, 5, true);
            // After these two steps R13 is 104 below its entry value: 20 bytes of saved registers
            // plus an 84-byte local area that holds every SP-relative slot used below (offsets 0
            // to 80).
            ctx.R13 = tlr_s13_o1 - 20;
            ctx.R13 = ctx.R13 - 84;
            // Copies the argument into R4 in flag-setting form. With an addend of 0, C and V
            // always come out false, while N and Z follow the copied value. The same pattern
            // recurs for every later register copy.
            uint tlr_add1_o0 = ctx.R0;
            uint tlr_add1_o2 = 0u;
            uint tlr_add1_r = tlr_add1_o0 + tlr_add1_o2;
            ctx.N = ((int)tlr_add1_r) < 0;
            ctx.Z = tlr_add1_r == 0u;
            ctx.C = tlr_add1_r < tlr_add1_o0;
            ctx.V = ((int)((tlr_add1_o0 ^ tlr_add1_r) & (tlr_add1_o2 ^ tlr_add1_r))) < 0;
            ctx.R4 = tlr_add1_r;
            // R14 is set to the call-site ID plus one, which sets bit 0. PushActiveCall and
            // PopActiveCall bracket the call. If the callee is unwinding and TryResumeAt refuses
            // this ID, the method returns at once without its epilogue.
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 33776111u;
            Recomp.PushActiveCall(33776110u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776110u)) return;
        // The FUN_020A532C result is stored at SP+8 and SP+16, and the argument in R4 at SP+12 and
        // SP+20, giving two {result, argument} pairs. R0 then points at the pair at SP+8 for
        // FUN_02032D04, with R1 = 0.
        ret_0203625C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776096u, 9, true) + CPUTiming.FetchCycles(33776128u, 1, true);
            ctx.R5 = ctx.R13 + 8;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            uint tlr_add2_o0 = ctx.R5;
            uint tlr_add2_o2 = 0u;
            uint tlr_add2_r = tlr_add2_o0 + tlr_add2_o2;
            ctx.C = tlr_add2_r < tlr_add2_o0;
            ctx.V = ((int)((tlr_add2_o0 ^ tlr_add2_r) & (tlr_add2_o2 ^ tlr_add2_r))) < 0;
            ctx.R0 = tlr_add2_r;
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13 + 20, ctx.R4);
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            // R6 = 0 is the default return value. Only ret_02036600 sets it to 1, and ret_02036530
            // clears it again.
            uint tlr_and1_r = 0u;
            ctx.N = ((int)tlr_and1_r) < 0;
            ctx.Z = tlr_and1_r == 0u;
            ctx.R6 = tlr_and1_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 33776131u;
            Recomp.PushActiveCall(33776130u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776130u)) return;
        ret_020362DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776128u, 6, true);
            // The first FUN_02032D04 result moves to R4. It is later compared against 257 and 256
            // and supplies the low 16 bits passed to FUN_020326DC. The same pair at SP+8 goes back
            // in, this time with R1 = 1.
            ctx.R4 = ctx.R0;
            uint tlr_add3_o0 = ctx.R5;
            uint tlr_add3_o2 = 0u;
            uint tlr_add3_r = tlr_add3_o0 + tlr_add3_o2;
            ctx.C = tlr_add3_r < tlr_add3_o0;
            ctx.V = ((int)((tlr_add3_o0 ^ tlr_add3_r) & (tlr_add3_o2 ^ tlr_add3_r))) < 0;
            ctx.R0 = tlr_add3_r;
            ctx.R1 = 1u;
            // R7 = 1 is a default. Only the path where FUN_0203611C returns 0 may replace it, at
            // ret_020364FC.
            uint tlr_and2_r = 1u;
            ctx.N = ((int)tlr_and2_r) < 0;
            ctx.Z = tlr_and2_r == 0u;
            ctx.R7 = tlr_and2_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 33776143u;
            Recomp.PushActiveCall(33776142u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776142u)) return;
        ret_020362EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776128u, 4, true);
            // The second FUN_02032D04 result is parked at SP+4, because R0 is needed for the SP+24
            // pointer passed to FUN_020B2E8C.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(34287244u, true);
            ctx.R14 = 33776151u;
            Recomp.PushActiveCall(33776150u);
            Funcs.FUN_020B2E8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776150u)) return;
        ret_020362FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776128u, 4, true);
            // FUN_0203611C gets the first FUN_02032D04 result in R0 and the second, reloaded from
            // SP+4, in R1.
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            uint tlr_add4_o0 = ctx.R4;
            uint tlr_add4_o2 = 0u;
            uint tlr_add4_r = tlr_add4_o0 + tlr_add4_o2;
            ctx.N = ((int)tlr_add4_r) < 0;
            ctx.Z = tlr_add4_r == 0u;
            ctx.C = tlr_add4_r < tlr_add4_o0;
            ctx.V = ((int)((tlr_add4_o0 ^ tlr_add4_r) & (tlr_add4_o2 ^ tlr_add4_r))) < 0;
            ctx.R0 = tlr_add4_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(33775900u, true);
            ctx.R14 = 33776159u;
            Recomp.PushActiveCall(33776158u);
            Funcs.FUN_0203611C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776158u)) return;
        ret_02036358:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33776128u, 1, true) + CPUTiming.FetchCycles(33776160u, 8, true);
            ctx.R2 = ctx.R13 + 36;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33776372u);
            // The 12-byte block at address 35244576 is copied to SP+36 as two words plus one. R12
            // keeps the destination SP+36 for FUN_02029164, and R2 and R3 end up eight bytes past
            // their bases.
            ctx.R3 = 35244576u;
            uint tlr_add5_o0 = ctx.R0;
            uint tlr_add5_o2 = 0u;
            uint tlr_add5_r = tlr_add5_o0 + tlr_add5_o2;
            ctx.N = ((int)tlr_add5_r) < 0;
            ctx.Z = tlr_add5_r == 0u;
            ctx.C = tlr_add5_r < tlr_add5_o0;
            ctx.V = ((int)((tlr_add5_o0 ^ tlr_add5_r) & (tlr_add5_o2 ^ tlr_add5_r))) < 0;
            ctx.R5 = tlr_add5_r;
            uint tlr_copy1_a1 = ctx.R3;
            uint tlr_copy1_a_1 = tlr_copy1_a1;
            ctx.R0 = Memory.Read32(tlr_copy1_a_1);
            ctx.R1 = Memory.Read32(tlr_copy1_a_1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tlr_copy1_a_1, 2, false);
            ctx.R3 = tlr_copy1_a1 + 8;
            ctx.R12 = ctx.R2;
            uint tlr_copy1_a0 = ctx.R2;
            uint tlr_copy1_a_0 = tlr_copy1_a0;
            Memory.Write32(tlr_copy1_a_0, ctx.R0);
            Memory.Write32(tlr_copy1_a_0 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tlr_copy1_a_0, 2, true);
            ctx.R2 = tlr_copy1_a0 + 8;
            ctx.R0 = Loads.Word(ctx.R3);
            Memory.Write32(ctx.R2, ctx.R0);
            // A zero FUN_0203611C result takes ret_0203644C. Otherwise FUN_02029164 gets SP+36 and
            // the word 44 bytes past the address in R5.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33776206u, true); goto ret_0203644C; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33776160u, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 44u);
            ctx.R0 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 33776185u;
            Recomp.PushActiveCall(33776184u);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776184u)) return;
        ret_020364C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776160u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33776376u);
            // Only Z and V are updated here, and the branch reads Z alone, so any first result
            // other than 257 goes to ret_02036430.
            ctx.R0 = 257u;
            uint tlr_sub1_a0 = ctx.R4;
            uint tlr_sub1_d0 = ctx.R0;
            uint tlr_sub1_r = tlr_sub1_a0 - tlr_sub1_d0;
            ctx.Z = tlr_sub1_r == 0u;
            ctx.V = ((int)((tlr_sub1_a0 ^ tlr_sub1_d0) & (tlr_sub1_a0 ^ tlr_sub1_r))) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33776280u, true); goto ret_02036430; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33776160u, 1, true) + CPUTiming.FetchCycles(33776192u, 3, true);
            // Shifting left 30 and then right 31 isolates bit 1 of the halfword at R5+36. For
            // example, 0x0006 becomes 0x80000000 and then 1. A set bit also goes to ret_02036430;
            // a clear bit falls through.
            ctx.R0 = Loads.Halfword(ctx.R5 + 36u);
            ctx.R0 = ctx.R0 << 30;
            uint tlr_shr1_v = ctx.R0;
            uint tlr_shr1_sh = 31;
            uint tlr_shr1_r = tlr_shr1_v >> (int)tlr_shr1_sh;
            ctx.N = ((int)tlr_shr1_r) < 0;
            ctx.Z = tlr_shr1_r == 0u;
            ctx.C = ((tlr_shr1_v >> ((int)tlr_shr1_sh - 1)) & 1u) != 0;
            ctx.R0 = tlr_shr1_r;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33776280u, true); goto ret_02036430; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33776192u, 3, true);
            // With a first result of 257 and bit 1 clear, SP+24 goes to FUN_020B2560 and the
            // method exits through ret_0203641C with R6 still 0, so it returns 0.
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
            ctx.R14 = 33776205u;
            Recomp.PushActiveCall(33776204u);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776204u)) return;
        ret_02036418:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776192u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33776366u, true);
            goto ret_0203641C;
        ret_0203644C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776192u, 9, true) + CPUTiming.FetchCycles(33776224u, 6, true);
            // This block runs when FUN_0203611C returned 0. The 3 at SP+0 sits at the bottom of
            // the stack, where the ARM calling convention places a fifth argument. R1 becomes 164
            // plus the word 12 bytes past the pointer read from address 35242192.
            ctx.R0 = 3u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33776380u);
            ctx.R1 = 35242192u;
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R3 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            ctx.R5 = ctx.R13 + 48;
            // R2 keeps only the low 16 bits of the first FUN_02032D04 result, so 0x00012345
            // becomes 0x2345. R3 takes the low 16 bits of the second result, sign-extended.
            ctx.R2 = ctx.R4 << 16;
            // Example: first result 0x0001FFFE gives R2 = 0xFFFE, and second result 0x0001FFFE
            // gives R3 = 0xFFFFFFFE (-2). R0 = R5 = SP+48 is the first argument.
            ctx.R3 = ctx.R3 << 16;
            ctx.R0 = ctx.R5;
            uint tlr_add6_o0 = ctx.R1;
            uint tlr_add6_o2 = 164u;
            uint tlr_add6_r = tlr_add6_o0 + tlr_add6_o2;
            ctx.V = ((int)((tlr_add6_o0 ^ tlr_add6_r) & (tlr_add6_o2 ^ tlr_add6_r))) < 0;
            ctx.R1 = tlr_add6_r;
            ctx.R2 = ctx.R2 >> 16;
            uint tlr_asr1_v = ctx.R3;
            uint tlr_asr1_sh = 16;
            uint tlr_asr1_r = (uint)((int)tlr_asr1_v >> (int)tlr_asr1_sh);
            ctx.N = ((int)tlr_asr1_r) < 0;
            ctx.Z = tlr_asr1_r == 0u;
            ctx.C = ((tlr_asr1_v >> ((int)tlr_asr1_sh - 1)) & 1u) != 0;
            ctx.R3 = tlr_asr1_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(33760988u, false);
            ctx.R14 = 33776237u;
            Recomp.PushActiveCall(33776236u);
            Funcs.FUN_020326DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776236u)) return;
        ret_020364FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776224u, 5, true);
            // R5 still equals SP+48, so this reads the halfword at SP+78 and keeps its bit 0; for
            // example, 0x0003 gives 1.
            ctx.R0 = Loads.Halfword(ctx.R5 + 30u);
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            uint tlr_sub2_a0 = ctx.R0;
            uint tlr_sub2_d0 = 1u;
            uint tlr_sub2_r = tlr_sub2_a0 - tlr_sub2_d0;
            ctx.Z = tlr_sub2_r == 0u;
            // When the bit is 1, R7 stays 1. When it is 0, R7 takes R6, which is still 0 on this
            // path.
            if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(33776248u, true);
            else { Scheduler.Cycles += CPUTiming.FetchCycles(33776224u, 1, true); ctx.R7 = ctx.R6; }
        ret_02036470:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776224u, 2, true);
            uint tlr_cmp1_o0 = ctx.R7;
            uint tlr_cmp1_o2 = 0u;
            uint tlr_cmp1_r = tlr_cmp1_o0 - tlr_cmp1_o2;
            ctx.N = ((int)tlr_cmp1_r) < 0;
            ctx.Z = tlr_cmp1_r == 0u;
            ctx.C = tlr_cmp1_o0 >= tlr_cmp1_o2;
            ctx.V = ((int)((tlr_cmp1_o0 ^ tlr_cmp1_o2) & (tlr_cmp1_o0 ^ tlr_cmp1_r))) < 0;
            // A nonzero R7 goes to ret_02036484, which returns 0 after FUN_020B2560. A zero R7
            // fills SP+36 through FUN_020290D4 instead.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33776270u, true); goto ret_02036484; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33776224u, 2, true) + CPUTiming.FetchCycles(33776256u, 6, true);
            // The word at SP+80, which is 32 bytes past the SP+48 pointer given to FUN_020326DC,
            // is a base p. FUN_020290D4 gets R0 = SP+36, R1 = p+4, R2 = p+8 and R3 = p+12.
            ctx.R3 = Loads.Word(ctx.R13 + 80u);
            ctx.R0 = ctx.R13 + 36;
            ctx.R2 = ctx.R3;
            ctx.R1 = ctx.R3 + 4;
            ctx.R2 = ctx.R2 + 8;
            uint tlr_add7_o0 = ctx.R3;
            uint tlr_add7_o2 = 12u;
            uint tlr_add7_r = tlr_add7_o0 + tlr_add7_o2;
            ctx.N = ((int)tlr_add7_r) < 0;
            ctx.Z = tlr_add7_r == 0u;
            ctx.C = tlr_add7_r < tlr_add7_o0;
            ctx.V = ((int)((tlr_add7_o0 ^ tlr_add7_r) & (tlr_add7_o2 ^ tlr_add7_r))) < 0;
            ctx.R3 = tlr_add7_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722580u, false);
            ctx.R14 = 33776269u;
            Recomp.PushActiveCall(33776268u);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776268u)) return;
        ret_02036516:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776256u, 1, true);
            // Both ways of filling SP+36 meet again at ret_02036430.
            Scheduler.Cycles += CPUTiming.JumpCycles(33776280u, true);
            goto ret_02036430;
        ret_02036484:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776256u, 3, true);
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
            ctx.R14 = 33776277u;
            Recomp.PushActiveCall(33776276u);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776276u)) return;
        ret_02036530:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776256u, 2, true);
            // R6 is cleared before the exit, so this path returns 0 even though R6 was already 0.
            ctx.R6 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33776366u, true);
            goto ret_0203641C;
        ret_02036430:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776256u, 4, true);
            // 1 << 8 builds 256 for the comparison with the first FUN_02032D04 result. Any value
            // other than 256 skips straight to ret_02036578.
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 << 8;
            uint tlr_sub3_a0 = ctx.R4;
            uint tlr_sub3_d0 = ctx.R0;
            uint tlr_sub3_r = tlr_sub3_a0 - tlr_sub3_d0;
            ctx.Z = tlr_sub3_r == 0u;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33776316u, true); goto ret_02036578; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33776288u, 4, true);
            // For a first result of 256, the words at SP+36, SP+40 and SP+44 are compared in turn
            // against 0x7FFFFFFF, the largest signed 32-bit value. The first match goes to
            // ret_02036564, and only when none match does the code jump past it.
            ctx.R1 = Loads.Word(ctx.R13 + 36u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33776384u);
            ctx.R0 = 2147483647u;
            uint tlr_sub4_a0 = ctx.R1;
            uint tlr_sub4_d0 = ctx.R0;
            uint tlr_sub4_r = tlr_sub4_a0 - tlr_sub4_d0;
            ctx.N = ((int)tlr_sub4_r) < 0;
            ctx.Z = tlr_sub4_r == 0u;
            ctx.C = tlr_sub4_a0 >= tlr_sub4_d0;
            ctx.V = ((int)((tlr_sub4_a0 ^ tlr_sub4_d0) & (tlr_sub4_a0 ^ tlr_sub4_r))) < 0;
            if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(33776308u, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33776288u, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 40u);
                uint tlr_sub5_a0 = ctx.R1;
                uint tlr_sub5_d0 = ctx.R0;
                uint tlr_sub5_r = tlr_sub5_a0 - tlr_sub5_d0;
                ctx.N = ((int)tlr_sub5_r) < 0;
                ctx.Z = tlr_sub5_r == 0u;
                ctx.C = tlr_sub5_a0 >= tlr_sub5_d0;
                ctx.V = ((int)((tlr_sub5_a0 ^ tlr_sub5_d0) & (tlr_sub5_a0 ^ tlr_sub5_r))) < 0;
                if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(33776308u, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33776288u, 3, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 44u);
                    uint tlr_sub6_a0 = ctx.R1;
                    uint tlr_sub6_d0 = ctx.R0;
                    uint tlr_sub6_r = tlr_sub6_a0 - tlr_sub6_d0;
                    ctx.N = ((int)tlr_sub6_r) < 0;
                    ctx.Z = tlr_sub6_r == 0u;
                    ctx.C = tlr_sub6_a0 >= tlr_sub6_d0;
                    ctx.V = ((int)((tlr_sub6_a0 ^ tlr_sub6_d0) & (tlr_sub6_a0 ^ tlr_sub6_r))) < 0;
                    // For the third word, a mismatch jumps past ret_02036564 and a match falls
                    // into it.
                    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33776316u, true); goto ret_02036578; }
                }
            }
        ret_02036564:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776288u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33776372u);
            ctx.R1 = 35244576u;
            ctx.R0 = ctx.R13 + 36;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 33776317u;
            Recomp.PushActiveCall(33776316u);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776316u)) return;
        ret_02036578:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776288u, 2, true) + CPUTiming.FetchCycles(33776320u, 4, true);
            // R4 now holds SP+24 and keeps it through the three FUN_020B28D8 calls and the final
            // FUN_020B2560. Each call gets that pointer, a constant address (34585304, then 2 and
            // 4 higher) and the next word of the SP+36 block.
            ctx.R4 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33776388u);
            ctx.R1 = 34585304u;
            ctx.R2 = Loads.Word(ctx.R13 + 36u);
            uint tlr_add8_o0 = ctx.R4;
            uint tlr_add8_o2 = 0u;
            uint tlr_add8_r = tlr_add8_o0 + tlr_add8_o2;
            ctx.N = ((int)tlr_add8_r) < 0;
            ctx.Z = tlr_add8_r == 0u;
            ctx.C = tlr_add8_r < tlr_add8_o0;
            ctx.V = ((int)((tlr_add8_o0 ^ tlr_add8_r) & (tlr_add8_o2 ^ tlr_add8_r))) < 0;
            ctx.R0 = tlr_add8_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, true);
            ctx.R14 = 33776329u;
            Recomp.PushActiveCall(33776328u);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776328u)) return;
        ret_020365B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776320u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33776392u);
            ctx.R1 = 34585306u;
            ctx.R2 = Loads.Word(ctx.R13 + 40u);
            uint tlr_add9_o0 = ctx.R4;
            uint tlr_add9_o2 = 0u;
            uint tlr_add9_r = tlr_add9_o0 + tlr_add9_o2;
            ctx.N = ((int)tlr_add9_r) < 0;
            ctx.Z = tlr_add9_r == 0u;
            ctx.C = tlr_add9_r < tlr_add9_o0;
            ctx.V = ((int)((tlr_add9_o0 ^ tlr_add9_r) & (tlr_add9_o2 ^ tlr_add9_r))) < 0;
            ctx.R0 = tlr_add9_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, true);
            ctx.R14 = 33776339u;
            Recomp.PushActiveCall(33776338u);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776338u)) return;
        ret_020365C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776320u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33776396u);
            ctx.R1 = 34585308u;
            ctx.R2 = Loads.Word(ctx.R13 + 44u);
            uint tlr_add10_o0 = ctx.R4;
            uint tlr_add10_o2 = 0u;
            uint tlr_add10_r = tlr_add10_o0 + tlr_add10_o2;
            ctx.N = ((int)tlr_add10_r) < 0;
            ctx.Z = tlr_add10_r == 0u;
            ctx.C = tlr_add10_r < tlr_add10_o0;
            ctx.V = ((int)((tlr_add10_o0 ^ tlr_add10_r) & (tlr_add10_o2 ^ tlr_add10_r))) < 0;
            ctx.R0 = tlr_add10_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, true);
            ctx.R14 = 33776349u;
            Recomp.PushActiveCall(33776348u);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776348u)) return;
        ret_020365E0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33776320u, 2, true) + CPUTiming.FetchCycles(33776352u, 3, true);
            // R0 gets the incoming argument saved at SP+12. R1 and R2 come from SP+28 and SP+32,
            // and the base update of that two-word load leaves R3 at SP+36.
            ctx.R3 = ctx.R13 + 28;
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            uint tlr_copy2_a1 = ctx.R3;
            uint tlr_copy2_a_1 = tlr_copy2_a1;
            ctx.R1 = Memory.Read32(tlr_copy2_a_1);
            ctx.R2 = Memory.Read32(tlr_copy2_a_1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tlr_copy2_a_1, 2, false);
            ctx.R3 = tlr_copy2_a1 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233132u, true);
            ctx.R14 = 33776359u;
            Recomp.PushActiveCall(33776358u);
            Funcs.FUN_020A5B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776358u)) return;
        ret_02036608:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776352u, 3, true);
            // SP+24, still in R4, goes to FUN_020B2560, and then R6 = 1 makes this path return 1.
            uint tlr_add11_o0 = ctx.R4;
            uint tlr_add11_o2 = 0u;
            uint tlr_add11_r = tlr_add11_o0 + tlr_add11_o2;
            ctx.N = ((int)tlr_add11_r) < 0;
            ctx.Z = tlr_add11_r == 0u;
            ctx.C = tlr_add11_r < tlr_add11_o0;
            ctx.V = ((int)((tlr_add11_o0 ^ tlr_add11_r) & (tlr_add11_o2 ^ tlr_add11_r))) < 0;
            ctx.R0 = tlr_add11_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
            ctx.R14 = 33776365u;
            Recomp.PushActiveCall(33776364u);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33776364u)) return;
        ret_02036600:
            Scheduler.Cycles += CPUTiming.FetchCycles(33776352u, 1, true);
            ctx.R6 = 1u;
        ret_0203641C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33776352u, 3, true);
            uint tlr_add12_o0 = ctx.R6;
            uint tlr_add12_o2 = 0u;
            uint tlr_add12_r = tlr_add12_o0 + tlr_add12_o2;
            ctx.N = ((int)tlr_add12_r) < 0;
            ctx.Z = tlr_add12_r == 0u;
            ctx.C = tlr_add12_r < tlr_add12_o0;
            ctx.V = ((int)((tlr_add12_o0 ^ tlr_add12_r) & (tlr_add12_o2 ^ tlr_add12_r))) < 0;
            ctx.R0 = tlr_add12_r;
            ctx.R13 = ctx.R13 + 84;
            uint tlr_pop1_a1 = ctx.R13;
            uint tlr_pop1_a_1 = tlr_pop1_a1;
            ctx.R4 = Memory.Read32(tlr_pop1_a_1);
            ctx.R5 = Memory.Read32(tlr_pop1_a_1 + 4);
            ctx.R6 = Memory.Read32(tlr_pop1_a_1 + 8);
            ctx.R7 = Memory.Read32(tlr_pop1_a_1 + 12);
            uint tlr_pop1_r = Memory.Read32(tlr_pop1_a_1 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tlr_pop1_a_1, 5, false);
            ctx.R13 = tlr_pop1_a1 + 20;
            // The popped value is charged as a jump, with its bit 0 as the Thumb flag. If it
            // matches the caller's return address with bit 0 ignored, the method returns normally.
            Scheduler.Cycles += CPUTiming.JumpCycles(tlr_pop1_r, (tlr_pop1_r & 1) != 0);
            if ((tlr_pop1_r & 0xFFFFFFFEu) == tlr_last_resume_tail)
            {
                // Bit 5 of CPSR is the Thumb flag. It is rebuilt from bit 0 of the return address,
                // and all other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((tlr_pop1_r & 1u) << 5), 0xFF);
                return;
            }
            // Any other popped value is matched against labels in this body. For example, a value
            // that reads 33776316 once bit 0 is cleared resumes at ret_02036578.
            switch (tlr_pop1_r & 0xFFFFFFFEu)
            {
            case 33776206u: goto ret_0203644C;
            case 33776248u: goto ret_02036470;
            case 33776270u: goto ret_02036484;
            case 33776280u: goto ret_02036430;
            case 33776308u: goto ret_02036564;
            case 33776316u: goto ret_02036578;
            case 33776366u: goto ret_0203641C;
            }
            // A value from 33776102 up to but not including 33776400 that matches no label raises
            // JumpError. A value outside that range goes to IndirectJump.
            if ((tlr_pop1_r & 0xFFFFFFFEu) is >= 33776102u and < 33776400u)
            {
                throw Recomp.JumpError("FUN_020361E4", 33776370u, tlr_pop1_r);
            }
            {
                // R14 is read before IndirectJump runs. TailJump then gets that value and the
                // entry return address, and CPSR bit 5 is rebuilt from the popped value
                // afterwards.
                uint host_dispatch_t = ctx.R14;
                Recomp.IndirectJump(ctx, tlr_pop1_r);
                Recomp.TailJump(ctx, host_dispatch_t, tlr_last_resume_tail);
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((tlr_pop1_r & 1u) << 5), 0xFF);
            }
        }
    }
}
