/*
 * Holds the 4 MiB main memory as a pinned byte array. Mask wraps offsets into it.
 */
namespace NTRModern;

internal static class MainMemory {
    public const int Size = 4 * 1024 * 1024;
    public const uint Mask = (uint)Size - 1;
    public static readonly byte[] Data = GC.AllocateArray<byte>(Size, pinned: true);
}
