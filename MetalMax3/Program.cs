/*
 * Hosts a game on an emulated two-screen handheld. It sets up an SDL window, a Vulkan
 * FrameRenderer and a native UI, replaces a set of guest functions with host implementations, and
 * then loops: it pumps events and input, drains queued UI actions and runs paced emulated frames.
 * Each finished frame reaches the Video.FrameFinished handler on the thread that raises it; the
 * handler submits the frame to the renderer, times it and samples it into static diagnostics that
 * SendTelemetry later passes to the UI. Native UI, dialog and hotkey requests are only enqueued on
 * s_actionQueue, and the main loop carries them out. One shared HostSettings object is saved and
 * pushed to the UI, window and renderer through SyncAndApplyDisplay, and CleanupAll tears
 * everything down.
 */
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LibRecomp;
using NTRModern;
using NDSRenderer;

namespace MetalMax3;

internal static class Program {
    /// <summary>
    /// Key passed to Game.IsROMValid and Game.Start, and also the base name of the save file in
    /// SaveFilePath.
    /// </summary>
    private const string GameId = "mm3";
    /// <summary>
    /// Expected digest handed to Game.SelectROM when a ROM file is chosen.
    /// </summary>
    private const string RomSha1 = "7D3208918257332B6B3C20E0CEB5FC94644DADC6";
    /// <summary>
    /// Used as the window title and as the title of the error box shown when the game stops.
    /// </summary>
    private const string Title = "Metal Max 3";

    /// <summary>
    /// Frame counts at which a timed run (a positive first argument) saves a screenshot. They must
    /// stay ascending, because the main loop walks them with one index and takes at most one per
    /// pass.
    /// </summary>
    private static readonly int[] DefaultCaptureMilestones =
        [150, 390, 600, 860, 1000, 1150, 1400, 1650];

    public static unsafe void Main(string[] args) {
        // The flags are matched anywhere in args and case-insensitively.
        bool autoPress = args.Any(a => a.Equals("--autopress", StringComparison.OrdinalIgnoreCase));
        bool autoNewGame = args.Any(a => a.Equals("--autonewgame", StringComparison.OrdinalIgnoreCase));
        bool autoStart = args.Any(a => a.Equals("--autostart", StringComparison.OrdinalIgnoreCase));
        // Only args[0] is tried as a frame count. "2000 --autopress" gives 2000, while
        // "--autopress 2000" gives 0. Zero or negative values also give 0, which turns off the
        // timed capture run.
        int autoEndFrames = args.Length > 0 &&
                         int.TryParse(args[0], out int n) && n > 0 ? n : 0;

        _dataFolder = Path.Combine(AppContext.BaseDirectory, "mm3-data");
        _settingsPath = Path.Combine(_dataFolder, "settings.cfg");
        // Settings are loaded before the window is created because InitSdlWindow sizes it through
        // ComputeWindowSize, which reads them.
        _settings = HostSettings.Load(_settingsPath);

        // Menu and in-game button actions are marshalled here so SDL, surface
        // destruction, shell, and emulation operations stay on one thread and
        // never call back into the UI through an unmanaged callback.

        if (!InitSdlWindow())
            return;
        var uiSettings = _settings.ToNative();
        // The UI receives OnUiAction as a raw cdecl function pointer. A failed init is only
        // logged, and the program carries on.
        if (!UiBridge.mm3_ui_init(_sdlWindow, &uiSettings, &OnUiAction))
            Console.Error.WriteLine("UI: mm3_ui_init failed.");
        // _renderer is still null here, so the renderer step in SyncAndApplyDisplay is skipped.
        // This call only pushes settings to the UI, saves them and sizes the window.
        SyncAndApplyDisplay(resizeWindow: true);

        // The renderer is given the instance extensions SDL requires and a callback that creates
        // the surface on _sdlWindow. _width and _height hold the pixel size recorded by
        // InitSdlWindow.
        _renderer = new FrameRenderer(
            GetSdlVulkanExtensions(),
            CreateVulkanSurface,
            _width, _height,
            getMargins: null, getInsets: null,
            hooks: new UiBridge.VulkanRenderHooks());
        TryLoadBattleBackdrop();
        _renderer.SetDisplayOptions(GetEffectiveSizing(), GetViewOptions());

        // Both are captured by StartEmulation's error callback, which may run off the main thread.
        // The loop polls the event each pass and shows gameError once it is set.
        var errorSignal = new ManualResetEventSlim(false);
        string? gameError = null;
        // A single FrameMargins is reused for every frame and cleared before each submit.
        var margins = new FrameMargins();

        // prior-frame state for the on-change debug line
        uint prevDispA = 0, prevDispB = 0, prevBrightA = 0, prevBrightB = 0;
        int prevVramNz = 0, prevPalNz = 0;
        bool autoPressApplied = false;

        // The patch slots are filled before either StartEmulation call site can run, so the
        // replacements are in place from the first emulated frame.
        InstallCleanPatches();

        // Word index in frame.Lines where the second engine's register words begin.
        // PopulateWidescreenBackgroundMargins slices from the same index.
        int engineBWordOffset = 6720;

        // Runs once per emulated frame on the thread that raises FrameFinished. Everything this
        // callback does, including the pause wait at the end, delays the next frame.
        Video.FrameFinished += frame => {
            long frameStart = Stopwatch.GetTimestamp();
            // Swaps in this frame's start time, so dt is the interval between frame starts rather
            // than the cost of this frame. The first frame finds 0 and assumes 16.67 ms.
            long prevTs = Interlocked.Exchange(ref s_prevFrameTs, frameStart);
            double dt = prevTs > 0 ? (frameStart - prevTs) * 1000.0 / Stopwatch.Frequency : 16.67;
            double submitMs = 0;
            if (_renderer != null) {
                long submitStart = Stopwatch.GetTimestamp();
                margins.Clear();
                margins.Width = _settings.MarginWidth;
                // Margins are filled only when a margin width is set. Otherwise they are submitted
                // empty.
                if (margins.Width > 0)
                    PopulateWidescreenBackgroundMargins(frame, margins);
                _renderer.Submit(frame, GetEffectiveSizing(), margins, 0f, null, GetViewOptions());
                submitMs = (Stopwatch.GetTimestamp() - submitStart) * 1000.0
                           / Stopwatch.Frequency;
            }
            // Counts frames from 1. The main loop reads this counter with Interlocked for
            // autopress and capture timing.
            long frames = Interlocked.Increment(ref s_frames);
            s_lastFrameMs = dt;
            if (dt > s_maxFrameMs)
                s_maxFrameMs = dt;
            int g0 = GC.CollectionCount(0), g1 = GC.CollectionCount(1),
                g2 = GC.CollectionCount(2);
            // The differences give the number of garbage collections of each generation since the
            // previous frame.
            int gc0 = g0 - s_lastGc0, gc1 = g1 - s_lastGc1, gc2 = g2 - s_lastGc2;
            s_lastGc0 = g0; s_lastGc1 = g1; s_lastGc2 = g2;
            // Takes the overlay id recorded by the overlay-load patch and resets it to -1, so a
            // spike line shows -1 when no overlay loaded since the last frame.
            int ovId = Interlocked.Exchange(ref s_lastOvLoadInFrame, -1);
            // Spikes are ignored for the first 120 frames. A dt of 40 ms or more (over two 60 Hz
            // frames) is written to standard error and appended to PerfLogPath, and any file error
            // is swallowed.
            if (frames > 120 && dt >= 40.0) {
                string line = $"[{DateTime.Now:HH:mm:ss.fff}] " +
                    $"frame={frames} dt={dt:F1}ms submit={submitMs:F1}ms " +
                    $"gc=({gc0},{gc1},{gc2}) ov={ovId} " +
                    $"battle={(IsInBattle() ? 1 : 0)} arm9PC=0x{LibRecomp.ARM9.Recomp.LastPC:X8}";
                Console.Error.WriteLine("[PERF_SPIKE] " + line);
                try { File.AppendAllText(PerfLogPath, line + Environment.NewLine); }
                catch { /* diagnostics only */ }
            }
            // Starting at frame 1060, a button goes down every 40 frames and is released 5 frames
            // later. Step n presses Start when n % 4 == 2 and the frame is before 1480, and A
            // otherwise. Frames 1060 and 1100 press A, 1140 and 1460 press Start, and 1620 presses
            // A again.
            if (autoNewGame && frames >= 1060) {
                long phase = (frames - 1060) % 40;
                if (phase == 0) {
                    long step = (frames - 1060) / 40;
                    Buttons pressed = frames < 1480 && step % 4 == 2
                        ? Buttons.Start
                        : Buttons.A;
                    Keypad.Pressed = pressed;
                    Console.Error.WriteLine($"AUTOPRESS frame={frames} down={pressed}");
                } else if (phase == 5) {
                    Keypad.Pressed = Buttons.None;
                }
            }

            // Frame diagnostics

            s_lastDispA  = frame.Lines[0];
            // Words 0, 20, 24 and 27 are read from engine A's block, and words 0, 20 and 27 from
            // engine B's. Words 20 and 27 keep only their low 16 bits.
            s_lastDispB  = frame.Lines[engineBWordOffset];
            s_lastBldA   = frame.Lines[20] & 0xFFFFu;
            s_lastBldB   = frame.Lines[engineBWordOffset + 20] & 0xFFFFu;
            s_lastDisp3d = frame.Lines[24];
            s_lastBrightA = frame.Lines[27] & 0xFFFFu;
            s_lastBrightB = frame.Lines[engineBWordOffset + 27] & 0xFFFFu;
            // Each count is a full pass over the buffer on the frame thread, every frame.
            s_lastVramNz = CountNonZero(frame.VRAM);
            s_lastPalNz  = CountNonZero(frame.Palettes);
            s_lastOamNz  = CountNonZero(frame.OAM);

            // A frame counts as notable when either display word changes, when either brightness
            // moves to or from zero, when the VRAM count shifts by 4096 bytes or more, or when the
            // palette count shifts by 32 or more.
            bool notable =
                s_lastDispA   != prevDispA   ||
                s_lastDispB   != prevDispB   ||
                (s_lastBrightA == 0) != (prevBrightA == 0) ||
                (s_lastBrightB == 0) != (prevBrightB == 0) ||
                Math.Abs(s_lastVramNz - prevVramNz) >= 0x1000 ||
                Math.Abs(s_lastPalNz  - prevPalNz)  >= 32;
            // The first frame, every 30th frame and any notable frame are logged. The prev values
            // change only when a line is logged, so "notable" compares against the last logged
            // frame, not the previous frame.
            if (frames == 1 || frames % 30 == 0 || notable) {
                prevDispA = s_lastDispA;
                prevDispB = s_lastDispB;
                prevBrightA = s_lastBrightA;
                prevBrightB = s_lastBrightB;
                prevVramNz = s_lastVramNz;
                prevPalNz  = s_lastPalNz;
                Console.Error.WriteLine(
                    $"FRAME n={frames} dispA=0x{s_lastDispA:X8} dispB=0x{s_lastDispB:X8} " +
                    $"brightA=0x{s_lastBrightA:X4} brightB=0x{s_lastBrightB:X4} " +
                    $"vramNZ={s_lastVramNz} palNZ={s_lastPalNz} oamNZ={s_lastOamNz}");
            }

            // Holds the frame thread while paused, or while unfocused with PauseUnfocused on.
            // Clearing _running releases it. Exchange reads and clears every pending step request
            // at once, so several StepFrame actions queued together release a single frame.
            while ((_paused || (_settings.PauseUnfocused && !_windowFocused)) &&
                   _running) {
                if (Interlocked.Exchange(ref _stepRequests, 0) > 0)
                    break;
                Thread.Sleep(10);
            }
        };

        // The ROM is required before the launcher opens. On failure the error box is shown and the
        // program cleans up and exits without entering the loop.
        if (!EnsureRomStored(_settings.CustomRomPath)) {
            MessageBox.Error("MM3 did not detect its ROM!", $"ROM not found. Place a Metal Max 3 US .nds ROM in: {_dataFolder}");
            CleanupAll();
            return;
        }

        // Without SkipLauncher or --autostart the prelaunch screen opens, and LaunchGame starts.
        if (_settings.SkipLauncher || autoStart)
            StartEmulation();
        else
            UiBridge.mm3_ui_open_prelaunch();

        SyncAndApplyDisplay(resizeWindow: false);

        // Holds the menu state from the previous pass, so pausing changes only on an open or close
        // transition.
        bool lastMenuOpen = UiBridge.mm3_ui_is_menu_open();

        var sw = Stopwatch.StartNew();
        double accumulator = 0.0;
        // One emulated frame per 1000/60 ms of wall time. The accumulator carries the leftover
        // between passes.
        double fixedStep = 1000.0 / 60.0;
        long autoPressStartFrame = 0;
        string captureDir = Path.Combine(AppContext.BaseDirectory, "captures");
        int nextMilestone = 0;

        while (_running) {
            PumpSdlEvents();
            PollSdlInputs();
            // LaunchGame is handled here rather than in HandleAction because StartEmulation is a
            // local function that needs errorSignal and gameError.
            while (s_actionQueue.TryDequeue(out var queued)) {
                if (queued.action == Mm3Action.LaunchGame)
                    StartEmulation();
                else
                    HandleAction(queued.action, queued.arg, queued.path);
            }
            // A game error ends the run once it has been shown.
            if (errorSignal.IsSet) {
                // The box blocks until it is closed. Then the loop ends and CleanupAll runs.
                MessageBox.Error(Title, gameError ?? "The game stopped.");
                break;
            }
            // The cap limits catch-up after a stall. 100 ms plus any leftover under 16.67 ms runs
            // at most six frames in one pass.
            double dt = Math.Min(sw.Elapsed.TotalMilliseconds, 100.0);
            sw.Restart();

            bool menuOpen = UiBridge.mm3_ui_is_menu_open();
            // On each transition _paused is set to the new menu state, but only once emulation has
            // started. Opening the menu also releases all buttons and drops fast-forward back to
            // normal speed.
            if (lastMenuOpen != menuOpen) {
                lastMenuOpen = menuOpen;
                if (_emulationStarted)
                {
                    _paused = menuOpen;
                }
                if (menuOpen) {
                    Keypad.Pressed = Buttons.None;
                    _fastForwarding = false;
                    Video.SetSpeedMultiplier(1.0f);
                }
            }

            // Telemetry is sent before the UI draws, so the draw uses this pass's values.
            SendTelemetry();
            UiBridge.mm3_ui_draw();

            // The UI renders at the drawable size in pixels, which can differ from the window size
            // on high-density displays.
            var (wx, wy) = Sdl3Native.GetDrawableSize(_sdlWindow);
            UiBridge.mm3_ui_render(_sdlWindow, (uint)wx, (uint)wy);

            if (_emulationStarted && !_paused)
            {
                if (_fastForwarding)
                {
                    // Fast-forward path: bypass frame pacing and render throttles
                    // to let the emulator dispatch as many game frames as possible.
                    Game.PumpFrameQueue();
                    // Clearing the accumulator keeps a burst of frames from running when
                    // fast-forward ends.
                    accumulator = 0.0;
                    Thread.Yield();
                }
                else
                {
                    if (dt > 0) accumulator += dt;
                    // For example, an accumulator of 0 and a dt of 40 ms pump two frames and leave
                    // 6.67 ms for the next pass.
                    while (accumulator >= fixedStep) {
                        Game.PumpFrameQueue();
                        accumulator -= fixedStep;
                    }

                    // Wait until the recompiled guest actually touches OAM before starting the auto-press.
                    if (autoPress && !autoPressApplied)
                    {
                        // Polls each pass until GetHostPointer reports the address valid. The
                        // frame count at that moment becomes the autopress start.
                        NTRModern.ARM9.Memory.GetHostPointer(0x07000000, 4, out bool isValid);
                        if (isValid)
                        {
                            autoPressApplied = true;
                            autoPressStartFrame = Interlocked.CompareExchange(ref s_frames, 0, 0);
                        }
                    }

                    // Autopress applies only without a timed run. A is held for the first 20 of
                    // every 120 frames from the start, so relative frame 130 (10) presses A and
                    // 150 (30) presses nothing.
                    if (autoEndFrames == 0 && autoPress && autoPressApplied)
                    {
                        // CompareExchange with equal values acts as an atomic 64-bit read that
                        // leaves the counter unchanged.
                        long currentFrame = Interlocked.CompareExchange(ref s_frames, 0, 0);
                        long relFrame = currentFrame - autoPressStartFrame;
                        Keypad.Pressed = (relFrame % 120) < 20 ? Buttons.A : Buttons.None;
                    }
                }
            }
            else
            {
                // The loop never sleeps. Yielding is all that keeps it from hogging a core while
                // emulation is stopped or paused.
                Thread.Yield();
            }

            // With autoEndFrames N, each milestone below N is captured once it is reached, and
            // frame N is captured last before the run ends.
            if (autoEndFrames > 0) {
                long frame = Interlocked.Read(ref s_frames);
                // With autoEndFrames 1000, captures happen at 150, 390, 600 and 860. 1000 is not
                // below the limit, so the milestone index stops there and the final capture
                // follows. Only one milestone is taken per pass, even if the counter has passed
                // several.
                if (nextMilestone < DefaultCaptureMilestones.Length &&
                    DefaultCaptureMilestones[nextMilestone] < autoEndFrames &&
                    frame >= DefaultCaptureMilestones[nextMilestone]) {
                    nextMilestone++;
                    // The current count is passed, not the milestone, so the file name shows the
                    // frame actually reached.
                    CaptureAndSaveFrame(captureDir, frame);
                }
                // The final capture also ends the loop, so a timed run exits by itself.
                if (frame >= autoEndFrames) {
                    CaptureAndSaveFrame(captureDir, frame, isFinal: true);
                    _running = false;
                }
            }
        }

        // Reached after Quit, a window close, a game error or the end of a timed run.
        CleanupAll();

        // Does nothing and reports success if already started. It returns false only when no valid
        // ROM can be selected or Game.Start fails.
        bool StartEmulation() {
            if (_emulationStarted)
                return true;
            // A ROM already accepted is reused. Otherwise EnsureRomStored searches again, which
            // covers a ROM chosen after startup.
            if (!Game.IsROMValid(GameId) && !EnsureRomStored(_settings.CustomRomPath))
                return false;

            // The emulated user profile is fixed and does not come from settings.
            var userSettings = new UserSettings("PLAYER", "", Language.English, 0, 1, 1);
            // The model is DS only when a firmware file sits in the saves folder, and DSLite
            // otherwise.
            Model model = File.Exists(Path.Combine(_dataFolder, "saves", "mm3.ds.firmware"))
                ? Model.DS
                : Model.DSLite;
            // The error callback only logs, records and signals. The main loop shows the message
            // and ends the run.
            bool started = Game.Start(GameId, model, userSettings, msg => {
                Console.Error.WriteLine("GAME ERROR: " + msg);
                gameError = msg;
                errorSignal.Set();
            });
            // Audio is set up only after a successful start. CleanupAll unsubscribes
            // OnSamplesReady before it disposes _audioOut.
            if (started) {
                _emulationStarted = true;
                _audioOut = new SdlAudioOut(Sound.SampleRate);
                Sound.SamplesReady += OnSamplesReady;
            }
            return started;
        }
    }

    /// <summary>
    /// The flag is written by the camera and collision patches on the emulation side. A volatile
    /// read gives the render options the latest value.
    /// </summary>
    private static bool IsInBattle() => Volatile.Read(ref s_inBattle);

    private static int CountNonZero(ReadOnlySpan<byte> span) {
        int count = 0;
        for (int i = 0; i < span.Length; i++)
            if (span[i] != 0)
                count++;
        return count;
    }

    /// <summary>
    /// When a ROM is already valid, only the path is recorded, and only if none was recorded yet.
    /// Otherwise a found path is passed to SelectROM, and the assignment inside the condition
    /// stores it only when validation succeeds. The "!= null" test cannot fail there because
    /// romPath was already checked.
    /// </summary>
    internal static bool EnsureRomStored(string? romOverride) {
        if (Game.IsROMValid(GameId)) {
            _activeRomPath ??= FindRomPath(romOverride, _dataFolder);
            return true;
        }
        string? romPath = FindRomPath(romOverride, _dataFolder);
        return romPath != null && Game.SelectROM(romPath, GameId, RomSha1) == ROMValidationError.None
            && (_activeRomPath = romPath) != null;
    }

    /// <summary>
    /// _running is cleared first, so a frame held in the pause wait lets go, and then the game is
    /// stopped, which writes its save memory back, so no frame reaches a disposed renderer. Audio
    /// is unsubscribed before its stream is destroyed, so no late sample write reaches a disposed
    /// stream. The UI shuts down before the window is destroyed. Zeroing _sdlWindow makes a second
    /// call skip the SDL teardown.
    /// </summary>
    private static void CleanupAll()
    {
        _running = false;
        if (_emulationStarted)
            Game.Quit();
        Sound.SamplesReady -= OnSamplesReady;
        _audioOut?.Dispose();
        _renderer?.Dispose();
        if (_sdlWindow != 0)
        {
            UiBridge.mm3_ui_shutdown();
            Sdl3Native.SDL_DestroyWindow(_sdlWindow);
            Sdl3Native.SDL_Quit();
            _sdlWindow = 0;
        }
    }

    /// <summary>
    /// Each assignment replaces one guest function with a host delegate. The overlay and camera
    /// patches capture the previous delegate first and always call it, and they skip their
    /// host-side effects while Recomp.IsUnwinding is set.
    /// </summary>
    internal static void InstallCleanPatches() {
        // Routes the call through SaveContext, passing the unpatched implementation. The ARM7
        // patch below does the same for its own function.
        RecompiledFuncs.ARM9.Funcs.Patches.FUN_020036F8 = ctx => {
            LibRecomp.ARM9.Recomp.SaveContext(ctx, RecompiledFuncs.ARM9.Funcs.Original.FUN_020036F8);
        };

        RecompiledFuncs.ARM7.Funcs.Patches.FUN_037FCC18 = ctx => {
            LibRecomp.ARM7.Recomp.SaveContext(ctx, RecompiledFuncs.ARM7.Funcs.Original.FUN_037FCC18);
        };

        // Fills R2 bytes at R0 with the low byte of R1. It writes single bytes until the address
        // is 4-aligned, whole words while four or more remain, then the tail. For address 0x1001
        // and length 10: three bytes, one word at 0x1004, three bytes. R0 returns as address +
        // length (0x100B) and R2 as 0.
        RecompiledFuncs.ARM9.Funcs.Patches.FUN_01FF997C = ctx => {
            uint address = ctx.R0;
            byte value = (byte)(ctx.R1 & 0xFFu);
            uint length = ctx.R2;
            uint returnValue = address + length;

            while (length > 0 && (address & 3) != 0) {
                NTRModern.ARM9.Memory.Write8(address++, value);
                length--;
            }
            if (length >= 4) {
                // Multiplying repeats the byte in all four lanes, so 0xAB becomes 0xABABABAB.
                uint packed = value * 0x01010101u;
                while (length >= 4) {
                    NTRModern.ARM9.Memory.Write32(address, packed);
                    address += 4;
                    length -= 4;
                }
            }
            while (length > 0) {
                NTRModern.ARM9.Memory.Write8(address++, value);
                length--;
            }

            ctx.R0 = returnValue;
            ctx.R2 = 0;
        };

        // Copies R2 bytes forward from R0 to R1 (source first, destination second). Word copies
        // are used only when both addresses are 4-aligned, so a source of 0x2000 with a
        // destination of 0x3002 copies every byte singly. R0 and R1 return as the end addresses
        // and R2 as 0.
        RecompiledFuncs.ARM9.Funcs.Patches.FUN_01FF9B90 = ctx => {
            uint src = ctx.R0;
            uint dst = ctx.R1;
            uint length = ctx.R2;
            uint dstEnd = dst + length;
            uint srcEnd = src + length;

            if (((src | dst) & 3) == 0) {
                while (length >= 4) {
                    NTRModern.ARM9.Memory.Write32(dst, NTRModern.ARM9.Memory.Read32(src));
                    src += 4;
                    dst += 4;
                    length -= 4;
                }
            }
            while (length > 0) {
                NTRModern.ARM9.Memory.Write8(dst++, NTRModern.ARM9.Memory.Read8(src++));
                length--;
            }

            ctx.R0 = srcEnd;
            ctx.R1 = dstEnd;
            ctx.R2 = 0;
        };

        // Load the overlay file, but always let the original start build
        // the overlay state.
        var origStartOverlay = RecompiledFuncs.ARM9.Funcs.Original.FUN_02007110;
        // The block at R0 holds id, RAM address and size at offsets 0, 4 and 8. The id is logged,
        // recorded for the perf-spike line and loaded. Each load of overlay 0 registers
        // ForwardOverlayCall for six fixed slot addresses again.
        RecompiledFuncs.ARM9.Funcs.Patches.FUN_02007110 = ctx => {
            if (!LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                uint id = NTRModern.ARM9.Memory.Read32(ctx.R0);
                uint ramAddr = NTRModern.ARM9.Memory.Read32(ctx.R0 + 4);
                uint size = NTRModern.ARM9.Memory.Read32(ctx.R0 + 8);
                Console.Error.WriteLine($"OVLOAD frame={Interlocked.Read(ref s_frames)} id={id} ram=0x{ramAddr:X8} size=0x{size:X}");
                Volatile.Write(ref s_lastOvLoadInFrame, unchecked((int)id));
                LibRecomp.ARM9.Recomp.LoadOverlayById(id);
                if (id == 0)
                    foreach (uint slot in new uint[]
                        { 0x02280828, 0x02280864, 0x022808A0,
                        0x022808DC, 0x02280918, 0x02280954 })
                        LibRecomp.ARM9.Recomp.RegisterOverlayFunc(slot, ForwardOverlayCall);
            }
            origStartOverlay(ctx);
        };

        // Each of these five patches sets R0 to its own entry address plus 12 and then calls
        // OV0_FUN_02280FD0.
        RecompiledFuncs.ARM9.Funcs.Patches.OV0_FUN_02280990 = ctx => {
            ctx.R0 = 0x0228099C;
            RecompiledFuncs.ARM9.Funcs.OV0_FUN_02280FD0(ctx);
        };
        RecompiledFuncs.ARM9.Funcs.Patches.OV0_FUN_02280F38 = ctx => {
            ctx.R0 = 0x02280F44;
            RecompiledFuncs.ARM9.Funcs.OV0_FUN_02280FD0(ctx);
        };
        RecompiledFuncs.ARM9.Funcs.Patches.OV0_FUN_02281238 = ctx => {
            ctx.R0 = 0x02281244;
            RecompiledFuncs.ARM9.Funcs.OV0_FUN_02280FD0(ctx);
        };
        RecompiledFuncs.ARM9.Funcs.Patches.OV0_FUN_02281A48 = ctx => {
            ctx.R0 = 0x02281A54;
            RecompiledFuncs.ARM9.Funcs.OV0_FUN_02280FD0(ctx);
        };
        RecompiledFuncs.ARM9.Funcs.Patches.OV0_FUN_02281F08 = ctx => {
            ctx.R0 = 0x02281F14;
            RecompiledFuncs.ARM9.Funcs.OV0_FUN_02280FD0(ctx);
        };

        // The shape is bits 28 to 30 of the word at +16, and the count is its low 20 bits. The
        // result in R0 starts at 20; shape 3 adds 20 per entry, shape 4 adds 12 per entry, and
        // shapes 5 and 6 add 12 and 32. For example, shape 3 with 4 entries gives 100, while
        // shapes 0 to 2 and 7 give 20.
        RecompiledFuncs.ARM9.Funcs.Patches.FUN_02030C80 = ctx => {
            uint shapeWord = NTRModern.ARM9.Memory.Read32(ctx.R0 + 16);
            uint requiredSize = 20;
            uint shape = (shapeWord << 1) >> 29;
            if (shape <= 6) {
                uint numEntries = (shapeWord << 12) >> 12;
                requiredSize = shape switch {
                    0 or 1 or 2 => requiredSize,
                    3 => (numEntries * 20) + requiredSize,
                    4 => (numEntries * 12) + requiredSize,
                    5 => requiredSize + 12,
                    6 => requiredSize + 32,
                    _ => requiredSize,
                };
            }
            ctx.R0 = requiredSize;
        };

        // Writes four words to R1: low and high on one axis, then low and high on the other. It
        // returns 1 for shapes 2, 3, 5 and 6. Any other shape returns 0 and writes nothing.
        RecompiledFuncs.ARM9.Funcs.Patches.FUN_020313C8 = ctx => {
            uint self   = ctx.R0;
            uint output = ctx.R1;
            uint shapeWord = NTRModern.ARM9.Memory.Read32(self + 16);
            uint shape = (shapeWord << 1) >> 29;
            switch (shape) {
                case 2: {
                    // Shape 2 uses the centre at +4 and +12, widened on both axes by the low 20
                    // bits of the shape word.
                    uint dimension = NTRModern.ARM9.Memory.Read32(self + 4);
                    uint radius    = (shapeWord << 12) >> 12;
                    uint otherDimension = NTRModern.ARM9.Memory.Read32(self + 12);
                    NTRModern.ARM9.Memory.Write32(output + 0,  dimension - radius);
                    NTRModern.ARM9.Memory.Write32(output + 4,  dimension + radius);
                    NTRModern.ARM9.Memory.Write32(output + 8,  otherDimension - radius);
                    NTRModern.ARM9.Memory.Write32(output + 12, otherDimension + radius);
                    ctx.R0 = 1;
                    break;
                }
                case 3: {
                    // Entries are 20 bytes long, starting at +20, with centres at +0 and +8 and
                    // half sizes at +12 and +16. The first entry seeds the bounds even when the
                    // count is 0.
                    uint entryAddress = self + 20;
                    uint dimension      = NTRModern.ARM9.Memory.Read32(entryAddress);
                    uint halfDimension  = NTRModern.ARM9.Memory.Read32(entryAddress + 12);
                    uint otherDimension = NTRModern.ARM9.Memory.Read32(entryAddress + 8);
                    uint otherHalfDimension = NTRModern.ARM9.Memory.Read32(entryAddress + 16);
                    NTRModern.ARM9.Memory.Write32(output + 0,  dimension - halfDimension);
                    NTRModern.ARM9.Memory.Write32(output + 4,  dimension + halfDimension);
                    NTRModern.ARM9.Memory.Write32(output + 8,  otherDimension - otherHalfDimension);
                    NTRModern.ARM9.Memory.Write32(output + 12, otherDimension + otherHalfDimension);
                    uint numEntries = (NTRModern.ARM9.Memory.Read32(self + 16) << 12) >> 12;
                    for (uint index = 1; index < numEntries; index++) {
                        entryAddress += 20;
                        dimension       = NTRModern.ARM9.Memory.Read32(entryAddress);
                        halfDimension   = NTRModern.ARM9.Memory.Read32(entryAddress + 12);
                        otherDimension  = NTRModern.ARM9.Memory.Read32(entryAddress + 8);
                        otherHalfDimension = NTRModern.ARM9.Memory.Read32(entryAddress + 16);
                        // Later entries widen the bounds by signed comparison. An entry spanning
                        // 5..15 against stored bounds of 0..10 raises the high bound to 15 and
                        // leaves the low bound at 0.
                        int current = (int)NTRModern.ARM9.Memory.Read32(output);
                        int candidate = (int)(dimension - halfDimension);
                        if (current >= candidate)
                            current = candidate;
                        NTRModern.ARM9.Memory.Write32(output, (uint)current);
                        current = (int)NTRModern.ARM9.Memory.Read32(output + 4);
                        candidate = (int)(dimension + halfDimension);
                        if (current <= candidate)
                            current = candidate;
                        NTRModern.ARM9.Memory.Write32(output + 4, (uint)current);
                        current = (int)NTRModern.ARM9.Memory.Read32(output + 8);
                        candidate = (int)(otherDimension - otherHalfDimension);
                        if (current >= candidate)
                            current = candidate;
                        NTRModern.ARM9.Memory.Write32(output + 8, (uint)current);
                        current = (int)NTRModern.ARM9.Memory.Read32(output + 12);
                        candidate = (int)(otherDimension + otherHalfDimension);
                        if (current <= candidate)
                            current = candidate;
                        NTRModern.ARM9.Memory.Write32(output + 12, (uint)current);
                    }
                    ctx.R0 = 1;
                    break;
                }
                case 5: {
                    int threshold = (int)NTRModern.ARM9.Memory.Read32(self + 24);
                    uint dimension = NTRModern.ARM9.Memory.Read32(self + 4);
                    uint halfDimension = NTRModern.ARM9.Memory.Read32(self + 20);
                    uint otherDimension = NTRModern.ARM9.Memory.Read32(self + 12);
                    uint otherHalfDimension;
                    // A zero threshold makes the second axis use the same half size as the first.
                    // Otherwise it uses the larger of the threshold and the signed word read from
                    // 0x020FB0A0.
                    if (threshold == 0) {
                        otherHalfDimension = halfDimension;
                    } else {
                        int zoom = (int)NTRModern.ARM9.Memory.Read32(0x020FB0A0);
                        otherHalfDimension = (uint)(zoom <= threshold ? threshold : zoom);
                    }
                    NTRModern.ARM9.Memory.Write32(output + 0,  dimension - halfDimension);
                    NTRModern.ARM9.Memory.Write32(output + 4,  dimension + halfDimension);
                    NTRModern.ARM9.Memory.Write32(output + 8,  otherDimension - otherHalfDimension);
                    NTRModern.ARM9.Memory.Write32(output + 12, otherDimension + otherHalfDimension);
                    ctx.R0 = 1;
                    break;
                }
                case 6: {
                    // Shape 6 places each centre at a base plus an offset: +4 plus +20 and +12
                    // plus +28. The half sizes are +32 and +40.
                    uint centre      = NTRModern.ARM9.Memory.Read32(self + 4) + NTRModern.ARM9.Memory.Read32(self + 20);
                    uint otherCentre = NTRModern.ARM9.Memory.Read32(self + 12) + NTRModern.ARM9.Memory.Read32(self + 28);
                    uint xRadius     = NTRModern.ARM9.Memory.Read32(self + 32);
                    uint zRadius     = NTRModern.ARM9.Memory.Read32(self + 40);
                    NTRModern.ARM9.Memory.Write32(output + 0, centre - xRadius);
                    NTRModern.ARM9.Memory.Write32(output + 4, centre + xRadius);
                    NTRModern.ARM9.Memory.Write32(output + 8, otherCentre - zRadius);
                    NTRModern.ARM9.Memory.Write32(output + 12, otherCentre + zRadius);
                    ctx.R0 = 1;
                    break;
                }
                default:
                    ctx.R0 = 0;
                    break;
            }
        };

        RecompiledFuncs.ARM9.Funcs.Patches.FUN_02030D38 = ctx => {
            // Every call clears the battle flag before testing. R0 returns 1 when the point at R1
            // (x, y, z at +0, +4, +8) is inside the shape at R0. R2 holds the address of an extra
            // margin word added on the vertical axis.
            if (Volatile.Read(ref s_inBattle))
                Volatile.Write(ref s_inBattle, false);
            uint self   = ctx.R0;
            uint other  = ctx.R1;
            uint outerRadiusAddress = ctx.R2;
            uint shapeWord = NTRModern.ARM9.Memory.Read32(self + 16);
            uint shape = (shapeWord << 1) >> 29;
            switch (shape) {
                case 2: {
                    uint otherY = NTRModern.ARM9.Memory.Read32(other + 4);
                    int yDelta = (int)NTRModern.ARM9.Memory.Read32(self + 8) - (int)otherY;
                    if (yDelta < 0) yDelta = -yDelta;
                    int outerRadius = (int)NTRModern.ARM9.Memory.Read32(outerRadiusAddress);
                    // Shape 2 first rejects on vertical distance, then compares the squared
                    // horizontal distance with the squared radius. Each square is divided by 4096
                    // with rounding (adding 0x800 before the shift). With an x gap of 8192, no z
                    // gap and a radius of 12288: 16384 < 36864, so the result is 1.
                    if (yDelta >= outerRadius) {
                        ctx.R0 = 0;
                        break;
                    }
                    uint radius = (shapeWord << 12) >> 12;
                    long zDelta = (int)(NTRModern.ARM9.Memory.Read32(other + 8) - NTRModern.ARM9.Memory.Read32(self + 12));
                    long xDelta = (int)(NTRModern.ARM9.Memory.Read32(other + 0) - NTRModern.ARM9.Memory.Read32(self + 4));
                    int distanceSquared = (int)(((xDelta * xDelta + 0x800) >> 12) + ((zDelta * zDelta + 0x800) >> 12));
                    int radiusSquared = (int)(((long)radius * radius + 0x800) >> 12);
                    ctx.R0 = distanceSquared < radiusSquared ? 1u : 0u;
                    break;
                }
                case 3: {
                    uint numEntries = (shapeWord << 12) >> 12;
                    int outerRadius = (int)NTRModern.ARM9.Memory.Read32(outerRadiusAddress);
                    int otherX = (int)NTRModern.ARM9.Memory.Read32(other + 0);
                    int otherY = (int)NTRModern.ARM9.Memory.Read32(other + 4);
                    int otherZ = (int)NTRModern.ARM9.Memory.Read32(other + 8);
                    uint entryAddress = self + 20;
                    ctx.R0 = 0;
                    // Each 20-byte entry is a box with its centre at +0, +4 and +8, half sizes at
                    // +12 and +16 on x and z, and the R2 margin on y. The first box containing the
                    // point returns 1, and zero entries return 0.
                    for (uint i = 0; i < numEntries; i++) {
                        int ydelta = otherY - (int)NTRModern.ARM9.Memory.Read32(entryAddress + 4);
                        if (ydelta < 0) ydelta = -ydelta;
                        if (ydelta < outerRadius) {
                            int xdelta = otherX - (int)NTRModern.ARM9.Memory.Read32(entryAddress + 0);
                            if (xdelta < 0) xdelta = -xdelta;
                            if (xdelta < (int)NTRModern.ARM9.Memory.Read32(entryAddress + 12)) {
                                int zdelta = otherZ - (int)NTRModern.ARM9.Memory.Read32(entryAddress + 8);
                                if (zdelta < 0) zdelta = -zdelta;
                                if (zdelta < (int)NTRModern.ARM9.Memory.Read32(entryAddress + 16)) {
                                    ctx.R0 = 1;
                                    break;
                                }
                            }
                        }
                        entryAddress += 20;
                    }
                    break;
                }
                case 5: {
                    int threshold = (int)NTRModern.ARM9.Memory.Read32(self + 24);
                    int outerRadius = (int)NTRModern.ARM9.Memory.Read32(outerRadiusAddress);
                    int dimension = (int)NTRModern.ARM9.Memory.Read32(self + 8);
                    int otherY    = (int)NTRModern.ARM9.Memory.Read32(other + 4);
                    int halfLength = (int)NTRModern.ARM9.Memory.Read32(self + 28);
                    // Shape 5 accepts y strictly between the base minus the margin and the base
                    // plus the length at +28 plus the margin. The z limit is the half size at +20
                    // when the threshold is zero, and otherwise the threshold raised to at least
                    // 0x4CD.
                    if (dimension - outerRadius >= otherY || dimension + halfLength + outerRadius <= otherY) {
                        ctx.R0 = 0;
                        break;
                    }
                    int xDelta = (int)(NTRModern.ARM9.Memory.Read32(other + 0) - NTRModern.ARM9.Memory.Read32(self + 4));
                    if (xDelta < 0) xDelta = -xDelta;
                    if (xDelta >= (int)NTRModern.ARM9.Memory.Read32(self + 20)) {
                        ctx.R0 = 0;
                        break;
                    }
                    int zDelta = (int)(NTRModern.ARM9.Memory.Read32(other + 8) - NTRModern.ARM9.Memory.Read32(self + 12));
                    if (zDelta < 0) zDelta = -zDelta;
                    int zLimit = threshold == 0
                        ? (int)NTRModern.ARM9.Memory.Read32(self + 20)
                        : (threshold < 0x4CD ? 0x4CD : threshold);
                    ctx.R0 = (zDelta >= 0 && zDelta < zLimit) ? 1u : 0u;
                    break;
                }
                case 6: {
                    // Shape 6 is a box centred at base plus offset on each axis. Its half sizes
                    // are +32 on x, +36 plus the margin on y, and +40 on z, and every comparison
                    // is strict.
                    int xDelta = (int)(NTRModern.ARM9.Memory.Read32(other + 0) -
                        (NTRModern.ARM9.Memory.Read32(self + 4) + NTRModern.ARM9.Memory.Read32(self + 20)));
                    if (xDelta < 0) xDelta = -xDelta;
                    if (xDelta >= (int)NTRModern.ARM9.Memory.Read32(self + 32)) {
                        ctx.R0 = 0;
                        break;
                    }
                    int yDelta = (int)(NTRModern.ARM9.Memory.Read32(other + 4) -
                        (NTRModern.ARM9.Memory.Read32(self + 8) + NTRModern.ARM9.Memory.Read32(self + 24)));
                    if (yDelta < 0) yDelta = -yDelta;
                    if (yDelta >= (int)(NTRModern.ARM9.Memory.Read32(self + 36) + NTRModern.ARM9.Memory.Read32(outerRadiusAddress))) {
                        ctx.R0 = 0;
                        break;
                    }
                    int zDelta = (int)(NTRModern.ARM9.Memory.Read32(other + 8) -
                        (NTRModern.ARM9.Memory.Read32(self + 12) + NTRModern.ARM9.Memory.Read32(self + 28)));
                    if (zDelta < 0) zDelta = -zDelta;
                    ctx.R0 = zDelta < (int)NTRModern.ARM9.Memory.Read32(self + 40) ? 1u : 0u;
                    break;
                }
                default:
                    ctx.R0 = 0;
                    break;
            }
        };

        var origFieldCamPersp = RecompiledFuncs.ARM9.Funcs.Original.FUN_020272A4;
        // Clears the battle flag on every call except while unwinding, then runs the captured
        // delegate.
        RecompiledFuncs.ARM9.Funcs.Patches.FUN_020272A4 = ctx => {
            if (!LibRecomp.ARM9.Recomp.IsUnwinding)
                Volatile.Write(ref s_inBattle, false);
            origFieldCamPersp(ctx);
        };

        var origCameraPersp = RecompiledFuncs.ARM9.Funcs.Original.FUN_02027280;
        RecompiledFuncs.ARM9.Funcs.Patches.FUN_02027280 = ctx => {
            if (!LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                // R14 identifies the caller. One return address marks the battle camera and sets
                // the flag; three others clear it.
                uint callerPC = ctx.R14;

                if (callerPC == 0x020958C1) {
                    Volatile.Write(ref s_inBattle, true);

                    // The battle zoom applies only with widescreen margins and a zoom setting. R1
                    // is read as a signed value where 4096 means 1.0 and divided by the zoom from
                    // GetBattleCameraZoom. R2 is rebuilt so the pair stays on the unit circle. R1
                    // 2048 with zoom 1.25 becomes 1638, and R2 becomes 3754.
                    if (_settings.MarginWidth > 0 && _settings.BattleCameraZoom > 0) {
                        double configuredZoom = _settings.GetBattleCameraZoom();
                        double sine = (int)ctx.R1 / 4096.0;
                        if (sine > 0.05 && sine < 0.99) {
                            double zoomedSine = Math.Clamp(sine / configuredZoom, 0.04, 0.98);
                            double cosine = Math.Sqrt(1.0 - zoomedSine * zoomedSine);
                            ctx.R1 = (uint)Math.Round(zoomedSine * 4096.0);
                            ctx.R2 = (uint)Math.Round(cosine * 4096.0);
                        }
                    }
                } else if (callerPC == 0x02039E43 ||
                           callerPC == 0x02039F0B ||
                           callerPC == 0x020455B9) {
                    Volatile.Write(ref s_inBattle, false);
                }
            }
            origCameraPersp(ctx);
        };
    }

    /// <summary>
    /// Registered for the overlay slots. It calls the function at R0 with the value from R2 moved
    /// into R0. R14 is put back afterwards unless the call is unwinding, and a target of 0 returns
    /// 0 in R0 without calling anything.
    /// </summary>
    internal static void ForwardOverlayCall(RecompContext ctx) {
        uint target = ctx.R0;
        uint argument = ctx.R2;
        if (target != 0) {
            uint saveLr = ctx.R14;
            ctx.R0 = argument;
            LibRecomp.ARM9.Recomp.LookupFunc(target)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding) return;
            ctx.R14 = saveLr;
            return;
        }
        ctx.R0 = 0;
    }

    /// <summary>
    /// Nothing is filled unless bits 16 and 17 of the first control word equal 1 and bit 8 is set.
    /// Layers 1 to 3 are then considered only if enabled and tiled under the current mode, and only
    /// if their priority number is not below layer 0's.
    /// </summary>
    internal static void PopulateWidescreenBackgroundMargins(VideoFrame frame, FrameMargins margins) {
        var displayControls = frame.Lines.AsSpan(6720, 33);
        uint dispCntA = displayControls[0];
        if ((dispCntA & 0x30000) != 0x10000)
            return;
        if ((dispCntA & 0x100) == 0)
            return;
        // The two-bit priority comes from the low half of word 2. Background 1's control half-word
        // is the high half of that same word, and background 3's is the high half of word 3.
        uint layer0Priority = (displayControls[2] & 0xFFFF) & 3;
        uint backgroundMode = dispCntA & 7;
        uint mapBase = ((dispCntA >> 27) & 7) * 0x10000;
        // At most 12 margin columns are filled on each side, whatever the renderer shows.
        int marginColumns = Math.Min(margins.ColumnsShown, 12);
        for (int backgroundNumber = 1; backgroundNumber <= 3; backgroundNumber++) {
            if ((dispCntA & (1 << (8 + backgroundNumber))) == 0)
                continue;
            bool tiled = backgroundMode == 0 ||
                (backgroundMode == 1 && backgroundNumber <= 2) ||
                backgroundMode == 2 && backgroundNumber == 1;
            if (!tiled)
                continue;
            uint bgCnt = backgroundNumber % 2 == 0
                ? displayControls[2 + backgroundNumber / 2] & 0xFFFF
                : displayControls[2 + backgroundNumber / 2] >> 16;
            if ((bgCnt & 3) < layer0Priority)
                continue;
            // The map base is selected by bits 27 to 29 of the display word. The screen block is
            // chosen in 0x800-byte steps by bits 8 to 12 of the layer's control half-word.
            uint screenBase = 0x06000000 + mapBase + ((bgCnt >> 8) & 0x1F) * 0x800;
            uint scroll = displayControls[4 + backgroundNumber];
            int hScroll = (int)(scroll & 0x3FF), vScroll = (int)((scroll >> 16) & 0x3FF);
            int sizeMode = (int)((bgCnt >> 14) & 3);
            // Maps wider or taller than 32 tiles are split into 0x800-byte screen blocks. With a
            // 64x64 map, tile (40, 35) lands in block 3 at offset 0x18D0.
            uint TileOffset(int tx, int ty) =>
                (uint)(((tx >= 32 ? 1 : 0) + (ty >= 32 ? ((sizeMode & 1) != 0 ? 2 : 1) : 0)) * 0x800 +
                       ((ty & 31) * 32 + (tx & 31)) * 2);
            int width = ((sizeMode & 1) != 0) ? 64 : 32;
            int height = ((sizeMode & 2) != 0) ? 64 : 32;
            // These are the tile columns at the left and right edges of the visible 32 columns. A
            // horizontal scroll of 300 on a 32-wide map gives columns 5 and 4. Every margin column
            // on a side copies the same edge column.
            int leftMapX = (hScroll >> 3) % width, rightMapX = ((hScroll >> 3) + 31) % width;
            for (int margin = 0; margin < marginColumns; margin++) {
                Span<ushort> left = margins.Supply(0, backgroundNumber, -margin);
                Span<ushort> right = margins.Supply(0, backgroundNumber, 32 + margin);
                for (int row = 0; row < FrameMargins.RowsPerColumn && row < left.Length; row++) {
                    int mapY = ((vScroll >> 3) + row) % height;
                    left[row] = NTRModern.ARM9.Memory.Read16(screenBase + TileOffset(leftMapX, mapY));
                    right[row] = NTRModern.ARM9.Memory.Read16(screenBase + TileOffset(rightMapX, mapY));
                }
            }
        }
    }

    private static void CaptureAndSaveFrame(
        string captureDir,
        long frameNumber,
        bool isFinal = false)
    {
        // The folder is created even when there is no renderer to capture from.
        Directory.CreateDirectory(captureDir);
        if (_renderer == null)
        {
            return;
        }

        // Forces a render at the 256x384 size before taking the screenshot.
        _renderer.Render(256, 384);
        Screenshot? shot = _renderer.TakeScreenshot();

        if (shot == null)
        {
            Console.Error.WriteLine($"SHOT frame={frameNumber} -> null");
            return;
        }

        // Numbers are zero-padded to five digits, so frame 390 becomes frame_00390.png.
        string fileName = isFinal
            ? $"frame_{frameNumber:D5}_final.png"
            : $"frame_{frameNumber:D5}.png";
        string outFile = Path.Combine(captureDir, fileName);

        WritePngRgba(outFile, shot.Width, shot.Height, shot.Pixels);

        var uniqueColors = new HashSet<uint>();
        int nonBW = 0;
        // Each 4-byte pixel is read as one uint. The colour count includes alpha, while the
        // black/white test masks alpha off.
        var span = MemoryMarshal.Cast<byte, uint>(shot.Pixels.AsSpan());
        for (int i = 0; i < span.Length; i++) {
            uint c = span[i];
            uniqueColors.Add(c);
            uint rgb = c & 0x00FFFFFFu;
            if (rgb != 0 && rgb != 0x00FFFFFFu) nonBW++;
        }

        Console.Error.WriteLine(
            $"SHOT {fileName} ({shot.Width}x{shot.Height}) uniqueColors={uniqueColors.Count} nonBW={nonBW}/{span.Length}");
    }

    /// <summary>
    /// Writes a minimal PNG: the signature, an IHDR for 8-bit RGBA (compression, filter and
    /// interlace bytes left at 0), one IDAT and an IEND. rgba must hold width * height * 4 bytes.
    /// </summary>
    internal static void WritePngRgba(string path, int width, int height, byte[] rgba) {
        using var fs = File.Create(path);
        ReadOnlySpan<byte> signature = [137, 80, 78, 71, 13, 10, 26, 10];
        fs.Write(signature);
        Span<byte> ihdr = stackalloc byte[13];
        BinaryPrimitives.WriteInt32BigEndian(ihdr[..4], width);
        BinaryPrimitives.WriteInt32BigEndian(ihdr[4..8], height);
        ihdr[8] = 8; // bit depth
        ihdr[9] = 6; // color type: RGBA
        WritePngChunk(fs, "IHDR"u8, ihdr);

        using var compressed = new MemoryStream();
        using var zlib = new ZLibStream(compressed, CompressionLevel.Fastest, leaveOpen: true);
        int stride = width * 4;
        byte[] filterType = [0];
        for (int row = 0; row < height; row++) {
            // Each row is preceded by filter type 0, so pixel bytes are stored unfiltered.
            zlib.Write(filterType);
            zlib.Write(rgba, row * stride, stride);
        }
        // Disposing the zlib stream flushes its last block before the buffer is read. leaveOpen
        // keeps the MemoryStream usable for ToArray.
        zlib.Dispose();
        WritePngChunk(fs, "IDAT"u8, compressed.ToArray());
        WritePngChunk(fs, "IEND"u8, ReadOnlySpan<byte>.Empty);
    }

    /// <summary>
    /// Chunk layout: big-endian data length, 4-byte type, data, then a CRC computed over the type
    /// and data but not the length.
    /// </summary>
    private static void WritePngChunk(Stream stream, ReadOnlySpan<byte> type, ReadOnlySpan<byte> data) {
        Span<byte> length = stackalloc byte[4];
        BinaryPrimitives.WriteInt32BigEndian(length, data.Length);
        stream.Write(length);
        stream.Write(type);
        stream.Write(data);
        Span<byte> crc = stackalloc byte[4];
        BinaryPrimitives.WriteUInt32BigEndian(crc, Crc32(type, data));
        stream.Write(crc);
    }

    /// <summary>
    /// The standard reflected CRC-32 (polynomial 0xEDB88320) that PNG chunks use, computed bit by
    /// bit without a table, first over the type and then over the data.
    /// </summary>
    private static uint Crc32(ReadOnlySpan<byte> type, ReadOnlySpan<byte> data) {
        uint crc = 0xFFFFFFFFu;
        foreach (byte value in type) {
            crc ^= value;
            for (int bit = 0; bit < 8; bit++)
                crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
        }
        foreach (byte value in data) {
            crc ^= value;
            for (int bit = 0; bit < 8; bit++)
                crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
        }
        return crc ^ 0xFFFFFFFFu;
    }

    /// <summary>
    /// Scale 2, margin 32 and the Horizontal layout give a source width of 320 and a logical size
    /// of 1280x384, raised to 1280x576. At DPI 1.5 this becomes 1920x864. That is then limited to
    /// 92% by 90% of the usable display bounds and finally raised to at least 640x420.
    /// </summary>
    private static (int width, int height) ComputeWindowSize(float dpiScale) {
        const int NdsWidth = 256;
        const int NdsHeight = 384;

        int scale = Math.Clamp(_settings.Scale, 1, 6);
        int sourceWidth = NdsWidth + 2 * _settings.MarginWidth;

        // Only Horizontal doubles the width, and only Stacked uses the full 384-line height. Every
        // other layout sizes for 192 lines.
        int logicalWidth = (_settings.Layout == ScreenLayoutMode.Horizontal
            ? sourceWidth * 2 : sourceWidth) * scale;
        int logicalHeight = (_settings.Layout == ScreenLayoutMode.Stacked
            ? NdsHeight : NdsHeight / 2) * scale;

        int targetWidth = Math.Max(logicalWidth, 1024);
        int targetHeight = Math.Max(logicalHeight, 576);

        float clampedDpi = Math.Clamp(dpiScale, 1.0f, 2.0f);

        int widthPixels = (int)MathF.Round(targetWidth * clampedDpi);
        int heightPixels = (int)MathF.Round(targetHeight * clampedDpi);

        uint displayId = Sdl3Native.SDL_GetPrimaryDisplay();

        if (displayId != 0 &&
            Sdl3Native.SDL_GetDisplayUsableBounds(displayId, out var bounds) &&
            bounds.W > 0 && bounds.H > 0) {
            widthPixels = Math.Min(widthPixels, (int)(bounds.W * 0.92f));
            heightPixels = Math.Min(heightPixels, (int)(bounds.H * 0.9f));
        }

        widthPixels = Math.Max(640, widthPixels);
        heightPixels = Math.Max(420, heightPixels);

        return (widthPixels, heightPixels);
    }

    /// <summary>
    /// The hints are set before SDL_Init. A display content scale that is missing or not positive
    /// counts as 1.0 when sizing the first window.
    /// </summary>
    private static bool InitSdlWindow() {
        Sdl3Native.SDL_SetHint("SDL_IME_IMPLEMENTED_UI", "composition");
        Sdl3Native.SDL_SetHint("SDL_MOUSE_FOCUS_CLICKTHROUGH", "1");

        uint initFlags = Sdl3Native.SDL_INIT_AUDIO |
                         Sdl3Native.SDL_INIT_VIDEO |
                         Sdl3Native.SDL_INIT_GAMEPAD;

        if (!Sdl3Native.SDL_Init(initFlags)) {
            Console.Error.WriteLine("SDL_Init failed: " + Sdl3Native.GetErrorString());
            return false;
        }

        uint primaryDisplay = Sdl3Native.SDL_GetPrimaryDisplay();
        float startupScale = primaryDisplay != 0 ? Sdl3Native.SDL_GetDisplayContentScale(primaryDisplay) : 1.0f;
        if (startupScale <= 0f) startupScale = 1.0f;

        var (startWindowWidth, startWindowHeight) = ComputeWindowSize(startupScale);

        ulong windowFlags = Sdl3Native.SDL_WINDOW_VULKAN | Sdl3Native.SDL_WINDOW_RESIZABLE |
                            Sdl3Native.SDL_WINDOW_HIGH_PIXEL_DENSITY;

        _sdlWindow = Sdl3Native.SDL_CreateWindow(
            Title,
            startWindowWidth,
            startWindowHeight,
            windowFlags);

        if (_sdlWindow == 0) {
            Console.Error.WriteLine("SDL_CreateWindow failed: " + Sdl3Native.GetErrorString());
            return false;
        }

        Sdl3Native.SDL_SetWindowPosition(_sdlWindow, Sdl3Native.SDL_WINDOWPOS_CENTERED, Sdl3Native.SDL_WINDOWPOS_CENTERED);

        // Records the real pixel size. The renderer is built from it and touch mapping scales by
        // it.
        Sdl3Native.SDL_GetWindowSizeInPixels(_sdlWindow, out _width, out _height);
        return true;
    }

    /// <summary>
    /// Throws instead of returning an empty list, since the renderer cannot start without these
    /// extensions.
    /// </summary>
    private static unsafe string[] GetSdlVulkanExtensions() {
        byte** extArray = Sdl3Native.SDL_Vulkan_GetInstanceExtensions(out uint count);
        if (extArray == null || count == 0) {
            throw new InvalidOperationException("SDL_Vulkan_GetInstanceExtensions failed: " + Sdl3Native.GetErrorString());
        }

        string[] managedExtensions = new string[count];
        for (int i = 0; i < (int)count; i++) {
            managedExtensions[i] = Marshal.PtrToStringUTF8((nint)extArray[i])!;
        }
        return managedExtensions;
    }

    /// <summary>
    /// Passed to FrameRenderer as its surface factory and called with the instance it creates.
    /// Failure throws.
    /// </summary>
    private static ulong CreateVulkanSurface(nint instance) {
        if (!Sdl3Native.SDL_Vulkan_CreateSurface(_sdlWindow, instance, 0, out ulong surface)) {
            throw new InvalidOperationException("SDL_Vulkan_CreateSurface failed: " + Sdl3Native.GetErrorString());
        }
        return surface;
    }

    /// <summary>
    /// With SwapScreens on, the layouts map to their Reverse forms and TopOnly and BottomOnly trade
    /// places. Auto3D gives ShowLarge either way, and any other layout gives ShowVertical.
    /// </summary>
    private static ScreenSizing GetEffectiveSizing() {
        if (_settings.SwapScreens) {
            return _settings.Layout switch {
                ScreenLayoutMode.Horizontal => ScreenSizing.ShowHorizontalReverse,
                ScreenLayoutMode.CornerOverlay => ScreenSizing.ShowCornerOverlayReverse,
                ScreenLayoutMode.TopOnly => ScreenSizing.ShowBottomOnly,
                ScreenLayoutMode.BottomOnly => ScreenSizing.ShowTopOnly,
                ScreenLayoutMode.Auto3D => ScreenSizing.ShowLarge,
                _ => ScreenSizing.ShowVertical,
            };
        }

        return _settings.Layout switch {
            ScreenLayoutMode.Horizontal => ScreenSizing.ShowHorizontal,
            ScreenLayoutMode.CornerOverlay => ScreenSizing.ShowCornerOverlay,
            ScreenLayoutMode.TopOnly => ScreenSizing.ShowTopOnly,
            ScreenLayoutMode.BottomOnly => ScreenSizing.ShowBottomOnly,
            ScreenLayoutMode.Auto3D => ScreenSizing.ShowLarge,
            _ => ScreenSizing.ShowVertical,
        };
    }

    /// <summary>
    /// Tries the paths in order and uses the first one that exists and decodes. If none works, no
    /// backdrop is set.
    /// </summary>
    private static void TryLoadBattleBackdrop() {
        if (_renderer == null)
            return;

        string[] candidates =
        {
            Path.Combine(AppContext.BaseDirectory, "data", "battle_bg.png"),
            Path.Combine(AppContext.BaseDirectory, "battle_bg.png"),
            Path.GetFullPath(Path.Combine(AppContext.BaseDirectory,
                "..", "src", "ui", "res", "images", "prelaunch-bg.png")),
        };

        foreach (string path in candidates) {
            if (!File.Exists(path))
                continue;
            if (!TryDecodePngRgba(path, out int width, out int height, out byte[] rgba))
                continue;
            _renderer.SetBackdropImage(width, height, rgba);
            return;
        }
    }

    /// <summary>
    /// Decodes only non-interlaced 8-bit RGB or RGBA images, returning them as RGBA with alpha 255
    /// for RGB. Any exception, including truncated compressed data, makes it return false.
    /// </summary>
    internal static bool TryDecodePngRgba(string path, out int width, out int height, out byte[] rgba) {
        // Picks whichever neighbour is nearest to left + up - upLeft, with ties going to left and
        // then up. For left 10, up 20 and upLeft 15 the estimate is 15, so upLeft wins.
        static byte Paeth(byte left, byte up, byte upLeft) {
            int estimate = left + up - upLeft;
            int distanceLeft = Math.Abs(estimate - left);
            int distanceUp = Math.Abs(estimate - up);
            int distanceUpLeft = Math.Abs(estimate - upLeft);
            if (distanceLeft <= distanceUp && distanceLeft <= distanceUpLeft)
                return left;
            return distanceUp <= distanceUpLeft ? up : upLeft;
        }

        width = height = 0;
        rgba = Array.Empty<byte>();

        try {
            byte[] data = File.ReadAllBytes(path);
            // 33 bytes is the signature plus one complete IHDR chunk. Only the first four
            // signature bytes are checked.
            if (data.Length < 33 || data[0] != 137 || data[1] != 80 || data[2] != 78 || data[3] != 71)
                return false;

            int offset = 8;
            int bitDepth = 0;
            int colorType = 0;
            int interlace = 0;
            using var compressed = new MemoryStream();

            while (offset + 12 <= data.Length) {
                int chunkLength = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(offset, 4));
                ReadOnlySpan<byte> chunkType = data.AsSpan(offset + 4, 4);
                int chunkData = offset + 8;
                // A negative length, or a chunk running past the end, stops parsing. Whatever IHDR
                // and IDAT data was gathered up to that point is still used.
                if (chunkLength < 0 || chunkData + chunkLength + 4 > data.Length)
                    break;

                if (chunkType.SequenceEqual("IHDR"u8) && chunkLength >= 13) {
                    width = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(chunkData, 4));
                    height = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(chunkData + 4, 4));
                    bitDepth = data[chunkData + 8];
                    colorType = data[chunkData + 9];
                    interlace = data[chunkData + 12];
                } else if (chunkType.SequenceEqual("IDAT"u8)) {
                    // IDAT contents are concatenated into one zlib stream, because the compressed
                    // data may be split across several chunks.
                    compressed.Write(data, chunkData, chunkLength);
                } else if (chunkType.SequenceEqual("IEND"u8)) {
                    break;
                }

                offset = chunkData + chunkLength + 4;
            }

            if (width <= 0 || height <= 0 || bitDepth != 8 || interlace != 0)
                return false;
            int bytesPerPixel = colorType switch {
                2 => 3,
                6 => 4,
                _ => 0,
            };
            if (bytesPerPixel == 0)
                return false;

            compressed.Position = 0;
            using var zlib = new ZLibStream(compressed, CompressionMode.Decompress);
            int stride = width * bytesPerPixel;
            // previous starts zeroed, so the first row treats its up and upLeft neighbours as 0.
            var previous = new byte[stride];
            var current = new byte[stride];
            rgba = new byte[width * height * 4];

            // After each row the buffers swap, so previous always holds the row just decoded.
            for (int y = 0; y < height; y++) {
                int filter = zlib.ReadByte();
                if (filter < 0)
                    return false;
                zlib.ReadExactly(current);

                for (int i = 0; i < stride; i++) {
                    byte left = i >= bytesPerPixel ? current[i - bytesPerPixel] : (byte)0;
                    byte up = previous[i];
                    byte upLeft = i >= bytesPerPixel ? previous[i - bytesPerPixel] : (byte)0;
                    // Filters 1 to 4 are Sub, Up, Average and Paeth. Any other value, including 0,
                    // leaves the bytes as read. The byte cast wraps sums modulo 256.
                    current[i] = filter switch {
                        1 => (byte)(current[i] + left),
                        2 => (byte)(current[i] + up),
                        3 => (byte)(current[i] + ((left + up) >> 1)),
                        4 => (byte)(current[i] + Paeth(left, up, upLeft)),
                        _ => current[i],
                    };
                }

                int rowOffset = y * width * 4;
                for (int x = 0; x < width; x++) {
                    int source = x * bytesPerPixel;
                    int destination = rowOffset + x * 4;
                    rgba[destination] = current[source];
                    rgba[destination + 1] = current[source + 1];
                    rgba[destination + 2] = current[source + 2];
                    rgba[destination + 3] = bytesPerPixel == 4 ? current[source + 3] : (byte)255;
                }

                (previous, current) = (current, previous);
            }

            return true;
        } catch {
            return false;
        }
    }

    /// <summary>
    /// A new value is built on each call, so it carries the battle flag as it stands when called.
    /// </summary>
    private static ViewOptions GetViewOptions() => new(
        _settings.PipCorner,
        _settings.GetPipPercent(),
        _settings.Filter,
        _settings.PipPreferOutside,
        IsInBattle(),
        _settings.BattleHudSplit);

    /// <summary>
    /// Concurrent because native UI callbacks, file dialog callbacks and PollSdlInputs enqueue, and
    /// only the main loop dequeues.
    /// </summary>
    private static readonly ConcurrentQueue<(Mm3Action action, int arg, string? path)> s_actionQueue = new();

    /// <summary>
    /// Fullscreen is toggled only when the setting differs from the applied state. In windowed mode
    /// the window is resized and centred the first time and then only when forceResize is set.
    /// </summary>
    private static void ApplyWindowSettings(bool forceResize = false) {
        if (_sdlWindow == 0)
            return;

        if (_settings.Fullscreen != _isFullscreen) {
            _isFullscreen = _settings.Fullscreen;
            Sdl3Native.SDL_SetWindowFullscreen(_sdlWindow, _isFullscreen);
        }

        if (!_isFullscreen && (!_hasAppliedFirstScale || forceResize)) {
            _hasAppliedFirstScale = true;
            float currentDisplayScale = Sdl3Native.SDL_GetWindowDisplayScale(_sdlWindow);
            if (currentDisplayScale <= 0f) currentDisplayScale = 1.0f;

            var (sizeWidth, sizeHeight) = ComputeWindowSize(currentDisplayScale);
            Sdl3Native.SDL_SetWindowSize(_sdlWindow, sizeWidth, sizeHeight);
            Sdl3Native.SDL_SetWindowPosition(_sdlWindow, Sdl3Native.SDL_WINDOWPOS_CENTERED, Sdl3Native.SDL_WINDOWPOS_CENTERED);
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void OnUiAction(int action, int arg, byte* pathPtr) {
        // The path is copied into a managed string before returning, since the caller owns the
        // pointer.
        string? path = pathPtr != null ? Marshal.PtrToStringUTF8((nint)pathPtr) : null;
        s_actionQueue.Enqueue(((Mm3Action)action, arg, path));
    }

    /// <summary>
    /// Carries out one queued action on the main loop's thread. LaunchGame is the loop's own, as
    /// starting needs its error signal. Arg 0 opens a file dialog, whose callback queues the same
    /// action again with arg 1 and the chosen path.
    /// </summary>
    internal static unsafe void HandleAction(Mm3Action action, int arg, string? path) {
        switch (action) {
            case Mm3Action.ResumeGame:
                _paused = false;
                break;
            case Mm3Action.PauseGame:
                _paused = true;
                break;
            case Mm3Action.ResetGame:
                // Starts a new process with --autostart and ends this one, rather than resetting
                // in place.
                RestartProcess(autoStart: true);
                break;
            case Mm3Action.Quit:
                _running = false;
                break;
            case Mm3Action.SettingsChanged: {
                // The window is resized only when a setting that sizes it changed.
                var (scale, layout, marginWidth) = (_settings.Scale, _settings.Layout, _settings.MarginWidth);
                var native = new UiBridge.Mm3UiSettings();
                UiBridge.mm3_ui_get_settings(&native);
                _settings.FromNative(native);
                SyncAndApplyDisplay(resizeWindow: scale != _settings.Scale || layout != _settings.Layout ||
                    marginWidth != _settings.MarginWidth);
                break;
            }
            case Mm3Action.SelectRom when arg == 0: {
                // The filter memory travels to the dialog as userdata and is freed by the
                // callback, which queues the chosen path back.
                nint userdata = AllocFilter("Nintendo DS ROM"u8, "nds"u8, out var filter);
                Sdl3Native.SDL_ShowOpenFileDialog(&OnRomDialogCallback, userdata, _sdlWindow, filter, 1, _dataFolder, false);
                break;
            }
            case Mm3Action.SelectRom when arg == 1 && path != null:
                _settings.CustomRomPath = path;
                _settings.Save(_settingsPath);
                // The setting is saved before the ROM is checked, so a rejected file is still
                // remembered.
                EnsureRomStored(path);
                break;
            case Mm3Action.ImportSave when arg == 0: {
                nint userdata = AllocFilter("Save file"u8, "sav"u8, out var filter);
                Sdl3Native.SDL_ShowOpenFileDialog(&OnImportSaveDialogCallback, userdata, _sdlWindow, filter, 1, _dataFolder, false);
                break;
            }
            case Mm3Action.ImportSave when arg == 1 && path != null:
                // The save is loaded into emulated memory first, then copied over SaveFilePath.
                SaveMemory.Load(File.ReadAllBytes(path));
                Directory.CreateDirectory(Path.GetDirectoryName(SaveFilePath)!);
                File.Copy(path, SaveFilePath, overwrite: true);
                break;
            case Mm3Action.ExportSave when arg == 0: {
                nint userdata = AllocFilter("Save file"u8, "sav"u8, out var filter);
                Sdl3Native.SDL_ShowSaveFileDialog(&OnExportSaveDialogCallback, userdata, _sdlWindow, filter, 1, _dataFolder);
                break;
            }
            case Mm3Action.ExportSave when arg == 1 && path != null:
                File.WriteAllBytes(path, SaveMemory.Data.ToArray());
                break;
            case Mm3Action.SaveBattery:
                Directory.CreateDirectory(Path.GetDirectoryName(SaveFilePath)!);
                File.WriteAllBytes(SaveFilePath, SaveMemory.Data.ToArray());
                break;
            case Mm3Action.StepFrame:
                // Read and cleared by the pause wait in the frame handler, which lets one frame
                // through.
                Interlocked.Increment(ref _stepRequests);
                break;
            case Mm3Action.ForceBrightClear:
                Engine2D.A.MasterBrightness = 0;
                Engine2D.B.MasterBrightness = 0;
                break;
            case Mm3Action.ToggleFullscreen:
                _settings.Fullscreen = !_settings.Fullscreen;
                SyncAndApplyDisplay(resizeWindow: false);
                break;
            case Mm3Action.CycleLayout:
                // Only the layout change resizes the window. Swap, filter and fullscreen keep the
                // current size.
                _settings.Layout = Next(_settings.Layout);
                SyncAndApplyDisplay(resizeWindow: true);
                break;
            case Mm3Action.ToggleSwap:
                _settings.SwapScreens = !_settings.SwapScreens;
                SyncAndApplyDisplay(resizeWindow: false);
                break;
            case Mm3Action.CycleFilter:
                _settings.Filter = Next(_settings.Filter);
                SyncAndApplyDisplay(resizeWindow: false);
                break;
        }
    }

    /// <summary>
    /// The member after value in declaration order, wrapping from the last to the first.
    /// </summary>
    private static T Next<T>(T value) where T : struct, Enum {
        // A value that is not a declared member gives IndexOf -1, so the result is the first
        // member.
        T[] values = Enum.GetValues<T>();
        return values[(Array.IndexOf(values, value) + 1) % values.Length];
    }

    /// <summary>
    /// The game's save file in the saves folder, beside the firmware file StartEmulation looks for.
    /// </summary>
    private static string SaveFilePath => Path.Combine(_dataFolder, "saves", GameId + ".sav");

    /// <summary>
    /// Sent once per main loop pass. Frame rate and speed come from the last frame time, where
    /// 100% is 60 frames a second.
    /// </summary>
    private static unsafe void SendTelemetry() {
        // A last frame time of 20 ms shows 50 FPS and 83.3% speed. Before the first frame it is 0,
        // and both show 0.
        double frameMs = s_lastFrameMs;
        var telemetry = new UiBridge.Mm3DebugTelemetry {
            Fps = frameMs > 0 ? (float)(1000.0 / frameMs) : 0f,
            CpuSpeedPct = frameMs > 0 ? (float)(100.0 * (1000.0 / 60.0) / frameMs) : 0f,
            FrameMs = (float)frameMs,
            MaxFrameMs = (float)s_maxFrameMs,
            Arm9Pc = LibRecomp.ARM9.Recomp.LastPC,
            Arm7Pc = LibRecomp.ARM7.Recomp.LastPC,
            DispA = s_lastDispA,
            DispB = s_lastDispB,
            BrightA = (ushort)s_lastBrightA,
            BrightB = (ushort)s_lastBrightB,
            BldCntA = (ushort)s_lastBldA,
            BldCntB = (ushort)s_lastBldB,
            Disp3dCnt = s_lastDisp3d,
            VramNz = s_lastVramNz,
            PalNz = s_lastPalNz,
            OamNz = s_lastOamNz,
            FrameCount = (ulong)Interlocked.Read(ref s_frames),
            Paused = _paused ? 1 : 0,
            GameRunning = _emulationStarted ? 1 : 0,
            RomReady = _activeRomPath != null ? 1 : 0,
            FastForwarding = _fastForwarding ? 1 : 0,
        };
        // A long name is cut, leaving the last byte as the terminating zero.
        System.Text.Unicode.Utf8.FromUtf16(Path.GetFileName(_activeRomPath) ?? "",
            new Span<byte>(telemetry.RomLabel, 259), out _, out _);
        UiBridge.mm3_ui_update(&telemetry);
    }

    /// <summary>
    /// Owns the three native blocks made by AllocFilter, so a GCHandle to it can travel through SDL
    /// as userdata and release them in the dialog callback.
    /// </summary>
    private sealed class DialogAlloc {
        private readonly unsafe byte* name;
        private readonly unsafe byte* pat;
        private readonly unsafe Sdl3Native.SDL_DialogFileFilter* filter;
        public unsafe DialogAlloc(byte* name, byte* pat, Sdl3Native.SDL_DialogFileFilter* filter)
        { this.name = name; this.pat = pat; this.filter = filter; }
        public unsafe void Free()
        {
            NativeMemory.Free(name); NativeMemory.Free(pat); NativeMemory.Free(filter);
        }
    }

    /// <summary>
    /// Makes null-terminated native copies of the name and pattern plus one filter struct. It
    /// returns a GCHandle pointer as the dialog's userdata and hands back the filter pointer
    /// through filterPtr.
    /// </summary>
    private static unsafe nint AllocFilter(ReadOnlySpan<byte> nameUtf8, ReadOnlySpan<byte> patUtf8,
        out Sdl3Native.SDL_DialogFileFilter* filterPtr)
    {
        byte* name = (byte*)NativeMemory.Alloc((nuint)(nameUtf8.Length + 1));
        nameUtf8.CopyTo(new Span<byte>(name, nameUtf8.Length)); name[nameUtf8.Length] = 0;
        byte* pat = (byte*)NativeMemory.Alloc((nuint)(patUtf8.Length + 1));
        patUtf8.CopyTo(new Span<byte>(pat, patUtf8.Length)); pat[patUtf8.Length] = 0;
        filterPtr = (Sdl3Native.SDL_DialogFileFilter*)NativeMemory.Alloc(
            (nuint)sizeof(Sdl3Native.SDL_DialogFileFilter));
        *filterPtr = new Sdl3Native.SDL_DialogFileFilter { Name = name, Pattern = pat };
        return GCHandle.ToIntPtr(GCHandle.Alloc(new DialogAlloc(name, pat, filterPtr)));
    }

    /// <summary>
    /// Frees the native blocks and then the handle. A zero userdata is ignored.
    /// </summary>
    private static void FreeFilter(nint userdata)
    {
        if (userdata == 0) return;
        GCHandle handle = GCHandle.FromIntPtr(userdata);
        (handle.Target as DialogAlloc)?.Free();
        handle.Free();
    }

    /// <summary>
    /// Frees the filter first. A null list (an error or a cancel) does nothing. Only the first
    /// chosen file is used, and it is queued with arg 1 so HandleAction finishes the work on the
    /// main thread.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void OnRomDialogCallback(nint userdata, byte** filelist, int filter) {
        FreeFilter(userdata);
        if (filelist == null || *filelist == null) return;
        string? path = Marshal.PtrToStringUTF8((nint)(*filelist));
        if (!string.IsNullOrWhiteSpace(path)) s_actionQueue.Enqueue((Mm3Action.SelectRom, 1, path));
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void OnImportSaveDialogCallback(nint userdata, byte** filelist, int filter) {
        FreeFilter(userdata);
        if (filelist == null || *filelist == null) return;
        string? path = Marshal.PtrToStringUTF8((nint)(*filelist));
        if (!string.IsNullOrWhiteSpace(path)) s_actionQueue.Enqueue((Mm3Action.ImportSave, 1, path));
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void OnExportSaveDialogCallback(nint userdata, byte** filelist, int filter) {
        FreeFilter(userdata);
        if (filelist == null || *filelist == null) return;
        string? path = Marshal.PtrToStringUTF8((nint)(*filelist));
        if (!string.IsNullOrWhiteSpace(path)) s_actionQueue.Enqueue((Mm3Action.ExportSave, 1, path));
    }

    /// <summary>
    /// The game is quit before the new process starts. This process then only clears _running, so
    /// CleanupAll runs after the copy has already been launched. Without a process path, the
    /// program just exits.
    /// </summary>
    private static void RestartProcess(bool autoStart)
    {
        if (_emulationStarted)
        {
            _paused = false;
            Game.Quit();
        }

        string? processPath = Environment.ProcessPath;
        if (!string.IsNullOrEmpty(processPath))
        {
            var psi = new ProcessStartInfo(processPath) { UseShellExecute = false };
            // Started through the dotnet host, the process path is dotnet's, which needs the
            // program's own assembly first.
            if (Path.GetFileNameWithoutExtension(processPath) == "dotnet")
                psi.ArgumentList.Add(typeof(Program).Assembly.Location);
            if (autoStart) psi.ArgumentList.Add("--autostart");
            Process.Start(psi);
        }
        _running = false;
    }

    /// <summary>
    /// Order: push settings to the UI, save them, apply window changes, then update the renderer if
    /// one exists.
    /// </summary>
    private static unsafe void SyncAndApplyDisplay(bool resizeWindow)
    {
        var native = _settings.ToNative();
        UiBridge.mm3_ui_set_settings(&native);
        _settings.Save(_settingsPath);
        ApplyWindowSettings(resizeWindow);
        _renderer?.SetDisplayOptions(GetEffectiveSizing(), GetViewOptions());
    }

    /// <summary>
    /// 128 bytes holds one SDL3 SDL_Event. The fields are read at fixed offsets: button at 24 and
    /// x, y at 28 and 32 for button events, and x, y at 28 and 32 for motion. A quit event returns
    /// at once and leaves any later events queued.
    /// </summary>
    private static unsafe void PumpSdlEvents() {
        Span<byte> eventBuffer = stackalloc byte[128];
        fixed (byte* ptr = eventBuffer) {
            while (Sdl3Native.SDL_PollEvent(ptr)) {
                uint type = *(uint*)ptr;
                if (type == Sdl3Native.SDL_EVENT_QUIT) {
                    _running = false;
                    return;
                }

                if (type == Sdl3Native.SDL_EVENT_WINDOW_FOCUS_LOST) {
                    // The focus flags feed the PauseUnfocused check in the frame handler's pause
                    // wait.
                    _windowFocused = false;
                } else if (type == Sdl3Native.SDL_EVENT_WINDOW_FOCUS_GAINED) {
                    _windowFocused = true;
                } else if (type == Sdl3Native.SDL_EVENT_WINDOW_PIXEL_SIZE_CHANGED) {
                    // Keeps _width and _height in pixels, which HandleTouchAtWindowPoint scales
                    // by.
                    Sdl3Native.SDL_GetWindowSizeInPixels(_sdlWindow, out _width, out _height);
                }

                // Always pass to MM3 UI first
                if (UiBridge.mm3_ui_handle_event(ptr)) {
                    // Even when the UI takes a left or right button release, the touch is
                    // released, so a drag that began on the game screen does not stay pressed.
                    if (type == Sdl3Native.SDL_EVENT_MOUSE_BUTTON_UP) {
                        _mouseDown = false;
                        TouchScreen.Release();
                    }
                    continue;
                }

                if (type == Sdl3Native.SDL_EVENT_MOUSE_BUTTON_DOWN) {
                    byte button = ptr[24];
                    float x = *(float*)(ptr + 28);
                    float y = *(float*)(ptr + 32);
                    if (button == Sdl3Native.SDL_BUTTON_LEFT) {
                        _mouseDown = true;
                        HandleTouchAtWindowPoint(x, y);
                    }
                } else if (type == Sdl3Native.SDL_EVENT_MOUSE_MOTION) {
                    if (_mouseDown) {
                        float x = *(float*)(ptr + 28);
                        float y = *(float*)(ptr + 32);
                        HandleTouchAtWindowPoint(x, y);
                    }
                } else if (type == Sdl3Native.SDL_EVENT_MOUSE_BUTTON_UP) {
                    if (ptr[24] == Sdl3Native.SDL_BUTTON_LEFT) {
                        _mouseDown = false;
                        TouchScreen.Release();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Function keys act only on the frame they go down, and are ignored while the menu is open.
    /// Key slots 0 to 11 are console buttons, 12 opens the menu, 13 is fullscreen and 14 is
    /// fast-forward. A scancode of 0 or one outside the state array means the slot is unbound.
    /// </summary>
    private static unsafe void PollSdlInputs() {
        // Keys are edge-triggered through the _prev flags; F2, F3 and F4 are fixed keys for
        // layout, swap and filter. Keyboard and gamepad inputs are ORed together.
        byte* state = Sdl3Native.SDL_GetKeyboardState(out int numKeys);
        if (state == null) return;

        int fsSc = _settings.KeyScancodes[(int)ControlSlot.Fullscreen];
        bool fsDown = fsSc > 0 && fsSc < numKeys && state[fsSc] != 0;
        if (fsDown && !_prevFullscreenKey && !UiBridge.mm3_ui_is_menu_open()) {
            s_actionQueue.Enqueue((Mm3Action.ToggleFullscreen, 0, null));
        }
        _prevFullscreenKey = fsDown;

        bool menuOpen = UiBridge.mm3_ui_is_menu_open();
        bool f2Down = Sdl3Native.SDL_SCANCODE_F2 < numKeys && state[Sdl3Native.SDL_SCANCODE_F2] != 0;
        if (f2Down && !_prevF2Key && !menuOpen)
            s_actionQueue.Enqueue((Mm3Action.CycleLayout, 0, null));
        _prevF2Key = f2Down;
        bool f3Down = Sdl3Native.SDL_SCANCODE_F3 < numKeys && state[Sdl3Native.SDL_SCANCODE_F3] != 0;
        if (f3Down && !_prevF3Key && !menuOpen)
            s_actionQueue.Enqueue((Mm3Action.ToggleSwap, 0, null));
        _prevF3Key = f3Down;
        bool f4Down = Sdl3Native.SDL_SCANCODE_F4 < numKeys && state[Sdl3Native.SDL_SCANCODE_F4] != 0;
        if (f4Down && !_prevF4Key && !menuOpen)
        {
            s_actionQueue.Enqueue((Mm3Action.CycleFilter, 0, null));
        }
        _prevF4Key = f4Down;

        // Before the game starts or while the menu is open, all buttons are released and
        // fast-forward is off. _prevMenuKey is not updated in this case.
        if (!_emulationStarted || menuOpen) {
            _fastForwarding = false;
            Video.SetSpeedMultiplier(1.0f);
            Keypad.Pressed = Buttons.None;
            return;
        }

        int ffSc = _settings.KeyScancodes[(int)ControlSlot.FastForward];
        bool ffDown = ffSc > 0 && ffSc < numKeys && state[ffSc] != 0;
        int menuSc = _settings.KeyScancodes[(int)ControlSlot.OpenMenu];
        bool menuDown = menuSc > 0 && menuSc < numKeys && state[menuSc] != 0;

        Buttons pressed = Buttons.None;
        for (int i = 0; i < 12; i++) {
            int sc = _settings.KeyScancodes[i];
            if (sc > 0 && sc < numKeys && state[sc] != 0) {
                pressed |= HostSettings.ButtonForSlot(i);
            }
        }

        // Only the first connected gamepad is used, opened on first sight. With none connected,
        // the active pad is cleared.
        uint* gamepads = Sdl3Native.SDL_GetGamepads(out int gcount);
        if (gamepads != null) {
            if (gcount > 0) {
                nint g = Sdl3Native.SDL_GetGamepadFromID(gamepads[0]);
                if (g == 0) g = Sdl3Native.SDL_OpenGamepad(gamepads[0]);
                _activeGamepad = g;
            } else {
                _activeGamepad = 0;
            }
            Sdl3Native.SDL_free(gamepads);
        }

        if (_activeGamepad != 0) {
            for (int i = 0; i < 12; i++) {
                // Bits 16 to 23 hold the binding type (1 for a button, 2 for an axis), bits 8 to
                // 15 the direction and the low byte the code. 0x020104 means axis 4, pressed at
                // 16384 or above.
                int b = _settings.PadBindings[i];
                if (b == 0) continue;
                int type = (b >> 16) & 0xFF;
                bool positive = ((b >> 8) & 0xFF) != 0;
                int code = b & 0xFF;
                if (type == 1) {
                    if (Sdl3Native.SDL_GetGamepadButton(_activeGamepad, code)) pressed |= HostSettings.ButtonForSlot(i);
                } else if (type == 2) {
                    short val = Sdl3Native.SDL_GetGamepadAxis(_activeGamepad, code);
                    if ((positive && val >= 16384) || (!positive && val <= -16384)) pressed |= HostSettings.ButtonForSlot(i);
                }
            }
            // Native analog stick d-pad fallback
            short lx = Sdl3Native.SDL_GetGamepadAxis(_activeGamepad, (int)Sdl3Native.SDL_GamepadAxis.SDL_GAMEPAD_AXIS_LEFTX);
            short ly = Sdl3Native.SDL_GetGamepadAxis(_activeGamepad, (int)Sdl3Native.SDL_GamepadAxis.SDL_GAMEPAD_AXIS_LEFTY);
            // The left stick always drives the d-pad past ±16384, on top of any bindings.
            if (lx < -16384) pressed |= Buttons.Left;
            if (lx > 16384) pressed |= Buttons.Right;
            if (ly < -16384) pressed |= Buttons.Up;
            if (ly > 16384) pressed |= Buttons.Down;

            int menuBind = _settings.PadBindings[(int)ControlSlot.OpenMenu];
            if (menuBind != 0) {
                int type = (menuBind >> 16) & 0xFF;
                bool positive = ((menuBind >> 8) & 0xFF) != 0;
                int code = menuBind & 0xFF;
                if (type == 1) {
                    if (Sdl3Native.SDL_GetGamepadButton(_activeGamepad, code)) menuDown = true;
                } else if (type == 2) {
                    short val = Sdl3Native.SDL_GetGamepadAxis(_activeGamepad, code);
                    if ((positive && val >= 16384) || (!positive && val <= -16384)) menuDown = true;
                }
            }

            int ffBind = _settings.PadBindings[(int)ControlSlot.FastForward];
            if (ffBind != 0) {
                int type = (ffBind >> 16) & 0xFF;
                bool positive = ((ffBind >> 8) & 0xFF) != 0;
                int code = ffBind & 0xFF;
                if (type == 1) {
                    if (Sdl3Native.SDL_GetGamepadButton(_activeGamepad, code)) ffDown = true;
                } else if (type == 2) {
                    short val = Sdl3Native.SDL_GetGamepadAxis(_activeGamepad, code);
                    if ((positive && val >= 16384) || (!positive && val <= -16384)) ffDown = true;
                }
            }
        }

        // The menu key acts on the pass it goes down, and the main loop pauses while the menu is
        // open.
        if (menuDown && !_prevMenuKey)
            UiBridge.mm3_ui_open_menu_bar();
        _prevMenuKey = menuDown;

        _fastForwarding = ffDown;
        // Fast-forward lasts only while its key or binding is held.
        Video.SetSpeedMultiplier(_fastForwarding ? _settings.GetFastForwardMultiplier() : 1.0f);
        Keypad.Pressed = pressed;
    }

    private static void HandleTouchAtWindowPoint(float windowX, float windowY) {
        if (_renderer == null || !_emulationStarted)
            return;

        if (!Sdl3Native.SDL_GetWindowSize(_sdlWindow, out int windowWidth, out int windowHeight) ||
            windowWidth <= 0 || windowHeight <= 0) {
            windowWidth = _width;
            windowHeight = _height;
        }

        // Scales from window units to pixels. A 1000x600 window drawn at 2000x1200 maps (500, 300)
        // to (1000, 600).
        float pixelX = windowX * (_width / (float)windowWidth);
        float pixelY = windowY * (_height / (float)windowHeight);

        // Only the lower half of the 384-line view (rows 192 to 383) touches, shifted to start at
        // 0. A point anywhere else releases the touch.
        if (_renderer.TryFindPixel(pixelX, pixelY, _width, _height, out int nx, out int ny) &&
            ny >= 192 && ny < 384) {
            TouchScreen.Touch(nx, ny - 192);
        } else {
            TouchScreen.Release();
        }
    }

    /// <summary>
    /// Runs on the sound thread. Samples are dropped until StartEmulation creates the audio output.
    /// </summary>
    private static void OnSamplesReady(ReadOnlySpan<short> samples, int sampleRate) {
        _audioOut?.Write(samples);
    }

    private static string? FindRomPath(string? romOverride, string dataFolder) {
        // An override that exists wins. Otherwise the first .nds file found in the folders below
        // is used, skipping names ending in "_for_recomp.nds". Order within a folder is whatever
        // the file system enumerates.
        if (!string.IsNullOrWhiteSpace(romOverride) && File.Exists(romOverride))
            return Path.GetFullPath(romOverride);

        string[] searchDirs =
        {
            dataFolder,
            Path.Combine(AppContext.BaseDirectory, "rom"),
            Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "rom")),
            Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "rom")),
            Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "rom")),
        };

        foreach (string dir in searchDirs) {
            if (!Directory.Exists(dir))
                continue;
            foreach (string file in Directory.EnumerateFiles(dir, "*.nds")) {
                if (!file.EndsWith("_for_recomp.nds", StringComparison.OrdinalIgnoreCase))
                    return file;
            }
        }
        return null;
    }

    private sealed class SdlAudioOut : IDisposable
    {
        private IntPtr _stream;
        private short[] _tempBuf = new short[4096];

        /// <summary>
        /// Opens a stereo 16-bit stream on the default playback device and starts it. On failure
        /// _stream stays 0 and Write drops everything.
        /// </summary>
        public unsafe SdlAudioOut(int sampleRate)
        {
            var spec = new Sdl3Native.SDL_AudioSpec
            {
                Format = Sdl3Native.SDL_AUDIO_S16,
                Channels = 2,
                Freq = sampleRate
            };

            _stream = Sdl3Native.SDL_OpenAudioDeviceStream(Sdl3Native.SDL_AUDIO_DEVICE_DEFAULT_PLAYBACK, &spec, 0, 0);
            if (_stream != 0)
            {
                Sdl3Native.SDL_ResumeAudioStreamDevice(_stream);
            }
            else
            {
                Console.Error.WriteLine("SDL_OpenAudioDeviceStream failed: " + Sdl3Native.GetErrorString());
            }
        }

        public unsafe void Write(ReadOnlySpan<short> samples)
        {
            if (_stream == 0 || samples.IsEmpty)
            {
                return;
            }

            // Prevent memory bloat and extreme delays: keep the queued audio bounded
            if (Sdl3Native.SDL_GetAudioStreamQueued(_stream) > 16384)
            {
                return;
            }

            // The buffer only grows, to the largest batch seen so far.
            if (_tempBuf.Length < samples.Length)
            {
                _tempBuf = new short[samples.Length];
            }

            if (_settings.Muted || _settings.Volume <= 0)
            {
                Array.Clear(_tempBuf, 0, samples.Length);
            }
            else if (_settings.Volume >= 100)
            {
                samples.CopyTo(_tempBuf);
            }
            else
            {
                int vol = _settings.Volume;
                for (int i = 0; i < samples.Length; i++)
                {
                    // Integer scaling: 20000 at volume 50 gives 10000. The product fits in an int
                    // for any volume under 100.
                    _tempBuf[i] = (short)(samples[i] * vol / 100);
                }
            }

            fixed (short* ptr = _tempBuf)
            {
                Sdl3Native.SDL_PutAudioStreamData(_stream, ptr, samples.Length * sizeof(short));
            }
        }

        public void Dispose()
        {
            if (_stream != 0)
            {
                // The stream is zeroed after destroying it, so a second Dispose does nothing.
                Sdl3Native.SDL_DestroyAudioStream(_stream);
                _stream = 0;
            }
        }
    }

    /// <summary>
    /// The host's own error box: the message goes to standard error first, then into SDL's modal
    /// box, which returns once it is closed.
    /// </summary>
    private static class MessageBox {
        public static void Error(string title, string message) {
            Console.Error.WriteLine($"{title}: {message}");
            if (!Sdl3Native.SDL_ShowSimpleMessageBox(Sdl3Native.SDL_MESSAGEBOX_ERROR, title, message, _sdlWindow))
                Console.Error.WriteLine("SDL_ShowSimpleMessageBox failed: " + Sdl3Native.GetErrorString());
        }
    }

    private static nint _sdlWindow = 0;
    /// <summary>
    /// Placeholder size, replaced by InitSdlWindow and pixel-size events.
    /// </summary>
    private static int _width = 512;
    private static int _height = 768;
    /// <summary>
    /// These three flags are volatile because the frame thread reads them in the pause wait while
    /// the main thread writes them.
    /// </summary>
    private static volatile bool _emulationStarted = false;
    private static volatile bool _paused = false;
    private static volatile bool _running = true;
    /// <summary>
    /// Pending StepFrame requests, changed only through Interlocked.
    /// </summary>
    private static int _stepRequests = 0;
    private static bool _mouseDown = false;

    private static FrameRenderer? _renderer = null;
    private static SdlAudioOut? _audioOut = null;
    private static string? _activeRomPath = null;
    /// <summary>
    /// The fullscreen state last applied to the window, compared with the setting to detect a
    /// change.
    /// </summary>
    private static bool _isFullscreen = false;
    /// <summary>
    /// Set once the window has first been sized in windowed mode. After that, only a forced resize
    /// changes the size.
    /// </summary>
    private static bool _hasAppliedFirstScale = false;
    internal static HostSettings _settings = new();
    internal static string _settingsPath = "";
    internal static string _dataFolder = "";
    private static bool _windowFocused = true;
    /// <summary>
    /// Handle of the gamepad polled each pass, or 0 when none is connected.
    /// </summary>
    private static nint _activeGamepad = 0;

    /// <summary>
    /// Key states from the previous poll, used to act only on the pass a key goes down.
    /// </summary>
    private static bool _prevFullscreenKey = false;
    private static bool _prevF2Key = false;
    private static bool _prevF3Key = false;
    private static bool _prevF4Key = false;
    private static bool _prevMenuKey = false;
    /// <summary>
    /// Set by PollSdlInputs. Fast-forward bypasses frame pacing in the main loop.
    /// </summary>
    private static bool _fastForwarding = false;

    /// <summary>
    /// Set by the battle camera caller and cleared by the field camera, by three other camera
    /// callers and by every collision test.
    /// </summary>
    private static bool s_inBattle;
    private static long s_frames;    // interlocked: incremented from EMU thread
    /// <summary>
    /// Timestamp of the previous frame start, swapped atomically in the frame handler.
    /// </summary>
    private static long s_prevFrameTs;
    private static double s_lastFrameMs;  // EMU-thread only
    private static double s_maxFrameMs;   // EMU-thread only
    /// <summary>
    /// Seeded at class initialisation, so the first frame's counts start from the collections made
    /// since then.
    /// </summary>
    private static int s_lastGc0 = GC.CollectionCount(0);
    private static int s_lastGc1 = GC.CollectionCount(1);
    private static int s_lastGc2 = GC.CollectionCount(2);
    /// <summary>
    /// -1 means no overlay load since the last frame. Written by the overlay patch and taken by the
    /// frame handler.
    /// </summary>
    private static int s_lastOvLoadInFrame = -1;
    private static readonly string PerfLogPath =
        Path.Combine(AppContext.BaseDirectory, "perf_spikes.log");
    /// <summary>
    /// Written by the frame handler each frame and read by SendTelemetry on the main thread.
    /// </summary>
    private static uint s_lastDispA;
    private static uint s_lastDispB;
    private static uint s_lastBrightA;
    private static uint s_lastBrightB;
    private static uint s_lastBldA;
    private static uint s_lastBldB;
    private static uint s_lastDisp3d;
    private static int s_lastVramNz;
    private static int s_lastPalNz;
    private static int s_lastOamNz;
}
