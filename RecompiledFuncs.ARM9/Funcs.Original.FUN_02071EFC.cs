/*
 * Runs up to two callbacks on each of three 0x50-byte entries stored from R0+0x600, then calls
 * FUN_02071980 with the original R0 and R1 and returns whatever that call leaves in R0. A table of
 * halfwords at R0+0x5F8, one per entry, gates each entry, and a zero halfword skips both of its
 * callbacks. For a nonzero halfword, the function found at offset 0x18 through the entry's first
 * word is called with R0 set to the entry. The function at offset 0x14 is then called with the
 * entry and the caller's R1, but only if the first callback returned nonzero. R4 to R6 carry the
 * index and the two bases across the calls, while the stack slots at SP and SP+4 hold the caller's
 * R1 and the current entry offset.
 */
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02071EFC(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02071EFCu);
            uint __fnReturn = ctx.R14 & ~1u;
            // A pending resume for one of the four labels after a call site re-enters the body at
            // that label and skips the prologue, so the stack frame and R4 to R7 must still be as
            // the interrupted run left them.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02071F0Cu))
                    goto L_02071F0C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02071F24u))
                    goto L_02071F24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02071F34u))
                    goto L_02071F34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02071F42u))
                    goto L_02071F42;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071EE0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F00u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02071EFCu);
            // Scheduler events are serviced at each block entry once the cycle counter reaches the
            // next event time.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02071EFCu);
            uint spad_02071EFC = ctx.R13;
            // Eight words are stored upward from SP-0x20, with R1 lowest and R14 highest, which is
            // the order the epilogue reads them back; SP is lowered only after the stores.
            uint spill_02071EFC = spad_02071EFC - 0x20;
            NTRModern.ARM9.Memory.Write32(spill_02071EFC, ctx.R1);
            NTRModern.ARM9.Memory.Write32(spill_02071EFC + 4, ctx.R2);
            NTRModern.ARM9.Memory.Write32(spill_02071EFC + 8, ctx.R3);
            NTRModern.ARM9.Memory.Write32(spill_02071EFC + 12, ctx.R4);
            NTRModern.ARM9.Memory.Write32(spill_02071EFC + 16, ctx.R5);
            NTRModern.ARM9.Memory.Write32(spill_02071EFC + 20, ctx.R6);
            NTRModern.ARM9.Memory.Write32(spill_02071EFC + 24, ctx.R7);
            NTRModern.ARM9.Memory.Write32(spill_02071EFC + 28, ctx.R14);
            // The saving reported for the eight-word sequential burst is taken off the cycles
            // already charged.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spill_02071EFC, 8, true);
            ctx.R13 = spad_02071EFC - 0x20;
            // R7 becomes 6 << 8 = 0x600, giving R6 = R0 + 0x600 as the first entry; 0x600 - 8 =
            // 0x5F8 then stays in R7 as the offset of the gate table.
            ctx.R7 = 0x6u;
            ctx.R5 = ctx.R0;
            ctx.R7 = ctx.R7 << (int)0x8u;
            ctx.R6 = ctx.R5 + ctx.R7;
            // The caller's R1 is kept at SP so that the second callback can be handed it again,
            // since the first callback may change R1.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            ctx.R4 = 0x0u;
            ctx.R7 = ctx.R7 - 0x8u;
            L_02071F0C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F00u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02071F0Cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02071F0Cu);
            // The gate halfword for index i is at R5 + 2*i + 0x5F8; for i = 2 that is R5 + 0x5FC.
            ctx.R0 = ctx.R4 << (int)0x1u;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R7);
            uint half_02071F0C = ctx.R0;
            ctx.Z = half_02071F0C == 0u;
            // A zero gate goes straight to the index increment.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02071F34u, true);
                goto L_02071F34;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F00u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F20u, 2, true);
            ctx.R0 = 0x50u;
            // Entry i starts at R6 + i*0x50, so i = 2 gives R5 + 0x6A0; the offset i*0x50 is saved
            // at SP+4 because R0 is overwritten by the call's result.
            uint mul_02071F20 = unchecked(ctx.R4 * ctx.R0);
            ctx.R0 = mul_02071F20;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            uint add_02071F20 = unchecked(ctx.R6 + ctx.R0);
            ctx.N = (int)add_02071F20 < 0;
            ctx.Z = add_02071F20 == 0u;
            ctx.C = add_02071F20 < ctx.R6;
            ctx.V = (int)((ctx.R6 ^ add_02071F20) & (ctx.R0 ^ add_02071F20)) < 0;
            ctx.R0 = add_02071F20;
            // The callee is the word at offset 0x18 of whatever the entry's first word points to,
            // and it is called with R0 still holding the entry address.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x18);
            uint addr_02071F20 = ctx.R1;
            // 0x02071F25 is the resume address 0x02071F24 with bit 0 set, marking a Thumb return.
            ctx.R14 = 0x02071F25u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(addr_02071F20, (addr_02071F20 & 1u) != 0u);
            ctx.R14 = 0x02071F25u;
            LibRecomp.ARM9.Recomp.LookupFunc(addr_02071F20)(ctx);
            // If the callee started an unwind that is not resumed here, this method returns at
            // once; a later entry with a pending resume for 0x02071F24 continues at the label
            // below.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02071F24u))
                return;
            L_02071F24:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F20u, 2, true);
            uint result_02071F24 = ctx.R0;
            ctx.Z = result_02071F24 == 0u;
            // A zero result from the first callback skips the second one.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02071F34u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F20u, 6, true);
                // The entry offset and the caller's R1 are reloaded from the stack, so the
                // callback at offset 0x14 gets R0 = the entry and R1 = the R1 this method was
                // called with.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                uint add_02071F24 = unchecked(ctx.R6 + ctx.R0);
                ctx.N = (int)add_02071F24 < 0;
                ctx.Z = add_02071F24 == 0u;
                ctx.C = add_02071F24 < ctx.R6;
                ctx.V = (int)((ctx.R6 ^ add_02071F24) & (ctx.R0 ^ add_02071F24)) < 0;
                ctx.R0 = add_02071F24;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 0x14);
                uint addr_02071F24 = ctx.R2;
                ctx.R14 = 0x02071F35u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(addr_02071F24, (addr_02071F24 & 1u) != 0u);
                ctx.R14 = 0x02071F35u;
                LibRecomp.ARM9.Recomp.LookupFunc(addr_02071F24)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02071F34u))
                    return;
            }
            L_02071F34:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F20u, 3, true);
            // The index runs 0, 1, 2, and the signed test R4 - 3 < 0 (N differs from V) loops back
            // while R4 is below 3.
            ctx.R4 = ctx.R4 + 0x1u;
            uint sub_02071F34 = ctx.R4;
            uint sub_02071F34_b = 0x3u;
            uint sub_02071F34_r = unchecked(sub_02071F34 - sub_02071F34_b);
            ctx.N = (int)sub_02071F34_r < 0;
            ctx.V = (int)((sub_02071F34 ^ sub_02071F34_b) & (sub_02071F34 ^ sub_02071F34_r)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02071F0Cu, true);
                goto L_02071F0C;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F20u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F40u, 1, true);
            // R0 is set back to the original base with a flag-setting add of 0; FUN_02071980's R0
            // then becomes this method's result, because the epilogue does not reload R0.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            uint add_02071F40 = unchecked(ctx.R5 + 0x0u);
            ctx.N = (int)add_02071F40 < 0;
            ctx.Z = add_02071F40 == 0u;
            ctx.C = add_02071F40 < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ add_02071F40) & (0x0u ^ add_02071F40)) < 0;
            ctx.R0 = add_02071F40;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02071980u, true);
            ctx.R14 = 0x02071F43u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02071F42u);
            Funcs.FUN_02071980(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02071F42u))
                return;
            L_02071F42:;
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F40u, 1, true);
            // The epilogue reads the eight saved words back from SP, keeps the saved R14 aside as
            // the return target and raises SP by 0x20.
            uint spad_02071F42 = ctx.R13;
            uint spill_02071F42 = spad_02071F42;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(spill_02071F42 + 0);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(spill_02071F42 + 4);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(spill_02071F42 + 8);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(spill_02071F42 + 12);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(spill_02071F42 + 16);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(spill_02071F42 + 20);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(spill_02071F42 + 24);
            uint spload_02071F42 = NTRModern.ARM9.Memory.Read32(spill_02071F42 + 28);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spill_02071F42, 8, false);
            ctx.R13 = spad_02071F42 + 0x20;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(spload_02071F42, (spload_02071F42 & 1u) != 0u);
            // A popped target that is not the caller's return is followed in place if it is one of
            // this method's labels; any other address inside this method throws, and an outside
            // address goes through IndirectJump and then TailJump with the current R14 and the
            // caller's return.
            if ((spload_02071F42 & ~1u) != __fnReturn)
            {
                switch (spload_02071F42 & ~1u)
                {
                    case 0x02071F0Cu:
                        goto L_02071F0C;
                    case 0x02071F24u:
                        goto L_02071F24;
                    case 0x02071F34u:
                        goto L_02071F34;
                }
                uint staticTarget = spload_02071F42 & ~1u;
                // The unsigned subtraction folds both bounds into one test: addresses below
                // 0x02071EFE wrap to large values and pass, so only 0x02071EFE through 0x02071F43
                // throw.
                if (staticTarget - 0x02071EFEu < 0x46u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02071EFC", 0x02071F42u, spload_02071F42);
                uint retAddr_02071F42 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, spload_02071F42);
                LibRecomp.ARM9.Recomp.TailJump(ctx, retAddr_02071F42, __fnReturn);
            }
            // CPSR bit 5 (Thumb) is taken from bit 0 of the return address, and all other bits are
            // kept.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((spload_02071F42 & 0x1u) << 5), 0xFF);
        }
    }
}
