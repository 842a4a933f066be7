/*
 * Runs one Thumb routine over the shared register context. It reads a status word from the object
 * whose address arrives in R0. When bit 0 of that word is set and bit 9 (0x200) is clear, it
 * updates mode bits in a descriptor, stores computed values to fixed addresses, finds a record
 * through a table, and passes derived pointers and a 36-byte stack buffer to three callees. Each
 * path that finishes normally adds 3 to the object's first word, restores R4–R7 and returns. Cycle
 * cost is charged to Scheduler.Cycles block by block. Each call site has a resume address, so a
 * re-entry can continue at the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
using static LibRecomp.ARM9.Recomp;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry, R0 is the object pointer and R14 the return address. On a normal exit, R4–R7
        /// and SP hold their entry values again.
        /// </summary>
        public static void FUN_0201E050(RecompContext ctx)
        {
            NoteEntry(0x0201E050);
            // to is the caller's return address with the Thumb bit cleared. At the exit, a popped
            // return address equal to it counts as an ordinary return and goes to gbx.
            uint to = ctx.R14 & ~1U;
            // On re-entry, control goes to the label for the first listed address that
            // TakePendingResume accepts. Each address is either the instruction after a call or a
            // branch target. If none matches, execution starts from the top.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0201E066)) { goto L0; }
                if (TakePendingResume(0x0201E068)) { goto L1; }
                if (TakePendingResume(0x0201E09E)) { goto L2; }
                if (TakePendingResume(0x0201E0FC)) { goto L3; }
                if (TakePendingResume(0x0201E0FE)) { goto L4; }
                if (TakePendingResume(0x0201E108)) { goto L5; }
                if (TakePendingResume(0x0201E10A)) { goto L6; }
                if (TakePendingResume(0x0201E11E)) { goto L7; }
                if (TakePendingResume(0x0201E126)) { goto L8; }
                if (TakePendingResume(0x0201E12E)) { goto L9; }
                if (TakePendingResume(0x0201E132)) { goto L10; }
                if (TakePendingResume(0x0201E142)) { goto L11; }
                if (TakePendingResume(0x0201E156)) { goto L12; }
                if (TakePendingResume(0x0201E15A)) { goto L13; }
                if (TakePendingResume(0x0201E162)) { goto L14; }
                if (TakePendingResume(0x0201E166)) { goto L15; }
                if (TakePendingResume(0x0201E168)) { goto L16; }
                if (TakePendingResume(0x0201E16E)) { goto L17; }
                if (TakePendingResume(0x0201E174)) { goto L18; }
            }
            // Pending events are checked only here, at entry, before any register is saved.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E040, 8, thumb: true);
            NoteBlock(ctx, 0x0201E050);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x0201E050); }
            // Pushes R4–R7 and LR as five words upward from SP-20, with R4 lowest and LR at SP-4.
            // This matches the pop order at L18. SequentialSaving gives back cycles for the burst
            // transfer.
            uint savedSp = ctx.R13;
            uint pushBase = savedSp - (uint)20;
            Memory.Write32((uint)(pushBase), ctx.R4);
            Memory.Write32((uint)(pushBase + 4), ctx.R5);
            Memory.Write32((uint)(pushBase + 8), ctx.R6);
            Memory.Write32((uint)(pushBase + 12), ctx.R7);
            Memory.Write32((uint)(pushBase + 16), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
            ctx.R13 = savedSp - (uint)20;
            // Reserves another 36 bytes of locals. The base of that area is later passed as a
            // buffer to FUN_0201E504 and FUN_020018FC, and L18 releases it before popping.
            ctx.R13 = ctx.R13 - (uint)36;
            // R5 keeps the object pointer for the rest of the routine. The exit block reaches the
            // counter through it.
            ctx.R5 = ctx.R0;
            ctx.R0 = (uint)2;
            ctx.R1 = Loads.Word(ctx.R5 + (uint)8);
            // 2<<8 = 0x200. If bit 0x200 of the word at object+8 is set, or its bit 0 is clear,
            // the body is skipped: control goes through L0 to L18.
            ctx.R0 = ctx.R0 << 8;
            uint busyBit = ctx.R0 & ctx.R1;
            ctx.Z = busyBit == 0;
            uint activeBit;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E066, thumb: true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E060, 3, thumb: true);
            ctx.R0 = (uint)1;
            activeBit = ctx.R0 & ctx.R1;
            ctx.Z = activeBit == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E068, thumb: true);
                goto L1;
            }
        // L0 only charges cycles and jumps to the exit block, so the counter is still increased by
        // 3.
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E060, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E174, thumb: true);
            goto L18;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E060, 11, thumb: true);
            ctx.R0 = ctx.R5;
            // object+176 holds a descriptor pointer. The word at descriptor+16 keeps a two-bit
            // mode in bits 30–31.
            ctx.R0 = ctx.R0 + (uint)176;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = (uint)3;
            ctx.R3 = Loads.Word(ctx.R0 + (uint)16);
            // R2 = 3<<30 = 0xC0000000 is the mode mask. R1 = R2<<1 = 0x80000000, because bit 31
            // shifts out. If the mode bits are already binary 10, the update is skipped:
            // 0x80001234 goes straight to L2, while 0xC0001234 is rewritten.
            ctx.R2 = ctx.R2 << 30;
            ctx.R4 = ctx.R3;
            ctx.R4 = ctx.R4 & ctx.R2;
            ctx.R1 = ctx.R2 << 1;
            uint modeDiff = ctx.R4 - ctx.R1;
            ctx.Z = modeDiff == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E09E, thumb: true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E060, 1, thumb: true) + CPUTiming.FetchCycles(0x0201E080, 15, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E180);
            // 1073741823 is 0x3FFFFFFF, the complement of the mask, so this clears bits 30–31
            // before the store. The next step ORs in 0x80000000, so 0xC0001234 becomes 0x80001234.
            // The descriptor pointer is read again from object+176 before each access.
            ctx.R1 = 1073741823;
            ctx.R1 = ctx.R1 & ctx.R3;
            Memory.Write32(ctx.R0 + (uint)16, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + (uint)176;
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R2 << 1;
            ctx.R1 = Loads.Word(ctx.R3 + (uint)16);
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R3 + (uint)16, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + (uint)176;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R0 + (uint)16);
            // The updated descriptor word is also stored to fixed address 67110056.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E184);
            ctx.R0 = 67110056;
            Memory.Write32(ctx.R0, ctx.R1);
        // L2 is reached directly when the mode was already 10. R4 keeps the fixed base 67109952
        // for the stores that follow.
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E080, 1, thumb: true) + CPUTiming.FetchCycles(0x0201E0A0, 16, thumb: true) + CPUTiming.FetchCycles(0x0201E0C0, 16, thumb: true) + CPUTiming.FetchCycles(0x0201E0E0, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E188);
            ctx.R4 = 67109952;
            ctx.R0 = (uint)3;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + (uint)176;
            ctx.R0 = Loads.Word(ctx.R0);
            // The halfwords at descriptor+44 (R3) and +46 (R1) are the inputs. Three words go to
            // base+44 in turn: R3<<15, then (-R1)<<15, then 0x10000.
            ctx.R3 = Loads.Halfword(ctx.R0 + (uint)44);
            ctx.R1 = Loads.Halfword(ctx.R0 + (uint)46);
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R3 << 15;
            ctx.R0 = ctx.R0 + (uint)44;
            Memory.Write32(ctx.R0, ctx.R2);
            ctx.R2 = 0 - ctx.R1;
            ctx.R2 = ctx.R2 << 15;
            Memory.Write32(ctx.R0, ctx.R2);
            ctx.R2 = (uint)1;
            ctx.R2 = ctx.R2 << 16;
            // Each shift chain leaves (value<<3) & 0xFFFF. The signed shift fills bits above 16,
            // and the logical <<16 >>16 then drops them. With R3 = 10 and R1 = 5, the word stored
            // at base+72 is 0x00280050: 40 in the high half and 80 in the low half.
            ctx.R1 = ctx.R1 << 19;
            Memory.Write32(ctx.R0, ctx.R2);
            ctx.R0 = ctx.R3 << 19;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            ctx.R1 = ctx.R1 << 16;
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R1 = ctx.R1 << 16;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R4 + (uint)72, ctx.R0);
            // R1 is the byte at offset 1 of the block that the object's first word points to, and
            // it serves as an entry index. R0 = 0x10000>>8 = 256, so R2 is the word at object+256,
            // a table pointer. A zero table pointer leads to L5.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = Memory.Read8(ctx.R0 + (uint)1);
            ctx.R0 = ctx.R2 >> 8;
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R0);
            uint tablePtr = ctx.R2;
            ctx.Z = tablePtr == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E108, thumb: true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E0E0, 2, thumb: true);
            // headerPtr is table+4, so this zero test fires only for a table pointer of
            // 0xFFFFFFFC. An index that is not below the count byte at table+5 also gives a zero
            // entry, via L3.
            uint headerPtr = ctx.R2 + 4;
            ctx.Z = headerPtr == 0;
            ctx.R0 = headerPtr;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E0FC, thumb: true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E0E0, 3, thumb: true);
            ctx.R3 = Memory.Read8(ctx.R2 + (uint)5);
            uint index = ctx.R1;
            uint limit = ctx.R3;
            ctx.C = index >= limit;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E0FC, thumb: true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E0E0, 7, thumb: true);
            // Entry address = table+4 + off + 4 + stride*index. Here off is the halfword at
            // table+10 and stride is the halfword at table+4+off. Example: table 0x1000, off 8,
            // stride 16, index 2 gives 0x1004+8+4 = 0x1010, plus 32 = 0x1030.
            ctx.R4 = Loads.Halfword(ctx.R2 + (uint)10);
            ctx.R3 = ctx.R0 + ctx.R4;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R4);
            ctx.R3 = ctx.R3 + (uint)4;
            uint product = ((uint)(ctx.R0) * (uint)(ctx.R1));
            ctx.R1 = product;
            ctx.R0 = ctx.R3 + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E0FE, thumb: true);
            goto L4;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E0E0, 1, thumb: true);
            ctx.R0 = (uint)0;
        // L4 joins the found entry with the zero result from L3. A non-zero entry holds a word
        // that, added to the table pointer, gives the record address.
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E0E0, 1, thumb: true) + CPUTiming.FetchCycles(0x0201E100, 1, thumb: true);
            uint entryPtr = ctx.R0;
            ctx.Z = entryPtr == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E108, thumb: true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E100, 3, thumb: true);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R2 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E10A, thumb: true);
            goto L6;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E100, 1, thumb: true);
            ctx.R0 = (uint)0;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E100, 5, thumb: true);
            // The halfword at record+30 holds flags. If bit 0x2000 (2<<12) is clear, FUN_020018D4
            // is skipped and execution jumps to L10.
            ctx.R1 = Loads.Halfword(ctx.R0 + (uint)30);
            ctx.R2 = (uint)2;
            ctx.R2 = ctx.R2 << 12;
            uint attrTest = ctx.R2 & ctx.R1;
            ctx.Z = attrTest == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E132, thumb: true);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E100, 4, thumb: true);
            ctx.R2 = (uint)2;
            uint recordPtr = ctx.R0;
            // R0 starts at record+44 and moves past optional fields: +8 when flag 2 is clear, +4
            // when flag 4 is clear and +8 when flag 8 is clear. For flags 0x2002 it ends at
            // record+56. The C and V updates mirror the flags an ARM add sets.
            uint headerSize = 44;
            uint fieldPtr = recordPtr + headerSize;
            ctx.C = fieldPtr < recordPtr;
            ctx.V = (int)((recordPtr ^ fieldPtr) & (headerSize ^ fieldPtr)) < 0;
            ctx.R0 = fieldPtr;
            uint hasFirst = ctx.R2 & ctx.R1;
            ctx.Z = hasFirst == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E11E, thumb: true);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E100, 1, thumb: true);
            uint firstPtr = ctx.R0;
            uint firstSize = 8;
            uint afterFirst = firstPtr + firstSize;
            ctx.C = afterFirst < firstPtr;
            ctx.V = (int)((firstPtr ^ afterFirst) & (firstSize ^ afterFirst)) < 0;
            ctx.R0 = afterFirst;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E100, 1, thumb: true) + CPUTiming.FetchCycles(0x0201E120, 2, thumb: true);
            ctx.R2 = (uint)4;
            uint hasSecond = ctx.R2 & ctx.R1;
            ctx.Z = hasSecond == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E126, thumb: true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E120, 1, thumb: true);
            uint secondPtr = ctx.R0;
            uint secondSize = 4;
            uint afterSecond = secondPtr + secondSize;
            ctx.C = afterSecond < secondPtr;
            ctx.V = (int)((secondPtr ^ afterSecond) & (secondSize ^ afterSecond)) < 0;
            ctx.R0 = afterSecond;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E120, 3, thumb: true);
            ctx.R2 = (uint)8;
            uint hasThird = ctx.R1 & ctx.R2;
            ctx.N = (int)(hasThird) < 0;
            ctx.Z = hasThird == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E12E, thumb: true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E120, 1, thumb: true);
            uint thirdPtr = ctx.R0;
            uint thirdSize = 8;
            uint afterThird = thirdPtr + thirdSize;
            ctx.N = (int)(afterThird) < 0;
            ctx.Z = afterThird == 0;
            ctx.C = afterThird < thirdPtr;
            ctx.V = (int)((thirdPtr ^ afterThird) & (thirdSize ^ afterThird)) < 0;
            ctx.R0 = afterThird;
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E120, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020018D4, thumb: true);
            // The return address 0x0201E133 has bit 0 set for Thumb state. After the call, if
            // unwinding is in progress and TryResumeAt(0x0201E132) fails, this method returns at
            // once. Otherwise it continues at L10.
            ctx.R14 = 0x0201E133;
            PushActiveCall(0x0201E132);
            Funcs.FUN_020018D4(ctx);
            PopActiveCall();
            if(IsUnwinding && !TryResumeAt(0x0201E132)) { return; }
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E120, 7, thumb: true) + CPUTiming.FetchCycles(0x0201E140, 1, thumb: true);
            // R7 keeps the base of the 36-byte local area. 2 is written to 67109952 before
            // FUN_0201E504 is called with R0 = 0 and R1 = that area. 3 is written to the same
            // address afterwards, at L11.
            ctx.R7 = ctx.R13;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E188);
            ctx.R6 = 67109952;
            ctx.R4 = (uint)2;
            ctx.R0 = (uint)0;
            uint frameBase = ctx.R7;
            uint frameOffset = 0;
            uint framePtr = frameBase + frameOffset;
            ctx.N = (int)(framePtr) < 0;
            ctx.Z = framePtr == 0;
            ctx.C = framePtr < frameBase;
            ctx.V = (int)((frameBase ^ framePtr) & (frameOffset ^ framePtr)) < 0;
            ctx.R1 = framePtr;
            Memory.Write32(ctx.R6, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E504, thumb: true);
            ctx.R14 = 0x0201E143;
            PushActiveCall(0x0201E142);
            Funcs.FUN_0201E504(ctx);
            PopActiveCall();
            if(IsUnwinding && !TryResumeAt(0x0201E142)) { return; }
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E140, 7, thumb: true);
            ctx.R0 = (uint)3;
            Memory.Write32(ctx.R6, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E18C);
            ctx.R0 = 34699236;
            // Reads the word at 34699236+124. If bit 0 is set, FUN_020018FC runs twice: first on
            // 34699184, then on 34699296. Otherwise the bit tested by R4 (2 when set before the
            // FUN_0201E504 call) selects one call on 34699184. If neither bit is set, control
            // skips to L16.
            ctx.R1 = Loads.Word(ctx.R0 + (uint)124);
            ctx.R0 = (uint)1;
            uint enabledBit = ctx.R0 & ctx.R1;
            ctx.N = (int)(enabledBit) < 0;
            ctx.Z = enabledBit == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E15A, thumb: true);
                goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E140, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E190);
            ctx.R0 = 34699184;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020018FC, thumb: true);
            ctx.R14 = 0x0201E157;
            PushActiveCall(0x0201E156);
            Funcs.FUN_020018FC(ctx);
            PopActiveCall();
            if(IsUnwinding && !TryResumeAt(0x0201E156)) { return; }
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E140, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E194);
            ctx.R0 = 34699296;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E162, thumb: true);
            goto L14;
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E140, 3, thumb: true);
            // Adding zero copies R1 into R0 while setting flags, as an ARM flag-setting move does.
            uint modeValue = ctx.R1;
            uint modeOffset = 0;
            uint modeCopy = modeValue + modeOffset;
            ctx.C = modeCopy < modeValue;
            ctx.V = (int)((modeValue ^ modeCopy) & (modeOffset ^ modeCopy)) < 0;
            ctx.R0 = modeCopy;
            uint modeBit = ctx.R0 & ctx.R4;
            ctx.N = (int)(modeBit) < 0;
            ctx.Z = modeBit == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E168, thumb: true);
                goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E160, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E190);
            ctx.R0 = 34699184;
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E160, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020018FC, thumb: true);
            ctx.R14 = 0x0201E167;
            PushActiveCall(0x0201E166);
            Funcs.FUN_020018FC(ctx);
            PopActiveCall();
            if(IsUnwinding && !TryResumeAt(0x0201E166)) { return; }
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E160, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E168, thumb: true);
        // On every branch, FUN_020018FC is called once more here, with R0 pointing at the local
        // area whose address went to FUN_0201E504.
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E160, 3, thumb: true);
            uint bufferBase = ctx.R7;
            uint bufferOffset = 0;
            uint bufferPtr = bufferBase + bufferOffset;
            ctx.N = (int)(bufferPtr) < 0;
            ctx.Z = bufferPtr == 0;
            ctx.C = bufferPtr < bufferBase;
            ctx.V = (int)((bufferBase ^ bufferPtr) & (bufferOffset ^ bufferPtr)) < 0;
            ctx.R0 = bufferPtr;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020018FC, thumb: true);
            ctx.R14 = 0x0201E16F;
            PushActiveCall(0x0201E16E);
            Funcs.FUN_020018FC(ctx);
            PopActiveCall();
            if(IsUnwinding && !TryResumeAt(0x0201E16E)) { return; }
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E160, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E188);
            // Stores 2 to 67109952 again, the same value written before the FUN_0201E504 call.
            ctx.R0 = 67109952;
            ctx.R1 = (uint)2;
            Memory.Write32(ctx.R0, ctx.R1);
            uint returnAddr, target;
        // The exit block adds 3 to the word at the object pointer, so 7 becomes 10. It then frees
        // the 36-byte area, restores R4–R7 and reads the saved return address from the five-word
        // save area.
        L18:
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201E160, 5, thumb: true);
                ctx.R0 = Loads.Word(ctx.R5);
                uint counter = ctx.R0;
                uint increment = 3;
                uint newCounter = counter + increment;
                ctx.N = (int)(newCounter) < 0;
                ctx.Z = newCounter == 0;
                ctx.C = newCounter < counter;
                ctx.V = (int)((counter ^ newCounter) & (increment ^ newCounter)) < 0;
                ctx.R0 = newCounter;
                Memory.Write32(ctx.R5, ctx.R0);
                ctx.R13 = ctx.R13 + (uint)36;
                uint sp = ctx.R13;
                uint popBase = sp + (uint)0;
                ctx.R4 = Memory.Read32((uint)(popBase));
                ctx.R5 = Memory.Read32((uint)(popBase + 4));
                ctx.R6 = Memory.Read32((uint)(popBase + 8));
                ctx.R7 = Memory.Read32((uint)(popBase + 12));
                returnAddr = Memory.Read32((uint)(popBase + 16));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
                ctx.R13 = sp + (uint)20;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, thumb: (returnAddr & 1) != 0);
                // A return to the caller's own LR leaves through gbx. Any other target is matched
                // against this routine's labels and jumps there. A target of 0x0201E174 repeats
                // this exit block through the loop condition.
                if ((returnAddr & ~(uint)1) == to) { goto gbx; }
                target = returnAddr & ~(uint)1;
                if (target <= 0x0201E10A)
                {
                    if (target <= 0x0201E09E)
                    {
                        if (target == 0x0201E066) { goto L0; }
                        if (target == 0x0201E068) { goto L1; }
                        if (target == 0x0201E09E) { goto L2; }
                    }
                    else if (target <= 0x0201E0FE)
                    {
                        if (target == 0x0201E0FC) { goto L3; }
                        if (target == 0x0201E0FE) { goto L4; }
                    }
                    else
                    {
                        if (target == 0x0201E108) { goto L5; }
                        if (target == 0x0201E10A) { goto L6; }
                    }
                }
                else if (target <= 0x0201E132)
                {
                    if (target <= 0x0201E126)
                    {
                        if (target == 0x0201E11E) { goto L7; }
                        if (target == 0x0201E126) { goto L8; }
                    }
                    else
                    {
                        if (target == 0x0201E12E) { goto L9; }
                        if (target == 0x0201E132) { goto L10; }
                    }
                }
                else if (target <= 0x0201E162)
                {
                    if (target == 0x0201E15A) { goto L13; }
                    if (target == 0x0201E162) { goto L14; }
                }
                else if (target == 0x0201E168) { goto L16; }
            } while (target == 0x0201E174);
            // The test target - 0x0201E052 < 0x146 covers 0x0201E052 through 0x0201E197. A target
            // in that range with no matching label throws. Unsigned wraparound makes any address
            // below the start fail the test.
            if (target - 0x0201E052u < 0x146u)
            {
                throw JumpError(nameof(FUN_0201E050), 0x0201E17C, returnAddr);
            }
            // A target outside this routine is reached through IndirectJump. TailJump then
            // receives the LR value from that moment and the entry return address.
            uint savedLr = ctx.R14;
            IndirectJump(ctx, returnAddr);
            TailJump(ctx, savedLr, to);
        // CPSR bit 5 is the ARM Thumb state flag. Here it is copied from bit 0 of the return
        // address.
        gbx:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((returnAddr & 1U) << 5), 0xFF);
        }
    }
}
