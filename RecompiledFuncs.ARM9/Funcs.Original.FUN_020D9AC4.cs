/*
 * Does the same work as FUN_020D9A94 without its final FUN_0205799C call. It writes the constant
 * 0x0211363c into the first word of the object passed in R0. It calls FUN_02003450 with object+4,
 * and calls FUN_020033E8 with object+4 only when that result is zero. It then calls FUN_02026CE8
 * with the word at object+0xC4. R0 is set back to the object pointer before the routine returns.
 * R4 and the link register are saved on the guest stack for the whole body.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    /// <summary>
    /// Address: <c>0x020d9ac4 - 0x020d9af4</c><br/>
    /// Size: 0x30 bytes, 12 instructions<br/>
    /// Calls: <see href="../0x02003450_to_FUN_02003450.cs">FUN_02003450</see>, <see href="../0x020033e8_to_FUN_020033E8.cs">FUN_020033E8</see>, <see href="../0x02026ce8_to_FUN_02026CE8.cs">FUN_02026CE8</see>
    /// </summary>
    public static partial class Original
    {
        public static void FUN_020D9AC4(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020d9ac4);
            // Bit 0 only marks Thumb state, so it is masked off here and in the comparison against
            // the popped address.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Each resume target lands just past its call and skips the push, so it relies on
                // the frame already being on the guest stack.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020d9ad2)) goto L_020d9ad2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020d9adc)) goto L_020d9adc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020d9ae6)) goto L_020d9ae6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9ac0, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020d9ac4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020d9ac4);
            }
            uint r13_0 = ctx.R13;
            uint r13_1 = r13_0 - 0x8;
            Memory.Write32(r13_1, ctx.R4);
            Memory.Write32(r13_1 + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 2, true);
            ctx.R13 = r13_0 - 0x8;
            ctx.R4 = ctx.R0;
            // Cycles are charged for a word read at 0x020d9aec, while the value itself is supplied
            // as a fixed constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d9aec);
            ctx.R0 = 0x0211363c;
            // The constant goes to offset 0 of the object, before any callee can see the object.
            Memory.Write32(ctx.R4, ctx.R0);
            uint r4 = ctx.R4;
            uint r2 = 4;
            uint r4_r2p0 = r4 + r2;
            ctx.N = (int)r4_r2p0 < 0;
            ctx.Z = r4_r2p0 == 0;
            ctx.C = r4_r2p0 < r4;
            ctx.V = (int)((r4 ^ r4_r2p0) & (r2 ^ r4_r2p0)) < 0;
            // For an object at 0x02200000, R0 becomes 0x02200004, the address passed to
            // FUN_02003450.
            ctx.R0 = r4_r2p0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003450, true);
            ctx.R14 = 0x020d9ad3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020d9ad2);
            FUN_02003450(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020d9ad2)) return;
        L_020d9ad2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9ac0, 2, true);
            uint r0 = ctx.R0;
            ctx.Z = r0 == 0x0;
            // A nonzero result from FUN_02003450 skips FUN_020033E8, and a zero result calls it
            // with the same object+4 address.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d9adc, true);
                goto L_020d9adc;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9ac0, 3, true);
                uint r4_0 = ctx.R4;
                uint r2_0 = 4;
                uint r4_r2p0_0 = r4_0 + r2_0;
                ctx.N = (int)r4_r2p0_0 < 0;
                ctx.Z = r4_r2p0_0 == 0;
                ctx.C = r4_r2p0_0 < r4_0;
                ctx.V = (int)((r4_0 ^ r4_r2p0_0) & (r2_0 ^ r4_r2p0_0)) < 0;
                ctx.R0 = r4_r2p0_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020033e8, true);
                ctx.R14 = 0x020d9add;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020d9adc);
                FUN_020033E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020d9adc)) return;
            }
        // Both paths join here, so FUN_02026CE8 always runs.
        L_020d9adc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9ac0, 2, true) + CPUTiming.FetchCycles(0x020d9ae0, 3, true);
            ctx.R0 = ctx.R4;
            uint r0_0 = ctx.R0;
            uint r2_1 = 0xC4;
            uint r0_dwC4 = r0_0 + r2_1;
            ctx.N = (int)r0_dwC4 < 0;
            ctx.Z = r0_dwC4 == 0;
            ctx.C = r0_dwC4 < r0_0;
            ctx.V = (int)((r0_0 ^ r0_dwC4) & (r2_1 ^ r0_dwC4)) < 0;
            ctx.R0 = r0_dwC4;
            // Passes the word stored at object+0xC4, not its address.
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8, true);
            ctx.R14 = 0x020d9ae7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020d9ae6);
            FUN_02026CE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020d9ae6)) return;
        L_020d9ae6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d9ae0, 2, true);
            uint r4_1 = ctx.R4;
            uint r2_2 = 0;
            uint r4_r2p0_1 = r4_1 + r2_2;
            ctx.N = (int)r4_r2p0_1 < 0;
            ctx.Z = r4_r2p0_1 == 0;
            ctx.C = r4_r2p0_1 < r4_1;
            ctx.V = (int)((r4_1 ^ r4_r2p0_1) & (r2_2 ^ r4_r2p0_1)) < 0;
            // R0 is replaced by the object pointer, so whatever FUN_02026CE8 returned is dropped.
            ctx.R0 = r4_r2p0_1;
            uint r13_2 = ctx.R13;
            uint r13_3 = r13_2;
            ctx.R4 = Memory.Read32(r13_3);
            uint r14 = Memory.Read32(r13_3 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 2, false);
            ctx.R13 = r13_2 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
            if ((r14 & 0xFFFFFFFE) != returnAddress)
            {
                // A return to the join point re-enters the body and runs FUN_02026CE8 again.
                if ((r14 & 0xFFFFFFFE) == 0x020d9adc)
                {
                    goto L_020d9adc;
                }
                // Covers 0x020d9ac6 up to 0x020d9aef, and any address in that range other than the
                // join point throws.
                if ((r14 & 0xFFFFFFFE) - 0x020d9ac6 < 0x2Au)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020D9AC4), 0x020d9ae8, r14);
                }
                uint r14_1 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14);
                LibRecomp.ARM9.Recomp.TailJump(ctx, r14_1, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r14 & 0x1) << 5), 0b11111111);
        }
    }
}
