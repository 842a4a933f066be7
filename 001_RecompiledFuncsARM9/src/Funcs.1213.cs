namespace RecompiledFuncs.ARM9;
using System.Runtime.CompilerServices;
using NTRModern;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;

public static partial class Funcs
{
    public static partial class Original
    {
    }
}
