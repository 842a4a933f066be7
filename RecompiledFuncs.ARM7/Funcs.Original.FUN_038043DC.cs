/*
 * Calls FUN_03804364 with R0 = 184 and R1 = 0, then writes a computed word to the address held in
 * a literal-pool word and polls that same address until bit 23 is set. It returns in R0 the word
 * read through a literal-pool pointer, restores R3 and returns through the saved return address.
 * The call's return point and the polling loop are the two resume points; resume_0 records which
 * one was taken, and 0 means a fresh start.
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
        // Address: 0x038043dc
        public static partial class Original
        {            
            public static void FUN_038043DC(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x038043dcu);
                var return_address_0 = (ctx.R14 & ~1u);
                var resume_0 = 0u;
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x038043e6u))
                        resume_0 = 0x038043e6u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03804402u))
                        resume_0 = 0x03804402u;
                }
                if (resume_0 == 0u)
                {
                    Scheduler.Cycles += 10;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x038043dcu);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x038043dcu);
                    var old_r13_0 = ctx.R13;
                    // Only R3 and R14 are saved, an 8-byte frame.
                    var addr_0 = old_r13_0 - 8;
                    NTRModern.ARM7.Memory.Write32(addr_0, ctx.R3);
                    NTRModern.ARM7.Memory.Write32(addr_0+4, ctx.R14);
                    Scheduler.Cycles -= SequentialSaving(addr_0, 2);
                    ctx.R13 = old_r13_0 - 8;
                    // With these arguments FUN_03804364 packs 0xB8 into 0xB8000000 and writes
                    // 0x000000B8 at its +8 word and 0 at its +12 word.
                    ctx.R0 = 184u;
                    var local_r1_0 = 0u;
                    ctx.N = (int)(local_r1_0) < 0;
                    ctx.Z = (local_r1_0) == 0;
                    ctx.R1 = local_r1_0;
                    Scheduler.Cycles += 4;
                    ctx.R14 = (0x038043e6u + 1);
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x038043e6u);
                    Funcs.FUN_03804364(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x038043e6u))
                        return;
                }
                // This block is skipped only when resuming at the polling loop, which then uses R0
                // and R2 as they already are in the context.
                if (resume_0 != 0x03804402u)
                {
                    Scheduler.Cycles += 36;
                    ctx.R0 = Loads.Word(0x03804414u);
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R0 = Loads.Word(0x03804418u);
                    var local_r1_3 = ctx.R1;
                    var local_r2_1 = 0u;
                    var local_res_1 = local_r1_3 + local_r2_1;
                    ctx.V = ((int)((local_r1_3 ^ local_res_1) & (local_r2_1 ^ local_res_1)) < 0);
                    ctx.R2 = local_res_1;
                    // The stored value is (mask << 13) & (0xA7000000 | (word & mask)), where 167
                    // << 24 = 0xA7000000, the word was read through the first literal pointer and
                    // the mask comes from the second literal.
                    ctx.R1 = 167u;
                    ctx.R2 = ctx.R2 & ctx.R0;
                    ctx.R1 = ctx.R1 << 24;
                    ctx.R1 = ctx.R1 | ctx.R2;
                    ctx.R0 = ctx.R0 << 13;
                    ctx.R2 = Loads.Word(0x0380441cu);
                    ctx.R0 = ctx.R0 & ctx.R1;
                    // R2 keeps this address, and the poll below reads the same one.
                    NTRModern.ARM7.Memory.Write32(ctx.R2, ctx.R0);
                    ctx.R0 = 2u;
                    // R0 = 2 << 22 = 0x800000, the bit the poll tests; C takes bit 10 of 2, which
                    // is 0.
                    var local_r0_9 = (ctx.R0 << 22);
                    ctx.C = ((ctx.R0 & 0x00000400) != 0);
                    ctx.R0 = local_r0_9;
                }
                uint local_r3_3;
                while (true)
                {
                    Scheduler.Cycles += 8;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x03804402u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x03804402u);
                    ctx.R1 = Loads.Word(ctx.R2);
                    var local_r1_6 = ctx.R1 & ctx.R0;
                    ctx.N = (int)local_r1_6 < 0;
                    ctx.Z = local_r1_6 == 0;
                    // The loop repeats while bit 23 is clear, the opposite sense to the poll in
                    // FUN_03804364, which waits for its bit to clear.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                        continue;
                    }
                    {
                        Scheduler.Cycles += 18;
                        ctx.R0 = Loads.Word(0x03804420u);
                        ctx.R0 = Loads.Word(ctx.R0);
                        // Two single-word pops: the first restores R3 and the second loads the
                        // saved return address into R3, so R13 ends 8 bytes up, back at its entry
                        // value.
                        var old_r13_4 = ctx.R13;
                        var addr_4 = old_r13_4;
                        {
                            ctx.R3 = NTRModern.ARM7.Memory.Read32(addr_4);
                        }
                        ctx.R13 = old_r13_4 + 4;
                        var old_r13_6 = ctx.R13;
                        var addr_6 = old_r13_6;
                        {
                            ctx.R3 = NTRModern.ARM7.Memory.Read32(addr_6);
                        }
                        ctx.R13 = old_r13_6 + 4;
                        local_r3_3 = ctx.R3;
                        Scheduler.Cycles += JumpCycles(local_r3_3, (local_r3_3 & 1) != 0);
                        if ((local_r3_3 & ~1u) == return_address_0)
                            break;
                        switch (local_r3_3 & ~1u)
                        {
                            case 0x03804402u:
                                continue;
                            default:
                                // A target from 0x038043DE through 0x03804411 lies inside this
                                // routine without being a block and raises a JumpError.
                                if ((local_r3_3 & ~1u) - 0x038043deu < 0x34u)
                                    throw Recomp.JumpError("FUN_038043DC", 0x03804410u, local_r3_3);
                                var ret_pc_0 = ctx.R14;
                                Recomp.IndirectJump(ctx, unchecked((uint)(local_r3_3)));
                                LibRecomp.ARM7.Recomp.TailJump(ctx, ret_pc_0, return_address_0);
                                break;
                        }
                        break;
                    }
                }
                // local_r3_3 is assigned before every break out of the loop, so it holds the
                // popped target here.
                ctx.WriteCPSR((uint)((int)ctx.CPSR & ~0x00000020 | ((int)(local_r3_3 & 1) << 5)), (byte)0xFF);
            }
        }
    }
}
