// Stand-in for the host's outside Vulkan renderer. It is plain: it makes the Vulkan instance with the
// host's extensions, the window surface through the host's callback, a device and queue on a
// physical device the hooks accept, and a swapchain with the hooks' target usage. Each frame it
// clears its target image, lets the hooks draw into it, and presents it in the window. It does not
// draw the console's screens; it keeps their layout so window points map back to the console image.

using System.Runtime.InteropServices;
using NTRModern;
using Silk.NET.Vulkan;
using Silk.NET.Vulkan.Extensions.KHR;
using VkSemaphore = Silk.NET.Vulkan.Semaphore;

namespace NDSRenderer;

/// <summary>
/// Runs all Vulkan work under one lock and finishes it before returning. Submit, which also stores
/// the frame's layout, and Render, which uses a size the caller picks, each refresh the swapchain
/// and then call RenderFrame on their own Target. RenderFrame records into the single reusable
/// command buffer, submits it, presents when an image was acquired, and waits on the one fence, so
/// no GPU work outlives the call. Acquire or present failures only mark the swapchain stale, and it
/// is rebuilt at the next refresh; a change in surface size also rebuilds it. TakeScreenshot reads
/// back the render target once Render has run, and otherwise the window target, through a temporary
/// host-visible buffer, swapping red and blue for BGRA surfaces. The hooks vet physical devices,
/// are configured before the device is made, are initialised after the first swapchain refresh, and
/// are deinitialised in Dispose once the device is idle and before anything is destroyed.
/// </summary>
public sealed unsafe class FrameRenderer : IDisposable
{
    private const int ScreenWidth = 256, ScreenHeight = 192;
    private const ImageUsageFlags ViewUsages = ImageUsageFlags.ColorAttachmentBit | ImageUsageFlags.SampledBit |
        ImageUsageFlags.StorageBit | ImageUsageFlags.InputAttachmentBit;
    private static readonly ImageSubresourceRange ColorRange = new(ImageAspectFlags.ColorBit, 0, 1, 0, 1);
    private static readonly ImageSubresourceLayers ColorLayers = new(ImageAspectFlags.ColorBit, 0, 0, 1);

    /// <summary>
    /// Every Vulkan call goes through this lock, because frames are submitted on the emulation
    /// thread while the host's main thread may render, capture or dispose.
    /// </summary>
    private readonly object _sync = new();
    private readonly Vk _vk;
    private readonly Instance _instance;
    private readonly KhrSurface _khrSurface;
    private readonly SurfaceKHR _surface;
    private readonly PhysicalDevice _physicalDevice;
    private readonly uint _queueFamily;
    private readonly Device _device;
    private readonly Queue _queue;
    private readonly KhrSwapchain _khrSwapchain;
    private readonly IRenderHooks _hooks;
    private readonly ImageUsageFlags _targetUsage;
    private readonly SurfaceFormatKHR _surfaceFormat;
    private readonly PresentModeKHR _presentMode;
    private readonly CommandPool _commandPool;
    private readonly CommandBuffer _commandBuffer;
    private readonly Fence _fence;
    private readonly VkSemaphore _imageAcquired, _renderDone;
    private readonly Func<FrameMargins> _getMargins;
    private readonly Func<(int Left, int Top, int Right, int Bottom)> _getInsets;
    private readonly Extent2D _requestedExtent;

    private SwapchainKHR _swapchain;
    private Image[] _swapchainImages = [];
    private Extent2D _swapchainExtent;
    private bool _swapchainStale;

    /// <summary>
    /// Submitted frames are drawn into the window target, Render's frames into their own, so a
    /// frame submitted on the emulation thread between Render and TakeScreenshot does not replace
    /// the image rendered for the screenshot.
    /// </summary>
    private readonly Target _windowTarget = new(), _renderTarget = new();

    private ScreenSizing _sizing = ScreenSizing.ShowVertical;
    private ViewOptions _options;
    private int _marginWidth;
    private float _screenGap;
    private int _backdropWidth, _backdropHeight;
    private byte[] _backdrop;
    private bool _disposed;

    /// <summary>
    /// createSurface gets the VkInstance handle and returns the VkSurfaceKHR it made for the
    /// window. width and height are the window's size in pixels, used when the surface leaves the
    /// swapchain size open. getMargins supplies margins for frames submitted without them;
    /// getInsets gives the window border, in pixels, that the screens keep clear of.
    /// </summary>
    public FrameRenderer(string[] instanceExtensions, Func<nint, ulong> createSurface, int width, int height,
        Func<FrameMargins> getMargins = null, Func<(int Left, int Top, int Right, int Bottom)> getInsets = null,
        IRenderHooks hooks = null)
    {
        _getMargins = getMargins;
        _getInsets = getInsets;
        _hooks = hooks;
        _requestedExtent = new Extent2D((uint)Math.Max(width, 1), (uint)Math.Max(height, 1));

        _vk = Vk.GetApi();
        _instance = CreateInstance(instanceExtensions ?? []);
        _vk.CurrentInstance = _instance;
        if (!_vk.TryGetInstanceExtension(_instance, out _khrSurface))
            throw new InvalidOperationException("The Vulkan instance has no VK_KHR_surface.");
        _surface = new SurfaceKHR(createSurface(_instance.Handle));

        (_physicalDevice, _queueFamily) = PickPhysicalDevice();
        var configuration = new DeviceConfiguration();
        _hooks?.Configure(configuration);
        // The stand-in itself clears the target and copies it out.
        _targetUsage = configuration.TargetUsage | ImageUsageFlags.TransferSrcBit | ImageUsageFlags.TransferDstBit;

        _device = CreateDevice();
        _vk.CurrentDevice = _device;
        _vk.GetDeviceQueue(_device, _queueFamily, 0, out _queue);
        if (!_vk.TryGetDeviceExtension(_instance, _device, out _khrSwapchain))
            throw new InvalidOperationException("The Vulkan device has no VK_KHR_swapchain.");
        _surfaceFormat = ChooseSurfaceFormat();
        _presentMode = ChoosePresentMode();

        var poolInfo = new CommandPoolCreateInfo
        {
            SType = StructureType.CommandPoolCreateInfo,
            Flags = CommandPoolCreateFlags.ResetCommandBufferBit,
            QueueFamilyIndex = _queueFamily
        };
        Check(_vk.CreateCommandPool(_device, &poolInfo, null, out _commandPool), "vkCreateCommandPool");
        var allocateInfo = new CommandBufferAllocateInfo
        {
            SType = StructureType.CommandBufferAllocateInfo,
            CommandPool = _commandPool,
            Level = CommandBufferLevel.Primary,
            CommandBufferCount = 1
        };
        Check(_vk.AllocateCommandBuffers(_device, &allocateInfo, out _commandBuffer), "vkAllocateCommandBuffers");
        var fenceInfo = new FenceCreateInfo { SType = StructureType.FenceCreateInfo };
        Check(_vk.CreateFence(_device, &fenceInfo, null, out _fence), "vkCreateFence");
        var semaphoreInfo = new SemaphoreCreateInfo { SType = StructureType.SemaphoreCreateInfo };
        Check(_vk.CreateSemaphore(_device, &semaphoreInfo, null, out _imageAcquired), "vkCreateSemaphore");
        Check(_vk.CreateSemaphore(_device, &semaphoreInfo, null, out _renderDone), "vkCreateSemaphore");

        RefreshSwapchain();
        _hooks?.Init(new RenderDevice(_vk, _physicalDevice, _device, _queue, _queueFamily));
    }

    /// <summary>
    /// Sets the layout used to map window points until the next Submit.
    /// </summary>
    public void SetDisplayOptions(ScreenSizing sizing, ViewOptions options)
    {
        lock (_sync)
        {
            _sizing = sizing;
            _options = options;
        }
    }

    /// <summary>
    /// Keeps a copy of the RGBA backdrop; the stand-in does not draw it.
    /// </summary>
    public void SetBackdropImage(int width, int height, byte[] rgba)
    {
        lock (_sync)
        {
            _backdropWidth = width;
            _backdropHeight = height;
            _backdrop = rgba?.ToArray();
        }
    }

    /// <summary>
    /// Takes the frame's layout and renders and presents a frame at the window's size. screenGap is
    /// the space between the two screens, in console pixels. onPresented runs after the frame is
    /// presented. Margins may be null, and then come from getMargins.
    /// </summary>
    public void Submit(VideoFrame frame, ScreenSizing sizing, FrameMargins margins, float screenGap,
        Action onPresented, ViewOptions options)
    {
        lock (_sync)
        {
            if (_disposed)
                return;
            margins ??= _getMargins?.Invoke();
            _sizing = sizing;
            _options = options;
            _marginWidth = Math.Max(margins?.Width ?? 0, 0);
            _screenGap = Math.Max(screenGap, 0f);
            RefreshSwapchain();
            if (_swapchainExtent.Width == 0 || _swapchainExtent.Height == 0)
                return;
            RenderFrame(_windowTarget, _swapchainExtent.Width, _swapchainExtent.Height);
        }
        onPresented?.Invoke();
    }

    /// <summary>
    /// Renders a frame of width x height into the target and presents it in the window, scaled to
    /// the window.
    /// </summary>
    public void Render(int width, int height)
    {
        if (width <= 0 || height <= 0)
            return;
        lock (_sync)
        {
            if (_disposed)
                return;
            RefreshSwapchain();
            RenderFrame(_renderTarget, (uint)width, (uint)height);
        }
    }

    /// <summary>
    /// The target of the last Render as RGBA, or of the last submitted frame when Render has not
    /// been called; null when nothing has been rendered yet.
    /// </summary>
    public Screenshot TakeScreenshot()
    {
        lock (_sync)
        {
            var target = _renderTarget.Rendered ? _renderTarget : _windowTarget;
            if (_disposed || !target.Rendered)
                return null;
            uint width = target.Extent.Width, height = target.Extent.Height;
            ulong size = (ulong)width * height * 4;

            var bufferInfo = new BufferCreateInfo
            {
                SType = StructureType.BufferCreateInfo,
                Size = size,
                Usage = BufferUsageFlags.TransferDstBit,
                SharingMode = SharingMode.Exclusive
            };
            Check(_vk.CreateBuffer(_device, &bufferInfo, null, out var buffer), "vkCreateBuffer");
            _vk.GetBufferMemoryRequirements(_device, buffer, out var requirements);
            var memory = Allocate(requirements,
                MemoryPropertyFlags.HostVisibleBit | MemoryPropertyFlags.HostCoherentBit, required: true);
            try
            {
                Check(_vk.BindBufferMemory(_device, buffer, memory, 0), "vkBindBufferMemory");
                BeginCommands();
                var region = new BufferImageCopy
                {
                    ImageSubresource = ColorLayers,
                    ImageExtent = new Extent3D(width, height, 1)
                };
                _vk.CmdCopyImageToBuffer(_commandBuffer, target.Image, ImageLayout.TransferSrcOptimal, buffer, 1, &region);
                SubmitCommands(wait: false, signal: false);

                void* mapped;
                Check(_vk.MapMemory(_device, memory, 0, size, 0, &mapped), "vkMapMemory");
                var pixels = new byte[size];
                new ReadOnlySpan<byte>(mapped, pixels.Length).CopyTo(pixels);
                _vk.UnmapMemory(_device, memory);
                if (_surfaceFormat.Format is Format.B8G8R8A8Unorm or Format.B8G8R8A8Srgb)
                {
                    for (int i = 0; i < pixels.Length; i += 4)
                        (pixels[i], pixels[i + 2]) = (pixels[i + 2], pixels[i]);
                }
                return new Screenshot((int)width, (int)height, pixels);
            }
            finally
            {
                _vk.DestroyBuffer(_device, buffer, null);
                _vk.FreeMemory(_device, memory, null);
            }
        }
    }

    /// <summary>
    /// Maps a point of a width x height window to the 256x384 console image (top screen in rows 0
    /// to 191, bottom screen in 192 to 383) by the current layout. False when the point is on no
    /// screen, including on a widescreen margin.
    /// </summary>
    public bool TryFindPixel(float x, float y, int width, int height, out int nx, out int ny)
    {
        nx = ny = 0;
        ScreenSizing sizing;
        float margin, gap;
        (int Left, int Top, int Right, int Bottom) insets;
        lock (_sync)
        {
            sizing = _sizing;
            margin = _marginWidth;
            gap = _screenGap;
            insets = _getInsets?.Invoke() ?? default;
        }

        float screenWidth = ScreenWidth + 2 * margin;
        // Each screen as (left, top, whether it is the bottom screen), in content pixels.
        (float Left, float Top, bool Bottom)[] screens;
        float contentWidth, contentHeight;
        switch (sizing)
        {
            case ScreenSizing.ShowHorizontal:
            case ScreenSizing.ShowHorizontalReverse:
                bool reverse = sizing == ScreenSizing.ShowHorizontalReverse;
                screens = [(0, 0, reverse), (screenWidth + gap, 0, !reverse)];
                contentWidth = 2 * screenWidth + gap;
                contentHeight = ScreenHeight;
                break;
            case ScreenSizing.ShowTopOnly:
            case ScreenSizing.ShowBottomOnly:
                screens = [(0, 0, sizing == ScreenSizing.ShowBottomOnly)];
                contentWidth = screenWidth;
                contentHeight = ScreenHeight;
                break;
            default:
                screens = [(0, 0, false), (0, ScreenHeight + gap, true)];
                contentWidth = screenWidth;
                contentHeight = 2 * ScreenHeight + gap;
                break;
        }

        float areaLeft = insets.Left, areaTop = insets.Top;
        float areaWidth = width - insets.Left - insets.Right, areaHeight = height - insets.Top - insets.Bottom;
        float scale = Math.Min(areaWidth / contentWidth, areaHeight / contentHeight);
        if (!(scale > 0))
            return false;
        float contentX = (x - areaLeft - (areaWidth - contentWidth * scale) / 2) / scale;
        float contentY = (y - areaTop - (areaHeight - contentHeight * scale) / 2) / scale;

        foreach (var screen in screens)
        {
            float sx = contentX - screen.Left - margin, sy = contentY - screen.Top;
            if (sx < 0 || sx >= ScreenWidth || sy < 0 || sy >= ScreenHeight)
                continue;
            nx = (int)sx;
            ny = (int)sy + (screen.Bottom ? ScreenHeight : 0);
            return true;
        }
        return false;
    }

    public void Dispose()
    {
        lock (_sync)
        {
            if (_disposed)
                return;
            _disposed = true;
            _vk.DeviceWaitIdle(_device);
            _hooks?.Deinit();
            DestroyTarget(_windowTarget);
            DestroyTarget(_renderTarget);
            if (_swapchain.Handle != 0)
                _khrSwapchain.DestroySwapchain(_device, _swapchain, null);
            _vk.DestroySemaphore(_device, _imageAcquired, null);
            _vk.DestroySemaphore(_device, _renderDone, null);
            _vk.DestroyFence(_device, _fence, null);
            _vk.DestroyCommandPool(_device, _commandPool, null);
            _vk.DestroyDevice(_device, null);
            _khrSurface.DestroySurface(_instance, _surface, null);
            _vk.DestroyInstance(_instance, null);
            _vk.Dispose();
        }
    }

    private Instance CreateInstance(string[] extensions)
    {
        var names = new nint[Math.Max(extensions.Length, 1)];
        var applicationName = Marshal.StringToCoTaskMemUTF8("NDSRenderer");
        try
        {
            for (int i = 0; i < extensions.Length; i++)
                names[i] = Marshal.StringToCoTaskMemUTF8(extensions[i]);
            var application = new ApplicationInfo
            {
                SType = StructureType.ApplicationInfo,
                PApplicationName = (byte*)applicationName,
                ApiVersion = Vk.Version11
            };
            fixed (nint* namePointers = names)
            {
                var info = new InstanceCreateInfo
                {
                    SType = StructureType.InstanceCreateInfo,
                    PApplicationInfo = &application,
                    EnabledExtensionCount = (uint)extensions.Length,
                    PpEnabledExtensionNames = (byte**)namePointers
                };
                Check(_vk.CreateInstance(&info, null, out var instance), "vkCreateInstance");
                return instance;
            }
        }
        finally
        {
            foreach (var name in names)
                Marshal.FreeCoTaskMem(name);
            Marshal.FreeCoTaskMem(applicationName);
        }
    }

    /// <summary>
    /// The first device the hooks accept with a graphics queue family that can present to the
    /// surface.
    /// </summary>
    private (PhysicalDevice, uint) PickPhysicalDevice()
    {
        uint count = 0;
        Check(_vk.EnumeratePhysicalDevices(_instance, &count, null), "vkEnumeratePhysicalDevices");
        var devices = new PhysicalDevice[count];
        fixed (PhysicalDevice* pointer = devices)
            Check(_vk.EnumeratePhysicalDevices(_instance, &count, pointer), "vkEnumeratePhysicalDevices");

        foreach (var device in devices)
        {
            if (_hooks != null && !_hooks.Supports(_vk, device))
                continue;
            uint familyCount = 0;
            _vk.GetPhysicalDeviceQueueFamilyProperties(device, &familyCount, null);
            var families = new QueueFamilyProperties[familyCount];
            fixed (QueueFamilyProperties* pointer = families)
                _vk.GetPhysicalDeviceQueueFamilyProperties(device, &familyCount, pointer);
            for (uint family = 0; family < familyCount; family++)
            {
                if ((families[family].QueueFlags & QueueFlags.GraphicsBit) == 0)
                    continue;
                Check(_khrSurface.GetPhysicalDeviceSurfaceSupport(device, family, _surface, out var supported),
                    "vkGetPhysicalDeviceSurfaceSupportKHR");
                if (supported)
                    return (device, family);
            }
        }
        throw new InvalidOperationException("No Vulkan device that the hooks accept can present to the window.");
    }

    private Device CreateDevice()
    {
        float priority = 1f;
        var queueInfo = new DeviceQueueCreateInfo
        {
            SType = StructureType.DeviceQueueCreateInfo,
            QueueFamilyIndex = _queueFamily,
            QueueCount = 1,
            PQueuePriorities = &priority
        };
        var swapchainExtension = Marshal.StringToCoTaskMemUTF8(KhrSwapchain.ExtensionName);
        try
        {
            var info = new DeviceCreateInfo
            {
                SType = StructureType.DeviceCreateInfo,
                QueueCreateInfoCount = 1,
                PQueueCreateInfos = &queueInfo,
                EnabledExtensionCount = 1,
                PpEnabledExtensionNames = (byte**)&swapchainExtension
            };
            Check(_vk.CreateDevice(_physicalDevice, &info, null, out var device), "vkCreateDevice");
            return device;
        }
        finally
        {
            Marshal.FreeCoTaskMem(swapchainExtension);
        }
    }

    /// <summary>
    /// Eight-bit BGRA or RGBA where the surface offers it, so a screenshot is a plain byte copy.
    /// </summary>
    private SurfaceFormatKHR ChooseSurfaceFormat()
    {
        uint count = 0;
        Check(_khrSurface.GetPhysicalDeviceSurfaceFormats(_physicalDevice, _surface, &count, null),
            "vkGetPhysicalDeviceSurfaceFormatsKHR");
        var formats = new SurfaceFormatKHR[count];
        fixed (SurfaceFormatKHR* pointer = formats)
            Check(_khrSurface.GetPhysicalDeviceSurfaceFormats(_physicalDevice, _surface, &count, pointer),
                "vkGetPhysicalDeviceSurfaceFormatsKHR");
        if (count == 0)
            throw new InvalidOperationException("The window surface offers no formats.");
        foreach (var wanted in new[] { Format.B8G8R8A8Unorm, Format.R8G8B8A8Unorm })
        {
            foreach (var format in formats)
            {
                if (format.Format == wanted)
                    return format;
            }
        }
        return formats[0];
    }

    /// <summary>
    /// A mode that does not wait for the display where there is one, so presenting does not hold up
    /// the emulation thread; FIFO otherwise, which every surface has.
    /// </summary>
    private PresentModeKHR ChoosePresentMode()
    {
        uint count = 0;
        Check(_khrSurface.GetPhysicalDeviceSurfacePresentModes(_physicalDevice, _surface, &count, null),
            "vkGetPhysicalDeviceSurfacePresentModesKHR");
        var modes = new PresentModeKHR[count];
        fixed (PresentModeKHR* pointer = modes)
            Check(_khrSurface.GetPhysicalDeviceSurfacePresentModes(_physicalDevice, _surface, &count, pointer),
                "vkGetPhysicalDeviceSurfacePresentModesKHR");
        if (modes.Contains(PresentModeKHR.MailboxKhr))
            return PresentModeKHR.MailboxKhr;
        if (modes.Contains(PresentModeKHR.ImmediateKhr))
            return PresentModeKHR.ImmediateKhr;
        return PresentModeKHR.FifoKhr;
    }

    /// <summary>
    /// Makes the swapchain anew when there is none, when presenting reported it out of date, or
    /// when the window's size changed. A window of size 0 (minimized) leaves it without one.
    /// </summary>
    private void RefreshSwapchain()
    {
        Check(_khrSurface.GetPhysicalDeviceSurfaceCapabilities(_physicalDevice, _surface, out var capabilities),
            "vkGetPhysicalDeviceSurfaceCapabilitiesKHR");
        Extent2D extent = capabilities.CurrentExtent;
        if (extent.Width == uint.MaxValue)
        {
            extent = new Extent2D(
                Math.Clamp(_requestedExtent.Width, capabilities.MinImageExtent.Width, capabilities.MaxImageExtent.Width),
                Math.Clamp(_requestedExtent.Height, capabilities.MinImageExtent.Height, capabilities.MaxImageExtent.Height));
        }
        if (_swapchain.Handle != 0 && !_swapchainStale && extent.Width == _swapchainExtent.Width &&
            extent.Height == _swapchainExtent.Height)
            return;

        _vk.DeviceWaitIdle(_device);
        var old = _swapchain;
        _swapchain = default;
        _swapchainImages = [];
        _swapchainExtent = default;
        _swapchainStale = false;
        if (extent.Width == 0 || extent.Height == 0)
        {
            if (old.Handle != 0)
                _khrSwapchain.DestroySwapchain(_device, old, null);
            return;
        }

        uint imageCount = capabilities.MinImageCount + 1;
        if (capabilities.MaxImageCount > 0)
            imageCount = Math.Min(imageCount, capabilities.MaxImageCount);
        // The hooks' usage, plus the copy of the target into each image.
        var usage = (_targetUsage | ImageUsageFlags.TransferDstBit) & capabilities.SupportedUsageFlags;
        var info = new SwapchainCreateInfoKHR
        {
            SType = StructureType.SwapchainCreateInfoKhr,
            Surface = _surface,
            MinImageCount = imageCount,
            ImageFormat = _surfaceFormat.Format,
            ImageColorSpace = _surfaceFormat.ColorSpace,
            ImageExtent = extent,
            ImageArrayLayers = 1,
            ImageUsage = usage,
            ImageSharingMode = SharingMode.Exclusive,
            PreTransform = capabilities.CurrentTransform,
            CompositeAlpha = CompositeAlphaFlagsKHR.OpaqueBitKhr,
            PresentMode = _presentMode,
            Clipped = true,
            OldSwapchain = old
        };
        Check(_khrSwapchain.CreateSwapchain(_device, &info, null, out var swapchain), "vkCreateSwapchainKHR");
        if (old.Handle != 0)
            _khrSwapchain.DestroySwapchain(_device, old, null);

        uint count = 0;
        Check(_khrSwapchain.GetSwapchainImages(_device, swapchain, &count, null), "vkGetSwapchainImagesKHR");
        var images = new Image[count];
        fixed (Image* pointer = images)
            Check(_khrSwapchain.GetSwapchainImages(_device, swapchain, &count, pointer), "vkGetSwapchainImagesKHR");
        _swapchain = swapchain;
        _swapchainImages = images;
        _swapchainExtent = extent;
    }

    private void EnsureTarget(Target target, uint width, uint height)
    {
        if (target.Image.Handle != 0 && target.Extent.Width == width && target.Extent.Height == height)
            return;
        DestroyTarget(target);

        var info = new ImageCreateInfo
        {
            SType = StructureType.ImageCreateInfo,
            ImageType = ImageType.Type2D,
            Format = _surfaceFormat.Format,
            Extent = new Extent3D(width, height, 1),
            MipLevels = 1,
            ArrayLayers = 1,
            Samples = SampleCountFlags.Count1Bit,
            Tiling = ImageTiling.Optimal,
            Usage = _targetUsage,
            SharingMode = SharingMode.Exclusive,
            InitialLayout = ImageLayout.Undefined
        };
        Check(_vk.CreateImage(_device, &info, null, out target.Image), "vkCreateImage");
        _vk.GetImageMemoryRequirements(_device, target.Image, out var requirements);
        target.Memory = Allocate(requirements, MemoryPropertyFlags.DeviceLocalBit, required: false);
        Check(_vk.BindImageMemory(_device, target.Image, target.Memory, 0), "vkBindImageMemory");
        target.Extent = new Extent2D(width, height);

        if ((_targetUsage & ViewUsages) != 0)
        {
            var viewInfo = new ImageViewCreateInfo
            {
                SType = StructureType.ImageViewCreateInfo,
                Image = target.Image,
                ViewType = ImageViewType.Type2D,
                Format = _surfaceFormat.Format,
                SubresourceRange = ColorRange
            };
            Check(_vk.CreateImageView(_device, &viewInfo, null, out target.View), "vkCreateImageView");
        }
    }

    private void DestroyTarget(Target target)
    {
        if (target.View.Handle != 0)
            _vk.DestroyImageView(_device, target.View, null);
        if (target.Image.Handle != 0)
            _vk.DestroyImage(_device, target.Image, null);
        if (target.Memory.Handle != 0)
            _vk.FreeMemory(_device, target.Memory, null);
        target.View = default;
        target.Image = default;
        target.Memory = default;
        target.Extent = default;
        target.Rendered = false;
    }

    /// <summary>
    /// Clears the target, lets the hooks draw, leaves the target ready to be read, and presents it
    /// when a swapchain image can be had.
    /// </summary>
    private void RenderFrame(Target target, uint width, uint height)
    {
        EnsureTarget(target, width, height);
        bool present = AcquireImage(out uint imageIndex);

        BeginCommands();
        Barrier(target.Image, ImageLayout.Undefined, ImageLayout.TransferDstOptimal, 0, AccessFlags.TransferWriteBit,
            PipelineStageFlags.TopOfPipeBit, PipelineStageFlags.TransferBit);
        var black = new ClearColorValue(0f, 0f, 0f, 1f);
        var range = ColorRange;
        _vk.CmdClearColorImage(_commandBuffer, target.Image, ImageLayout.TransferDstOptimal, &black, 1, &range);

        var layout = ImageLayout.TransferDstOptimal;
        if ((_targetUsage & ImageUsageFlags.ColorAttachmentBit) != 0)
        {
            layout = ImageLayout.ColorAttachmentOptimal;
            Barrier(target.Image, ImageLayout.TransferDstOptimal, layout, AccessFlags.TransferWriteBit,
                AccessFlags.ColorAttachmentReadBit | AccessFlags.ColorAttachmentWriteBit,
                PipelineStageFlags.TransferBit, PipelineStageFlags.ColorAttachmentOutputBit);
        }
        _hooks?.Draw(_commandBuffer, new RenderTarget(target.Image, target.View, _surfaceFormat.Format, target.Extent, layout));
        Barrier(target.Image, layout, ImageLayout.TransferSrcOptimal, AccessFlags.MemoryWriteBit, AccessFlags.TransferReadBit,
            PipelineStageFlags.AllCommandsBit, PipelineStageFlags.TransferBit);

        if (present)
        {
            var image = _swapchainImages[imageIndex];
            Barrier(image, ImageLayout.Undefined, ImageLayout.TransferDstOptimal, 0, AccessFlags.TransferWriteBit,
                PipelineStageFlags.TransferBit, PipelineStageFlags.TransferBit);
            var blit = new ImageBlit { SrcSubresource = ColorLayers, DstSubresource = ColorLayers };
            blit.SrcOffsets[1] = new Offset3D((int)width, (int)height, 1);
            blit.DstOffsets[1] = new Offset3D((int)_swapchainExtent.Width, (int)_swapchainExtent.Height, 1);
            var filter = _options.Filter == GraphicsFilter.Smooth ? Filter.Linear : Filter.Nearest;
            _vk.CmdBlitImage(_commandBuffer, target.Image, ImageLayout.TransferSrcOptimal, image,
                ImageLayout.TransferDstOptimal, 1, &blit, filter);
            Barrier(image, ImageLayout.TransferDstOptimal, ImageLayout.PresentSrcKhr, AccessFlags.TransferWriteBit, 0,
                PipelineStageFlags.TransferBit, PipelineStageFlags.BottomOfPipeBit);
        }
        SubmitCommands(wait: present, signal: present, presentIndex: imageIndex);
        target.Rendered = true;
    }

    private bool AcquireImage(out uint imageIndex)
    {
        imageIndex = 0;
        for (int attempt = 0; attempt < 2; attempt++)
        {
            if (_swapchain.Handle == 0)
                return false;
            var result = _khrSwapchain.AcquireNextImage(_device, _swapchain, ulong.MaxValue, _imageAcquired,
                default, ref imageIndex);
            if (result == Result.Success)
                return true;
            if (result == Result.SuboptimalKhr)
            {
                _swapchainStale = true;
                return true;
            }
            if (result != Result.ErrorOutOfDateKhr)
                Check(result, "vkAcquireNextImageKHR");
            _swapchainStale = true;
            RefreshSwapchain();
        }
        return false;
    }

    private void BeginCommands()
    {
        Check(_vk.ResetCommandBuffer(_commandBuffer, 0), "vkResetCommandBuffer");
        var beginInfo = new CommandBufferBeginInfo
        {
            SType = StructureType.CommandBufferBeginInfo,
            Flags = CommandBufferUsageFlags.OneTimeSubmitBit
        };
        Check(_vk.BeginCommandBuffer(_commandBuffer, &beginInfo), "vkBeginCommandBuffer");
    }

    /// <summary>
    /// Ends and submits the commands, presents swapchain image presentIndex when signal is set, and
    /// waits until the queue has run them.
    /// </summary>
    private void SubmitCommands(bool wait, bool signal, uint presentIndex = 0)
    {
        Check(_vk.EndCommandBuffer(_commandBuffer), "vkEndCommandBuffer");
        var commandBuffer = _commandBuffer;
        var waitSemaphore = _imageAcquired;
        var signalSemaphore = _renderDone;
        var waitStage = PipelineStageFlags.TransferBit;
        var submitInfo = new SubmitInfo
        {
            SType = StructureType.SubmitInfo,
            WaitSemaphoreCount = wait ? 1u : 0u,
            PWaitSemaphores = &waitSemaphore,
            PWaitDstStageMask = &waitStage,
            CommandBufferCount = 1,
            PCommandBuffers = &commandBuffer,
            SignalSemaphoreCount = signal ? 1u : 0u,
            PSignalSemaphores = &signalSemaphore
        };
        Check(_vk.QueueSubmit(_queue, 1, &submitInfo, _fence), "vkQueueSubmit");

        if (signal)
        {
            var swapchain = _swapchain;
            var presentInfo = new PresentInfoKHR
            {
                SType = StructureType.PresentInfoKhr,
                WaitSemaphoreCount = 1,
                PWaitSemaphores = &signalSemaphore,
                SwapchainCount = 1,
                PSwapchains = &swapchain,
                PImageIndices = &presentIndex
            };
            var result = _khrSwapchain.QueuePresent(_queue, &presentInfo);
            if (result is Result.ErrorOutOfDateKhr or Result.SuboptimalKhr)
                _swapchainStale = true;
            else
                Check(result, "vkQueuePresentKHR");
        }

        var fence = _fence;
        Check(_vk.WaitForFences(_device, 1, &fence, true, ulong.MaxValue), "vkWaitForFences");
        Check(_vk.ResetFences(_device, 1, &fence), "vkResetFences");
    }

    private void Barrier(Image image, ImageLayout from, ImageLayout to, AccessFlags sourceAccess,
        AccessFlags destinationAccess, PipelineStageFlags sourceStage, PipelineStageFlags destinationStage)
    {
        var barrier = new ImageMemoryBarrier
        {
            SType = StructureType.ImageMemoryBarrier,
            OldLayout = from,
            NewLayout = to,
            SrcAccessMask = sourceAccess,
            DstAccessMask = destinationAccess,
            SrcQueueFamilyIndex = Vk.QueueFamilyIgnored,
            DstQueueFamilyIndex = Vk.QueueFamilyIgnored,
            Image = image,
            SubresourceRange = ColorRange
        };
        _vk.CmdPipelineBarrier(_commandBuffer, sourceStage, destinationStage, 0, 0, null, 0, null, 1, &barrier);
    }

    /// <summary>
    /// Memory of a type that has the wanted properties, or when not required any type the
    /// resource can use.
    /// </summary>
    private DeviceMemory Allocate(MemoryRequirements requirements, MemoryPropertyFlags properties, bool required)
    {
        _vk.GetPhysicalDeviceMemoryProperties(_physicalDevice, out var memoryProperties);
        int chosen = -1;
        for (int i = 0; i < memoryProperties.MemoryTypeCount && chosen < 0; i++)
        {
            if ((requirements.MemoryTypeBits & (1u << i)) != 0 &&
                (memoryProperties.MemoryTypes[i].PropertyFlags & properties) == properties)
                chosen = i;
        }
        for (int i = 0; i < memoryProperties.MemoryTypeCount && chosen < 0 && !required; i++)
        {
            if ((requirements.MemoryTypeBits & (1u << i)) != 0)
                chosen = i;
        }
        if (chosen < 0)
            throw new InvalidOperationException("No Vulkan memory type fits.");
        var info = new MemoryAllocateInfo
        {
            SType = StructureType.MemoryAllocateInfo,
            AllocationSize = requirements.Size,
            MemoryTypeIndex = (uint)chosen
        };
        Check(_vk.AllocateMemory(_device, &info, null, out var memory), "vkAllocateMemory");
        return memory;
    }

    private sealed class Target
    {
        public Image Image;
        public DeviceMemory Memory;
        public ImageView View;
        public Extent2D Extent;
        public bool Rendered;
    }

    private static void Check(Result result, string call)
    {
        if (result != Result.Success)
            throw new InvalidOperationException($"{call} failed: {result}");
    }
}
