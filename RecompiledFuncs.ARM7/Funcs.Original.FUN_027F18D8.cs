/*
 * Starts a routine whose body continues in FUN_027F1914, static_2_027F192C and FUN_027F197C. It
 * pushes R3, R4, R5 and R14 and loads R4 with the word at 0x027F1984. If bit 0 of the halfword at
 * [R0] is clear, it goes to static_2_027F192C. Otherwise it reads the halfword at *R4 + 0x322 and,
 * with R5 = 1, either drops to the epilogue or enters the loop at FUN_027F1914. Every path that
 * completes ends in FUN_027F197C, which pops this 16-byte frame, and the loop depends on R4 and R5
 * as set here.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027F18D8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F18D8);
            // Return address with bit 0 cleared, passed to each TailJump below.
            uint entryReturn = ctx.R14 & ~1u;
            /* 027F18D8: STMDB R13!, {R3, R4, R5, R14} */
            Scheduler.Cycles += 44L;
            Recomp.NoteBlock(ctx, 0x027F18D8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F18D8);
            {
                uint addr_027F18D8 = ctx.R13;
                uint newSp_027F18D8 = addr_027F18D8 - 16u;
                Memory.Write32(newSp_027F18D8, ctx.R3);
                Memory.Write32(newSp_027F18D8 + 4u, ctx.R4);
                Memory.Write32(newSp_027F18D8 + 8u, ctx.R5);
                Memory.Write32(newSp_027F18D8 + 12u, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(newSp_027F18D8, 4);
                ctx.R13 = addr_027F18D8 - 16u;
            }
            /* 027F18DC: LDR R4, [DAT_027f1984] */
            ctx.R4 = Loads.Word(0x027F1984u);
            /* 027F18E0: LDRH R1, [R0, #0x0] */
            ctx.R1 = Loads.Halfword(ctx.R0 + 0x0u);
            /* 027F18E4: LDR R2, [R4, #0x0] */
            ctx.R2 = Loads.Word(ctx.R4);
            /* 027F18E8: TST R1, #0x1 */
            {
                uint lhs_027F18E8 = ctx.R1;
                uint rhs_027F18E8 = 0x1u;
                uint res_027F18E8 = lhs_027F18E8 & rhs_027F18E8;
                ctx.N = (int)res_027F18E8 < 0;
                // TST only updates N and Z here; Z set means bit 0 of the halfword is clear.
                ctx.Z = res_027F18E8 == 0u;
            }
            /* 027F18EC: BEQ static_2_027f192c */
            if (ctx.Z)
            {
                // Each branch out of this method calls the continuation, then Recomp.TailJump with
                // the R14 captured just before the call and this method's entryReturn, and then
                // returns.
                Scheduler.Cycles += 22L;
                uint ret_027F18EC = ctx.R14;
                Funcs.static_2_027F192C(ctx);
                Recomp.TailJump(ctx, ret_027F18EC, entryReturn);
                return;
            }
            /* 027F18F0: ADD R0, R2, #0x300 */
            Scheduler.Cycles += 22L;
            ctx.R0 = ctx.R2 + 0x300u;
            /* 027F18F4: LDRH R0, [R0, #0x22] */
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x22u);
            /* 027F18F8: MOV R5, #0x1 */
            ctx.R5 = 0x1u;
            /* 027F18FC: CMP R0, #0x1 */
            {
                uint lhs_027F18FC = ctx.R0;
                uint rhs_027F18FC = 0x1u;
                uint res_027F18FC = lhs_027F18FC - rhs_027F18FC;
                ctx.N = (int)res_027F18FC < 0;
                ctx.Z = res_027F18FC == 0u;
                ctx.C = lhs_027F18FC >= rhs_027F18FC;
                ctx.V = ((int)((lhs_027F18FC ^ rhs_027F18FC) & (lhs_027F18FC ^ res_027F18FC)) < 0);
            }
            /* 027F1900: BLS FUN_027f197c */
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 22L;
                uint ret_027F1900 = ctx.R14;
                Funcs.FUN_027F197C(ctx);
                Recomp.TailJump(ctx, ret_027F1900, entryReturn);
                return;
            }
            Scheduler.Cycles += 4L;
            /* 027F1904: B FUN_027f1914 */
            Scheduler.Cycles += 22L;
            // Counts of 2 or more enter the loop with R5 = 1.
            uint ret_027F1904 = ctx.R14;
            Funcs.FUN_027F1914(ctx);
            Recomp.TailJump(ctx, ret_027F1904, entryReturn);
        }

    }
}
