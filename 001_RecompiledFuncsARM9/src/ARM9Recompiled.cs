namespace RecompiledFuncs.ARM9;
