/*
 * Builds and fills a structure whose base address comes in R0, running on an emulated ARM CPU:
 * every register and flag lives in the RecompContext, and each step adds its cost to
 * Scheduler.Cycles. It calls FUN_0207140C and FUN_0201ABF0, then fills a 12-row by 6-entry table
 * of 20-byte records at base+88 through two nested loops. It then sets a few halfwords, words and
 * bytes past the table and calls FUN_0202D5E8, whose result goes on to FUN_020715DC. The 24-byte
 * stack frame holds the loop counters and running values shared across the blocks. Goto labels
 * mark the blocks where a pending resume or an indirect return can re-enter.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry R0 is the structure base and R1 a seed word that the second loop steps through;
        /// R0 holds the base again on exit.
        /// </summary>
        public static void FUN_02071D5C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2071D5Cu);
            // The entry return address with its Thumb bit cleared; the epilogue compares the
            // popped return address against it to decide between a plain return and a dispatch.
            uint returnCpsr = ctx.R14 & 0xFFFFFFFEu;
            // When the runtime has a pending resume, each recorded resume address is tried in
            // turn, and the match jumps straight to its block, past the prologue and any calls
            // already made.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2071D68u)) goto bb_02071D68;
                if (Recomp.TakePendingResume(0x2071D80u)) goto bb_02071D80;
                if (Recomp.TakePendingResume(0x2071D8Au)) goto bb_02071D8A;
                if (Recomp.TakePendingResume(0x2071D98u)) goto bb_02071D98;
                if (Recomp.TakePendingResume(0x2071DA2u)) goto bb_02071DA2;
                if (Recomp.TakePendingResume(0x2071DBAu)) goto bb_02071DBA;
                if (Recomp.TakePendingResume(0x2071DDCu)) goto bb_02071DDC;
                if (Recomp.TakePendingResume(0x2071DFEu)) goto bb_02071DFE;
                if (Recomp.TakePendingResume(0x2071E16u)) goto bb_02071E16;
                if (Recomp.TakePendingResume(0x2071E3Au)) goto bb_02071E3A;
                if (Recomp.TakePendingResume(0x2071E4Eu)) goto bb_02071E4E;
                if (Recomp.TakePendingResume(0x2071E72u)) goto bb_02071E72;
                if (Recomp.TakePendingResume(0x2071EB6u)) goto bb_02071EB6;
                if (Recomp.TakePendingResume(0x2071EC0u)) goto bb_02071EC0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071D40u, 2, true) + CPUTiming.FetchCycles(0x2071D60u, 4, true);
            Recomp.NoteBlock(ctx, 0x2071D5Cu);
            // Scheduled events run once the cycle count reaches the next event time, before the
            // block's work; the same check sits at each loop head.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2071D5Cu);
            uint sp_old = ctx.R13;
            uint sp_new = sp_old - 24;
            // Pushes R3–R7 and the return address as six words, lowest register at the lowest
            // address, so the epilogue can pop them in the same order.
            Memory.Write32(sp_new + 0, ctx.R3); Memory.Write32(sp_new + 4, ctx.R4); Memory.Write32(sp_new + 8, ctx.R5); Memory.Write32(sp_new + 12, ctx.R6); Memory.Write32(sp_new + 16, ctx.R7); Memory.Write32(sp_new + 20, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 6, true);
            ctx.R13 = sp_old - 24;
            
            // A second 24 bytes for locals: [sp+4] seed, [sp+8] cycling halfword, [sp+12] running
            // index, [sp+16] per-row base value, [sp+20] current row address.
            ctx.R13 = ctx.R13 - 24;
            
            // Adding zero copies R0 into R4 and sets N and Z from it; C and V always come out
            // false.
            uint a_02071D60 = ctx.R0; uint b_02071D60 = 0; uint result_02071D60 = a_02071D60 + b_02071D60;
            ctx.N = ((int)result_02071D60 < 0); ctx.Z = (result_02071D60 == 0); ctx.C = (result_02071D60 < a_02071D60); ctx.V = ((int)((a_02071D60 ^ result_02071D60) & (b_02071D60 ^ result_02071D60)) < 0);
            ctx.R4 = result_02071D60;
            
            // Keeps the incoming R1 on the frame, since the calls below may overwrite R1.
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207140Cu, true);
            // The return address has bit 0 set, which marks Thumb state for the return.
            ctx.R14 = 0x2071D69u;
            Recomp.PushActiveCall(0x2071D68u);
            Funcs.FUN_0207140C(ctx);
            Recomp.PopActiveCall();
            // If the runtime is unwinding the call stack and cannot resume here, the rest of the
            // function is dropped.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2071D68u)) return;
            bb_02071D68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071D60u, 12, true);
            
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EC8u);
            ctx.R0 = 0x2102144u;
            
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071ECCu);
            ctx.R3 = 0x2071A31u;
            
            // The first word of the structure gets a fixed value.
            Memory.Write32(ctx.R4, ctx.R0);
            
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071ED0u);
            ctx.R0 = 0x2071A59u;
            
            ctx.R1 = 3;
            
            // Under the ARM calling convention only R0–R3 carry arguments, so this word at [sp] is
            // the fifth argument to FUN_0201ABF0.
            Memory.Write32(ctx.R13, ctx.R0);
            
            ctx.R0 = 6;
            
            // 6 << 8 = 0x600, so FUN_0201ABF0 receives base+0x600 in R0, with R1 = 3 and R2 = 80.
            ctx.R0 = ctx.R0 << 8;
            
            uint a_02071D78 = ctx.R4; uint b_02071D78 = ctx.R0; uint result_02071D78 = a_02071D78 + b_02071D78;
            // Only C and V are updated by this add; N and Z are then set from the value 80.
            ctx.C = (result_02071D78 < a_02071D78); ctx.V = ((int)((a_02071D78 ^ result_02071D78) & (b_02071D78 ^ result_02071D78)) < 0);
            ctx.R0 = result_02071D78;
            
            uint imm_02071D7A = 80;
            ctx.N = ((int)imm_02071D7A < 0); ctx.Z = (imm_02071D7A == 0);
            ctx.R2 = imm_02071D7A;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201ABF0u, true);
            ctx.R14 = 0x2071D81u;
            Recomp.PushActiveCall(0x2071D80u);
            Funcs.FUN_0201ABF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2071D80u)) return;
            bb_02071D80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071D80u, 5, true);
            
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071ED4u);
            // Starting value of the per-row base; it grows by 0x37CBC per row.
            ctx.R0 = 0xFFEB139Au;
            
            // R6 is the row counter, 0 to 11.
            ctx.R6 = 0;
            
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            
            ctx.R0 = 1;
            
            // The running index starts at 1 and is never reset, so the 72 records get 1 to 72 in
            // turn.
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            
            // Head of the row loop.
            bb_02071D8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071D80u, 5, true);
            Recomp.NoteBlock(ctx, 0x2071D8Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2071D8Au);
            ctx.R0 = 1;
            
            ctx.R7 = ctx.R6;
            
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071ED8u);
            ctx.R2 = 0xFFF0E517u;
            
            // R7 = R6 & 1 tells odd rows from even ones and drives every branch in the row.
            uint val_02071D90 = ctx.R7 & ctx.R0; ctx.Z = (val_02071D90 == 0); ctx.R7 = val_02071D90;
            
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2071D98u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2071D80u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EDCu);
                // Odd rows start R2 higher: 0xFFF0E517 + 0x252E9 = 0xFFF33800.
                ctx.R0 = 0x252E9u;
                ctx.R2 = ctx.R2 + ctx.R0;
            }
            
            bb_02071D98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071D80u, 4, true);
            ctx.R3 = 0;
            
            ctx.R0 = 2;
            
            // The cycling halfword starts at 2 on odd rows and at 0 on even rows.
            uint t_02071D9C = ctx.R7; ctx.Z = (t_02071D9C == 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2071DA2u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2071DA0u, 1, true);
                ctx.R0 = ctx.R3;
            }
            
            bb_02071DA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071DA0u, 12, true);
            // Shifting left then right by 16 keeps only the low halfword.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = 0x78;
            // Rows are 0x78 = 120 bytes, six records of 20 bytes each; row 1 starts at base+120.
            uint mulres_02071DA2 = ctx.R6 * ctx.R0;
            ctx.R0 = mulres_02071DA2;
            ctx.R0 = ctx.R4 + ctx.R0;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EE0u);
            ctx.R0 = 0x1BE5Eu;
            ctx.R0 = ctx.R1 + ctx.R0;
            // R12 is one value per row, for example 0xFFEB139A + 0x1BE5E = 0xFFECD1F8 for row 0.
            ctx.R12 = ctx.R0;
            // R3 is the entry counter, 0 to 5; the loop condition is tested first at bb_02071E4E.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2071E4Eu, true);
            goto bb_02071E4E;
            
            bb_02071DBA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071DA0u, 2, true);
            Recomp.NoteBlock(ctx, 0x2071DBAu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2071DBAu);
            // Three cases follow: entry 0 of an odd row, entry 5 of an even row, and every other
            // entry.
            uint t_02071DBA_0 = ctx.R3; ctx.Z = (t_02071DBA_0 == 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2071DDCu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2071DA0u, 1, true) + CPUTiming.FetchCycles(0x2071DC0u, 1, true);
                // Entry 0 of an odd row writes the common fields and adds 0x18C9B to R2 for field
                // 96.
                uint t_02071DBA_1 = ctx.R7; ctx.Z = (t_02071DBA_1 == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2071DDCu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2071DC0u, 13, true);
                    ctx.R0 = 20;
                    ctx.R1 = ctx.R3;
                    uint mulres_02071DBA = ctx.R0 * ctx.R1;
                    ctx.R1 = mulres_02071DBA;
                    ctx.R0 = Loads.Word(ctx.R13 + 20);
                    // Record address = row address + 20 × R3; the fields sit at offsets 88 to 107
                    // from it.
                    ctx.R5 = ctx.R0 + ctx.R1;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EE0u);
                    ctx.R0 = 0x1BE5Eu;
                    Memory.Write32(ctx.R5 + 100, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EDCu);
                    ctx.R0 = 0x252E9u;
                    Memory.Write32(ctx.R5 + 104, ctx.R0);
                    ctx.R0 = ctx.R12;
                    Memory.Write32(ctx.R5 + 92, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EE4u);
                    ctx.R0 = 0x18C9Bu;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2071E16u, true);
                    goto bb_02071E16;
                }
            }
            
            bb_02071DDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071DC0u, 2, true);
            // Entry 5 of an even row takes this path only when R7 is zero.
            uint t_02071DDC_0 = ctx.R3 - 5; ctx.Z = (t_02071DDC_0 == 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2071DFEu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2071DE0u, 2, true);
                uint t_02071DDC_1 = ctx.R7; ctx.Z = (t_02071DDC_1 == 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2071DFEu, true);
                }
                else
                {
                    // R3 is 5 here, so R5 = row + 100; field 104 gets 0x2E7A2 in place of 0x252E9,
                    // and the same value is added for field 96.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2071DE0u, 13, true);
                    ctx.R0 = 20;
                    ctx.R1 = ctx.R3;
                    uint mulres_02071DDC = ctx.R0 * ctx.R1;
                    ctx.R1 = mulres_02071DDC;
                    ctx.R0 = Loads.Word(ctx.R13 + 20);
                    ctx.R5 = ctx.R0 + ctx.R1;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EE0u);
                    ctx.R0 = 0x1BE5Eu;
                    Memory.Write32(ctx.R5 + 100, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EE8u);
                    ctx.R0 = 0x2E7A2u;
                    Memory.Write32(ctx.R5 + 104, ctx.R0);
                    ctx.R0 = ctx.R12;
                    Memory.Write32(ctx.R5 + 92, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EE8u);
                    ctx.R0 = 0x2E7A2u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2071E16u, true);
                    goto bb_02071E16;
                }
            }
            
            // Default path for any other entry: fields 100 and 104 get their usual values, and
            // 0x252E9 is added for field 96.
            bb_02071DFE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071DE0u, 1, true) + CPUTiming.FetchCycles(0x2071E00u, 11, true);
            ctx.R0 = 20;
            ctx.R1 = ctx.R3;
            uint mulres_02071DFE = ctx.R0 * ctx.R1;
            ctx.R1 = mulres_02071DFE;
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R5 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EE0u);
            ctx.R0 = 0x1BE5Eu;
            Memory.Write32(ctx.R5 + 100, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EDCu);
            ctx.R0 = 0x252E9u;
            Memory.Write32(ctx.R5 + 104, ctx.R0);
            ctx.R0 = ctx.R12;
            Memory.Write32(ctx.R5 + 92, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EDCu);
            ctx.R0 = 0x252E9u;
            
            bb_02071E16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071E00u, 5, true) + CPUTiming.FetchCycles(0x2071E20u, 11, true);
            // Field 96 = running R2 + the per-case addend in R0.
            ctx.R0 = ctx.R2 + ctx.R0;
            Memory.Write32(ctx.R5 + 96, ctx.R0);
            ctx.R1 = ctx.R5;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = ctx.R1 + 88;
            // Field 88 takes the cycling halfword and field 90 the running index, each stored as
            // 16 bits.
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R5 = ctx.R5 + 90;
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = ctx.R0 + 1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // After the increment the value wraps to 0 once it reaches 3, so field 88 runs 0,1,2
            // or 2,0,1 across a row.
            uint val_02071E16 = ctx.R0; uint cmp_02071E16 = 3u; ctx.C = (val_02071E16 >= cmp_02071E16);
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2071E3Au, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2071E20u, 2, true);
                ctx.R0 = 0;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
            }
            
            bb_02071E3A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071E20u, 3, true) + CPUTiming.FetchCycles(0x2071E40u, 7, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = ctx.R0 + 1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EECu);
            ctx.R0 = 0x4A5D3u;
            // R2 rises by 0x4A5D3 per entry, so field 96 differs from entry to entry even within
            // the same case.
            ctx.R2 = ctx.R2 + ctx.R0;
            // Next entry, kept to 16 bits.
            ctx.R0 = ctx.R3 + 1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R3 = ctx.R0 >> 16;
            
            bb_02071E4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071E40u, 2, true);
            // Unsigned test: entries 0 to 5 loop back to bb_02071DBA.
            uint val_02071E4E = ctx.R3; uint cmp_02071E4E = 6u; ctx.C = (val_02071E4E >= cmp_02071E4E);
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2071DBAu, true);
                goto bb_02071DBA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071E40u, 7, true) + CPUTiming.FetchCycles(0x2071E60u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EF0u);
            ctx.R1 = 0x37CBCu;
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R0 = ctx.R0 + ctx.R1;
            // Moves the per-row base on to the next row.
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R6 + 1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R6 = ctx.R0 >> 16;
            // Rows 0 to 11 repeat; the last record ends at 11×120 + 5×20 + 88 + 20 = 1528 = 0x5F8.
            uint val_02071E20 = ctx.R6; uint cmp_02071E20 = 12u; ctx.C = (val_02071E20 >= cmp_02071E20);
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2071D8Au, true);
                goto bb_02071D8A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071E60u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EF4u);
            // The second loop begins right after the table, at base+0x5F8.
            ctx.R7 = 0x5F8;
            
            ctx.R6 = 0;
            
            ctx.R1 = ctx.R7;
            
            ctx.R2 = 130;
            
            ctx.R5 = ctx.R6;
            
            // Words go to base+0x6F0 (0x5F8 + 248), spaced 4 bytes apart.
            ctx.R1 = ctx.R1 + 248;
            
            // 130 << 10 = 0x20800, the step between the three words.
            ctx.R2 = ctx.R2 << 10;
            
            bb_02071E72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071E60u, 7, true) + CPUTiming.FetchCycles(0x2071E80u, 5, true);
            Recomp.NoteBlock(ctx, 0x2071E72u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2071E72u);
            // Clears the halfword at base + 0x5F8 + 2×R6, since R5 is 0.
            ctx.R0 = ctx.R6 << 1;
            ctx.R0 = ctx.R4 + ctx.R0;
            Memory.Write16(ctx.R0 + ctx.R7, (ushort)ctx.R5);
            ctx.R0 = ctx.R6 << 2;
            
            ctx.R3 = ctx.R4 + ctx.R0;
            
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            
            ctx.R6 = ctx.R6 + 1;
            
            // Stores the seed from [sp+4], then moves it on by 0x20800, giving R1, R1+0x20800 and
            // R1+0x41000.
            Memory.Write32(ctx.R3 + ctx.R1, ctx.R0);
            
            ctx.R0 = ctx.R0 + ctx.R2;
            
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            
            // N != V after R6 − 3 is the signed less-than condition, so the loop runs for R6 = 0,
            // 1, 2.
            uint val_02071E4A = ctx.R6; uint cmp_02071E4A = 3u; uint result_02071E4A = val_02071E4A - cmp_02071E4A; ctx.N = ((int)result_02071E4A < 0); ctx.V = ((int)((val_02071E4A ^ cmp_02071E4A) & (val_02071E4A ^ result_02071E4A)) < 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2071E72u, true);
                goto bb_02071E72;
            }
            
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071E80u, 11, true) + CPUTiming.FetchCycles(0x2071EA0u, 11, true);
            ctx.R0 = ctx.R4;
            
            ctx.R0 = ctx.R0 + 74;
            
            // Byte 74 is set to 0, read back sign-extended and copied into byte 73.
            Memory.Write8(ctx.R0, (byte)ctx.R5);
            
            ctx.R0 = 74;
            
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            
            ctx.R0 = ctx.R4;
            
            ctx.R0 = ctx.R0 + 73;
            
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            
            ctx.R0 = ctx.R4;
            
            ctx.R0 = ctx.R0 + 72;
            
            ctx.R1 = Memory.Read8(ctx.R0);
            
            ctx.R0 = 1;
            
            // Clearing bit 0 and then setting it leaves bit 0 of byte 72 set and the other bits
            // unchanged.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            
            ctx.R0 = 1;
            
            ctx.R1 = ctx.R1 | ctx.R0;
            
            ctx.R0 = ctx.R4;
            
            ctx.R0 = ctx.R0 + 72;
            
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2071EF8u);
            ctx.R0 = 0x2102078u;
            
            // R1 = R5 = 0 here, which sets Z; R0 holds a fixed address argument.
            uint a_02071E7A = ctx.R5; uint b_02071E7A = 0; uint result_02071E7A = a_02071E7A + b_02071E7A;
            ctx.N = ((int)result_02071E7A < 0); ctx.Z = (result_02071E7A == 0); ctx.C = (result_02071E7A < a_02071E7A); ctx.V = ((int)((a_02071E7A ^ result_02071E7A) & (b_02071E7A ^ result_02071E7A)) < 0);
            ctx.R1 = result_02071E7A;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202D5E8u, true);
            ctx.R14 = 0x2071EB7u;
            Recomp.PushActiveCall(0x2071EB6u);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2071EB6u)) return;
            bb_02071EB6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2071EA0u, 5, true);
            
            // FUN_0202D5E8's result becomes the second argument to FUN_020715DC, called with R0 =
            // base and R2 = 1.
            ctx.R1 = ctx.R0;
            
            uint a_02071E82 = ctx.R4; uint b_02071E82 = 0; uint result_02071E82 = a_02071E82 + b_02071E82;
            ctx.C = (result_02071E82 < a_02071E82); ctx.V = ((int)((a_02071E82 ^ result_02071E82) & (b_02071E82 ^ result_02071E82)) < 0);
            ctx.R0 = result_02071E82;
            
            uint cmp_02071E84 = 1u; ctx.N = ((int)cmp_02071E84 < 0); ctx.Z = (cmp_02071E84 == 0);
            ctx.R2 = cmp_02071E84;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20715DCu, true);
            ctx.R14 = 0x2071EC1u;
            Recomp.PushActiveCall(0x2071EC0u);
            Funcs.FUN_020715DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2071EC0u)) return;
            bb_02071EC0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2071EC0u, 3, true);
            
            // Returns the structure base in R0 and sets N and Z from it.
            uint a_02071E8A = ctx.R4; uint b_02071E8A = 0; uint result_02071E8A = a_02071E8A + b_02071E8A;
            ctx.N = ((int)result_02071E8A < 0); ctx.Z = (result_02071E8A == 0); ctx.C = (result_02071E8A < a_02071E8A); ctx.V = ((int)((a_02071E8A ^ result_02071E8A) & (b_02071E8A ^ result_02071E8A)) < 0);
            ctx.R0 = result_02071E8A;
            
            // Drops the locals before popping the six saved words.
            ctx.R13 = ctx.R13 + 24;
            uint sp8c_0 = ctx.R13;
            // Pops R3–R7 and the return address; a low bit of 1 in the return address means Thumb
            // state.
            ctx.R3 = Memory.Read32(sp8c_0); ctx.R4 = Memory.Read32(sp8c_0+4); ctx.R5 = Memory.Read32(sp8c_0+8); ctx.R6 = Memory.Read32(sp8c_0+12); ctx.R7 = Memory.Read32(sp8c_0+16); uint sp8c_r14 = Memory.Read32(sp8c_0 + 20); Scheduler.Cycles -= CPUTiming.SequentialSaving(sp8c_0, 6, false); ctx.R13 = sp8c_0 + 24; Scheduler.Cycles += CPUTiming.JumpCycles(sp8c_r14, (sp8c_r14 & 1) != 0);
            // A popped address that differs from the entry return address is handled as an
            // indirect jump instead of a plain return.
            if ((sp8c_r14 & ~1u) != returnCpsr) {
                uint thunkTarget = sp8c_r14 & ~1u;
                // A return address that lands on a known block label continues inside this
                // function.
                switch (thunkTarget) {
                    case 0x2071D8Au: goto bb_02071D8A;
                    case 0x2071D98u: goto bb_02071D98;
                    case 0x2071DA2u: goto bb_02071DA2;
                    case 0x2071DBAu: goto bb_02071DBA;
                    case 0x2071DDCu: goto bb_02071DDC;
                    case 0x2071DFEu: goto bb_02071DFE;
                    case 0x2071E16u: goto bb_02071E16;
                    case 0x2071E3Au: goto bb_02071E3A;
                    case 0x2071E4Eu: goto bb_02071E4E;
                    case 0x2071E72u: goto bb_02071E72;
                }
                // The unsigned subtraction covers 0x2071D5E up to 0x2071EFC; any other address
                // inside that range has no label and raises a jump error.
                if (thunkTarget - 0x2071D5Eu < 0x19Eu) throw Recomp.JumpError("FUN_02071D5C", 0x2071EC4u, sp8c_r14);
                uint lrDisp = ctx.R14;
                // Targets outside the function go through the runtime's indirect jump, followed by
                // a tail jump using the current R14 and the entry return address.
                Recomp.IndirectJump(ctx, sp8c_r14);
                Recomp.TailJump(ctx, lrDisp, returnCpsr);
            }
            // CPSR bit 5 is the Thumb state bit; it is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((sp8c_r14 & 1u) << 5), 0xFF);
        }
    }
}
