/*
 * Binds to the native "mm3_ui" library through P/Invoke and defines two sequential-layout structs
 * that cross the boundary by pointer: telemetry pushed each update and settings read or written in
 * bulk. mm3_ui_init receives the SDL window, an initial settings block and an unmanaged Cdecl
 * callback for actions. Rendering goes either through mm3_ui_render with the window and drawable
 * size, or through VulkanRenderHooks. VulkanRenderHooks hands the renderer's Vulkan handles to the
 * private vk_init, vk_draw and vk_deinit entry points in the renderer's init, draw and teardown
 * order.
 */
using System;
using System.Runtime.InteropServices;

namespace MetalMax3;

internal static class UiBridge
{
    /// <summary>
    /// Sizes both fixed binding arrays, so changing it changes the size and field offsets of
    /// Mm3UiSettings as passed by pointer.
    /// </summary>
    public const int ControlCount = 15;

    /// <summary>
    /// Sequential layout keeps the declared field order, and RomLabel is a 260-byte inline buffer
    /// rather than a reference, so the struct is blittable and passes as a raw pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct Mm3DebugTelemetry
    {
        public float Fps;
        public float CpuSpeedPct;
        public float FrameMs;
        public float MaxFrameMs;
        public uint Arm9Pc;
        public uint Arm7Pc;
        public uint DispA;
        public uint DispB;
        public ushort BrightA;
        public ushort BrightB;
        public ushort BldCntA;
        public ushort BldCntB;
        public uint Disp3dCnt;
        public int PolygonCount;
        public int VramNz;
        public int PalNz;
        public int OamNz;
        public ulong FrameCount;
        public int Paused;
        public int GameRunning;
        public int RomReady;
        public int FastForwarding;
        public fixed byte RomLabel[260];
    }

    /// <summary>
    /// Yes/no options are held as int rather than bool, so each takes four bytes and the struct
    /// stays blittable with no marshaling step.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct Mm3UiSettings
    {
        public int Language;
        public int ScreenLayout;
        public int SwapScreens;
        public int WindowScale;
        public int Fullscreen;
        public int MarginWidth;
        public int Volume;
        public int Muted;
        public int SkipLauncher;
        public float UiScale;
        public int PipCorner;
        public int PipSize;
        public int PipPreferOutside;
        public int GraphicsFilter;
        public int FastForwardSpeed;
        public int PauseUnfocused;
        public int FieldCameraDist;
        public int BattleCameraZoom;
        public int BattleHudSplit;
        public int ShowPerfOverlay;
        public fixed int KeyBindings[ControlCount];
        public fixed int PadBindings[ControlCount];
    }

    /// <summary>
    /// The callback is a raw unmanaged function pointer, so its managed target must be a static
    /// method marked UnmanagedCallersOnly with the Cdecl convention. The I1 return reads a one-byte
    /// native bool.
    /// </summary>
    [DllImport("mm3_ui", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern unsafe bool mm3_ui_init(nint sdlWindow, Mm3UiSettings* initialSettings,
        delegate* unmanaged[Cdecl]<int, int, byte*, void> onAction);

    [DllImport("mm3_ui", CallingConvention = CallingConvention.Cdecl)]
    public static extern void mm3_ui_shutdown();

    /// <summary>
    /// The event is passed as an untyped pointer, so the caller must keep the SDL event memory
    /// alive for the duration of the call.
    /// </summary>
    [DllImport("mm3_ui", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern unsafe bool mm3_ui_handle_event(void* sdlEvent);

    [DllImport("mm3_ui", CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe void mm3_ui_update(Mm3DebugTelemetry* telemetry);

    [DllImport("mm3_ui", CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe void mm3_ui_get_settings(Mm3UiSettings* outSettings);

    [DllImport("mm3_ui", CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe void mm3_ui_set_settings(Mm3UiSettings* settings);

    /// <summary>
    /// Each string is marshaled as a null-terminated UTF-8 copy that lives only for the call.
    /// </summary>
    [DllImport("mm3_ui", CallingConvention = CallingConvention.Cdecl)]
    public static extern void mm3_ui_show_toast(
        [MarshalAs(UnmanagedType.LPUTF8Str)] string type,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string title,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string message,
        int durationMs);

    [DllImport("mm3_ui", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool mm3_ui_is_menu_open();

    [DllImport("mm3_ui", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool mm3_ui_is_game_paused();

    [DllImport("mm3_ui", CallingConvention = CallingConvention.Cdecl)]
    public static extern void mm3_ui_open_prelaunch();

    [DllImport("mm3_ui", CallingConvention = CallingConvention.Cdecl)]
    public static extern void mm3_ui_open_menu_bar();

    [DllImport("mm3_ui", CallingConvention = CallingConvention.Cdecl)]
    public static extern void mm3_ui_draw();

    /// <summary>
    /// width and height are the drawable size in pixels.
    /// </summary>
    [DllImport("mm3_ui", CallingConvention = CallingConvention.Cdecl)]
    public static extern void mm3_ui_render(nint sdlWindow, uint width, uint height);

    // ----- Vulkan frontend bridge -----

    [DllImport("mm3_ui", EntryPoint = "mm3_ui_vk_init", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.I1)]
    private static extern bool mm3_ui_vk_init(nint vkInstance, nint vkPhysicalDevice, nint vkDevice, nint vkQueue, uint queueFamily);

    [DllImport("mm3_ui", EntryPoint = "mm3_ui_vk_draw", CallingConvention = CallingConvention.Cdecl)]
    private static extern void mm3_ui_vk_draw(nint vkCommandBuffer, nint vkImage, nint vkImageView, uint vkFormat,
        uint width, uint height, uint currentLayout);

    [DllImport("mm3_ui", EntryPoint = "mm3_ui_vk_deinit", CallingConvention = CallingConvention.Cdecl)]
    private static extern void mm3_ui_vk_deinit();

    /// <summary>
    /// Supports accepts every physical device, and Configure widens target usage. Init forwards the
    /// device's raw handles, and Draw records UI drawing into the renderer's command buffer for the
    /// current target.
    /// </summary>
    public sealed class VulkanRenderHooks : NDSRenderer.IRenderHooks
    {
        public bool Supports(Silk.NET.Vulkan.Vk api, Silk.NET.Vulkan.PhysicalDevice physicalDevice) => true;

        public void Configure(NDSRenderer.DeviceConfiguration configuration)
        {
            // The OR keeps the usage flags already requested while adding ColorAttachmentBit,
            // which Vulkan requires for an image to be used as a colour attachment.
            configuration.TargetUsage |= Silk.NET.Vulkan.ImageUsageFlags.ColorAttachmentBit;
        }

        public void Init(NDSRenderer.RenderDevice device)
        {
            // With no current instance the handle falls back to 0. A failure is only logged, so
            // Draw and Deinit are still called afterwards.
            if (!UiBridge.mm3_ui_vk_init(device.Api.CurrentInstance?.Handle ?? 0, device.PhysicalDevice.Handle, device.Device.Handle, device.Queue.Handle, device.QueueFamily))
            {
                Console.Error.WriteLine("UI: mm3_ui_vk_init failed.");
            }
        }

        public void Draw(Silk.NET.Vulkan.CommandBuffer commandBuffer, NDSRenderer.RenderTarget target)
        {
            // Format and Layout are cast to their numeric Vulkan enum values. The layout tells the
            // native side which image layout the target is in when the command buffer reaches this
            // point.
            UiBridge.mm3_ui_vk_draw(commandBuffer.Handle, (nint)target.Image.Handle, (nint)target.View.Handle, (uint)target.Format,
                target.Size.Width, target.Size.Height, (uint)target.Layout);
        }

        public void Deinit() => UiBridge.mm3_ui_vk_deinit();
    }
}
