/*
 * Emulates a 3D geometry unit that takes command words from the ARM9 and turns them into
 * transformed, clipped and projected polygon lists for a renderer. Read, Write and UpdateInterrupt
 * each start with Run(Now), which finishes every queued command that is due by the ARM9's current
 * cycle before the register access happens. Written commands go into a small PIPE queue and then
 * the FIFO. TryStart pulls a command and its parameter entries, Execute applies it and returns its
 * cycle cost, and the Finished clock event calls Run again when it ends. Vertex commands build
 * primitives that are culled, clipped, projected and added to vertex and polygon RAM. SWAP_BUFFERS
 * holds the engine until the next VBlank, and CompleteSwap then publishes those lists as the
 * Rendering properties.
 */
namespace NTRModern;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>
/// The Nintendo DS geometry engine (GXFIFO).
/// Accepts a command stream from the ARM9, runs the matrix stacks and the vertex unit,
/// and hands out polygons for the 3D renderer to draw.
/// </summary>
static class GeometryEngine
{
    const uint GXFIFO = 0x0400;
    /// <summary>
    /// Offsets from GXFIFO up to CommandPorts take packed command words. From CommandPorts up to
    /// CommandPortsEnd, each word is the port for one command, whose byte is (offset - GXFIFO) / 4;
    /// for example, 0x0440 gives 0x10, MTX_MODE.
    /// </summary>
    const uint CommandPorts = 0x0440;
    const uint CommandPortsEnd = 0x0600;

    const uint GXSTAT = 0x0600;
    const uint RAM_COUNT = 0x0604;
    const uint DISP_1DOT_DEPTH = 0x0610;

    const uint POS_RESULT = 0x0620;
    const uint TestResultsEnd = 0x0638;
    const uint CLIPMTX_RESULT = 0x0640;
    /// <summary>
    /// The clip matrix results are 16 words, from 0x0640 to 0x067C. The vector matrix results are
    /// the 9 words before VECMTX_RESULTEnd, and VectorResultIndex maps them onto its 3 by 3 part.
    /// </summary>
    const uint VECMTX_RESULT = 0x0680;
    const uint VECMTX_RESULTEnd = 0x06A4;

    /// <summary>
    /// Every register the 3D engines own.
    /// </summary>
    public const uint RegistersStart = GXFIFO;
    /// <summary>
    /// Exclusive end of the register range that starts at GXFIFO.
    /// </summary>
    public const uint RegistersEnd = 0x0700;

    const int FIFOSize = 256;
    /// <summary>
    /// Commands enter PIPE first, up to PIPESize entries. Once PIPE drops below PIPERefillBelow
    /// entries, Dequeue moves FIFO entries into it PIPERefill at a time.
    /// </summary>
    const int PIPESize = 4;
    const int PIPERefillBelow = 3;
    const int PIPERefill = 2;

    // Registers are 20.12 fixed point.
    const int One = 1 << 12;

    /// <summary>
    /// GXSTAT status bits, built by ReadGXSTAT.
    /// </summary>
    const uint MatrixStackBusy = 1 << 14;
    const uint MatrixStackError = 1 << 15;
    const uint FIFOLessThanHalfFull = 1 << 25;
    const uint FIFOEmpty = 1 << 26;
    const uint GeometryEngineBusy = 1 << 27;

    /// <summary>
    /// The FIFO interrupt mode sits in GXSTAT bits 30 and 31. Mode 0 raises nothing, mode 1 raises
    /// while the FIFO holds fewer than half of its entries, mode 2 raises while it is empty, and
    /// writing mode 3 throws.
    /// </summary>
    const int FIFOIRQShift = 30;
    const int FIFOIRQLessThanHalfFull = 1;
    const int FIFOIRQEmpty = 2;
    const int FIFOIRQReserved = 3;

    /// <summary>
    /// Added to matrix multiplies in PositionAndVectorMode, and doubled like every other cycle
    /// count in Execute.
    /// </summary>
    const int SimultaneousSetExtraCycles = 30;

    /// <summary>
    /// Cuts the DISP_1DOT_DEPTH write mask to the low 15 bits before it is merged.
    /// </summary>
    const ushort OneDotDepthMask = 0x7FFF;

    // Used as the One Dot Depth value before the game had a chance to change it.
    const ushort OneDotDepthAtBoot = 0x7FFF;

    // These are the supported geometry commands.
    const byte NOP = 0x00;
    /// <summary>
    /// Command bytes, also used as indexes into the Parameters and Cycles tables.
    /// </summary>
    const byte MTX_MODE = 0x10, MTX_PUSH = 0x11, MTX_POP = 0x12, MTX_STORE = 0x13, MTX_RESTORE = 0x14;
    const byte MTX_IDENTITY = 0x15, MTX_LOAD_4x4 = 0x16, MTX_LOAD_4x3 = 0x17;
    const byte MTX_MULT_4x4 = 0x18, MTX_MULT_4x3 = 0x19, MTX_MULT_3x3 = 0x1A, MTX_SCALE = 0x1B, MTX_TRANS = 0x1C;
    const byte COLOR = 0x20, NORMAL = 0x21, TEXCOORD = 0x22, VTX_16 = 0x23, VTX_10 = 0x24;
    const byte VTX_XY = 0x25, VTX_XZ = 0x26, VTX_YZ = 0x27, VTX_DIFF = 0x28;
    const byte POLYGON_ATTR = 0x29, TEXIMAGE_PARAM = 0x2A, PLTT_BASE = 0x2B;
    const byte DIF_AMB = 0x30, SPE_EMI = 0x31, LIGHT_VECTOR = 0x32, LIGHT_COLOR = 0x33, SHININESS = 0x34;
    const byte BEGIN_VTXS = 0x40, END_VTXS = 0x41, SWAP_BUFFERS = 0x50, VIEWPORT = 0x60;

    /// <summary>
    /// Values of MTX_MODE's low two bits. Reset sets UnknownMode, and CurrentMode throws on it
    /// until an MTX_MODE command runs.
    /// </summary>
    const int ProjectionMode = 0;
    const int PositionMode = 1;
    const int PositionAndVectorMode = 2;
    const int TextureMode = 3;
    const int UnknownMode = -1;

    /// <summary>
    /// Packed GXFIFO decoding state. _packed holds the command bytes of the current word that
    /// haven't been read yet, lowest byte first, and _packedLeft counts them. _parameterCommand and
    /// _parametersLeft track parameter words still expected for the last command byte that took
    /// parameters.
    /// </summary>
    static uint _packed;
    static int _packedLeft;
    static byte _parameterCommand;
    static int _parametersLeft;

    /// <summary>
    /// Whether a command is running and the ARM9 cycle at which it ends.
    /// </summary>
    static bool _isExecuting;
    static long _executingUntil;

    /// <summary>
    /// _positionPointer runs from 0 to 63 and uses slot (pointer &amp; 31). _projectionPointer
    /// toggles between 0 and 1. GXSTAT reports both pointers.
    /// </summary>
    static bool _isStackBusy;
    static bool _isStackError;
    static int _positionPointer;
    static int _projectionPointer;

    /// <summary>
    /// _fifoIRQ is the GXSTAT interrupt mode, 0 to 2. _isClipCurrent says whether
    /// ClipCoordinatesMatrix still matches Projection and Position.
    /// </summary>
    static int _fifoIRQ;
    static int _mode;
    static bool _isClipCurrent;

    /// <summary>
    /// 128 bytes filled from the 32 SHININESS parameter words. SetNormal indexes it with the
    /// half-angle value (0 to 511) shifted right by 2.
    /// </summary>
    public static readonly byte[] Shininess = new byte[128];

    /// <summary>
    /// The depth behind which one dot polygons are hidden, written through DISP_1DOT_DEPTH.
    /// </summary>
    public static ushort OneDotDepth { get; private set; } = OneDotDepthAtBoot;

    /// <summary>
    /// Both tables are indexed by command byte and hold -1 for bytes that CreateTable doesn't list.
    /// </summary>
    static readonly int[] Parameters = CreateTable(parameters: true);
    static readonly int[] Cycles = CreateTable(parameters: false);

    /// <summary>
    /// Fires Run at the scheduled end of the running command.
    /// </summary>
    static readonly SystemClock.Event Finished = SystemClock.CreateEvent(Run);
    static readonly Queue<Entry> FIFO = new(FIFOSize);
    static readonly Queue<Entry> PIPE = new(PIPESize);

    /// <summary>
    /// Matrices are 4 by 4, row major, 20.12 fixed point. The stacks have 32 slots each, and
    /// PositionStack and VectorStack always move together.
    /// </summary>
    static readonly Matrix Projection = new();
    static readonly Matrix Position = new();
    static readonly Matrix Vector = new();
    static readonly Matrix Texture = new();
    static readonly Matrix ProjectionStack = new();
    static readonly Matrix ClipCoordinatesMatrix = new();
    static readonly Matrix[] PositionStack = CreateStack();
    static readonly Matrix[] VectorStack = CreateStack();

    /// <summary>
    /// Counts only FIFO entries; up to PIPESize more may be waiting in PIPE.
    /// </summary>
    public static bool IsFIFOLessThanHalfFull => FIFO.Count < (FIFOSize / 2);

    /// <summary>
    /// The engine's time base is the ARM9 cycle counter.
    /// </summary>
    static long Now => SystemClock.CyclesOf(Processor.ARM9);

    /// <summary>
    /// Whether the engine is running a command or holding one.
    /// </summary>
    static bool IsBusy =>
        _isExecuting || PIPE.Count != 0 || FIFO.Count != 0;

    /// <summary>
    /// Brings the engine up to the ARM9's cycle first, so status and result reads see every command
    /// that has finished. Write-only and test-result ranges throw, and offsets that match no case
    /// read as 0.
    /// </summary>
    public static uint Read(uint word)
    {
        // Finishes due commands and publishes a due swap before the register value is taken.
        Run(Now);

        return word switch
        {
            (>= GXFIFO and < CommandPortsEnd) or DISP_1DOT_DEPTH => throw new NotSupportedException(
                $"The ARM9 read the write-only geometry register at 0x{0x0400_0000u + word:X8}."),

            GXSTAT => ReadGXSTAT(),
            RAM_COUNT => ReadRAMCount(),

            >= POS_RESULT and < TestResultsEnd => throw new NotSupportedException(
                "The ARM9 read a position or vector test result, which isn't supported."),

            >= CLIPMTX_RESULT and < VECMTX_RESULT =>
                ReadMatrix(ClipMatrix(), (int)(word - CLIPMTX_RESULT) / 4, word),
            >= VECMTX_RESULT and < VECMTX_RESULTEnd =>
                ReadMatrix(Vector, VectorResultIndex((int)(word - VECMTX_RESULT) / 4), word),

            _ => 0,
        };
    }

    /// <summary>
    /// Writes are dropped entirely while the geometry engine is unpowered, before any time is
    /// caught up. Otherwise due commands finish first, so new entries queue behind them at the
    /// right time. Offsets that match no case are ignored.
    /// </summary>
    public static void Write(uint word, uint value, uint mask)
    {
        if (!ARM9.IO.IsGeometryEnginePowered)
            return;

        Run(Now);

        switch (word)
        {
            case >= GXFIFO and < CommandPortsEnd:
                // Command words must be full 32-bit writes, because each write becomes exactly one
                // queue entry.
                if (mask != uint.MaxValue)
                    throw new NotSupportedException(
                        $"The ARM9 wrote the geometry command register at 0x{0x0400_0000u + word:X8} " +
                        $"with mask 0x{mask:X8}, which isn't a 32-bit write.");

                if (word < CommandPorts)
                    WriteGXFIFO(value);
                else
                    WriteCommandPort((byte)((word - GXFIFO) / 4), value);
                // Port writes skip packed decoding: each write queues one entry for that port's
                // command.
                break;

            case GXSTAT:
                WriteGXSTAT(value, mask);
                break;
            case DISP_1DOT_DEPTH:
                // Only the low 15 bits of the write mask can reach OneDotDepth.
                OneDotDepth = (ushort)IORegisters.Merge(OneDotDepth, value, mask & OneDotDepthMask);
                break;

            // Every read-only register throws on a write.
            case RAM_COUNT or (>= POS_RESULT and < TestResultsEnd) or (>= CLIPMTX_RESULT and < VECMTX_RESULTEnd):
                throw new NotSupportedException(
                    $"The ARM9 wrote the read-only geometry register at 0x{0x0400_0000u + word:X8}.");
        }
    }

    /// <summary>
    /// Lets callers catch the engine up to the ARM9's cycle and re-evaluate the FIFO interrupt.
    /// </summary>
    public static void UpdateInterrupt() => Run(Now);

    /// <summary>
    /// Restores the state right after boot. The pending Finished event is cancelled first, so a
    /// command from before the reset can't complete afterwards.
    /// </summary>
    public static void Reset()
    {
        Finished.Cancel();

        FIFO.Clear();
        PIPE.Clear();
        _packed = 0;
        _packedLeft = 0;
        _parameterCommand = 0;
        _parametersLeft = 0;

        _isExecuting = false;
        _executingUntil = 0;
        _isStackBusy = false;
        _isStackError = false;
        _positionPointer = 0;
        _projectionPointer = 0;
        _fifoIRQ = 0;
        _mode = UnknownMode;
        _isClipCurrent = false;

        // Forget clears each matrix and marks it unknown, so matrix reads and vertices throw until
        // the game loads those matrices again.
        foreach (Matrix matrix in new[] { Projection, Position, Vector, Texture, ProjectionStack }
            .Concat(PositionStack).Concat(VectorStack).ToArray())
            matrix.Forget();
        Array.Clear(Shininess);
        ResetLighting();
        PolygonAttributes = null;
        TextureParameters = null;
        PaletteBase = null;
        OneDotDepth = OneDotDepthAtBoot;
        Viewport = null;
        SwapParameters = null;
        ResetPolygons();
    }

    /// <summary>
    /// Layout: position pointer in bits 8 to 12, projection pointer in bit 13, FIFO count from bit
    /// 16, IRQ mode in bits 30 and 31, plus the status flags. For example, position pointer 3, 10
    /// FIFO entries and IRQ mode 1 while busy give (3 &lt;&lt; 8) | (10 &lt;&lt; 16) | (1 &lt;&lt;
    /// 30) plus the busy and less-than-half-full bits.
    /// </summary>
    static uint ReadGXSTAT() =>
        (uint)((_positionPointer & 31) << 8
            | _projectionPointer << 13
            | FIFO.Count << 16
            | _fifoIRQ << FIFOIRQShift
            | (_isStackBusy ? MatrixStackBusy : 0)
            | (_isStackError ? MatrixStackError : 0)
            | (FIFO.Count < (FIFOSize / 2) ? FIFOLessThanHalfFull : 0)
            | (FIFO.Count == 0 ? FIFOEmpty : 0)
            | (IsBusy ? GeometryEngineBusy : 0));

    /// <summary>
    /// The stack error flag is cleared by writing one, and the IRQ mode is merged under the mask.
    /// CheckInterrupt runs at the end, so a newly enabled condition raises at once.
    /// </summary>
    static void WriteGXSTAT(uint value, uint mask)
    {
        // Writing a one clears the matrix stack error flag.
        if ((value & mask & MatrixStackError) != 0)
        {
            _isStackError = false;
            // Acknowledging the error also rewinds the one-slot projection stack pointer.
            _projectionPointer = 0;
        }

        // True whenever the mask covers either bit of the IRQ field, bits 30 and 31.
        if ((mask & ((1u << FIFOIRQShift) | (3u << FIFOIRQShift))) != 0)
        {
            // The unsigned shift leaves just the two mode bits, 0 to 3.
            int irq = (int)IORegisters.Merge((uint)(_fifoIRQ << FIFOIRQShift), value, mask) >>> FIFOIRQShift;

            if (irq == FIFOIRQReserved)
                throw new NotSupportedException("The ARM9 set the geometry FIFO IRQ to reserved mode 3.");

            _fifoIRQ = irq;
        }

        CheckInterrupt();
    }

    /// <summary>
    /// Result registers can only be read while the engine is idle and the matrix has been set. The
    /// signed 20.12 value is returned as its raw bits.
    /// </summary>
    static uint ReadMatrix(Matrix matrix, int index, uint word)
    {
        if (IsBusy)
            throw new NotSupportedException(
                $"The ARM9 read 0x{0x0400_0000u + word:X8} while the geometry engine was busy.");
        if (!matrix.IsKnown)
            throw new NotSupportedException(
                $"The ARM9 read 0x{0x0400_0000u + word:X8} before the game set that matrix.");

        return (uint)matrix.Values[index];
    }

    // The vector test stores its three results as homogeneous vectors.
    static int VectorResultIndex(int index) => index / 3 * 4 + index % 3;

    /// <summary>
    /// The cache is refreshed lazily. Execute clears _isClipCurrent for every command from MTX_POP
    /// to MTX_TRANS.
    /// </summary>
    static Matrix ClipMatrix()
    {
        // The clip matrix is built on demand,
        // because it's expensive to keep up to date
        if (!_isClipCurrent)
        {
            ClipCoordinatesMatrix.CopyFrom(Projection);
            // MultiplyBy puts its argument on the left, so the result is Position × Projection. A
            // row vector times it gives clip coordinates.
            ClipCoordinatesMatrix.MultiplyBy(Position.Values);
            // The product counts as known only when both factors are known.
            ClipCoordinatesMatrix.IsKnown &= Position.IsKnown;
            _isClipCurrent = true;
        }

        return ClipCoordinatesMatrix;
    }

    /// <summary>
    /// A nonzero word with no parameters pending is up to four command bytes, lowest first. For
    /// example, 0x00001510 starts MTX_MODE (0x10) and stops to wait. The next word becomes its
    /// parameter, and then decoding resumes with MTX_IDENTITY (0x15) and skips the two zero bytes.
    /// </summary>
    static void WriteGXFIFO(uint value)
    {
        // Drain parameters of the previous command
        if (_parametersLeft > 0)
        {
            // Each parameter word is its own queue entry tagged with its command. TryStart later
            // takes as many entries as the command needs.
            Enqueue(_parameterCommand, value);
            _parametersLeft--;
            if (_parametersLeft == 0)
                DecodePacked();
        }
        else if (value == 0)
        {
            // Only a whole zero word queues a NOP. Zero bytes inside a packed word are skipped by
            // DecodePacked.
            Enqueue(NOP, 0);
        }
        else
        {
            _packed = value;
            _packedLeft = 4;
            DecodePacked();
        }
    }

    /// <summary>
    /// Consumes command bytes until one needs parameters or the word runs out. Commands without
    /// parameters are queued at once with a dummy parameter of 0.
    /// </summary>
    static void DecodePacked()
    {
        while (_packedLeft > 0)
        {
            byte command = (byte)_packed;
            _packed >>= 8;
            _packedLeft--;

            if (command == NOP)
                continue;

            int parameters = ParametersOf(command);
            if (parameters == 0)
            {
                Enqueue(command, 0);
            }
            else
            {
                // More argument bytes follow
                _parameterCommand = command;
                _parametersLeft = parameters;
                // The bytes left in _packed resume once the last parameter word arrives.
                return;
            }
        }
    }

    /// <summary>
    /// A command that takes N parameters needs N writes to its port, one per entry. A command
    /// without parameters needs one write, whose value is ignored.
    /// </summary>
    static void WriteCommandPort(byte command, uint value)
    {
        // Mixing command ports with a partly sent GXFIFO command isn't supported.
        if (_parametersLeft > 0)
            throw new NotSupportedException(
                $"The ARM9 wrote geometry command port 0x{0x0400_0000u + GXFIFO + command * 4u:X8} " +
                $"while GXFIFO still expected parameters for command 0x{_parameterCommand:X2}.");

        // Called only to throw on command bytes with no table entry.
        ParametersOf(command);
        Enqueue(command, value);
    }

    /// <summary>
    /// Rejects bytes marked -1 in the table.
    /// </summary>
    static int ParametersOf(byte command)
    {
        int parameters = Parameters[command];
        if (parameters < 0)
            throw new NotSupportedException(
                $"The ARM9 sent invalid geometry command 0x{command:X2}.");

        return parameters;
    }

    /// <summary>
    /// Keeps order: an entry may go to PIPE only while the FIFO is empty, so nothing overtakes
    /// older FIFO entries.
    /// </summary>
    static void Enqueue(byte command, uint parameter)
    {
        // A full FIFO blocks the ARM9 until the oldest command completes
        while (FIFO.Count == FIFOSize)
        {
            // Stalls the ARM9 by moving its clock to the end of the running command, then
            // completes that command, which frees FIFO room through Dequeue. The loop repeats
            // until there is space.
            SystemClock.CyclesOf(Processor.ARM9) = Math.Max(Now, _executingUntil);
            Run(_executingUntil);
        }

        if (FIFO.Count == 0 && PIPE.Count < PIPESize)
            PIPE.Enqueue(new(command, parameter));
        else
            FIFO.Enqueue(new(command, parameter));

        // An idle engine may now have every parameter it needs, so it tries to start at the
        // current cycle.
        if (!_isExecuting)
            TryStart(Now);

        CheckInterrupt();
    }

    /// <summary>
    /// Takes the oldest entry from PIPE and tops PIPE up from the FIFO. For example, PIPE at 1
    /// drops to 0, receives 2, is still below 3, and receives 2 more, ending at 4 when the FIFO has
    /// enough.
    /// </summary>
    static Entry Dequeue()
    {
        Entry entry = PIPE.Dequeue();

        while (PIPE.Count < PIPERefillBelow && FIFO.Count > 0)
        {
            for (int moved = 0; moved < PIPERefill && FIFO.Count > 0; moved++)
                PIPE.Enqueue(FIFO.Dequeue());
        }

        // Lets geometry FIFO DMA feed more words whenever there is room below half.
        if (IsFIFOLessThanHalfFull)
            ARM9.IO.DMA.OnGeometryFIFOLessThanHalfFull();

        return entry;
    }

    /// <summary>
    /// Completes commands in order up to now. Each next command starts at the previous end time,
    /// not at now, so a chain of commands keeps its exact timing however late Run is called.
    /// </summary>
    static void Run(long now)
    {
        while (_isExecuting && _executingUntil <= now)
        {
            _isExecuting = false;
            // The stack busy flag lasts only while the push or pop that set it is running.
            _isStackBusy = false;
            // A swap can fall due between two commands, so the lists are published before the next
            // command adds vertices.
            CompleteSwap(_executingUntil);
            TryStart(_executingUntil);
        }

        CompleteSwap(now);
        CheckInterrupt();
    }

    /// <summary>
    /// Waits until the command at the head and all its parameter entries are queued. For example,
    /// MTX_LOAD_4x3 needs 12 entries, and with only 7 queued it stays idle until Enqueue calls
    /// again.
    /// </summary>
    static void TryStart(long at)
    {
        if (PIPE.Count == 0)
            return;

        byte command = PIPE.Peek().Command;
        // Commands without parameters still occupy one entry, so at least one is taken.
        int parameters = Math.Max(1, Parameters[command]);
        if (PIPE.Count + FIFO.Count < parameters)
            return;

        Span<int> values = stackalloc int[parameters];
        for (int index = 0; index < parameters; index++)
            values[index] = (int)Dequeue().Parameter;

        // The command's effects apply immediately. The engine is then marked busy until the
        // returned cycle count has passed.
        _executingUntil = at + Execute(command, values, at);
        _isExecuting = true;
        Finished.ScheduleAt(_executingUntil);
    }

    /// <summary>
    /// Applies one command and returns its cost in ARM9 cycles: the table value doubled, plus
    /// extras. For example, MTX_MULT_4x4 in PositionAndVectorMode costs 35 × 2 + 30 × 2 = 130.
    /// </summary>
    static long Execute(byte command, ReadOnlySpan<int> parameters, long at)
    {
        long cycles = Cycles[command] * 2L;

        // These commands can change Projection or Position, so the clip matrix cache goes stale.
        if (command is >= MTX_POP and <= MTX_TRANS)
            _isClipCurrent = false;

        switch (command)
        {
            case NOP:
                break;
            case >= VTX_16 and <= VTX_DIFF:
                SetVertex(command, parameters);
                break;

            case MTX_MODE:
                // Only the low two bits count; 3 selects the texture matrix.
                _mode = parameters[0] & 3;
                break;
            case MTX_PUSH:
                Push();
                _isStackBusy = true;
                break;
            case MTX_POP:
                Pop(parameters[0]);
                _isStackBusy = true;
                break;
            case MTX_STORE:
                Store(parameters[0]);
                break;
            case MTX_RESTORE:
                Restore(parameters[0]);
                break;
            case MTX_IDENTITY:
                // In PositionAndVectorMode, loads apply to both the position and vector matrices.
                ForEachCurrent(static matrix => matrix.LoadIdentity(), includesVector: true);
                break;
            case MTX_LOAD_4x4 or MTX_LOAD_4x3:
                int[] loaded = Expand(command, parameters);
                // The lambda captures the expanded array so it can be applied to both matrices.
                ForEachCurrent(matrix => matrix.Load(loaded), includesVector: true);
                break;
            case MTX_MULT_4x4 or MTX_MULT_4x3 or MTX_MULT_3x3 or MTX_SCALE or MTX_TRANS:
                int[] factor = Expand(command, parameters);
                // Each current matrix becomes factor × matrix. MTX_SCALE leaves the vector matrix
                // unchanged in PositionAndVectorMode.
                ForEachCurrent(
                    matrix => matrix.MultiplyBy(factor),
                    command != MTX_SCALE);

                // Multiplying the position and vector matrices together takes extra cycles.
                if (_mode == PositionAndVectorMode && command != MTX_SCALE)
                    cycles += SimultaneousSetExtraCycles * 2L;

                break;

            case COLOR:
                SetColor(parameters[0]);
                break;
            case NORMAL:
                // SetNormal also recomputes the vertex color from the lights, and its extra cycles
                // are not doubled again.
                cycles += SetNormal(parameters[0]);
                break;
            case TEXCOORD:
                SetTexCoord(parameters[0]);
                break;
            case POLYGON_ATTR:
                PolygonAttributes = (uint)parameters[0];
                break;
            case TEXIMAGE_PARAM:
                TextureParameters = (uint)parameters[0];
                break;
            case PLTT_BASE:
                PaletteBase = (uint)parameters[0];
                break;
            case DIF_AMB:
                SetDiffuseAmbient(parameters[0]);
                break;
            case SPE_EMI:
                SetSpecularEmission(parameters[0]);
                break;
            case LIGHT_VECTOR:
                SetLightVector(parameters[0]);
                break;
            case LIGHT_COLOR:
                SetLightColor(parameters[0]);
                break;
            case SHININESS:
                // The 32 parameter words are reinterpreted in native byte order as 128 table
                // bytes.
                MemoryMarshal.AsBytes(parameters).CopyTo(Shininess);
                break;

            case BEGIN_VTXS:
                BeginVertexList(parameters[0]);
                break;
            case END_VTXS:
                // The open primitive stays as it is until the next BEGIN_VTXS.
                break;
            case SWAP_BUFFERS:
                // The swap keeps the engine busy until the next VBlank.
                cycles += SwapBuffers((uint)parameters[0], at);
                break;
            case VIEWPORT:
                Viewport = (uint)parameters[0];
                break;

            default:
                throw new NotSupportedException(
                    $"The geometry engine ran command 0x{command:X2}, which isn't supported.");
        }

        return cycles;
    }

    /// <summary>
    /// Applies an action to the matrix or matrices that MTX_MODE selects. includesVector decides
    /// whether PositionAndVectorMode also touches Vector.
    /// </summary>
    static void ForEachCurrent(Action<Matrix> action, bool includesVector)
    {
        switch (CurrentMode())
        {
            case ProjectionMode:
                action(Projection);
                break;
            case PositionMode:
                action(Position);
                break;
            case PositionAndVectorMode:
                action(Position);
                if (includesVector)
                    action(Vector);
                break;
            case TextureMode:
                action(Texture);
                break;
        }
    }

    static int CurrentMode()
    {
        if (_mode == UnknownMode)
            throw new NotSupportedException(
                "The geometry engine ran a matrix command before MTX_MODE.");
        return _mode;
    }

    // Stack overflow flags are set on both overflow and underflow

    static void Push()
    {
        switch (CurrentMode())
        {
            case ProjectionMode:
                _isStackError |= _projectionPointer != 0;
                ProjectionStack.CopyFrom(Projection);
                _projectionPointer ^= 1;
                break;
            case PositionMode or PositionAndVectorMode:
                _isStackError |= _positionPointer >= PositionStack.Length - 1;
                PositionStack[_positionPointer & 31].CopyFrom(Position);
                VectorStack[_positionPointer & 31].CopyFrom(Vector);
                _positionPointer = (_positionPointer + 1) & 63;
                break;
            default: throw TextureStack();
        }
    }

    static void Pop(int parameter)
    {
        switch (CurrentMode())
        {
            case ProjectionMode:
                _projectionPointer ^= 1;
                _isStackError |= _projectionPointer != 0;
                Projection.CopyFrom(ProjectionStack);
                break;
            case PositionMode or PositionAndVectorMode:
                // Sign-extends the low 6 bits, -32 to 31. A parameter of 1 moves the pointer back
                // by one, and 0x3F moves it forward by one. Popping 1 at pointer 0 wraps to 63,
                // sets the error flag, and reads slot 31.
                int offset = parameter << 26 >> 26;
                _positionPointer = (_positionPointer - offset) & 63;
                _isStackError |= _positionPointer >= PositionStack.Length - 1;
                Position.CopyFrom(PositionStack[_positionPointer & 31]);
                Vector.CopyFrom(VectorStack[_positionPointer & 31]);
                break;
            default: throw TextureStack();
        }
    }

    /// <summary>
    /// Store and Restore address a slot directly with the parameter's low 5 bits. Slot 31 sets the
    /// error flag, but the copy still happens.
    /// </summary>
    static void Store(int parameter)
    {
        switch (CurrentMode())
        {
            case ProjectionMode:
                ProjectionStack.CopyFrom(Projection);
                break;
            case PositionMode or PositionAndVectorMode:
                int index = parameter & (PositionStack.Length - 1);
                _isStackError |= index == PositionStack.Length - 1;
                PositionStack[index].CopyFrom(Position);
                VectorStack[index].CopyFrom(Vector);
                break;
            default: throw TextureStack();
        }
    }

    static void Restore(int parameter)
    {
        switch (CurrentMode())
        {
            case ProjectionMode:
                Projection.CopyFrom(ProjectionStack);
                break;
            case PositionMode or PositionAndVectorMode:
                int index = parameter & (PositionStack.Length - 1);
                _isStackError |= index == PositionStack.Length - 1;
                Position.CopyFrom(PositionStack[index]);
                Vector.CopyFrom(VectorStack[index]);
                break;
            default: throw TextureStack();
        }
    }

    static NotSupportedException TextureStack() => new(
        "The geometry engine used the texture matrix stack, which isn't supported.");

    /// <summary>
    /// Expand a packed matrix command to the full 4 by 4 twenty.twelve transform.
    /// </summary>
    static int[] Expand(byte command, ReadOnlySpan<int> m)
    {
        switch (command)
        {
            // Full
            case MTX_LOAD_4x4 or MTX_MULT_4x4:
                return m.ToArray();

            // 4x3, bottom row is 0 0 0 One
            case MTX_LOAD_4x3 or MTX_MULT_4x3:
                return new[] {
                    m[0], m[1], m[2], 0,
                    m[3], m[4], m[5], 0,
                    m[6], m[7], m[8], 0,
                    m[9], m[10], m[11], One,
                };

            // 3x3, top left only
            case MTX_MULT_3x3:
                return new[] {
                    m[0], m[1], m[2], 0,
                    m[3], m[4], m[5], 0,
                    m[6], m[7], m[8], 0,
                    0, 0, 0, One,
                };

            // Scale
            case MTX_SCALE:
                return new[] {
                    m[0], 0, 0, 0,
                    0, m[1], 0, 0,
                    0, 0, m[2], 0,
                    0, 0, 0, One,
                };

            // Translation
            default:
                return new[] {
                    One, 0, 0, 0,
                    0, One, 0, 0,
                    0, 0, One, 0,
                    m[0], m[1], m[2], One,
                };
        }
    }

    /// <summary>
    /// The interrupt is level based: it is raised again on every check while the condition holds.
    /// </summary>
    static void CheckInterrupt()
    {
        bool raise = _fifoIRQ switch
        {
            FIFOIRQLessThanHalfFull => FIFO.Count < (FIFOSize / 2),
            FIFOIRQEmpty => FIFO.Count == 0,
            _ => false,
        };

        if (raise)
            ARM9.IO.Interrupts.Raise(Interrupt.GeometryCommandFIFO);
    }
    
    /// <summary>
    /// One list gives both tables: "with" is the parameter count and "without" is the base cycle
    /// cost. Unlisted bytes stay -1. Bytes 0x70 to 0x72 are accepted into the queue, but Execute's
    /// default case throws when they run.
    /// </summary>
    static int[] CreateTable(bool parameters)
    {
        int[] table = new int[byte.MaxValue + 1];
        Array.Fill(table, -1);
        foreach (var (command, with, without) in new[]
        {
            (NOP, 0, 1), (MTX_MODE, 1, 1), (MTX_PUSH, 0, 17), (MTX_POP, 1, 36),
            (MTX_STORE, 1, 17), (MTX_RESTORE, 1, 36), (MTX_IDENTITY, 0, 19), (MTX_LOAD_4x4, 16, 34),
            (MTX_LOAD_4x3, 12, 30), (MTX_MULT_4x4, 16, 35), (MTX_MULT_4x3, 12, 31),
            (MTX_MULT_3x3, 9, 28), (MTX_SCALE, 3, 22), (MTX_TRANS, 3, 22), (COLOR, 1, 1),
            (NORMAL, 1, 9), (TEXCOORD, 1, 1), (VTX_16, 2, 9), (VTX_10, 1, 8), (VTX_XY, 1, 8),
            (VTX_XZ, 1, 8), (VTX_YZ, 1, 8), (VTX_DIFF, 1, 8), (POLYGON_ATTR, 1, 1),
            (TEXIMAGE_PARAM, 1, 1), (PLTT_BASE, 1, 1), (DIF_AMB, 1, 4), (SPE_EMI, 1, 4),
            (LIGHT_VECTOR, 1, 6), (LIGHT_COLOR, 1, 1), (SHININESS, 32, 32), (BEGIN_VTXS, 1, 1),
            (END_VTXS, 0, 1), (SWAP_BUFFERS, 1, 392), (VIEWPORT, 1, 1), (0x70, 3, 103),
            (0x71, 2, 9), (0x72, 1, 5),
        })
        {
            table[command] = parameters ? with : without;
        }
        return table;
    }

    /// <summary>
    /// Each slot gets its own Matrix instance, so CopyFrom never aliases slots.
    /// </summary>
    static Matrix[] CreateStack() => Enumerable.Range(0, 32).Select(_ => new Matrix()).ToArray();

    /// <summary>
    /// IsKnown records whether the values came from a load or identity since the last Forget.
    /// CopyFrom carries that state over, and MultiplyBy leaves it unchanged.
    /// </summary>
    sealed class Matrix
    {
        // Values are stored row major twenty.twelve fixed point
        public readonly int[] Values = new int[16];

        public bool IsKnown { get; set; }

        public void Forget()
        {
            Array.Clear(Values);
            IsKnown = false;
        }

        public void CopyFrom(Matrix other)
        {
            other.Values.CopyTo(Values, 0);
            IsKnown = other.IsKnown;
        }

        public void LoadIdentity() => Load(new[]
        {
            One, 0, 0, 0,
            0, One, 0, 0,
            0, 0, One, 0,
            0, 0, 0, One,
        });

        public void Load(ReadOnlySpan<int> values)
        {
            values.CopyTo(Values);
            IsKnown = true;
        }

        /// <summary>
        /// Computes m × Values. Each dot product is summed in 64 bits and shifted right by 12 to
        /// stay 20.12; for example, One × One = 1 &lt;&lt; 24, which shifts back to One.
        /// </summary>
        public void MultiplyBy(ReadOnlySpan<int> m)
        {
            Span<int> product = stackalloc int[16];
            for (int row = 0; row < 4; row++)
            {
                for (int column = 0; column < 4; column++)
                {
                    long sum = 0;
                    for (int k = 0; k < 4; k++)
                        sum += (long)m[row * 4 + k] * Values[k * 4 + column];
                    product[row * 4 + column] = (int)(sum >> 12);
                }
            }
            product.CopyTo(Values);
        }
    }

    /// <summary>
    /// A transformed vertex in clip coordinates.
    /// <see cref="ScreenX"/> and <see cref="ScreenY"/> are whole pixels once it's projected.
    /// </summary>
    internal readonly record struct Vertex(
        int X,
        int Y,
        int Z,
        int W,
        byte Red,
        byte Green,
        byte Blue,
        short S,
        short T,
        bool HasTexCoord,
        int ScreenX = 0,
        int ScreenY = 0);

    /// <summary>
    /// A polygon latched from the geometry engine.
    /// Vertices index into the render list's vertex list.
    /// </summary>
    internal sealed record Polygon(
        uint Attributes,
        uint TextureParameters,
        uint PaletteBase,
        int[] Vertices,
        bool IsFrontFacing,
        int[] Depths,

        // Normalized W of each vertex.
        int[] NormalizedWs);

    /// <summary>
    /// Up to four vertices of the open primitive. Index is the vertex's slot in VertexRAM, or -1
    /// while it isn't stored there.
    /// </summary>
    static readonly (Vertex Vertex, int Index)[] Pending = new (Vertex, int)[4];

    /// <summary>
    /// The Margin lists are built alongside the main ones, but the X clip reaches past the screen.
    /// They are capped by the same limits.
    /// </summary>
    static readonly List<Vertex> VertexRAM = new(MaxVertices);
    static readonly List<Polygon> PolygonRAM = new(MaxPolygons);
    static readonly List<Vertex> MarginVertices = new(MaxVertices);
    static readonly List<Polygon> MarginPolygons = new(MaxPolygons);

    /// <summary>
    /// The most recent swapped in geometry. The renderer reads this while a new frame builds.
    /// </summary>
    public static IReadOnlyList<Vertex> RenderingVertices { get; private set; } = Array.Empty<Vertex>();
    /// <summary>
    /// CompleteSwap replaces these with new copies, so the renderer's lists don't change while the
    /// next frame builds.
    /// </summary>
    public static IReadOnlyList<Polygon> RenderingPolygons { get; private set; } = Array.Empty<Polygon>();
    public static IReadOnlyList<Vertex> RenderingMarginVertices { get; private set; } = Array.Empty<Vertex>();
    public static IReadOnlyList<Polygon> RenderingMarginPolygons { get; private set; } = Array.Empty<Polygon>();

    /// <summary>
    /// Null until the matching command runs after Reset. Code that needs a value throws through
    /// Unknown.
    /// </summary>
    public static uint? PolygonAttributes { get; private set; }
    public static uint? TextureParameters { get; private set; }
    public static uint? PaletteBase { get; private set; }
    public static uint? Viewport { get; private set; }
    public static uint? SwapParameters { get; private set; }
    public static uint? RenderingSwapParameters { get; private set; }

    /// <summary>
    /// Lighting channels are 5-bit. LightDirection and LightColor have one row per light, 0 to 3.
    /// </summary>
    static readonly int[] Diffuse = new int[3];
    static readonly int[] Ambient = new int[3];
    static readonly int[] Specular = new int[3];
    static readonly int[] Emission = new int[3];
    static readonly int[,] LightDirection = new int[4, 3];
    static readonly int[,] LightColor = new int[4, 3];
    static readonly int[] SpecRecip = new int[4];

    /// <summary>
    /// Set by SPE_EMI bit 15. When set, SetNormal maps the specular term through Shininess.
    /// </summary>
    static bool _useShininessTable;

    // The primitive being assembled, its attributes when it started, and the vertices pending
    static int? _primitive;
    /// <summary>
    /// Polygon attributes latched at BEGIN_VTXS, so a later POLYGON_ATTR only affects the next
    /// vertex list.
    /// </summary>
    static uint _attributesInUse;
    static int _pending;

    // Counts strip polygons, every other strip triangle is wound the other way
    static int _stripPolygons;

    // The latched color and texture coordinate, and the last vertex position
    static (byte Red, byte Green, byte Blue)? _color;
    static (short S, short T)? _rawTexCoord;
    static (short S, short T)? _texCoord;
    static (short X, short Y, short Z)? _position;

    /// <summary>
    /// RAM_COUNT becomes readable after the first completed swap. _ramCountResetAt is the cycle at
    /// which the pending swap publishes the lists.
    /// </summary>
    static bool _isRAMCountKnown;
    static long? _ramCountResetAt;

    // Delay after the swap's VBlank before the built lists are handed to the renderer.
    const long RAMCountResetDelay = 10;

    // The SWAP_BUFFERS parameters of the list that was being built when the last swap ran.
    static uint? _listSwapParameters;

    // The SWAP_BUFFERS bit that selects W buffering.
    const uint WBuffering = 0x02;

    // The W bits kept for the screen projection.
    const int ScreenWMask = (1 << 24) - 1;

    /// <summary>
    /// Depths raises the W size in steps of 4 bits and normalizes W to 16 bits.
    /// </summary>
    const int WSizeStep = 4;
    const int NormalizedWBits = 16;

    // Vertex depth z/w is shifted from -1..1 to 0..1.
    const long ZScale = 0x4000;
    const long ZBias = 0x3FFF;
    const long DepthScale = 1 << 9;
    const long ZeroWDepth = ZBias * DepthScale;

    /// <summary>
    /// Depths are clamped to 24 bits.
    /// </summary>
    const long MaxDepth = (1L << 24) - 1;

    // Clipping interpolates colors with twelve fraction bits.
    const int ColorFractionBits = 12;
    const int ColorFraction = (1 << ColorFractionBits) - 1;

    /// <summary>
    /// Width in pixels that the margin polygons reach past each side of the viewport.
    /// </summary>
    const long MarginReach = 1L << 8;

    /// <summary>
    /// Scales the X clip bound: a vertex is inside while |X| × Denominator ≤ W × Numerator.
    /// </summary>
    readonly record struct Reach(long Numerator, long Denominator)
    {
        // The plain clip volume, from -W to W.
        public static readonly Reach Screen = new(1, 1);
    }

    /// <summary>
    /// Empties the built and published lists and the primitive state, so RAM_COUNT throws again
    /// until a swap completes.
    /// </summary>
    static void ResetPolygons()
    {
        VertexRAM.Clear();
        PolygonRAM.Clear();
        MarginVertices.Clear();
        MarginPolygons.Clear();
        RenderingVertices = Array.Empty<Vertex>();
        RenderingPolygons = Array.Empty<Polygon>();
        RenderingSwapParameters = null;
        _listSwapParameters = null;
        RenderingMarginVertices = Array.Empty<Vertex>();
        RenderingMarginPolygons = Array.Empty<Polygon>();

        _primitive = null;
        _attributesInUse = 0;
        _pending = 0;
        _stripPolygons = 0;
        _color = null;
        _rawTexCoord = null;
        _texCoord = null;
        _position = null;
        _isRAMCountKnown = false;
        _ramCountResetAt = null;
    }

    /// <summary>
    /// The number of polygons and vertices in the current geometry list.
    /// </summary>
    static uint ReadRAMCount()
    {
        if (!_isRAMCountKnown)
            throw new NotSupportedException(
                "The ARM9 read RAM_COUNT before the first SWAP_BUFFERS.");

        return (uint)(PolygonRAM.Count | (VertexRAM.Count << 16));
    }

    static NotSupportedException Unknown(string state) => new(
        $"The geometry engine used {state} before the game set it.");

    static void ResetLighting()
    {
        Array.Clear(Diffuse);
        Array.Clear(Ambient);
        Array.Clear(Specular);
        Array.Clear(Emission);
        Array.Clear(LightDirection);
        Array.Clear(LightColor);
        Array.Clear(SpecRecip);
        _useShininessTable = false;
    }

    /// <summary>
    /// Red is bits 0 to 4, green bits 5 to 9, and blue bits 10 to 14.
    /// </summary>
    static void SetColor(int parameter) =>
        SetColorChannels(parameter & 31, (parameter >> 5) & 31, (parameter >> 10) & 31);

    /// <summary>
    /// Color channels are five bit and widen to six bit, the low bit set for any nonzero channel.
    /// </summary>
    static void SetColorChannels(int r, int g, int b)
    {
        // Maps 0 to 0, 1 to 3, and 31 to 63, because (value + 31) / 32 is 1 for every nonzero
        // 5-bit value.
        byte Expand(int value) => (byte)(value * 2 + (value + 31) / 32);
        _color = (Expand(r), Expand(g), Expand(b));
    }

    /// <summary>
    /// Diffuse sits in bits 0 to 14 and ambient in bits 16 to 30, 5 bits per channel.
    /// </summary>
    static void SetDiffuseAmbient(int parameter)
    {
        Diffuse[0] = parameter & 31;
        Diffuse[1] = (parameter >> 5) & 31;
        Diffuse[2] = (parameter >> 10) & 31;
        Ambient[0] = (parameter >> 16) & 31;
        Ambient[1] = (parameter >> 21) & 31;
        Ambient[2] = (parameter >> 26) & 31;

        // Bit 15 also sets the vertex color to the diffuse color
        if ((parameter & (1 << 15)) != 0)
            SetColorChannels(Diffuse[0], Diffuse[1], Diffuse[2]);
    }

    static void SetSpecularEmission(int parameter)
    {
        Specular[0] = parameter & 31;
        Specular[1] = (parameter >> 5) & 31;
        Specular[2] = (parameter >> 10) & 31;
        _useShininessTable = (parameter & (1 << 15)) != 0;
        Emission[0] = (parameter >> 16) & 31;
        Emission[1] = (parameter >> 21) & 31;
        Emission[2] = (parameter >> 26) & 31;
    }

    /// <summary>
    /// Store the light direction negated and transformed by the vector matrix,
    /// and the specular reciprocal for that direction.
    /// </summary>
    static void SetLightVector(int parameter)
    {
        // Bits 30 and 31 pick the light. Each pair of shifts sign-extends one 10-bit field: X is
        // bits 0 to 9, Y bits 10 to 19, Z bits 20 to 29.
        int light = (parameter >> 30) & 3;
        int x = (parameter << 22) >> 22;
        int y = (parameter << 12) >> 22;
        int z = (parameter << 2) >> 22;
        var m = Vector.Values;

        // The direction is a row vector times the upper 3 by 3 of the vector matrix.
        int nx = x * m[0] + y * m[4] + z * m[8];
        int ny = x * m[1] + y * m[5] + z * m[9];
        int nz = x * m[2] + y * m[6] + z * m[10];

        // Dropping 12 fraction bits, negating, and keeping 11 signed bits stores each component in
        // -1024 to 1023.
        LightDirection[light, 0] = (-(nx >> 12) << 21) >> 21;
        LightDirection[light, 1] = (-(ny >> 12) << 21) >> 21;
        LightDirection[light, 2] = (-(nz >> 12) << 21) >> 21;

        // 512 minus the transformed Z, kept to 11 bits. For example, a transformed Z of 0 gives 1
        // << 18 / 512 = 512. A zero divisor stores 0.
        int reciprocal = -(nz << 9 >> 21) + 512;
        SpecRecip[light] = reciprocal == 0 ? 0 : 262144 / reciprocal;
    }

    static void SetLightColor(int parameter)
    {
        int light = (parameter >> 30) & 3;
        LightColor[light, 0] = parameter & 31;
        LightColor[light, 1] = (parameter >> 5) & 31;
        LightColor[light, 2] = (parameter >> 10) & 31;
    }

    /// <summary>
    /// Light up the normal, generate texture coordinates from it if the texgen mode says so.
    /// Returns the extra cycles, two for each light in use and at least two.
    /// </summary>
    static long SetNormal(int parameter)
    {
        // Same 10-bit field layout as LIGHT_VECTOR.
        int x = (parameter << 22) >> 22;
        int y = (parameter << 12) >> 22;
        int z = (parameter << 2) >> 22;

        // The normal is also the source for the texture coordinates
        if (TextureParameters.HasValue && TransformationMode == NormalSource && _rawTexCoord is (short rawS, short rawT))
        {
            // Normal-source texgen adds the normal, run through the texture matrix, to the raw
            // TEXCOORD. The >> 21 scales the product down to texel units.
            var tex = KnownTexture().Values;
            long s = ((long)x * tex[0] + (long)y * tex[4] + (long)z * tex[8]) >> 21;
            long t = ((long)x * tex[1] + (long)y * tex[5] + (long)z * tex[9]) >> 21;
            _texCoord = ((short)(rawS + s), (short)(rawT + t));
        }

        var v = Vector.Values;
        // The << 9 >> 21 pair keeps bits 12 to 22 of each sum as a signed 11-bit component.
        int nx = (x * v[0] + y * v[4] + z * v[8]) << 9 >> 21;
        int ny = (x * v[1] + y * v[5] + z * v[9]) << 9 >> 21;
        int nz = (x * v[2] + y * v[6] + z * v[10]) << 9 >> 21;

        uint attributes = PolygonAttributes.GetValueOrDefault();
        // Channels accumulate with 14 fraction bits, starting from the emission color.
        uint red = (uint)(Emission[0] << 14);
        uint green = (uint)(Emission[1] << 14);
        uint blue = (uint)(Emission[2] << 14);
        int lights = 0;

        for (int light = 0; light < 4; light++)
        {
            // Attribute bits 0 to 3 enable lights 0 to 3. Only enabled lights add color or cycles.
            if ((attributes & (1 << light)) == 0)
                continue;

            int dot = (LightDirection[light, 0] * nx >> 9)
                    + (LightDirection[light, 1] * ny >> 9)
                    + (LightDirection[light, 2] * nz >> 9);
            int halfAngle;

            // Diffuse light counts only when the normal faces the light. Ambient and specular are
            // still added below for every enabled light.
            if (dot > 0)
            {
                int intensity = (dot << 21) >> 21;
                red += (uint)(Diffuse[0] * LightColor[light, 0] * intensity & 0xFFFFF);
                green += (uint)(Diffuse[1] * LightColor[light, 1] * intensity & 0xFFFFF);
                blue += (uint)(Diffuse[2] * LightColor[light, 2] * intensity & 0xFFFFF);

                // The specular term comes from the half angle
                dot = ((dot + nz) << 21) >> 21;
                dot = dot * dot >> 10 & 1023;
                halfAngle = (dot * SpecRecip[light] >> 8) - 512;
                halfAngle = halfAngle < 0 ? 0 : Math.Clamp(halfAngle << 18 >> 18, 0, 511);
            }
            else
            {
                halfAngle = 0;
            }

            if (_useShininessTable)
                halfAngle = Shininess[halfAngle >> 2] << 1;

            red += (uint)((Specular[0] * halfAngle + (Ambient[0] << 9)) * LightColor[light, 0]);
            green += (uint)((Specular[1] * halfAngle + (Ambient[1] << 9)) * LightColor[light, 1]);
            blue += (uint)((Specular[2] * halfAngle + (Ambient[2] << 9)) * LightColor[light, 2]);
            lights++;
        }

        const int ClampedChannel = 31;
        // Dropping the 14 fraction bits gives 5-bit channels, clamped to 31 and widened like
        // COLOR.
        SetColorChannels(
            Math.Min((int)red >>> 14, ClampedChannel), Math.Min((int)green >>> 14, ClampedChannel), Math.Min((int)blue >>> 14, ClampedChannel));
        // For example, three enabled lights add 6 cycles and none adds 2.
        return Math.Max(lights, 1) * 2L;
    }

    static void SetTexCoord(int parameter)
    {
        // S is the low 16 bits and T the high 16 bits, both signed.
        _rawTexCoord = ((short)parameter, (short)(parameter >> 16));

        switch (TransformationMode)
        {
            case 0:
                _texCoord = _rawTexCoord;
                break;
            case TexCoordSource:
                // Transformed by the texture matrix
                var tex = KnownTexture().Values;
                long s = (short)parameter, t = (short)(parameter >> 16);
                // The texture matrix's third and fourth rows are added unscaled before the 12
                // fraction bits are dropped.
                _texCoord = ((short)(s * tex[0] + t * tex[4] + tex[8] + tex[12] >> 12),
                             (short)(s * tex[1] + t * tex[5] + tex[9] + tex[13] >> 12));
                break;
            default:
                // Normal and vertex sources generate the coordinates later
                _texCoord = null;
                break;
        }
    }

    static Matrix KnownTexture()
    {
        if (!Texture.IsKnown)
            throw Unknown("the texture matrix");
        return Texture;
    }

    /// <summary>
    /// Opens a primitive. The low two parameter bits pick triangles, quads, triangle strips or quad
    /// strips, and the pending vertices and strip count start over.
    /// </summary>
    static void BeginVertexList(int parameter)
    {
        if (PolygonAttributes is not uint attributes)
            throw Unknown("POLYGON_ATTR");

        _attributesInUse = attributes;
        _primitive = parameter & 3;
        _pending = 0;
        _stripPolygons = 0;
    }

    /// <summary>
    /// Decode a vertex command into a position, transform it and submit finished polygons.
    /// </summary>
    static void SetVertex(byte command, ReadOnlySpan<int> parameters)
    {
        if (_primitive is not int primitive)
            throw new NotSupportedException(
                "The geometry engine got a vertex before BEGIN_VTXS.");

        int parameter = parameters[0];
        // Sign-extends the 10-bit field at the given shift, then shifts it left by the widening.
        short TenBits(int value, int shift, int fractionWidening) =>
            (short)((value << (22 - shift) >> 22) << fractionWidening);

        // Coordinate sizes decide how much the fractions widen.
        _position = command switch
        {
            VTX_16 => ((short)parameter, (short)(parameter >> 16), (short)parameters[1]),
            VTX_10 => (TenBits(parameter, 0, 6), TenBits(parameter, 10, 6), TenBits(parameter, 20, 6)),
            VTX_XY => ((short)parameter, (short)(parameter >> 16), KnownPosition().Z),
            VTX_XZ => ((short)parameter, KnownPosition().Y, (short)(parameter >> 16)),
            VTX_YZ => (KnownPosition().X, (short)parameter, (short)(parameter >> 16)),
            _ => (
                (short)(KnownPosition().X + TenBits(parameter, 0, 0)),
                (short)(KnownPosition().Y + TenBits(parameter, 10, 0)),
                (short)(KnownPosition().Z + TenBits(parameter, 20, 0))),
        };

        // The new vertex isn't stored in vertex RAM until Submit, so its index starts at -1.
        Pending[_pending++] = (Transform(_position.Value), -1);

        // Primitives submit once enough vertices gathered
        switch (primitive)
        {
            case Triangles:
                if (_pending == 3)
                {
                    Submit([0, 1, 2]);
                    _pending = 0;
                }
                break;
            case Quads:
                if (_pending == 4)
                {
                    Submit([0, 1, 2, 3]);
                    _pending = 0;
                }
                break;
            case TriangleStrips:
                if (_pending == 3)
                {
                    // Odd strip triangles swap their first two vertices so every triangle keeps
                    // the same winding. For example, the second triangle of v0 to v3 is submitted
                    // as v2, v1, v3.
                    Submit(_stripPolygons % 2 == 0 ? [0, 1, 2] : [1, 0, 2]);
                    (Pending[0], Pending[1]) = (Pending[1], Pending[2]);
                    _pending = 2;
                    _stripPolygons++;
                }
                break;
            case QuadStrips:
                if (_pending == 4)
                {
                    // Strip vertices arrive in zigzag order, so 0, 1, 3, 2 walks the quad's
                    // outline. The last two vertices start the next quad.
                    Submit([0, 1, 3, 2]);
                    (Pending[0], Pending[1]) = (Pending[2], Pending[3]);
                    _pending = 2;
                    _stripPolygons++;
                }
                break;
        }
    }

    static (short X, short Y, short Z) KnownPosition()
    {
        if (_position is not (short x, short y, short z))
            throw Unknown("the last vertex position");
        return (x, y, z);
    }

    /// <summary>
    /// Multiplies the row vector (X, Y, Z, 1) by the clip matrix. The 1 is One, so every product
    /// drops 12 fraction bits. The latched color must be set.
    /// </summary>
    static Vertex Transform((short X, short Y, short Z) position)
    {
        var m = ClipMatrix();
        if (!m.IsKnown)
            throw Unknown("the position or projection matrix");
        var values = m.Values;
        long x = position.X, y = position.Y, z = position.Z;
        int Row(int column) =>
            (int)((x * values[column] + y * values[4 + column] + z * values[8 + column]
                + (1L << 12) * values[12 + column]) >> 12);

        if (_color is not (byte red, byte green, byte blue))
            throw Unknown("the vertex color");

        // Vertex-source texgen is computed per vertex. Otherwise the latched coordinate is used,
        // and a null one leaves HasTexCoord false with S and T at 0.
        var texCoord = TransformationMode == VertexSource ? VertexSourceTexCoord(position) : _texCoord;
        return new(
            Row(0), Row(1), Row(2), Row(3),
            red, green, blue,
            texCoord?.S ?? 0, texCoord?.T ?? 0, texCoord.HasValue);
    }

    /// <summary>
    /// Texture coordinates generated from the vertex position run through the texture matrix,
    /// added to the latched TEXCOORD.
    /// </summary>
    static (short S, short T) VertexSourceTexCoord((short X, short Y, short Z) position)
    {
        var m = KnownTexture().Values;

        // The texture matrix's first three rows times the position, plus the raw coordinate
        // shifted to the same scale, then 20 bits dropped.
        long GeneratedCoord(int column, short start) =>
            ((long)position.X * m[column] + (long)position.Y * m[4 + column] + (long)position.Z * m[8 + column]
                + ((long)start << 20)) >> 20;

        if (_rawTexCoord is not (short rawS, short rawT))
            throw Unknown("TEXCOORD");

        return ((short)GeneratedCoord(0, rawS), (short)GeneratedCoord(1, rawT));
    }

    /// <summary>
    /// Cull, clip and project the polygon made of the pending vertices in the given order,
    /// then add it to polygon RAM.
    /// </summary>
    static void Submit(int[] order)
    {
        // Steps run in order: cull, add the margin copy, clip, project, reject one-dot polygons,
        // check RAM room, then store. Each rejection clears the pending vertex indices.
        var polygon = order.Select(index => Pending[index].Vertex).ToList();

        // Drop culled faces, and polygons past the far plane unless they may cross it
        var facing = Facing(polygon);
        // A positive determinant needs the FrontSurface bit and a negative one the BackSurface
        // bit. A zero determinant is never culled here.
        if ((facing != 0 && (_attributesInUse & (facing > 0 ? FrontSurface : BackSurface)) == 0)
            || ((_attributesInUse & FarPlaneIntersecting) == 0 && polygon.Any(vertex => vertex.Z > vertex.W)))
        {
            Forget();
            return;
        }

        // Keep a copy with a wider margin before the screen clip
        AddMarginPolygon(polygon, facing >= 0);

        bool needsClipping = polygon.Any(vertex => IsOutside(vertex, Reach.Screen));
        if (needsClipping)
            polygon = Clip(polygon, Reach.Screen);
        if (polygon.Count == 0)
        {
            Forget();
            return;
        }

        uint viewport = Viewport ?? throw Unknown("VIEWPORT");
        polygon = polygon.Select(vertex => OnScreen(vertex, viewport)).ToList();
        if (IsHiddenOneDot(polygon))
        {
            Forget();
            return;
        }

        // A polygon clipped on screen is a new polygon, the clip made its own vertices
        int[] reusable = needsClipping ? [] : order.Where(index => Pending[index].Index >= 0).ToArray();
        // Reused vertices need no new slot. For example, a strip's second triangle with two stored
        // vertices needs one. On overflow, engine A's flag is set and the polygon is dropped.
        if (PolygonRAM.Count >= MaxPolygons || VertexRAM.Count + polygon.Count - reusable.Length > MaxVertices)
        {
            Engine2D.A.SetPolygonVertexRAMOverflow();
            Forget();
            return;
        }

        uint textureParameters = TextureParameters ?? throw Unknown("TEXIMAGE_PARAM");
        int format = TextureFormat;
        if (format != 0 && polygon.Any(vertex => !vertex.HasTexCoord))
            throw Unknown("TEXCOORD");

        // Untextured and direct color polygons don't use a palette
        uint paletteBase = format == 0 || format == DirectTexture ? 0 : PaletteBase ?? throw Unknown("PLTT_BASE");
        // The W-buffer choice comes from the SWAP_BUFFERS parameters in effect while this list
        // builds, so an earlier swap is required.
        bool writesWBuffer = ((SwapParameters ?? throw Unknown("the SWAP_BUFFERS parameters")) & WBuffering) != 0;

        // Reference an earlier vertex when this position was already latched.
        var indices = new int[polygon.Count];
        for (int index = 0; index < polygon.Count; index++)
        {
            int latched = needsClipping ? -1 : order[index];

            if (latched >= 0 && Pending[latched].Index >= 0)
                indices[index] = Pending[latched].Index;
            else
            {
                indices[index] = VertexRAM.Count;
                VertexRAM.Add(polygon[index]);
                if (latched >= 0)
                    Pending[latched].Index = indices[index];
            }
        }

        // The clip made new vertices, so every pending vertex is marked unstored and the next
        // strip polygon stores its own.
        if (needsClipping)
            Forget();

        var (depths, normalizedWs) = Depths(polygon, usesWBuffer: writesWBuffer);
        PolygonRAM.Add(new(
            _attributesInUse,
            textureParameters,
            paletteBase,
            indices,
            IsFrontFacing: facing >= 0,
            depths,
            normalizedWs));
    }

    /// <summary>
    /// Texture format from TEXIMAGE_PARAM bits 26 to 28.
    /// </summary>
    static int TextureFormat
    {
        get
        {
            if (TextureParameters is not uint parameters)
                throw Unknown("TEXIMAGE_PARAM");
            return (int)(parameters >> TextureFormatShift) & 7;
        }
    }

    /// <summary>
    /// Texgen source from bits 30 and 31: 0 none, then TexCoordSource, NormalSource or
    /// VertexSource.
    /// </summary>
    static int TransformationMode
    {
        get
        {
            if (TextureParameters is not uint parameters)
                throw Unknown("TEXIMAGE_PARAM");
            return (int)(parameters >>> TransformationModeShift);
        }
    }

    /// <summary>
    /// Keep a copy of a submitted polygon clipped against a wider screen, for the renderer's margin.
    /// If any state it needs is missing, the margin polygon is just skipped.
    /// </summary>
    static void AddMarginPolygon(List<Vertex> polygon, bool isFrontFacing)
    {
        // Any missing state drops only the margin copy, never the main polygon.
        if (Viewport is not uint viewport
            || TextureParameters is not uint textureParameters
            || SwapParameters is not uint swapParameters)
            return;

        int format = (int)(textureParameters >> TextureFormatShift) & 7;
        if ((format == 0 || format == DirectTexture ? 0 : PaletteBase) is not uint paletteBase
            || (format != 0 && polygon.Any(vertex => !vertex.HasTexCoord)))
            return;

        // The margin reaches MarginReach pixels past each side of the viewport.
        long screenWidth = (viewport >> 16 & 0xFF) - (viewport & 0xFF) + 1;
        // The margin reach is (width + 512) / width of W. For a 256-pixel viewport that is 3W,
        // which projects 256 pixels past each edge.
        var reach = new Reach(screenWidth + 2 * MarginReach, screenWidth);

        var clipped = polygon.Any(vertex => IsOutside(vertex, reach)) ? Clip(polygon, reach) : polygon;
        if (clipped.Count == 0)
            return;

        clipped = clipped.Select(vertex => OnScreen(vertex, viewport)).ToList();
        if (IsHiddenOneDot(clipped) || MarginPolygons.Count >= MaxPolygons || MarginVertices.Count + clipped.Count > MaxVertices)
            return;

        var indices = new int[clipped.Count];
        for (int index = 0; index < clipped.Count; index++)
        {
            indices[index] = MarginVertices.Count;
            // Margin vertices are never shared; each margin polygon stores its own.
            MarginVertices.Add(clipped[index]);
        }

        var (depths, normalizedWs) = Depths(clipped, usesWBuffer: (swapParameters & WBuffering) != 0);
        MarginPolygons.Add(new(_attributesInUse, textureParameters, paletteBase, indices, isFrontFacing, depths, normalizedWs));
    }

    /// <summary>
    /// Forget the vertex RAM indices of the pending vertices.
    /// </summary>
    static void Forget()
    {
        // Sets each pending vertex's stored index to -1, so its next use adds a new vertex RAM
        // entry.
        for (int index = 0; index < Pending.Length; index++)
            Pending[index].Index = -1;
    }

    /// <summary>
    /// The determinant of the first three clip coordinates,
    /// whose sign tells which way the polygon faces.
    /// </summary>
    static Int128 Facing(List<Vertex> polygon)
    {
        var (a, b, c) = (polygon[0], polygon[1], polygon[2]);
        // Determinant of the rows (X, Y, W) of the first three vertices. Each term multiplies
        // three 32-bit values, which can need more than 64 bits, so it is computed in Int128.
        return (Int128)a.X * ((Int128)b.Y * c.W - (Int128)c.Y * b.W) - (Int128)a.Y * ((Int128)b.X * c.W - (Int128)c.X * b.W)
             + (Int128)a.W * ((Int128)b.X * c.Y - (Int128)c.X * b.Y);
    }

    /// <summary>
    /// Polygon and vertex RAM limits per list; the margin lists have the same limits. The surface
    /// and plane bits are POLYGON_ATTR bits.
    /// </summary>
    const int MaxPolygons = 2048;
    const int MaxVertices = 6144;
    const int Triangles = 0;
    const int Quads = 1;
    const int TriangleStrips = 2;
    const int QuadStrips = 3;
    const uint BackSurface = 1 << 6;
    const uint FrontSurface = 1 << 7;
    const uint FarPlaneIntersecting = 1 << 12;
    const uint OneDotPolygonsBehind = 1 << 13;

    const int TextureFormatShift = 26;
    const int DirectTexture = 7;
    const int TransformationModeShift = 30;
    const int TexCoordSource = 1;
    const int NormalSource = 2;
    const int VertexSource = 3;

    /// <summary>
    /// One Dot Depth is shifted left 9 bits to compare with W; for example, 0x7FFF becomes
    /// 0xFFFE00.
    /// </summary>
    const int OneDotDepthToW = 9;

    /// <summary>
    /// X is tested against the given reach, Y and Z against the plain clip volume.
    /// </summary>
    static bool IsOutside(Vertex vertex, Reach reachX)
    {
        // Y and Z are compared in 64 bits so that negating int.MinValue can't overflow.
        var clipVertex = ClipVertex.From(vertex);
        return clipVertex.IsOutside(0, 1, reachX) || clipVertex.IsOutside(0, -1, reachX)
            || Math.Abs((long)vertex.Y) > vertex.W || Math.Abs((long)vertex.Z) > vertex.W;
    }

    /// <summary>
    /// One Sutherland-Hodgman pass per plane, Z planes first, then Y, then X.
    /// </summary>
    static List<Vertex> Clip(List<Vertex> polygon, Reach reachX)
    {
        // Each pass clips against the + and - planes of one axis. Colors are rounded to whole
        // steps after each axis, so interpolation starts fresh from 5-bit values.
        var vertices = polygon.Select(ClipVertex.From).ToList();
        foreach (int axis in new[] { 2, 1, 0 })
        {
            var reach = axis == 0 ? reachX : Reach.Screen;
            vertices = ClipAgainst(ClipAgainst(vertices, axis, 1, reach), axis, -1, reach)
                .Select(vertex => vertex.WithWholeColors())
                .ToList();
        }
        return vertices.Select(vertex => vertex.ToVertex()).ToList();
    }

    /// <summary>
    /// Sutherland-Hodgman against one signed plane.
    /// </summary>
    static List<ClipVertex> ClipAgainst(List<ClipVertex> vertices, int axis, int side, Reach reach)
    {
        // Each outside vertex is replaced by one crossing point towards each inside neighbour,
        // previous first. An outside vertex between two inside ones gives two points, and one
        // between two outside ones gives none. The result is empty when every vertex is outside.
        var clipped = new List<ClipVertex>(vertices.Count + 2);

        for (int index = 0; index < vertices.Count; index++)
        {
            var vertex = vertices[index];

            if (!vertex.IsOutside(axis, side, reach))
            {
                clipped.Add(vertex);
                continue;
            }

            // Find the neighbours that are inside
            foreach (var inside in new[]
            {
                vertices[(index + vertices.Count - 1) % vertices.Count],
                vertices[(index + 1) % vertices.Count],
            })
            {
                if (!inside.IsOutside(axis, side, reach))
                    clipped.Add(vertex.TowardsInside(inside, axis, side, reach));
            }
        }

        return clipped;
    }

    /// <summary>
    /// Project a clipped vertex onto the viewport, in whole pixels.
    /// </summary>
    static Vertex OnScreen(Vertex vertex, uint viewport)
    {
        // W is cut to its low 24 bits for the projection.
        int normalizedW = vertex.W & ScreenWMask;
        // A W of zero after masking can't be divided by, so the vertex lands at screen origin.
        if (normalizedW == 0)
            return vertex with { W = 0, ScreenX = 0, ScreenY = 0 };

        // Viewport bytes, lowest first: x0, y0, x1, y1.
        long x0 = viewport & 0xFF, y0 = viewport >> 8 & 0xFF, x1 = viewport >> 16 & 0xFF, y1 = viewport >> 24;
        if (x1 < x0 || y1 < y0)
            throw new NotSupportedException(
                $"The geometry engine used the inverted VIEWPORT 0x{viewport:X8}.");

        // Maps -W to W onto x0 to x1 + 1, and Y onto rows counted from the top. For example, with
        // x0 = y0 = 0, x1 = 255 and y1 = 191, X = 0 gives column 128, Y = W gives row 0, and Y =
        // -W gives row 192.
        long screenX = ((long)vertex.X + normalizedW) * (x1 - x0 + 1) / (2L * normalizedW) + x0;
        long screenY = ((long)normalizedW - vertex.Y) * (y1 - y0 + 1) / (2L * normalizedW) + (191 - y1);
        return vertex with { W = normalizedW, ScreenX = (int)screenX, ScreenY = (int)screenY };
    }

    /// <summary>
    /// A polygon covering a single dot is hidden behind the One Dot Depth,
    /// unless its attributes say to draw it anyway.
    /// </summary>
    static bool IsHiddenOneDot(List<Vertex> polygon)
    {
        // OneDotPolygonsBehind set means one-dot polygons are drawn at any depth.
        if ((_attributesInUse & OneDotPolygonsBehind) != 0)
            return false;

        long depth = (long)OneDotDepth << OneDotDepthToW;

        // Every vertex lands on the first vertex's dot.
        return polygon.All(vertex => vertex.ScreenX == polygon[0].ScreenX && vertex.ScreenY == polygon[0].ScreenY && vertex.W > depth);
    }

    /// <summary>
    /// The depth buffer value and the normalized W of each vertex.
    /// </summary>
    static (int[] Depths, int[] NormalizedWs) Depths(List<Vertex> polygon, bool usesWBuffer)
    {
        // Finds the smallest multiple of 4 bits that holds every W as unsigned. For example, a
        // largest W of 0x1234 gives 16 and 0x123456 gives 24.
        int wshift = 0;
        foreach (var vertex in polygon)
        {
            for (; (vertex.W >>> wshift) != 0; wshift += WSizeStep)
            {
            }
        }

        var depths = new int[polygon.Count];
        var normalizedWs = new int[polygon.Count];

        for (int index = 0; index < polygon.Count; index++)
        {
            var vertex = polygon[index];
            int normalizedW, quantizedW;

            // W is normalized to 16 bits in steps of one nibble
            if (wshift >= NormalizedWBits)
            {
                // With wshift 24, W 0x123456 normalizes to 0x1234 and quantizes to 0x123400. Below
                // 16 bits, W is shifted up and stays unquantized.
                normalizedW = vertex.W >> wshift - NormalizedWBits;
                quantizedW = vertex.W >> wshift - NormalizedWBits << (wshift - NormalizedWBits);
            }
            else
            {
                normalizedW = vertex.W << (NormalizedWBits - wshift);
                quantizedW = vertex.W;
            }

            // Z buffering maps z/w from -1..1 onto the depth range.
            long depth = usesWBuffer ? quantizedW : vertex.W == 0
                ? ZeroWDepth : (vertex.Z * ZScale / vertex.W + ZBias) * DepthScale;
            depths[index] = (int)Math.Clamp(depth, 0, MaxDepth);
            normalizedWs[index] = normalizedW;
        }

        return (depths, normalizedWs);
    }

    /// <summary>
    /// Latch the swap parameters, the swap completes at the next VBlank.
    /// </summary>
    static long SwapBuffers(uint parameter, long at)
    {
        // Only an open strip may stay pending across the swap.
        if (_pending != 0 && (_primitive is not (TriangleStrips or QuadStrips) || _stripPolygons <= 0 || _pending != 2))
            throw new NotSupportedException(
                "The geometry engine ran SWAP_BUFFERS in the middle of a polygon.");

        // The list built so far used the previous parameters, so those go with it to the renderer.
        _listSwapParameters = SwapParameters;
        SwapParameters = parameter & 3;

        long ready = Video.NextVBlankAfter(at);
        // The lists are published RAMCountResetDelay engine cycles after the VBlank, not at it.
        _ramCountResetAt = ready + RAMCountResetDelay * 2;

        // The command's extra cycles run to the VBlank, so later commands wait for it.
        return ready - at;
    }

    /// <summary>
    /// Hand the built lists to the renderer once the swap is due.
    /// </summary>
    static void CompleteSwap(long now)
    {
        // Runs on each Run step. Does nothing until a swap is due.
        if (_ramCountResetAt is not long at || at > now)
            return;

        // Collection expressions make new copies, so clearing the build lists below leaves the
        // published ones intact.
        RenderingVertices = [.. VertexRAM];
        RenderingPolygons = [.. PolygonRAM];
        RenderingSwapParameters = _listSwapParameters;

        RenderingMarginVertices = [.. MarginVertices];
        RenderingMarginPolygons = [.. MarginPolygons];

        VertexRAM.Clear();
        PolygonRAM.Clear();
        MarginVertices.Clear();
        MarginPolygons.Clear();
        // Pending strip vertices must be stored again in the new list.
        Forget();
        _isRAMCountKnown = true;
        _ramCountResetAt = null;
    }

    /// <summary>
    /// One queued word: a command byte and one parameter, or 0 for commands without parameters.
    /// </summary>
    readonly record struct Entry(byte Command, uint Parameter);

    /// <summary>
    /// A vertex during clipping, its colors widened by <see cref="ColorFractionBits"/>.
    /// </summary>
    readonly record struct ClipVertex(
        int X,
        int Y,
        int Z,
        int W,
        int Red,
        int Green,
        int Blue,
        short S,
        short T,
        bool HasTexCoord)
    {
        /// <summary>
        /// Colors become 5-bit values with 12 fraction bits, all set; for example, 63 becomes (31
        /// &lt;&lt; 12) + 4095.
        /// </summary>
        public static ClipVertex From(Vertex vertex) => new(
            vertex.X, vertex.Y, vertex.Z, vertex.W,
            Fixed(vertex.Red), Fixed(vertex.Green), Fixed(vertex.Blue),
            vertex.S, vertex.T, vertex.HasTexCoord);

        /// <summary>
        /// With Reach.Screen the + plane rejects X &gt; W. A wider reach scales the bound by
        /// Numerator / Denominator.
        /// </summary>
        public bool IsOutside(int axis, int side, Reach reach)
        {
            long coordinate = Coordinate(axis) * reach.Denominator;
            long bound = W * reach.Numerator;
            return side > 0 ? coordinate > bound : coordinate < -bound;
        }

        /// <summary>
        /// The point where the edge towards an inside vertex crosses the plane.
        /// </summary>
        public ClipVertex TowardsInside(ClipVertex inside, int axis, int side, Reach reach)
        {
            // Numerator and denominator are the signed distances past the plane. For the outside
            // vertex the distance is negative and for the inside one positive, so their ratio runs
            // from 0 to 1. For example, outside X = 3 and inside X = 0 with W = 1 give -2 / -3,
            // which lands at X = 1.
            long numerator = W * reach.Numerator - side * Coordinate(axis) * reach.Denominator;
            long denominator = numerator - (inside.W * reach.Numerator - side * inside.Coordinate(axis) * reach.Denominator);
            int Along(int from, int to) => (int)(from + (to - from) * numerator / denominator);

            int w = Along(W, inside.W);
            // The clipped coordinate is set exactly on the plane rather than interpolated.
            int edge = (int)(side * w * reach.Numerator / reach.Denominator);
            return new(
                axis == 0 ? edge : Along(X, inside.X),
                axis == 1 ? edge : Along(Y, inside.Y),
                axis == 2 ? edge : Along(Z, inside.Z),
                w,
                Along(Red, inside.Red),
                Along(Green, inside.Green),
                Along(Blue, inside.Blue),
                (short)Along(S, inside.S),
                (short)Along(T, inside.T),
                HasTexCoord && inside.HasTexCoord);
        }

        public ClipVertex WithWholeColors() =>
            this with { Red = Whole(Red), Green = Whole(Green), Blue = Whole(Blue) };

        public Vertex ToVertex() =>
            new(X, Y, Z, W, Expanded(Red), Expanded(Green), Expanded(Blue), S, T, HasTexCoord);

        static int Fixed(byte color) => (color >> 1 << ColorFractionBits) + ColorFraction;

        /// <summary>
        /// Clears the fraction and sets all of its bits, keeping the whole 5-bit step.
        /// </summary>
        static int Whole(int color) => (color & ~ColorFraction) + ColorFraction;

        /// <summary>
        /// Widens back to 6 bits like SetColorChannels: 0 stays 0, and 31 becomes 63.
        /// </summary>
        static byte Expanded(int color) =>
            (byte)(color >> ColorFractionBits == 0 ? 0 : (color >> ColorFractionBits) * 2 + 1);

        int Coordinate(int axis) => axis switch
        {
            0 => X,
            1 => Y,
            _ => Z,
        };
    }
}
