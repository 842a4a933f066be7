/*
 * Computes a small result code in R0 from two guest tables by running a guest routine as a state
 * machine over the emulated registers and flags in ctx, guest memory and the Scheduler cycle
 * counter. The routine saves R3, R4, R5 and LR on the guest stack and calls FUN_0207FCC8 with R1 =
 * 1. It then sums bytes picked through the nonzero halfwords of a 35-entry table, passes the sum
 * and the count to FUN_020185E8, and subtracts a halfword picked by a signed byte index. The
 * signed difference is bucketed into 2, 1, 0 or 3, and ReturnFrom pops the frame. The local
 * `block` carries control between cases, and pending-resume checks let execution re-enter at a
 * call return point or a branch target.
 */
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Recomp = LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0207FD48(LibRecomp.RecompContext ctx)
            {
                // Block identifiers for the switch below. Done ends the dispatch loop, and the
                // others each stand for one guest basic block.
                const int Done = -1;
                const int Entry = 0;
                const int AfterSetup = 1;
                const int SumLoop = 2;
                const int SumNext = 3;
                const int AfterAdjust = 4;
                const int CheckMiddle = 5;
                const int CheckLow = 6;
                const int ReturnR1 = 7;
                const int ReturnThree = 8;

                Recomp.NoteEntry(34078024u);
                // Bit 0 only marks Thumb state, so it is cleared here so that ReturnFrom can
                // compare popped targets against the caller's address.
                uint returnAddress = ctx.R14 & 4294967294u;

                // Maps branch-target guest addresses inside this routine to their blocks.
                // AfterSetup and AfterAdjust are left out because they are only reached as call
                // return points, and any unlisted address yields Done.
                int BlockAt(uint address)
                {
                    switch (address)
                    {
                        case 34078042u: return SumLoop;
                        case 34078056u: return SumNext;
                        case 34078096u: return CheckMiddle;
                        case 34078104u: return CheckLow;
                        case 34078112u: return ReturnR1;
                        case 34078116u: return ReturnThree;
                        default: return Done;
                    }
                }

                // Sets N and Z from the value and leaves C and V untouched, as a flag-setting move
                // of an immediate does.
                uint MoveWithFlags(uint value)
                {
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    return value;
                }

                // Pops the four words that Entry pushed, so R3 comes from sp, R4 from sp+4, R5
                // from sp+8 and the target from sp+12, then releases the 16 bytes. `site` is the
                // guest address of the popping instruction, and it is used only in the jump error.
                int ReturnFrom(uint site)
                {
                    uint frame = ctx.R13;
                    ctx.R3 = Memory.Read32(frame);
                    ctx.R4 = Memory.Read32(frame + 4u);
                    ctx.R5 = Memory.Read32(frame + 8u);
                    uint target = Memory.Read32(frame + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, false);
                    ctx.R13 = frame + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    uint targetAddress = target & 4294967294u;
                    // A target equal to the caller's return address is the normal exit and skips
                    // straight to the CPSR update.
                    if (targetAddress != returnAddress)
                    {
                        int next = BlockAt(targetAddress);
                        if (next != Done)
                        {
                            return next;
                        }
                        // Unsigned wraparound turns this into one range test for 34078026 ≤ target
                        // < 34078136, which is this routine's own body. A target in that range
                        // that is not a known block start raises an error rather than jumping.
                        if (targetAddress - 34078026u < 110u)
                        {
                            throw Recomp.JumpError("FUN_0207FD48", site, target);
                        }
                        uint linkRegister = ctx.R14;
                        // A target outside the routine is run through an indirect jump and then
                        // handed to TailJump along with the saved link register and the caller's
                        // address.
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkRegister, returnAddress);
                    }
                    // Bit 5 of CPSR is the Thumb state bit; it is taken from bit 0 of the popped target.
                    ctx.WriteCPSR(ctx.CPSR & 4294967263u | (target & 1u) << 5, 255);
                    return Done;
                }

                // Execution starts at Entry unless a pending resume matches one of this routine's
                // resume addresses. If none of them matches, it still starts at Entry.
                int block = Entry;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34078032u)) block = AfterSetup;
                    else if (Recomp.TakePendingResume(34078042u)) block = SumLoop;
                    else if (Recomp.TakePendingResume(34078056u)) block = SumNext;
                    else if (Recomp.TakePendingResume(34078070u)) block = AfterAdjust;
                    else if (Recomp.TakePendingResume(34078096u)) block = CheckMiddle;
                    else if (Recomp.TakePendingResume(34078104u)) block = CheckLow;
                    else if (Recomp.TakePendingResume(34078112u)) block = ReturnR1;
                    else if (Recomp.TakePendingResume(34078116u)) block = ReturnThree;
                }

                while (block != Done)
                {
                    switch (block)
                    {
                        case Entry:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34078016u, 4, true);
                            Recomp.NoteBlock(ctx, 34078024u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 34078024u);
                            }
                            // Pre-decrements by 16 and stores R3, R4, R5 and LR in ascending
                            // order. This layout must match the offsets that ReturnFrom reads.
                            uint stackPointer = ctx.R13 - 16u;
                            Memory.Write32(stackPointer, ctx.R3);
                            Memory.Write32(stackPointer + 4u, ctx.R4);
                            Memory.Write32(stackPointer + 8u, ctx.R5);
                            Memory.Write32(stackPointer + 12u, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 4, true);
                            ctx.R13 = stackPointer;
                            ctx.R1 = MoveWithFlags(1u);
                            Scheduler.Cycles += CPUTiming.JumpCycles(34077896u, true);
                            // An odd return address records a Thumb-state return to AfterSetup's
                            // guest address.
                            ctx.R14 = 34078033u;
                            Recomp.PushActiveCall(34078032u);
                            Funcs.FUN_0207FCC8(ctx);
                            Recomp.PopActiveCall();
                            // When unwinding is in progress and the resume point is not this call
                            // site, the method returns at once and leaves ctx as it is.
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34078032u))
                            {
                                return;
                            }
                            block = AfterSetup;
                            break;
                        }
                        case AfterSetup:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34078016u, 5, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34078120u);
                            // R4 is the byte table and R5 is the halfword table for the loop. R0
                            // is the running sum, R1 the count of nonzero entries and R2 the
                            // index.
                            ctx.R4 = 34537412u;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34078124u);
                            ctx.R5 = 35277032u;
                            ctx.R0 = 0u;
                            ctx.R1 = 0u;
                            ctx.R2 = 0u;
                            block = SumLoop;
                            break;
                        }
                        case SumLoop:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34078016u, 3, true) + CPUTiming.FetchCycles(34078048u, 1, true);
                            Recomp.NoteBlock(ctx, 34078042u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 34078042u);
                            }
                            // The index is doubled because the entries are halfwords. For example,
                            // index 3 reads R5 + 6.
                            ctx.R3 = ctx.R2 << 1;
                            ctx.R3 = Loads.Halfword(ctx.R5 + ctx.R3);
                            // Only Z is updated. A zero halfword skips the byte load and leaves
                            // the sum and count unchanged.
                            ctx.Z = ctx.R3 == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34078056u, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34078048u, 3, true);
                                // The nonzero halfword itself is used as the byte offset into the
                                // R4 table.
                                ctx.R3 = Memory.Read8(ctx.R4 + ctx.R3);
                                ctx.R1 = ctx.R1 + 1u;
                                ctx.R0 = ctx.R0 + ctx.R3;
                            }
                            block = SumNext;
                            break;
                        }
                        case SumNext:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34078048u, 3, true);
                            ctx.R2 = ctx.R2 + 1u;
                            uint index = ctx.R2;
                            // This is a signed compare against 35, where N != V means index < 35.
                            // Index 34 gives a difference of −1 (N set, V clear) and loops again.
                            // Index 35 gives 0 and falls out, so indices 0 through 34 are visited.
                            uint indexDiff = index - 35u;
                            ctx.N = (int)indexDiff < 0;
                            ctx.V = (int)((index ^ 35u) & (index ^ indexDiff)) < 0;
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34078042u, true);
                                block = SumLoop;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(34078048u, 2, true);
                            // The count can only range from 0 to 35, so the signed test count < 1
                            // holds only when every halfword was zero, and in that case the
                            // routine returns 3.
                            uint count = ctx.R1;
                            uint countDiff = count - 1u;
                            ctx.N = (int)countDiff < 0;
                            ctx.Z = countDiff == 0u;
                            ctx.C = count >= 1u;
                            ctx.V = (int)((count ^ 1u) & (count ^ countDiff)) < 0;
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34078116u, true);
                                block = ReturnThree;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(34078048u, 2, true);
                            // R0 still holds the sum and R1 the count as arguments to
                            // FUN_020185E8. R0 afterwards is whatever that call leaves there.
                            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
                            ctx.R14 = 34078071u;
                            Recomp.PushActiveCall(34078070u);
                            Funcs.FUN_020185E8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34078070u))
                            {
                                return;
                            }
                            block = AfterAdjust;
                            break;
                        }
                        case AfterAdjust:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34078048u, 5, true) + CPUTiming.FetchCycles(34078080u, 6, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34078128u);
                            ctx.R2 = 35256308u;
                            ctx.R1 = 0u;
                            // The byte is sign-extended, so a stored 0xFF becomes −1, and the
                            // multiply by 112 then wraps to an offset of −112 from the halfword
                            // table base.
                            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
                            ctx.R2 = 112u;
                            ctx.R4 = ctx.R3;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34078132u);
                            ctx.R3 = 35261404u;
                            ctx.R4 = ctx.R2 * ctx.R4;
                            ctx.R3 = Loads.Halfword(ctx.R3 + ctx.R4);
                            // The difference is then bucketed by signed compares: 6 or more
                            // returns 2, 3 to 5 returns 1, and lower values go on to CheckLow.
                            ctx.R0 = ctx.R0 - ctx.R3;
                            uint total = ctx.R0;
                            uint totalDiff = total - 6u;
                            ctx.N = (int)totalDiff < 0;
                            ctx.C = total >= 6u;
                            ctx.V = (int)((total ^ 6u) & (total ^ totalDiff)) < 0;
                            // N != V means the signed result is below 6. For example, R0 = 4 gives
                            // a difference of −2 and branches to CheckMiddle.
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34078096u, true);
                                block = CheckMiddle;
                                break;
                            }
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34078080u, 2, true);
                            ctx.R0 = MoveWithFlags(2u);
                            block = ReturnFrom(34078094u);
                            break;
                        }
                        case CheckMiddle:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34078080u, 2, true);
                            uint total = ctx.R0;
                            uint totalDiff = total - 3u;
                            ctx.N = (int)totalDiff < 0;
                            ctx.C = total >= 3u;
                            ctx.V = (int)((total ^ 3u) & (total ^ totalDiff)) < 0;
                            // This is reached only when R0 < 6, so the fall-through covers 3 to 5
                            // and branches below 3.
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34078104u, true);
                                block = CheckLow;
                                break;
                            }
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34078080u, 2, true);
                            ctx.R0 = MoveWithFlags(1u);
                            block = ReturnFrom(34078102u);
                            break;
                        }
                        case CheckLow:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34078080u, 3, true);
                            // On the path from AfterAdjust, R2 still holds 112, so the limit
                            // becomes 112 − 115 = 0xFFFFFFFD, which is −3 as a signed value.
                            ctx.R2 = ctx.R2 - 115u;
                            uint total = ctx.R0;
                            uint limit = ctx.R2;
                            uint totalDiff = total - limit;
                            ctx.N = (int)totalDiff < 0;
                            ctx.Z = totalDiff == 0u;
                            ctx.V = (int)((total ^ limit) & (total ^ totalDiff)) < 0;
                            // Signed greater-than: R0 > −3, for example −2 to 2, keeps R1 as the 0
                            // set in AfterAdjust, while R0 ≤ −3 loads 3 into R1.
                            if (!ctx.Z && ctx.N == ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34078112u, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34078080u, 1, true);
                                ctx.R1 = 3u;
                            }
                            block = ReturnR1;
                            break;
                        }
                        case ReturnR1:
                        {
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34078112u, 2, true);
                            uint source = ctx.R1;
                            // Adding zero with flags copies R1 into R0. C comes out clear, and N
                            // and Z follow the value, as the flag-setting add they stand for.
                            uint result = source + 0u;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < source;
                            ctx.V = (int)((source ^ result) & (0u ^ result)) < 0;
                            ctx.R0 = result;
                            block = ReturnFrom(34078114u);
                            break;
                        }
                        case ReturnThree:
                        {
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34078112u, 2, true);
                            // This is also the result when the halfword table held no nonzero
                            // entries.
                            ctx.R0 = MoveWithFlags(3u);
                            block = ReturnFrom(34078118u);
                            break;
                        }
                        // No state maps to this case, but it still stops the loop rather than
                        // spinning.
                        default:
                        {
                            block = Done;
                            break;
                        }
                    }
                }
            }
        }
    }
}
