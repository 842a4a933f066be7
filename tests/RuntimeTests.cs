using LibRecomp;
using MetalMax3;
using NTRModern;
using Xunit;
using ARM7Funcs = RecompiledFuncs.ARM7.Funcs;
using ARM7Memory = NTRModern.ARM7.Memory;
using ARM9Funcs = RecompiledFuncs.ARM9.Funcs;
using ARM9Memory = NTRModern.ARM9.Memory;
using ARM9Recomp = LibRecomp.ARM9.Recomp;

namespace Tests;

/// <summary>
/// Runs recompiled routines of parts 001 and 003 through the runtime on memory set up here.
/// </summary>
public class RuntimeTests
{
	// Where the routines under test return to: main memory, where jumps have a cost.
	private const uint CallerReturn = 0x0238_0101;

	public RuntimeTests() => Hardware.Reset(Model.DSLite);

	[Fact]
	public void ARM9RoutineReturnsTheCountOfItsObject()
	{
		// FUN_020763E4 returns the halfword at +0x20 of the word at R0+0x10.
		ARM9Memory.Write32(0x0210_0010, 0x0210_0400);
		ARM9Memory.Write16(0x0210_0420, 0x1234);
		var ctx = new RecompContext(Processor.ARM9) { R0 = 0x0210_0000, R14 = CallerReturn };
		long cycles = NTRModern.ARM9.Scheduler.Cycles;

		ARM9Funcs.FUN_020763E4(ctx);

		Assert.Equal(0x1234u, ctx.R0);
		Assert.True(NTRModern.ARM9.Scheduler.Cycles > cycles);
		// The return through R14 leaves the Thumb bit as R14's bit 0 says.
		Assert.Equal(RecompContext.ThumbBit, ctx.CPSR & RecompContext.ThumbBit);
	}

	[Fact]
	public void ARM9ContextSaveCallsThroughLookupFuncAndALoadReturnsToItsCaller()
	{
		// FUN_020036F8 saves the status word and R0 to R14 in the block at R0, calling the routine
		// at 0x02008130 through LookupFunc to save the divider's registers at +72. FUN_02003744
		// loads such a block and goes on where the save returned, with R0 1. The save here returns
		// to 0x02003368 in FUN_02003340, so the load resumes that routine there, and its epilogue
		// pops R3 to R5 and the return address from the saved stack.
		const uint Block = 0x0210_0000, Stack = 0x0218_0000, SaveReturn = 0x0200_3368, Caller = 0x0238_0200;
		var save = ARM9Funcs.Patches.FUN_020036F8;
		ARM9Funcs.Patches.FUN_020036F8 = ARM9Funcs.Original.FUN_020036F8;
		try
		{
			ARM9Memory.Write32(0x0400_0290, 0x00C0_FFEE);
			var ctx = new RecompContext(Processor.ARM9) { R0 = Block, R4 = 0x44, R13 = Stack, R14 = SaveReturn | 1 };
			ARM9Recomp.Runtime.Run(ctx, 0x0200_36F8);

			Assert.Equal(0u, ctx.R0);
			Assert.Equal(1u, ARM9Memory.Read32(Block + 4));
			Assert.Equal(0x44u, ARM9Memory.Read32(Block + 20));
			Assert.Equal(Stack, ARM9Memory.Read32(Block + 56));
			Assert.Equal(0x00C0_FFEEu, ARM9Memory.Read32(Block + 72));

			// FUN_02003340's frame: R3, R4, R5 and its return address.
			uint[] frame = [0x33, 0x4444, 0x55, Caller | 1];
			for (uint i = 0; i < 4; i++)
				ARM9Memory.Write32(Stack + i * 4, frame[i]);
			ctx = new RecompContext(Processor.ARM9) { R0 = Block, R13 = 0x0217_0000, R14 = Caller | 1 };
			ARM9Recomp.Runtime.Run(ctx, 0x0200_3744);

			Assert.Equal((1u, 0x4444u, 0x55u, Stack + 16), (ctx.R0, ctx.R4, ctx.R5, ctx.R13));
			Assert.False(ARM9Recomp.IsUnwinding);
			Assert.False(ARM9Recomp.HasPendingResume);
		}
		finally
		{
			ARM9Funcs.Patches.FUN_020036F8 = save;
		}
	}

	[Fact]
	public void HostOverlayPatchLoadsOverlay0AndItsSlotsForwardCalls()
	{
		// The overlay header: id 0, RAM address and size, and no static initialisers (+16 = +20).
		const uint Header = 0x0210_0000, Target = 0x0200_3BB8;
		uint[] header = [0, 0x0228_0000, 0x4_0000, 0, 0x0210_0100, 0x0210_0100, 0, 0];
		for (uint i = 0; i < header.Length; i++)
			ARM9Memory.Write32(Header + i * 4, header[i]);
		uint[] slots = [0x0228_0828, 0x0228_0864, 0x0228_08A0, 0x0228_08DC, 0x0228_0918, 0x0228_0954];

		Program.InstallCleanPatches();
		var saved = (ARM9Funcs.Patches.FUN_02006F0C, ARM9Funcs.Patches.FUN_02004A24, ARM9Funcs.Patches.FUN_02003BB8);
		var forwarded = new List<uint>();
		// The two lookups of the overlay's state, which need the game's tables, answer that the
		// overlay has no entry of its own and that it counts as loaded.
		ARM9Funcs.Patches.FUN_02006F0C = ctx => ctx.R0 = 0;
		ARM9Funcs.Patches.FUN_02004A24 = ctx => ctx.R0 = 1;
		try
		{
			var ctx = new RecompContext(Processor.ARM9) { R0 = Header, R13 = 0x0218_0000, R14 = CallerReturn };
			ARM9Funcs.FUN_02007110(ctx);
			Assert.Equal(0x0218_0000u, ctx.R13);
			Assert.Equal(nameof(ARM9Funcs.OV0_FUN_02280990), ARM9Recomp.LookupFunc(0x0228_0990).Method.Name);

			// Each slot calls the routine in R0 with R2 as its argument; the cache flush at
			// 0x02003BB8 stands in as that routine.
			ARM9Funcs.Patches.FUN_02003BB8 = callee => forwarded.Add(callee.R0);
			ctx.R14 = CallerReturn;
			foreach (uint slot in slots)
			{
				(ctx.R0, ctx.R2) = (Target, slot ^ 0xFF);
				ARM9Recomp.LookupFunc(slot)(ctx);
			}
			Assert.Equal(slots.Select(slot => slot ^ 0xFF), forwarded);
			Assert.Equal(CallerReturn, ctx.R14);
		}
		finally
		{
			(ARM9Funcs.Patches.FUN_02006F0C, ARM9Funcs.Patches.FUN_02004A24, ARM9Funcs.Patches.FUN_02003BB8) = saved;
		}
	}

	[Fact]
	public void ARM7RoutineCopiesTwoTriples()
	{
		var ctx = new RecompContext(Processor.ARM7) { R0 = 0x0238_0200, R1 = 0x0238_0300, R2 = 0x0238_0400, R14 = CallerReturn };
		ushort[] first = [0x1111, 0x2222, 0x3333], second = [0x4444, 0x5555, 0x6666];
		for (uint i = 0; i < 3; i++)
		{
			ARM7Memory.Write16(0x0238_0300 + i * 2, first[i]);
			ARM7Memory.Write16(0x0238_0400 + i * 2, second[i]);
		}

		ARM7Funcs.FUN_027EAC84(ctx);

		ushort[] copied = [.. Enumerable.Range(0, 6).Select(i => ARM7Memory.Read16(0x0238_0200 + (uint)i * 2))];
		Assert.Equal([.. first, .. second], copied);
		Assert.Equal(0x6666u, ctx.R1);
		Assert.False(LibRecomp.ARM7.Recomp.IsUnwinding);
	}

	[Fact]
	public void ARM7RoutineCallsThroughLookupFunc()
	{
		// FUN_037FBC30 counts at the word named by its literal at 0x037FBC74, calls the routine
		// stored at +96 of the block named by the literal at 0x037FBC78, then sets bit 0 of the
		// word named by the literal at 0x037FBC7C.
		const uint Counter = 0x0238_1000, Block = 0x0238_2000, Flags = 0x0238_3000, Callee = 0x027E_AC68;
		ARM7Memory.Write32(0x037F_BC74, Counter);
		ARM7Memory.Write32(0x037F_BC78, Block);
		ARM7Memory.Write32(0x037F_BC7C, Flags);
		ARM7Memory.Write32(Counter, 41);
		ARM7Memory.Write32(Block + 96, Callee);

		var calls = new List<(uint R0, uint R14)>();
		var original = ARM7Funcs.Patches.FUN_027EAC68;
		ARM7Funcs.Patches.FUN_027EAC68 = ctx => calls.Add((ctx.R0, ctx.R14));
		try
		{
			var ctx = new RecompContext(Processor.ARM7) { R13 = 0x0380_FF00, R14 = CallerReturn };
			ARM7Funcs.FUN_037FBC30(ctx);

			Assert.Equal([(42u, 0x037F_BC5Cu)], calls);
			Assert.Equal(42u, ARM7Memory.Read32(Counter));
			Assert.Equal(1u, ARM7Memory.Read32(Flags) & 1);
			Assert.Equal(0x0380_FF00u, ctx.R13);
			Assert.Equal(CallerReturn, ctx.R14);
		}
		finally
		{
			ARM7Funcs.Patches.FUN_027EAC68 = original;
		}
	}

	[Fact]
	public void ARM7InterruptAtARoutineEntryRunsTheHandlerAndComesBack()
	{
		// The handler the game stores at the end of ARM7 WRAM acknowledges VBlank and notes what
		// it was entered with.
		const uint Handler = 0x027E_AC68, IF = 0x0400_0214;
		ARM7Memory.Write32(0x0380_FFFC, Handler);
		ARM7Memory.Write32(0x0400_0208, 1);
		ARM7Memory.Write32(0x0400_0210, (uint)Interrupt.VBlank);
		Hardware.InterruptsOf(Processor.ARM7).Raise(Interrupt.VBlank);
		// The ARM9 is far ahead, so the ARM7 runs its events without waiting for it.
		NTRModern.ARM9.Scheduler.Cycles = 1L << 40;
		NTRModern.ARM7.Scheduler.NextEvent = 0;

		var ctx = new RecompContext(Processor.ARM7);
		ctx.WriteCPSR(0xD2, 1);
		ctx.R13 = 0x0380_FFB0;
		ctx.WriteCPSR(0x1F, 1);
		(ctx.R0, ctx.R1, ctx.R2, ctx.R13, ctx.R14) = (0x0238_0200u, 0x0238_0300u, 0x0238_0400u, 0x0380_FF00u, CallerReturn);
		ARM7Memory.Write16(0x0238_0400 + 4, 0x6666);

		var entries = new List<(uint R0, uint Mode, uint R13, uint R14)>();
		var original = ARM7Funcs.Patches.FUN_027EAC68;
		ARM7Funcs.Patches.FUN_027EAC68 = irq =>
		{
			entries.Add((irq.R0, irq.CPSR & 0x1F, irq.R13, irq.R14));
			ARM7Memory.Write32(IF, (uint)Interrupt.VBlank);
		};
		try
		{
			ARM7Funcs.FUN_027EAC84(ctx);
		}
		finally
		{
			ARM7Funcs.Patches.FUN_027EAC68 = original;
		}

		// IRQ mode with the BIOS's six registers pushed on its stack and R0 the I/O base.
		Assert.Equal([(0x0400_0000u, 0x12u, 0x0380_FFB0u - 24, 0x0000_0290u)], entries);
		Assert.Equal(0x0238_0200u, ARM7Memory.Read32(0x0380_FFB0 - 24));
		// Back in System mode with the routine's registers, which then did its copy.
		Assert.Equal(0x1Fu, ctx.CPSR & 0x1F);
		Assert.Equal((0x0380_FF00u, CallerReturn), (ctx.R13, ctx.R14));
		Assert.Equal(0x6666, ARM7Memory.Read16(0x0238_0200 + 10));
	}
}
