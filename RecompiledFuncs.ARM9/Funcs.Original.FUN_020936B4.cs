/*
 * Takes the first block off a singly linked list whose head word sits at 0x021a7514+0x14 and
 * lowers the count word at 0x021a7514+8 by one. It then returns in R0 the address 16 bytes past
 * that block. The block's word at offset 4 becomes the new head. Nonzero R0 is passed unchanged to
 * FUN_01FF9A60 with R1 set to the payload address and R2 = 30, while zero R0 leads to FUN_01FF98E8
 * with R0 set to the payload, R1 = 0 and R2 = 30. R4 carries the block across either call and is
 * saved and restored with R14 on the emulated stack.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020936B4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020936B4);
            // Keeps the caller's return address, with the Thumb bit cleared, before the call setup
            // overwrites R14; the exit compares the popped word against it.
            uint __return = ctx.R14 & ~1u;
            // While a resume is pending, execution restarts right after the call it names,
            // skipping the prologue and the list update.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020936D2)) goto label_020936d2;
                if (Recomp.TakePendingResume(0x020936D4)) goto label_020936d4;
                if (Recomp.TakePendingResume(0x020936E0)) goto label_020936e0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020936a0, 6, true) + CPUTiming.FetchCycles(0x020936c0, 4, true);
            Recomp.NoteBlock(ctx, 0x020936B4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020936B4);
            uint r13_20936b4 = ctx.R13;
            uint r15_20936b4 = r13_20936b4 - 0x00000008u;
            // Pushes R4 and then R14 at SP-8 and SP-4; R4 has to be restored because it is reused
            // below as the block pointer.
            Memory.Write32(r15_20936b4 + 0x00000000u, ctx.R4);
            Memory.Write32(r15_20936b4 + 0x00000004u, ctx.R14);
            // Takes back the saving for two sequential stack writes.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r15_20936b4, 2, true);
            ctx.R13 = r13_20936b4 - 0x00000008u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020936e8);
            ctx.R1 = 0x021a7514;
            // For example, a head of 0x02200000 whose word at 0x02200004 is 0x02200040 leaves
            // 0x02200040 as the new head.
            uint r4_20936bc = Loads.Word(ctx.R1 + 0x00000014u);
            ctx.R4 = r4_20936bc;
            ctx.R2 = Loads.Word(r4_20936bc + 0x00000004u);
            Memory.Write32(ctx.R1 + 0x00000014u, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R1 + 0x00000008u);
            // The count at +8 drops by one, for example from 5 to 4.
            ctx.R2 = ctx.R2 - 0x00000001u;
            Memory.Write32(ctx.R1 + 0x00000008u, ctx.R2);
            uint z_20936ce = ctx.R0;
            ctx.Z = z_20936ce == 0;
            // Zero R0 takes the path that calls FUN_01FF98E8 with 0 in R1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020936d4, true);
                goto label_020936d4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020936c0, 5, true);
            ctx.R1 = ctx.R4;
            uint r1_020936d4 = ctx.R1;
            uint sum_020936d6 = r1_020936d4 + 0x00000010u;
            ctx.C = sum_020936d6 < r1_020936d4;
            ctx.V = ((r1_020936d4 ^ sum_020936d6) & (0x00000010u ^ sum_020936d6)) >> 31 != 0;
            ctx.R1 = sum_020936d6;
            // These flags come from a flag-setting move of 30, so N and Z end up clear.
            ctx.N = 30 >> 31 != 0;
            ctx.Z = 0x0000001eu == 0;
            ctx.R2 = 0x0000001e;
            Scheduler.Cycles += 2;
            // Bit 0 set marks a Thumb return address; PushActiveCall records this call site so an
            // unwind can resume here.
            ctx.R14 = 0x020936d3;
            Recomp.PushActiveCall(0x020936d2);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            // During an unwind this frame returns at once, unless TryResumeAt picks this call
            // site.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020936d2)) return;
        label_020936d2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020936c0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020936e0, true);
            goto label_020936e0;
        label_020936d4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020936c0, 6, true);
            ctx.R0 = ctx.R4;
            uint r0_020936d4 = ctx.R0;
            uint sum_020936d4 = r0_020936d4 + 0x00000010u;
            ctx.C = sum_020936d4 < r0_020936d4;
            ctx.V = ((r0_020936d4 ^ sum_020936d4) & (0x00000010u ^ sum_020936d4)) >> 31 != 0;
            ctx.R0 = sum_020936d4;
            ctx.R1 = 0x00000000;
            ctx.N = 30 >> 31 != 0;
            ctx.Z = 0x0000001eu == 0;
            ctx.R2 = 0x0000001e;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020936e1;
            Recomp.PushActiveCall(0x020936e0);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020936e0)) return;
        label_020936e0:;
            uint tmp_020936e4, tmp_020936e8;
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020936e0, 3, true);
                // Payload address, 16 bytes past the block: 0x02200000 yields 0x02200010, which is
                // returned in R0.
                ctx.R4 = ctx.R4 + 0x00000010u;
                uint r4_020936e0 = ctx.R4;
                uint r0_020936e0 = r4_020936e0 + 0x00000000u;
                ctx.N = r0_020936e0 >> 31 != 0;
                ctx.Z = r0_020936e0 == 0;
                ctx.C = r0_020936e0 < r4_020936e0;
                ctx.V = ((r4_020936e0 ^ r0_020936e0) & (0x00000000u ^ r0_020936e0)) >> 31 != 0;
                ctx.R0 = r0_020936e0;
                uint r13_020936e4 = ctx.R13;
                uint r15_020936e4 = r13_020936e4;
                ctx.R4 = Memory.Read32(r15_020936e4 + 0x00000000u);
                tmp_020936e4 = Memory.Read32(r15_020936e4 + 0x00000004u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r15_020936e4, 2, false);
                ctx.R13 = r13_020936e4 + 0x00000008u;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_020936e4, (tmp_020936e4 & 1u) != 0u);
                // Only the popped word decides where execution goes, and the Thumb bit in CPSR is
                // taken from its low bit.
                if ((tmp_020936e4 & ~1u) == __return) { ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_020936e4 & 1u) << 5), 0x000000FF); return; }
                tmp_020936e8 = tmp_020936e4 & ~1u;
                if (tmp_020936e8 == 0x020936d4u) goto label_020936d4;
            } while (tmp_020936e8 == 0x020936e0u);
            // Targets from 0x020936b6 to 0x020936eb lie inside this function but match no label,
            // so they raise a jump error.
            if ((tmp_020936e4 & ~1u) - 0x020936b6u < 0x00000036u) throw Recomp.JumpError("FUN_020936B4", 0x020936e4u, tmp_020936e4);
            uint r14_tmp_020936e8 = ctx.R14;
            // Any other target runs through IndirectJump, then through TailJump with the R14 read
            // beforehand and the entry return address.
            Recomp.IndirectJump(ctx, tmp_020936e4);
            Recomp.TailJump(ctx, r14_tmp_020936e8, __return);
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_020936e4 & 1u) << 5), 0x000000FF);
        }
    }
}
