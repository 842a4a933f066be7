/*
 * Scans a zero-terminated byte sequence for either of the values 0x2F and 0x5C. It returns R0 = 1
 * as soon as the character in R2 equals one of them, and R0 = 0 when a zero byte comes first. The
 * first test uses R2 as the caller left it. Each later pass increments the index R1 and loads the
 * sign-extended byte at R0 + R1 before testing again. Both exits return through R14, set the Thumb
 * bit from its low bit, and charge the cycles of each block to Scheduler.Cycles.
 */
using System;
using System.Runtime;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020D09E4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20D09E4u);
                // Entry return address with the Thumb bit cleared; an exit whose R14 differs from
                // it is handled as an indirect jump rather than a plain return.
                uint guestReturnAddress = ctx.R14 & 0XFFFFFFFEu;
                // When re-entered after an unwind, execution continues at the pending resume point
                // inside this function instead of starting at the first compare.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x20D09ECu)) goto Resume_0x20D09EC;
                    if (Recomp.TakePendingResume(0x20D09F0u)) goto Resume_0x20D09F0;
                }
                Resume_0x20D09E4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20D09E0u, 2, true);
                Recomp.NoteBlock(ctx, 0x20D09E4u);
                // The scan loop jumps back to this label, so pending scheduler events get a chance
                // to run once per byte whenever the cycle count has reached the next event.
                if ((Scheduler.Cycles >= Scheduler.NextEvent)) Recomp.HandleEvents(ctx, 0x20D09E4u);
                // Flags follow a compare of R2 with 0x2F: Z when equal, C when no borrow occurs,
                // and V from the sign of (a ^ b) & (a ^ diff), which is negative only for signed
                // overflow; e.g. R2 = 0x2F gives diff 0, so Z and C are set and the return-1 path
                // is taken.
                uint cmp_0 = ctx.R2;
                uint cmp_1 = 0x2fu;
                uint diff_0 = (cmp_0 - cmp_1);
                ctx.Z = (diff_0 == 0u);
                ctx.C = (cmp_0 >= cmp_1);
                int overflowIn_0 = (int)((cmp_0 ^ cmp_1) & (cmp_0 ^ diff_0));
                ctx.V = (overflowIn_0 < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20D09ECu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20D09E0u, 2, true);
                    // Second compare, against 0x5C; a match falls through to the return-1 path and
                    // anything else moves on to the next byte.
                    uint cmp_2 = ctx.R2;
                    uint cmp_3 = 0x5cu;
                    uint diff_1 = (cmp_2 - cmp_3);
                    ctx.Z = (diff_1 == 0u);
                    ctx.C = (cmp_2 >= cmp_3);
                    int overflowIn_1 = (int)((cmp_2 ^ cmp_3) & (cmp_2 ^ diff_1));
                    ctx.V = (overflowIn_1 < 0);
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20D09F0u, true);
                        goto Resume_0x20D09F0;
                    }
                }
                Resume_0x20D09EC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20D09E0u, 2, true);
                // Match found: R0 = 1, with N and Z both clear as a move of 1 leaves them.
                uint val_0 = 0x1u;
                ctx.N = ((int)val_0 < 0);
                ctx.Z = (val_0 == 0u);
                ctx.R0 = val_0;
                uint returnAddress_0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress_0, (returnAddress_0 & 0x1u) != 0u);
                // R14 no longer matches the entry return address: targets that are labels of this
                // function are reached by goto, and others go through Recomp.IndirectJump and then
                // Recomp.TailJump.
                if ((returnAddress_0 & 0xFFFFFFFEu) != guestReturnAddress)
                {
                    switch (returnAddress_0 & 0xfffffffeu)
                    {
                        case 0x20d09ecu:
                            goto Resume_0x20D09EC;
                        case 0x20d09f0u:
                            goto Resume_0x20D09F0;
                        default:
                        {
                            // One unsigned compare covers 0x20D09E6 to 0x20D09FB because lower
                            // addresses wrap; e.g. 0x20D09E0 − 0x20D09E6 is 0xFFFFFFFA, which is
                            // not below 22. Non-label targets in that range raise a jump error.
                            if ((returnAddress_0 & 0xFFFFFFFEu) - 0x20D09E6u < 22u)
                                throw Recomp.JumpError("FUN_020D09E4", 0x20D09EEu, returnAddress_0);
                            break;
                        }
                    }
                    uint tailReturnAddress_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress_0);
                    Recomp.TailJump(ctx, tailReturnAddress_0, guestReturnAddress);
                }
                // Sets or clears CPSR bit 5, the Thumb state bit, from bit 0 of R14, as an
                // interworking return does.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                return;
                Resume_0x20D09F0:
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20D09E0u, 4, true);
                    // R1 is advanced before the load, so the first byte read here is one past the
                    // index the caller passed.
                    ctx.R1 = ctx.R1 + 1u;
                    uint nextAddress_0 = ctx.R0 + ctx.R1;
                    // The byte is sign-extended: 0x80–0xFF become 0xFFFFFF80–0xFFFFFFFF, which are
                    // nonzero and never equal 0x2F or 0x5C, so they keep the scan going.
                    ctx.R2 = (uint)(sbyte)Memory.Read8(nextAddress_0);
                    uint cmp_4 = ctx.R2;
                    uint cmp_5 = 0x0u;
                    uint diff_2 = (cmp_4 - cmp_5);
                    ctx.Z = (diff_2 == 0u);
                    ctx.C = (cmp_4 >= cmp_5);
                    int overflowIn_2 = (int)((cmp_4 ^ cmp_5) & (cmp_4 ^ diff_2));
                    ctx.V = (overflowIn_2 < 0);
                    // A nonzero byte returns to the entry compare with that byte in R2; only a
                    // zero byte leaves the loop.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20D09E4u, true);
                        goto Resume_0x20D09E4;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20D09E0u, 2, true);
                    // Terminator reached with no match: R0 = 0.
                    uint val_1 = 0x0u;
                    ctx.N = ((int)val_1 < 0);
                    ctx.Z = (val_1 == 0u);
                    ctx.R0 = val_1;
                    uint returnAddress_1 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress_1, (returnAddress_1 & 0x1u) != 0u);
                    if ((returnAddress_1 & 0xFFFFFFFEu) != guestReturnAddress)
                    {
                        switch (returnAddress_1 & 0xfffffffeu)
                        {
                            case 0x20d09ecu:
                                goto Resume_0x20D09EC;
                            case 0x20d09f0u:
                                goto Resume_0x20D09F0;
                            default:
                            {
                                if ((returnAddress_1 & 0xFFFFFFFEu) - 0x20D09E6u < 22u)
                                    throw Recomp.JumpError("FUN_020D09E4", 0x20D09FAu, returnAddress_1);
                                break;
                            }
                        }
                        uint tailReturnAddress_1 = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress_1);
                        Recomp.TailJump(ctx, tailReturnAddress_1, guestReturnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                return;
            }
        }
    }
}
