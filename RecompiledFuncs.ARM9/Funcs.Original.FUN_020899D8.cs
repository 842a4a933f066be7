/*
 * Reads one 176-byte record chosen by the index in R0 and returns a halfword from that record in
 * R0. The index is scaled by 176. The word at 35282672 plus that offset is tested against 0x8000,
 * and the halfword 74 bytes further on (base 35282746) is loaded. When the bit is set, the
 * halfword is shifted right by one. When it is clear, control enters L0, which returns the
 * halfword as loaded. A claimed resume at 0x020899f2 also jumps straight to L0.
 */
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// On exit R0 holds the result, R2 holds index*176 and R1 holds the tested word.
            /// FUN_02089A00 reads the result from R0.
            /// </summary>
            public static void FUN_020899D8(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020899d8);
                // Holds the entry LR with bit 0 cleared. Each exit compares the return target with
                // it to tell a plain return from a jump elsewhere.
                var fnThumbFlag = ctx.R14 & ~1u;
                // Without a claimed resume at 0x020899f2 the body runs from the top. A claimed one
                // skips to L0.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x020899f2)) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020899c0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020899e0u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020899d8);
                // When the cycle count reaches the next scheduled event, events are serviced
                // before this block does its work.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020899d8); }
                var tmp = ctx.R0;
                var tmp2 = 0u;
                var tmp3 = tmp + tmp2;
                // Adding zero leaves tmp3 equal to tmp, so tmp ^ tmp3 is 0 and V is always false.
                ctx.V = (int)((tmp ^ tmp3) & (tmp2 ^ tmp3)) < 0;
                ctx.R2 = tmp3;
                ctx.R1 = (uint)176;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020899f8u);
                // This is the word table base. For example, index 3 gives R2 = 528, so the word is
                // read from 35283200.
                ctx.R0 = (uint)35282672;
                /* Original: 0x020899e2:	mul	r2,r1 */
                var tmp4 = ctx.R1 * ctx.R2;
                ctx.R2 = tmp4;
                /* Original: 0x020899e4:	ldr	r1,[r0,r2] */
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R2);
                /* Original: 0x020899e6:	mov	r0,#2 */
                ctx.R0 = (uint)2;
                /* Original: 0x020899ea:	tst	r0,r1 */
                var shifted = ctx.R0 << 14;
                // The carry from a left shift by 14 is bit 18 of R0, and R0 is 2 here, so C is
                // false. The mask becomes 2 << 14 = 0x8000.
                ctx.C = ((ctx.R0 & 0x40000u) != 0);
                ctx.R0 = shifted;
                var tmp5 = ctx.R0 & ctx.R1;
                ctx.N = (tmp5 & 0x80000000U) != 0;
                ctx.Z = tmp5 == 0;
                // If bit 0x8000 is clear, the branch cost to 0x020899f2 is added and execution
                // falls through into L0. If it is set, the inline path below runs.
                if (ctx.Z)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020899f2u, true);
                }
                else
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020899e0u, 4, true) + LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020899fcu);
                    // This base is 74 bytes past the word table, so the same R2 offset reads from
                    // the same record.
                    ctx.R0 = (uint)35282746;
                    /* Original: 0x020899f0:	ldrh	r0,[r0,r2] */
                    ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R2);
                    /* Original: 0x020899f2:	lsr	r0,r0,#1 */
                    var tmp6 = ctx.R0 >> 1;
                    ctx.N = (tmp6 & 0x80000000U) != 0;
                    ctx.Z = tmp6 == 0;
                    // C takes the bit shifted out. For example, halfword 7 gives R0 = 3 with C
                    // set.
                    ctx.C = (ctx.R0 & 1u) != 0;
                    ctx.R0 = tmp6;
                    /* Original: 0x020899f4:	bx	lr */
                    var target = ctx.R14;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    // A target of 0x020899f2 re-enters L0. Any other address inside this function
                    // throws. Outside addresses go through IndirectJump, then TailJump.
                    if ((target & ~1u) != fnThumbFlag) {
                        if ((target & ~1u) == 0x020899f2u) goto L0;
                        if (((target & ~1u) >= 0x020899dau) && ((target & ~1u) < 0x02089a00u)) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020899D8", 0x020899f0, target);
                        var _retAddr_tail_setup = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _retAddr_tail_setup, fnThumbFlag);
                    }
                    // CPSR bit 5, the Thumb bit, is copied from bit 0 of LR so the caller resumes
                    // in the state its address names.
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | (((ctx.R14 & 1u) << 5)), 255);
                    return;
                }
                }
            // This path is reached when the tested bit is clear or a resume is claimed. R0 leaves
            // as the halfword just loaded.
            L0:
                while (true)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020899e0u, 3, true) + LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020899fcu);
                    ctx.R0 = (uint)35282746;
                    ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R2);
                    var target = ctx.R14;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    if ((target & ~1u) != fnThumbFlag) {
                        // A target of 0x020899f2 repeats the loop body. Every other case ends in
                        // the break.
                        if ((target & ~1u) == 0x020899f2u) continue;
                        if (((target & ~1u) >= 0x020899dau) && ((target & ~1u) < 0x02089a00u)) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020899D8", 0x020899f6, target);
                        var _retAddr_tail_setup = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _retAddr_tail_setup, fnThumbFlag);
                    }
                    break;
                }
                // This is reached after the break, which follows both a direct return and a
                // completed tail jump.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | (((ctx.R14 & 1u) << 5)), 255);
            }
        }
    }
}
