/*
 * Holds two translated ARM9 routines that work on zero-terminated byte strings in emulated memory
 * through the RecompContext registers. FUN_0200FEC0 finds the first occurrence of a byte in a
 * string, and FUN_0200FEE8 splits a string into tokens using a 256-bit delimiter set built on the
 * emulated stack. Each routine adds fetch and branch cycles to Scheduler.Cycles per block and
 * calls Recomp.HandleEvents at block starts once that count reaches Scheduler.NextEvent. A pending
 * resume held by Recomp lets a call enter at one of the listed block labels instead of the top.
 * FUN_0200FEE8 keeps its continuation pointer between calls in the word at 0x020FA46C (0x020FA468
 * + 4).
 */
using static LibRecomp.Shifter;
using static LibRecomp.ARM9.Loads;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original {
            /// <summary>
            /// Inputs: R0 points to a zero-terminated string and the low byte of R1 is the byte
            /// sought. Result in R0: the address of the first matching byte, or 0 if the string
            /// ends first, except that a sought byte of 0 yields the terminator's address. Example:
            /// R0 = p holding "abc" and R1 = 'b' gives R0 = p + 1.
            /// </summary>
            public static void FUN_0200FEC0(RecompContext ctx) {
Recomp.NoteEntry(0x0200FEC0);
    // Entry return address with bit 0 cleared; each exit compares R14 against it to choose between
    // a plain return and a jump elsewhere.
    uint thumb = ctx.R14 & 0xFFFFFFFEU;
    // Resuming enters at the recorded label and skips all register setup above it, so the
    // registers must already hold the values that block expects.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0200FECC)) goto resume_0200FECC;
        if (Recomp.TakePendingResume(0x0200FED4)) goto resume_0200FED4;
        if (Recomp.TakePendingResume(0x0200FEDC)) goto resume_0200FEDC;
        if (Recomp.TakePendingResume(0x0200FEE4)) goto resume_0200FEE4;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FEC0, 6, true);
    Recomp.NoteBlock(ctx, 0x0200FEC0);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FEC0);
    // R2 runs one byte ahead of the byte being compared, so a match's address is later recovered
    // as R2 - 1.
    ctx.R2 = ctx.R0 +( 1);
    ctx.R0 = Memory.Read8(ctx.R0);
    // Shifting left then right by 24 keeps only the low byte, e.g. R1 = 0x141 becomes 0x41, so it
    // can be compared with the zero-extended Read8 values.
    ctx.R1 = ctx.R1 << 24;
    ctx.R1 = (uint)((ctx.R1) >> 24);
    {
        uint by = ctx.R0;
        ctx.Z = by == 0;
    }
    // An empty string goes straight to the end-of-string handling.
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FEDC, true); goto resume_0200FEDC; }
    resume_0200FECC:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FEC0, 2, true);
    Recomp.NoteBlock(ctx, 0x0200FECC);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FECC);
    {
        // A mismatch between the current byte and the sought byte fetches the next byte at FED4;
        // equality falls through to the match exit.
        uint @do = ctx.R0 -( ctx.R1);
        ctx.Z = @do == 0;
        if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FED4, true); goto resume_0200FED4; }
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FEC0, 2, true);
    {
        // Match: R0 = R2 - 1, the address of the byte just compared. The flag writes reproduce the
        // ARM subtraction.
        uint @if = ctx.R2;
        uint @in =  1;
        uint @is = @if -@in;
        ctx.N = (int)@is < 0;
        ctx.Z = @is == 0;
        ctx.C = @if >= @in;
        ctx.V = (int)((@if ^ @in) & (@if ^ @is)) < 0;
        ctx.R0 = @is;
    }
    {
        uint on = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(on, (on & 1) != 0);
        // R14 differing from the entry return address means control goes somewhere other than the
        // caller. Known labels in this routine are re-entered, any other address in
        // 0x0200FEC2..0x0200FEE5 throws, and targets outside that range go to Recomp.IndirectJump
        // followed by Recomp.TailJump.
        if ((on & 0xFFFFFFFEU) != thumb) {
            switch (on & 0xFFFFFFFEU) {
                case 0x0200FECCU: goto resume_0200FECC;
                case 0x0200FED4U: goto resume_0200FED4;
                case 0x0200FEDCU: goto resume_0200FEDC;
                case 0x0200FEE4U: goto resume_0200FEE4;
            }
            if ((on & 0xFFFFFFFEU) - 0x0200FEC2U < 0x24U) throw Recomp.JumpError("FUN_0200FEC0", 0x0200FED2U, on);
            uint or = ctx.R14;
            Recomp.IndirectJump(ctx, on);
            Recomp.TailJump(ctx, or, thumb);
        }
        // CPSR bit 5, the Thumb state bit, takes bit 0 of the return address, as a BX return
        // would.
        ctx.WriteCPSR(((ctx.CPSR & ~0x20U)) | (((ctx.R14 & 1)) << 5), 0xFF);
        return;
    }

    resume_0200FED4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FEC0, 4, true);
    // Loads the next byte and advances R2. A zero byte ends the scan with no match.
    ctx.R0 = Memory.Read8(ctx.R2);
    ctx.R2 = ctx.R2 +( 1);
    {
        uint and = ctx.R0;
        ctx.Z = and == 0;
    }
    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FECCU, true); goto resume_0200FECC; }
    resume_0200FEDC:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FEC0, 2, true) + CPUTiming.FetchCycles(0x0200FEE0, 1, true);
    // Not found: R0 = 0, unless the sought byte is itself 0, in which case R0 = R2 - 1, the
    // terminator's address. Example: "ab" at p with R1 = 0 reaches here with R2 = p + 3, so R0 = p
    // + 2.
    ctx.R0 = 0;
    uint eik = ctx.R1;
    uint eil = 0;
    uint eim = eik -eil;
    ctx.N = (int)eim < 0;
    ctx.Z = eim == 0;
    ctx.C = eik >= eil;
    ctx.V = (int)((eik ^ eil) & (eik ^ eim)) < 0;
    {
        if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FEE4, true); goto skip_0200FEE0; }
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FEE0, 1, true);
    uint ein = ctx.R2;
    uint eio =  1;
    uint eip = ein -eio;
    ctx.N = (int)eip < 0;
    ctx.Z = eip == 0;
    ctx.C = ein >= eio;
    ctx.V = (int)((ein ^ eio) & (ein ^ eip)) < 0;
    ctx.R0 = eip;
    skip_0200FEE0:
    uint eiq;
    resume_0200FEE4:
    do {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FEE0, 1, true);
        eiq = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(eiq, (eiq & 1) != 0);
        if ((eiq & 0xFFFFFFFEU) == thumb) goto quit;
        switch (eiq & 0xFFFFFFFEU) {
            case 0x0200FECCU: goto resume_0200FECC;
            case 0x0200FED4U: goto resume_0200FED4;
            case 0x0200FEDCU: goto resume_0200FEDC;
            case 0x0200FEE4U: goto resume_0200FEE4;
        }
        break;
    } while (true);
    if ((eiq & 0xFFFFFFFEU) - 0x0200FEC2U < 0x24U) throw Recomp.JumpError("FUN_0200FEC0", 0x0200FEE4U, eiq);
    uint eir = ctx.R14;
    Recomp.IndirectJump(ctx, eiq);
    Recomp.TailJump(ctx, eir, thumb);
    quit:
    ctx.WriteCPSR(((ctx.CPSR & ~0x20U)) | (((ctx.R14 & 1)) << 5), 0xFF);
}


/// <summary>
/// Inputs: R0 is a string to start tokenizing, or 0 to continue from the pointer saved at
/// 0x020FA46C, and R1 points to a zero-terminated set of delimiter bytes. Result in R0: the address
/// of the next token, which is zero-terminated in place, or 0 when only delimiters remain.
/// </summary>
public static void FUN_0200FEE8(RecompContext ctx) {
Recomp.NoteEntry(0x0200FEE8);
    uint thumb = ctx.R14 & 0xFFFFFFFEU;
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0200FEF2)) goto resume_0200FEF2;
        if (Recomp.TakePendingResume(0x0200FF02)) goto resume_0200FF02;
        if (Recomp.TakePendingResume(0x0200FF10)) goto resume_0200FF10;
        if (Recomp.TakePendingResume(0x0200FF2E)) goto resume_0200FF2E;
        if (Recomp.TakePendingResume(0x0200FF40)) goto resume_0200FF40;
        if (Recomp.TakePendingResume(0x0200FF60)) goto resume_0200FF60;
        if (Recomp.TakePendingResume(0x0200FF72)) goto resume_0200FF72;
        if (Recomp.TakePendingResume(0x0200FF84)) goto resume_0200FF84;
        if (Recomp.TakePendingResume(0x0200FFA4)) goto resume_0200FFA4;
        if (Recomp.TakePendingResume(0x0200FFB0)) goto resume_0200FFB0;
        if (Recomp.TakePendingResume(0x0200FFBA)) goto resume_0200FFBA;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FEE0, 5, true);
    Recomp.NoteBlock(ctx, 0x0200FEE8);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FEE8);
    // Pushes R4-R7 (16 bytes) below R13, then reserves 32 more bytes as a bitmap with one bit for
    // each byte value 0..255.
    uint by = ctx.R13;
    uint @do = by - 16;
    Memory.Write32(@do, ctx.R4);
    Memory.Write32(@do +( 4), ctx.R5);
    Memory.Write32(@do +( 8), ctx.R6);
    Memory.Write32(@do +( 12), ctx.R7);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(@do, 4, true);
    {
        uint @if = by -( 16);
        @if = @if -( 32);
        ctx.R13 = @if;
    }
    // Clears the 32-byte bitmap one byte at a time, with R3 counting down from 32 to 0.
    ctx.R4 = ctx.R13;
    ctx.R3 =  32;
    ctx.R2 = 0;
    resume_0200FEF2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FEE0, 4, true);
    Recomp.NoteBlock(ctx, 0x0200FEF2);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FEF2);
    Memory.Write8(ctx.R4, (byte)(ctx.R2));
    ctx.R4 = ctx.R4 +( 1);
    {
        uint @in = ctx.R3 -( 1);
        ctx.Z = @in == 0;
        ctx.R3 = @in;
        if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FEF2U, true); goto resume_0200FEF2; }
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FEE0, 2, true);
    // A nonzero R0 replaces the saved continuation pointer; 0 keeps the pointer left by the
    // previous call.
    uint @is = ctx.R0;
    ctx.Z = @is == 0;
    {
        if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FF02, true); goto resume_0200FF02; }
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FEE0, 1, true) + CPUTiming.FetchCycles(0x0200FF00, 1, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200FFC4);
    ctx.R2 = 0x020FA468;
    Memory.Write32(ctx.R2 +( 4), ctx.R0);
    resume_0200FF02:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FF00, 4, true);
    // Builds the delimiter set: for each byte c of R1's string, bitmap[c >> 3] |= 1 << (c & 7).
    // Example: ' ' (0x20) sets bit 0 of byte 4, and ',' (0x2C) sets bit 4 of byte 5. An empty set
    // leaves the bitmap all clear.
    ctx.R4 = Memory.Read8(ctx.R1);
    ctx.R5 = ctx.R1 +( 1);
    {
        uint on = ctx.R4;
        ctx.Z = on == 0;
    }
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FF2E, true); goto resume_0200FF2E; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FF00, 3, true);
    ctx.R3 = ctx.R13;
    ctx.R0 =  1;
    ctx.R6 =  7;
    resume_0200FF10:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FF00, 8, true) + CPUTiming.FetchCycles(0x0200FF20, 7, true);
    Recomp.NoteBlock(ctx, 0x0200FF10);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FF10);
    {
        // Zero-extends the delimiter byte. Because it is below 256, the arithmetic shift by 3
        // gives a bitmap index from 0 to 31.
        uint or = ctx.R4 << 24;
        ctx.R1 = or;
    }
    ctx.R1 = (uint)((ctx.R1) >> 24);
    {
        uint add = (uint)(((int)ctx.R1) >> 3);
        ctx.R2 = add;
    }
    {
        uint adds = ctx.R4 & ctx.R6;
        ctx.R4 = adds;
    }
    {
        // Copies the 1 in R0 into R7 (an ADDS of 0, so C ends clear). Shifting it left by c & 7
        // gives the bit mask, which is then trimmed to 8 bits.
        uint add = ctx.R0;
        uint adc =  0;
        uint addr = add +adc;
        ctx.C = addr < add;
        ctx.R7 = addr;
    }
    {
        uint asl = ctx.R4 & 0xFFU;
        ctx.R7 = LSL(ctx.R7, asl);
    }
    {
        uint or = ctx.R7 << 24;
        ctx.R4 = or;
    }
    // Read-modify-write of the bitmap byte. The next delimiter is fetched between the read and the
    // write, and the loop stops at the set's terminator.
    ctx.R1 = Memory.Read8(ctx.R3 +( ctx.R2));
    ctx.R4 = (uint)((ctx.R4) >> 24);
    ctx.R1 = ctx.R1 | ctx.R4;
    ctx.R4 = Memory.Read8(ctx.R5);
    ctx.R5 = ctx.R5 +( 1);
    Memory.Write8(ctx.R3 +( ctx.R2), (byte)(ctx.R1));
    {
        uint and = ctx.R4;
        ctx.Z = and == 0;
        if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FF10U, true); goto resume_0200FF10; }
    }
    resume_0200FF2E:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FF20, 6, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200FFC4);
    // Starts scanning at the saved pointer; R6 stays one past the byte held in R3.
    ctx.R0 = 0x020FA468;
    ctx.R0 = Word(ctx.R0 +( 4));
    ctx.R3 = Memory.Read8(ctx.R0);
    ctx.R6 = ctx.R0 +( 1);
    {
        uint eik = ctx.R3;
        ctx.Z = eik == 0;
    }
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FF60, true); goto resume_0200FF60; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FF20, 3, true);
    ctx.R2 = ctx.R13;
    ctx.R0 =  1;
    ctx.R4 =  7;
    resume_0200FF40:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FF40, 12, true);
    Recomp.NoteBlock(ctx, 0x0200FF40);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FF40);
    {
        // Skips leading delimiters, using the same index and mask as when the set was built; a
        // clear bit means a token starts at the byte in R3.
        uint or = ctx.R3 << 24;
        ctx.R1 = or;
    }
    ctx.R5 = ctx.R3;
    {
        uint and = (uint)((ctx.R1) >> 24);
        ctx.R1 = and;
    }
    ctx.R1 = (uint)(((int)ctx.R1) >> 3);
    ctx.R5 = ctx.R5 & ctx.R4;
    uint eil = ctx.R0;
    uint eim =  0;
    uint ein = eil +eim;
    ctx.C = ein < eil;
    ctx.R7 = ein;
    ctx.R7 = LSL(ctx.R7, ctx.R5 & 0xFFU);
    ctx.R5 = ctx.R7 << 24;
    ctx.R1 = Memory.Read8(ctx.R2 +( ctx.R1));
    ctx.R5 = (uint)((ctx.R5) >> 24);
    uint eio = ctx.R1 & ctx.R5;
    ctx.Z = eio == 0;
    {
        if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FF60, true); goto resume_0200FF60; }
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FF40, 4, true);
    // The byte is a delimiter, so the scan advances; a terminator ends the skip with R3 = 0.
    ctx.R3 = Memory.Read8(ctx.R6);
    ctx.R6 = ctx.R6 +( 1);
    uint eip = ctx.R3;
    ctx.Z = eip == 0;
    {
        if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FF40, true); goto resume_0200FF40; }
    }
    resume_0200FF60:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FF60, 2, true);
    // R3 = 0 means the rest of the string held only delimiters.
    uint eiq = ctx.R3;
    uint eir =  0;
    uint eis =  eiq -eir;
    ctx.Z = eis == 0;
    ctx.C = eiq >= eir;
    ctx.V = (int)((eiq ^ eir) & (eiq ^ eis)) < 0;
    {
        if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FF72, true); goto resume_0200FF72; }
    }
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FF60, 7, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200FFC4);
    // No token: the word at 0x020FA468 becomes the saved pointer, the 32-byte bitmap is released,
    // R0 = 0, and R4-R7 are popped before the return.
    ctx.R0 = 0x020FA468;
    ctx.R13 = ctx.R13 +( 32);
    ctx.R1 = Word(ctx.R0);
    Memory.Write32(ctx.R0 +( 4), ctx.R1);
    uint eit;
    uint eiu;
    uint eiv;
    uint eiw;
    uint eix;
    {
        eit =  0;
        ctx.N = (int)eit < 0;
        ctx.Z = eit == 0;
    }
    ctx.R0 = eit;
    {
        eiu = ctx.R13;
    }
    {
        eiv = eiu;
    }
    ctx.R4 = Memory.Read32(eiv);
    ctx.R5 = Memory.Read32(eiv +( 4));
    ctx.R6 = Memory.Read32(eiv +( 8));
    ctx.R7 = Memory.Read32(eiv +( 12));
    Scheduler.Cycles -= CPUTiming.SequentialSaving(eiv, 4, false);
    {
        ctx.R13 = eiu +( 16);
        eiw = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(eiw, (eiw & 1) != 0);
        // Exit dispatch: a known label in this routine is re-entered, any other address in
        // 0x0200FEEA..0x0200FFC7 throws, and other targets go to Recomp.IndirectJump and then
        // Recomp.TailJump.
        if ((eiw & 0xFFFFFFFEU) != thumb) {
            switch (eiw & 0xFFFFFFFEU) {
                case 0x0200FEF2U: goto resume_0200FEF2;
                case 0x0200FF02U: goto resume_0200FF02;
                case 0x0200FF10U: goto resume_0200FF10;
                case 0x0200FF2EU: goto resume_0200FF2E;
                case 0x0200FF40U: goto resume_0200FF40;
                case 0x0200FF60U: goto resume_0200FF60;
                case 0x0200FF72U: goto resume_0200FF72;
                case 0x0200FF84U: goto resume_0200FF84;
                case 0x0200FFA4U: goto resume_0200FFA4;
                case 0x0200FFB0U: goto resume_0200FFB0;
                case 0x0200FFBAU: goto resume_0200FFBA;
            }
            if ((eiw & 0xFFFFFFFEU) - 0x0200FEEAU < 0xDEU) throw Recomp.JumpError("FUN_0200FEE8", 0x0200FF70U, eiw);
            eix = ctx.R14;
            Recomp.IndirectJump(ctx, eiw);
            Recomp.TailJump(ctx, eix, thumb);
        }
        ctx.WriteCPSR(((ctx.CPSR & ~0x20U)) | (((ctx.R14 & 1)) << 5), 0xFF);
        return;
    }

    resume_0200FF72:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FF60, 6, true);
    ctx.R5 = Memory.Read8(ctx.R6);
    {
        // R0 = R6 - 1 is the token's first byte and is kept in R12 as the return value. R5 holds
        // the byte after it, and R6 ends one past R5.
        ctx.R0 = ctx.R6 -( 1);
        ctx.R6 = ctx.R6 +( 1);
    }
    ctx.R12 = ctx.R0;
    uint eiz = ctx.R5;
    ctx.Z = eiz == 0;
    {
        if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FFA4U, true); goto resume_0200FFA4; }
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FF60, 1, true) + CPUTiming.FetchCycles(0x0200FF80, 2, true);
    ctx.R4 = ctx.R13;
    ctx.R1 =  1;
    ctx.R7 =  7;
    resume_0200FF84:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FF80, 12, true);
    Recomp.NoteBlock(ctx, 0x0200FF84);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FF84);
    {
        // Scans the token until the first byte whose bitmap bit is set, or until the terminator.
        uint or = ctx.R5 << 24;
        ctx.R0 = or;
    }
    ctx.R0 = (uint)((ctx.R0) >> 24);
    {
        uint add = (uint)(((int)ctx.R0) >> 3);
        ctx.R0 = add;
    }
    ctx.R3 = Memory.Read8(ctx.R4 +( ctx.R0));
    ctx.R0 = ctx.R5;
    {
        uint and = ctx.R0 & ctx.R7;
        ctx.R0 = and;
    }
    {
        uint add = ctx.R1;
        uint adc =  0;
        uint addr = add +adc;
        ctx.C = addr < add;
        ctx.R2 = addr;
    }
    {
        uint asl = ctx.R0 & 0xFFU;
        ctx.R2 = LSL(ctx.R2, asl);
    }
    {
        uint or = ctx.R2 << 24;
        ctx.R0 = or;
    }
    ctx.R0 = (uint)((ctx.R0) >> 24);
    uint eje = ctx.R0 & ctx.R3;
    ctx.Z = eje == 0;
    {
        if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FFA4, true); goto resume_0200FFA4; }
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FF80, 2, true) + CPUTiming.FetchCycles(0x0200FFA0, 2, true);
    ctx.R5 = Memory.Read8(ctx.R6);
    ctx.R6 = ctx.R6 +( 1);
    uint ejf = ctx.R5;
    ctx.Z = ejf == 0;
    {
        if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FF84, true); goto resume_0200FF84; }
    }
    resume_0200FFA4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FFA0, 2, true);
    // R5 = 0 means the token ran to the end of the string; otherwise R5 is the delimiter that
    // ended it.
    uint ejg = ctx.R5;
    uint ejh =  0;
    uint eji =  ejg -ejh;
    ctx.N = (int)eji < 0;
    ctx.Z = eji == 0;
    ctx.C = ejg >= ejh;
    ctx.V = (int)((ejg ^ ejh) & (ejg ^ eji)) < 0;
    {
        if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FFB0U, true); goto resume_0200FFB0; }
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FFA0, 4, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200FFC4);
    // The token reached the string's end, so the saved pointer takes the word at 0x020FA468, as in
    // the no-token case.
    ctx.R0 = 0x020FA468;
    ctx.R1 = Word(ctx.R0);
    Memory.Write32(ctx.R0 +( 4), ctx.R1);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FFBAU, true); goto resume_0200FFBA;
    resume_0200FFB0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FFA0, 5, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200FFC4);
    // A delimiter was found: the saved pointer moves past it and the delimiter byte at R6 - 1 is
    // overwritten with 0, ending the token. Example: "  ab,c" with set " ," returns the address of
    // 'a', writes 0 over ',', and saves the address of 'c'.
    ctx.R0 = 0x020FA468;
    ctx.R1 =  0;
    Memory.Write32(ctx.R0 +( 4), ctx.R6);
    uint ejk = ctx.R6;
    uint ejl =  1;
    uint ejm = ejk -ejl;
    ctx.N = (int)ejm < 0;
    ctx.Z = ejm == 0;
    ctx.C = ejk >= ejl;
    ctx.V = (int)((ejk ^ ejl) & (ejk ^ ejm)) < 0;
    ctx.R0 = ejm;
    Memory.Write8(ctx.R0, (byte)(ctx.R1));
    uint ejr;
    resume_0200FFBA:
    do {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FFA0, 3, true) + CPUTiming.FetchCycles(0x0200FFC0, 1, true);
        // Returns the token start from R12 after releasing the bitmap and popping R4-R7. The exit
        // dispatch matches the no-token return.
        ctx.R0 = ctx.R12;
        {
            uint eko = ctx.R13 +( 32);
            ctx.R13 = eko;
        }
        uint ejn;
        uint ejo;
        {
            ejn = ctx.R13;
        }
        {
            ejo = ejn;
        }
        ctx.R4 = Memory.Read32(ejo);
        ctx.R5 = Memory.Read32(ejo +( 4));
        ctx.R6 = Memory.Read32(ejo +( 8));
        ctx.R7 = Memory.Read32(ejo +( 12));
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ejo, 4, false);
        {
            ctx.R13 = ejn +( 16);
            ejr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(ejr, (ejr & 1) != 0);
            if ((ejr & 0xFFFFFFFEU) == thumb) goto quit;
            switch (ejr & 0xFFFFFFFEU) {
                case 0x0200FEF2U: goto resume_0200FEF2;
                case 0x0200FF02U: goto resume_0200FF02;
                case 0x0200FF10U: goto resume_0200FF10;
                case 0x0200FF2EU: goto resume_0200FF2E;
                case 0x0200FF40U: goto resume_0200FF40;
                case 0x0200FF60U: goto resume_0200FF60;
                case 0x0200FF72U: goto resume_0200FF72;
                case 0x0200FF84U: goto resume_0200FF84;
                case 0x0200FFA4U: goto resume_0200FFA4;
                case 0x0200FFB0U: goto resume_0200FFB0;
                case 0x0200FFBAU: goto resume_0200FFBA;
            }
            break;
        }
    } while (true);
    if ((ejr & 0xFFFFFFFEU) - 0x0200FEEAU < 0xDEU) throw Recomp.JumpError("FUN_0200FEE8", 0x0200FFC0U, ejr);
    uint ejs = ctx.R14;
    Recomp.IndirectJump(ctx, ejr);
    Recomp.TailJump(ctx, ejs, thumb);
    quit:
    ctx.WriteCPSR(((ctx.CPSR & ~0x20U)) | (((ctx.R14 & 1)) << 5), 0xFF);
}

        }
    }
}
