/*
 * Emulates the Thumb routine at 0x02034FD4 on the shared RecompContext. Each switch case is one
 * straight-line block, and pc selects the next block to run. The routine saves R4–R7 and LR, then
 * calls FUN_02032DFC on its first argument and takes one of two paths. If that call returns
 * 0x01000001, it calls FUN_0205C15C and then a handler reached through a pointer chain. Otherwise
 * it gathers up to three values from FUN_02032D04, guided by a count word at the first argument,
 * and hands them to FUN_0206FC38 if FUN_02062454 returns nonzero. Every block charges cycles to
 * Scheduler.Cycles, and each path not cut short by unwinding ends in the shared epilogue at
 * 0x02035076.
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
        /// Takes its arguments in R0 and R1, keeping them across calls in R5 and R7; R4, R6 and
        /// finally R5 are reused for the values gathered from FUN_02032D04.
        /// </summary>
        public static void FUN_02034FD4(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x02034FD4u);
            // Bit 0 is cleared so the epilogue's comparison matches the caller whether or not the
            // popped LR carries the Thumb bit.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint pc = 0x02034FD4u;

            // With a resume pending, the first listed address that TakePendingResume accepts
            // becomes the starting block, so execution continues after a call instead of at the
            // prologue.
            if (Recomp.HasPendingResume)
            {
                // The list holds every case label except the entry block.
                ReadOnlySpan<uint> resumePoints = new uint[]
                {
                    0x02034FE4u, 0x02034FF4u, 0x02035002u, 0x02035004u, 0x0203500Cu, 0x0203501Eu,
                    0x02035020u, 0x02035030u, 0x02035034u, 0x02035036u, 0x02035046u, 0x0203504Au,
                    0x0203504Cu, 0x02035052u, 0x0203505Eu, 0x02035066u, 0x02035076u,
                };
                foreach (uint point in resumePoints)
                {
                    if (Recomp.TakePendingResume(point))
                    {
                        pc = point;
                        break;
                    }
                }
            }

            // Blocks a popped return address may land on and still be handled by this loop; the
            // epilogue checks this list before treating an address inside the routine as an error.
            ReadOnlySpan<uint> localTargets = new uint[]
            {
                0x02035002u, 0x02035004u, 0x02035020u, 0x02035034u, 0x02035036u,
                0x0203504Au, 0x0203504Cu, 0x0203505Eu, 0x02035066u, 0x02035076u,
            };

            // Each pass runs one block, which sets pc to its successor and breaks out of the
            // switch; only a return or a throw leaves the loop.
            while (true)
            {
                switch (pc)
                {
                    case 0x02034FD4u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02034FC0u, 6, true) + CPUTiming.FetchCycles(0x02034FE0u, 2, true);
                        Recomp.NoteBlock(ctx, 0x02034FD4u);
                        // Pending scheduler events are serviced only here at entry, before any
                        // register is saved.
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x02034FD4u);
                        }
                        uint sp = ctx.R13;
                        // Five-register save area: R4 at the lowest address up to LR at frame+16,
                        // the order the epilogue reads them back in.
                        uint frame = sp - 20u;
                        Memory.Write32(frame, ctx.R4);
                        Memory.Write32(frame + 4u, ctx.R5);
                        Memory.Write32(frame + 8u, ctx.R6);
                        Memory.Write32(frame + 12u, ctx.R7);
                        Memory.Write32(frame + 16u, ctx.R14);
                        // The five stores form one burst, so the charge is reduced by the saving
                        // CPUTiming reports for a five-word sequential store.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
                        // Two 20-byte drops: the first covers the saved registers, the second
                        // reserves locals where R13+0..12 later hold stack arguments for
                        // FUN_0206FC38 and R13+16 holds the FUN_02032CE4 result.
                        ctx.R13 = sp - 20u;
                        ctx.R13 = ctx.R13 - 20u;
                        // The incoming arguments move to R7 and R5 because the calls below
                        // overwrite R0 and R1.
                        ctx.R7 = ctx.R1;
                        ctx.R1 = 0u;
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R5 = ctx.R0;
                        ctx.N = false;
                        ctx.Z = true;
                        // R4 starts at zero and keeps it on the count path unless the count lets
                        // FUN_02032D04 replace it.
                        ctx.R4 = 0u;
                        // Call returns false when the callee left unwinding in progress that
                        // cannot resume here; returning at once passes the unwinding on to this
                        // routine's caller.
                        if (!Call(ctx, 0x02032DFCu, 0x02034FE4u, Funcs.FUN_02032DFC))
                        {
                            return;
                        }
                        pc = 0x02034FE4u;
                        break;
                    }
                    case 0x02034FE4u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02034FE0u, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203507Cu);
                        ctx.R1 = 0x01000001u;
                        // Only equality with 0x01000001 is tested; any other result from
                        // FUN_02032DFC goes to the count path at 0x02035004.
                        ctx.Z = ctx.R0 - ctx.R1 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035004u, true);
                            pc = 0x02035004u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02034FE0u, 5, true);
                        // R4 is still zero here, so FUN_0205C15C receives zero in R0, R1 and R2.
                        ctx.R0 = ctx.R4;
                        ctx.R1 = ctx.R4;
                        uint value = ctx.R4;
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0u;
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R2 = value;
                        if (!Call(ctx, 0x0205C15Cu, 0x02034FF4u, Funcs.FUN_0205C15C))
                        {
                            return;
                        }
                        pc = 0x02034FF4u;
                        break;
                    }
                    case 0x02034FF4u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02034FE0u, 6, true) + CPUTiming.FetchCycles(0x02035000u, 1, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035080u);
                        ctx.R0 = 0x02121CF4u;
                        uint value = ctx.R4;
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0u;
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R1 = value;
                        // Pointer chain: the word at 0x02121CF4+36, then the word at that plus 20,
                        // gives an object in R0; the handler is the word 12 bytes past the
                        // object's first word, invoked with R0 holding the object and R1 zero.
                        ctx.R0 = Loads.Word(ctx.R0 + 36u);
                        ctx.R0 = Loads.Word(ctx.R0 + 20u);
                        ctx.R2 = Loads.Word(ctx.R0);
                        ctx.R2 = Loads.Word(ctx.R2 + 12u);
                        uint handler = ctx.R2;
                        // LR is set to the return site with bit 0 set, marking a Thumb return,
                        // before the handler runs.
                        ctx.R14 = 0x02035003u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(handler, (handler & 1u) != 0u);
                        ctx.R14 = 0x02035003u;
                        // The handler address is known only at run time, so its function is found
                        // through Recomp.LookupFunc instead of being called directly.
                        Recomp.LookupFunc(handler).Invoke(ctx);
                        // After unwinding out of the handler, execution continues only if
                        // TryResumeAt accepts 0x02035002; otherwise this routine returns as well.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035002u))
                        {
                            return;
                        }
                        pc = 0x02035002u;
                        break;
                    }
                    case 0x02035002u:
                    {
                        // This path skips the count logic and goes straight to the epilogue.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035000u, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02035076u, true);
                        pc = 0x02035076u;
                        break;
                    }
                    case 0x02035004u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035000u, 4, true);
                        ctx.R0 = ctx.R5;
                        uint value = ctx.R4;
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0u;
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R1 = value;
                        // FUN_02032CE4 receives the first argument and zero; its result is stored
                        // at R13+16 for FUN_02062454 later.
                        if (!Call(ctx, 0x02032CE4u, 0x0203500Cu, Funcs.FUN_02032CE4))
                        {
                            return;
                        }
                        pc = 0x0203500Cu;
                        break;
                    }
                    case 0x0203500Cu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035000u, 5, true);
                        Memory.Write32(ctx.R13 + 16u, ctx.R0);
                        // The word at the first argument, minus one, is the count tested against
                        // 1, 2 and 3 in the next three blocks; it is reloaded each time because
                        // the calls overwrite R0.
                        ctx.R0 = Loads.Word(ctx.R5);
                        ctx.R0 = ctx.R0 - 1u;
                        uint count = ctx.R0;
                        uint diff = count - 1u;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        // V is the signed-overflow bit of count - 1, so Z || N != V is a signed
                        // less-or-equal test. A word of 2 gives count 1 and diff 0, so Z is set
                        // and the call is skipped; a word of 0 gives count 0xFFFFFFFF, read as -1,
                        // which is skipped too.
                        ctx.V = (int)((count ^ 1u) & (count ^ diff)) < 0;
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035020u, true);
                            pc = 0x02035020u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035000u, 4, true);
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R0 = ctx.R5;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R1 = 1u;
                        // Only a count of 2 or more reaches this call with index 1, and its result
                        // replaces R4.
                        if (!Call(ctx, 0x02032D04u, 0x0203501Eu, Funcs.FUN_02032D04))
                        {
                            return;
                        }
                        pc = 0x0203501Eu;
                        break;
                    }
                    case 0x0203501Eu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035000u, 1, true);
                        ctx.R4 = ctx.R0;
                        pc = 0x02035020u;
                        break;
                    }
                    case 0x02035020u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035020u, 4, true);
                        // Same test against 2: a count of 3 or more calls FUN_02032D04 with index
                        // 2 and keeps the result in R6; otherwise R6 becomes zero at 0x02035034.
                        ctx.R0 = Loads.Word(ctx.R5);
                        ctx.R0 = ctx.R0 - 1u;
                        uint count = ctx.R0;
                        uint diff = count - 2u;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        ctx.V = (int)((count ^ 2u) & (count ^ diff)) < 0;
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035034u, true);
                            pc = 0x02035034u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035020u, 4, true);
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R0 = ctx.R5;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R1 = 2u;
                        if (!Call(ctx, 0x02032D04u, 0x02035030u, Funcs.FUN_02032D04))
                        {
                            return;
                        }
                        pc = 0x02035030u;
                        break;
                    }
                    case 0x02035030u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035020u, 2, true);
                        ctx.R6 = ctx.R0;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02035036u, true);
                        pc = 0x02035036u;
                        break;
                    }
                    case 0x02035034u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035020u, 1, true);
                        ctx.R6 = 0u;
                        pc = 0x02035036u;
                        break;
                    }
                    case 0x02035036u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035020u, 4, true);
                        // Same test against 3: a count of 4 or more puts index 3's result in R5,
                        // which is free because the first argument is not read after this call;
                        // otherwise R5 becomes zero at 0x0203504A.
                        ctx.R0 = Loads.Word(ctx.R5);
                        ctx.R0 = ctx.R0 - 1u;
                        uint count = ctx.R0;
                        uint diff = count - 3u;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        ctx.C = count >= 3u;
                        ctx.V = (int)((count ^ 3u) & (count ^ diff)) < 0;
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203504Au, true);
                            pc = 0x0203504Au;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035020u, 1, true) + CPUTiming.FetchCycles(0x02035040u, 3, true);
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R0 = ctx.R5;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R1 = 3u;
                        if (!Call(ctx, 0x02032D04u, 0x02035046u, Funcs.FUN_02032D04))
                        {
                            return;
                        }
                        pc = 0x02035046u;
                        break;
                    }
                    case 0x02035046u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035040u, 2, true);
                        uint value = ctx.R0;
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0u;
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R5 = value;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203504Cu, true);
                        pc = 0x0203504Cu;
                        break;
                    }
                    case 0x0203504Au:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035040u, 1, true);
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R5 = 0u;
                        pc = 0x0203504Cu;
                        break;
                    }
                    case 0x0203504Cu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035040u, 3, true);
                        // Reloads the FUN_02032CE4 result saved at R13+16 as R0 for FUN_02062454.
                        ctx.R0 = Loads.Word(ctx.R13 + 16u);
                        if (!Call(ctx, 0x02062454u, 0x02035052u, Funcs.FUN_02062454))
                        {
                            return;
                        }
                        pc = 0x02035052u;
                        break;
                    }
                    case 0x02035052u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035040u, 2, true);
                        uint result = ctx.R0;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = true;
                        ctx.V = false;
                        // A zero result from FUN_02062454 skips the final call and goes to the
                        // epilogue.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035076u, true);
                            pc = 0x02035076u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035040u, 3, true);
                        // R3 becomes 1 when R4 is zero and 0 otherwise; R0 still holds the
                        // FUN_02062454 result for the call at 0x02035066.
                        ctx.R3 = 1u;
                        ctx.Z = ctx.R4 == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203505Eu, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035040u, 1, true);
                            ctx.R3 = 0u;
                        }
                        pc = 0x0203505Eu;
                        break;
                    }
                    case 0x0203505Eu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035040u, 1, true) + CPUTiming.FetchCycles(0x02035060u, 2, true);
                        // R1 stays 1 only when R4 equals 2: for R4 = 2, diff is 0, Z is set and
                        // the clearing step is skipped; any other R4 sets R1 to 0.
                        ctx.R1 = 1u;
                        uint kind = ctx.R4;
                        uint diff = kind - 2u;
                        ctx.Z = diff == 0u;
                        ctx.C = kind >= 2u;
                        ctx.V = (int)((kind ^ 2u) & (kind ^ diff)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035066u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035060u, 1, true);
                            ctx.R1 = 0u;
                        }
                        pc = 0x02035066u;
                        break;
                    }
                    case 0x02035066u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035060u, 8, true);
                        // Stack arguments in the local area: R5 (index 3 value or 0), the R4 == 2
                        // flag, the second incoming argument from R7, and R6 (index 2 value or 0);
                        // R1 and R2 are zeroed for the register arguments.
                        Memory.Write32(ctx.R13, ctx.R5);
                        Memory.Write32(ctx.R13 + 4u, ctx.R1);
                        Memory.Write32(ctx.R13 + 8u, ctx.R7);
                        ctx.R1 = 0u;
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R2 = 0u;
                        Memory.Write32(ctx.R13 + 12u, ctx.R6);
                        if (!Call(ctx, 0x0206FC38u, 0x02035076u, Funcs.FUN_0206FC38))
                        {
                            return;
                        }
                        pc = 0x02035076u;
                        break;
                    }
                    case 0x02035076u:
                    {
                        // The epilogue shared by both paths drops the 20-byte local area, pops
                        // R4–R7 and the saved LR, then releases the 20-byte save area.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02035060u, 2, true);
                        ctx.R13 = ctx.R13 + 20u;
                        uint frame = ctx.R13;
                        ctx.R4 = Memory.Read32(frame);
                        ctx.R5 = Memory.Read32(frame + 4u);
                        ctx.R6 = Memory.Read32(frame + 8u);
                        ctx.R7 = Memory.Read32(frame + 12u);
                        uint target = Memory.Read32(frame + 16u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, false);
                        ctx.R13 = frame + 20u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        uint destination = target & 0xFFFFFFFEu;
                        // The usual case: the popped LR matches the address this function was
                        // entered with, so the Thumb bit is updated from the popped value and
                        // control returns to the C# caller.
                        if (destination == returnAddress)
                        {
                            RestoreThumbState(ctx, target);
                            return;
                        }
                        // A popped address naming a block of this routine continues the loop
                        // there.
                        if (localTargets.Contains(destination))
                        {
                            pc = destination;
                            break;
                        }
                        // Unsigned wraparound makes this a single range test: destinations from
                        // 0x02034FD6 to 0x02035083 pass (0x02035010 - 0x02034FD6 = 58 < 174),
                        // while a lower address wraps to a huge value. An address inside the
                        // routine that is not a known block cannot be continued, so it is reported
                        // as a jump error.
                        if (destination - 0x02034FD6u < 174u)
                        {
                            throw Recomp.JumpError("FUN_02034FD4", 0x02035078u, target);
                        }
                        // Any other address counts as leaving the routine: the current LR is kept,
                        // the target goes to Recomp.IndirectJump, and Recomp.TailJump receives
                        // that LR and this function's return address.
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkRegister, returnAddress);
                        RestoreThumbState(ctx, target);
                        return;
                    }
                }
            }

            // Performs a direct call: it charges the jump, sets LR to the return site with the
            // Thumb bit, and records the return site with PushActiveCall/PopActiveCall around the
            // callee. It returns true when no unwinding is in progress or TryResumeAt accepts
            // returnSite, so the calling block continues there.
            static bool Call(LibRecomp.RecompContext ctx, uint target, uint returnSite, Action<LibRecomp.RecompContext> func)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
                ctx.R14 = returnSite + 1u;
                Recomp.PushActiveCall(returnSite);
                func(ctx);
                Recomp.PopActiveCall();
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(returnSite);
            }

            // Called only when control leaves the routine, so the Thumb state follows the address
            // being returned or jumped to.
            static void RestoreThumbState(LibRecomp.RecompContext ctx, uint target)
            {
                // Bit 5 of CPSR is the Thumb flag. The 0xFFFFFFDF mask clears it, and it is then
                // set from bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 0xFF);
            }
        }
    }
}
