/*
 * Declares the SDL3 constants, struct layouts and functions the host calls, bound to the native
 * SDL3 library through source-generated LibraryImport. String arguments are passed as UTF-8, and
 * each bool result or argument is marshalled as one byte to match SDL3's C bool. Two managed
 * helpers sit on top of the imports: GetDrawableSize returns SDL_GetWindowSizeInPixels' output as
 * a tuple, and GetErrorString turns SDL_GetError's UTF-8 pointer into a string.
 */
using System;
using System.Runtime.InteropServices;

namespace MetalMax3;

internal static unsafe partial class Sdl3Native
{
    /// <summary>
    /// Bit flags combined with | and passed together to SDL_Init.
    /// </summary>
    public const uint SDL_INIT_AUDIO = 0x00000010;
    public const uint SDL_INIT_VIDEO = 0x00000020;
    public const uint SDL_INIT_GAMEPAD = 0x00002000;

    /// <summary>
    /// Window flags are 64-bit in SDL3, so these are ulong to match the flags parameter of
    /// SDL_CreateWindow.
    /// </summary>
    public const ulong SDL_WINDOW_FULLSCREEN = 0x0000000000000001;
    public const ulong SDL_WINDOW_RESIZABLE = 0x0000000000000020;
    public const ulong SDL_WINDOW_HIGH_PIXEL_DENSITY = 0x0000000000002000;
    public const ulong SDL_WINDOW_VULKAN = 0x0000000010000000;

    /// <summary>
    /// Event type values as SDL_PollEvent reports them; each must equal SDL3's own number for that
    /// event.
    /// </summary>
    public const uint SDL_EVENT_QUIT = 0x100;
    public const uint SDL_EVENT_WINDOW_FOCUS_GAINED = 0x20E;
    public const uint SDL_EVENT_WINDOW_FOCUS_LOST = 0x20F;
    public const uint SDL_EVENT_WINDOW_PIXEL_SIZE_CHANGED = 0x207;
    public const uint SDL_EVENT_KEY_DOWN = 0x300;
    public const uint SDL_EVENT_KEY_UP = 0x301;
    public const uint SDL_EVENT_MOUSE_MOTION = 0x400;
    public const uint SDL_EVENT_MOUSE_BUTTON_DOWN = 0x401;
    public const uint SDL_EVENT_MOUSE_BUTTON_UP = 0x402;
    public const uint SDL_EVENT_DROP_FILE = 0x1000;

    public const byte SDL_BUTTON_LEFT = 1;

    /// <summary>
    /// Passed to SDL_GetGamepadAxis as its int axis argument.
    /// </summary>
    public enum SDL_GamepadAxis
    {
        SDL_GAMEPAD_AXIS_LEFTX = 0,
        SDL_GAMEPAD_AXIS_LEFTY = 1
    }

    public const uint SDL_MESSAGEBOX_ERROR = 0x10;

    /// <summary>
    /// Signed 16-bit sample format for SDL_AudioSpec.Format.
    /// </summary>
    public const uint SDL_AUDIO_S16 = 0x8010;
    public const uint SDL_AUDIO_DEVICE_DEFAULT_PLAYBACK = 0xFFFFFFFF;

    /// <summary>
    /// Scancodes name key positions, not characters, and are also the indices into the array
    /// returned by SDL_GetKeyboardState; HostSettings.CreateDefaultScancodes builds its defaults
    /// from these.
    /// </summary>
    public const int SDL_SCANCODE_A = 4;
    public const int SDL_SCANCODE_D = 7;
    public const int SDL_SCANCODE_E = 8;
    public const int SDL_SCANCODE_I = 12;
    public const int SDL_SCANCODE_J = 13;
    public const int SDL_SCANCODE_K = 14;
    public const int SDL_SCANCODE_Q = 20;
    public const int SDL_SCANCODE_S = 22;
    public const int SDL_SCANCODE_U = 24;
    public const int SDL_SCANCODE_W = 26;
    public const int SDL_SCANCODE_1 = 30;
    public const int SDL_SCANCODE_2 = 31;
    public const int SDL_SCANCODE_F1 = 58;
    public const int SDL_SCANCODE_F2 = 59;
    public const int SDL_SCANCODE_F3 = 60;
    public const int SDL_SCANCODE_F4 = 61;
    public const int SDL_SCANCODE_F11 = 68;
    public const int SDL_SCANCODE_TAB = 43;

    /// <summary>
    /// Position value that SDL treats as centered on the display, for use with
    /// SDL_SetWindowPosition.
    /// </summary>
    public const int SDL_WINDOWPOS_CENTERED = 0x2FFF0000;

    [LibraryImport("SDL3", StringMarshalling = StringMarshalling.Utf8)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_SetHint(string name, string value);

    [LibraryImport("SDL3")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_Init(uint flags);

    [LibraryImport("SDL3")]
    public static partial void SDL_Quit();

    /// <summary>
    /// The returned text belongs to SDL and must not be freed; GetErrorString reads it into a
    /// managed string.
    /// </summary>
    [LibraryImport("SDL3")]
    public static partial byte* SDL_GetError();

    [LibraryImport("SDL3", StringMarshalling = StringMarshalling.Utf8)]
    public static partial nint SDL_CreateWindow(string title, int w, int h, ulong flags);

    [LibraryImport("SDL3")]
    public static partial void SDL_DestroyWindow(nint window);

    [LibraryImport("SDL3", StringMarshalling = StringMarshalling.Utf8)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_SetWindowTitle(nint window, string title);

    [LibraryImport("SDL3")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_SetWindowSize(nint window, int w, int h);

    [LibraryImport("SDL3")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_SetWindowPosition(nint window, int x, int y);

    [LibraryImport("SDL3")]
    public static partial uint SDL_GetPrimaryDisplay();

    [LibraryImport("SDL3")]
    public static partial float SDL_GetDisplayContentScale(uint displayID);

    /// <summary>
    /// Sequential layout, so the four ints line up with SDL's rectangle that
    /// SDL_GetDisplayUsableBounds fills.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SDL_Rect
    {
        public int X;
        public int Y;
        public int W;
        public int H;
    }

    [LibraryImport("SDL3")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_GetDisplayUsableBounds(uint displayID, out SDL_Rect rect);

    [LibraryImport("SDL3")]
    public static partial float SDL_GetWindowDisplayScale(nint window);

    [LibraryImport("SDL3")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_SetWindowFullscreen(nint window, [MarshalAs(UnmanagedType.I1)] bool fullscreen);

    [LibraryImport("SDL3")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_GetWindowSizeInPixels(nint window, out int w, out int h);

    [LibraryImport("SDL3")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_GetWindowSize(nint window, out int w, out int h);

    /// <summary>
    /// The drawable size in pixels, as SDL_GetWindowSizeInPixels gives it.
    /// </summary>
    public static (int width, int height) GetDrawableSize(nint window)
    {
        // The pixel size can exceed SDL_GetWindowSize on high-density displays; for example, a
        // 1280x720 window at 2x density gives 2560x1440.
        SDL_GetWindowSizeInPixels(window, out int w, out int h);
        return (w, h);
    }

    /// <summary>
    /// Returns count pointers to UTF-8 extension names owned by SDL.
    /// </summary>
    [LibraryImport("SDL3")]
    public static partial byte** SDL_Vulkan_GetInstanceExtensions(out uint count);

    [LibraryImport("SDL3")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_Vulkan_CreateSurface(nint window, nint instance, nint allocator, out ulong surface);

    /// <summary>
    /// Takes a raw buffer that must be at least as large as SDL_Event, and returns false once the
    /// queue is empty.
    /// </summary>
    [LibraryImport("SDL3")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_PollEvent(byte* ev);

    /// <summary>
    /// Points into SDL's own key array, numkeys entries long and indexed by scancode; it must not
    /// be freed.
    /// </summary>
    [LibraryImport("SDL3")]
    public static partial byte* SDL_GetKeyboardState(out int numkeys);

    /// <summary>
    /// The returned array is allocated by SDL and must be released with SDL_free.
    /// </summary>
    [LibraryImport("SDL3")]
    public static partial uint* SDL_GetGamepads(out int count);

    [LibraryImport("SDL3")]
    public static partial nint SDL_GetGamepadFromID(uint instanceId);

    [LibraryImport("SDL3")]
    public static partial nint SDL_OpenGamepad(uint instanceId);

    [LibraryImport("SDL3")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_GetGamepadButton(nint gamepad, int button);

    [LibraryImport("SDL3")]
    public static partial short SDL_GetGamepadAxis(nint gamepad, int axis);

    [LibraryImport("SDL3")]
    public static partial void SDL_free(void* mem);

    /// <summary>
    /// Sequential layout, so the fields are in the order SDL's audio spec uses: format, channels,
    /// frequency.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SDL_AudioSpec
    {
        public uint Format;
        public int Channels;
        public int Freq;
    }

    /// <summary>
    /// With a zero callback, audio is pushed with SDL_PutAudioStreamData, and the device stays
    /// paused until SDL_ResumeAudioStreamDevice is called.
    /// </summary>
    [LibraryImport("SDL3")]
    public static partial nint SDL_OpenAudioDeviceStream(uint devid, SDL_AudioSpec* spec, nint callback, nint userdata);

    [LibraryImport("SDL3")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_ResumeAudioStreamDevice(nint stream);

    [LibraryImport("SDL3")]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_PutAudioStreamData(nint stream, void* buf, int len);

    /// <summary>
    /// Returns the number of bytes put in but not yet played, or -1 on failure.
    /// </summary>
    [LibraryImport("SDL3")]
    public static partial int SDL_GetAudioStreamQueued(nint stream);

    [LibraryImport("SDL3")]
    public static partial void SDL_DestroyAudioStream(nint stream);

    /// <summary>
    /// Name and Pattern are UTF-8 C strings that must stay valid while the dialog is open.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SDL_DialogFileFilter
    {
        public byte* Name;
        public byte* Pattern;
    }

    /// <summary>
    /// Returns before the user chooses anything. The callback is an unmanaged cdecl function
    /// pointer that receives userdata, a null-terminated list of chosen paths and the selected
    /// filter index.
    /// </summary>
    [LibraryImport("SDL3", StringMarshalling = StringMarshalling.Utf8)]
    public static partial void SDL_ShowOpenFileDialog(
        delegate* unmanaged[Cdecl]<nint, byte**, int, void> callback,
        nint userdata,
        nint window,
        SDL_DialogFileFilter* filters,
        int nfilters,
        string? defaultLocation,
        [MarshalAs(UnmanagedType.I1)] bool allowMany);

    [LibraryImport("SDL3", StringMarshalling = StringMarshalling.Utf8)]
    public static partial void SDL_ShowSaveFileDialog(
        delegate* unmanaged[Cdecl]<nint, byte**, int, void> callback,
        nint userdata,
        nint window,
        SDL_DialogFileFilter* filters,
        int nfilters,
        string? defaultLocation);

    /// <summary>
    /// Blocks until the box is closed. A zero window gives a box with no parent.
    /// </summary>
    [LibraryImport("SDL3", StringMarshalling = StringMarshalling.Utf8)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static partial bool SDL_ShowSimpleMessageBox(uint flags, string title, string message, nint window);

    public static unsafe string GetErrorString()
    {
        // PtrToStringUTF8 returns null for a null pointer, and in that case the fixed text is
        // returned instead.
        return Marshal.PtrToStringUTF8((nint)SDL_GetError()) ?? "SDL error";
    }
}
