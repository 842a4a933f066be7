/*
 * Two recompiled ARM9 Thumb routines that run on emulated registers in a RecompContext and on
 * emulated memory, adding the cost of each step to Scheduler.Cycles. FUN_020A5BA0 saves registers
 * and builds an 8-byte local record on the emulated stack. It calls FUN_020B0028 and then
 * FUN_020AFBF4, which receives the record's address. Depending on the results and its third
 * argument it calls FUN_020AFFE0 and FUN_020B0008, then hands the record to FUN_020A414C and
 * returns 0, or all ones when FUN_020AFBF4 returned zero. FUN_020A5C24 loads one fixed address and
 * jumps to it. Every call site registers with Recomp's unwind-and-resume mechanism, and every exit
 * sets the CPSR Thumb bit from the return address.
 */
using System;
using System.Numerics;
using System.Runtime;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // FUN_020A5BA0
            public static void FUN_020A5BA0(RecompContext ctx)
            {
                Recomp.NoteEntry(34233248u);
                // The caller's return address with bit 0 cleared; the epilogue compares the popped
                // PC against it to tell a plain return from any other jump.
                uint targetLR = ctx.R14 & ~1u;
                // When resuming after an unwind, the pending address is matched against each
                // call-return and block address and control jumps straight into the body. The
                // prologue is skipped because the saved registers and the local record already
                // live in emulated memory.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34233272u)) goto L_020A5BB8;
                    if (Recomp.TakePendingResume(34233282u)) goto L_020A5BC2;
                    if (Recomp.TakePendingResume(34233302u)) goto L_020A5BD6;
                    if (Recomp.TakePendingResume(34233324u)) goto L_020A5BEC;
                    if (Recomp.TakePendingResume(34233338u)) goto L_020A5BFA;
                    if (Recomp.TakePendingResume(34233340u)) goto L_020A5BFC;
                    if (Recomp.TakePendingResume(34233344u)) goto L_020A5C00;
                    if (Recomp.TakePendingResume(34233348u)) goto L_020A5C04;
                    if (Recomp.TakePendingResume(34233352u)) goto L_020A5C08;
                    if (Recomp.TakePendingResume(34233360u)) goto L_020A5C10;
                    if (Recomp.TakePendingResume(34233366u)) goto L_020A5C16;
                    if (Recomp.TakePendingResume(34233370u)) goto L_020A5C1A;
                }
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233248u, 11, true);
                }
                // Block 34233248
Block_020A5BA0:
                Recomp.NoteBlock(ctx, 34233248u);
                // Pending scheduler events are serviced at the start of the block, before any
                // register is changed.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34233248u);
                // stmdb sp!, {r3, r4, r5, r6, r7, lr}
                uint r13_20 = ctx.R13;
                // stmdb stores the lowest register at the lowest address, so the saved R14 sits at
                // base+20, where the epilogue reads the return PC.
                uint addr_0 = r13_20 - 24u;
                Memory.Write32(addr_0, ctx.R3);
                Memory.Write32(addr_0 + 4, ctx.R4);
                Memory.Write32(addr_0 + 8, ctx.R5);
                Memory.Write32(addr_0 + 12, ctx.R6);
                Memory.Write32(addr_0 + 16, ctx.R7);
                Memory.Write32(addr_0 + 20, ctx.R14);
                // SP is written only after all six stores, so every store uses the original base
                // minus 24.
                ctx.R13 = r13_20 - 24u;
                {
                    // The multi-word store is first charged as a fetch and then discounted for
                    // sequential access; the epilogue does the same with the read flag.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 6, true);
                }
                // Block 34233256
L_020A5BA8:
                // sub sp, sp, #0x10
                ctx.R13 -= 16u;
                // mov r5, r0
                ctx.R5 = ctx.R0;
                // ldr r0, [pc, #0x1dc]
                {
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34233376u);
                    // The literal-pool word is materialised as a constant, but its read cost is
                    // still charged. It becomes the first word of the local record at SP+8, and
                    // the second word is zeroed just below.
                    ctx.R0 = 0x1000001u;
                }
                // mov r6, #0x0
                ctx.R6 = 0u;
                // mov r4, r1
                ctx.R4 = ctx.R1;
                // mov r7, r2
                ctx.R7 = ctx.R2;
                // str r0, [sp, #0x8]
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                // str r6, [sp, #0xc]
                Memory.Write32(ctx.R13 + 12u, ctx.R6);
                // cmp r3, #0x0
                {
                    // The fourth argument is reduced to a flag. R6 stays 0 when R3 is zero and
                    // becomes 1 otherwise, and it is later stored as a stack argument.
                    uint r131 = ctx.R3;
                    ctx.Z = r131 == 0u;
                }
                // beq 0x020A5BB8
                if (ctx.Z)
                {
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34233272u, true);
                        goto L_020A5BB8;
                    }
                }
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233248u, 1, true);
                    // mov r6, #0x1
                    ctx.R6 = 1u;
                }
                // Block 34233272
L_020A5BB8:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233248u, 4, true) + CPUTiming.FetchCycles(34233280u, 1, true);
                    // add r1, r4, #0x1
                    ctx.R1 = ctx.R4 + 1u;
                    // mov r0, r5
                    ctx.R0 = ctx.R5;
                    // neg r1, r1
                    {
                        // Negating R4+1 gives the bitwise NOT of R4 in two's complement, e.g. R4=5
                        // gives R1=0xFFFFFFFA. C is set only when the operand is zero, i.e. when
                        // R4=0xFFFFFFFF.
                        uint r11 = ctx.R1;
                        uint r02 = 0u;
                        {
                            uint result = r02 - r11;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = r02 >= r11;
                            ctx.V = ((int)((r02 ^ r11) & (r02 ^ result)) < 0);
                        }
                        ctx.R1 = r02 - r11;
                    }
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34275368u, true);
                        // bl #0x20B0028
                        ctx.R14 = 34233283u;
                        // The call is bracketed on the active-call stack. If the callee starts
                        // unwinding, TryResumeAt decides whether execution continues at the label
                        // after the call; otherwise this function returns and the unwind continues
                        // outward.
                        Recomp.PushActiveCall(34233282u);
                        Funcs.FUN_020B0028(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding)
                        {
                            if (Recomp.TryResumeAt(34233282u)) goto L_020A5BC2;
                            return;
                        }
                    }
                }
                // Block 34233282
L_020A5BC2:
                // ldr r3, [r5, #0x24]
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233280u, 10, true);
                    // mov r1, r0
                    ctx.R1 = ctx.R0;
                    // add r0, sp, #0x8
                    ctx.R0 = ctx.R13 + 8u;
                    // str r0, [sp]
                    Memory.Write32(ctx.R13, ctx.R0);
                    // str r6, [sp, #0x4]
                    Memory.Write32(ctx.R13 + 4u, ctx.R6);
                    // R3 becomes the word at R5+0x24 minus the second argument, e.g. 0x100 and
                    // 0x20 give 0xE0. R1 carries FUN_020B0028's result and R2 the unchanged second
                    // argument.
                    ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 36u);
                }
                // mov r0, r5
                ctx.R0 = ctx.R5;
                // mov r2, r4
                ctx.R2 = ctx.R4;
                // sub r3, r3, r4
                {
                    uint r32 = ctx.R3;
                    uint r43 = ctx.R4;
                    {
                        uint result = r32 - r43;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = r32 >= r43;
                        ctx.V = ((int)((r32 ^ r43) & (r32 ^ result)) < 0);
                    }
                    ctx.R3 = r32 - r43;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34274292u, true);
                    // bl #0x20AFBF4
                    ctx.R14 = 34233303u;
                    Recomp.PushActiveCall(34233302u);
                    Funcs.FUN_020AFBF4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (Recomp.TryResumeAt(34233302u)) goto L_020A5BD6;
                        return;
                    }
                }
                // Block 34233302
L_020A5BD6:
                // cmp r0, #0x0
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233280u, 2, true);
                    uint r1272 = ctx.R0;
                    // A zero result from FUN_020AFBF4 takes the path at 0x020A5C08, which ends by
                    // returning all ones.
                    ctx.Z = r1272 == 0u;
                    // beq 0x020A5C08
                    if (ctx.Z)
                    {
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34233352u, true);
                            goto L_020A5C08;
                        }
                    }
                }
                // Block 34233310
                // ldr r0, [r5, #0x94]
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233280u, 3, true) + CPUTiming.FetchCycles(34233312u, 2, true);
                    ctx.R0 = ctx.R5;
                    ctx.R0 = ctx.R0 + 148u;
                    // The word at R5+0x94 selects whether FUN_020AFFE0 runs here. Nonzero skips
                    // it.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                }
                // cmp r0, #0x0
                {
                    uint r0305 = ctx.R0;
                    ctx.Z = r0305 == 0u;
                }
                // bne 0x020A5BEC
                if (!ctx.Z)
                {
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34233324u, true);
                        goto L_020A5BEC;
                    }
                }
                // Block 34233318
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233312u, 4, true);
                    // mov r1, r4
                    // mov r0, r5
                    ctx.R0 = ctx.R5;
                    uint r43 = ctx.R4;
                    // add r1, r1, #0x0
                    {
                        // Adding zero leaves the value unchanged, so C and V always come out clear
                        // and only N and Z follow R4.
                        uint r114 = r43;
                        uint r05 = 0u;
                        {
                            uint result = r114 + r05;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = result < r114;
                            ctx.V = ((int)((r114 ^ result) & (r05 ^ result)) < 0);
                        }
                        ctx.R1 = r114 + r05;
                    }
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34275296u, true);
                        // bl #0x20AFFE0
                        ctx.R14 = 34233325u;
                        Recomp.PushActiveCall(34233324u);
                        // FUN_020AFFE0 receives R5 and the original second argument.
                        Funcs.FUN_020AFFE0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding)
                        {
                            if (Recomp.TryResumeAt(34233324u)) goto L_020A5BEC;
                            return;
                        }
                    }
                }
                // Block 34233324
L_020A5BEC:
                // cmp r7, #0x0
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233312u, 2, true);
                    uint r71 = ctx.R7;
                    {
                        // Comparing with zero always sets C and clears V. Only Z matters: a zero
                        // third argument skips FUN_020B0008 and goes to 0x020A5C04, which only
                        // loads the record address.
                        uint result = r71 - 0u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = r71 >= 0u;
                        ctx.V = ((int)((r71 ^ 0u) & (r71 ^ result)) < 0);
                    }
                    // beq 0x020A5C04
                    if (ctx.Z)
                    {
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34233348u, true);
                            goto L_020A5C04;
                        }
                    }
                }
                // Block 34233332
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233312u, 5, true);
                    // add r4, sp, #0x8
                    ctx.R4 = ctx.R13 + 8u;
                    // mov r0, r5
                    ctx.R0 = ctx.R5;
                    uint r43 = ctx.R4;
                    // add r1, r4, #0x0
                    {
                        uint r13 = r43;
                        uint r04 = 0u;
                        {
                            uint result = r13 + r04;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = result < r13;
                            ctx.V = ((int)((r13 ^ result) & (r04 ^ result)) < 0);
                        }
                        ctx.R1 = r13 + r04;
                    }
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34275336u, true);
                        // bl #0x20B0008
                        ctx.R14 = 34233339u;
                        Recomp.PushActiveCall(34233338u);
                        // FUN_020B0008 receives R5 and the record address.
                        Funcs.FUN_020B0008(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding)
                        {
                            if (Recomp.TryResumeAt(34233338u)) goto L_020A5BFA;
                            return;
                        }
                    }
                }
                // Block 34233338
L_020A5BFA:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233312u, 1, true);
                    uint r41 = ctx.R4;
                    // add r0, r4, #0x0
                    {
                        uint r4s = r41;
                        uint r02 = 0u;
                        {
                            uint result = r4s + r02;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = result < r4s;
                            ctx.V = ((int)((r4s ^ result) & (r02 ^ result)) < 0);
                        }
                        // Both the R7-nonzero path here and the path through 0x020A5C04 arrive at
                        // 0x020A5BFC with R0 holding SP+8.
                        ctx.R0 = r4s + r02;
                    }
                }
                // Block 34233340
L_020A5BFC:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233312u, 2, true);
                    // This block is a join point, so it records itself and services events again.
                    Recomp.NoteBlock(ctx, 34233340u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 34233340u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
                }
                // bl #0x20A414C
                ctx.R14 = 34233345u;
                Recomp.PushActiveCall(34233344u);
                // FUN_020A414C always receives the local record's address.
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (Recomp.TryResumeAt(34233344u)) goto L_020A5C00;
                    return;
                }
                // Block 34233344
L_020A5C00:
                // mov r0, #0x0
                Scheduler.Cycles += CPUTiming.FetchCycles(34233344u, 2, true);
                {
                    // The success path returns 0, with N cleared and Z set while C and V keep
                    // their previous values.
                    uint r0m = 0u;
                    ctx.N = (int)r0m < 0;
                    ctx.Z = r0m == 0;
                    ctx.R0 = r0m;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34233370u, true);
                    goto L_020A5C1A;
                }
                // Block 34233348
L_020A5C04:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233344u, 2, true);
                    // add r0, sp, #0x8
                    ctx.R0 = ctx.R13 + 8u;
                }
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34233340u, true);
                    goto L_020A5BFC;
                }
                // Block 34233352
L_020A5C08:
                {
                    // On the failure path FUN_020AFFE0 is called with R5 and the second argument
                    // regardless of the word at R5+0x94, then the record goes to FUN_020A414C.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233344u, 4, true);
                    // mov r0, r5
                    ctx.R0 = ctx.R5;
                    uint r43 = ctx.R4;
                    // add r1, r4, #0x0
                    {
                        uint r13 = r43;
                        uint r04 = 0u;
                        {
                            uint result = r13 + r04;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = result < r13;
                            ctx.V = ((int)((r13 ^ result) & (r04 ^ result)) < 0);
                        }
                        ctx.R1 = r13 + r04;
                    }
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34275296u, true);
                        // bl #0x20AFFE0
                        ctx.R14 = 34233361u;
                        Recomp.PushActiveCall(34233360u);
                        Funcs.FUN_020AFFE0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding)
                        {
                            if (Recomp.TryResumeAt(34233360u)) goto L_020A5C10;
                            return;
                        }
                    }
                }
                // Block 34233360
L_020A5C10:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233344u, 3, true);
                    // add r0, sp, #0x8
                    ctx.R0 = ctx.R13 + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
                }
                // bl #0x20A414C
                ctx.R14 = 34233367u;
                Recomp.PushActiveCall(34233366u);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (Recomp.TryResumeAt(34233366u)) goto L_020A5C16;
                    return;
                }
                // Block 34233366
L_020A5C16:
                // mvn r0, #0x0
                Scheduler.Cycles += CPUTiming.FetchCycles(34233344u, 2, true);
                // mvn r0, #0 is computed by zeroing R0 and inverting it, giving 0xFFFFFFFF (-1)
                // with N set and Z clear.
                ctx.R0 = 0u;
                uint r04t = ~ctx.R0;
                {
                    ctx.N = (int)(r04t) < 0;
                    ctx.Z = r04t == 0;
                }
                ctx.R0 = r04t;
                // Block 34233370
L_020A5C1A:
                // add sp, sp, #0x10
                // ldmia sp!, {r3, r4, r5, r6, r7, pc}
                uint r13_26;
                uint r85;
                uint target;
                // The pop repeats only when the popped PC points back at this epilogue. Other
                // targets inside the function jump to their labels, and a match with targetLR
                // returns normally.
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34233344u, 2, true);
                    // Dropping 16 bytes discards the two stack-argument slots and the local
                    // record, so SP points at the saved R3.
                    ctx.R13 += 16u;
                    r13_26 = ctx.R13;
                    uint addr_2 = r13_26;
                    ctx.R3 = Memory.Read32(addr_2);
                    ctx.R4 = Memory.Read32(addr_2 + 4);
                    ctx.R5 = Memory.Read32(addr_2 + 8);
                    ctx.R6 = Memory.Read32(addr_2 + 12);
                    ctx.R7 = Memory.Read32(addr_2 + 16);
                    // The popped PC is kept in a local instead of a register, so it can be
                    // compared and dispatched.
                    r85 = Memory.Read32(addr_2 + 20);
                    {
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 6, false);
                    }
                    ctx.R13 = r13_26 + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r85, (r85 & 1) != 0);
                    if ((r85 & ~1u) == targetLR)
                        goto L_Return;
                    target = r85 & ~1u;
                    switch (target)
                    {
                        case 34233272u: goto L_020A5BB8;
                        case 34233324u: goto L_020A5BEC;
                        case 34233340u: goto L_020A5BFC;
                        case 34233348u: goto L_020A5C04;
                        case 34233352u: goto L_020A5C08;
                    }
                } while (target == 34233370u);
                // Unsigned subtraction checks the range 34233250 to 34233379 in one test; a lower
                // address wraps to a huge value, e.g. 34233249 gives 0xFFFFFFFF, and fails.
                // Addresses in the range with no label raise a jump error.
                if (target - 34233250u < 130u)
                    throw Recomp.JumpError("FUN_020A5BA0", 34233372u, r85);
                uint LR = ctx.R14;
                // Return
                Recomp.IndirectJump(ctx, r85);
                Recomp.TailJump(ctx, LR, targetLR);
// Bit 5 of CPSR, the Thumb flag, is set from bit 0 of the popped address, so execution continues
// in the state the return address encodes.
L_Return:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((r85 & 1u) << 5), 255);
            }

            // FUN_020A5C24
            public static void FUN_020A5C24(RecompContext ctx)
            {
                Recomp.NoteEntry(34233380u);
                uint targetLR = ctx.R14 & ~1u;
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233376u, 2, true);
                }
                // Block 34233380
Block_020A5C24:
                Recomp.NoteBlock(ctx, 34233380u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34233380u);
                {
                    // ldr r3, [pc, #0x8]
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34233384u);
                    // The literal word at 0x020A5C28 is loaded as a constant; its bit 0 is set,
                    // which JumpCycles is told marks a Thumb target.
                    ctx.R3 = 34264777u;
                }
                uint r3103 = ctx.R3;
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(r3103, (r3103 & 1) != 0);
                    // If the loaded address equals the caller's return address, no jump is made
                    // and the function simply returns.
                    if ((r3103 & ~1u) != targetLR)
                    {
                        // Addresses 34233382 to 34233387 fall inside this function and have no
                        // label, so they raise a jump error; any other target is dispatched
                        // indirectly.
                        if ((r3103 & ~1u) - 34233382u < 6u)
                        {
                            throw Recomp.JumpError("FUN_020A5C24", 34233382u, r3103);
                        }
                        else
                        {
                            // R14 is captured before IndirectJump runs, so TailJump receives the
                            // link value as it was at the jump.
                            uint LR = ctx.R14;
                            // Return
                            Recomp.IndirectJump(ctx, r3103);
                            Recomp.TailJump(ctx, LR, targetLR);
                        }
                    }
                }
                // The Thumb flag is taken from bit 0 of R14 as it stands after any indirect jump.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
