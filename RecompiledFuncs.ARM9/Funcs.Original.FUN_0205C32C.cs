/*
 * Runs the ARM9 Thumb routine at guest address 0x0205C32C on the register context ctx. It adds the
 * cost of each step to Scheduler.Cycles and sets the guest flags N, Z, C and V as the instructions
 * would. It saves R4–R6 and the return address on the guest stack, then picks a path from the
 * entry R0 and R1. When both are non-zero, it runs a fixed chain of helper calls on the block at
 * Word(0x0219E1EC) + 0xC0, stores a value in the word at 0x0219C078 + 0x68, passes that word to
 * FUN_0205C464 and clears it. When either is zero, FUN_0205C0EC decides whether anything further
 * happens, and the entry R0 selects between a longer chain and a shorter one. Each call can unwind
 * out and later re-enter at its resume label, and each of the three exits returns normally or
 * dispatches elsewhere when the popped return address changed.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;
public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its inputs in ctx.R0, ctx.R1 and the return address in ctx.R14. Each of the three
        /// exits reloads R4, R5 and R6 from the frame pushed at entry, so a normal return hands
        /// them back with the values they had on entry.
        /// </summary>
        public static void FUN_0205C32C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205C32Cu);
            // The caller's return address with the Thumb bit cleared, e.g. R14 = 0x02001235 gives
            // 0x02001234. Each exit compares the popped return address against this to tell a
            // plain return from a redirected one.
            uint CALL_TARGET = ctx.R14 & 0xFFFFFFFEu;
            // On re-entry after an unwind, a matching pending address jumps straight to the label
            // after that call or to a local branch target. This skips the prologue, so the frame
            // left on the guest stack by the earlier run is used as it stands.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205C344u)) goto RESUME_0205C344;
                if (Recomp.TakePendingResume(0x0205C34Eu)) goto RESUME_0205C34E;
                if (Recomp.TakePendingResume(0x0205C358u)) goto RESUME_0205C358;
                if (Recomp.TakePendingResume(0x0205C360u)) goto RESUME_0205C360;
                if (Recomp.TakePendingResume(0x0205C366u)) goto RESUME_0205C366;
                if (Recomp.TakePendingResume(0x0205C37Au)) goto RESUME_0205C37A;
                if (Recomp.TakePendingResume(0x0205C37Cu)) goto L_0205C37C;
                if (Recomp.TakePendingResume(0x0205C384u)) goto RESUME_0205C384;
                if (Recomp.TakePendingResume(0x0205C388u)) goto RESUME_0205C388;
                if (Recomp.TakePendingResume(0x0205C396u)) goto RESUME_0205C396;
                if (Recomp.TakePendingResume(0x0205C39Cu)) goto RESUME_0205C39C;
                if (Recomp.TakePendingResume(0x0205C3A0u)) goto L_0205C3A0;
                if (Recomp.TakePendingResume(0x0205C3A8u)) goto RESUME_0205C3A8;
                if (Recomp.TakePendingResume(0x0205C3BEu)) goto RESUME_0205C3BE;
                if (Recomp.TakePendingResume(0x0205C3C8u)) goto RESUME_0205C3C8;
                if (Recomp.TakePendingResume(0x0205C3D2u)) goto RESUME_0205C3D2;
                if (Recomp.TakePendingResume(0x0205C3D6u)) goto RESUME_0205C3D6;
                if (Recomp.TakePendingResume(0x0205C3E6u)) goto RESUME_0205C3E6;
                if (Recomp.TakePendingResume(0x0205C3ECu)) goto RESUME_0205C3EC;
                if (Recomp.TakePendingResume(0x0205C400u)) goto RESUME_0205C400;
                if (Recomp.TakePendingResume(0x0205C402u)) goto L_0205C402;
                if (Recomp.TakePendingResume(0x0205C408u)) goto L_0205C408;
                if (Recomp.TakePendingResume(0x0205C416u)) goto RESUME_0205C416;
                if (Recomp.TakePendingResume(0x0205C422u)) goto RESUME_0205C422;
                if (Recomp.TakePendingResume(0x0205C424u)) goto L_0205C424;
            }
            // Charges fetch cycles for the entry block. Once the running total reaches NextEvent,
            // HandleEvents runs before any guest register or memory is changed.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C320u, 3, true);
            Recomp.NoteBlock(ctx, 0x0205C32Cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0205C32Cu);
            }
            // Pushes R4, R5, R6 and R14 as one descending block. The lowest register goes at the
            // new SP, so the return address sits at SP + 0xC, and every exit reads it back from
            // there.
            uint __d_0 = ctx.R13;
            uint __da_0 = __d_0 - 16u;
            Write32(__da_0, ctx.R4);
            Write32(__da_0 + 0x4u, ctx.R5);
            Write32(__da_0 + 0x8u, ctx.R6);
            Write32(__da_0 + 0xCu, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(__da_0, 4, true);
            // SP is lowered only after the four stores; each exit releases exactly these 16 bytes.
            ctx.R13 = __d_0 - 16u;
            // The entry R0 is kept in R5 for the later paths. A zero R0 or a zero R1 sends control
            // to L_0205C3A0 instead of the main sequence.
            uint __i_0 = ctx.R0;
            ctx.Z = 0u == __i_0;
            ctx.R5 = __i_0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0205C3A0u, true);
                goto L_0205C3A0;
            }
            Cycles += CPUTiming.FetchCycles(0x0205C320u, 2, true);
            uint __r_0 = ctx.R1;
            ctx.Z = 0u == __r_0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0205C3A0u, true);
                goto L_0205C3A0;
            }
            Cycles += CPUTiming.FetchCycles(0x0205C320u, 5, true) + CPUTiming.FetchCycles(0x0205C340u, 2, true);
            // Charges a word read at 0x0205C428 for the constant loaded next. R4 becomes the word
            // stored at 0x0219E1EC plus 0xC0, and stays the block argument for the next several
            // calls.
            Cycles += CPUTiming.ReadWordCycles(0x0205C428u);
            ctx.R0 = 0x0219E1ECu;
            ctx.R1 = 0u;
            ctx.R4 = Word(ctx.R0);
            ctx.R4 = 0xC0u + ctx.R4;
            // R0 takes R4 through an add of zero, so C and V always come out false and N and Z
            // follow the value. Every add of 0 in this method sets the flags this way.
            uint __obj = ctx.R4;
            uint __c0 = 0u;
            uint __sum = __obj + __c0;
            ctx.N = (int)(__sum) < 0;
            ctx.Z = 0u == __sum;
            ctx.C = __sum < __obj;
            ctx.V = (int)((__obj ^ __sum) & (__c0 ^ __sum)) < 0;
            ctx.R0 = __sum;
            // R14 gets the resume address with bit 0 set (0x0205C344 | 1 = 0x0205C345), so the
            // callee returns in Thumb state. PushActiveCall records the same address so that an
            // unwind can name where this frame stopped.
            Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
            ctx.R14 = 0x0205C345u;
            Recomp.PushActiveCall(0x0205C344u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and TryResumeAt does not pick this address, the
            // method returns without popping its frame. That frame waits on the guest stack for a
            // later entry with a pending resume at 0x0205C344. Every call below follows this
            // pattern.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C344u)) return;
            RESUME_0205C344:
            Cycles += CPUTiming.FetchCycles(0x0205C340u, 5, true);
            Cycles += CPUTiming.ReadWordCycles(0x0205C42Cu);
            // Arguments for FUN_01FF9A60: R0 = 0x020E4570, R1 = the block in R4, R2 = 0x30. This
            // call is charged a flat 2 cycles instead of JumpCycles.
            ctx.R0 = 0x020E4570u;
            uint __lo_0 = ctx.R4;
            uint __hi_0 = 0u;
            uint __sum_0 = __lo_0 + __hi_0;
            ctx.C = __sum_0 < __lo_0;
            ctx.V = (int)((__lo_0 ^ __sum_0) & (__hi_0 ^ __sum_0)) < 0;
            ctx.R1 = __sum_0;
            uint __imm = 0x30u;
            ctx.N = (int)(__imm) < 0;
            ctx.Z = __imm == 0u;
            ctx.R2 = __imm;
            Cycles += 2L;
            ctx.R14 = 0x0205C34Fu;
            Recomp.PushActiveCall(0x0205C34Eu);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C34Eu)) return;
            RESUME_0205C34E:
            Cycles += CPUTiming.FetchCycles(0x0205C340u, 5, true);
            uint __obj_0 = ctx.R4;
            uint __c0_0 = 0u;
            uint __sum_1 = __obj_0 + __c0_0;
            ctx.C = __sum_1 < __obj_0;
            ctx.V = (int)((__obj_0 ^ __sum_1) & (__c0_0 ^ __sum_1)) < 0;
            ctx.R0 = __sum_1;
            ctx.R1 = 1u;
            uint __imm_0 = 0x1u;
            ctx.N = (int)(__imm_0) < 0;
            ctx.Z = __imm_0 == 0u;
            // R6 = 1 survives the next calls and is later written at offset 4 of the address
            // returned by FUN_02026E04.
            ctx.R6 = __imm_0;
            Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
            ctx.R14 = 0x0205C359u;
            Recomp.PushActiveCall(0x0205C358u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C358u)) return;
            RESUME_0205C358:
            Cycles += CPUTiming.FetchCycles(0x0205C340u, 4, true);
            // R0 = 1 - 0x21 wraps to 0xFFFFFFE0 (-32 as signed), so N is set and C is clear. That
            // value is the argument to FUN_02026998.
            ctx.R0 = 0x1u;
            uint __v = ctx.R0;
            uint __imm_1 = 0x21u;
            uint __diff = __v - __imm_1;
            ctx.N = (int)(__diff) < 0;
            ctx.Z = 0u == __diff;
            ctx.C = __v >= __imm_1;
            ctx.V = (int)((__v ^ __imm_1) & (__v ^ __diff)) < 0;
            ctx.R0 = __diff;
            Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            ctx.R14 = 0x0205C361u;
            Recomp.PushActiveCall(0x0205C360u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C360u)) return;
            RESUME_0205C360:
            Cycles += CPUTiming.FetchCycles(0x0205C360u, 3, true);
            uint __v_0 = ctx.R0;
            uint __imm_2 = 0u;
            uint __sum_2 = __v_0 + __imm_2;
            ctx.N = (int)(__sum_2) < 0;
            ctx.Z = 0u == __sum_2;
            ctx.C = __sum_2 < __v_0;
            ctx.V = (int)((__v_0 ^ __sum_2) & (__imm_2 ^ __sum_2)) < 0;
            // The result of FUN_02026998 is saved in R5 before FUN_02026E04 overwrites R0. If it
            // is zero, FUN_0205C438 is skipped later.
            ctx.R5 = __sum_2;
            Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            ctx.R14 = 0x0205C367u;
            Recomp.PushActiveCall(0x0205C366u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C366u)) return;
            RESUME_0205C366:
            Cycles += CPUTiming.FetchCycles(0x0205C360u, 5, true);
            // Writes 0x20 and then R6 (1) into the first two words at the address FUN_02026E04
            // returned in R0.
            ctx.R1 = 0x20u;
            Write32(ctx.R0, ctx.R1);
            Write32(ctx.R0 + 0x4u, ctx.R6);
            // Compares R5 with 0. If Z is set, FUN_02026998 gave 0, and R5 stays 0 for the store
            // at L_0205C37C.
            uint __cmp = ctx.R5;
            uint __imm_3 = 0u;
            uint __diff_0 = __cmp - __imm_3;
            ctx.N = (int)(__diff_0) < 0;
            ctx.Z = 0u == __diff_0;
            ctx.C = __cmp >= __imm_3;
            ctx.V = (int)((__cmp ^ __imm_3) & (__cmp ^ __diff_0)) < 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0205C37Cu, true);
                goto L_0205C37C;
            }
            Cycles += CPUTiming.FetchCycles(0x0205C360u, 5, true);
            // Otherwise FUN_0205C438 gets the saved value in R0 and R4 + 0x1C in R1, and its
            // result replaces R5.
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint __obj_1 = ctx.R1;
            uint __c0_1 = 0x1Cu;
            uint __sum_3 = __obj_1 + __c0_1;
            ctx.N = (int)(__sum_3) < 0;
            ctx.Z = 0u == __sum_3;
            ctx.C = __sum_3 < __obj_1;
            ctx.V = (int)((__obj_1 ^ __sum_3) & (__c0_1 ^ __sum_3)) < 0;
            ctx.R1 = __sum_3;
            Cycles += CPUTiming.JumpCycles(0x0205C438u, true);
            ctx.R14 = 0x0205C37Bu;
            Recomp.PushActiveCall(0x0205C37Au);
            Funcs.FUN_0205C438(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C37Au)) return;
            RESUME_0205C37A:
            Cycles += CPUTiming.FetchCycles(0x0205C360u, 1, true);
            uint __v_1 = ctx.R0;
            uint __imm_4 = 0u;
            uint __sum_4 = __v_1 + __imm_4;
            ctx.N = (int)(__sum_4) < 0;
            ctx.Z = 0u == __sum_4;
            ctx.C = __sum_4 < __v_1;
            ctx.V = (int)((__v_1 ^ __sum_4) & (__imm_4 ^ __sum_4)) < 0;
            ctx.R5 = __sum_4;
            // Both branches meet here with R5 holding either 0 or the FUN_0205C438 result, and
            // that value is stored at 0x0219C078 + 0x68. R6 keeps 0x0219C078 for the reload after
            // the next three calls. When an exit dispatches here, R4–R6 are whatever that exit
            // just popped.
            L_0205C37C:
            Cycles += CPUTiming.FetchCycles(0x0205C360u, 2, true) + CPUTiming.FetchCycles(0x0205C380u, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x0205C430u);
            ctx.R6 = 0x0219C078u;
            Write32((ctx.R6 + 0x68u), ctx.R5);
            Cycles += CPUTiming.JumpCycles(0x0205BBF4u, true);
            ctx.R14 = 0x0205C385u;
            Recomp.PushActiveCall(0x0205C384u);
            Funcs.FUN_0205BBF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C384u)) return;
            RESUME_0205C384:
            Cycles += CPUTiming.FetchCycles(0x0205C380u, 2, true);
            Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x0205C389u;
            Recomp.PushActiveCall(0x0205C388u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C388u)) return;
            RESUME_0205C388:
            Cycles += CPUTiming.FetchCycles(0x0205C380u, 7, true);
            // Writes 1 at offset 0x10 of the block, then calls FUN_0206A638 with the block and 0.
            // R4 is zeroed here for the final store.
            ctx.R0 = 0x1u;
            Write32((ctx.R4 + 0x10u), ctx.R0);
            uint __obj_2 = ctx.R4;
            uint __c0_2 = 0u;
            uint __sum_5 = __obj_2 + __c0_2;
            ctx.C = __sum_5 < __obj_2;
            ctx.V = (int)((__obj_2 ^ __sum_5) & (__c0_2 ^ __sum_5)) < 0;
            ctx.R0 = __sum_5;
            ctx.R1 = 0u;
            uint __imm_5 = 0u;
            ctx.N = (int)(__imm_5) < 0;
            ctx.Z = __imm_5 == 0u;
            ctx.R4 = __imm_5;
            Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
            ctx.R14 = 0x0205C397u;
            Recomp.PushActiveCall(0x0205C396u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C396u)) return;
            RESUME_0205C396:
            Cycles += CPUTiming.FetchCycles(0x0205C380u, 3, true);
            // Reads the slot back through R6, so this step relies on R6 still holding 0x0219C078
            // after the calls since L_0205C37C. The slot's value becomes the argument to
            // FUN_0205C464.
            ctx.R0 = Word(ctx.R6 + 0x68u);
            Cycles += CPUTiming.JumpCycles(0x0205C464u, true);
            ctx.R14 = 0x0205C39Du;
            Recomp.PushActiveCall(0x0205C39Cu);
            Funcs.FUN_0205C464(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C39Cu)) return;
            RESUME_0205C39C:
            Cycles += 1L + CPUTiming.FetchCycles(0x0205C380u, 2, true);
            // After FUN_0205C464 has been given the slot's value, the slot is set to 0 from R4.
            // The frame is then popped.
            Write32((ctx.R6 + 0x68u), ctx.R4);
            uint __d_1 = ctx.R13;
            uint __da_1 = __d_1;
            ctx.R4 = Read32(__da_1);
            ctx.R5 = Read32(__da_1 + 0x4u);
            ctx.R6 = Read32(__da_1 + 0x8u);
            uint __r15 = Read32(__da_1 + 0xCu);
            // Cycles is reduced by SequentialSaving for the four consecutive words read from the
            // frame, as at the push.
            Cycles -= CPUTiming.SequentialSaving(__da_1, 4, false);
            ctx.R13 = __d_1 + 16u;
            // Bit 0 of the popped address tells JumpCycles whether the target is Thumb code.
            Cycles += CPUTiming.JumpCycles(__r15, (__r15 & 0x1u) != 0u);
            uint __target;
            // A popped address equal to CALL_TARGET is a normal return. Any other address is
            // handled in order: one of the five local branch targets continues inside this method
            // with the registers just loaded; an address in [0x0205C32E, 0x0205C438) that is not
            // one of them throws JumpError; anything else goes through IndirectJump and then
            // TailJump.
            if (((__r15) & ~0x1u) != CALL_TARGET)
            {
                switch ((__r15) & ~0x1u)
                {
                    case 0x0205C37C: goto L_0205C37C;
                    case 0x0205C3A0: goto L_0205C3A0;
                }
                switch ((__r15) & ~0x1u)
                {
                    case 0x0205C402: goto L_0205C402;
                    case 0x0205C408: goto L_0205C408;
                    case 0x0205C424: goto L_0205C424;
                }
                // The unsigned subtraction checks both bounds in one test, since 0x0205C32E +
                // 0x10A = 0x0205C438 and any lower address wraps to a large value. For example,
                // 0x0205C400 - 0x0205C32E = 0xD2 < 0x10A, so it throws.
                if (((__r15 & ~0x1u) - 0x0205C32Eu) < 0x10Au) { throw Recomp.JumpError("FUN_0205C32C", 0x205C39Eu, __r15); }
                // R14 is captured before IndirectJump runs, and TailJump receives it together with
                // CALL_TARGET.
                __target = ctx.R14;
                Recomp.IndirectJump(ctx, __r15);
                Recomp.TailJump(ctx, __target, CALL_TARGET);
            }
            // CPSR bit 5 (T) is set from bit 0 of the return address, and the other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__r15 & 1u) << 5), 0xFF);
            return;
            // Reached when the entry R0 or R1 was 0, with R5 still holding the entry R0.
            // FUN_0205C0EC is called with R0 = 4 and R1 = that value. A zero result ends the
            // method at L_0205C424 with nothing else done.
            L_0205C3A0:
            Cycles += CPUTiming.FetchCycles(0x0205C3A0u, 4, true);
            ctx.R0 = 4u;
            uint __v_2 = ctx.R5;
            uint __imm_6 = 0u;
            uint __sum_6 = __v_2 + __imm_6;
            ctx.N = (int)(__sum_6) < 0;
            ctx.Z = 0u == __sum_6;
            ctx.C = __sum_6 < __v_2;
            ctx.V = (int)((__v_2 ^ __sum_6) & (__imm_6 ^ __sum_6)) < 0;
            ctx.R1 = __sum_6;
            Cycles += CPUTiming.JumpCycles(0x0205C0ECu, true);
            ctx.R14 = 0x0205C3A9u;
            Recomp.PushActiveCall(0x0205C3A8u);
            Funcs.FUN_0205C0EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C3A8u)) return;
            RESUME_0205C3A8:
            Cycles += CPUTiming.FetchCycles(0x0205C3A0u, 2, true);
            uint __v_3 = ctx.R0;
            uint __imm_7 = 0u;
            uint __diff_1 = __v_3 - __imm_7;
            ctx.N = (int)(__diff_1) < 0;
            ctx.Z = 0u == __diff_1;
            ctx.C = __v_3 >= __imm_7;
            ctx.V = (int)((__v_3 ^ __imm_7) & (__v_3 ^ __diff_1)) < 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0205C424u, true);
                goto L_0205C424;
            }
            // R4 is loaded here because this path never set it. A zero entry R0 then goes to
            // L_0205C408. A non-zero one, meaning R1 was the zero, repeats the helper chain of the
            // main path.
            Cycles += CPUTiming.FetchCycles(0x0205C3A0u, 5, true);
            Cycles += CPUTiming.ReadWordCycles(0x0205C428u);
            ctx.R0 = 0x0219E1ECu;
            ctx.R4 = Word(ctx.R0);
            ctx.R4 = 0xC0u + ctx.R4;
            uint __r5 = ctx.R5;
            ctx.Z = 0u == __r5;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0205C408u, true);
                goto L_0205C408;
            }
            Cycles += CPUTiming.FetchCycles(0x0205C3A0u, 4, true);
            uint __obj_3 = ctx.R4;
            uint __c0_3 = 0u;
            uint __sum_7 = __obj_3 + __c0_3;
            ctx.C = __sum_7 < __obj_3;
            ctx.V = (int)((__obj_3 ^ __sum_7) & (__c0_3 ^ __sum_7)) < 0;
            ctx.R0 = __sum_7;
            uint __imm_8 = 0u;
            ctx.N = (int)(__imm_8) < 0;
            ctx.Z = 0u == __imm_8;
            ctx.R1 = __imm_8;
            Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
            ctx.R14 = 0x0205C3BFu;
            Recomp.PushActiveCall(0x0205C3BEu);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C3BEu)) return;
            RESUME_0205C3BE:
            Cycles += CPUTiming.FetchCycles(0x0205C3A0u, 1, true) + CPUTiming.FetchCycles(0x0205C3C0u, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x0205C434u);
            ctx.R0 = 0x020E45A0u;
            uint __obj_4 = ctx.R4;
            uint __c0_4 = 0u;
            uint __sum_8 = __obj_4 + __c0_4;
            ctx.C = __sum_8 < __obj_4;
            ctx.V = (int)((__obj_4 ^ __sum_8) & (__c0_4 ^ __sum_8)) < 0;
            ctx.R1 = __sum_8;
            uint __imm_9 = 0x30u;
            ctx.N = (int)(__imm_9) < 0;
            ctx.Z = __imm_9 == 0u;
            ctx.R2 = __imm_9;
            Cycles += 2L;
            ctx.R14 = 0x0205C3C9u;
            Recomp.PushActiveCall(0x0205C3C8u);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C3C8u)) return;
            RESUME_0205C3C8:
            Cycles += CPUTiming.FetchCycles(0x0205C3C0u, 5, true);
            uint __obj_5 = ctx.R4;
            uint __c0_5 = 0u;
            uint __sum_9 = __obj_5 + __c0_5;
            ctx.C = __sum_9 < __obj_5;
            ctx.V = (int)((__obj_5 ^ __sum_9) & (__c0_5 ^ __sum_9)) < 0;
            ctx.R0 = __sum_9;
            ctx.R1 = 1u;
            uint __imm_10 = 0x1u;
            ctx.N = (int)(__imm_10) < 0;
            ctx.Z = __imm_10 == 0u;
            ctx.R6 = __imm_10;
            Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
            ctx.R14 = 0x0205C3D3u;
            Recomp.PushActiveCall(0x0205C3D2u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C3D2u)) return;
            RESUME_0205C3D2:
            Cycles += CPUTiming.FetchCycles(0x0205C3C0u, 2, true);
            Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x0205C3D7u;
            Recomp.PushActiveCall(0x0205C3D6u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C3D6u)) return;
            RESUME_0205C3D6:
            Cycles += CPUTiming.FetchCycles(0x0205C3C0u, 4, true);
            // Unlike the main path, this one checks the slot at 0x0219C078 + 0x68 first. If the
            // slot is non-zero, it returns through L_0205C424 and leaves the slot untouched.
            Cycles += CPUTiming.ReadWordCycles(0x0205C430u);
            ctx.R0 = 0x0219C078u;
            ctx.R0 = Word(ctx.R0 + 0x68u);
            uint __v_4 = ctx.R0;
            uint __imm_11 = 0u;
            uint __diff_2 = __v_4 - __imm_11;
            ctx.N = (int)(__diff_2) < 0;
            ctx.Z = 0u == __diff_2;
            ctx.C = __v_4 >= __imm_11;
            ctx.V = (int)((__v_4 ^ __imm_11) & (__v_4 ^ __diff_2)) < 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0205C424u, true);
                goto L_0205C424;
            }
            // R6 is 1 here, so R0 = 1 - 0x21 = 0xFFFFFFE0, as on the main path.
            Cycles += CPUTiming.FetchCycles(0x0205C3C0u, 1, true) + CPUTiming.FetchCycles(0x0205C3E0u, 3, true);
            ctx.R0 = ctx.R6;
            uint __v_5 = ctx.R0;
            uint __imm_12 = 0x21u;
            uint __diff_3 = __v_5 - __imm_12;
            ctx.N = (int)(__diff_3) < 0;
            ctx.Z = 0u == __diff_3;
            ctx.C = __v_5 >= __imm_12;
            ctx.V = (int)((__v_5 ^ __imm_12) & (__v_5 ^ __diff_3)) < 0;
            ctx.R0 = __diff_3;
            Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            ctx.R14 = 0x0205C3E7u;
            Recomp.PushActiveCall(0x0205C3E6u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C3E6u)) return;
            RESUME_0205C3E6:
            Cycles += CPUTiming.FetchCycles(0x0205C3E0u, 3, true);
            uint __v_6 = ctx.R0;
            uint __imm_13 = 0u;
            uint __sum_10 = __v_6 + __imm_13;
            ctx.N = (int)(__sum_10) < 0;
            ctx.Z = 0u == __sum_10;
            ctx.C = __sum_10 < __v_6;
            ctx.V = (int)((__v_6 ^ __sum_10) & (__imm_13 ^ __sum_10)) < 0;
            ctx.R5 = __sum_10;
            Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            ctx.R14 = 0x0205C3EDu;
            Recomp.PushActiveCall(0x0205C3ECu);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C3ECu)) return;
            RESUME_0205C3EC:
            Cycles += CPUTiming.FetchCycles(0x0205C3E0u, 5, true);
            ctx.R1 = 0x20u;
            Write32(ctx.R0, ctx.R1);
            Write32(ctx.R0 + 0x4u, ctx.R6);
            uint __cmp_0 = ctx.R5;
            uint __imm_14 = 0u;
            uint __diff_4 = __cmp_0 - __imm_14;
            ctx.N = (int)(__diff_4) < 0;
            ctx.Z = 0u == __diff_4;
            ctx.C = __cmp_0 >= __imm_14;
            ctx.V = (int)((__cmp_0 ^ __imm_14) & (__cmp_0 ^ __diff_4)) < 0;
            // A zero R5 skips FUN_0205C438 and goes straight to the store at L_0205C402 with 0.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0205C402u, true);
                goto L_0205C402;
            }
            Cycles += CPUTiming.FetchCycles(0x0205C3E0u, 5, true);
            // R4 itself is advanced by 0x1C, whereas the main path only put R4 + 0x1C in R1. R4 is
            // not read again before the exit restores it.
            ctx.R4 = ctx.R4 + 0x1Cu;
            ctx.R0 = ctx.R5;
            uint __obj_6 = ctx.R4;
            uint __c0_6 = 0u;
            uint __sum_11 = __obj_6 + __c0_6;
            ctx.N = (int)(__sum_11) < 0;
            ctx.Z = 0u == __sum_11;
            ctx.C = __sum_11 < __obj_6;
            ctx.V = (int)((__obj_6 ^ __sum_11) & (__c0_6 ^ __sum_11)) < 0;
            ctx.R1 = __sum_11;
            Cycles += CPUTiming.JumpCycles(0x0205C438u, true);
            ctx.R14 = 0x0205C401u;
            Recomp.PushActiveCall(0x0205C400u);
            Funcs.FUN_0205C438(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C400u)) return;
            RESUME_0205C400:
            Cycles += CPUTiming.FetchCycles(0x0205C400u, 1, true);
            uint __v_7 = ctx.R0;
            uint __imm_15 = 0u;
            uint __sum_12 = __v_7 + __imm_15;
            ctx.N = (int)(__sum_12) < 0;
            ctx.Z = 0u == __sum_12;
            ctx.C = __sum_12 < __v_7;
            ctx.V = (int)((__v_7 ^ __sum_12) & (__imm_15 ^ __sum_12)) < 0;
            ctx.R5 = __sum_12;
            // Stores R5 (0 or the FUN_0205C438 result) in the slot and leaves it there. The main
            // path, by contrast, hands the slot to FUN_0205C464 and clears it.
            L_0205C402:
            Cycles += 1L + CPUTiming.FetchCycles(0x0205C400u, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x0205C430u);
            ctx.R0 = 0x0219C078u;
            Write32((ctx.R0 + 0x68u), ctx.R5);
            uint __d_2 = ctx.R13;
            uint __da_2 = __d_2;
            ctx.R4 = Read32(__da_2);
            ctx.R5 = Read32(__da_2 + 0x4u);
            ctx.R6 = Read32(__da_2 + 0x8u);
            uint __r15_0 = Read32(__da_2 + 0xCu);
            Cycles -= CPUTiming.SequentialSaving(__da_2, 4, false);
            ctx.R13 = __d_2 + 16u;
            Cycles += CPUTiming.JumpCycles(__r15_0, (__r15_0 & 0x1u) != 0u);
            // Same exit dispatch as the first epilogue. Only the address passed to JumpError
            // differs.
            if (((__r15_0) & ~0x1u) != CALL_TARGET)
            {
                switch ((__r15_0) & ~0x1u)
                {
                    case 0x0205C37C: goto L_0205C37C;
                    case 0x0205C3A0: goto L_0205C3A0;
                }
                switch ((__r15_0) & ~0x1u)
                {
                    case 0x0205C402: goto L_0205C402;
                    case 0x0205C408: goto L_0205C408;
                    case 0x0205C424: goto L_0205C424;
                }
                if (((__r15_0 & ~0x1u) - 0x0205C32Eu) < 0x10Au) { throw Recomp.JumpError("FUN_0205C32C", 0x205C406u, __r15_0); }
                __target = ctx.R14;
                Recomp.IndirectJump(ctx, __r15_0);
                Recomp.TailJump(ctx, __target, CALL_TARGET);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__r15_0 & 1u) << 5), 0xFF);
            return;
            // Reached when FUN_0205C0EC returned non-zero and the entry R0 was 0. Writes 1 at
            // offset 0x10 of the block and calls FUN_0206A638 with the block and 0, keeping R5 = 0
            // for the final store.
            L_0205C408:
            Cycles += CPUTiming.FetchCycles(0x0205C400u, 7, true);
            ctx.R0 = 0x1u;
            Write32((ctx.R4 + 0x10u), ctx.R0);
            uint __obj_7 = ctx.R4;
            uint __c0_7 = 0u;
            uint __sum_13 = __obj_7 + __c0_7;
            ctx.C = __sum_13 < __obj_7;
            ctx.V = (int)((__obj_7 ^ __sum_13) & (__c0_7 ^ __sum_13)) < 0;
            ctx.R0 = __sum_13;
            ctx.R1 = 0u;
            uint __imm_16 = 0u;
            ctx.N = (int)(__imm_16) < 0;
            ctx.Z = __imm_16 == 0u;
            ctx.R5 = __imm_16;
            Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
            ctx.R14 = 0x0205C417u;
            Recomp.PushActiveCall(0x0205C416u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C416u)) return;
            RESUME_0205C416:
            Cycles += CPUTiming.FetchCycles(0x0205C400u, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x0205C430u);
            // If the slot at 0x0219C078 + 0x68 is already 0, nothing more happens. Otherwise its
            // value goes to FUN_0205C464 and the slot is then set to 0 from R5.
            ctx.R4 = 0x0219C078u;
            ctx.R0 = Word(ctx.R4 + 0x68u);
            uint __v_8 = ctx.R0;
            uint __imm_17 = 0u;
            uint __diff_5 = __v_8 - __imm_17;
            ctx.N = (int)(__diff_5) < 0;
            ctx.Z = 0u == __diff_5;
            ctx.C = __v_8 >= __imm_17;
            ctx.V = (int)((__v_8 ^ __imm_17) & (__v_8 ^ __diff_5)) < 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0205C424u, true);
                goto L_0205C424;
            }
            Cycles += CPUTiming.FetchCycles(0x0205C400u, 1, true) + CPUTiming.FetchCycles(0x0205C420u, 1, true);
            Cycles += CPUTiming.JumpCycles(0x0205C464u, true);
            ctx.R14 = 0x0205C423u;
            Recomp.PushActiveCall(0x0205C422u);
            Funcs.FUN_0205C464(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C422u)) return;
            RESUME_0205C422:
            Cycles += CPUTiming.FetchCycles(0x0205C420u, 1, true);
            Write32((ctx.R4 + 0x68u), ctx.R5);
            // Shared exit for the early-out cases and the tail of L_0205C408. It restores R4–R6
            // and leaves the same way as the other two epilogues.
            L_0205C424:
            Cycles += 1L + CPUTiming.FetchCycles(0x0205C420u, 1, true);
            uint __d_3 = ctx.R13;
            uint __da_3 = __d_3;
            ctx.R4 = Read32(__da_3);
            ctx.R5 = Read32(__da_3 + 0x4u);
            ctx.R6 = Read32(__da_3 + 0x8u);
            uint __r15_1 = Read32(__da_3 + 0xCu);
            Cycles -= CPUTiming.SequentialSaving(__da_3, 4, false);
            ctx.R13 = __d_3 + 16u;
            Cycles += CPUTiming.JumpCycles(__r15_1, (__r15_1 & 0x1u) != 0u);
            if (((__r15_1) & ~0x1u) != CALL_TARGET)
            {
                switch ((__r15_1) & ~0x1u)
                {
                    case 0x0205C37C: goto L_0205C37C;
                    case 0x0205C3A0: goto L_0205C3A0;
                }
                switch ((__r15_1) & ~0x1u)
                {
                    case 0x0205C402: goto L_0205C402;
                    case 0x0205C408: goto L_0205C408;
                    case 0x0205C424: goto L_0205C424;
                }
                // 0x0205C424 is the address this exit reports to JumpError.
                if (((__r15_1 & ~0x1u) - 0x0205C32Eu) < 0x10Au) { throw Recomp.JumpError("FUN_0205C32C", 0x205C424u, __r15_1); }
                __target = ctx.R14;
                Recomp.IndirectJump(ctx, __r15_1);
                Recomp.TailJump(ctx, __target, CALL_TARGET);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__r15_1 & 1u) << 5), 0xFF);
            return;
        }
    }
}
