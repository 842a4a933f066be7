using LibRecomp;
using NTRModern;
using Xunit;
using ARM9Funcs = RecompiledFuncs.ARM9.Funcs;
using ARM9Memory = NTRModern.ARM9.Memory;
using ARM9Recomp = LibRecomp.ARM9.Recomp;

namespace Tests;

/// <summary>
/// Runs routines of part 001 through their forwarders, which go through Funcs.Patches, on memory
/// set up here.
/// </summary>
public class Arm9Tests
{
	// A Thumb caller in main memory, where the routines return to.
	private const uint CallerReturn = 0x0238_0101;

	public Arm9Tests() => Hardware.Reset(Model.DSLite);

	[Fact]
	public void ByteCopyCopiesR2BytesAndRestoresItsRegisters()
	{
		// FUN_0200E468 copies R2 bytes from R1 to R0 one at a time, saving R3 and R4 below SP
		// around the loop. The destination is odd, so no access here is aligned.
		const uint Source = 0x0210_0000, Destination = 0x0210_0101, Stack = 0x0218_0000;
		byte[] bytes = [0x11, 0x22, 0x33, 0x44];
		for (uint i = 0; i < bytes.Length; i++)
			ARM9Memory.Write8(Source + i, bytes[i]);
		ARM9Memory.Write8(Destination + 3, 0xEE);
		var ctx = new RecompContext(Processor.ARM9)
		{
			R0 = Destination, R1 = Source, R2 = 3, R3 = 0x3333, R4 = 0x4444, R13 = Stack, R14 = CallerReturn,
		};

		ARM9Funcs.FUN_0200E468(ctx);

		Assert.Equal(
			new byte[] { 0x11, 0x22, 0x33, 0xEE },
			new[] { ARM9Memory.Read8(Destination), ARM9Memory.Read8(Destination + 1), ARM9Memory.Read8(Destination + 2), ARM9Memory.Read8(Destination + 3) });
		Assert.Equal((Destination, Source + 3, 0u), (ctx.R0, ctx.R1, ctx.R2));
		Assert.Equal((0x3333u, 0x4444u, Stack), (ctx.R3, ctx.R4, ctx.R13));
		Assert.Equal((0x3333u, 0x4444u), (ARM9Memory.Read32(Stack - 8), ARM9Memory.Read32(Stack - 4)));
		// The last count compared was zero, and the return keeps R14's Thumb bit.
		Assert.True(ctx.Z);
		Assert.Equal(0x20u, ctx.CPSR & 0x20u);
	}

	[Fact]
	public void RoutineWithNoBodyThrowsNamingIt()
	{
		// FUN_020739E0 is called by several routines but has no recompiled body.
		var ctx = new RecompContext(Processor.ARM9) { R14 = CallerReturn };

		var error = Assert.Throws<NotImplementedException>(() => ARM9Funcs.FUN_020739E0(ctx));

		Assert.Contains("FUN_020739E0", error.Message);
	}

	[Fact]
	public void StatusPollGivesUpAfter120Passes()
	{
		// From 0x020455C4, FUN_02045210 polls until the word at 0x021324D0 + 56 or one of the two
		// low bits of the halfword at 0x0212919A is set, calling FUN_020249A8 between polls, and
		// gives up after 120 passes. Neither is ever set here. FUN_020CCAA0(39, 0, 0, 16), the
		// first call after the loop, ends the run.
		int polls = 0;
		(uint, uint, uint, uint)? next = null;
		var saved = (ARM9Funcs.Patches.FUN_020249A8, ARM9Funcs.Patches.FUN_020CCAA0);
		ARM9Funcs.Patches.FUN_020249A8 = _ => Assert.True(++polls <= 1000, "The poll never gives up.");
		ARM9Funcs.Patches.FUN_020CCAA0 = ctx =>
		{
			next = (ctx.R0, ctx.R1, ctx.R2, ctx.R3);
			ARM9Recomp.ReturnFromException(ctx, CallerReturn);
		};
		try
		{
			var ctx = new RecompContext(Processor.ARM9) { R7 = 0, R13 = 0x0218_0000, R14 = CallerReturn };
			ARM9Recomp.Runtime.Run(ctx, 0x0204_55C4);

			Assert.Equal(120, polls);
			Assert.Equal((39u, 0u, 0u, 16u), next);
		}
		finally
		{
			(ARM9Funcs.Patches.FUN_020249A8, ARM9Funcs.Patches.FUN_020CCAA0) = saved;
		}
	}

	[Fact]
	public void ResumeAfterACallGoesOnWhereTheCallReturns()
	{
		// FUN_02057784 pushes R4 to R6 and its return address, calls FUN_01FF9A60, then advances
		// the position word at R4+4 by R5 and returns R5. A thread switched out in the callee
		// resumes at the call's return point, 0x02057798, with the pushed frame on its stack.
		const uint Record = 0x0210_0000, Stack = 0x0218_0000;
		ARM9Memory.Write32(Record + 4, 0x100);
		uint[] frame = [0x44, 0x55, 0x66, CallerReturn];
		for (uint i = 0; i < frame.Length; i++)
			ARM9Memory.Write32(Stack + i * 4, frame[i]);
		int calls = 0;
		var saved = ARM9Funcs.Patches.FUN_01FF9A60;
		ARM9Funcs.Patches.FUN_01FF9A60 = _ => calls++;
		try
		{
			var ctx = new RecompContext(Processor.ARM9) { R4 = Record, R5 = 24, R13 = Stack, R14 = CallerReturn };
			ARM9Recomp.Runtime.Run(ctx, 0x0205_7798);

			Assert.Equal(0x118u, ARM9Memory.Read32(Record + 4));
			Assert.Equal((24u, 0x44u, 0x55u, 0x66u, Stack + 16), (ctx.R0, ctx.R4, ctx.R5, ctx.R6, ctx.R13));
			Assert.Equal(0, calls);
		}
		finally
		{
			ARM9Funcs.Patches.FUN_01FF9A60 = saved;
		}
	}

	[Fact]
	public void ResumeAtTheSecondCallsReturnMakesTheLastTwoCalls()
	{
		// FUN_02025F58 pushes R4 and its return address and inserts four keys through
		// FUN_0202583C, which counts its entries at 0x0212824C. A thread switched out in the second
		// call resumes at its return point, 0x02025F6C, and inserts the last two keys.
		const uint Stack = 0x0218_0000, Count = 0x0212_824C;
		ARM9Memory.Write32(Stack, 0x44);
		ARM9Memory.Write32(Stack + 4, CallerReturn);
		var ctx = new RecompContext(Processor.ARM9) { R13 = Stack, R14 = CallerReturn };

		ARM9Recomp.Runtime.Run(ctx, 0x0202_5F6C);

		Assert.Equal((2u, 0x44u, Stack + 8), (ARM9Memory.Read32(Count), ctx.R4, ctx.R13));
	}

	[Fact]
	public void ClosingTheListReleasesAll33Entries()
	{
		// FUN_02041C18 keeps 33 entry pointers at SP+600 of its 732-byte frame. From 0x0204246C it
		// hands each nonzero one to FUN_02026CE8, then returns R4 and pops R4 to R7 and its return
		// address from above the frame.
		const uint Frame = 0x0218_0000;
		uint[] entries = [.. Enumerable.Range(0, 33).Select(i => i % 8 == 0 ? 0x0220_0000u + (uint)i * 0x40 : 0u)];
		for (uint i = 0; i < entries.Length; i++)
			ARM9Memory.Write32(Frame + 600 + i * 4, entries[i]);
		uint[] saved = [0x44, 0x55, 0x66, 0x77, CallerReturn];
		for (uint i = 0; i < saved.Length; i++)
			ARM9Memory.Write32(Frame + 732 + i * 4, saved[i]);
		var released = new List<uint>();
		var release = ARM9Funcs.Patches.FUN_02026CE8;
		ARM9Funcs.Patches.FUN_02026CE8 = ctx => released.Add(ctx.R0);
		try
		{
			var ctx = new RecompContext(Processor.ARM9) { R4 = 7, R13 = Frame, R14 = CallerReturn };
			ARM9Recomp.Runtime.Run(ctx, 0x0204_246C);

			Assert.Equal(entries.Where(entry => entry != 0), released);
			Assert.Equal((7u, 0x44u, 0x77u, Frame + 752), (ctx.R0, ctx.R4, ctx.R7, ctx.R13));
		}
		finally
		{
			ARM9Funcs.Patches.FUN_02026CE8 = release;
		}
	}

	[Fact]
	public void TableCheckIsSetOnlyWhenTheHelperFindsNothing()
	{
		// FUN_0207BCE4 with R1 = 1 reads the byte at +0x1A of entry R2 (20 bytes each) of the table
		// at R0. Unless it is 100, FUN_02076A18 decides: the result is 1 only when that returns 0.
		const uint Table = 0x0210_0000;
		ARM9Memory.Write8(Table + 20 + 0x1A, 50);
		uint found = 0;
		var saved = ARM9Funcs.Patches.FUN_02076A18;
		ARM9Funcs.Patches.FUN_02076A18 = ctx => ctx.R0 = found;
		try
		{
			uint Check()
			{
				var ctx = new RecompContext(Processor.ARM9) { R0 = Table, R1 = 1, R2 = 1, R13 = 0x0218_0000, R14 = CallerReturn };
				ARM9Funcs.FUN_0207BCE4(ctx);
				return ctx.R0;
			}

			Assert.Equal(1u, Check());
			found = 3;
			Assert.Equal(0u, Check());
		}
		finally
		{
			ARM9Funcs.Patches.FUN_02076A18 = saved;
		}
	}

	[Fact]
	public void SearchReturnsToAnArmCallerInArmState()
	{
		// FUN_0205BDBC keeps the key R1 in R14 while it searches, and its closing ldmia reloads
		// R14 with the return address. With no table (null at R0+0x34) it returns 0 at once.
		const uint Owner = 0x0210_0000, ArmReturn = 0x0238_0100;
		var ctx = new RecompContext(Processor.ARM9) { R0 = Owner, R1 = 7, R13 = 0x0218_0000, R14 = ArmReturn };
		ctx.WriteCPSR(ctx.CPSR | RecompContext.ThumbBit, 1);

		ARM9Funcs.FUN_0205BDBC(ctx);

		Assert.Equal((0u, ArmReturn), (ctx.R0, ctx.R14));
		Assert.Equal(0u, ctx.CPSR & RecompContext.ThumbBit);
	}

	[Fact]
	public void NegativeIndexCountsBackFromTheEndOfTheTable()
	{
		// FUN_020AF3BC with code 0x8000010 and bit 26 set in the data word reads the byte at +0x1C
		// of entry [data+4] of the table whose size is at +20, then hands it to FUN_020A89F4.
		const uint Command = 0x0210_0000, Data = 0x0210_0100, Table = 0x0210_0200;
		ARM9Memory.Write32(Command, 0x0800_0010);
		ARM9Memory.Write32(Command + 4, Table);
		ARM9Memory.Write32(Data, 0x0400_0000);
		ARM9Memory.Write32(Data + 4, unchecked((uint)-1));
		ARM9Memory.Write32(Table + 20, 4);
		ARM9Memory.Write8(Table + 0x1C + 3, 33);
		uint handed = 0;
		var saved = ARM9Funcs.Patches.FUN_020A89F4;
		ARM9Funcs.Patches.FUN_020A89F4 = ctx => handed = ctx.R1;
		try
		{
			var ctx = new RecompContext(Processor.ARM9) { R1 = Command, R2 = Data, R13 = 0x0218_0000, R14 = CallerReturn };
			ARM9Funcs.FUN_020AF3BC(ctx);

			Assert.Equal((1u, 33u), (ctx.R0, handed));
		}
		finally
		{
			ARM9Funcs.Patches.FUN_020A89F4 = saved;
		}
	}

	[Fact]
	public void SecondPositionPathCallsTheObjectsOwnMethod()
	{
		// FUN_020C7238 sets the object's table to 0x0210D488. With the flag in R3 and both lookups
		// nonzero, it calls the method at +12 of that table on the object.
		const uint Object = 0x0210_0000, Lookup = 0x0210_0600, Method = 0x023F_0001;
		ARM9Memory.Write32(0x0210_D488 + 12, Method);
		uint self = 0;
		ARM9Recomp.RegisterOverlayFunc(Method, ctx =>
		{
			self = ctx.R0;
			throw new OperationCanceledException();
		});
		var saved = (ARM9Funcs.Patches.FUN_020C5040, ARM9Funcs.Patches.FUN_02098988, ARM9Funcs.Patches.FUN_020C42D0, ARM9Funcs.Patches.FUN_02095118);
		(ARM9Funcs.Patches.FUN_020C5040, ARM9Funcs.Patches.FUN_020C42D0, ARM9Funcs.Patches.FUN_02095118) = (_ => { }, _ => { }, _ => { });
		ARM9Funcs.Patches.FUN_02098988 = ctx => ctx.R0 = Lookup;
		try
		{
			var ctx = new RecompContext(Processor.ARM9) { R0 = Object, R1 = 0x0210_0400, R3 = 1, R13 = 0x0218_0000, R14 = CallerReturn };
			Assert.Throws<OperationCanceledException>(() => ARM9Funcs.FUN_020C7238(ctx));

			Assert.Equal(Object, self);
		}
		finally
		{
			(ARM9Funcs.Patches.FUN_020C5040, ARM9Funcs.Patches.FUN_02098988, ARM9Funcs.Patches.FUN_020C42D0, ARM9Funcs.Patches.FUN_02095118) = saved;
		}
	}

	[Fact]
	public void ClearingZeroesTheWhole512ByteBlock()
	{
		// FUN_02001C8C stores four zero words 32 times through R0, moving R0 on after each store.
		const uint Block = 0x0210_0000;
		for (uint i = 0; i <= 512; i += 4)
			ARM9Memory.Write32(Block + i, 0xFFFF_FFFF);
		var ctx = new RecompContext(Processor.ARM9) { R0 = Block, R14 = CallerReturn };

		ARM9Funcs.FUN_02001C8C(ctx);

		Assert.Equal((0u, 0u, Block + 512), (ARM9Memory.Read32(Block + 16), ARM9Memory.Read32(Block + 508), ctx.R0));
		Assert.Equal(0xFFFF_FFFFu, ARM9Memory.Read32(Block + 512));
	}

	[Fact]
	public void StreamPositionStaysWithinItsLimit()
	{
		// A stream holds its data pointer at +0, its limit in bits at +4 and the bit position at +8.
		const uint Stream = 0x0210_0000, Data = 0x0210_0100, Buffer = 0x0210_0200;
		ARM9Memory.Write32(Stream, Data);
		ARM9Memory.Write32(Stream + 4, 12);
		ARM9Memory.Write32(Stream + 8, 4);
		ARM9Memory.Write8(Data, 0xA5);
		ARM9Memory.Write8(Data + 1, 0xF0);

		// FUN_020C98C8 refuses an absolute (origin 0) position below zero.
		var ctx = new RecompContext(Processor.ARM9) { R0 = Stream, R1 = unchecked((uint)-1), R2 = 0, R14 = CallerReturn };
		ARM9Funcs.FUN_020C98C8(ctx);
		Assert.Equal(4u, ARM9Memory.Read32(Stream + 8));

		// FUN_020C98F0 copies 8 bits from position 4, which ends right at the limit: bits 4 to 11.
		ctx = new RecompContext(Processor.ARM9) { R0 = Stream, R1 = 8, R2 = Buffer, R13 = 0x0218_0000, R14 = CallerReturn };
		ARM9Funcs.FUN_020C98F0(ctx);
		Assert.Equal(((byte)0x5F, 12u), (ARM9Memory.Read8(Buffer), ARM9Memory.Read32(Stream + 8)));
	}

	[Fact]
	public void ArcsineOfOneIsHalfPi()
	{
		// FUN_02013530 takes the double in R0 (low word) and R1 (high word) and returns its
		// arcsine the same way. At exactly 1.0 it scales x by the two halves of pi/2.
		var ctx = new RecompContext(Processor.ARM9) { R0 = 0, R1 = 0x3FF0_0000, R13 = 0x0218_0000, R14 = CallerReturn };

		ARM9Funcs.FUN_02013530(ctx);

		Assert.Equal(Math.PI / 2, BitConverter.UInt64BitsToDouble((ulong)ctx.R1 << 32 | ctx.R0));
	}

	[Fact]
	public void ReturnKeepsTheInterruptDisableBits()
	{
		// FUN_0200C4D0 returns through R14. A return sets only the Thumb bit from the return
		// address; IRQs and FIQs stay disabled.
		var ctx = new RecompContext(Processor.ARM9) { R14 = CallerReturn };
		ctx.WriteCPSR(ctx.CPSR | RecompContext.IRQDisable | RecompContext.FIQDisable, 1);

		ARM9Funcs.FUN_0200C4D0(ctx);

		Assert.Equal(RecompContext.IRQDisable | RecompContext.FIQDisable | RecompContext.ThumbBit, ctx.CPSR & 0xE0u);
	}

	[Fact]
	public void DigitsPastThe32ndRoundOnlyFromFiveUp()
	{
		// FUN_02012544 keeps 32 digits of the string at R1 and calls FUN_02012370 to round up
		// when the first dropped character is '5' or more.
		const uint Record = 0x0210_0000, Text = 0x0210_0100;
		int roundings = 0;
		var saved = ARM9Funcs.Patches.FUN_02012370;
		ARM9Funcs.Patches.FUN_02012370 = _ => roundings++;
		try
		{
			foreach (char dropped in "37")
			{
				byte[] text = [.. Enumerable.Repeat((byte)'1', 32), (byte)dropped, 0];
				for (uint i = 0; i < text.Length; i++)
					ARM9Memory.Write8(Text + i, text[i]);
				var ctx = new RecompContext(Processor.ARM9) { R0 = Record, R1 = Text, R13 = 0x0218_0000, R14 = CallerReturn };
				ARM9Funcs.FUN_02012544(ctx);
			}

			Assert.Equal(1, roundings);
			Assert.Equal((32u, 1u), ((uint)ARM9Memory.Read8(Record + 4), (uint)ARM9Memory.Read8(Record + 36)));
		}
		finally
		{
			ARM9Funcs.Patches.FUN_02012370 = saved;
		}
	}

	[Fact]
	public void CheckReportsZeroWhenTheFoundEntryHasItsWordSet()
	{
		// FUN_02036E7C returns 1 when FUN_020BDC98 finds nothing or the word at [[found+40]+224] is
		// zero, and 0 when both are set.
		const uint Found = 0x0210_0000, Inner = 0x0210_0100;
		ARM9Memory.Write32(Found + 40, Inner);
		var saved = (ARM9Funcs.Patches.FUN_020A532C, ARM9Funcs.Patches.FUN_02032D04, ARM9Funcs.Patches.FUN_020BDC98, ARM9Funcs.Patches.FUN_020A4490);
		ARM9Funcs.Patches.FUN_020A532C = _ => { };
		ARM9Funcs.Patches.FUN_02032D04 = _ => { };
		ARM9Funcs.Patches.FUN_020BDC98 = ctx => ctx.R0 = Found;
		ARM9Funcs.Patches.FUN_020A4490 = _ => { };
		try
		{
			uint Check()
			{
				var ctx = new RecompContext(Processor.ARM9) { R13 = 0x0218_0000, R14 = CallerReturn };
				ARM9Funcs.FUN_02036E7C(ctx);
				return ctx.R0;
			}

			Assert.Equal(1u, Check());
			ARM9Memory.Write32(Inner + 224, 5);
			Assert.Equal(0u, Check());
		}
		finally
		{
			(ARM9Funcs.Patches.FUN_020A532C, ARM9Funcs.Patches.FUN_02032D04, ARM9Funcs.Patches.FUN_020BDC98, ARM9Funcs.Patches.FUN_020A4490) = saved;
		}
	}

	[Fact]
	public void ListWalkSetsTheLow24BitsOfEachEntrysWord()
	{
		// FUN_02003990 takes entries from FUN_02003098 while the word at owner+0x88 is nonzero,
		// clears each entry's word at +8, keeps the top byte of its word at +0xC and sets the rest.
		const uint Owner = 0x0210_0000, Entry = 0x0210_0100;
		ARM9Memory.Write32(Owner + 0x88, 1);
		ARM9Memory.Write32(Entry + 8, 7);
		ARM9Memory.Write32(Entry + 0xC, 0x1234_5678);
		var saved = (ARM9Funcs.Patches.FUN_02003098, ARM9Funcs.Patches.FUN_02003494);
		ARM9Funcs.Patches.FUN_02003098 = ctx =>
		{
			ARM9Memory.Write32(Owner + 0x88, 0);
			ctx.R0 = Entry;
		};
		ARM9Funcs.Patches.FUN_02003494 = _ => { };
		try
		{
			var ctx = new RecompContext(Processor.ARM9) { R0 = Owner, R13 = 0x0218_0000, R14 = CallerReturn };
			ARM9Funcs.FUN_02003990(ctx);

			Assert.Equal((0u, 0x12FF_FFFFu), (ARM9Memory.Read32(Entry + 8), ARM9Memory.Read32(Entry + 0xC)));
		}
		finally
		{
			(ARM9Funcs.Patches.FUN_02003098, ARM9Funcs.Patches.FUN_02003494) = saved;
		}
	}

	[Fact]
	public void ThumbRoutinesReturnToAnArmCallerInArmStateAfterTheirCalls()
	{
		// FUN_0201B944, FUN_020A1FA0 and FUN_0202BE24 are Thumb routines that return with
		// pop {..., pc}, which leaves R14 at the odd link of their last call. The state they
		// return in comes from the popped address.
		const uint Params = 0x0210_0000, Tile = 0x0210_0100, Object = 0x0210_0200, Table = 0x0210_0300, Holder = 0x0210_0400;
		const uint Method = 0x023F_0101, ArmReturn = 0x0238_0100;
		// FUN_0201B944 draws one 4-bit pixel at column 0, row 0 of the tile; FUN_0201C074 reads it
		// from the stream as 0, which leaves the tile as it was.
		uint[] block = [Tile, 0x0210_0180, 0, 0, 1, 1, 32, 4, 4, 0];
		for (uint i = 0; i < block.Length; i++)
			ARM9Memory.Write32(Params + i * 4, block[i]);
		// FUN_020A1FA0 with the words at +0x88, +0x84, +0xB8 and +0x68 all 0 calls the object's
		// method at +0x18 of its table, then FUN_020C4CC8.
		ARM9Memory.Write32(Object, Table);
		ARM9Memory.Write32(Table + 0x18, Method);
		// FUN_0202BE24 with a null resource in R1 detaches the holder's resource at +68, the
		// object, after calling the method at +12 of its table.
		ARM9Memory.Write32(Holder + 68, Object);
		ARM9Memory.Write32(Table + 12, Method);
		int methodCalls = 0;
		ARM9Recomp.RegisterOverlayFunc(Method, _ => methodCalls++);
		var saved = (ARM9Funcs.Patches.FUN_0201C074, ARM9Funcs.Patches.FUN_020C4CC8);
		ARM9Funcs.Patches.FUN_0201C074 = ctx => ctx.R0 = 0;
		ARM9Funcs.Patches.FUN_020C4CC8 = _ => { };
		try
		{
			foreach (var (routine, r0) in new (Action<RecompContext>, uint)[] { (ARM9Funcs.FUN_0201B944, Params), (ARM9Funcs.FUN_020A1FA0, Object), (ARM9Funcs.FUN_0202BE24, Holder) })
			{
				var ctx = new RecompContext(Processor.ARM9) { R0 = r0, R13 = 0x0218_0000, R14 = ArmReturn };
				ctx.WriteCPSR(ctx.CPSR | RecompContext.ThumbBit, 1);

				routine(ctx);

				Assert.Equal(0x0218_0000u, ctx.R13);
				Assert.Equal(0u, ctx.CPSR & RecompContext.ThumbBit);
			}
			Assert.Equal((2, 0u), (methodCalls, ARM9Memory.Read32(Holder + 68)));
		}
		finally
		{
			(ARM9Funcs.Patches.FUN_0201C074, ARM9Funcs.Patches.FUN_020C4CC8) = saved;
		}
	}

	[Fact]
	public void ElementCountIsTheHalfwordAt0xA0()
	{
		// FUN_0202C600 returns at once when the halfword count at +0xA0 of the object at R0 is 0.
		// Otherwise it calls the method at +40 of the object's table, which returns 12 bytes in
		// R0, and hands each of the count's elements to FUN_0202C598. The halfword after the count
		// is not part of it. On the way it sends the geometry engine commands, which need a matrix
		// mode (MTX_MODE, 0x04000440) and polygon attributes (POLYGON_ATTR, 0x040004A4) set first.
		// It runs untimed, so the events those commands schedule don't wait for the ARM7, which
		// doesn't run here.
		const uint Object = 0x0210_0000, Table = 0x0210_0800, Method = 0x023F_0201, Data = 0x0210_0900;
		ARM9Memory.Write32(Object, Table);
		ARM9Memory.Write32(Table + 40, Method);
		ARM9Memory.Write16(Object + 0xA2, 1);
		int methodCalls = 0, elements = 0;
		ARM9Recomp.RegisterOverlayFunc(Method, ctx =>
		{
			methodCalls++;
			ctx.R0 = Data;
		});
		var saved = (ARM9Funcs.Patches.FUN_0202C06C, ARM9Funcs.Patches.FUN_0202C4A0, ARM9Funcs.Patches.FUN_0202C598);
		ARM9Funcs.Patches.FUN_0202C06C = _ => { };
		ARM9Funcs.Patches.FUN_0202C4A0 = _ => { };
		ARM9Funcs.Patches.FUN_0202C598 = _ => elements++;
		try
		{
			void Run(ushort count)
			{
				ARM9Memory.Write16(Object + 0xA0, count);
				var ctx = new RecompContext(Processor.ARM9) { R0 = Object, R13 = 0x0218_0000, R14 = CallerReturn };
				SystemClock.RunUntimed(Processor.ARM9, () =>
				{
					ARM9Memory.Write32(0x0400_0440, 2);
					ARM9Memory.Write32(0x0400_04A4, 0);
					ARM9Funcs.FUN_0202C600(ctx);
				});
			}

			Run(0);
			Assert.Equal((0, 0), (methodCalls, elements));
			Run(2);
			Assert.Equal((1, 2), (methodCalls, elements));
		}
		finally
		{
			(ARM9Funcs.Patches.FUN_0202C06C, ARM9Funcs.Patches.FUN_0202C4A0, ARM9Funcs.Patches.FUN_0202C598) = saved;
		}
	}
}
