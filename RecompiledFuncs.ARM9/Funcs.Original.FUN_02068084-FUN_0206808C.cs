/*
 * Two routines that each record their entry, charge fetch and word-read cycles to the shared
 * Scheduler counter, and service due events before doing any work. The first loads a fixed target
 * into R3 and hands control there, dispatching it indirectly and then tail-jumping unless it
 * equals the return address. The second stores three fields into a fixed memory block and returns
 * through R14. Both finish by copying R14's low bit into the CPSR.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02068084(RecompContext ctx) {
                Recomp.NoteEntry(33980548);
                uint return_address = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(33980544, 2, true);
            
                Recomp.NoteBlock(ctx, 33980548);
                // Events are serviced once the accumulated cycle count reaches the next scheduled
                // event, before any register or memory work in the block.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33980548);
                }
            
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33980552);
                ctx.R3 = 33978621;
                uint call_target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(call_target, (call_target & 1) != 0);
                if ((call_target & ~1u) != return_address) {
                    // Unsigned subtraction wraps targets below the base to large values, so only a
                    // target inside this routine's own six-byte span throws.
                    if ((call_target & ~1u) - 33980550u < 6u) {
                        throw Recomp.JumpError("FUN_02068084", 33980550, call_target);
                    }
                    uint link_target = ctx.R14;
                    Recomp.IndirectJump(ctx, call_target);
                    Recomp.TailJump(ctx, link_target, return_address);
                }
                // Shifting R14 left by five moves its bit 0 into bit 5: an odd R14 sets that CPSR
                // bit, an even one clears it, and other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x0000_0020u) | ((ctx.R14 << 5) & 0x0000_0020u), 0xFF);
                return;
            }
            public static void FUN_0206808C(RecompContext ctx) {
                Recomp.NoteEntry(33980556);
                uint return_address = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(33980544, 6, true);
            
                Recomp.NoteBlock(ctx, 33980556);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33980556);
                }
            
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33980568);
                ctx.R2 = 35242104;
                ctx.R3 = 8;
                // These flags follow the constant 8 in R3, so N and Z both come out false.
                ctx.N = (int)(ctx.R3) < 0;
                ctx.Z = ctx.R3 == 0;
                // R2 gets fixed offsets: a halfword at +10 and single bytes at +2 and +4, so only
                // the low byte of R0 and R1 is kept.
                Memory.Write16(ctx.R2 + 10, (ushort)(ctx.R3));
                Memory.Write8(ctx.R2 + 2, (byte)(ctx.R0));
                Memory.Write8(ctx.R2 + 4, (byte)(ctx.R1));
                uint call_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(call_target, (call_target & 1) != 0);
                if ((call_target & ~1u) != return_address) {
                    // As in the first routine, wraparound limits the error to targets within a
                    // fourteen-byte span.
                    if ((call_target & ~1u) - 33980558u < 14u) {
                        throw Recomp.JumpError("FUN_0206808C", 33980566, call_target);
                    }
                    uint link_target = ctx.R14;
                    Recomp.IndirectJump(ctx, call_target);
                    Recomp.TailJump(ctx, link_target, return_address);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x0000_0020u) | ((ctx.R14 << 5) & 0x0000_0020u), 0xFF);
                return;
            }
        }
    }
}
