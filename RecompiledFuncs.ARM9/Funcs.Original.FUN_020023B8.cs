/*
 * Declares FUN_020023B8 as a static partial method in Funcs.Original, taking a RecompContext and
 * tagged RecompDetour.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

partial class Funcs
{
    public static unsafe partial class Original {
        [RecompDetour(CallsAsDetours = true)]
        static partial void FUN_020023B8(RecompContext ctx);
    }
}
