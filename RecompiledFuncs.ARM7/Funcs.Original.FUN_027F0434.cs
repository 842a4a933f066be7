/*
 * Emulates an ARM7 routine on the register and flag state in RecompContext, reading and writing
 * emulated memory through Loads and Memory and charging every block to Scheduler.Cycles.
 * FUN_027F0434 saves twelve registers in a new 48-byte frame and validates a structure reached
 * through a word loaded from a fixed address. On a failed check it puts a code in R0 (11, 8 or 5)
 * and hands off to FUN_027F08BC; otherwise it copies selected halfwords into the record at R10 and
 * continues into FUN_027F0504. static_2_027F04F0 updates R8 and R1 and re-enters FUN_027F0504.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_027F0434(RecompContext ctx)
            {
                // 41878580 is 0x027F0434, the address in the method name; the block and event
                // calls below use the same value.
                Recomp.NoteEntry(41878580);
                // Clearing bit 0 drops the Thumb-state flag from the return address, giving the
                // address TailJump receives as the caller's return.
                uint __savedReturn = ctx.R14 & ~(uint)1;
                // A resume taken at 41878740 (0x027F04D4) skips the prologue and checks and runs
                // only the block from the R10+28 test on, using the registers already in ctx.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41878740))
                {
                    Scheduler.Cycles += 114L;
                    Recomp.NoteBlock(ctx, 41878580);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 41878580);
                    }
                    uint r13 = ctx.R13;
                    // Frame layout: R1 to R11 at SP-48 through SP-8 and R14 at SP-4, in ascending
                    // register order.
                    uint tmp = r13 - 48;
                    Memory.Write32(tmp, ctx.R1);
                    Memory.Write32(tmp + 4, ctx.R2);
                    Memory.Write32(tmp + 8, ctx.R3);
                    Memory.Write32(tmp + 12, ctx.R4);
                    Memory.Write32(tmp + 16, ctx.R5);
                    Memory.Write32(tmp + 20, ctx.R6);
                    Memory.Write32(tmp + 24, ctx.R7);
                    Memory.Write32(tmp + 28, ctx.R8);
                    Memory.Write32(tmp + 32, ctx.R9);
                    Memory.Write32(tmp + 36, ctx.R10);
                    Memory.Write32(tmp + 40, ctx.R11);
                    Memory.Write32(tmp + 44, ctx.R14);
                    // Refunds part of the cost of the twelve consecutive stores, as a sequential
                    // transfer costs less than separate writes.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 12);
                    ctx.R13 = r13 - 48;
                    // R2 first receives the pointer word stored at 41879748; R4 then holds the
                    // base that every later offset is taken from.
                    ctx.R2 = Loads.Word(41879748);
                    // R0 arrives as the record pointer; it moves to R10 because R0 is reused for
                    // loads and error codes.
                    ctx.R10 = ctx.R0;
                    ctx.R4 = Loads.Word((uint)ctx.R2);
                    ctx.R9 = 1;
                    ctx.R0 = ctx.R4 + 1536;
                    ctx.R0 = Loads.Halfword((uint)(ctx.R0 + 148));
                    ctx.R7 = ctx.R4 + 796;
                    // Stores 1 into the halfword at offset 2 of the structure the caller passed in
                    // R1.
                    Memory.Write16((uint)(ctx.R1 + 2), (ushort)ctx.R9);
                    ctx.R1 = Loads.Halfword((uint)(ctx.R7 + 18));
                    // Keeps the halfword from R4+1684 at SP+4, the frame slot where R2 was saved.
                    Memory.Write32(ctx.R13 + 4, ctx.R0);
                    ctx.R0 = ctx.R4 + 44;
                    // R6 = R4 + 1068, so R6+60 below is R4+1128 and R7+18 above is R4+814.
                    ctx.R6 = ctx.R0 + 1024;
                    var tmp2 = ctx.R1;
                    var tmp3 = (uint)1;
                    var tmp4 = tmp2 - tmp3;
                    ctx.N = (int)(tmp4) < 0;
                    ctx.Z = tmp4 == 0;
                    ctx.C = tmp2 >= tmp3;
                    ctx.V = (int)((tmp2 ^ tmp3) & (tmp2 ^ tmp4)) < 0;
                    // The compare with 1 fails for any value but 1, e.g. 0 or 2 both give code 11.
                    if (!ctx.Z)
                    {
                        ctx.R0 = 11;
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        uint oldReturn = ctx.R14;
                        Funcs.FUN_027F08BC(ctx);
                        Recomp.TailJump(ctx, oldReturn, __savedReturn);
                        return;
                    }
                    Scheduler.Cycles += 18L;
                    ctx.R0 = Loads.Halfword((uint)(ctx.R6 + 60));
                    var tmp5 = ctx.R0;
                    var tmp6 = (uint)0;
                    var tmp7 = tmp5 - tmp6;
                    ctx.N = (int)(tmp7) < 0;
                    ctx.Z = tmp7 == 0;
                    ctx.C = tmp5 >= tmp6;
                    ctx.V = (int)((tmp5 ^ tmp6) & (tmp5 ^ tmp7)) < 0;
                    // Any nonzero halfword at R4+1128 fails with code 8.
                    if (!ctx.Z)
                    {
                        ctx.R0 = 8;
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        uint oldReturn = ctx.R14;
                        Funcs.FUN_027F08BC(ctx);
                        Recomp.TailJump(ctx, oldReturn, __savedReturn);
                        return;
                    }
                    Scheduler.Cycles += 20L;
                    ctx.R0 = Loads.Halfword((uint)(ctx.R10 + 16));
                    ctx.R5 = Loads.Word((uint)(ctx.R6 + 68));
                    // Bit 15 of the flags at R10+16 gates the whole copy section; when clear, the
                    // record fields are left as they were.
                    var tmp8 = ctx.R0 & 32768;
                    ctx.Z = tmp8 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                    }
                    else
                    {
                        Scheduler.Cycles += 70L;
                        var tmp9 = ctx.R0 & 2;
                        ctx.Z = tmp9 == 0;
                        // Each clear bit (1, 2, 3, 4) selects one copy: R6+148 to R10+20, R6+160
                        // to R10+22, R6+150 to R10+24, R6+156 to R10+28; set bits keep the
                        // record's own value.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            ctx.R0 = Loads.Halfword((uint)(ctx.R6 + 148));
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 14;
                            Memory.Write16((uint)(ctx.R10 + 20), (ushort)ctx.R0);
                        }
                        ctx.R0 = Loads.Halfword((uint)(ctx.R10 + 16));
                        var tmp10 = ctx.R0 & 4;
                        ctx.Z = tmp10 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            ctx.R0 = Loads.Halfword((uint)(ctx.R6 + 160));
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 14;
                            Memory.Write16((uint)(ctx.R10 + 22), (ushort)ctx.R0);
                        }
                        ctx.R0 = Loads.Halfword((uint)(ctx.R10 + 16));
                        var tmp11 = ctx.R0 & 8;
                        ctx.Z = tmp11 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            ctx.R0 = Loads.Halfword((uint)(ctx.R6 + 150));
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 14;
                            Memory.Write16((uint)(ctx.R10 + 24), (ushort)ctx.R0);
                        }
                        ctx.R0 = Loads.Halfword((uint)(ctx.R10 + 16));
                        var tmp12 = ctx.R0 & 16;
                        ctx.Z = tmp12 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            ctx.R0 = Loads.Halfword((uint)(ctx.R6 + 156));
                        }
                        if (ctx.Z)
                        {
                            // R9 was set to 1 earlier; it drops to 0 only when the R10+28 field is
                            // taken from R6+156.
                            ctx.R9 = 0;
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 14;
                            Memory.Write16((uint)(ctx.R10 + 28), (ushort)ctx.R0);
                        }
                    }
                }
                Scheduler.Cycles += 18L;
                ctx.R0 = Loads.Halfword((uint)(ctx.R10 + 28));
                var tmp13 = ctx.R0;
                var tmp14 = (uint)516;
                var tmp15 = tmp13 - tmp14;
                ctx.N = (int)(tmp15) < 0;
                ctx.Z = tmp15 == 0;
                ctx.C = tmp13 >= tmp14;
                ctx.V = (int)((tmp13 ^ tmp14) & (tmp13 ^ tmp15)) < 0;
                // Carry set and Z clear is an unsigned greater-than: 600 gives 84 with carry, so
                // code 5; 516 gives zero and passes.
                if (ctx.C && !ctx.Z)
                {
                    ctx.R0 = 5;
                }
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    uint oldReturn = ctx.R14;
                    Funcs.FUN_027F08BC(ctx);
                    Recomp.TailJump(ctx, oldReturn, __savedReturn);
                    return;
                }
                Scheduler.Cycles += 12L;
                // R1 = 2 and R8 = 0 are the starting mask and count that static_2_027F04F0 later
                // tests and updates.
                ctx.R1 = 2;
                ctx.R8 = 0;
                Scheduler.Cycles += 22L;
                uint oldReturn2 = ctx.R14;
                Funcs.FUN_027F0504(ctx);
                Recomp.TailJump(ctx, oldReturn2, __savedReturn);
            }
            
            public static void static_2_027F04F0(RecompContext ctx)
            {
                Recomp.NoteEntry(41878768);
                Scheduler.Cycles += 22L;
                Recomp.NoteBlock(ctx, 41878768);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 41878768);
                }
                ctx.R0 = Loads.Halfword((uint)(ctx.R10 + 22));
                // R8 counts a hit whenever the halfword at R10+22 shares any bit with the mask in
                // R1.
                var tmp = ctx.R0 & ctx.R1;
                ctx.N = (int)(tmp) < 0;
                ctx.Z = tmp == 0;
                // (R1 << 17) >> 16 equals (R1 << 1) & 0xFFFF: mask 2 becomes 4, and 0x8000 shifts
                // out to 0. R0 keeps the shifted value, not the loaded halfword.
                ctx.R0 = ctx.R1 << 17;
                if (!ctx.Z)
                {
                    ctx.R8 = ctx.R8 + 1;
                }
                ctx.R1 = ctx.R0 >> 16;
                Funcs.FUN_027F0504(ctx);
            }
        }
        
    }
}
