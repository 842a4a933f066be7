using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Funcs = RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
        }
    }
}
