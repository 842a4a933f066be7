/*
 * Initialises a block whose address arrives in R0, then passes it to FUN_02003BB8 with R1 = 640.
 * It clears the words at offsets 0 and 4 and the halfwords at 8 and 10. It then fills sixteen
 * 36-byte records starting at offset 32, each with sixteen 0xFFFF halfwords followed by a zero
 * word, and sets sixteen more halfwords from offset 608 to 0xFFFF. R3–R7 and the link register
 * stay pushed for the whole sequence. Each labelled block can be re-entered by a pending resume or
 * by a popped return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02005C3C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02005C3C);
            uint savedLink = ctx.R14 & ~1u;
            // With no pending resume, execution starts at the top; otherwise it jumps to the first
            // label that TakePendingResume accepts, and falls back to the top if none does.
            if (!Recomp.HasPendingResume)
                goto FUN_02005C3C;

            if (Recomp.TakePendingResume(0x02005C50)) goto L02005C50;
            if (Recomp.TakePendingResume(0x02005C5A)) goto L02005C5A;
            if (Recomp.TakePendingResume(0x02005C74)) goto L02005C74;
            if (Recomp.TakePendingResume(0x02005C8A)) goto L02005C8A;

            FUN_02005C3C:
            Scheduler.Cycles += FetchCycles(0x02005C20, 2, true) + FetchCycles(0x02005C40, 8, true);
            Recomp.NoteBlock(ctx, 0x02005C3C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02005C3C);
            }
            uint sp_local0 = ctx.R13;
            // Pushes six registers (24 bytes) in ascending order, so the pop at L02005C8A reads
            // them back from the same offsets.
            uint sp_push_addr = sp_local0 - 24;
            Memory.Write32(sp_push_addr, ctx.R3);
            Memory.Write32(sp_push_addr + 4, ctx.R4);
            Memory.Write32(sp_push_addr + 8, ctx.R5);
            Memory.Write32(sp_push_addr + 12, ctx.R6);
            Memory.Write32(sp_push_addr + 16, ctx.R7);
            Memory.Write32(sp_push_addr + 20, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(sp_push_addr, 6, true);
            ctx.R13 = sp_local0 - 24;
            // R4 keeps the block pointer for the whole function; R1 is first the zero source and
            // then the outer loop counter.
            ctx.R4 = ctx.R0;
            ctx.R1 = 0;
            Memory.Write32(ctx.R4 + 4, ctx.R1);
            Memory.Write16(ctx.R4 + 8, (ushort)(ctx.R1));
            Memory.Write16(ctx.R4 + 10, (ushort)(ctx.R1));
            Memory.Write32(ctx.R4, ctx.R1);
            // R0 becomes 0xFFFFFFFF, whose low halfword 0xFFFF is the fill value; R5 = 0x24 is the
            // 36-byte record stride.
            ctx.R0 = ctx.R1 - 1;
            ctx.R7 = ctx.R1;
            ctx.R5 = 0x24;
        L02005C50:
            Scheduler.Cycles += FetchCycles(0x02005C40, 5, true);
            Recomp.NoteBlock(ctx, 0x02005C50);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02005C50);
            }
            ctx.R2 = ctx.R1;
            // R3 = block + 36 * R1. For example, R1 = 2 gives block + 72, so that record's
            // halfwords land at block + 104..134 and its zero word at block + 136.
            uint result = ctx.R5 * ctx.R2;
            ctx.R2 = result;
            ctx.R3 = ctx.R4 + ctx.R2;
            Memory.Write32(ctx.R3 + 64, ctx.R7);
            ctx.R2 = ctx.R7;
        L02005C5A:
            Scheduler.Cycles += FetchCycles(0x02005C40, 3, true) + FetchCycles(0x02005C60, 3, true);
            Recomp.NoteBlock(ctx, 0x02005C5A);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02005C5A);
            }
            // The address block + 32 + 2 * R2 uses R2 before the increment, so the first store
            // goes to halfword 0 of the record.
            ctx.R6 = ctx.R2 << 1;
            ctx.R6 = ctx.R3 + ctx.R6;
            ctx.R2 = ctx.R2 + 1;
            Memory.Write16(ctx.R6 + 32, (ushort)(ctx.R0));
            // N != V after R2 - 16 is a signed less-than, so the inner loop runs for R2 = 0..15.
            ctx.N = (int)(ctx.R2 - 16u) < 0;
            ctx.V = (int)((ctx.R2 ^ 16u) & (ctx.R2 ^ (ctx.R2 - 16u))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02005C5A, true);
                goto L02005C5A;
            }
            Scheduler.Cycles += FetchCycles(0x02005C60, 3, true);
            // The outer counter also runs 0..15, which gives 16 records ending at block offset 32
            // + 16 * 36 = 608.
            ctx.R1 = ctx.R1 + 1;
            ctx.N = (int)(ctx.R1 - 16u) < 0;
            ctx.V = (int)((ctx.R1 ^ 16u) & (ctx.R1 ^ (ctx.R1 - 16u))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02005C50, true);
                goto L02005C50;
            }
            Scheduler.Cycles += FetchCycles(0x02005C60, 4, true);
            ctx.R3 = 0;
            // R0 = 0x26 << 4 = 608, the first offset after the records; R2 = 0xFFFFFFFF supplies
            // the fill value.
            ctx.R0 = 0x26;
            ctx.R2 = ctx.R3 - 1;
            ctx.R0 = ctx.R0 << 4;
        L02005C74:
            Scheduler.Cycles += FetchCycles(0x02005C60, 6, true);
            Recomp.NoteBlock(ctx, 0x02005C74);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02005C74);
            }
            ctx.R1 = ctx.R3 << 1;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R3 = ctx.R3 + 1;
            // Stores 0xFFFF at block + 608 + 2 * R3 for R3 = 0..15, covering offsets 608 through
            // 638.
            Memory.Write16(ctx.R1 + ctx.R0, (ushort)(ctx.R2));
            ctx.N = (int)(ctx.R3 - 16u) < 0;
            ctx.V = (int)((ctx.R3 ^ 16u) & (ctx.R3 ^ (ctx.R3 - 16u))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02005C74, true);
                goto L02005C74;
            }
            Scheduler.Cycles += FetchCycles(0x02005C80, 5, true);
            ctx.R1 = 10;
            // Adding zero copies the block pointer into R0 and clears V. R1 becomes 10 << 6 = 640,
            // and C is clear because bit 26 of 10 is 0.
            uint tmpr0 = ctx.R4 + 0;
            ctx.V = (int)((ctx.R4 ^ tmpr0) & (0 ^ tmpr0)) < 0;
            ctx.R0 = tmpr0;
            uint result_276 = ctx.R1 << 6;
            ctx.N = (int)result_276 < 0;
            ctx.Z = (result_276) == 0;
            ctx.C = ((ctx.R1 & (1u << 26)) != 0);
            ctx.R1 = result_276;
            Scheduler.Cycles += JumpCycles(0x02003BB8, false);
            // Return address 0x02005C8A with bit 0 set; the check after the call returns early
            // only if an unwind is running and resuming at 0x02005C8A is refused.
            ctx.R14 = 0x02005C8B;
            Recomp.PushActiveCall(0x02005C8A);
            Funcs.FUN_02003BB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005C8A)) return;
        L02005C8A:
            Scheduler.Cycles += 1 + FetchCycles(0x02005C80, 1, true);
            uint sp_local1 = ctx.R13;
            uint sp_pop_addr = sp_local1;
            ctx.R3 = Memory.Read32(sp_pop_addr);
            ctx.R4 = Memory.Read32(sp_pop_addr + 4);
            ctx.R5 = Memory.Read32(sp_pop_addr + 8);
            ctx.R6 = Memory.Read32(sp_pop_addr + 12);
            ctx.R7 = Memory.Read32(sp_pop_addr + 16);
            uint tmp_lr_992 = Memory.Read32(sp_pop_addr + 20);
            Scheduler.Cycles -= SequentialSaving(sp_pop_addr, 6, false);
            ctx.R13 = sp_local1 + 24;
            Scheduler.Cycles += JumpCycles(tmp_lr_992, (tmp_lr_992 & 1u) != 0);
            // A popped address that is not the caller's goes to one of three places. The three
            // loop labels are re-entered directly. Any other address from 0x02005C3E to 0x02005C8B
            // throws. Addresses outside that range go through IndirectJump and then TailJump.
            if ((tmp_lr_992 & ~1u) == savedLink) goto exit;
            if ((tmp_lr_992 & ~1u) == 0x02005C50) goto L02005C50;
            if ((tmp_lr_992 & ~1u) == 0x02005C5A) goto L02005C5A;
            if ((tmp_lr_992 & ~1u) == 0x02005C74) goto L02005C74;
            if ((tmp_lr_992 & ~1u) - 0x02005C3Eu < 78u)
                throw Recomp.JumpError("FUN_02005C3C", 0x02005C8A, tmp_lr_992);
            uint returnLink = ctx.R14;
            Recomp.IndirectJump(ctx, tmp_lr_992);
            Recomp.TailJump(ctx, returnLink, savedLink);
            exit:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((tmp_lr_992 & 1u) << 5), 0xFF);
            return;
        }
    }
}
