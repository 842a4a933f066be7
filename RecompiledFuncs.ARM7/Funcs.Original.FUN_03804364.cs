/*
 * Saves R3–R7 and the return address, packs R0 and R1 into R6 as (R1 >> 8) | (R0 << 24), keeps R1
 * << 24, and polls the word at a literal-pool address until bit 31 reads 0. It then masks a
 * halfword with a literal word, sets bits 14 and 15 of it, and writes the byte-reversed R6 and the
 * byte-reversed R1 to the words 8 and 12 bytes past that halfword's address. The polling loop is
 * the only resume point, and a pending resume there skips the setup. Finally, R3–R7 are restored
 * and control returns through the saved return address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.CPUTiming;
using Scheduler = NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        // Address: 0x03804364
        public static partial class Original
        {            
            public static void FUN_03804364(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x03804364u);
                var return_address_0 = (ctx.R14 & ~1u);
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x03804376u))
                {
                    Scheduler.Cycles += 20;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x03804364u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x03804364u);
                    var old_r13_0 = ctx.R13;
                    var addr_0 = old_r13_0 - 24;
                    NTRModern.ARM7.Memory.Write32(addr_0, ctx.R3);
                    NTRModern.ARM7.Memory.Write32(addr_0+4, ctx.R4);
                    NTRModern.ARM7.Memory.Write32(addr_0+8, ctx.R5);
                    NTRModern.ARM7.Memory.Write32(addr_0+12, ctx.R6);
                    NTRModern.ARM7.Memory.Write32(addr_0+16, ctx.R7);
                    NTRModern.ARM7.Memory.Write32(addr_0+20, ctx.R14);
                    Scheduler.Cycles -= SequentialSaving(addr_0, 6);
                    ctx.R13 = old_r13_0 - 24;
                    // Worked example: R0 = 0xAB and R1 = 0x1234 give R6 = 0x12 | 0xAB000000 =
                    // 0xAB000012. R0 keeps only its low byte here, and the low byte of R1 lives on
                    // in R1 << 24 = 0x34000000 below.
                    ctx.R2 = ctx.R1 >> 8;
                    ctx.R0 = ctx.R0 << 24;
                    ctx.R6 = ctx.R2;
                    ctx.R6 = ctx.R6 | ctx.R0;
                    ctx.R0 = 2u;
                    ctx.R3 = Loads.Word(0x038043d0u);
                    ctx.R1 = ctx.R1 << 24;
                    // R0 = 2 << 30 = 0x80000000, the bit the poll tests; R3 keeps the polled
                    // address across passes.
                    ctx.R0 = ctx.R0 << 30;
                }
                while (true)
                {
                    Scheduler.Cycles += 8;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x03804376u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x03804376u);
                    ctx.R2 = Loads.Word(ctx.R3);
                    var local_r2_2 = ctx.R2 & ctx.R0;
                    ctx.Z = local_r2_2 == 0;
                    // While bit 31 is set, the loop charges cycles, checks events and reads again;
                    // it has no pass limit.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                        continue;
                    }
                    {
                        Scheduler.Cycles += 92;
                        ctx.R0 = Loads.Word(0x038043d4u);
                        ctx.R2 = Loads.Word(0x038043d8u);
                        ctx.R3 = Loads.Halfword(ctx.R0);
                        ctx.R5 = ctx.R6 << 24;
                        // The masked halfword is ORed with 3 << 14 = 0xC000, so bits 14 and 15 end
                        // up set whatever the mask is.
                        ctx.R3 = ctx.R3 & ctx.R2;
                        ctx.R2 = 3u;
                        ctx.R2 = ctx.R2 << 14;
                        ctx.R2 = ctx.R2 | ctx.R3;
                        NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R2);
                        ctx.R2 = 0xffu;
                        ctx.R2 = ctx.R2 << 8;
                        // Byte-reverses R6 using the mask 0xFF00 and its shifts 0xFF0000 and
                        // 0xFF000000: with R6 = 0xAB000012, the word written at R0 + 8 is
                        // 0x120000AB.
                        ctx.R3 = ctx.R6;
                        ctx.R3 = ctx.R3 & ctx.R2;
                        ctx.R4 = ctx.R3 << 8;
                        ctx.R3 = ctx.R2 << 16;
                        ctx.R3 = ctx.R3 & ctx.R6;
                        ctx.R7 = ctx.R2 << 8;
                        ctx.R6 = ctx.R6 & ctx.R7;
                        ctx.R3 = ctx.R3 >> 24;
                        ctx.R6 = ctx.R6 >> 8;
                        ctx.R3 = ctx.R3 | ctx.R6;
                        ctx.R3 = ctx.R3 | ctx.R4;
                        ctx.R3 = ctx.R3 | ctx.R5;
                        NTRModern.ARM7.Memory.Write32((ctx.R0 + 8), ctx.R3);
                        // Applies the same byte reversal to R1, after an add of zero that only
                        // copies it. With R1 = 0x34000000, the word written at R0 + 12 is
                        // 0x00000034, the low byte of the original R1.
                        var local_r1_0 = ctx.R1;
                        var local_imm_0 = 0u;
                        var local_res_0 = local_r1_0 + local_imm_0;
                        ctx.V = ((int)((local_r1_0 ^ local_res_0) & (local_imm_0 ^ local_res_0)) < 0);
                        ctx.R3 = local_res_0;
                        ctx.R3 = ctx.R3 & ctx.R2;
                        ctx.R4 = ctx.R3 << 8;
                        ctx.R3 = ctx.R2 << 16;
                        ctx.R3 = ctx.R3 & ctx.R1;
                        ctx.R2 = ctx.R2 << 8;
                        ctx.R5 = ctx.R1 << 24;
                        ctx.R1 = ctx.R1 & ctx.R2;
                        ctx.R3 = ctx.R3 >> 24;
                        var local_r1_2 = ctx.R1 >> 8;
                        // C takes bit 7 of R1 before the shift, the last bit shifted out.
                        ctx.C = ((ctx.R1 & 0x00000080) != 0);
                        ctx.R1 = local_r1_2;
                        ctx.R1 = ctx.R1 | ctx.R3;
                        ctx.R1 = ctx.R1 | ctx.R4;
                        var local_r1_3 = ctx.R1 | ctx.R5;
                        ctx.N = (int)local_r1_3 < 0;
                        ctx.Z = local_r1_3 == 0;
                        ctx.R1 = local_r1_3;
                        NTRModern.ARM7.Memory.Write32((ctx.R0 + 12), ctx.R1);
                        // Pops R3–R7 and then the saved return address into R3, which restores R13
                        // to its entry value.
                        var local_r3_8 = ctx.R13;
                        var addr_5 = local_r3_8;
                        {
                            ctx.R3 = NTRModern.ARM7.Memory.Read32(addr_5);
                            ctx.R4 = NTRModern.ARM7.Memory.Read32(addr_5+4);
                            ctx.R5 = NTRModern.ARM7.Memory.Read32(addr_5+8);
                            ctx.R6 = NTRModern.ARM7.Memory.Read32(addr_5+12);
                            ctx.R7 = NTRModern.ARM7.Memory.Read32(addr_5+16);
                            Scheduler.Cycles -= SequentialSaving(addr_5, 5);
                        }
                        ctx.R13 = local_r3_8 + 20;
                        var local_r3_10 = ctx.R13;
                        var addr_6 = local_r3_10;
                        {
                            ctx.R3 = NTRModern.ARM7.Memory.Read32(addr_6);
                        }
                        ctx.R13 = local_r3_10 + 4;
                        var local_r3_12 = ctx.R3;
                        Scheduler.Cycles += JumpCycles(local_r3_12, (local_r3_12 & 1) != 0);
                        if ((local_r3_12 & ~1u) == return_address_0)
                            break;
                        switch (local_r3_12 & ~1u)
                        {
                            // A jump to the polling address re-enters the poll with the current
                            // registers.
                            case 0x03804376u:
                                continue;
                            default:
                                // A target from 0x03804366 through 0x038043CD lies inside this
                                // routine without being a block and raises a JumpError; lower
                                // targets wrap and pass the check.
                                if ((local_r3_12 & ~1u) - 0x03804366u < 0x68u)
                                    throw Recomp.JumpError("FUN_03804364", 0x038043ccu, local_r3_12);
                                var ret_pc_0 = ctx.R14;
                                // Other targets go through IndirectJump and TailJump; the
                                // following breaks leave the loop for the CPSR update.
                                Recomp.IndirectJump(ctx, unchecked((uint)(local_r3_12)));
                                LibRecomp.ARM7.Recomp.TailJump(ctx, ret_pc_0, return_address_0);
                                break;
                        }
                        break;
                    }
                }
                ctx.WriteCPSR((uint)((int)ctx.CPSR & ~0x00000020 | ((int)(ctx.R14 & 1) << 5)), (byte)0xFF);
            }
        }
    }
}
