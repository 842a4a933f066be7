using System;

namespace NTRModern.ARM9;

/// <summary>
/// The ARM9's system control coprocessor: its control register, the protection unit's regions,
/// the two caches and the two tightly coupled memories.
/// </summary>
public static class CP15
{
	#region State

	/// <summary>The instruction cache, 8 KB.</summary>
	internal static readonly Cache InstructionCache = new(8 * 1024);

	/// <summary>The data cache, 4 KB.</summary>
	internal static readonly Cache DataCache = new(4 * 1024);

	/// <summary>The 32 KB of instruction TCM, mirrored through its whole virtual size from 0.</summary>
	internal static readonly byte[] ITCM = GC.AllocateArray<byte>(0x8000, pinned: true);

	/// <summary>The 16 KB of data TCM, mirrored through its whole virtual size from its base.</summary>
	internal static readonly byte[] DTCM = GC.AllocateArray<byte>(0x4000, pinned: true);

	/// <summary>
	/// Where reads of ITCM end: 0 while it is off or in load mode, where only writes reach it.
	/// </summary>
	internal static uint ITCMReadEnd { get; private set; }

	/// <summary>Where writes to ITCM end: 0 while it is off.</summary>
	internal static uint ITCMWriteEnd { get; private set; }

	internal static uint DTCMBase { get; private set; }

	/// <summary>The size of DTCM for reads: 0 while it is off or in load mode.</summary>
	internal static uint DTCMReadSize { get; private set; }

	/// <summary>The size of DTCM for writes: 0 while it is off.</summary>
	internal static uint DTCMWriteSize { get; private set; }

	/// <summary>Whether the caches replace their lines in turn, rather than at random.</summary>
	internal static bool IsRoundRobin => (_control & RoundRobin) != 0;

	private static uint _control = ControlAtReset;
	private static uint _dataCachable, _instructionCachable, _writeBuffer;
	private static uint _dataPermissions, _instructionPermissions;
	private static uint _dtcmRegion, _itcmRegion;
	private static readonly uint[] Regions = new uint[8];

	#endregion

	#region Protection unit

	/// <summary>Whether instructions at the address go through the instruction cache.</summary>
	internal static bool IsCodeCachable(uint address) =>
		(_control & (ProtectionUnitEnable | InstructionCacheEnable)) == (ProtectionUnitEnable | InstructionCacheEnable)
			&& HasRegionBit(_instructionCachable, address);

	/// <summary>Whether data at the address goes through the data cache.</summary>
	internal static bool IsDataCachable(uint address) =>
		(_control & (ProtectionUnitEnable | DataCacheEnable)) == (ProtectionUnitEnable | DataCacheEnable)
			&& HasRegionBit(_dataCachable, address);

	/// <summary>
	/// Whether writes to the address stay in the data cache to be written back later: a cachable
	/// region that is also bufferable, where a cachable one that isn't is written through.
	/// </summary>
	internal static bool IsWriteBack(uint address) =>
		IsDataCachable(address) && HasRegionBit(_writeBuffer, address);

	/// <summary>
	/// Whether the highest numbered region holding the address, the one that decides, has its bit
	/// set in the given bits.
	/// </summary>
	private static bool HasRegionBit(uint bits, uint address)
	{
		int region = RegionOf(address);
		return region >= 0 && (bits & (1u << region)) != 0;
	}

	/// <summary>
	/// The region the address falls in, or -1. Regions are numbered by priority, so the search
	/// runs down from 7. e.g. 0x02000031 is enabled, with size field 0x18, so it covers 32 MB
	/// from 0x02000000.
	/// </summary>
	private static int RegionOf(uint address)
	{
		for (int region = Regions.Length - 1; region >= 0; region--)
		{
			uint value = Regions[region];
			if ((value & RegionEnable) == 0)
				continue;
			ulong size = SizeOf(value, 2);
			// The base is aligned down to the size, as the hardware ignores its low bits.
			ulong start = value & RegionBaseMask & ~(size - 1);
			if (address - start < size)
				return region;
		}
		return -1;
	}

	/// <summary>
	/// The size a region or TCM register's size field (bits 1 to 5) gives: minimum << field.
	/// </summary>
	private static ulong SizeOf(uint value, ulong minimum) => minimum << (int)((value >> 1) & 0x1F);

	#endregion

	#region Registers

	/// <summary>Reads a register, as MRC p15, op1, Rd, CRn, CRm, op2 does.</summary>
	public static uint Read(int op1, int CRn, int CRm, int op2) => (op1, CRn, CRm, op2) switch
	{
		(0, 1, 0, 0) => _control | ControlAlwaysSet,
		(0, 2, 0, 0) => _dataCachable,
		(0, 2, 0, 1) => _instructionCachable,
		(0, 3, 0, 0) => _writeBuffer,
		(0, 5, 0, 2) => _dataPermissions,
		(0, 5, 0, 3) => _instructionPermissions,
		(0, 6, >= 0 and <= 7, 0) => Regions[CRm],
		(0, 9, 1, 0) => _dtcmRegion,
		(0, 9, 1, 1) => _itcmRegion,

		_ => throw Unsupported("read", op1, CRn, CRm, op2)
	};

	/// <summary>Writes a register, as MCR p15, op1, Rd, CRn, CRm, op2 does.</summary>
	public static void Write(int op1, int CRn, int CRm, int op2, uint value)
	{
		switch (op1, CRn, CRm, op2)
		{
			case (0, 1, 0, 0):
				_control = value & ControlWritable;
				UpdateTCMs();
				break;

			case (0, 2, 0, 0):
				_dataCachable = value & 0xFF;
				break;
			case (0, 2, 0, 1):
				_instructionCachable = value & 0xFF;
				break;
			case (0, 3, 0, 0):
				_writeBuffer = value & 0xFF;
				break;
			case (0, 5, 0, 2):
				_dataPermissions = value;
				break;
			case (0, 5, 0, 3):
				_instructionPermissions = value;
				break;

			case (0, 6, >= 0 and <= 7, 0):
				Regions[CRm] = value & (RegionBaseMask | RegionSizeMask | RegionEnable);
				break;

			// Wait for interrupt: the ARM9 sleeps until an enabled interrupt is requested, whatever
			// IME says, and the next event check then takes it.
			case (0, 7, 0, 4):
			case (0, 7, 8, 2):
				BIOS.Halt(Processor.ARM9);
				break;

			case (0, 7, 5, 0):
				InstructionCache.InvalidateAll();
				break;
			case (0, 7, 5, 1):
				InstructionCache.Invalidate(value);
				break;
			case (0, 7, 6, 0):
				DataCache.InvalidateAll();
				break;
			case (0, 7, 6, 1):
			// Cleaning writes a dirty line back, which leaves nothing to do here as memory is
			// always written at once, so only the invalidation remains.
			case (0, 7, 14, 1):
				DataCache.Invalidate(value);
				break;
			case (0, 7, 14, 2):
				DataCache.InvalidateIndex(value);
				break;
			// Cleaning alone and draining the write buffer change nothing the caches hold.
			case (0, 7, 10, 1):
			case (0, 7, 10, 2):
			case (0, 7, 10, 4):
				break;

			case (0, 9, 1, 0):
				_dtcmRegion = value & (RegionBaseMask | RegionSizeMask);
				UpdateTCMs();
				break;
			case (0, 9, 1, 1):
				// ITCM always starts at 0, so only its size is kept.
				_itcmRegion = value & RegionSizeMask;
				UpdateTCMs();
				break;

			default:
				throw Unsupported("write", op1, CRn, CRm, op2);
		}
	}

	/// <summary>
	/// Returns everything to its power-on state: the protection unit, caches and TCMs off.
	/// </summary>
	internal static void Reset()
	{
		_control = ControlAtReset;
		_dataCachable = _instructionCachable = _writeBuffer = 0;
		_dataPermissions = _instructionPermissions = 0;
		_dtcmRegion = _itcmRegion = 0;
		Array.Clear(Regions);
		Array.Clear(ITCM);
		Array.Clear(DTCM);
		InstructionCache.InvalidateAll();
		DataCache.InvalidateAll();
		UpdateTCMs();
	}

	/// <summary>
	/// Works out the TCMs' bounds from the control register and their region registers. e.g.
	/// DTCM region 0x027E000A with DTCM on gives 16 KB at 0x027E0000.
	/// </summary>
	private static void UpdateTCMs()
	{
		uint itcmSize = (uint)Math.Min(SizeOf(_itcmRegion, 512), uint.MaxValue);
		uint dtcmSize = (uint)Math.Min(SizeOf(_dtcmRegion, 512), uint.MaxValue);
		bool itcmOn = (_control & ITCMEnable) != 0, dtcmOn = (_control & DTCMEnable) != 0;

		ITCMWriteEnd = itcmOn ? itcmSize : 0;
		ITCMReadEnd = itcmOn && (_control & ITCMLoadMode) == 0 ? itcmSize : 0;
		DTCMBase = _dtcmRegion & RegionBaseMask;
		DTCMWriteSize = dtcmOn ? dtcmSize : 0;
		DTCMReadSize = dtcmOn && (_control & DTCMLoadMode) == 0 ? dtcmSize : 0;
	}

	private static NotSupportedException Unsupported(string access, int op1, int CRn, int CRm, int op2) =>
		new($"The ARM9 tried to {access} CP15 register {op1}, c{CRn}, c{CRm}, {op2}, which isn't supported.");

	#endregion

	#region Caches

	/// <summary>
	/// A 4-way set associative cache of 32-byte lines. Only which lines it holds is kept, as
	/// memory is always written at once and the contents come from there.
	/// </summary>
	internal sealed class Cache
	{
		private const int Ways = 4, LineSize = 32;

		private readonly int _sets;

		/// <summary>Each set's lines, way by way: the line's address, or Empty.</summary>
		private uint[] _lines;

		/// <summary>Each set's next way to replace in round-robin mode.</summary>
		private byte[] _nextWay;

		/// <summary>The state of the generator picking the way to replace in random mode.</summary>
		private uint _random = RandomSeed;

		private const uint Empty = 1, RandomSeed = 1;

		public Cache(int size)
		{
			_sets = size / (Ways * LineSize);
			_lines = new uint[_sets * Ways];
			_nextWay = new byte[_sets];
			InvalidateAll();
		}

		/// <summary>
		/// Looks the address up, bringing its line in on a miss over the way the replacement
		/// mode picks. Returns whether it was a hit.
		/// </summary>
		public bool Load(uint address, bool roundRobin)
		{
			if (Contains(address))
				return true;

			int set = SetOf(address);
			int way;
			if (roundRobin)
			{
				way = _nextWay[set];
				_nextWay[set] = (byte)((way + 1) % Ways);
			}
			else
			{
				// A 32-bit xorshift stands in for the hardware's random choice, so a run is
				// repeatable.
				_random ^= _random << 13;
				_random ^= _random >> 17;
				_random ^= _random << 5;
				way = (int)(_random % Ways);
			}
			_lines[set * Ways + way] = address & ~(uint)(LineSize - 1);
			return false;
		}

		/// <summary>Whether the cache holds the address's line.</summary>
		public bool Contains(uint address) => WayOf(address) >= 0;

		public void Invalidate(uint address)
		{
			int way = WayOf(address);
			if (way >= 0)
				_lines[SetOf(address) * Ways + way] = Empty;
		}

		/// <summary>
		/// Invalidates a line by its index: the way in bits 30 and 31 and the set from bit 5.
		/// </summary>
		public void InvalidateIndex(uint index) =>
			_lines[SetOf(index) * Ways + (int)(index >> 30)] = Empty;

		public void InvalidateAll()
		{
			Array.Fill(_lines, Empty);
			Array.Clear(_nextWay);
			_random = RandomSeed;
		}

		/// <summary>Takes a copy of what the cache holds, for <see cref="Restore"/>.</summary>
		public State Save() => new((uint[])_lines.Clone(), (byte[])_nextWay.Clone(), _random);

		public void Restore(State state)
		{
			_lines = (uint[])state.Lines.Clone();
			_nextWay = (byte[])state.NextWay.Clone();
			_random = state.Random;
		}

		private int SetOf(uint address) => (int)(address / LineSize) & (_sets - 1);

		private int WayOf(uint address)
		{
			uint line = address & ~(uint)(LineSize - 1);
			int first = SetOf(address) * Ways;
			for (int way = 0; way < Ways; way++)
				if (_lines[first + way] == line)
					return way;
			return -1;
		}

		internal sealed record State(uint[] Lines, byte[] NextWay, uint Random);
	}

	#endregion

	#region Bit masks

	// control register
	private const uint ProtectionUnitEnable = 1 << 0;
	private const uint DataCacheEnable = 1 << 2;
	private const uint InstructionCacheEnable = 1 << 12;
	private const uint RoundRobin = 1 << 14;
	private const uint DTCMEnable = 1 << 16, DTCMLoadMode = 1 << 17;
	private const uint ITCMEnable = 1 << 18, ITCMLoadMode = 1 << 19;
	/// <summary>Bits 0, 2, 7 and 12 to 19; bits 3 to 6 always read as set.</summary>
	private const uint ControlWritable = 0x000F_F085;
	private const uint ControlAlwaysSet = 0x78;
	private const uint ControlAtReset = 0;

	// protection regions and TCM regions
	private const uint RegionEnable = 1;
	private const uint RegionSizeMask = 0x3E;
	private const uint RegionBaseMask = 0xFFFF_F000;

	#endregion
}
