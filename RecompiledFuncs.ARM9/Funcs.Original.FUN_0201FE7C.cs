/*
 * Runs a guest routine on the ARM9 context that takes a structure pointer in R0 and a byte value
 * in R1, saving R4 to R6 and the link register on the emulated stack. If the word at offset 4 of
 * the structure is nonzero, it is passed with the structure to FUN_0201AEB4 and then that slot is
 * cleared. The structure then goes to FUN_0201AEB4 again with a fixed first argument, and the byte
 * is written at offset 0x3D. A nonzero offset-4 word is next passed with the structure to
 * FUN_0201FD00. The structure alone finally goes to FUN_0201FD38. Each call records a resume
 * point, and a pending resume entry jumps to the label that follows it.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Original address: 0x0201FE7C; Original size: 0x40 bytes
        /// </summary>
        public static void FUN_0201FE7C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201FE7C);
            uint retaddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201fe90)) goto L0;
                if (Recomp.TakePendingResume(0x0201fe94)) goto L1;
                if (Recomp.TakePendingResume(0x0201fe9c)) goto L2;
                if (Recomp.TakePendingResume(0x0201feae)) goto L3;
                if (Recomp.TakePendingResume(0x0201feb4)) goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201fe60u, 2, true) + CPUTiming.FetchCycles(0x0201fe80u, 4, true);
            Recomp.NoteBlock(ctx, 0x0201FE7Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FE7Cu);
            {
                // Pushes R4, R5, R6 and R14 at rising addresses and drops R13 by 16. The epilogue
                // reads them back from the same offsets.
                uint n = ctx.R13; uint addr = n - 0x00000010u;
                Memory.Write32(addr + 0x0, ctx.R4); Memory.Write32(addr + 0x4, ctx.R5);
                Memory.Write32(addr + 0x8, ctx.R6); Memory.Write32(addr + 0xc, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 = n - 0x00000010u;
            }
            ctx.R5 = ctx.R0;
            // R4 keeps the word loaded from R5+4 for the rest of the function. The code relies on
            // it still holding that value after each call, so the later test still sees it even
            // though the slot has been zeroed.
            ctx.R4 = Loads.Word(ctx.R5 + 0x00000004u);
            ctx.R6 = ctx.R1;
            {
                // Only Z is updated, so this is a pure zero test: a zero word skips the first call
                // and the clearing store.
                uint src = ctx.R4; ctx.Z = src == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201fe94, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201fe80u, 4, true);
            ctx.R0 = ctx.R4;
            {
                // Adding zero copies R5 into R1 as the second argument, and C and V always end up
                // clear.
                uint a = ctx.R5; uint b = 0x00000000u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEB4u, true);
            ctx.R14 = 0x0201fe91u;
            Recomp.PushActiveCall(0x0201fe90);
            Funcs.FUN_0201AEB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201fe90)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201fe80u, 2, true);
            ctx.R0 = 0x00000000u;
            // The slot at R5+4 is cleared only after the call returns, so the callee still sees
            // the old value there.
            Memory.Write32(ctx.R5 + 0x00000004u, ctx.R0);
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201fe80u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201feb8u);
            // L1 is reached from both paths and from a pending resume at 0x0201FE94. R0 gets a
            // fixed word, and the structure goes in R1.
            ctx.R0 = 0x0211F014u;
            {
                uint a = ctx.R5; uint b = 0x00000000u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEB4u, true);
            ctx.R14 = 0x0201fe9du;
            Recomp.PushActiveCall(0x0201fe9c);
            Funcs.FUN_0201AEB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201fe9c)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201fe80u, 2, true) + CPUTiming.FetchCycles(0x0201fea0u, 3, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x0000003du;
            // Only the low byte of R6, the second argument saved at entry, is stored. For example,
            // R1 = 0x1FF at entry writes 0xFF at R5+0x3D.
            Memory.Write8(ctx.R0, (byte)ctx.R6);
            {
                uint src = ctx.R4; ctx.Z = src == 0;
            }
            // FUN_0201FD00 is skipped when the word from offset 4 was zero, the same condition as
            // the first test.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201feae, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201fea0u, 4, true);
                ctx.R0 = ctx.R4;
                {
                    uint a = ctx.R5; uint b = 0x00000000u; uint r = a + b;
                    ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a;
                    ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                    ctx.R1 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FD00u, true);
                ctx.R14 = 0x0201feaf;
                Recomp.PushActiveCall(0x0201feae);
                Funcs.FUN_0201FD00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201feae)) return;
            }
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201fea0u, 3, true);
            {
                // Only the structure pointer is passed, in R0, to FUN_0201FD38.
                uint a = ctx.R5; uint b = 0x00000000u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FD38u, true);
            ctx.R14 = 0x0201feb5u;
            Recomp.PushActiveCall(0x0201feb4);
            Funcs.FUN_0201FD38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201feb4)) return;
        L4:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201fea0u, 1, true);
            {
                uint n = ctx.R13; uint addr = n;
                ctx.R4 = Memory.Read32(addr + 0x0); ctx.R5 = Memory.Read32(addr + 0x4);
                ctx.R6 = Memory.Read32(addr + 0x8);
                uint returnAddr = Memory.Read32(addr + 0xc);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = n + 0x00000010u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0);
                if ((returnAddr & ~1u) != retaddr)
                {
                    // A popped return of 0x0201FE94 or 0x0201FEAE restarts at L1 or L3 and reruns
                    // the later calls with the registers just restored.
                    switch (returnAddr & ~1u)
                    {
                        case 0x0201fe94:
                            goto L1;
                        case 0x0201feae:
                            goto L3;
                    }
                    // Only 0x0201FE7E through 0x0201FEBB count as inside this function and throw.
                    // Lower addresses wrap to large unsigned values and fall through to
                    // IndirectJump.
                    if ((returnAddr & ~1u) - 0x0201FE7E < 0x3e) throw Recomp.JumpError("FUN_0201FE7C", 0x0201FEB4, returnAddr);
                    uint li = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddr);
                    Recomp.TailJump(ctx, li, retaddr);
                }
                // Sets the Thumb bit (bit 5) from bit 0 of the return address and keeps the rest of
                // CPSR.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((returnAddr & 0x1u) << 5), 0xFF);
                return;
            }
        }
    }
}
