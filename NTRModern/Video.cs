using System.Runtime.InteropServices;

namespace NTRModern;

public static class Video
{
    public const int VisibleLines = 192;
    public const int TotalLines = 263;
    internal const long CyclesPerLine = 4260;
    private const int RenderingStartLine = 214;
    private const long DotsPerLine = 355, BusCyclesPerDot = 6;
    /// <summary>
    /// Offsets from a line's start to the HBlank event, indexed by Processor: the ARM9 event fires
    /// at 3212 cycles and the ARM7 event at 3226.
    /// </summary>
    private static readonly long[] CyclesUntilHBlank = [3212, 3226];

    /// <summary>
    /// Holds DISPSTAT bits as masked by Writable, one entry per processor; the three status flags
    /// are never stored here but are computed on each read.
    /// </summary>
    private static readonly ushort[] Settings = new ushort[2];
    private static readonly bool[] IsInHBlank = new bool[2];
    private static readonly SystemClock.Event[] HBlankEvents =
    [
        SystemClock.CreateEvent(_ => StartHBlank(Processor.ARM9)),
        SystemClock.CreateEvent(_ => StartHBlank(Processor.ARM7))
    ];
    private static readonly SystemClock.Event LineEvent = SystemClock.CreateEvent(StartLine);

    public static event Action<VideoFrame>? FrameFinished;

    private static FramePacer? _pacer;
    private static int _line;
    private static long _startedAt;
    private static readonly VideoFrame Frame = new();

    public static void SetSpeedMultiplier(float multiplier) => FramePacer.SpeedMultiplier = multiplier;

    internal static ushort VCOUNT => (ushort)_line;

    private const ushort VBlankFlag = 1 << 0, HBlankFlag = 1 << 1, VCountFlag = 1 << 2;
    private const ushort VBlankIRQEnable = 1 << 3, HBlankIRQEnable = 1 << 4, VCountIRQEnable = 1 << 5;
    private const ushort VCountSettingBit8 = 1 << 7;
    /// <summary>
    /// Keeps the IRQ enables (bits 3 to 5) and the VCount setting (bits 7 to 15); bits 0 to 2 are
    /// status and bit 6 is dropped.
    /// </summary>
    private const ushort Writable = 0xFFB8;

    internal static ushort ReadDISPSTAT(Processor processor)
    {
        var value = Settings[(int)processor];
        if (_line is >= VisibleLines and < TotalLines - 1) value |= VBlankFlag;
        if (IsInHBlank[(int)processor]) value |= HBlankFlag;
        if (_line == VCountSetting(processor)) value |= VCountFlag;
        return value;
    }

    internal static void WriteDISPSTAT(Processor processor, ushort value) =>
        Settings[(int)processor] = (ushort)(value & Writable);

    internal static void BeforeVideoMemoryWrite(int kilobyte) => Frame.CopyBeforeWrite(kilobyte);

    /// <summary>
    /// Rebuilds the 9-bit line to match: the high byte gives bits 0 to 7 and bit 7 moves to bit 8,
    /// so 0x0480 gives 4 | 0x100 = 260.
    /// </summary>
    private static int VCountSetting(Processor processor)
    {
        var settings = Settings[(int)processor];
        return (settings >> 8) | ((settings & VCountSettingBit8) << 1);
    }

    /// <summary>
    /// Every time is measured from the line's start, so lines stay exactly 4260 cycles apart, which
    /// NextVBlankAfter relies on.
    /// </summary>
    private static void ScheduleLine(long start)
    {
        HBlankEvents[0].ScheduleAt(start + CyclesUntilHBlank[0]);
        HBlankEvents[1].ScheduleAt(start + CyclesUntilHBlank[1]);
        LineEvent.ScheduleAt(start + CyclesPerLine);
    }

    private static void BeginLine()
    {
        if (_line == 0)
        {
            Engine2D.A.ReloadReferencePoints();
            Engine2D.B.ReloadReferencePoints();
        }
        Engine2D.A.UpdateWindows(_line);
        Engine2D.B.UpdateWindows(_line);
    }

    private static void StartHBlank(Processor processor)
    {
        IsInHBlank[(int)processor] = true;
        if ((Settings[(int)processor] & HBlankIRQEnable) != 0)
            Hardware.InterruptsOf(processor).Raise(Interrupt.HBlank);
        if (processor == Processor.ARM9 && _line < VisibleLines)
        {
            Frame.CaptureLine(_line);
            Engine2D.A.AdvanceReferencePoints();
            Engine2D.B.AdvanceReferencePoints();
            ARM9.IO.DMA.OnHBlank();
        }
    }

    private static void StartLine(long dueAt)
    {
        _line = (_line + 1) % TotalLines;
        IsInHBlank[0] = IsInHBlank[1] = false;
        Keypad.CheckInterrupts();
        // For each processor, a VCount match raises its interrupt before a VBlank start does, and
        // each fires only when that processor's enable bit is set.
        for (var processor = Processor.ARM9; processor <= Processor.ARM7; processor++)
        {
            var settings = Settings[(int)processor];
            if (_line == VCountSetting(processor) && (settings & VCountIRQEnable) != 0)
                Hardware.InterruptsOf(processor).Raise(Interrupt.VCount);
            if (_line == VisibleLines && (settings & VBlankIRQEnable) != 0)
                Hardware.InterruptsOf(processor).Raise(Interrupt.VBlank);
        }
        BeginLine();
        // The frame is handed to subscribers before the pacer waits and before VBlank DMA runs on
        // either processor.
        if (_line == VisibleLines)
        {
            Frame.CaptureMemory();
            FrameFinished?.Invoke(Frame);
            _pacer?.WaitForNextFrame();
            ARM9.IO.DMA.OnVBlank();
            ARM7.IO.DMA.OnVBlank();
        }
        else if (_line == RenderingStartLine)
            Frame.CaptureRendering();
        // The next line is scheduled from dueAt rather than from the current time, keeping the
        // line grid fixed.
        ScheduleLine(dueAt);
    }

    internal static void Start(bool paced)
    {
        _pacer = paced ? new() : null;
        _line = 0;
        Array.Clear(IsInHBlank);
        _startedAt = SystemClock.CyclesOf(Processor.ARM9);
        BeginLine();
        ScheduleLine(_startedAt);
    }

    internal static void Reset()
    {
        _line = 0;
        _startedAt = 0;
        Array.Clear(Settings);
        Array.Clear(IsInHBlank);
    }

    internal static long NextVBlankAfter(long time)
    {
        const long VBlankInterval = TotalLines * CyclesPerLine;
        var vBlankStart = _startedAt + VisibleLines * CyclesPerLine;
        // The result is always strictly after time; a time exactly at a VBlank start moves on to
        // the next one, so vBlankStart + 5 gives frame 1 and returns vBlankStart + 1120380 (263 ×
        // 4260).
        var frame = time < vBlankStart ? 0 : (time - vBlankStart) / VBlankInterval + 1;
        return vBlankStart + frame * VBlankInterval;
    }
}

public sealed partial class VideoFrame
{
    /// <summary>
    /// Holds 1 KB snapshot slots: the first 660 back VRAM, Palettes and OAM, and CopyBeforeWrite
    /// appends earlier copies after them.
    /// </summary>
    internal byte[] Copies { get; private set; } = new byte[VideoMemoryKilobytes * KilobyteSize];
    internal int CopyCount { get; private set; } = VideoMemoryKilobytes;
    /// <summary>
    /// Each layout maps all 660 kilobytes to slot indices in Copies; the initial single layout is
    /// the identity.
    /// </summary>
    internal ushort[] Layouts { get; private set; } =
        Enumerable.Range(0, VideoMemoryKilobytes).Select(kilobyte => (ushort)kilobyte).ToArray();
    internal int LayoutCount { get; private set; } = 1;
    internal RenderingInput Rendering { get; private set; } = new([], [], [], [], null, 0, new byte[RenderingEngine.ControlRegistersSize]);

    internal sealed record RenderingInput(
        IReadOnlyList<GeometryEngine.Vertex> Vertices,
        IReadOnlyList<GeometryEngine.Polygon> Polygons,
        IReadOnlyList<GeometryEngine.Vertex> MarginVertices,
        IReadOnlyList<GeometryEngine.Polygon> MarginPolygons,
        uint? SwapParameters,
        ushort DISP3DCNT,
        byte[] ControlRegisters);

    private readonly List<EarlierCopy> _earlierCopies = [];
    /// <summary>
    /// Holds, per kilobyte, the _linesCaptured value at its last copy; zero means no copy yet, and
    /// it cannot collide because copies happen only once _linesCaptured is nonzero.
    /// </summary>
    private readonly int[] _copiedAt = new int[VideoMemoryKilobytes];

    /// <summary>
    /// Kilobytes 0 to 655 are VRAM, 656 and 657 the palettes, and 658 and 659 OAM, matching
    /// VideoMemory.
    /// </summary>
    public ReadOnlySpan<byte> VRAM => Copies.AsSpan(0, PalettesKilobyte * KilobyteSize);
    public ReadOnlySpan<byte> Palettes => Copies.AsSpan(PalettesKilobyte * KilobyteSize, EngineKilobytes * KilobyteSize);
    public ReadOnlySpan<byte> OAM => Copies.AsSpan(OAMKilobyte * KilobyteSize, EngineKilobytes * KilobyteSize);

    /// <summary>
    /// DISP3DCNT comes from engine A's register at 0x060, and the control registers are copied so
    /// later writes leave this input unchanged.
    /// </summary>
    internal void CaptureRendering() => Rendering = new(GeometryEngine.RenderingVertices,
        GeometryEngine.RenderingPolygons, GeometryEngine.RenderingMarginVertices,
        GeometryEngine.RenderingMarginPolygons, GeometryEngine.RenderingSwapParameters,
        Engine2D.A.RegisterAt(0x060), RenderingEngine.ControlRegisters.ToArray());

    private int _linesCaptured;
    public const int WordsPerLine = 70;
    internal const int KilobyteSize = 1024;
    internal const int VideoMemoryKilobytes = 660;
    internal const int PalettesKilobyte = 0x290, OAMKilobyte = 0x292;
    private const int EngineKilobytes = 2;
    private const int VRAMCNTWords = 3;
    public readonly uint[] Lines = new uint[WordsPerLine * Video.VisibleLines];
    internal readonly byte[] LayoutOfLine = new byte[Video.VisibleLines];

    internal void CaptureLine(int line)
    {
        if (line == 0)
        {
            _earlierCopies.Clear();
            Array.Clear(_copiedAt);
            CopyCount = VideoMemoryKilobytes;
        }
        var row = Lines.AsSpan(line * WordsPerLine, WordsPerLine);
        Engine2D.A.CaptureLine(row[..33]);
        Engine2D.B.CaptureLine(row[33..66]);
        var vramByteSpan = MemoryMarshal.AsBytes(row[66..(66 + VRAMCNTWords)]);
        vramByteSpan.Clear();
        NTRModern.VRAM.VRAMCNT.CopyTo(vramByteSpan);
        row[^1] = ARM9.IO.GraphicsPowerControl;
        _linesCaptured = line + 1;
    }

    /// <summary>
    /// Saves a kilobyte's current contents before a write so lines already captured keep their
    /// data; at most one copy per kilobyte is made per captured line.
    /// </summary>
    internal void CopyBeforeWrite(int kilobyte)
    {
        if (_linesCaptured == 0 || _copiedAt[kilobyte] == _linesCaptured) return;
        _copiedAt[kilobyte] = _linesCaptured;
        // A full buffer doubles in size, so 660 KB grows to 1320 KB on the first extra copy.
        if ((CopyCount + 1) * KilobyteSize > Copies.Length)
        {
            Copies = [.. Copies, .. new byte[Copies.Length]];
        }
        VideoMemory(kilobyte).CopyTo(Copies.AsSpan(CopyCount * KilobyteSize));
        _earlierCopies.Add(new(kilobyte, _linesCaptured, CopyCount++));
    }

    /// <summary>
    /// LayoutOfLine picks the layout for the line; for layout 1 and kilobyte 3, the slot index
    /// comes from Layouts[660 + 3].
    /// </summary>
    internal ReadOnlySpan<byte> OnLine(int line, int kilobyte)
    {
        var copy = Layouts[LayoutOfLine[line] * VideoMemoryKilobytes + kilobyte];
        return Copies.AsSpan(copy * KilobyteSize, KilobyteSize);
    }

    /// <summary>
    /// Maps a kilobyte index to live memory: below 656 into VRAM, 656 and 657 into the palettes,
    /// and from 658 into OAM.
    /// </summary>
    private static Span<byte> VideoMemory(int kilobyte)
    {
        if (kilobyte < PalettesKilobyte) return NTRModern.VRAM.Data.AsSpan(kilobyte * KilobyteSize, KilobyteSize);
        if (kilobyte < OAMKilobyte) return ARM9.Memory.Palettes.AsSpan((kilobyte - PalettesKilobyte) * KilobyteSize, KilobyteSize);
        return ARM9.Memory.OAM.AsSpan((kilobyte - OAMKilobyte) * KilobyteSize, KilobyteSize);
    }

    private readonly record struct EarlierCopy(int Kilobyte, int LinesBefore, int Copy);
}
