using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    /// <summary>
    /// Hand-written overrides for recompiled functions.
    /// Use Funcs.Original.FuncName(ctx) to call the recompiler's version.
    /// </summary>
    public static partial class Funcs
    {
        /// <summary>
        /// Access original recompiled functions that you want to override.
        /// </summary>
        public static partial class Original { }
    }
}
