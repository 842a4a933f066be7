/*
 * Runs one recompiled ARM9 Thumb routine whose R0 points to an object: word 0 holds a record
 * count, word 8 points to an array of 16-byte records, and word 16 is passed on at the end. After
 * calling FUN_020ABEB8 on the object, it walks the records. For each record whose first word is
 * not 16777217, it calls FUN_020ABD3C, masks that result with the object's word 0 minus one, and
 * passes the masked value and the record to FUN_020ABD88. It then copies the record's word 8 into
 * the returned block and calls FUN_020A4174. Finally it calls FUN_020A8C00 with the object's word
 * 16 and the count times 20. Every call site is a resume point for Recomp's unwinding, and each
 * block charges its cycles to Scheduler.
 */
using System;
using System.Runtime.CompilerServices;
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
            /// All guest state lives in ctx; R0 must hold the object pointer on entry, and the
            /// return goes to the caller's R14 from entry unless the popped value says otherwise.
            /// </summary>
            public static void FUN_020ABC9C(RecompContext ctx)
            {
                {   // FUN_020abc9c
                    // Records entry at the routine's own address, which is the even Thumb address
                    // without the mode bit.
                    Recomp.NoteEntry(34258076);
                    // Keeps the caller's return address with the Thumb bit cleared; the exit at
                    // the end compares the popped return value against it to choose between a
                    // plain return and a redirected jump.
                    uint __leaveTarget = ctx.R14 & ~1u;
                    // When Recomp is re-entering after an unwind, each TakePendingResume checks
                    // one call-site address and jumps straight to the label just after that call,
                    // skipping the prologue and all earlier work.
                    if (Recomp.HasPendingResume)
                    {
                        if (Recomp.TakePendingResume(34258094)) goto L0;
                        if (Recomp.TakePendingResume(34258100)) goto L1;
                        if (Recomp.TakePendingResume(34258126)) goto L2;
                        if (Recomp.TakePendingResume(34258132)) goto L3;
                        if (Recomp.TakePendingResume(34258150)) goto L4;
                        if (Recomp.TakePendingResume(34258162)) goto L5;
                        if (Recomp.TakePendingResume(34258164)) goto L6;
                        if (Recomp.TakePendingResume(34258168)) goto L7;
                        if (Recomp.TakePendingResume(34258188)) goto L8;
                        if (Recomp.TakePendingResume(34258200)) goto L9;
                    }
                    // Charges the fetch cost of the first blocks up front; the later blocks add
                    // their own fetch costs at each label.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34258048, 2, true) + CPUTiming.FetchCycles(34258080, 7, true);
                    Recomp.NoteBlock(ctx, 34258076);
                    // Lets pending scheduler events run before any guest memory is touched, once
                    // the cycle budget reaches the next event.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34258076);
                    /* PUSH {r1,r2,r3,r4,r5,r6,r7,lr} */
                    {
                        // Eight registers take 32 bytes, stored upward from the new stack top so
                        // that R1 ends up at the lowest address and LR at the highest.
                        uint addr_34258076 = (uint)(ctx.R13 - 32);
                        uint oldBase_34258076 = addr_34258076;
                        Memory.Write32(addr_34258076, ctx.R1); addr_34258076 += 4;
                        Memory.Write32(addr_34258076, ctx.R2); addr_34258076 += 4;
                        Memory.Write32(addr_34258076, ctx.R3); addr_34258076 += 4;
                        Memory.Write32(addr_34258076, ctx.R4); addr_34258076 += 4;
                        Memory.Write32(addr_34258076, ctx.R5); addr_34258076 += 4;
                        Memory.Write32(addr_34258076, ctx.R6); addr_34258076 += 4;
                        Memory.Write32(addr_34258076, ctx.R7); addr_34258076 += 4;
                        Memory.Write32(addr_34258076, ctx.R14); addr_34258076 += 4;
                        // Multi-register transfers are sequential accesses, so the saving from
                        // burst timing is taken back off the cycle count.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(oldBase_34258076, 8, true);
                        ctx.R13 = (uint)(ctx.R13 - 32);
                    }
                    // R2 gets the object's word 16, which is needed only by the final FUN_020A8C00
                    // call.
                    ctx.R2 = Loads.Word(ctx.R0 + (uint)((int)16));
                    // The saved R1 and R2 slots are reused as locals: [sp] keeps the object
                    // pointer and [sp+4] keeps word 16. Because the epilogue pops these slots, R1
                    // and R2 come back holding these values rather than the caller's.
                    Memory.Write32(ctx.R13, ctx.R0);
                    Memory.Write32(ctx.R13 + 4, ctx.R2);
                    {
                        // Adding zero works as a flag-setting move: C and V always come out false,
                        // while N and Z follow the copied value.
                        uint __rn = ctx.R0;
                        uint __imm = ((uint)((int)0));
                        uint __res = (uint)(__rn + __imm);
                        ctx.N = ((int)(__res)) < 0;
                        ctx.Z = __res == 0;
                        ctx.C = __res < __rn;
                        ctx.V = (int)((((__rn ^ __res) & (__imm ^ __res))) & 0x80000000) != 0;
                        ctx.R2 = __res;
                    }
                    // R4 walks the record array from the object's word 8, and R5 is the record
                    // count from word 0; both live in callee-saved registers because they must
                    // survive the calls in the loop.
                    ctx.R4 = Loads.Word(ctx.R2 + (uint)((int)8));
                    ctx.R5 = Loads.Word(ctx.R2);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34258616, true);
                    // The link value is the call-site address plus one, so the callee returns in
                    // Thumb state to the code just after this call.
                    ctx.R14 = (uint)(34258095);
                    Recomp.PushActiveCall(34258094);
                    Funcs.FUN_020ABEB8(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind is in progress and this frame is not the one to resume, control
                    // leaves at once without running the rest of the routine.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34258094))
                    {
                        return;
                    }
                L0:
                    Scheduler.Cycles += CPUTiming.FetchCycles(34258080, 3, true);
                    // R7 counts processed records and R6 is the loop index; control enters the
                    // loop at its bottom test, so a count of zero runs no iterations.
                    ctx.R7 = (uint)((int)0);
                    ctx.R6 = (uint)((int)0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34258168, true);
                    goto L7;
                L1:
                    Scheduler.Cycles += CPUTiming.FetchCycles(34258080, 4, true);
                    Recomp.NoteBlock(ctx, 34258100);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34258100);
                    // Reads the record's first word; a record equal to 16777217 is skipped, so R7
                    // is not bumped but R4 and R6 still advance.
                    ctx.R1 = Loads.Word(ctx.R4);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34258204);
                    ctx.R0 = (uint)((int)16777217);
                    {
                        uint __lhs = ctx.R1;
                        uint __rhs = ctx.R0;
                        uint __res = (uint)(__lhs - __rhs);
                        ctx.Z = __res == 0;
                    }
                    // Only Z is computed for this compare because the branch that follows reads
                    // nothing else.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34258164, true);
                        goto L6;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34258080, 2, true) + CPUTiming.FetchCycles(34258112, 1, true);
                    ctx.R0 = Loads.Word(ctx.R4 + (uint)((int)8));
                    {
                        uint __lhs = ctx.R0;
                        uint __rhs = ((uint)((int)0));
                        uint __res = (uint)(__lhs - __rhs);
                        ctx.N = ((int)(__res)) < 0;
                        ctx.Z = __res == 0;
                        ctx.C = __lhs >= __rhs;
                        ctx.V = (int)((((__lhs ^ __rhs) & (__lhs ^ __res))) & 0x80000000) != 0;
                    }
                    // A nonzero record word 8 branches past the call; a zero word 8 leads to
                    // FUN_0200DFC8 with four fixed arguments, and control then carries on to L2 as
                    // before.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34258126, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34258112, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34258208);
                        ctx.R0 = (uint)((int)34644042);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34258212);
                        ctx.R1 = (uint)((int)34644021);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34258216);
                        ctx.R2 = (uint)((int)34643716);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34258220);
                        ctx.R3 = (uint)((int)411);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33611720, true);
                        ctx.R14 = (uint)(34258127);
                        Recomp.PushActiveCall(34258126);
                        Funcs.FUN_0200DFC8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34258126))
                        {
                            return;
                        }
                    }
                L2:
                    Scheduler.Cycles += CPUTiming.FetchCycles(34258112, 3, true);
                    {
                        // Passes the record pointer as the only argument to FUN_020ABD3C; its
                        // result comes back in R0.
                        uint __rn = ctx.R4;
                        uint __imm = ((uint)((int)0));
                        uint __res = (uint)(__rn + __imm);
                        ctx.N = ((int)(__res)) < 0;
                        ctx.Z = __res == 0;
                        ctx.C = __res < __rn;
                        ctx.V = (int)((((__rn ^ __res) & (__imm ^ __res))) & 0x80000000) != 0;
                        ctx.R0 = __res;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(34258236, true);
                    ctx.R14 = (uint)(34258133);
                    Recomp.PushActiveCall(34258132);
                    Funcs.FUN_020ABD3C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34258132))
                    {
                        return;
                    }
                L3:
                    Scheduler.Cycles += CPUTiming.FetchCycles(34258112, 6, true) + CPUTiming.FetchCycles(34258144, 3, true);
                    // The mask is the object's word 0 minus one, which holds the index below the
                    // count when the count is a power of two; for example, a count of 16 gives
                    // mask 15, and a result of 37 becomes 5.
                    ctx.R1 = ctx.R0;
                    ctx.R0 = Loads.Word(ctx.R13);
                    ctx.R2 = ctx.R0;
                    ctx.R2 = Loads.Word(ctx.R2);
                    ctx.R2 = (uint)(ctx.R2 - 1);
                    ctx.R1 = ctx.R1 & ctx.R2;
                    {
                        // FUN_020ABD88 receives the object in R0, the masked value in R1, and the
                        // record pointer in R2.
                        uint __rn = ctx.R4;
                        uint __imm = ((uint)((int)0));
                        uint __res = (uint)(__rn + __imm);
                        ctx.N = ((int)(__res)) < 0;
                        ctx.Z = __res == 0;
                        ctx.C = __res < __rn;
                        ctx.V = (int)((((__rn ^ __res) & (__imm ^ __res))) & 0x80000000) != 0;
                        ctx.R2 = __res;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(34258312, true);
                    ctx.R14 = (uint)(34258151);
                    Recomp.PushActiveCall(34258150);
                    Funcs.FUN_020ABD88(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34258150))
                    {
                        return;
                    }
                L4:
                    Scheduler.Cycles += CPUTiming.FetchCycles(34258144, 6, true);
                    // Copies the record's word 8 into word 8 of the block that FUN_020ABD88
                    // returned in R0, so that call must return a writable pointer.
                    ctx.R1 = Loads.Word(ctx.R4 + (uint)((int)8));
                    Memory.Write32(ctx.R0 + (uint)((int)8), ctx.R1);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34258224);
                    // The second argument to FUN_020A4174 is a fixed address, and the first
                    // argument is the record pointer.
                    ctx.R1 = (uint)((int)35288568);
                    {
                        uint __rn = ctx.R4;
                        uint __imm = ((uint)((int)0));
                        uint __res = (uint)(__rn + __imm);
                        ctx.N = ((int)(__res)) < 0;
                        ctx.Z = __res == 0;
                        ctx.C = __res < __rn;
                        ctx.V = (int)((((__rn ^ __res) & (__imm ^ __res))) & 0x80000000) != 0;
                        ctx.R0 = __res;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(34226548, true);
                    ctx.R14 = (uint)(34258163);
                    Recomp.PushActiveCall(34258162);
                    Funcs.FUN_020A4174(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34258162))
                    {
                        return;
                    }
                L5:
                    Scheduler.Cycles += CPUTiming.FetchCycles(34258144, 1, true);
                    // Falling through from L5 bumps the processed count; the skip path enters
                    // below this at L6.
                    ctx.R7 = (uint)(ctx.R7 + 1);
                L6:
                    Scheduler.Cycles += CPUTiming.FetchCycles(34258144, 2, true);
                    // Records are 16 bytes apart, so the pointer and the index advance together.
                    ctx.R4 = (uint)(ctx.R4 + (uint)((int)16));
                    ctx.R6 = (uint)(ctx.R6 + 1);
                L7:
                    Scheduler.Cycles += CPUTiming.FetchCycles(34258144, 2, true);
                    {
                        uint __lhs = ctx.R6;
                        uint __rhs = ctx.R5;
                        // The loop test is unsigned: only C is computed, and it loops back to L1
                        // while R6 is below R5.
                        ctx.C = __lhs >= __rhs;
                    }
                    if (!ctx.C)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34258100, true);
                        goto L1;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34258144, 2, true);
                    {
                        uint __lhs = ctx.R7;
                        uint __rhs = ctx.R5;
                        uint __res = (uint)(__lhs - __rhs);
                        ctx.N = ((int)(__res)) < 0;
                        ctx.Z = __res == 0;
                        ctx.C = __lhs >= __rhs;
                        ctx.V = (int)((((__lhs ^ __rhs) & (__lhs ^ __res))) & 0x80000000) != 0;
                    }
                    // If every record was processed, R7 equals R5 and the call is skipped. Any
                    // skipped record leaves R7 short, which leads to FUN_0200DFC8 with fixed
                    // arguments. For example, with three records and one skipped, R7 is 2 and R5
                    // is 3.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34258188, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34258176, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34258228);
                        ctx.R0 = (uint)((int)34644055);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34258212);
                        ctx.R1 = (uint)((int)34644021);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34258216);
                        ctx.R2 = (uint)((int)34643716);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34258232);
                        ctx.R3 = (uint)((int)419);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33611720, true);
                        ctx.R14 = (uint)(34258189);
                        Recomp.PushActiveCall(34258188);
                        Funcs.FUN_0200DFC8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34258188))
                        {
                            return;
                        }
                    }
                L8:
                    Scheduler.Cycles += CPUTiming.FetchCycles(34258176, 6, true);
                    // Reloads the object's word 16, which was saved at [sp+4] in the prologue.
                    ctx.R0 = Loads.Word(ctx.R13 + (uint)((int)4));
                    // Builds count times 20 from two shifts plus an add; for example, a count of 3
                    // gives 12 + 48 = 60.
                    ctx.R2 = (ctx.R5 << 2);
                    ctx.R1 = (ctx.R5 << 4);
                    {
                        uint __rn = ctx.R2;
                        uint __imm = ctx.R1;
                        uint __res = (uint)(__rn + __imm);
                        ctx.N = ((int)(__res)) < 0;
                        ctx.Z = __res == 0;
                        ctx.C = __res < __rn;
                        ctx.V = (int)((((__rn ^ __res) & (__imm ^ __res))) & 0x80000000) != 0;
                        ctx.R1 = __res;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(34245632, true);
                    ctx.R14 = (uint)(34258201);
                    Recomp.PushActiveCall(34258200);
                    Funcs.FUN_020A8C00(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34258200))
                    {
                        return;
                    }
                L9:
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34258176, 1, true);
                    uint __popTarget;
                    {
                        uint addr_34258176 = (uint)(ctx.R13);

                        ctx.R1 = Memory.Read32(addr_34258176); addr_34258176 += 4;
                        ctx.R2 = Memory.Read32(addr_34258176); addr_34258176 += 4;
                        ctx.R3 = Memory.Read32(addr_34258176); addr_34258176 += 4;
                        ctx.R4 = Memory.Read32(addr_34258176); addr_34258176 += 4;
                        ctx.R5 = Memory.Read32(addr_34258176); addr_34258176 += 4;
                        ctx.R6 = Memory.Read32(addr_34258176); addr_34258176 += 4;
                        ctx.R7 = Memory.Read32(addr_34258176); addr_34258176 += 4;
                        // The last slot holds the saved LR; it is read into a local instead of
                        // being loaded straight into the program counter.
                        __popTarget = Memory.Read32(addr_34258176); addr_34258176 += 4;

                        ctx.R13 = (uint)(addr_34258176);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_34258176 - 32u, 8, false);
                    }
                    // Bit 0 of the popped value picks Thumb or ARM timing for the branch.
                    Scheduler.Cycles += CPUTiming.JumpCycles(__popTarget, (__popTarget & 1) != 0);
                    // A popped value other than the entry-time return address means the stack was
                    // altered, so control is routed by address instead of by a plain return.
                    if ((__popTarget & ~1u) != __leaveTarget)
                    {
                        switch (__popTarget & ~1u)
                        {
                            // Targets that are labels of this routine resume there directly. Any
                            // other address from 34258078 up to 34258235 lies inside the routine
                            // but has no label, so it throws JumpError.
                            case 34258100: goto L1;
                            case 34258126: goto L2;
                            case 34258164: goto L6;
                            case 34258168: goto L7;
                            case 34258188: goto L8;
                            default:
                                if ((__popTarget & ~1u) - 34258078u < 158u)
                                {
                                    throw Recomp.JumpError("FUN_020ABC9C", 34258200u, __popTarget);
                                }
                                break;
                        }
                        // Targets outside the routine run through IndirectJump, and then TailJump
                        // finishes the exit against the original return address using the link
                        // value held just before that jump.
                        uint __leaveLinkVal = ctx.R14;
                        Recomp.IndirectJump(ctx, __popTarget);
                        Recomp.TailJump(ctx, __leaveLinkVal, __leaveTarget);
                    }
                    // This copies bit 0 of the return address into the CPSR T bit (0x20) and keeps
                    // the other CPSR bits.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__popTarget & 1u) << 5), 0xFF);
                }
            }
        }
    }
}
