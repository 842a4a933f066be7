/*
 * Declares the integer-backed enums used for UI actions, screen layouts, languages and control
 * slots. ControlSlot runs 0 to 14, fifteen slots, matching UiBridge.ControlCount.
 */
namespace MetalMax3;

internal enum Mm3Action
{
    None = 0,
    LaunchGame,
    ResumeGame,
    PauseGame,
    ResetGame,
    Quit,
    SettingsChanged,
    SaveBattery,
    SelectRom,
    StepFrame,
    ForceBrightClear,
    ToggleFullscreen,
    ImportSave,
    ExportSave,
    CycleLayout,
    ToggleSwap,
    CycleFilter
}

internal enum ScreenLayoutMode
{
    Stacked = 0,
    TopOnly = 1,
    BottomOnly = 2,
    Auto3D = 3,
    Horizontal = 4,
    CornerOverlay = 5
}

internal enum AppLanguage
{
    ZhCn = 0,
    ZhTw = 1,
    En = 2,
    Ja = 3
}

internal enum ControlSlot
{
    Up = 0,
    Down = 1,
    Left = 2,
    Right = 3,
    A = 4,
    B = 5,
    X = 6,
    Y = 7,
    L = 8,
    R = 9,
    Select = 10,
    Start = 11,
    OpenMenu = 12,
    Fullscreen = 13,
    FastForward = 14
}
