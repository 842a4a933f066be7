using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

//funcs can be grouped arbitrarily, but one suggested organization method is to divide up based on what executable they're in
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    //nested classes allow having a function with the same name multiple times

    public static partial class Original
    {
    }
}
