namespace NTRModern;

public sealed partial class VideoFrame
{
    /// <summary>
    /// Finishes the frame's memory at the end of its visible lines: the first 660 slots take video
    /// memory as it stands now, and each line gets a layout naming, for every kilobyte, the slot
    /// holding what that line saw. That's the earliest copy made after the line was captured, or
    /// the memory as it stands now if the kilobyte wasn't written since. Lines that saw the same
    /// memory share a layout.
    /// </summary>
    internal void CaptureMemory()
    {
        for (var kilobyte = 0; kilobyte < VideoMemoryKilobytes; kilobyte++)
            VideoMemory(kilobyte).CopyTo(Copies.AsSpan(kilobyte * KilobyteSize));

        // Earlier copies are made in line order, so those made after a line was captured are the
        // ones from `first` on.
        LayoutCount = 0;
        var first = -1;
        for (var line = 0; line < Video.VisibleLines; line++)
        {
            var after = first < 0 ? 0 : first;
            while (after < _earlierCopies.Count && _earlierCopies[after].LinesBefore <= line)
                after++;
            if (after != first)
            {
                first = after;
                AddLayout(first);
            }
            LayoutOfLine[line] = (byte)(LayoutCount - 1);
        }
    }

    /// <summary>
    /// Adds a layout that takes each kilobyte from the earliest of the earlier copies from
    /// `first` on, and from the current memory where there's none.
    /// </summary>
    private void AddLayout(int first)
    {
        // The buffer doubles when the next layout would not fit.
        if ((LayoutCount + 1) * VideoMemoryKilobytes > Layouts.Length)
            Layouts = [.. Layouts, .. new ushort[Layouts.Length]];
        var layout = Layouts.AsSpan(LayoutCount * VideoMemoryKilobytes, VideoMemoryKilobytes);
        for (var kilobyte = 0; kilobyte < VideoMemoryKilobytes; kilobyte++)
            layout[kilobyte] = (ushort)kilobyte;
        // Going backwards leaves the earliest copy of each kilobyte in place.
        for (var index = _earlierCopies.Count - 1; index >= first; index--)
            layout[_earlierCopies[index].Kilobyte] = (ushort)_earlierCopies[index].Copy;
        LayoutCount++;
    }
}
