/*
 * Computes an address in the 0x06200000 region from fields read at 0x04001000 and 0x0400100C,
 * returns it in R0, and charges Thumb-state cycle costs. The low three bits of the word at
 * 0x04001000 are compared with 6. A value of 7 returns 0. Values 0 to 6 index a table of signed
 * 16-bit offsets at 0x02001E58, whose targets must be 0x02001E66, 0x02001E70 or 0x02001E8A. Those
 * blocks return 0x06200000 plus halfword bits 8–12 shifted left 11, or, on the 0x02001E70 path
 * when halfword bit 7 is set, shifted left 14, or they return 0. Every exit returns through R14
 * and copies R14 bit 0 into CPSR bit 5.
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
            // Address: 0x02001E34, size: 0x64 bytes
            public static void FUN_02001E34(RecompContext ctx)
            {
                // Entry is recorded before the resume check, so resumed calls are noted too.
                Recomp.NoteEntry(0x02001E34);
                uint LR = ctx.R14 & ~1u;
                // A pending resume at one of five addresses jumps straight to that label, skipping
                // entry timing and the event check.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02001E66)) goto loc_02001E66;
                    if (Recomp.TakePendingResume(0x02001E70)) goto loc_02001E70;
                    if (Recomp.TakePendingResume(0x02001E80)) goto loc_02001E80;
                    if (Recomp.TakePendingResume(0x02001E8A)) goto loc_02001E8A;
                    if (Recomp.TakePendingResume(0x02001E8E)) goto loc_02001E8E;
                }
                // Thumb fetch cycles for the entry block are charged before checking for due
                // events.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001E20, 0x6, true) + CPUTiming.FetchCycles(0x02001E40, 0x6, true);
                Recomp.NoteBlock(ctx, 0x02001E34);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02001E34);

                // A word read from 0x02001E94 is charged before R2 takes the constant 0x04001000.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02001E94);
                ctx.R2 = 0x04001000;
                ctx.R0 = 7u;
                ctx.R1 = Word(ctx.R2);
                ctx.R3 = ctx.R1;
                // R3 is the selector: the low three bits of the word at 0x04001000, from 0 to 7.
                ctx.R3 = ctx.R3 & ctx.R0;
                ctx.R0 = 31u;
                ctx.R1 = Halfword((ctx.R2 + 12));
                ctx.R0 = ctx.R0 << 8;
                ctx.R0 = ctx.R0 & ctx.R1;
                // R0 becomes bits 8–12 of the halfword at 0x0400100C, from 0 to 31; R1 keeps the
                // whole halfword for the bit 7 test.
                ctx.R0 = ctx.R0 >> 8;
                uint cmp_02001E4C = ctx.R3 - 6u;
                ctx.Z = cmp_02001E4C == 0;
                ctx.C = ctx.R3 >= 6u;
                ctx.V = (int)((ctx.R3 ^ 6u) & (ctx.R3 ^ cmp_02001E4C)) < 0;
                // Unsigned higher than 6 can only mean 7 here; that case skips the table and
                // returns 0.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02001E8E, true);
                    goto loc_02001E8E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001E40, 0x6, true);
                // The table index is R3 doubled because each entry is a halfword.
                uint sum_02001E50 = ctx.R3 + ctx.R3;
                ctx.V = (int)((ctx.R3 ^ sum_02001E50) & (ctx.R3 ^ sum_02001E50)) < 0;
                ctx.R2 = sum_02001E50;
                ctx.R2 = ctx.R2 + 0x02001E52u;
                // This reads the entry at 0x02001E58 + 2 × R3; for R3 = 2 that is the halfword at
                // 0x02001E5C.
                ctx.R2 = Halfword((ctx.R2 + 6));
                ctx.R2 = ctx.R2 << 16;
                // The entry is sign-extended, so an offset with bit 15 set would branch backwards
                // from 0x02001E5A.
                uint offset_02001E56 = (uint)((int)ctx.R2 >> 16);
                ctx.C = ((ctx.R2 & 0x00008000u) != 0);
                ctx.R2 = offset_02001E56;
                uint pc_02001E56 = 0x02001E5Au + ctx.R2;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc_02001E56, true);
                // Only three targets are accepted; any other sum raises SwitchError naming the
                // table branch at 0x02001E56.
                switch (pc_02001E56 & ~1u)
                {
                    case 0x02001E66: goto loc_02001E66;
                    case 0x02001E70: goto loc_02001E70;
                    case 0x02001E8A: goto loc_02001E8A;
                    default: throw Recomp.SwitchError("FUN_02001E34", 0x02001E56, pc_02001E56);
                }
            loc_02001E66:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001E60, 0x5, true);
                // Example: bits 8–12 = 3 give R1 = 0x1800, so R0 = 0x06200000 + 0x1800 =
                // 0x06201800; the add sets all four flags.
                ctx.R1 = ctx.R0 << 11;
                ctx.R0 = 0x00000062u;
                ctx.R0 = ctx.R0 << 20;
                uint sum_02001E6C = ctx.R1 + ctx.R0;
                ctx.N = (int)sum_02001E6C < 0;
                ctx.Z = sum_02001E6C == 0;
                ctx.C = sum_02001E6C < ctx.R1;
                ctx.V = (int)((ctx.R1 ^ sum_02001E6C) & (ctx.R0 ^ sum_02001E6C)) < 0;
                ctx.R0 = sum_02001E6C;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                // This body never writes R14, so this dispatch runs only if R14 changed since
                // entry; unknown targets inside the function raise JumpError, and those outside go
                // through IndirectJump and then TailJump.
                if ((ctx.R14 & ~1u) != LR)
                {
                    switch (ctx.R14 & ~1u)
                    {
                        case 0x02001E66: goto loc_02001E66;
                        case 0x02001E70: goto loc_02001E70;
                        case 0x02001E80: goto loc_02001E80;
                        case 0x02001E8A: goto loc_02001E8A;
                        case 0x02001E8E: goto loc_02001E8E;
                        default:
                            if ((ctx.R14 & ~1u) is >= 0x02001E36 and < 0x02001E98)
                                throw Recomp.JumpError("FUN_02001E34", 0x02001E6E, ctx.R14);
                            uint sp_LR_02001E6E = ctx.R14;
                            Recomp.IndirectJump(ctx, ctx.R14);
                            Recomp.TailJump(ctx, sp_LR_02001E6E, LR);
                            break;
                    }
                }
                // CPSR bit 5 is set from R14 bit 0 so the caller resumes in the state its return
                // address encodes; the value passed keeps every other CPSR bit.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            loc_02001E70:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001E60, 0x3, true);
                ctx.R2 = 0x00000080u;
                // Z is set when halfword bit 7 is clear, and that case uses the shift-by-11 block
                // at 0x02001E80.
                ctx.Z = (ctx.R1 & ctx.R2) == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02001E80, true);
                    goto loc_02001E80;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001E60, 0x5, true);
                // With bit 7 set, bits 8–12 = 2 give R1 = 0x8000 and R0 = 0x06208000.
                ctx.R1 = ctx.R0 << 14;
                ctx.R0 = 0x00000062u;
                ctx.R0 = ctx.R0 << 20;
                uint sum_02001E7C = ctx.R1 + ctx.R0;
                ctx.N = (int)sum_02001E7C < 0;
                ctx.Z = sum_02001E7C == 0;
                ctx.C = sum_02001E7C < ctx.R1;
                ctx.V = (int)((ctx.R1 ^ sum_02001E7C) & (ctx.R0 ^ sum_02001E7C)) < 0;
                ctx.R0 = sum_02001E7C;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != LR)
                {
                    switch (ctx.R14 & ~1u)
                    {
                        case 0x02001E66: goto loc_02001E66;
                        case 0x02001E70: goto loc_02001E70;
                        case 0x02001E80: goto loc_02001E80;
                        case 0x02001E8A: goto loc_02001E8A;
                        case 0x02001E8E: goto loc_02001E8E;
                        default:
                            if ((ctx.R14 & ~1u) is >= 0x02001E36 and < 0x02001E98)
                                throw Recomp.JumpError("FUN_02001E34", 0x02001E7E, ctx.R14);
                            uint sp_LR_02001E7E = ctx.R14;
                            Recomp.IndirectJump(ctx, ctx.R14);
                            Recomp.TailJump(ctx, sp_LR_02001E7E, LR);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            loc_02001E80:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001E80, 0x5, true);
                ctx.R1 = ctx.R0 << 11;
                ctx.R0 = 0x00000062u;
                ctx.R0 = ctx.R0 << 20;
                uint sum_02001E86 = ctx.R1 + ctx.R0;
                ctx.N = (int)sum_02001E86 < 0;
                ctx.Z = sum_02001E86 == 0;
                ctx.C = sum_02001E86 < ctx.R1;
                ctx.V = (int)((ctx.R1 ^ sum_02001E86) & (ctx.R0 ^ sum_02001E86)) < 0;
                ctx.R0 = sum_02001E86;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != LR)
                {
                    switch (ctx.R14 & ~1u)
                    {
                        case 0x02001E66: goto loc_02001E66;
                        case 0x02001E70: goto loc_02001E70;
                        case 0x02001E80: goto loc_02001E80;
                        case 0x02001E8A: goto loc_02001E8A;
                        case 0x02001E8E: goto loc_02001E8E;
                        default:
                            if ((ctx.R14 & ~1u) is >= 0x02001E36 and < 0x02001E98)
                                throw Recomp.JumpError("FUN_02001E34", 0x02001E88, ctx.R14);
                            uint sp_LR_02001E88 = ctx.R14;
                            Recomp.IndirectJump(ctx, ctx.R14);
                            Recomp.TailJump(ctx, sp_LR_02001E88, LR);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            loc_02001E8A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001E80, 0x2, true);
                // Returns 0 with N clear and Z set, matching what a zero result would leave.
                ctx.N = false;
                ctx.Z = true;
                ctx.R0 = 0x00000000;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != LR)
                {
                    switch (ctx.R14 & ~1u)
                    {
                        case 0x02001E66: goto loc_02001E66;
                        case 0x02001E70: goto loc_02001E70;
                        case 0x02001E80: goto loc_02001E80;
                        case 0x02001E8A: goto loc_02001E8A;
                        case 0x02001E8E: goto loc_02001E8E;
                        default:
                            if ((ctx.R14 & ~1u) is >= 0x02001E36 and < 0x02001E98)
                                throw Recomp.JumpError("FUN_02001E34", 0x02001E8C, ctx.R14);
                            uint sp_LR_02001E8C = ctx.R14;
                            Recomp.IndirectJump(ctx, ctx.R14);
                            Recomp.TailJump(ctx, sp_LR_02001E8C, LR);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            loc_02001E8E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02001E80, 0x2, true);
                ctx.N = false;
                ctx.Z = true;
                ctx.R0 = 0x00000000;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != LR)
                {
                    switch (ctx.R14 & ~1u)
                    {
                        case 0x02001E66: goto loc_02001E66;
                        case 0x02001E70: goto loc_02001E70;
                        case 0x02001E80: goto loc_02001E80;
                        case 0x02001E8A: goto loc_02001E8A;
                        case 0x02001E8E: goto loc_02001E8E;
                        default:
                            if ((ctx.R14 & ~1u) is >= 0x02001E36 and < 0x02001E98)
                                throw Recomp.JumpError("FUN_02001E34", 0x02001E90, ctx.R14);
                            uint sp_LR_02001E90 = ctx.R14;
                            Recomp.IndirectJump(ctx, ctx.R14);
                            Recomp.TailJump(ctx, sp_LR_02001E90, LR);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
