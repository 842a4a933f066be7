/*
 * Emulates four Thumb routines on the ARM9 register context, charging cycles to the scheduler and
 * honouring unwind and resume requests as it goes. OV2_FUN_022834D0, OV2_FUN_022834FC and
 * OV2_FUN_0228353C share one body. Each calls FUN_02026E04 on its argument, reads a stride and a
 * count through the pointer that call returns, calls an indirect routine once per element of the
 * argument array, then calls FUN_02026CE8 on the argument. OV2_FUN_02283524 writes a constant into
 * an object's first word, runs OV2_FUN_0228353C on the pointer held at offset 44, and returns the
 * object. Each routine ends by popping its return address and dispatching on it.
 */
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Walks an element array that starts at R0. FUN_02026E04 is called first, and the two
            /// words at the pointer it returns in R0 give the byte stride and the element count.
            /// For each element, R0 is set to the element and the routine is called whose address
            /// is the first word of the table that the element's first word points to. FUN_02026CE8
            /// is then called with the original R0, and R3-R7 are restored from the stack before
            /// returning.
            /// </summary>
            public static void OV2_FUN_022834D0(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x022834D0);
                // The caller's return address with the Thumb bit cleared; for example, LR
                // 0x02001235 gives 0x02001234. The pop at the end compares the stacked return
                // address against this value to tell an ordinary return from a redirected one.
                var __resume = ctx.R14 & 0xFFFFFFFEu;
                // When a pending resume names one of this routine's return points, execution jumps
                // straight to that label and skips the prologue. The code after each label reads
                // R4-R7 and the saved frame without setting them up again.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022834D8))
                        goto L_022834D8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022834E0))
                        goto L_022834E0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022834E8))
                        goto L_022834E8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022834EC))
                        goto L_022834EC;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022834F6))
                        goto L_022834F6;
                }
                // The push, the adds and the two-halfword bl occupy 0x022834D0 through 0x022834D7,
                // four halfwords charged against the fetch group at 0x022834C0.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022834C0u, 4, true);
                // push {r3-r7,r14}
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x022834D0);
                // Pending scheduler events are serviced at the start of each block once Cycles
                // reaches NextEvent, before the block does any register or memory work.
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x022834D0);
                // Pushes R3-R7 and R14 as six words, with R3 at the new SP and R14 at SP+20. The
                // pop at the end reads the same layout and takes the R14 slot as the return
                // address.
                ctx.R13 -= 24u;
                Memory.Write32(ctx.R13, ctx.R3);
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                Memory.Write32(ctx.R13 + 8u, ctx.R5);
                Memory.Write32(ctx.R13 + 12u, ctx.R6);
                Memory.Write32(ctx.R13 + 16u, ctx.R7);
                Memory.Write32(ctx.R13 + 20u, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 6, true);
                // adds r7,r0,#0
                {
                    // adds rd,rs,#0 copies a register and sets flags. N and Z follow the value,
                    // while C and V always come out false because the result equals op1. For
                    // example, R0 = 0x80000000 gives N true and Z false.
                    var op1 = ctx.R0;
                    var op2 = 0u;
                    var result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = ((op1 ^ result) & (op2 ^ result)) >> 31 != 0;  // signed overflow
                    ctx.R7 = result;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026E04u, true);
                }
                // The return address is label 0x022834D8 with bit 0 set to mark Thumb state.
                // PushActiveCall and PopActiveCall bracket the call with the same label. If an
                // unwind is in progress afterwards and cannot resume here, the routine returns at
                // once without popping its frame.
                ctx.R14 = 0x022834D9u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x022834D8);
                Funcs.FUN_02026E04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022834D8))
                    return;
            L_022834D8:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022834C0u, 4, true);
                // R0 now holds FUN_02026E04's result, so the stride in R6 and the count in R5 are
                // read through that pointer. The element cursor R4 starts at the saved argument in
                // R7.
                ctx.R4 = ctx.R7;
                // ldr r6,[r0,#0x0]
                ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // ldr r5,[r0,#0x4]
                ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                // b LAB_022834ec
                if (true) Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x022834ECu, true);
                // The loop is entered at its test, so a count of 0 skips every indirect call and
                // goes straight to FUN_02026CE8.
                goto L_022834EC;
            L_022834E0:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022834E0u, 4, true);
                // The loop body is a branch target and starts its own block, so pending events are
                // checked on every iteration.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x022834E0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x022834E0);
                // adds r0,r4,#0
                {
                    // The current element becomes R0, the argument of the indirect call.
                    var op1 = ctx.R4;
                    var op2 = 0u;
                    var result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = ((op1 ^ result) & (op2 ^ result)) >> 31 != 0;  // signed overflow
                    ctx.R0 = result;
                }
                // ldr r1,[r0,#0x0]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // ldr r1,[r1,#0x0]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                // R1 now holds the word reached by following the element's first word to a table
                // and reading that table's first entry. R14 is set to label 0x022834E8 with the
                // Thumb bit, so the callee returns into the cursor step.
                ctx.R14 = 0x022834E9u;
                // Bit 0 of the loaded target selects Thumb timing for the jump cost.
                if (true) Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
                ctx.R14 = 0x022834E9u;
                // LookupFunc resolves the loaded address to an emulated routine and invokes it on
                // the same context. The loop relies on R4-R6 surviving this call, as the ARM
                // procedure call standard requires of callees.
                LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022834E8))
                    return;
            // Advances the cursor by the stride and counts one element down. With count 3 and
            // stride 16, the elements visited are R7, R7+16 and R7+32.
            L_022834E8:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022834E0u, 2, true);
                // add r4,r4,r6
                ctx.R4 = ctx.R4 + ctx.R6;
                // subs r5,r5,#0x1
                ctx.R5 = ctx.R5 - 1u;
            // Loop test, reached both from the setup branch and after each element; the loop ends
            // when R5 reaches 0.
            L_022834EC:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022834E0u, 2, true);
                // cmp r5,#0x0
                {
                    // Only Z is computed because bne reads nothing else; N, C and V keep their
                    // earlier values.
                    ctx.Z = (ctx.R5 - 0u) == 0;
                }
                // bne LAB_022834e0
                if (!ctx.Z)
                {
                    if (true) Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x022834E0u, true);
                    goto L_022834E0;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022834E0u, 3, true);
                // adds r0,r7,#0
                {
                    // Restores the original argument into R0 for FUN_02026CE8, discarding whatever
                    // the last element routine left there.
                    var op1 = ctx.R7;
                    var op2 = 0u;
                    var result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = ((op1 ^ result) & (op2 ^ result)) >> 31 != 0;  // signed overflow
                    ctx.R0 = result;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026CE8u, true);
                }
                // Same call pattern as the first call, with 0x022834F6 as both the return label
                // and the resume point.
                ctx.R14 = 0x022834F7u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x022834F6);
                Funcs.FUN_02026CE8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022834F6))
                    return;
            L_022834F6:
                Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x022834E0u, 1, true);
                // pop {r3-r7,r15}
                var __sp = ctx.R13;
                // Reloads R3-R7 from the frame the prologue pushed and takes the sixth word as the
                // return address; SP moves back up by 24 bytes.
                ctx.R3 = Memory.Read32(__sp + 0);
                ctx.R4 = Memory.Read32(__sp + 4);
                ctx.R5 = Memory.Read32(__sp + 8);
                ctx.R6 = Memory.Read32(__sp + 12);
                ctx.R7 = Memory.Read32(__sp + 16);
                var __retaddr = Memory.Read32(__sp + 20);
                ctx.R13 = __sp + 24u;
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13 - 24u, 6, false);
                if (true) Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__retaddr, (__retaddr & 1) != 0);
                // An ordinary return is a popped address equal to the entry LR in __resume. Any
                // other value is dispatched below, first against this routine's internal labels.
                if ((__retaddr & ~1u) != __resume)
                {
                    switch (__retaddr & ~1u)
                    {
                        case 0x022834E0: goto L_022834E0;
                        case 0x022834E8: goto L_022834E8;
                        case 0x022834EC: goto L_022834EC;
                    }
                    switch (__retaddr & ~1u)
                    {
                        // Unsigned subtraction makes this a single range check. Addresses
                        // 0x022834D2 through 0x022834FB pass, and anything below 0x022834D2 wraps
                        // to a large value and fails. Only non-label targets inside this routine
                        // raise a JumpError.
                        case uint __a when (__a - 0x022834D2u) < 0x2Au:
                            throw LibRecomp.ARM9.Recomp.JumpError(nameof(OV2_FUN_022834D0), 0x022834F6, __retaddr);
                        default:
                            // An address outside the routine goes to IndirectJump. TailJump then
                            // receives the R14 value held before that jump, together with the
                            // entry return address.
                            var __entryLR = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __retaddr);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __entryLR, __resume);
                            break;
                    }
                }
                // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address,
                // and all other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__retaddr & 1u) << 5), 255);
            }

            /// <summary>
            /// Same element walk as OV2_FUN_022834D0. Labels 0x02283504, 0x02283514 and 0x02283522
            /// are return points, and 0x0228350C and 0x02283518 are loop targets.
            /// </summary>
            public static void OV2_FUN_022834FC(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x022834FC);
                var __resume = ctx.R14 & 0xFFFFFFFEu;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283504))
                        goto L_02283504;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228350C))
                        goto L_0228350C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283514))
                        goto L_02283514;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283518))
                        goto L_02283518;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283522))
                        goto L_02283522;
                }
                // The prologue's four halfwords straddle a fetch-group boundary. The two at
                // 0x022834FC and 0x022834FE fall in the group at 0x022834E0, and the two at
                // 0x02283500 and 0x02283502 fall in the group at 0x02283500, so each group is
                // charged separately.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x022834E0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283500u, 2, true);
                // push {r3-r7,r14}
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x022834FC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x022834FC);
                ctx.R13 -= 24u;
                Memory.Write32(ctx.R13, ctx.R3);
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                Memory.Write32(ctx.R13 + 8u, ctx.R5);
                Memory.Write32(ctx.R13 + 12u, ctx.R6);
                Memory.Write32(ctx.R13 + 16u, ctx.R7);
                Memory.Write32(ctx.R13 + 20u, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 6, true);
                // adds r7,r0,#0
                {
                    var op1 = ctx.R0;
                    var op2 = 0u;
                    var result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = ((op1 ^ result) & (op2 ^ result)) >> 31 != 0;  // signed overflow
                    ctx.R7 = result;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026E04u, true);
                }
                ctx.R14 = 0x02283505u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02283504);
                Funcs.FUN_02026E04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02283504))
                    return;
            L_02283504:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283500u, 4, true);
                // As before, R0 here is the pointer returned by FUN_02026E04, not the argument.
                // The argument is kept in R7 and copied into the cursor R4.
                ctx.R4 = ctx.R7;
                // ldr r6,[r0,#0x0]
                ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // ldr r5,[r0,#0x4]
                ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                // b LAB_02283518
                if (true) Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02283518u, true);
                goto L_02283518;
            L_0228350C:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283500u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0228350C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0228350C);
                // adds r0,r4,#0
                {
                    var op1 = ctx.R4;
                    var op2 = 0u;
                    var result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = ((op1 ^ result) & (op2 ^ result)) >> 31 != 0;  // signed overflow
                    ctx.R0 = result;
                }
                // ldr r1,[r0,#0x0]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // ldr r1,[r1,#0x0]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                // The element routine returns to 0x02283514, the cursor step, because bit 0 of R14
                // only marks Thumb state.
                ctx.R14 = 0x02283515u;
                if (true) Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
                ctx.R14 = 0x02283515u;
                LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02283514))
                    return;
            L_02283514:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283500u, 2, true);
                // add r4,r4,r6
                ctx.R4 = ctx.R4 + ctx.R6;
                // subs r5,r5,#0x1
                ctx.R5 = ctx.R5 - 1u;
            // Loop test; elements remain while R5 is non-zero.
            L_02283518:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283500u, 2, true);
                // cmp r5,#0x0
                {
                    ctx.Z = (ctx.R5 - 0u) == 0;
                }
                // bne LAB_0228350c
                if (!ctx.Z)
                {
                    if (true) Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0228350Cu, true);
                    goto L_0228350C;
                }
                // The code after the loop crosses 0x02283520, so its fetch cost is split between
                // the groups at 0x02283500 and 0x02283520.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283500u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283520u, 1, true);
                // adds r0,r7,#0
                {
                    var op1 = ctx.R7;
                    var op2 = 0u;
                    var result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = ((op1 ^ result) & (op2 ^ result)) >> 31 != 0;  // signed overflow
                    ctx.R0 = result;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026CE8u, true);
                }
                ctx.R14 = 0x02283523u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02283522);
                Funcs.FUN_02026CE8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02283522))
                    return;
            L_02283522:
                Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283520u, 1, true);
                // pop {r3-r7,r15}
                var __sp = ctx.R13;
                ctx.R3 = Memory.Read32(__sp + 0);
                ctx.R4 = Memory.Read32(__sp + 4);
                ctx.R5 = Memory.Read32(__sp + 8);
                ctx.R6 = Memory.Read32(__sp + 12);
                ctx.R7 = Memory.Read32(__sp + 16);
                var __retaddr = Memory.Read32(__sp + 20);
                ctx.R13 = __sp + 24u;
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13 - 24u, 6, false);
                if (true) Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__retaddr, (__retaddr & 1) != 0);
                // A popped address equal to the entry LR returns normally; any other value is
                // checked against the loop labels, then the routine's range.
                if ((__retaddr & ~1u) != __resume)
                {
                    switch (__retaddr & ~1u)
                    {
                        case 0x0228350C: goto L_0228350C;
                        case 0x02283514: goto L_02283514;
                        case 0x02283518: goto L_02283518;
                    }
                    switch (__retaddr & ~1u)
                    {
                        // Accepts 0x022834FE through 0x02283523, the span of this routine after
                        // its first halfword.
                        case uint __a when (__a - 0x022834FEu) < 0x26u:
                            throw LibRecomp.ARM9.Recomp.JumpError(nameof(OV2_FUN_022834FC), 0x02283522, __retaddr);
                        default:
                            var __entryLR = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __retaddr);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __entryLR, __resume);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__retaddr & 1u) << 5), 255);
            }

            /// <summary>
            /// Stores a literal-pool constant into the first word of the object in R0. It then runs
            /// OV2_FUN_0228353C on the pointer held at offset 44 of that object and returns the
            /// object itself in R0. Only R4 and R14 are saved, and R4 carries the object across the
            /// call.
            /// </summary>
            public static void OV2_FUN_02283524(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02283524);
                var __resume = ctx.R14 & 0xFFFFFFFEu;
                // Unless a pending resume names 0x02283532, the prologue and the call run inside
                // this block. A resume at that return point skips the block and continues with the
                // epilogue, which needs only R4 and the stacked frame.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x02283532))
                {
                // Seven halfwords, 0x02283524 through 0x02283531, cover the push, adds, ldr, str,
                // ldr and the two-halfword bl.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283520u, 7, true);
                // push {r4,r14}
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02283524);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02283524);
                // The frame is two words, R4 at SP and R14 at SP+4.
                ctx.R13 -= 8u;
                Memory.Write32(ctx.R13, ctx.R4);
                Memory.Write32(ctx.R13 + 4u, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 2, true);
                // adds r4,r0,#0
                {
                    var op1 = ctx.R0;
                    var op2 = 0u;
                    var result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = ((op1 ^ result) & (op2 ^ result)) >> 31 != 0;  // signed overflow
                    ctx.R4 = result;
                }
                // ldr r0,[DAT_02283538]
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02283538u);
                // The ldr from the literal pool is modelled as this constant. It is stored into
                // the object's first word, and the object's word at offset 44 then becomes the
                // array argument in R0.
                ctx.R0 = 0x022839C4u;
                // str r0,[r4,#0x0]
                Memory.Write32(ctx.R4, ctx.R0);
                // ldr r0,[r4,#44]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 44u);
                // The bl to OV2_FUN_0228353C returns to 0x02283532, the same point tested for a
                // pending resume at entry.
                if (true) Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0228353Cu, true);
                ctx.R14 = 0x02283533u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02283532);
                Funcs.OV2_FUN_0228353C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02283532))
                    return;
                }
                // Epilogue: the adds and the pop are charged plus one cycle, and the object
                // pointer kept in R4 becomes the return value.
                Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283520u, 2, true);
                // adds r0,r4,#0
                {
                    var op1 = ctx.R4;
                    var op2 = 0u;
                    var result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = ((op1 ^ result) & (op2 ^ result)) >> 31 != 0;  // signed overflow
                    ctx.R0 = result;
                }
                // pop {r4,r15}
                var __sp = ctx.R13;
                // R4 is restored from SP and the return address taken from SP+4 before SP moves up
                // 8 bytes.
                ctx.R4 = Memory.Read32(__sp + 0);
                var __retaddr = Memory.Read32(__sp + 4);
                ctx.R13 = __sp + 8u;
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13 - 8u, 2, false);
                if (true) Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__retaddr, (__retaddr & 1) != 0);
                // A return address equal to the entry LR returns normally; this routine has no
                // loop labels to jump back into.
                if ((__retaddr & ~1u) != __resume)
                {
                    switch (__retaddr & ~1u)
                    {
                        // Covers 0x02283526 through 0x0228353B, which includes the literal word.
                        // Any popped address in that span raises a JumpError that names the pop at
                        // 0x02283534.
                        case uint __a when (__a - 0x02283526u) < 0x16u:
                            throw LibRecomp.ARM9.Recomp.JumpError(nameof(OV2_FUN_02283524), 0x02283534, __retaddr);
                        default:
                            var __entryLR = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __retaddr);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __entryLR, __resume);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__retaddr & 1u) << 5), 255);
            }

            /// <summary>
            /// Same element walk as the other two looping routines, called by OV2_FUN_02283524 with
            /// the pointer from offset 44 of its object. Labels 0x02283544, 0x02283554 and
            /// 0x02283562 are return points, and 0x0228354C and 0x02283558 are loop targets.
            /// </summary>
            public static void OV2_FUN_0228353C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0228353C);
                var __resume = ctx.R14 & 0xFFFFFFFEu;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283544))
                        goto L_02283544;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228354C))
                        goto L_0228354C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283554))
                        goto L_02283554;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283558))
                        goto L_02283558;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02283562))
                        goto L_02283562;
                }
                // The prologue's halfwords fall two in the group at 0x02283520 and two in the
                // group at 0x02283540.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283520u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283540u, 2, true);
                // push {r3-r7,r14}
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0228353C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0228353C);
                ctx.R13 -= 24u;
                Memory.Write32(ctx.R13, ctx.R3);
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                Memory.Write32(ctx.R13 + 8u, ctx.R5);
                Memory.Write32(ctx.R13 + 12u, ctx.R6);
                Memory.Write32(ctx.R13 + 16u, ctx.R7);
                Memory.Write32(ctx.R13 + 20u, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 6, true);
                // adds r7,r0,#0
                {
                    var op1 = ctx.R0;
                    var op2 = 0u;
                    var result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = ((op1 ^ result) & (op2 ^ result)) >> 31 != 0;  // signed overflow
                    ctx.R7 = result;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026E04u, true);
                }
                ctx.R14 = 0x02283545u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02283544);
                Funcs.FUN_02026E04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02283544))
                    return;
            L_02283544:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283540u, 4, true);
                // R5 counts elements and R6 is the byte stride, both read through FUN_02026E04's
                // returned pointer; a count of 0 means no element calls.
                ctx.R4 = ctx.R7;
                // ldr r6,[r0,#0x0]
                ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // ldr r5,[r0,#0x4]
                ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                // b LAB_02283558
                if (true) Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02283558u, true);
                goto L_02283558;
            L_0228354C:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283540u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0228354C);
                // Each pass through the body checks for due events before calling the element
                // routine.
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0228354C);
                // adds r0,r4,#0
                {
                    var op1 = ctx.R4;
                    var op2 = 0u;
                    var result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = ((op1 ^ result) & (op2 ^ result)) >> 31 != 0;  // signed overflow
                    ctx.R0 = result;
                }
                // ldr r1,[r0,#0x0]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // ldr r1,[r1,#0x0]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                // R14 carries 0x02283554 with bit 0 set, so the element routine returns to the
                // cursor step below.
                ctx.R14 = 0x02283555u;
                if (true) Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
                ctx.R14 = 0x02283555u;
                LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02283554))
                    return;
            L_02283554:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283540u, 2, true);
                // add r4,r4,r6
                ctx.R4 = ctx.R4 + ctx.R6;
                // subs r5,r5,#0x1
                ctx.R5 = ctx.R5 - 1u;
            // Loop test; the walk stops when R5 reaches 0.
            L_02283558:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283540u, 2, true);
                // cmp r5,#0x0
                {
                    ctx.Z = (ctx.R5 - 0u) == 0;
                }
                // bne LAB_0228354c
                if (!ctx.Z)
                {
                    if (true) Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0228354Cu, true);
                    goto L_0228354C;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283540u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283560u, 1, true);
                // adds r0,r7,#0
                {
                    // FUN_02026CE8 runs once after all elements, with the original argument in R0
                    // rather than any element.
                    var op1 = ctx.R7;
                    var op2 = 0u;
                    var result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = ((op1 ^ result) & (op2 ^ result)) >> 31 != 0;  // signed overflow
                    ctx.R0 = result;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026CE8u, true);
                }
                ctx.R14 = 0x02283563u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02283562);
                Funcs.FUN_02026CE8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02283562))
                    return;
            L_02283562:
                Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02283560u, 1, true);
                // pop {r3-r7,r15}
                var __sp = ctx.R13;
                ctx.R3 = Memory.Read32(__sp + 0);
                ctx.R4 = Memory.Read32(__sp + 4);
                ctx.R5 = Memory.Read32(__sp + 8);
                ctx.R6 = Memory.Read32(__sp + 12);
                ctx.R7 = Memory.Read32(__sp + 16);
                var __retaddr = Memory.Read32(__sp + 20);
                ctx.R13 = __sp + 24u;
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13 - 24u, 6, false);
                if (true) Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__retaddr, (__retaddr & 1) != 0);
                // An ordinary return matches the entry LR; any other popped address is dispatched
                // below.
                if ((__retaddr & ~1u) != __resume)
                {
                    switch (__retaddr & ~1u)
                    {
                        case 0x0228354C: goto L_0228354C;
                        case 0x02283554: goto L_02283554;
                        case 0x02283558: goto L_02283558;
                    }
                    switch (__retaddr & ~1u)
                    {
                        // Accepts 0x0228353E through 0x02283567, the 0x2A bytes after the entry
                        // halfword; any address in that span that is not a loop label raises a
                        // JumpError.
                        case uint __a when (__a - 0x0228353Eu) < 0x2Au:
                            throw LibRecomp.ARM9.Recomp.JumpError(nameof(OV2_FUN_0228353C), 0x02283562, __retaddr);
                        default:
                            // Targets outside the routine leave through IndirectJump, followed by
                            // TailJump with the pre-jump R14 and the entry return address.
                            var __entryLR = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __retaddr);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __entryLR, __resume);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__retaddr & 1u) << 5), 255);
            }
        }
    }
}
