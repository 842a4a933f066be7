/*
 * Copies a zero-terminated string of 16-bit units from the address in R0 into a fixed buffer at
 * 0x219C248, then stores a zero halfword after the copied units. If R0 is zero, it only clears the
 * buffer's first unit. Along the way it updates the ARM flags and the cycle count, and when Recomp
 * reports a pending resume it can restart at a block start. On return it sets the CPSR Thumb bit
 * from bit 0 of the link register.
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
            public static void FUN_0205C6B0(RecompContext ctx)
            {
                Recomp.NoteEntry(33932976u);
                // The caller's return address, with the Thumb bit cleared, is kept here. Each exit
                // compares R14 against it to tell a plain return from a jump somewhere else.
                uint _returnPcCpsrBase0 = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume that matches one of these block addresses sends control
                // straight to that label. This skips the entry cycle count and the null check.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33932986u))
                    {
                        goto LAB_0205c6ba;
                    }

                    if (Recomp.TakePendingResume(33932990u))
                    {
                        goto LAB_0205c6be;
                    }

                    if (Recomp.TakePendingResume(33933002u))
                    {
                        goto LAB_0205c6ca;
                    }

                    if (Recomp.TakePendingResume(33933008u))
                    {
                        goto LAB_0205c6d0;
                    }
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(33932960u, 2, true);
                Recomp.NoteBlock(ctx, 33932976u);
                // Pending events run once the added cycles reach the next event deadline. The same
                // check is repeated at each block start.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33932976u);
                }

                // This is ARM CMP R0,#0. A zero source pointer skips the copy and goes to the
                // block that clears the buffer head.
                uint sub_a = ctx.R0;
                uint sub_b = 0u;
                uint sub_r = sub_a - sub_b;
                ctx.Z = sub_r == 0u;
                ctx.C = sub_a >= sub_b;
                ctx.V = ((int)((sub_a ^ sub_b) & (sub_a ^ sub_r)) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33933008u, true);
                    goto LAB_0205c6d0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33932960u, 3, true);
                // R2 is decremented before each copy, so at most 15 units are copied. For example,
                // a 20-unit string copies units 0 to 14, and R2 reaches zero with R3 at 0x219C266,
                // where the zero is then written.
                ctx.R2 = 0x10u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33933016u);
                ctx.R3 = 0x219C248u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33932990u, true);
                goto LAB_0205c6be;
            LAB_0205c6ba:
                Scheduler.Cycles += CPUTiming.FetchCycles(33932960u, 2, true);
                Recomp.NoteBlock(ctx, 33932986u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33932986u);
                }

                // Both pointers move on by one halfword, but only after a nonzero unit was copied.
                ctx.R3 = ctx.R3 + 2u;
                ctx.R0 = ctx.R0 + 2u;
            LAB_0205c6be:
                Scheduler.Cycles += CPUTiming.FetchCycles(33932960u, 1, true) + CPUTiming.FetchCycles(33932992u, 1, true);
                uint sub_a2 = ctx.R2;
                uint sub_b2 = 1u;
                // This is SUBS R2,#1. When it reaches zero, copying ends without reading another
                // unit.
                uint sub_r2 = sub_a2 - sub_b2;
                ctx.Z = sub_r2 == 0u;
                ctx.C = sub_a2 >= sub_b2;
                ctx.V = ((int)((sub_a2 ^ sub_b2) & (sub_a2 ^ sub_r2)) < 0);
                ctx.R2 = sub_r2;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33933002u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33932992u, 4, true);
                    // The unit is stored before it is tested, so the zero terminator is also
                    // copied. R3 is not advanced after it, so the zero written at LAB_0205c6ca
                    // falls on that same slot.
                    ctx.R1 = Loads.Halfword(ctx.R0);
                    Memory.Write16(ctx.R3, (ushort)ctx.R1);
                    uint sub_a3 = ctx.R1;
                    uint sub_b3 = 0u;
                    uint sub_r3 = sub_a3 - sub_b3;
                    ctx.Z = sub_r3 == 0u;
                    ctx.C = sub_a3 >= sub_b3;
                    ctx.V = ((int)((sub_a3 ^ sub_b3) & (sub_a3 ^ sub_r3)) < 0);
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33932986u, true);
                        goto LAB_0205c6ba;
                    }
                }

            LAB_0205c6ca:
                Scheduler.Cycles += CPUTiming.FetchCycles(33932992u, 3, true);
                // MOVS clears R0, so this path returns zero. It sets N and Z and leaves C and V as
                // they were.
                uint mov_val = 0u;
                ctx.N = ((int)mov_val < 0);
                ctx.Z = mov_val == 0u;
                ctx.R0 = mov_val;
                Memory.Write16(ctx.R3, (ushort)ctx.R0);
                uint jumpTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                {
                    uint _retPc = jumpTarget & 0xFFFFFFFEu;
                    // A target that starts a block of this routine goes to its label. A target
                    // within 0x0205C6B2 to 0x0205C6DF that is not a block start throws. Any other
                    // target is handed to IndirectJump and then TailJump.
                    if (_retPc != _returnPcCpsrBase0)
                    {
                        switch (_retPc)
                        {
                            case 0x0205c6ba: goto LAB_0205c6ba;
                            case 0x0205c6be: goto LAB_0205c6be;
                            case 0x0205c6ca: goto LAB_0205c6ca;
                            case 0x0205c6d0: goto LAB_0205c6d0;
                            default:
                                if (_retPc is >= 0x0205c6b2 and < 0x0205c6e0)
                                    throw Recomp.JumpError("FUN_0205C6B0", 0x0205c6ceu, jumpTarget);
                                break;
                        }
                        uint __previousLinkReg3 = ctx.R14;
                        Recomp.IndirectJump(ctx, jumpTarget);
                        Recomp.TailJump(ctx, __previousLinkReg3, _returnPcCpsrBase0);
                    }
                }
                // CPSR bit 5 is taken from bit 0 of R14, so the caller continues in the
                // instruction state encoded in its return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                return;

            LAB_0205c6d0:
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33932992u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33933020u);
                    // 0x219C238 plus 16 is the buffer start 0x219C248. So a null input zeroes only
                    // the first unit, and R0 is returned as 0x219C238 rather than zero.
                    ctx.R0 = 0x219C238u;
                    uint mov_val2 = 0u;
                    ctx.N = ((int)mov_val2 < 0);
                    ctx.Z = mov_val2 == 0u;
                    ctx.R1 = mov_val2;
                    Memory.Write16(ctx.R0 + 16u, (ushort)ctx.R1);
                    uint jumpTarget2 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget2, (jumpTarget2 & 1) != 0);
                    if ((jumpTarget2 & 0xFFFFFFFEu) == _returnPcCpsrBase0)
                        goto LAB_0205c73e;
                    uint _retPc2 = jumpTarget2 & 0xFFFFFFFEu;
                    switch (_retPc2)
                    {
                        case 0x0205c6ba:
                            goto LAB_0205c6ba;
                        case 0x0205c6be:
                            goto LAB_0205c6be;
                        case 0x0205c6ca:
                            goto LAB_0205c6ca;
                        case 0x0205c6d0:
                            // Continuing reruns this block when the jump targets its own start.
                            continue;
                    }
                    if (_retPc2 is >= 0x0205c6b2 and < 0x0205c6e0)
                        throw Recomp.JumpError("FUN_0205C6B0", 0x0205c6d6u, jumpTarget2);
                    uint __previousLinkReg4 = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget2);
                    Recomp.TailJump(ctx, __previousLinkReg4, _returnPcCpsrBase0);
                    break;
                } while (true);
            // Shared exit for the normal return taken from the null-pointer path.
            LAB_0205c73e:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
        }
    }
}
