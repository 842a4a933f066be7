/*
 * Emulates a group of ARM9 Thumb routines against a shared RecompContext register file and the
 * NTRModern.ARM9 memory, charging fetch, access and jump cycles to the scheduler as each block
 * runs. FUN_0203C160 and FUN_0203C1B8 each push registers on the emulated stack, call other
 * routines and pop a return target; the pending-resume checks at their entry can jump straight to
 * the label after any call that unwound. FUN_0203C1A0, static_0_0203C1A8 and FUN_0203C1A4 form a
 * chain that copies 16-bit units from the R1 address to the R0 address up to and including a zero
 * unit. The first sets R3 to the destination, the second copies the first unit and the third loops
 * over the rest. Every routine except FUN_0203C1A0 ends by comparing its return target with the
 * R14 it was entered with, and sends other targets to a label, a JumpError or an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calls FUN_020624A8 and keeps its R0 result in R4. When that result is zero it goes
        /// straight to the epilogue. Otherwise it calls FUN_0203C118 with a word from a fixed
        /// address, then FUN_0206FC38 with R0 = the kept result, R2 chosen from a halfword flag and
        /// 16 zeroed stack bytes. 33800544 is 0x0203C160, the address in the method's name.
        /// </summary>
        public static void FUN_0203C160(RecompContext ctx)
        {
            unchecked
            {
                LibRecomp.ARM9.Recomp.NoteEntry(33800544u);
                // Bit 0 of R14 marks a Thumb return. It is masked so that comparisons against
                // popped return targets ignore the mode bit.
                uint returnAddress = ctx.R14 & 4294967294u;
                // Set only after a callee unwound the host stack. Each address is the return point
                // of one call below, so re-entry continues right after the interrupted call
                // instead of rerunning the prologue and pushing again.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33800552u))
                    {
                        goto L_L0;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33800564u))
                    {
                        goto L_L1;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33800576u))
                    {
                        goto L_L2;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33800594u))
                    {
                        goto L_L3;
                    }
                }
                // Charges the first block's fetch cost, then lets the scheduler run any due events
                // before guest state changes.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800544u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33800544u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33800544u);
                }
                // Pushes R4 and LR as two words below the old stack pointer, with R4 at the lower
                // word. SequentialSaving then subtracts the saving for the second store being
                // sequential.
                uint old_r13 = ctx.R13;
                uint addr_13580596 = old_r13 - 8u;
                NTRModern.ARM9.Memory.Write32(addr_13580596, ctx.R4);
                NTRModern.ARM9.Memory.Write32(addr_13580596 + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_13580596, 2, true);
                ctx.R13 = old_r13 - 8u;
                // Reserves 16 more bytes. L_L2 fills them with zeros before FUN_0206FC38, and L_L3
                // releases them before popping.
                ctx.R13 = ctx.R13 - 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33957032u, true);
                // 33800553 is the return point 33800552 with bit 0 set, marking a Thumb return.
                // The callee compares against it with the bit cleared.
                ctx.R14 = 33800553u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33800552u);
                Funcs.FUN_020624A8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee left the runtime unwinding, this method returns at once. The
                // exception is when TryResumeAt claims this call's return point; then execution
                // falls through to L_L0 as after a normal return.
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (!LibRecomp.ARM9.Recomp.TryResumeAt(33800552u))
                    {
                        return;
                    }
                }
L_L0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800544u, 2, true);
                // Copies R0 into R4 with flags by adding zero. R0 = 0 sets Z, and C and V always
                // come out false because nothing can carry or overflow.
                uint addr_2 = ctx.R0;
                uint resultRhs_2 = 0u;
                uint dst_2 = addr_2 + resultRhs_2;
                ctx.N = (dst_2 & 2147483648u) != 0u;
                ctx.Z = dst_2 == 0u;
                ctx.C = dst_2 < addr_2;
                ctx.V = (((addr_2 ^ dst_2) & (resultRhs_2 ^ dst_2)) & 2147483648u) != 0u;
                ctx.R4 = dst_2;
                // A zero result from FUN_020624A8 skips both later calls and goes straight to the
                // epilogue.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800594u, true);
                    goto L_L3;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800544u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33800600u);
                // Passes the word at 34741492 + 36 as R0 to FUN_0203C118.
                ctx.R0 = 34741492u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 36u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800472u, true);
                ctx.R14 = 33800565u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33800564u);
                Funcs.FUN_0203C118(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (!LibRecomp.ARM9.Recomp.TryResumeAt(33800564u))
                    {
                        return;
                    }
                }
L_L1:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800544u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33800604u);
                // R2 becomes 1 when the halfword at 34590188 + 2 equals 1, and 0 otherwise; only Z
                // is updated by this comparison. For example, a halfword of 1 gives 1 - 1 = 0, so
                // Z is set and R2 stays 1. A halfword of 3 clears Z and sets R2 to 0.
                ctx.R0 = 34590188u;
                ctx.R2 = 1u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 2u);
                uint dst_6 = ctx.R0 - 1u;
                ctx.Z = dst_6 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800576u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800544u, 1, true);
                    ctx.R2 = 0u;
                }
// Resume label and branch target, reached with R2 already chosen. It sets R1 = 0, R0 = the value
// in R4 and R3 = 0, and zeroes the four words reserved at the stack pointer before calling
// FUN_0206FC38.
L_L2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800576u, 9, true);
                ctx.R1 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R1);
                uint lhs_15 = ctx.R4;
                uint resultRhs_15 = 0u;
                uint result_15 = lhs_15 + resultRhs_15;
                ctx.C = result_15 < lhs_15;
                ctx.V = (((lhs_15 ^ result_15) & (resultRhs_15 ^ result_15)) & 2147483648u) != 0u;
                ctx.R0 = result_15;
                uint dst_16 = 0u;
                ctx.N = (dst_16 & 2147483648u) != 0u;
                ctx.Z = dst_16 == 0u;
                ctx.R3 = dst_16;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34012216u, true);
                ctx.R14 = 33800595u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33800594u);
                Funcs.FUN_0206FC38(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (!LibRecomp.ARM9.Recomp.TryResumeAt(33800594u))
                    {
                        return;
                    }
                }
// Epilogue: releases the 16 reserved bytes, pops R4 and the return target, then dispatches on that
// target. The loop repeats only through gotos back into earlier labels.
L_L3:
                uint val_28;
                while (true)
                {
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33800576u, 2, true);
                    ctx.R13 = ctx.R13 + 16u;
                    uint addr_28 = ctx.R13;
                    uint addr_LDMPopPCFull_28 = addr_28;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_LDMPopPCFull_28);
                    val_28 = NTRModern.ARM9.Memory.Read32(addr_LDMPopPCFull_28 + 4u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_LDMPopPCFull_28, 2, false);
                    ctx.R13 = addr_28 + 8u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(val_28, (val_28 & 1u) != 0u);
                    // The usual case: the popped target matches the entry R14, so the method
                    // leaves the loop and returns.
                    if ((val_28 & 4294967294u) == returnAddress)
                    {
                        break;
                    }
                    uint jumpTo_31 = val_28 & 4294967294u;
                    // A popped target equal to one of these two labels continues inside this
                    // method.
                    switch (jumpTo_31)
                    {
                        case 33800576:
                            goto L_L2;
                        case 33800594:
                            goto L_L3;
                    }
                    // Other targets from 33800546 up to 33800608 (exclusive), which is
                    // FUN_0203C1A0's entry, lie inside this routine but have no label here, so
                    // they throw. For example, 33800565 masks to 33800564, and 33800564 - 33800546
                    // = 18 < 62. Targets below 33800546 wrap to huge unsigned differences and go
                    // to IndirectJump with the targets above the range.
                    if ((val_28 & 4294967294u) - 33800546u < 62u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203C160", 33800596u, val_28);
                    }
                    uint on_stack_33 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, val_28);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, on_stack_33, returnAddress);
                    break;
                }
                // 4294967263 is 0xFFFFFFDF, which clears only CPSR bit 5, the Thumb flag. That bit
                // is then set from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((val_28 & 1u) << 5), 255);
            }
        }

        /// <summary>
        /// Sets R3 = R0 with flags by adding zero, then hands off to static_0_0203C1A8, which
        /// copies from R1 to the R3 address. R0 is not changed, so it still holds the destination
        /// start afterwards.
        /// </summary>
        public static void FUN_0203C1A0(RecompContext ctx)
        {
            unchecked
            {
                LibRecomp.ARM9.Recomp.NoteEntry(33800608u);
                uint returnAddress = ctx.R14 & 4294967294u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800608u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33800608u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33800608u);
                }
                uint addr_2 = ctx.R0;
                uint resultRhs_2 = 0u;
                uint dst_2 = addr_2 + resultRhs_2;
                ctx.N = (dst_2 & 2147483648u) != 0u;
                ctx.Z = dst_2 == 0u;
                ctx.C = dst_2 < addr_2;
                ctx.V = (((addr_2 ^ dst_2) & (resultRhs_2 ^ dst_2)) & 2147483648u) != 0u;
                ctx.R3 = dst_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800616u, true);
                uint on_stack_13 = ctx.R14;
                // R14 is not changed before this call, so static_0_0203C1A8 computes the same
                // return address and its epilogue check matches this method's caller.
                Funcs.static_0_0203C1A8(ctx);
                LibRecomp.ARM9.Recomp.TailJump(ctx, on_stack_13, returnAddress);
            }
        }

        /// <summary>
        /// Loop of the copy. Each pass advances R3 and R1 by two bytes, copies the halfword at R1
        /// to R3, and stops after copying a zero. For example, take a source S holding 0x41, 0x42,
        /// 0, with S[0] already copied. Pass one reads S + 2 and writes 0x42 to destination + 2.
        /// Pass two reads S + 4, writes 0 to destination + 4 and exits.
        /// </summary>
        public static void FUN_0203C1A4(RecompContext ctx)
        {
            unchecked
            {
                LibRecomp.ARM9.Recomp.NoteEntry(33800612u);
                uint returnAddress = ctx.R14 & 4294967294u;
                // Each pass is its own block, so the event check runs once per copied unit and a
                // long copy still services scheduler events.
                while (true)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800608u, 6, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33800612u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33800612u);
                    }
                    ctx.R3 = ctx.R3 + 2u;
                    ctx.R1 = ctx.R1 + 2u;
                    ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
                    NTRModern.ARM9.Memory.Write16(ctx.R3, (ushort)ctx.R2);
                    uint lhs_8 = ctx.R2;
                    uint resultRhs_8 = 0u;
                    uint result_8 = lhs_8 - resultRhs_8;
                    ctx.Z = result_8 == 0u;
                    ctx.C = lhs_8 >= resultRhs_8;
                    ctx.V = ((lhs_8 ^ resultRhs_8) & (lhs_8 ^ result_8) & 2147483648u) != 0u;
                    if (ctx.Z)
                    {
                        break;
                    }
                    // Charges the backward branch to the loop head at 33800612.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800612u, true);
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800608u, 3, true);
                // R3 now points at the terminator just written, and a zero halfword is stored
                // there again. R1 becomes 0 with N clear and Z set, and R2 is already 0.
                uint dst_15 = 0u;
                ctx.N = (dst_15 & 2147483648u) != 0u;
                ctx.Z = dst_15 == 0u;
                ctx.R1 = dst_15;
                NTRModern.ARM9.Memory.Write16(ctx.R3, (ushort)ctx.R1);
                // Returns through R14. The JumpError range, 33800614 up to 33800630 (exclusive),
                // covers the rest of this routine and static_0_0203C1A8.
                uint val_15 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(val_15, (val_15 & 1u) != 0u);
                if ((val_15 & 4294967294u) != returnAddress)
                {
                    if ((val_15 & 4294967294u) - 33800614u < 16u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203C1A4", 33800628u, val_15);
                    }
                    uint on_stack_19 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, val_15);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, on_stack_19, returnAddress);
                }
                // Same Thumb-bit update as in FUN_0203C160, taken from R14 because no target was
                // popped.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((ctx.R14 & 1u) << 5), 255);
            }
        }

        /// <summary>
        /// Copies the first unit at R1 to R3. If that unit is nonzero, FUN_0203C1A4 copies the
        /// rest; if it is zero, the source is empty and the terminator is written again at R3.
        /// </summary>
        public static void static_0_0203C1A8(RecompContext ctx)
        {
            unchecked
            {
                LibRecomp.ARM9.Recomp.NoteEntry(33800616u);
                uint returnAddress = ctx.R14 & 4294967294u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800608u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33800616u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33800616u);
                }
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
                NTRModern.ARM9.Memory.Write16(ctx.R3, (ushort)ctx.R2);
                uint lhs_4 = ctx.R2;
                uint resultRhs_4 = 0u;
                uint result_4 = lhs_4 - resultRhs_4;
                ctx.N = (result_4 & 2147483648u) != 0u;
                ctx.Z = result_4 == 0u;
                ctx.C = lhs_4 >= resultRhs_4;
                ctx.V = ((lhs_4 ^ resultRhs_4) & (lhs_4 ^ result_4) & 2147483648u) != 0u;
                // A nonzero unit branches into the loop at 33800612. FUN_0203C1A4 performs the
                // return check itself, so this method only hands the saved R14 and entry return
                // address to TailJump and returns.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800612u, true);
                    uint val_5 = ctx.R14;
                    Funcs.FUN_0203C1A4(ctx);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, val_5, returnAddress);
                    return;
                }
                // Empty source: R1 and R3 still point at the first units, one zero halfword is
                // written twice at R3, and R1 ends as 0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800608u, 3, true);
                uint dst_9 = 0u;
                ctx.N = (dst_9 & 2147483648u) != 0u;
                ctx.Z = dst_9 == 0u;
                ctx.R1 = dst_9;
                NTRModern.ARM9.Memory.Write16(ctx.R3, (ushort)ctx.R1);
                uint val_9 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(val_9, (val_9 & 1u) != 0u);
                if ((val_9 & 4294967294u) != returnAddress)
                {
                    // The error range starts two bytes into this routine, at 33800618, and ends at
                    // 33800630 (exclusive), the same end as in FUN_0203C1A4.
                    if ((val_9 & 4294967294u) - 33800618u < 12u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("static_0_0203C1A8", 33800628u, val_9);
                    }
                    uint on_stack_13 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, val_9);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, on_stack_13, returnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((ctx.R14 & 1u) << 5), 255);
            }
        }

        /// <summary>
        /// Works on a base address passed in R0 and kept in R5. It calls FUN_0203C138 with fields
        /// at offsets 20, 24, 26, 28 and 30. It then sets the word at +40 to R5 + 48 and the word
        /// at +36 to R4, and calls FUN_02056E50 with R5 + 44 and R5 + 24. Unless the byte at +34 is
        /// nonzero, it then calls FUN_020254FC(R5) while the halfword addressed by the word at +40
        /// is nonzero.
        /// </summary>
        public static void FUN_0203C1B8(RecompContext ctx)
        {
            unchecked
            {
                LibRecomp.ARM9.Recomp.NoteEntry(33800632u);
                uint returnAddress = ctx.R14 & 4294967294u;
                // Five resume points. 33800660, 33800680 and 33800698 are the return points of the
                // three calls; 33800692 and 33800706 are the loop body and the epilogue.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33800660u))
                    {
                        goto L_L0;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33800680u))
                    {
                        goto L_L1;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33800692u))
                    {
                        goto L_L2;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33800698u))
                    {
                        goto L_L3;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33800706u))
                    {
                        goto L_L4;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800608u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33800640u, 10, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33800632u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33800632u);
                }
                // Pushes R1 through R5 and LR as six ascending words at SP - 24 without lowering
                // SP further. The two stack arguments stored below for FUN_0203C138 therefore go
                // into the saved R1 and R2 slots. The pop at L_L4 reads those slots, so R1 and R2
                // are restored from them rather than from the entry values.
                uint old_r13 = ctx.R13;
                uint addr_13580646 = old_r13 - 24u;
                NTRModern.ARM9.Memory.Write32(addr_13580646, ctx.R1);
                NTRModern.ARM9.Memory.Write32(addr_13580646 + 4u, ctx.R2);
                NTRModern.ARM9.Memory.Write32(addr_13580646 + 8u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(addr_13580646 + 12u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(addr_13580646 + 16u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(addr_13580646 + 20u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_13580646, 6, true);
                ctx.R13 = old_r13 - 24u;
                // R5 = R0 by adding zero; only C and V are stored, and both come out false.
                uint lhs_11 = ctx.R0;
                uint resultRhs_11 = 0u;
                uint result_11 = lhs_11 + resultRhs_11;
                ctx.C = result_11 < lhs_11;
                ctx.V = (((lhs_11 ^ result_11) & (resultRhs_11 ^ result_11)) & 2147483648u) != 0u;
                ctx.R5 = result_11;
                uint addr_13 = ctx.R5 + 30u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(addr_13);
                // Arguments for FUN_0203C138: stack word 0 is the halfword at +30 and stack word 1
                // is 0. R1 and R2 first hold the offsets 24 and 26 and are replaced by the signed
                // halfwords loaded there. R3 takes the halfword at +28 and R0 the word at +20. R4
                // set to 0 here is the register stored at +36 after the call.
                ctx.R4 = 0u;
                ctx.R1 = 24u;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R4);
                uint dst_18 = 26u;
                ctx.N = (dst_18 & 2147483648u) != 0u;
                ctx.Z = dst_18 == 0u;
                ctx.R2 = dst_18;
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R2);
                uint addr_22 = ctx.R5 + 28u;
                ctx.R3 = LibRecomp.ARM9.Loads.Halfword(addr_22);
                uint addr_23 = ctx.R5 + 20u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(addr_23);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800504u, true);
                ctx.R14 = 33800661u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33800660u);
                Funcs.FUN_0203C138(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (!LibRecomp.ARM9.Recomp.TryResumeAt(33800660u))
                    {
                        return;
                    }
                }
// Points the word at +40 at R5 + 48, so the first check at L_L3 reads the halfword at +48.
L_L0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800640u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33800672u, 4, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 48u;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 40u, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R0 + 44u;
                // R1 = R5 + 24 with all four flags. For example, R5 = 0x02100000 gives 0x02100018
                // with N, Z, C and V all false.
                uint lhs_41 = ctx.R1;
                uint resultRhs_41 = 24u;
                uint result_41 = lhs_41 + resultRhs_41;
                ctx.N = (result_41 & 2147483648u) != 0u;
                ctx.Z = result_41 == 0u;
                ctx.C = result_41 < lhs_41;
                ctx.V = (((lhs_41 ^ result_41) & (resultRhs_41 ^ result_41)) & 2147483648u) != 0u;
                ctx.R1 = result_41;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 36u, ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33910352u, true);
                ctx.R14 = 33800681u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33800680u);
                Funcs.FUN_02056E50(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (!LibRecomp.ARM9.Recomp.TryResumeAt(33800680u))
                    {
                        return;
                    }
                }
// Tests the byte at R5 + 34. Nonzero skips the loop and goes to the epilogue. Zero jumps to L_L3,
// which checks the condition before any FUN_020254FC call, so the loop may run zero times.
L_L1:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800672u, 5, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 34u;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                uint lhs_48 = ctx.R0;
                uint resultRhs_48 = 0u;
                uint result_48 = lhs_48 - resultRhs_48;
                ctx.N = (result_48 & 2147483648u) != 0u;
                ctx.Z = result_48 == 0u;
                ctx.C = lhs_48 >= resultRhs_48;
                ctx.V = ((lhs_48 ^ resultRhs_48) & (lhs_48 ^ result_48) & 2147483648u) != 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800706u, true);
                    goto L_L4;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800672u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800698u, true);
                goto L_L3;
// Loop body and resume label. It is its own block with an event check, then calls FUN_020254FC
// with R0 = R5 by adding zero.
L_L2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800672u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33800692u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33800692u);
                }
                uint addr_38 = ctx.R5;
                uint resultRhs_38 = 0u;
                uint result_38 = addr_38 + resultRhs_38;
                ctx.N = (result_38 & 2147483648u) != 0u;
                ctx.Z = result_38 == 0u;
                ctx.C = result_38 < addr_38;
                ctx.V = (((addr_38 ^ result_38) & (resultRhs_38 ^ result_38)) & 2147483648u) != 0u;
                ctx.R0 = result_38;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33707260u, true);
                ctx.R14 = 33800699u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33800698u);
                Funcs.FUN_020254FC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (!LibRecomp.ARM9.Recomp.TryResumeAt(33800698u))
                    {
                        return;
                    }
                }
// Loop condition: reloads the pointer at R5 + 40 on every pass, then reads the halfword it
// addresses; nonzero goes back to L_L2. Changes to either value made during FUN_020254FC are
// therefore seen here.
L_L3:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33800672u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33800704u, 1, true);
                uint addr_45 = ctx.R5 + 40u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(addr_45);
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                uint lhs_46 = ctx.R0;
                uint resultRhs_46 = 0u;
                uint result_46 = lhs_46 - resultRhs_46;
                ctx.N = (result_46 & 2147483648u) != 0u;
                ctx.Z = result_46 == 0u;
                ctx.C = lhs_46 >= resultRhs_46;
                ctx.V = ((lhs_46 ^ resultRhs_46) & (lhs_46 ^ result_46) & 2147483648u) != 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800692u, true);
                    goto L_L2;
                }
// Pops the six saved words from the current SP into R1 to R5 and the return target. No locals were
// reserved, so SP needs no adjustment first.
L_L4:
                uint val_49;
                while (true)
                {
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33800704u, 1, true);
                    uint addr_49 = ctx.R13;
                    uint addr_LDMPopPCFull_49 = addr_49;
                    ctx.R1 = NTRModern.ARM9.Memory.Read32(addr_LDMPopPCFull_49);
                    ctx.R2 = NTRModern.ARM9.Memory.Read32(addr_LDMPopPCFull_49 + 4u);
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_LDMPopPCFull_49 + 8u);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_LDMPopPCFull_49 + 12u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_LDMPopPCFull_49 + 16u);
                    val_49 = NTRModern.ARM9.Memory.Read32(addr_LDMPopPCFull_49 + 20u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_LDMPopPCFull_49, 6, false);
                    ctx.R13 = addr_49 + 24u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(val_49, (val_49 & 1u) != 0u);
                    if ((val_49 & 4294967294u) == returnAddress)
                    {
                        break;
                    }
                    uint jumpTarget_52 = val_49 & 4294967294u;
                    // L_L2, L_L3 and L_L4 can be continued directly; the return points L_L0 and
                    // L_L1 cannot.
                    switch (jumpTarget_52)
                    {
                        case 33800692:
                            goto L_L2;
                        case 33800698:
                            goto L_L3;
                        case 33800706:
                            goto L_L4;
                    }
                    // Other targets from 33800634 up to 33800708 (exclusive), the rest of this
                    // routine from two bytes past its entry, throw. For example, 33800661 masks to
                    // 33800660, and 33800660 - 33800634 = 26 < 74.
                    if ((val_49 & 4294967294u) - 33800634u < 74u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203C1B8", 33800706u, val_49);
                    }
                    uint on_stack_56 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, val_49);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, on_stack_56, returnAddress);
                    break;
                }
                // A popped target with bit 0 set leaves CPSR in Thumb state; a target with bit 0
                // clear switches it to ARM state.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((val_49 & 1u) << 5), 255);
            }
        }
    }
}
