/*
 * Second entry at 0x027F00E0: sets R0 to 16 and continues into FUN_027F00E4, which stores it
 * through R4 and pops the frame its caller pushed.
 */
namespace RecompiledFuncs.ARM7;

using static System.Math;
using static NTRModern.ARM7.Memory;
using LibRecomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Scheduler;
public static partial class Funcs
{
public static partial class Original
{
public static void FUN_027F00E0(RecompContext ctx)
{
NoteEntry(0x027F00E0);
Cycles += 4;
NoteBlock(ctx, 0x027F00E0);
if (Cycles >= NextEvent)
    HandleEvents(ctx, 0x027F00E0);
// Entry: FUN_027F00E0
ctx.R0 = 16u;
Funcs.FUN_027F00E4(ctx);
return;
}
}
}
