/*
 * Reads the byte at offset 15 of the 176-byte record at 0x21A5EE8 selected by the word at offset
 * 104 of the block at 0x21A5C98. Only when that byte is 4 or 12 does it rescale the word at offset
 * 48 of that block: FUN_02087190 is called with 101, 200 is added to its result, that sum is
 * multiplied by the stored word, and the product is passed with 100 to FUN_020185E8, whose R0
 * result is written back. R4 and the return address are pushed for the body and popped before the
 * return dispatch.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0208B508(RecompContext ctx)
        {
            // 34125064 is 0x208B508 in decimal.
            Recomp.NoteEntry(34125064u);
            var entryThumb = ctx.R14 & 0xFFFFFFFEu;
            // Resume points are 0x208B520 (L0), 0x208B526 after the first call (L1), 0x208B534
            // after the second call (L2) and 0x208B536 (L3), given in decimal.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34125088u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34125094u))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34125108u))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(34125110u))
                {
                    goto L3;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B500u, 10, true);
            Recomp.NoteBlock(ctx, 0x208B508u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x208B508u);
            }
            // R4 is saved because it holds the block address across the second call.
            var savedSP = ctx.R13;
            var d12da18 = savedSP - 8u;
            Memory.Write32(d12da18, ctx.R4);
            Memory.Write32(d12da18 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(d12da18, 2, true);
            ctx.R13 = savedSP - 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B538u);
            ctx.R0 = 0x21A5C98u;
            ctx.R1 = Loads.Word(ctx.R0 + 104u);
            ctx.R0 = 176u;
            ctx.R2 = ctx.R1;
            var x208c558 = ctx.R0 * ctx.R2;
            ctx.R2 = x208c558;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B53Cu);
            // 0x21A5EF7 is 0x21A5EE8 + 15; index 1 reads 0x21A5EF7 + 176 = 0x21A5FA7.
            ctx.R0 = 0x21A5EF7u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
            var x208c560 = ctx.R0;
            var x208c564 = 4u;
            ctx.Z = x208c560 - x208c564 == 0u;
            ctx.C = x208c560 >= x208c564;
            ctx.V = (int)((x208c560 ^ x208c564) & (x208c560 ^ x208c560 - x208c564)) < 0;
            // Type 4 goes straight to L0; any type other than 4 or 12 returns via L3 with offset
            // 48 unchanged.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208B520u, true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B500u, 2, true);
            var x208c568 = ctx.R0;
            var x208c56c = 12u;
            var x208c570 = x208c568 - x208c56c;
            ctx.N = (int)x208c570 < 0;
            ctx.Z = x208c570 == 0u;
            ctx.C = x208c568 >= x208c56c;
            ctx.V = (int)((x208c568 ^ x208c56c) & (x208c568 ^ x208c570)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208B536u, true);
                goto L3;
            }
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B520u, 3, true);
            var x208c574 = 101u;
            ctx.N = (int)x208c574 < 0;
            ctx.Z = x208c574 == 0u;
            ctx.R0 = x208c574;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2087190u, true);
            ctx.R14 = 0x208B527u;
            Recomp.PushActiveCall(0x208B526u);
            Funcs.FUN_02087190(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208B526u))
            {
                return;
            }
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B520u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B538u);
            ctx.R4 = 0x21A5C98u;
            var x208c578 = ctx.R0;
            var x208c57c = 200u;
            // Example: if the call returns 0 and offset 48 holds 50, R0 becomes 200 × 50 = 10000
            // and is passed with R1 = 100; the 32-bit product wraps on overflow.
            var x208c580 = x208c578 + x208c57c;
            ctx.C = x208c580 < x208c578;
            ctx.V = (int)((x208c578 ^ x208c580) & (x208c57c ^ x208c580)) < 0;
            ctx.R0 = x208c580;
            ctx.R1 = Loads.Word(ctx.R4 + 48u);
            var x208c584 = ctx.R1 * ctx.R0;
            ctx.R0 = x208c584;
            var x208c588 = 100u;
            ctx.N = (int)x208c588 < 0;
            ctx.Z = x208c588 == 0u;
            ctx.R1 = x208c588;
            // Unlike the other calls here, the target is charged as ARM rather than Thumb code.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20185E8u, false);
            ctx.R14 = 0x208B535u;
            Recomp.PushActiveCall(0x208B534u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208B534u))
            {
                return;
            }
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208B520u, 1, true);
            // FUN_020185E8's result replaces the word at offset 48.
            Memory.Write32(ctx.R4 + 48u, ctx.R0);
        L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x208B520u, 1, true);
            var x208c58c = ctx.R13;
            var x208c590 = x208c58c;
            ctx.R4 = Memory.Read32(x208c590);
            var x208c594 = Memory.Read32(x208c590 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(x208c590, 2, false);
            ctx.R13 = x208c58c + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(x208c594, (x208c594 & 1u) != 0u);
            // A popped address equal to the entry LR returns after the CPSR write. L0 and L3 are
            // re-entered directly, any other address from 0x208B50A to 0x208B53F throws JumpError,
            // and addresses outside that range go through IndirectJump then TailJump.
            if ((x208c594 & 0xFFFFFFFEu) == entryThumb)
            {
                goto L4;
            }
            switch (x208c594 & 0xFFFFFFFEu)
            {
                case 0x208B520u:
                    goto L0;
                case 0x208B536u:
                    goto L3;
            }
            if ((x208c594 & 0xFFFFFFFEu) - 0x208B50Au < 54u)
            {
                throw Recomp.JumpError(nameof(FUN_0208B508), 0x208B536u, x208c594);
            }
            var r14Thumb = ctx.R14;
            Recomp.IndirectJump(ctx, x208c594);
            Recomp.TailJump(ctx, r14Thumb, entryThumb);
        L4:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((x208c594 & 1u) << 5), 0xFF);
        }
    }
}
