/*
 * Runs a Thumb routine on the emulated ARM9 context. It saves R3–R7 and LR on the emulated stack,
 * stores the caller's R0 and R1 as halfwords into a fixed record addressed by R4, and fills more
 * of that record from a chain of calls. A halfword state read from record offset 4 picks, through
 * a byte table in emulated memory, one of four handlers or the common epilogue. Three handlers
 * just store 9 into that state; the fourth calls two more routines, sets bit 0 of a halfword at
 * the returned address, and then stores 9. Every call site pushes an active-call marker and ends
 * the routine during an unwind unless TryResumeAt accepts that site; every exit pops the saved
 * registers and dispatches on the popped return address.
 */
using System;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its arguments in ctx.R0–R2: R0 and R1 go into the record as halfwords, and R2
            /// is passed on to FUN_020CC6C8. R14 must hold the caller's return address, because
            /// every exit compares the popped PC against it.
            /// </summary>
            public static void FUN_020CC89C(RecompContext ctx)
            {
                // Records entry at this routine's start address, the same value given to NoteBlock
                // below.
                Recomp.NoteEntry(34392220U);
                // Bit 0 of the return address only marks Thumb state, so it is cleared before any
                // comparison with popped PC values; for example, an LR of 101 gives a target of
                // 100.
                uint RecompReturnTarget = ctx.R14 & 4294967294U;
                // A pending resume means an earlier unwind stopped inside this routine. Five of
                // the tested addresses are the ones pushed at call sites, and each jumps to the
                // label just after that call. The other five are the targets accepted by the
                // internal jump switches, so the prologue is not run a second time.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34392232U)) goto L_020CC8C8;
                    if (Recomp.TakePendingResume(34392238U)) goto L_020CC8CE;
                    if (Recomp.TakePendingResume(34392258U)) goto L_020CC8E2;
                    if (Recomp.TakePendingResume(34392286U)) goto L_020CC8FE;
                    if (Recomp.TakePendingResume(34392292U)) goto L_020CC90A;
                    if (Recomp.TakePendingResume(34392298U)) goto L_020CC916;
                    if (Recomp.TakePendingResume(34392304U)) goto L_020CC922;
                    if (Recomp.TakePendingResume(34392312U)) goto L_020CC92A;
                    if (Recomp.TakePendingResume(34392320U)) goto L_020CC930;
                    if (Recomp.TakePendingResume(34392336U)) goto L_020CC948;
                }
                // Charges instruction-fetch cycles for the entry block before the event check.
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(34392192U, 2, true) + CPUTiming.FetchCycles(34392224U, 4, true));
                Recomp.NoteBlock(ctx, 34392220U);
                // Pending scheduler events are serviced once the running cycle count reaches the
                // next event time, before any register is saved.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34392220U);
                }
                // Pushes R3–R7 and LR as six words below the current SP, lowest register at the
                // lowest address, which is the layout every epilogue reads back.
                uint RecompStackBase = ctx.R13;
                uint RecompStackBounds = RecompStackBase - 24U;
                Memory.Write32(RecompStackBounds, ctx.R3);
                Memory.Write32(RecompStackBounds + 4U, ctx.R4);
                Memory.Write32(RecompStackBounds + 8U, ctx.R5);
                Memory.Write32(RecompStackBounds + 12U, ctx.R6);
                Memory.Write32(RecompStackBounds + 16U, ctx.R7);
                Memory.Write32(RecompStackBounds + 20U, ctx.R14);
                // The six stores form one sequential run, so the saving CPUTiming computes for
                // that run is taken back off the count.
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(RecompStackBounds, 6, true));
                // SP moves down only after the stores, so they land below the old SP: 24 bytes for
                // six words.
                ctx.R13 = RecompStackBase - 24U;
                // push {r3, r4, r5, r6, r7, lr}
                ctx.R5 = ctx.R0;
                // R5 and R6 keep the caller's R0 and R1 across the first two calls; they are
                // written into the record only after those calls return.
                ctx.R6 = ctx.R1;
                // Adding zero copies R2 into R7 while setting flags: N and Z follow the value, and
                // C and V always come out false because nothing can carry or overflow.
                uint RecompResult = ctx.R2;
                uint RecompRhs = 0U;
                uint RecompResult1 = RecompResult + RecompRhs;
                ctx.N = (int)RecompResult1 < 0;
                ctx.Z = RecompResult1 == 0;
                ctx.C = RecompResult1 < RecompResult;
                ctx.V = (int)((RecompResult ^ RecompResult1) & (RecompRhs ^ RecompResult1)) < 0;
                ctx.R7 = RecompResult1;
                // Charges the branch cost for the call target before the emulated LR is switched.
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(34390620U, true));
                // The return address given to the callee is the call-site address plus 1, which
                // keeps bit 0 set for Thumb. The same site address is pushed as the active call so
                // an unwind can resume here.
                ctx.R14 = 34392233U;
                Recomp.PushActiveCall(34392232U);
                Funcs.FUN_020CC25C(ctx);
                Recomp.PopActiveCall();
                // After the callee returns, an unwind in progress ends this routine unless this
                // site is the resume point; when TryResumeAt returns true, execution continues at
                // the next label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34392232U))
                {
                    return;
                }
                L_020CC8C8:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(34392224U, 3, true));
                // R0 is set to zero with flags, so FUN_020CBE80 receives 0 as its first argument.
                uint RecompResult2 = 0U;
                ctx.N = (int)RecompResult2 < 0;
                ctx.Z = RecompResult2 == 0;
                ctx.R0 = RecompResult2;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(34389632U, true));
                // mov r0, #0
                ctx.R14 = 34392239U;
                Recomp.PushActiveCall(34392238U);
                Funcs.FUN_020CBE80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34392238U))
                {
                    return;
                }
                L_020CC8CE:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(34392224U, 9, true) + CPUTiming.FetchCycles(34392256U, 1, true));
                Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(34392340U));
                // R4 is loaded with a fixed record address by a literal read, charged by
                // ReadWordCycles above. It stays the base for every record access until an
                // epilogue restores it.
                ctx.R4 = 35305256;
                ctx.R1 = 2;
                // Record layout used here: offset 10 gets the caller's R0, offset 0 the caller's
                // R1, and offset 14 the result of FUN_020CC6C8. Offset 4 holds the state halfword,
                // which is read below and later set to 9.
                Memory.Write16(ctx.R4 + 10, (ushort)ctx.R5);
                Memory.Write16(ctx.R4, (ushort)ctx.R6);
                // R1 is loaded from record offset 2 as a sign-extended halfword, a field this
                // routine reads but never writes.
                ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
                // R0 becomes the caller's incoming R2 (kept in R7), with C and V recomputed and
                // always false. N and Z are then set from the 4 moved into R2.
                uint RecompResult3 = ctx.R7;
                uint RecompRhs1 = 0U;
                uint RecompResult4 = RecompResult3 + RecompRhs1;
                ctx.C = RecompResult4 < RecompResult3;
                ctx.V = (int)((RecompResult3 ^ RecompResult4) & (RecompRhs1 ^ RecompResult4)) < 0;
                ctx.R0 = RecompResult4;
                // R5 is reused as the constant 4, the offset of the state halfword read after the
                // call.
                ctx.R5 = 4;
                uint RecompResult5 = 4U;
                ctx.N = (int)RecompResult5 < 0;
                ctx.Z = RecompResult5 == 0;
                ctx.R2 = RecompResult5;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(34391752U, true));
                // bl #0x20cc6c8
                ctx.R14 = 34392259U;
                // FUN_020CC6C8 is called with R0 = the caller's R2, R1 = the record halfword at
                // offset 2, and R2 = 4.
                Recomp.PushActiveCall(34392258U);
                Funcs.FUN_020CC6C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34392258U))
                {
                    return;
                }
                L_020CC8E2:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(34392256U, 5, true));
                // Stores the low 16 bits of the call result at record offset 14.
                Memory.Write16(ctx.R4 + 14, (ushort)ctx.R0);
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
                // Subtracting 4 and then comparing with 5 maps states 4 through 9 to indexes 0
                // through 5. Any other state fails the unsigned test, including values below 4,
                // which wrap to large unsigned numbers.
                ctx.R0 = ctx.R0 - 4;
                uint RecompResult6 = ctx.R0;
                uint RecompRhs2 = 5U;
                uint RecompResult7 = RecompResult6 - RecompRhs2;
                ctx.N = (int)RecompResult7 < 0;
                ctx.Z = RecompResult7 == 0;
                ctx.C = RecompResult6 >= RecompRhs2;
                ctx.V = (int)((RecompResult6 ^ RecompRhs2) & (RecompResult6 ^ RecompResult7)) < 0;
                // C set with Z clear means the index is above 5 unsigned. State 3 gives 0xFFFFFFFF
                // and state 10 gives 6, so both go straight to the epilogue without touching the
                // record. State 9 gives 5, which sets Z and stays on the table path.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(34392336U, true));
                    goto L_020CC948;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(34392256U, 6, true));
                // Adding zero to the index only refreshes V; N, Z and C still hold the comparison
                // result until the sign extension below replaces them.
                uint RecompResult8 = ctx.R0;
                uint RecompRhs3 = 0U;
                uint RecompResult9 = RecompResult8 + RecompRhs3;
                ctx.V = (int)((RecompResult8 ^ RecompResult9) & (RecompRhs3 ^ RecompResult9)) < 0;
                ctx.R0 = RecompResult9;
                // The index selects a byte at 34392280 plus the index in emulated memory, read
                // with Read8, so each table entry is an unsigned byte offset.
                ctx.R0 = ctx.R0 + 34392274;
                ctx.R0 = Memory.Read8(ctx.R0 + 6);
                // Shifting left 16 and then arithmetically right 16 sign-extends from bit 15. A
                // byte from Read8 has that bit clear, so the value is unchanged and C ends up
                // clear.
                ctx.R0 = ctx.R0 << 16;
                uint RecompSignedResult = (uint)((int)ctx.R0 >> 16);
                ctx.N = (int)RecompSignedResult < 0;
                ctx.Z = RecompSignedResult == 0;
                ctx.C = (ctx.R0 & 32768) != 0;
                ctx.R0 = RecompSignedResult;
                // The branch target is a fixed base plus the table byte. Bit 0 is cleared before
                // matching, and only the five sums listed in the two switches are accepted.
                uint RecompPlanValue = 34392282U + ctx.R0;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(RecompPlanValue, true));
                uint RecompInternalPlanAddress = RecompPlanValue & ~1U;
                // The split at 34392292 only divides the case list; the two switches together
                // cover the four handler labels and the epilogue label.
                if (RecompInternalPlanAddress <= 34392292U)
                {
                    switch (RecompInternalPlanAddress)
                    {
                        case 34392286U:
                        goto L_020CC8FE;
                        case 34392292U:
                        goto L_020CC90A;
                    }
                }
                else
                {
                    switch (RecompInternalPlanAddress)
                    {
                        case 34392298U:
                        goto L_020CC916;
                        case 34392304U:
                        goto L_020CC922;
                        case 34392336U:
                        goto L_020CC948;
                    }
                }
                // Any other sum throws SwitchError with this routine's name, the dispatch site and
                // the computed target, instead of jumping to an unknown place.
                throw Recomp.SwitchError("FUN_020CC89C", 34392278U, RecompPlanValue);
                L_020CC8FE:;
                // States sent here, and to the two labels after it, store 9 at record offset 4 and
                // pop straight back out; one cycle is charged on top of the fetch costs.
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(34392256U, 1, true) + CPUTiming.FetchCycles(34392288U, 2, true));
                uint RecompValue = 9U;
                ctx.N = (int)RecompValue < 0;
                ctx.Z = RecompValue == 0;
                ctx.R0 = RecompValue;
                Memory.Write16(ctx.R4 + 4, (ushort)ctx.R0);
                // Pops R3–R7 from the same slots they were pushed to, takes the saved LR word as
                // the new PC, and frees the 24 bytes.
                uint RecompAddress = ctx.R13;
                uint RecompReadAddress = RecompAddress;
                ctx.R3 = Memory.Read32(RecompReadAddress);
                ctx.R4 = Memory.Read32(RecompReadAddress + 4);
                ctx.R5 = Memory.Read32(RecompReadAddress + 8);
                ctx.R6 = Memory.Read32(RecompReadAddress + 12);
                ctx.R7 = Memory.Read32(RecompReadAddress + 16);
                uint RecompValue1 = Memory.Read32(RecompReadAddress + 20);
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(RecompReadAddress, 6, false));
                ctx.R13 = RecompAddress + 24;
                // The jump cost is told whether bit 0 of the popped value is set.
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(RecompValue1, (RecompValue1 & 1U) != 0U));
                uint RecompNextAddress;
                // A popped PC other than the caller's return target is treated as a branch. Labels
                // inside this routine are jumped to directly, and an address inside the routine's
                // range that is not a label throws JumpError. Anything else goes to IndirectJump
                // followed by TailJump.
                if ((RecompValue1 & ~1U) != RecompReturnTarget)
                {
                    RecompInternalPlanAddress = RecompValue1 & ~1U;
                    if (RecompInternalPlanAddress <= 34392292U)
                    {
                        switch (RecompInternalPlanAddress)
                        {
                            case 34392286U:
                            goto L_020CC8FE;
                            case 34392292U:
                            goto L_020CC90A;
                        }
                    }
                    else
                    {
                        switch (RecompInternalPlanAddress)
                        {
                            case 34392298U:
                            goto L_020CC916;
                            case 34392304U:
                            goto L_020CC922;
                            case 34392336U:
                            goto L_020CC948;
                        }
                    }
                    // Subtracting the lower bound and comparing unsigned tests both ends at once.
                    // Only cleared addresses from 34392222 through 34392343 pass, because lower
                    // ones wrap to huge values.
                    if ((RecompValue1 & ~1U) - 34392222U < 122U)
                    {
                        throw Recomp.JumpError("FUN_020CC89C", 34392290U, RecompValue1);
                    }
                    // LR is captured before IndirectJump runs, and TailJump then uses it together
                    // with this routine's return target.
                    RecompNextAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, RecompValue1);
                    Recomp.TailJump(ctx, RecompNextAddress, RecompReturnTarget);
                }
                // Sets the CPSR T bit (bit 5) from bit 0 of the return address, with 1 meaning
                // Thumb state.
                ctx.WriteCPSR(ctx.CPSR & ~32U | (RecompValue1 & 1U) << 5, 255);
                // Normal exit: the popped address matched the caller's, so control goes back to
                // the caller's C# frame.
                return;
                // Same exit sequence as L_020CC8FE, reached from another table entry; only the
                // cycle charge and the JumpError site address differ.
                L_020CC90A:;
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(34392288U, 3, true));
                uint RecompValue2 = 9U;
                ctx.N = (int)RecompValue2 < 0;
                ctx.Z = RecompValue2 == 0;
                ctx.R0 = RecompValue2;
                Memory.Write16(ctx.R4 + 4, (ushort)ctx.R0);
                uint RecompAddress1 = ctx.R13;
                uint RecompReadAddress1 = RecompAddress1;
                ctx.R3 = Memory.Read32(RecompReadAddress1);
                ctx.R4 = Memory.Read32(RecompReadAddress1 + 4);
                ctx.R5 = Memory.Read32(RecompReadAddress1 + 8);
                ctx.R6 = Memory.Read32(RecompReadAddress1 + 12);
                ctx.R7 = Memory.Read32(RecompReadAddress1 + 16);
                uint RecompValue3 = Memory.Read32(RecompReadAddress1 + 20);
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(RecompReadAddress1, 6, false));
                ctx.R13 = RecompAddress1 + 24;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(RecompValue3, (RecompValue3 & 1U) != 0U));
                uint RecompNextAddress1;
                if ((RecompValue3 & ~1U) != RecompReturnTarget)
                {
                    RecompInternalPlanAddress = RecompValue3 & ~1U;
                    if (RecompInternalPlanAddress <= 34392292U)
                    {
                        switch (RecompInternalPlanAddress)
                        {
                            case 34392286U:
                            goto L_020CC8FE;
                            case 34392292U:
                            goto L_020CC90A;
                        }
                    }
                    else
                    {
                        switch (RecompInternalPlanAddress)
                        {
                            case 34392298U:
                            goto L_020CC916;
                            case 34392304U:
                            goto L_020CC922;
                            case 34392336U:
                            goto L_020CC948;
                        }
                    }
                    if ((RecompValue3 & ~1U) - 34392222U < 122U)
                    {
                        throw Recomp.JumpError("FUN_020CC89C", 34392296U, RecompValue3);
                    }
                    RecompNextAddress1 = ctx.R14;
                    Recomp.IndirectJump(ctx, RecompValue3);
                    Recomp.TailJump(ctx, RecompNextAddress1, RecompReturnTarget);
                }
                ctx.WriteCPSR(ctx.CPSR & ~32U | (RecompValue3 & 1U) << 5, 255);
                return;
                // Third table handler, identical in effect to the two before it: state 9 is
                // written and the frame is popped.
                L_020CC916:;
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(34392288U, 3, true));
                uint RecompValue4 = 9U;
                ctx.N = (int)RecompValue4 < 0;
                ctx.Z = RecompValue4 == 0;
                ctx.R0 = RecompValue4;
                Memory.Write16(ctx.R4 + 4, (ushort)ctx.R0);
                uint RecompAddress2 = ctx.R13;
                uint RecompReadAddress2 = RecompAddress2;
                ctx.R3 = Memory.Read32(RecompReadAddress2);
                ctx.R4 = Memory.Read32(RecompReadAddress2 + 4);
                ctx.R5 = Memory.Read32(RecompReadAddress2 + 8);
                ctx.R6 = Memory.Read32(RecompReadAddress2 + 12);
                ctx.R7 = Memory.Read32(RecompReadAddress2 + 16);
                uint RecompValue5 = Memory.Read32(RecompReadAddress2 + 20);
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(RecompReadAddress2, 6, false));
                ctx.R13 = RecompAddress2 + 24;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(RecompValue5, (RecompValue5 & 1U) != 0U));
                uint RecompNextAddress2;
                if ((RecompValue5 & ~1U) != RecompReturnTarget)
                {
                    RecompInternalPlanAddress = RecompValue5 & ~1U;
                    if (RecompInternalPlanAddress <= 34392292U)
                    {
                        switch (RecompInternalPlanAddress)
                        {
                            case 34392286U:
                            goto L_020CC8FE;
                            case 34392292U:
                            goto L_020CC90A;
                        }
                    }
                    else
                    {
                        switch (RecompInternalPlanAddress)
                        {
                            case 34392298U:
                            goto L_020CC916;
                            case 34392304U:
                            goto L_020CC922;
                            case 34392336U:
                            goto L_020CC948;
                        }
                    }
                    if ((RecompValue5 & ~1U) - 34392222U < 122U)
                    {
                        throw Recomp.JumpError("FUN_020CC89C", 34392302U, RecompValue5);
                    }
                    RecompNextAddress2 = ctx.R14;
                    Recomp.IndirectJump(ctx, RecompValue5);
                    Recomp.TailJump(ctx, RecompNextAddress2, RecompReturnTarget);
                }
                ctx.WriteCPSR(ctx.CPSR & ~32U | (RecompValue5 & 1U) << 5, 255);
                return;
                // Fourth handler. R0 = 0 makes the halfword read hit record offset 0, so R5 gets
                // the sign-extended low half of the caller's R1.
                L_020CC922:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(34392288U, 4, true));
                uint RecompHalt = 0U;
                ctx.N = (int)RecompHalt < 0;
                ctx.Z = RecompHalt == 0;
                ctx.R0 = RecompHalt;
                ctx.R5 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(34389436U, true));
                // bl #0x20cbdbc
                ctx.R14 = 34392313U;
                // FUN_020CBDBC is called with R0 = 0; its result comes back in R0 and is kept in
                // R6 as an address.
                Recomp.PushActiveCall(34392312U);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34392312U))
                {
                    return;
                }
                L_020CC92A:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(34392288U, 4, true));
                // R1 = R5, with flags set and C and V always false, forms the second argument to
                // FUN_0201F8D0. Its first argument is the value still in R0 from the previous
                // call.
                ctx.R6 = ctx.R0;
                uint RecompResult10 = ctx.R5;
                uint RecompRhs4 = 0U;
                uint RecompResult11 = RecompResult10 + RecompRhs4;
                ctx.N = (int)RecompResult11 < 0;
                ctx.Z = RecompResult11 == 0;
                ctx.C = RecompResult11 < RecompResult10;
                ctx.V = (int)((RecompResult10 ^ RecompResult11) & (RecompRhs4 ^ RecompResult11)) < 0;
                ctx.R1 = RecompResult11;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(33683664U, true));
                // mov r1, r5
                ctx.R14 = 34392321U;
                Recomp.PushActiveCall(34392320U);
                Funcs.FUN_0201F8D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34392320U))
                {
                    return;
                }
                L_020CC930:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(34392320U, 8, true));
                // Reads the halfword at offset 20 of the address returned by FUN_020CBDBC, clears
                // bit 0 and then sets it. The stored result is the old value with bit 0 set; for
                // example, 0x0004 becomes 0x0005.
                ctx.R1 = Loads.Halfword(ctx.R6 + 20);
                ctx.R0 = 1;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R6 + 20, (ushort)ctx.R0);
                // Finishes like the other handlers by storing 9 at record offset 4, then falls
                // into the epilogue.
                uint RecompValue6 = 9U;
                ctx.N = (int)RecompValue6 < 0;
                ctx.Z = RecompValue6 == 0;
                ctx.R0 = RecompValue6;
                Memory.Write16(ctx.R4 + 4, (ushort)ctx.R0);
                // Common epilogue, also reached by out-of-range states and by the table's epilogue
                // entry. The loop repeats its own body when the popped PC is this label's address.
                L_020CC948:;
                uint RecompValue7;
                do
                {
                    Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(34392320U, 1, true));
                    uint RecompAddress3 = ctx.R13;
                    uint RecompReadAddress3 = RecompAddress3;
                    ctx.R3 = Memory.Read32(RecompReadAddress3);
                    ctx.R4 = Memory.Read32(RecompReadAddress3 + 4);
                    ctx.R5 = Memory.Read32(RecompReadAddress3 + 8);
                    ctx.R6 = Memory.Read32(RecompReadAddress3 + 12);
                    ctx.R7 = Memory.Read32(RecompReadAddress3 + 16);
                    RecompValue7 = Memory.Read32(RecompReadAddress3 + 20);
                    Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(RecompReadAddress3, 6, false));
                    ctx.R13 = RecompAddress3 + 24;
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(RecompValue7, (RecompValue7 & 1U) != 0U));
                    // The usual case: the saved LR equals the caller's return target, so the loop
                    // is left and the T bit is restored.
                    if ((RecompValue7 & ~1U) == RecompReturnTarget)
                    {
                        goto L_Return;
                    }
                    RecompInternalPlanAddress = RecompValue7 & ~1U;
                    if (RecompInternalPlanAddress <= 34392292U)
                    {
                        switch (RecompInternalPlanAddress)
                        {
                            case 34392286U:
                            goto L_020CC8FE;
                            case 34392292U:
                            goto L_020CC90A;
                        }
                        // A low address that matches neither label leaves the loop and goes to the
                        // range check below.
                        break;
                    }
                    switch (RecompInternalPlanAddress)
                    {
                        case 34392298U:
                        goto L_020CC916;
                        case 34392304U:
                        goto L_020CC922;
                    }
                } while (RecompInternalPlanAddress == 34392336U);
                // Reached for any popped PC not handled above. Addresses inside this routine that
                // are not labels throw JumpError; others go through IndirectJump and TailJump.
                if ((RecompValue7 & ~1U) - 34392222U < 122U)
                {
                    throw Recomp.JumpError("FUN_020CC89C", 34392336U, RecompValue7);
                }
                uint RecompNextAddress3 = ctx.R14;
                Recomp.IndirectJump(ctx, RecompValue7);
                Recomp.TailJump(ctx, RecompNextAddress3, RecompReturnTarget);
                L_Return:;
                // Same T bit update as the other exits, using the return address popped in the
                // loop.
                ctx.WriteCPSR(ctx.CPSR & ~32U | (RecompValue7 & 1U) << 5, 255);
            }
        }
    }
}
