/*
 * Emulates a byte-serial power management device on the ARM7 bus. After a select, the first byte
 * is an index whose bit 7 marks a read, and the second byte reads or writes the register chosen by
 * Locate. A third byte throws until Deselect starts a new transfer. Reset restores the model's
 * power-on values. On the DSi this includes a known microphone gain, so reads of the gain work
 * before any write.
 */
using System;
using NTRModern.ARM7;

namespace NTRModern;

internal static class PowerManagement {
    private const byte Read = 0x80;
    private const byte SoundAmplifierEnable = 0x1;
    private const byte SoundAmplifierMute = 0x2;
    private const byte LowerBacklight = 0x4;
    private const byte UpperBacklight = 0x8;
    private const byte PowerLEDBlink = 0x30;
    private const byte SystemPowerShutDown = 0x40;
    private const byte ControlWritable = 0x7F;
    private const byte BacklightLevelsUnknown = 0x40;
    private const byte DSiResetAndUnknown = 0x3;

    private const int Control = 0;
    private const int BatteryStatus = 1;
    private const int MicrophoneAmplifier = 2;
    private const int MicrophoneGain = 3;
    private const int BacklightLevels = 4;
    private const int DSiBacklightMirrors = 16;

    private static readonly byte[] Registers = new byte[5];
    private static int? _index;
    private static bool _isDataDone;
    private static bool _isGainKnown;

    public static byte Transfer(byte value) {
        // The index byte is only stored, and the reply to it is 0.
        if (_index is not { } index) {
            _index = value;
            return 0;
        }
        if (_isDataDone) throw new NotSupportedException(
            "The ARM7 sent a third byte to the power management device without releasing it.");
        _isDataDone = true;
        // Locate mirrors the index per model. For example, DS index 0x86 becomes 0x06 & 3 = 2, the
        // microphone amplifier. On the DS Lite, 0x06 is clamped to 4, the backlight levels. On the
        // DSi the index is unchanged, so 0x10 reaches the mirror register.
        int register = Locate(index & ~Read);
        if ((index & Read) != 0) return ReadRegister(register);
        WriteRegister(register, value);
        return 0;
    }

    public static void Deselect() {
        _index = null;
        _isDataDone = false;
    }

    public static void Reset() {
        Deselect();
        Array.Clear(Registers);
        Registers[Control] = SoundAmplifierEnable | LowerBacklight | UpperBacklight;
        _isGainKnown = false;
        if (Hardware.Model == Model.DSi) {
            Registers[Control] |= SoundAmplifierMute;
            Registers[MicrophoneGain] = 1;
            Registers[BacklightLevels] = 1;
            _isGainKnown = true;
        }
    }

    private static int Locate(int index) => Hardware.Model switch {
        Model.DS => index & 0x03,
        Model.DSLite => Math.Min(index & 0x07, BacklightLevels),
        _ => index,
    };

    private static byte ReadRegister(int register) {
        switch (register) {
            case MicrophoneGain:
                if (!_isGainKnown)
                    throw new NotSupportedException("The ARM7 read the microphone gain before setting it.");
                return Registers[register];
            case BacklightLevels:
                // Bit 0x40 always reads as set on top of the stored level.
                return (byte)(BacklightLevelsUnknown | Registers[BacklightLevels]);
            case DSiBacklightMirrors:
                // This returns the two backlight bits of Control, masked by 0xC, with bits 0x3
                // always set.
                return (byte)(DSiResetAndUnknown | Registers[Control] & 0xC);
            case Control:
            case BatteryStatus:
            case MicrophoneAmplifier:
                return Registers[register];
            // On the DSi, indexes 5 to 15 and above 16 read as 0. The other models never reach
            // this case.
            default:
                return 0;
        }
    }

    private static void WriteRegister(int register, byte value) {
        switch (register) {
            case Control:
                // The shutdown check runs before anything is stored, so the throwing write leaves
                // Control unchanged.
                if ((value & SystemPowerShutDown) != 0)
                    throw new NotSupportedException("The ARM7 switched the console off, which isn't supported.");
                if (Hardware.Model == Model.DSi && (value & PowerLEDBlink) != 0)
                    throw new NotSupportedException(
                        $"The ARM7 made the DSi's power LED blink with 0x{value:X2}, which isn't supported.");
                // On the DS Lite, mask 0x7D drops the mute bit 0x2, which the other models keep.
                Registers[Control] = (byte)(value & (Hardware.Model == Model.DSLite ? 0x7D : ControlWritable));
                break;
            case MicrophoneAmplifier:
                Registers[MicrophoneAmplifier] = (byte)(value & 0x1);
                break;
            case MicrophoneGain:
                Registers[MicrophoneGain] = (byte)(value & 0x3);
                // A read of the gain throws until this point is reached, unless a DSi reset
                // already set the gain.
                _isGainKnown = true;
                break;
            case BacklightLevels:
                // The DSi keeps two level bits, and the other models keep three.
                Registers[BacklightLevels] = (byte)(value & (Hardware.Model == Model.DSi ? 0x3 : 0x7));
                break;
            case DSiBacklightMirrors:
                throw new NotSupportedException(
                    $"The ARM7 wrote 0x{value:X2} to DSi power management register 10h, which isn't supported.");
            case BatteryStatus:
                break; // The battery status is read-only.
            // Only DSi indexes can land here, because the DS masks indexes to 0 to 3 and the DS
            // Lite clamps them to 4.
            default:
                throw new NotSupportedException(
                    $"The ARM7 wrote 0x{value:X2} to unused DSi power management register 0x{register:X2}.");
        }
    }
}
