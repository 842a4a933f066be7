/*
 * Emulates the ARM7's sound mixer: sixteen channels each step a timer through PCM or ADPCM data
 * read from ARM7 memory, or through generated square or noise waves, and the results are mixed
 * into stereo 16-bit samples at 32768 Hz. Every register read or write first calls Update, which
 * brings channels and mixing up to the current ARM7 cycle, so a register change affects only later
 * samples. A scheduled CatchUp event also runs Update, so samples keep coming without register
 * traffic. Mixed pairs collect in Buffer and go to SamplesReady each time 512 fill it. Start
 * anchors the timing and schedules the first catch-up. Capture settings are kept for reading back,
 * and starting a capture throws.
 */
using System;
using System.Linq;
using System.Numerics;

namespace NTRModern;

/// <summary>The ARM7's sound hardware and its capture registers.</summary>
public static class Sound
{
  #region Registers

  internal const uint FirstRegister = 0x400;

  internal const uint LastRegister = 0x51C;

  /// <summary>
  /// Each channel takes 16 bytes from FirstRegister, so row 0x430 is channel 3's control and 0x434
  /// is its source.
  /// </summary>
  private const uint ChannelSize = 0x10;
  private const uint SOUNDCNT = 0x500;
  private const uint SOUNDBIAS = 0x504;
  private const uint SNDCAPCNT = 0x508;
  private const uint SNDCAP0DAD = 0x510;
  private const uint SNDCAP0LEN = 0x514;
  private const uint SNDCAP1DAD = 0x518;
  private const uint SNDCAP1LEN = 0x51C;

  #endregion
  #region Constants

  private const ushort ControlWritable = 0xBF7F;
  private const ushort BiasWritable = 0x3FF;
  private const uint CaptureControlWritable = 0x8F8F;
  /// <summary>
  /// The start bit in each of the two bytes of the capture control; a write that sets either one
  /// throws.
  /// </summary>
  private const uint CaptureStart = 0x8080;
  private const uint CaptureAddressMask = 0x7FFFFFC;
  private const ushort MasterEnable = 0x8000;
  /// <summary>
  /// These keep channels 1 and 3 out of the mixer sum but leave them available to the output
  /// selection in Mix.
  /// </summary>
  private const ushort Channel1NotToMixer = 0x1000;
  private const ushort Channel3NotToMixer = 0x2000;

  #endregion

  /// <summary>The rate of the samples <see cref="SamplesReady"/> hands over.</summary>
  public static int SampleRate => OutputRate;

  #region State

  private static readonly Channel[] Channels = Enumerable.Range(0, 16).Select(index => new Channel(index)).ToArray();

  private static ushort control;
  private static ushort bias;

  private static uint captureControl;

  /// <summary>Stored so they read back; capture itself isn't emulated.</summary>
  private static readonly uint[] CaptureAddress = new uint[2];
  private static readonly ushort[] CaptureLength = new ushort[2];

  /// <summary>The rate samples are mixed at.</summary>
  private const int OutputRate = 32_768;

  /// <summary>
  /// Left and right alternate, so 512 stereo samples take 1024 shorts.
  /// </summary>
  private static readonly short[] Buffer = new short[BufferedSamples * 2];

  /// <summary>
  /// Start schedules it first, and each CatchUp reschedules it.
  /// </summary>
  private static readonly SystemClock.Event CatchUpEvent = SystemClock.CreateEvent(CatchUp);

  /// <summary>When the second currently being filled started, in ARM7 cycles.</summary>
  /// <remarks>
  /// An absolute epoch, so the rounding of each sample's spacing never accumulates
  /// from one sample to the next.
  /// </remarks>
  private static long secondStartedAt;

  /// <summary>How many samples the second currently being filled holds, so <c>secondStartedAt</c> advances exactly when it's full.</summary>
  private static int samplesThisSecond;

  /// <summary>
  /// Counts shorts rather than stereo samples, and it stays even because each sample writes two.
  /// </summary>
  private static int buffered;

  /// <summary>Raised whenever a buffer of 512 stereo samples is full.</summary>
  public static event Action<ReadOnlySpan<short>, int>? SamplesReady;

  #endregion
  #region Mailbox

  /// <summary>How many stereo samples a buffer holds.</summary>
  private const int BufferedSamples = 512;

  private static long Now => SystemClock.CyclesOf(Processor.ARM7);

  /// <summary>
  /// Update runs first so that the busy bit reflects playback up to this cycle. Only a channel's
  /// control row reads back; its other rows, like unhandled rows here, give null.
  /// </summary>
  internal static uint? Read(uint row)
  {
    Update(Now);
    if (row < SOUNDCNT) {
      var channel = Channels[(row - FirstRegister) / ChannelSize];
      return (row - FirstRegister) % ChannelSize == 0
        ? channel.ReadControl()
        : null;
    }

    return row switch {
      SOUNDCNT => control,
      SOUNDBIAS => bias,
      SNDCAPCNT => captureControl,
      SNDCAP0DAD => CaptureAddress[0],
      SNDCAP1DAD => CaptureAddress[1],
      _ => null,
    };
  }

  /// <summary>
  /// Merging with mask keeps the bytes outside the write, and the result tells the caller whether
  /// the row belongs here.
  /// </summary>
  internal static bool Write(uint row, uint value, uint mask)
  {
    Update(Now);
    if (row < SOUNDCNT) {
      var channel = Channels[(row - FirstRegister) / ChannelSize];
      var register = (row - FirstRegister) % ChannelSize;
      switch (register) {
        case 0x0:
          // ReadControl includes the busy bit, so a write that doesn't cover the top byte keeps
          // busy as it is and neither starts nor stops the channel.
          channel.WriteControl(IORegisters.Merge(channel.ReadControl(), value, mask));
          break;
        case 0x4:
          channel.Source = IORegisters.Merge(channel.Source, value, mask) & Channel.SourceMask;
          break;
        case 0x8:
          // Timer is the low half of this row and LoopStart is the high half, so both are merged
          // as one word.
          var datum = IORegisters.Merge(channel.Timer | ((uint)channel.LoopStart << 16), value, mask);
          channel.Timer = (ushort)datum;
          channel.LoopStart = (ushort)(datum >> 16);
          break;
        default: // 0xC, whose low bits are the channel's length
          channel.Length = IORegisters.Merge(channel.Length, value, mask) & Channel.LengthMask;
          break;
      }
      return true;
    }

    switch (row) {
      case SOUNDCNT:
        control = (ushort)(IORegisters.Merge(control, value, mask) & ControlWritable);
        return true;
      case SOUNDBIAS:
        bias = (ushort)(IORegisters.Merge(bias, value, mask) & BiasWritable);
        return true;
      case SNDCAPCNT:
        var written = IORegisters.Merge(captureControl, value, mask) & CaptureControlWritable;
        // The check comes before storing, so a write that starts capture leaves captureControl
        // unchanged.
        if ((written & CaptureStart) != 0)
          throw new NotSupportedException($"The ARM7 started sound capture with SNDCAPCNT 0x{written:X4}, which isn't supported.");
        captureControl = written;
        return true;
      case SNDCAP0DAD or SNDCAP1DAD:
        var capture = row != SNDCAP0DAD ? 1 : 0;
        CaptureAddress[capture] = IORegisters.Merge(CaptureAddress[capture], value, mask) & CaptureAddressMask;
        return true;
      case SNDCAP0LEN or SNDCAP1LEN:
        var length = row != SNDCAP0LEN ? 1 : 0;
        CaptureLength[length] = (ushort)IORegisters.Merge(CaptureLength[length], value, mask);
        return true;
      default:
        return false;
    }
  }

  #endregion
  #region Scheduler

  /// <summary>
  /// Anchors sample timing and every channel's clock at the current cycle, so time before this call
  /// produces no samples.
  /// </summary>
  internal static void Start()
  {
    var now = Now;
    secondStartedAt = now;
    samplesThisSecond = 0;
    foreach (var channel in Channels)
      channel.AdvanceTo(now);
    CatchUpEvent.ScheduleAt(now + CatchUpCycles);
  }

  /// <summary>
  /// Leaves CatchUpEvent alone; Start sets the timing anchors from the current cycle again.
  /// </summary>
  internal static void Reset()
  {
    foreach (var channel in Channels)
      channel.Reset();
    Array.Clear(CaptureAddress);
    Array.Clear(CaptureLength);
    control = bias = 0;
    captureControl = 0;
    secondStartedAt = 0;
    samplesThisSecond = 0;
    buffered = 0;
  }

  /// <summary>How long a buffer of samples lasts, in ARM7 cycles.</summary>
  private static long CatchUpCycles => 1_047_311;

  /// <summary>
  /// Sample n of a second falls (n + 1) × CyclesPerSecond / OutputRate cycles after
  /// secondStartedAt, rounded down by integer division, so each spacing comes fresh from the epoch.
  /// </summary>
  private static long NextSampleAt => secondStartedAt + (samplesThisSecond + 1) * SystemClock.CyclesPerSecond / OutputRate;

  /// <summary>
  /// Rescheduling from dueAt rather than Now keeps the period from drifting when the event runs
  /// late.
  /// </summary>
  private static void CatchUp(long dueAt)
  {
    Update(Now);
    CatchUpEvent.ScheduleAt(dueAt + CatchUpCycles);
  }

  /// <summary>Mixes and hands over every sample that came due before <paramref name="now"/>.</summary>
  private static void Update(long now)
  {
    // Channels advance to each sample's exact cycle before mixing, so every sample sees the
    // channel state of its own moment.
    for (var sampleAt = NextSampleAt; sampleAt <= now; sampleAt = NextSampleAt) {
      foreach (var channel in Channels)
        channel.AdvanceTo(sampleAt);
      Buffer[buffered++] = Mix(true);
      Buffer[buffered++] = Mix(false);

      if (buffered == Buffer.Length) {
        // The same array is refilled from the start right afterwards, so handlers must use the
        // data during the call.
        SamplesReady?.Invoke(Buffer, SampleRate);
        buffered = 0;
      }
      if (++samplesThisSecond == OutputRate) {
        // The second's own length, not whatever interval its last sample happened to
        // fall on once rounded, so the spacing back in NextSampleAt is never computed
        // from a rounding carried over.
        secondStartedAt += SystemClock.CyclesPerSecond;
        samplesThisSecond = 0;
      }
    }

    // Brings every timer to now, so register access after Update sees the channels at the current
    // cycle.
    foreach (var channel in Channels)
      channel.AdvanceTo(now);
  }

  /// <summary>Mixes this time's output for one side, applying whatever <c>SOUNDCNT</c> says the real sound hardware does.</summary>
  private static short Mix(bool isLeft)
  {
    if ((control & MasterEnable) == 0)
      return 0;
    var channel1 = Channels[1].Output(isLeft);
    var channel3 = Channels[3].Output(isLeft);

    var mixer = (((control & Channel1NotToMixer) != 0) ? 0 : channel1) + (((control & Channel3NotToMixer) != 0) ? 0 : channel3);
    long sum;
    int index;

    for (index = 0; index < Channels.Length; index++)
      if (index != 1 && index != 3)
        mixer += Channels[index].Output(isLeft);

    // Bits 8 and 9 of SOUNDCNT choose the left source and bits 10 and 11 the right: 0 is the
    // mixer, 1 is channel 1, 2 is channel 3 and 3 is both, whether or not they were kept out of
    // the mixer.
    sum = ((control >> (isLeft ? 8 : 10)) & 0b11) switch {
      0 => mixer,
      1 => channel1,
      2 => channel3,
      _ => channel1 + channel3,
    };

    // Applies master volume, shifts to a 10-bit level, adds bias, clamps to 0 to 0x3FF, removes
    // bias and scales to 16 bits. A full-scale channel panned to one side reaches 511 before bias.
    // With bias 0x200, an overflowing sum gives (0x3FF - 0x200) << 6 = 32704, and with bias 0 any
    // negative sum gives 0.
    return ((short)Math.Clamp((int)((Math.Clamp((int)((sum * Factor(control & 0x7Fu)) >> 21) + bias, 0, 0x3FF) - bias) << 6), short.MinValue, short.MaxValue));
  }

  /// <summary>A seven-bit volume or panning setting's weight, 127 counting as 128.</summary>
  private static int Factor(uint setting) => setting switch {
    0x7F => 1 << 7,
    _ => unchecked((int)setting),
  };

  #endregion

  /// <summary>
  /// index decides whether PSG may start (channels 8 to 15) and which generator Step uses: 14 and
  /// 15 give noise, and the others give duty.
  /// </summary>
  private sealed class Channel(int index)
  {
    public const uint SourceMask = 0x7FFFFFC;

    public const uint LengthMask = 0x3FFFFF;

    /// <summary>The control bits a write keeps.</summary>
    private const uint Writable = 0x7F7F_837F;
    /// <summary>
    /// Writable drops this bit, so control never holds it; ReadControl adds it from isBusy.
    /// </summary>
    private const uint Busy = 0x8000_0000;
    /// <summary>
    /// With this set, a stopped or finished channel keeps its last sample instead of returning to
    /// 0.
    /// </summary>
    private const uint Hold = 0x8000;
    /// <summary>
    /// AdvanceTo counts each timer tick as four ARM7 cycles.
    /// </summary>
    private const long CyclesPerTick = 4;

    private static readonly int[] IndexTable;
    private static readonly int[] ADPCMTable;

    public uint Source { get; set; }
    public ushort Timer { get; set; }
    public ushort LoopStart { get; set; }
    public uint Length { get; set; }

    /// <summary>
    /// Format comes from bits 29 and 30 of control, and the repeat mode from bits 27 and 28.
    /// </summary>
    private int Format => (int)(control >>> 29) & 0b11;
    private int RepeatMode => (int)(control >>> 27) & 0b11;

    private const int Loop = 0b01;
    private const int OneShot = 0b10;
    private const int PCM8 = 0b00;
    private const int PCM16 = 0b01;
    private const int ADPCM = 0b10;
    private const int PSG = 0b11;

    /// <summary>The shortest a sample may be, in words, to play.</summary>
    private const int MinimumLength = 0b100;

    private const int High = short.MaxValue;
    /// <summary>
    /// The symmetric levels that PSG output uses and that ADPCM decoding clamps to.
    /// </summary>
    private const int Low = -High;

    private uint control;

    /// <summary>Whether the control's busy bit reads as set.</summary>
    private bool isBusy;

    /// <summary>Whether the timer is stepping through samples.</summary>
    private bool isPlaying;

    private long updatedAt;
    /// <summary>
    /// Counts up from Timer to 0x10000, and each overflow steps one sample, so a sample lasts
    /// 0x10000 - Timer ticks: Timer 0xFE00 gives 0x200 ticks, or 2048 cycles.
    /// </summary>
    private int counter;

    /// <summary>Dummy samples playback still has before the first real one.</summary>
    private int dummySamples;

    /// <summary>How many samples in, so a loop knows how far to go back.</summary>
    private int position;

    private int sample;

    /// <summary>
    /// The shift register that Noise draws from; Start seeds it.
    /// </summary>
    private int noise;

    private int adpcmValue;
    private int adpcmIndex;
    /// <summary>
    /// ADPCM decoding depends on every earlier nybble, so the decoder state at the loop point is
    /// saved on the first pass and restored on each wrap.
    /// </summary>
    private bool isLoopSaved;
    private int loopValue;
    private int loopIndex;

    public uint ReadControl() => control | (isBusy ? Busy : 0);

    public void WriteControl(uint value)
    {
      // Only a change in the busy bit starts or stops the channel; writing busy again while it is
      // busy only updates control.
      var starting = !isBusy && (value & Busy) != 0;
      var stopping = isBusy && (value & Busy) == 0;
      control = value & Writable;

      if (starting)
        Start();
      else if (stopping) {
        isBusy = isPlaying = false;
        sample = 0;
      } else if (!isPlaying && (control & Hold) == 0)
        sample = 0;
    }

    /// <summary>One side of the channel's part of the mix, before <c>SOUNDCNT</c> decides whether it reaches the master output.</summary>
    public long Output(bool isLeft)
    {
      var divider = (int)(control >>> 8) & 0b11;
      // The sample is widened by four bits and then shifted right by the divider, or by 4 when the
      // divider is 3, and weighted by a volume of 0 to 128.
      var part = (((long)sample << 4) >> (divider == 3 ? 4 : divider)) * Factor(control & 0x7F);
      var panning = Factor((control >>> 16) & 0x7F);

      // Left takes 128 minus panning and right takes panning, so 0x40 splits evenly and 0x7F,
      // counting as 128, silences the left; a full-scale sample at full volume panned to one side
      // gives 0x7FFF00.
      return part * (isLeft ? 0x80 - panning : panning) >> 10;
    }

    /// <summary>Steps the channel's timer forward to <paramref name="now"/>, decoding whatever samples come due on the way.</summary>
    public void AdvanceTo(long now)
    {
      // Ticks are counted between four-cycle boundaries, so leftover cycles carry over: updatedAt
      // 6 and now 9 give 2 - 1 = 1.
      var ticks = now / CyclesPerTick - updatedAt / CyclesPerTick;

      // Max keeps updatedAt from going back; an earlier now gives no positive ticks and no steps.
      updatedAt = Math.Max(updatedAt, now);
      while (isPlaying && ticks > 0) {
        // Ticks left before overflow; when fewer arrive, the counter absorbs them and no sample is
        // produced.
        var wrap = 0x10000 - counter;

        if (ticks < wrap) {
          counter += (int)ticks;
          return;
        }
        ticks -= wrap;
        // The counter reloads from the current Timer, so a Timer write takes effect at the next
        // overflow.
        counter = Timer;
        Step();
      }
    }

    public void Reset()
    {
      control = 0;
      (Source, Timer, LoopStart, Length) = (0, 0, 0, 0);
      isBusy = false;
      isPlaying = false;
      updatedAt = 0;
      counter = 0;
      dummySamples = 0;
      position = 0;
      sample = 0;
      adpcmValue = 0;
      adpcmIndex = 0;
      isLoopSaved = false;
      loopValue = 0;
      loopIndex = 0;
      noise = 0;
    }

    private void Start()
    {
      // These checks run before any playback state changes, so a refused start leaves the channel
      // as it was, apart from the control bits that WriteControl already stored.
      if (Format == PSG && index < 8)
        throw new NotSupportedException($"The ARM7 started sound channel {index} as PSG, which only channels 8 to 15 have.");
      if (Format != PSG && RepeatMode is not (Loop or OneShot))
        throw new NotSupportedException($"The ARM7 started sound channel {index} in repeat mode {RepeatMode}, which isn't supported.");
      if (Format is not PSG && RepeatMode == Loop && Length == 0)
        throw new NotSupportedException($"The ARM7 looped sound channel {index} with nothing to loop.");
      if (Format == ADPCM && RepeatMode == Loop && LoopStart == 0)
        throw new NotSupportedException($"The ARM7 looped ADPCM sound channel {index} from its header, which isn't supported.");
      if (Format is ADPCM or PSG && (control & Hold) != 0 && sample != 0)
        throw new NotSupportedException($"The ARM7 restarted sound channel {index} while it held its last sample, which isn't supported.");

      isBusy = true;
      // A non-PSG sample shorter than MinimumLength words leaves the channel reading busy while
      // its timer never steps.
      isPlaying = Format == PSG || LoopStart + Length >= MinimumLength;
      counter = Timer;
      position = 0;
      // Step outputs 0 while counting these down, and the final count plays position 0: PCM's
      // first real sample comes on the third overflow, ADPCM's on the eleventh and PSG's on the
      // first.
      dummySamples = Format switch {
        PCM8 => 3,
        PCM16 => 3,
        ADPCM => 11,
        _ => 1,
      };

      // Hold keeps the previous sample only when the channel will actually play.
      if ((control & Hold) == 0 || !isPlaying)
        sample = 0;
      if (Format == ADPCM) {
        // The header word's low half is the signed starting value, and bits 16 to 22 are the table
        // index.
        var header = Peek(Source, 4);
        adpcmValue = (short)header;
        adpcmIndex = (int)(header >>> 16) & 0x7F;
        isLoopSaved = false;
      }

      noise = High;
    }

    private void Step()
    {
      // position stays put while counting down, so the step that ends the count plays position 0.
      if (dummySamples > 0) {
        if (--dummySamples > 0) {
          sample = 0;
          return;
        }
      } else
        position++;

      if (Format == PSG) {
        sample = index < 0xE ? Duty() : Noise();
        return;
      }

      var end = SampleCount(LoopStart + (int)Length);

      if (position == end) {
        if (RepeatMode == OneShot) {
          isPlaying = false;
          if ((control & Hold) == 0)
            sample = 0;
          return;
        }

        // A loop jumps back to LoopStart's first sample and, for ADPCM, restores the decoder state
        // saved there.
        position = SampleCount(LoopStart);
        if (Format == ADPCM)
          (adpcmValue, adpcmIndex) = (loopValue, loopIndex);
      }

      // A one-shot clears busy as its last sample is reached, one step before playback ends.
      if (RepeatMode == OneShot && position == end - 1)
        isBusy = false;

      // PCM8 bytes move to the top of 16 bits, so 0x80 becomes -32768 and 0x7F becomes 32512.
      sample = Format switch {
        PCM8 => (sbyte)Peek(Source + (uint)position, 1) << 8,
        PCM16 => (short)Peek(Source + (uint)(position * 2), 2),
        _ => DecodeADPCM(),
      };
    }

    /// <summary>
    /// PCM8 gives 4 samples a word and PCM16 gives 2, and ADPCM gives 8 nybbles a word after the
    /// one-word header: LoopStart 1 with Length 3 puts the ADPCM end at 24 and the loop point at 0.
    /// </summary>
    private int SampleCount(int words) => Format switch {
      PCM8 => words * 4,
      PCM16 => words * 2,
      _ => (words - 1) * 8,
    };

    private int Duty()
    {
      var period = (int)(control >> 24) & 0b111;

      // Periods 0 to 6 give High on the last period + 1 of every 8 steps: period 3 is Low for
      // positions 0 to 3 and High for 4 to 7, and period 7 is Low throughout.
      return period == 0b111 || (position % 8) < 7 - period ? Low : High;
    }

    private int Noise()
    {
      // Bit 0 shifts out; a 0 yields High, and a 1 yields Low and feeds back into the register.
      var carried = (noise & 1) != 0;
      noise >>= 1;

      if (!carried)
        return High;
      noise ^= 0b110000000000000;
      return Low;
    }

    private int DecodeADPCM()
    {
      // The loop point's decoder state is saved the first time it is reached, before its own
      // nybble is decoded.
      if (RepeatMode == Loop && !isLoopSaved && position == SampleCount(LoopStart)) {
        (loopValue, loopIndex) = (adpcmValue, adpcmIndex);
        isLoopSaved = true;
      }

      // Data follows the 4-byte header at two nybbles a byte, low first, so position 5 is the high
      // nybble of data byte 2.
      var nybble = (int)Peek(Source + 4 + (uint)(position / 2), 1) >>> ((position & 1) * 4) & 0xF;
      var step = ADPCMTable[adpcmIndex];
      // Example: step 16 and nybble 0b0101 give 2 + 4 + 16 = 22, and bit 3 of the nybble subtracts
      // it instead of adding.
      var difference = step / 8 + ((nybble & 1) != 0 ? step / 4 : 0) + ((nybble & 2) != 0 ? step / 2 : 0) + ((nybble & 4) != 0 ? step : 0);

      adpcmValue = (nybble & 8) == 0 ? Math.Min(adpcmValue + difference, High) : Math.Max(adpcmValue - difference, Low);
      // Keeps the index in 0 to 0x58 for the next lookup in ADPCMTable.
      adpcmIndex = Math.Clamp(adpcmIndex + IndexTable[nybble & 7], 0, 0x58);
      return adpcmValue;
    }

    private static uint Peek(uint address, int size)
    {
      const uint wordMask = 0xFFFFFFFC;
      // Reads the aligned word and shifts the wanted byte to the bottom: an address ending in 3
      // shifts by 24 bits.
      uint value = ARM7.Memory.Peek32(address & wordMask) >> (((int)address & 3) * 8);

      return size == 4 ? value : value & ((1u << (size * 8)) - 1);
    }

    static Channel()
    {
      IndexTable = [-1, -1, -1, -1, 2, 4, 6, 8];
      ADPCMTable = [7, 8, 9, 10, 11, 12, 13, 14, 16, 17, 19, 21, 23, 25, 28, 31,
        34, 37, 41, 45, 50, 55, 60, 66, 73, 80, 88, 97, 107, 118, 130, 143,
        157, 173, 190, 209, 230, 253, 279, 307, 337, 371, 408, 449, 494, 544, 598, 658,
        724, 796, 876, 963, 1060, 1166, 1282, 1411, 1552, 1707, 1878, 2066, 2272, 2499, 2749, 3024,
        3327, 3660, 4026, 4428, 4871, 5358, 5894, 6484, 7132, 7845, 8630, 9493, 10442, 11487, 12635, 13899,
        15289, 16818, 18500, 20350, 22385, 24623, 27086, 29794, High];
      ADPCMTable = [.. ADPCMTable, .. new int[39]];
    }
  }
}
