namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
    }
}
