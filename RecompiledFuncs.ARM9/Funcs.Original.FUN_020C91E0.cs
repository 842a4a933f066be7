/*
 * Runs a Thumb routine that calls FUN_020C918C up to four times on rearranged copies of its first
 * four argument registers. It returns 1 in R0 only when the first two results disagree on being
 * signed-positive and the last two disagree as well; otherwise it returns 0 after the second or
 * fourth call. The entry block saves R3-R7 and LR on the emulated stack and keeps the arguments in
 * R4-R7. The loop then runs one switch case per block until FUN_020C91E0_Return yields
 * FUN_020C91E0_Done, charging cycles to Scheduler.Cycles as it goes.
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
            /// No case label is 0, so a block value of 0 can only mean the routine has finished and
            /// the loop must exit.
            /// </summary>
            private const uint FUN_020C91E0_Done = 0u;

            /// <summary>
            /// Each entry is also a case label below; when a resume is pending, the first entry
            /// that TakePendingResume accepts becomes the starting block instead of the entry
            /// block.
            /// </summary>
            private static readonly uint[] FUN_020C91E0_ResumePoints =
            {
                0x020C91EEu, 0x020C91FCu, 0x020C9204u, 0x020C920Eu, 0x020C9216u,
                0x020C9220u, 0x020C922Eu, 0x020C9236u, 0x020C9240u, 0x020C9248u,
            };

            public static void FUN_020C91E0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C91E0u);
                // This is the caller's return address with the Thumb bit cleared;
                // FUN_020C91E0_Return compares the popped target against it to tell a normal
                // return from any other jump.
                uint __savedRestoreMode = ctx.R14 & ~1U;
                uint block = 0x020C91E0u;
                if (Recomp.HasPendingResume)
                {
                    foreach (uint resumePoint in FUN_020C91E0_ResumePoints)
                    {
                        if (Recomp.TakePendingResume(resumePoint))
                        {
                            block = resumePoint;
                            break;
                        }
                    }
                }

                while (true)
                {
                    switch (block)
                    {
                        case 0x020C91E0u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C91E0u, 7, true);
                            Recomp.NoteBlock(ctx, 0x020C91E0u);
                            // Pending scheduler events are handled before the block's stores, once
                            // the cycle count reaches the next event.
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C91E0u);
                            /* PUSH {R3-R7, LR} */
                            uint sp = ctx.R13 - 24u;
                            // R3 is stored at the lowest address and LR at sp+20, the same layout
                            // FUN_020C91E0_Return reads back.
                            Memory.Write32(sp, ctx.R3);
                            Memory.Write32(sp + 4u, ctx.R4);
                            Memory.Write32(sp + 8u, ctx.R5);
                            Memory.Write32(sp + 12u, ctx.R6);
                            Memory.Write32(sp + 16u, ctx.R7);
                            Memory.Write32(sp + 20u, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
                            ctx.R13 = sp;
                            // The arguments are moved into R4-R7 because the POP restores those
                            // registers, so they survive the calls: R6=arg0, R5=arg1, R7=arg2,
                            // R4=arg3.
                            ctx.R6 = ctx.R0;
                            ctx.R5 = ctx.R1;
                            ctx.R7 = ctx.R2;
                            // Adding 0 copies R3 and sets N and Z from it, while C and V always
                            // come out clear.
                            ctx.R4 = FUN_020C91E0_AddImmediate(ctx, ctx.R3, 0u); /* ADDS R4, R3, #0 */
                            // The first call sees R0-R3 exactly as they were on entry.
                            if (!FUN_020C91E0_Call(ctx, 0x020C91EEu)) return;
                            block = 0x020C91EEu;
                            break;
                        }
                        case 0x020C91EEu:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C91E0u, 2, true);
                            // The branch is taken when the first result is signed-positive.
                            if (FUN_020C91E0_IsGreater(ctx, ctx.R0, false))
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9204u, true);
                                block = 0x020C9204u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C91E0u, 5, true);
                            // The second call gets arg0, arg1 and arg3, the same arguments on both
                            // branches.
                            ctx.R0 = ctx.R6;
                            ctx.R1 = ctx.R5;
                            ctx.R2 = FUN_020C91E0_AddImmediate(ctx, ctx.R4, 0u); /* ADDS R2, R4, #0 */
                            if (!FUN_020C91E0_Call(ctx, 0x020C91FCu)) return;
                            block = 0x020C91FCu;
                            break;
                        case 0x020C91FCu:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C91E0u, 2, true);
                            if (FUN_020C91E0_IsGreater(ctx, ctx.R0, true))
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9216u, true);
                                block = 0x020C9216u;
                                break;
                            }
                            // The first result was not positive and neither is the second, so the
                            // routine returns 0.
                            block = FUN_020C91E0_Return(ctx, 0u, 0x020C9200u, 0x020C9202u, __savedRestoreMode);
                            if (block == FUN_020C91E0_Done) return;
                            break;
                        case 0x020C9204u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9200u, 5, true);
                            ctx.R0 = ctx.R6;
                            ctx.R1 = ctx.R5;
                            ctx.R2 = FUN_020C91E0_AddImmediate(ctx, ctx.R4, 0u); /* ADDS R2, R4, #0 */
                            if (!FUN_020C91E0_Call(ctx, 0x020C920Eu)) return;
                            block = 0x020C920Eu;
                            break;
                        case 0x020C920Eu:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9200u, 2, true);
                            // The first result was positive, so the second must not be for the
                            // routine to go on.
                            if (!FUN_020C91E0_IsGreater(ctx, ctx.R0, true))
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9216u, true);
                                block = 0x020C9216u;
                                break;
                            }
                            // Both results were positive, so the routine returns 0.
                            block = FUN_020C91E0_Return(ctx, 0u, 0x020C9200u, 0x020C9214u, __savedRestoreMode);
                            if (block == FUN_020C91E0_Done) return;
                            break;
                        case 0x020C9216u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9200u, 5, true);
                            // The third call gets arg2, arg3 and arg0.
                            ctx.R0 = ctx.R7;
                            ctx.R1 = ctx.R4;
                            ctx.R2 = FUN_020C91E0_AddImmediate(ctx, ctx.R6, 0u); /* ADDS R2, R6, #0 */
                            if (!FUN_020C91E0_Call(ctx, 0x020C9220u)) return;
                            block = 0x020C9220u;
                            break;
                        case 0x020C9220u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9220u, 2, true);
                            if (FUN_020C91E0_IsGreater(ctx, ctx.R0, false))
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9236u, true);
                                block = 0x020C9236u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9220u, 5, true);
                            ctx.R0 = ctx.R7;
                            ctx.R1 = ctx.R4;
                            // The fourth call gets arg2, arg3 and arg1.
                            ctx.R2 = FUN_020C91E0_AddImmediate(ctx, ctx.R5, 0u); /* ADDS R2, R5, #0 */
                            if (!FUN_020C91E0_Call(ctx, 0x020C922Eu)) return;
                            block = 0x020C922Eu;
                            break;
                        case 0x020C922Eu:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9220u, 2, true);
                            if (FUN_020C91E0_IsGreater(ctx, ctx.R0, true))
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9248u, true);
                                block = 0x020C9248u;
                                break;
                            }
                            // Neither the third nor the fourth result is positive, so the routine
                            // returns 0.
                            block = FUN_020C91E0_Return(ctx, 0u, 0x020C9220u, 0x020C9234u, __savedRestoreMode);
                            if (block == FUN_020C91E0_Done) return;
                            break;
                        case 0x020C9236u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9220u, 5, true);
                            ctx.R0 = ctx.R7;
                            ctx.R1 = ctx.R4;
                            ctx.R2 = FUN_020C91E0_AddImmediate(ctx, ctx.R5, 0u); /* ADDS R2, R5, #0 */
                            if (!FUN_020C91E0_Call(ctx, 0x020C9240u)) return;
                            block = 0x020C9240u;
                            break;
                        case 0x020C9240u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9240u, 2, true);
                            if (!FUN_020C91E0_IsGreater(ctx, ctx.R0, true))
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9248u, true);
                                block = 0x020C9248u;
                                break;
                            }
                            // Both the third and fourth results are positive, so the routine
                            // returns 0.
                            block = FUN_020C91E0_Return(ctx, 0u, 0x020C9240u, 0x020C9246u, __savedRestoreMode);
                            if (block == FUN_020C91E0_Done) return;
                            break;
                        case 0x020C9248u:
                            // This block is reached only when both pairs disagree, and it is the
                            // only place that returns 1.
                            block = FUN_020C91E0_Return(ctx, 1u, 0x020C9240u, 0x020C924Au, __savedRestoreMode);
                            if (block == FUN_020C91E0_Done) return;
                            break;
                    }
                }
            }

            /// <summary>
            /// Runs FUN_020C918C with the return address set to callSite, recording callSite as the
            /// active call while it runs. It returns false only when an unwind is in progress and
            /// TryResumeAt does not accept callSite; the caller then returns at once.
            /// </summary>
            private static bool FUN_020C91E0_Call(RecompContext ctx, uint callSite)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C918Cu, true);
                // Bit 0 marks the return as Thumb; for example callSite 0x020C91EE gives R14 =
                // 0x020C91EF.
                ctx.R14 = callSite + 1u;
                Recomp.PushActiveCall(callSite);
                Funcs.FUN_020C918C(ctx);
                Recomp.PopActiveCall();
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(callSite);
            }

            /// <summary>
            /// Emulates ADDS and returns value+immediate with flags. With immediate 0, as in every
            /// call here, C and V are always false and N and Z follow value; for example 0x80000000
            /// gives N true and Z false.
            /// </summary>
            private static uint FUN_020C91E0_AddImmediate(RecompContext ctx, uint value, uint immediate)
            {
                uint result = value + immediate;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < value;
                ctx.V = (int)((value ^ result) & (immediate ^ result)) < 0;
                return result;
            }

            /// <summary>
            /// Emulates CMP value, #0 and reports a signed greater-than. Because the subtrahend is
            /// 0, V is always false, so the result is true exactly when value is nonzero with bit
            /// 31 clear: 5 gives true, while 0 and 0xFFFFFFFF give false.
            /// </summary>
            private static bool FUN_020C91E0_IsGreater(RecompContext ctx, uint value, bool setCarry)
            {
                /* CMP value, #0 */
                uint result = value - 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                if (setCarry)
                {
                    // For an unsigned value this comparison is always true, so setCarry simply
                    // sets C.
                    ctx.C = value >= 0u;
                }
                ctx.V = (int)((value ^ 0u) & (value ^ result)) < 0;
                return !ctx.Z && ctx.N == ctx.V;
            }

            /// <summary>
            /// Puts value in R0 with N and Z, pops R3-R7 and the return target, and raises SP by
            /// 24. It then decides where control goes from the popped address.
            /// </summary>
            private static uint FUN_020C91E0_Return(RecompContext ctx, uint value, uint fetchAddress, uint branchAddress, uint restoreMode)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(fetchAddress, 2, true);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R0 = value;
                /* POP {R3-R7, PC} */
                uint sp = ctx.R13;
                ctx.R3 = Memory.Read32(sp);
                ctx.R4 = Memory.Read32(sp + 4u);
                ctx.R5 = Memory.Read32(sp + 8u);
                ctx.R6 = Memory.Read32(sp + 12u);
                ctx.R7 = Memory.Read32(sp + 16u);
                // The popped word's bit 0 selects Thumb state for the jump cost and for the CPSR
                // update below.
                uint __jumpTarget = Memory.Read32(sp + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                ctx.R13 = sp + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget, (__jumpTarget & 1u) != 0u);
                uint address = __jumpTarget & ~1U;
                // Any popped target other than the caller's saved return address is dispatched
                // here.
                if (address != restoreMode)
                {
                    // These targets are block starts inside this routine, so the loop continues
                    // from them.
                    switch (address)
                    {
                        case 0x020C9204u:
                        case 0x020C9216u:
                        case 0x020C9236u:
                        case 0x020C9248u:
                            return address;
                    }
                    // The unsigned subtraction covers 0x020C91E2 through 0x020C924B; addresses
                    // below the start wrap to a large value and skip the throw. Any other address
                    // inside that range is not a block start and is reported as a jump error.
                    if (address - 0x020C91E2u < 0x6Au)
                    {
                        throw Recomp.JumpError("FUN_020C91E0", branchAddress, __jumpTarget);
                    }
                    // The current R14 is captured before IndirectJump runs and is passed to
                    // TailJump together with restoreMode.
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, __jumpTarget);
                    Recomp.TailJump(ctx, link, restoreMode);
                }
                // Bit 5 of CPSR (the Thumb state bit) is set from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((__jumpTarget & 1u) << 5), 0xFF);
                // Returning 0 ends the loop in FUN_020C91E0.
                return FUN_020C91E0_Done;
            }
        }
    }
}
