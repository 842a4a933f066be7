using System;

namespace NTRModern.ARM9;

public static class Scheduler
{
	/// <summary>Runs work without counting any cycles, restoring the caches after.</summary>
	public static void RunUntimed(Action work)
	{
		// The caches are saved before the work so untimed work can't change later timings, and the
		// finally restores them even if the work throws.
		var saved = (InstructionCache: CP15.InstructionCache.Save(),
			DataCache: CP15.DataCache.Save());

		try { SystemClock.RunUntimed(Processor.ARM9, work); }
		finally
		{
			CP15.InstructionCache.Restore(saved.InstructionCache);
			CP15.DataCache.Restore(saved.DataCache);
		}
	}

	/// <summary>The number of ARM9 cycles since the system started.</summary>
	public static long Cycles;

	/// <summary>The cycle at which the next event is due.</summary>
	public static long NextEvent = long.MaxValue;
}
