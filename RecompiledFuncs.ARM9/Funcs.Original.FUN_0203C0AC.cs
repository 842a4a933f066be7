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
            /// FUN_0203C0AC — lsls r1, r0, #0x2; ldrsh r0, [0x020fd430 + r1]
            /// </summary>
            public static void FUN_0203C0AC(RecompContext ctx)
            {
                // Returns in r0 the sign-extended 16-bit value at 0x020FD430 + 4 * r0, with r1
                // left holding the byte offset. This is the halfword at offset 0 of entry r0 in
                // the 4-byte records whose offset-2 halfwords FUN_0203C0A0 reads from 0x020FD432.
                LibRecomp.ARM9.Recomp.NoteEntry(0x0203C0ACu);
                uint ret = ctx.R14 & 0xfffffffeu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C0A0u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203C0ACu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203C0ACu);
                // block 0x0203c0ac
                // 0x0203c0ac  lsls r1, r0, #0x2
                { uint __r = ctx.R0 << 2; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = ((ctx.R0 >> 30) & 1) != 0; ctx.R1 = __r; }
                // 0x0203c0ae  ldr r0, =0x020fd430
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C0B4u);
                // For r0 = 5 the offset is 20 and the load reads 0x020FD444, so a stored 0x8000
                // comes back as 0xFFFF8000. The shift drops the top two bits of r0, with C taking
                // bit 30, so an index of 0x40000000 or more wraps the offset.
                ctx.R0 = 0x020FD430u; //  -> r0
                // 0x0203c0b0  ldrsh r0, [r0, r1]
                ctx.R0 = (Loads.SignedHalfword(ctx.R0 + ctx.R1)); //  -> r0
                // 0x0203c0b2  bx r14
                        uint __ct0203c0b2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__ct0203c0b2, (__ct0203c0b2 & 1) != 0);
                // The check only runs if the target is not the caller's address. A target from
                // 0x0203C0AE up to 0x0203C0B8 then raises JumpError, and any other goes through
                // IndirectJump and TailJump.
                if ((__ct0203c0b2 & 0xfffffffeu) != ret)
                {
                    if ((__ct0203c0b2 & 0xfffffffeu) >= 0x0203C0AEu && (__ct0203c0b2 & 0xfffffffeu) < 0x0203C0B8u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203C0AC", 0x0203C0B2u, __ct0203c0b2);
                    }
                    uint ra = ctx.R14;
                    IndirectJump(ctx, __ct0203c0b2);
                    TailJump(ctx, ra, ret);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1u) << 5, 255); //  T<-bit0
            }
        }
    }
}
