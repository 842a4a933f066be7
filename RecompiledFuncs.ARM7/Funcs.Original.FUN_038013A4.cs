/*
 * Tests the byte at R4+2. When it is nonzero, control passes to static_1_03801390 and then to
 * TailJump. When it is zero, this routine pops r3–r7 and a return word from the stack itself,
 * using the same six-word frame layout that static_1_03801390 unwinds. It then branches to the
 * popped address and sets the CPSR Thumb bit (bit 5) from bit 0 of R14.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
using static RecompiledFuncs.ARM7.Funcs;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

unsafe public static partial class Funcs {
    public static partial class Original {
        // FUN_038013a4
        public static void FUN_038013A4(RecompContext ctx) {
        NoteEntry(0x038013a4);
        var return_addr = ctx.R14 & ~(uint) 0x1;

        Cycles += 8;
        NoteBlock(ctx, 0x038013a4);
        if (Cycles >= NextEvent)
            HandleEvents(ctx, 0x038013a4);
        ctx.R0 = Read8(ctx.R4 + 0x2);
        {
            var lhs = ctx.R0;
            var rhs = 0u;
            var result = lhs - rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int) ((lhs ^ rhs) & (lhs ^ result)) < 0;
        }
        // When the byte is nonzero, static_1_03801390 loops and its own epilogue pops the frame,
        // so this function does nothing more after TailJump.
        if (!ctx.Z) {
            Cycles += 4;
            var r14_call = ctx.R14;
            Funcs.static_1_03801390(ctx);
            TailJump(ctx, r14_call, return_addr);
            return;
        }
        Cycles += 10;
        // ldm sp!, {r3, r4, r5, r6, r7}
        {
            var src = ctx.R13;
            var addr = src;
            ctx.R3 = Read32(addr);
            ctx.R4 = Read32(addr + 4);
            ctx.R5 = Read32(addr + 8);
            ctx.R6 = Read32(addr + 12);
            ctx.R7 = Read32(addr + 16);
            Cycles -= CPUTiming.SequentialSaving(addr, 5);
            ctx.R13 = src + (5 * 4);
        }
        // ldr r3, [sp], #4
        {
            // The sixth stack word is the return address; it lands in R3 and becomes the branch
            // target, with bit 0 selecting Thumb state.
            var src = ctx.R13;
            var addr = src;
            ctx.R3 = Read32(addr);
            ctx.R13 = src + (1 * 4);
        }
        var target = ctx.R3;
        Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, ((target & 0x1) != 0));
        if ((target & ~(uint) 0x1) != return_addr) {
            // Unsigned wraparound makes this true only for 0x038013a6 through 0x038013af. For
            // example, 0x038013a8 gives 2 < 10 and throws, so jumps into this function's own code
            // are reported instead of followed.
            if ((target & ~(uint) 0x1) - 0x038013a6 < 0xa)
                throw JumpError("FUN_038013A4", 0x038013ae, target);
            var r14 = ctx.R14;
            IndirectJump(ctx, target);
            TailJump(ctx, r14, return_addr);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 0x1) << 5), 0xff);
        }
    }
}
