using LibRecomp;
using NTRModern;
using Xunit;
using ARM7Funcs = RecompiledFuncs.ARM7.Funcs;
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

    [Fact]
    public void ReturnIntoTheNextRoutineResumesItThere()
    {
        // FUN_03800488's exit at 0x03800504 returns R4 in R0, pops R3 to R7 and then the return
        // address. Here that address is 0x0380058D, the return point of FUN_0380050C's call, so
        // FUN_0380050C goes on there: it clears the words at R5+32 and R5+60 and pops its own R3
        // to R5 and return address.
        const uint Stack = 0x0238_0800, Record = 0x0238_0900;
        uint[] frame = [0x33, 0, Record, 0x66, 0x77, 0x0380_058D, 0x3, 0x4, 0x5, CallerReturn];
        for (uint i = 0; i < frame.Length; i++)
            ARM7Memory.Write32(Stack + i * 4, frame[i]);
        ARM7Memory.Write32(Record + 32, 0xFFFF_FFFF);
        ARM7Memory.Write32(Record + 60, 0xFFFF_FFFF);
        var ctx = new RecompContext(Processor.ARM7) { R4 = 7, R13 = Stack, R14 = CallerReturn };

        ARM7Recomp.Runtime.Run(ctx, 0x0380_0504);

        Assert.Equal((7u, 0x4u, 0x5u, Stack + 40), (ctx.R0, ctx.R4, ctx.R5, ctx.R13));
        Assert.Equal(0u, ARM7Memory.Read32(Record + 32));
        Assert.Equal(0u, ARM7Memory.Read32(Record + 60));
    }

    [Fact]
    public void MainLoopPassesOneWhenTheLocalWordIsTwo()
    {
        // FUN_037FF464's main loop, resumed after FUN_037FF51C at 0x037FF4D0, sets R5 to R7 (1)
        // when the word FUN_037FF51C left at SP+12 is 1 or 2, before it calls FUN_037FF5B8.
        const uint Stack = 0x0238_0800;
        ARM7Memory.Write32(Stack + 12, 2);
        uint passed = 0xDEAD;
        var saved = ARM7Funcs.Patches.FUN_037FF5B8;
        ARM7Funcs.Patches.FUN_037FF5B8 = c =>
        {
            passed = c.R5;
            // Leaves the endless loop: control goes back to the caller of the run.
            ARM7Recomp.ReturnFromException(c, CallerReturn);
        };
        try
        {
            var ctx = new RecompContext(Processor.ARM7) { R4 = 0, R7 = 1, R13 = Stack, R14 = CallerReturn };
            ARM7Recomp.Runtime.Run(ctx, 0x037F_F4D0);
        }
        finally
        {
            ARM7Funcs.Patches.FUN_037FF5B8 = saved;
        }

        Assert.Equal(1u, passed);
    }

    [Fact]
    public void SecondChainBlockIsNotedAtItsOwnAddress()
    {
        // FUN_037FD67C with R0 = 0 reads record 0 of the table that the literal at 0x037FD7F8
        // points to: one entry (+4), the entries at +16. Entry R1 = 0 has total 64, no first
        // chain (+8) and a second chain (+4) of one 64-byte node. The walk notes the block at
        // 0x037FD770 for that node, the address its events are handled and resumed at, then
        // calls FUN_037FE598 and returns 64 - 32.
        const uint Table = 0x0238_0A00, Record = 0x0238_0A10, List = 0x0238_0A40, Node = 0x0238_0B00;
        ARM7Memory.Write32(0x037F_D7F8, Table);
        ARM7Memory.Write32(Table, Record);
        ARM7Memory.Write32(Record + 4, 1);
        ARM7Memory.Write32(Record + 16, List);
        ARM7Memory.Write32(List, 64);
        ARM7Memory.Write32(List + 4, Node);
        ARM7Memory.Write32(Node + 8, 64);
        uint noted = 0;
        var saved = ARM7Funcs.Patches.FUN_037FE598;
        ARM7Funcs.Patches.FUN_037FE598 = _ => noted = ARM7Recomp.LastPC;
        try
        {
            var ctx = new RecompContext(Processor.ARM7) { R0 = 0, R1 = 0, R13 = 0x0238_0800, R14 = CallerReturn };
            ARM7Recomp.LookupFunc(0x037F_D67C)(ctx);

            Assert.Equal(32u, ctx.R0);
        }
        finally
        {
            ARM7Funcs.Patches.FUN_037FE598 = saved;
        }

        Assert.Equal(0x037F_D770u, noted);
    }
}
