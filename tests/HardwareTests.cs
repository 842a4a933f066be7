using System.Runtime.InteropServices;
using NTRModern;
using NTRModern.ARM9;
using Xunit;
using ARM7Funcs = RecompiledFuncs.ARM7.Funcs;
using ARM7Memory = NTRModern.ARM7.Memory;
using ARM9Funcs = RecompiledFuncs.ARM9.Funcs;

namespace Tests;

public class HardwareTests
{
    // ARM9 I/O addresses
    private const uint DMA1 = 0x040000BC, DISPCNT_B = 0x04001000, BG0HOFS = 0x04000010;
    private const uint BLDCNT = 0x04000050, DISP3DCNT = 0x04000060, KEYCNT = 0x04000132, IF = 0x04000214;
    private const uint TM0CNT = 0x04000100, GXFIFO = 0x04000400, GXSTAT = 0x04000600;
    // ARM7 I/O addresses
    private const uint SPICNT = 0x040001C0, SPIDATA = 0x040001C2, POWCNT2 = 0x04000304;
    private const uint W_MODE_RST = 0x04808004, W_POWER_US = 0x04808036, W_POWERSTATE = 0x0480803C, W_POWERFORCE = 0x04808040;

    public HardwareTests()
    {
        Hardware.Reset(Model.DSLite);
        Keypad.Pressed = Buttons.None;
        TouchScreen.Release();
    }

    [Theory]
    [InlineData(0)] // immediate
    [InlineData(1)] // VBlank
    [InlineData(2)] // HBlank
    [InlineData(5)] // game card
    [InlineData(7)] // geometry FIFO, which asks at once while it is under half full
    public void DMAMovesOnItsTriggerAndRaisesItsInterrupt(int timing)
    {
        for (uint word = 0; word < 4; word++)
            Memory.Poke<uint>(0x02000000 + word * 4) = 0xA0 + word;

        Memory.Write32(DMA1, 0x02000000);
        Memory.Write32(DMA1 + 4, 0x02001000);
        // enabled, interrupt, 32-bit, the timing, 4 words
        Memory.Write32(DMA1 + 8, 0x80000000 | 0x40000000 | 0x04000000 | (uint)timing << 27 | 4);

        if (timing is 1 or 2 or 5)
        {
            Assert.Equal(0u, Memory.Poke<uint>(0x02001000));
            Assert.Equal(0u, IO.Interrupts.IF & (uint)Interrupt.DMA1);
            switch (timing)
            {
                case 1: IO.DMA.OnVBlank(); break;
                case 2: IO.DMA.OnHBlank(); break;
                default: IO.DMA.OnCardWordReady(); break;
            }
        }

        for (uint word = 0; word < 4; word++)
            Assert.Equal(0xA0 + word, Memory.Poke<uint>(0x02001000 + word * 4));
        Assert.Equal((uint)Interrupt.DMA1, IO.Interrupts.IF & (uint)Interrupt.DMA1);
        // Without repeat, the channel ends.
        Assert.Equal(0u, Memory.Read32(DMA1 + 8) & 0x80000000);
    }

    [Fact]
    public void TCMsShadowTheirRangeAndLoadModeOnlyTakesWrites()
    {
        CP15.Write(0, 9, 1, 0, 0x027E000A); // DTCM, 16 KB at 0x027E0000
        CP15.Write(0, 9, 1, 1, 0x20); // ITCM, 32 MB from 0
        CP15.Write(0, 1, 0, 0, 1 << 16 | 1 << 18);

        Memory.Write32(0x027E3FFC, 0x11111111);
        Memory.Write32(0x027E4000, 0x22222222);
        Memory.Write32(0x01FFFFFC, 0x33333333);

        Assert.Equal(0x11111111u, MemoryMarshal.Read<uint>(CP15.DTCM.AsSpan(0x3FFC)));
        Assert.Equal(0u, MemoryMarshal.Read<uint>(MainMemory.Data.AsSpan(0x3E3FFC)));
        Assert.Equal(0x22222222u, MemoryMarshal.Read<uint>(MainMemory.Data.AsSpan(0x3E4000)));
        // ITCM repeats every 32 KB through its range.
        Assert.Equal(0x33333333u, Memory.Read32(0x00007FFC));

        // In DTCM's load mode reads go to what lies beneath, while writes still land in DTCM.
        CP15.Write(0, 1, 0, 0, 1 << 16 | 1 << 17 | 1 << 18);
        Memory.Write32(0x027E0000, 0x44444444);
        Assert.Equal(0u, Memory.Read32(0x027E0000));
        Assert.Equal(0x44444444u, MemoryMarshal.Read<uint>(CP15.DTCM));
    }

    [Fact]
    public void CachedAccessesChargeALineFillOnAMissAndOneCycleOnAHit()
    {
        // Uncached, a word from main memory costs its bus cycles every time.
        Assert.Equal(20, Memory.ReadWordCycles(0x02000000));
        Assert.Equal(20, Memory.ReadWordCycles(0x02000000));

        CP15.Write(0, 6, 1, 0, 0x02000031); // region 1: main memory
        CP15.Write(0, 2, 0, 0, 1 << 1); // data cachable
        CP15.Write(0, 2, 0, 1, 1 << 1); // instruction cachable
        CP15.Write(0, 1, 0, 0, 1 << 0 | 1 << 2 | 1 << 12); // protection unit and both caches

        Assert.Equal(46, Memory.ReadWordCycles(0x02000000));
        Assert.Equal(1, Memory.ReadWordCycles(0x0200001C));
        Assert.Equal(46, Memory.ReadWordCycles(0x02000020));
        // 3 fetches: a line fill or a hit for the first, 1 cycle each for the rest.
        Assert.Equal(46 + 2, Memory.FetchCycles(0x02000100, 3, false));
        Assert.Equal(1 + 2, Memory.FetchCycles(0x02000100, 3, false));

        // Invalidating the data cache makes the next read miss again.
        CP15.Write(0, 7, 6, 0, 0);
        Assert.Equal(46, Memory.ReadWordCycles(0x0200001C));
    }

    [Fact]
    public void TwoDRegistersKeepOnlyTheirBitsAndWriteOnlyOnesReadAsZero()
    {
        Memory.Write32(BLDCNT, 0xFFFFFFFF);
        Assert.Equal(0x1F1F3FFFu, Memory.Read32(BLDCNT));

        // Engine B's DISPCNT lacks engine A's 3D, VRAM display and base bits.
        Memory.Write32(DISPCNT_B, 0xFFFFFFFF);
        Assert.Equal(0xC0B1FFF7u, Memory.Read32(DISPCNT_B));

        // A scroll is write-only, but its 9 bits reach the captured line.
        Memory.Write16(BG0HOFS, 0xFFFF);
        Assert.Equal(0, Memory.Read16(BG0HOFS));
        var row = new uint[33];
        Engine2D.A.CaptureLine(row);
        Assert.Equal(0x1FFu, row[4]);

        // The overflow flag is set by the geometry engine and cleared only by writing 1 to it.
        Engine2D.A.SetPolygonVertexRAMOverflow();
        Memory.Write16(DISP3DCNT, 0x0001);
        Assert.Equal(0x2001, Memory.Read16(DISP3DCNT));
        Memory.Write16(DISP3DCNT, 0x2001);
        Assert.Equal(0x0001, Memory.Read16(DISP3DCNT));
    }

    [Fact]
    public void AStripLeftOpenAcrossASwapStoresItsVerticesAgainInTheNewList()
    {
        // Each command goes to its own port, one write per parameter.
        void Command(byte command, params uint[] parameters)
        {
            foreach (var parameter in parameters.DefaultIfEmpty())
                Memory.Write32(GXFIFO + command * 4u, parameter);
        }
        void Vertex(short x, short y) => Command(0x23, (ushort)x | (uint)(ushort)y << 16, 0);
        // The engine hands its lists off after the VBlank that ends its swap.
        void Swap()
        {
            Command(0x50, 0);
            Scheduler.Cycles = Video.NextVBlankAfter(Scheduler.Cycles) + 1000;
            Memory.Read32(GXSTAT);
        }

        // Identity projection and position, the whole screen, both faces, untextured and white.
        Command(0x10, 0);
        Command(0x15);
        Command(0x10, 1);
        Command(0x15);
        Command(0x60, 0xBFFF0000);
        Command(0x29, 0x001F00C0);
        Command(0x2A, 0);
        Command(0x20, 0x7FFF);
        Swap();
        // A triangle strip whose second triangle comes after a swap.
        Command(0x40, 2);
        Vertex(-0x800, -0x800);
        Vertex(0x800, -0x800);
        Vertex(-0x800, 0x800);
        Swap();
        Vertex(0x800, 0x800);
        Swap();

        var polygon = Assert.Single(GeometryEngine.RenderingPolygons);
        Assert.Equal(3, GeometryEngine.RenderingVertices.Count);
        Assert.Equal(new[] { 0, 1, 2 }, polygon.Vertices);
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(100, 50)]
    [InlineData(255, 191)]
    public void ATouchReadsBackAsItsPointThroughTheCalibration(int x, int y)
    {
        var calibration = new byte[12];
        TouchScreen.WriteCalibration(calibration);
        var (adcX1, adcY1, x1, y1) = (BitConverter.ToUInt16(calibration, 0), BitConverter.ToUInt16(calibration, 2), calibration[4], calibration[5]);
        var (adcX2, adcY2, x2, y2) = (BitConverter.ToUInt16(calibration, 6), BitConverter.ToUInt16(calibration, 8), calibration[10], calibration[11]);

        TouchScreen.Touch(x, y);
        // The touch screen is SPI device 2, held between the command and its two result bytes.
        ARM7Memory.Write16(SPICNT, 0x8000 | 2 << 8 | 0x800);
        int Read(byte command)
        {
            ARM7Memory.Write8(SPIDATA, command);
            ARM7Memory.Write8(SPIDATA, 0);
            int high = ARM7Memory.Read8(SPIDATA);
            ARM7Memory.Write8(SPIDATA, 0);
            return high << 5 | ARM7Memory.Read8(SPIDATA) >> 3;
        }
        int adcX = Read(0xD0), adcY = Read(0x90);

        Assert.Equal(x, (adcX - adcX1) * (x2 - x1) / (adcX2 - adcX1) + x1);
        Assert.Equal(y, (adcY - adcY1) * (y2 - y1) / (adcY2 - adcY1) + y1);
    }

    [Fact]
    public void EEPROMWritesOnlyWhenEnabledWithinItsPageAndReadsBack()
    {
        SaveMemory.Initialize(SaveType.EEPROM64K);
        void Command(params byte[] bytes)
        {
            foreach (var value in bytes)
                SaveMemory.Transfer(value);
            SaveMemory.Deselect();
        }
        byte[] Read(int address, int count)
        {
            SaveMemory.Transfer(0x03);
            SaveMemory.Transfer((byte)(address >> 8));
            SaveMemory.Transfer((byte)address);
            var read = Enumerable.Range(0, count).Select(_ => SaveMemory.Transfer(0)).ToArray();
            SaveMemory.Deselect();
            return read;
        }
        byte Status()
        {
            SaveMemory.Transfer(0x05);
            var status = SaveMemory.Transfer(0);
            SaveMemory.Deselect();
            return status;
        }

        // Without the write enable latch a write changes nothing.
        Command(0x02, 0x01, 0x00, 0x12);
        Assert.Equal(new byte[] { 0xFF }, Read(0x0100, 1));
        Assert.False(SaveMemory.IsModified);

        Command(0x06);
        Assert.Equal(0x02, Status());
        // The write wraps at the end of its 128-byte page.
        Command(0x02, 0x01, 0x7F, 0x34, 0x56);
        Assert.Equal(0x00, Status());
        Assert.Equal(new byte[] { 0x56, 0xFF }, Read(0x0100, 2));
        Assert.Equal(new byte[] { 0x34, 0xFF }, Read(0x017F, 2));
        Assert.True(SaveMemory.IsModified);

        // The 512-byte chip reads its upper half with 0x0B.
        SaveMemory.Initialize(SaveType.EEPROM512);
        SaveMemory.Data[0x105] = 0x78;
        SaveMemory.Transfer(0x0B);
        SaveMemory.Transfer(0x05);
        Assert.Equal(0x78, SaveMemory.Transfer(0));
        SaveMemory.Deselect();
    }

    [Fact]
    public void ForcingWifiPowerOffCancelsAPendingPowerUp()
    {
        ushort state = 0;
        // The ARM9 stops at once, so the ARM7's sync runs each event as it comes due.
        SystemClock.Run(() => { }, () =>
        {
            ARM7Memory.Write16(POWCNT2, 3);
            ARM7Memory.Write16(W_POWER_US, 0);
            ARM7Memory.Write16(W_MODE_RST, 1);
            ARM7Memory.Write16(W_POWERSTATE, 2);
            ARM7Memory.Write16(W_POWERFORCE, 0x8001);
            // Past the 137,274 cycles a power-up takes.
            NTRModern.ARM7.Scheduler.Cycles += 200_000;
            SystemClock.Synchronize(Processor.ARM7);
            state = ARM7Memory.Read16(W_POWERSTATE);
        });
        Assert.Equal(0x200, state & 0x300);
    }

    [Fact]
    public void KeypadInterruptNeedsAnySelectedButtonOrAllOfThem()
    {
        ushort selected = (ushort)(Buttons.A | Buttons.B);

        Memory.Write16(KEYCNT, (ushort)(0x4000 | selected));
        Keypad.Pressed = Buttons.B;
        Keypad.CheckInterrupts();
        Assert.Equal((uint)Interrupt.Keypad, IO.Interrupts.IF & (uint)Interrupt.Keypad);

        Memory.Write32(IF, (uint)Interrupt.Keypad);
        Memory.Write16(KEYCNT, (ushort)(0xC000 | selected));
        Keypad.CheckInterrupts();
        Assert.Equal(0u, IO.Interrupts.IF & (uint)Interrupt.Keypad);
        Keypad.Pressed = Buttons.A | Buttons.B;
        Keypad.CheckInterrupts();
        Assert.Equal((uint)Interrupt.Keypad, IO.Interrupts.IF & (uint)Interrupt.Keypad);
    }

    [Fact]
    public void ATimerKeepsItsTickPhaseWhenOnlyItsInterruptEnableChanges()
    {
        // Started from 0 at 128 cycles a tick, then the interrupt enabled half a tick in.
        var start = Scheduler.Cycles;
        Memory.Write32(TM0CNT, 0x00810000);
        Scheduler.Cycles = start + 64;
        Memory.Write16(TM0CNT + 2, 0xC1);
        Scheduler.Cycles = start + 128;
        Assert.Equal(1, Memory.Read16(TM0CNT));
    }

    [Fact]
    public void RunBootsTheImageRunsTheClockAndHandsOutFramesUntilQuit()
    {
        // A header with 8 MB capacity, a supported ROMCTRL and two 4-byte binaries: the ARM9's to
        // 0x02000000 with entry 0x02000800 and the ARM7's to 0x02380000 with entry 0x02380000.
        var image = new byte[0x400];
        image[0x14] = 6;
        BitConverter.GetBytes(0x001808F8u).CopyTo(image, 0x64);
        foreach (var (header, offset, entry, address, word) in new[]
        {
            (0x20, 0x200u, 0x02000800u, 0x02000000u, 0x11223344u),
            (0x30, 0x300u, 0x02380000u, 0x02380000u, 0x55667788u),
        })
        {
            BitConverter.GetBytes(offset).CopyTo(image, header);
            BitConverter.GetBytes(entry).CopyTo(image, header + 4);
            BitConverter.GetBytes(address).CopyTo(image, header + 8);
            BitConverter.GetBytes(4u).CopyTo(image, header + 12);
            BitConverter.GetBytes(word).CopyTo(image, (int)offset);
        }
        uint arm9Binary = 0, arm7Binary = 0;
        int vBlanks = 0, frames = 0, lastLine = -1;
        // The entry addresses lead to routines set here through the recompiled code's patch slots,
        // which the runtime's LookupFunc reaches; so does the ARM9's VBlank handler. Each entry
        // runs its processor, taking events and interrupts through the runtime as they come due.
        const uint Handler = 0x02000070;
        var saved = (ARM9Funcs.Patches.FUN_02000800, ARM9Funcs.Patches.FUN_02000070, ARM7Funcs.Patches.FUN_02380000);
        ARM9Funcs.Patches.FUN_02000800 = ctx =>
        {
            arm9Binary = Memory.Read32(0x02000000);
            Memory.Write32(CP15.DTCMBase + 0x3FFC, Handler);
            Memory.Write16(0x04000004, 1 << 3);
            Memory.Write32(0x04000210, (uint)Interrupt.VBlank);
            Memory.Write32(0x04000208, 1);
            ctx.WriteCPSR(ctx.CPSR & ~0x80u, 1);
            while (true)
            {
                Scheduler.Cycles += 1000;
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02000800);
            }
        };
        ARM9Funcs.Patches.FUN_02000070 = irq =>
        {
            vBlanks++;
            Memory.Write32(0x04000214, (uint)Interrupt.VBlank);
        };
        ARM7Funcs.Patches.FUN_02380000 = ctx =>
        {
            arm7Binary = ARM7Memory.Read32(0x02380000);
            SaveMemory.Data[0] = 0x5A;
            SaveMemory.IsModified = true;
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += 1000;
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x02380000);
            }
        };
        void OnFrame(VideoFrame frame)
        {
            frames++;
            lastLine = Video.VCOUNT;
        }
        var errors = new List<string>();
        var savePath = Path.Combine(Directory.CreateTempSubdirectory().FullName, "saves", "test.sav");
        Video.FrameFinished += OnFrame;
        Video.SetSpeedMultiplier(0);
        try
        {
            Assert.True(Game.Run(image, Model.DSLite, new UserSettings("A", "", Language.English, 0, 1, 1), savePath, errors.Add));
            // The host lets frames through one by one; the generous limit only stops a hung run.
            var limit = DateTime.UtcNow.AddSeconds(30);
            while (Volatile.Read(ref frames) < 3 && DateTime.UtcNow < limit && errors.Count == 0)
            {
                Game.PumpFrameQueue();
                Thread.Sleep(1);
            }
            Game.Quit();
        }
        finally
        {
            Video.FrameFinished -= OnFrame;
            Video.SetSpeedMultiplier(1);
            (ARM9Funcs.Patches.FUN_02000800, ARM9Funcs.Patches.FUN_02000070, ARM7Funcs.Patches.FUN_02380000) = saved;
        }

        Assert.Empty(errors);
        Assert.Equal((0x11223344u, 0x55667788u), (arm9Binary, arm7Binary));
        Assert.InRange(frames, 3, int.MaxValue);
        Assert.Equal(Video.VisibleLines, lastLine);
        Assert.InRange(vBlanks, 2, frames);
        // The game changed its save memory, so Quit wrote it to the save file.
        Assert.Equal(0x5A, File.ReadAllBytes(savePath)[0]);
    }

    [Fact]
    public void SelectROMRefusesAMissingAShortAndAWrongImageAndKeepsNone()
    {
        const string gameId = "hardware-test";
        const string sha1 = "7D3208918257332B6B3C20E0CEB5FC94644DADC6";
        var folder = Directory.CreateTempSubdirectory().FullName;
        try
        {
            var shortImage = Path.Combine(folder, "short.nds");
            File.WriteAllBytes(shortImage, new byte[0x100]);
            var wrongImage = Path.Combine(folder, "wrong.nds");
            File.WriteAllBytes(wrongImage, new byte[0x4000]);

            Assert.Equal(ROMValidationError.Unreadable, Game.SelectROM(Path.Combine(folder, "missing.nds"), gameId, sha1));
            Assert.Equal(ROMValidationError.TooSmall, Game.SelectROM(shortImage, gameId, sha1));
            Assert.Equal(ROMValidationError.WrongImage, Game.SelectROM(wrongImage, gameId, sha1));
            Assert.False(Game.IsROMValid(gameId));
            Assert.False(Directory.Exists(Path.Combine(AppContext.BaseDirectory, gameId + "-data")));
            Assert.False(Game.Start(gameId, Model.DSLite, new UserSettings("A", "", Language.English, 0, 1, 1), _ => { }));
        }
        finally
        {
            Directory.Delete(folder, recursive: true);
        }
    }
}
