/*
 * Fills in fields of a structure passed in R0 and then resets part of it through a shared helper.
 * FUN_020326DC stores R1, R2, R3 and a halfword stack argument, clears flag bit 1 at offset 30,
 * then calls FUN_02032750. FUN_02032710 stores R1 and R3, passes the block at offset 8 with R2 to
 * FUN_02029164, sets flag bit 1, stores a word stack argument at offset 20, then calls
 * FUN_02032750. Both keep the structure pointer in R4 across calls and return it in R0.
 * FUN_02032750 copies the word at offset 0 to offsets 4 and 32, clears flag bit 0 and jumps to
 * fixed code at 0x02032774.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Saves R4 and the return address in an 8-byte frame, stores the arguments into the
        /// structure, runs FUN_02032750 on it and restores the frame on exit.
        /// </summary>
        public static void FUN_020326DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020326dc);
            var RecompReturnTarget = ctx.R14 & 0xFFFFFFFE;
            // A pending resume for the address after the FUN_02032750 call enters case 0 directly,
            // skipping the prologue because the frame and R4 already hold their values.
            switch (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02032708) ? 0 : -1)
            {
                default:
                {
                    // Charges the fetch cost of this block up front; scheduled events are serviced
                    // once the cycle count reaches the next event.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020326c0, 1, false) + CPUTiming.FetchCycles(0x020326e0, 8, false) + CPUTiming.FetchCycles(0x02032700, 2, false);
                    Recomp.NoteBlock(ctx, 0x020326dc);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x020326dc);
                    var RecompStackBase = ctx.R13;
                    // R4 goes to SP-8 and LR to SP-4, the same order case 0 pops them in.
                    var RecompStackTarget = RecompStackBase - 8;
                    Memory.Write32(RecompStackTarget, ctx.R4);
                    Memory.Write32(RecompStackTarget + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(RecompStackTarget, 2, true);
                    ctx.R13 = RecompStackBase - 8;
                    ctx.R4 = ctx.R0;
                    ctx.R12 = Loads.Halfword(ctx.R4 + 30);
                    // After the 8-byte push, SP+8 is the caller's stack pointer, so this reads the
                    // low halfword of the first stack-passed argument.
                    ctx.R14 = Loads.Halfword(ctx.R13 + 8);
                    Memory.Write32(ctx.R4, ctx.R1);
                    // Clears only flag bit 1; for example 0x0007 becomes 0x0005.
                    ctx.R1 = (uint)(ctx.R12 & 0xFFFFFFFD);
                    Memory.Write16(ctx.R4 + 26, (ushort)ctx.R2);
                    Memory.Write16(ctx.R4 + 28, (ushort)ctx.R3);
                    Memory.Write16(ctx.R4 + 24, (ushort)ctx.R14);
                    Memory.Write16(ctx.R4 + 30, (ushort)ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032750, false);
                    ctx.R14 = 0x02032708;
                    Recomp.PushActiveCall(0x02032708);
                    Funcs.FUN_02032750(ctx);
                    Recomp.PopActiveCall();
                    // While unwinding, unless this call site is the resume point, the function
                    // returns at once without its epilogue.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032708))
                        return;
                    goto case 0;
                }

                case 0:
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02032700, 2, false);
                    ctx.R0 = ctx.R4;
                    var RecompStackBase = ctx.R13;
                    var RecompStackTarget = RecompStackBase;
                    // Pops R4 and the return address; R0 already holds the structure pointer as
                    // the result.
                    ctx.R4 = Memory.Read32(RecompStackTarget);
                    var RecompComputedTarget = (uint)Memory.Read32(RecompStackTarget + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(RecompStackTarget, 2, false);
                    ctx.R13 = RecompStackBase + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(RecompComputedTarget, (RecompComputedTarget & 1) != 0);
                    if ((RecompComputedTarget & 0xFFFFFFFE) != RecompReturnTarget)
                    {
                        // Unsigned check for a target inside this function's own body, 0x020326DE
                        // to 0x0203270F; lower addresses wrap to large values and pass. Example:
                        // 0x020326F0 - 0x020326DE = 0x12, below 0x32, so it throws.
                        if ((RecompComputedTarget & 0xFFFFFFFE) - 0x020326de < 0x32)
                            throw Recomp.JumpError("FUN_020326DC", 0x0203270c, RecompComputedTarget);
                        var RecompReturnAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, RecompComputedTarget);
                        Recomp.TailJump(ctx, RecompReturnAddress, RecompReturnTarget);
                    }
                    // CPSR bit 5 is the Thumb state bit, set here from bit 0 of the popped return
                    // address.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((RecompComputedTarget & 1) << 5), 0xFF);
                    break;
                }
            }
        }

        /// <summary>
        /// Same frame and epilogue as FUN_020326DC, but with two calls, so two resume points.
        /// </summary>
        public static void FUN_02032710(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02032710);
            var RecompReturnTarget = ctx.R14 & 0xFFFFFFFE;
            // A pending resume at 0x0203272C enters case 0 and one at 0x02032748 enters case 1;
            // otherwise the whole body runs.
            switch (!Recomp.HasPendingResume ? -1 : Recomp.TakePendingResume(0x0203272c) ? 0 : Recomp.TakePendingResume(0x02032748) ? 1 : -1)
            {
                default:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032700, 4, false) + CPUTiming.FetchCycles(0x02032720, 3, false);
                    Recomp.NoteBlock(ctx, 0x02032710);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x02032710);
                    var RecompStackBase = ctx.R13;
                    var RecompStackTarget = RecompStackBase - 8;
                    Memory.Write32(RecompStackTarget, ctx.R4);
                    Memory.Write32(RecompStackTarget + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(RecompStackTarget, 2, true);
                    ctx.R13 = RecompStackBase - 8;
                    ctx.R4 = ctx.R0;
                    Memory.Write32(ctx.R4, ctx.R1);
                    ctx.R1 = ctx.R2;
                    // FUN_02029164 receives a pointer 8 bytes into the structure in R0 and the
                    // caller's R2 in R1.
                    ctx.R0 = ctx.R4 + 8;
                    Memory.Write16(ctx.R4 + 26, (ushort)ctx.R3);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
                    ctx.R14 = 0x0203272c;
                    Recomp.PushActiveCall(0x0203272c);
                    Funcs.FUN_02029164(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203272c))
                        return;
                    goto case 0;
                }

                case 0:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032720, 5, false) + CPUTiming.FetchCycles(0x02032740, 2, false);
                    ctx.R2 = Loads.Halfword(ctx.R4 + 30);
                    // Reads the whole first stack argument as a word, where FUN_020326DC takes
                    // only a halfword from the same slot.
                    ctx.R1 = Loads.Word(ctx.R13 + 8);
                    ctx.R0 = ctx.R4;
                    // Sets flag bit 1; for example 0x0001 becomes 0x0003 before FUN_02032750
                    // clears bit 0.
                    ctx.R2 = ctx.R2 | 0x2;
                    Memory.Write16(ctx.R4 + 30, (ushort)ctx.R2);
                    Memory.Write32(ctx.R4 + 20, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032750, false);
                    ctx.R14 = 0x02032748;
                    Recomp.PushActiveCall(0x02032748);
                    Funcs.FUN_02032750(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032748))
                        return;
                    goto case 1;
                }

                case 1:
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02032740, 2, false);
                    ctx.R0 = ctx.R4;
                    var RecompStackBase = ctx.R13;
                    var RecompStackTarget = RecompStackBase;
                    ctx.R4 = Memory.Read32(RecompStackTarget);
                    var RecompComputedTarget = (uint)Memory.Read32(RecompStackTarget + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(RecompStackTarget, 2, false);
                    ctx.R13 = RecompStackBase + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(RecompComputedTarget, (RecompComputedTarget & 1) != 0);
                    if ((RecompComputedTarget & 0xFFFFFFFE) != RecompReturnTarget)
                    {
                        if ((RecompComputedTarget & 0xFFFFFFFE) - 0x02032712 < 0x3E)
                            throw Recomp.JumpError("FUN_02032710", 0x0203274c, RecompComputedTarget);
                        var RecompReturnAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, RecompComputedTarget);
                        Recomp.TailJump(ctx, RecompReturnAddress, RecompReturnTarget);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((RecompComputedTarget & 1) << 5), 0xFF);
                    break;
                }
            }
        }

        /// <summary>
        /// Uses no stack frame: takes the structure in R0 and leaves R0, R1 and R2 set for the code
        /// it jumps to.
        /// </summary>
        public static void FUN_02032750(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02032750);
            var RecompReturnTarget = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032740, 4, false) + CPUTiming.FetchCycles(0x02032760, 4, false);
            Recomp.NoteBlock(ctx, 0x02032750);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02032750);
            ctx.R1 = Loads.Halfword(ctx.R0 + 30);
            ctx.R2 = Loads.Word(ctx.R0);
            // Charges the literal-pool load at 0x02032770 that supplies the fixed jump target
            // placed in R12.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02032770);
            ctx.R12 = 0x02032774;
            // Clears flag bit 0 only; 0x0003 becomes 0x0002.
            ctx.R1 = (uint)(ctx.R1 & 0xFFFFFFFE);
            // Offsets 4 and 32 both receive the word at offset 0, which the callers have just
            // stored.
            Memory.Write32(ctx.R0 + 4, ctx.R2);
            Memory.Write32(ctx.R0 + 32, ctx.R2);
            Memory.Write16(ctx.R0 + 30, (ushort)ctx.R1);
            var RecompComputedTarget = (uint)ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(RecompComputedTarget, (RecompComputedTarget & 1) != 0);
            if ((RecompComputedTarget & 0xFFFFFFFE) != RecompReturnTarget)
            {
                // 0x02032774 - 0x02032752 = 0x22, which is not below 0x22, so the fixed target
                // never raises JumpError.
                if ((RecompComputedTarget & 0xFFFFFFFE) - 0x02032752 < 0x22)
                    throw Recomp.JumpError("FUN_02032750", 0x0203276c, RecompComputedTarget);
                var RecompReturnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, RecompComputedTarget);
                Recomp.TailJump(ctx, RecompReturnAddress, RecompReturnTarget);
            }
            // The Thumb bit here comes from bit 0 of R14, not from the jump target.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
