/*
 * Fills a halfword block at R0 and hands it to FUN_027E11A0: offsets 0 to 12 become 0, offset 14
 * becomes 1, offset 16 takes R1, offset 18 becomes 0 and offset 20 becomes 1. The call receives R0
 * to R3 as the block address, R1, 1 and 0. On return, R0 is set to the block address plus 18,
 * computed from R4 and not from what the call returned.
 */
using LibRecomp.ARM7;
using LibRecomp;
using NTRModern.ARM7;
#pragma warning disable CS8500
#pragma warning disable CS8604
#pragma warning disable CS8618
#pragma warning disable CS8625
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_027E2CB0(RecompContext ctx)
            {
                Recomp.NoteEntry(41823408u);
                uint r14_sv = ctx.R14 & 0xFFFFFFFEu;
                // Without a pending resume at the call's return address, the whole first part
                // runs. A resume skips it, so R4 must already hold block + 2 in the context.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41823472u)) {
                    Scheduler.Cycles += 232;
                    Recomp.NoteBlock(ctx, 41823408u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41823408u);
                    uint r13_4 = ctx.R13; // ADDR:027E2CB0
                    uint __loc_26 = r13_4 - 8u;
                    Memory.Write32(__loc_26, ctx.R4);
                    Memory.Write32(__loc_26 + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__loc_26, 2);
                    ctx.R13 = r13_4 - 8u;
                    ctx.R3 = 0u;
                    ctx.R2 = 1u;
                    Memory.Write16(ctx.R0, (ushort)ctx.R3);
                    Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R3);
                    Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R3);
                    Memory.Write16(ctx.R0 + 6u, (ushort)ctx.R3);
                    Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R3);
                    Memory.Write16(ctx.R0 + 10u, (ushort)ctx.R3);
                    Memory.Write16(ctx.R0 + 12u, (ushort)ctx.R3);
                    Memory.Write16(ctx.R0 + 14u, (ushort)ctx.R2);
                    Memory.Write16(ctx.R0 + 16u, (ushort)ctx.R1);
                    // R4 = R0 + (1 << 1) = R0 + 2, so the two stores below land at offsets 18 and
                    // 20 of the block.
                    ctx.R4 = ctx.R0 + (ctx.R2 << 1);
                    Memory.Write16(ctx.R4 + 16u, (ushort)ctx.R3);
                    Memory.Write16(ctx.R4 + 18u, (ushort)ctx.R2);
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41823472u;
                    Recomp.PushActiveCall(41823472u);
                    Funcs.FUN_027E11A0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41823472u)) return;
                }
                Scheduler.Cycles += 14;
                // The result is R4 + 16, which is block + 18, the halfword that was set to 0; R4
                // is then restored from the stack.
                ctx.R0 = ctx.R4 + 16u;
                uint r13_50 = ctx.R13;
                uint __loc_27 = r13_50;
                ctx.R4 = Memory.Read32(__loc_27);
                ctx.R14 = Memory.Read32(__loc_27 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__loc_27, 2);
                ctx.R13 = r13_50 + 8u;
                uint tgt_484 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tgt_484, (tgt_484 & 1u) != 0u);
                if ((tgt_484 & 0xFFFFFFFEu) != r14_sv)
                {
                    // A return target inside this routine throws JumpError, and any other target
                    // becomes an indirect jump with a tail jump.
                    if ((tgt_484 & 0xFFFFFFFEu) >= 41823410u && (tgt_484 & 0xFFFFFFFEu) <= 41823483u) throw Recomp.JumpError("FUN_027E2CB0", 41823480u, tgt_484);
                    uint retAddr_491 = ctx.R14;
                    Recomp.IndirectJump(ctx, tgt_484);
                    Recomp.TailJump(ctx, retAddr_491, r14_sv);
                }
                // CPSR bit 5 is set from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
            }
        }
    }
}
#pragma warning restore CS8618
#pragma warning restore CS8625
#pragma warning restore CS8604
#pragma warning restore CS8500
