/*
 * Takes an object pointer in R0, keeps it in R4, and writes the constant 0x0211363c into the
 * object's first word. It passes object+4 to FUN_02003450, and passes object+4 to FUN_020033E8
 * only when that call returns zero. Next it passes the word at object+0xC4 to FUN_02026CE8 and the
 * object itself to FUN_0205799C. It then returns the object pointer in R0. R4 and the link
 * register are saved around all of this, and labels after each call let a pending resume re-enter
 * mid-body.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    /// <summary>
    /// Address: <c>0x020d9a94 - 0x020d9ac4</c><br/>
    /// Size: 0x30 bytes, 12 instructions<br/>
    /// Calls: <see href="../0x02003450_to_FUN_02003450.cs">FUN_02003450</see>, <see href="../0x020033e8_to_FUN_020033E8.cs">FUN_020033E8</see>, <see href="../0x02026ce8_to_FUN_02026CE8.cs">FUN_02026CE8</see>, <see href="../0x0205799c_to_FUN_0205799C.cs">FUN_0205799C</see>
    /// </summary>
    public static partial class Original
    {
        public static void FUN_020D9A94(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020d9a94);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020d9aa2)) goto L_020d9aa2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020d9aac)) goto L_020d9aac;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020d9ab6)) goto L_020d9ab6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020d9abc)) goto L_020d9abc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9a80, 6, true) + CPUTiming.FetchCycles(0x020d9aa0, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020d9a94);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020d9a94);
            }
            uint r13_0 = ctx.R13;
            uint r13_1 = r13_0 - 0x8;
            Memory.Write32(r13_1, ctx.R4);
            Memory.Write32(r13_1 + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 2, true);
            ctx.R13 = r13_0 - 0x8;
            ctx.R4 = ctx.R0;
            // Cycles are charged for a word read at 0x020d9ac0, while the value itself is supplied
            // as a fixed constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d9ac0);
            ctx.R0 = 0x0211363c;
            // The store goes to offset 0 of the object and happens before any callee runs.
            Memory.Write32(ctx.R4, ctx.R0);
            uint r4 = ctx.R4;
            uint r2 = 4;
            uint r4_r2p0 = r4 + r2;
            ctx.N = (int)r4_r2p0 < 0;
            ctx.Z = r4_r2p0 == 0;
            ctx.C = r4_r2p0 < r4;
            ctx.V = (int)((r4 ^ r4_r2p0) & (r2 ^ r4_r2p0)) < 0;
            // For an object at 0x02200000, the argument is 0x02200004, the object's second word.
            ctx.R0 = r4_r2p0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003450, true);
            ctx.R14 = 0x020d9aa3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020d9aa2);
            FUN_02003450(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020d9aa2)) return;
        L_020d9aa2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9aa0, 2, true);
            uint r0 = ctx.R0;
            // Only Z is set from the callee's result; N, C and V keep whatever values they had.
            ctx.Z = r0 == 0x0;
            // A nonzero result skips FUN_020033E8, and a zero result falls through to call it with
            // the same object+4 address.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d9aac, true);
                goto L_020d9aac;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9aa0, 3, true);
                uint r4_0 = ctx.R4;
                uint r2_0 = 4;
                uint r4_r2p0_0 = r4_0 + r2_0;
                ctx.N = (int)r4_r2p0_0 < 0;
                ctx.Z = r4_r2p0_0 == 0;
                ctx.C = r4_r2p0_0 < r4_0;
                ctx.V = (int)((r4_0 ^ r4_r2p0_0) & (r2_0 ^ r4_r2p0_0)) < 0;
                ctx.R0 = r4_r2p0_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020033e8, true);
                ctx.R14 = 0x020d9aad;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020d9aac);
                FUN_020033E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020d9aac)) return;
            }
        // Both paths of the test join here, so the remaining two calls always run.
        L_020d9aac:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9aa0, 5, true);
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
            ctx.R14 = 0x020d9ab7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020d9ab6);
            FUN_02026CE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020d9ab6)) return;
        L_020d9ab6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9aa0, 3, true);
            uint r4_1 = ctx.R4;
            uint r2_2 = 0;
            uint r4_r2p0_1 = r4_1 + r2_2;
            ctx.N = (int)r4_r2p0_1 < 0;
            ctx.Z = r4_r2p0_1 == 0;
            ctx.C = r4_r2p0_1 < r4_1;
            ctx.V = (int)((r4_1 ^ r4_r2p0_1) & (r2_2 ^ r4_r2p0_1)) < 0;
            // The object pointer kept in R4 becomes the argument for FUN_0205799C.
            ctx.R0 = r4_r2p0_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799c, true);
            ctx.R14 = 0x020d9abd;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020d9abc);
            FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020d9abc)) return;
        L_020d9abc:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d9aa0, 2, true);
            uint r4_2 = ctx.R4;
            uint r2_3 = 0;
            uint r4_r2p0_2 = r4_2 + r2_3;
            ctx.N = (int)r4_r2p0_2 < 0;
            ctx.Z = r4_r2p0_2 == 0;
            ctx.C = r4_r2p0_2 < r4_2;
            ctx.V = (int)((r4_2 ^ r4_r2p0_2) & (r2_3 ^ r4_r2p0_2)) < 0;
            // Copies the object pointer into R0 as the return value, so the caller gets back the
            // pointer it passed in.
            ctx.R0 = r4_r2p0_2;
            uint r13_2 = ctx.R13;
            uint r13_3 = r13_2;
            ctx.R4 = Memory.Read32(r13_3);
            uint r14 = Memory.Read32(r13_3 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 2, false);
            ctx.R13 = r13_2 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
            if ((r14 & 0xFFFFFFFE) != returnAddress)
            {
                // The join point is the only re-entry target; going there runs the FUN_02026CE8
                // and FUN_0205799C calls again.
                if ((r14 & 0xFFFFFFFE) == 0x020d9aac)
                {
                    goto L_020d9aac;
                }
                // Covers 0x020d9a96 up to 0x020d9ac3, and any address in that range other than the
                // join point throws.
                if ((r14 & 0xFFFFFFFE) - 0x020d9a96 < 0x2Eu)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020D9A94), 0x020d9abe, r14);
                }
                uint r14_1 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14);
                LibRecomp.ARM9.Recomp.TailJump(ctx, r14_1, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r14 & 0x1) << 5), 0b11111111);
        }
    }
}
