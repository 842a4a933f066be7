/*
 * Emulates seven ARM9 routines that sit at consecutive guest addresses. They share the
 * RecompContext registers, the global Scheduler cycle counter and guest Memory. Each routine
 * records its entry, charges fetch cycles, runs pending events once Cycles reaches NextEvent, and
 * does its register and memory work. It leaves by comparing its branch target with the return
 * address taken from R14 on entry: a target inside the routine's own address range throws
 * JumpError, and any other foreign target goes through IndirectJump and then TailJump. Routines
 * that make calls push the call site first, so a later re-entry with a pending resume can skip the
 * work already done and continue after that call.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// For an index in R0 other than 0xFFFFFFFF, finds the 24-byte entry at 0x021AB91C + R0*24
        /// and calls FUN_020CC6C8 with R0 = the caller's R1, R1 = the signed halfword at 0x021AB73A
        /// and R2 = 4. It stores the low byte of that result at entry+17, then calls FUN_0201F980
        /// with R0 = entry, R1 = that byte sign-extended and R2 = the caller's R2 low halfword
        /// sign-extended. Example: R0 = 2 gives offset 48 and entry 0x021AB94C. With R0 =
        /// 0xFFFFFFFF both calls are skipped and it only pops its frame and returns.
        /// </summary>
        public static void FUN_020CCBF0(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020CCBF0u);
            // The Thumb bit is cleared so the value can be compared directly with the return
            // target popped in the epilogue.
            uint returnAddress = ctx.R14 & ~1u;

            // 0 = start, 1 = after the first call, 2 = after the second call
            int resumeStage = 0;
            // A resume only happens when an unwind interrupted one of the two calls below. The
            // guest stack frame is still in place then, so the prologue must be skipped rather
            // than pushed a second time.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CCC12u))
                    resumeStage = 1;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CCC22u))
                    resumeStage = 2;
            }

            if (resumeStage == 0)
            {
                // Cycles are charged before the event check, so a block that crosses NextEvent
                // services events at its start.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCBE0u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020CCBF0u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CCBF0u);

                // Pushes R3, R4, R5 and LR into a 16-byte frame below SP, with R3 at the lowest
                // address. The epilogue loop reads the slots back in the same order.
                uint stackPointer = ctx.R13;
                uint frame = stackPointer - 16u;
                NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
                NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 4, true);
                ctx.R13 = stackPointer - 16u;

                // R5 carries the caller's R2 across the first call, because R2 itself is reused as
                // a scratch register and an argument.
                ctx.R5 = ctx.R2;
                ctx.R2 = 0u;
                // R2 becomes 0xFFFFFFFF. The flags are then set as a compare of R0 against it, and
                // Z is true only for R0 == 0xFFFFFFFF.
                ctx.R2 = ~ctx.R2;

                uint index = ctx.R0;
                uint invalid = ctx.R2;
                uint difference = index - invalid;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.C = index >= invalid;
                ctx.V = (int)((index ^ invalid) & (index ^ difference)) < 0;

                // The 0xFFFFFFFF index jumps straight to the epilogue at 0x020CCC22, which is
                // stage 2.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CCC22u, true);
                    resumeStage = 2;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCBE0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC00u, 9, true);
                    ctx.R2 = 24u;
                    // The multiply wraps in 32 bits, so a large index yields an entry address that
                    // is not range-checked.
                    uint offset = ctx.R0 * ctx.R2;
                    ctx.R2 = offset;

                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CCC24u);
                    ctx.R3 = 0x021AB91Cu;
                    ctx.R0 = ctx.R1;
                    uint tableBase = ctx.R3;
                    uint entryOffset = ctx.R2;
                    uint entryAddress = tableBase + entryOffset;
                    // C and V are updated as for an add, but N and Z keep the results of the
                    // compare above.
                    ctx.C = entryAddress < tableBase;
                    ctx.V = (int)((tableBase ^ entryAddress) & (entryOffset ^ entryAddress)) < 0;
                    ctx.R4 = entryAddress;

                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CCC28u);
                    ctx.R2 = 0x021AB728u;
                    ctx.R1 = 18u;
                    // The halfword at 0x021AB728 + 18 (that is, 0x021AB73A) is read sign-extended
                    // into R1 as the second argument.
                    ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);

                    uint argument = 4u;
                    ctx.N = (int)argument < 0;
                    ctx.Z = argument == 0u;
                    ctx.R2 = argument;

                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CC6C8u, true);
                    // R14 is the call site plus 1, which marks a Thumb return. PushActiveCall
                    // records 0x020CCC12 so that an unwind inside the callee can later resume at
                    // stage 1.
                    ctx.R14 = 0x020CCC13u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x020CCC12u);
                    Funcs.FUN_020CC6C8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // If the callee is unwinding and this site does not take the resume, the
                    // routine returns at once and leaves its frame on the guest stack. A later
                    // re-entry at 0x020CCC12 then continues from stage 1.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CCC12u))
                        return;

                    resumeStage = 1;
                }
            }

            if (resumeStage == 1)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC00u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC20u, 1, true);
                // Only the low byte of the callee's R0 is kept, and it is read back sign-extended.
                // Example: a result of 0x1F0 stores 0xF0, which gives R1 = 0xFFFFFFF0.
                NTRModern.ARM9.Memory.Write8(ctx.R4 + 17u, (byte)ctx.R0);
                ctx.R1 = 17u;
                // Shifting left 16 and then arithmetically right 16 sign-extends the caller's
                // original R2 low halfword. Example: 0x00018000 becomes 0x80000000 and then
                // 0xFFFF8000.
                ctx.R2 = ctx.R5 << 16;
                ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R1);

                uint entryAddress = ctx.R4;
                uint zero = 0u;
                uint sum = entryAddress + zero;
                ctx.V = (int)((entryAddress ^ sum) & (zero ^ sum)) < 0;
                ctx.R0 = sum;

                uint signExtended = (uint)((int)ctx.R2 >> 16);
                ctx.N = (int)signExtended < 0;
                ctx.Z = signExtended == 0u;
                ctx.C = (ctx.R2 & 0x8000u) != 0u;
                ctx.R2 = signExtended;

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201F980u, true);
                ctx.R14 = 0x020CCC23u;
                // Recording 0x020CCC22 lets an unwind in FUN_0201F980 resume directly at the
                // epilogue, which is stage 2.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020CCC22u);
                Funcs.FUN_0201F980(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CCC22u))
                    return;
            }

            uint target;
            // Pops the 16-byte frame and returns. A popped target equal to 0x020CCC22, the
            // epilogue's own address, loops to pop another frame. A target from 0x020CCBF2 up to
            // 0x020CCC2B throws. Any other foreign target is jumped to with the current R14 kept
            // as the link.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC20u, 1, true);
                uint stackPointer = ctx.R13;
                uint frame = stackPointer;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(frame);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(frame + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(frame + 8u);
                target = NTRModern.ARM9.Memory.Read32(frame + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 4, false);
                ctx.R13 = stackPointer + 16u;

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != returnAddress)
                {
                    if ((target & ~1u) == 0x020CCC22u)
                        continue;
                    // The unsigned subtraction makes targets below 0x020CCBF2 wrap to large
                    // values, so only 0x020CCBF2 + 0..0x39 counts as inside this routine.
                    if ((target & ~1u) - 0x020CCBF2u < 0x3Au)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CCBF0", 0x020CCC22u, target);

                    uint linkRegister = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
                }
                break;
            }

            // CPSR bit 5 (Thumb state) is taken from the low bit of the return address. All other
            // bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
        }

        /// <summary>
        /// Returns in R0 either 1 or 0. It returns 1 only when R0 is not 0xFFFFFFFF and bit 1 of
        /// the halfword at offset 20 of entry R0 (table 0x021AB91C, 24-byte entries) is set. It
        /// uses no stack frame and returns through R14. Example: a halfword of 0x0006 gives 1, and
        /// 0x0005 gives 0.
        /// </summary>
        public static void FUN_020CCC2C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020CCC2Cu);
            uint returnAddress = ctx.R14 & ~1u;

            // 0 = start, 1 = table lookup at 0x020CCC38, 2 = zero result at 0x020CCC4C
            int block = 0;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CCC38u))
                    block = 1;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CCC4Cu))
                    block = 2;
            }

            // Each pass runs the block selected by `block`. An exit whose target is one of this
            // routine's own labels restarts the loop at that block instead of leaving.
            while (true)
            {
                if (block == 0)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC20u, 4, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020CCC2Cu);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CCC2Cu);

                    // R1 = 0xFFFFFFFF, used for the compare with the index. An equal index returns
                    // 0 immediately without reading the table.
                    ctx.R1 = 0u;
                    ctx.R1 = ~ctx.R1;
                    uint index = ctx.R0;
                    uint invalid = ctx.R1;
                    uint difference = index - invalid;
                    ctx.Z = difference == 0u;
                    ctx.C = index >= invalid;
                    ctx.V = (int)((index ^ invalid) & (index ^ difference)) < 0;

                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CCC38u, true);
                        block = 1;
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC20u, 2, true);
                        uint result = 0u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.R0 = result;

                        uint target = ctx.R14;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        if ((target & ~1u) != returnAddress)
                        {
                            uint destination = target & ~1u;
                            if (destination == 0x020CCC38u)
                            {
                                block = 1;
                                continue;
                            }
                            if (destination == 0x020CCC4Cu)
                            {
                                block = 2;
                                continue;
                            }
                            // Targets from 0x020CCC2E to 0x020CCC53 that are not one of the two
                            // labels cannot be resumed here, so they throw.
                            if (destination - 0x020CCC2Eu < 0x26u)
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CCC2C", 0x020CCC36u, target);

                            uint linkRegister = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
                        }
                        break;
                    }
                }

                if (block == 1)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC20u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC40u, 4, true);
                    ctx.R1 = 24u;
                    uint offset = ctx.R0 * ctx.R1;
                    ctx.R1 = offset;

                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CCC50u);
                    ctx.R0 = 0x021AB91Cu;
                    uint tableBase = ctx.R0;
                    uint entryOffset = ctx.R1;
                    uint entryAddress = tableBase + entryOffset;
                    ctx.V = (int)((tableBase ^ entryAddress) & (entryOffset ^ entryAddress)) < 0;
                    ctx.R0 = entryAddress;

                    // Shifting the halfword left 30 moves bit 1 to bit 31 and bit 0 to bit 30. The
                    // right shift by 31 then isolates bit 1, and C takes bit 0. Example: 0x0006
                    // becomes 0x80000000, giving flag 1.
                    ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 20u);
                    ctx.R0 = ctx.R0 << 30;
                    uint flagBit = ctx.R0 >> 31;
                    ctx.Z = flagBit == 0u;
                    ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                    ctx.R0 = flagBit;

                    // A clear bit falls through to the shared zero-result exit at 0x020CCC4C.
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CCC4Cu, true);
                        block = 2;
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC40u, 2, true);
                        uint result = 1u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.R0 = result;

                        uint target = ctx.R14;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        if ((target & ~1u) != returnAddress)
                        {
                            uint destination = target & ~1u;
                            if (destination == 0x020CCC38u)
                            {
                                block = 1;
                                continue;
                            }
                            if (destination == 0x020CCC4Cu)
                            {
                                block = 2;
                                continue;
                            }
                            if (destination - 0x020CCC2Eu < 0x26u)
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CCC2C", 0x020CCC4Au, target);

                            uint linkRegister = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
                        }
                        break;
                    }
                }

                // This exit is reached either after a clear table bit or directly through a resume
                // at 0x020CCC4C. In both cases it returns 0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC40u, 2, true);
                uint zeroResult = 0u;
                ctx.N = (int)zeroResult < 0;
                ctx.Z = zeroResult == 0u;
                ctx.R0 = zeroResult;

                uint exitTarget = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(exitTarget, (exitTarget & 1u) != 0u);
                if ((exitTarget & ~1u) != returnAddress)
                {
                    uint exitDestination = exitTarget & ~1u;
                    if (exitDestination == 0x020CCC38u)
                    {
                        block = 1;
                        continue;
                    }
                    if (exitDestination == 0x020CCC4Cu)
                    {
                        block = 2;
                        continue;
                    }
                    if (exitDestination - 0x020CCC2Eu < 0x26u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CCC2C", 0x020CCC4Eu, exitTarget);

                    uint exitLink = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, exitTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, exitLink, returnAddress);
                }
                break;
            }

            // R14 is left untouched on every path, so its low bit matches whichever exit target
            // was used.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_020CCB20 with R0 = 2, R1 = the caller's R0, R2 = the caller's R1 and R3 = 0.
        /// The caller's R2 and a zero word are placed at SP and SP+4 as stack arguments. The result
        /// comes back in R0, and the 24-byte frame is popped afterwards.
        /// </summary>
        public static void FUN_020CCC54(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020CCC54u);
            uint returnAddress = ctx.R14 & ~1u;

            // Without a pending resume at 0x020CCC6A the full prologue and call run. With one,
            // execution skips straight to the pop, because the frame is already on the guest
            // stack.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x020CCC6Au))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC40u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC60u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020CCC54u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CCC54u);

                uint stackPointer = ctx.R13;
                uint frame = stackPointer - 24u;
                NTRModern.ARM9.Memory.Write32(frame, ctx.R1);
                NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R2);
                NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(frame + 20u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = stackPointer - 24u;

                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                // These two stores reuse the slots where R1 and R2 were just saved. The epilogue
                // therefore reloads R1 and R2 from whatever those argument slots hold, not from
                // their entry values.
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
                ctx.R3 = 0u;
                ctx.R0 = 2u;
                ctx.R1 = ctx.R5;

                uint source = ctx.R4;
                uint zero = 0u;
                uint sum = source + zero;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (zero ^ sum)) < 0;
                ctx.R2 = sum;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R3);

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CCB20u, true);
                ctx.R14 = 0x020CCC6Bu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020CCC6Au);
                Funcs.FUN_020CCB20(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // An unwind that does not resume here returns at once and leaves the 24-byte frame
                // for the later resumed run to pop.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CCC6Au))
                    return;
            }

            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC60u, 1, true);
            uint savedStack = ctx.R13;
            uint savedFrame = savedStack;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(savedFrame);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(savedFrame + 4u);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(savedFrame + 8u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(savedFrame + 12u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(savedFrame + 16u);
            uint target = NTRModern.ARM9.Memory.Read32(savedFrame + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(savedFrame, 6, false);
            ctx.R13 = savedStack + 24u;

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnAddress)
            {
                // The window 0x020CCC56 through 0x020CCC6B covers this routine's own code past its
                // entry.
                if ((target & ~1u) - 0x020CCC56u < 0x16u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CCC54", 0x020CCC6Au, target);

                uint linkRegister = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
        }

        /// <summary>
        /// Sets R0 = 2 and branches to 0x020CCC2D, which is FUN_020CCC2C in Thumb state. R14 is not
        /// changed, so that routine's result goes straight back to this routine's caller. The
        /// constant target lies outside the 0x020CCC6E..0x020CCC77 window and so is handled by
        /// IndirectJump.
        /// </summary>
        public static void FUN_020CCC6C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020CCC6Cu);
            uint returnAddress = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC60u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020CCC6Cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CCC6Cu);

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CCC74u);
            // The low bit of the loaded target selects Thumb state. The JumpCycles call and the
            // CPSR write below both read it.
            ctx.R3 = 0x020CCC2Du;

            uint argument = 2u;
            ctx.N = (int)argument < 0;
            ctx.Z = argument == 0u;
            ctx.R0 = argument;

            uint target = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnAddress)
            {
                if ((target & ~1u) - 0x020CCC6Eu < 0xAu)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CCC6C", 0x020CCC70u, target);

                uint linkRegister = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
        }

        /// <summary>
        /// Moves R0 into R1, sets R0 = 2 and branches in Thumb state to 0x020CCBC0, with R14 kept
        /// as the return link.
        /// </summary>
        public static void FUN_020CCC78(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020CCC78u);
            uint returnAddress = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC60u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020CCC78u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CCC78u);

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CCC80u);
            ctx.R3 = 0x020CCBC1u;

            uint source = ctx.R0;
            uint zero = 0u;
            uint sum = source + zero;
            // C and V come from adding 0 to the value, so they are always false. N and Z are set a
            // few steps later from the constant 2.
            ctx.C = sum < source;
            ctx.V = (int)((source ^ sum) & (zero ^ sum)) < 0;
            ctx.R1 = sum;

            uint argument = 2u;
            ctx.N = (int)argument < 0;
            ctx.Z = argument == 0u;
            ctx.R0 = argument;

            uint target = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnAddress)
            {
                if ((target & ~1u) - 0x020CCC7Au < 0xAu)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CCC78", 0x020CCC7Eu, target);

                uint linkRegister = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
        }

        /// <summary>
        /// Moves the caller's R0 into R1 and R1 into R2, sets R0 = 2 and branches to FUN_020CCBF0
        /// (0x020CCBF1, Thumb). That routine therefore works on entry 2 at 0x021AB94C. The caller's
        /// R0 becomes the first argument to FUN_020CC6C8, and the caller's R1 low halfword becomes
        /// the third argument to FUN_0201F980.
        /// </summary>
        public static void FUN_020CCC84(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020CCC84u);
            uint returnAddress = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC80u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020CCC84u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CCC84u);

            // R3 only holds R0 for a moment: the move to R1 happens through it, and R3 is then
            // overwritten with the branch target.
            ctx.R3 = ctx.R0;
            ctx.R2 = ctx.R1;

            uint source = ctx.R3;
            uint zero = 0u;
            uint sum = source + zero;
            ctx.C = sum < source;
            ctx.V = (int)((source ^ sum) & (zero ^ sum)) < 0;
            ctx.R1 = sum;

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CCC90u);
            ctx.R3 = 0x020CCBF1u;

            uint argument = 2u;
            ctx.N = (int)argument < 0;
            ctx.Z = argument == 0u;
            ctx.R0 = argument;

            uint target = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnAddress)
            {
                // The window 0x020CCC86 through 0x020CCC93 is this routine's own body. Any target
                // there throws instead of jumping.
                if ((target & ~1u) - 0x020CCC86u < 0xEu)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CCC84", 0x020CCC8Eu, target);

                uint linkRegister = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
        }

        /// <summary>
        /// Sign-extends the low halfword of R0 and branches in Thumb state to 0x020CBE80 with R14
        /// unchanged. Example: 0x0000FFFE becomes 0xFFFFFFFE, and 0x00017FFF becomes 0x00007FFF.
        /// </summary>
        public static void FUN_020CCC94(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020CCC94u);
            uint returnAddress = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CCC80u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020CCC94u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CCC94u);

            ctx.R0 = ctx.R0 << 16;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CCC9Cu);
            ctx.R3 = 0x020CBE81u;

            // The arithmetic shift right by 16 copies bit 15 of the original value into all upper
            // bits. N and Z then follow the extended result.
            uint signExtended = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)signExtended < 0;
            ctx.Z = signExtended == 0u;
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R0 = signExtended;

            uint target = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnAddress)
            {
                // Only targets from 0x020CCC96 through 0x020CCC9F count as internal here. The
                // constant target 0x020CBE81 falls outside that window.
                if ((target & ~1u) - 0x020CCC96u < 0xAu)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CCC94", 0x020CCC9Au, target);

                uint linkRegister = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
        }
    }
}
