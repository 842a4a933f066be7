/*
 * Fills a large record at R1 from a state block reached through the pointer at +0x550 of a
 * literal-addressed word, using R0 as a selector. R6 holds the state block, R7 the record, R8 the
 * selector, R4 the constant 1 and R5 initially 0. All of these are callee-saved registers pushed
 * on entry, so they carry across the calls. After the copies it calls FUN_027E3324 with the record
 * and examines the halfword at +4 of the pointer it returns. If that halfword is nonzero, it
 * writes four halfwords at the pointer from FUN_038050B8, calls FUN_0380506C and returns 0.
 * Otherwise it returns 1 without those two calls.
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
        // original(0x027E13b4, 0x027e14f8)
        public static void FUN_027E13B4(RecompContext ctx)
        {
            NoteEntry(0x027E13B4);
            uint LR_Next = ctx.R14 & ~1U;
            // Pending resumes re-enter at the block following each call, skipping the prologue
            // push.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027E13E0)) goto blk_0x027E13E0;
                if (TakePendingResume(0x027E1428)) goto blk_0x027E1428;
                if (TakePendingResume(0x027E1430)) goto blk_0x027E1430;
                if (TakePendingResume(0x027E144C)) goto blk_0x027E144C;
                if (TakePendingResume(0x027E1450)) goto blk_0x027E1450;
                if (TakePendingResume(0x027E148C)) goto blk_0x027E148C;
                if (TakePendingResume(0x027E1494)) goto blk_0x027E1494;
                if (TakePendingResume(0x027E14A0)) goto blk_0x027E14A0;
                if (TakePendingResume(0x027E14A4)) goto blk_0x027E14A4;
                if (TakePendingResume(0x027E14B8)) goto blk_0x027E14B8;
                if (TakePendingResume(0x027E14CC)) goto blk_0x027E14CC;
                if (TakePendingResume(0x027E14E4)) goto blk_0x027E14E4;
                if (TakePendingResume(0x027E14E8)) goto blk_0x027E14E8;
            }
            Scheduler.Cycles += 62;
            NoteBlock(ctx, 0x027E13B4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x027E13B4);
            uint R13_Prev = ctx.R13;
            // Pushes R4–R8 and LR into a 0x18-byte frame; the epilogue at blk_0x027E14E8 pops them
            // in the same order.
            var R13_NewFrame = R13_Prev - 0x18U;
            Memory.Write32(R13_NewFrame, ctx.R4);
            Memory.Write32(R13_NewFrame + 4, ctx.R5);
            Memory.Write32(R13_NewFrame + 8, ctx.R6);
            Memory.Write32(R13_NewFrame + 12, ctx.R7);
            Memory.Write32(R13_NewFrame + 16, ctx.R8);
            Memory.Write32(R13_NewFrame + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_NewFrame, 6);
            ctx.R13 = R13_Prev - 0x18;
            ctx.R2 = Loads.Word(0x027E14F0);
            ctx.R7 = ctx.R1;
            ctx.R6 = Loads.Word((ctx.R2 + 0x550));
            ctx.R8 = ctx.R0;
            // First call arguments: R0 = R6+0xE0, R1 = record+0x10, R2 = 6.
            ctx.R0 = ctx.R6 + 0xE0;
            ctx.R1 = ctx.R7 + 0x10;
            ctx.R2 = 0x6;
            ctx.R4 = 0x1;
            ctx.R5 = 0x0;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E13E0;
            PushActiveCall(0x027E13E0);
            Funcs.FUN_037FE90C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E13E0)) return;
        blk_0x027E13E0:
            Scheduler.Cycles += 116;
            ctx.R0 = 0x7;
            Memory.Write16((ctx.R7 + 0x16), (ushort)ctx.R0);
            // Because R0 = R6+0x100, the +0xF4 and +0xEC loads read R6+0x1F4 and R6+0x1EC. The R2
            // = 0x50 set just below is the length argument for whichever call the next branch
            // makes.
            ctx.R0 = ctx.R6 + 0x100;
            ctx.R1 = Loads.Halfword((ctx.R0 + 0xF4));
            ctx.R2 = 0x50;
            Memory.Write16((ctx.R7 + 0x18), (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword((ctx.R0 + 0xEC));
            Memory.Write16((ctx.R7 + 0x1E), (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword((ctx.R6 + 0xE6));
            Memory.Write16((ctx.R7 + 0x1C), (ushort)ctx.R1);
            // The word at R6+0x198 picks the branch. If zero, it stores 0 at +0x20 and +0x22 and
            // calls FUN_037FE7CC with R0 = 0 and R1 = record+0x24. If nonzero, it copies two state
            // halfwords and calls FUN_037FE90C with R0 = R6+0x19C. Either way, record+0x9E then
            // holds 0 or 1 to show which branch ran.
            ctx.R1 = Loads.Word((ctx.R6 + 0x198));
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0x0;
            ctx.C = ctx.R1 >= 0x0;
            ctx.V = (((ctx.R1 ^ 0x0) & (ctx.R1 ^ ctx.R1)) & 0x80000000U) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto blk_0x027E1430;
            }
            Scheduler.Cycles += 48;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R7 + 0x24;
            Memory.Write16((ctx.R7 + 0x20), (ushort)ctx.R5);
            Memory.Write16((ctx.R7 + 0x22), (ushort)ctx.R5);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E1428;
            PushActiveCall(0x027E1428);
            Funcs.FUN_037FE7CC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E1428)) return;
        blk_0x027E1428:
            Scheduler.Cycles += 22;
            Memory.Write16((ctx.R7 + 0x9E), (ushort)ctx.R5);
            Scheduler.Cycles += 22;
            goto blk_0x027E1450;
        blk_0x027E1430:
            Scheduler.Cycles += 60;
            // R0 still holds R6+0x100 here, so this reads R6+0x196.
            ctx.R1 = Loads.Halfword((ctx.R0 + 0x96));
            ctx.R0 = ctx.R6 + 0x19C;
            Memory.Write16((ctx.R7 + 0x20), (ushort)ctx.R1);
            ctx.R3 = Loads.Halfword((ctx.R6 + 0xC4));
            ctx.R1 = ctx.R7 + 0x24;
            Memory.Write16((ctx.R7 + 0x22), (ushort)ctx.R3);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E144C;
            PushActiveCall(0x027E144C);
            Funcs.FUN_037FE90C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E144C)) return;
        blk_0x027E144C:
            Scheduler.Cycles += 18;
            // R4 is still 1 from the prologue, marking the nonzero branch.
            Memory.Write16((ctx.R7 + 0x9E), (ushort)ctx.R4);
        blk_0x027E1450:
            Scheduler.Cycles += 96;
            Memory.Write16((ctx.R7 + 0x74), (ushort)ctx.R4);
            Memory.Write16((ctx.R7 + 0x76), (ushort)ctx.R4);
            ctx.R0 = Loads.Halfword((ctx.R6 + 0xE6));
            ctx.R1 = ctx.R7 + 0x7C;
            // record+0x78 becomes 0 when the state halfword at +0xE6 equals 1, and 0x10 otherwise.
            ctx.Z = ctx.R0 == 0x1;
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16((ctx.R7 + 0x78), (ushort)ctx.R5);
            }
            if (!ctx.Z)
            {
                ctx.R0 = 0x10;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16((ctx.R7 + 0x78), (ushort)ctx.R0);
            }
            ctx.R0 = 0xa;
            Memory.Write16((ctx.R7 + 0x7A), (ushort)ctx.R0);
            // A selector of 0x26 makes one FUN_037FE7CC call with R0 = 0, R1 = record+0x7C, R2 =
            // 0x20. Any other selector makes two calls: R2 = 8 at record+0x7C with R0 = 0, then R2
            // = 0x18 at record+0x84 with R0 from a literal word. Both paths span offsets 0x7C to
            // 0x9B, since 0x7C+0x20 = 0x9C and 0x84+0x18 = 0x9C.
            uint cmp_result = ctx.R8 - 0x26;
            ctx.N = (int)cmp_result < 0;
            ctx.Z = cmp_result == 0x0;
            ctx.C = ctx.R8 >= 0x26;
            ctx.V = (((ctx.R8 ^ 0x26) & (ctx.R8 ^ cmp_result)) & 0x80000000U) != 0;
            ctx.R0 = 0x0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 8;
                ctx.R2 = 0x20;
                Scheduler.Cycles += 22;
                goto blk_0x027E14A0;
            }
        blk_0x027E148C:
            Scheduler.Cycles += 8;
            ctx.R2 = 0x8;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E1494;
            PushActiveCall(0x027E1494);
            Funcs.FUN_037FE7CC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E1494)) return;
        blk_0x027E1494:
            Scheduler.Cycles += 14;
            ctx.R0 = Loads.Word(0x027E14F4);
            ctx.R1 = ctx.R7 + 0x84;
            ctx.R2 = 0x18;
        blk_0x027E14A0:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E14A4;
            PushActiveCall(0x027E14A4);
            Funcs.FUN_037FE7CC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E14A4)) return;
        blk_0x027E14A4:
            Scheduler.Cycles += 36;
            ctx.R0 = ctx.R6 + 0x100;
            ctx.R1 = Loads.Halfword((ctx.R0 + 0xEE));
            // FUN_027E3324 receives the record in R0; its R0 result is read as a pointer whose
            // halfword at +4 decides the rest.
            ctx.R0 = ctx.R7;
            Memory.Write16((ctx.R7 + 0x9C), (ushort)ctx.R1);
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027E14B8;
            PushActiveCall(0x027E14B8);
            Funcs.FUN_027E3324(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E14B8)) return;
        blk_0x027E14B8:
            Scheduler.Cycles += 18;
            ctx.R5 = Loads.Halfword((ctx.R0 + 0x4));
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0x0;
            ctx.C = ctx.R5 >= 0x0;
            ctx.V = (((ctx.R5 ^ 0x0) & (ctx.R5 ^ ctx.R5)) & 0x80000000U) != 0;
            // A zero halfword ends with R0 = 1 and skips both remaining calls.
            if (ctx.Z)
            {
                ctx.R0 = 0x1;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto blk_0x027E14E8;
            }
            // R0 passed to FUN_038050B8 is still the FUN_027E3324 result.
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E14CC;
            PushActiveCall(0x027E14CC);
            Funcs.FUN_038050B8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E14CC)) return;
        blk_0x027E14CC:
            Scheduler.Cycles += 80;
            // The pointer returned in R0 gets four halfwords: the selector, 1 from R4, 0x200, and
            // the nonzero halfword kept in R5. It stays in R0 for FUN_0380506C.
            Memory.Write16((ctx.R0), (ushort)ctx.R8);
            Memory.Write16((ctx.R0 + 0x2), (ushort)ctx.R4);
            ctx.R1 = 0x200;
            Memory.Write16((ctx.R0 + 0x4), (ushort)ctx.R1);
            Memory.Write16((ctx.R0 + 0x6), (ushort)ctx.R5);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E14E4;
            PushActiveCall(0x027E14E4);
            Funcs.FUN_0380506C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E14E4)) return;
        blk_0x027E14E4:
            Scheduler.Cycles += 4;
            // The path through both calls returns 0.
            ctx.R0 = 0x0;
        blk_0x027E14E8:
            Scheduler.Cycles += 10;
            R13_Prev = ctx.R13;
            R13_NewFrame = R13_Prev;
            // Pops the six saved registers and releases the 0x18 frame before dispatching on the
            // restored LR.
            ctx.R4 = Memory.Read32(R13_NewFrame);
            ctx.R5 = Memory.Read32(R13_NewFrame + 4);
            ctx.R6 = Memory.Read32(R13_NewFrame + 8);
            ctx.R7 = Memory.Read32(R13_NewFrame + 12);
            ctx.R8 = Memory.Read32(R13_NewFrame + 16);
            ctx.R14 = Memory.Read32(R13_NewFrame + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_NewFrame, 6);
            ctx.R13 = R13_Prev + 0x18;
            uint blx_target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(blx_target, (blx_target & 1U) != 0);
            // This uses the same return dispatch as the prologue-free exits. Matching the entry LR
            // returns, a listed block address re-enters the method, other in-range addresses raise
            // JumpError, and the rest go to IndirectJump and TailJump.
            if ((blx_target & ~1U) == LR_Next)
                goto blx_exit;
            switch (blx_target & ~1U)
            {
                case 0x027E1430:
                    goto blk_0x027E1430;
                case 0x027E1450:
                    goto blk_0x027E1450;
                case 0x027E148C:
                    goto blk_0x027E148C;
                case 0x027E14A0:
                    goto blk_0x027E14A0;
                case 0x027E14E8:
                    goto blk_0x027E14E8;
            }
            if ((blx_target & ~1U) >= 0x027E13B6 && (blx_target & ~1U) <= 0x027E14EF)
                throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E13B4", 0x027E14EC, blx_target);
            uint blx_tmp = ctx.R14;
            IndirectJump(ctx, blx_target);
            TailJump(ctx, blx_tmp, LR_Next);
        // Sets the CPSR Thumb bit from bit 0 of the return address.
        blx_exit:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
