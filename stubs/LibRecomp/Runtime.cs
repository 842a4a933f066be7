// Stand-in for the runtime of statically recompiled ARM code: the machinery behind each
// processor's Recomp class. It maps addresses to recompiled routines, follows jumps that leave a
// routine, unwinds and resumes call chains, and takes interrupts through the console's BIOS.
// Written from what the routines in parts 001 and 003 and the host's patches expect of it.

using System.Reflection;
using NTRModern;

namespace LibRecomp;

/// <summary>
/// One processor's runtime state.
/// </summary>
/// <remarks>
/// A routine runs as a host method, so the host stack holds the chain of calls. Control that
/// leaves that chain (a return to another address, a thread switch) moves in two ways:
/// <list type="bullet">
/// <item>Unwinding: IsUnwinding is set with a target address. Each routine returns at once
/// after its call unless TryResumeAt accepts the target as that call's return point, and it then
/// goes on from there.</item>
/// <item>Resuming: when no routine on the host stack offers the target, the unwinding reaches
/// <see cref="Run"/>, which enters the routine that holds the target with a pending resume. That
/// routine's TakePendingResume jumps straight to the target's label; the registers and the stack
/// in memory already hold its frame. Its own return then goes to its caller the same way.</item>
/// </list>
/// A routine can be resumed only where it has a label, so every place control can come back to is
/// one: the return point after each call and the block where events are handled.
/// </remarks>
internal sealed class Runtime(Processor processor, string assemblyName)
{
	public readonly Processor Processor = processor;

	/// <summary>
	/// The BIOS address that the game's interrupt handler and the BIOS's callbacks return to, in
	/// each processor's BIOS.
	/// </summary>
	readonly uint _biosReturn = processor == Processor.ARM9 ? 0xFFFF_0290u : 0x0000_0290u;

	/// <summary>The block most recently entered.</summary>
	public uint LastPC;

	public bool IsUnwinding;
	public bool HasPendingResume;
	uint _unwindTarget, _pendingResume;

	// The host stack's chain of calls: each call's return point and the routine making it.
	uint[] _callPoints = new uint[64], _callRoutines = new uint[64];
	int _depth;
	// The routine whose body is running, from NoteEntry.
	uint _routine;

	// The routine that holds each return point seen on a chain that was left, so that it can be
	// resumed there later.
	readonly Dictionary<uint, uint> _resumeRoutines = [];

	// The address table: the main routines plus the loaded overlays' and registered ones.
	Dictionary<uint, Action<RecompContext>> _routines;
	Dictionary<uint, KeyValuePair<uint, Action<RecompContext>>[]> _overlays;
	uint[] _sortedEntries;
	readonly Lock _tableLock = new();

	#region Address table

	/// <summary>The routine at an address; the Thumb bit is ignored.</summary>
	public Action<RecompContext> LookupFunc(uint address) =>
		TryLookup(address, out var routine)
			? routine
			: throw new InvalidOperationException(
				$"No {Processor} routine is known at 0x{address & ~1u:X8}.");

	public bool TryLookup(uint address, out Action<RecompContext> routine) =>
		Routines.TryGetValue(address & ~1u, out routine);

	/// <summary>Adds or replaces the routine at an address.</summary>
	public void RegisterOverlayFunc(uint address, Action<RecompContext> routine)
	{
		ArgumentNullException.ThrowIfNull(routine);
		lock (_tableLock)
		{
			Routines[address & ~1u] = routine;
			_sortedEntries = null;
		}
	}

	/// <summary>Puts an overlay's routines at their addresses, over whatever stood there.</summary>
	public void LoadOverlayById(uint id)
	{
		_ = Routines;
		if (!_overlays.TryGetValue(id, out var overlay))
			throw new InvalidOperationException($"The recompiled {Processor} code has no overlay {id}.");
		lock (_tableLock)
		{
			foreach (var (address, routine) in overlay)
				_routines[address] = routine;
			_sortedEntries = null;
		}
	}

	Dictionary<uint, Action<RecompContext>> Routines
	{
		get
		{
			var routines = _routines;
			if (routines != null)
				return routines;
			lock (_tableLock)
			{
				if (_routines == null)
					BuildTable();
				return _routines;
			}
		}
	}

	/// <summary>
	/// Reads the routines of the recompiled part: the public static methods of its Funcs class
	/// named FUN_xxxxxxxx or OVn_FUN_xxxxxxxx that take a RecompContext. These are the forwarders
	/// through Funcs.Patches, so patches apply.
	/// </summary>
	void BuildTable()
	{
		var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName)
			?? Assembly.Load(new AssemblyName(assemblyName));
		var funcs = assembly.GetType(assemblyName + ".Funcs")
			?? throw new InvalidOperationException($"{assemblyName} has no Funcs class.");

		var main = new Dictionary<uint, Action<RecompContext>>();
		var overlays = new Dictionary<uint, List<KeyValuePair<uint, Action<RecompContext>>>>();
		foreach (var method in funcs.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
		{
			var parameters = method.GetParameters();
			if (method.ReturnType != typeof(void) || parameters.Length != 1 || parameters[0].ParameterType != typeof(RecompContext))
				continue;
			if (!TryParseName(method.Name, out uint? overlay, out uint address))
				continue;

			var routine = method.CreateDelegate<Action<RecompContext>>();
			if (overlay is uint id)
			{
				if (!overlays.TryGetValue(id, out var list))
					overlays[id] = list = [];
				list.Add(new(address, routine));
			}
			else
				main[address] = routine;
		}

		_overlays = overlays.ToDictionary(pair => pair.Key, pair => pair.Value.ToArray());
		_routines = main;
	}

	static bool TryParseName(string name, out uint? overlay, out uint address)
	{
		overlay = null;
		address = 0;
		if (name.StartsWith("OV", StringComparison.Ordinal))
		{
			int separator = name.IndexOf('_');
			if (separator < 3 || !uint.TryParse(name.AsSpan(2, separator - 2), out uint id))
				return false;
			overlay = id;
			name = name[(separator + 1)..];
		}
		// The ARM7's static routines are named static_1_xxxxxxxx and static_2_xxxxxxxx.
		if (name.StartsWith("static_", StringComparison.Ordinal) && name.Length == 17)
			name = "FUN_" + name[9..];
		return name.Length == 12 && name.StartsWith("FUN_", StringComparison.Ordinal)
			&& uint.TryParse(name.AsSpan(4), System.Globalization.NumberStyles.AllowHexSpecifier, null, out address);
	}

	/// <summary>The routine whose body holds an address: the one seen to hold it, else the nearest entry below.</summary>
	uint ContainingRoutine(uint address)
	{
		if (_resumeRoutines.TryGetValue(address, out uint known))
			return known;

		uint[] entries;
		lock (_tableLock)
			entries = _sortedEntries ??= [.. Routines.Keys.Order()];
		int index = Array.BinarySearch(entries, address);
		if (index < 0)
			index = ~index - 1;
		return index >= 0
			? entries[index]
			: throw new InvalidOperationException($"No {Processor} routine holds 0x{address:X8}.");
	}

	#endregion

	#region Calls, unwinding and resuming

	public void NoteEntry(uint entry) => _routine = entry;

	public void PushActiveCall(uint returnPoint)
	{
		if (_depth == _callPoints.Length)
		{
			Array.Resize(ref _callPoints, _depth * 2);
			Array.Resize(ref _callRoutines, _depth * 2);
		}
		_callPoints[_depth] = returnPoint;
		_callRoutines[_depth] = _routine;
		_depth++;
	}

	public void PopActiveCall()
	{
		if (_depth == 0)
			return;
		_depth--;
		_routine = _callRoutines[_depth];
	}

	public bool TakePendingResume(uint address)
	{
		if (!HasPendingResume || _pendingResume != address)
			return false;
		HasPendingResume = false;
		IsUnwinding = false;
		return true;
	}

	public bool TryResumeAt(uint address)
	{
		if (!IsUnwinding || _unwindTarget != address)
			return false;
		IsUnwinding = false;
		return true;
	}

	/// <summary>
	/// Control goes to an address that isn't where the running routine's caller waits: the
	/// routines unwind until one offers it, else <see cref="Run"/> resumes it.
	/// </summary>
	public void GoTo(RecompContext ctx, uint target)
	{
		RememberChain();
		ctx.SetThumb(target);
		IsUnwinding = true;
		_unwindTarget = target & ~1u;
	}

	/// <summary>A jump: a routine's entry is called, any other address is gone to.</summary>
	public void IndirectJump(RecompContext ctx, uint target)
	{
		if (IsUnwinding)
			return;
		if (TryLookup(target, out var routine))
		{
			ctx.SetThumb(target);
			routine(ctx);
		}
		else
			GoTo(ctx, target);
	}

	/// <summary>
	/// After a jump that returned to <paramref name="link"/>: the routine returns to its caller if
	/// that is where the caller waits (<paramref name="returnAddress"/>), else control goes there.
	/// </summary>
	public void TailJump(RecompContext ctx, uint link, uint returnAddress)
	{
		if (IsUnwinding || (link & ~1u) == (returnAddress & ~1u))
			return;
		GoTo(ctx, link);
	}

	/// <summary>Runs the routine that saves a thread's context, noting the chain it can later resume.</summary>
	public void SaveContext(RecompContext ctx, Action<RecompContext> routine)
	{
		RememberChain();
		_resumeRoutines[ctx.R14 & ~1u] = _routine;
		routine(ctx);
	}

	/// <summary>
	/// Runs the code from an address until control comes back to the link it was entered with,
	/// going on wherever control goes and resuming the routines that hold it.
	/// </summary>
	public void Run(RecompContext ctx, uint entry)
	{
		uint end = ctx.R14 & ~1u;
		int depth = _depth;
		uint routine = _routine;
		IsUnwinding = HasPendingResume = false;

		uint target = entry & ~1u;
		while (target != end)
		{
			uint link = ctx.R14;
			try
			{
				Enter(ctx, target);
			}
			catch (ControlTransfer)
			{
				// The chain above was left without returning.
				_depth = depth;
				_routine = routine;
			}

			if (IsUnwinding)
			{
				IsUnwinding = false;
				target = _unwindTarget;
			}
			else
			{
				// A normal return goes back to the link the code was entered with.
				ctx.SetThumb(link);
				target = link & ~1u;
			}
		}
	}

	void Enter(RecompContext ctx, uint target)
	{
		if (TryLookup(target, out var routine))
		{
			routine(ctx);
			return;
		}

		uint entry = ContainingRoutine(target);
		_pendingResume = target;
		HasPendingResume = IsUnwinding = true;
		LookupFunc(entry)(ctx);
		if (HasPendingResume)
		{
			HasPendingResume = IsUnwinding = false;
			throw new InvalidOperationException(
				$"The {Processor} routine at 0x{entry:X8} can't be resumed at 0x{target:X8}: it has no label there.");
		}
	}

	/// <summary>Notes which routine holds each return point of the chain on the host stack.</summary>
	void RememberChain()
	{
		for (int i = 0; i < _depth; i++)
			_resumeRoutines[_callPoints[i]] = _callRoutines[i];
	}

	/// <summary>
	/// Thrown where control leaves a routine that can't return early (after handling events), and
	/// caught by <see cref="Run"/>.
	/// </summary>
	sealed class ControlTransfer(uint target) : Exception(
		$"Control went to 0x{target:X8} outside a runtime run, which alone can follow it.")
	{
	}

	#endregion

	#region Events, interrupts and BIOS calls

	public void NoteBlock(uint pc) => LastPC = pc;

	/// <summary>Runs the events that are due and takes any pending interrupt.</summary>
	public void HandleEvents(RecompContext ctx, uint pc)
	{
		LastPC = pc;
		SystemClock.Synchronize(Processor);
		while ((ctx.CPSR & RecompContext.IRQDisable) == 0 && BIOS.IsInterruptPending(Processor))
			TakeInterrupt(ctx, pc, inRoutine: true);
	}

	/// <summary>
	/// Takes an interrupt at <paramref name="pc"/> as the BIOS does: IRQ mode, the registers the
	/// handler may change pushed on the IRQ stack, the game's handler called, and the registers
	/// and mode then restored from the stack and SPSR. When the handler switched threads by
	/// changing those, control goes to the new thread's address. <paramref name="inRoutine"/> says
	/// that <paramref name="pc"/> is in the routine running, rather than a return point of the chain.
	/// </summary>
	void TakeInterrupt(RecompContext ctx, uint pc, bool inRoutine)
	{
		// The interrupted chain may be resumed later from another thread.
		RememberChain();
		if (inRoutine && !TryLookup(pc, out _))
			_resumeRoutines[pc] = _routine;

		uint status = ctx.CPSR;
		ctx.WriteCPSR((status & ~0x3Fu) | RecompContext.IRQDisable | RecompContext.IRQMode, 0xF);
		ctx.WriteSPSR(status, 0xF);
		ctx.R14 = pc + 4;

		uint frame = ctx.R13 - 24;
		Write32(frame, ctx.R0);
		Write32(frame + 4, ctx.R1);
		Write32(frame + 8, ctx.R2);
		Write32(frame + 12, ctx.R3);
		Write32(frame + 16, ctx.R12);
		Write32(frame + 20, ctx.R14);
		ctx.R13 = frame;

		uint handler = BIOS.InterruptHandler(Processor);
		ctx.R0 = 0x0400_0000;
		ctx.R14 = _biosReturn;
		ctx.SetThumb(handler);
		LookupFunc(handler)(ctx);
		ReturnToBIOS();

		frame = ctx.R13;
		ctx.R0 = Read32(frame);
		ctx.R1 = Read32(frame + 4);
		ctx.R2 = Read32(frame + 8);
		ctx.R3 = Read32(frame + 12);
		ctx.R12 = Read32(frame + 16);
		ctx.R14 = Read32(frame + 20);
		ctx.R13 = frame + 24;
		uint resume = ctx.R14 - 4;
		ctx.WriteCPSR(ctx.SPSR, 0xF);

		if (resume != pc)
		{
			GoTo(ctx, resume | (ctx.CPSR & RecompContext.ThumbBit) >> 5);
			throw new ControlTransfer(resume);
		}
	}

	/// <summary>Runs a BIOS call with R0 to R3 as its arguments and results.</summary>
	public void SWI(RecompContext ctx, uint number)
	{
		Span<uint> registers = [ctx.R0, ctx.R1, ctx.R2, ctx.R3];
		BIOS.Call(Processor, number, registers, new BIOSHost(this, ctx));
		ctx.R0 = registers[0];
		ctx.R1 = registers[1];
		ctx.R2 = registers[2];
		ctx.R3 = registers[3];
	}

	/// <summary>What a BIOS call needs of the running code.</summary>
	sealed class BIOSHost(Runtime runtime, RecompContext ctx) : BIOS.IHost
	{
		/// <summary>
		/// Takes an interrupt during a wait, in which the BIOS lets interrupts in whatever the
		/// caller's mask. Should the handler switch threads, the waiting thread later goes on as if
		/// the call had returned, at the return point of the routine making it.
		/// </summary>
		public void TakeInterrupt()
		{
			if (BIOS.IsInterruptPending(runtime.Processor))
				runtime.TakeInterrupt(ctx, ctx.R14 & ~1u, inRoutine: false);
		}

		/// <summary>A soft reset: the boot registers, and control goes to the address.</summary>
		public void Reset(uint address)
		{
			runtime.SetBootState(ctx, address);
			runtime.GoTo(ctx, address);
			throw new ControlTransfer(address);
		}

		/// <summary>Calls a game routine from the BIOS, as its decompression callbacks are.</summary>
		public uint Call(uint address, uint r0, uint r1, uint r2)
		{
			uint saved0 = ctx.R0, saved1 = ctx.R1, saved2 = ctx.R2, saved3 = ctx.R3, saved12 = ctx.R12, saved14 = ctx.R14;
			ctx.R0 = r0;
			ctx.R1 = r1;
			ctx.R2 = r2;
			ctx.R14 = runtime._biosReturn;
			runtime.LookupFunc(address)(ctx);
			runtime.ReturnToBIOS();
			uint result = ctx.R0;
			(ctx.R0, ctx.R1, ctx.R2, ctx.R3, ctx.R12, ctx.R14) = (saved0, saved1, saved2, saved3, saved12, saved14);
			return result;
		}
	}

	/// <summary>
	/// After game code called from the BIOS: a return that reached the BIOS through a jump ends the
	/// unwinding here; any other place it went can't come back into the BIOS's work.
	/// </summary>
	void ReturnToBIOS()
	{
		if (!IsUnwinding)
			return;
		if (_unwindTarget != _biosReturn)
			throw new ControlTransfer(_unwindTarget);
		IsUnwinding = false;
	}

	uint Read32(uint address) =>
		Processor == Processor.ARM9 ? NTRModern.ARM9.Memory.Read32(address) : NTRModern.ARM7.Memory.Read32(address);

	void Write32(uint address, uint value)
	{
		if (Processor == Processor.ARM9)
			NTRModern.ARM9.Memory.Write32(address, value);
		else
			NTRModern.ARM7.Memory.Write32(address, value);
	}

	#endregion

	/// <summary>
	/// The registers as the BIOS leaves them for the game: System mode, each mode's stack where
	/// the BIOS puts it, R0 to R12 clear, R12 and R15 the entry, and R14 0, where a return from the
	/// entry routine ends the run.
	/// </summary>
	public void SetBootState(RecompContext ctx, uint entry)
	{
		bool arm9 = Processor == Processor.ARM9;
		for (int i = 0; i <= 12; i++)
			ctx.Register(i) = 0;
		ctx.WriteCPSR(RecompContext.SystemMode, 0xF);
		ctx.SetBankedR13(RecompContext.SupervisorMode, arm9 ? 0x0080_3FC0u : 0x0380_FFDCu);
		ctx.SetBankedR13(RecompContext.IRQMode, arm9 ? 0x0080_3FA0u : 0x0380_FFB0u);
		ctx.R13 = arm9 ? 0x0080_3EC0u : 0x0380_FF00u;
		ctx.R12 = ctx.R15 = entry;
		ctx.R14 = 0;
		ctx.SetThumb(entry);
	}

	/// <summary>The error for a jump to an address inside a routine that has no label there.</summary>
	public Exception JumpError(string routine, uint pc, uint target) => new InvalidOperationException(
		$"{Processor} {routine} jumped from 0x{pc:X8} to 0x{target:X8}, which is inside the routine but not a place it can go on from.");

	/// <summary>The error for a jump table whose entry is none of the routine's cases.</summary>
	public Exception SwitchError(string routine, uint pc, uint target) => new InvalidOperationException(
		$"{Processor} {routine} took a jump table at 0x{pc:X8} to 0x{target:X8}, which is none of its cases.");
}
