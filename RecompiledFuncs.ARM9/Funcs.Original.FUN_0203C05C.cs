/*
 * Subtracts 0x18 from r0 and transfers control to the Thumb code at 0x0203B7C0, leaving r14 for
 * that code to return through. r2 is borrowed twice, and r12 holds its value across the second
 * borrow. As a result r2 and r13 end as they began, and only r0, r12 and the flags are changed.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// FUN_0203C05C — adjusts r0 by -0x18 and jumps to 0x0203b7c1
            /// </summary>
            public static void FUN_0203C05C(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0203C05Cu);
                uint ret = ctx.R14 & 0xfffffffeu;
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0203C040u, 2, true) + CPUTiming.FetchCycles(0x0203C060u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203C05Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203C05Cu);
                // block 0x0203c05c
                // 0x0203c05c  push {r2}
                { uint __a = ctx.R13; Memory.Write32(__a - 4, ctx.R2); ctx.R13 = __a - 4; }
                // 0x0203c05e  ldr r2, =0xffffffe8
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C070u);
                // 0xFFFFFFE8 is -0x18 in two's complement, so the add turns r0 = 0x02100040 into
                // 0x02100028. C is set whenever r0 was at least 0x18.
                ctx.R2 = 0xffffffe8u; //  -> r2
                // 0x0203c060  add r0, r2
                { uint __lhs = ctx.R2; uint __rhs = ctx.R0; uint __r = __lhs + __rhs; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __lhs; ctx.V = ((__lhs ^ __r) & (__rhs ^ __r)) >> 31 != 0; ctx.R0 = __r; }
                // 0x0203c062  pop {r2}
                { uint __a = ctx.R13; ctx.R2 = Memory.Read32(__a); ctx.R13 = __a + 4; } //  -> r2
                // 0x0203c064  mov r12, r2
                ctx.R12 = ctx.R2; //  -> r12
                // 0x0203c066  ldr r2, =0x0203b7c1
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C074u);
                ctx.R2 = 0x0203B7C1u; //  -> r2
                // 0x0203c068  push {r2}
                { uint __a = ctx.R13; Memory.Write32(__a - 4, ctx.R2); ctx.R13 = __a - 4; }
                // 0x0203c06a  mov r2, r12
                ctx.R2 = ctx.R12; //  -> r2
                // 0x0203c06c  pop {r15}
                uint __ct1 = Memory.Read32(ctx.R13);
                ctx.R13 = ctx.R13 + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(__ct1, (__ct1 & 1) != 0);
                // The popped target is the literal 0x0203B7C1. Unless the caller's r14 already
                // points there, the jump is carried out by IndirectJump followed by TailJump back
                // to the caller.
                if ((__ct1 & 0xfffffffeu) != ret)
                {
                    if ((__ct1 & 0xfffffffeu) >= 0x0203C05Eu && (__ct1 & 0xfffffffeu) < 0x0203C078u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203C05C", 0x0203C06Cu, __ct1);
                    }
                    uint ra = ctx.R14;
                    IndirectJump(ctx, __ct1);
                    TailJump(ctx, ra, ret);
                }
                // The Thumb bit is taken from r14, which this routine never changes.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1u) << 5, 255); //  T<-bit0
            }
        }
    }
}
