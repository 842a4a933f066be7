/*
 * Runs one guest routine on the register context ctx, charging Scheduler.Cycles as each block runs
 * and handling due events at block starts. After saving R3–R7 and R14 and reserving 32 bytes of
 * locals, it loops from L_0204db32 through a chain of calls. Their results decide whether to
 * retry, to run a longer sequence built on the stack locals, or to leave through L_0204db4c. R5
 * keeps the incoming R1, and R6 holds the value returned in R0. Any call can leave an unwind in
 * progress, and the resume table at entry jumps straight back to the label after the interrupted
 * call.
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
        /// Takes R1 as either zero or the address of a word counter that each completed pass raises
        /// by one. It returns in R0 the word last read from the local at R13+12 by a completed
        /// pass, or 0 if no pass completed. When R1 is non-zero, each of the three paths into
        /// L_0204db4c also stores halfword 1 at a fixed constant address plus 2.
        /// </summary>
        public static void FUN_0204DB24(RecompContext ctx)
        {
            // 33872676 is the decimal form of 0x0204DB24, this method's own address.
            Recomp.NoteEntry(33872676);
            // This is the caller's return address with bit 0 cleared. The epilogue compares the
            // popped address with it, so that a plain return leaves the method instead of being
            // dispatched as a jump.
            uint returnTarget = ctx.R14 & ~1u;
            // Each number below is the decimal form of a label address; for example, 33872686 is
            // 0x0204DB2E. The table covers every label in the method, in ascending order. The
            // first address that TakePendingResume accepts jumps there and skips the prologue, so
            // registers and stack must already match that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33872686))
                {
                    goto L_0204db2e;
                }
                if (Recomp.TakePendingResume(33872690))
                {
                    goto L_0204db32;
                }
                if (Recomp.TakePendingResume(33872702))
                {
                    goto L_0204db3e;
                }
                if (Recomp.TakePendingResume(33872716))
                {
                    goto L_0204db4c;
                }
                if (Recomp.TakePendingResume(33872722))
                {
                    goto L_0204db52;
                }
                if (Recomp.TakePendingResume(33872726))
                {
                    goto L_0204db56;
                }
                if (Recomp.TakePendingResume(33872730))
                {
                    goto L_0204db5a;
                }
                if (Recomp.TakePendingResume(33872738))
                {
                    goto L_0204db62;
                }
                if (Recomp.TakePendingResume(33872754))
                {
                    goto L_0204db72;
                }
                if (Recomp.TakePendingResume(33872768))
                {
                    goto L_0204db80;
                }
                if (Recomp.TakePendingResume(33872770))
                {
                    goto L_0204db82;
                }
                if (Recomp.TakePendingResume(33872776))
                {
                    goto L_0204db88;
                }
                if (Recomp.TakePendingResume(33872788))
                {
                    goto L_0204db94;
                }
                if (Recomp.TakePendingResume(33872796))
                {
                    goto L_0204db9c;
                }
                if (Recomp.TakePendingResume(33872802))
                {
                    goto L_0204dba2;
                }
                if (Recomp.TakePendingResume(33872810))
                {
                    goto L_0204dbaa;
                }
                if (Recomp.TakePendingResume(33872822))
                {
                    goto L_0204dbb6;
                }
                if (Recomp.TakePendingResume(33872846))
                {
                    goto L_0204dbce;
                }
                if (Recomp.TakePendingResume(33872864))
                {
                    goto L_0204dbe0;
                }
                if (Recomp.TakePendingResume(33872866))
                {
                    goto L_0204dbe2;
                }
                if (Recomp.TakePendingResume(33872872))
                {
                    goto L_0204dbe8;
                }
                if (Recomp.TakePendingResume(33872882))
                {
                    goto L_0204dbf2;
                }
                if (Recomp.TakePendingResume(33872890))
                {
                    goto L_0204dbfa;
                }
                if (Recomp.TakePendingResume(33872898))
                {
                    goto L_0204dc02;
                }
                if (Recomp.TakePendingResume(33872906))
                {
                    goto L_0204dc0a;
                }
                if (Recomp.TakePendingResume(33872912))
                {
                    goto L_0204dc10;
                }
                if (Recomp.TakePendingResume(33872916))
                {
                    goto L_0204dc14;
                }
                if (Recomp.TakePendingResume(33872922))
                {
                    goto L_0204dc1a;
                }
                if (Recomp.TakePendingResume(33872926))
                {
                    goto L_0204dc1e;
                }
                if (Recomp.TakePendingResume(33872928))
                {
                    goto L_0204dc20;
                }
                if (Recomp.TakePendingResume(33872938))
                {
                    goto L_0204dc2a;
                }
                if (Recomp.TakePendingResume(33872944))
                {
                    goto L_0204dc30;
                }
                if (Recomp.TakePendingResume(33872952))
                {
                    goto L_0204dc38;
                }
                if (Recomp.TakePendingResume(33872958))
                {
                    goto L_0204dc3e;
                }
                if (Recomp.TakePendingResume(33872962))
                {
                    goto L_0204dc42;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db20u, 5, true);
            Recomp.NoteBlock(ctx, 0x0204db24u);
            // Events run only at block starts, once the running cycle count reaches NextEvent. The
            // address of the block about to run is passed along.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204db24);
            // This saves R3, R4, R5, R6, R7 and R14 in ascending order below R13. For example,
            // with R13 at 0x1000 the words land at 0xFE8 through 0xFFC. The epilogue reads them
            // back from the same offsets, so the order here and there must match.
            uint saveRegsBase = ctx.R13;
            uint saveBase = unchecked(saveRegsBase - 24u);
            Memory.Write32(saveBase, ctx.R3);
            Memory.Write32(saveBase + 4, ctx.R4);
            Memory.Write32(saveBase + 8, ctx.R5);
            Memory.Write32(saveBase + 12, ctx.R6);
            Memory.Write32(saveBase + 16, ctx.R7);
            Memory.Write32(saveBase + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase, 6, true);
            // R13 first drops by the 24 bytes just written and then by 32 more for locals. Those
            // locals are used at R13, R13+4, R13+8, R13+12 and R13+16 onward, and the epilogue
            // adds back 32 before it reads the saved words.
            ctx.R13 = saveRegsBase - 24u;
            ctx.R13 = ctx.R13 - 32u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204dc48u);
            // A constant whose fetch cost is charged just above. It is the argument for
            // FUN_0203C160 at L_0204db2e.
            ctx.R0 = 1178574013;
            {
                // Copies R1 into R5 by adding zero. Since result equals operand, C and V both come
                // out false, and N and Z are left as they were. R5 is not changed again, so later
                // tests against zero always see the caller's R1.
                uint operand = ctx.R1;
                uint imm = 0u;
                uint result = unchecked(operand + imm);
                ctx.C = result < operand;
                ctx.V = ((int)(((operand ^ result) & (imm ^ result)) & 0x80000000u) != 0);
                ctx.R5 = result;
            }
            {
                // R6 starts at 0 and is the value returned if the loop exits before any pass
                // completes.
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R6 = result;
            }
            // Reached from the prologue, and from L_0204db5a when FUN_02075C00 returns zero, in
            // which case R0 holds a different constant.
            L_0204db2e: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db20u, 2, true);
            Recomp.NoteBlock(ctx, 0x0204db2eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204db2eu);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c160u, true);
            // The return address gets bit 0 set (0x0204db33 for label 0x0204db32), so a return
            // from the callee stays in Thumb state. PushActiveCall records this call site for as
            // long as the callee runs.
            ctx.R14 = 0x0204db33u;
            Recomp.PushActiveCall(0x0204db32u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress and TryResumeAt does not take it at this
            // call's label, the method returns at once. A later entry with a pending resume for
            // 0x0204db32 then comes back through the table at the top.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204db32u)) return;
            // Loop head, reached on the first pass, after each completed pass from L_0204dc3e, and
            // after retries through L_0204dc1e.
            L_0204db32: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db20u, 6, true);
            Recomp.NoteBlock(ctx, 0x0204db32u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204db32u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204dc4cu);
            ctx.R0 = 34809040;
            ctx.R1 = 1;
            // Stores 1 in the word 60 bytes past a fixed constant address. This happens at the
            // start of every pass and again at L_0204db62.
            Memory.Write32(ctx.R0 + 60, ctx.R1);
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02041340u, true);
            ctx.R14 = 0x0204db3fu;
            Recomp.PushActiveCall(0x0204db3eu);
            Funcs.FUN_02041340(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204db3eu)) return;
            L_0204db3e: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db20u, 1, true) + CPUTiming.FetchCycles(0x0204db40u, 1, true);
            {
                // Moves FUN_02041340's result into R4 by adding zero, which sets N from its sign
                // bit and clears C and V.
                uint operand = ctx.R0;
                uint imm = 0u;
                uint result = unchecked(operand + imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((int)(((operand ^ result) & (imm ^ result)) & 0x80000000u) != 0);
                ctx.R4 = result;
            }
            // A non-negative result continues at L_0204db56. A negative one falls into the exit
            // sequence: an optional halfword store, then L_0204db4c.
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204db56u, true);
                goto L_0204db56;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db40u, 2, true);
            {
                // Comparing R5 with zero leaves C true and V false, so only Z matters, and it is
                // set exactly when R1 was zero on entry.
                uint operand = ctx.R5;
                uint imm = 0u;
                uint result = unchecked(operand - imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = operand >= imm;
                ctx.V = ((int)(((operand ^ imm) & (operand ^ result)) & 0x80000000u) != 0);
            }
            // A zero R5 skips the store. Otherwise the low 16 bits of R0, which is 1, go to the
            // fixed constant address plus 2.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204db4cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db40u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204dc50u);
                ctx.R1 = 34590188;
                {
                    uint result = 1u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                Memory.Write16(ctx.R1 + 2, (ushort)(ctx.R0));
            }
            // This is the shared exit: the three failure paths arrive here directly or through
            // L_0204db80 and L_0204dbe0. It loads another constant, calls FUN_0203C0D8 with it,
            // and then returns R6.
            L_0204db4c: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db40u, 3, true);
            Recomp.NoteBlock(ctx, 0x0204db4cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204db4cu);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204dc54u);
            ctx.R0 = 673422698;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c0d8u, true);
            ctx.R14 = 0x0204db53u;
            Recomp.PushActiveCall(0x0204db52u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204db52u)) return;
            L_0204db52: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db40u, 2, true);
            {
                // Copies R6 into R0 as the return value before jumping to the epilogue.
                uint operand = ctx.R6;
                uint imm = 0u;
                uint result = unchecked(operand + imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((int)(((operand ^ result) & (imm ^ result)) & 0x80000000u) != 0);
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204dc42u, true);
            goto L_0204dc42;
            // R0 still holds FUN_02041340's result, the same value as R4, when FUN_02075C00 is
            // called.
            L_0204db56: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075c00u, true);
            ctx.R14 = 0x0204db5bu;
            Recomp.PushActiveCall(0x0204db5au);
            Funcs.FUN_02075C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204db5au)) return;
            L_0204db5a: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db40u, 2, true);
            {
                uint operand = ctx.R0;
                uint imm = 0u;
                uint result = unchecked(operand - imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = operand >= imm;
                ctx.V = ((int)(((operand ^ imm) & (operand ^ result)) & 0x80000000u) != 0);
            }
            // A non-zero result goes on to L_0204db62. A zero result loads a different constant
            // into R0 and goes back to L_0204db2e, which calls FUN_0203C160 again before the next
            // pass.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204db62u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db40u, 1, true) + CPUTiming.FetchCycles(0x0204db60u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204dc58u);
                ctx.R0 = 1786710887;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204db2eu, true);
                goto L_0204db2e;
            }
            L_0204db62: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db60u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204dc4cu);
            // Arguments for FUN_0203FC2C: R0 = 1, R1 = R4 (FUN_02041340's result), R2 = 0, after
            // the same store of 1 at the constant plus 60.
            ctx.R0 = 34809040;
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 60, ctx.R1);
            ctx.R0 = 1;
            {
                uint operand = ctx.R4;
                uint imm = 0u;
                uint result = unchecked(operand + imm);
                ctx.C = result < operand;
                ctx.V = ((int)(((operand ^ result) & (imm ^ result)) & 0x80000000u) != 0);
                ctx.R1 = result;
            }
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R2 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203fc2cu, true);
            ctx.R14 = 0x0204db73u;
            Recomp.PushActiveCall(0x0204db72u);
            Funcs.FUN_0203FC2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204db72u)) return;
            L_0204db72: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db60u, 2, true);
            {
                // R7 keeps FUN_0203FC2C's result. This block sets N from it but leaves Z
                // unchanged.
                uint operand = ctx.R0;
                uint imm = 0u;
                uint result = unchecked(operand + imm);
                ctx.N = (int)result < 0;
                ctx.C = result < operand;
                ctx.V = ((int)(((operand ^ result) & (imm ^ result)) & 0x80000000u) != 0);
                ctx.R7 = result;
            }
            // A non-negative R7 continues the pass at L_0204db82. A negative one takes the same
            // optional halfword store and exit as the first test.
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204db82u, true);
                goto L_0204db82;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db60u, 2, true);
            {
                uint operand = ctx.R5;
                uint imm = 0u;
                uint result = unchecked(operand - imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = operand >= imm;
                ctx.V = ((int)(((operand ^ imm) & (operand ^ result)) & 0x80000000u) != 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204db80u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db60u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204dc50u);
                ctx.R1 = 34590188;
                {
                    uint result = 1u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                Memory.Write16(ctx.R1 + 2, (ushort)(ctx.R0));
            }
            // Joins the failure path to the shared exit.
            L_0204db80: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db80u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204db4cu, true);
            goto L_0204db4c;
            L_0204db82: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db80u, 3, true);
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c7b4u, true);
            ctx.R14 = 0x0204db89u;
            Recomp.PushActiveCall(0x0204db88u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204db88u)) return;
            L_0204db88: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db80u, 6, true);
            // Arguments for FUN_02075BC4: R0 = R4, R1 = R7, R2 = the address of the local word at
            // R13+12, R3 = 0. That local word is read back right after the call and feeds every
            // later call that uses it.
            ctx.R0 = ctx.R4;
            {
                uint operand = ctx.R7;
                uint imm = 0u;
                uint result = unchecked(operand + imm);
                ctx.C = result < operand;
                ctx.V = ((int)(((operand ^ result) & (imm ^ result)) & 0x80000000u) != 0);
                ctx.R1 = result;
            }
            ctx.R2 = ctx.R13 + 12;
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R3 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075bc4u, true);
            ctx.R14 = 0x0204db95u;
            Recomp.PushActiveCall(0x0204db94u);
            Funcs.FUN_02075BC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204db94u)) return;
            L_0204db94: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db80u, 4, true);
            // R1 gets the word at R13+12, and R0 gets the address R13+16. FUN_0203E918 and
            // FUN_020750A0 later receive that same address.
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0u, true);
            ctx.R14 = 0x0204db9du;
            Recomp.PushActiveCall(0x0204db9cu);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204db9cu)) return;
            L_0204db9c: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204db80u, 2, true) + CPUTiming.FetchCycles(0x0204dba0u, 1, true);
            // FUN_0203D284 gets the word at R13+12.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203d284u, true);
            ctx.R14 = 0x0204dba3u;
            Recomp.PushActiveCall(0x0204dba2u);
            Funcs.FUN_0203D284(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204dba2u)) return;
            L_0204dba2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dba0u, 2, true);
            {
                uint operand = ctx.R0;
                uint imm = 0u;
                uint result = unchecked(operand - imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = operand >= imm;
                ctx.V = ((int)(((operand ^ imm) & (operand ^ result)) & 0x80000000u) != 0);
            }
            // A zero result loads a constant into R0 and jumps to L_0204dc1a. There it calls
            // FUN_0203C0D8 and restarts the loop at L_0204db32, so this path retries rather than
            // exits.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204dbaau, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dba0u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204dc5cu);
                ctx.R0 = 3598745900;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204dc1au, true);
                goto L_0204dc1a;
            }
            L_0204dbaa: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dba0u, 6, true);
            // Arguments for FUN_02075CCC: R0 = the word at R13+12, R1 = R13+4, R2 = R13+8, R3 = 0.
            // Only the byte at R13+4 is read afterward.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = ctx.R13 + 4;
            ctx.R2 = ctx.R13 + 8;
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R3 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075cccu, true);
            ctx.R14 = 0x0204dbb7u;
            Recomp.PushActiveCall(0x0204dbb6u);
            Funcs.FUN_02075CCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204dbb6u)) return;
            L_0204dbb6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dba0u, 5, true);
            ctx.R0 = ctx.R13 + 4;
            // R2 takes the byte at R13+4. R4 = 1 is the count carried into L_0204dbe2 when the
            // byte is 0 or 1.
            ctx.R2 = Memory.Read8(ctx.R0);
            ctx.R4 = 1;
            {
                uint operand = ctx.R2;
                uint imm = 1u;
                uint result = unchecked(operand - imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = operand >= imm;
                ctx.V = ((int)(((operand ^ imm) & (operand ^ result)) & 0x80000000u) != 0);
            }
            // The branch is taken when R2 is at most 1 as unsigned. If R2 = 0, then 0 - 1 borrows
            // and C is false. If R2 = 1, Z is set. If R2 = 2, neither holds, so FUN_020405C0 is
            // called.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204dbe2u, true);
                goto L_0204dbe2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dbc0u, 7, true);
            // The zero stored at R13 is the fifth argument. R0 = the word at R13+12, R1 and R3 =
            // R4, which is 1 here, and R2 still holds the byte read from R13+4.
            ctx.R0 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = ctx.R4;
            {
                uint operand = ctx.R4;
                uint imm = 0u;
                uint result = unchecked(operand + imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((int)(((operand ^ result) & (imm ^ result)) & 0x80000000u) != 0);
                ctx.R3 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020405c0u, true);
            ctx.R14 = 0x0204dbcfu;
            Recomp.PushActiveCall(0x0204dbceu);
            Funcs.FUN_020405C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204dbceu)) return;
            L_0204dbce: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dbc0u, 4, true);
            // Sign-extends the low byte of the result into R4. For example, 0x000000FF becomes
            // 0xFF000000 after the left shift and then 0xFFFFFFFF (-1) after the arithmetic right
            // shift, while 0x00000003 stays 3.
            ctx.R0 = ctx.R0 << 24;
            ctx.R4 = (uint)((int)ctx.R0 >> 24);
            {
                uint operand = ctx.R4;
                uint imm = 0u;
                uint result = unchecked(operand - imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = operand >= imm;
                ctx.V = ((int)(((operand ^ imm) & (operand ^ result)) & 0x80000000u) != 0);
            }
            // Branches when R4 is greater than zero as signed. Comparing with zero leaves V false,
            // so this means Z clear and N clear. A zero or negative R4 takes the optional halfword
            // store and exits.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204dbe2u, true);
                goto L_0204dbe2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dbc0u, 2, true);
            {
                uint operand = ctx.R5;
                uint imm = 0u;
                uint result = unchecked(operand - imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = operand >= imm;
                ctx.V = ((int)(((operand ^ imm) & (operand ^ result)) & 0x80000000u) != 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204dbe0u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dbc0u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204dc50u);
                ctx.R1 = 34590188;
                {
                    uint result = 1u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                Memory.Write16(ctx.R1 + 2, (ushort)(ctx.R0));
            }
            // Joins the failure path to the shared exit.
            L_0204dbe0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dbe0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204db4cu, true);
            goto L_0204db4c;
            // R4 here is either 1 or the positive count from FUN_020405C0. R0 points at the locals
            // from R13+16 for FUN_0203E918.
            L_0204dbe2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dbe0u, 3, true);
            ctx.R0 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e918u, true);
            ctx.R14 = 0x0204dbe9u;
            Recomp.PushActiveCall(0x0204dbe8u);
            Funcs.FUN_0203E918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204dbe8u)) return;
            L_0204dbe8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dbe0u, 5, true);
            {
                uint operand = ctx.R4;
                uint imm = 0u;
                uint result = unchecked(operand + imm);
                ctx.C = result < operand;
                ctx.V = ((int)(((operand ^ result) & (imm ^ result)) & 0x80000000u) != 0);
                ctx.R7 = result;
            }
            {
                // R7 becomes FUN_0203E918's result times R4, kept to 32 bits. For example, a
                // result of 5 with R4 = 3 gives 15.
                uint product = ctx.R0 * ctx.R7;
                ctx.R7 = product;
                ctx.N = (int)product < 0;
                ctx.Z = product == 0;
            }
            ctx.R0 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020750a0u, true);
            ctx.R14 = 0x0204dbf3u;
            Recomp.PushActiveCall(0x0204dbf2u);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204dbf2u)) return;
            L_0204dbf2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dbe0u, 4, true);
            {
                // FUN_020750A0's result goes on as R1, with R0 = 10, to FUN_02025A28.
                uint operand = ctx.R0;
                uint imm = 0u;
                uint result = unchecked(operand + imm);
                ctx.C = result < operand;
                ctx.V = ((int)(((operand ^ result) & (imm ^ result)) & 0x80000000u) != 0);
                ctx.R1 = result;
            }
            {
                uint result = 10u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a28u, true);
            ctx.R14 = 0x0204dbfbu;
            Recomp.PushActiveCall(0x0204dbfau);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204dbfau)) return;
            L_0204dbfa: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dbe0u, 3, true) + CPUTiming.FetchCycles(0x0204dc00u, 1, true);
            // FUN_02025A68 is called twice: first with R0 = 12 and the product in R7, then with R0
            // = 11 and the count in R4.
            ctx.R0 = 12;
            {
                uint operand = ctx.R7;
                uint imm = 0u;
                uint result = unchecked(operand + imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((int)(((operand ^ result) & (imm ^ result)) & 0x80000000u) != 0);
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a68u, true);
            ctx.R14 = 0x0204dc03u;
            Recomp.PushActiveCall(0x0204dc02u);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204dc02u)) return;
            L_0204dc02: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dc00u, 4, true);
            ctx.R0 = 11;
            {
                uint operand = ctx.R4;
                uint imm = 0u;
                uint result = unchecked(operand + imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((int)(((operand ^ result) & (imm ^ result)) & 0x80000000u) != 0);
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a68u, true);
            ctx.R14 = 0x0204dc0bu;
            Recomp.PushActiveCall(0x0204dc0au);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204dc0au)) return;
            L_0204dc0a: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dc00u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204dc60u);
            // FUN_0203C160 runs with another constant, and FUN_0203C2F8's result in R0 is then
            // compared with 2.
            ctx.R0 = 4084619997;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c160u, true);
            ctx.R14 = 0x0204dc11u;
            Recomp.PushActiveCall(0x0204dc10u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204dc10u)) return;
            L_0204dc10: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dc00u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c2f8u, true);
            ctx.R14 = 0x0204dc15u;
            Recomp.PushActiveCall(0x0204dc14u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204dc14u)) return;
            L_0204dc14: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dc00u, 2, true);
            {
                uint operand = ctx.R0;
                uint imm = 2u;
                uint result = unchecked(operand - imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = operand >= imm;
                ctx.V = ((int)(((operand ^ imm) & (operand ^ result)) & 0x80000000u) != 0);
            }
            // Any result other than 2 finishes the pass at L_0204dc20. A result of 2 loads a
            // constant and falls into L_0204dc1a, which calls FUN_0203C0D8 and restarts at
            // L_0204db32 without counting the pass or changing R6.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204dc20u, true);
                goto L_0204dc20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dc00u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204dc64u);
            ctx.R0 = 2222025291;
            // Shared by this fall-through and by the zero result from FUN_0203D284.
            L_0204dc1a: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dc00u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c0d8u, true);
            ctx.R14 = 0x0204dc1fu;
            Recomp.PushActiveCall(0x0204dc1eu);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204dc1eu)) return;
            L_0204dc1e: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dc00u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204db32u, true);
            goto L_0204db32;
            L_0204dc20: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dc20u, 2, true);
            {
                uint operand = ctx.R5;
                // Only Z is updated. N, C and V keep their earlier values, which nothing below
                // reads before they are set again.
                ctx.Z = operand == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204dc2au, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dc20u, 3, true);
                // When R1 was non-zero on entry, the word it points to is raised by one, wrapping
                // from 0xFFFFFFFF to 0.
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R0 = ctx.R0 + 1;
                Memory.Write32(ctx.R5, ctx.R0);
            }
            L_0204dc2a: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dc20u, 3, true);
            {
                // FUN_02075840 gets the product in R7. FUN_02075C50 then gets the word at R13+12
                // and the count in R4.
                uint operand = ctx.R7;
                uint imm = 0u;
                uint result = unchecked(operand + imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((int)(((operand ^ result) & (imm ^ result)) & 0x80000000u) != 0);
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075840u, true);
            ctx.R14 = 0x0204dc31u;
            Recomp.PushActiveCall(0x0204dc30u);
            Funcs.FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204dc30u)) return;
            L_0204dc30: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dc20u, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            {
                uint operand = ctx.R4;
                uint imm = 0u;
                uint result = unchecked(operand + imm);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = ((int)(((operand ^ result) & (imm ^ result)) & 0x80000000u) != 0);
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075c50u, true);
            ctx.R14 = 0x0204dc39u;
            Recomp.PushActiveCall(0x0204dc38u);
            Funcs.FUN_02075C50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204dc38u)) return;
            L_0204dc38: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dc20u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204dc68u);
            ctx.R0 = 494418929;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c160u, true);
            ctx.R14 = 0x0204dc3fu;
            Recomp.PushActiveCall(0x0204dc3eu);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204dc3eu)) return;
            L_0204dc3e: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204dc20u, 1, true) + CPUTiming.FetchCycles(0x0204dc40u, 1, true);
            // The word at R13+12 becomes the value this method returns if a later pass exits. The
            // loop then starts over, so a completed pass never leaves the method by itself.
            ctx.R6 = Loads.Word(ctx.R13 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204db32u, true);
            goto L_0204db32;
            L_0204dc42: ;
            // Epilogue: R13 moves back over the 32 bytes of locals, and the six saved words are
            // read back in the order they were stored.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0204dc40u, 2, true);
            ctx.R13 = ctx.R13 + 32;
            uint restoreBase = ctx.R13;
            ctx.R3 = Memory.Read32(restoreBase);
            ctx.R4 = Memory.Read32(restoreBase + 4);
            ctx.R5 = Memory.Read32(restoreBase + 8);
            ctx.R6 = Memory.Read32(restoreBase + 12);
            ctx.R7 = Memory.Read32(restoreBase + 16);
            // The saved R14 slot is loaded as the target address rather than into a register.
            uint popTarget = Memory.Read32(restoreBase + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreBase, 6, false);
            ctx.R13 = restoreBase + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1u) != 0);
            // A popped address equal to the caller's return address, ignoring bit 0, is the normal
            // return.
            if ((popTarget & ~1u) == returnTarget) goto L_exit;
            uint popAddress = popTarget & ~1u;
            // A popped address that names one of this method's labels carries on at that label,
            // inside the same call.
            switch (popAddress)
            {
                case 0x0204db2eu: goto L_0204db2e;
                case 0x0204db32u: goto L_0204db32;
                case 0x0204db4cu: goto L_0204db4c;
                case 0x0204db56u: goto L_0204db56;
                case 0x0204db62u: goto L_0204db62;
                case 0x0204db80u: goto L_0204db80;
                case 0x0204db82u: goto L_0204db82;
                case 0x0204dbaau: goto L_0204dbaa;
                case 0x0204dbe0u: goto L_0204dbe0;
                case 0x0204dbe2u: goto L_0204dbe2;
                case 0x0204dc1au: goto L_0204dc1a;
                case 0x0204dc20u: goto L_0204dc20;
                case 0x0204dc2au: goto L_0204dc2a;
                case 0x0204dc42u: goto L_0204dc42;
            }
            // Addresses from 0x0204db26 up to 0x0204dc6b that match no label throw. For example,
            // 0x0204db30 gives 10, which is below 326. An address below 0x0204db26 wraps to a huge
            // unsigned value, and 0x0204dc70 gives 330, so both are treated as jumps out of the
            // method.
            if (popAddress - 0x0204db26u < 326u)
            {
                throw Recomp.JumpError("FUN_0204DB24", 0x0204dc44u, popTarget);
            }
            // For an outside target, IndirectJump runs the code at the popped address. TailJump
            // then receives R14 as it stood before that jump, together with returnTarget.
            uint linkRegister = ctx.R14;
            Recomp.IndirectJump(ctx, popTarget);
            Recomp.TailJump(ctx, linkRegister, returnTarget);
            L_exit: ;
            // The T bit (CPSR bit 5) is taken from bit 0 of the popped return address. For example,
            // 0x02001235 sets T, and 0x02001234 clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popTarget & 1u) << 5), 255);
        }
    }
}
