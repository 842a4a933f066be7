// Stand-in for the hook types of the host's outside Vulkan renderer: the interface through which
// the host draws its own layer into each frame, and the Vulkan objects handed to it.

using Silk.NET.Vulkan;

namespace NDSRenderer;

/// <summary>
/// Called by FrameRenderer: Supports while it picks a physical device, Configure before it creates
/// the device, Init once the device exists, Draw for each frame after the target is cleared, and
/// Deinit when it is disposed.
/// </summary>
public interface IRenderHooks
{
    bool Supports(Vk api, PhysicalDevice physicalDevice);
    void Configure(DeviceConfiguration configuration);
    void Init(RenderDevice device);
    /// <summary>
    /// Records into commandBuffer. The target must be left in target.Layout.
    /// </summary>
    void Draw(CommandBuffer commandBuffer, RenderTarget target);
    void Deinit();
}

/// <summary>
/// What the hooks may change before the device is made. TargetUsage is the usage of the image
/// each frame is drawn into, and of the swapchain's images.
/// </summary>
public sealed class DeviceConfiguration
{
    public ImageUsageFlags TargetUsage { get; set; } =
        ImageUsageFlags.TransferSrcBit | ImageUsageFlags.TransferDstBit;
}

/// <summary>
/// Api's CurrentInstance and CurrentDevice are the renderer's instance and device.
/// </summary>
public sealed record RenderDevice(Vk Api, PhysicalDevice PhysicalDevice, Device Device, Queue Queue, uint QueueFamily);

/// <summary>
/// The image a frame is drawn into. View is a null handle when TargetUsage allows no view.
/// </summary>
public readonly record struct RenderTarget(Image Image, ImageView View, Format Format, Extent2D Size, ImageLayout Layout);
