/*
 * Fills three stack slots relative to the current SP and sets R7 and R2 before handing control to
 * FUN_03801806. R7 becomes one less than the word at 0x038016cc, and R2 is read from SP+56. The
 * slots at SP+44, +48 and +52 receive derived constants.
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
        // FUN_038013ea
        public static void FUN_038013EA(RecompContext ctx) {
        NoteEntry(0x038013ea);
        var return_addr = ctx.R14 & ~(uint) 0x1;

        Cycles += 40;
        NoteBlock(ctx, 0x038013ea);
        if (Cycles >= NextEvent)
            HandleEvents(ctx, 0x038013ea);
        ctx.R0 = Loads.Word(0x038016cc);
        ctx.R2 = Loads.Word(ctx.R13 + 56);
        ctx.R7 = ctx.R0 - (0x1);
        ctx.R0 = 0x46;
        // 0x46 << 6 = 0x1180. After the +0x40 rewrite, SP+48 ends up holding 0x11C0, and SP+52
        // below ends up holding 0x1180 + 0x44 = 0x11C4.
        ctx.R0 = ctx.R0 << 6;
        Write32(ctx.R13 + 48, ctx.R0);
        ctx.R0 = ctx.R0 + (0x40);
        Write32(ctx.R13 + 48, ctx.R0);
        ctx.R0 = 0x46;
        ctx.R0 = ctx.R0 << 6;
        Write32(ctx.R13 + 52, ctx.R0);
        {
            var lhs = ctx.R0;
            var rhs = 0x44u;
            var result = lhs + rhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
        }
        Write32(ctx.R13 + 52, ctx.R0);
        ctx.R0 = Loads.Word(0x038016d0);
        {
            // Logical shift right by 3; C takes bit 2 of the original word, which is the last bit
            // shifted out.
            var result = ctx.R0 >> 3;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = (ctx.R0 & 0x4) != 0;
            ctx.R0 = result;
        }
        Write32(ctx.R13 + 44, ctx.R0);
        Cycles += 4;
        var r14 = ctx.R14;
        Funcs.FUN_03801806(ctx);
        TailJump(ctx, r14, return_addr);
        }
    }
}
