/*
 * Picks or fills a 0x38-byte record for the index in R3 on the object in R0, stores its address at
 * object+0xB0, and may write its words to the I/O register at 0x04000400. The record is one of
 * three: an entry of the table at [[R0+4]+0x38], an entry of a fixed table at 0x021179CC, or an
 * inline slot at R0+0x11C. A bitmap at R0+0xBC marks indices whose record is already filled, so R1
 * modes 0x20 and 0x40 can reuse it without refilling. Filling merges source words from the block
 * in R2 with defaults at 0x021177E4 under masks picked by R2's halfword at +0x1E, then copies
 * optional packed blocks. Indirect calls through [[R0+4]+0xC] and [R0+0x118] pass the record on,
 * and the runtime may unwind through them and resume at the labelled block addresses.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
		public static void FUN_0201D1D4(RecompContext ctx)
		{
			// FUN_0201d1d4 @ 0201d1d4  len: 620 bytes  thumb: true
			// Unnamed function at 0201d1d4

			Recomp.NoteEntry(0x0201D1D4);
			// Return address with the Thumb bit cleared. Both epilogues compare the popped PC with
			// it to choose between a normal return and a jump.
			uint retAddr = ctx.R14 & ~1u;
			// When the runtime is resuming an unwound call chain, control goes straight to the
			// block whose address is pending and skips the prologue. These are the same block
			// starts that the epilogue switches accept.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x0201D202)) goto loc_201D202;
				if (Recomp.TakePendingResume(0x0201D20A)) goto loc_201D20A;
				if (Recomp.TakePendingResume(0x0201D212)) goto loc_201D212;
				if (Recomp.TakePendingResume(0x0201D22E)) goto loc_201D22E;
				if (Recomp.TakePendingResume(0x0201D238)) goto loc_201D238;
				if (Recomp.TakePendingResume(0x0201D258)) goto loc_201D258;
				if (Recomp.TakePendingResume(0x0201D260)) goto loc_201D260;
				if (Recomp.TakePendingResume(0x0201D280)) goto loc_201D280;
				if (Recomp.TakePendingResume(0x0201D286)) goto loc_201D286;
				if (Recomp.TakePendingResume(0x0201D2B2)) goto loc_201D2B2;
				if (Recomp.TakePendingResume(0x0201D2B4)) goto loc_201D2B4;
				if (Recomp.TakePendingResume(0x0201D2BE)) goto loc_201D2BE;
				if (Recomp.TakePendingResume(0x0201D2C0)) goto loc_201D2C0;
				if (Recomp.TakePendingResume(0x0201D2CE)) goto loc_201D2CE;
				if (Recomp.TakePendingResume(0x0201D336)) goto loc_201D336;
				if (Recomp.TakePendingResume(0x0201D33C)) goto loc_201D33C;
				if (Recomp.TakePendingResume(0x0201D354)) goto loc_201D354;
				if (Recomp.TakePendingResume(0x0201D35C)) goto loc_201D35C;
				if (Recomp.TakePendingResume(0x0201D36E)) goto loc_201D36E;
				if (Recomp.TakePendingResume(0x0201D376)) goto loc_201D376;
				if (Recomp.TakePendingResume(0x0201D37E)) goto loc_201D37E;
				if (Recomp.TakePendingResume(0x0201D3A2)) goto loc_201D3A2;
				if (Recomp.TakePendingResume(0x0201D3BA)) goto loc_201D3BA;
				if (Recomp.TakePendingResume(0x0201D3D8)) goto loc_201D3D8;
				if (Recomp.TakePendingResume(0x0201D418)) goto loc_201D418;
				if (Recomp.TakePendingResume(0x0201D41A)) goto loc_201D41A;
				if (Recomp.TakePendingResume(0x0201D422)) goto loc_201D422;
			}
			// push {r3-r7, lr}
			Cycles += CPUTiming.FetchCycles(0x0201D1C0, 6, true) + CPUTiming.FetchCycles(0x0201D1E0, 14, true);
			Recomp.NoteBlock(ctx, 0x0201D1D4);
			// Pending events are serviced at block starts once the cycle counter reaches
			// NextEvent, before the block's own code runs.
			if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0201D1D4);
			// Acts like push {r3-r7, lr}: six words go 24 bytes below the old SP, lowest register
			// at the lowest address. SP moves only after all six writes, and both epilogues read
			// them back in this layout.
			uint pushSp = ctx.R13;
			uint pushAddr = pushSp - 24;
			Write32(pushAddr, ctx.R3);
			Write32(pushAddr + 4, ctx.R4);
			Write32(pushAddr + 8, ctx.R5);
			Write32(pushAddr + 12, ctx.R6);
			Write32(pushAddr + 16, ctx.R7);
			Write32(pushAddr + 20, ctx.R14);
			Cycles -= CPUTiming.SequentialSaving(pushAddr, 6, true);
			ctx.R13 = pushSp - 24;

			// From here R5 holds the object, R6 the source block and R2 the index.
			ctx.R5 = ctx.R0;
			ctx.R6 = ctx.R2;
			ctx.R2 = ctx.R3;
			// Stores the low byte of the index at object+0xAD. R0 is only scratch here and is
			// reloaded below.
			ctx.R0 += 0xAD;
			Write8(ctx.R0, (byte)ctx.R2);
			// Sets bit 0x8 in the object's flags word at +8. The updated word stays in R3 for the
			// 0x80 test and is written back before the table pointer is tested.
			ctx.R3 = Loads.Word(ctx.R5 + 0x8);
			ctx.R0 = 0x8;
			ctx.R3 |= ctx.R0;
			ctx.R0 = 0x47;
			// 0x47 << 2 = 0x11C. The inline slot at object+0x11C is stored as the current record
			// at object+0xB0 right away, before any branch.
			ctx.R0 <<= 0x2;
			ctx.R4 = ctx.R5 + ctx.R0;
			ctx.R0 = ctx.R5;
			ctx.R0 += 0xB0;
			Write32(ctx.R0, ctx.R4);
			ctx.R0 = Loads.Word(ctx.R5 + 0x4);
			Write32(ctx.R5 + 0x8, ctx.R3);
			// R0 = table pointer at +0x38 of the structure at object+4. Zero means no table, and
			// this decides between table entries and the fixed table or inline slot.
			ctx.R0 = Loads.Word(ctx.R0 + 0x38);
			uint temp_0 = ctx.R0;
			ctx.Z = temp_0 == 0;
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D20A, true);
				goto loc_201D20A;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D1E0, 2, true) + CPUTiming.FetchCycles(0x0201D200, 1, true);
			ctx.R4 = 0x80;
			uint temp_1 = ctx.R3 & ctx.R4;
			ctx.Z = temp_1 == 0;
			// With a table present and flag 0x80 clear, the table entry is used as it is: no
			// bitmap test, no filling, no calls.
			if (!ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D20A, true);
				goto loc_201D20A;
			}
			loc_201D202:
			Cycles += CPUTiming.FetchCycles(0x0201D200, 4, true);
			Recomp.NoteBlock(ctx, 0x0201D202);
			if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0201D202);
			ctx.R1 = 0x38;
			// Entries are 0x38 bytes apart, so index 3 gives offset 0xA8.
			uint temp_2 = ctx.R2 * ctx.R1;
			ctx.R1 = temp_2;
			ctx.R4 = ctx.R0 + ctx.R1;
			Cycles += CPUTiming.JumpCycles(0x0201D3BA, true);
			goto loc_201D3BA;
			loc_201D20A:
			Cycles += CPUTiming.FetchCycles(0x0201D200, 2, true);
			// Mode 0x20 or 0x40 in R1 goes to the "already filled" bitmap test. Any other mode
			// goes straight to filling.
			uint temp_3 = ctx.R1;
			uint temp_4 = 0x20;
			uint temp_5 = temp_3 - temp_4;
			ctx.Z = temp_5 == 0;
			ctx.C = temp_3 >= temp_4;
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D212, true);
				goto loc_201D212;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D200, 2, true);
			uint temp_6 = ctx.R1;
			uint temp_7 = 0x40;
			uint temp_8 = temp_6 - temp_7;
			ctx.Z = temp_8 == 0;
			ctx.C = temp_6 >= temp_7;
			if (!ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D238, true);
				goto loc_201D238;
			}
			loc_201D212:
			Cycles += 1 + CPUTiming.FetchCycles(0x0201D200, 7, true) + CPUTiming.FetchCycles(0x0201D220, 4, true);
			ctx.R3 = 0x1F;
			ctx.R4 = 0x1;
			ctx.R3 &= ctx.R2;
			// Bit mask = 1 << (index & 31) and word offset = (index >> 5) * 4. Index 37 tests mask
			// 0x20 in the word at object+0xC0.
			ctx.R4 = Shifter.LSL(ctx.R4, ctx.R3 & 0xFF);
			ctx.R3 = ctx.R2 >> 5;
			ctx.R3 <<= 0x2;
			ctx.R3 = ctx.R5 + ctx.R3;
			ctx.R3 += 0xBC;
			ctx.R3 = Loads.Word(ctx.R3);
			uint temp_9 = ctx.R3 & ctx.R4;
			ctx.Z = temp_9 == 0;
			// Bit clear means no filled record for this index yet, so the fill path is taken.
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D238, true);
				goto loc_201D238;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D220, 2, true);
			uint temp_10 = ctx.R0;
			ctx.Z = temp_10 == 0;
			// Bit set: reuse the fixed-table entry when there is no table, otherwise the table
			// entry. Either way the jump to 0x0201D3BA skips filling.
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D22E, true);
				goto loc_201D22E;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D220, 1, true);
			Cycles += CPUTiming.JumpCycles(0x0201D202, true);
			goto loc_201D202;
			loc_201D22E:
			Cycles += CPUTiming.FetchCycles(0x0201D220, 5, true);
			ctx.R0 = 0x38;
			Cycles += CPUTiming.ReadWordCycles(0x0201D424);
			ctx.R1 = 0x021179CC;
			uint temp_11 = ctx.R2 * ctx.R0;
			ctx.R0 = temp_11;
			ctx.R4 = ctx.R1 + ctx.R0;
			Cycles += CPUTiming.JumpCycles(0x0201D3BA, true);
			goto loc_201D3BA;
			loc_201D238:
			Cycles += CPUTiming.FetchCycles(0x0201D220, 2, true);
			uint temp_12 = ctx.R0;
			ctx.Z = temp_12 == 0;
			// Fill path. With a table, the index's bit is set and the table entry is filled.
			// Without one, only mode 0x40 uses the fixed table (and sets the bit); other modes
			// fill the inline slot and set no bit.
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D260, true);
				goto loc_201D260;
			}
			Cycles += 1 + CPUTiming.FetchCycles(0x0201D220, 2, true) + CPUTiming.FetchCycles(0x0201D240, 12, true);
			ctx.R4 = ctx.R5;
			ctx.R0 = ctx.R2 >> 5;
			ctx.R3 = ctx.R0 << 0x2;
			uint temp_13 = ctx.R4;
			uint temp_14 = 0xBC;
			uint temp_15 = temp_13 + temp_14;
			ctx.C = temp_15 < temp_13;
			ctx.R4 = temp_15;
			ctx.R0 = 0x1F;
			ctx.R7 = Loads.Word(ctx.R4 + ctx.R3);
			ctx.R1 = 0x1;
			ctx.R0 &= ctx.R2;
			ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFF);
			ctx.R0 = ctx.R7;
			ctx.R0 |= ctx.R1;
			// Sets the bit tested at the reuse check, so a later call with this index and mode
			// 0x20 or 0x40 reuses the record.
			Write32(ctx.R4 + ctx.R3, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R5 + 0x4);
			// R1 = table base. The block below computes the record address, and the fixed-table
			// path joins it with R1 = 0x021179CC.
			ctx.R1 = Loads.Word(ctx.R0 + 0x38);
			loc_201D258:
			Cycles += CPUTiming.FetchCycles(0x0201D240, 4, true);
			Recomp.NoteBlock(ctx, 0x0201D258);
			if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0201D258);
			ctx.R0 = 0x38;
			uint temp_16 = ctx.R2 * ctx.R0;
			ctx.R0 = temp_16;
			ctx.R4 = ctx.R1 + ctx.R0;
			Cycles += CPUTiming.JumpCycles(0x0201D286, true);
			goto loc_201D286;
			loc_201D260:
			Cycles += CPUTiming.FetchCycles(0x0201D260, 2, true);
			uint temp_17 = ctx.R1 - 0x40;
			ctx.Z = temp_17 == 0;
			// R1 still holds the mode here. Without a table, any mode except 0x40 fills the inline
			// slot.
			if (!ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D280, true);
				goto loc_201D280;
			}
			Cycles += 1 + CPUTiming.FetchCycles(0x0201D260, 14, true);
			ctx.R4 = ctx.R5;
			ctx.R0 = ctx.R2 >> 5;
			ctx.R3 = ctx.R0 << 0x2;
			uint temp_18 = ctx.R4;
			uint temp_19 = 0xBC;
			uint temp_20 = temp_18 + temp_19;
			ctx.C = temp_20 < temp_18;
			ctx.R4 = temp_20;
			ctx.R0 = 0x1F;
			ctx.R7 = Loads.Word(ctx.R4 + ctx.R3);
			ctx.R1 = 0x1;
			ctx.R0 &= ctx.R2;
			ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFF);
			ctx.R0 = ctx.R7;
			ctx.R0 |= ctx.R1;
			Write32(ctx.R4 + ctx.R3, ctx.R0);
			Cycles += CPUTiming.ReadWordCycles(0x0201D424);
			ctx.R1 = 0x021179CC;
			Cycles += CPUTiming.JumpCycles(0x0201D258, true);
			goto loc_201D258;
			loc_201D280:
			Cycles += CPUTiming.FetchCycles(0x0201D280, 3, true);
			ctx.R0 = 0x47;
			ctx.R0 <<= 0x2;
			ctx.R4 = ctx.R5 + ctx.R0;
			loc_201D286:
			Cycles += CPUTiming.FetchCycles(0x0201D280, 7, true);
			ctx.R0 = 0x0;
			// Record word 0 holds the status bits. It is cleared first, so every later OR in this
			// function starts from zero.
			Write32(ctx.R4, ctx.R0);
			ctx.R0 = 0x1;
			ctx.R0 <<= 0x8;
			// Word at object+0x100 is a header pointer. Zero gives no looked-up item (R0 = 0).
			ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
			uint temp_21 = ctx.R1;
			ctx.Z = temp_21 == 0;
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D2BE, true);
				goto loc_201D2BE;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D280, 2, true);
			// R0 = header + 4. This is zero only when the header pointer is 0xFFFFFFFC.
			uint temp_22 = ctx.R1 + 0x4;
			ctx.Z = temp_22 == 0;
			ctx.R0 = temp_22;
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D2B2, true);
				goto loc_201D2B2;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D280, 3, true);
			ctx.R3 = Read8(ctx.R1 + 0x5);
			uint temp_23 = ctx.R2;
			uint temp_24 = ctx.R3;
			// Unsigned compare: an index at or above the byte count at header+5 gives no item.
			ctx.C = temp_23 >= temp_24;
			if (ctx.C)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D2B2, true);
				goto loc_201D2B2;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D280, 1, true) + CPUTiming.FetchCycles(0x0201D2A0, 9, true);
			// Item slot = header+4 + off + 4 + index * stride, where off is the halfword at
			// header+0xA and stride is the halfword at header+4+off. With off 0x10, stride 8 and
			// index 2, that is header+0x24.
			ctx.R7 = Loads.Halfword(ctx.R1 + 0xA);
			ctx.R3 = ctx.R0 + ctx.R7;
			ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R7);
			ctx.R3 += 0x4;
			ctx.R12 = ctx.R3;
			ctx.R3 = ctx.R0;
			uint temp_25 = ctx.R2 * ctx.R3;
			ctx.R3 = temp_25;
			ctx.R0 = ctx.R12;
			ctx.R0 += ctx.R3;
			Cycles += CPUTiming.JumpCycles(0x0201D2B4, true);
			goto loc_201D2B4;
			loc_201D2B2:
			Cycles += CPUTiming.FetchCycles(0x0201D2A0, 1, true);
			ctx.R0 = 0x0;
			loc_201D2B4:
			Cycles += CPUTiming.FetchCycles(0x0201D2A0, 2, true);
			uint temp_26 = ctx.R0;
			ctx.Z = temp_26 == 0;
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D2BE, true);
				goto loc_201D2BE;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D2A0, 3, true);
			// The slot's word is an offset from the header, so R0 becomes header + offset.
			ctx.R0 = Loads.Word(ctx.R0);
			ctx.R0 = ctx.R1 + ctx.R0;
			Cycles += CPUTiming.JumpCycles(0x0201D2C0, true);
			goto loc_201D2C0;
			loc_201D2BE:
			Cycles += CPUTiming.FetchCycles(0x0201D2A0, 1, true);
			ctx.R0 = 0x0;
			loc_201D2C0:
			Cycles += CPUTiming.FetchCycles(0x0201D2C0, 4, true);
			// Bit 0x20 of the item's halfword at +0x1E becomes status bit 0x20. Later it decides
			// whether bits 16-20 of record word +0xC are cleared.
			ctx.R1 = Loads.Halfword(ctx.R0 + 0x1E);
			ctx.R0 = 0x20;
			uint temp_27 = ctx.R1 & ctx.R0;
			ctx.Z = temp_27 == 0;
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D2CE, true);
				goto loc_201D2CE;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D2C0, 3, true);
			ctx.R1 = Loads.Word(ctx.R4);
			ctx.R0 |= ctx.R1;
			Write32(ctx.R4, ctx.R0);
			loc_201D2CE:
			Cycles += CPUTiming.FetchCycles(0x0201D2C0, 9, true) + CPUTiming.FetchCycles(0x0201D2E0, 16, true) + CPUTiming.FetchCycles(0x0201D300, 16, true);
			// R7 = the source's control halfword. Bits 6-8 and 9-11 pick default masks, and bits
			// 0-3 control the optional blocks.
			ctx.R7 = Loads.Halfword(ctx.R6 + 0x1E);
			// ((R7 >> 6) << 29) >> 27 is the 3-bit field times 4. A field value of 3 gives byte
			// offset 12, the fourth word of the mask table at 0x020E29A4.
			ctx.R0 = (uint)((int)ctx.R7 >> 0x6);
			ctx.R0 <<= 29;
			ctx.R1 = ctx.R0 >> 27;
			Cycles += CPUTiming.ReadWordCycles(0x0201D428);
			ctx.R0 = 0x020E29A4;
			ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
			Cycles += CPUTiming.ReadWordCycles(0x0201D42C);
			ctx.R1 = 0x021177E4;
			ctx.R3 = Loads.Word(ctx.R1 + 0x14);
			ctx.R1 = Loads.Word(ctx.R6 + 0x4);
			// Merge: bits where the mask is 1 come from the source word, bits where it is 0 come
			// from the default. Mask 0xFFFF0000 takes the high half from source+4 and the low half
			// from default+0x14.
			ctx.R3 &= ~ctx.R0;
			ctx.R0 &= ctx.R1;
			ctx.R0 |= ctx.R3;
			Write32(ctx.R4 + 0x4, ctx.R0);
			ctx.R0 = (uint)((int)ctx.R7 >> 0x9);
			ctx.R0 <<= 29;
			ctx.R1 = ctx.R0 >> 27;
			Cycles += CPUTiming.ReadWordCycles(0x0201D428);
			ctx.R0 = 0x020E29A4;
			ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
			Cycles += CPUTiming.ReadWordCycles(0x0201D42C);
			ctx.R1 = 0x021177E4;
			ctx.R3 = Loads.Word(ctx.R1 + 0x18);
			ctx.R1 = Loads.Word(ctx.R6 + 0x8);
			ctx.R3 &= ~ctx.R0;
			ctx.R0 &= ctx.R1;
			ctx.R0 |= ctx.R3;
			Write32(ctx.R4 + 0x8, ctx.R0);
			Cycles += CPUTiming.ReadWordCycles(0x0201D42C);
			ctx.R1 = 0x021177E4;
			ctx.R0 = Loads.Word(ctx.R6 + 0x10);
			// The third word's mask comes from source+0x10 itself, not from the mask table.
			ctx.R3 = Loads.Word(ctx.R1 + 0x1C);
			ctx.R1 = Loads.Word(ctx.R6 + 0xC);
			ctx.R3 &= ~ctx.R0;
			ctx.R0 &= ctx.R1;
			ctx.R0 |= ctx.R3;
			Write32(ctx.R4 + 0xC, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R6 + 0x14);
			ctx.R3 = 0x1;
			Write32(ctx.R4 + 0x10, ctx.R0);
			ctx.R0 = Loads.Halfword(ctx.R6 + 0x1C);
			Write32(ctx.R4 + 0x14, ctx.R0);
			ctx.R0 = ctx.R7;
			uint temp_28 = ctx.R0 & ctx.R3;
			ctx.Z = temp_28 == 0;
			// Control bit 0 clear means no optional blocks, and status bits 1, 2, 4 and 8 stay
			// clear.
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D37E, true);
				goto loc_201D37E;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D320, 5, true);
			ctx.R1 = ctx.R6;
			// R1 is a cursor over the packed optional data starting at source+0x2C. Each block
			// present advances it, so a later block follows the earlier ones directly.
			ctx.R0 = 0x2;
			ctx.R1 += 0x2C;
			uint temp_29 = ctx.R0 & ctx.R7;
			ctx.Z = temp_29 == 0;
			// Control bit 1 set means the first block is absent; status bit 1 is set instead of
			// copying.
			if (!ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D336, true);
				goto loc_201D336;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D320, 6, true);
			ctx.R0 = Loads.Word(ctx.R1);
			Write32(ctx.R4 + 0x18, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R1 + 0x4);
			ctx.R1 += 0x8;
			Write32(ctx.R4 + 0x1C, ctx.R0);
			Cycles += CPUTiming.JumpCycles(0x0201D33C, true);
			goto loc_201D33C;
			loc_201D336:
			Cycles += CPUTiming.FetchCycles(0x0201D320, 3, true);
			ctx.R0 = Loads.Word(ctx.R4);
			ctx.R0 |= ctx.R3;
			Write32(ctx.R4, ctx.R0);
			loc_201D33C:
			Cycles += CPUTiming.FetchCycles(0x0201D320, 2, true) + CPUTiming.FetchCycles(0x0201D340, 2, true);
			// The control halfword is read again because R3 was reused.
			ctx.R3 = Loads.Halfword(ctx.R6 + 0x1E);
			ctx.R0 = 0x4;
			uint temp_30 = ctx.R0 & ctx.R3;
			ctx.Z = temp_30 == 0;
			if (!ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D354, true);
				goto loc_201D354;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D340, 8, true);
			ctx.R0 = 0x0;
			// Loaded as signed halfwords but stored as 16 bits, so the sign extension has no
			// effect on the record.
			ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
			Write16(ctx.R4 + 0x20, (ushort)ctx.R0);
			ctx.R0 = 0x2;
			ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
			ctx.R1 += 0x4;
			Write16(ctx.R4 + 0x22, (ushort)ctx.R0);
			Cycles += CPUTiming.JumpCycles(0x0201D35C, true);
			goto loc_201D35C;
			loc_201D354:
			Cycles += CPUTiming.FetchCycles(0x0201D340, 4, true);
			ctx.R3 = Loads.Word(ctx.R4);
			ctx.R0 = 0x2;
			ctx.R0 |= ctx.R3;
			Write32(ctx.R4, ctx.R0);
			loc_201D35C:
			Cycles += CPUTiming.FetchCycles(0x0201D340, 2, true) + CPUTiming.FetchCycles(0x0201D360, 2, true);
			ctx.R3 = Loads.Halfword(ctx.R6 + 0x1E);
			ctx.R0 = 0x8;
			uint temp_31 = ctx.R0 & ctx.R3;
			ctx.Z = temp_31 == 0;
			if (!ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D36E, true);
				// Control bit 3 set means the third block is absent: status bit 4 is set, then
				// execution falls into the block that sets bit 8.
				goto loc_201D36E;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D360, 5, true);
			ctx.R0 = Loads.Word(ctx.R1);
			Write32(ctx.R4 + 0x24, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R1 + 0x4);
			// Last optional block, so the cursor is not advanced.
			Write32(ctx.R4 + 0x28, ctx.R0);
			Cycles += CPUTiming.JumpCycles(0x0201D376, true);
			goto loc_201D376;
			loc_201D36E:
			Cycles += CPUTiming.FetchCycles(0x0201D360, 4, true);
			ctx.R1 = Loads.Word(ctx.R4);
			ctx.R0 = 0x4;
			ctx.R0 |= ctx.R1;
			Write32(ctx.R4, ctx.R0);
			// Both paths reach this point, so status bit 8 is set whenever control bit 0 was set.
			loc_201D376:
			Cycles += CPUTiming.FetchCycles(0x0201D360, 4, true);
			ctx.R1 = Loads.Word(ctx.R4);
			ctx.R0 = 0x8;
			ctx.R0 |= ctx.R1;
			Write32(ctx.R4, ctx.R0);
			loc_201D37E:
			Cycles += CPUTiming.FetchCycles(0x0201D360, 1, true) + CPUTiming.FetchCycles(0x0201D380, 3, true);
			// R7 = word +8 of the structure at object+4. The call is made only when this is
			// nonzero and the bitmap at +0x3C of that structure has the index's bit set.
			ctx.R3 = Loads.Word(ctx.R5 + 0x4);
			ctx.R7 = Loads.Word(ctx.R3 + 0x8);
			uint temp_32 = ctx.R7;
			uint temp_33 = 0x0;
			uint temp_34 = temp_32 - temp_33;
			ctx.Z = temp_34 == 0;
			ctx.C = temp_32 >= temp_33;
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D3A2, true);
				goto loc_201D3A2;
			}
			Cycles += 1 + CPUTiming.FetchCycles(0x0201D380, 10, true);
			ctx.R0 = 0x1F;
			ctx.R0 &= ctx.R2;
			ctx.R1 = 0x1;
			ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFF);
			ctx.R0 = ctx.R2 >> 5;
			ctx.R0 <<= 0x2;
			ctx.R0 = ctx.R3 + ctx.R0;
			ctx.R0 = Loads.Word(ctx.R0 + 0x3C);
			uint temp_35 = ctx.R0 & ctx.R1;
			ctx.Z = temp_35 == 0;
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D3A2, true);
				goto loc_201D3A2;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D380, 3, true) + CPUTiming.FetchCycles(0x0201D3A0, 1, true);
			ctx.R3 = Loads.Word(ctx.R3 + 0xC);
			ctx.R0 = ctx.R4;
			uint temp_36 = ctx.R7;
			uint temp_37 = 0x0;
			uint temp_38 = temp_36 + temp_37;
			ctx.N = (int)temp_38 < 0;
			ctx.Z = temp_38 == 0;
			ctx.C = temp_38 < temp_36;
			// Acts like adds r1, r7, #0: R1 = R7 with N and Z from R7. C and V always end up
			// false, since nothing is added.
			ctx.V = (int)((temp_36 ^ temp_38) & (temp_37 ^ temp_38)) < 0;
			ctx.R1 = temp_38;
			uint temp_39 = ctx.R3;
			// The odd return address marks a Thumb return to 0x0201D3A2.
			ctx.R14 = 0x0201D3A3;
			Cycles += CPUTiming.JumpCycles(temp_39, (temp_39 & 1) != 0);
			ctx.R14 = 0x0201D3A3;
			Recomp.LookupFunc(temp_39)(ctx);
			// If the runtime is unwinding and cannot resume at 0x0201D3A2, this returns at once
			// and skips the rest of the function.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201D3A2)) return;
			loc_201D3A2:
			Cycles += CPUTiming.FetchCycles(0x0201D3A0, 4, true);
			ctx.R1 = Loads.Word(ctx.R4);
			ctx.R0 = 0x18;
			// Status bits 0x8 or 0x10 select copying four more source fields into record
			// +0x2C..+0x37. Of the two, this function itself sets only 0x8.
			uint temp_40 = ctx.R0 & ctx.R1;
			ctx.Z = temp_40 == 0;
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D3BA, true);
				goto loc_201D3BA;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D3A0, 8, true);
			ctx.R0 = Loads.Halfword(ctx.R6 + 0x20);
			Write16(ctx.R4 + 0x2C, (ushort)ctx.R0);
			ctx.R0 = Loads.Halfword(ctx.R6 + 0x22);
			Write16(ctx.R4 + 0x2E, (ushort)ctx.R0);
			ctx.R0 = Loads.Word(ctx.R6 + 0x24);
			Write32(ctx.R4 + 0x30, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R6 + 0x28);
			Write32(ctx.R4 + 0x34, ctx.R0);
			// Every path ends here, storing the chosen record as current at object+0xB0 and
			// replacing the inline-slot address stored earlier.
			loc_201D3BA:
			Cycles += CPUTiming.FetchCycles(0x0201D3A0, 3, true) + CPUTiming.FetchCycles(0x0201D3C0, 5, true);
			ctx.R0 = ctx.R5;
			uint temp_41 = ctx.R0;
			uint temp_42 = 0xB0;
			uint temp_43 = temp_41 + temp_42;
			ctx.V = (int)((temp_41 ^ temp_43) & (temp_42 ^ temp_43)) < 0;
			ctx.R0 = temp_43;
			Write32(ctx.R0, ctx.R4);
			ctx.R1 = 0x1F;
			ctx.R0 = Loads.Word(ctx.R4 + 0xC);
			// 0x1F << 16 = 0x001F0000, i.e. bits 16-20. C gets bit 16 of 0x1F, which is 0.
			uint temp_44 = ctx.R1 << 16;
			ctx.C = (ctx.R1 & 0x10000) != 0;
			ctx.R1 = temp_44;
			uint temp_45 = ctx.R1 & ctx.R0;
			ctx.Z = temp_45 == 0;
			// If bits 16-20 of record word +0xC are all zero, the object's flag bit 2 is set and
			// the function returns without register writes or the second call.
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D41A, true);
				goto loc_201D41A;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D3C0, 4, true);
			ctx.R2 = Loads.Word(ctx.R4);
			ctx.R1 = 0x20;
			uint temp_46 = ctx.R1 & ctx.R2;
			ctx.Z = temp_46 == 0;
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D3D8, true);
				goto loc_201D3D8;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D3C0, 3, true);
			Cycles += CPUTiming.ReadWordCycles(0x0201D430);
			// Clears bits 16-20 of record word +0xC. For example, 0x00150003 becomes 0x00000003.
			ctx.R1 = 0xFFE0FFFF;
			ctx.R0 &= ctx.R1;
			Write32(ctx.R4 + 0xC, ctx.R0);
			loc_201D3D8:
			Cycles += CPUTiming.FetchCycles(0x0201D3C0, 4, true) + CPUTiming.FetchCycles(0x0201D3E0, 5, true);
			ctx.R2 = Loads.Word(ctx.R5 + 0x8);
			ctx.R0 = 0x2;
			// Flag bit 2 is cleared here and set only on the zero-bits path, so after either path
			// it shows whether bits 16-20 were zero.
			ctx.R2 &= ~ctx.R0;
			ctx.R1 = 0x1;
			ctx.R1 <<= 0x8;
			uint temp_47 = ctx.R2;
			uint temp_48 = 0x0;
			uint temp_49 = temp_47 + temp_48;
			ctx.C = temp_49 < temp_47;
			ctx.V = (int)((temp_47 ^ temp_49) & (temp_48 ^ temp_49)) < 0;
			ctx.R0 = temp_49;
			Write32(ctx.R5 + 0x8, ctx.R2);
			uint temp_50 = ctx.R0 & ctx.R1;
			ctx.N = (int)temp_50 < 0;
			ctx.Z = temp_50 == 0;
			// Object flag 0x100 set skips the register writes and the second call.
			if (!ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D422, true);
				goto loc_201D422;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D3E0, 11, true) + CPUTiming.FetchCycles(0x0201D400, 8, true);
			Cycles += CPUTiming.ReadWordCycles(0x0201D434);
			ctx.R2 = 0x00293130;
			Cycles += CPUTiming.ReadWordCycles(0x0201D438);
			ctx.R0 = 0x04000400;
			// Seven writes go to the same address in a fixed order: constant word, record words
			// +4, +8, +0xC, constant 0x2B2A, then record words +0x10 and +0x14. Reordering them
			// changes what the register receives.
			Write32(ctx.R0, ctx.R2);
			ctx.R2 = Loads.Word(ctx.R4 + 0x4);
			Write32(ctx.R0, ctx.R2);
			ctx.R2 = Loads.Word(ctx.R4 + 0x8);
			Write32(ctx.R0, ctx.R2);
			ctx.R2 = Loads.Word(ctx.R4 + 0xC);
			Write32(ctx.R0, ctx.R2);
			Cycles += CPUTiming.ReadWordCycles(0x0201D43C);
			ctx.R2 = 0x2B2A;
			Write32(ctx.R0, ctx.R2);
			ctx.R2 = Loads.Word(ctx.R4 + 0x10);
			Write32(ctx.R0, ctx.R2);
			ctx.R2 = Loads.Word(ctx.R4 + 0x14);
			Write32(ctx.R0, ctx.R2);
			ctx.R2 = Loads.Word(ctx.R4);
			ctx.R0 = 0x18;
			uint temp_51 = ctx.R0 & ctx.R2;
			ctx.N = (int)temp_51 < 0;
			ctx.Z = temp_51 == 0;
			// The second call is made only when status bits 0x8 or 0x10 are set.
			if (ctx.Z)
			{
				Cycles += CPUTiming.JumpCycles(0x0201D422, true);
				goto loc_201D422;
			}
			Cycles += CPUTiming.FetchCycles(0x0201D400, 4, true);
			ctx.R1 += 0x18;
			// 0x100 + 0x18 = 0x118. The object's word there is the function called with R0 =
			// record.
			ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
			uint temp_52 = ctx.R4;
			uint temp_53 = 0x0;
			uint temp_54 = temp_52 + temp_53;
			ctx.N = (int)temp_54 < 0;
			ctx.Z = temp_54 == 0;
			ctx.C = temp_54 < temp_52;
			ctx.V = (int)((temp_52 ^ temp_54) & (temp_53 ^ temp_54)) < 0;
			ctx.R0 = temp_54;
			uint temp_55 = ctx.R1;
			ctx.R14 = 0x0201D419;
			Cycles += CPUTiming.JumpCycles(temp_55, (temp_55 & 1) != 0);
			ctx.R14 = 0x0201D419;
			Recomp.LookupFunc(temp_55)(ctx);
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201D418)) return;
			loc_201D418:
			// pop {r3-r7, pc}
			Cycles += 1 + CPUTiming.FetchCycles(0x0201D400, 1, true);
			// Reads back the six words saved by the prologue, then pops SP past them.
			uint popSp = ctx.R13;
			ctx.R3 = Read32(popSp);
			ctx.R4 = Read32(popSp + 4);
			ctx.R5 = Read32(popSp + 8);
			ctx.R6 = Read32(popSp + 12);
			ctx.R7 = Read32(popSp + 16);
			uint popPc = Read32(popSp + 20);
			Cycles -= CPUTiming.SequentialSaving(popSp, 6, false);
			ctx.R13 = popSp + 24;
			Cycles += CPUTiming.JumpCycles(popPc, (popPc & 1) != 0);
			uint popTarget = popPc & ~1u;
			// A popped PC that isn't the caller's return address is treated as a jump: to one of
			// this function's blocks if it matches one.
			if (popTarget != retAddr)
			{
				switch (popTarget)
				{
					case 0x0201D202: goto loc_201D202;
					case 0x0201D20A: goto loc_201D20A;
					case 0x0201D212: goto loc_201D212;
					case 0x0201D22E: goto loc_201D22E;
					case 0x0201D238: goto loc_201D238;
					case 0x0201D258: goto loc_201D258;
					case 0x0201D260: goto loc_201D260;
					case 0x0201D280: goto loc_201D280;
					case 0x0201D286: goto loc_201D286;
					case 0x0201D2B2: goto loc_201D2B2;
					case 0x0201D2B4: goto loc_201D2B4;
					case 0x0201D2BE: goto loc_201D2BE;
					case 0x0201D2C0: goto loc_201D2C0;
					case 0x0201D2CE: goto loc_201D2CE;
					case 0x0201D336: goto loc_201D336;
					case 0x0201D33C: goto loc_201D33C;
					case 0x0201D354: goto loc_201D354;
					case 0x0201D35C: goto loc_201D35C;
					case 0x0201D36E: goto loc_201D36E;
					case 0x0201D376: goto loc_201D376;
					case 0x0201D37E: goto loc_201D37E;
					case 0x0201D3A2: goto loc_201D3A2;
					case 0x0201D3BA: goto loc_201D3BA;
					case 0x0201D3D8: goto loc_201D3D8;
					case 0x0201D418: goto loc_201D418;
					case 0x0201D41A: goto loc_201D41A;
					case 0x0201D422: goto loc_201D422;
				}
				// Unsigned range test covering 0x0201D1D6 up to 0x0201D43F. A target inside the
				// function that is not a block start raises an error.
				if (popTarget - 0x0201D1D6 < 618)
					throw Recomp.JumpError("FUN_0201D1D4", 0x0201D418, popPc);
				// A target outside the function goes to IndirectJump, then TailJump with the LR
				// captured before it and the expected return address.
				uint savedLr = ctx.R14;
				Recomp.IndirectJump(ctx, popPc);
				Recomp.TailJump(ctx, savedLr, retAddr);
			}
			// The Thumb bit of CPSR is taken from bit 0 of the return address, and all other bits
			// are kept.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPc & 1) << 5), 255);
			return;
			// Reached only when bits 16-20 of the record's word +0xC are zero. Sets object flag
			// bit 2, then returns through the same pop as below.
			loc_201D41A:
			Cycles += CPUTiming.FetchCycles(0x0201D400, 3, true) + CPUTiming.FetchCycles(0x0201D420, 1, true);
			ctx.R1 = Loads.Word(ctx.R5 + 0x8);
			ctx.R0 = 0x2;
			uint temp_56 = ctx.R0 | ctx.R1;
			ctx.N = (int)temp_56 < 0;
			ctx.Z = temp_56 == 0;
			ctx.R0 = temp_56;
			Write32(ctx.R5 + 0x8, ctx.R0);
			// Second copy of the epilogue, used by the early-return paths.
			loc_201D422:
			// pop {r3-r7, pc}
			Cycles += 1 + CPUTiming.FetchCycles(0x0201D420, 1, true);
			popSp = ctx.R13;
			ctx.R3 = Read32(popSp);
			ctx.R4 = Read32(popSp + 4);
			ctx.R5 = Read32(popSp + 8);
			ctx.R6 = Read32(popSp + 12);
			ctx.R7 = Read32(popSp + 16);
			popPc = Read32(popSp + 20);
			Cycles -= CPUTiming.SequentialSaving(popSp, 6, false);
			ctx.R13 = popSp + 24;
			Cycles += CPUTiming.JumpCycles(popPc, (popPc & 1) != 0);
			popTarget = popPc & ~1u;
			if (popTarget != retAddr)
			{
				switch (popTarget)
				{
					case 0x0201D202: goto loc_201D202;
					case 0x0201D20A: goto loc_201D20A;
					case 0x0201D212: goto loc_201D212;
					case 0x0201D22E: goto loc_201D22E;
					case 0x0201D238: goto loc_201D238;
					case 0x0201D258: goto loc_201D258;
					case 0x0201D260: goto loc_201D260;
					case 0x0201D280: goto loc_201D280;
					case 0x0201D286: goto loc_201D286;
					case 0x0201D2B2: goto loc_201D2B2;
					case 0x0201D2B4: goto loc_201D2B4;
					case 0x0201D2BE: goto loc_201D2BE;
					case 0x0201D2C0: goto loc_201D2C0;
					case 0x0201D2CE: goto loc_201D2CE;
					case 0x0201D336: goto loc_201D336;
					case 0x0201D33C: goto loc_201D33C;
					case 0x0201D354: goto loc_201D354;
					case 0x0201D35C: goto loc_201D35C;
					case 0x0201D36E: goto loc_201D36E;
					case 0x0201D376: goto loc_201D376;
					case 0x0201D37E: goto loc_201D37E;
					case 0x0201D3A2: goto loc_201D3A2;
					case 0x0201D3BA: goto loc_201D3BA;
					case 0x0201D3D8: goto loc_201D3D8;
					case 0x0201D418: goto loc_201D418;
					case 0x0201D41A: goto loc_201D41A;
					case 0x0201D422: goto loc_201D422;
				}
				if (popTarget - 0x0201D1D6 < 618)
					throw Recomp.JumpError("FUN_0201D1D4", 0x0201D422, popPc);
				uint savedLr = ctx.R14;
				Recomp.IndirectJump(ctx, popPc);
				Recomp.TailJump(ctx, savedLr, retAddr);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPc & 1) << 5), 255);
		}
	}
}
