using LibRecomp;
using NTRModern;
using Xunit;
using ARM9Funcs = RecompiledFuncs.ARM9.Funcs;
using ARM9Memory = NTRModern.ARM9.Memory;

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
}
