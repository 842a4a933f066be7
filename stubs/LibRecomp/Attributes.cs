// Stand-in for the runtime of statically recompiled ARM code: the marks the recompiler leaves on
// the routines it wrote. Nothing reads them at run time.

namespace LibRecomp;

/// <summary>Marks a routine recompiled from the machine code between two addresses.</summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class RecompiledFuncAttribute(uint start, uint end) : Attribute
{
	public uint Start { get; } = start;
	public uint End { get; } = end;
}

/// <summary>Marks a routine recompiled for a game, by the name it has there.</summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class RecompiledFunctionAttribute(string game, string name) : Attribute
{
	public string Game { get; } = game;
	public string Name { get; } = name;
}

/// <summary>Marks a class holding routines that may be only parts of longer ones.</summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class PartialFuncCandidatesAttribute : Attribute;

/// <summary>Marks a routine whose body is supplied by a detour rather than recompiled.</summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class RecompDetourAttribute : Attribute
{
	/// <summary>Calls to the routine go through its detour.</summary>
	public bool CallsAsDetours { get; set; }
}
