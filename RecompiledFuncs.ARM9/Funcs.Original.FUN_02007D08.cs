/*
 * Initialises the structure at r1 (kept in r4) after calling FUN_0200999C. It zeroes the words at
 * offsets 0x4–0xC, 0x14, 0x1C and 0x20–0x2C, and stores 0x7FFFFFFF, the largest signed 32-bit
 * value, at 0x10 and 0x18. It copies the word at r0+0x80, where r0 is whatever FUN_0200999C left
 * there, to offset 0, and returns 0. Only r4 and lr are saved.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// ARM function @ 0x02007D08
        /// </summary>
        public static void FUN_02007D08(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007D08);
            uint lr = ctx.R14 & ~1u;
            // Without a pending resume for 0x02007D10, the prologue and the call run normally.
            // With one, both are skipped and execution starts after the call, expecting ctx.R13 to
            // still hold the frame pushed earlier.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02007D10))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007D00, 4, true);
                Recomp.NoteBlock(ctx, 0x02007D08);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02007D08);
                // push {r4, lr}
                uint temp_r13 = ctx.R13;
                ctx.R13 = temp_r13 - 0x8;
                Memory.Write32(ctx.R13 + 0, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
                // adds   r4, r1, #0
                {
                    uint a = ctx.R1;
                    uint b = 0;
                    uint res = (uint)(a + b);
                    ctx.N = (res & 0x80000000U) != 0;
                    ctx.Z = (res == 0);
                    ctx.C = res < a;
                    ctx.V = ((a ^ res) & (b ^ res) & 0x80000000U) != 0;
                    ctx.R4 = res;
                }
                // bl     0x0200999C
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200999C, true);
                // The return address 0x02007D11 is the resume point 0x02007D10 with the Thumb bit
                // set.
                ctx.R14 = 0x02007D11;
                Recomp.PushActiveCall(0x02007D10);
                Funcs.FUN_0200999C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007D10)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007D00, 8, true) + CPUTiming.FetchCycles(0x02007D20, 10, true);
            // movs   r2, #0
            ctx.R2 = 0;
            // str   r2, [r4, #0x20]
            Memory.Write32(ctx.R4 + 32, ctx.R2);
            // str   r2, [r4, #0x24]
            Memory.Write32(ctx.R4 + 36, ctx.R2);
            // str   r2, [r4, #0x28]
            Memory.Write32(ctx.R4 + 40, ctx.R2);
            // str   r2, [r4, #0x2c]
            Memory.Write32(ctx.R4 + 44, ctx.R2);
            // adds   r0, r0, #0x80
            {
                // Only C and V are written; N and Z keep whatever values they already had.
                uint a = ctx.R0;
                uint b = 0x80;
                uint res = (uint)(a + b);
                ctx.C = res < a;
                ctx.V = ((a ^ res) & (b ^ res) & 0x80000000U) != 0;
                ctx.R0 = res;
            }
            // ldr   r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);
            // str   r0, [r4]
            Memory.Write32(ctx.R4 + 0, ctx.R0);
            // The literal-pool load at 0x02007D34 is charged as a word read, while its value is
            // used directly as a constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007D34);
            // ldr   r0, [pc, #0x28]
            ctx.R0 = 2147483647;
            // str   r2, [r4, #0x4]
            Memory.Write32(ctx.R4 + 4, ctx.R2);
            // str   r2, [r4, #0x8]
            Memory.Write32(ctx.R4 + 8, ctx.R2);
            // str   r2, [r4, #0xc]
            Memory.Write32(ctx.R4 + 12, ctx.R2);
            // str   r0, [r4, #0x10]
            Memory.Write32(ctx.R4 + 16, ctx.R0);
            // str   r0, [r4, #0x18]
            Memory.Write32(ctx.R4 + 24, ctx.R0);
            // str   r2, [r4, #0x14]
            Memory.Write32(ctx.R4 + 20, ctx.R2);
            // str   r2, [r4, #0x1c]
            Memory.Write32(ctx.R4 + 28, ctx.R2);
            // movs   r0, r2
            {
                // C and V are not touched; r0 = 0, with Z set, is the return value.
                uint a = ctx.R2;
                uint b = 0;
                uint res = (uint)(a + b);
                ctx.N = (res & 0x80000000U) != 0;
                ctx.Z = (res == 0);
                ctx.R0 = res;
            }
            // pop {r4, pc}
            uint temp_r14 = ctx.R13;
            ctx.R4 = Memory.Read32(temp_r14);
            uint tp = Memory.Read32(temp_r14 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r14, 2, false);
            ctx.R13 = temp_r14 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(tp, (tp & 1) != 0);
            if ((tp & ~1u) != lr)
            {
                if ((tp & ~1u) >= 0x02007D0A && (tp & ~1u) < 0x02007D38) throw Recomp.JumpError("FUN_02007D08", 0x02007D32, tp);
                var thunderbolt = ctx.R14;
                Recomp.IndirectJump(ctx, tp);
                /* tail */ Recomp.TailJump(ctx, thunderbolt, lr);
            }
            // Sets CPSR bit 5 from bit 0 of the popped address, so a Thumb return continues in
            // Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tp & 1) << 5), 255);
        }

    }
}
