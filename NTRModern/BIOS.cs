using System;
using ARM9Memory = NTRModern.ARM9.Memory;
using ARM7Memory = NTRModern.ARM7.Memory;

namespace NTRModern;

/// <summary>
/// What the two processors' BIOSes do for the game: taking an interrupt (which handler, and
/// whether one is due) and the calls the game makes with SWI. The recompiled code's runtime
/// drives both, as only it can run the game's routines.
/// </summary>
internal static class BIOS
{
	/// <summary>What a BIOS call needs from the code that made it.</summary>
	internal interface IHost
	{
		/// <summary>Takes a pending interrupt in the middle of a wait.</summary>
		void TakeInterrupt();

		/// <summary>Calls a game routine with R0 to R2 and gives back its R0.</summary>
		uint Call(uint address, uint r0, uint r1, uint r2);

		/// <summary>Starts the code again from an address with the boot registers.</summary>
		void Reset(uint address);
	}

	#region Interrupts

	/// <summary>Whether an interrupt is enabled by IME and IE, and requested in IF.</summary>
	public static bool IsInterruptPending(Processor processor) => Hardware.InterruptsOf(processor).IsPending;

	/// <summary>The game's interrupt handler, which it stores at the end of DTCM (ARM9) or of ARM7 WRAM.</summary>
	public static uint InterruptHandler(Processor processor) => Read32(processor, VectorsEnd(processor) - 4);

	/// <summary>
	/// The word where the game's handler sets the bits of the interrupts it handled, for
	/// IntrWait to see, just below the handler's address.
	/// </summary>
	static uint CheckBits(Processor processor) => VectorsEnd(processor) - 8;

	static uint VectorsEnd(Processor processor) =>
		processor == Processor.ARM9 ? ARM9.CP15.DTCMBase + 0x4000 : 0x0381_0000;

	#endregion

	#region Calls

	/// <summary>
	/// Runs the BIOS call <paramref name="number"/>, with R0 to R3 in <paramref name="registers"/>
	/// as its arguments and, where it gives any, its results.
	/// </summary>
	public static void Call(Processor processor, uint number, Span<uint> registers, IHost host)
	{
		switch (number)
		{
			case 0x00: host.Reset(Read32(processor, processor == Processor.ARM9 ? 0x027F_FE24u : 0x027F_FE34u)); break;
			case 0x03: WaitByLoop(processor, registers[0]); break;
			case 0x04: IntrWait(processor, registers[0] != 0, registers[1], host); break;
			case 0x05: IntrWait(processor, true, (uint)Interrupt.VBlank, host); break;
			case 0x06: Halt(processor); break;
			case 0x07 when processor == Processor.ARM7: Halt(processor); break;
			case 0x08 when processor == Processor.ARM7: SoundBias(registers[0] != 0, registers[1]); break;
			case 0x09: Divide(registers); break;
			case 0x0B: CpuSet(processor, registers[0], registers[1], registers[2]); break;
			case 0x0C: CpuFastSet(processor, registers[0], registers[1], registers[2]); break;
			case 0x0D: registers[0] = (uint)Math.Sqrt(registers[0]); break;
			case 0x0E: registers[0] = CRC16(processor, registers[0], registers[1], registers[2]); break;
			// A retail console, not a debugging unit.
			case 0x0F: registers[0] = 0; break;
			case 0x10: BitUnPack(processor, registers[0], registers[1], registers[2]); break;
			case 0x11: registers[0] = Write8(processor, registers[1], LZ77(new MemorySource(processor, registers[0]))); break;
			case 0x12: registers[0] = WriteByCallback(processor, registers, host, LZ77, unitSize: 2); break;
			case 0x13:
				uint treeBuffer = registers[2];
				registers[0] = WriteByCallback(processor, registers, host, source => Huffman(processor, source, treeBuffer), unitSize: 4);
				break;
			case 0x14: registers[0] = Write8(processor, registers[1], RunLength(new MemorySource(processor, registers[0]))); break;
			case 0x15: registers[0] = WriteByCallback(processor, registers, host, RunLength, unitSize: 2); break;
			case 0x1B when processor == Processor.ARM7: registers[0] = PitchTable(registers[0]); break;
			case 0x1C when processor == Processor.ARM7: registers[0] = VolumeTable(registers[0]); break;
			default: throw new NotSupportedException($"The {processor} made BIOS call 0x{number:X2}, which isn't supported.");
		}
	}

	/// <summary>A delay loop of four cycles a turn.</summary>
	static void WaitByLoop(Processor processor, uint count) =>
		SystemClock.CyclesOf(processor) += 4L * (int)count * (processor == Processor.ARM9 ? 1 : SystemClock.BusCycle);

	/// <summary>
	/// Waits for one of the interrupts in <paramref name="flags"/> to be handled: with IME set,
	/// halts, takes each interrupt, and returns once the handler has set one of the flags in the
	/// check word, clearing it. With <paramref name="discardOld"/> the flags already set don't count.
	/// </summary>
	static void IntrWait(Processor processor, bool discardOld, uint flags, IHost host)
	{
		var interrupts = Hardware.InterruptsOf(processor);
		uint address = CheckBits(processor);
		if (discardOld)
			Write32(processor, address, Read32(processor, address) & ~flags);

		while (true)
		{
			interrupts.WriteIME(1);
			uint check = Read32(processor, address);
			if ((check & flags) != 0)
			{
				Write32(processor, address, check & ~flags);
				return;
			}
			SystemClock.Halt(processor, () => interrupts.IsRequested);
			host.TakeInterrupt();
		}
	}

	/// <summary>Halts until an enabled interrupt is requested; the next event check then takes it.</summary>
	internal static void Halt(Processor processor)
	{
		var interrupts = Hardware.InterruptsOf(processor);
		SystemClock.Halt(processor, () => interrupts.IsRequested);
		if (interrupts.IsPending)
			SystemClock.NextEventOf(processor) = SystemClock.CyclesOf(processor);
	}

	/// <summary>Moves SOUNDBIAS a step at a time to 0x200 or to 0, waiting <paramref name="delay"/> loops a step.</summary>
	static void SoundBias(bool raise, uint delay)
	{
		const uint SOUNDBIAS = 0x0400_0504;
		int from = ARM7Memory.Read16(SOUNDBIAS) & 0x3FF, to = raise ? 0x200 : 0;
		ARM7Memory.Write16(SOUNDBIAS, (ushort)to);
		WaitByLoop(Processor.ARM7, (uint)Math.Abs(to - from) * delay);
	}

	/// <summary>Signed division: R0 the quotient, R1 the remainder, R3 the quotient's magnitude.</summary>
	static void Divide(Span<uint> registers)
	{
		int numerator = (int)registers[0], denominator = (int)registers[1];
		if (denominator == 0)
			throw new DivideByZeroException($"The BIOS was asked to divide {numerator} by 0.");
		int quotient = numerator == int.MinValue && denominator == -1 ? int.MinValue : numerator / denominator;
		registers[0] = (uint)quotient;
		registers[1] = (uint)(numerator - quotient * denominator);
		registers[3] = (uint)Math.Abs((long)quotient);
	}

	/// <summary>
	/// Copies or fills (bit 24 of <paramref name="control"/>) a count (bits 0 to 20) of halfwords,
	/// or of words with bit 26.
	/// </summary>
	static void CpuSet(Processor processor, uint source, uint destination, uint control)
	{
		int count = (int)(control & 0x1F_FFFF);
		bool fill = (control & (1 << 24)) != 0;
		if ((control & (1 << 26)) != 0)
		{
			source &= ~3u;
			destination &= ~3u;
			uint value = fill ? Read32(processor, source) : 0;
			for (int i = 0; i < count; i++, destination += 4)
				Write32(processor, destination, fill ? value : Read32(processor, source + (uint)i * 4));
		}
		else
		{
			source &= ~1u;
			destination &= ~1u;
			ushort value = fill ? Read16(processor, source) : (ushort)0;
			for (int i = 0; i < count; i++, destination += 2)
				Write16(processor, destination, fill ? value : Read16(processor, source + (uint)i * 2));
		}
	}

	/// <summary>CpuSet in words only, the count rounded up to a multiple of eight.</summary>
	static void CpuFastSet(Processor processor, uint source, uint destination, uint control)
	{
		uint count = ((control & 0x1F_FFFF) + 7) & ~7u;
		CpuSet(processor, source, destination, count | (control & (1 << 24)) | (1 << 26));
	}

	/// <summary>The CRC-16 (reflected polynomial 0xA001) of a range, carrying on from <paramref name="crc"/>.</summary>
	static uint CRC16(Processor processor, uint crc, uint address, uint length)
	{
		crc &= 0xFFFF;
		for (uint i = 0; i < length; i++)
		{
			crc ^= Read8(processor, address + i);
			for (int bit = 0; bit < 8; bit++)
				crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
		}
		return crc;
	}

	/// <summary>
	/// Widens units of 1, 2, 4 or 8 bits to 1 to 32 bits, adding an offset to each (to zero
	/// units too only with bit 31 of the offset), as the info block at <paramref name="info"/> says:
	/// the source length in bytes, the two widths, and the offset.
	/// </summary>
	static void BitUnPack(Processor processor, uint source, uint destination, uint info)
	{
		int length = Read16(processor, info);
		int sourceWidth = Read8(processor, info + 2), destinationWidth = Read8(processor, info + 3);
		uint offset = Read32(processor, info + 4);
		bool offsetZeros = (offset & (1u << 31)) != 0;
		offset &= 0x7FFF_FFFF;

		uint word = 0;
		int filled = 0;
		for (int i = 0; i < length; i++)
		{
			byte bits = Read8(processor, source + (uint)i);
			for (int shift = 0; shift < 8; shift += sourceWidth)
			{
				uint unit = (uint)(bits >> shift) & ((1u << sourceWidth) - 1);
				if (unit != 0 || offsetZeros)
					unit += offset;
				word |= destinationWidth == 32 ? unit : (unit & ((1u << destinationWidth) - 1)) << filled;
				filled += destinationWidth;
				if (filled >= 32)
				{
					Write32(processor, destination, word);
					destination += 4;
					word = 0;
					filled = 0;
				}
			}
		}
	}

	#endregion

	#region Decompression

	/// <summary>A stream of compressed bytes.</summary>
	interface ISource
	{
		uint Header();
		byte Byte();
		uint Word();
	}

	/// <summary>Compressed data read straight from memory.</summary>
	sealed class MemorySource(Processor processor, uint address) : ISource
	{
		public uint Header() => Word();

		public byte Byte() => Read8(processor, address++);

		public uint Word()
		{
			uint value = Read32(processor, address);
			address += 4;
			return value;
		}
	}

	/// <summary>
	/// Compressed data read through the game's callbacks: a table at R3 of open-and-get-header,
	/// close, get-byte, get-halfword and get-word, each called with the source address (and the
	/// open with the destination and R2's parameter).
	/// </summary>
	sealed class CallbackSource(Span<uint> registers, IHost host, Processor processor) : ISource
	{
		uint _address = registers[0];
		readonly uint _destination = registers[1], _parameter = registers[2], _table = registers[3];

		public uint Header()
		{
			uint header = host.Call(Read32(processor, _table), _address, _destination, _parameter);
			_address += 4;
			return header;
		}

		public byte Byte() => (byte)host.Call(Read32(processor, _table + 8), _address++, 0, 0);

		public uint Word()
		{
			uint value = host.Call(Read32(processor, _table + 16), _address, 0, 0);
			_address += 4;
			return value;
		}

		/// <summary>The close callback's result, or 0 when the table has none.</summary>
		public int Close()
		{
			uint close = Read32(processor, _table + 4);
			return close == 0 ? 0 : (int)host.Call(close, _address, 0, 0);
		}
	}

	/// <summary>
	/// Decompresses through the callbacks and writes the result in units of
	/// <paramref name="unitSize"/> bytes. R0 comes back as the size written, or as the negative
	/// result of the open or the close.
	/// </summary>
	static uint WriteByCallback(Processor processor, Span<uint> registers, IHost host, Func<ISource, byte[]> decompress, int unitSize)
	{
		uint destination = registers[1];
		var source = new CallbackSource(registers, host, processor);
		byte[] data;
		try
		{
			data = decompress(source);
		}
		catch (CallbackFailed failed)
		{
			return failed.Result;
		}
		uint written = unitSize switch
		{
			2 => Write16(processor, destination, data),
			4 => Write32(processor, destination, data),
			_ => Write8(processor, destination, data),
		};
		int closed = source.Close();
		return closed < 0 ? (uint)closed : written;
	}

	/// <summary>An open callback gave a negative header, which ends the call with it.</summary>
	sealed class CallbackFailed(uint result) : Exception
	{
		public uint Result { get; } = result;
	}

	static uint CheckedHeader(ISource source)
	{
		uint header = source.Header();
		return (int)header < 0 ? throw new CallbackFailed(header) : header;
	}

	/// <summary>
	/// LZ77: after the header (size in bits 8 to 31), a flag byte before each eight units, its
	/// bits from the top set for a copy of 3 to 18 bytes from 1 to 4096 back, clear for a byte.
	/// </summary>
	static byte[] LZ77(ISource source)
	{
		var output = new byte[CheckedHeader(source) >> 8];
		int written = 0;
		while (written < output.Length)
		{
			byte flags = source.Byte();
			for (int bit = 7; bit >= 0 && written < output.Length; bit--)
			{
				if ((flags & (1 << bit)) == 0)
				{
					output[written++] = source.Byte();
					continue;
				}
				byte high = source.Byte(), low = source.Byte();
				int count = (high >> 4) + 3, distance = ((high & 0xF) << 8 | low) + 1;
				for (int i = 0; i < count && written < output.Length; i++, written++)
					output[written] = output[written - distance];
			}
		}
		return output;
	}

	/// <summary>
	/// Run-length: after the header (size in bits 8 to 31), a flag byte before each run, its bit 7
	/// set for one byte repeated (bits 0 to 6) + 3 times, clear for (bits 0 to 6) + 1 bytes as they are.
	/// </summary>
	static byte[] RunLength(ISource source)
	{
		var output = new byte[CheckedHeader(source) >> 8];
		int written = 0;
		while (written < output.Length)
		{
			byte flag = source.Byte();
			if ((flag & 0x80) != 0)
			{
				byte value = source.Byte();
				for (int i = (flag & 0x7F) + 3; i > 0 && written < output.Length; i--)
					output[written++] = value;
			}
			else
			{
				for (int i = (flag & 0x7F) + 1; i > 0 && written < output.Length; i--)
					output[written++] = source.Byte();
			}
		}
		return output;
	}

	/// <summary>
	/// Huffman: after the header (unit size in bits 0 to 3, size in bits 8 to 31), the tree (its
	/// size byte, then nodes), copied to <paramref name="treeBuffer"/>, then words of code read from
	/// the top bit down. Each node byte holds the offset to its children in bits 0 to 5, and bits 7
	/// and 6 say whether the left and the right child is a unit of data.
	/// </summary>
	static byte[] Huffman(Processor processor, ISource source, uint treeBuffer)
	{
		uint header = CheckedHeader(source);
		int unitBits = (int)(header & 0xF), size = (int)(header >> 8);
		int treeLength = (source.Byte() + 1) * 2;
		var tree = new byte[treeLength];
		tree[0] = (byte)(treeLength / 2 - 1);
		for (int i = 1; i < treeLength; i++)
			tree[i] = source.Byte();
		for (int i = 0; i < treeLength; i++)
			Write8(processor, treeBuffer + (uint)i, tree[i]);

		var output = new byte[(size + 3) & ~3];
		int unitsPerByte = 8 / unitBits, outputUnits = size * unitsPerByte, units = 0;
		int node = 1;
		while (units < outputUnits)
		{
			uint code = source.Word();
			for (int bit = 31; bit >= 0 && units < outputUnits; bit--)
			{
				int right = (int)(code >> bit) & 1;
				int children = (node & ~1) + (tree[node] & 0x3F) * 2 + 2;
				bool isData = (tree[node] & (right == 0 ? 0x80 : 0x40)) != 0;
				node = children + right;
				if (!isData)
					continue;
				output[units / unitsPerByte] |= (byte)(tree[node] << (units % unitsPerByte * unitBits));
				units++;
				node = 1;
			}
		}
		return output;
	}

	#endregion

	#region ARM7 sound tables

	/// <summary>
	/// The fraction by which a timer's frequency rises over 1/768 octave steps: (2^(index / 768) − 1)
	/// in 0.16 fixed point, for index 0 to 767.
	/// </summary>
	static uint PitchTable(uint index) => (uint)Math.Round((Math.Pow(2, Math.Min(index, 767) / 768.0) - 1) * 0x10000);

	/// <summary>
	/// The channel volume (0 to 127) for an attenuation of (723 − index) tenths of a decibel, scaled
	/// up by the divider the sound driver pairs with it: ×2 below −6 dB, ×4 below −12 dB and ×16
	/// below −24 dB.
	/// </summary>
	static uint VolumeTable(uint index)
	{
		int tenths = (int)Math.Min(index, 723) - 723;
		int scale = tenths < -240 ? 16 : tenths < -120 ? 4 : tenths < -60 ? 2 : 1;
		return (uint)Math.Round(127 * Math.Pow(10, tenths / 200.0) * scale);
	}

	#endregion

	#region Memory

	static uint Write8(Processor processor, uint destination, byte[] data)
	{
		for (int i = 0; i < data.Length; i++)
			Write8(processor, destination + (uint)i, data[i]);
		return (uint)data.Length;
	}

	/// <summary>Writes in halfwords, as video memory needs; an odd last byte keeps the byte after it.</summary>
	static uint Write16(Processor processor, uint destination, byte[] data)
	{
		for (int i = 0; i < data.Length; i += 2)
		{
			uint address = destination + (uint)i;
			int high = i + 1 < data.Length ? data[i + 1] : Read16(processor, address) >> 8;
			Write16(processor, address, (ushort)(data[i] | high << 8));
		}
		return (uint)data.Length;
	}

	/// <summary>Writes in words; the data is a whole number of them.</summary>
	static uint Write32(Processor processor, uint destination, byte[] data)
	{
		for (int i = 0; i + 4 <= data.Length; i += 4)
			Write32(processor, destination + (uint)i, BitConverter.ToUInt32(data, i));
		return (uint)data.Length;
	}

	static byte Read8(Processor processor, uint address) =>
		processor == Processor.ARM9 ? ARM9Memory.Read8(address) : ARM7Memory.Read8(address);

	static ushort Read16(Processor processor, uint address) =>
		processor == Processor.ARM9 ? ARM9Memory.Read16(address) : ARM7Memory.Read16(address);

	static uint Read32(Processor processor, uint address) =>
		processor == Processor.ARM9 ? ARM9Memory.Read32(address) : ARM7Memory.Read32(address);

	static void Write8(Processor processor, uint address, byte value)
	{
		if (processor == Processor.ARM9)
			ARM9Memory.Write8(address, value);
		else
			ARM7Memory.Write8(address, value);
	}

	static void Write16(Processor processor, uint address, ushort value)
	{
		if (processor == Processor.ARM9)
			ARM9Memory.Write16(address, value);
		else
			ARM7Memory.Write16(address, value);
	}

	static void Write32(Processor processor, uint address, uint value)
	{
		if (processor == Processor.ARM9)
			ARM9Memory.Write32(address, value);
		else
			ARM7Memory.Write32(address, value);
	}

	#endregion
}
