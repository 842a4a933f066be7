/*
 * Five emulated Thumb routines run on the shared RecompContext register file. They charge every
 * fetch, literal load and branch to Scheduler.Cycles and service pending events whenever the count
 * reaches Scheduler.NextEvent. Two routines scan a 25600-byte block that starts 8 bytes into a
 * buffer, zeroing each byte equal to a key; the buffer pointer is the word at 35288364 + 24.
 * FUN_020988A8 reaches the first scan through an indirect jump, and FUN_020988D8 also clears the
 * key's bit in a word bitmap at the buffer start. The other two address 288-byte records through
 * the pointer stored at 35288364 + 20 and test bit 0 of each record's word at offset 104. Each
 * routine can be re-entered mid-body through pending-resume labels, and leaves either by its link
 * value or through IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Memory = NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.Shifter;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{

#region Module Funcs

#pragma warning disable CS0162, CS0164, CS8625

public static partial class Funcs
{

public static partial class Original
{

public static void FUN_020988A8(RecompContext ctx)
{
    Recomp.NoteEntry((uint)34179240U);
    // The caller's return address with the Thumb bit cleared; a branch back to exactly this
    // address is treated as a plain return.
    uint rsavelr = (uint)(ctx.R14 & 4294967294U);
    Scheduler.Cycles += FetchCycles(34179232U, 5, true);
    Recomp.NoteBlock(ctx, (uint)34179240U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)34179240U);
    // Adding zero copies the key into R1, sets N and Z from it and always leaves C and V clear.
    uint rrnm = (uint)ctx.R0;
    uint rrop = (uint)0;
    uint rrdest = (uint)(rrnm + rrop);
    ctx.N = (int)rrdest < 0;
    ctx.Z = rrdest == 0;
    ctx.C = rrdest < rrnm;
    ctx.V = ((int)((rrnm ^ rrdest) & (rrop ^ rrdest))) < 0;
    ctx.R1 = (uint)(rrdest);
    Scheduler.Cycles += ReadWordCycles(34179252U);
    // The literal is only a base; the value passed on is the word 24 bytes past it, loaded into R0
    // two lines below.
    ctx.R0 = (uint)35288364U;
    Scheduler.Cycles += ReadWordCycles(34179256U);
    // 34179261 is FUN_020988BC's entry with bit 0 set, so the jump enters it in Thumb state with
    // R0 = buffer pointer and R1 = key.
    ctx.R3 = (uint)34179261U;
    ctx.R0 = Word((uint)(ctx.R0 + 24U));
    uint rrc = (uint)ctx.R3;
    Scheduler.Cycles += JumpCycles(rrc, (rrc & 1U) != 0);
    // A target equal to the caller's return address skips the jump and falls through to the CPSR
    // update.
    if ((rrc & 4294967294U) == rsavelr)
    {
    }
    else
    {
        // A target from 34179242 to 34179259 lies inside this routine's own body with no label to
        // resume at, so JumpError is thrown.
        if ((rrc & 4294967294U) - 34179242U < 18U) throw Recomp.JumpError("FUN_020988A8", (uint)34179248U, rrc);
        uint rsavelr_1 = (uint)ctx.R14;
        // TailJump receives R14 as it stood before the jump, together with this routine's own
        // return address.
        Recomp.IndirectJump(ctx, (uint)rrc);
        Recomp.TailJump(ctx, (uint)rsavelr_1, (uint)rsavelr);
    }
    // Mask 4294967263 clears CPSR bit 5 (T) and R14 bit 0 is copied into it, so the processor
    // state matches the return address.
    ctx.WriteCPSR(((ctx.CPSR & 4294967263U) | ((ctx.R14 & 1U) << 5)), 255);
}

/// <summary>
/// Zeroes every byte equal to R1 in the 25600 bytes starting at R0 + 8. On return R0 is one past
/// the block, R2 is 0 and R3 holds the last byte read; R4 is restored from the stack.
/// </summary>
public static void FUN_020988BC(RecompContext ctx)
{
    Recomp.NoteEntry((uint)34179260U);
    uint rsavelr = (uint)(ctx.R14 & 4294967294U);
    // A pending resume at either loop block jumps straight there, skipping the push and the loop
    // setup.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume((uint)34179270U)) goto L34179270;
        if (Recomp.TakePendingResume((uint)34179278U)) goto L34179278;
    }
    Scheduler.Cycles += FetchCycles(34179232U, 2, true) + FetchCycles(34179264U, 3, true);
    Recomp.NoteBlock(ctx, (uint)34179260U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)34179260U);
    // Pushes R4 at SP-8 and LR at SP-4; SP is lowered only after both writes.
    uint rrnm = (uint)ctx.R13;
    uint rrdest = (uint)(rrnm - 8);
    Memory.Write32(rrdest, (uint)ctx.R4);
    Memory.Write32((uint)((rrdest + 4)), (uint)ctx.R14);
    Scheduler.Cycles -= SequentialSaving(rrdest, 2, true);
    ctx.R13 = (uint)(rrnm - 8);
    // R4 becomes 25 << 10 = 25600, the pass count; R0 skips the first 8 buffer bytes and R2 is the
    // zero that gets stored.
    ctx.R4 = (uint)25U;
    ctx.R0 = (uint)(ctx.R0 + 8U);
    ctx.R4 = (uint)(ctx.R4 << 10);
    ctx.R2 = (uint)0;
L34179270:
    Scheduler.Cycles += FetchCycles(34179264U, 3, true);
    Recomp.NoteBlock(ctx, (uint)34179270U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)34179270U);
    // The byte is zero-extended and compared with the full 32-bit R1, so a key above 255 never
    // matches.
    ctx.R3 = (uint)Memory.Read8((uint)ctx.R0);
    uint rrdest_1 = (uint)(ctx.R3 - ctx.R1);
    ctx.Z = rrdest_1 == 0;
    if (!ctx.Z)
    {
        Scheduler.Cycles += JumpCycles(34179278U, true);
    }
    else
    {
        Scheduler.Cycles += FetchCycles(34179264U, 1, true);
        Memory.Write8((uint)ctx.R0, (byte)ctx.R2);
    }
    uint rrloadedlr;
L34179278:
    do
    {
        Scheduler.Cycles += FetchCycles(34179264U, 3, true);
        // The count is decremented after each byte and the loop repeats while it is non-zero, so a
        // start of 25600 gives exactly 25600 passes.
        ctx.R0 = (uint)(ctx.R0 + 1U);
        uint rrn1 = (uint)ctx.R4;
        uint rrn2 = (uint)1U;
        uint rrdest_2 = (uint)(rrn1 - rrn2);
        ctx.N = (int)rrdest_2 < 0;
        ctx.Z = rrdest_2 == 0;
        ctx.C = rrn1 >= rrn2;
        ctx.V = ((int)((rrn1 ^ rrn2) & (rrn1 ^ rrdest_2))) < 0;
        ctx.R4 = (uint)(rrdest_2);
        if (!ctx.Z)
        {
            Scheduler.Cycles += JumpCycles(34179270U, true);
    goto L34179270;
        }
        else
        {
            Scheduler.Cycles += 1L + FetchCycles(34179264U, 1, true);
            uint rrcreg1 = (uint)ctx.R13;
            uint rrcreg2 = (uint)rrcreg1;
            // Pops R4 and the saved link value, then releases the 8-byte frame.
            ctx.R4 = (uint)Memory.Read32(rrcreg2);
            rrloadedlr = (uint)Memory.Read32((uint)((rrcreg2 + 4)));
            Scheduler.Cycles -= SequentialSaving(rrcreg2, 2, false);
            ctx.R13 = (uint)(rrcreg1 + 8);
            Scheduler.Cycles += JumpCycles(rrloadedlr, (rrloadedlr & 1U) != 0);
            // A matching link value is a normal return; a link at one of the loop labels re-enters
            // the loop, and anything else falls to the range check below.
            if ((rrloadedlr & 4294967294U) == rsavelr) goto L2;
            uint rrds = (uint)(rrloadedlr & 4294967294U);
            if (rrds == 34179270U) goto L34179270;
            if (rrds == 34179278U) goto L34179278;
            break;
        }
    }
    while (true);
    // Targets from 34179262 to 34179285 land inside this routine but not on a label, so they raise
    // JumpError.
    if ((rrloadedlr & 4294967294U) - 34179262U < 24U) throw Recomp.JumpError("FUN_020988BC", (uint)34179284U, rrloadedlr);
    uint rsavelr_1 = (uint)ctx.R14;
    Recomp.IndirectJump(ctx, (uint)rrloadedlr);
    Recomp.TailJump(ctx, (uint)rsavelr_1, (uint)rsavelr);
L2:
    ctx.WriteCPSR(((ctx.CPSR & 4294967263U) | ((ctx.R14 & 1U) << 5)), 255);
}

/// <summary>
/// Runs the same byte scan as FUN_020988BC but loads the buffer itself and takes the key in R0. It
/// then clears bit (key &amp; 31) in the word at buffer + (key &gt;&gt; 5) * 4; for key 37 that is
/// offset 4 with mask ~0x20. R3, R4, R5 and LR are kept in a 16-byte frame, and R0 returns the
/// updated bitmap word.
/// </summary>
public static void FUN_020988D8(RecompContext ctx)
{
    Recomp.NoteEntry((uint)34179288U);
    uint rsavelr = (uint)(ctx.R14 & 4294967294U);
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume((uint)34179304U)) goto L34179304;
        if (Recomp.TakePendingResume((uint)34179312U)) goto L34179312;
    }
    Scheduler.Cycles += FetchCycles(34179264U, 4, true) + FetchCycles(34179296U, 4, true);
    Recomp.NoteBlock(ctx, (uint)34179288U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)34179288U);
    // Stores R3, R4, R5 and LR at ascending addresses from SP-16.
    uint rrnm = (uint)ctx.R13;
    uint rrdest = (uint)(rrnm - 16);
    Memory.Write32(rrdest, (uint)ctx.R3);
    Memory.Write32((uint)((rrdest + 4)), (uint)ctx.R4);
    Memory.Write32((uint)((rrdest + 8)), (uint)ctx.R5);
    Memory.Write32((uint)((rrdest + 12)), (uint)ctx.R14);
    Scheduler.Cycles -= SequentialSaving(rrdest, 4, true);
    ctx.R13 = (uint)(rrnm - 16);
    Scheduler.Cycles += ReadWordCycles(34179340U);
    ctx.R1 = (uint)35288364U;
    ctx.R4 = (uint)25U;
    // R3 keeps the buffer pointer for the bitmap update after the loop, while R5 walks the block
    // from buffer + 8.
    ctx.R3 = Word((uint)(ctx.R1 + 24U));
    ctx.R4 = (uint)(ctx.R4 << 10);
    ctx.R5 = (uint)ctx.R3;
    ctx.R5 = (uint)(ctx.R5 + 8U);
    ctx.R1 = (uint)0;
L34179304:
    Scheduler.Cycles += FetchCycles(34179296U, 3, true);
    Recomp.NoteBlock(ctx, (uint)34179304U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)34179304U);
    ctx.R2 = (uint)Memory.Read8((uint)ctx.R5);
    // The key in R0 is compared at full 32-bit width against the zero-extended byte.
    uint rrdest_1 = (uint)(ctx.R2 - ctx.R0);
    ctx.Z = rrdest_1 == 0;
    if (!ctx.Z)
    {
        Scheduler.Cycles += JumpCycles(34179312U, true);
    }
    else
    {
        Scheduler.Cycles += FetchCycles(34179296U, 1, true);
        Memory.Write8((uint)ctx.R5, (byte)ctx.R1);
    }
    uint rloadedlr;
L34179312:
    do
    {
        Scheduler.Cycles += FetchCycles(34179296U, 3, true);
        ctx.R5 = (uint)(ctx.R5 + 1U);
        uint rrn1 = (uint)ctx.R4;
        uint rrn2 = (uint)1U;
        uint rrdest_2 = (uint)(rrn1 - rrn2);
        // Only Z and V are updated by this decrement; N and C keep their earlier values.
        ctx.Z = rrdest_2 == 0;
        ctx.V = ((int)((rrn1 ^ rrn2) & (rrn1 ^ rrdest_2))) < 0;
        ctx.R4 = (uint)(rrdest_2);
        if (!ctx.Z)
        {
            Scheduler.Cycles += JumpCycles(34179304U, true);
    goto L34179304;
        }
        Scheduler.Cycles += 2L + FetchCycles(34179296U, 5, true) + FetchCycles(34179328U, 6, true);
        ctx.R4 = (uint)31U;
        // Arithmetic shift, so the key's sign carries into the word index.
        ctx.R1 = (uint)((int)(ctx.R0) >> (int)(5U));
        ctx.R0 = (uint)(ctx.R0 & ctx.R4);
        ctx.R4 = (uint)1U;
        uint shOpND = ctx.R1;
        // C first takes the bit shifted out by << 2, and LSLCarry then replaces it.
        ctx.C = (shOpND & 1073741824U) != 0;
        uint shOpRes_4 = (uint)(shOpND << 2);
        ctx.R2 = (uint)(shOpRes_4);
        uint rrs0 = (uint)ctx.R4;
        uint rrn = (uint)(ctx.R0 & 255U);
        // R0 is already masked to 0..31, so the shift yields the single bit 1 << (key & 31).
        uint rrres = (uint)LSL(rrs0, rrn);
        ctx.C = LSLCarry(rrs0, rrn, ctx.C);
        ctx.R4 = (uint)(rrres);
        ctx.R1 = Word((uint)((ctx.R3 + ctx.R2)));
        // MVN and ANDS clear that bit and set N and Z from the result, which is stored back to the
        // same word.
        ctx.R0 = (uint)~ctx.R4;
        uint rrdest_3 = (uint)(ctx.R0 & ctx.R1);
        ctx.N = (int)rrdest_3 < 0;
        ctx.Z = rrdest_3 == 0;
        ctx.R0 = (uint)(rrdest_3);
        Memory.Write32((uint)((ctx.R3 + ctx.R2)), (uint)ctx.R0);
        uint rsrc = (uint)ctx.R13;
        uint raddr = (uint)rsrc;
        // Restores the caller's R3, R4 and R5 and loads the link value, then frees the 16-byte
        // frame.
        ctx.R3 = (uint)Memory.Read32(raddr);
        ctx.R4 = (uint)Memory.Read32((uint)((raddr + 4)));
        ctx.R5 = (uint)Memory.Read32((uint)((raddr + 8)));
        rloadedlr = (uint)Memory.Read32((uint)((raddr + 12)));
        Scheduler.Cycles -= SequentialSaving(raddr, 4, false);
        ctx.R13 = (uint)(rsrc + 16);
        Scheduler.Cycles += JumpCycles(rloadedlr, (rloadedlr & 1U) != 0);
        if ((rloadedlr & 4294967294U) == rsavelr) goto L2;
        uint rrds = (uint)(rloadedlr & 4294967294U);
        if (rrds == 34179304U) goto L34179304;
        if (rrds == 34179312U) goto L34179312;
        break;
    }
    while (true);
    // Targets from 34179290 to 34179343 fall inside this routine without a label and raise
    // JumpError.
    if ((rloadedlr & 4294967294U) - 34179290U < 54U) throw Recomp.JumpError("FUN_020988D8", (uint)34179338U, rloadedlr);
    uint rsavelr_1 = (uint)ctx.R14;
    Recomp.IndirectJump(ctx, (uint)rloadedlr);
    Recomp.TailJump(ctx, (uint)rsavelr_1, (uint)rsavelr);
L2:
    ctx.WriteCPSR(((ctx.CPSR & 4294967263U) | ((ctx.R14 & 1U) << 5)), 255);
}

/// <summary>
/// Addresses record R0 at (word at 35288364 + 20) + R0 * 288. If bit 0 of the record's word at
/// offset 104 is clear, it returns R0 unchanged. Otherwise it takes the record's byte 109 as a slot
/// into a table of 176-byte entries based at 35282664. It moves the slot by 4 according to entry
/// bytes 12 and 13, then returns byte 0 of the chosen entry. When byte 13 of the adjusted entry is
/// non-zero, R0 comes back unchanged instead.
/// </summary>
public static void FUN_02098910(RecompContext ctx)
{
    Recomp.NoteEntry((uint)34179344U);
    uint rsavelr = (uint)(ctx.R14 & 4294967294U);
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume((uint)34179370U)) goto L34179370;
        if (Recomp.TakePendingResume((uint)34179372U)) goto L34179372;
        if (Recomp.TakePendingResume((uint)34179406U)) goto L34179406;
        if (Recomp.TakePendingResume((uint)34179434U)) goto L34179434;
        if (Recomp.TakePendingResume((uint)34179444U)) goto L34179444;
    }
    Scheduler.Cycles += FetchCycles(34179328U, 8, true) + FetchCycles(34179360U, 3, true);
    Recomp.NoteBlock(ctx, (uint)34179344U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)34179344U);
    Scheduler.Cycles += ReadWordCycles(34179448U);
    ctx.R1 = (uint)35288364U;
    // 18 << 4 = 288 is the record stride, so index 2 lands at base + 576.
    ctx.R2 = Word((uint)(ctx.R1 + 20U));
    ctx.R1 = (uint)18U;
    ctx.R1 = (uint)(ctx.R1 << 4);
    uint rrn1 = (uint)ctx.R0;
    uint rrn2 = (uint)ctx.R1;
    uint rrres = (uint)(rrn1 * rrn2);
    ctx.R1 = (uint)(rrres);
    ctx.R2 = (uint)(ctx.R2 + ctx.R1);
    ctx.R1 = Word((uint)(ctx.R2 + 104U));
    // Shifting left and then right by 31 isolates bit 0 of the word at record + 104.
    ctx.R1 = (uint)(ctx.R1 << 31);
    ctx.R1 = (uint)(ctx.R1 >> 31);
    // Both branches leave R1 equal to that bit.
    uint rrdest = (uint)(ctx.R1 - 1);
    ctx.Z = rrdest == 0;
    if (!ctx.Z)
    {
        Scheduler.Cycles += JumpCycles(34179370U, true);
    }
    else
    {
        Scheduler.Cycles += FetchCycles(34179360U, 2, true);
        ctx.R1 = (uint)1U;
        Scheduler.Cycles += JumpCycles(34179372U, true);
    goto L34179372;
    }
L34179370:
    Scheduler.Cycles += FetchCycles(34179360U, 1, true);
    ctx.R1 = (uint)0;
L34179372:
    Scheduler.Cycles += FetchCycles(34179360U, 2, true);
    uint rrn1_1 = (uint)ctx.R1;
    uint rrn2_1 = (uint)0U;
    uint rrdest_1 = (uint)(rrn1_1 - rrn2_1);
    ctx.N = (int)rrdest_1 < 0;
    ctx.Z = rrdest_1 == 0;
    ctx.C = rrn1_1 >= rrn2_1;
    ctx.V = ((int)((rrn1_1 ^ rrn2_1) & (rrn1_1 ^ rrdest_1))) < 0;
    // With the bit clear, control goes straight to the return and R0 still holds the caller's
    // index.
    if (ctx.Z)
    {
        Scheduler.Cycles += JumpCycles(34179444U, true);
    goto L34179444;
    }
    Scheduler.Cycles += FetchCycles(34179360U, 8, true) + FetchCycles(34179392U, 4, true);
    ctx.R2 = (uint)(ctx.R2 + 109U);
    ctx.R1 = (uint)Memory.Read8((uint)ctx.R2);
    ctx.R2 = (uint)176U;
    uint rrn1_2 = (uint)ctx.R2;
    uint rrn2_2 = (uint)ctx.R1;
    uint rrres_1 = (uint)(rrn1_2 * rrn2_2);
    ctx.R3 = (uint)(rrres_1);
    Scheduler.Cycles += ReadWordCycles(34179452U);
    ctx.R2 = (uint)35282677U;
    // 35282677 is the table base plus 13, so this reads byte 13 of the entry for slot R1.
    ctx.R2 = (uint)Memory.Read8((uint)((ctx.R2 + ctx.R3)));
    // Adding 255 and keeping the low 8 bits subtracts 1 modulo 256, so a byte of 0 becomes 255.
    ctx.R2 = (uint)(ctx.R2 + 255U);
    ctx.R2 = (uint)(ctx.R2 << 24);
    ctx.R2 = (uint)(ctx.R2 >> 24);
    uint rrn1_3 = (uint)ctx.R2;
    uint rrn2_3 = (uint)1U;
    uint rrdest_2 = (uint)(rrn1_3 - rrn2_3);
    ctx.Z = rrdest_2 == 0;
    ctx.C = rrn1_3 >= rrn2_3;
    // The branch is taken when the decremented value is at least 2, that is, when the byte is 0 or
    // at least 3. Only a byte of 1 or 2 moves the slot down by 4; for example, slot 5 becomes slot
    // 1.
    if (ctx.C && !ctx.Z)
    {
        Scheduler.Cycles += JumpCycles(34179406U, true);
    }
    else
    {
        Scheduler.Cycles += FetchCycles(34179392U, 3, true);
        uint rrn1_4 = (uint)ctx.R1;
        uint rrn2_4 = (uint)4U;
        uint rrdest_3 = (uint)(rrn1_4 - rrn2_4);
        ctx.R1 = (uint)(rrdest_3);
        ctx.R1 = (uint)(ctx.R1 << 24);
        // The shift pair keeps the low 8 bits, so slot 2 minus 4 becomes 254.
        ctx.R1 = (uint)(ctx.R1 >> 24);
    }
L34179406:
    Scheduler.Cycles += FetchCycles(34179392U, 7, true);
    ctx.R2 = (uint)176U;
    uint rrn1_5 = (uint)ctx.R2;
    uint rrn2_5 = (uint)ctx.R1;
    uint rrres_2 = (uint)(rrn1_5 * rrn2_5);
    ctx.R3 = (uint)(rrres_2);
    Scheduler.Cycles += ReadWordCycles(34179452U);
    ctx.R2 = (uint)35282677U;
    // Re-reads byte 13 for the possibly adjusted slot; a non-zero value returns with R0 unchanged.
    ctx.R2 = (uint)Memory.Read8((uint)((ctx.R2 + ctx.R3)));
    uint rrn1_6 = (uint)ctx.R2;
    uint rrn2_6 = (uint)0U;
    uint rrdest_4 = (uint)(rrn1_6 - rrn2_6);
    ctx.N = (int)rrdest_4 < 0;
    ctx.Z = rrdest_4 == 0;
    ctx.C = rrn1_6 >= rrn2_6;
    ctx.V = ((int)((rrn1_6 ^ rrn2_6) & (rrn1_6 ^ rrdest_4))) < 0;
    if (!ctx.Z)
    {
        Scheduler.Cycles += JumpCycles(34179444U, true);
    goto L34179444;
    }
    Scheduler.Cycles += FetchCycles(34179392U, 2, true) + FetchCycles(34179424U, 2, true);
    Scheduler.Cycles += ReadWordCycles(34179456U);
    ctx.R0 = (uint)35282676U;
    // Reads byte 12 of the same entry: a non-zero value moves the slot up by 4 (modulo 256), and
    // zero leaves it as it is.
    ctx.R0 = (uint)Memory.Read8((uint)((ctx.R0 + ctx.R3)));
    uint rrn1_7 = (uint)ctx.R0;
    uint rrn2_7 = (uint)0U;
    uint rrdest_5 = (uint)(rrn1_7 - rrn2_7);
    ctx.Z = rrdest_5 == 0;
    if (ctx.Z)
    {
        Scheduler.Cycles += JumpCycles(34179434U, true);
    goto L34179434;
    }
    Scheduler.Cycles += FetchCycles(34179424U, 3, true);
    uint rrn1_8 = (uint)ctx.R1;
    uint rrn2_8 = (uint)4U;
    uint rrres_3 = (uint)(rrn1_8 + rrn2_8);
    ctx.R0 = (uint)(rrres_3);
    ctx.R0 = (uint)(ctx.R0 << 24);
    ctx.R1 = (uint)(ctx.R0 >> 24);
L34179434:
    Scheduler.Cycles += FetchCycles(34179424U, 5, true);
    ctx.R0 = (uint)176U;
    uint rrn1_9 = (uint)ctx.R1;
    uint rrn2_9 = (uint)0U;
    uint rrres_4 = (uint)(rrn1_9 + rrn2_9);
    ctx.N = (int)rrres_4 < 0;
    ctx.Z = rrres_4 == 0;
    ctx.C = rrres_4 < rrn1_9;
    ctx.V = ((int)((rrn1_9 ^ rrres_4) & (rrn2_9 ^ rrres_4))) < 0;
    ctx.R2 = (uint)(rrres_4);
    uint rrn1_10 = (uint)ctx.R0;
    uint rrn2_10 = (uint)ctx.R2;
    // Slot times 176 gives the entry offset; for example, slot 3 gives 528.
    uint rrres_5 = (uint)(rrn1_10 * rrn2_10);
    ctx.R2 = (uint)(rrres_5);
    ctx.N = (int)rrres_5 < 0;
    ctx.Z = rrres_5 == 0;
    Scheduler.Cycles += ReadWordCycles(34179460U);
    ctx.R0 = (uint)35282664U;
    // The returned R0 is byte 0 of that entry.
    ctx.R0 = (uint)Memory.Read8((uint)((ctx.R0 + ctx.R2)));
    uint rloadedlr;
L34179444:
    do
    {
        Scheduler.Cycles += FetchCycles(34179424U, 1, true);
        // The link value comes straight from R14, which this routine never changes, so an ordinary
        // call returns through the first test.
        rloadedlr = (uint)ctx.R14;
        Scheduler.Cycles += JumpCycles(rloadedlr, (rloadedlr & 1U) != 0);
        if ((rloadedlr & 4294967294U) == rsavelr) goto L2;
        uint rrds = (uint)(rloadedlr & 4294967294U);
        if (rrds == 34179370U) goto L34179370;
        if (rrds == 34179372U) goto L34179372;
        if (rrds == 34179406U) goto L34179406;
        if (rrds == 34179434U) goto L34179434;
        if (rrds != 34179444U) break;
    }
    while (true);
    // Targets from 34179346 to 34179463 that are not labels here raise JumpError.
    if ((rloadedlr & 4294967294U) - 34179346U < 118U) throw Recomp.JumpError("FUN_02098910", (uint)34179444U, rloadedlr);
    uint rsavelr_1 = (uint)ctx.R14;
    Recomp.IndirectJump(ctx, (uint)rloadedlr);
    Recomp.TailJump(ctx, (uint)rsavelr_1, (uint)rsavelr);
L2:
    ctx.WriteCPSR(((ctx.CPSR & 4294967263U) | ((ctx.R14 & 1U) << 5)), 255);
}

/// <summary>
/// Returns the address of record R0 in the 288-byte-record array at (word at 35288364 + 20) when R0
/// is below 19 and bit 0 of the record's word at offset 104 is set; otherwise returns 0.
/// </summary>
public static void FUN_02098988(RecompContext ctx)
{
    Recomp.NoteEntry((uint)34179464U);
    uint rsavelr = (uint)(ctx.R14 & 4294967294U);
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume((uint)34179472U)) goto L34179472;
        if (Recomp.TakePendingResume((uint)34179498U)) goto L34179498;
        if (Recomp.TakePendingResume((uint)34179500U)) goto L34179500;
        if (Recomp.TakePendingResume((uint)34179506U)) goto L34179506;
    }
    Scheduler.Cycles += FetchCycles(34179456U, 2, true);
    Recomp.NoteBlock(ctx, (uint)34179464U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)34179464U);
    uint rrn1 = (uint)ctx.R0;
    uint rrn2 = (uint)19U;
    uint rrdest = (uint)(rrn1 - rrn2);
    // C is set when R0 >= 19 unsigned, so a negative index also counts as out of range.
    ctx.C = rrn1 >= rrn2;
    ctx.V = ((int)((rrn1 ^ rrn2) & (rrn1 ^ rrdest))) < 0;
    if (!ctx.C)
    {
        Scheduler.Cycles += JumpCycles(34179472U, true);
    }
    else
    {
        // An out-of-range index returns 0 right here, using the same return dispatch as the common
        // exit below.
        Scheduler.Cycles += FetchCycles(34179456U, 2, true);
        uint rrop = (uint)0;
        uint rrdest_1 = (uint)(rrop);
        ctx.N = (int)rrdest_1 < 0;
        ctx.Z = rrdest_1 == 0;
        ctx.R0 = (uint)(rrdest_1);
    uint rloadedlr_1 = (uint)ctx.R14;
        Scheduler.Cycles += JumpCycles(rloadedlr_1, (rloadedlr_1 & 1U) != 0);
        if ((rloadedlr_1 & 4294967294U) == rsavelr) goto L2;
        uint rrds = (uint)(rloadedlr_1 & 4294967294U);
        if (rrds == 34179472U) goto L34179472;
        if (rrds == 34179498U) goto L34179498;
        if (rrds == 34179500U) goto L34179500;
        if (rrds == 34179506U) goto L34179506;
        if ((rloadedlr_1 & 4294967294U) - 34179466U < 46U) throw Recomp.JumpError("FUN_02098988", (uint)34179470U, rloadedlr_1);
        uint rsavelr_2 = (uint)ctx.R14;
        Recomp.IndirectJump(ctx, (uint)rloadedlr_1);
        Recomp.TailJump(ctx, (uint)rsavelr_2, (uint)rsavelr);
        ctx.WriteCPSR(((ctx.CPSR & 4294967263U) | ((ctx.R14 & 1U) << 5)), 255);
        return;
    }
L34179472:
    Scheduler.Cycles += FetchCycles(34179456U, 8, true) + FetchCycles(34179488U, 3, true);
    Scheduler.Cycles += ReadWordCycles(34179508U);
    ctx.R1 = (uint)35288364U;
    ctx.R2 = Word((uint)(ctx.R1 + 20U));
    ctx.R1 = (uint)18U;
    ctx.R1 = (uint)(ctx.R1 << 4);
    uint rrn1_1 = (uint)ctx.R0;
    uint rrn2_1 = (uint)ctx.R1;
    uint rrres = (uint)(rrn1_1 * rrn2_1);
    ctx.R1 = (uint)(rrres);
    // R0 now holds the record address; for example, index 3 gives base + 864.
    ctx.R0 = (uint)(ctx.R2 + ctx.R1);
    ctx.R1 = Word((uint)(ctx.R0 + 104U));
    ctx.R1 = (uint)(ctx.R1 << 31);
    ctx.R1 = (uint)(ctx.R1 >> 31);
    uint rrdest_2 = (uint)(ctx.R1 - 1);
    ctx.Z = rrdest_2 == 0;
    if (!ctx.Z)
    {
        Scheduler.Cycles += JumpCycles(34179498U, true);
    }
    else
    {
        Scheduler.Cycles += FetchCycles(34179488U, 2, true);
        ctx.R1 = (uint)1U;
        Scheduler.Cycles += JumpCycles(34179500U, true);
    goto L34179500;
    }
L34179498:
    Scheduler.Cycles += FetchCycles(34179488U, 1, true);
    ctx.R1 = (uint)0;
L34179500:
    Scheduler.Cycles += FetchCycles(34179488U, 2, true);
    uint rrn1_2 = (uint)ctx.R1;
    uint rrn2_2 = (uint)0U;
    uint rrdest_3 = (uint)(rrn1_2 - rrn2_2);
    ctx.N = (int)rrdest_3 < 0;
    ctx.Z = rrdest_3 == 0;
    ctx.C = rrn1_2 >= rrn2_2;
    ctx.V = ((int)((rrn1_2 ^ rrn2_2) & (rrn1_2 ^ rrdest_3))) < 0;
    // A set bit keeps the record address in R0, and a clear bit replaces it with 0.
    if (!ctx.Z)
    {
        Scheduler.Cycles += JumpCycles(34179506U, true);
    }
    else
    {
        Scheduler.Cycles += FetchCycles(34179488U, 1, true);
        uint rrop = (uint)0;
        uint rrdest_4 = (uint)(rrop);
        ctx.N = (int)rrdest_4 < 0;
        ctx.Z = rrdest_4 == 0;
        ctx.R0 = (uint)(rrdest_4);
    }
    uint rloadedlr;
L34179506:
    do
    {
        Scheduler.Cycles += FetchCycles(34179488U, 1, true);
        rloadedlr = (uint)ctx.R14;
        Scheduler.Cycles += JumpCycles(rloadedlr, (rloadedlr & 1U) != 0);
        if ((rloadedlr & 4294967294U) == rsavelr) goto L2;
        uint rrds = (uint)(rloadedlr & 4294967294U);
        if (rrds == 34179472U) goto L34179472;
        if (rrds == 34179498U) goto L34179498;
        if (rrds == 34179500U) goto L34179500;
        if (rrds != 34179506U) break;
    }
    while (true);
    // Targets from 34179466 to 34179511 inside this routine without a label raise JumpError.
    if ((rloadedlr & 4294967294U) - 34179466U < 46U) throw Recomp.JumpError("FUN_02098988", (uint)34179506U, rloadedlr);
    uint rsavelr_1 = (uint)ctx.R14;
    Recomp.IndirectJump(ctx, (uint)rloadedlr);
    Recomp.TailJump(ctx, (uint)rsavelr_1, (uint)rsavelr);
L2:
    ctx.WriteCPSR(((ctx.CPSR & 4294967263U) | ((ctx.R14 & 1U) << 5)), 255);
}

}
}
#pragma warning restore CS0162, CS0164, CS8625
#endregion

}
