/*
 * Each of the twelve static methods forwards its RecompContext, unchanged, to the method of the
 * same name on Patches and does nothing else. The work therefore happens in Patches. No state is
 * held here, so any effect reaches the caller only through the shared context object.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    /// <summary>
    /// The method returns nothing, so whatever Patches.FUN_020BA51C leaves in ctx is what the
    /// caller sees afterwards.
    /// </summary>
    public static void FUN_020BA51C(RecompContext ctx)
    {
        Patches.FUN_020BA51C(ctx);
    }

    public static void FUN_020BA5B4(RecompContext ctx)
    {
        Patches.FUN_020BA5B4(ctx);
    }

    public static void FUN_020BA5B8(RecompContext ctx)
    {
        Patches.FUN_020BA5B8(ctx);
    }

    public static void FUN_020BA5C8(RecompContext ctx)
    {
        Patches.FUN_020BA5C8(ctx);
    }

    public static void FUN_020BA760(RecompContext ctx)
    {
        Patches.FUN_020BA760(ctx);
    }

    public static void FUN_020BA780(RecompContext ctx)
    {
        Patches.FUN_020BA780(ctx);
    }

    public static void FUN_020BA79C(RecompContext ctx)
    {
        Patches.FUN_020BA79C(ctx);
    }

    public static void FUN_020BA7B0(RecompContext ctx)
    {
        Patches.FUN_020BA7B0(ctx);
    }

    public static void FUN_020BA7F4(RecompContext ctx)
    {
        Patches.FUN_020BA7F4(ctx);
    }

    public static void FUN_020BAA78(RecompContext ctx)
    {
        Patches.FUN_020BAA78(ctx);
    }

    public static void FUN_020BAB38(RecompContext ctx)
    {
        Patches.FUN_020BAB38(ctx);
    }

    /// <summary>
    /// This method follows the same pattern: the name must match its Patches counterpart exactly,
    /// or the call no longer compiles.
    /// </summary>
    public static void FUN_020BAB44(RecompContext ctx)
    {
        Patches.FUN_020BAB44(ctx);
    }
}
