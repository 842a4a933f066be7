// Stand-in for the display option types of the host's outside Vulkan renderer: only the types and
// members the host uses. They describe the layout of the two console screens in the window.

namespace NDSRenderer;

/// <summary>
/// How the two 256x192 screens are placed in the window. The stand-in lays out stacked, side by
/// side and single-screen sizings as named, and every other sizing as stacked.
/// </summary>
public enum ScreenSizing
{
    ShowVertical,
    ShowHorizontal,
    ShowHorizontalReverse,
    ShowCornerOverlay,
    ShowCornerOverlayReverse,
    ShowTopOnly,
    ShowBottomOnly,
    ShowLarge
}

/// <summary>
/// The window corner that holds the small screen of a corner overlay.
/// </summary>
public enum PipCorner
{
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight
}

public enum GraphicsFilter
{
    Auto,
    Pixel,
    Smooth
}

/// <summary>
/// PipPercent is the small screen's size as a percentage of the window.
/// </summary>
public readonly record struct ViewOptions(
    PipCorner PipCorner,
    int PipPercent,
    GraphicsFilter Filter,
    bool PipPreferOutside,
    bool InBattle,
    bool BattleHudSplit);

/// <summary>
/// An RGBA image, four bytes a pixel, rows top to bottom.
/// </summary>
public sealed record Screenshot(int Width, int Height, byte[] Pixels);

/// <summary>
/// Widescreen margins: Width pixels beside each screen, filled per engine and background layer
/// with columns of tile map entries. Columns 0 to 31 are the screen's own; the margins are the
/// columns left of 0 and right of 31.
/// </summary>
public sealed class FrameMargins
{
    public const int TileSize = 8;
    /// <summary>
    /// A column holds one map entry for each tile row of the 192-line screen.
    /// </summary>
    public const int RowsPerColumn = 24;
    /// <summary>
    /// The most columns kept on each side of the screen.
    /// </summary>
    public const int MaxColumns = 16;
    private const int ScreenColumns = 32, Engines = 2, Layers = 4;
    private const int ColumnsPerLayer = ScreenColumns + 2 * MaxColumns;

    private readonly ushort[] _entries = new ushort[Engines * Layers * ColumnsPerLayer * RowsPerColumn];

    /// <summary>
    /// The margin beside each screen in pixels.
    /// </summary>
    public int Width { get; set; }

    /// <summary>
    /// Tile columns needed to cover Width on one side.
    /// </summary>
    public int ColumnsShown => Math.Min((Width + TileSize - 1) / TileSize, MaxColumns);

    /// <summary>
    /// Empties every column and sets Width to 0.
    /// </summary>
    public void Clear()
    {
        Array.Clear(_entries);
        Width = 0;
    }

    /// <summary>
    /// The column's map entries, top row first, for the caller to fill. Engine is 0 or 1, layer 0
    /// to 3, and column from -MaxColumns to 31 + MaxColumns.
    /// </summary>
    public Span<ushort> Supply(int engine, int layer, int column)
    {
        if ((uint)engine >= Engines)
            throw new ArgumentOutOfRangeException(nameof(engine));
        if ((uint)layer >= Layers)
            throw new ArgumentOutOfRangeException(nameof(layer));
        if (column < -MaxColumns || column >= ScreenColumns + MaxColumns)
            throw new ArgumentOutOfRangeException(nameof(column));
        int index = ((engine * Layers + layer) * ColumnsPerLayer + column + MaxColumns) * RowsPerColumn;
        return _entries.AsSpan(index, RowsPerColumn);
    }
}
