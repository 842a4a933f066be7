/*
 * Sets two flags from two halfwords read at fixed addresses and passes each to a pair of calls,
 * keeping the incoming R0 across all of them. Both halves follow the same path: read a halfword
 * and set R5 to 1 if it is nonzero or 0 if it is zero, call FUN_020D08F4 with R0 as the entry
 * value and a code in R1 (24, then 25), then call FUN_020D0354 with the flag in R1. Registers,
 * flags, the stack and the cycle counter are all kept in the shared ctx and Scheduler state. Every
 * call is bracketed by PushActiveCall and PopActiveCall so a suspended fiber can later resume at
 * the matching label.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static unsafe partial class Funcs {
    public static partial class Original {
        public static void FUN_020BB238(RecompContext ctx) {
                Recomp.NoteEntry(34320952U);
                // The entry return address with bit 0 cleared; the exit code compares the popped
                // return address against it to tell a plain return from a jump elsewhere.
                var lr_323 = (uint)(ctx.R14 & 4294967294U);
                // --- Pending dispatch (after NoteEntry; runs only after a fiber resume) ---
                if(Recomp.HasPendingResume) {
                        // Each address is the resume point right after one of the four calls or
                        // one of the two flag branches; a match jumps past the prologue, so the
                        // registers are not pushed a second time.
                        if(Recomp.TakePendingResume(34320968U)) goto L0;
                        if(Recomp.TakePendingResume(34320976U)) goto L1;
                        if(Recomp.TakePendingResume(34320982U)) goto L2;
                        if(Recomp.TakePendingResume(34320994U)) goto L3;
                        if(Recomp.TakePendingResume(34321002U)) goto L4;
                        if(Recomp.TakePendingResume(34321008U)) goto L5;
                }
                    // Cycles for the entry block are charged first, so HandleEvents sees them once
                    // Cycles reaches NextEvent.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34320928U, 4, true) + CPUTiming.FetchCycles(34320960U, 3, true);
                Recomp.NoteBlock(ctx, 34320952U);
                if(Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34320952U);
                }
                var sp = ctx.R13;
                    // With R13 = S, R3 goes to S-16, R4 to S-12, R5 to S-8 and R14 to S-4, and R13
                    // becomes S-16 only after all four writes.
                    var pushBase = (sp - 16U);
                    Memory.Write32((pushBase + 0U), ctx.R3);
                    Memory.Write32((pushBase + 4U), ctx.R4);
                    Memory.Write32((pushBase + 8U), ctx.R5);
                    Memory.Write32((pushBase + 12U), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);
                    ctx.R13 = (sp - 16U);
                // R4 holds the entry R0 so each of the two FUN_020D08F4 calls gets the same first
                // argument.
                ctx.R4 = ctx.R0;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34321012U);
                    ctx.R0 = 35256572U;
                    // R5 starts at 1 and is cleared only when the halfword is zero; a halfword of
                    // 7 leaves R5 = 1, and 0 gives R5 = 0.
                    ctx.R5 = 1U;
                    ctx.R0 = Loads.Halfword(ctx.R0);
                var r0_9 = ctx.R0; 
                    ctx.Z = (r0_9 == 0U);
                    if(!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34320968U, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34320960U, 1, true);
                    ctx.R5 = (uint)(0U);
                    }
                    L0:;
                    Scheduler.Cycles += CPUTiming.FetchCycles(34320960U, 4, true);
                var r4_19 = ctx.R4;
                    // Adding 0 is a plain copy, so C and V always come out false; N and Z then
                    // come from the move of 24, which is positive and nonzero.
                    var r0_38 = (r4_19 + 0U); ctx.C = (r0_38 < r4_19); ctx.V = (int)((r4_19 ^ r0_38) & ((0U) ^ r0_38)) < 0; ctx.R0 = r0_38;
                    var r1_32 = 24U;
                    ctx.N = (int)(r1_32) < 0; ctx.Z = (r1_32 == 0U); ctx.R1 = 24U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34408692U, true);
                    // Setting the low bit of the return address (call site plus 1) marks a Thumb
                    // return. If unwinding is in progress and TryResumeAt fails, the method
                    // returns at once without popping its frame.
                    ctx.R14 = 34320977U;
            Recomp.PushActiveCall(34320976U);
    Funcs.FUN_020D08F4(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34320976U)) return;
                    L1:;
                    Scheduler.Cycles += CPUTiming.FetchCycles(34320960U, 3, true);
                var r5_41 = ctx.R5;
                    // R0 is not reloaded here, so FUN_020D0354 receives in R0 whatever
                    // FUN_020D08F4 returned, with the flag in R1.
                    var r0_59 = (r5_41 + 0U); ctx.N = (int)(r0_59) < 0; ctx.Z = (r0_59 == 0U); ctx.C = (r0_59 < r5_41); ctx.V = (int)((r5_41 ^ r0_59) & ((0U) ^ r0_59)) < 0; ctx.R1 = r0_59;
            Scheduler.Cycles += CPUTiming.JumpCycles(34407252U, true);
                    ctx.R14 = 34320983U;
            Recomp.PushActiveCall(34320982U);
    Funcs.FUN_020D0354(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34320982U)) return;
                    L2:;
                    Scheduler.Cycles += CPUTiming.FetchCycles(34320960U, 5, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34321016U);
                    // Repeats the same flag step with a second halfword address, this time
                    // followed by code 25.
                    ctx.R0 = 35256580U;
                    ctx.R5 = 1U;
                    ctx.R0 = Loads.Halfword(ctx.R0);
                var r0_68 = ctx.R0; 
                    ctx.Z = (r0_68 == 0U);
                    if(!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34320994U, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34320992U, 1, true);
                    ctx.R5 = (uint)(0U);
                    }
                    L3:;
                    Scheduler.Cycles += CPUTiming.FetchCycles(34320992U, 4, true);
                var r4_77 = ctx.R4;
                    var r0_83 = (r4_77 + 0U); ctx.C = (r0_83 < r4_77); ctx.V = (int)((r4_77 ^ r0_83) & ((0U) ^ r0_83)) < 0; ctx.R0 = r0_83;
                    var r1_80 = 25U;
                    ctx.N = (int)(r1_80) < 0; ctx.Z = (r1_80 == 0U); ctx.R1 = 25U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34408692U, true);
                    ctx.R14 = 34321003U;
            Recomp.PushActiveCall(34321002U);
    Funcs.FUN_020D08F4(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34321002U)) return;
                    L4:;
                    Scheduler.Cycles += CPUTiming.FetchCycles(34320992U, 3, true);
                var r5_85 = ctx.R5;
                    var r0_115 = (r5_85 + 0U); ctx.N = (int)(r0_115) < 0; ctx.Z = (r0_115 == 0U); ctx.C = (r0_115 < r5_85); ctx.V = (int)((r5_85 ^ r0_115) & ((0U) ^ r0_115)) < 0; ctx.R1 = r0_115;
            Scheduler.Cycles += CPUTiming.JumpCycles(34407252U, true);
                    ctx.R14 = 34321009U;
            Recomp.PushActiveCall(34321008U);
    Funcs.FUN_020D0354(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34321008U)) return;
                    L5:;
                    // The extra 1 is added to the fetch cost as a single merged charge.
                    Scheduler.Cycles += /*merged*/1L + CPUTiming.FetchCycles(34320992U, 1, true);
                var popSp = ctx.R13;
                    var popBase = popSp; // auto offset: 0
                    // Restores R3 to R5 from the frame and takes the saved R14 as the return
                    // target. R13 goes back to S.
                    ctx.R3 = Memory.Read32(popBase + 0U);
                    ctx.R4 = Memory.Read32(popBase + 4U);
                    ctx.R5 = Memory.Read32(popBase + 8U);
                    var r14_1 = Memory.Read32(popBase + 12U);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
                    ctx.R13 = (popSp + 16U); // no auto offset
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1U) != 0); // bx r14
                    // Two targets inside this method jump back to their labels. Other targets
                    // between 34320954 and 34320954+65 throw a JumpError. Any other target goes
                    // through IndirectJump, and then TailJump is given the live R14 and the entry
                    // return address.
                    if((r14_1 & 4294967294U) != lr_323) { // tail call - other function
                        switch(r14_1 & 4294967294U) {
                            case 34320968U://FUN_020BB238
                                goto L0;
                            case 34320994U://FUN_020BB238
                                goto L3;
                            default:
                                if((r14_1 & 4294967294) - 34320954U < 66U) {
                                        throw Recomp.JumpError("FUN_020BB238", 34321008U, r14_1);
                                }
                                var savedR14 = ctx.R14;
                                Recomp.IndirectJump(ctx, r14_1);
                                Recomp.TailJump(ctx, savedR14, lr_323);
                                break;
                        }
                    }
                    // Clears bit 5 (the Thumb bit) and sets it again from bit 0 of the return
                    // address, so the caller resumes in the instruction set its return address
                    // encodes.
                    ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((r14_1 & 1U) << 5), 0xFF); // restore mode
        }
    }
}
