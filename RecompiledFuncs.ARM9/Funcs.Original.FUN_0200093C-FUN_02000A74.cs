/*
 * Runs four ARM9 routines as C# over a shared RecompContext register file. They are a word fill
 * from R1 up to R1+R2, and a backward decoder that walks the written range with CP15 cache-line
 * operations and then tail-calls FUN_02000440. The third is a table-driven copy and zero-fill pass
 * that does the same cache walk for each entry and then tail-calls FUN_02000A74. The fourth,
 * FUN_02000A74, only returns through R14. Every block adds its fetch and branch costs to
 * Scheduler.Cycles and calls Recomp.HandleEvents once that count reaches NextEvent. When Recomp
 * reports a pending resume, a routine jumps straight to the matching block label with its
 * registers already in ctx, so each such label must stay a valid re-entry point.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Stores R0 into consecutive words from R1 while R1 &lt; R1+R2 (signed), then returns
        /// through R14. Example: R1=0x02100000, R2=10 gives R12=0x0210000A, stores at ...00, ...04
        /// and ...08, and leaves R1=0x0210000C, so a byte count that is not a multiple of four is
        /// rounded up to whole words. R2=0 stores nothing.
        /// </summary>
        public static void FUN_0200093C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200093C);
            // Entry link register with bit 0 cleared. The return step compares R14 against it to
            // tell a plain return from a jump.
            uint retainedLinkRegister97 = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at 0x02000940 skips the setup, so the loop continues with the R1
            // and R12 already held in ctx.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02000940))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000920, 1, false);
                Recomp.NoteBlock(ctx, 0x0200093C);
                // Events are serviced only at block boundaries, once the accumulated cycle count
                // reaches the scheduler's next deadline. The same check recurs at every block
                // label below.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0200093C); }
                ctx.R12 = (ctx.R1 + ctx.R2);
            }
        LAB_02000940:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000940, 3, false);
            Recomp.NoteBlock(ctx, 0x02000940);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02000940); }
            {
                // Full CMP R1, R12 flag update. Only N and V are consumed, and N != V means R1 <
                // R12 as signed values.
                uint subtractionTemporary84 = ctx.R1 - ctx.R12;
                ctx.N = (int)subtractionTemporary84 < 0;
                ctx.Z = subtractionTemporary84 == 0;
                ctx.C = ctx.R1 >= ctx.R12;
                ctx.V = (int)((ctx.R1 ^ ctx.R12) & (ctx.R1 ^ subtractionTemporary84)) < 0;
            }
            // The store and the branch test the same flags. While R1 < R12 the word is stored and
            // R1 advanced before looping back; otherwise neither runs.
            if (ctx.N != ctx.V) { uint storeAddress85 = ctx.R1; Write32(storeAddress85, ctx.R0); ctx.R1 = storeAddress85 + 4u; }
            if (ctx.N != ctx.V) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02000940, false); goto LAB_02000940; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000940, 1, false);
            uint jumpTarget86 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget86, (jumpTarget86 & 0x00000001u) != 0u);
            // A changed R14 is treated as a jump rather than a return. The loop label is
            // re-entered directly, and any other target from 0x0200093E through 0x0200094F is
            // rejected with JumpError. Lower targets wrap in the unsigned subtraction and, like
            // all others, go through IndirectJump and then TailJump.
            if ((jumpTarget86 & 0xFFFFFFFEu) != retainedLinkRegister97)
            {
                if ((jumpTarget86 & 0xFFFFFFFEu) == 0x02000940) { goto LAB_02000940; }
                if ((jumpTarget86 & 0xFFFFFFFEu) - 0x0200093Eu < 0x12u) { throw Recomp.JumpError("FUN_0200093C", 0x0200094C, jumpTarget86); }
                uint calleeReturn98 = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget86);
                Recomp.TailJump(ctx, calleeReturn98, retainedLinkRegister97);
            }
            // Copies bit 0 of R14 into CPSR bit 5, the ARM Thumb-state bit, so an odd return
            // address continues in Thumb state and an even one in ARM state.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 0x00000001u) << 5, 0xFF);
        }

        /// <summary>
        /// Decodes bytes read downward from just below R0 into bytes written downward from R0 plus
        /// a size taken from a two-word footer at R0-8. It then runs the cache-line walk over the
        /// covered range and tail-calls FUN_02000440. R0=0 skips straight to that tail call without
        /// touching memory.
        /// </summary>
        public static void FUN_02000950(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02000950);
            uint retainedLinkRegister125 = ctx.R14 & 0xFFFFFFFEu;
            // Resume labels are tested in this order. If none matches, execution starts from
            // entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02000974)) { goto LAB_02000974; }
                if (Recomp.TakePendingResume(0x02000984)) { goto LAB_02000984; }
                if (Recomp.TakePendingResume(0x020009A0)) { goto LAB_020009A0; }
                if (Recomp.TakePendingResume(0x020009B8)) { goto LAB_020009B8; }
                if (Recomp.TakePendingResume(0x020009C8)) { goto LAB_020009C8; }
                if (Recomp.TakePendingResume(0x020009D4)) { goto LAB_020009D4; }
                if (Recomp.TakePendingResume(0x020009DC)) { goto LAB_020009DC; }
                if (Recomp.TakePendingResume(0x020009F8)) { goto LAB_020009F8; }
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000940, 2, false);
            Recomp.NoteBlock(ctx, 0x02000950);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02000950); }
            {
                // CMP R0, #0. Only Z is used, so a zero R0 branches directly to the tail call.
                uint subtractionTemporary126 = ctx.R0 - 0x00000000u;
                ctx.N = (int)subtractionTemporary126 < 0;
                ctx.Z = subtractionTemporary126 == 0;
                ctx.C = ctx.R0 >= 0x00000000u;
                ctx.V = (int)((ctx.R0 ^ 0x00000000u) & (ctx.R0 ^ subtractionTemporary126)) < 0;
            }
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020009F8, false); goto LAB_020009F8; }
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02000940, 2, false) + CPUTiming.FetchCycles(0x02000960, 5, false);
            // Pushes R4-R7 full-descending: the four words go to SP-16 through SP-4 and SP drops
            // by 16, matching the pop before LAB_020009F8.
            uint savedFramePointer24 = ctx.R13;
            uint savedFramePointerOld24 = savedFramePointer24 - 0x00000010u;
            Write32(savedFramePointerOld24, ctx.R4);
            Write32(savedFramePointerOld24 + 4, ctx.R5);
            Write32(savedFramePointerOld24 + 8, ctx.R6);
            Write32(savedFramePointerOld24 + 12, ctx.R7);
            // The four consecutive accesses cost less than separate ones, so SequentialSaving's
            // discount is taken back off the cycles charged above.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFramePointerOld24, 4, true);
            ctx.R13 = savedFramePointer24 - 0x00000010u;
            // Example footer: words 0x08001000 and 0x00002000 with R0=0x02100000 give output end
            // R2=R4=0x02102000, read cursor R3=R0-0x08=0x020FFFF8 and lower bound
            // R1=R0-0x1000=0x020FF000.
            uint loadAddress25 = ctx.R0 - 0x00000008u;
            ctx.R1 = Read32(loadAddress25);
            ctx.R2 = Read32(loadAddress25 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddress25, 2, false);
            ctx.R2 = ctx.R0 + ctx.R2;
            ctx.R3 = ctx.R0 - (ctx.R1 >> 0x18);
            ctx.R1 = ctx.R1 & 0x00FFFFFFu;
            ctx.R1 = ctx.R0 - ctx.R1;
            // R4 keeps the output end for the cache walk, because R2 moves downward as bytes are
            // written.
            ctx.R4 = ctx.R2;
        LAB_02000974:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000960, 2, false);
            Recomp.NoteBlock(ctx, 0x02000974);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02000974); }
            {
                // Decoding stops once the read cursor R3 is at or below R1 (signed). Otherwise the
                // next flag byte is loaded from --R3 into R5 and the bit counter R6 is set to 8.
                uint subtractionTemporary127 = ctx.R3 - ctx.R1;
                ctx.N = (int)subtractionTemporary127 < 0;
                ctx.Z = subtractionTemporary127 == 0;
                ctx.V = (int)((ctx.R3 ^ ctx.R1) & (ctx.R3 ^ subtractionTemporary127)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020009D4, false); goto LAB_020009D4; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000960, 1, false) + CPUTiming.FetchCycles(0x02000980, 1, false);
            uint loadAddress28 = ctx.R3 - 0x00000001u;
            uint storeValue29 = loadAddress28;
            ctx.R3 = loadAddress28;
            ctx.R5 = Read8(storeValue29);
            ctx.R6 = 0x00000008u;
        LAB_02000984:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000980, 2, false);
            Recomp.NoteBlock(ctx, 0x02000984);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02000984); }
            // R6 counts down from 8. It turns negative only when it was already 0, after eight
            // items, and then control returns to fetch a new flag byte. Each flag byte therefore
            // governs eight items unless the input ends first.
            uint subtractionTemporary147 = ctx.R6;
            uint subtractionTemporary100 = subtractionTemporary147 - 0x00000001u;
            ctx.N = (int)subtractionTemporary100 < 0;
            ctx.V = (int)((subtractionTemporary147 ^ 0x00000001u) & (subtractionTemporary147 ^ subtractionTemporary100)) < 0;
            ctx.R6 = subtractionTemporary100;
            if (ctx.N != ctx.V) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02000974, false); goto LAB_02000974; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000980, 2, false);
            // Bit 7 of R5 selects the item type. When clear, one literal byte is copied from --R3
            // to --R2. When set, a back-reference is decoded at LAB_020009A0.
            uint subtractionTemporary14834 = ctx.R5 & 0x00000080u;
            ctx.Z = subtractionTemporary14834 == 0;
            if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020009A0, false); goto LAB_020009A0; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000980, 3, false);
            uint loadAddress30 = ctx.R3 - 0x00000001u;
            uint storeValue31 = loadAddress30;
            ctx.R3 = loadAddress30;
            ctx.R0 = Read8(storeValue31);
            uint loadAddress32 = ctx.R2 - 0x00000001u;
            Write8(loadAddress32, (byte)ctx.R0);
            ctx.R2 = loadAddress32;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020009C8, false);
            goto LAB_020009C8;
        // A back-reference reads two bytes downward, the first as the high byte. R7 is their
        // 16-bit value with bits 12-15 cleared, plus 2, and R12 is the first byte plus 0x20.
        // Example: 0x31 then 0x05 gives R7=0x0105+2=0x0107 and R12=0x51.
        LAB_020009A0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020009A0, 6, false);
            uint loadAddress33 = ctx.R3 - 0x00000001u;
            uint storeValue34 = loadAddress33;
            ctx.R3 = loadAddress33;
            ctx.R12 = Read8(storeValue34);
            uint loadAddress35 = ctx.R3 - 0x00000001u;
            uint storeValue36 = loadAddress35;
            ctx.R3 = loadAddress35;
            uint loadAddress37 = storeValue36;
            ctx.R7 = Read8(loadAddress37);
            ctx.R7 = ctx.R7 | (ctx.R12 << 8);
            ctx.R7 = ctx.R7 & 0xFFFF0FFFu;
            ctx.R7 = ctx.R7 + 0x00000002u;
            ctx.R12 = ctx.R12 + 0x00000020u;
        LAB_020009B8:
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020009A0, 2, false) + CPUTiming.FetchCycles(0x020009C0, 2, false);
                Recomp.NoteBlock(ctx, 0x020009B8);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020009B8); }
                // Each pass copies the byte at R2+R7 to --R2 and subtracts 16 from R12, stopping
                // when R12 goes negative: that is (high nibble of the first byte) + 3 bytes. For
                // R12=0x51 the values 0x41, 0x31, 0x21, 0x11 and 0x01 continue and -0x0F stops, so
                // 6 bytes are copied.
                ctx.R0 = Read8(ctx.R2 + ctx.R7);
                uint loadAddress38 = ctx.R2 - 0x00000001u;
                Write8(loadAddress38, (byte)ctx.R0);
                ctx.R2 = loadAddress38;
                uint subtractionTemporary152 = ctx.R12;
                uint subtractionTemporary16 = 0x00000010u;
                uint subtractionTemporary153 = subtractionTemporary152 - subtractionTemporary16;
                ctx.N = (int)subtractionTemporary153 < 0;
                ctx.V = (int)((subtractionTemporary152 ^ subtractionTemporary16) & (subtractionTemporary152 ^ subtractionTemporary153)) < 0;
                ctx.R12 = subtractionTemporary153;
                if (ctx.N != ctx.V) { break; }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020009B8, false);
            } while (true);
        LAB_020009C8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020009C0, 3, false);
            // After every item R3 is compared with R1. While R3 is still above R1 (signed), the
            // next flag bit is processed; otherwise decoding ends.
            uint subtractionTemporary18543 = ctx.R3;
            uint subtractionTemporary17 = ctx.R1;
            uint subtractionTemporary18544 = subtractionTemporary18543 - subtractionTemporary17;
            ctx.N = (int)subtractionTemporary18544 < 0;
            ctx.Z = subtractionTemporary18544 == 0;
            ctx.V = (int)((subtractionTemporary18543 ^ subtractionTemporary17) & (subtractionTemporary18543 ^ subtractionTemporary18544)) < 0;
            // Shifting R5 left moves the next flag bit into bit 7 for the test at 0x02000984.
            ctx.R5 = ctx.R5 << 1;
            if (!ctx.Z && ctx.N == ctx.V) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02000984, false); goto LAB_02000984; }
        LAB_020009D4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020009C0, 2, false);
            // R0=0 is the operand for the write-buffer drain. The walk starts at the lower bound
            // R1 aligned down to a 32-byte line.
            ctx.R0 = 0x00000000u;
            ctx.R3 = ctx.R1 & 0xFFFFFFE0u;
        LAB_020009DC:
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020009C0, 1, false) + CPUTiming.FetchCycles(0x020009E0, 5, false);
                Recomp.NoteBlock(ctx, 0x020009DC);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020009DC); }
                // CP15 c7 operations per line: c7,c10,4 drains the write buffer, c7,c5,1
                // invalidates the instruction-cache line at R3, and c7,c14,1 cleans and
                // invalidates the data-cache line at R3.
                NTRModern.ARM9.CP15.Write(0x00000000, 0x00000007, 0x0000000A, 0x00000004, ctx.R0);
                NTRModern.ARM9.CP15.Write(0x00000000, 0x00000007, 0x00000005, 0x00000001, ctx.R3);
                NTRModern.ARM9.CP15.Write(0x00000000, 0x00000007, 0x0000000E, 0x00000001, ctx.R3);
                // Advances one 32-byte line while R3 < R4 (signed). As a do-while, the walk runs
                // at least once, covering the aligned lower bound up to the output end.
                uint subtractionTemporary150 = ctx.R3 + 0x00000020u;
                ctx.R3 = subtractionTemporary150;
                uint subtractionTemporary103 = ctx.R3;
                uint subtractionTemporary104 = ctx.R4;
                uint subtractionTemporary105 = subtractionTemporary103 - subtractionTemporary104;
                ctx.N = (int)subtractionTemporary105 < 0;
                ctx.Z = subtractionTemporary105 == 0;
                ctx.C = subtractionTemporary103 >= subtractionTemporary104;
                ctx.V = (int)((subtractionTemporary103 ^ subtractionTemporary104) & (subtractionTemporary103 ^ subtractionTemporary105)) < 0;
                if (ctx.N == ctx.V) { break; }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020009DC, false);
            } while (true);
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020009E0, 1, false);
            // Pops the R4-R7 saved at entry and moves SP back up by 16.
            uint loadAddress39 = ctx.R13;
            uint loadAddress40 = loadAddress39;
            ctx.R4 = Read32(loadAddress40);
            ctx.R5 = Read32(loadAddress40 + 4);
            ctx.R6 = Read32(loadAddress40 + 8);
            ctx.R7 = Read32(loadAddress40 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddress40, 4, false);
            ctx.R13 = loadAddress39 + 0x00000010u;
        // Both the zero-R0 path and the finished decode reach here. FUN_02000440 is called through
        // Funcs, not Original, and TailJump gets R14 as it was before the call together with the
        // entry link register.
        LAB_020009F8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020009E0, 1, false);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02000440, false);
            uint calleeReturn41 = ctx.R14;
            Funcs.FUN_02000440(ctx);
            Recomp.TailJump(ctx, calleeReturn41, retainedLinkRegister125);
        }

        /// <summary>
        /// Reads three words at 0x02000B88 into R1, R2 and R3. R1 walks table entries up to R2, and
        /// R3 is a source cursor that carries across entries. Each entry holds a destination, a
        /// byte count to copy from R3 and a byte count to zero after the copy. The touched range
        /// then gets the same CP15 line walk. An empty table, where R1==R2, goes straight to
        /// FUN_02000A74.
        /// </summary>
        public static void FUN_020009FC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020009FC);
            uint retainedLinkRegister86 = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02000A0C)) { goto LAB_02000A0C; }
                if (Recomp.TakePendingResume(0x02000A24)) { goto LAB_02000A24; }
                if (Recomp.TakePendingResume(0x02000A40)) { goto LAB_02000A40; }
                if (Recomp.TakePendingResume(0x02000A50)) { goto LAB_02000A50; }
                if (Recomp.TakePendingResume(0x02000A6C)) { goto LAB_02000A6C; }
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020009E0, 1, false) + CPUTiming.FetchCycles(0x02000A00, 3, false);
            Recomp.NoteBlock(ctx, 0x020009FC);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020009FC); }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02000A70);
            ctx.R0 = 0x02000B88u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R0 + 4);
            ctx.R3 = Loads.Word(ctx.R0 + 8);
        LAB_02000A0C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000A00, 2, false);
            Recomp.NoteBlock(ctx, 0x02000A0C);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02000A0C); }
            {
                uint subtractionTemporary87 = ctx.R1 - ctx.R2;
                ctx.N = (int)subtractionTemporary87 < 0;
                ctx.Z = subtractionTemporary87 == 0;
                ctx.C = ctx.R1 >= ctx.R2;
                ctx.V = (int)((ctx.R1 ^ ctx.R2) & (ctx.R1 ^ subtractionTemporary87)) < 0;
            }
            // R1 reaching R2 ends the table.
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02000A6C, false); goto LAB_02000A6C; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000A00, 3, false) + CPUTiming.FetchCycles(0x02000A20, 1, false);
            // Reads the destination into R5 and the copy size into R7. R6=R5+R7 marks the copy
            // end, and R4 is the write cursor.
            uint loadAddress88 = ctx.R1;
            ctx.R1 = loadAddress88 + 0x00000004u;
            uint loadAddress89 = loadAddress88;
            ctx.R5 = Loads.Word(loadAddress89);
            uint loadAddress90 = ctx.R1;
            ctx.R1 = loadAddress90 + 0x00000004u;
            uint loadAddress91 = loadAddress90;
            ctx.R7 = Loads.Word(loadAddress91);
            ctx.R6 = ctx.R5 + ctx.R7;
            ctx.R4 = ctx.R5;
        LAB_02000A24:
            uint loadAddress93;
            uint storeValue94;
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000A20, 4, false);
                Recomp.NoteBlock(ctx, 0x02000A24);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02000A24); }
                // Copies words from [R3] to [R4] while R4-R6 is negative. Only the sign of the
                // difference is tested, without V. Sizes round up to whole words: size 6 at
                // 0x02200000 writes ...00 and ...04 and stops at R4=0x02200008. Size 0 copies
                // nothing.
                uint subtractionTemporary16206 = ctx.R4 - ctx.R6;
                ctx.N = (int)subtractionTemporary16206 < 0;
                if (ctx.N)
                {
                    uint loadAddress92 = ctx.R3;
                    ctx.R3 = loadAddress92 + 0x00000004u;
                    uint loadAddress155 = loadAddress92;
                    ctx.R7 = Loads.Word(loadAddress155);
                }
                if (ctx.N) { loadAddress93 = ctx.R4; storeValue94 = loadAddress93 + 0x00000004u; Write32(ctx.R4, ctx.R7); ctx.R4 = storeValue94; }
                if (!ctx.N) { break; }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02000A24, false);
            } while (true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000A20, 3, false);
            // The third entry word is the zero-fill size, counted from where the copy stopped
            // (R4), not from R5 plus the copy size.
            uint loadAddress95 = ctx.R1;
            ctx.R1 = loadAddress95 + 0x00000004u;
            uint loadAddress96 = loadAddress95;
            ctx.R7 = Loads.Word(loadAddress96);
            ctx.R6 = ctx.R4 + ctx.R7;
            ctx.R7 = 0x00000000u;
            uint subtractionTemporary97;
            uint subtractionTemporary98;
        LAB_02000A40:
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000A40, 3, false);
                Recomp.NoteBlock(ctx, 0x02000A40);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02000A40); }
                subtractionTemporary97 = ctx.R4;
                uint subtractionTemporary16207 = ctx.R6;
                // Unlike the other loops, the zero-fill compares unsigned (C), writing R7=0 words
                // until R4 >= R6.
                ctx.C = subtractionTemporary97 >= subtractionTemporary16207;
                if (!ctx.C) { subtractionTemporary98 = ctx.R4; Write32(ctx.R4, ctx.R7); ctx.R4 = subtractionTemporary98 + 0x00000004u; }
                if (ctx.C) { break; }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02000A40, false);
            } while (true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000A40, 1, false);
            // The cache walk starts at the destination aligned down to 32 bytes and runs to the
            // zero-fill end R6. It reuses R7=0 as the drain operand and runs at least once even
            // for an entry with both sizes zero.
            ctx.R4 = ctx.R5 & 0xFFFFFFE0u;
        LAB_02000A50:
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000A40, 4, false) + CPUTiming.FetchCycles(0x02000A60, 2, false);
                Recomp.NoteBlock(ctx, 0x02000A50);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02000A50); }
                NTRModern.ARM9.CP15.Write(0x00000000, 0x00000007, 0x0000000A, 0x00000004, ctx.R7);
                NTRModern.ARM9.CP15.Write(0x00000000, 0x00000007, 0x00000005, 0x00000001, ctx.R4);
                NTRModern.ARM9.CP15.Write(0x00000000, 0x00000007, 0x0000000E, 0x00000001, ctx.R4);
                uint subtractionTemporary100 = ctx.R4 + 0x00000020u;
                ctx.R4 = subtractionTemporary100;
                uint subtractionTemporary101 = ctx.R4;
                uint subtractionTemporary102 = ctx.R6;
                uint subtractionTemporary103 = subtractionTemporary101 - subtractionTemporary102;
                ctx.N = (int)subtractionTemporary103 < 0;
                ctx.V = (int)((subtractionTemporary101 ^ subtractionTemporary102) & (subtractionTemporary101 ^ subtractionTemporary103)) < 0;
                if (ctx.N == ctx.V) { break; }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02000A50, false);
            } while (true);
            // Returns to LAB_02000A0C to test for the next entry, with R1 already past the current
            // one.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000A60, 1, false);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02000A0C, false);
            goto LAB_02000A0C;
        LAB_02000A6C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000A60, 1, false);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02000A74, false);
            // Tail-calls FUN_02000A74 through Funcs and hands TailJump the pre-call R14 and the
            // entry link register.
            uint calleeReturn104 = ctx.R14;
            Funcs.FUN_02000A74(ctx);
            Recomp.TailJump(ctx, calleeReturn104, retainedLinkRegister86);
        }

        /// <summary>
        /// Returns through R14 with no other work. When R14 still matches the entry link register,
        /// it only sets the CPSR Thumb bit from bit 0 of R14.
        /// </summary>
        public static void FUN_02000A74(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02000A74);
            uint retainedLinkRegister71 = ctx.R14 & 0xFFFFFFFEu;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02000A60, 1, false);
            Recomp.NoteBlock(ctx, 0x02000A74);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02000A74); }
            uint jumpTarget72 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget72, (jumpTarget72 & 0x00000001u) != 0u);
            if ((jumpTarget72 & 0xFFFFFFFEu) != retainedLinkRegister71)
            {
                // The unsigned subtraction wraps for targets below 0x02000A76, so the only masked
                // target rejected here is 0x02000A76. Any other changed target goes through
                // IndirectJump and then TailJump.
                if ((jumpTarget72 & 0xFFFFFFFEu) - 0x02000A76u < 0x02u) { throw Recomp.JumpError("FUN_02000A74", 0x02000A74, jumpTarget72); }
                uint calleeReturn73 = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget72);
                Recomp.TailJump(ctx, calleeReturn73, retainedLinkRegister71);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 0x00000001u) << 5, 0xFF);
        }
    }

}
