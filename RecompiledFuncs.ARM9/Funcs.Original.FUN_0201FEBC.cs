/*
 * Runs a guest routine on the ARM9 context that fills in fields of the structure whose pointer
 * arrives in R0. While the word at 0x0211F8E0 is zero, it first calls FUN_0201ADFC with 0x0211F8E4
 * and 0 and then stores 1 there, so later entries skip that call. Every path writes fixed values
 * and self-pointers into the structure and clears bits 0 and 1 of its word at offset 0x2C. It then
 * pops R3 to R5 and the return address saved on entry.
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
        /// Original address: 0x0201FEBC; Original size: 0x48 bytes
        /// </summary>
        public static void FUN_0201FEBC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201FEBC);
            uint retaddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201fed0)) goto L0;
                if (Recomp.TakePendingResume(0x0201fed4)) goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201fea0u, 2, true) + CPUTiming.FetchCycles(0x0201fec0u, 4, true);
            Recomp.NoteBlock(ctx, 0x0201FEBCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FEBCu);
            {
                // R3 is pushed along with R4, R5 and R14 and is restored on exit, so the caller's
                // R3 survives.
                uint n = ctx.R13; uint addr = n - 0x00000010u;
                Memory.Write32(addr + 0x0, ctx.R3); Memory.Write32(addr + 0x4, ctx.R4);
                Memory.Write32(addr + 0x8, ctx.R5); Memory.Write32(addr + 0xc, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 = n - 0x00000010u;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201fef4);
            ctx.R5 = 0x0211F8E0u;
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5);
            {
                uint a = ctx.R0; uint b = 0x00000000u; uint r = a - b;
                ctx.Z = r == 0; ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // A nonzero flag word skips the call and the store of 1, leaving the field setup as
            // the only work.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201fed4, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201fec0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201fef8u);
            ctx.R0 = 0x0211F8E4u;
            {
                // Moves 0 into R1 as the second argument; only N and Z are written, and Z ends up
                // set.
                uint a = 0x00000000u; uint r = a; ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ADFCu, true);
            ctx.R14 = 0x0201fed1u;
            Recomp.PushActiveCall(0x0201fed0);
            Funcs.FUN_0201ADFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201fed0)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201fec0u, 2, true);
            ctx.R0 = 0x00000001u;
            // The flag is set only after FUN_0201ADFC returns, and an unwind out of that call
            // returns before this store.
            Memory.Write32(ctx.R5, ctx.R0);
        L1:
            uint returnAddr;
            while (true)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201fec0u, 6, true) + CPUTiming.FetchCycles(0x0201fee0u, 10, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201fefcu);
                ctx.R0 = 0x020201FDu;
                // The word at offset 0x2C is read before any field is written, and only the final
                // store writes that offset back.
                ctx.R1 = Loads.Word(ctx.R4 + 0x0000002cu);
                Memory.Write32(ctx.R4 + 0x00000008u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201ff00u);
                ctx.R0 = 0x0202022Du;
                // Offsets 0xC and 0x1C both receive the structure's own address.
                Memory.Write32(ctx.R4 + 0x0000000cu, ctx.R4);
                Memory.Write32(ctx.R4 + 0x00000018u, ctx.R0);
                ctx.R0 = 0x00000000u;
                Memory.Write32(ctx.R4 + 0x0000004cu, ctx.R0);
                Memory.Write32(ctx.R4 + 0x00000050u, ctx.R0);
                ctx.R0 = 0x00000001u;
                {
                    // Together with the next step, this removes bit 0 and then bit 1 from the word
                    // read at offset 0x2C, so 0x0000000F becomes 0x0000000C.
                    uint a = ctx.R1; uint b = ctx.R0; uint r = a & ~b;
                    ctx.R1 = r;
                }
                ctx.R0 = 0x00000002u;
                {
                    uint n = ctx.R1; uint b = ctx.R0; uint r = n & ~b;
                    ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.R1 = r;
                }
                Memory.Write32(ctx.R4 + 0x0000001cu, ctx.R4);
                Memory.Write32(ctx.R4 + 0x0000002cu, ctx.R1);
                {
                    uint n = ctx.R13; uint addr = n;
                    ctx.R3 = Memory.Read32(addr + 0x0); ctx.R4 = Memory.Read32(addr + 0x4);
                    ctx.R5 = Memory.Read32(addr + 0x8);
                    returnAddr = Memory.Read32(addr + 0xc);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                    ctx.R13 = n + 0x00000010u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0);
                    if ((returnAddr & ~1u) != retaddr)
                    {
                        switch (returnAddr & ~1u)
                        {
                            case 0x0201fed4:
                                // A popped return of 0x0201FED4 repeats the field setup with R4
                                // taken from the frame just popped, then pops the next frame.
                                continue;
                        }
                        // Only 0x0201FEBE through 0x0201FF03 count as inside this function and
                        // throw. Other addresses go through IndirectJump and then TailJump.
                        if ((returnAddr & ~1u) - 0x0201FEBE < 0x46) throw Recomp.JumpError("FUN_0201FEBC", 0x0201FEF2, returnAddr);
                        uint li = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddr);
                        Recomp.TailJump(ctx, li, retaddr);
                    }
                    break;
                }
            }
            // The loop leaves through break when the popped address matches the entry link value
            // or after TailJump returns. The CPSR Thumb bit then follows bit 0 of that address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((returnAddr & 0x1u) << 5), 0xFF);
        }
    }
}
