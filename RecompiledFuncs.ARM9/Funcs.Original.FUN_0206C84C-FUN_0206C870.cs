/*
 * Emulates four ARM9 Thumb routines at guest addresses 0x206C84C to 0x206C870, working on a shared
 * RecompContext, guest Memory and the Scheduler cycle counter. Each method charges fetch and jump
 * cycles, lets due scheduler events run at its entry block, and returns through a saved or live
 * link register. Every call to another guest routine sets R14 to a Thumb return address and is
 * wrapped in PushActiveCall and PopActiveCall. After each call, the unwind check and the label
 * that follows it let a suspended call chain re-enter at the next instruction. FUN_0206C84C and
 * FUN_0206C860 keep the incoming R0 in R4 across their calls and hand it back, and FUN_0206C86C
 * returns zero. FUN_0206C870 writes a constant into the object passed in R0, handles the fields at
 * offsets 0x24 and 0x28, clears a word through the pointer at 0x08, and passes the object on to
 * FUN_0205799C.
 */
#pragma warning disable CS0028
#pragma warning disable CS0103
#pragma warning disable CS0219
#pragma warning disable CS1718
#pragma warning disable CS8981
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using NTRModern;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Copies the incoming R0 into R4 and calls FUN_0206C1C4, then calls FUN_0205799C with
            /// that same value in R0, and returns it in R0. R4 and the link register stay on the
            /// guest stack while the calls run.
            /// </summary>
            public static void FUN_0206C84C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x206c84c);
                // Captured before any call overwrites R14, with bit 0 masked so that Thumb and ARM
                // forms of the same address compare equal at the return check.
                uint return_addr = ctx.R14 & 0xfffffffeu;
                // On re-entry to finish an interrupted chain, control jumps straight past the
                // matching call. This skips the prologue, so R4 and LR are not pushed onto the
                // guest stack a second time.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x206C854u)) goto label_0206C854;
                    if (Recomp.TakePendingResume(0x206C85Au)) goto label_0206C85A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206c840u, 4, true);
                Recomp.NoteBlock(ctx, 0x206c84c);
                // Events that are due by now run before the block body, so pending scheduler work
                // is not delayed past this block.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x206c84c); // handle events at block 0x206c84c
                }
                {
                    // Push of {r4, lr}: R4 goes to the lower word and LR to the one above it, the
                    // order the pop reads them back. SP drops by 8 only after both stores, and the
                    // SequentialSaving discount for the burst is taken off the cycle count.
                    uint sp = ctx.R13;
                    uint target_address = sp - 8;
                    Memory.Write32(target_address + 0, ctx.R4 /* r4 */);
                    Memory.Write32(target_address + 4, ctx.R14 /* lr */);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(target_address, 2, true);
                    ctx.R13 = sp - 8;
                }
                {
                    // Adding 0 is a flag-setting move. C and V always come out false because the
                    // result equals the input, and N and Z depend on R0 alone. For example, R0 =
                    // 0x80000000 gives N true and Z false.
                    uint value_1 = ctx.R0 /* r0 */;
                    uint operand_1 = 0;
                    uint result = value_1 + operand_1;
                    ctx.N = (int)(result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < value_1;
                    ctx.V = (int)((value_1 ^ result) & (operand_1 ^ result)) < 0;
                    ctx.R4 = result /* r4 */;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206C1C4u, true);
                // 0x206c855 is the resume address 0x206C854 with bit 0 set to mark a Thumb return.
                // PushActiveCall records the same site without that bit.
                ctx.R14 = 0x206c855;
                Recomp.PushActiveCall(0x206C854u);
                Funcs.FUN_0206C1C4(ctx);
                Recomp.PopActiveCall();
                // If the callee started unwinding, the method returns at once unless TryResumeAt
                // accepts 0x206C854 as the point to continue from.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C854u))
                {
                    return;
                }
                label_0206C854:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206c840u, 3, true);
                {
                    // R4 was set from the entry R0 before the first call, and it becomes the
                    // argument for FUN_0205799C.
                    uint value_2 = ctx.R4;
                    uint operand_2 = 0;
                    uint result_1 = value_2 + operand_2;
                    ctx.N = (int)(result_1) < 0;
                    ctx.Z = result_1 == 0;
                    ctx.C = result_1 < value_2;
                    ctx.V = (int)((value_2 ^ result_1) & (operand_2 ^ result_1)) < 0;
                    ctx.R0 = result_1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205799Cu, true);
                ctx.R14 = 0x206c85b;
                Recomp.PushActiveCall(0x206C85Au);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C85Au))
                {
                    return;
                }
                label_0206C85A:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206c840u, 2, true);
                {
                    // The value returned in R0 is the original argument still held in R4, not
                    // anything FUN_0205799C left in R0.
                    uint value_3 = ctx.R4;
                    uint operand_3 = 0;
                    uint result_2 = value_3 + operand_3;
                    ctx.N = (int)(result_2) < 0;
                    ctx.Z = result_2 == 0;
                    ctx.C = result_2 < value_3;
                    ctx.V = (int)((value_3 ^ result_2) & (operand_3 ^ result_2)) < 0;
                    ctx.R0 = result_2;
                }
                {
                    // Pop of {r4, pc}: R4 is restored and the saved LR word becomes the branch
                    // target value_4, and SP rises by 8.
                    uint sp = ctx.R13;
                    uint addr = sp;
                    ctx.R4 = Memory.Read32(addr);
                    uint value_4 = Memory.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = sp + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(value_4, (value_4 & 1u) != 0u);
                    // In the normal case the popped address equals return_addr, both without bit
                    // 0, and the method simply returns to its caller.
                    if ((value_4 & 0xfffffffeu) != return_addr)
                    {
                        // The unsigned subtraction folds both bounds into one test that is true
                        // only for 0x206C84E through 0x206C85D. For example, 0x206C854 gives 6 and
                        // throws, while 0x206C840 wraps to 0xFFFFFFF2 and passes through.
                        if ((value_4 & 0xfffffffeu) - 0x206C84Eu < 16)
                        {
                            throw Recomp.JumpError(nameof(FUN_0206C84C), 0x206C85Cu, value_4); // Recompiler bug: intra-function jump was not converted
                        }
                        // Any other target is dispatched through IndirectJump, and then TailJump
                        // receives the current LR together with the entry return address.
                        uint return_address = ctx.R14;
                        Recomp.IndirectJump(ctx, value_4);
                        Recomp.TailJump(ctx, return_address, return_addr);
                    }
                    // Bit 5 of CPSR is the Thumb state bit; it is replaced with bit 0 of the return
                    // address before returning.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (value_4 & 1) << 5, 0xff);
                }
            }

            /// <summary>
            /// Saves R4 and LR, keeps the incoming R0 in R4, calls FUN_0206C1C4, and returns the
            /// original R0. It follows FUN_0206C84C but has only one call.
            /// </summary>
            public static void FUN_0206C860(RecompContext ctx)
            {
                Recomp.NoteEntry(0x206c860);
                uint return_addr = ctx.R14 & 0xfffffffeu;
                // With a single resume point the test is inverted. A normal entry, or a pending
                // resume for some other site, runs the prologue and the call, and a match for
                // 0x206C868 skips straight to the code after the call.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x206C868u))
                {
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x206c860u, 4, true);
                        Recomp.NoteBlock(ctx, 0x206c860);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x206c860); // handle events at block 0x206c860
                        }
                        {
                            // Push of {r4, lr}, laid out as in FUN_0206C84C so that the pop below
                            // restores R4 from the lower word.
                            uint sp = ctx.R13;
                            uint target_address = sp - 8;
                            Memory.Write32(target_address + 0, ctx.R4 /* r4 */);
                            Memory.Write32(target_address + 4, ctx.R14 /* lr */);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(target_address, 2, true);
                            ctx.R13 = sp - 8;
                        }
                        {
                            uint value_1 = ctx.R0 /* r0 */;
                            uint operand_1 = 0;
                            uint result = value_1 + operand_1;
                            ctx.N = (int)(result) < 0;
                            ctx.Z = result == 0;
                            ctx.C = result < value_1;
                            ctx.V = (int)((value_1 ^ result) & (operand_1 ^ result)) < 0;
                            ctx.R4 = result /* r4 */;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x206C1C4u, true);
                        // 0x206c869 is 0x206C868 with the Thumb bit set.
                        ctx.R14 = 0x206c869;
                        Recomp.PushActiveCall(0x206C868u);
                        Funcs.FUN_0206C1C4(ctx);
                        Recomp.PopActiveCall();
                        // An unwind that does not resume at 0x206C868 leaves the method here, with
                        // the guest stack frame still pushed.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C868u))
                        {
                            return;
                        }
                    }
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206c860u, 2, true);
                {
                    // R0 is reloaded from R4, so the caller gets back its own argument.
                    uint value_2 = ctx.R4;
                    uint operand_2 = 0;
                    uint result_1 = value_2 + operand_2;
                    ctx.N = (int)(result_1) < 0;
                    ctx.Z = result_1 == 0;
                    ctx.C = result_1 < value_2;
                    ctx.V = (int)((value_2 ^ result_1) & (operand_2 ^ result_1)) < 0;
                    ctx.R0 = result_1;
                }
                {
                    // Restores R4 and takes the saved LR word as the return target, and SP rises
                    // by 8.
                    uint sp = ctx.R13;
                    uint addr = sp;
                    ctx.R4 = Memory.Read32(addr);
                    uint value_3 = Memory.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = sp + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(value_3, (value_3 & 1u) != 0u);
                    if ((value_3 & 0xfffffffeu) != return_addr)
                    {
                        // Covers 0x206C862 through 0x206C86B: 0x206C862 + 10 = 0x206C86C, and
                        // lower addresses wrap to large unsigned values.
                        if ((value_3 & 0xfffffffeu) - 0x206C862u < 10)
                        {
                            throw Recomp.JumpError(nameof(FUN_0206C860), 0x206C86Au, value_3); // Recompiler bug: intra-function jump was not converted
                        }
                        uint return_address = ctx.R14;
                        Recomp.IndirectJump(ctx, value_3);
                        Recomp.TailJump(ctx, return_address, return_addr);
                    }
                    // CPSR bit 5 is replaced with bit 0 of the popped address, for example
                    // 0x206C855 sets it and 0x206C854 clears it.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (value_3 & 1) << 5, 0xff);
                }
            }

            /// <summary>
            /// A leaf routine that sets R0 to 0 and returns through R14. It makes no calls and uses
            /// no stack, so it needs no resume dispatch.
            /// </summary>
            public static void FUN_0206C86C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x206c86c);
                uint return_addr = ctx.R14 & 0xfffffffeu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206c860u, 2, true);
                Recomp.NoteBlock(ctx, 0x206c86c);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x206c86c); // handle events at block 0x206c86c
                }
                {
                    // Loading zero sets Z true and N false and leaves C and V as they were.
                    uint value = 0;
                    ctx.N = (int)(value) < 0;
                    ctx.Z = value == 0;
                    ctx.R0 = value;
                }
                {
                    // Returns straight through the live R14, since no call has overwritten it.
                    uint return_address = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(return_address, (return_address & 1u) != 0u);
                    if ((return_address & 0xfffffffeu) != return_addr)
                    {
                        // Only 0x206C86E and 0x206C86F fall inside this two-byte range.
                        if ((return_address & 0xfffffffeu) - 0x206C86Eu < 2)
                        {
                            throw Recomp.JumpError(nameof(FUN_0206C86C), 0x206C86Eu, return_address); // Recompiler bug: intra-function jump was not converted
                        }
                        uint return_address_1 = ctx.R14;
                        Recomp.IndirectJump(ctx, return_address);
                        Recomp.TailJump(ctx, return_address_1, return_addr);
                    }
                    // The Thumb bit comes from R14 itself, which still equals return_address here.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xff);
                }
            }

            /// <summary>
            /// Takes an object pointer in R0 and keeps it in R4 throughout. It writes a constant to
            /// the object's first word and runs the same sequence for each of the fields at 0x24
            /// and 0x28 when that field is nonzero. It then zeroes the word that the field at 0x08
            /// points to, calls FUN_0205799C with the object, and returns the object in R0.
            /// </summary>
            public static void FUN_0206C870(RecompContext ctx)
            {
                Recomp.NoteEntry(0x206c870);
                uint return_addr = ctx.R14 & 0xfffffffeu;
                // There are seven resume points, one after each of the seven calls, including the
                // two pairs of repeated calls to FUN_02026998 and FUN_02026E04.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x206C886u)) goto label_0206C886;
                    if (Recomp.TakePendingResume(0x206C88Cu)) goto label_0206C88C;
                    if (Recomp.TakePendingResume(0x206C8A0u)) goto label_0206C8A0;
                    if (Recomp.TakePendingResume(0x206C8AEu)) goto label_0206C8AE;
                    if (Recomp.TakePendingResume(0x206C8B4u)) goto label_0206C8B4;
                    if (Recomp.TakePendingResume(0x206C8C8u)) goto label_0206C8C8;
                    if (Recomp.TakePendingResume(0x206C8D4u)) goto label_0206C8D4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206c860u, 7, true);
                Recomp.NoteBlock(ctx, 0x206c870);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x206c870); // handle events at block 0x206c870
                }
                {
                    // Push of {r3, r4, r5, lr}, 16 bytes, with R3 at the lowest address. R5 is
                    // needed because it carries a call result across the next call.
                    uint sp = ctx.R13;
                    uint target_address = sp - 16;
                    Memory.Write32(target_address + 0, ctx.R3 /* r3 */);
                    Memory.Write32(target_address + 4, ctx.R4 /* r4 */);
                    Memory.Write32(target_address + 8, ctx.R5 /* r5 */);
                    Memory.Write32(target_address + 12, ctx.R14 /* lr */);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(target_address, 4, true);
                    ctx.R13 = sp - 16;
                }
                // R4 holds the object pointer for the whole method, and all field accesses below
                // are relative to it.
                ctx.R4 = ctx.R0 /* mov r4, r0 */;
                // Charges a word read at 0x206C8D8 for obtaining the constant loaded next.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206C8D8u);
                ctx.R0 = 0x2100ACC;
                Memory.Write32(ctx.R4 + 0, ctx.R0 /* r0 */);
                // Loads the field at offset 0x24. When it is zero, the whole first block is
                // skipped and control continues at 0x206C8A0.
                ctx.R0 = Word(ctx.R4 + 0x24);
                {
                    // A compare against 0 sets Z exactly when the field is zero. C always comes
                    // out true and V false.
                    uint value = ctx.R0 /* r0 */;
                    uint operand = 0;
                    uint result = value - operand;
                    ctx.Z = result == 0;
                    ctx.C = value >= operand;
                    ctx.V = (int)((value ^ operand) & (value ^ result)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206c8a0u, true);
                    goto label_0206C8A0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206c860u, 1, true) + CPUTiming.FetchCycles(0x206c880u, 3, true);
                // The argument for FUN_02026998 is ~27 = 0xFFFFFFE4, which is -28 as a signed
                // value. N is set and Z is cleared.
                ctx.R0 = 27;
                {
                    uint value = ctx.R0;
                    value = ~value;
                    ctx.N = (int)(value) < 0;
                    ctx.Z = value == 0;
                    ctx.R0 = value;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998u, true);
                ctx.R14 = 0x206c887;
                Recomp.PushActiveCall(0x206C886u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C886u))
                {
                    return;
                }
                label_0206C886:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206c880u, 3, true);
                {
                    // R5 keeps FUN_02026998's result through the next call.
                    uint value_1 = ctx.R0 /* r0 */;
                    uint operand_2 = 0;
                    uint result_2 = value_1 + operand_2;
                    ctx.N = (int)(result_2) < 0;
                    ctx.Z = result_2 == 0;
                    ctx.C = result_2 < value_1;
                    ctx.V = (int)((value_1 ^ result_2) & (operand_2 ^ result_2)) < 0;
                    ctx.R5 = result_2;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04u, true);
                ctx.R14 = 0x206c88d;
                Recomp.PushActiveCall(0x206C88Cu);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C88Cu))
                {
                    return;
                }
                label_0206C88C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206c880u, 6, true);
                // Writes 28 to the word at the address FUN_02026E04 returned in R0 and 1 to the
                // word after it. This happens before R5 is tested, so it runs even when R5 is
                // zero.
                ctx.R1 = 28;
                Memory.Write32(ctx.R0 + 0, ctx.R1 /* r1 */);
                ctx.R1 = 1;
                Memory.Write32(ctx.R0 + 4, ctx.R1 /* r1 */);
                {
                    uint value_2 = ctx.R5 /* r5 */;
                    // Only Z is computed here, true when R5 is zero, which ends the block without
                    // calling FUN_0206C8DC.
                    ctx.Z = value_2 == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206c8a0u, true);
                    goto label_0206C8A0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206c880u, 4, true);
                // Arguments for FUN_0206C8DC: R1 is the field at 0x24 and R0 is the result kept in
                // R5.
                ctx.R1 = Word(ctx.R4 + 0x24);
                {
                    uint value_3 = ctx.R5 /* r5 */;
                    uint operand_3 = 0;
                    uint result_3 = value_3 + operand_3;
                    ctx.N = (int)(result_3) < 0;
                    ctx.Z = result_3 == 0;
                    ctx.C = result_3 < value_3;
                    ctx.V = (int)((value_3 ^ result_3) & (operand_3 ^ result_3)) < 0;
                    ctx.R0 = result_3;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206c8dcu, true);
                // The call returns to 0x206C8A0, the same label that the zero-field and zero-R5
                // branches reach, so all three paths meet there.
                ctx.R14 = 0x206c8a1;
                Recomp.PushActiveCall(0x206C8A0u);
                Funcs.FUN_0206C8DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C8A0u))
                {
                    return;
                }
                label_0206C8A0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206c8a0u, 3, true);
                // The second block repeats the first for the field at offset 0x28 and meets at
                // 0x206C8C8 when it is skipped.
                ctx.R0 = Word(ctx.R4 + 0x28);
                {
                    uint value_4 = ctx.R0;
                    uint operand_4 = 0;
                    uint result_4 = value_4 - operand_4;
                    ctx.Z = result_4 == 0;
                    ctx.C = value_4 >= operand_4;
                    ctx.V = (int)((value_4 ^ operand_4) & (value_4 ^ result_4)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206c8c8u, true);
                    goto label_0206C8C8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206c8a0u, 4, true);
                // The same argument as before, ~27 = 0xFFFFFFE4.
                ctx.R0 = 27;
                {
                    uint value_5 = ctx.R0;
                    value_5 = ~value_5;
                    ctx.N = (int)(value_5) < 0;
                    ctx.Z = value_5 == 0;
                    ctx.R0 = value_5;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998u, true);
                ctx.R14 = 0x206c8af;
                Recomp.PushActiveCall(0x206C8AEu);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C8AEu))
                {
                    return;
                }
                label_0206C8AE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206c8a0u, 3, true);
                {
                    // R5 now holds the second FUN_02026998 result, which replaces the first.
                    uint value_6 = ctx.R0 /* r0 */;
                    uint operand_5 = 0;
                    uint result_5 = value_6 + operand_5;
                    ctx.N = (int)(result_5) < 0;
                    ctx.Z = result_5 == 0;
                    ctx.C = result_5 < value_6;
                    ctx.V = (int)((value_6 ^ result_5) & (operand_5 ^ result_5)) < 0;
                    ctx.R5 = result_5;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04u, true);
                ctx.R14 = 0x206c8b5;
                Recomp.PushActiveCall(0x206C8B4u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C8B4u))
                {
                    return;
                }
                label_0206C8B4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206c8a0u, 6, true);
                // The same two stores, 28 and then 1, through the pointer returned by the second
                // FUN_02026E04 call.
                ctx.R1 = 28;
                Memory.Write32(ctx.R0 + 0, ctx.R1 /* r1 */);
                ctx.R1 = 1;
                Memory.Write32(ctx.R0 + 4, ctx.R1 /* r1 */);
                {
                    uint value_7 = ctx.R5 /* r5 */;
                    ctx.Z = value_7 == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206c8c8u, true);
                    goto label_0206C8C8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206c8c0u, 4, true);
                // R1 is the field at 0x28 and R0 is R5, the arguments for the second FUN_0206C8DC
                // call.
                ctx.R1 = Word(ctx.R4 + 0x28);
                {
                    uint value_8 = ctx.R5 /* r5 */;
                    uint operand_6 = 0;
                    uint result_6 = value_8 + operand_6;
                    ctx.N = (int)(result_6) < 0;
                    ctx.Z = result_6 == 0;
                    ctx.C = result_6 < value_8;
                    ctx.V = (int)((value_8 ^ result_6) & (operand_6 ^ result_6)) < 0;
                    ctx.R0 = result_6;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206c8dcu, true);
                ctx.R14 = 0x206c8c9;
                Recomp.PushActiveCall(0x206C8C8u);
                Funcs.FUN_0206C8DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C8C8u))
                {
                    return;
                }
                label_0206C8C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206c8c0u, 6, true);
                // Loads the pointer stored at offset 0x08 and writes 0 to the word it points at.
                // The field itself is left unchanged.
                ctx.R0 = Word(ctx.R4 + 0x08);
                ctx.R1 = 0;
                Memory.Write32(ctx.R0 + 0, ctx.R1 /* r1 */);

                {
                    // The object pointer is passed to FUN_0205799C as its argument.
                    uint value_9 = ctx.R4 /* r4 */;
                    uint operand_7 = 0;
                    uint result_7 = value_9 + operand_7;
                    ctx.N = (int)(result_7) < 0;
                    ctx.Z = result_7 == 0;
                    ctx.C = result_7 < value_9;
                    ctx.V = (int)((value_9 ^ result_7) & (operand_7 ^ result_7)) < 0;
                    ctx.R0 = result_7;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205799c, true);
                ctx.R14 = 0x206c8d5;
                Recomp.PushActiveCall(0x206C8D4u);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C8D4u))
                {
                    return;
                }
                label_0206C8D4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206c8c0u, 2, true);
                {
                    // The object pointer from R4 becomes the return value.
                    uint value_10 = ctx.R4;
                    uint operand_8 = 0;
                    uint result_8 = value_10 + operand_8;
                    ctx.N = (int)(result_8) < 0;
                    ctx.Z = result_8 == 0;
                    ctx.C = result_8 < value_10;
                    ctx.V = (int)((value_10 ^ result_8) & (operand_8 ^ result_8)) < 0;
                    ctx.R0 = result_8;
                }
                {
                    // Restores R3, R4 and R5 in push order, takes the saved LR word as the target,
                    // and raises SP by 16.
                    uint sp = ctx.R13;
                    uint addr = sp;
                    ctx.R3 = Memory.Read32(addr);
                    ctx.R4 = Memory.Read32(addr + 4);
                    ctx.R5 = Memory.Read32(addr + 8);
                    uint value_11 = Memory.Read32(addr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                    ctx.R13 = sp + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(value_11, (value_11 & 1u) != 0u);
                    if ((value_11 & 0xfffffffeu) != return_addr)
                    {
                        // A popped address of 0x206C8A0 or 0x206C8C8 continues at that label
                        // inside this method instead of returning.
                        switch (value_11 & 0xfffffffeu)
                        {
                            case 0x206C8A0: goto label_0206C8A0;
                            case 0x206C8C8: goto label_0206C8C8;
                        }
                        // 0x206C872 + 106 = 0x206C8DC, so any other target from 0x206C872 through
                        // 0x206C8DB throws.
                        if ((value_11 & 0xfffffffeu) - 0x206C872u < 106)
                        {
                            throw Recomp.JumpError(nameof(FUN_0206C870), 0x206C8D6u, value_11); // Recompiler bug: intra-function jump was not converted
                        }
                        // Targets outside this method run through IndirectJump, followed by
                        // TailJump with the current LR and the entry return address.
                        uint return_address = ctx.R14;
                        Recomp.IndirectJump(ctx, value_11);
                        Recomp.TailJump(ctx, return_address, return_addr);
                    }
                    // CPSR bit 5 takes bit 0 of the popped return address before the method
                    // returns.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (value_11 & 1) << 5, 0xff);
                }
            }
        }
    }
}
