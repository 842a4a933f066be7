/*
 * Six Thumb routines run as C# methods that share one RecompContext for registers and N/Z/C/V
 * flags, reach emulated memory through Loads and Memory, and add their time to Scheduler.Cycles.
 * Each method charges fetch cycles on entry and lets due scheduler events run before doing the
 * instructions' work. A call to another routine sets R14 to the return label with bit 0 set and is
 * wrapped in PushActiveCall/PopActiveCall. If the callee leaves Recomp unwinding and the label
 * cannot be resumed, the method returns at once, and a later entry can jump straight to that label
 * through TakePendingResume. A return compares its target (lr or popped pc, bit 0 cleared) with
 * the lr held at entry: a match returns, a label in the method jumps there, other addresses in the
 * method's range throw JumpError, and anything else becomes IndirectJump followed by TailJump.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

#pragma warning disable CS0164
#pragma warning disable CS0219

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Stores a byte flag at [[r0+0x8C]+0xAC]: 1 when r1 is nonzero and 0 when r1 is zero.
            /// For example, r1 = 5 stores 1 and r1 = 0 stores 0.
            /// </summary>
            public static void FUN_020A43E8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020A43E8);
                // Bit 0 of lr only selects Thumb state, so it is cleared here and at every return
                // check. The comparisons then match on the address alone.
                var return_addr = ctx.R14 & ~1u;
                // A pending resume for one of this method's labels skips the entry charge and
                // event check and continues at that label.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020A43F0)) goto L_020A43F0;
                    if (Recomp.TakePendingResume(0x020A43F2)) goto L_020A43F2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A43E0, 2, true);
                Recomp.NoteBlock(ctx, 0x020A43E8);
                // Events run only once the accumulated cycles reach the scheduler's next event
                // time, so they see the cycles already charged for this entry.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020A43E8);
                }
                // A zero r1 takes the branch and reaches the store with r1 = 0. Any nonzero r1 is
                // first replaced by 1.
                ctx.Z = ctx.R1 == 0;
                if (ctx.Z)
                {
                    // beq 0x020A43F0
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A43F0, true);
                    goto L_020A43F0;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A43E0, 2, true);
                    ctx.R1 = (uint)(1);
                    // b 0x020A43F2
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A43F2, true);
                    goto L_020A43F2;
                }
            L_020A43F0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A43E0, 1, true);
                ctx.R1 = (uint)(0);
            L_020A43F2:
                {
                    // The do/while(false) only gives the return dispatch a block to leave through
                    // return_address. It never loops.
                    do
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A43E0, 5, true);
                        // add r0, r0, #0x8c
                        ctx.R0 = ctx.R0 + 140u;
                        // ldr r0, [r0]
                        ctx.R0 = Loads.Word(ctx.R0);
                        // add r0, r0, #0xac
                        var operand = ctx.R0;
                        ctx.R0 = operand + 172u;
                        ctx.N = ((int)ctx.R0 < 0);
                        ctx.Z = (ctx.R0 == 0);
                        // C is the unsigned carry of the add, found by checking for wraparound.
                        // For example, operand 0xFFFFFF60 plus 172 wraps to 0x0C, which is below
                        // operand, so C is true.
                        ctx.C = (ctx.R0 < operand);
                        // V is set when both inputs have the same sign and the sum's sign differs
                        // from them. The check XORs the result with each input and tests the sign
                        // bit of the AND.
                        ctx.V = (((int)(operand ^ ctx.R0) & (int)(172u ^ ctx.R0)) < 0);
                        // strb r1, [r0]
                        Memory.Write8(ctx.R0, (byte)ctx.R1);
                        // bx lr
                        Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                        // The normal case: lr still holds the caller's address, so the method just
                        // leaves.
                        if ((ctx.R14 & ~1u) == return_addr)
                        {
                            goto return_address;
                        }
                        // A target inside this method resumes at the matching label. Any other
                        // in-range address has no label, so it throws. Out-of-range targets are
                        // handed to IndirectJump, then TailJump with the caller's lr.
                        switch (ctx.R14 & ~1u)
                        {
                            case 0x020A43F0:
                                goto L_020A43F0;
                            case 0x020A43F2:
                                goto L_020A43F2;
                            default:
                                if ((ctx.R14 & ~1u) is >= (uint)0x020A43EA and < (uint)0x020A43FC)
                                {
                                    throw Recomp.JumpError(nameof(FUN_020A43E8), 0x020A43FA, ctx.R14);
                                }
                                var tail_call_lr = ctx.R14;
                                Recomp.IndirectJump(ctx, ctx.R14);
                                Recomp.TailJump(ctx, tail_call_lr, return_addr);
                                goto return_address;
                        }
                    }
                    while (false);
                return_address:;
                }
                // Bit 5 of CPSR is the Thumb state bit. It is copied from bit 0 of the branch
                // target, and every other CPSR bit is kept.
                ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((ctx.R14 & 1) << 5), 0b11111111);
            }
            
            /// <summary>
            /// Saves r3 and lr, then reads the word at r1. If bit 27 of that word is set, calls
            /// FUN_020ABC04 with r0 = [r0+0x8C]+0x18. It then pops and returns, with r0 as the
            /// callee left it, or unchanged r0 when the bit is clear.
            /// </summary>
            public static void FUN_020A43FC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020A43FC);
                var return_addr = ctx.R14 & ~1u;
                uint popped_pc;
                // The only resume point is the pop label. Resuming skips the entry charge and the
                // push, so the pop relies on the frame already on the emulated stack.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020A4412))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A43E0, 2, true) + CPUTiming.FetchCycles(0x020A4400, 4, true);
                    Recomp.NoteBlock(ctx, 0x020A43FC);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020A43FC);
                    }
                    // push {r3, lr}
                    Memory.Write32(ctx.R13 - 8, ctx.R3);
                    // The push writes r3 below lr, matching the ARM rule that lower register
                    // numbers go to lower addresses. The pop reads them back in the same order.
                    Memory.Write32(ctx.R13 - 4, ctx.R14);
                    // The two stores go to adjacent words, so the cycles that
                    // CPUTiming.SequentialSaving reports for that sequential access are taken back
                    // off the charge.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2, true);
                    ctx.R13 = ctx.R13 - 8u;
                    ctx.R2 = (uint)(2);
                    // ldr r3, [r1]
                    ctx.R3 = Loads.Word(ctx.R1);
                    // lsl r2, r2, #0x1a
                    ctx.C = (ctx.R2 & 0x40u) != 0;
                    // 2 << 26 = 0x08000000, so the following tst checks bit 27 of the word loaded
                    // from [r1].
                    ctx.R2 = ctx.R2 << 26;
                    // tst r2, r3
                    ctx.N = ((int)(ctx.R2 & ctx.R3) < 0);
                    ctx.Z = ((ctx.R2 & ctx.R3) == 0);
                    // beq 0x020A4412
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4412, true);
                        goto L_020A4412;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4400, 5, true);
                        // add r0, r0, #0x8c
                        ctx.R0 = ctx.R0 + 140u;
                        // ldr r0, [r0]
                        ctx.R0 = Loads.Word(ctx.R0);
                        // add r0, r0, #0x18
                        var operand = ctx.R0;
                        ctx.R0 = operand + 24u;
                        ctx.N = ((int)ctx.R0 < 0);
                        ctx.Z = (ctx.R0 == 0);
                        ctx.C = (ctx.R0 < operand);
                        ctx.V = (((int)(operand ^ ctx.R0) & (int)(24u ^ ctx.R0)) < 0);
                        // bl 0x020ABC04
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABC04, true);
                        // The return address is the resume label plus 1, so bit 0 marks the return
                        // as going back to Thumb code.
                        ctx.R14 = 0x020A4413;
                        Recomp.PushActiveCall(0x020A4412);
                        Funcs.FUN_020ABC04(ctx);
                        Recomp.PopActiveCall();
                        // When the callee is unwinding and this method cannot resume at its label,
                        // it returns at once. The stack frame pushed above is left in place for a
                        // later resume.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4412))
                        {
                            return;
                        }
                    }
                }
            // This label is reached on a zero tst result, after the call, or by a resume. All
            // three paths restore r3 and pop the saved lr as the new pc.
            L_020A4412:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4400, 1, true);
                // pop {r3, pc}
                ctx.R3 = Memory.Read32(ctx.R13);
                popped_pc = Memory.Read32(ctx.R13 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 = ctx.R13 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popped_pc, (popped_pc & 1) != 0);
                // The popped pc usually equals the entry lr. Other values go through the same
                // label/range/indirect dispatch as the other methods.
                if ((popped_pc & ~1u) != return_addr)
                {
                    switch (popped_pc & ~1u)
                    {
                        case 0x020A4412:
                            goto L_020A4412;
                        default:
                            if ((popped_pc & ~1u) is >= (uint)0x020A43FE and < (uint)0x020A4414)
                            {
                                throw Recomp.JumpError(nameof(FUN_020A43FC), 0x020A4412, popped_pc);
                            }
                            var tail_call_lr = ctx.R14;
                            Recomp.IndirectJump(ctx, popped_pc);
                            Recomp.TailJump(ctx, tail_call_lr, return_addr);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((popped_pc & 1) << 5), 0b11111111);
            }
            
            /// <summary>
            /// Has the same push and bit-27 test as FUN_020A43FC, but calls FUN_020ABC1C when the
            /// bit is set and returns r0 = 1 when it is clear. For example, a word of 0x08000000 at
            /// [r1] leads to the call, and a word of 0 returns 1.
            /// </summary>
            public static void FUN_020A4414(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020A4414);
                var return_addr = ctx.R14 & ~1u;
                uint popped_pc;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020A442A)) goto L_020A442A;
                    if (Recomp.TakePendingResume(0x020A442C)) goto L_020A442C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4400, 6, true);
                Recomp.NoteBlock(ctx, 0x020A4414);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020A4414);
                }
                // push {r3, lr}
                Memory.Write32(ctx.R13 - 8, ctx.R3);
                Memory.Write32(ctx.R13 - 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2, true);
                ctx.R13 = ctx.R13 - 8u;
                ctx.R2 = (uint)(2);
                // ldr r3, [r1]
                ctx.R3 = Loads.Word(ctx.R1);
                // lsl r2, r2, #0x1a
                ctx.C = (ctx.R2 & 0x40u) != 0;
                ctx.R2 = ctx.R2 << 26;
                // tst r2, r3
                ctx.Z = ((ctx.R2 & ctx.R3) == 0);
                // beq 0x020A442C
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A442C, true);
                    goto L_020A442C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4420, 5, true);
                // add r0, r0, #0x8c
                ctx.R0 = ctx.R0 + 140u;
                // ldr r0, [r0]
                ctx.R0 = Loads.Word(ctx.R0);
                // add r0, r0, #0x18
                var operand = ctx.R0;
                ctx.R0 = operand + 24u;
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = (ctx.R0 == 0);
                ctx.C = (ctx.R0 < operand);
                ctx.V = (((int)(operand ^ ctx.R0) & (int)(24u ^ ctx.R0)) < 0);
                // bl 0x020ABC1C
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABC1C, true);
                ctx.R14 = 0x020A442B;
                Recomp.PushActiveCall(0x020A442A);
                Funcs.FUN_020ABC1C(ctx);
                Recomp.PopActiveCall();
                // The label 0x020A442A lies right after the call, so a successful resume continues
                // into the pop below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A442A))
                {
                    return;
                }
            L_020A442A:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4420, 1, true);
                // pop {r3, pc}
                ctx.R3 = Memory.Read32(ctx.R13);
                popped_pc = Memory.Read32(ctx.R13 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 = ctx.R13 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popped_pc, (popped_pc & 1) != 0);
                if ((popped_pc & ~1u) != return_addr)
                {
                    switch (popped_pc & ~1u)
                    {
                        case 0x020A442C:
                            goto L_020A442C;
                        default:
                            if ((popped_pc & ~1u) is >= (uint)0x020A4416 and < (uint)0x020A4430)
                            {
                                throw Recomp.JumpError(nameof(FUN_020A4414), 0x020A442A, popped_pc);
                            }
                            var tail_call_lr = ctx.R14;
                            Recomp.IndirectJump(ctx, popped_pc);
                            Recomp.TailJump(ctx, tail_call_lr, return_addr);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((popped_pc & 1) << 5), 0b11111111);
                // This return keeps the call path from falling into the r0 = 1 path below.
                return;
            // Reached when bit 27 is clear. It sets r0 to 1 and returns through its own pop, which
            // uses the same stack frame as the call path.
            L_020A442C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4420, 2, true);
                ctx.R0 = (uint)(1);
                // Setting N and Z from r0 = 1 always gives N false and Z false.
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = (ctx.R0 == 0);
                // pop {r3, pc}
                ctx.R3 = Memory.Read32(ctx.R13);
                popped_pc = Memory.Read32(ctx.R13 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 = ctx.R13 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popped_pc, (popped_pc & 1) != 0);
                if ((popped_pc & ~1u) != return_addr)
                {
                    switch (popped_pc & ~1u)
                    {
                        case 0x020A442C:
                            goto L_020A442C;
                        default:
                            if ((popped_pc & ~1u) is >= (uint)0x020A4416 and < (uint)0x020A4430)
                            {
                                throw Recomp.JumpError(nameof(FUN_020A4414), 0x020A442E, popped_pc);
                            }
                            var tail_call_lr = ctx.R14;
                            Recomp.IndirectJump(ctx, popped_pc);
                            Recomp.TailJump(ctx, tail_call_lr, return_addr);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((popped_pc & 1) << 5), 0b11111111);
            }
            
            /// <summary>
            /// Reads the word at r0. If it equals 0x08000010, returns [r0+4] + 0x1C; otherwise
            /// returns 0. For example, r0 pointing at {0x08000010, 0x02100000} returns 0x0210001C.
            /// </summary>
            public static void FUN_020A4430(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020A4430);
                var return_addr = ctx.R14 & ~1u;
                // There is one resume point here: the return-0 path.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020A443E))
                {
                    goto L_020A443E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4420, 4, true);
                Recomp.NoteBlock(ctx, 0x020A4430);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020A4430);
                }
                // ldr r2, [r0]
                ctx.R2 = Loads.Word(ctx.R0);
                // ldr r1, =0x08000010
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A4444);
                // 134217744 is the value 0x08000010 from the annotated literal. The literal-pool
                // read at 0x020A4444 is charged just above.
                ctx.R1 = (uint)(134217744);
                // cmp r2, r1
                ctx.C = (ctx.R2 >= (uint)(ctx.R1));
                ctx.Z = ((ctx.R2 - ctx.R1) == 0);
                // V is set when the operands' signs differ and the difference's sign differs from
                // r2's. N is not updated by this compare.
                ctx.V = (((int)(ctx.R2 ^ ctx.R1) & (int)(ctx.R2 ^ (ctx.R2 - ctx.R1))) < 0);
                // bne 0x020A443E
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A443E, true);
                    goto L_020A443E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4420, 3, true);
                // ldr r0, [r0, #4]
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                // add r0, r0, #0x1c
                var operand = ctx.R0;
                ctx.R0 = operand + 28u;
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = (ctx.R0 == 0);
                ctx.C = (ctx.R0 < operand);
                ctx.V = (((int)(operand ^ ctx.R0) & (int)(28u ^ ctx.R0)) < 0);
                // bx lr
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                // The mismatch dispatch is repeated for each return. Only the JumpError site
                // address differs between the two copies.
                if ((ctx.R14 & ~1u) != return_addr)
                {
                    switch (ctx.R14 & ~1u)
                    {
                        case 0x020A443E:
                            goto L_020A443E;
                        default:
                            if ((ctx.R14 & ~1u) is >= (uint)0x020A4432 and < (uint)0x020A4448)
                            {
                                throw Recomp.JumpError(nameof(FUN_020A4430), 0x020A443C, ctx.R14);
                            }
                            var tail_call_lr = ctx.R14;
                            Recomp.IndirectJump(ctx, ctx.R14);
                            Recomp.TailJump(ctx, tail_call_lr, return_addr);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((ctx.R14 & 1) << 5), 0b11111111);
                // Returning here keeps the match path from running the return-0 code below.
                return;
            // Any tag other than 0x08000010 reaches this path, which returns 0 with Z set and N
            // clear.
            L_020A443E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4420, 1, true) + CPUTiming.FetchCycles(0x020A4440, 1, true);
                ctx.R0 = (uint)(0);
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = (ctx.R0 == 0);
                // bx lr
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != return_addr)
                {
                    switch (ctx.R14 & ~1u)
                    {
                        case 0x020A443E:
                            goto L_020A443E;
                        default:
                            if ((ctx.R14 & ~1u) is >= (uint)0x020A4432 and < (uint)0x020A4448)
                            {
                                throw Recomp.JumpError(nameof(FUN_020A4430), 0x020A4440, ctx.R14);
                            }
                            var tail_call_lr = ctx.R14;
                            Recomp.IndirectJump(ctx, ctx.R14);
                            Recomp.TailJump(ctx, tail_call_lr, return_addr);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((ctx.R14 & 1) << 5), 0b11111111);
            }
            
            /// <summary>
            /// Loads r1 with the constant 0x021A75F8 and passes control on to 0x020B0009, leaving
            /// r0 and lr as the caller gave them. The callee therefore returns straight to this
            /// method's caller.
            /// </summary>
            public static void FUN_020A4448(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020A4448);
                var return_addr = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4440, 3, true);
                Recomp.NoteBlock(ctx, 0x020A4448);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020A4448);
                }
                // ldr r1, =0x021A75F8
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A4450);
                // 35288568 and 34275337 are the decimal forms of the annotated literals 0x021A75F8
                // and 0x020B0009.
                ctx.R1 = (uint)(35288568);
                // ldr r3, =0x020B0009
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A4454);
                // Bit 0 of the target is set, so the jump enters 0x020B0008 in Thumb state.
                ctx.R3 = (uint)(34275337);
                // bx r3
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
                // The target normally differs from the caller's lr, so IndirectJump runs the code
                // at the target. TailJump then gets the lr saved before the jump and the expected
                // return address.
                if ((ctx.R3 & ~1u) != return_addr)
                {
                    // Only addresses inside this method's own range are treated as bad jumps. This
                    // method has no labels to dispatch to.
                    if ((ctx.R3 & ~1u) is >= (uint)0x020A444A and < (uint)0x020A4458)
                    {
                        throw Recomp.JumpError(nameof(FUN_020A4448), 0x020A444C, ctx.R3);
                    }
                    var tail_call_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R3);
                    Recomp.TailJump(ctx, tail_call_lr, return_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((ctx.R14 & 1) << 5), 0b11111111);
            }
            
            /// <summary>
            /// Saves r1 to r5 and lr in a 24-byte frame and keeps the r0 argument in r4. When r1 is
            /// zero, it only calls FUN_020B0008 with r1 = 0x021A75F8. Otherwise it uses the frame
            /// area at sp as a buffer: FUN_020A8D4C gets [r0+0x8C], FUN_020A410C gets the buffer
            /// and that result, FUN_020B0008 gets the saved r0 and the buffer, and FUN_020A414C
            /// gets the buffer.
            /// </summary>
            public static void FUN_020A4458(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020A4458);
                var return_addr = ctx.R14 & ~1u;
                uint popped_pc;
                // Each call site has its own resume label. The resume list also includes
                // 0x020A4482, the r1 == 0 branch target.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020A4468)) goto L_020A4468;
                    if (Recomp.TakePendingResume(0x020A4472)) goto L_020A4472;
                    if (Recomp.TakePendingResume(0x020A447A)) goto L_020A447A;
                    if (Recomp.TakePendingResume(0x020A4480)) goto L_020A4480;
                    if (Recomp.TakePendingResume(0x020A4482)) goto L_020A4482;
                    if (Recomp.TakePendingResume(0x020A4488)) goto L_020A4488;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4440, 4, true);
                Recomp.NoteBlock(ctx, 0x020A4458);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020A4458);
                }
                // push {r1, r2, r3, r4, r5, lr}
                Memory.Write32(ctx.R13 - 24, ctx.R1);
                Memory.Write32(ctx.R13 - 20, ctx.R2);
                Memory.Write32(ctx.R13 - 16, ctx.R3);
                Memory.Write32(ctx.R13 - 12, ctx.R4);
                Memory.Write32(ctx.R13 - 8, ctx.R5);
                Memory.Write32(ctx.R13 - 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 24, 6, true);
                // After this step sp points at the saved r1. That same area is later handed to the
                // callees, so bytes they write there are what the pop loads back.
                ctx.R13 = ctx.R13 - 24u;
                // r4 holds the original r0 across the calls, because the calls below reuse r0 for
                // their own arguments and results.
                ctx.R4 = ctx.R0;
                // cmp r1, #0
                ctx.N = ((int)ctx.R1 < 0);
                ctx.Z = (ctx.R1 == 0);
                // Comparing with 0 subtracts nothing, so no borrow and no overflow can occur. C is
                // therefore always true and V always false.
                ctx.C = true;
                ctx.V = false;
                if (ctx.Z)
                {
                    // beq 0x020A4482
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4482, true);
                    goto L_020A4482;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4460, 4, true);
                    // add r0, r0, #0x8c
                    var operand = ctx.R0;
                    ctx.R0 = operand + 140u;
                    ctx.N = ((int)ctx.R0 < 0);
                    ctx.Z = (ctx.R0 == 0);
                    ctx.C = (ctx.R0 < operand);
                    // These flags come from the add and are overwritten before any branch reads
                    // them.
                    ctx.V = (((int)(operand ^ ctx.R0) & (int)(140u ^ ctx.R0)) < 0);
                    // ldr r0, [r0]
                    ctx.R0 = Loads.Word(ctx.R0);
                    // bl 0x020A8D4C
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8D4C, true);
                    ctx.R14 = 0x020A4469;
                    Recomp.PushActiveCall(0x020A4468);
                    Funcs.FUN_020A8D4C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4468))
                    {
                        return;
                    }
                }
            L_020A4468:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4460, 5, true);
                // mov r5, sp
                ctx.R5 = ctx.R13;
                // mov r1, r0
                ctx.R1 = ctx.R0;
                // add r0, r5, #0
                ctx.R0 = ctx.R5 + 0u;
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = (ctx.R0 == 0);
                // Adding 0 can neither wrap nor change the sign, so both tests are false. C and V
                // always come out false here.
                ctx.C = (ctx.R0 < (uint)(ctx.R5)) || ((ctx.R5 + 0u) < ctx.R0);
                ctx.V = (((int)(ctx.R5 ^ ctx.R0) & (int)(0u ^ ctx.R0)) < 0);
                // bl 0x020A410C
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A410C, true);
                ctx.R14 = 0x020A4473;
                Recomp.PushActiveCall(0x020A4472);
                Funcs.FUN_020A410C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4472))
                {
                    return;
                }
            L_020A4472:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4460, 4, true);
                // mov r0, r4
                ctx.R0 = ctx.R4;
                // add r1, r5, #0
                ctx.R1 = ctx.R5 + 0u;
                ctx.N = ((int)ctx.R1 < 0);
                ctx.Z = (ctx.R1 == 0);
                ctx.C = (ctx.R1 < (uint)(ctx.R5)) || ((ctx.R5 + 0u) < ctx.R1);
                ctx.V = (((int)(ctx.R5 ^ ctx.R1) & (int)(0u ^ ctx.R1)) < 0);
                // bl 0x020B0008
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
                ctx.R14 = 0x020A447B;
                Recomp.PushActiveCall(0x020A447A);
                Funcs.FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A447A))
                {
                    return;
                }
            L_020A447A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4460, 3, true);
                // add r0, r5, #0
                ctx.R0 = ctx.R5 + 0u;
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = (ctx.R0 == 0);
                ctx.C = (ctx.R0 < (uint)(ctx.R5)) || ((ctx.R5 + 0u) < ctx.R0);
                ctx.V = (((int)(ctx.R5 ^ ctx.R0) & (int)(0u ^ ctx.R0)) < 0);
                // bl 0x020A414C
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020A4481;
                Recomp.PushActiveCall(0x020A4480);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4480))
                {
                    return;
                }
            L_020A4480:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4480, 1, true);
                // pop {r1, r2, r3, r4, r5, pc}
                ctx.R1 = Memory.Read32(ctx.R13);
                ctx.R2 = Memory.Read32(ctx.R13 + 4);
                ctx.R3 = Memory.Read32(ctx.R13 + 8);
                ctx.R4 = Memory.Read32(ctx.R13 + 12);
                ctx.R5 = Memory.Read32(ctx.R13 + 16);
                // The last slot holds the lr pushed at entry, and it is taken as the new pc. Its
                // bit 0 later sets the Thumb bit.
                popped_pc = Memory.Read32(ctx.R13 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
                ctx.R13 = ctx.R13 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popped_pc, (popped_pc & 1) != 0);
                if ((popped_pc & ~1u) != return_addr)
                {
                    switch (popped_pc & ~1u)
                    {
                        case 0x020A4482:
                            goto L_020A4482;
                        default:
                            if ((popped_pc & ~1u) is >= (uint)0x020A445A and < (uint)0x020A4490)
                            {
                                throw Recomp.JumpError(nameof(FUN_020A4458), 0x020A4480, popped_pc);
                            }
                            var tail_call_lr = ctx.R14;
                            Recomp.IndirectJump(ctx, popped_pc);
                            Recomp.TailJump(ctx, tail_call_lr, return_addr);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((popped_pc & 1) << 5), 0b11111111);
                // This return keeps the nonzero-r1 path from running the zero-r1 path below.
                return;
            // The zero-r1 path passes the original r0, still in r0 because nothing changed it, to
            // FUN_020B0008 with the constant 0x021A75F8 in r1. The stack buffer is not used on
            // this path.
            L_020A4482:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4480, 3, true);
                // ldr r1, =0x021A75F8
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A448C);
                ctx.R1 = (uint)(35288568);
                // bl 0x020B0008
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
                ctx.R14 = 0x020A4489;
                Recomp.PushActiveCall(0x020A4488);
                Funcs.FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4488))
                {
                    return;
                }
            // Both paths unwind the same 24-byte frame. Only the resume label and the JumpError
            // site address differ from the pop above.
            L_020A4488:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4480, 1, true);
                // pop {r1, r2, r3, r4, r5, pc}
                ctx.R1 = Memory.Read32(ctx.R13);
                ctx.R2 = Memory.Read32(ctx.R13 + 4);
                ctx.R3 = Memory.Read32(ctx.R13 + 8);
                ctx.R4 = Memory.Read32(ctx.R13 + 12);
                ctx.R5 = Memory.Read32(ctx.R13 + 16);
                popped_pc = Memory.Read32(ctx.R13 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
                ctx.R13 = ctx.R13 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popped_pc, (popped_pc & 1) != 0);
                if ((popped_pc & ~1u) != return_addr)
                {
                    switch (popped_pc & ~1u)
                    {
                        case 0x020A4482:
                            goto L_020A4482;
                        default:
                            if ((popped_pc & ~1u) is >= (uint)0x020A445A and < (uint)0x020A4490)
                            {
                                throw Recomp.JumpError(nameof(FUN_020A4458), 0x020A4488, popped_pc);
                            }
                            var tail_call_lr = ctx.R14;
                            Recomp.IndirectJump(ctx, popped_pc);
                            Recomp.TailJump(ctx, tail_call_lr, return_addr);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((popped_pc & 1) << 5), 0b11111111);
            }
        }
    }
}
