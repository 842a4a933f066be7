using LibRecomp;
using NTRModern;
using Xunit;
using ARM7Memory = NTRModern.ARM7.Memory;
using ARM7Recomp = LibRecomp.ARM7.Recomp;

namespace Tests;

/// <summary>
/// Runs a routine of part 003 (FUN_027EA2EC) found through the runtime's address table, on
/// memory set up here. The routine takes a value in R0; from 1 to 255 it stores it in two
/// halfwords, clears the halfword 6 below the second and returns 0, otherwise it returns 5 and
/// stores nothing. The literal at 0x027EA328 names a pointer to the first halfword's base
/// (halfword at base + 0x300 + 0xB8); the literal at 0x027EA32C is the second halfword's address.
/// </summary>
public class Arm7Tests
{
    private const uint Entry = 0x027E_A2EC, CallerReturn = 0x0238_0100;
    private const uint Pointer = 0x0238_0500, Base = 0x0238_1000, First = Base + 0x300 + 0xB8, Second = 0x0238_2010;

    public Arm7Tests()
    {
        Hardware.Reset(Model.DSLite);
        ARM7Memory.Write32(Entry + 0x3C, Pointer);
        ARM7Memory.Write32(Entry + 0x40, Second);
        ARM7Memory.Write32(Pointer, Base);
        ARM7Memory.Write16(Second - 6, 0xBEEF);
    }

    private static RecompContext Run(uint value)
    {
        var ctx = new RecompContext(Processor.ARM7) { R0 = value, R14 = CallerReturn };
        ARM7Recomp.LookupFunc(Entry)(ctx);
        return ctx;
    }

    [Fact]
    public void ValueInRangeIsStoredInBothHalfwords()
    {
        var ctx = Run(0x40);

        Assert.Equal(0u, ctx.R0);
        Assert.Equal(0x40, ARM7Memory.Read16(First));
        Assert.Equal(0x40, ARM7Memory.Read16(Second));
        Assert.Equal(0, ARM7Memory.Read16(Second - 6));
        Assert.Equal(CallerReturn, ctx.R14);
    }

    [Fact]
    public void ValueAbove255ReturnsFiveAndStoresNothing()
    {
        var ctx = Run(0x100);

        Assert.Equal(5u, ctx.R0);
        Assert.Equal(0, ARM7Memory.Read16(First));
        Assert.Equal(0, ARM7Memory.Read16(Second));
        Assert.Equal(0xBEEF, ARM7Memory.Read16(Second - 6));
    }
}
