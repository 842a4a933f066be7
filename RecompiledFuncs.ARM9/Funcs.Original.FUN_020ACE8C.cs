/*
 * Runs a guest routine against the CPU state in ctx, charging its cost to Scheduler.Cycles as it
 * goes. It saves R3, R4, R5 and the link register, then calls FUN_020ACCA0 with the address of the
 * saved-R3 stack slot in R3. If that call returns non-zero, it dispatches through a halfword
 * offset table indexed by the incoming R1. Most accepted targets read the slot back and call
 * FUN_020A4174 or FUN_020A89F4 with R4, the first stack argument, and then return 1. A zero
 * result, an index above 5, or the table's last target returns 0. Every call site and label can be
 * re-entered on a pending resume, and each exit checks the popped return address.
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
        /// Takes its arguments in ctx. R0 is passed unchanged to FUN_020ACCA0. R1 is the dispatch
        /// index. R2 and R3 are moved down one register for that call. The word just above the
        /// caller's stack pointer becomes R4. The result comes back in R0.
        /// </summary>
        public static void FUN_020ACE8C(RecompContext ctx)
        {
            Recomp.NoteEntry(34262668u);
            // Bit 0 of the link register is the state bit, so it is masked off here. The epilogue
            // compares only the address part when it decides whether it is returning to its
            // caller.
            uint returnAddress = ctx.R14 & 4294967294u;
            // On a pending resume, the first matching address jumps straight to its label and
            // skips the prologue. Each listed address is either a call's return site or a branch
            // target inside this routine.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34262684u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34262716u))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34262726u))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(34262732u))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(34262736u))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(34262746u))
                {
                    goto L5;
                }
                if (Recomp.TakePendingResume(34262752u))
                {
                    goto L6;
                }
                if (Recomp.TakePendingResume(34262756u))
                {
                    goto L7;
                }
                if (Recomp.TakePendingResume(34262766u))
                {
                    goto L8;
                }
                if (Recomp.TakePendingResume(34262772u))
                {
                    goto L9;
                }
                if (Recomp.TakePendingResume(34262776u))
                {
                    goto L10;
                }
                if (Recomp.TakePendingResume(34262786u))
                {
                    goto L11;
                }
                if (Recomp.TakePendingResume(34262792u))
                {
                    goto L12;
                }
                if (Recomp.TakePendingResume(34262796u))
                {
                    goto L13;
                }
                if (Recomp.TakePendingResume(34262804u))
                {
                    goto L14;
                }
                if (Recomp.TakePendingResume(34262808u))
                {
                    goto L15;
                }
                if (Recomp.TakePendingResume(34262820u))
                {
                    goto L16;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34262656u, 8, true);
            Recomp.NoteBlock(ctx, 34262668u);
            // Pending scheduler events are handled only here at entry. The later blocks only add
            // cycles and never check NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34262668u);
            }
            // Pushes R3, R4, R5 and LR as four words below SP. Lowest address first, this leaves
            // saved R3 at [SP] and LR at [SP+12]. The R3 slot also serves as a local variable that
            // later blocks read.
            uint spValue41336 = ctx.R13;
            uint spValue41340 = spValue41336 - 16u;
            Memory.Write32(spValue41340, ctx.R3);
            Memory.Write32(spValue41340 + 4u, ctx.R4);
            Memory.Write32(spValue41340 + 8u, ctx.R5);
            Memory.Write32(spValue41340 + 12u, ctx.R14);
            // Four consecutive stores are cheaper than four separate ones, so the sequential
            // saving is subtracted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spValue41340, 4, true);
            ctx.R13 = spValue41336 - 16u;
            // Keeps the incoming R1 in R5 as the table index, because R1 is reused as an argument
            // for the call below.
            ctx.R5 = ctx.R1;
            ctx.R1 = ctx.R2;
            // Adds zero to R3 so that R2 gets the old R3 with flags set. Adding zero can never
            // carry or overflow, so C and V both end up clear.
            uint var41368 = ctx.R3;
            uint var41372 = 0u;
            uint var41376 = var41368 + var41372;
            ctx.N = (int)var41376 < 0;
            ctx.Z = var41376 == 0;
            ctx.C = var41376 < var41368;
            ctx.V = (int)((var41368 ^ var41376) & (var41372 ^ var41376)) < 0;
            ctx.R2 = var41376;
            // R3 now points at the saved-R3 slot, so FUN_020ACCA0 receives the address of this
            // frame's local word.
            ctx.R3 = ctx.R13;
            // After the 16-byte push, SP+16 is the caller's stack pointer. This loads the first
            // stack-passed argument into R4, which later blocks pass on to the helper calls.
            ctx.R4 = Loads.Word(ctx.R13 + 16u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34262176u, true);
            // Sets the return address to 34262684 + 1. The set bit 0 marks the state to resume in,
            // and 34262684 is the L0 resume point checked above.
            ctx.R14 = 34262685u;
            Recomp.PushActiveCall(34262684u);
            FUN_020ACCA0(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress when the callee returns, this routine returns too. It
            // continues only when TryResumeAt accepts this call site, and then it falls into L0.
            // The same pattern guards every call below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34262684u))
            {
                return;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34262656u, 2, true);
            // Only Z decides the branch. A zero R0 from FUN_020ACCA0 goes to L16, which returns 0.
            uint var41380 = ctx.R0;
            uint var41384 = 0u;
            uint var41388 = var41380 - var41384;
            ctx.Z = var41388 == 0;
            ctx.C = var41380 >= var41384;
            ctx.V = (int)((var41380 ^ var41384) & (var41380 ^ var41388)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34262820u, true);
                goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34262688u, 2, true);
            uint var41392 = ctx.R5;
            uint var41396 = 5u;
            uint var41400 = var41392 - var41396;
            ctx.Z = var41400 == 0;
            ctx.C = var41392 >= var41396;
            ctx.V = (int)((var41392 ^ var41396) & (var41392 ^ var41400)) < 0;
            // C set and Z clear means unsigned higher, so any R5 above 5 takes the L15 path.
            // Negative indices count as large unsigned values. For example, R5 = 6 and R5 =
            // 4294967295 both branch, while 0 through 5 fall through to the table.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34262808u, true);
                goto L15;
            }
            // Builds the table address as 34262698 + 2*R5 + 6, one halfword per index. For
            // example, R5 = 3 reads the halfword at 34262710.
            Scheduler.Cycles += CPUTiming.FetchCycles(34262688u, 6, true);
            uint var41404 = ctx.R5;
            uint var41408 = ctx.R5;
            uint var41412 = var41404 + var41408;
            // Only V is updated by the doubling add. N, Z and C keep their values from the compare
            // above.
            ctx.V = (int)((var41404 ^ var41412) & (var41408 ^ var41412)) < 0;
            ctx.R0 = var41412;
            ctx.R0 = ctx.R0 + 34262698u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            // The shift left by 16 followed by an arithmetic shift right by 16 sign-extends the
            // halfword. That lets a table entry encode a backward offset as well as a forward one.
            ctx.R0 = ctx.R0 << 16;
            uint var41416 = (uint)((int)ctx.R0 >> 16);
            ctx.C = (ctx.R0 & 32768u) != 0;
            ctx.R0 = var41416;
            // The target is 34262706 plus the signed offset. For example, an entry of 10 gives
            // 34262716, which is L1, and an entry of 102 gives 34262808, which is L15.
            uint var41420 = 34262706u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(var41420, true);
            // Bit 0 is masked off before matching. Only these six addresses are accepted, and any
            // other table value throws SwitchError with the computed target.
            uint pcsxSwitchValue41422 = var41420 & 4294967294u;
            switch (pcsxSwitchValue41422)
            {
                case 34262716u: goto L1;
                case 34262736u: goto L4;
                case 34262756u: goto L7;
                case 34262776u: goto L10;
                case 34262796u: goto L13;
                case 34262808u: goto L15;
                default: throw Recomp.SwitchError("FUN_020ACE8C", 34262702u, var41420);
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34262688u, 2, true) + CPUTiming.FetchCycles(34262720u, 2, true);
            // Reads back the slot at [SP]. It holds whatever is stored there by now, starting from
            // the caller's R3 pushed in the prologue and possibly replaced by FUN_020ACCA0 through
            // the pointer it received.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34262824u);
            // R1 defaults to the first of two constants that differ by 8. The compare below keeps
            // it only when the slot value is greater than zero, signed. Otherwise R1 is replaced
            // by 35288552; for example, a slot value of 0 picks 35288552.
            ctx.R1 = 35288544u;
            uint var41424 = ctx.R0;
            uint var41428 = 0u;
            uint var41432 = var41424 - var41428;
            ctx.N = (int)var41432 < 0;
            ctx.Z = var41432 == 0;
            ctx.V = (int)((var41424 ^ var41428) & (var41424 ^ var41432)) < 0;
            // Subtracting zero leaves V clear, so N == V means non-negative. Together with Z
            // clear, the test is a signed greater-than-zero.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34262726u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34262720u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34262828u);
                ctx.R1 = 35288552u;
            }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34262720u, 3, true);
            // Copies R4, the stack argument, into R0 as the first argument to FUN_020A4174, with
            // the chosen constant in R1.
            uint var41436 = ctx.R4;
            uint var41440 = 0u;
            uint var41444 = var41436 + var41440;
            ctx.N = (int)var41444 < 0;
            ctx.Z = var41444 == 0;
            ctx.C = var41444 < var41436;
            ctx.V = (int)((var41436 ^ var41444) & (var41440 ^ var41444)) < 0;
            ctx.R0 = var41444;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34262733u;
            Recomp.PushActiveCall(34262732u);
            FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34262732u))
            {
                return;
            }
            L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34262720u, 2, true);
            uint var41448 = 1u;
            ctx.N = (int)var41448 < 0;
            ctx.Z = var41448 == 0;
            ctx.R0 = var41448;
            uint spValue41452 = ctx.R13;
            uint spValue41456 = spValue41452;
            ctx.R3 = Memory.Read32(spValue41456);
            ctx.R4 = Memory.Read32(spValue41456 + 4u);
            ctx.R5 = Memory.Read32(spValue41456 + 8u);
            uint var41460 = Memory.Read32(spValue41456 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spValue41456, 4, false);
            ctx.R13 = spValue41452 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var41460, (var41460 & 1) == 1);
            // The normal case is a popped address equal to the caller's return address, which
            // skips the whole switch. Any other value is treated as a computed jump.
            if ((var41460 & 4294967294u) != returnAddress)
            {
                uint pcsxSwitchValue41456 = var41460 & 4294967294u;
                // A popped address that matches a label inside this routine continues execution at
                // that label instead of leaving the routine.
                switch (pcsxSwitchValue41456)
                {
                    case 34262716u: goto L1;
                    case 34262726u: goto L2;
                    case 34262736u: goto L4;
                    case 34262746u: goto L5;
                    case 34262756u: goto L7;
                    case 34262766u: goto L8;
                    case 34262776u: goto L10;
                    case 34262786u: goto L11;
                    case 34262796u: goto L13;
                    case 34262808u: goto L15;
                    case 34262820u: goto L16;
                    default:
                    {
                        // The unsigned subtraction wraps addresses below 34262670 to huge values,
                        // so only 34262670 through 34262843 pass. An address in that range that is
                        // not a known label throws JumpError.
                        if ((var41460 & 4294967294u) - 34262670u < 174u)
                        {
                            throw Recomp.JumpError("FUN_020ACE8C", 34262734, var41460);
                        }
                        // Addresses outside the routine are handed to IndirectJump. TailJump then
                        // receives the link register as it was before that jump, together with
                        // this routine's own return address.
                        uint linkAddress35099 = ctx.R14;
                        Recomp.IndirectJump(ctx, var41460);
                        Recomp.TailJump(ctx, linkAddress35099, returnAddress);
                        break;
                    }
                }
            }
            // 4294967263 clears bit 5 of CPSR, the Thumb state bit, which is then set from bit 0 of
            // the return address.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((var41460 & 1u) << 5), 255);
            return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34262720u, 4, true);
            // Same selection as L1, but the test below is N == V alone. The slot value must be
            // non-negative to keep 35288544, so a slot value of 0 keeps the first constant here.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34262824u);
            ctx.R1 = 35288544u;
            uint var41464 = ctx.R0;
            uint var41468 = 0u;
            uint var41472 = var41464 - var41468;
            ctx.N = (int)var41472 < 0;
            ctx.V = (int)((var41464 ^ var41468) & (var41464 ^ var41472)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34262746u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34262720u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34262828u);
                ctx.R1 = 35288552u;
            }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34262720u, 3, true);
            uint var41476 = ctx.R4;
            uint var41480 = 0u;
            uint var41484 = var41476 + var41480;
            ctx.N = (int)var41484 < 0;
            ctx.Z = var41484 == 0;
            ctx.C = var41484 < var41476;
            ctx.V = (int)((var41476 ^ var41484) & (var41480 ^ var41484)) < 0;
            ctx.R0 = var41484;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34262753u;
            Recomp.PushActiveCall(34262752u);
            FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34262752u))
            {
                return;
            }
            // Same exit as L3, returning 1. Only the resume address and the error location passed
            // to JumpError differ.
            L6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34262752u, 2, true);
            uint var41488 = 1u;
            ctx.N = (int)var41488 < 0;
            ctx.Z = var41488 == 0;
            ctx.R0 = var41488;
            uint spValue41492 = ctx.R13;
            uint spValue41496 = spValue41492;
            ctx.R3 = Memory.Read32(spValue41496);
            ctx.R4 = Memory.Read32(spValue41496 + 4u);
            ctx.R5 = Memory.Read32(spValue41496 + 8u);
            uint var41500 = Memory.Read32(spValue41496 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spValue41496, 4, false);
            ctx.R13 = spValue41492 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var41500, (var41500 & 1) == 1);
            if ((var41500 & 4294967294u) != returnAddress)
            {
                uint pcsxSwitchValue41496 = var41500 & 4294967294u;
                switch (pcsxSwitchValue41496)
                {
                    case 34262716u: goto L1;
                    case 34262726u: goto L2;
                    case 34262736u: goto L4;
                    case 34262746u: goto L5;
                    case 34262756u: goto L7;
                    case 34262766u: goto L8;
                    case 34262776u: goto L10;
                    case 34262786u: goto L11;
                    case 34262796u: goto L13;
                    case 34262808u: goto L15;
                    case 34262820u: goto L16;
                    default:
                    {
                        if ((var41500 & 4294967294u) - 34262670u < 174u)
                        {
                            throw Recomp.JumpError("FUN_020ACE8C", 34262754, var41500);
                        }
                        uint linkAddress35357 = ctx.R14;
                        Recomp.IndirectJump(ctx, var41500);
                        Recomp.TailJump(ctx, linkAddress35357, returnAddress);
                        break;
                    }
                }
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((var41500 & 1u) << 5), 255);
            return;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34262752u, 4, true);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34262824u);
            ctx.R1 = 35288544u;
            uint var41504 = ctx.R0;
            uint var41508 = 0u;
            uint var41512 = var41504 - var41508;
            ctx.N = (int)var41512 < 0;
            ctx.V = (int)((var41504 ^ var41508) & (var41504 ^ var41512)) < 0;
            // N != V after subtracting zero means the slot value is negative, signed. For example,
            // -1 keeps 35288544, while 0 switches to 35288552.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34262766u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34262752u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34262828u);
                ctx.R1 = 35288552u;
            }
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34262752u, 3, true);
            uint var41516 = ctx.R4;
            uint var41520 = 0u;
            uint var41524 = var41516 + var41520;
            ctx.N = (int)var41524 < 0;
            ctx.Z = var41524 == 0;
            ctx.C = var41524 < var41516;
            ctx.V = (int)((var41516 ^ var41524) & (var41520 ^ var41524)) < 0;
            ctx.R0 = var41524;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34262773u;
            Recomp.PushActiveCall(34262772u);
            FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34262772u))
            {
                return;
            }
            L9:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34262752u, 2, true);
            uint var41528 = 1u;
            ctx.N = (int)var41528 < 0;
            ctx.Z = var41528 == 0;
            ctx.R0 = var41528;
            uint spValue41532 = ctx.R13;
            uint spValue41536 = spValue41532;
            ctx.R3 = Memory.Read32(spValue41536);
            ctx.R4 = Memory.Read32(spValue41536 + 4u);
            ctx.R5 = Memory.Read32(spValue41536 + 8u);
            uint var41540 = Memory.Read32(spValue41536 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spValue41536, 4, false);
            ctx.R13 = spValue41532 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var41540, (var41540 & 1) == 1);
            if ((var41540 & 4294967294u) != returnAddress)
            {
                uint pcsxSwitchValue41536 = var41540 & 4294967294u;
                switch (pcsxSwitchValue41536)
                {
                    case 34262716u: goto L1;
                    case 34262726u: goto L2;
                    case 34262736u: goto L4;
                    case 34262746u: goto L5;
                    case 34262756u: goto L7;
                    case 34262766u: goto L8;
                    case 34262776u: goto L10;
                    case 34262786u: goto L11;
                    case 34262796u: goto L13;
                    case 34262808u: goto L15;
                    case 34262820u: goto L16;
                    default:
                    {
                        if ((var41540 & 4294967294u) - 34262670u < 174u)
                        {
                            throw Recomp.JumpError("FUN_020ACE8C", 34262774, var41540);
                        }
                        uint linkAddress35615 = ctx.R14;
                        Recomp.IndirectJump(ctx, var41540);
                        Recomp.TailJump(ctx, linkAddress35615, returnAddress);
                        break;
                    }
                }
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((var41540 & 1u) << 5), 255);
            return;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34262752u, 4, true);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34262824u);
            ctx.R1 = 35288544u;
            uint var41544 = ctx.R0;
            uint var41548 = 0u;
            uint var41552 = var41544 - var41548;
            ctx.N = (int)var41552 < 0;
            ctx.Z = var41552 == 0;
            ctx.V = (int)((var41544 ^ var41548) & (var41544 ^ var41552)) < 0;
            // Z or N != V means the slot value is zero or negative, signed. So 0 and -5 keep
            // 35288544, and 1 switches to 35288552.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34262786u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34262784u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34262828u);
                ctx.R1 = 35288552u;
            }
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34262784u, 3, true);
            uint var41556 = ctx.R4;
            uint var41560 = 0u;
            uint var41564 = var41556 + var41560;
            ctx.N = (int)var41564 < 0;
            ctx.Z = var41564 == 0;
            ctx.C = var41564 < var41556;
            ctx.V = (int)((var41556 ^ var41564) & (var41560 ^ var41564)) < 0;
            ctx.R0 = var41564;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34262793u;
            Recomp.PushActiveCall(34262792u);
            FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34262792u))
            {
                return;
            }
            L12:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34262784u, 2, true);
            uint var41568 = 1u;
            ctx.N = (int)var41568 < 0;
            ctx.Z = var41568 == 0;
            ctx.R0 = var41568;
            uint spValue41572 = ctx.R13;
            uint spValue41576 = spValue41572;
            ctx.R3 = Memory.Read32(spValue41576);
            ctx.R4 = Memory.Read32(spValue41576 + 4u);
            ctx.R5 = Memory.Read32(spValue41576 + 8u);
            uint var41580 = Memory.Read32(spValue41576 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spValue41576, 4, false);
            ctx.R13 = spValue41572 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var41580, (var41580 & 1) == 1);
            if ((var41580 & 4294967294u) != returnAddress)
            {
                uint pcsxSwitchValue41576 = var41580 & 4294967294u;
                switch (pcsxSwitchValue41576)
                {
                    case 34262716u: goto L1;
                    case 34262726u: goto L2;
                    case 34262736u: goto L4;
                    case 34262746u: goto L5;
                    case 34262756u: goto L7;
                    case 34262766u: goto L8;
                    case 34262776u: goto L10;
                    case 34262786u: goto L11;
                    case 34262796u: goto L13;
                    case 34262808u: goto L15;
                    case 34262820u: goto L16;
                    default:
                    {
                        if ((var41580 & 4294967294u) - 34262670u < 174u)
                        {
                            throw Recomp.JumpError("FUN_020ACE8C", 34262794, var41580);
                        }
                        uint linkAddress35873 = ctx.R14;
                        Recomp.IndirectJump(ctx, var41580);
                        Recomp.TailJump(ctx, linkAddress35873, returnAddress);
                        break;
                    }
                }
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((var41580 & 1u) << 5), 255);
            return;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34262784u, 4, true);
            // Here the slot value is passed directly to FUN_020A89F4 as R1, with R4 in R0, and no
            // compare or constant selection.
            ctx.R1 = Loads.Word(ctx.R13);
            uint var41584 = ctx.R4;
            uint var41588 = 0u;
            uint var41592 = var41584 + var41588;
            ctx.N = (int)var41592 < 0;
            ctx.Z = var41592 == 0;
            ctx.C = var41592 < var41584;
            ctx.V = (int)((var41584 ^ var41592) & (var41588 ^ var41592)) < 0;
            ctx.R0 = var41592;
            Scheduler.Cycles += CPUTiming.JumpCycles(34245108u, true);
            ctx.R14 = 34262805u;
            Recomp.PushActiveCall(34262804u);
            FUN_020A89F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34262804u))
            {
                return;
            }
            // Returns 1 after FUN_020A89F4, with the same frame restore and return-address checks
            // as the other exits.
            L14:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34262784u, 2, true);
            uint var41596 = 1u;
            ctx.N = (int)var41596 < 0;
            ctx.Z = var41596 == 0;
            ctx.R0 = var41596;
            uint spValue41600 = ctx.R13;
            uint spValue41604 = spValue41600;
            ctx.R3 = Memory.Read32(spValue41604);
            ctx.R4 = Memory.Read32(spValue41604 + 4u);
            ctx.R5 = Memory.Read32(spValue41604 + 8u);
            uint var41608 = Memory.Read32(spValue41604 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spValue41604, 4, false);
            ctx.R13 = spValue41600 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var41608, (var41608 & 1) == 1);
            if ((var41608 & 4294967294u) != returnAddress)
            {
                uint pcsxSwitchValue41604 = var41608 & 4294967294u;
                switch (pcsxSwitchValue41604)
                {
                    case 34262716u: goto L1;
                    case 34262726u: goto L2;
                    case 34262736u: goto L4;
                    case 34262746u: goto L5;
                    case 34262756u: goto L7;
                    case 34262766u: goto L8;
                    case 34262776u: goto L10;
                    case 34262786u: goto L11;
                    case 34262796u: goto L13;
                    case 34262808u: goto L15;
                    case 34262820u: goto L16;
                    default:
                    {
                        if ((var41608 & 4294967294u) - 34262670u < 174u)
                        {
                            throw Recomp.JumpError("FUN_020ACE8C", 34262806, var41608);
                        }
                        uint linkAddress36131 = ctx.R14;
                        Recomp.IndirectJump(ctx, var41608);
                        Recomp.TailJump(ctx, linkAddress36131, returnAddress);
                        break;
                    }
                }
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((var41608 & 1u) << 5), 255);
            return;
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34262784u, 4, true) + CPUTiming.FetchCycles(34262816u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34262832u);
            ctx.R0 = 34644438u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34262836u);
            ctx.R1 = 34644440u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34262840u);
            ctx.R2 = 34644269u;
            uint var41612 = 233u;
            ctx.N = (int)var41612 < 0;
            ctx.Z = var41612 == 0;
            ctx.R3 = var41612;
            Scheduler.Cycles += CPUTiming.JumpCycles(33611720u, true);
            ctx.R14 = 34262821u;
            Recomp.PushActiveCall(34262820u);
            FUN_0200DFC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34262820u))
            {
                return;
            }
            L16:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34262816u, 2, true);
            uint var41616 = 0u;
            ctx.N = (int)var41616 < 0;
            ctx.Z = var41616 == 0;
            ctx.R0 = var41616;
            uint spValue41620 = ctx.R13;
            uint spValue41624 = spValue41620;
            ctx.R3 = Memory.Read32(spValue41624);
            ctx.R4 = Memory.Read32(spValue41624 + 4u);
            ctx.R5 = Memory.Read32(spValue41624 + 8u);
            uint var41628 = Memory.Read32(spValue41624 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spValue41624, 4, false);
            ctx.R13 = spValue41620 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var41628, (var41628 & 1) == 1);
            if ((var41628 & 4294967294u) != returnAddress)
            {
                uint pcsxSwitchValue41624 = var41628 & 4294967294u;
                switch (pcsxSwitchValue41624)
                {
                    case 34262716u: goto L1;
                    case 34262726u: goto L2;
                    case 34262736u: goto L4;
                    case 34262746u: goto L5;
                    case 34262756u: goto L7;
                    case 34262766u: goto L8;
                    case 34262776u: goto L10;
                    case 34262786u: goto L11;
                    case 34262796u: goto L13;
                    case 34262808u: goto L15;
                    case 34262820u: goto L16;
                    default:
                    {
                        if ((var41628 & 4294967294u) - 34262670u < 174u)
                        {
                            throw Recomp.JumpError("FUN_020ACE8C", 34262822, var41628);
                        }
                        uint linkAddress36389 = ctx.R14;
                        Recomp.IndirectJump(ctx, var41628);
                        Recomp.TailJump(ctx, linkAddress36389, returnAddress);
                        break;
                    }
                }
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((var41628 & 1u) << 5), 255);
        }
    }
}
