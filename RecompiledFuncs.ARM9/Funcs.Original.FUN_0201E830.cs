using LibRecomp.ARM9;
using MEM = NTRModern.ARM9.Memory;
using SCH = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Looks up the four-word key that R1 points at in the table whose header R0 points at.
        /// Byte 1 of the header is the entry count: fewer than 16 entries are scanned in order, and
        /// 16 or more are searched through the bit-indexed tree at header+8. On a match, R0 returns
        /// the address of slot i in the array at R0 + h6 + 4, where i is the matching entry's index
        /// and h6 is the halfword at header+6. R0 returns 0 for a zero key pointer, an empty table
        /// or no match. R4–R7 are restored on every exit.
        /// </summary>
        public static void FUN_0201E830(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33679408);
            // This is the caller's return address with the Thumb bit cleared. Only a return to
            // exactly this address skips the dispatch at L_Return.
            uint _taken_mask = ctx.R14 & 4294967294u;
            uint _ret;
            uint _retPc;
            // After a suspension, execution resumes at the block whose address was recorded
            // instead of rerunning from the top. Every address listed is a label below. The entry
            // address is not among them, so a resume there falls through to a normal start.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33679420)) goto L_0201E83C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33679444)) goto L_0201E854;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33679468)) goto L_0201E86C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33679470)) goto L_0201E86E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33679520)) goto L_0201E8A0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33679526)) goto L_0201E8A6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33679536)) goto L_0201E8B0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33679558)) goto L_0201E8C6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33679592)) goto L_0201E8E8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33679618)) goto L_0201E902;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33679620)) goto L_0201E904;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33679680)) goto L_0201E940;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33679686)) goto L_0201E946;
            }
            // Fetch cost is charged per 32-byte line: 33679392 is 0x0201E820, the line holding the
            // entry at 0x0201E830. A block that crosses a line boundary is charged separately for
            // each line.
            SCH.Cycles += CPUTiming.FetchCycles(33679392, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33679408);
            // Events that are already due are handled before the first instruction runs, so they
            // see the state at block entry.
            if (SCH.Cycles >= SCH.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33679408);
            }
            // PC 0x0201E830: Push: Pre-decrement
            {
                // Matches STMDB: R4 is stored at the lowest address, 16 bytes below the old SP. SP
                // itself changes only in the writeback step that follows.
                uint _addr = ctx.R13;
                _addr = _addr - 16;
                MEM.Write32(_addr, ctx.R4);
                MEM.Write32(_addr + 4, ctx.R5);
                MEM.Write32(_addr + 8, ctx.R6);
                MEM.Write32(_addr + 12, ctx.R7);
                // Four sequential word accesses cost less than four separate ones, so the saving
                // comes off the cycles already charged.
                SCH.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
            }
            // PC 0x0201E830: Push: Writeback
            {
                uint _v = ctx.R13 - 16;
                ctx.R13 = _v;
            }
            // PC 0x0201E832: Add
            {
                // Adding zero copies the key pointer into R6 and sets Z when it is 0. C and V
                // always come out clear.
                uint _a = ctx.R1;
                uint _b = 0;
                uint _r = _a + _b;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0;
                ctx.R6 = _r;
            }
            // PC 0x0201E834: Condition met: Branch
            if (!ctx.Z) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679420, true); goto L_0201E83C; }
            SCH.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33679392, 3, true);
            // PC 0x0201E836: Move
            {
                uint _v = 0;
                ctx.N = (_v & 0x80000000) != 0;
                ctx.Z = _v == 0;
                ctx.R0 = _v;
            }
            // PC 0x0201E838: Pop: Post-increment
            {
                uint _addr = ctx.R13;
                ctx.R4 = MEM.Read32(_addr);
                ctx.R5 = MEM.Read32(_addr + 4);
                ctx.R6 = MEM.Read32(_addr + 8);
                ctx.R7 = MEM.Read32(_addr + 12);
                SCH.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            }
            // PC 0x0201E838: Pop: Writeback
            {
                uint _v = ctx.R13 + 16;
                ctx.R13 = _v;
            }
            // PC 0x0201E83A: Branch exchange to lr
            _ret = ctx.R14;
            // _retPc is the address of this BX, reported by the jump error if the return target is
            // unexpected.
            _retPc = 33679418;
            goto L_Return;
        L_0201E83C:;
            // Byte 1 of the header is the entry count. R12 keeps a copy for the bounds checks that
            // follow a match on either path.
            SCH.Cycles += CPUTiming.FetchCycles(33679392, 2, true) + CPUTiming.FetchCycles(33679424, 2, true);
            // PC 0x0201E83C: Load byte: imm_offset
            {
                uint _addr = ctx.R0 + 1;
                ctx.R1 = (uint)MEM.Read8(_addr);
            }
            // PC 0x0201E83E: Move
            {
                uint _v = ctx.R1;
                ctx.R12 = _v;
            }
            // PC 0x0201E840: Cmp
            {
                uint _a = ctx.R1;
                uint _b = 16;
                uint _r = _a - _b;
                ctx.C = _a >= _b;
            }
            // PC 0x0201E842: Condition met: Branch
            if (ctx.C) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679536, true); goto L_0201E8B0; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679424, 8, true);
            // PC 0x0201E844: Move
            {
                uint _v = ctx.R12;
                ctx.R5 = _v;
            }
            // PC 0x0201E846: Move
            {
                uint _v = 0;
                ctx.R1 = _v;
            }
            // PC 0x0201E848: Load word: imm_offset
            {
                // The key words are cached in R7, R2, R3 and R4 for the whole scan, which frees R6
                // to hold each loaded entry word.
                uint _addr = ctx.R6 + 0;
                ctx.R7 = Loads.Word(_addr);
            }
            // PC 0x0201E84A: Load word: imm_offset
            {
                uint _addr = ctx.R6 + 4;
                ctx.R2 = Loads.Word(_addr);
            }
            // PC 0x0201E84C: Load word: imm_offset
            {
                uint _addr = ctx.R6 + 8;
                ctx.R3 = Loads.Word(_addr);
            }
            // PC 0x0201E84E: Load word: imm_offset
            {
                uint _addr = ctx.R6 + 12;
                ctx.R4 = Loads.Word(_addr);
            }
            // PC 0x0201E850: Cmp
            {
                uint _a = ctx.R5;
                uint _b = 0;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            // PC 0x0201E852: Condition met: Branch
            if ((ctx.C == false || ctx.Z)) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679686, true); goto L_0201E946; }
        // Scan loop head, with R1 as the entry index starting at 0. Pending events are handled on
        // every pass, so a long scan can be interrupted and resume at this address.
        L_0201E854:;
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679424, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33679444);
            if (SCH.Cycles >= SCH.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33679444);
            }
            // PC 0x0201E854: Cmp
            {
                uint _a = ctx.R0;
                ctx.Z = _a == 0;
            }
            // PC 0x0201E856: Condition met: Branch
            if (ctx.Z) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679468, true); goto L_0201E86C; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679424, 3, true);
            // PC 0x0201E858: Load byte: imm_offset
            {
                uint _addr = ctx.R0 + 1;
                ctx.R5 = (uint)MEM.Read8(_addr);
            }
            // PC 0x0201E85A: Cmp
            {
                uint _a = ctx.R1;
                uint _b = ctx.R5;
                ctx.C = _a >= _b;
            }
            // PC 0x0201E85C: Condition met: Branch
            if (ctx.C) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679468, true); goto L_0201E86C; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679424, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33679456, 6, true);
            // PC 0x0201E85E: Load halfword: imm_offset
            {
                // The entry address is R0 + h6 + the halfword at R0 + h6 + 2, plus index * 16. For
                // example, h6 = 0x20, a halfword 0x40 at R0+0x22 and index 3 give R0 + 0x60 + 0x30
                // = R0 + 0x90. Each entry is one 16-byte key.
                uint _addr = ctx.R0 + 6;
                ctx.R5 = Loads.Halfword(_addr);
            }
            // PC 0x0201E860: Add
            {
                uint _v = ctx.R0 + ctx.R5;
                ctx.R6 = _v;
            }
            // PC 0x0201E862: Load halfword: imm_offset
            {
                uint _addr = ctx.R6 + 2;
                ctx.R5 = Loads.Halfword(_addr);
            }
            // PC 0x0201E864: Add
            {
                uint _v = ctx.R6 + ctx.R5;
                ctx.R6 = _v;
            }
            // PC 0x0201E866: Shift: LSL #0x4
            {
                uint _v = ctx.R1 << 4;
                ctx.R5 = _v;
            }
            // PC 0x0201E868: Add
            {
                uint _v = ctx.R6 + ctx.R5;
                ctx.R5 = _v;
            }
            // PC 0x0201E86A: Branch
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679470, true);
            goto L_0201E86E;
        L_0201E86C:;
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679456, 1, true);
            // PC 0x0201E86C: Move
            {
                uint _v = 0;
                ctx.R5 = _v;
            }
        L_0201E86E:;
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679456, 3, true);
            // PC 0x0201E86E: Load word: imm_offset
            {
                uint _addr = ctx.R5 + 0;
                ctx.R6 = Loads.Word(_addr);
            }
            // PC 0x0201E870: Cmp
            {
                uint _a = ctx.R6;
                uint _b = ctx.R7;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
            }
            // PC 0x0201E872: Condition met: Branch
            if (ctx.Z == false) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679526, true); goto L_0201E8A6; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679456, 3, true);
            // PC 0x0201E874: Load word: imm_offset
            {
                uint _addr = ctx.R5 + 4;
                ctx.R6 = Loads.Word(_addr);
            }
            // PC 0x0201E876: Cmp
            {
                uint _a = ctx.R6;
                uint _b = ctx.R2;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
            }
            // PC 0x0201E878: Condition met: Branch
            if (ctx.Z == false) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679526, true); goto L_0201E8A6; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679456, 3, true);
            // PC 0x0201E87A: Load word: imm_offset
            {
                uint _addr = ctx.R5 + 8;
                ctx.R6 = Loads.Word(_addr);
            }
            // PC 0x0201E87C: Cmp
            {
                uint _a = ctx.R6;
                uint _b = ctx.R3;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
            }
            // PC 0x0201E87E: Condition met: Branch
            if (ctx.Z == false) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679526, true); goto L_0201E8A6; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679488, 3, true);
            // PC 0x0201E880: Load word: imm_offset
            {
                uint _addr = ctx.R5 + 12;
                ctx.R5 = Loads.Word(_addr);
            }
            // PC 0x0201E882: Cmp
            {
                uint _a = ctx.R5;
                uint _b = ctx.R4;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
            }
            // PC 0x0201E884: Condition met: Branch
            if (ctx.Z == false) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679526, true); goto L_0201E8A6; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679488, 2, true);
            // PC 0x0201E886: Cmp
            {
                uint _a = ctx.R0;
                uint _b = 0;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            // PC 0x0201E888: Condition met: Branch
            if (ctx.Z) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679520, true); goto L_0201E8A0; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679488, 3, true);
            // PC 0x0201E88A: Move
            {
                uint _v = ctx.R12;
                ctx.R2 = _v;
            }
            // PC 0x0201E88C: Cmp
            {
                uint _a = ctx.R1;
                uint _b = ctx.R2;
                uint _r = _a - _b;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            // PC 0x0201E88E: Condition met: Branch
            if (ctx.C) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679520, true); goto L_0201E8A0; }
            SCH.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33679488, 8, true);
            // PC 0x0201E890: Load halfword: imm_offset
            {
                uint _addr = ctx.R0 + 6;
                ctx.R3 = Loads.Halfword(_addr);
            }
            // PC 0x0201E892: Add
            {
                uint _v = ctx.R0 + ctx.R3;
                ctx.R2 = _v;
            }
            // PC 0x0201E894: Load halfword: reg offset
            {
                uint _addr = ctx.R0 + ctx.R3;
                ctx.R0 = Loads.Halfword(_addr);
            }
            // PC 0x0201E896: Add
            {
                uint _v = ctx.R2 + 4;
                ctx.R2 = _v;
            }
            // PC 0x0201E898: Multiply
            {
                uint _v = ctx.R0 * ctx.R1;
                ctx.R1 = _v;
            }
            // PC 0x0201E89A: Add
            {
                uint _a = ctx.R2;
                uint _b = ctx.R1;
                uint _r = _a + _b;
                ctx.N = (_r & 0x80000000) != 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0;
                ctx.R0 = _r;
            }
            // PC 0x0201E89C: Pop: Post-increment
            {
                uint _addr = ctx.R13;
                ctx.R4 = MEM.Read32(_addr);
                ctx.R5 = MEM.Read32(_addr + 4);
                ctx.R6 = MEM.Read32(_addr + 8);
                ctx.R7 = MEM.Read32(_addr + 12);
                SCH.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            }
            // PC 0x0201E89C: Pop: Writeback
            {
                uint _v = ctx.R13 + 16;
                ctx.R13 = _v;
            }
            // PC 0x0201E89E: Branch exchange to lr
            _ret = ctx.R14;
            _retPc = 33679518;
            goto L_Return;
        L_0201E8A0:;
            SCH.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33679520, 3, true);
            // PC 0x0201E8A0: Move
            {
                uint _v = 0;
                ctx.N = (_v & 0x80000000) != 0;
                ctx.Z = _v == 0;
                ctx.R0 = _v;
            }
            // PC 0x0201E8A2: Pop: Post-increment
            {
                uint _addr = ctx.R13;
                ctx.R4 = MEM.Read32(_addr);
                ctx.R5 = MEM.Read32(_addr + 4);
                ctx.R6 = MEM.Read32(_addr + 8);
                ctx.R7 = MEM.Read32(_addr + 12);
                SCH.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            }
            // PC 0x0201E8A2: Pop: Writeback
            {
                uint _v = ctx.R13 + 16;
                ctx.R13 = _v;
            }
            // PC 0x0201E8A4: Branch exchange to lr
            _ret = ctx.R14;
            _retPc = 33679524;
            goto L_Return;
        L_0201E8A6:;
            // Advance to the next index. The count is re-read from the header on each pass rather
            // than taken from R12. Once the index reaches the count (unsigned), the key is absent
            // and 0 is returned.
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679520, 4, true);
            // PC 0x0201E8A6: Load byte: imm_offset
            {
                uint _addr = ctx.R0 + 1;
                ctx.R5 = (uint)MEM.Read8(_addr);
            }
            // PC 0x0201E8A8: Add
            {
                uint _v = ctx.R1 + 1;
                ctx.R1 = _v;
            }
            // PC 0x0201E8AA: Cmp
            {
                uint _a = ctx.R1;
                uint _b = ctx.R5;
                uint _r = _a - _b;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            // PC 0x0201E8AC: Condition met: Branch
            if (ctx.C == false) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679444, true); goto L_0201E854; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679520, 1, true);
            // PC 0x0201E8AE: Branch
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679686, true);
            goto L_0201E946;
        L_0201E8B0:;
            // Tree path. Nodes are 4 bytes each, counted from header+8. Byte 0 is a bit index,
            // bytes 1 and 2 are the next node for a clear or set bit, and byte 3 is an entry
            // index. Node 0 holds in its byte 1 the first node to visit. A 0 there means the tree
            // is empty and 0 is returned.
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679520, 5, true);
            // PC 0x0201E8B0: Move
            {
                uint _v = ctx.R0;
                ctx.R7 = _v;
            }
            // PC 0x0201E8B2: Add
            {
                uint _v = ctx.R7 + 8;
                ctx.R7 = _v;
            }
            // PC 0x0201E8B4: Load byte: imm_offset
            {
                uint _addr = ctx.R7 + 1;
                ctx.R1 = (uint)MEM.Read8(_addr);
            }
            // PC 0x0201E8B6: Cmp
            {
                uint _a = ctx.R1;
                uint _b = 0;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            // PC 0x0201E8B8: Condition met: Branch
            if (ctx.Z) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679686, true); goto L_0201E946; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679520, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33679552, 3, true);
            // PC 0x0201E8BA: Shift: LSL #0x2
            {
                uint _v = ctx.R1 << 2;
                ctx.R1 = _v;
            }
            // PC 0x0201E8BC: Add
            {
                uint _v = ctx.R7 + ctx.R1;
                ctx.R4 = _v;
            }
            // PC 0x0201E8BE: Load byte: reg offset
            {
                uint _addr = ctx.R7 + ctx.R1;
                ctx.R5 = (uint)MEM.Read8(_addr);
            }
            // PC 0x0201E8C0: Load byte: imm_offset
            {
                uint _addr = ctx.R7 + 0;
                ctx.R1 = (uint)MEM.Read8(_addr);
            }
            // PC 0x0201E8C2: Cmp
            {
                uint _a = ctx.R1;
                uint _b = ctx.R5;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
            }
            // PC 0x0201E8C4: Condition met: Branch
            if ((ctx.C == false || ctx.Z)) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679592, true); goto L_0201E8E8; }
        // Tree loop head. Events are handled on each step so that a deep walk can be suspended and
        // resumed here.
        L_0201E8C6:;
            SCH.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33679552, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33679584, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33679558);
            if (SCH.Cycles >= SCH.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33679558);
            }
            // PC 0x0201E8C6: Shift: ASR #0x5
            {
                // Bit index n tests bit n & 31 of key word n >> 5, which sits at byte offset (n >>
                // 5) * 4. For example, n = 37 reads the word at key+4 and tests bit 5. R5 holds a
                // byte, so the arithmetic shift gives the same result as a logical one.
                uint _v = (uint)((int)ctx.R5 >> 5);
                ctx.R1 = _v;
            }
            // PC 0x0201E8C8: Shift: LSL #0x2
            {
                uint _v = ctx.R1 << 2;
                // The carry takes bit 30, the last bit shifted out by LSL #2. The next compare
                // overwrites it before any branch reads it.
                ctx.C = (ctx.R1 & 0x40000000u) != 0;
                ctx.R1 = _v;
            }
            // PC 0x0201E8CA: Load word: reg offset
            {
                uint _addr = ctx.R6 + ctx.R1;
                ctx.R2 = Loads.Word(_addr);
            }
            // PC 0x0201E8CC: Move
            {
                uint _v = 31;
                ctx.R1 = _v;
            }
            // PC 0x0201E8CE: And
            {
                uint _v = ctx.R1 & ctx.R5;
                ctx.R1 = _v;
            }
            // PC 0x0201E8D0: Shift: LSR by register
            {
                uint _v = LibRecomp.Shifter.LSR(ctx.R2, ctx.R1 & 0xFF);
                ctx.R2 = _v;
            }
            // PC 0x0201E8D2: Move
            {
                uint _v = 1;
                ctx.R1 = _v;
            }
            // PC 0x0201E8D4: And
            {
                uint _v = ctx.R1 & ctx.R2;
                ctx.R1 = _v;
            }
            // PC 0x0201E8D6: Add
            {
                // The tested bit picks byte 1 (bit clear) or byte 2 (bit set) of the current node
                // as the next node index.
                uint _v = ctx.R4 + ctx.R1;
                ctx.R1 = _v;
            }
            // PC 0x0201E8D8: Load byte: imm_offset
            {
                uint _addr = ctx.R1 + 1;
                ctx.R1 = (uint)MEM.Read8(_addr);
            }
            // PC 0x0201E8DA: Move
            {
                // R3 keeps the node just left so that its bit index can be compared with the new
                // node's.
                uint _v = ctx.R4;
                ctx.R3 = _v;
            }
            // PC 0x0201E8DC: Shift: LSL #0x2
            {
                uint _v = ctx.R1 << 2;
                ctx.R1 = _v;
            }
            // PC 0x0201E8DE: Add
            {
                uint _v = ctx.R7 + ctx.R1;
                ctx.R4 = _v;
            }
            // PC 0x0201E8E0: Load byte: reg offset
            {
                uint _addr = ctx.R7 + ctx.R1;
                ctx.R5 = (uint)MEM.Read8(_addr);
            }
            // PC 0x0201E8E2: Load byte: imm_offset
            {
                uint _addr = ctx.R3 + 0;
                ctx.R1 = (uint)MEM.Read8(_addr);
            }
            // PC 0x0201E8E4: Cmp
            {
                uint _a = ctx.R1;
                uint _b = ctx.R5;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
            }
            // PC 0x0201E8E6: Condition met: Branch
            if ((ctx.C && !ctx.Z)) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679558, true); goto L_0201E8C6; }
        L_0201E8E8:;
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679584, 3, true);
            // PC 0x0201E8E8: Load byte: imm_offset
            {
                // Byte 3 of the node where the walk ends is the proposed entry index. It is
                // accepted only after the full four-word compare below.
                uint _addr = ctx.R4 + 3;
                ctx.R2 = (uint)MEM.Read8(_addr);
            }
            // PC 0x0201E8EA: Cmp
            {
                uint _a = ctx.R0;
                ctx.Z = _a == 0;
            }
            // PC 0x0201E8EC: Condition met: Branch
            if (ctx.Z) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679618, true); goto L_0201E902; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679584, 3, true);
            // PC 0x0201E8EE: Move
            {
                uint _v = ctx.R12;
                ctx.R1 = _v;
            }
            // PC 0x0201E8F0: Cmp
            {
                uint _a = ctx.R2;
                uint _b = ctx.R1;
                ctx.C = _a >= _b;
            }
            // PC 0x0201E8F2: Condition met: Branch
            if (ctx.C) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679618, true); goto L_0201E902; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679584, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33679616, 1, true);
            // PC 0x0201E8F4: Load halfword: imm_offset
            {
                uint _addr = ctx.R0 + 6;
                ctx.R1 = Loads.Halfword(_addr);
            }
            // PC 0x0201E8F6: Add
            {
                uint _v = ctx.R0 + ctx.R1;
                ctx.R3 = _v;
            }
            // PC 0x0201E8F8: Load halfword: imm_offset
            {
                uint _addr = ctx.R3 + 2;
                ctx.R1 = Loads.Halfword(_addr);
            }
            // PC 0x0201E8FA: Add
            {
                uint _v = ctx.R3 + ctx.R1;
                ctx.R3 = _v;
            }
            // PC 0x0201E8FC: Shift: LSL #0x4
            {
                uint _v = ctx.R2 << 4;
                ctx.R1 = _v;
            }
            // PC 0x0201E8FE: Add
            {
                uint _v = ctx.R3 + ctx.R1;
                ctx.R1 = _v;
            }
            // PC 0x0201E900: Branch
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679620, true);
            goto L_0201E904;
        L_0201E902:;
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679616, 1, true);
            // PC 0x0201E902: Move
            {
                uint _v = 0;
                ctx.R1 = _v;
            }
        L_0201E904:;
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679616, 4, true);
            // PC 0x0201E904: Load word: imm_offset
            {
                uint _addr = ctx.R1 + 0;
                ctx.R4 = Loads.Word(_addr);
            }
            // PC 0x0201E906: Load word: imm_offset
            {
                uint _addr = ctx.R6 + 0;
                ctx.R3 = Loads.Word(_addr);
            }
            // PC 0x0201E908: Cmp
            {
                uint _a = ctx.R4;
                uint _b = ctx.R3;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            // PC 0x0201E90A: Condition met: Branch
            if (ctx.Z == false) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679686, true); goto L_0201E946; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679616, 4, true);
            // PC 0x0201E90C: Load word: imm_offset
            {
                uint _addr = ctx.R1 + 4;
                ctx.R4 = Loads.Word(_addr);
            }
            // PC 0x0201E90E: Load word: imm_offset
            {
                uint _addr = ctx.R6 + 4;
                ctx.R3 = Loads.Word(_addr);
            }
            // PC 0x0201E910: Cmp
            {
                uint _a = ctx.R4;
                uint _b = ctx.R3;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            // PC 0x0201E912: Condition met: Branch
            if (ctx.Z == false) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679686, true); goto L_0201E946; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679616, 4, true);
            // PC 0x0201E914: Load word: imm_offset
            {
                uint _addr = ctx.R1 + 8;
                ctx.R4 = Loads.Word(_addr);
            }
            // PC 0x0201E916: Load word: imm_offset
            {
                uint _addr = ctx.R6 + 8;
                ctx.R3 = Loads.Word(_addr);
            }
            // PC 0x0201E918: Cmp
            {
                uint _a = ctx.R4;
                uint _b = ctx.R3;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            // PC 0x0201E91A: Condition met: Branch
            if (ctx.Z == false) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679686, true); goto L_0201E946; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679616, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33679648, 2, true);
            // PC 0x0201E91C: Load word: imm_offset
            {
                uint _addr = ctx.R1 + 12;
                ctx.R3 = Loads.Word(_addr);
            }
            // PC 0x0201E91E: Load word: imm_offset
            {
                uint _addr = ctx.R6 + 12;
                ctx.R1 = Loads.Word(_addr);
            }
            // PC 0x0201E920: Cmp
            {
                uint _a = ctx.R3;
                uint _b = ctx.R1;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            // PC 0x0201E922: Condition met: Branch
            if (ctx.Z == false) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679686, true); goto L_0201E946; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679648, 2, true);
            // PC 0x0201E924: Cmp
            {
                uint _a = ctx.R0;
                uint _b = 0;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            // PC 0x0201E926: Condition met: Branch
            if (ctx.Z) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679680, true); goto L_0201E940; }
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33679648, 3, true);
            // PC 0x0201E928: Move
            {
                uint _v = ctx.R12;
                ctx.R1 = _v;
            }
            // PC 0x0201E92A: Cmp
            {
                uint _a = ctx.R2;
                uint _b = ctx.R1;
                uint _r = _a - _b;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            // PC 0x0201E92C: Condition met: Branch
            if (ctx.C) { SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33679680, true); goto L_0201E940; }
            SCH.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33679648, 9, true);
            // PC 0x0201E92E: Load halfword: imm_offset
            {
                uint _addr = ctx.R0 + 6;
                ctx.R1 = Loads.Halfword(_addr);
            }
            // PC 0x0201E930: Add
            {
                uint _v = ctx.R0 + ctx.R1;
                ctx.R3 = _v;
            }
            // PC 0x0201E932: Load halfword: reg offset
            {
                uint _addr = ctx.R0 + ctx.R1;
                ctx.R0 = Loads.Halfword(_addr);
            }
            // PC 0x0201E934: Add
            {
                uint _v = ctx.R3 + 4;
                ctx.R3 = _v;
            }
            // PC 0x0201E936: Move
            {
                uint _v = ctx.R0;
                ctx.R1 = _v;
            }
            // PC 0x0201E938: Multiply
            {
                uint _v = ctx.R2 * ctx.R1;
                ctx.R1 = _v;
            }
            // PC 0x0201E93A: Add
            {
                uint _a = ctx.R3;
                uint _b = ctx.R1;
                uint _r = _a + _b;
                ctx.N = (_r & 0x80000000) != 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0;
                ctx.R0 = _r;
            }
            // PC 0x0201E93C: Pop: Post-increment
            {
                uint _addr = ctx.R13;
                ctx.R4 = MEM.Read32(_addr);
                ctx.R5 = MEM.Read32(_addr + 4);
                ctx.R6 = MEM.Read32(_addr + 8);
                ctx.R7 = MEM.Read32(_addr + 12);
                SCH.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            }
            // PC 0x0201E93C: Pop: Writeback
            {
                uint _v = ctx.R13 + 16;
                ctx.R13 = _v;
            }
            // PC 0x0201E93E: Branch exchange to lr
            _ret = ctx.R14;
            _retPc = 33679678;
            goto L_Return;
        L_0201E940:;
            SCH.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33679680, 3, true);
            // PC 0x0201E940: Move
            {
                uint _v = 0;
                ctx.N = (_v & 0x80000000) != 0;
                ctx.Z = _v == 0;
                ctx.R0 = _v;
            }
            // PC 0x0201E942: Pop: Post-increment
            {
                uint _addr = ctx.R13;
                ctx.R4 = MEM.Read32(_addr);
                ctx.R5 = MEM.Read32(_addr + 4);
                ctx.R6 = MEM.Read32(_addr + 8);
                ctx.R7 = MEM.Read32(_addr + 12);
                SCH.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            }
            // PC 0x0201E942: Pop: Writeback
            {
                uint _v = ctx.R13 + 16;
                ctx.R13 = _v;
            }
            // PC 0x0201E944: Branch exchange to lr
            _ret = ctx.R14;
            _retPc = 33679684;
            goto L_Return;
        L_0201E946:;
            SCH.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33679680, 3, true);
            // PC 0x0201E946: Move
            {
                uint _v = 0;
                ctx.N = (_v & 0x80000000) != 0;
                ctx.Z = _v == 0;
                ctx.R0 = _v;
            }
            // PC 0x0201E948: Pop: Post-increment
            {
                uint _addr = ctx.R13;
                ctx.R4 = MEM.Read32(_addr);
                ctx.R5 = MEM.Read32(_addr + 4);
                ctx.R6 = MEM.Read32(_addr + 8);
                ctx.R7 = MEM.Read32(_addr + 12);
                SCH.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            }
            // PC 0x0201E948: Pop: Writeback
            {
                uint _v = ctx.R13 + 16;
                ctx.R13 = _v;
            }
            // PC 0x0201E94A: Branch exchange to lr
            _ret = ctx.R14;
            _retPc = 33679690;
        // Any target other than the caller's return address counts as a jump, not a return. A
        // label in this routine is entered directly, and an address outside the routine runs as an
        // indirect jump followed by a tail jump.
        L_Return:;
            SCH.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
            if ((_ret & 4294967294u) != _taken_mask)
            {
                switch (_ret & 4294967294u)
                {
                    case 33679420: goto L_0201E83C;
                    case 33679444: goto L_0201E854;
                    case 33679468: goto L_0201E86C;
                    case 33679470: goto L_0201E86E;
                    case 33679520: goto L_0201E8A0;
                    case 33679526: goto L_0201E8A6;
                    case 33679536: goto L_0201E8B0;
                    case 33679558: goto L_0201E8C6;
                    case 33679592: goto L_0201E8E8;
                    case 33679618: goto L_0201E902;
                    case 33679620: goto L_0201E904;
                    case 33679680: goto L_0201E940;
                    case 33679686: goto L_0201E946;
                }
                // The unsigned subtraction makes targets below 0x0201E832 wrap to huge values, so
                // this test holds only from 0x0201E832 up to but not including 0x0201E94C, the
                // rest of this routine's code. Such a target is not a known block start and raises
                // a jump error. The entry address 0x0201E830 falls outside this range and goes out
                // as an indirect jump.
                if ((_ret & 4294967294u) - 33679410u < 282u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201E830", _retPc, _ret);
                }
                // R14 is read before IndirectJump runs, so the tail jump uses the link value as it
                // stood at this return.
                uint _lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _ret);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _lr, _taken_mask);
            }
            // Like BX, this copies bit 0 of R14 into CPSR bit 5, the Thumb state bit. An odd R14
            // sets it and an even one clears it.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
