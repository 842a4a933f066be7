/*
 * Three routines emulate short ARM Thumb functions over a shared RecompContext: each pushes
 * registers to the emulated stack, sets up arguments, calls a helper routine, then pops the saved
 * registers and the return target. Scheduler.Cycles is charged for fetches and jumps and credited
 * by SequentialSaving after each multi-word push or pop, and pending events are handled before the
 * body runs. The resume labels are matched by the PushActiveCall/TryResumeAt pairs around each
 * helper call, so execution can re-enter after that call. Each epilogue returns normally only when
 * the popped target equals the caller's R14 with bit 0 cleared; otherwise it jumps inside the
 * routine, throws, or hands off through IndirectJump and TailJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calls FUN_02057784 with R0 pointing at a buffer at the new stack top, R3 holding the
        /// incoming R0, R1 = 2 and R2 = 1. If the call's R0 is signed-greater than zero, it returns
        /// the high byte of the buffer's first halfword sign-extended; otherwise it returns 0.
        /// </summary>
        public static void FUN_020B0D38(RecompContext ctx)
        {
            Recomp.NoteEntry(34278712u);
            // Bit 0 only marks Thumb state, so it is cleared here to let epilogues compare popped
            // targets against a plain address.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume skips the prologue and enters at the label whose address it names;
            // the three checks cover every resume point in this routine.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34278728u))
                {
                    goto AfterCall;
                }
                if (Recomp.TakePendingResume(34278734u))
                {
                    goto CheckResult;
                }
                if (Recomp.TakePendingResume(34278768u))
                {
                    goto ReturnZero;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34278688u, 4, true) + CPUTiming.FetchCycles(34278720u, 4, true);
            Recomp.NoteBlock(ctx, 34278712u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34278712u);
            }
            // Pushes R2, R3, R4 and LR in ascending order and lowers SP by 16, so the pops below
            // read them back from offsets 0, 4, 8 and 12.
            uint sp = ctx.R13;
            uint addr = sp - 16;
            Memory.Write32(addr, ctx.R2);
            Memory.Write32(addr + 4, ctx.R3);
            Memory.Write32(addr + 8, ctx.R4);
            Memory.Write32(addr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
            ctx.R13 = sp - 16u;
            // Adding zero copies R0 into R3; C and V come out clear for any value.
            uint addLhs = ctx.R0;
            uint addRhs = 0u;
            uint sum = addLhs + addRhs;
            ctx.C = sum < addLhs;
            ctx.V = ((addLhs ^ sum) & (addRhs ^ sum)) >> 31 != 0;
            ctx.R3 = sum;
            // The buffer handed to the callee is the slot that held the saved R2, so whatever is
            // written there is later popped back into R2.
            ctx.R0 = ctx.R13;
            ctx.R1 = 2u;
            ctx.R2 = 1u;
            uint one = 1u;
            ctx.N = one >> 31 != 0;
            ctx.Z = one == 0;
            ctx.R4 = one;
            Scheduler.Cycles += CPUTiming.JumpCycles(33912708u, true);
            // The low bit set in the link value marks the return as Thumb; the resume address
            // passed to PushActiveCall is the same value with that bit clear.
            ctx.R14 = 34278729u;
            Recomp.PushActiveCall(34278728u);
            FUN_02057784(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the routine stops here unless this call site is the resume target.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278728u))
            {
                return;
            }
        AfterCall:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278720u, 2, true);
            uint cmpLhs = ctx.R0;
            uint cmpRhs = 0u;
            uint diff = cmpLhs - cmpRhs;
            ctx.N = diff >> 31 != 0;
            ctx.Z = diff == 0;
            ctx.V = ((cmpLhs ^ cmpRhs) & (cmpLhs ^ diff)) >> 31 != 0;
            // Not Z and N equal to V is signed greater-than, so R0 = 5 keeps R4 = 1, while R0 = 0
            // or 0xFFFFFFFF sets R4 = 0.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278734u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34278720u, 1, true);
                ctx.R4 = 0u;
            }
        CheckResult:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278720u, 2, true);
            uint flag = ctx.R4;
            uint flagRhs = 0u;
            uint flagDiff = flag - flagRhs;
            ctx.Z = flagDiff == 0;
            ctx.C = flag >= flagRhs;
            ctx.V = ((flag ^ flagRhs) & (flag ^ flagDiff)) >> 31 != 0;
            // R4 = 0 leads to ReturnZero; any other value takes the byte path.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278768u, true);
            }
            else
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34278720u, 7, true) + CPUTiming.FetchCycles(34278752u, 8, true);
                // Swaps the two bytes of the halfword at SP: R3 gets the high byte, and the low
                // byte is moved into bits 8 to 15 by masking with 0xFF00, so 0x1234 becomes
                // 0x3412.
                ctx.R1 = ctx.R13;
                ctx.R2 = Loads.Halfword(ctx.R1);
                // The loaded halfword is at most 0xFFFF, so the arithmetic shift acts like a
                // logical one here.
                ctx.R0 = (uint)((int)ctx.R2 >> 8);
                ctx.R0 <<= 24;
                ctx.R3 = ctx.R0 >> 24;
                ctx.R0 = 255u;
                ctx.R2 <<= 8;
                ctx.R0 <<= 8;
                ctx.R0 &= ctx.R2;
                ctx.R0 |= ctx.R3;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                // Shifting left 24 then arithmetic right 24 sign-extends the low byte of the
                // swapped value, which is the original high byte: 0x1234 yields 0x12, and 0x80AB
                // yields 0xFFFFFF80.
                ctx.R0 = Loads.Halfword(ctx.R1);
                ctx.R0 <<= 24;
                uint value = (uint)((int)ctx.R0 >> 24);
                ctx.N = value >> 31 != 0;
                ctx.Z = value == 0;
                // The shift left by 24 leaves bits 0 to 23 zero, so C ends up clear.
                ctx.C = (ctx.R0 & 0x800000) != 0;
                ctx.R0 = value;
                uint frame = ctx.R13;
                uint frameAddr = frame;
                ctx.R2 = Memory.Read32(frameAddr);
                ctx.R3 = Memory.Read32(frameAddr + 4);
                ctx.R4 = Memory.Read32(frameAddr + 8);
                uint target = Memory.Read32(frameAddr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddr, 4, false);
                ctx.R13 = frame + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target other than the caller's return address is resolved against this
                // routine's own labels before leaving it.
                if ((target & 0xFFFFFFFEu) != returnAddress)
                {
                    uint targetAddress = target & 0xFFFFFFFEu;
                    if (targetAddress == 34278734)
                    {
                        goto CheckResult;
                    }
                    if (targetAddress == 34278768)
                    {
                        goto ReturnZero;
                    }
                    // Unsigned subtraction makes this one range test: it is true for addresses
                    // from 34278714 up to but not including 34278772, and addresses below the
                    // start wrap to large values and fail it.
                    if (targetAddress - 34278714u < 58u)
                    {
                        throw Recomp.JumpError("FUN_020B0D38", 34278766u, target);
                    }
                    // LR is read before IndirectJump so that TailJump gets the value it held when
                    // the pop ran.
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, returnAddress);
                }
                // 4294967263 clears bit 5 (0x20), and bit 0 of the return address is copied into it
                // as the Thumb state bit.
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target & 1) << 5), 255);
                return;
            }
            uint popTarget;
            uint popAddress;
        ReturnZero:
            do
            {
                // R0 is set to 0 before the pop, so every exit through this block returns 0 and
                // sets Z.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34278752u, 2, true);
                ctx.R0 = 0u;
                ctx.N = ctx.R0 >> 31 != 0;
                ctx.Z = ctx.R0 == 0;
                uint frame = ctx.R13;
                uint frameAddr = frame;
                ctx.R2 = Memory.Read32(frameAddr);
                ctx.R3 = Memory.Read32(frameAddr + 4);
                ctx.R4 = Memory.Read32(frameAddr + 8);
                popTarget = Memory.Read32(frameAddr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddr, 4, false);
                ctx.R13 = frame + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                // A popped target equal to this block's own address runs the block again, popping
                // another 16 bytes each time.
                if ((popTarget & 0xFFFFFFFEu) == returnAddress)
                {
                    goto Exit;
                }
                popAddress = popTarget & 0xFFFFFFFEu;
                if (popAddress == 34278734)
                {
                    goto CheckResult;
                }
            }
            while (popAddress == 34278768);
            // Same range test as the byte path, raised with this block's address instead.
            if (popAddress - 34278714u < 58u)
            {
                throw Recomp.JumpError("FUN_020B0D38", 34278770u, popTarget);
            }
            uint savedLr2 = ctx.R14;
            Recomp.IndirectJump(ctx, popTarget);
            Recomp.TailJump(ctx, savedLr2, returnAddress);
        Exit:
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((popTarget & 1) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_02057784 with R3 holding the incoming R0, R0 the incoming R1 and R1 = 1, then
        /// returns the call's R0 if it is nonzero and otherwise R4 minus 2.
        /// </summary>
        public static void FUN_020B0D74(RecompContext ctx)
        {
            Recomp.NoteEntry(34278772u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34278786u))
                {
                    goto AfterCall;
                }
                if (Recomp.TakePendingResume(34278792u))
                {
                    goto Restore;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34278752u, 6, true) + CPUTiming.FetchCycles(34278784u, 1, true);
            Recomp.NoteBlock(ctx, 34278772u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34278772u);
            }
            // Only R4 and LR are saved, so the frame is 8 bytes and the epilogue pops from offsets
            // 0 and 4.
            uint sp = ctx.R13;
            uint addr = sp - 8;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = sp - 8u;
            ctx.R3 = ctx.R0;
            uint addLhs = ctx.R1;
            uint addRhs = 0u;
            uint sum = addLhs + addRhs;
            ctx.C = sum < addLhs;
            ctx.V = ((addLhs ^ sum) & (addRhs ^ sum)) >> 31 != 0;
            ctx.R0 = sum;
            ctx.R1 = 1u;
            uint one = 1u;
            ctx.N = one >> 31 != 0;
            ctx.Z = one == 0;
            ctx.R4 = one;
            Scheduler.Cycles += CPUTiming.JumpCycles(33912708u, true);
            ctx.R14 = 34278787u;
            Recomp.PushActiveCall(34278786u);
            FUN_02057784(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278786u))
            {
                return;
            }
        AfterCall:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278784u, 2, true);
            uint cmpLhs = ctx.R0;
            uint cmpRhs = 0u;
            uint diff = cmpLhs - cmpRhs;
            ctx.N = diff >> 31 != 0;
            ctx.Z = diff == 0;
            ctx.C = cmpLhs >= cmpRhs;
            ctx.V = ((cmpLhs ^ cmpRhs) & (cmpLhs ^ diff)) >> 31 != 0;
            // A nonzero result reaches Restore unchanged.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278792u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34278784u, 1, true);
                // If R4 still holds the 1 set before the call, the result is 1 - 2 = 0xFFFFFFFF,
                // that is -1, with N set and C clear.
                uint subLhs = ctx.R4;
                uint subRhs = 2u;
                uint subResult = subLhs - subRhs;
                ctx.N = subResult >> 31 != 0;
                ctx.Z = subResult == 0;
                ctx.C = subLhs >= subRhs;
                ctx.V = ((subLhs ^ subRhs) & (subLhs ^ subResult)) >> 31 != 0;
                ctx.R0 = subResult;
            }
        Restore:
            uint target;
            // Each pass pops one 8-byte frame; a target equal to Restore's own address loops to
            // pop again.
            while (true)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34278784u, 1, true);
                uint frame = ctx.R13;
                uint frameAddr = frame;
                ctx.R4 = Memory.Read32(frameAddr);
                target = Memory.Read32(frameAddr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddr, 2, false);
                ctx.R13 = frame + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xFFFFFFFEu) != returnAddress)
                {
                    if ((target & 0xFFFFFFFEu) == 34278792)
                    {
                        continue;
                    }
                    // True for targets from 34278774 up to but not including 34278794, a jump into
                    // this routine's body that has no label.
                    if ((target & 0xFFFFFFFEu) - 34278774u < 20u)
                    {
                        throw Recomp.JumpError("FUN_020B0D74", 34278792u, target);
                    }
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, returnAddress);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target & 1) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_020577A4 with R3 holding the incoming R0, R0 the incoming R1 and R1 = 1, and
        /// returns whatever R0 the call leaves.
        /// </summary>
        public static void FUN_020B0D8C(RecompContext ctx)
        {
            Recomp.NoteEntry(34278796u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // The only resume point lies right after the call, so a matching resume skips the
            // whole prologue and goes to the pop.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34278808u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34278784u, 6, true);
                Recomp.NoteBlock(ctx, 34278796u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34278796u);
                }
                // R3 is pushed as well as LR, so the old R3 is restored even though R3 is
                // overwritten with the argument.
                uint sp = ctx.R13;
                uint addr = sp - 8;
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = sp - 8u;
                ctx.R3 = ctx.R0;
                uint addLhs = ctx.R1;
                uint addRhs = 0u;
                uint sum = addLhs + addRhs;
                ctx.C = sum < addLhs;
                ctx.V = ((addLhs ^ sum) & (addRhs ^ sum)) >> 31 != 0;
                ctx.R0 = sum;
                uint one = 1u;
                ctx.N = one >> 31 != 0;
                ctx.Z = one == 0;
                ctx.R1 = one;
                Scheduler.Cycles += CPUTiming.JumpCycles(33912740u, true);
                ctx.R14 = 34278809u;
                Recomp.PushActiveCall(34278808u);
                FUN_020577A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278808u))
                {
                    return;
                }
            }
            // The pop restores R3 and takes the return target from the word above it, raising SP
            // by 8.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34278784u, 1, true);
            uint frame = ctx.R13;
            uint frameAddr = frame;
            ctx.R3 = Memory.Read32(frameAddr);
            uint target = Memory.Read32(frameAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddr, 2, false);
            ctx.R13 = frame + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                // True for targets from 34278798 up to but not including 34278810; this routine
                // has no label to jump to, so any such target throws.
                if ((target & 0xFFFFFFFEu) - 34278798u < 12u)
                {
                    throw Recomp.JumpError("FUN_020B0D8C", 34278808u, target);
                }
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target & 1) << 5), 255);
        }
    }
}
