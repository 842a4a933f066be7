// Stand-in for the runtime of statically recompiled ARM code: how the console finds the code to
// start each processor with. Part 002's Game asks through Game.LookupEntry.

using System.Runtime.CompilerServices;
using NTRModern;

namespace LibRecomp;

static class EntryHook
{
	/// <summary>
	/// Hands Game the way from an entry address in the image's header to a run of that
	/// processor's routine. The lookup happens at once, so a missing routine is reported before
	/// the console starts.
	/// </summary>
	[ModuleInitializer]
	internal static void Install() => Game.LookupEntry = (processor, entry) =>
	{
		var runtime = processor == Processor.ARM9 ? ARM9.Recomp.Runtime : ARM7.Recomp.Runtime;
		runtime.LookupFunc(entry);
		return () =>
		{
			var ctx = new RecompContext(processor);
			runtime.SetBootState(ctx, entry);
			runtime.Run(ctx, entry);
		};
	};
}
