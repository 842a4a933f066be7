/*
 * Three Thumb routines run against the emulated ARM9 state in ctx, charging scheduler cycles per
 * block and handling due events before work starts. FUN_02068508 reads the word at 0x0219C0F8+44.
 * When it is nonzero, FUN_02068508 calls FUN_02026E04 on it, calls a looked-up function once for
 * each element of a strided run read from the result, calls FUN_02026CE8 and zeros the slot. It
 * then passes each nonzero word at 0x0219C178+76, +72 and +68 to FUN_0202D12C and zeros it.
 * FUN_02068578 hands that same slot word plus its own R0 to FUN_0205DB90, and FUN_02068590 sets
 * bit 0 of the word at R0+4 and copies two words from R1 to R0+44 and R0+48. The two routines that
 * save registers can be re-entered mid-body through the pending-resume mechanism, and they settle
 * the popped return address by returning, continuing at an internal block, or jumping away.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9
{
    /// <summary>
    /// Contains recompiled game functions.
    /// </summary>
    public static partial class Funcs
    {
        /// <summary>
        /// Contains the recompiled original functions.
        /// </summary>
        public static partial class Original
        {
            /// <summary>
            /// Recompiled function FUN_02068508 at 0x02068508.
            /// </summary>
            /// <param name="ctx">The recompiler context.</param>
            public static void FUN_02068508(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02068508u);
                // Caller's return address with the Thumb bit cleared; a popped return address
                // equal to it means a plain return to the caller.
                uint var_lr = ctx.R14 & ~1U;
                // Current block address; the dispatch loop below switches on it, and 0 ends the
                // function.
                uint block = 0x02068508u;
                // Receives the return address popped in the epilogue; its bit 0 later chooses the
                // Thumb state written to CPSR.
                uint var_lr_3 = 0u;

                // When resuming an unwound call, the first candidate that TakePendingResume
                // accepts becomes the starting block instead of the entry; the candidates are the
                // return points after each call plus the other block starts.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02068518u))
                        block = 0x02068518u;
                    else if (Recomp.TakePendingResume(0x02068520u))
                        block = 0x02068520u;
                    else if (Recomp.TakePendingResume(0x02068528u))
                        block = 0x02068528u;
                    else if (Recomp.TakePendingResume(0x0206852Cu))
                        block = 0x0206852Cu;
                    else if (Recomp.TakePendingResume(0x02068536u))
                        block = 0x02068536u;
                    else if (Recomp.TakePendingResume(0x0206853Cu))
                        block = 0x0206853Cu;
                    else if (Recomp.TakePendingResume(0x02068548u))
                        block = 0x02068548u;
                    else if (Recomp.TakePendingResume(0x0206854Cu))
                        block = 0x0206854Cu;
                    else if (Recomp.TakePendingResume(0x02068558u))
                        block = 0x02068558u;
                    else if (Recomp.TakePendingResume(0x0206855Cu))
                        block = 0x0206855Cu;
                    else if (Recomp.TakePendingResume(0x02068568u))
                        block = 0x02068568u;
                    else if (Recomp.TakePendingResume(0x0206856Cu))
                        block = 0x0206856Cu;
                }

                while (block != 0u)
                {
                    switch (block)
                    {
                        case 0x02068508u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068500u, 5, true);
                            Recomp.NoteBlock(ctx, 0x02068508u);

                            // Once accumulated cycles reach the scheduler's next event, events are
                            // handled before this block's work, keeping them in step with emulated
                            // time.
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x02068508u);

                            // PC: FUN_02068508 @ 0x02068508.
                            uint sp_val = ctx.R13;
                            // Pushes R3–R7 and LR as six words below SP, lowest register at the
                            // lowest address; the epilogue at 0x0206856C pops them back from the
                            // same layout.
                            uint sp_val_addr_1 = sp_val - 24u;
                            Memory.Write32(sp_val_addr_1, ctx.R3);
                            Memory.Write32(sp_val_addr_1 + 4u, ctx.R4);
                            Memory.Write32(sp_val_addr_1 + 8u, ctx.R5);
                            Memory.Write32(sp_val_addr_1 + 12u, ctx.R6);
                            Memory.Write32(sp_val_addr_1 + 16u, ctx.R7);
                            Memory.Write32(sp_val_addr_1 + 20u, ctx.R14);
                            // The six stores form one burst, so the saving for sequential accesses
                            // is taken back off the charged cycles.
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_val_addr_1, 6, true);
                            ctx.R13 = sp_val - 24u;

                            // Charges the read of the literal word at 0x02068570 that supplies the
                            // constant 0x0219C0F8.
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068570u);
                            ctx.R0 = 0x0219C0F8u;
                            // R7 keeps the slot word at 0x0219C0F8+44 for the rest of the
                            // function; a zero word skips straight to the three-slot cleanup at
                            // 0x0206853C.
                            ctx.R7 = Loads.Word(ctx.R0 + 44u);
                            ctx.Z = ctx.R7 == 0u; // cmp r7, 0x0
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206853Cu, true);
                                block = 0x0206853Cu;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068500u, 3, true);
                            {
                                // Adds zero to R7 to copy it into R0 with flags: N and Z follow
                                // R7, while C and V always end false because adding zero can
                                // neither carry nor overflow. Example: R7 = 0x80000000 gives N
                                // true and Z, C, V false.
                                uint temp_r1 = ctx.R7;
                                uint temp_r2 = 0;
                                uint temp_r0 = temp_r1 + temp_r2;
                                ctx.N = (int)(temp_r0) < 0;
                                ctx.Z = (int)(temp_r0) == 0;
                                ctx.C = (temp_r0 < temp_r1);
                                ctx.V = ((((temp_r1 ^ temp_r0) & (temp_r2 ^ temp_r0)) & 0x80000000) != 0);
                                ctx.R0 = temp_r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
                            // LR gets the return point with bit 0 set, so the callee comes back in
                            // Thumb state to 0x02068518.
                            ctx.R14 = 0x02068519u;
                            // The call is bracketed by the active-call record; if the callee
                            // leaves the runtime unwinding and resuming here is refused, this
                            // function returns at once without running its epilogue.
                            Recomp.PushActiveCall(0x02068518u);
                            Funcs.FUN_02026E04(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02068518u))
                                return;
                            block = 0x02068518u;
                            break;
                        }
                        case 0x02068518u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068500u, 4, true);
                            // Sets up the loop: R5 walks from the first element at R7, R6 takes
                            // the stride from the first word at R0 after the call, and R4 takes
                            // the element count from the second word.
                            ctx.R5 = ctx.R7;
                            ctx.R6 = Loads.Word(ctx.R0); // ldr r6, [r0]
                            ctx.R4 = Loads.Word(ctx.R0 + 4u); // ldr r4, [r0, #0x4]
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206852Cu, true);
                            block = 0x0206852Cu;
                            break;
                        }
                        case 0x02068520u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068520u, 4, true);
                            Recomp.NoteBlock(ctx, 0x02068520u);

                            // These event checks sit at the loop body's head, so every iteration
                            // gets one.
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x02068520u);

                            {
                                uint temp_r1 = ctx.R5;
                                uint temp_r2 = 0;
                                uint temp_r0 = temp_r1 + temp_r2;
                                ctx.N = (int)(temp_r0) < 0;
                                ctx.Z = (int)(temp_r0) == 0;
                                ctx.C = (temp_r0 < temp_r1);
                                ctx.V = ((((temp_r1 ^ temp_r0) & (temp_r2 ^ temp_r0)) & 0x80000000) != 0);
                                ctx.R0 = temp_r0;
                            }
                            // Two loads: the element's first word is a pointer, and the word it
                            // points to is the address that gets called.
                            ctx.R1 = Loads.Word(ctx.R0); // ldr r1, [r0]
                            ctx.R1 = Loads.Word(ctx.R1); // ldr r1, [r1]
                            uint var_lr_2 = ctx.R1;
                            ctx.R14 = 0x02068529u;
                            // The jump cost's second argument is bit 0 of the loaded target, so
                            // the target's own low bit decides how the branch is charged.
                            Scheduler.Cycles += CPUTiming.JumpCycles(var_lr_2, (var_lr_2 & 1u) != 0u);
                            // The callee is found by address at run time, and no active-call
                            // record is pushed around this call, unlike the direct calls.
                            Recomp.LookupFunc(var_lr_2).Invoke(ctx);
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02068528u))
                                return;
                            block = 0x02068528u;
                            break;
                        }
                        case 0x02068528u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068520u, 2, true);
                            // Steps to the next element and counts one down. Example: R7 = 0x1000,
                            // R6 = 0x20, R4 = 3 makes calls with R0 = 0x1000, 0x1020 and 0x1040,
                            // after which R4 is 0 and the loop exits.
                            ctx.R5 = ctx.R5 + ctx.R6;
                            ctx.R4 = ctx.R4 - 1u;
                            block = 0x0206852Cu;
                            break;
                        }
                        case 0x0206852Cu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068520u, 2, true);
                            // Loop test on the count alone; a count of zero read at entry runs no
                            // iterations.
                            ctx.Z = ctx.R4 == 0u; // cmp r4, 0x0
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02068520u, true);
                                block = 0x02068520u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068520u, 3, true);
                            {
                                // R0 = R7 again, so FUN_02026CE8 receives the original slot word,
                                // not the walked element pointer.
                                uint temp_r1_3 = ctx.R7;
                                uint temp_r2_3 = 0;
                                uint temp_r0_3 = temp_r1_3 + temp_r2_3;
                                ctx.N = (int)(temp_r0_3) < 0;
                                ctx.Z = (int)(temp_r0_3) == 0;
                                ctx.C = (temp_r0_3 < temp_r1_3);
                                ctx.V = ((((temp_r1_3 ^ temp_r0_3) & (temp_r2_3 ^ temp_r0_3)) & 0x80000000) != 0);
                                ctx.R0 = temp_r0_3;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                            ctx.R14 = 0x02068537u;
                            Recomp.PushActiveCall(0x02068536u);
                            Funcs.FUN_02026CE8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02068536u))
                                return;
                            block = 0x02068536u;
                            break;
                        }
                        case 0x02068536u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068520u, 3, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068570u);
                            // Zeroing the slot after the cleanup call makes a later run, or
                            // FUN_02068578, see zero and skip this work.
                            ctx.R0 = 0x0219C0F8u;
                            ctx.R1 = 0u;
                            Memory.Write32(ctx.R0 + 44u, ctx.R1); // str r1, [r0, #0x2c]
                            block = 0x0206853Cu;
                            break;
                        }
                        case 0x0206853Cu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068520u, 2, true) + CPUTiming.FetchCycles(0x02068540u, 2, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068574u);
                            ctx.R4 = 0x0219C178u;
                            // Offsets 76, 72 and 68 follow one pattern: a zero word is skipped, a
                            // nonzero one is passed in R0 to FUN_0202D12C and then overwritten
                            // with 0.
                            ctx.R0 = Loads.Word(ctx.R4 + 76u);
                            {
                                // Comparison with zero: C always ends true and V false, so only Z
                                // decides the branch.
                                uint temp_r1 = ctx.R0;
                                uint temp_r2 = 0u;
                                uint temp_r0 = temp_r1 - temp_r2;
                                ctx.N = (int)(temp_r0) < 0;
                                ctx.Z = temp_r0 == 0u; // cmp r0, 0x0
                                ctx.C = temp_r1 >= temp_r2;
                                ctx.V = ((((temp_r1 ^ temp_r2) & (temp_r1 ^ temp_r0)) & 0x80000000) != 0);
                            }
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206854Cu, true);
                                block = 0x0206854Cu;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068540u, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D12Cu, true);
                            ctx.R14 = 0x02068549u;
                            Recomp.PushActiveCall(0x02068548u);
                            Funcs.FUN_0202D12C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02068548u))
                                return;
                            block = 0x02068548u;
                            break;
                        }
                        case 0x02068548u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068540u, 2, true);
                            ctx.R0 = 0u;
                            // The store goes through R4, which holds 0x0219C178 across the call;
                            // zeroing here stops the same word being passed to FUN_0202D12C on a
                            // later run.
                            Memory.Write32(ctx.R4 + 76u, ctx.R0); // str r0, [r4, #0x4c]
                            block = 0x0206854Cu;
                            break;
                        }
                        case 0x0206854Cu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068540u, 4, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068574u);
                            ctx.R4 = 0x0219C178u;
                            ctx.R0 = Loads.Word(ctx.R4 + 72u);
                            {
                                uint temp_r1 = ctx.R0;
                                uint temp_r2 = 0u;
                                uint temp_r0 = temp_r1 - temp_r2;
                                ctx.N = (int)(temp_r0) < 0;
                                ctx.Z = temp_r0 == 0u; // cmp r0, 0x0
                                ctx.C = temp_r1 >= temp_r2;
                                ctx.V = ((((temp_r1 ^ temp_r2) & (temp_r1 ^ temp_r0)) & 0x80000000) != 0);
                            }
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206855Cu, true);
                                block = 0x0206855Cu;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068540u, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D12Cu, true);
                            ctx.R14 = 0x02068559u;
                            Recomp.PushActiveCall(0x02068558u);
                            Funcs.FUN_0202D12C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02068558u))
                                return;
                            block = 0x02068558u;
                            break;
                        }
                        case 0x02068558u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068540u, 2, true);
                            ctx.R0 = 0u;
                            Memory.Write32(ctx.R4 + 72u, ctx.R0); // str r0, [r4, #0x48]
                            block = 0x0206855Cu;
                            break;
                        }
                        case 0x0206855Cu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068540u, 2, true) + CPUTiming.FetchCycles(0x02068560u, 2, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068574u);
                            ctx.R4 = 0x0219C178u;
                            ctx.R0 = Loads.Word(ctx.R4 + 68u);
                            {
                                uint temp_r1 = ctx.R0;
                                uint temp_r2 = 0u;
                                uint temp_r0 = temp_r1 - temp_r2;
                                ctx.N = (int)(temp_r0) < 0;
                                ctx.Z = temp_r0 == 0u; // cmp r0, 0x0
                                ctx.C = temp_r1 >= temp_r2;
                                ctx.V = ((((temp_r1 ^ temp_r2) & (temp_r1 ^ temp_r0)) & 0x80000000) != 0);
                            }
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206856Cu, true);
                                block = 0x0206856Cu;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068560u, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D12Cu, true);
                            ctx.R14 = 0x02068569u;
                            Recomp.PushActiveCall(0x02068568u);
                            Funcs.FUN_0202D12C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02068568u))
                                return;
                            block = 0x02068568u;
                            break;
                        }
                        case 0x02068568u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068560u, 2, true);
                            {
                                // Moves zero into R0 with flags, so Z ends true and N false; C and
                                // V keep their earlier values.
                                uint temp_r0 = 0u;
                                ctx.N = (int)(temp_r0) < 0;
                                ctx.Z = temp_r0 == 0u;
                                ctx.R0 = temp_r0;
                            }
                            Memory.Write32(ctx.R4 + 68u, ctx.R0); // str r0, [r4, #0x44]
                            block = 0x0206856Cu;
                            break;
                        }
                        case 0x0206856Cu:
                        {
                            // Epilogue: pops R3–R7 and the saved LR from the words written at
                            // entry and releases the 24 bytes.
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02068560u, 1, true);
                            uint sp_val = ctx.R13;
                            ctx.R3 = Memory.Read32(sp_val); // ldr r3, [sp]
                            ctx.R4 = Memory.Read32(sp_val + 4u); // ldr r4, [sp, #0x4]
                            ctx.R5 = Memory.Read32(sp_val + 8u); // ldr r5, [sp, #0x8]
                            ctx.R6 = Memory.Read32(sp_val + 12u); // ldr r6, [sp, #0xc]
                            ctx.R7 = Memory.Read32(sp_val + 16u); // ldr r7, [sp, #0x10]
                            var_lr_3 = Memory.Read32(sp_val + 20u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_val, 6, false);
                            ctx.R13 = sp_val + 24u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(var_lr_3, (var_lr_3 & 1u) != 0u);
                            // Bit 0 is stripped only for comparisons; var_lr_3 keeps it for the
                            // CPSR update.
                            uint target = var_lr_3 & ~1U;
                            block = 0u;
                            // Usual case: the popped address is the caller's own return address,
                            // so block stays 0 and the loop ends.
                            if (target == var_lr)
                                break;

                            // A popped address matching one of this function's block starts
                            // continues inside the dispatch loop.
                            switch (target)
                            {
                                case 0x02068520u:
                                case 0x02068528u:
                                case 0x0206852Cu:
                                case 0x0206853Cu:
                                case 0x0206854Cu:
                                case 0x0206855Cu:
                                case 0x0206856Cu:
                                    block = target;
                                    break;
                            }
                            if (block != 0u)
                                break;

                            // Unsigned range test for 0x0206850A through 0x02068577: any other
                            // address inside this body raises a jump error. Example: 0x02068510 -
                            // 0x0206850A = 6 < 110 throws, while 0x02068500 wraps to a huge value
                            // and passes on.
                            if (target - 0x0206850Au < 110u)
                                throw Recomp.JumpError("FUN_02068508", 0x0206856Cu, var_lr_3);

                            // Any other target leaves the function: the runtime jumps there, then
                            // TailJump receives the R14 captured beforehand and this function's
                            // caller return address.
                            uint var_r14 = ctx.R14;
                            Recomp.IndirectJump(ctx, var_lr_3);
                            Recomp.TailJump(ctx, var_r14, var_lr);
                            break;
                        }
                    }
                }

                // Sets CPSR bit 5, the Thumb state flag, from bit 0 of the popped return address.
                // With an odd return address, the T bit ends set.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((var_lr_3 & 1u) << 5), 255);
            }
            /// <summary>
            /// Recompiled function FUN_02068578 at 0x02068578.
            /// </summary>
            /// <param name="ctx">The recompiler context.</param>
            public static void FUN_02068578(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02068578u);
                // Caller's return address without bit 0, compared against the popped address at
                // the end.
                uint var_lr = ctx.R14 & ~1U;

                // Runs the body from the entry unless a pending resume at 0x02068588, the return
                // point of the only call, is taken, which skips straight to the epilogue.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02068588u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02068560u, 4, true) + CPUTiming.FetchCycles(0x02068580u, 2, true);
                    Recomp.NoteBlock(ctx, 0x02068578u);

                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x02068578u);

                    // PC: FUN_02068578 @ 0x02068578.
                    uint sp_val = ctx.R13;
                    // Pushes R3 and LR as two words, R3 at the lower address; the loop below pops
                    // them in that order.
                    uint sp_val_addr_2 = sp_val - 8u;
                    Memory.Write32(sp_val_addr_2, ctx.R3);
                    Memory.Write32(sp_val_addr_2 + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_val_addr_2, 2, true);
                    ctx.R13 = sp_val - 8u;
                    // The incoming R0 moves to R1 and becomes FUN_0205DB90's second argument,
                    // while R0 is replaced by the slot word.
                    ctx.R1 = ctx.R0;

                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206858Cu);
                    ctx.R0 = 0x0219C0F8u;
                    // Reads the same slot at 0x0219C0F8+44 that FUN_02068508 walks and zeros; a
                    // zero word skips the call.
                    ctx.R0 = Loads.Word(ctx.R0 + 44u);
                    {
                        uint temp_r1 = ctx.R0;
                        uint temp_r2 = 0u;
                        uint temp_r0 = temp_r1 - temp_r2;
                        ctx.N = (int)(temp_r0) < 0;
                        ctx.Z = temp_r0 == 0u; // cmp r0, 0x0
                        ctx.C = temp_r1 >= temp_r2;
                        ctx.V = ((((temp_r1 ^ temp_r2) & (temp_r1 ^ temp_r0)) & 0x80000000) != 0);
                    }
                    // Both branches reach the epilogue; the zero branch only adds the branch cost.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02068588u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02068580u, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205DB90u, true);
                        // Return point 0x02068588 with the Thumb bit set.
                        ctx.R14 = 0x02068589u;
                        Recomp.PushActiveCall(0x02068588u);
                        Funcs.FUN_0205DB90(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02068588u))
                            return;
                    }
                }
                // Holds the popped return address, used for the CPSR Thumb bit after the loop.
                uint var_lr_4;
                // Epilogue loop: it repeats only when the popped address is this function's own
                // epilogue at 0x02068588, popping again from the new SP.
                while (true)
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02068580u, 1, true);
                    uint sp_val = ctx.R13;
                    ctx.R3 = Memory.Read32(sp_val); // ldr r3, [sp]
                    var_lr_4 = Memory.Read32(sp_val + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_val, 2, false);
                    ctx.R13 = sp_val + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(var_lr_4, (var_lr_4 & 1u) != 0u);
                    if ((var_lr_4 & ~1U) != var_lr)
                    {
                        if ((var_lr_4 & ~1U) == 0x02068588u)
                            continue;
                        // Range 0x0206857A through 0x0206858F covers the rest of this body,
                        // including the literal word at 0x0206858C; a target there other than the
                        // epilogue raises a jump error. Example: 0x02068580 - 0x0206857A = 6 < 22
                        // throws.
                        if ((var_lr_4 & ~1U) - 0x0206857Au < 22u)
                            throw Recomp.JumpError("FUN_02068578", 0x02068588u, var_lr_4);
                        uint var_r14 = ctx.R14;
                        Recomp.IndirectJump(ctx, var_lr_4);
                        Recomp.TailJump(ctx, var_r14, var_lr);
                    }
                    break;
                }
                // CPSR bit 5 follows bit 0 of the popped address, the same Thumb-state update as
                // in FUN_02068508.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((var_lr_4 & 1u) << 5), 255);
            }
            /// <summary>
            /// Recompiled function FUN_02068590 at 0x02068590.
            /// </summary>
            /// <param name="ctx">The recompiler context.</param>
            public static void FUN_02068590(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02068590u);
                uint var_lr = ctx.R14 & ~1U;

                // Leaf routine with no stack frame and no calls, so cycles for its whole body are
                // charged at once.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02068580u, 8, true) + CPUTiming.FetchCycles(0x020685A0u, 3, true);
                Recomp.NoteBlock(ctx, 0x02068590u);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02068590u);

                // Clearing bit 0 and then ORing in 1 leaves the word at R0+4 with bit 0 set and
                // the other bits unchanged. Example: 0x00000006 becomes 0x00000007, and 0x00000007
                // stays 0x00000007.
                ctx.R3 = Loads.Word(ctx.R0 + 4u); // ldr r3, [r0, #0x4]
                ctx.R2 = 1u;
                ctx.R3 = ctx.R3 & ~ctx.R2;
                ctx.R2 = 1u;
                {
                    // The OR updates only N and Z; C and V keep their earlier values.
                    uint temp_r0 = ctx.R2 | ctx.R3;
                    ctx.N = (int)(temp_r0) < 0;
                    ctx.Z = (int)(temp_r0) == 0;
                    ctx.R2 = temp_r0;
                }
                Memory.Write32(ctx.R0 + 4u, ctx.R2); // str r2, [r0, #0x4]
                // R1 is the two-word source; its second word is loaded into R1 itself, so the
                // first word must be read before R1 is overwritten.
                ctx.R2 = Loads.Word(ctx.R1); // ldr r2, [r1]
                ctx.R1 = Loads.Word(ctx.R1 + 4u); // ldr r1, [r1, #0x4]
                // The two words land at R0+44 and R0+48 in source order.
                Memory.Write32(ctx.R0 + 44u, ctx.R2); // str r2, [r0, #0x2c]
                Memory.Write32(ctx.R0 + 48u, ctx.R1); // str r1, [r0, #0x30]
                // Returns through LR directly; nothing was pushed and R14 is never written here,
                // so it still holds the caller's value.
                uint var_lr_5 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_lr_5, (var_lr_5 & 1u) != 0u);
                if ((var_lr_5 & ~1U) != var_lr)
                {
                    // Range 0x02068592 through 0x020685A5 covers this routine's body; a return
                    // address inside it raises a jump error.
                    if ((var_lr_5 & ~1U) - 0x02068592u < 20u)
                        throw Recomp.JumpError("FUN_02068590", 0x020685A4u, var_lr_5);
                    uint var_r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, var_lr_5);
                    Recomp.TailJump(ctx, var_r14, var_lr);
                }
                // The Thumb bit is taken from R14 here rather than from a popped word.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
