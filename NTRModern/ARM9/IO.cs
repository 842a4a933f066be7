using System;
using static NTRModern.ARM9.Memory;

namespace NTRModern.ARM9;

/// <summary>
/// The ARM9's I/O registers that live outside the 2D engines and the interrupt controller.
/// </summary>
internal static class IO
{
	#region Private state

	/// <summary>
	/// The POSTFLG register. Its bit 0 is set at boot and never cleared.
	/// </summary>
	private static byte _postflg = PostBootFlag;

	/// <summary>
	/// The four DMA Fill registers' contents.
	/// </summary>
	private static readonly uint[] DMAFill = new uint[4];

	#endregion

	#region State

	/// <summary>
	/// Interrupts has to stay declared first: static fields initialise in textual order, and Timers
	/// and DMA are handed it, so moving it below them would hand them null.
	/// </summary>
	public static readonly Interrupts Interrupts = new(Processor.ARM9);
	public static readonly Timers Timers = new(Processor.ARM9, Interrupts);
	public static readonly DMA DMA = new(Processor.ARM9, Interrupts);

	/// <summary>
	/// The EXMEMCNT register, controlling the shared cartridge bus: who owns it, the ARM9's
	/// SRAM wait states and whether accesses may burst.
	/// </summary>
	public static ushort ExternalMemoryControl { get; private set; }

	/// <summary>
	/// The POWCNT1 register, switching off the 3D rendering engine, the geometry engine and engine B.
	/// </summary>
	public static ushort GraphicsPowerControl { get; private set; } = POWCNT1AtBoot;

	#endregion

	#region Graphics power

	/// <summary>
	/// Whether the 3D rendering engine is powered.
	/// </summary>
	public static bool IsRenderingEnginePowered =>
		(GraphicsPowerControl & RenderingEngineEnable) != 0;

	/// <summary>
	/// Whether the geometry engine is powered.
	/// </summary>
	public static bool IsGeometryEnginePowered =>
		(GraphicsPowerControl & GeometryEngineEnable) != 0;

	/// <summary>Whether the given 2D engine is powered.</summary>
	public static bool IsEnginePowered(bool isEngineB) =>
		(GraphicsPowerControl & (isEngineB ? EngineBEnable : EngineAEnable)) != 0;

	#endregion

	#region Bus access

	public static uint Read32(uint address) => Read(address, 4);
	public static ushort Read16(uint address) => (ushort)Read(address, 2);
	public static byte Read8(uint address) => (byte)Read(address, 1);

	public static void Write32(uint address, uint value) => Write(address, 4, value);
	public static void Write16(uint address, ushort value) => Write(address, 2, value);
	public static void Write8(uint address, byte value) => Write(address, 1, value);

	#endregion

	#region Reset

	/// <summary>
	/// Returns everything to its post-power-on state.
	/// </summary>
	public static void Reset()
	{
		Interrupts.Reset();
		Timers.Reset();
		DMA.Reset();
		ExternalMemoryControl = 0;
		GraphicsPowerControl = POWCNT1AtBoot;
		Array.Clear(DMAFill);
		_postflg = PostBootFlag;
	}

	#endregion

	#region Registers

	private static uint Read(uint address, int size)
	{
		// The value read for the whole register word is shifted right by shift at the end, so a
		// byte or halfword access gets its own part of the word.
		var (register, shift, mask) = IORegisters.Locate(address, size);

		// Registers shared with the other processor are tried first, and a null result falls
		// through to the ARM9-only ones. A guard that fails on mask means the access touches bytes
		// with no register behind them, so it reaches the throw.
		return (IORegisters.Read(Processor.ARM9, register, size, mask) ?? register switch
		{
			< 0x70 and not DISPSTAT =>
				Engine2D.A.Read(register, mask),
			>= EngineBRegisters and < EngineBRegisters + 0x70 =>
				Engine2D.B.Read(register - EngineBRegisters, mask),
			>= RenderingEngine.RegistersStart and < RenderingEngine.RegistersEnd =>
				RenderingEngine.Read(register, mask),
			>= GeometryEngine.RegistersStart and < GeometryEngine.RegistersEnd =>
				GeometryEngine.Read(register),

			>= DMAFill0 and <= DMAFill3 =>
				DMAFill[(int)(register - DMAFill0) / 4],

			EXMEMCNT when ((mask & ~0xFFFFu) == 0) =>
				ExternalMemoryControl,

			VRAMCNT_E when ((mask & 0xFF_FF_FF) == 0) =>
				(uint)SharedWRAM.WRAMCNT << 24,

			DIVCNT =>
				Maths.DIVCNT,
			DIV_NUMER =>
				(uint)Maths.DIV_NUMER,
			DIV_NUMER + 4 =>
				(uint)(Maths.DIV_NUMER >> 32),
			DIV_DENOM =>
				(uint)Maths.DIV_DENOM,
			DIV_DENOM + 4 =>
				(uint)(Maths.DIV_DENOM >> 32),
			DIV_RESULT =>
				(uint)Maths.DIV_RESULT,
			DIV_RESULT + 4 =>
				(uint)(Maths.DIV_RESULT >> 32),
			DIVREM_RESULT =>
				(uint)Maths.DIVREM_RESULT,
			DIVREM_RESULT + 4 =>
				(uint)(Maths.DIVREM_RESULT >> 32),
			SQRTCNT =>
				Maths.SQRTCNT,
			SQRT_RESULT =>
				Maths.SQRT_RESULT,
			SQRT_PARAM =>
				(uint)Maths.SQRT_PARAM,
			SQRT_PARAM + 4 =>
				(uint)(Maths.SQRT_PARAM >> 32),

			POSTFLG =>
				_postflg,

			POWCNT1 when ((mask & 0xFF_FF_00_00) == 0) =>
				GraphicsPowerControl,

			_ => throw IORegisters.Unsupported(Processor.ARM9, "read", address, size)
		}) >> shift;
	}

	private static void Write(uint address, int size, uint value)
	{
		var (register, shift, mask) = IORegisters.Locate(address, size);
		// The value is moved to its place within the register word so it lines up with mask.
		value <<= shift;

		if (IORegisters.Write(Processor.ARM9, register, size, value, mask))
			return;

		switch (register)
		{
			// DISPSTAT lies inside engine A's range but is never passed to it.
			case < 0x70 and not DISPSTAT:
				Engine2D.A.Write(register, value, mask);
				break;

			case >= EngineBRegisters and < EngineBRegisters + 0x70:
				Engine2D.B.Write(register - EngineBRegisters, value, mask);
				break;

			case >= RenderingEngine.RegistersStart and < RenderingEngine.RegistersEnd:
				RenderingEngine.Write(register, value, mask);
				break;

			case >= GeometryEngine.RegistersStart and < GeometryEngine.RegistersEnd:
				GeometryEngine.Write(register, value, mask);
				break;

			// One entry per word, e.g. register 0x0E8 gives (0x0E8 - 0x0E0) / 4 = index 2.
			case >= DMAFill0 and <= DMAFill3:
				DMAFill[(int)(register - DMAFill0) / 4] =
					IORegisters.Merge(DMAFill[(int)(register - DMAFill0) / 4], value, mask);
				break;

			// Only the low halfword exists, and bits outside EXMEMCNTWritable always read back as
			// 0.
			case EXMEMCNT when ((mask & 0xFFFF_0000) == 0):
				ExternalMemoryControl =
					(ushort)((IORegisters.Merge(ExternalMemoryControl, value, mask))
						& EXMEMCNTWritable);
				break;

			case VRAMCNT_A:
				WriteVRAMCNT(0, value, mask);
				break;

			case VRAMCNT_E:
				// This word carries banks 4 to 6 in its low three bytes and WRAMCNT in its top
				// byte. The top byte is masked off so that WriteVRAMCNT doesn't also write it to
				// bank 7.
				WriteVRAMCNT(4, value, mask & 0xFFFFFF);
				if ((mask & 0xFF_00_00_00) != 0)
					SharedWRAM.WriteWRAMCNT((byte)(value >> 24));
				break;

			// Only banks 7 and 8 exist in this word, so writes reaching its upper half throw.
			case VRAMCNT_H when ((mask & 0xFFFF_0000) == 0):
				WriteVRAMCNT(7, value, mask);
				break;

			case DIVCNT:
				Maths.WriteDIVCNT(IORegisters.Merge(Maths.DIVCNT, value, mask));
				break;

			case DIV_NUMER or DIV_NUMER + 4:
				Maths.WriteDIV_NUMER(MergeHalf(Maths.DIV_NUMER, register == DIV_NUMER + 4,
					value, mask));
				break;

			case DIV_DENOM or DIV_DENOM + 4:
				Maths.WriteDIV_DENOM(MergeHalf(Maths.DIV_DENOM, register == DIV_DENOM + 4,
					value, mask));
				break;

			case SQRTCNT:
				Maths.WriteSQRTCNT(IORegisters.Merge(Maths.SQRTCNT, value, mask));
				break;

			case SQRT_PARAM or SQRT_PARAM + 4:
				// The casts between ulong and long keep every bit, so the parameter's top bit
				// survives the merge.
				Maths.WriteSQRT_PARAM((ulong)MergeHalf((long)Maths.SQRT_PARAM,
					register == SQRT_PARAM + 4, value, mask));
				break;

			case POSTFLG when ((mask & 0xFF) != 0):
				// Bit 0 can be set by a write but never cleared, e.g. 1 then a write of 0 stays 1,
				// and a write of 2 gives 3.
				_postflg = (byte)((_postflg & PostBootFlag) | (value & 3));
				break;

			case POWCNT1 when ((mask & 0xFF_FF_00_00) == 0):
				// POWCNT1Writable equals the boot value, so after a reset every writable bit is
				// on.
				GraphicsPowerControl =
					(ushort)((IORegisters.Merge(GraphicsPowerControl, value, mask))
						& POWCNT1Writable);
				break;

			default:
				throw IORegisters.Unsupported(Processor.ARM9, "write", address, size);
		}
	}

	/// <summary>
	/// Writes the VRAM mapping registers which start at the given index, each controlling
	/// one byte of the word a VRAMCNT write carries, starting with the lowest.
	/// </summary>
	private static void WriteVRAMCNT(int firstBank, uint value, uint mask)
	{
		// Only banks whose byte the mask covers are written, e.g. mask 0x0000FF00 writes bank
		// firstBank + 1 alone.
		for (int i = 0; i < 4; i++)
			if (((int)mask & (0xFF << (i * 8))) != 0)
				VRAM.WriteVRAMCNT(firstBank + i, (byte)(value >> (i * 8)));
	}

	/// <summary>
	/// Merges a write into one half of a 64-bit register.
	/// </summary>
	private static long MergeHalf(long current, bool isHigh, uint value, uint mask)
	{
		int shift = isHigh ? 32 : 0;
		uint half = IORegisters.Merge((uint)(current >> shift), value, mask);

		// The other half is kept as it was, e.g. writing 0xAAAAAAAA in full to the high half of
		// 0x11112222_33334444 gives 0xAAAAAAAA_33334444.
		return (current & ~((long)0xFFFFFFFF << shift)) | ((long)half << shift);
	}

	#endregion

	#region Bit masks

	// 2D engines
	private const uint DISPSTAT = 0x004;
	/// <summary>
	/// Engine B's registers sit at this offset from engine A's, and engine B is given the offset
	/// relative to its own start.
	/// </summary>
	private const uint EngineBRegisters = 0x1000;

	// EXMEMCNT
	private const uint EXMEMCNT = 0x204;
	private const uint EXMEMCNTWritable = 0xE8FF;

	// VRAM mapping
	private const uint VRAMCNT_A = 0x240, VRAMCNT_E = 0x244, VRAMCNT_H = 0x248;

	// Hardware divider and square-root engine
	private const uint DIVCNT = 0x280;
	private const uint DIV_NUMER = 0x290;
	private const uint DIV_DENOM = 0x298;
	private const uint DIV_RESULT = 0x2A0;
	private const uint DIVREM_RESULT = 0x2A8;
	private const uint SQRTCNT = 0x2B0;
	private const uint SQRT_RESULT = 0x2B4;
	private const uint SQRT_PARAM = 0x2B8;

	// DMA Fill, performing memory fills
	private const uint DMAFill0 = 0x0E0, DMAFill3 = 0x0EC;

	// Power control
	private const uint POSTFLG = 0x300, POWCNT1 = 0x304;
	private const ushort POWCNT1Writable = 0x820F;
	private const ushort POWCNT1AtBoot = 0x820F;
	private const ushort BothLCDsEnable = 1 << 0;
	private const ushort EngineAEnable = 1 << 1;
	private const ushort RenderingEngineEnable = 1 << 2;
	private const ushort GeometryEngineEnable = 1 << 3;
	private const ushort EngineBEnable = 1 << 9;
	private const ushort DisplaySwap = 1 << 15;
	private const byte PostBootFlag = 1;

	#endregion
}
