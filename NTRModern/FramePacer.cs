using System.Diagnostics;
using System.Threading;

namespace NTRModern;

/// <summary>
/// Holds the console's frames to the rate the real hardware shows them at, sped up or slowed down
/// by <see cref="SpeedMultiplier"/>.
/// </summary>
internal sealed class FramePacer
{
    /// <summary>
    /// How much faster than the real hardware frames come; 0 or less means as fast as they can.
    /// </summary>
    public static volatile float SpeedMultiplier = 1.0f;

    /// <summary>
    /// The length of one frame on the real hardware, in seconds: about 16.7 ms.
    /// </summary>
    private const double FrameSeconds = (double)Video.TotalLines * Video.CyclesPerLine / SystemClock.CyclesPerSecond;

    /// <summary>
    /// Falling further behind than this many frames drops the lost time instead of catching up
    /// with a burst of frames.
    /// </summary>
    private const double MaxLagFrames = 3;

    private readonly Stopwatch _clock = Stopwatch.StartNew();
    private double _nextFrameAt;

    /// <summary>
    /// Waits until the current frame's time is up.
    /// </summary>
    public void WaitForNextFrame()
    {
        var multiplier = SpeedMultiplier;
        var now = _clock.Elapsed.TotalSeconds;
        if (multiplier <= 0)
        {
            // Unthrottled, the schedule restarts from now, so a return to a set speed carries on
            // without a burst.
            _nextFrameAt = now;
            return;
        }

        // Each frame's time is counted from the previous frame's due time, so rounding in the
        // waits doesn't add up to drift.
        var frame = FrameSeconds / multiplier;
        _nextFrameAt = Math.Max(_nextFrameAt + frame, now - MaxLagFrames * frame);
        var wait = _nextFrameAt - now;
        if (wait <= 0)
            return;
        // Sleeping gets within a millisecond or two, and the rest is spun out.
        if (wait > 0.002)
            Thread.Sleep(TimeSpan.FromSeconds(wait - 0.002));
        while (_clock.Elapsed.TotalSeconds < _nextFrameAt)
            Thread.SpinWait(64);
    }
}
