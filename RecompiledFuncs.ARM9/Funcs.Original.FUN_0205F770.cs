/*
 * Runs one ARM9 routine against a shared register context. It saves R4–R6 and the link register on
 * the emulated stack, then calls FUN_02026998 and FUN_02026E04. When the value kept from the first
 * call is nonzero, it fills fields of the block at that address through FUN_02025094,
 * FUN_020247D8, FUN_02058944 and FUN_020281F0. Every step adds to the shared scheduler cycle
 * counter. Each call site is recorded with PushActiveCall so that an unwinding run can re-enter
 * the routine at the label after that call. The exit pops the saved return address and returns,
 * jumps to a label inside the routine, or hands off to an indirect jump.
 */
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0205F770(LibRecomp.RecompContext ctx) // arm9.0x205f770
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33945456);
            // T is the caller's return address with bit 0 cleared, since bit 0 only marks Thumb
            // state; the epilogue compares popped addresses against T to recognise a plain return.
            uint T = ctx.R14 & 4294967294u;
            // On a resume after an unwind, the matching call-site address selects the label to
            // continue at. The prologue is skipped, so the stack frame and registers already in
            // ctx are used as they are.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33945468))
                    goto ret_0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33945474))
                    goto ret_1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33945492))
                    goto ret_2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33945508))
                    goto ret_3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33945520))
                    goto ret_4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33945522))
                    goto L33945522;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33945526))
                    goto L33945526;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33945532))
                    goto ret_7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33945534))
                    goto L33945534;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33945440U, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33945456);
            // Events run only once the accumulated cycles reach the next scheduled event time.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33945456);
            // Store-multiple of R4, R5, R6 and R14 below the stack pointer in ascending order. For
            // example, with R13 = 0x1000 they land at 0xFF0, 0xFF4, 0xFF8 and 0xFFC, and R13
            // becomes 0xFF0; the epilogue reads the same offsets back.
            uint R13O = ctx.R13;
            uint R13T = R13O - 16u;
            NTRModern.ARM9.Memory.Write32(R13T, ctx.R4);
            NTRModern.ARM9.Memory.Write32(R13T + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(R13T + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(R13T + 12, ctx.R14);
            {
                // The SequentialSaving amount for the four consecutive words is subtracted from
                // the counter.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(R13T, 4, true);
            }
            ctx.R13 = R13O - 16u;
            // R5 keeps the incoming R0 argument across all the calls. Adding zero copies it,
            // clears C and V, and leaves N and Z untouched.
            uint RdLHS = ctx.R0;
            uint RdOp2 = 0u;
            uint RdO = RdLHS + RdOp2;
            ctx.C = RdO < RdLHS;
            ctx.V = (int)((RdLHS ^ RdO) & (RdOp2 ^ RdO)) < 0;
            ctx.R5 = RdO;
            // R0 becomes the bitwise complement of 39, 0xFFFFFFD8 or -40 signed, with N set and Z
            // cleared; this is the argument to FUN_02026998.
            ctx.R0 = 39u;
            uint movnR0 = ~ctx.R0;
            ctx.N = (int)movnR0 < 0;
            ctx.Z = movnR0 == 0;
            ctx.R0 = movnR0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536U, true);
            // The link value is the call-site address plus one, so bit 0 flags a Thumb return.
            // PushActiveCall records the site an unwind may resume at.
            ctx.R14 = 33945469;
            LibRecomp.ARM9.Recomp.PushActiveCall(33945468);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee left an unwind running, the routine continues here only when
            // TryResumeAt accepts this call site; otherwise it returns at once.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33945468))
                return;
            ret_0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33945440U, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33945472U, 1, true);
            // R4 keeps the value returned by FUN_02026998 for the null test and all later field
            // writes.
            uint RdOp1 = ctx.R0;
            uint RdRHS = 0u;
            uint RdR = RdOp1 + RdRHS;
            ctx.N = (int)RdR < 0;
            ctx.Z = RdR == 0;
            ctx.C = RdR < RdOp1;
            ctx.V = (int)((RdOp1 ^ RdR) & (RdRHS ^ RdR)) < 0;
            ctx.R4 = RdR;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713668U, true);
            ctx.R14 = 33945475;
            LibRecomp.ARM9.Recomp.PushActiveCall(33945474);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33945474))
                return;
            ret_1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33945472U, 6, true);
            // The value FUN_02026E04 returned in R0 is used as an address: 40 goes to its first
            // word and 1 to the next. R6 keeps that 1 for a later argument.
            ctx.R1 = 40u;
            ctx.R6 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R6);
            uint CPLHS = ctx.R4;
            uint CPRHS = 0u;
            uint CPSR = CPLHS - CPRHS;
            ctx.N = (int)CPSR < 0;
            ctx.Z = CPSR == 0;
            ctx.C = CPLHS >= CPRHS;
            ctx.V = (int)((CPLHS ^ CPRHS) & (CPLHS ^ CPSR)) < 0;
            // When R4 is zero, all field setup is skipped. The routine then returns with R0 still
            // holding the address from FUN_02026E04.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33945534U, true);
                goto L33945534;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33945472U, 3, true);
                uint AdR0LHS = ctx.R4;
                uint AdR0Op2 = 0u;
                uint AdR0 = AdR0LHS + AdR0Op2;
                ctx.N = (int)AdR0 < 0;
                ctx.Z = AdR0 == 0;
                ctx.C = AdR0 < AdR0LHS;
                ctx.V = (int)((AdR0LHS ^ AdR0) & (AdR0Op2 ^ AdR0)) < 0;
                ctx.R0 = AdR0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706132U, true);
                ctx.R14 = 33945493;
                LibRecomp.ARM9.Recomp.PushActiveCall(33945492);
                Funcs.FUN_02025094(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33945492))
                    return;
            }
            ret_2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33945472U, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33945504U, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33945536U);
            // The constant is stored as the first word of the block at R4 and the saved argument
            // goes to offset 24. FUN_020247D8 then gets R0 = R4, R1 = 1 from R6 and R2 = 0.
            ctx.R0 = 34602716u;
            ctx.R1 = ctx.R6;
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            uint AdR0LHS0 = ctx.R4;
            uint AdR0Op20 = 0u;
            uint AdR00 = AdR0LHS0 + AdR0Op20;
            ctx.C = AdR00 < AdR0LHS0;
            ctx.V = (int)((AdR0LHS0 ^ AdR00) & (AdR0Op20 ^ AdR00)) < 0;
            ctx.R0 = AdR00;
            uint AdR2 = 0u;
            ctx.N = (int)AdR2 < 0;
            ctx.Z = AdR2 == 0;
            ctx.R2 = AdR2;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 24, ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703896U, true);
            ctx.R14 = 33945509;
            LibRecomp.ARM9.Recomp.PushActiveCall(33945508);
            Funcs.FUN_020247D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33945508))
                return;
            ret_3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33945504U, 2, true);
            // The compare with zero followed by the N == V test is a signed greater-or-equal
            // branch. R5 >= 0 stores 45 at offset 36. A negative R5 stores its negation there
            // instead (e.g. -3 gives 3) and also passes that value to FUN_02058944.
            uint CPLHS0 = ctx.R5;
            uint CPRHS0 = 0u;
            uint CPSR0 = CPLHS0 - CPRHS0;
            ctx.N = (int)CPSR0 < 0;
            ctx.C = CPLHS0 >= CPRHS0;
            ctx.V = (int)((CPLHS0 ^ CPRHS0) & (CPLHS0 ^ CPSR0)) < 0;
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33945522U, true);
                goto L33945522;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33945504U, 4, true);
                uint RsbR0LHS = ctx.R5;
                uint RsbR0OpRHS = 0u;
                uint RsbR0 = RsbR0OpRHS - RsbR0LHS;
                ctx.N = (int)RsbR0 < 0;
                ctx.Z = RsbR0 == 0;
                ctx.C = RsbR0OpRHS >= RsbR0LHS;
                ctx.V = (int)((RsbR0OpRHS ^ RsbR0LHS) & (RsbR0OpRHS ^ RsbR0)) < 0;
                ctx.R0 = RsbR0;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 36, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33917252U, true);
                ctx.R14 = 33945521;
                LibRecomp.ARM9.Recomp.PushActiveCall(33945520);
                Funcs.FUN_02058944(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33945520))
                    return;
            }
            ret_4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33945504U, 1, true);
            // The negative path skips the store of 45 and rejoins at the shared call.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33945526U, true);
            goto L33945526;
        L33945522:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33945504U, 2, true);
            ctx.R0 = 45u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 36, ctx.R0);
        L33945526:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33945504U, 3, true);
            // Both paths call FUN_020281F0 with R0 = 0; its result is stored at offset 32 of the
            // block at R4.
            uint MOV = 0u;
            ctx.N = (int)MOV < 0;
            ctx.Z = MOV == 0;
            ctx.R0 = MOV;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33718768U, false);
            ctx.R14 = 33945533;
            LibRecomp.ARM9.Recomp.PushActiveCall(33945532);
            Funcs.FUN_020281F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33945532))
                return;
            ret_7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33945504U, 1, true);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 32, ctx.R0);
        L33945534:;
            uint LDMPC;
            // The do/while(false) block lets break leave the pop-and-dispatch step. A goto to
            // L33945534 pops another frame.
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33945504U, 1, true);
                uint LDM = ctx.R13;
                uint LDMO = LDM;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(LDMO);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(LDMO + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(LDMO + 8);
                LDMPC = NTRModern.ARM9.Memory.Read32(LDMO + 12);
                {
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(LDMO, 4, false);
                }
                // Adding 16 undoes the frame, restoring R13 to its value on entry.
                ctx.R13 = LDM + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(LDMPC, (LDMPC & 1) != 0);
                // A popped address equal to T is a normal return. Addresses of labels inside this
                // routine continue there, any other address within its range raises JumpError, and
                // addresses outside go through IndirectJump and then TailJump with the link
                // register captured beforehand.
                if ((LDMPC & 4294967294u) == T)
                {
                    break;
                }
                else if ((LDMPC & 4294967294u) == 33945522)
                {
                    goto L33945522;
                }
                else if ((LDMPC & 4294967294u) == 33945526)
                {
                    goto L33945526;
                }
                else if ((LDMPC & 4294967294u) == 33945534)
                {
                    goto L33945534;
                }
                else if ((LDMPC & 4294967294u) >= 33945458 && (LDMPC & 4294967294u) < 33945540)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205F770", 33945534, LDMPC);
                }
                else
                {
                    uint R14T = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, LDMPC);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, R14T, T);
                }
            } while (false);
            // Bit 5 of CPSR, the Thumb state bit, is replaced by bit 0 of the popped address. An
            // odd return address sets it and an even one clears it.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((LDMPC & 1) << 5), 0xFF);
        }
    }
}
