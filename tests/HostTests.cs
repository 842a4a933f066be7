/*
 * Tests the host layer: settings files are saved, loaded and clamped, actions from the UI change
 * the settings and save them, bad ROM images are refused, PNG frames survive a write and a read,
 * patched recompiled routines give the expected registers and memory, and widescreen margins are
 * filled from a tile map. Many tests work through Program's static fields (_settings,
 * _settingsPath, _dataFolder) and the global hardware, so each test sets these first. The assembly
 * turns off parallel tests, so this shared state holds still during a test.
 */
using LibRecomp;
using MetalMax3;
using NDSRenderer;
using NTRModern;
using RecompiledFuncs.ARM9;
using Xunit;
using Memory = NTRModern.ARM9.Memory;

namespace Tests;

/// <summary>
/// A folder of its own under the temp folder for each test, removed afterwards.
/// </summary>
public abstract class HostTestFolder : IDisposable {
    /// <summary>
    /// The field initializer runs before any derived constructor body, so HostActionTests'
    /// constructor can already build paths inside Folder.
    /// </summary>
    protected readonly string Folder = Directory.CreateTempSubdirectory("hosttests-").FullName;

    /// <summary>
    /// xUnit disposes each test's class instance after the test, so every file a test wrote is
    /// deleted with the folder.
    /// </summary>
    public void Dispose() => Directory.Delete(Folder, recursive: true);
}

public class HostSettingsFileTests : HostTestFolder {
    [Fact]
    public void SavedFileReadsBackEqual() {
        // The custom ROM path has an '=' inside its value, so a reader that split on every '='
        // would change that line in the second file.
        var settings = new HostSettings {
            Language = AppLanguage.Ja, SkipLauncher = true, UiScale = 1.5f,
            Layout = ScreenLayoutMode.CornerOverlay, PipCorner = PipCorner.BottomRight, PipSize = 8,
            PipPreferOutside = false, Filter = GraphicsFilter.Smooth, SwapScreens = true, Scale = 4,
            Fullscreen = true, MarginWidth = 48, FieldCameraDist = 2, BattleCameraZoom = 3,
            BattleHudSplit = true, ShowPerfOverlay = true, FastForwardSpeed = 2,
            PauseUnfocused = true, Volume = 35, Muted = true, CustomRomPath = "/roms/a=b.nds",
        };
        settings.KeyScancodes[(int)ControlSlot.FastForward] = 44;
        settings.PadBindings[(int)ControlSlot.OpenMenu] = 0x020100;
        string first = Path.Combine(Folder, "first.cfg"), second = Path.Combine(Folder, "second.cfg");

        settings.Save(first);
        // The two files are compared instead of the two objects, so a field that Load drops or
        // misreads shows up as a differing line.
        HostSettings.Load(first).Save(second);

        // Every setting is written, so a value Load loses shows as a changed line.
        Assert.Equal(File.ReadAllLines(first), File.ReadAllLines(second));
        // CornerOverlay is written as the short name "corner", which is the form Load has to
        // accept.
        Assert.Contains("display.layout = corner", File.ReadAllLines(first));
    }

    [Fact]
    public void NumbersClampAndUnreadableLinesKeepTheDefault() {
        string path = Path.Combine(Folder, "settings.cfg");
        // Each line tests one rule: out-of-range numbers clamp, and bad enum names, "yes" for a
        // bool, "8x", a line with no '=', a line with no key, an unknown key and a trailing '#'
        // remark are all expected to leave the default.
        File.WriteAllLines(path, [
            "display.scale = 9", "audio.volume = -5", "display.margin_width = 100",
            "display.battle_camera_zoom = 7",
            "display.layout = diagonal", "display.filter = Pixel", "ui.skip_launcher = yes",
            "emulation.ff_speed = 8x", "display.swap", "= true", "unknown.key = 3",
            "display.fullscreen = true # comment",
        ]);

        var settings = HostSettings.Load(path);
        var defaults = new HostSettings();

        // Scale 9 clamps to 6, volume -5 to 0, margin 100 to 64 and zoom 7 to 3.
        Assert.Equal((6, 0, 64, 3),
            (settings.Scale, settings.Volume, settings.MarginWidth, settings.BattleCameraZoom));
        Assert.Equal((defaults.Layout, defaults.Filter, defaults.SkipLauncher, defaults.FastForwardSpeed),
            (settings.Layout, settings.Filter, settings.SkipLauncher, settings.FastForwardSpeed));
        Assert.Equal((defaults.SwapScreens, defaults.Fullscreen), (settings.SwapScreens, settings.Fullscreen));
    }

    [Fact]
    public void BindingsAreReadBySlotName() {
        string path = Path.Combine(Folder, "settings.cfg");
        // "OpenMenu" and "fastforward" are both found, so slot names are matched without regard to
        // case; an unknown slot name is skipped without failing the load.
        File.WriteAllLines(path, [
            "controls.scancode.OpenMenu = 59", "controls.pad.fastforward = 65538",
            "controls.scancode.up = 512", "controls.scancode.nosuchslot = 5", "controls.pad.a = 0x10",
        ]);

        var settings = HostSettings.Load(path);

        Assert.Equal(59, settings.KeyScancodes[(int)ControlSlot.OpenMenu]);
        Assert.Equal(65538, settings.PadBindings[(int)ControlSlot.FastForward]);
        // 512 is past SDL's scancodes and a hex number is not read, so both keep the default.
        Assert.Equal(Sdl3Native.SDL_SCANCODE_W, settings.KeyScancodes[(int)ControlSlot.Up]);
        Assert.Equal(0, settings.PadBindings[(int)ControlSlot.A]);
    }
}

public class HostActionTests : HostTestFolder {
    /// <summary>
    /// Points the static settings path at this test's folder and resets the settings, so actions
    /// save here and nothing carries over from an earlier test.
    /// </summary>
    public HostActionTests() {
        Program._settingsPath = Path.Combine(Folder, "settings.cfg");
        Program._settings = new HostSettings();
    }

    [Fact]
    public void ActionsChangeTheSettingsAndTheFile() {
        // Each toggle flips its flag and saves the file right away, as the Load below shows.
        Program.HandleAction(Mm3Action.ToggleSwap, 0, null);
        Program.HandleAction(Mm3Action.ToggleFullscreen, 0, null);

        Assert.True(Program._settings.SwapScreens && Program._settings.Fullscreen);
        var saved = HostSettings.Load(Program._settingsPath);
        Assert.True(saved.SwapScreens && saved.Fullscreen);

        // The UI was handed the settings on each change, and SettingsChanged reads them back.
        Program._settings = new HostSettings();
        // The field is reset to defaults first, so any true values that come back can only have
        // come from the copy the UI was given.
        Program.HandleAction(Mm3Action.SettingsChanged, 0, null);
        Assert.True(Program._settings.SwapScreens && Program._settings.Fullscreen);
    }

    [Fact]
    public void LayoutsAndFiltersCycleInOrder() {
        // Starting from Stacked and Auto shows that the layout cycle has six steps and the filter
        // cycle three, since each list ends where it began.
        Program._settings.Layout = ScreenLayoutMode.Stacked;
        Program._settings.Filter = GraphicsFilter.Auto;
        var layouts = new List<ScreenLayoutMode>();
        var filters = new List<GraphicsFilter>();
        for (int i = 0; i < 6; i++) {
            Program.HandleAction(Mm3Action.CycleLayout, 0, null);
            layouts.Add(Program._settings.Layout);
        }
        for (int i = 0; i < 3; i++) {
            Program.HandleAction(Mm3Action.CycleFilter, 0, null);
            filters.Add(Program._settings.Filter);
        }

        Assert.Equal([ScreenLayoutMode.TopOnly, ScreenLayoutMode.BottomOnly, ScreenLayoutMode.Auto3D,
            ScreenLayoutMode.Horizontal, ScreenLayoutMode.CornerOverlay, ScreenLayoutMode.Stacked], layouts);
        Assert.Equal([GraphicsFilter.Pixel, GraphicsFilter.Smooth, GraphicsFilter.Auto], filters);
        // Only the last value of each cycle remains saved in the file.
        Assert.Equal(ScreenLayoutMode.Stacked, HostSettings.Load(Program._settingsPath).Layout);
    }
}

public class HostStartTests : HostTestFolder {
    [Fact]
    public void StartRefusesAMissingAndABadImage() {
        // With no path given, EnsureRomStored looks for an image in the data folder, which is
        // empty on this first call.
        Program._dataFolder = Folder;
        Assert.False(Program.EnsureRomStored(null));
        Assert.False(Program.EnsureRomStored(Path.Combine(Folder, "missing.nds")));

        // A made-up image of a plausible size is found in the data folder and refused by its check.
        var image = new byte[0x10000];
        // The fixed seed makes the made-up image the same on every run.
        new Random(1).NextBytes(image);
        File.WriteAllBytes(Path.Combine(Folder, "game.nds"), image);
        Assert.False(Program.EnsureRomStored(null));
        // After the refusal, no image counts as valid for the game.
        Assert.False(Game.IsROMValid("mm3"));
    }
}

public class HostCaptureTests : HostTestFolder {
    [Fact]
    public void CapturedPngReadsBack() {
        // A 5 by 3 image at 4 bytes a pixel is 60 bytes, 20 a row; random bytes include alpha, so
        // alpha must also come back unchanged.
        var rgba = new byte[5 * 3 * 4];
        new Random(2).NextBytes(rgba);
        string path = Path.Combine(Folder, "frame.png");

        Program.WritePngRgba(path, 5, 3, rgba);

        Assert.True(Program.TryDecodePngRgba(path, out int width, out int height, out byte[] decoded));
        Assert.Equal((5, 3), (width, height));
        Assert.Equal(rgba, decoded);
    }
}

public class HostPatchTests {
    /// <summary>
    /// Scratch areas in main RAM, 4 KB apart: 0x02101000, 0x02102000 and 0x02103000.
    /// </summary>
    private const uint Ram = 0x02100000, Self = Ram + 0x1000, Other = Ram + 0x2000, Output = Ram + 0x3000;
    /// <summary>
    /// One context serves every call, so registers that Call does not set keep their earlier
    /// values.
    /// </summary>
    private readonly RecompContext _ctx = new(Processor.ARM9);

    public HostPatchTests() {
        // Each test starts from a reset machine with the clean patches put back in place.
        Hardware.Reset(Model.DS);
        Program.InstallCleanPatches();
    }

    /// <summary>
    /// Loads R0 to R2, runs the routine and returns R0; the tests read R1 and R2 from _ctx when
    /// they need them.
    /// </summary>
    private uint Call(Action<RecompContext> routine, uint r0, uint r1 = 0, uint r2 = 0) {
        (_ctx.R0, _ctx.R1, _ctx.R2) = (r0, r1, r2);
        routine(_ctx);
        return _ctx.R0;
    }

    /// <summary>
    /// Negative values are stored as 32-bit two's complement words.
    /// </summary>
    private static void Words(uint address, params int[] values) {
        for (int i = 0; i < values.Length; i++)
            Memory.Write32(address + (uint)i * 4, (uint)values[i]);
    }

    private static byte[] Bytes(uint address, int count) =>
        Enumerable.Range(0, count).Select(i => Memory.Read8(address + (uint)i)).ToArray();

    [Fact]
    public void FillAndCopyKeepUnalignedEnds() {
        // Fills 10 bytes with the low byte 0xAB from the odd address Ram+1 and returns the end
        // address Ram+11; the bytes at Ram and Ram+11 stay 0.
        Assert.Equal(Ram + 11, Call(Funcs.FUN_01FF997C, Ram + 1, 0x1AB, 10));
        Assert.Equal((byte[])[0, .. Enumerable.Repeat((byte)0xAB, 10), 0], Bytes(Ram, 12));
        Assert.Equal(0u, _ctx.R2);

        for (uint i = 0; i < 16; i++)
            Memory.Write8(Ram + 0x100 + i, (byte)(i + 1));
        // Both ends misaligned, then both aligned with a three-byte tail.
        Call(Funcs.FUN_01FF9B90, Ram + 0x101, Ram + 0x203, 9);
        Assert.Equal((Ram + 0x10A, Ram + 0x20C, 0u), (_ctx.R0, _ctx.R1, _ctx.R2));
        // Seven aligned bytes are one word plus a three-byte tail, so the byte at Ram+0x307 must
        // stay 0.
        Call(Funcs.FUN_01FF9B90, Ram + 0x100, Ram + 0x300, 7);
        Assert.Equal((byte[])[0, 2, 3, 4, 5, 6, 7, 8, 9, 10, 0], Bytes(Ram + 0x202, 11));
        Assert.Equal((byte[])[1, 2, 3, 4, 5, 6, 7, 0], Bytes(Ram + 0x300, 8));
    }

    /// <summary>
    /// The kind is the top nibble with bit 31 dropped, so 0xB0000001 is read as 0x30000001; kind 3
    /// gives 40 for one entry and 60 for two, so each entry adds 20 bytes.
    /// </summary>
    [Theory]
    [InlineData(0x30000002u, 60u)]
    [InlineData(0x40000003u, 56u)]
    [InlineData(0x50000009u, 32u)]
    [InlineData(0x60000000u, 52u)]
    [InlineData(0x200FFFFFu, 20u)]
    [InlineData(0x70000005u, 20u)]
    [InlineData(0xB0000001u, 40u)] // bit 31 is not part of the kind
    public void ShapeSizeFollowsKindAndCount(uint shapeWord, uint size) {
        Memory.Write32(Self + 16, shapeWord);
        Assert.Equal(size, Call(Funcs.FUN_02030C80, Self));
    }

    [Fact]
    public void ShapeBoundsCoverEveryEntry() {
        // A kind 2 word with 10 in its low bits around (100, -50) gives x from 90 to 110 and the
        // second axis from -60 to -40.
        Words(Self, 0, 100, 0, -50, 0x2000000A);
        Assert.Equal(1u, Call(Funcs.FUN_020313C8, Self, Output));
        Assert.Equal((uint[])[90, 110, unchecked((uint)-60), unchecked((uint)-40)], Read4(Output));

        // Two kind 3 entries of five words each: the second, at x -20 and 10 with half-sizes 3,
        // stretches the bounds to -23 and 13.
        Words(Self + 16, 0x30000002, 0, 0, 0, 5, 5, -20, 0, 10, 3, 3);
        Assert.Equal(1u, Call(Funcs.FUN_020313C8, Self, Output));
        Assert.Equal((uint[])[unchecked((uint)-23), 5, unchecked((uint)-5), 13], Read4(Output));

        // Kind 5 widens the second axis to the larger of its threshold and the zoom word.
        Words(Self, 0, 1000, 0, 2000, 0x50000000, 100, 0x200);
        // 0x300 is larger than the 0x200 threshold, so the second axis spans 2000 ± 768, from 1232
        // to 2768.
        Memory.Write32(0x020FB0A0, 0x300);
        Assert.Equal(1u, Call(Funcs.FUN_020313C8, Self, Output));
        Assert.Equal((uint[])[900, 1100, 1232, 2768], Read4(Output));

        // Output is filled with 7s beforehand to show that a kind 0 word returns 0 and writes
        // nothing.
        Words(Output, 7, 7, 7, 7);
        Memory.Write32(Self + 16, 0x00000004);
        Assert.Equal(0u, Call(Funcs.FUN_020313C8, Self, Output));
        Assert.Equal((uint[])[7, 7, 7, 7], Read4(Output));
    }

    private static uint[] Read4(uint address) => [.. Enumerable.Range(0, 4).Select(i => Memory.Read32(address + (uint)i * 4))];

    [Fact]
    public void PointInShapeTestsCircleAndEntries() {
        // A circle of radius 2.0 around the origin; the point's y must be within the outer radius.
        Words(Self, 0, 0, 0, 0, 0x20002000);
        Memory.Write32(Output, 0x1000);
        Words(Other, 0x1000, 0, 0x1000);
        Assert.Equal(1u, Call(Funcs.FUN_02030D38, Self, Other, Output));
        // A point at exactly the radius, 0x2000, counts as outside.
        Words(Other, 0x2000, 0, 0);
        Assert.Equal(0u, Call(Funcs.FUN_02030D38, Self, Other, Output));
        Words(Other, 0, 0x1000, 0);
        Assert.Equal(0u, Call(Funcs.FUN_02030D38, Self, Other, Output));

        // Two boxes; the point lies in the second one only, and no box is tried when the count is 0.
        Words(Self + 16, 0x30000002, 0, 0, 0, 10, 10, 100, 0, 100, 10, 10);
        Memory.Write32(Output, 0x100);
        Words(Other, 105, 0, 95);
        Assert.Equal(1u, Call(Funcs.FUN_02030D38, Self, Other, Output));
        // A z of 111 is past the second box's edge at 110.
        Words(Other, 105, 0, 111);
        Assert.Equal(0u, Call(Funcs.FUN_02030D38, Self, Other, Output));
        Words(Other, 105, 0, 95);
        Memory.Write32(Self + 16, 0x30000000);
        Assert.Equal(0u, Call(Funcs.FUN_02030D38, Self, Other, Output));
    }

    [Fact]
    public void BattleCameraZoomNarrowsTheAngleOnlyWithMargins() {
        // The callee's patch slot is swapped for one that records its arguments and is put back in
        // finally, so later tests see the original.
        var seen = new List<(uint, uint)>();
        var inner = Funcs.Patches.FUN_020011A4;
        Funcs.Patches.FUN_020011A4 = ctx => seen.Add((ctx.R0, ctx.R1));
        try {
            // The camera routine hands its R1 and R2 (sine and cosine) on as R0 and R1.
            Program._settings = new HostSettings { MarginWidth = 32, BattleCameraZoom = 2 };
            foreach (int marginWidth in (int[])[32, 0]) {
                Program._settings.MarginWidth = marginWidth;
                (_ctx.R13, _ctx.R14, _ctx.R3) = (Ram + 0x8000, 0x020958C1, 0);
                Call(Funcs.FUN_02027280, Self, 0x800, 3547);
            }
        } finally {
            Funcs.Patches.FUN_020011A4 = inner;
        }

        // Both pairs have a length of about 4096: 0x800 and 3547 are the sine and cosine of 30
        // degrees, and 1638 and 3754 those of about 23.6, so the zoom narrows the angle only while
        // margins are on.
        Assert.Equal([(1638u, 3754u), (0x800u, 3547u)], seen);
    }
}

public class HostMarginTests {
    [Fact]
    public void MarginsRepeatTheEdgeColumnsOfTheTileMap() {
        Hardware.Reset(Model.DS);
        Memory.Write8(0x04000240, 0x81); // VRAM bank A as engine A's backgrounds at 0x06000000
        const uint map = 0x06000800;     // map block 1
        // Each entry is 0x1000 plus row*32 + column, so the expected values below name the map
        // cell they came from.
        for (uint y = 0; y < 32; y++)
            for (uint x = 0; x < 32; x++)
                Memory.Write16(map + (y * 32 + x) * 2, (ushort)(0x1000 + y * 32 + x));
        var frame = new VideoFrame();
        // The 33 register words are the same count that CaptureLine fills for one line.
        var registers = frame.Lines.AsSpan(6720, 33);
        registers[0] = 0x10300;             // shown, mode 0, layers 0 and 1 on
        registers[2] = 0x0101u << 16;       // layer 1: map block 1, priority 1
        // 16 pixels is 2 tiles and 8 is 1, so the first visible column is 2, the last is (2 + 31)
        // mod 32 = 1, and screen row 0 is map row 1.
        registers[5] = (8u << 16) | 16;     // layer 1 scrolled 16 right and 8 down
        var margins = new FrameMargins { Width = 16 };

        Program.PopulateWidescreenBackgroundMargins(frame, margins);

        // Map columns 2 and 1 are the screen's left and right edges; rows start at map row 1.
        for (int row = 0; row < 24; row++) {
            Assert.Equal(0x1000 + (row + 1) * 32 + 2, margins.Supply(0, 1, -1)[row]);
            Assert.Equal(0x1000 + (row + 1) * 32 + 1, margins.Supply(0, 1, 33)[row]);
        }
        // Layer 2 is not turned on in the display register, so its margin holds only zeros.
        Assert.All(margins.Supply(0, 2, -1).ToArray(), entry => Assert.Equal(0, entry));
    }
}
