/*
 * Computes an address in the 0x06000000 region from fields read at 0x04000000 and 0x0400000C,
 * returns it in R0, and charges ARM-state cycle costs along the way. The low three bits of the
 * word at 0x04000000 select a result through a jump table. Values 0 to 4 give 0x06000000 plus bits
 * 27–29 shifted left 16 plus halfword bits 8–12 shifted left 11. Value 5 gives the same unless
 * halfword bit 7 is set, in which case it uses bits 8–12 shifted left 14 alone. Value 6 gives
 * 0x06000000 and value 7 gives 0. Every exit charges a return branch, returns through R14 and
 * copies R14 bit 0 into CPSR bit 5.
 */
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
            // Address: 0x02001DB0, size: 0x84 bytes
            public static void FUN_02001DB0(RecompContext ctx)
            {
                // Entry is recorded before the resume check, so both fresh and resumed calls are
                // noted.
                Recomp.NoteEntry(0x02001DB0);
                // LR keeps the return address seen at entry, with bit 0 cleared; each exit
                // compares R14 against it to tell a plain return from a changed return target.
                uint LR = ctx.R14 & ~1u;
                // When a resume is pending, the first address that TakePendingResume accepts wins
                // and control jumps straight to that label, skipping entry timing and the event
                // check; if none matches, execution starts from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02001DE4)) goto loc_02001DE4;
                    if (Recomp.TakePendingResume(0x02001DE8)) goto loc_02001DE8;
                    if (Recomp.TakePendingResume(0x02001DEC)) goto loc_02001DEC;
                    if (Recomp.TakePendingResume(0x02001DF0)) goto loc_02001DF0;
                    if (Recomp.TakePendingResume(0x02001DF4)) goto loc_02001DF4;
                    if (Recomp.TakePendingResume(0x02001DF8)) goto loc_02001DF8;
                    if (Recomp.TakePendingResume(0x02001DFC)) goto loc_02001DFC;
                    if (Recomp.TakePendingResume(0x02001E00)) goto loc_02001E00;
                    if (Recomp.TakePendingResume(0x02001E0C)) goto loc_02001E0C;
                    if (Recomp.TakePendingResume(0x02001E24)) goto loc_02001E24;
                    if (Recomp.TakePendingResume(0x02001E2C)) goto loc_02001E2C;
                }
                // Fetch cycles for the entry block are charged before the event check, so
                // HandleEvents sees their cost.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001DA0, 4, false) + CPUTiming.FetchCycles(0x02001DC0, 8, false);
                Recomp.NoteBlock(ctx, 0x02001DB0);
                // Due scheduler events run before any register of this body is computed.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02001DB0);

                ctx.R0 = 0x04000000;
                // The word at 0x04000000 is read twice: R1 keeps it for the three-bit selector and
                // R0 for the field in bits 27–29.
                ctx.R1 = Word(ctx.R0);
                // R3 keeps the halfword at 0x0400000C for the whole function; the selector 5 path
                // later tests its bit 7.
                ctx.R3 = Halfword((ctx.R0 + 12));
                ctx.R0 = Word(ctx.R0);
                ctx.R12 = ctx.R1 & 0x07u;
                ctx.R0 = ctx.R0 & 0x38000000u;
                // R1 becomes bits 27–29 as a value from 0 to 7; R2 = R1 << 16 then adds a multiple
                // of 0x10000 to the base.
                ctx.R1 = ctx.R0 >> 27;
                ctx.R0 = ctx.R3 & 0x00001F00u;
                ctx.R2 = ctx.R1 << 16;
                // This is a compare of R12 with 6 that sets all four flags, though only C and Z
                // are read below.
                uint cmp_02001DD8 = ctx.R12 - 6u;
                ctx.N = (int)cmp_02001DD8 < 0;
                ctx.Z = cmp_02001DD8 == 0;
                ctx.C = ctx.R12 >= 6u;
                ctx.V = (int)((ctx.R12 ^ 6u) & (ctx.R12 ^ cmp_02001DD8)) < 0;
                // R1 now holds halfword bits 8–12, from 0 to 31, ready for the target blocks.
                ctx.R1 = ctx.R0 >> 8;
                // This is an unsigned lower-or-same test: selectors 0 to 6 use the table, and 7
                // falls through to the block that returns 0.
                if (!ctx.C || ctx.Z)
                {
                    // Each table slot is 4 bytes, so selector 5 gives 0x02001DE4 + 20 =
                    // 0x02001DF8.
                    uint pc_02001DDC = 0x02001DE4 + (ctx.R12 << 2);
                    Scheduler.Cycles += CPUTiming.JumpCycles(pc_02001DDC, false);
                    switch (pc_02001DDC & ~1u)
                    {
                        case 0x02001DE4: goto loc_02001DE4;
                        case 0x02001DE8: goto loc_02001DE8;
                        case 0x02001DEC: goto loc_02001DEC;
                        case 0x02001DF0: goto loc_02001DF0;
                        case 0x02001DF4: goto loc_02001DF4;
                        case 0x02001DF8: goto loc_02001DF8;
                        case 0x02001DFC: goto loc_02001DFC;
                        // R12 is at most 6 here, so each value maps to a case; any other target
                        // raises SwitchError naming the branch at 0x02001DDC.
                        default: throw Recomp.SwitchError("FUN_02001DB0", 0x02001DDC, pc_02001DDC);
                    }
                }
                // The selector 7 path charges one fetch plus the branch to the zero-result block.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001DE0, 1, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001E2C, false);
                goto loc_02001E2C;
            // Selectors 0 to 4 each charge one fetch and a branch, then share the block at
            // 0x02001E00.
            loc_02001DE4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001DE0, 1, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001E00, false);
                goto loc_02001E00;
            loc_02001DE8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001DE0, 1, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001E00, false);
                goto loc_02001E00;
            loc_02001DEC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001DE0, 1, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001E00, false);
                goto loc_02001E00;
            loc_02001DF0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001DE0, 1, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001E00, false);
                goto loc_02001E00;
            loc_02001DF4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001DE0, 1, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001E00, false);
                goto loc_02001E00;
            // Selector 5 branches to the bit 7 test at 0x02001E0C.
            loc_02001DF8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001DE0, 1, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001E0C, false);
                goto loc_02001E0C;
            // Selector 6 branches to the block that returns the plain base 0x06000000.
            loc_02001DFC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001DE0, 1, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001E24, false);
                goto loc_02001E24;
            loc_02001E00:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001E00, 3, false);
                // Example: bits 27–29 = 1 and bits 8–12 = 2 give R2 = 0x10000 and R1 = 2, so R0 =
                // 0x06000000 + 0x10000 + 0x1000 = 0x06011000.
                ctx.R0 = ctx.R2 + 0x06000000u;
                ctx.R0 = ctx.R0 + (ctx.R1 << 11);
                // The return branch is charged with its Thumb flag taken from bit 0 of R14.
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                // This body never writes R14, so the dispatch below runs only when R14 has changed
                // since entry; a target that matches a label continues there.
                if ((ctx.R14 & ~1u) != LR)
                {
                    switch (ctx.R14 & ~1u)
                    {
                        case 0x02001DE4: goto loc_02001DE4;
                        case 0x02001DE8: goto loc_02001DE8;
                        case 0x02001DEC: goto loc_02001DEC;
                        case 0x02001DF0: goto loc_02001DF0;
                        case 0x02001DF4: goto loc_02001DF4;
                        case 0x02001DF8: goto loc_02001DF8;
                        case 0x02001DFC: goto loc_02001DFC;
                        case 0x02001E00: goto loc_02001E00;
                        case 0x02001E0C: goto loc_02001E0C;
                        case 0x02001E24: goto loc_02001E24;
                        case 0x02001E2C: goto loc_02001E2C;
                        default:
                            // A target inside this function's range that matches no label raises
                            // JumpError; a target outside it runs through IndirectJump, then
                            // TailJump with the entry LR.
                            if ((ctx.R14 & ~1u) is >= 0x02001DB2 and < 0x02001E34)
                                throw Recomp.JumpError("FUN_02001DB0", 0x02001E08, ctx.R14);
                            uint sp_LR_02001E08 = ctx.R14;
                            Recomp.IndirectJump(ctx, ctx.R14);
                            Recomp.TailJump(ctx, sp_LR_02001E08, LR);
                            break;
                    }
                }
                // CPSR bit 5, the Thumb state bit, is set from R14 bit 0, and the value passed
                // keeps every other CPSR bit, so the caller resumes in the state its return
                // address encodes.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            loc_02001E0C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001E00, 5, false) + CPUTiming.FetchCycles(0x02001E20, 1, false);
                ctx.N = false;
                // Z is set when halfword bit 7 is clear; each conditional line below runs on only
                // one of the two branches.
                ctx.Z = (ctx.R3 & 0x00000080u) == 0;
                // With bit 7 set, R0 = 0x06000000 + (bits 8–12 << 14), so bits 8–12 = 3 give
                // 0x0600C000 and bits 27–29 play no part.
                if (!ctx.Z) ctx.R0 = ctx.R1 << 14;
                if (!ctx.Z) ctx.R0 = ctx.R0 + 0x06000000u;
                // With bit 7 clear, R0 is the same sum as in the 0x02001E00 block.
                if (ctx.Z) ctx.R0 = ctx.R2 + 0x06000000u;
                if (ctx.Z) ctx.R0 = ctx.R0 + (ctx.R1 << 11);
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != LR)
                {
                    switch (ctx.R14 & ~1u)
                    {
                        case 0x02001DE4: goto loc_02001DE4;
                        case 0x02001DE8: goto loc_02001DE8;
                        case 0x02001DEC: goto loc_02001DEC;
                        case 0x02001DF0: goto loc_02001DF0;
                        case 0x02001DF4: goto loc_02001DF4;
                        case 0x02001DF8: goto loc_02001DF8;
                        case 0x02001DFC: goto loc_02001DFC;
                        case 0x02001E00: goto loc_02001E00;
                        case 0x02001E0C: goto loc_02001E0C;
                        case 0x02001E24: goto loc_02001E24;
                        case 0x02001E2C: goto loc_02001E2C;
                        default:
                            if ((ctx.R14 & ~1u) is >= 0x02001DB2 and < 0x02001E34)
                                throw Recomp.JumpError("FUN_02001DB0", 0x02001E20, ctx.R14);
                            uint sp_LR_02001E20 = ctx.R14;
                            Recomp.IndirectJump(ctx, ctx.R14);
                            Recomp.TailJump(ctx, sp_LR_02001E20, LR);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            loc_02001E24:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001E20, 2, false);
                // Selector 6 returns the base 0x06000000 with no field added.
                ctx.R0 = 0x06000000;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != LR)
                {
                    switch (ctx.R14 & ~1u)
                    {
                        case 0x02001DE4: goto loc_02001DE4;
                        case 0x02001DE8: goto loc_02001DE8;
                        case 0x02001DEC: goto loc_02001DEC;
                        case 0x02001DF0: goto loc_02001DF0;
                        case 0x02001DF4: goto loc_02001DF4;
                        case 0x02001DF8: goto loc_02001DF8;
                        case 0x02001DFC: goto loc_02001DFC;
                        case 0x02001E00: goto loc_02001E00;
                        case 0x02001E0C: goto loc_02001E0C;
                        case 0x02001E24: goto loc_02001E24;
                        case 0x02001E2C: goto loc_02001E2C;
                        default:
                            if ((ctx.R14 & ~1u) is >= 0x02001DB2 and < 0x02001E34)
                                throw Recomp.JumpError("FUN_02001DB0", 0x02001E28, ctx.R14);
                            uint sp_LR_02001E28 = ctx.R14;
                            Recomp.IndirectJump(ctx, ctx.R14);
                            Recomp.TailJump(ctx, sp_LR_02001E28, LR);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            loc_02001E2C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001E20, 2, false);
                // Selector 7 returns 0.
                ctx.R0 = 0x00000000;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != LR)
                {
                    switch (ctx.R14 & ~1u)
                    {
                        case 0x02001DE4: goto loc_02001DE4;
                        case 0x02001DE8: goto loc_02001DE8;
                        case 0x02001DEC: goto loc_02001DEC;
                        case 0x02001DF0: goto loc_02001DF0;
                        case 0x02001DF4: goto loc_02001DF4;
                        case 0x02001DF8: goto loc_02001DF8;
                        case 0x02001DFC: goto loc_02001DFC;
                        case 0x02001E00: goto loc_02001E00;
                        case 0x02001E0C: goto loc_02001E0C;
                        case 0x02001E24: goto loc_02001E24;
                        case 0x02001E2C: goto loc_02001E2C;
                        default:
                            if ((ctx.R14 & ~1u) is >= 0x02001DB2 and < 0x02001E34)
                                throw Recomp.JumpError("FUN_02001DB0", 0x02001E30, ctx.R14);
                            uint sp_LR_02001E30 = ctx.R14;
                            Recomp.IndirectJump(ctx, ctx.R14);
                            Recomp.TailJump(ctx, sp_LR_02001E30, LR);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
