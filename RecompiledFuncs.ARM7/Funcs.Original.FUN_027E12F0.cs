/*
 * Fills a destination record at R0 from a source record at R1 in emulated ARM7 memory. It pushes
 * R4 and the return address, then copies and repacks several fields. These are a word, halfwords,
 * a three-bit flag byte and a count that is clamped to 8 in one case. It then calls FUN_037FE90C
 * with the destination tail at +0x10 and an even byte count taken from the record. The epilogue
 * pops the frame and sends the restored return address through the return dispatch at the end.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;

public static partial class Funcs
{
    public static partial class Original
    {
        // original(0x027E12f0, 0x027e13b4)
        public static void FUN_027E12F0(RecompContext ctx)
        {
            NoteEntry(0x027E12F0);
            uint LR_Next = ctx.R14 & ~1U;
            // When a resume is pending, control re-enters at the block after the matching call, so
            // the prologue's stack push is not repeated.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027E1384)) goto blk_0x027E1384;
                if (TakePendingResume(0x027E1388)) goto blk_0x027E1388;
                if (TakePendingResume(0x027E13AC)) goto blk_0x027E13AC;
            }
            Scheduler.Cycles += 274;
            NoteBlock(ctx, 0x027E12F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x027E12F0);
            uint R13_Prev = ctx.R13;
            // Emulates push {r4, lr}: R4 goes to SP-8 and the return address to SP-4, then SP
            // drops by 8.
            var R13_NewFrame = R13_Prev - 0x8U;
            Memory.Write32(R13_NewFrame, ctx.R4);
            Memory.Write32(R13_NewFrame + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_NewFrame, 2);
            ctx.R13 = R13_Prev - 0x8;
            ctx.R3 = Loads.Word((ctx.R1 + 0x8));
            ctx.R2 = ctx.R0;
            Memory.Write32((ctx.R2 + 0x4), ctx.R3);
            ctx.R3 = Loads.Halfword((ctx.R1 + 0xC));
            ctx.R0 = 0x0;
            Memory.Write16((ctx.R2 + 0x8), (ushort)ctx.R3);
            ctx.R3 = Loads.Halfword((ctx.R1 + 0x12));
            // Flag byte at dst+0xB: bit 1 if source +0x12 is nonzero, bit 0 if +0xE is nonzero,
            // bit 2 if +0x14 is nonzero. For example, values 3, 0 and 9 give 2|0|4 = 6.
            ctx.R12 = 0x2;
            ctx.Z = ctx.R3 == 0x0;
            ctx.R3 = Loads.Halfword((ctx.R1 + 0xE));
            if (ctx.Z)
            {
                ctx.R12 = ctx.R0;
            }
            ctx.Z = ctx.R3 == 0x0;
            ctx.R14 = 0x1;
            ctx.R3 = Loads.Halfword((ctx.R1 + 0x14));
            if (ctx.Z)
            {
                ctx.R14 = 0x0;
            }
            ctx.Z = ctx.R3 == 0x0;
            ctx.R4 = 0x4;
            if (ctx.Z)
            {
                ctx.R4 = 0x0;
            }
            ctx.R3 = ctx.R14 | ctx.R12;
            ctx.R3 = ctx.R4 | ctx.R3;
            Memory.Write8((ctx.R2 + 0xB), (byte)ctx.R3);
            ctx.R12 = Loads.Halfword((ctx.R1 + 0x4));
            ctx.R3 = 0x1;
            Memory.Write8((ctx.R2 + 0xA), (byte)ctx.R12);
            // R3 is 1 and R0 is still 0 here, so dst+0 gets 1, dst+2 gets 1 and dst+3 gets 0.
            Memory.Write16((ctx.R2), (ushort)ctx.R3);
            Memory.Write8((ctx.R2 + 0x2), (byte)ctx.R3);
            Memory.Write8((ctx.R2 + 0x3), (byte)ctx.R0);
            ctx.R0 = Loads.Halfword((ctx.R1 + 0x34));
            Memory.Write16((ctx.R2 + 0xC), (ushort)ctx.R0);
            // dst+0xE takes the source halfword at +0x36, clamped to 8 only when +0x12 is nonzero.
            // With 12 there, a nonzero +0x12 stores 8 and a zero one stores 12. Values under 8
            // fall into blk_0x027E1384, which reloads the same halfword.
            ctx.R0 = Loads.Halfword((ctx.R1 + 0x12));
            ctx.Z = ctx.R0 == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 18;
                ctx.R0 = Loads.Halfword((ctx.R1 + 0x36));
                ctx.C = ctx.R0 >= 0x8;
                if (ctx.C)
                {
                    ctx.R0 = 0x8;
                }
                if (ctx.C)
                {
                    Scheduler.Cycles += 22;
                    goto blk_0x027E1388;
                }
            }
        blk_0x027E1384:
            Scheduler.Cycles += 6;
            ctx.R0 = Loads.Halfword((ctx.R1 + 0x36));
        blk_0x027E1388:
            Scheduler.Cycles += 32;
            ctx.R3 = Memory.Read8((ctx.R2 + 0xA));
            Memory.Write16((ctx.R2 + 0xE), (ushort)ctx.R0);
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0x0;
            ctx.C = ctx.R3 >= 0x0;
            ctx.V = (((ctx.R3 ^ 0x0) & (ctx.R3 ^ ctx.R3)) & 0x80000000U) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 22;
                // R2 is the byte at dst+0xA rounded up to even: 5 becomes (5+1)&~1 = 6. When that
                // byte is zero the call is skipped entirely.
                ctx.R0 = Loads.Word((ctx.R1));
                ctx.R3 = ctx.R3 + 0x1;
                ctx.R1 = ctx.R2 + 0x10;
                ctx.R2 = ctx.R3 & ~1U;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E13AC;
                PushActiveCall(0x027E13AC);
                Funcs.FUN_037FE90C(ctx);
                PopActiveCall();
                // If an unwind is in progress and cannot resume at this return point, the method
                // returns without running its epilogue.
                if (IsUnwinding && !TryResumeAt(0x027E13AC)) return;
            }
        blk_0x027E13AC:
            Scheduler.Cycles += 10;
            R13_Prev = ctx.R13;
            R13_NewFrame = R13_Prev;
            ctx.R4 = Memory.Read32(R13_NewFrame);
            ctx.R14 = Memory.Read32(R13_NewFrame + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_NewFrame, 2);
            ctx.R13 = R13_Prev + 0x8;
            uint blx_target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(blx_target, (blx_target & 1U) != 0);
            // A return address equal to the LR captured on entry exits normally. A listed block
            // address re-enters the method. Any other address inside its range raises JumpError,
            // and anything else goes to IndirectJump and TailJump.
            if ((blx_target & ~1U) == LR_Next)
                goto blx_exit;
            switch (blx_target & ~1U)
            {
                case 0x027E1384:
                    goto blk_0x027E1384;
                case 0x027E1388:
                    goto blk_0x027E1388;
                case 0x027E13AC:
                    goto blk_0x027E13AC;
            }
            if ((blx_target & ~1U) >= 0x027E12F2 && (blx_target & ~1U) <= 0x027E13B3)
                throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E12F0", 0x027E13B0, blx_target);
            uint blx_tmp = ctx.R14;
            IndirectJump(ctx, blx_target);
            TailJump(ctx, blx_tmp, LR_Next);
        // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
        blx_exit:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
