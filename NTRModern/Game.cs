using System.Buffers.Binary;
using System.Security.Cryptography;
using System.Threading;

namespace NTRModern;

/// <summary>
/// Why <see cref="Game.SelectROM"/> refused an image, or None when it took it.
/// </summary>
public enum ROMValidationError
{
    None,
    /// <summary>The file is missing or can't be read.</summary>
    Unreadable,
    /// <summary>The file is too small to hold a cartridge header.</summary>
    TooSmall,
    /// <summary>The file isn't the image the game was made from: its SHA-1 differs.</summary>
    WrongImage,
}

/// <summary>
/// The game as a whole: checking and keeping its image, then booting the console from it and
/// running it on its own thread.
/// </summary>
public static class Game
{
    /// <summary>
    /// Maps a processor and the entry address the image's header gives it to an action that runs
    /// that processor from the routine there. The runtime of the recompiled code sets it.
    /// </summary>
    public static Func<Processor, uint, Action> LookupEntry;

    /// <summary>
    /// A cartridge header's size; an image must be at least this long.
    /// </summary>
    private const int HeaderSize = 0x200;
    private const int ARM9BinaryOffset = 0x20;
    private const int ARM7BinaryOffset = 0x30;
    private const int HeaderCRCOffset = 0x15E;
    private const int SecureAreaCRCOffset = 0x6C;

    /// <summary>
    /// Where the console's boot leaves the header, and the boot's other values, in main memory.
    /// </summary>
    private const uint HeaderCopy = 0x027FFE00;
    private const int HeaderCopySize = 0x170;
    private const uint ChipIDs = 0x027FF800, ChipIDsAgain = 0x027FFC00;
    private const uint BootIndicator = 0x027FFC40;
    private const uint UserSettingsCopy = 0x027FFC80;
    /// <summary>
    /// DTCM's 16 KB at 0x00800000, ITCM's 32 KB, and the control bits turning both on.
    /// </summary>
    private const uint BootDTCMRegion = 0x0080000A, BootITCMRegion = 0x0C, BootTCMsEnable = 1 << 16 | 1 << 18;

    /// <summary>
    /// How many frames the host can let through ahead of the console, so frames it pumps while the
    /// console is busy don't come out later as a burst.
    /// </summary>
    private const int MaxFramesDue = 6;

    /// <summary>
    /// The SHA-1 of each game's accepted image, by game id, so its kept copy can be trusted.
    /// </summary>
    private static readonly Dictionary<string, string> AcceptedImages = [];
    private static readonly object Gate = new();
    private static SemaphoreSlim _framesDue = new(0, MaxFramesDue);
    private static Thread _console;
    private static volatile bool _isQuitting;
    private static string _savePath;

    /// <summary>
    /// Reads the image at the path and checks it is the one with the given SHA-1. An accepted
    /// image is kept for the game id as <c>&lt;gameId&gt;_for_recomp.nds</c> in the game's data
    /// folder, where <see cref="IsROMValid"/> and <see cref="Start"/> find it; a refused one is
    /// not kept.
    /// </summary>
    public static ROMValidationError SelectROM(string path, string gameId, string expectedSha1)
    {
        byte[] image;
        try
        {
            image = File.ReadAllBytes(path);
        }
        catch (Exception exception) when (exception is IOException or UnauthorizedAccessException
            or ArgumentException or NotSupportedException)
        {
            return ROMValidationError.Unreadable;
        }
        if (image.Length < HeaderSize)
            return ROMValidationError.TooSmall;
        var sha1 = Convert.ToHexString(SHA1.HashData(image));
        if (!sha1.Equals(expectedSha1, StringComparison.OrdinalIgnoreCase))
            return ROMValidationError.WrongImage;

        var kept = KeptImagePath(gameId);
        if (!string.Equals(Path.GetFullPath(path), kept, StringComparison.Ordinal))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(kept));
            File.WriteAllBytes(kept, image);
        }
        lock (Gate)
            AcceptedImages[gameId] = sha1;
        return ROMValidationError.None;
    }

    /// <summary>
    /// Whether an image for the game id was accepted and its copy is still kept.
    /// </summary>
    public static bool IsROMValid(string gameId)
    {
        lock (Gate)
            return AcceptedImages.ContainsKey(gameId) && File.Exists(KeptImagePath(gameId));
    }

    /// <summary>
    /// Boots the console from the game's kept image and starts running it on its own thread,
    /// returning at once: true once it runs, false when it couldn't start. Anything that goes
    /// wrong, here or later in the run, is handed to onError.
    /// </summary>
    public static bool Start(string gameId, Model model, UserSettings userSettings, Action<string> onError)
    {
        string expected;
        lock (Gate)
            AcceptedImages.TryGetValue(gameId, out expected);
        byte[] image;
        try
        {
            image = expected != null ? File.ReadAllBytes(KeptImagePath(gameId)) : null;
        }
        catch (Exception exception) when (exception is IOException or UnauthorizedAccessException)
        {
            image = null;
        }
        // The kept copy is checked again, so one swapped after SelectROM isn't run.
        if (image == null || !Convert.ToHexString(SHA1.HashData(image)).Equals(expected, StringComparison.OrdinalIgnoreCase))
        {
            onError($"No valid image has been selected for {gameId}.");
            return false;
        }
        var saves = Path.Combine(DataFolder(gameId), "saves");
        return Run(image, model, userSettings, Path.Combine(saves, gameId + ".sav"), onError);
    }

    /// <summary>
    /// The part of <see cref="Start"/> after the image check: resets the console, inserts the
    /// image, leaves memory as the console's boot does, sets up the save memory from the save
    /// file (when there is one) and the firmware from the user's settings, then runs the two
    /// processors from the header's entry routines on a thread of their own.
    /// </summary>
    internal static bool Run(byte[] image, Model model, UserSettings user, string savePath, Action<string> onError)
    {
        lock (Gate)
        {
            if (_console is { IsAlive: true })
            {
                onError("The console is already running.");
                return false;
            }

            Action arm9, arm7;
            try
            {
                var lookup = LookupEntry ?? throw new InvalidOperationException(
                    "Nothing has set Game.LookupEntry, so the console's entry routines can't be found.");
                if (image.Length < HeaderSize)
                    throw new ArgumentException($"The image holds 0x{image.Length:X} bytes, too few for a header.");

                Hardware.Reset(model);
                GameCard.Insert(image);
                Boot(image);

                var save = savePath != null && File.Exists(savePath) ? File.ReadAllBytes(savePath) : [];
                SaveMemory.Initialize(SaveTypeOf(save.Length));
                SaveMemory.Load(save);

                Firmware.Initialize(model, user);
                Wifi.LoadFirmwareSettings(Firmware.Header);
                Firmware.UserSettings.CopyTo(MainMemory.Data.AsSpan((int)(UserSettingsCopy & MainMemory.Mask)));

                arm9 = lookup(Processor.ARM9, Word(image, ARM9BinaryOffset + 4));
                arm7 = lookup(Processor.ARM7, Word(image, ARM7BinaryOffset + 4));

                Video.Start(paced: true);
                Sound.Start();
            }
            catch (Exception exception)
            {
                onError(exception.ToString());
                return false;
            }

            _savePath = savePath;
            _isQuitting = false;
            _framesDue = new(0, MaxFramesDue);
            Video.FrameFinished += OnFrameFinished;
            _console = new Thread(() =>
            {
                try
                {
                    SystemClock.Run(arm9, arm7);
                }
                catch (Exception exception)
                {
                    // A quit ends the run by design; anything else is a failure.
                    if (!IsQuit(exception))
                        onError(exception.ToString());
                }
                finally
                {
                    Video.FrameFinished -= OnFrameFinished;
                }
            })
            {
                Name = "Console",
                IsBackground = true,
            };
            _console.Start();
            return true;
        }
    }

    /// <summary>
    /// Lets the running console finish one more frame. The host calls it once per 1/60 s, or back
    /// to back when fast-forwarding.
    /// </summary>
    public static void PumpFrameQueue()
    {
        var framesDue = _framesDue;
        if (_console is { IsAlive: true } && framesDue.CurrentCount < MaxFramesDue)
            framesDue.Release();
    }

    /// <summary>
    /// Stops the run, waiting for the console's thread to end, then writes the save memory back to
    /// the save file if the game changed it.
    /// </summary>
    public static void Quit()
    {
        Thread console;
        lock (Gate)
            console = _console;
        if (console == null)
            return;
        _isQuitting = true;
        // Frees the console if it waits for a frame, so it reaches the quit at its frame's end.
        var framesDue = _framesDue;
        if (framesDue.CurrentCount < MaxFramesDue)
            framesDue.Release();
        console.Join();
        lock (Gate)
            _console = null;

        if (SaveMemory.IsModified && _savePath != null)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_savePath)));
            File.WriteAllBytes(_savePath, SaveMemory.Data.ToArray());
            SaveMemory.IsModified = false;
        }
    }

    /// <summary>
    /// Runs on the console's thread at the end of each frame: the next frame waits until the host
    /// lets it through, and a quit ends the run here.
    /// </summary>
    private static void OnFrameFinished(VideoFrame frame)
    {
        if (!_isQuitting)
            _framesDue.Wait();
        if (_isQuitting)
            throw new QuitRequested();
    }

    /// <summary>
    /// Copies the ARM9 and ARM7 binaries to where the header puts them, and leaves the header, the
    /// chip ID and the boot indicator in main memory, as the console's boot does.
    /// </summary>
    private static void Boot(byte[] image)
    {
        // The boot leaves ITCM on and DTCM on at 0x00800000, where the BIOS keeps the ARM9's
        // stacks and the interrupt handler's address.
        ARM9.CP15.Write(0, 9, 1, 0, BootDTCMRegion);
        ARM9.CP15.Write(0, 9, 1, 1, BootITCMRegion);
        ARM9.CP15.Write(0, 1, 0, 0, ARM9.CP15.Read(0, 1, 0, 0) | BootTCMsEnable);

        LoadBinary(Processor.ARM9, image, ARM9BinaryOffset);
        LoadBinary(Processor.ARM7, image, ARM7BinaryOffset);

        image.AsSpan(0, HeaderCopySize).CopyTo(MainMemory.Data.AsSpan((int)(HeaderCopy & MainMemory.Mask)));
        foreach (var ids in (ReadOnlySpan<uint>)[ChipIDs, ChipIDsAgain])
        {
            var at = MainMemory.Data.AsSpan((int)(ids & MainMemory.Mask));
            BinaryPrimitives.WriteUInt32LittleEndian(at, GameCard.ChipID);
            BinaryPrimitives.WriteUInt32LittleEndian(at[4..], GameCard.ChipID);
            BinaryPrimitives.WriteUInt16LittleEndian(at[8..], BinaryPrimitives.ReadUInt16LittleEndian(image.AsSpan(HeaderCRCOffset)));
            BinaryPrimitives.WriteUInt16LittleEndian(at[10..], BinaryPrimitives.ReadUInt16LittleEndian(image.AsSpan(SecureAreaCRCOffset)));
        }
        // 1 tells the game it was started from its cartridge.
        BinaryPrimitives.WriteUInt16LittleEndian(MainMemory.Data.AsSpan((int)(BootIndicator & MainMemory.Mask)), 1);
    }

    /// <summary>
    /// Copies a binary whose header entry (image offset, entry, RAM address, size) starts at the
    /// given header offset.
    /// </summary>
    private static void LoadBinary(Processor processor, byte[] image, int headerOffset)
    {
        var offset = Word(image, headerOffset);
        var address = Word(image, headerOffset + 8);
        var size = Word(image, headerOffset + 12);
        if (offset > image.Length || size > image.Length - offset)
            throw new ArgumentException($"The header puts the {processor} binary at 0x{offset:X} with 0x{size:X} bytes, past the image's end.");
        var binary = image.AsSpan((int)offset, (int)size);

        if (address >> 24 == 0x02 && (address & MainMemory.Mask) + size <= MainMemory.Size)
            binary.CopyTo(MainMemory.Data.AsSpan((int)(address & MainMemory.Mask)));
        // The ARM7's binary may go to its WRAM, which shared WRAM shows through below 0x03800000.
        else if (processor == Processor.ARM7 && address >> 24 == 0x03)
        {
            for (var index = 0u; index < size; index++)
            {
                var at = address + index;
                if (at < 0x03800000 && SharedWRAM.TryMapARM7(at, out int shared))
                    SharedWRAM.Data[shared] = binary[(int)index];
                else
                    ARM7.Memory.WRAM[(int)(at & 0xFFFF)] = binary[(int)index];
            }
        }
        else
            throw new NotSupportedException($"The header puts the {processor} binary at 0x{address:X8}, which isn't supported.");
    }

    /// <summary>
    /// The save chip a save file of this size comes from; without one, the 64 KB EEPROM.
    /// </summary>
    private static SaveType SaveTypeOf(int size) => size switch
    {
        0x200 => SaveType.EEPROM512,
        0x2000 => SaveType.EEPROM8K,
        0x20000 => SaveType.EEPROM128K,
        _ => SaveType.EEPROM64K,
    };

    private static uint Word(byte[] image, int offset) => BinaryPrimitives.ReadUInt32LittleEndian(image.AsSpan(offset));

    /// <summary>
    /// The folder beside the executable holding the game's data, e.g. mm3-data.
    /// </summary>
    private static string DataFolder(string gameId) => Path.Combine(AppContext.BaseDirectory, gameId + "-data");

    private static string KeptImagePath(string gameId) => Path.GetFullPath(Path.Combine(DataFolder(gameId), gameId + "_for_recomp.nds"));

    private static bool IsQuit(Exception exception)
    {
        for (var cause = exception; cause != null; cause = cause.InnerException)
            if (cause is QuitRequested)
                return true;
        return false;
    }

    /// <summary>
    /// Thrown on the console's thread to end the run when the host quits.
    /// </summary>
    private sealed class QuitRequested : Exception
    {
    }
}
