/*
 * Holds the host's user settings, reads and writes them as a flat key = value text file, and
 * copies them to and from the UiBridge.Mm3UiSettings struct the native UI takes. Load starts from
 * a fresh instance's defaults and overwrites only the keys it can parse, so a missing file, a bad
 * line or an unknown value leaves the default in place. Save writes every setting (rom.path only
 * when set), plus one scancode line and one pad line per control slot. Save, ToNative and
 * FromNative index both slot arrays from 0 up to UiBridge.ControlCount, and Load indexes them by
 * ControlSlot. The Get helpers turn the stored small integer codes into percentages, scales and
 * speed factors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NDSRenderer;
using NTRModern;

namespace MetalMax3;

internal sealed class HostSettings
{
    public void Save(string path)
    {
        // Creates the parent folder before writing, so a first save into a folder that does not
        // exist yet succeeds; CreateDirectory does nothing if the folder is already there.
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        // Enum values and codes become text tokens, and unlisted values take the fallback arm: a
        // PipSize of 1 or 9 is written as medium and reads back as 1, and FastForwardSpeed 0
        // becomes 2x. UiScale is formatted with the invariant culture, so 1.5 is never written as
        // 1,5, which matches the invariant parse in Load.
        var lines = new List<string>
        {
            "# Metal Max 3 Static Recompilation Settings",
            "ui.language = " + Language switch
            {
                AppLanguage.ZhCn => "zh-CN",
                AppLanguage.ZhTw => "zh-TW",
                AppLanguage.En => "en",
                AppLanguage.Ja => "ja",
                _ => "zh-CN"
            },
            "ui.skip_launcher = " + (SkipLauncher ? "true" : "false"),
            "ui.scale = " + UiScale.ToString(CultureInfo.InvariantCulture),
            "display.layout = " + Layout switch
            {
                ScreenLayoutMode.Stacked => "stacked",
                ScreenLayoutMode.TopOnly => "top",
                ScreenLayoutMode.BottomOnly => "bottom",
                ScreenLayoutMode.Auto3D => "auto",
                ScreenLayoutMode.Horizontal => "horizontal",
                ScreenLayoutMode.CornerOverlay => "corner",
                _ => "horizontal"
            },
            "display.pip_corner = " + PipCorner switch
            {
                PipCorner.TopRight => "topright",
                PipCorner.BottomLeft => "bottomleft",
                PipCorner.BottomRight => "bottomright",
                _ => "topleft"
            },
            "display.pip_size = " + PipSize switch
            {
                6 => "tiny",
                7 => "xsmall",
                8 => "mini",
                0 => "small",
                2 => "large",
                3 => "xlarge",
                4 => "2xlarge",
                5 => "max",
                _ => "medium"
            },
            "display.pip_prefer_outside = " + (PipPreferOutside ? "true" : "false"),
            "display.filter = " + Filter switch
            {
                GraphicsFilter.Pixel => "pixel",
                GraphicsFilter.Smooth => "smooth",
                _ => "auto"
            },
            "display.swap = " + (SwapScreens ? "true" : "false"),
            $"display.scale = {Scale}",
            "display.fullscreen = " + (Fullscreen ? "true" : "false"),
            $"display.margin_width = {MarginWidth}",
            $"display.field_camera_dist = {FieldCameraDist}",
            $"display.battle_camera_zoom = {BattleCameraZoom}",
            "display.battle_hud_split = " + (BattleHudSplit ? "true" : "false"),
            "display.perf_overlay = " + (ShowPerfOverlay ? "true" : "false"),
            "emulation.ff_speed = " + FastForwardSpeed switch
            {
                1 => "4x",
                2 => "max",
                _ => "2x"
            },
            "emulation.pause_unfocused = " + (PauseUnfocused ? "true" : "false"),
            $"audio.volume = {Volume}",
            "audio.muted = " + (Muted ? "true" : "false")
        };

        // Load also skips a blank rom.path value, so both null and whitespace come back as null
        // after a save and load.
        if (!string.IsNullOrWhiteSpace(CustomRomPath))
            lines.Add("rom.path = " + CustomRomPath);

        // 15 控制槽：快捷键 + 手柄按钮
        for (int i = 0; i < UiBridge.ControlCount; i++)
        {
            // Keys use the lower-case enum name, for example controls.scancode.up, and Load
            // matches them case-insensitively. Renaming a ControlSlot member therefore orphans
            // saved bindings. ControlCount must equal both array lengths.
            string name = ((ControlSlot)i).ToString().ToLowerInvariant();
            // For example, an Up slot holding the default W is written as controls.scancode.up =
            // 26.
            lines.Add($"controls.scancode.{name} = {KeyScancodes[i]}");
            // The pad value is the raw button index stored in PadBindings, written as a plain
            // integer.
            lines.Add($"controls.pad.{name} = {PadBindings[i]}");
        }

        // Replaces the whole file, so hand-added comments and any keys Load does not know are not
        // kept.
        File.WriteAllLines(path, lines);
    }

    /// <summary>
    /// This default is the same value Save writes for an unlisted layout, and Load keeps it for an
    /// unknown token.
    /// </summary>
    public ScreenLayoutMode Layout { get; set; } = ScreenLayoutMode.Horizontal;
    /// <summary>
    /// Window scale factor; Load clamps a read value to the range 1 to 6.
    /// </summary>
    public int Scale { get; set; } = 2;
    /// <summary>
    /// Percentage; Load clamps a read value to 0 to 100.
    /// </summary>
    public int Volume { get; set; } = 100;
    /// <summary>
    /// Stores a size code, not a percentage. The full set of codes is 0 to 8, with 6, 7 and 8 the
    /// three smallest, and GetPipPercent maps each code to its percentage.
    /// </summary>
    public int PipSize { get; set; } = 1; // 0 = 小, 1 = 中, 2 = 大
    public bool PipPreferOutside { get; set; } = true;

    // ── 键盘快捷键（按控制槽存储 SDL 扫码）───────────────────
    // 顺序与 ControlSlot 一致
    public int[] KeyScancodes { get; } = CreateDefaultScancodes();

    /// <summary>
    /// Returns a new 15-entry array on each call, in ControlSlot order. Its length must be at least
    /// UiBridge.ControlCount, because Save, ToNative and FromNative index it up to that count.
    /// </summary>
    public static int[] CreateDefaultScancodes() =>
    [
        Sdl3Native.SDL_SCANCODE_W,    // Up
        Sdl3Native.SDL_SCANCODE_S,    // Down
        Sdl3Native.SDL_SCANCODE_A,    // Left
        Sdl3Native.SDL_SCANCODE_D,    // Right
        Sdl3Native.SDL_SCANCODE_K,    // A
        Sdl3Native.SDL_SCANCODE_J,    // B
        Sdl3Native.SDL_SCANCODE_U,    // X
        Sdl3Native.SDL_SCANCODE_I,    // Y
        Sdl3Native.SDL_SCANCODE_Q,    // L
        Sdl3Native.SDL_SCANCODE_E,    // R
        Sdl3Native.SDL_SCANCODE_1,    // Select
        Sdl3Native.SDL_SCANCODE_2,    // Start
        Sdl3Native.SDL_SCANCODE_F1,   // OpenMenu
        Sdl3Native.SDL_SCANCODE_F11,  // Fullscreen
        Sdl3Native.SDL_SCANCODE_TAB,  // FastForward
    ];

    // ── 手柄按钮映射（按控制槽存储，SDL_GAMEPAD_BUTTON_* 索引）──
    public int[] PadBindings { get; } = new int[UiBridge.ControlCount];

    /// <summary>
    /// Any slot not listed, including every index past Start, gives Buttons.None.
    /// </summary>
    public static Buttons ButtonForSlot(int slot) => (ControlSlot)slot switch
    {
        ControlSlot.Up => Buttons.Up,
        ControlSlot.Down => Buttons.Down,
        ControlSlot.Left => Buttons.Left,
        ControlSlot.Right => Buttons.Right,
        ControlSlot.A => Buttons.A,
        ControlSlot.B => Buttons.B,
        ControlSlot.X => Buttons.X,
        ControlSlot.Y => Buttons.Y,
        ControlSlot.L => Buttons.L,
        ControlSlot.R => Buttons.R,
        ControlSlot.Select => Buttons.Select,
        ControlSlot.Start => Buttons.Start,
        _ => Buttons.None
    };

    /// <summary>
    /// Percentages rise in the code order 6, 7, 8, 0, 1 up to 5, so numeric order is not size
    /// order. For example, large is stored as 2 and gives 42, and any unlisted code falls back to
    /// the medium value 33.
    /// </summary>
    public int GetPipPercent() => PipSize switch
    {
        6 => 12, // tiny
        7 => 16, // xsmall
        8 => 20, // mini
        0 => 25, // small
        1 => 33, // medium
        2 => 42, // large
        3 => 52, // xlarge
        4 => 62, // 2xlarge
        5 => 72, // max
        _ => 33
    };

    // 开发辅助设置
    public int FieldCameraDist { get; set; } = 0;    // 0=100%, 1=115%, 2=130%, 3=145%
    /// <summary>
    /// Zoom code, read through GetBattleCameraZoom; Load clamps it to 0 to 3.
    /// </summary>
    public int BattleCameraZoom { get; set; } = 0;   // 0=100%, 1=115%, 2=125%, 3=135%
    public bool BattleHudSplit { get; set; } = false;// 战斗 HUD 上下分离投影
    public bool ShowPerfOverlay { get; set; } = false;

    // 运行时加速
    public int FastForwardSpeed { get; set; } = 0;   // 0=2x, 1=4x, 2=Max
    public bool PauseUnfocused { get; set; } = false;// 窗口失焦暂停模拟

    /// <summary>
    /// Any code outside 1 to 3 gives 1.0. Load clamps the stored code to 0 to 3, but FromNative
    /// copies it as given, so this fallback also covers other values.
    /// </summary>
    public float GetFieldCameraScale() => FieldCameraDist switch
    {
        1 => 1.15f,
        2 => 1.30f,
        3 => 1.45f,
        _ => 1.0f
    };

    /// <summary>
    /// The steps differ from GetFieldCameraScale: code 2 gives 1.25 here, not 1.30.
    /// </summary>
    public double GetBattleCameraZoom() => BattleCameraZoom switch
    {
        1 => 1.15,
        2 => 1.25,
        3 => 1.35,
        _ => 1.0
    };

    /// <summary>
    /// For the Max setting (2) the result is 0 rather than a speed factor; any code other than 1 or
    /// 2 gives 2.
    /// </summary>
    public float GetFastForwardMultiplier() => FastForwardSpeed switch
    {
        1 => 4.0f,
        2 => 0f,
        _ => 2.0f
    };

    /// <summary>
    /// Each call starts from a new instance, so keys missing from the file keep their defaults.
    /// When a key appears twice, the later line wins.
    /// </summary>
    public static HostSettings Load(string path)
    {
        var settings = new HostSettings();
        // A missing file is not an error: the defaults are returned, and nothing is written here.
        if (!File.Exists(path))
            return settings;

        foreach (string raw in File.ReadAllLines(path))
        {
            string line = raw.Trim();
            // After trimming, blank lines and lines starting with # or ; are treated as comments.
            if (line.Length == 0 || line.StartsWith('#') || line.StartsWith(';'))
                continue;

            int eq = line.IndexOf('=');
            // Skips lines with no '=' and lines whose key would be empty because '=' is the first
            // character.
            if (eq <= 0)
                continue;

            // Splits at the first '=', so a value may itself contain '='; for example, rom.path =
            // a=b.rom keeps a=b.rom.
            string key = line[..eq].Trim();
            string value = line[(eq + 1)..].Trim();

            switch (key)
            {
                case "ui.language":
                    // An unknown token maps back to the current value, which leaves the default
                    // unchanged; tokens are matched case-sensitively.
                    settings.Language = value switch
                    {
                        "zh-CN" => AppLanguage.ZhCn,
                        "zh-TW" => AppLanguage.ZhTw,
                        "en" => AppLanguage.En,
                        "ja" => AppLanguage.Ja,
                        _ => settings.Language
                    };
                    break;
                case "ui.skip_launcher":
                    // bool.TryParse accepts true or false in any letter case but rejects 1 or yes,
                    // and a rejected value leaves the default.
                    if (bool.TryParse(value, out bool skipLauncher))
                        settings.SkipLauncher = skipLauncher;
                    break;
                case "ui.scale":
                    // Parsed with the invariant culture to match Save, so a dot decimal separator
                    // is read correctly under any system locale.
                    if (float.TryParse(value, CultureInfo.InvariantCulture, out float uiScale))
                        settings.UiScale = uiScale;
                    break;
                case "rom.path":
                    if (!string.IsNullOrWhiteSpace(value))
                        settings.CustomRomPath = value;
                    break;
                case "display.layout":
                    settings.Layout = value switch
                    {
                        "stacked" => ScreenLayoutMode.Stacked,
                        "top" => ScreenLayoutMode.TopOnly,
                        "bottom" => ScreenLayoutMode.BottomOnly,
                        "auto" => ScreenLayoutMode.Auto3D,
                        "horizontal" => ScreenLayoutMode.Horizontal,
                        "corner" => ScreenLayoutMode.CornerOverlay,
                        _ => settings.Layout
                    };
                    break;
                case "display.pip_corner":
                    settings.PipCorner = value switch
                    {
                        "topleft" => NDSRenderer.PipCorner.TopLeft,
                        "topright" => NDSRenderer.PipCorner.TopRight,
                        "bottomleft" => NDSRenderer.PipCorner.BottomLeft,
                        "bottomright" => NDSRenderer.PipCorner.BottomRight,
                        _ => settings.PipCorner
                    };
                    break;
                case "display.pip_size":
                    settings.PipSize = value switch
                    {
                        "tiny" => 6,
                        "xsmall" => 7,
                        "mini" => 8,
                        "small" => 0,
                        "medium" => 1,
                        "large" => 2,
                        "xlarge" => 3,
                        "2xlarge" => 4,
                        "max" => 5,
                        _ => settings.PipSize
                    };
                    break;
                case "display.pip_prefer_outside":
                    if (bool.TryParse(value, out bool pipPreferOutside))
                        settings.PipPreferOutside = pipPreferOutside;
                    break;
                case "display.filter":
                    settings.Filter = value switch
                    {
                        "pixel" => GraphicsFilter.Pixel,
                        "smooth" => GraphicsFilter.Smooth,
                        "auto" => GraphicsFilter.Auto,
                        _ => settings.Filter
                    };
                    break;
                case "display.swap":
                    if (bool.TryParse(value, out bool swap))
                        settings.SwapScreens = swap;
                    break;
                case "display.scale":
                    if (int.TryParse(value, out int scale))
                        settings.Scale = Math.Clamp(scale, 1, 6);
                    break;
                case "display.fullscreen":
                    if (bool.TryParse(value, out bool fullscreen))
                        settings.Fullscreen = fullscreen;
                    break;
                case "display.margin_width":
                    if (int.TryParse(value, out int marginWidth))
                        settings.MarginWidth = Math.Clamp(marginWidth, 0, 64);
                    break;
                case "display.field_camera_dist":
                    if (int.TryParse(value, out int fieldCameraDist))
                        settings.FieldCameraDist = Math.Clamp(fieldCameraDist, 0, 3);
                    break;
                case "display.battle_camera_zoom":
                    if (int.TryParse(value, out int battleCameraZoom))
                        settings.BattleCameraZoom = Math.Clamp(battleCameraZoom, 0, 3);
                    break;
                case "display.battle_hud_split":
                    if (bool.TryParse(value, out bool hudSplit))
                        settings.BattleHudSplit = hudSplit;
                    break;
                case "display.perf_overlay":
                    if (bool.TryParse(value, out bool perfOverlay))
                        settings.ShowPerfOverlay = perfOverlay;
                    break;
                case "emulation.ff_speed":
                    // Only the three tokens Save writes are accepted; anything else keeps the
                    // current speed code.
                    settings.FastForwardSpeed = value switch
                    {
                        "4x" => 1,
                        "max" => 2,
                        "2x" => 0,
                        _ => settings.FastForwardSpeed
                    };
                    break;
                case "emulation.pause_unfocused":
                    if (bool.TryParse(value, out bool pauseUnfocused))
                        settings.PauseUnfocused = pauseUnfocused;
                    break;
                case "audio.volume":
                    if (int.TryParse(value, out int volume))
                        settings.Volume = Math.Clamp(volume, 0, 100);
                    break;
                case "audio.muted":
                    if (bool.TryParse(value, out bool muted))
                        settings.Muted = muted;
                    break;
            }

            // controls.scancode.<slot> = <scancode>
            if (key.StartsWith("controls.scancode.", StringComparison.Ordinal)
                && Enum.TryParse(key["controls.scancode.".Length..], true, out ControlSlot cs)
                && int.TryParse(value, out int sc)
                && sc >= 0 && sc < 512)
            {
                // Reached only for keys the switch did not match. The slot name after the prefix
                // is matched case-insensitively, and only scancodes from 0 to 511 are stored; any
                // other value leaves the slot's default.
                settings.KeyScancodes[(int)cs] = sc;
                continue;
            }

            // controls.pad.<slot> = <SDL_GAMEPAD_BUTTON_INDEX>
            if (key.StartsWith("controls.pad.", StringComparison.Ordinal)
                && Enum.TryParse(key["controls.pad.".Length..], true, out ControlSlot ps)
                && int.TryParse(value, out int pv))
            {
                // Unlike scancodes, pad values are stored without a range check.
                settings.PadBindings[(int)ps] = pv;
                continue;
            }

        }
        // The settings are returned without being saved back, so defaults filled in for missing
        // keys reach the file only on the next Save.
        return settings;
    }

    /// <summary>
    /// The settings as the native UI takes them; FromNative is the reverse.
    /// </summary>
    public unsafe UiBridge.Mm3UiSettings ToNative()
    {
        // Booleans become 1 or 0 and enums their integer values, the form that FromNative turns
        // back.
        var native = new UiBridge.Mm3UiSettings
        {
            Language = (int)Language,
            ScreenLayout = (int)Layout,
            SwapScreens = SwapScreens ? 1 : 0,
            WindowScale = Scale,
            Fullscreen = Fullscreen ? 1 : 0,
            MarginWidth = MarginWidth,
            Volume = Volume,
            Muted = Muted ? 1 : 0,
            SkipLauncher = SkipLauncher ? 1 : 0,
            UiScale = UiScale,
            PipCorner = (int)PipCorner,
            PipSize = PipSize,
            PipPreferOutside = PipPreferOutside ? 1 : 0,
            GraphicsFilter = (int)Filter,
            FastForwardSpeed = FastForwardSpeed,
            PauseUnfocused = PauseUnfocused ? 1 : 0,
            FieldCameraDist = FieldCameraDist,
            BattleCameraZoom = BattleCameraZoom,
            BattleHudSplit = BattleHudSplit ? 1 : 0,
            ShowPerfOverlay = ShowPerfOverlay ? 1 : 0
        };
        // Copies the first ControlCount entries of each managed array into the struct's binding
        // arrays, slot for slot.
        for (int i = 0; i < UiBridge.ControlCount; i++)
        {
            native.KeyBindings[i] = KeyScancodes[i];
            native.PadBindings[i] = PadBindings[i];
        }
        return native;
    }

    public unsafe void FromNative(UiBridge.Mm3UiSettings native)
    {
        // Values are taken as given, without the clamps that Load applies, and any nonzero flag
        // becomes true.
        Language = (AppLanguage)native.Language;
        Layout = (ScreenLayoutMode)native.ScreenLayout;
        SwapScreens = native.SwapScreens != 0;
        Scale = native.WindowScale;
        Fullscreen = native.Fullscreen != 0;
        MarginWidth = native.MarginWidth;
        Volume = native.Volume;
        Muted = native.Muted != 0;
        SkipLauncher = native.SkipLauncher != 0;
        UiScale = native.UiScale;
        PipCorner = (NDSRenderer.PipCorner)native.PipCorner;
        PipSize = native.PipSize;
        PipPreferOutside = native.PipPreferOutside != 0;
        Filter = (NDSRenderer.GraphicsFilter)native.GraphicsFilter;
        FastForwardSpeed = native.FastForwardSpeed;
        PauseUnfocused = native.PauseUnfocused != 0;
        FieldCameraDist = native.FieldCameraDist;
        BattleCameraZoom = native.BattleCameraZoom;
        BattleHudSplit = native.BattleHudSplit != 0;
        ShowPerfOverlay = native.ShowPerfOverlay != 0;
        // Overwrites the existing arrays element by element, because KeyScancodes and PadBindings
        // cannot be reassigned.
        for (int i = 0; i < UiBridge.ControlCount; i++)
        {
            KeyScancodes[i] = native.KeyBindings[i];
            PadBindings[i] = native.PadBindings[i];
        }
    }

    /// <summary>
    /// Has no initializer, so a fresh instance holds 0 until Load or FromNative sets it.
    /// </summary>
    public float UiScale { get; set; }
    /// <summary>
    /// Null means no rom.path line was read or set; Save writes the line only when this holds text.
    /// </summary>
    public string? CustomRomPath { get; set; }
    public NDSRenderer.PipCorner PipCorner { get; set; }
    public NDSRenderer.GraphicsFilter Filter { get; set; }
    public bool SwapScreens { get; set; } = false;
    public bool Fullscreen { get; set; } = false;
    public int MarginWidth { get; set; } = 0;
    public AppLanguage Language { get; set; }
    public bool Muted { get; set; } = false;
    public bool SkipLauncher { get; set; } = false;
}
