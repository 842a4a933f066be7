/*
 * Recompiled Thumb routine that takes inputs in R0 and R1 and runs a fixed sequence of calls on a
 * block whose address is the word at 0x0219e1ec plus 0xc0. It ends by writing or clearing the word
 * at 0x0219c078 + 0x28. When both inputs are nonzero, it calls FUN_0206A638 on the block, passes
 * FUN_01FF9A60 the constant 0x020e45d0 with the block and 48, and builds a value through
 * FUN_02026998, FUN_02026E04 and FUN_0205C438. It stores that value in the slot, then hands the
 * slot to FUN_0205C464 and zeroes it. When either input is zero, it asks FUN_0205C0EC first and
 * continues only on a nonzero answer, with a different path chosen by the entry R0. Each call site
 * has a labelled resume point, so an unwind can re-enter the body through the pending-resume
 * table, while Scheduler.Cycles accumulates fetch, literal-read, stack and branch costs along the
 * path taken.
 */
using LibRecomp;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Reads its inputs from ctx.R0 and ctx.R1 and uses R4–R6 as working registers across
        /// calls, restoring them from its own stack frame in each of its three epilogues.
        /// </summary>
        public static void FUN_0205C498(RecompContext ctx) {
            NoteEntry(0x0205c498u);
            // This is the return address with the Thumb bit cleared. Each epilogue compares the
            // popped return address against it to tell a normal return from a jump somewhere else.
            uint branchRootMask = (ctx.R14 & ~1u);
            // On re-entry after an unwind, this jumps straight to the label just after the
            // interrupted call. Each listed address is the return point of one call in this body,
            // so any new call site needs its own entry here.
            if (HasPendingResume) {
                if (TakePendingResume(0x0205c4b0u)) goto L_0205c4b0;
                if (TakePendingResume(0x0205c4bau)) goto L_0205c4ba;
                if (TakePendingResume(0x0205c4c4u)) goto L_0205c4c4;
                if (TakePendingResume(0x0205c4ccu)) goto L_0205c4cc;
                if (TakePendingResume(0x0205c4d2u)) goto L_0205c4d2;
                if (TakePendingResume(0x0205c4e6u)) goto L_0205c4e6;
                if (TakePendingResume(0x0205c4e8u)) goto L_0205c4e8;
                if (TakePendingResume(0x0205c4f0u)) goto L_0205c4f0;
                if (TakePendingResume(0x0205c4f4u)) goto L_0205c4f4;
                if (TakePendingResume(0x0205c502u)) goto L_0205c502;
                if (TakePendingResume(0x0205c508u)) goto L_0205c508;
                if (TakePendingResume(0x0205c50cu)) goto L_0205c50c;
                if (TakePendingResume(0x0205c514u)) goto L_0205c514;
                if (TakePendingResume(0x0205c52au)) goto L_0205c52a;
                if (TakePendingResume(0x0205c534u)) goto L_0205c534;
                if (TakePendingResume(0x0205c53eu)) goto L_0205c53e;
                if (TakePendingResume(0x0205c542u)) goto L_0205c542;
                if (TakePendingResume(0x0205c552u)) goto L_0205c552;
                if (TakePendingResume(0x0205c558u)) goto L_0205c558;
                if (TakePendingResume(0x0205c56cu)) goto L_0205c56c;
                if (TakePendingResume(0x0205c56eu)) goto L_0205c56e;
                if (TakePendingResume(0x0205c574u)) goto L_0205c574;
                if (TakePendingResume(0x0205c582u)) goto L_0205c582;
                if (TakePendingResume(0x0205c58eu)) goto L_0205c58e;
                if (TakePendingResume(0x0205c590u)) goto L_0205c590;
            }
            Scheduler.Cycles += FetchCycles(0x0205c480u, 3, true);
            NoteBlock(ctx, 0x0205c498u);
            // Pending scheduler events run here, once the count reaches the next event, before
            // this function changes any register or memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0205c498u);

            // Pushes R4, R5, R6 and the return address as a 16-byte frame, with the lowest
            // register at the lowest address. All three epilogues pop this same layout, so offsets
            // 0, 4, 8 and 12 must stay in step. For example, R13 = 0x02380000 puts R4 at
            // 0x0237FFF0 and R14 at 0x0237FFFC.
            uint r13il_val = ctx.R13;
            Memory.Write32((r13il_val - 16), ctx.R4);
            Memory.Write32((r13il_val - 12), ctx.R5);
            Memory.Write32((r13il_val - 8), ctx.R6);
            Memory.Write32((r13il_val - 4), ctx.R14);
            // Subtracts the saving that SequentialSaving reports for the four stores at the new
            // stack top.
            Scheduler.Cycles -= SequentialSaving(r13il_val - 16, 4, true);
            ctx.R13 = r13il_val - 16;
            // Z is taken from R0 before R5 gets its copy. With R0 = 0, the code reaches L_0205c50c
            // with R5 = 0, which later selects the L_0205c574 path.
            ctx.Z = ctx.R0 == 0u;
            ctx.R5 = ctx.R0;
            if (ctx.Z) {
                // The branch cost is charged for the destination before the goto.
                Scheduler.Cycles += JumpCycles(0x0205c50cu, true);
                goto L_0205c50c;
            }
            Scheduler.Cycles += FetchCycles(0x0205c480u, 1, true) + FetchCycles(0x0205c4a0u, 1, true);
            // A zero R1 also goes to L_0205c50c. There, R5 keeps the nonzero R0, so that branch
            // takes its inner path from L_0205c52a instead.
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0205c50cu, true);
                goto L_0205c50c;
            }
            Scheduler.Cycles += FetchCycles(0x0205c4a0u, 7, true);
            Scheduler.Cycles += ReadWordCycles(0x0205c594u);
            // Loads the pointer stored at 0x0219e1ec and adds 0xc0. R4 holds this block address
            // through the calls that follow. For example, a stored 0x02200000 gives R4 =
            // 0x022000C0.
            ctx.R0 = 0x0219e1ecu;
            ctx.R1 = 0u;
            ctx.R4 = Word(ctx.R0);
            ctx.R4 = ctx.R4 + 0xc0u;
            { uint @rel_20_arg1 = ctx.R4; uint @rel_20_arg2 = 0u; uint @rel_20_res = (@rel_20_arg1 + @rel_20_arg2); ctx.N = (int)@rel_20_res < 0; ctx.Z = @rel_20_res == 0; ctx.C = @rel_20_res < @rel_20_arg1; ctx.V = (int)((@rel_20_arg1 ^ @rel_20_res) & (@rel_20_arg2 ^ @rel_20_res)) < 0; ctx.R0 = @rel_20_res; }
            // The flag-setting copy above puts the block in R0 for FUN_0206A638, with R1 = 0. R14
            // gets the return point with bit 0 set, which marks Thumb state.
            Scheduler.Cycles += JumpCycles(0x0206a638u, true);
            ctx.R14 = 0x0205c4b1u;
            {
                // Brackets the call for unwind tracking. If an unwind is in progress and cannot
                // resume at 0x0205c4b0, this function returns at once with its stack frame still
                // pushed.
                PushActiveCall(0x0205c4b0u);
                Funcs.FUN_0206A638(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c4b0u)) return;
            }
        // Resume point for the call above. The pending-resume table at entry targets the same
        // address.
        L_0205c4b0:
            Scheduler.Cycles += FetchCycles(0x0205c4a0u, 5, true);
            Scheduler.Cycles += ReadWordCycles(0x0205c598u);
            // Sets up the arguments for FUN_01FF9A60: R0 = 0x020e45d0, R1 = the block in R4, R2 =
            // 48. C and V come from the copy into R1, while the move of 48 sets N and Z.
            ctx.R0 = 0x020e45d0u;
            { uint @rel_21_arg1 = ctx.R4; uint @rel_21_arg2 = 0u; uint @rel_21_res = (@rel_21_arg1 + @rel_21_arg2); ctx.C = @rel_21_res < @rel_21_arg1; ctx.V = (int)((@rel_21_arg1 ^ @rel_21_res) & (@rel_21_arg2 ^ @rel_21_res)) < 0; ctx.R1 = @rel_21_res; }
            { uint @rel_22_val = 48u; ctx.N = (int)@rel_22_val < 0; ctx.Z = @rel_22_val == 0; ctx.R2 = @rel_22_val; }
            // This call is charged a flat 2 cycles instead of JumpCycles, unlike the other calls
            // in this body.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0205c4bbu;
            {
                PushActiveCall(0x0205c4bau);
                Funcs.FUN_01FF9A60(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c4bau)) return;
            }
        L_0205c4ba:
            Scheduler.Cycles += FetchCycles(0x0205c4a0u, 3, true) + FetchCycles(0x0205c4c0u, 2, true);
            { uint @rel_23_arg1 = ctx.R4; uint @rel_23_arg2 = 0u; uint @rel_23_res = (@rel_23_arg1 + @rel_23_arg2); ctx.C = @rel_23_res < @rel_23_arg1; ctx.V = (int)((@rel_23_arg1 ^ @rel_23_res) & (@rel_23_arg2 ^ @rel_23_res)) < 0; ctx.R0 = @rel_23_res; }
            // Second call to FUN_0206A638 on the block, now with R1 = 1. R6 = 1 is kept for the
            // word written at offset 4 of the record returned by FUN_02026E04.
            ctx.R1 = 0x1u;
            { uint @rel_24_val = 1u; ctx.N = (int)@rel_24_val < 0; ctx.Z = @rel_24_val == 0; ctx.R6 = @rel_24_val; }
            Scheduler.Cycles += JumpCycles(0x0206a638u, true);
            ctx.R14 = 0x0205c4c5u;
            {
                PushActiveCall(0x0205c4c4u);
                Funcs.FUN_0206A638(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c4c4u)) return;
            }
        L_0205c4c4:
            Scheduler.Cycles += FetchCycles(0x0205c4c0u, 4, true);
            // R0 = 1 - 0x21 wraps to 0xFFFFFFE0, which is -32 as signed, with N = 1 and C = 0 from
            // the borrow. That value is the argument to FUN_02026998.
            ctx.R0 = 0x1u;
            { uint @rel_25_arg1 = ctx.R0; uint @rel_25_arg2 = 0x21u; uint @rel_25_res = (@rel_25_arg1 - @rel_25_arg2); ctx.N = (int)@rel_25_res < 0; ctx.Z = @rel_25_res == 0; ctx.C = @rel_25_arg1 >= @rel_25_arg2; ctx.V = (int)((@rel_25_arg1 ^ @rel_25_arg2) & (@rel_25_arg1 ^ @rel_25_res)) < 0; ctx.R0 = @rel_25_res; }
            Scheduler.Cycles += JumpCycles(0x02026998u, true);
            ctx.R14 = 0x0205c4cdu;
            {
                PushActiveCall(0x0205c4ccu);
                Funcs.FUN_02026998(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c4ccu)) return;
            }
        L_0205c4cc:
            Scheduler.Cycles += FetchCycles(0x0205c4c0u, 3, true);
            { uint @rel_26_arg1 = ctx.R0; uint @rel_26_arg2 = 0u; uint @rel_26_res = (@rel_26_arg1 + @rel_26_arg2); ctx.N = (int)@rel_26_res < 0; ctx.Z = @rel_26_res == 0; ctx.C = @rel_26_res < @rel_26_arg1; ctx.V = (int)((@rel_26_arg1 ^ @rel_26_res) & (@rel_26_arg2 ^ @rel_26_res)) < 0; ctx.R5 = @rel_26_res; }
            // The result of FUN_02026998 was copied to R5 with flags set. FUN_02026E04 receives
            // the same value, which is still in R0.
            Scheduler.Cycles += JumpCycles(0x02026e04u, true);
            ctx.R14 = 0x0205c4d3u;
            {
                PushActiveCall(0x0205c4d2u);
                Funcs.FUN_02026E04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c4d2u)) return;
            }
        L_0205c4d2:
            Scheduler.Cycles += FetchCycles(0x0205c4c0u, 5, true);
            // FUN_02026E04 returns an address in R0. The code stores 0x20 at that address and R6
            // (1) at the next word.
            ctx.R1 = 0x20u;
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32((ctx.R0 + 0x4), ctx.R6);
            { uint @rel_27_arg1 = ctx.R5; uint @rel_27_arg2 = 0u; uint @rel_27_res = (@rel_27_arg1 - @rel_27_arg2); ctx.N = (int)@rel_27_res < 0; ctx.Z = @rel_27_res == 0; ctx.C = @rel_27_arg1 >= @rel_27_arg2; ctx.V = (int)((@rel_27_arg1 ^ @rel_27_arg2) & (@rel_27_arg1 ^ @rel_27_res)) < 0; }
            // The compare recomputes Z from the kept FUN_02026998 result after the calls. A zero
            // result skips FUN_0205C438 and reaches L_0205c4e8 with R5 = 0, so the slot receives
            // 0.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0205c4e8u, true);
                goto L_0205c4e8;
            }
            Scheduler.Cycles += FetchCycles(0x0205c4c0u, 2, true) + FetchCycles(0x0205c4e0u, 3, true);
            // Calls FUN_0205C438 with the result in R0 and the block plus 0x1c in R1. For example,
            // block 0x022000C0 gives R1 = 0x022000DC. Its R0 result becomes R5 at the label below.
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            { uint @rel_28_arg1 = ctx.R1; uint @rel_28_arg2 = 0x1cu; uint @rel_28_res = (@rel_28_arg1 + @rel_28_arg2); ctx.N = (int)@rel_28_res < 0; ctx.Z = @rel_28_res == 0; ctx.C = @rel_28_res < @rel_28_arg1; ctx.V = (int)((@rel_28_arg1 ^ @rel_28_res) & (@rel_28_arg2 ^ @rel_28_res)) < 0; ctx.R1 = @rel_28_res; }
            Scheduler.Cycles += JumpCycles(0x0205c438u, true);
            ctx.R14 = 0x0205c4e7u;
            {
                PushActiveCall(0x0205c4e6u);
                Funcs.FUN_0205C438(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c4e6u)) return;
            }
        L_0205c4e6:
            Scheduler.Cycles += FetchCycles(0x0205c4e0u, 1, true);
            { uint @rel_29_arg1 = ctx.R0; uint @rel_29_arg2 = 0u; uint @rel_29_res = (@rel_29_arg1 + @rel_29_arg2); ctx.N = (int)@rel_29_res < 0; ctx.Z = @rel_29_res == 0; ctx.C = @rel_29_res < @rel_29_arg1; ctx.V = (int)((@rel_29_arg1 ^ @rel_29_res) & (@rel_29_arg2 ^ @rel_29_res)) < 0; ctx.R5 = @rel_29_res; }
        // The zero and nonzero cases meet here, with R5 holding the value to publish.
        L_0205c4e8:
            Scheduler.Cycles += FetchCycles(0x0205c4e0u, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x0205c59cu);
            ctx.R6 = 0x0219c078u;
            // Stores R5 in the word at 0x0219c078 + 0x28 = 0x0219c0a0. R6 keeps 0x0219c078 across
            // the next calls, so the slot can be read again at L_0205c502.
            Memory.Write32((ctx.R6 + 0x28), ctx.R5);
            Scheduler.Cycles += JumpCycles(0x0205bc28u, true);
            ctx.R14 = 0x0205c4f1u;
            {
                PushActiveCall(0x0205c4f0u);
                // No argument registers are set for this call or for the FUN_020249A8 call after
                // it.
                Funcs.FUN_0205BC28(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c4f0u)) return;
            }
        L_0205c4f0:
            Scheduler.Cycles += FetchCycles(0x0205c4e0u, 2, true);
            Scheduler.Cycles += JumpCycles(0x020249a8u, true);
            ctx.R14 = 0x0205c4f5u;
            {
                PushActiveCall(0x0205c4f4u);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c4f4u)) return;
            }
        L_0205c4f4:
            Scheduler.Cycles += FetchCycles(0x0205c4e0u, 6, true) + FetchCycles(0x0205c500u, 1, true);
            ctx.R0 = 0x1u;
            // Writes 1 at offset 0x10 of the block, then calls FUN_0206A638 on it with R1 = 0. R4
            // is zeroed here so it can clear the slot afterwards.
            Memory.Write32((ctx.R4 + 0x10), ctx.R0);
            { uint @rel_30_arg1 = ctx.R4; uint @rel_30_arg2 = 0u; uint @rel_30_res = (@rel_30_arg1 + @rel_30_arg2); ctx.C = @rel_30_res < @rel_30_arg1; ctx.V = (int)((@rel_30_arg1 ^ @rel_30_res) & (@rel_30_arg2 ^ @rel_30_res)) < 0; ctx.R0 = @rel_30_res; }
            ctx.R1 = 0x0u;
            { uint @rel_31_val = 0u; ctx.N = (int)@rel_31_val < 0; ctx.Z = @rel_31_val == 0; ctx.R4 = @rel_31_val; }
            Scheduler.Cycles += JumpCycles(0x0206a638u, true);
            ctx.R14 = 0x0205c503u;
            {
                PushActiveCall(0x0205c502u);
                Funcs.FUN_0206A638(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c502u)) return;
            }
        L_0205c502:
            Scheduler.Cycles += FetchCycles(0x0205c500u, 3, true);
            // The slot is read again instead of using R5, so FUN_0205C464 gets whatever the slot
            // holds after the three calls.
            ctx.R0 = Word(ctx.R6 + 0x28);
            Scheduler.Cycles += JumpCycles(0x0205c464u, true);
            ctx.R14 = 0x0205c509u;
            {
                PushActiveCall(0x0205c508u);
                Funcs.FUN_0205C464(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c508u)) return;
            }
        L_0205c508:
            Scheduler.Cycles += 1 + FetchCycles(0x0205c500u, 2, true);
            // Clears the slot with R4 = 0 once FUN_0205C464 has returned.
            Memory.Write32((ctx.R6 + 0x28), ctx.R4);
            {
                // Pops R4–R6 and the return address from the frame pushed at entry and releases
                // its 16 bytes.
                uint r13_val = ctx.R13;
                ctx.R4 = Memory.Read32(r13_val);
                ctx.R5 = Memory.Read32(r13_val + 4);
                ctx.R6 = Memory.Read32(r13_val + 8);
                uint target_addr = Memory.Read32(r13_val + 12);
                Scheduler.Cycles -= SequentialSaving(r13_val, 4, false);
                ctx.R13 = r13_val + 16;
                Scheduler.Cycles += JumpCycles(target_addr, (target_addr & 1) != 0);
                // A return to the entry-time caller only sets the Thumb bit and returns. Any other
                // popped value is treated as a jump. Addresses that match a label here continue
                // inside this body; addresses from 0x0205c49a to 0x0205c5a3 that match no label
                // throw JumpError; all others go through IndirectJump and then TailJump.
                if ((target_addr & ~1u) != branchRootMask) {
                    switch (target_addr & ~1u) {
                    case 0x0205c4e8u: goto L_0205c4e8;
                    case 0x0205c50cu: goto L_0205c50c;
                    case 0x0205c56eu: goto L_0205c56e;
                    case 0x0205c574u: goto L_0205c574;
                    case 0x0205c590u: goto L_0205c590;
                    }
                    // The site passed to JumpError, 0x0205c50a, tells which of the three epilogues
                    // raised it.
                    if ((target_addr & ~1u) >= 0x0205c49au && (target_addr & ~1u) < 0x0205c5a4u) throw JumpError("FUN_0205C498", 0x0205c50au, target_addr);
                    // TailJump receives the R14 value from before IndirectJump, along with the
                    // root mask.
                    uint tmplr = ctx.R14;
                    IndirectJump(ctx, target_addr);
                    TailJump(ctx, tmplr, branchRootMask);
                }
                // Copies bit 0 of the return address into the CPSR T bit (0x20) and keeps the other
                // bits, e.g. the return address = 0x0205c515 gives T = 1.
                ctx.WriteCPSR((((ctx.CPSR & ~0x20u) | ((target_addr << 5) & 0x20u))), 0xFF);
                return;
            }
        // Reached from entry when R0 or R1 is zero. Calls FUN_0205C0EC with R0 = 4 and R1 = the
        // entry R0 kept in R5.
        L_0205c50c:
            Scheduler.Cycles += FetchCycles(0x0205c500u, 4, true);
            ctx.R0 = 0x4u;
            { uint @rel_33_arg1 = ctx.R5; uint @rel_33_arg2 = 0u; uint @rel_33_res = (@rel_33_arg1 + @rel_33_arg2); ctx.N = (int)@rel_33_res < 0; ctx.Z = @rel_33_res == 0; ctx.C = @rel_33_res < @rel_33_arg1; ctx.V = (int)((@rel_33_arg1 ^ @rel_33_res) & (@rel_33_arg2 ^ @rel_33_res)) < 0; ctx.R1 = @rel_33_res; }
            Scheduler.Cycles += JumpCycles(0x0205c0ecu, true);
            ctx.R14 = 0x0205c515u;
            {
                PushActiveCall(0x0205c514u);
                Funcs.FUN_0205C0EC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c514u)) return;
            }
        L_0205c514:
            Scheduler.Cycles += FetchCycles(0x0205c500u, 2, true);
            { uint @rel_34_arg1 = ctx.R0; uint @rel_34_arg2 = 0u; uint @rel_34_res = (@rel_34_arg1 - @rel_34_arg2); ctx.N = (int)@rel_34_res < 0; ctx.Z = @rel_34_res == 0; ctx.C = @rel_34_arg1 >= @rel_34_arg2; ctx.V = (int)((@rel_34_arg1 ^ @rel_34_arg2) & (@rel_34_arg1 ^ @rel_34_res)) < 0; }
            // A zero result from FUN_0205C0EC ends the function through L_0205c590 with nothing
            // else done.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0205c590u, true);
                goto L_0205c590;
            }
            Scheduler.Cycles += FetchCycles(0x0205c500u, 4, true) + FetchCycles(0x0205c520u, 1, true);
            Scheduler.Cycles += ReadWordCycles(0x0205c594u);
            // Recomputes the block address (the word at 0x0219e1ec plus 0xc0) into R4, since this
            // path has not set it.
            ctx.R0 = 0x0219e1ecu;
            ctx.R4 = Word(ctx.R0);
            ctx.R4 = ctx.R4 + 0xc0u;
            // R5 is the entry R0. Zero goes to L_0205c574, which marks the block and flushes the
            // slot. Nonzero repeats the first branch's setup calls.
            ctx.Z = ctx.R5 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0205c574u, true);
                goto L_0205c574;
            }
            Scheduler.Cycles += FetchCycles(0x0205c520u, 4, true);
            { uint @rel_37_arg1 = ctx.R4; uint @rel_37_arg2 = 0u; uint @rel_37_res = (@rel_37_arg1 + @rel_37_arg2); ctx.C = @rel_37_res < @rel_37_arg1; ctx.V = (int)((@rel_37_arg1 ^ @rel_37_res) & (@rel_37_arg2 ^ @rel_37_res)) < 0; ctx.R0 = @rel_37_res; }
            { uint @rel_38_val = 0u; ctx.N = (int)@rel_38_val < 0; ctx.Z = @rel_38_val == 0; ctx.R1 = @rel_38_val; }
            Scheduler.Cycles += JumpCycles(0x0206a638u, true);
            ctx.R14 = 0x0205c52bu;
            {
                PushActiveCall(0x0205c52au);
                Funcs.FUN_0206A638(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c52au)) return;
            }
        L_0205c52a:
            Scheduler.Cycles += FetchCycles(0x0205c520u, 5, true);
            Scheduler.Cycles += ReadWordCycles(0x0205c5a0u);
            // Same call as in the first branch, but with the constant 0x020e4600 in R0.
            ctx.R0 = 0x020e4600u;
            { uint @rel_39_arg1 = ctx.R4; uint @rel_39_arg2 = 0u; uint @rel_39_res = (@rel_39_arg1 + @rel_39_arg2); ctx.C = @rel_39_res < @rel_39_arg1; ctx.V = (int)((@rel_39_arg1 ^ @rel_39_res) & (@rel_39_arg2 ^ @rel_39_res)) < 0; ctx.R1 = @rel_39_res; }
            { uint @rel_40_val = 48u; ctx.N = (int)@rel_40_val < 0; ctx.Z = @rel_40_val == 0; ctx.R2 = @rel_40_val; }
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0205c535u;
            {
                PushActiveCall(0x0205c534u);
                Funcs.FUN_01FF9A60(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c534u)) return;
            }
        L_0205c534:
            Scheduler.Cycles += FetchCycles(0x0205c520u, 5, true);
            { uint @rel_41_arg1 = ctx.R4; uint @rel_41_arg2 = 0u; uint @rel_41_res = (@rel_41_arg1 + @rel_41_arg2); ctx.C = @rel_41_res < @rel_41_arg1; ctx.V = (int)((@rel_41_arg1 ^ @rel_41_res) & (@rel_41_arg2 ^ @rel_41_res)) < 0; ctx.R0 = @rel_41_res; }
            ctx.R1 = 0x1u;
            { uint @rel_42_val = 1u; ctx.N = (int)@rel_42_val < 0; ctx.Z = @rel_42_val == 0; ctx.R6 = @rel_42_val; }
            Scheduler.Cycles += JumpCycles(0x0206a638u, true);
            ctx.R14 = 0x0205c53fu;
            {
                PushActiveCall(0x0205c53eu);
                Funcs.FUN_0206A638(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c53eu)) return;
            }
        L_0205c53e:
            Scheduler.Cycles += FetchCycles(0x0205c520u, 1, true) + FetchCycles(0x0205c540u, 1, true);
            // Unlike the first branch, this path calls FUN_020249A8 without calling FUN_0205BC28
            // first.
            Scheduler.Cycles += JumpCycles(0x020249a8u, true);
            ctx.R14 = 0x0205c543u;
            {
                PushActiveCall(0x0205c542u);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c542u)) return;
            }
        L_0205c542:
            Scheduler.Cycles += FetchCycles(0x0205c540u, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x0205c59cu);
            ctx.R0 = 0x0219c078u;
            // Reads the slot at 0x0219c0a0. A nonzero value means the slot is already held, and
            // the function returns leaving it in place.
            ctx.R0 = Word(ctx.R0 + 0x28);
            { uint @rel_43_arg1 = ctx.R0; uint @rel_43_arg2 = 0u; uint @rel_43_res = (@rel_43_arg1 - @rel_43_arg2); ctx.N = (int)@rel_43_res < 0; ctx.Z = @rel_43_res == 0; ctx.C = @rel_43_arg1 >= @rel_43_arg2; ctx.V = (int)((@rel_43_arg1 ^ @rel_43_arg2) & (@rel_43_arg1 ^ @rel_43_res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0205c590u, true);
                goto L_0205c590;
            }
            Scheduler.Cycles += FetchCycles(0x0205c540u, 4, true);
            // R6 is 1 here, so R0 = 1 - 0x21 = 0xFFFFFFE0, as in the first branch.
            ctx.R0 = ctx.R6;
            { uint @rel_44_arg1 = ctx.R0; uint @rel_44_arg2 = 0x21u; uint @rel_44_res = (@rel_44_arg1 - @rel_44_arg2); ctx.N = (int)@rel_44_res < 0; ctx.Z = @rel_44_res == 0; ctx.C = @rel_44_arg1 >= @rel_44_arg2; ctx.V = (int)((@rel_44_arg1 ^ @rel_44_arg2) & (@rel_44_arg1 ^ @rel_44_res)) < 0; ctx.R0 = @rel_44_res; }
            Scheduler.Cycles += JumpCycles(0x02026998u, true);
            ctx.R14 = 0x0205c553u;
            {
                PushActiveCall(0x0205c552u);
                Funcs.FUN_02026998(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c552u)) return;
            }
        L_0205c552:
            Scheduler.Cycles += FetchCycles(0x0205c540u, 3, true);
            { uint @rel_45_arg1 = ctx.R0; uint @rel_45_arg2 = 0u; uint @rel_45_res = (@rel_45_arg1 + @rel_45_arg2); ctx.N = (int)@rel_45_res < 0; ctx.Z = @rel_45_res == 0; ctx.C = @rel_45_res < @rel_45_arg1; ctx.V = (int)((@rel_45_arg1 ^ @rel_45_res) & (@rel_45_arg2 ^ @rel_45_res)) < 0; ctx.R5 = @rel_45_res; }
            Scheduler.Cycles += JumpCycles(0x02026e04u, true);
            ctx.R14 = 0x0205c559u;
            {
                PushActiveCall(0x0205c558u);
                Funcs.FUN_02026E04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c558u)) return;
            }
        L_0205c558:
            Scheduler.Cycles += FetchCycles(0x0205c540u, 4, true) + FetchCycles(0x0205c560u, 1, true);
            ctx.R1 = 0x20u;
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32((ctx.R0 + 0x4), ctx.R6);
            { uint @rel_46_arg1 = ctx.R5; uint @rel_46_arg2 = 0u; uint @rel_46_res = (@rel_46_arg1 - @rel_46_arg2); ctx.N = (int)@rel_46_res < 0; ctx.Z = @rel_46_res == 0; ctx.C = @rel_46_arg1 >= @rel_46_arg2; ctx.V = (int)((@rel_46_arg1 ^ @rel_46_arg2) & (@rel_46_arg1 ^ @rel_46_res)) < 0; }
            // A zero FUN_02026998 result skips FUN_0205C438 and stores 0 in the slot at
            // L_0205c56e.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0205c56eu, true);
                goto L_0205c56e;
            }
            Scheduler.Cycles += FetchCycles(0x0205c560u, 5, true);
            // Unlike the first branch, R4 itself is advanced by 0x1c before being passed in R1;
            // this path does not use R4 as the block afterwards.
            ctx.R4 = ctx.R4 + 0x1cu;
            ctx.R0 = ctx.R5;
            { uint @rel_47_arg1 = ctx.R4; uint @rel_47_arg2 = 0u; uint @rel_47_res = (@rel_47_arg1 + @rel_47_arg2); ctx.N = (int)@rel_47_res < 0; ctx.Z = @rel_47_res == 0; ctx.C = @rel_47_res < @rel_47_arg1; ctx.V = (int)((@rel_47_arg1 ^ @rel_47_res) & (@rel_47_arg2 ^ @rel_47_res)) < 0; ctx.R1 = @rel_47_res; }
            Scheduler.Cycles += JumpCycles(0x0205c438u, true);
            ctx.R14 = 0x0205c56du;
            {
                PushActiveCall(0x0205c56cu);
                Funcs.FUN_0205C438(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c56cu)) return;
            }
        L_0205c56c:
            Scheduler.Cycles += FetchCycles(0x0205c560u, 1, true);
            { uint @rel_48_arg1 = ctx.R0; uint @rel_48_arg2 = 0u; uint @rel_48_res = (@rel_48_arg1 + @rel_48_arg2); ctx.N = (int)@rel_48_res < 0; ctx.Z = @rel_48_res == 0; ctx.C = @rel_48_res < @rel_48_arg1; ctx.V = (int)((@rel_48_arg1 ^ @rel_48_res) & (@rel_48_arg2 ^ @rel_48_res)) < 0; ctx.R5 = @rel_48_res; }
        // Both cases meet here with R5 to store. Unlike the first branch, the value stays in the
        // slot and is not passed to FUN_0205C464.
        L_0205c56e:
            Scheduler.Cycles += 1 + FetchCycles(0x0205c560u, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x0205c59cu);
            ctx.R0 = 0x0219c078u;
            Memory.Write32((ctx.R0 + 0x28), ctx.R5);
            {
                // Same pop and jump handling as the first epilogue, reporting 0x0205c572 as the
                // site.
                uint r13_val = ctx.R13;
                ctx.R4 = Memory.Read32(r13_val);
                ctx.R5 = Memory.Read32(r13_val + 4);
                ctx.R6 = Memory.Read32(r13_val + 8);
                uint target_addr = Memory.Read32(r13_val + 12);
                Scheduler.Cycles -= SequentialSaving(r13_val, 4, false);
                ctx.R13 = r13_val + 16;
                Scheduler.Cycles += JumpCycles(target_addr, (target_addr & 1) != 0);
                if ((target_addr & ~1u) != branchRootMask) {
                    switch (target_addr & ~1u) {
                    case 0x0205c4e8u: goto L_0205c4e8;
                    case 0x0205c50cu: goto L_0205c50c;
                    case 0x0205c56eu: goto L_0205c56e;
                    case 0x0205c574u: goto L_0205c574;
                    case 0x0205c590u: goto L_0205c590;
                    }
                    if ((target_addr & ~1u) >= 0x0205c49au && (target_addr & ~1u) < 0x0205c5a4u) throw JumpError("FUN_0205C498", 0x0205c572u, target_addr);
                    uint tmplr = ctx.R14;
                    IndirectJump(ctx, target_addr);
                    TailJump(ctx, tmplr, branchRootMask);
                }
                ctx.WriteCPSR((((ctx.CPSR & ~0x20u) | ((target_addr << 5) & 0x20u))), 0xFF);
                return;
            }
        // Reached when the entry R0 was zero and FUN_0205C0EC returned nonzero. Writes 1 at block
        // offset 0x10 and calls FUN_0206A638 with R1 = 0, with R5 = 0 ready to clear the slot.
        L_0205c574:
            Scheduler.Cycles += FetchCycles(0x0205c560u, 6, true) + FetchCycles(0x0205c580u, 1, true);
            ctx.R0 = 0x1u;
            Memory.Write32((ctx.R4 + 0x10), ctx.R0);
            { uint @rel_49_arg1 = ctx.R4; uint @rel_49_arg2 = 0u; uint @rel_49_res = (@rel_49_arg1 + @rel_49_arg2); ctx.C = @rel_49_res < @rel_49_arg1; ctx.V = (int)((@rel_49_arg1 ^ @rel_49_res) & (@rel_49_arg2 ^ @rel_49_res)) < 0; ctx.R0 = @rel_49_res; }
            ctx.R1 = 0x0u;
            { uint @rel_50_val = 0u; ctx.N = (int)@rel_50_val < 0; ctx.Z = @rel_50_val == 0; ctx.R5 = @rel_50_val; }
            Scheduler.Cycles += JumpCycles(0x0206a638u, true);
            ctx.R14 = 0x0205c583u;
            {
                PushActiveCall(0x0205c582u);
                Funcs.FUN_0206A638(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c582u)) return;
            }
        L_0205c582:
            Scheduler.Cycles += FetchCycles(0x0205c580u, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x0205c59cu);
            // R4 now holds 0x0219c078 and keeps it across the call below. An empty slot at
            // 0x0219c0a0 means there is nothing to hand on, and the function returns.
            ctx.R4 = 0x0219c078u;
            ctx.R0 = Word(ctx.R4 + 0x28);
            { uint @rel_51_arg1 = ctx.R0; uint @rel_51_arg2 = 0u; uint @rel_51_res = (@rel_51_arg1 - @rel_51_arg2); ctx.N = (int)@rel_51_res < 0; ctx.Z = @rel_51_res == 0; ctx.C = @rel_51_arg1 >= @rel_51_arg2; ctx.V = (int)((@rel_51_arg1 ^ @rel_51_arg2) & (@rel_51_arg1 ^ @rel_51_res)) < 0; }
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0205c590u, true);
                goto L_0205c590;
            }
            Scheduler.Cycles += FetchCycles(0x0205c580u, 2, true);
            Scheduler.Cycles += JumpCycles(0x0205c464u, true);
            ctx.R14 = 0x0205c58fu;
            {
                PushActiveCall(0x0205c58eu);
                Funcs.FUN_0205C464(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205c58eu)) return;
            }
        L_0205c58e:
            Scheduler.Cycles += FetchCycles(0x0205c580u, 1, true);
            // Clears the slot after FUN_0205C464 has taken its value in R0.
            Memory.Write32((ctx.R4 + 0x28), ctx.R5);
        // Common exit for the early returns after FUN_0205C0EC and the slot tests. Values these
        // paths left in R4–R6 are discarded, because the frame restores them.
        L_0205c590:
            Scheduler.Cycles += 1 + FetchCycles(0x0205c580u, 1, true);
            {
                // Third copy of the epilogue, which reports 0x0205c590 to JumpError.
                uint r13_val = ctx.R13;
                ctx.R4 = Memory.Read32(r13_val);
                ctx.R5 = Memory.Read32(r13_val + 4);
                ctx.R6 = Memory.Read32(r13_val + 8);
                uint target_addr = Memory.Read32(r13_val + 12);
                Scheduler.Cycles -= SequentialSaving(r13_val, 4, false);
                ctx.R13 = r13_val + 16;
                Scheduler.Cycles += JumpCycles(target_addr, (target_addr & 1) != 0);
                if ((target_addr & ~1u) != branchRootMask) {
                    switch (target_addr & ~1u) {
                    case 0x0205c4e8u: goto L_0205c4e8;
                    case 0x0205c50cu: goto L_0205c50c;
                    case 0x0205c56eu: goto L_0205c56e;
                    case 0x0205c574u: goto L_0205c574;
                    case 0x0205c590u: goto L_0205c590;
                    }
                    if ((target_addr & ~1u) >= 0x0205c49au && (target_addr & ~1u) < 0x0205c5a4u) throw JumpError("FUN_0205C498", 0x0205c590u, target_addr);
                    uint tmplr = ctx.R14;
                    IndirectJump(ctx, target_addr);
                    TailJump(ctx, tmplr, branchRootMask);
                }
                ctx.WriteCPSR((((ctx.CPSR & ~0x20u) | ((target_addr << 5) & 0x20u))), 0xFF);
                return;
            }
        }
    }
}
