/*
 * Runs one guest routine on an emulated CPU context. It takes an object pointer in R0 and calls
 * FUN_020B0034 twice, with the word at offset 40 and then that word plus one. It then walks an
 * index from zero up to a count read through the first result. For each index it fills a stack
 * record through FUN_020A6E50 and passes it to FUN_020ADB80. The first index where that call
 * returns nonzero and the stack flag byte is also nonzero gets a second record sent to
 * FUN_020B0008, and the routine returns 1; otherwise it returns 0, and both normal exits hand the
 * records to FUN_020A414C.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes the guest argument in ctx.R0 and returns 0 or 1 in ctx.R0 with Z set to match.
            /// R3 to R7 and SP come back to their entry values.
            /// </summary>
            public static void FUN_020A7240(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020A7240);
                // The caller's return address with the Thumb bit cleared; the epilogue compares
                // the popped return address against it to tell a plain return from a jump
                // elsewhere.
                uint FUN_020A7240_ret = ctx.R14 & ~1u;
                // When a resume is pending, control goes straight to the label for the matching
                // call-return or branch address, so execution continues there instead of at the
                // prologue.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020A724C))
                        goto resume_L0;
                    if (Recomp.TakePendingResume(0x020A7258))
                        goto resume_L1;
                    if (Recomp.TakePendingResume(0x020A7268))
                        goto resume_L2;
                    if (Recomp.TakePendingResume(0x020A7278))
                        goto resume_L3;
                    if (Recomp.TakePendingResume(0x020A7284))
                        goto resume_L4;
                    if (Recomp.TakePendingResume(0x020A72A0))
                        goto resume_L5;
                    if (Recomp.TakePendingResume(0x020A72A6))
                        goto resume_L6;
                    if (Recomp.TakePendingResume(0x020A72AC))
                        goto resume_L7;
                    if (Recomp.TakePendingResume(0x020A72B0))
                        goto resume_L8;
                    if (Recomp.TakePendingResume(0x020A72B2))
                        goto resume_L9;
                    if (Recomp.TakePendingResume(0x020A72BC))
                        goto resume_L10;
                    if (Recomp.TakePendingResume(0x020A72BE))
                        goto resume_L11;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7240, 6, true);
                Recomp.NoteBlock(ctx, 0x020A7240);
                // Pending scheduler events run before this block once the cycle count reaches the
                // next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020A7240);
                // Saves R3 to R7 and the return address in a 24-byte block below SP, lowest
                // register at the lowest address, the same order the epilogue reads them back in.
                uint sp = ctx.R13;
                uint spS0 = sp - 24;
                Memory.Write32(spS0, ctx.R3);
                Memory.Write32(spS0 + 4, ctx.R4);
                Memory.Write32(spS0 + 8, ctx.R5);
                Memory.Write32(spS0 + 12, ctx.R6);
                Memory.Write32(spS0 + 16, ctx.R7);
                Memory.Write32(spS0 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spS0, 6, true);
                ctx.R13 = sp - 24;
                // A second 24 bytes reserve locals: [SP] holds the second lookup result, [SP+4] a
                // flag byte, and [SP+8] and [SP+16] two two-word records.
                ctx.R13 = ctx.R13 - 24;
                // Copying R0 by adding zero sets the flags like a flag-setting move: N and Z
                // follow the value, while C and V always come out false; for R0 = 0, Z is true.
                uint movLhs = ctx.R0;
                uint movRhs = 0;
                uint movRes = movLhs + movRhs;
                ctx.N = (int)movRes < 0;
                ctx.Z = movRes == 0;
                ctx.C = movRes < movLhs;
                ctx.V = (int)((movLhs ^ movRes) & (movRhs ^ movRes)) < 0;
                ctx.R5 = movRes;
                // R5 keeps the argument for the whole routine; the word at offset 40 becomes R1
                // for the first FUN_020B0034 call.
                ctx.R1 = Loads.Word(ctx.R5 + 40);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034, true);
                // R14 gets the address after the call with bit 0 set, marking a Thumb-state
                // return, while the active-call record uses the address without that bit.
                ctx.R14 = 0x020A724D;
                Recomp.PushActiveCall(0x020A724C);
                Funcs.FUN_020B0034(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume here, the routine returns at once,
                // without restoring SP or registers.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A724C))
                    return;
                resume_L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7240, 6, true);
                // The word at offset 40 is reloaded and incremented for the second call, so 7
                // becomes 8; the first result moves to R4.
                ctx.R1 = Loads.Word(ctx.R5 + 40);
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R5;
                uint addLhs = ctx.R1;
                uint addRhs = 1;
                uint addRes = addLhs + addRhs;
                ctx.N = (int)addRes < 0;
                ctx.Z = addRes == 0;
                ctx.C = addRes < addLhs;
                ctx.V = (int)((addLhs ^ addRes) & (addRhs ^ addRes)) < 0;
                ctx.R1 = addRes;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034, true);
                ctx.R14 = 0x020A7259;
                Recomp.PushActiveCall(0x020A7258);
                Funcs.FUN_020B0034(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7258))
                    return;
                resume_L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7240, 4, true) + CPUTiming.FetchCycles(0x020A7260, 4, true);
                // The loop count comes from two hops off the first result: the word at offset 4,
                // kept in R7, then the word at offset 28 of that, kept in R6.
                ctx.R7 = Loads.Word(ctx.R4 + 4);
                // The second result is parked at [SP] because R0 is needed for arguments inside
                // the loop; it is read back as R2 for each FUN_020ADB80 call.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R6 = Loads.Word(ctx.R7 + 28);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A72C4);
                ctx.R0 = 0x01000001;
                ctx.R4 = 0;
                // The record at [SP+16] starts as the constant word followed by zero, and R4 = 0
                // starts the index.
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                Memory.Write32(ctx.R13 + 20, 0);
                // Entering at the loop test means a count of zero or a negative count runs no
                // iteration.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A72B2, true);
                goto resume_L9;
                resume_L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7260, 8, true);
                Recomp.NoteBlock(ctx, 0x020A7268);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020A7268);
                // The flag byte at [SP+4] is cleared before each index, so the check after
                // FUN_020ADB80 sees only a value set during this index.
                ctx.R1 = 0;
                ctx.R0 = ctx.R13 + 4;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                ctx.R0 = ctx.R7;
                uint addLhs0 = ctx.R4;
                uint addRhs0 = 0;
                uint addRes0 = addLhs0 + addRhs0;
                ctx.N = (int)addRes0 < 0;
                ctx.Z = addRes0 == 0;
                ctx.C = addRes0 < addLhs0;
                ctx.V = (int)((addLhs0 ^ addRes0) & (addRhs0 ^ addRes0)) < 0;
                ctx.R1 = addRes0;
                // FUN_020A6E50 receives R7, the index and the address of the [SP+16] record.
                ctx.R2 = ctx.R13 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6E50, true);
                ctx.R14 = 0x020A7279;
                Recomp.PushActiveCall(0x020A7278);
                Funcs.FUN_020A6E50(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7278))
                    return;
                resume_L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7260, 4, true) + CPUTiming.FetchCycles(0x020A7280, 2, true);
                // FUN_020ADB80 receives the argument, the [SP+16] record, the parked second result
                // and the flag byte's address.
                ctx.R2 = Loads.Word(ctx.R13);
                uint addLhs1 = ctx.R5;
                uint addRhs1 = 0;
                uint addRes1 = addLhs1 + addRhs1;
                ctx.N = (int)addRes1 < 0;
                ctx.Z = addRes1 == 0;
                ctx.C = addRes1 < addLhs1;
                ctx.V = (int)((addLhs1 ^ addRes1) & (addRhs1 ^ addRes1)) < 0;
                ctx.R0 = addRes1;
                ctx.R1 = ctx.R13 + 16;
                ctx.R3 = ctx.R13 + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ADB80, true);
                ctx.R14 = 0x020A7285;
                Recomp.PushActiveCall(0x020A7284);
                Funcs.FUN_020ADB80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7284))
                    return;
                resume_L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7280, 2, true);
                // A zero result and a zero flag byte both send the index to the increment; only
                // when both are nonzero does the success path run.
                ctx.Z = ctx.R0 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A72B0, true);
                    goto resume_L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7280, 4, true);
                ctx.R0 = ctx.R13 + 4;
                ctx.R0 = Memory.Read8(ctx.R0);
                ctx.Z = ctx.R0 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A72B0, true);
                    goto resume_L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7280, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A72C8);
                // The success path builds a second record at [SP+8] from the constant word and the
                // matching index at [SP+12]; R4 then points at that record, so the index no longer
                // sits in a register.
                ctx.R0 = 0x05000002;
                Memory.Write32(ctx.R13 + 12, ctx.R4);
                ctx.R4 = ctx.R13 + 8;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = ctx.R5;
                uint addLhs2 = ctx.R4;
                uint addRhs2 = 0;
                uint addRes2 = addLhs2 + addRhs2;
                ctx.N = (int)addRes2 < 0;
                ctx.Z = addRes2 == 0;
                ctx.C = addRes2 < addLhs2;
                ctx.V = (int)((addLhs2 ^ addRes2) & (addRhs2 ^ addRes2)) < 0;
                ctx.R1 = addRes2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
                ctx.R14 = 0x020A72A1;
                Recomp.PushActiveCall(0x020A72A0);
                Funcs.FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A72A0))
                    return;
                resume_L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A72A0, 3, true);
                uint addLhs3 = ctx.R4;
                uint addRhs3 = 0;
                uint addRes3 = addLhs3 + addRhs3;
                ctx.N = (int)addRes3 < 0;
                ctx.Z = addRes3 == 0;
                ctx.C = addRes3 < addLhs3;
                ctx.V = (int)((addLhs3 ^ addRes3) & (addRhs3 ^ addRes3)) < 0;
                ctx.R0 = addRes3;
                // Both records go to FUN_020A414C, [SP+8] first and [SP+16] second, before the
                // routine returns 1.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020A72A7;
                Recomp.PushActiveCall(0x020A72A6);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A72A6))
                    return;
                resume_L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A72A0, 3, true);
                ctx.R0 = ctx.R13 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020A72AD;
                Recomp.PushActiveCall(0x020A72AC);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A72AC))
                    return;
                resume_L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A72A0, 2, true);
                // Returns 1 with N and Z cleared, so a caller branching on Z sees a nonzero
                // result.
                ctx.N = false;
                ctx.Z = false;
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A72BE, true);
                goto resume_L11;
                resume_L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A72A0, 1, true);
                // The increment leaves the flags alone; the test below recomputes them.
                ctx.R4 = ctx.R4 + 1;
                resume_L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A72A0, 2, true);
                // This is a signed compare, and the loop runs while N differs from V, meaning
                // index < count. For example, 2 vs 3 gives 0xFFFFFFFF with N set and V clear, so
                // it loops; 3 vs 3 clears both, so it ends.
                uint cmpLhs = ctx.R4;
                uint cmpRhs = ctx.R6;
                uint cmpRes = cmpLhs - cmpRhs;
                ctx.N = (int)cmpRes < 0;
                ctx.Z = cmpRes == 0;
                ctx.C = cmpLhs >= cmpRhs;
                ctx.V = (int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpRes)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7268, true);
                    goto resume_L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A72A0, 3, true);
                // When no index qualified, only the [SP+16] record goes to FUN_020A414C, and the
                // routine returns 0 with Z set.
                ctx.R0 = ctx.R13 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020A72BD;
                Recomp.PushActiveCall(0x020A72BC);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A72BC))
                    return;
                resume_L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A72A0, 1, true);
                ctx.N = false;
                ctx.Z = true;
                ctx.R0 = 0;
                resume_L11:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A72A0, 1, true) + CPUTiming.FetchCycles(0x020A72C0, 1, true);
                // Drops the 24 bytes of locals, then pops R3 to R7 and the return address in
                // prologue order, leaving SP at its entry value.
                ctx.R13 = ctx.R13 + 24;
                uint spL0 = ctx.R13;
                uint spAddrPop = spL0;
                ctx.R3 = Memory.Read32(spAddrPop);
                ctx.R4 = Memory.Read32(spAddrPop + 4);
                ctx.R5 = Memory.Read32(spAddrPop + 8);
                ctx.R6 = Memory.Read32(spAddrPop + 12);
                ctx.R7 = Memory.Read32(spAddrPop + 16);
                uint _retAddr0 = Memory.Read32(spAddrPop + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddrPop, 6, false);
                ctx.R13 = spL0 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_retAddr0, (_retAddr0 & 1u) != 0);
                // In the usual case the popped address matches the caller's return address, so
                // control returns normally.
                if ((_retAddr0 & ~1u) == FUN_020A7240_ret)
                    goto return_to_caller;
                // A popped address equal to a branch target inside this routine continues at that
                // label.
                switch (_retAddr0 & ~1u)
                {
                    case 0x020A7268:
                        goto resume_L2;
                    case 0x020A72B0:
                        goto resume_L8;
                    case 0x020A72B2:
                        goto resume_L9;
                    case 0x020A72BE:
                        goto resume_L11;
                }
                // This unsigned range test covers 0x020A7242 through 0x020A72CB, and any other
                // address inside the routine has no label, so it throws. For example, 0x020A72C0
                // gives 0x7E, which is below 0x8A.
                if ((_retAddr0 & ~1u) - 0x020A7242u < 0x8Au)
                    throw Recomp.JumpError("FUN_020A7240", 0x020A72C0u, _retAddr0);
                // Any other address runs as an indirect jump; TailJump then gets the R14 saved
                // before that jump and this routine's return address.
                uint rSaved0 = ctx.R14;
                Recomp.IndirectJump(ctx, _retAddr0);
                Recomp.TailJump(ctx, rSaved0, FUN_020A7240_ret);
                return_to_caller:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_retAddr0 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
