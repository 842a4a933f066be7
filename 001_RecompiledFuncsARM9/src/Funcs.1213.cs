namespace RecompiledFuncs.ARM9;
using System.Runtime.CompilerServices;
using NTRModern;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Saves;
using static LibRecomp.ARM9.Instructions;

public static partial class Funcs
{
    public static partial class Original
    {
    }
}
