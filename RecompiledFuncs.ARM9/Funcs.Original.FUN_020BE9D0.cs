/*
 * Initialises the structure at R0 in place: the first word gets 0x0210CB40, the word at +0x2C gets
 * R1, and the words at +4, +8, +0xC, +0x10 and +0x28 are zeroed. The halfword at +0x24 ends as
 * (old | 0x2) & ~0x1D. There are no branches or calls, so all fetch cycles are charged once at
 * entry.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

/*
 * Func Addr: 0x020be9d0
 */
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 = the structure pointer and R1 = the value for +0x2C. On return, R2 = 0, R1 =
        /// 0x10, R3 holds the final +0x24 halfword, and N and Z come from the last BIC.
        /// </summary>
        public static void FUN_020BE9D0(RecompContext ctx)
        {
            uint _returnAddress = ctx.R14 & ~1u;
            Recomp.NoteEntry(34335184);
            Scheduler.Cycles += CPUTiming.FetchCycles(34335168, 8, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34335200, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34335232, 6, true);
            Recomp.NoteBlock(ctx, 34335184);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34335184);

            // ldr r3,=0x0210cb40
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34335244);
            ctx.R3 = 0x0210cb40u;

            // mov r2,#0x0
            ctx.R2 = 0x0u;

            // str r3,[r0, #0x0]
            var tmp_addr_7 = ctx.R0 + 0x0u;
            var tmp_val_7 = ctx.R3;
            Memory.Write32(tmp_addr_7, tmp_val_7);

            // ldrh r3,[r0, #0x24]
            ctx.R3 = Loads.Halfword(ctx.R0 + 0x24u);

            // str r1,[r0, #0x2c]
            var tmp_addr_8 = ctx.R0 + 0x2cu;
            var tmp_val_8 = ctx.R1;
            Memory.Write32(tmp_addr_8, tmp_val_8);

            // mov r1,#0x2
            ctx.R1 = 0x2u;

            // orr r1,r3
            ctx.R1 = ctx.R1 | ctx.R3;

            // strh r1,[r0, #0x24]
            var tmp_addr_11 = ctx.R0 + 0x24u;
            // The cast keeps the low 16 bits for the halfword store.
            var tmp_val_11 = (ushort)ctx.R1;
            Memory.Write16(tmp_addr_11, tmp_val_11);

            // ldrh r3,[r0, #0x24]
            ctx.R3 = Loads.Halfword(ctx.R0 + 0x24u);

            // mov r1,#0x1
            ctx.R1 = 0x1u;

            // str r2,[r0, #0x4]
            var tmp_addr_13 = ctx.R0 + 0x4u;
            var tmp_val_13 = ctx.R2;
            Memory.Write32(tmp_addr_13, tmp_val_13);

            // bic r3,r1
            ctx.R3 = ctx.R3 & ~ctx.R1;

            // strh r3,[r0, #0x24]
            var tmp_addr_15 = ctx.R0 + 0x24u;
            var tmp_val_15 = (ushort)ctx.R3;
            Memory.Write16(tmp_addr_15, tmp_val_15);

            // ldrh r3,[r0, #0x24]
            ctx.R3 = Loads.Halfword(ctx.R0 + 0x24u);

            // mov r1,#0x8
            ctx.R1 = 0x8u;

            // str r2,[r0, #0xc]
            var tmp_addr_17 = ctx.R0 + 0xcu;
            var tmp_val_17 = ctx.R2;
            Memory.Write32(tmp_addr_17, tmp_val_17);

            // bic r3,r1
            ctx.R3 = ctx.R3 & ~ctx.R1;

            // strh r3,[r0, #0x24]
            var tmp_addr_19 = ctx.R0 + 0x24u;
            var tmp_val_19 = (ushort)ctx.R3;
            Memory.Write16(tmp_addr_19, tmp_val_19);

            // ldrh r3,[r0, #0x24]
            ctx.R3 = Loads.Halfword(ctx.R0 + 0x24u);

            // mov r1,#0x4
            ctx.R1 = 0x4u;

            // str r2,[r0, #0x8]
            var tmp_addr_21 = ctx.R0 + 0x8u;
            var tmp_val_21 = ctx.R2;
            Memory.Write32(tmp_addr_21, tmp_val_21);

            // bic r3,r1
            ctx.R3 = ctx.R3 & ~ctx.R1;

            // strh r3,[r0, #0x24]
            var tmp_addr_23 = ctx.R0 + 0x24u;
            var tmp_val_23 = (ushort)ctx.R3;
            Memory.Write16(tmp_addr_23, tmp_val_23);

            // ldrh r3,[r0, #0x24]
            ctx.R3 = Loads.Halfword(ctx.R0 + 0x24u);

            // mov r1,#0x10
            ctx.R1 = 0x10u;

            // str r2,[r0, #0x10]
            var tmp_addr_25 = ctx.R0 + 0x10u;
            var tmp_val_25 = ctx.R2;
            Memory.Write32(tmp_addr_25, tmp_val_25);

            // bic r3,r1
            {
                var cleared = ctx.R3 & ~ctx.R1;
                // Only this last BIC updates N and Z.
                ctx.N = (int)cleared < 0;
                ctx.Z = cleared == 0;
                ctx.R3 = cleared;
            }

            // strh r3,[r0, #0x24]
            var tmp_addr_29 = ctx.R0 + 0x24u;
            var tmp_val_29 = (ushort)ctx.R3;
            Memory.Write16(tmp_addr_29, tmp_val_29);

            // str r2,[r0, #0x28]
            var tmp_addr_28 = ctx.R0 + 0x28u;
            var tmp_val_28 = ctx.R2;
            Memory.Write32(tmp_addr_28, tmp_val_28);

            // bx lr
            var tmp_lr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_lr, (tmp_lr & 1) == 1);
            if ((tmp_lr & ~1u) != _returnAddress)
            {
                // 0x020BE9D2 + 62 = 0x020BEA10, so this covers the routine's own addresses past
                // its entry. A target in that span raises JumpError, while other targets go
                // through IndirectJump and TailJump.
                if ((tmp_lr & ~1u) - 0x020be9d2u < 62)
                    throw Recomp.JumpError("FUN_020BE9D0", 34335242, tmp_lr);
                var jump_return = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_lr);
                Recomp.TailJump(ctx, jump_return, _returnAddress);
            }
            // The Thumb bit (CPSR bit 5) is taken from bit 0 of LR.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
