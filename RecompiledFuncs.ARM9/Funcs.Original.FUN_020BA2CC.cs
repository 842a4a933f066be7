/*
 * Runs one Thumb routine of the emulated ARM9 against the register context and emulated memory,
 * and charges fetch, jump and memory cycles to the scheduler as it goes. The object address
 * arrives in R0. A first loop walks indexes 0 to 8 and, through byte and halfword jump tables,
 * collects up to 18 addresses of 40-byte records into a stack array. FUN_02026C94 then returns a
 * block sized from that count, and the block is stored at object+24. A second loop calls a chain
 * of helpers for each collected record, chosen by the record's first word, and stores each
 * non-zero result in the block. Labels at every branch target and call return let a pending resume
 * or an unwinding call re-enter the routine partway through.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guest contract as the code uses it: R0 holds the object address on entry, and R14 holds
        /// the return address with bit 0 as the Thumb flag. On the normal exit path R3 to R7 and
        /// R13 are restored from the frame built in the prologue.
        /// </summary>
        public static void FUN_020BA2CC(LibRecomp.RecompContext ctx)
        {
            // NoteEntry records the entry address. The trailing decimal comments throughout give
            // guest addresses in decimal; for example, 34317004 is 0x020BA2CC.
            Recomp.NoteEntry(0x020BA2CC); // 34317004
            // Bit 0 of the link register marks Thumb state, so it is cleared here. The epilogue
            // compares the popped return address with this value to decide on the direct return
            // path.
            uint RETURN_ADDR = (ctx.R14) & ~1U; // 34317004
            // When a resume is pending, the prologue is skipped and control continues at the first
            // listed address that TakePendingResume accepts. All 48 labels of the body appear in
            // this chain. If none is accepted, execution falls through to the normal entry below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020BA2DE)) { goto L0_020BA2DE; } // 34317022
                else if (Recomp.TakePendingResume(0x020BA2F4)) { goto L1_020BA2F4; } // 34317044
                else if (Recomp.TakePendingResume(0x020BA2FE)) { goto L2_020BA2FE; } // 34317054
                else if (Recomp.TakePendingResume(0x020BA308)) { goto L3_020BA308; } // 34317064
                else if (Recomp.TakePendingResume(0x020BA312)) { goto L4_020BA312; } // 34317074
                else if (Recomp.TakePendingResume(0x020BA340)) { goto L5_020BA340; } // 34317120
                else if (Recomp.TakePendingResume(0x020BA35A)) { goto L6_020BA35A; } // 34317146
                else if (Recomp.TakePendingResume(0x020BA362)) { goto L7_020BA362; } // 34317154
                else if (Recomp.TakePendingResume(0x020BA37E)) { goto L8_020BA37E; } // 34317182
                else if (Recomp.TakePendingResume(0x020BA386)) { goto L9_020BA386; } // 34317190
                else if (Recomp.TakePendingResume(0x020BA38E)) { goto L10_020BA38E; } // 34317198
                else if (Recomp.TakePendingResume(0x020BA39A)) { goto L11_020BA39A; } // 34317210
                else if (Recomp.TakePendingResume(0x020BA3A2)) { goto L12_020BA3A2; } // 34317218
                else if (Recomp.TakePendingResume(0x020BA3A4)) { goto L13_020BA3A4; } // 34317220
                else if (Recomp.TakePendingResume(0x020BA3AA)) { goto L14_020BA3AA; } // 34317226
                else if (Recomp.TakePendingResume(0x020BA3B4)) { goto L15_020BA3B4; } // 34317236
                else if (Recomp.TakePendingResume(0x020BA3B8)) { goto L16_020BA3B8; } // 34317240
                else if (Recomp.TakePendingResume(0x020BA3EA)) { goto L17_020BA3EA; } // 34317290
                else if (Recomp.TakePendingResume(0x020BA412)) { goto L18_020BA412; } // 34317330
                else if (Recomp.TakePendingResume(0x020BA41A)) { goto L19_020BA41A; } // 34317338
                else if (Recomp.TakePendingResume(0x020BA420)) { goto L20_020BA420; } // 34317344
                else if (Recomp.TakePendingResume(0x020BA434)) { goto L21_020BA434; } // 34317364
                else if (Recomp.TakePendingResume(0x020BA436)) { goto L22_020BA436; } // 34317366
                else if (Recomp.TakePendingResume(0x020BA43E)) { goto L23_020BA43E; } // 34317374
                else if (Recomp.TakePendingResume(0x020BA440)) { goto L24_020BA440; } // 34317376
                else if (Recomp.TakePendingResume(0x020BA446)) { goto L25_020BA446; } // 34317382
                else if (Recomp.TakePendingResume(0x020BA44C)) { goto L26_020BA44C; } // 34317388
                else if (Recomp.TakePendingResume(0x020BA460)) { goto L27_020BA460; } // 34317408
                else if (Recomp.TakePendingResume(0x020BA462)) { goto L28_020BA462; } // 34317410
                else if (Recomp.TakePendingResume(0x020BA468)) { goto L29_020BA468; } // 34317416
                else if (Recomp.TakePendingResume(0x020BA46E)) { goto L30_020BA46E; } // 34317422
                else if (Recomp.TakePendingResume(0x020BA482)) { goto L31_020BA482; } // 34317442
                else if (Recomp.TakePendingResume(0x020BA484)) { goto L32_020BA484; } // 34317444
                else if (Recomp.TakePendingResume(0x020BA48A)) { goto L33_020BA48A; } // 34317450
                else if (Recomp.TakePendingResume(0x020BA490)) { goto L34_020BA490; } // 34317456
                else if (Recomp.TakePendingResume(0x020BA4A4)) { goto L35_020BA4A4; } // 34317476
                else if (Recomp.TakePendingResume(0x020BA4A6)) { goto L36_020BA4A6; } // 34317478
                else if (Recomp.TakePendingResume(0x020BA4AC)) { goto L37_020BA4AC; } // 34317484
                else if (Recomp.TakePendingResume(0x020BA4B2)) { goto L38_020BA4B2; } // 34317490
                else if (Recomp.TakePendingResume(0x020BA4C6)) { goto L39_020BA4C6; } // 34317510
                else if (Recomp.TakePendingResume(0x020BA4C8)) { goto L40_020BA4C8; } // 34317512
                else if (Recomp.TakePendingResume(0x020BA4CE)) { goto L41_020BA4CE; } // 34317518
                else if (Recomp.TakePendingResume(0x020BA4D4)) { goto L42_020BA4D4; } // 34317524
                else if (Recomp.TakePendingResume(0x020BA4E8)) { goto L43_020BA4E8; } // 34317544
                else if (Recomp.TakePendingResume(0x020BA4EA)) { goto L44_020BA4EA; } // 34317546
                else if (Recomp.TakePendingResume(0x020BA4F8)) { goto L45_020BA4F8; } // 34317560
                else if (Recomp.TakePendingResume(0x020BA4FA)) { goto L46_020BA4FA; } // 34317562
                else if (Recomp.TakePendingResume(0x020BA500)) { goto L47_020BA500; } // 34317568
            }
            // The prologue's nine instruction fetches are charged before anything runs. If the
            // charge reaches the next scheduled event, HandleEvents is called with this block's
            // address.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA2C0, 9, true); // 34316992
            // NoteBlock and the event check are repeated at the loop heads L0, L6 and L17. Long
            // loops therefore still yield to scheduled events between passes.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020BA2CC); // 34317004
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020BA2CC); } // 34317004
            // Emulates push {r3-r7, lr}. Six words go just below the current stack pointer in
            // ascending register order, so the saved link register sits in the highest slot at
            // sp+20. The epilogue reads them back in the same order.
            uint R13_BASE = ctx.R13;
            uint sp = R13_BASE - 0x00000018; // 24
            Memory.Write32(sp, ctx.R3);
            Memory.Write32(sp + 4, ctx.R4);
            Memory.Write32(sp + 8, ctx.R5);
            Memory.Write32(sp + 12, ctx.R6);
            Memory.Write32(sp + 16, ctx.R7);
            Memory.Write32(sp + 20, ctx.R14);
            // The six stores are sequential, so the saving from SequentialSaving is taken off the
            // cycle count. R13 is updated only after all six stores, as a single push instruction
            // would do it.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true); // 6
            ctx.R13 = R13_BASE - 0x00000018; // 24
            // Opens a further 96-byte local frame. [sp+0] keeps the incoming object address and
            // [sp+4] the current slot offset in the second loop. [sp+8] to [sp+20] hold four
            // negative size constants. [sp+24] to [sp+95] form an 18-word array of collected
            // record addresses.
            ctx.R13 = ctx.R13 - 0x00000060; // 96
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            // R0 now points at an inner object read from object+12. Its halfword at +24 becomes
            // the selector in R7. R12 keeps the inner object for the per-index halfwords read in
            // the L4 case.
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            // R4 counts the entries written to the array, and R3 is the index from 0 to 8. R2 is
            // the array base sp+24, so entry k lives at sp+24+4k.
            ctx.R4 = 0;
            ctx.R7 = Loads.Halfword(ctx.R0 + 24);
            ctx.R3 = 0;
            ctx.R12 = ctx.R0;
            ctx.R2 = ctx.R13 + 24;
    L0_020BA2DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA2C0, 1, true) + CPUTiming.FetchCycles(0x020BA2E0, 1, true); // 34317022
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020BA2DE); // 34317022
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020BA2DE); } // 34317022
            // Compares the selector with 4 as unsigned numbers. Any selector above 4, including
            // values that are negative when read as signed, jumps straight to the index increment.
            // Because R7 does not change in this loop, such a selector skips every pass and the
            // count stays 0.
            uint R7 = ctx.R7;
            uint OP32 = 4;
            uint OP33 = R7 - OP32;
            ctx.Z = OP33 == 0;
            ctx.C = R7 >= OP32;
            // A taken branch charges the target's jump cost before the goto. The fall-through path
            // charges the next instruction fetches instead, so both paths keep the cycle count in
            // step.
            if (ctx.C == true && ctx.Z == false) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA38E, true); goto L10_020BA38E; } // 34317198
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA2E0, 6, true); // 34317024
            // Byte jump table: the offset byte is read at 34317032 + 6 + selector and added to
            // 34317040. An 8-bit value has bit 15 clear, so the shift pair that sign-extends from
            // 16 bits leaves it unchanged. For instance, an offset byte of 14 would give 34317054,
            // which is 0x020BA2FE, label L2.
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 + 34317032;
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint ADDR24 = 34317040 + ctx.R0; // 34317040
            // The jump cost is charged for the raw computed target. Bit 0 is cleared only for
            // matching against the labels, since a Thumb target may carry it.
            Scheduler.Cycles += CPUTiming.JumpCycles(ADDR24, true); // 34317040
            uint OP34 = (ADDR24) & ~1U;
            // The computed target is matched against the four case blocks L1 to L4. Any other
            // value throws SwitchError with the address of the table instruction rather than
            // continuing at an arbitrary guest address.
            if (OP34 <= 34317054)
            {
                if (OP34 == 34317044) { goto L1_020BA2F4; } // 34317044
                if (OP34 == 34317054) { goto L2_020BA2FE; } // 34317054
            }
            else
            {
                if (OP34 == 34317064) { goto L3_020BA308; } // 34317064
                if (OP34 == 34317074) { goto L4_020BA312; } // 34317074
            }
            // Reached only when the byte table yields an offset that lands on none of the four
            // case blocks.
            throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020BA2CC", 0x020BA2EC, ADDR24); // 34317036
    // Cases L1, L2, L3 and L8 each append one entry. R1 = 40 * index, and R0 = a table base taken
    // from a literal word, and L9 adds the two. For example, index 3 in L1 gives 0x020F1C24 + 120
    // = 0x020F1C9C.
    L1_020BA2F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA2E0, 5, true); // 34317044
            ctx.R0 = 40;
            ctx.R1 = ctx.R3;
            uint MUL = ctx.R0 * ctx.R1;
            ctx.R1 = MUL;
            // Only the cycle cost of reading the literal word is charged here. The base value
            // itself is set as a constant on the next line.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BA504); // 34317572
            ctx.R0 = 0x020F1C24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA386, true); // 34317190
            goto L9_020BA386;
    L2_020BA2FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA2E0, 1, true) + CPUTiming.FetchCycles(0x020BA300, 4, true); // 34317054
            ctx.R0 = 40;
            ctx.R1 = ctx.R3;
            uint MUL1 = ctx.R0 * ctx.R1;
            ctx.R1 = MUL1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BA508); // 34317576
            ctx.R0 = 0x020F1DB4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA386, true); // 34317190
            goto L9_020BA386;
    L3_020BA308:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA300, 5, true); // 34317064
            ctx.R0 = 40;
            ctx.R1 = ctx.R3;
            uint MUL2 = ctx.R0 * ctx.R1;
            ctx.R1 = MUL2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BA50C); // 34317580
            ctx.R0 = 0x020F1F44;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA386, true); // 34317190
            goto L9_020BA386;
    // L4 reads a second selector for each index: the halfword at inner+30+2*index, so indexes 0 to
    // 8 use offsets 30 to 46. Values above 10, compared as unsigned, skip this index without
    // adding an entry.
    L4_020BA312:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA300, 6, true); // 34317074
            ctx.R1 = ctx.R3 << 1;
            ctx.R0 = ctx.R12;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Halfword(ctx.R0 + 30);
            uint R0 = ctx.R0;
            uint OP35 = 10;
            uint OP36 = R0 - OP35;
            ctx.Z = OP36 == 0;
            ctx.C = R0 >= OP35;
            if (ctx.C == true && ctx.Z == false) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA38E, true); goto L10_020BA38E; } // 34317198
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA300, 1, true) + CPUTiming.FetchCycles(0x020BA320, 5, true); // 34317074
            // Halfword jump table: the value is doubled, the entry is read at 34317098 + 2*value,
            // sign-extended from 16 bits, and added to 34317100. Unlike the byte table, a halfword
            // entry can have bit 15 set, so here the shift pair can produce a negative offset. For
            // instance, an entry of 20 would give 34317120, label L5.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 34317092;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint ADDR25 = 34317100 + ctx.R0; // 34317100
            Scheduler.Cycles += CPUTiming.JumpCycles(ADDR25, true); // 34317100
            OP34 = (ADDR25) & ~1U;
            // The valid targets are L5, L7, L8 and L10. Landing on L10 means this value adds no
            // entry. Any other target throws SwitchError.
            if (OP34 <= 34317154)
            {
                if (OP34 == 34317120) { goto L5_020BA340; } // 34317120
                if (OP34 == 34317154) { goto L7_020BA362; } // 34317154
            }
            else
            {
                if (OP34 == 34317182) { goto L8_020BA37E; } // 34317182
                if (OP34 == 34317198) { goto L10_020BA38E; } // 34317198
            }
            throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020BA2CC", 0x020BA328, ADDR25); // 34317096
    // L5 and L7 append two entries from the same table: record index and record index+9, which is
    // 360 bytes further on. For index 1 in L5 that is 0x020F24E4 + 40 = 0x020F250C at slot R4, and
    // 0x020F24E4 + 400 = 0x020F2674 at slot R4+1.
    L5_020BA340:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA340, 13, true); // 34317120
            ctx.R0 = 40;
            ctx.R1 = ctx.R3;
            uint MUL3 = ctx.R0 * ctx.R1;
            ctx.R1 = MUL3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BA510); // 34317584
            ctx.R0 = 0x020F24E4;
            // R5 is the byte offset of the next free slot. R6 keeps that slot's address so that L6
            // can fill the following slot at R6+4.
            ctx.R5 = ctx.R4 << 2;
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R2 + ctx.R5, ctx.R0);
            ctx.R0 = ctx.R3;
            ctx.R0 = ctx.R0 + 9;
            ctx.R1 = 40;
            uint MUL4 = ctx.R0 * ctx.R1;
            ctx.R1 = MUL4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BA510); // 34317584
            ctx.R0 = 0x020F24E4;
            ctx.R6 = ctx.R2 + ctx.R5;
    // Shared tail of L5 and L7: it writes the second entry and raises the count by 2. Each index
    // adds at most two entries over nine indexes, so the count never exceeds the 18 words of the
    // array.
    L6_020BA35A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA340, 3, true) + CPUTiming.FetchCycles(0x020BA360, 1, true); // 34317120
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020BA35A); // 34317146
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020BA35A); } // 34317146
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R6 + 4, ctx.R0);
            ctx.R4 = ctx.R4 + 2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA38E, true); // 34317198
            goto L10_020BA38E;
    // Same steps as L5 with a different table base. R6 is set before the second literal read here,
    // which leaves the stored values unchanged. It then jumps back into L6 instead of repeating
    // the tail.
    L7_020BA362:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA360, 14, true); // 34317152
            ctx.R0 = 40;
            ctx.R1 = ctx.R3;
            uint MUL5 = ctx.R0 * ctx.R1;
            ctx.R1 = MUL5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BA514); // 34317588
            ctx.R0 = 0x020F27DC;
            ctx.R5 = ctx.R4 << 2;
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R2 + ctx.R5, ctx.R0);
            ctx.R0 = ctx.R3;
            ctx.R0 = ctx.R0 + 9;
            ctx.R1 = 40;
            uint MUL6 = ctx.R0 * ctx.R1;
            ctx.R1 = MUL6;
            ctx.R6 = ctx.R2 + ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BA514); // 34317588
            ctx.R0 = 0x020F27DC;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA35A, true); // 34317146
            goto L6_020BA35A;
    // L8 appends one entry from its own table base and falls through into L9.
    L8_020BA37E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA360, 1, true) + CPUTiming.FetchCycles(0x020BA380, 3, true); // 34317152
            ctx.R0 = 40;
            ctx.R1 = ctx.R3;
            uint MUL7 = ctx.R0 * ctx.R1;
            ctx.R1 = MUL7;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BA518); // 34317592
            ctx.R0 = 0x020F20D4;
    // Common single-entry append: stores base + 40*index at slot R4 and raises the count by 1.
    L9_020BA386:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA380, 4, true); // 34317184
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R4 << 2;
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            ctx.R4 = ctx.R4 + 1;
    // Loop end: the index is incremented before the test. The signed less-than test (N != V)
    // repeats the body for indexes 0 to 8, so after index 8 the count in R4 is final.
    L10_020BA38E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA380, 3, true); // 34317184
            ctx.R3 = ctx.R3 + 1;
            uint R3 = ctx.R3;
            uint OP37 = 9;
            uint OP38 = R3 - OP37;
            ctx.N = (((int)OP38) < 0);
            ctx.Z = OP38 == 0;
            ctx.C = R3 >= OP37;
            ctx.V = (int)((R3 ^ OP37) & (R3 ^ OP38)) < 0;
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA2DE, true); goto L0_020BA2DE; } // 34317022
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA380, 3, true); // 34317184
            // The first loop is finished. FUN_020B9EE8 is called with the object address reloaded
            // from [sp+0], since R0 was overwritten. R14 gets the return address with bit 0 set to
            // mark Thumb state.
            ctx.R0 = Loads.Word(ctx.R13 + 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9EE8, true); // 34316008
            ctx.R14 = 0x020BA39B;
            // PushActiveCall and PopActiveCall bracket each call with the call site's address. If
            // the callee is unwinding, TryResumeAt decides whether execution continues at the
            // label after the call. When it returns false, this routine returns at once without
            // running its epilogue, so its frame stays on the emulated stack.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA39A);
            Funcs.FUN_020B9EE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA39A) == false) { return; } // 34317210
    L11_020BA39A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA380, 2, true); // 34317184
            // Builds the size argument from the count. R5 = -R4, and R1 records whether that
            // result was negative, which happens exactly when R4 is above zero. The next steps
            // negate R5 back when R1 is set, so R5 ends equal to R4 in both cases.
            uint OP39 = 0 - ctx.R4;
            ctx.N = (((int)OP39) < 0);
            ctx.R5 = OP39;
            if (ctx.N == false) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA3A2, true); } // 34317218
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA380, 1, true) + CPUTiming.FetchCycles(0x020BA3A0, 1, true); // 34317184
                ctx.R1 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA3A4, true); // 34317220
                goto L13_020BA3A4;
            }
    L12_020BA3A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA3A0, 1, true); // 34317216
            ctx.R1 = 0;
    L13_020BA3A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA3A0, 2, true); // 34317216
            uint R1 = ctx.R1;
            ctx.Z = R1 == 0;
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA3AA, true); } // 34317226
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA3A0, 1, true); // 34317216
                ctx.R5 = 0 - ctx.R5;
            }
    L14_020BA3AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA3A0, 4, true); // 34317216
            // Sets R0 = 4*R5 + 4, then negates it when R1 is set. Traced: R4 = 0 gives R1 = 0 and
            // R0 = 4. R4 = 2 gives R5 = 2 and R0 = 12, then 0xFFFFFFF4.
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R0 + 4;
            uint R1_1 = ctx.R1;
            uint OP40 = 0;
            uint OP41 = R1_1 - OP40;
            ctx.N = (((int)OP41) < 0);
            ctx.Z = OP41 == 0;
            ctx.C = R1_1 >= OP40;
            ctx.V = (int)((R1_1 ^ OP40) & (R1_1 ^ OP41)) < 0;
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA3B4, true); } // 34317236
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA3A0, 1, true); // 34317216
                uint OP42 = ctx.R0;
                uint OP43 = 0;
                uint OP44 = OP43 - OP42;
                ctx.N = (((int)OP44) < 0);
                ctx.Z = OP44 == 0;
                ctx.C = OP43 >= OP42;
                ctx.V = (int)((OP43 ^ OP42) & (OP43 ^ OP44)) < 0;
                ctx.R0 = OP44;
            }
    L15_020BA3B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA3A0, 2, true); // 34317216
            // FUN_02026C94 receives that value in R0, and the word it returns in R0 is used as a
            // block address. The block's first word gets the count from R5, and the block address
            // is stored at object+24, where L44 reads it again for every entry.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026C94, true); // 33713300
            ctx.R14 = 0x020BA3B9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA3B8);
            Funcs.FUN_02026C94(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA3B8) == false) { return; } // 34317240
    L16_020BA3B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA3A0, 4, true) + CPUTiming.FetchCycles(0x020BA3C0, 16, true) + CPUTiming.FetchCycles(0x020BA3E0, 5, true); // 34317216
            ctx.R1 = Loads.Word(ctx.R13 + 0);
            Memory.Write32(ctx.R0 + 0, ctx.R5);
            // R6 starts the second loop at entry 0. Each of the four slots [sp+8] to [sp+20] is
            // written twice, and only the second value is kept: -160, -28, -20 and -56. The type
            // cases pass one of these to FUN_02026998 and later write its magnitude as the first
            // word at FUN_02026E04's result.
            ctx.R6 = 0;
            Memory.Write32(ctx.R1 + 24, ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 - 76;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R0 - 84;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 - 76;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R0 + 48;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 - 76;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R0 + 56;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 - 76;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R0 + 20;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            // The loop test sits at the bottom, in L46. With a count of 0 the body never runs, and
            // control goes straight to the epilogue.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA4FA, true); // 34317562
            goto L46_020BA4FA;
    // Second loop body for entry R6. R7 becomes the record address from the array, and the slot's
    // byte offset R6*4 is kept at [sp+4] for the store at L44. The record's first word selects the
    // case. R5 is cleared so that a type above 5, compared as unsigned, reaches L44 with nothing
    // to store.
    L17_020BA3EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA3E0, 8, true); // 34317280
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020BA3EA); // 34317290
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020BA3EA); } // 34317290
            ctx.R0 = ctx.R6 << 2;
            ctx.R1 = ctx.R13 + 24;
            ctx.R7 = Loads.Word(ctx.R1 + ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R7 + 0);
            ctx.R5 = 0;
            uint R01 = ctx.R0;
            uint OP45 = 5;
            uint OP46 = R01 - OP45;
            ctx.Z = OP46 == 0;
            ctx.C = R01 >= OP45;
            if (ctx.C == true && ctx.Z == false) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA4EA, true); goto L44_020BA4EA; } // 34317546
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA3E0, 3, true) + CPUTiming.FetchCycles(0x020BA400, 3, true); // 34317280
            // Halfword jump table indexed by the type: the entry at 34317318 + 2*type is
            // sign-extended and added to 34317320. The six case blocks below are the only accepted
            // targets, and any other target throws SwitchError. The N, Z, C and V writes mirror
            // flag-setting instructions and are not tested before the jump.
            uint R3_0 = ctx.R0;
            uint R4_0 = ctx.R0;
            uint MEM_SKIPPED1 = R3_0 + R4_0;
            ctx.V = (int)((R3_0 ^ MEM_SKIPPED1) & (R4_0 ^ MEM_SKIPPED1)) < 0;
            ctx.R0 = MEM_SKIPPED1;
            ctx.R0 = ctx.R0 + 34317312;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            uint R01_0 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (((int)R01_0) < 0);
            ctx.Z = R01_0 == 0;
            ctx.C = (ctx.R0 & 0x00008000) != 0;
            ctx.R0 = R01_0;
            uint ADDR26 = 34317320 + ctx.R0; // 34317320
            Scheduler.Cycles += CPUTiming.JumpCycles(ADDR26, true); // 34317320
            OP34 = (ADDR26) & ~1U;
            if (OP34 <= 34317410)
            {
                if (OP34 == 34317330) { goto L18_020BA412; } // 34317330
                if (OP34 == 34317376) { goto L24_020BA440; } // 34317376
                if (OP34 == 34317410) { goto L28_020BA462; } // 34317410
            }
            else
            {
                if (OP34 == 34317444) { goto L32_020BA484; } // 34317444
                if (OP34 == 34317478) { goto L36_020BA4A6; } // 34317478
                if (OP34 == 34317512) { goto L40_020BA4C8; } // 34317512
            }
            throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020BA2CC", 0x020BA404, ADDR26); // 34317316
    // The L18 case uses size 76. R0 = 0 - 76 goes to FUN_02026998, whose result is kept in R5.
    // Next FUN_02026E04 is called, and the two words at its returned address get 76 and then 1.
    L18_020BA412:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA400, 4, true); // 34317312
            ctx.R0 = ctx.R5;
            uint R0_0 = ctx.R0;
            uint OP47 = 76;
            uint OP48 = R0_0 - OP47;
            ctx.N = (((int)OP48) < 0);
            ctx.Z = OP48 == 0;
            ctx.C = R0_0 >= OP47;
            ctx.V = (int)((R0_0 ^ OP47) & (R0_0 ^ OP48)) < 0;
            ctx.R0 = OP48;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true); // 33712536
            ctx.R14 = 0x020BA41B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA41A);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA41A) == false) { return; } // 34317338
    L19_020BA41A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA400, 3, true); // 34317312
            // Adding zero acts as a flag-setting move: R5 takes FUN_02026998's result, and the
            // flags reflect that value. Every type case repeats this pattern.
            uint R3_1 = ctx.R0;
            uint R4_1 = 0;
            uint MEM_SKIPPED2 = R3_1 + R4_1;
            ctx.N = (((int)MEM_SKIPPED2) < 0);
            ctx.Z = MEM_SKIPPED2 == 0;
            ctx.C = MEM_SKIPPED2 < R3_1;
            ctx.V = (int)((R3_1 ^ MEM_SKIPPED2) & (R4_1 ^ MEM_SKIPPED2)) < 0;
            ctx.R5 = MEM_SKIPPED2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true); // 33713668
            ctx.R14 = 0x020BA421;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA420);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA420) == false) { return; } // 34317344
    // Writes the size and 1 into the first two words at FUN_02026E04's returned address. A zero R5
    // skips the type call. Only this case then still goes on to FUN_020D051C at L22 before
    // reaching L44.
    L20_020BA420:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA420, 6, true); // 34317344
            ctx.R1 = 76;
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint R51 = ctx.R5;
            ctx.Z = R51 == 0;
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA436, true); goto L22_020BA436; } // 34317366
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA420, 4, true); // 34317344
            // A non-zero R5 is passed as R0, with the record address in R1, to FUN_020D03E4. Its
            // result replaces R5 at L21.
            ctx.R0 = ctx.R5;
            uint R71 = ctx.R7;
            uint OP49 = 0;
            uint OP50 = R71 + OP49;
            ctx.N = (((int)OP50) < 0);
            ctx.Z = OP50 == 0;
            ctx.C = OP50 < R71;
            ctx.V = (int)((R71 ^ OP50) & (OP49 ^ OP50)) < 0;
            ctx.R1 = OP50;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D03E4, true); // 34407396
            ctx.R14 = 0x020BA435;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA434);
            Funcs.FUN_020D03E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA434) == false) { return; } // 34317364
    L21_020BA434:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA420, 1, true); // 34317344
            ctx.R5 = ctx.R0;
    // FUN_020D051C is called with R0 = R5 and R1 = 0 on both paths into L22. Its own return value
    // in R0 is not kept, and L44 reads R5 again.
    L22_020BA436:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA420, 4, true); // 34317344
            uint R51_0 = ctx.R5;
            uint R0_1 = 0;
            uint MEM_SKIPPED3 = R51_0 + R0_1;
            ctx.C = MEM_SKIPPED3 < R51_0;
            ctx.V = (int)((R51_0 ^ MEM_SKIPPED3) & (R0_1 ^ MEM_SKIPPED3)) < 0;
            ctx.R0 = MEM_SKIPPED3;
            uint R1_0 = 0;
            ctx.N = (((int)R1_0) < 0);
            ctx.Z = R1_0 == 0;
            ctx.R1 = R1_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D051C, true); // 34407708
            ctx.R14 = 0x020BA43F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA43E);
            Funcs.FUN_020D051C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA43E) == false) { return; } // 34317374
    L23_020BA43E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA420, 1, true); // 34317344
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA4EA, true); // 34317546
            goto L44_020BA4EA;
    // The other five cases share one shape with different constants and callees. Each loads the
    // negative size from its stack slot, calls FUN_02026998 and keeps the result in R5, then calls
    // FUN_02026E04 and writes the size and 1. If R5 is non-zero, the type routine is called with
    // R0 = R5 and R1 = the record, and its result becomes R5 at L43. L24 uses [sp+8], which gives
    // 160, and calls FUN_020CFE10.
    L24_020BA440:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA440, 3, true); // 34317376
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true); // 33712536
            ctx.R14 = 0x020BA447;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA446);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA446) == false) { return; } // 34317382
    L25_020BA446:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA440, 3, true); // 34317376
            uint R3_2 = ctx.R0;
            uint R4_2 = 0;
            uint MEM_SKIPPED4 = R3_2 + R4_2;
            ctx.N = (((int)MEM_SKIPPED4) < 0);
            ctx.Z = MEM_SKIPPED4 == 0;
            ctx.C = MEM_SKIPPED4 < R3_2;
            ctx.V = (int)((R3_2 ^ MEM_SKIPPED4) & (R4_2 ^ MEM_SKIPPED4)) < 0;
            ctx.R5 = MEM_SKIPPED4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true); // 33713668
            ctx.R14 = 0x020BA44D;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA44C);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA44C) == false) { return; } // 34317388
    L26_020BA44C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA440, 6, true); // 34317376
            ctx.R1 = 160;
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint R51_1 = ctx.R5;
            ctx.Z = R51_1 == 0;
            // A zero result from FUN_02026998 skips the type call and leaves R5 at zero, so
            // nothing is stored for this entry at L44.
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA4EA, true); goto L44_020BA4EA; } // 34317546
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA440, 4, true); // 34317376
            ctx.R0 = ctx.R5;
            uint R71_0 = ctx.R7;
            uint OP51 = 0;
            uint OP52 = R71_0 + OP51;
            ctx.N = (((int)OP52) < 0);
            ctx.Z = OP52 == 0;
            ctx.C = OP52 < R71_0;
            ctx.V = (int)((R71_0 ^ OP52) & (OP51 ^ OP52)) < 0;
            ctx.R1 = OP52;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFE10, true); // 34405904
            ctx.R14 = 0x020BA461;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA460);
            Funcs.FUN_020CFE10(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA460) == false) { return; } // 34317408
    L27_020BA460:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA460, 1, true); // 34317408
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA4E8, true); // 34317544
            goto L43_020BA4E8;
    // L28 uses [sp+12], which gives a size of 28, and calls FUN_020CFCA0.
    L28_020BA462:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA460, 3, true); // 34317408
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true); // 33712536
            ctx.R14 = 0x020BA469;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA468);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA468) == false) { return; } // 34317416
    L29_020BA468:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA460, 3, true); // 34317408
            uint R3_3 = ctx.R0;
            uint R4_3 = 0;
            uint MEM_SKIPPED5 = R3_3 + R4_3;
            ctx.N = (((int)MEM_SKIPPED5) < 0);
            ctx.Z = MEM_SKIPPED5 == 0;
            ctx.C = MEM_SKIPPED5 < R3_3;
            ctx.V = (int)((R3_3 ^ MEM_SKIPPED5) & (R4_3 ^ MEM_SKIPPED5)) < 0;
            ctx.R5 = MEM_SKIPPED5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true); // 33713668
            ctx.R14 = 0x020BA46F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA46E);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA46E) == false) { return; } // 34317422
    L30_020BA46E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA460, 6, true); // 34317408
            ctx.R1 = 28;
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint R51_2 = ctx.R5;
            ctx.Z = R51_2 == 0;
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA4EA, true); goto L44_020BA4EA; } // 34317546
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA460, 3, true) + CPUTiming.FetchCycles(0x020BA480, 1, true); // 34317408
            ctx.R0 = ctx.R5;
            uint R71_1 = ctx.R7;
            uint OP53 = 0;
            uint OP54 = R71_1 + OP53;
            ctx.N = (((int)OP54) < 0);
            ctx.Z = OP54 == 0;
            ctx.C = OP54 < R71_1;
            ctx.V = (int)((R71_1 ^ OP54) & (OP53 ^ OP54)) < 0;
            ctx.R1 = OP54;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFCA0, true); // 34405536
            ctx.R14 = 0x020BA483;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA482);
            Funcs.FUN_020CFCA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA482) == false) { return; } // 34317442
    L31_020BA482:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA480, 1, true); // 34317440
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA4E8, true); // 34317544
            goto L43_020BA4E8;
    // L32 uses [sp+16], which gives a size of 20, and calls FUN_020D0230.
    L32_020BA484:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA480, 3, true); // 34317440
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true); // 33712536
            ctx.R14 = 0x020BA48B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA48A);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA48A) == false) { return; } // 34317450
    L33_020BA48A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA480, 3, true); // 34317440
            uint R3_4 = ctx.R0;
            uint R4_4 = 0;
            uint MEM_SKIPPED6 = R3_4 + R4_4;
            ctx.N = (((int)MEM_SKIPPED6) < 0);
            ctx.Z = MEM_SKIPPED6 == 0;
            ctx.C = MEM_SKIPPED6 < R3_4;
            ctx.V = (int)((R3_4 ^ MEM_SKIPPED6) & (R4_4 ^ MEM_SKIPPED6)) < 0;
            ctx.R5 = MEM_SKIPPED6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true); // 33713668
            ctx.R14 = 0x020BA491;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA490);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA490) == false) { return; } // 34317456
    L34_020BA490:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA480, 6, true); // 34317440
            ctx.R1 = 20;
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint R51_3 = ctx.R5;
            ctx.Z = R51_3 == 0;
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA4EA, true); goto L44_020BA4EA; } // 34317546
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA480, 2, true) + CPUTiming.FetchCycles(0x020BA4A0, 2, true); // 34317440
            ctx.R0 = ctx.R5;
            uint R71_2 = ctx.R7;
            uint OP55 = 0;
            uint OP56 = R71_2 + OP55;
            ctx.N = (((int)OP56) < 0);
            ctx.Z = OP56 == 0;
            ctx.C = OP56 < R71_2;
            ctx.V = (int)((R71_2 ^ OP56) & (OP55 ^ OP56)) < 0;
            ctx.R1 = OP56;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0230, true); // 34406960
            ctx.R14 = 0x020BA4A5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA4A4);
            Funcs.FUN_020D0230(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA4A4) == false) { return; } // 34317476
    L35_020BA4A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4A0, 1, true); // 34317472
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA4E8, true); // 34317544
            goto L43_020BA4E8;
    // L36 uses [sp+20], which gives a size of 56, and calls FUN_020CFADC.
    L36_020BA4A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4A0, 3, true); // 34317472
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true); // 33712536
            ctx.R14 = 0x020BA4AD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA4AC);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA4AC) == false) { return; } // 34317484
    L37_020BA4AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4A0, 3, true); // 34317472
            uint R3_5 = ctx.R0;
            uint R4_5 = 0;
            uint MEM_SKIPPED7 = R3_5 + R4_5;
            ctx.N = (((int)MEM_SKIPPED7) < 0);
            ctx.Z = MEM_SKIPPED7 == 0;
            ctx.C = MEM_SKIPPED7 < R3_5;
            ctx.V = (int)((R3_5 ^ MEM_SKIPPED7) & (R4_5 ^ MEM_SKIPPED7)) < 0;
            ctx.R5 = MEM_SKIPPED7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true); // 33713668
            ctx.R14 = 0x020BA4B3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA4B2);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA4B2) == false) { return; } // 34317490
    L38_020BA4B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4A0, 6, true); // 34317472
            ctx.R1 = 56;
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint R51_4 = ctx.R5;
            ctx.Z = R51_4 == 0;
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA4EA, true); goto L44_020BA4EA; } // 34317546
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4A0, 1, true) + CPUTiming.FetchCycles(0x020BA4C0, 3, true); // 34317472
            ctx.R0 = ctx.R5;
            uint R71_3 = ctx.R7;
            uint OP57 = 0;
            uint OP58 = R71_3 + OP57;
            ctx.N = (((int)OP58) < 0);
            ctx.Z = OP58 == 0;
            ctx.C = OP58 < R71_3;
            ctx.V = (int)((R71_3 ^ OP58) & (OP57 ^ OP58)) < 0;
            ctx.R1 = OP58;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFADC, true); // 34405084
            ctx.R14 = 0x020BA4C7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA4C6);
            Funcs.FUN_020CFADC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA4C6) == false) { return; } // 34317510
    L39_020BA4C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4C0, 1, true); // 34317504
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA4E8, true); // 34317544
            goto L43_020BA4E8;
    // L40 reads the same [sp+12] slot as L28, so it also writes 28, and then calls FUN_020D0560.
    L40_020BA4C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4C0, 3, true); // 34317504
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true); // 33712536
            ctx.R14 = 0x020BA4CF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA4CE);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA4CE) == false) { return; } // 34317518
    L41_020BA4CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4C0, 3, true); // 34317504
            uint R3_6 = ctx.R0;
            uint R4_6 = 0;
            uint MEM_SKIPPED8 = R3_6 + R4_6;
            ctx.N = (((int)MEM_SKIPPED8) < 0);
            ctx.Z = MEM_SKIPPED8 == 0;
            ctx.C = MEM_SKIPPED8 < R3_6;
            ctx.V = (int)((R3_6 ^ MEM_SKIPPED8) & (R4_6 ^ MEM_SKIPPED8)) < 0;
            ctx.R5 = MEM_SKIPPED8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true); // 33713668
            ctx.R14 = 0x020BA4D5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA4D4);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA4D4) == false) { return; } // 34317524
    L42_020BA4D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4C0, 6, true); // 34317504
            ctx.R1 = 28;
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint R51_5 = ctx.R5;
            ctx.Z = R51_5 == 0;
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA4EA, true); goto L44_020BA4EA; } // 34317546
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4E0, 4, true); // 34317536
            ctx.R0 = ctx.R5;
            uint R71_4 = ctx.R7;
            uint OP59 = 0;
            uint OP60 = R71_4 + OP59;
            ctx.N = (((int)OP60) < 0);
            ctx.Z = OP60 == 0;
            ctx.C = OP60 < R71_4;
            ctx.V = (int)((R71_4 ^ OP60) & (OP59 ^ OP60)) < 0;
            ctx.R1 = OP60;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0560, true); // 34407776
            ctx.R14 = 0x020BA4E9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020BA4E8);
            Funcs.FUN_020D0560(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding == true && Recomp.TryResumeAt(0x020BA4E8) == false) { return; } // 34317544
    // The type routines of five cases end up here. Their R0 result becomes the value stored for
    // this entry.
    L43_020BA4E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4E0, 1, true); // 34317536
            ctx.R5 = ctx.R0;
    // Stores a non-zero R5 into the block found at object+24, at offset 4 + 4*R6, since the first
    // word holds the count. For entry 2 the word goes to block+12. A zero R5 leaves that slot
    // unwritten by this routine.
    L44_020BA4EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4E0, 2, true); // 34317536
            uint R51_6 = ctx.R5;
            ctx.Z = R51_6 == 0;
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA4F8, true); } // 34317560
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4E0, 5, true); // 34317536
                ctx.R0 = Loads.Word(ctx.R13 + 0);
                ctx.R1 = Loads.Word(ctx.R0 + 24);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R0 + 4, ctx.R5);
            }
    // Advances to the next entry before the loop test.
    L45_020BA4F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4E0, 1, true); // 34317536
            ctx.R6 = ctx.R6 + 1;
    // Compares R6 with the count as signed numbers. The body repeats while R6 < R4, so each entry
    // from 0 to R4-1 is visited once.
    L46_020BA4FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4E0, 2, true); // 34317536
            uint R61 = ctx.R6;
            uint R4_7 = ctx.R4;
            uint OP61 = R61 - R4_7;
            ctx.N = (((int)OP61) < 0);
            ctx.Z = OP61 == 0;
            ctx.C = R61 >= R4_7;
            ctx.V = (int)((R61 ^ R4_7) & (R61 ^ OP61)) < 0;
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA500, true); } // 34317568
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BA4E0, 1, true); // 34317536
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BA3EA, true); // 34317290
                goto L17_020BA3EA;
            }
    // Epilogue: one extra cycle is charged and the 96-byte frame is dropped. Then pop {r3-r7, pc}
    // is emulated by reading back the six words saved in the prologue, with the sequential-access
    // saving taken off again.
    L47_020BA500:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BA500, 2, true); // 34317568
            ctx.R13 = ctx.R13 + 96;
            uint MEM_ADDR_11 = ctx.R13;
            uint MEM_ADDR_12 = MEM_ADDR_11 + 0x00000000;
            ctx.R3 = Memory.Read32(MEM_ADDR_12);
            ctx.R4 = Memory.Read32(MEM_ADDR_12 + 4);
            ctx.R5 = Memory.Read32(MEM_ADDR_12 + 8);
            ctx.R6 = Memory.Read32(MEM_ADDR_12 + 12);
            ctx.R7 = Memory.Read32(MEM_ADDR_12 + 16);
            // ENDU is the popped return address. Its bit 0 carries the Thumb state to restore.
            uint ENDU = Memory.Read32(MEM_ADDR_12 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(MEM_ADDR_12, 6, false); // 6
            ctx.R13 = MEM_ADDR_11 + 0x00000018; // 24
            // The common case returns to the address held in R14 at entry and goes straight to the
            // CPSR update. Any other value is matched against this routine's block addresses and
            // continues there, since a pop into pc may land inside the routine.
            Scheduler.Cycles += CPUTiming.JumpCycles(ENDU, (ENDU & 1) == 1); // 34317570
            if (((ENDU & ~1U) == RETURN_ADDR)) { goto POP_RETURN_ADDR_14; } // 34317570
            var OP62 = ENDU & ~1U;
            if (OP62 <= 34317226)
            {
                if (OP62 <= 34317146)
                {
                    if (OP62 <= 34317054)
                    {
                        if (OP62 == 34317022) { goto L0_020BA2DE; } // 34317022
                        if (OP62 == 34317044) { goto L1_020BA2F4; } // 34317044
                        if (OP62 == 34317054) { goto L2_020BA2FE; } // 34317054
                    }
                    else
                    {
                        if (OP62 == 34317064) { goto L3_020BA308; } // 34317064
                        if (OP62 == 34317074) { goto L4_020BA312; } // 34317074
                        if (OP62 == 34317120) { goto L5_020BA340; } // 34317120
                        if (OP62 == 34317146) { goto L6_020BA35A; } // 34317146
                    }
                }
                else
                {
                    if (OP62 <= 34317190)
                    {
                        if (OP62 == 34317154) { goto L7_020BA362; } // 34317154
                        if (OP62 == 34317182) { goto L8_020BA37E; } // 34317182
                        if (OP62 == 34317190) { goto L9_020BA386; } // 34317190
                    }
                    else
                    {
                        if (OP62 == 34317198) { goto L10_020BA38E; } // 34317198
                        if (OP62 == 34317218) { goto L12_020BA3A2; } // 34317218
                        if (OP62 == 34317220) { goto L13_020BA3A4; } // 34317220
                        if (OP62 == 34317226) { goto L14_020BA3AA; } // 34317226
                    }
                }
            }
            else
            {
                if (OP62 <= 34317444)
                {
                    if (OP62 <= 34317330)
                    {
                        if (OP62 == 34317236) { goto L15_020BA3B4; } // 34317236
                        if (OP62 == 34317290) { goto L17_020BA3EA; } // 34317290
                        if (OP62 == 34317330) { goto L18_020BA412; } // 34317330
                    }
                    else
                    {
                        if (OP62 == 34317366) { goto L22_020BA436; } // 34317366
                        if (OP62 == 34317376) { goto L24_020BA440; } // 34317376
                        if (OP62 == 34317410) { goto L28_020BA462; } // 34317410
                        if (OP62 == 34317444) { goto L32_020BA484; } // 34317444
                    }
                }
                else
                {
                    if (OP62 <= 34317544)
                    {
                        if (OP62 == 34317478) { goto L36_020BA4A6; } // 34317478
                        if (OP62 == 34317512) { goto L40_020BA4C8; } // 34317512
                        if (OP62 == 34317544) { goto L43_020BA4E8; } // 34317544
                    }
                    else
                    {
                        if (OP62 == 34317546) { goto L44_020BA4EA; } // 34317546
                        if (OP62 == 34317560) { goto L45_020BA4F8; } // 34317560
                        if (OP62 == 34317562) { goto L46_020BA4FA; } // 34317562
                        if (OP62 == 34317568) { goto L47_020BA500; } // 34317568
                    }
                }
            }
            // The unsigned subtraction wraps addresses below 0x020BA2CE to large values, so only
            // addresses from 0x020BA2CE to 0x020BA51B, covering the instructions and literal
            // words, throw JumpError here. Other targets go to IndirectJump and then TailJump with
            // the current R14 and the entry return address. Control then falls into the CPSR
            // update.
            if (OP62 - 0x020BA2CEU < 590U) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BA2CC", 0x020BA502, ENDU); } // 34317570
            uint ENDU0 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, ENDU);
            LibRecomp.ARM9.Recomp.TailJump(ctx, ENDU0, RETURN_ADDR);
    // Bit 5 of CPSR is the Thumb state bit. It is set here from bit 0 of the return address.
    POP_RETURN_ADDR_14:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ENDU & 0x00000001) << 5), 0x000000FF);
        }
    }
}
