/*
 * Two emulated ARM routines that run against a shared register context (ctx), emulated memory and
 * a cycle counter in Scheduler. FUN_0203C2C8 packs its three arguments into a small stack array
 * and calls FUN_0203C204 with every selection bit set. FUN_0203C204 calls FUN_02026C94 with 3968
 * and splits the returned address into sixteen 248-byte slots. It then walks a zero-terminated
 * word list and fills a slot for each entry whose bit is set in the caller's mask. It passes the
 * resulting null-terminated pointer list to FUN_0205CA40 and maps the chosen position back to a
 * list index. Every call site has a numbered resume label, so an unwinding callee can re-enter at
 * that point.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {

// Original rip address: 33800708
public static void FUN_0203C204(RecompContext ctx) {
    // Labels and cycle calls use guest addresses written in decimal; for example, 33800708 is
    // 0x0203C204.
    Recomp.NoteEntry(33800708);
    // This is the caller's return address with the Thumb bit cleared. The epilogue compares the
    // popped PC with it to choose between a normal return and a jump elsewhere.
    uint _returnAddress = ctx.R14 & ~1U;
    // When a resume is pending, each TakePendingResume call tests one label address. The first
    // match jumps straight into the body, which skips the prologue and its stack adjustment.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(33800728)) { goto Resume_33800728; }
        if (Recomp.TakePendingResume(33800738)) { goto Resume_33800738; }
        if (Recomp.TakePendingResume(33800762)) { goto Resume_33800762; }
        if (Recomp.TakePendingResume(33800798)) { goto Resume_33800798; }
        if (Recomp.TakePendingResume(33800800)) { goto Resume_33800800; }
        if (Recomp.TakePendingResume(33800804)) { goto Resume_33800804; }
        if (Recomp.TakePendingResume(33800812)) { goto Resume_33800812; }
        if (Recomp.TakePendingResume(33800832)) { goto Resume_33800832; }
        if (Recomp.TakePendingResume(33800844)) { goto Resume_33800844; }
        if (Recomp.TakePendingResume(33800846)) { goto Resume_33800846; }
        if (Recomp.TakePendingResume(33800868)) { goto Resume_33800868; }
        if (Recomp.TakePendingResume(33800878)) { goto Resume_33800878; }
        if (Recomp.TakePendingResume(33800888)) { goto Resume_33800888; }
        if (Recomp.TakePendingResume(33800894)) { goto Resume_33800894; }
    }
    // Cycles are charged per block. Once they reach Scheduler.NextEvent, pending events run before
    // the block's instructions.
    Scheduler.Cycles += CPUTiming.FetchCycles(33800704, 10, true);
    Recomp.NoteBlock(ctx, 33800708);
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33800708); }
    uint _current_sp = ctx.R13;
    uint _sp = _current_sp - 20;
    Memory.Write32(_sp, ctx.R4);
    Memory.Write32(_sp + 4, ctx.R5);
    Memory.Write32(_sp + 8, ctx.R6);
    Memory.Write32(_sp + 12, ctx.R7);
    Memory.Write32(_sp + 16, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 5, true);
    ctx.R13 = _current_sp - 20;
    // The frame is laid out as follows. SP+0 holds a stack argument for FUN_020258D4, and
    // SP+4/8/12 hold the incoming R1/R2/R3. SP+16 and SP+20 are per-entry temporaries, and SP+24
    // holds the block address. SP+28 and SP+92 are sixteen-word tables of slot halves, SP+156
    // holds sixteen list indices, and SP+220 holds the pointer list for FUN_0205CA40.
    ctx.R13 = ctx.R13 - 284;
    {
        // R7 keeps the incoming R0, the base of a word list that is scanned up to its first zero
        // word.
        uint _v = ctx.R0 + 0;
        ctx.V = ((ctx.R0 ^ _v) & (0 ^ _v) & (1 << 31)) != 0;
        ctx.R7 = _v;
    }
    // 62 << 6 = 3968, which is exactly sixteen slots of 248 bytes. That value is the argument to
    // FUN_02026C94.
    ctx.R0 = 62;
    {
        uint _v = ctx.R0 << 6;
        ctx.N = (int)(_v) < 0;
        ctx.Z = _v == 0;
        ctx.C = (ctx.R0 & 67108864) != 0U;
        ctx.R0 = _v;
    }
    // These arguments are spilled because the calls below clobber R1–R3. SP+4 is the mask that
    // selects list entries, SP+12 is the mask that chooses between FUN_020624A8 and FUN_02062454,
    // and SP+8 is forwarded to FUN_0205CA40.
    Memory.Write32(ctx.R13 + 4, ctx.R1);
    Memory.Write32(ctx.R13 + 8, ctx.R2);
    Memory.Write32(ctx.R13 + 12, ctx.R3);
    Scheduler.Cycles += CPUTiming.JumpCycles(33713300, true);
    // The link register gets the resume address with bit 0 set, so the callee returns in Thumb
    // state; the same pattern precedes every call here.
    ctx.R14 = 33800729;
    Recomp.PushActiveCall(33800728);
    Funcs.FUN_02026C94(ctx); // 02026C94
    Recomp.PopActiveCall();
    // If the callee is unwinding and this frame is not the resume target, the routine returns at
    // once so the unwind continues outward.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33800728)) { return; }
    Resume_33800728:
    Scheduler.Cycles += CPUTiming.FetchCycles(33800704, 4, true) + CPUTiming.FetchCycles(33800736, 1, true);
    // The block address is kept at SP+24 for FUN_02026CE8 at the end. R5 walks the block and R4
    // counts slots.
    Memory.Write32(ctx.R13 + 24, ctx.R0);
    ctx.R5 = ctx.R0;
    ctx.R4 = 0;
    ctx.R2 = ctx.R13 + 92;
    ctx.R0 = ctx.R13 + 28;
    Resume_33800738:
    Scheduler.Cycles += CPUTiming.FetchCycles(33800736, 9, true);
    Recomp.NoteBlock(ctx, 33800738);
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33800738); }
    // Slot i gets its base stored at SP+92[i] and base+124 stored at SP+28[i]. R5 advances by 248,
    // so slot 1 starts at block+248 and its second half at block+372.
    ctx.R1 = ctx.R5;
    ctx.R3 = ctx.R4 << 2;
    ctx.R1 = ctx.R1 + 124;
    Memory.Write32(ctx.R2 + ctx.R3, ctx.R5);
    ctx.R4 = ctx.R4 + 1;
    ctx.R5 = ctx.R5 + 248;
    Memory.Write32(ctx.R0 + ctx.R3, ctx.R1);
    {
        // This is a signed compare of R4 with 16, where N != V means R4 < 16. The loop therefore
        // runs for R4 = 0..15 and ends with R5 at block+3968.
        uint _v = ctx.R4 - 16;
        ctx.N = (int)(_v) < 0;
        ctx.V = ((ctx.R4 ^ 16) & (ctx.R4 ^ _v) & (1 << 31)) != 0;
    }
    if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33800738, true);
        goto Resume_33800738;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33800736, 3, true);
    // From here R5 indexes the input list and R4 counts filled slots; control enters at the list
    // test at Resume_33800846.
    ctx.R5 = 0;
    ctx.R4 = 0;
    Scheduler.Cycles += CPUTiming.JumpCycles(33800846, true);
    goto Resume_33800846;
    Resume_33800762:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33800736, 3, true) + CPUTiming.FetchCycles(33800768, 2, true);
    Recomp.NoteBlock(ctx, 33800762);
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33800762); }
    // Bit R5 of the SP+4 mask decides whether list entry R5 is used; for example, entry 3 tests 1
    // << 3 = 8.
    ctx.R3 = 1;
    ctx.R3 = Shifter.LSL(ctx.R3, ctx.R5 & 0xFF);
    ctx.R0 = Loads.Word(ctx.R13 + 4);
    {
        uint _v = ctx.R0 & ctx.R3;
        ctx.Z = _v == 0;
    }
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33800844, true);
        goto Resume_33800844;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33800768, 11, true);
    // R6 = R4*4 indexes all four stack tables for this slot. It is expected to survive the calls
    // below because R6 is preserved across calls under the ARM calling convention.
    ctx.R6 = ctx.R4 << 2;
    ctx.R0 = ctx.R13 + 92;
    ctx.R1 = Loads.Word(ctx.R0 + ctx.R6);
    ctx.R0 = 0;
    Memory.Write32(ctx.R13 + 20, ctx.R1);
    {
        uint _v = ctx.R1 + 122;
        ctx.C = _v < ctx.R1;
        ctx.V = ((ctx.R1 ^ _v) & (122 ^ _v) & (1 << 31)) != 0;
        ctx.R1 = _v;
    }
    // A zero halfword is written at slot+122, the last halfword of the slot's first 124-byte half.
    Memory.Write16(ctx.R1, (ushort)ctx.R0);
    // Bit R5 of the SP+12 mask picks the callee for the list word in R0, which is loaded from R7
    // plus R2, still R5*4 from the list test. A set bit calls FUN_020624A8 and a clear bit calls
    // FUN_02062454.
    ctx.R0 = Loads.Word(ctx.R13 + 12);
    {
        uint _v = ctx.R0 & ctx.R3;
        ctx.N = (int)(_v) < 0;
        ctx.Z = _v == 0;
    }
    ctx.R0 = Loads.Word(ctx.R7 + ctx.R2);
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33800800, true);
        goto Resume_33800800;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33800768, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33957032, true);
    ctx.R14 = 33800799;
    Recomp.PushActiveCall(33800798);
    Funcs.FUN_020624A8(ctx); // 020624A8
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33800798)) { return; }
    Resume_33800798:
    Scheduler.Cycles += CPUTiming.FetchCycles(33800768, 1, true);
    // Both branches meet at Resume_33800804, which calls FUN_0206F4FC with the chosen callee's R0,
    // the first half in R1 and 61 in R2.
    Scheduler.Cycles += CPUTiming.JumpCycles(33800804, true);
    goto Resume_33800804;
    Resume_33800800:
    Scheduler.Cycles += CPUTiming.FetchCycles(33800800, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33956948, true);
    ctx.R14 = 33800805;
    Recomp.PushActiveCall(33800804);
    Funcs.FUN_02062454(ctx); // 02062454
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33800804)) { return; }
    Resume_33800804:
    Scheduler.Cycles += CPUTiming.FetchCycles(33800800, 4, true);
    ctx.R1 = Loads.Word(ctx.R13 + 20);
    ctx.R2 = 61;
    {
        uint _v = ctx.R2;
        ctx.N = (int)(_v) < 0;
        ctx.Z = _v == 0;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(34010364, true);
    ctx.R14 = 33800813;
    Recomp.PushActiveCall(33800812);
    Funcs.FUN_0206F4FC(ctx); // 0206F4FC
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33800812)) { return; }
    Resume_33800812:
    Scheduler.Cycles += CPUTiming.FetchCycles(33800800, 10, true);
    // FUN_020258D4 gets R0 = 0, R1 = the slot's second half, R2 = its first half, R3 = 61, and a
    // fifth argument of 0 at SP+0.
    ctx.R0 = ctx.R13 + 28;
    ctx.R0 = Loads.Word(ctx.R0 + ctx.R6);
    ctx.R2 = Loads.Word(ctx.R13 + 20);
    Memory.Write32(ctx.R13 + 16, ctx.R0);
    ctx.R1 = Loads.Word(ctx.R13 + 16);
    ctx.R0 = 0;
    ctx.R3 = 61;
    {
        uint _v = ctx.R3;
        ctx.N = (int)(_v) < 0;
        ctx.Z = _v == 0;
    }
    Memory.Write32(ctx.R13, ctx.R0);
    Scheduler.Cycles += CPUTiming.JumpCycles(33708244, true);
    ctx.R14 = 33800833;
    Recomp.PushActiveCall(33800832);
    Funcs.FUN_020258D4(ctx); // 020258D4
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33800832)) { return; }
    Resume_33800832:
    Scheduler.Cycles += CPUTiming.FetchCycles(33800832, 6, true);
    // The second half goes into the pointer list at SP+220[R4], and list index R5 goes to
    // SP+156[R4], so a result position can later be mapped back to an input index.
    ctx.R1 = Loads.Word(ctx.R13 + 16);
    ctx.R0 = ctx.R13 + 220;
    Memory.Write32(ctx.R0 + ctx.R6, ctx.R1);
    ctx.R0 = ctx.R13 + 156;
    Memory.Write32(ctx.R0 + ctx.R6, ctx.R5);
    ctx.R4 = ctx.R4 + 1;
    Resume_33800844:
    Scheduler.Cycles += CPUTiming.FetchCycles(33800832, 1, true);
    ctx.R5 = ctx.R5 + 1;
    Resume_33800846:
    Scheduler.Cycles += CPUTiming.FetchCycles(33800832, 4, true);
    // A zero word at R7 + R5*4 ends the walk; any other word loops to Resume_33800762. If the
    // first word is zero, nothing is selected and R4 stays 0.
    ctx.R2 = ctx.R5 << 2;
    ctx.R0 = Loads.Word(ctx.R7 + ctx.R2);
    {
        uint _v = ctx.R0 - 0;
        ctx.Z = _v == 0;
        ctx.C = ctx.R0 >= 0;
        ctx.V = ((ctx.R0 ^ 0) & (ctx.R0 ^ _v) & (1 << 31)) != 0;
    }
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33800762, true);
        goto Resume_33800762;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33800832, 5, true) + CPUTiming.FetchCycles(33800864, 2, true);
    // The pointer list is terminated with a zero word after the R4 filled entries. FUN_0205CA40
    // then receives R0 = that list and R1 = the third incoming argument.
    ctx.R2 = 0;
    {
        uint _v = ctx.R4 << 2;
        ctx.N = (int)(_v) < 0;
        ctx.Z = _v == 0;
        ctx.C = (ctx.R4 & 1073741824) != 0U;
        ctx.R1 = _v;
    }
    ctx.R0 = ctx.R13 + 220;
    Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
    ctx.R1 = Loads.Word(ctx.R13 + 8);
    Scheduler.Cycles += CPUTiming.JumpCycles(33933888, true);
    ctx.R14 = 33800869;
    Recomp.PushActiveCall(33800868);
    Funcs.FUN_0205CA40(ctx); // 0205CA40
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33800868)) { return; }
    Resume_33800868:
    Scheduler.Cycles += CPUTiming.FetchCycles(33800864, 5, true);
    {
        uint _v = ctx.R0 + 0;
        ctx.N = (int)(_v) < 0;
        ctx.Z = _v == 0;
        ctx.C = _v < ctx.R0;
        ctx.V = ((ctx.R0 ^ _v) & (0 ^ _v) & (1 << 31)) != 0;
        ctx.R4 = _v;
    }
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33800900);
    // The word at offset 36 from a fixed address, fetched through a literal load, is the argument
    // to FUN_0203C118; R4 holds the FUN_0205CA40 result meanwhile.
    ctx.R0 = 34741492;
    ctx.R0 = Loads.Word(ctx.R0 + 36);
    Scheduler.Cycles += CPUTiming.JumpCycles(33800472, true);
    ctx.R14 = 33800879;
    Recomp.PushActiveCall(33800878);
    Funcs.FUN_0203C118(ctx); // 0203C118
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33800878)) { return; }
    Resume_33800878:
    Scheduler.Cycles += CPUTiming.FetchCycles(33800864, 2, true);
    {
        // A negative result skips the mapping and is returned as is. A result k >= 0 is replaced
        // by SP+156[k]; for example, if entries 0 and 2 were selected, k = 1 returns index 2.
        uint _v = ctx.R4 - 0;
        ctx.N = (int)(_v) < 0;
        ctx.Z = _v == 0;
        ctx.C = ctx.R4 >= 0;
        ctx.V = ((ctx.R4 ^ 0) & (ctx.R4 ^ _v) & (1 << 31)) != 0;
    }
    if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33800888, true);
        goto Resume_33800888;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33800864, 3, true);
    {
        uint _v = ctx.R4 << 2;
        ctx.N = (int)(_v) < 0;
        ctx.Z = _v == 0;
        ctx.C = (ctx.R4 & 1073741824) != 0U;
        ctx.R1 = _v;
    }
    ctx.R0 = ctx.R13 + 156;
    ctx.R4 = Loads.Word(ctx.R0 + ctx.R1);
    Resume_33800888:
    Scheduler.Cycles += CPUTiming.FetchCycles(33800864, 3, true);
    // On both paths, the block address saved at SP+24 is passed to FUN_02026CE8 before returning.
    ctx.R0 = Loads.Word(ctx.R13 + 24);
    Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
    ctx.R14 = 33800895;
    Recomp.PushActiveCall(33800894);
    Funcs.FUN_02026CE8(ctx); // 02026CE8
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33800894)) { return; }
    Resume_33800894:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33800864, 1, true) + CPUTiming.FetchCycles(33800896, 2, true);
    {
        // The mapped index or negative value moves from R4 into R0 as the return value.
        uint _v = ctx.R4 + 0;
        ctx.N = (int)(_v) < 0;
        ctx.Z = _v == 0;
        ctx.C = _v < ctx.R4;
        ctx.V = ((ctx.R4 ^ _v) & (0 ^ _v) & (1 << 31)) != 0;
        ctx.R0 = _v;
    }
    // This releases the 284-byte area, restores R4–R7 and pops the saved LR as the new PC, undoing
    // the prologue.
    ctx.R13 = ctx.R13 + 284;
    uint _pop_sp = ctx.R13;
    ctx.R4 = Memory.Read32(_pop_sp);
    ctx.R5 = Memory.Read32(_pop_sp + 4);
    ctx.R6 = Memory.Read32(_pop_sp + 8);
    ctx.R7 = Memory.Read32(_pop_sp + 12);
    uint _pc = Memory.Read32(_pop_sp + 16);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_sp, 5, false);
    ctx.R13 = _pop_sp + 20;
    Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0U);
    // A popped PC other than the entry return address is handled in one of three ways. A label
    // inside this routine is reached through the switch, any other target within the routine's
    // span raises JumpError, and an outside address goes to IndirectJump and TailJump.
    if ((_pc & ~1U) != _returnAddress) {
        uint toAddress = _pc & ~1U;
        switch (toAddress) {
            case 33800738: goto Resume_33800738;
            case 33800762: goto Resume_33800762;
            case 33800800: goto Resume_33800800;
            case 33800804: goto Resume_33800804;
            case 33800844: goto Resume_33800844;
            case 33800846: goto Resume_33800846;
            case 33800888: goto Resume_33800888;
        }
        // Because the subtraction is unsigned, this one test covers 33800710 through 33800903;
        // lower addresses wrap to large values and fall outside.
        if (toAddress - 33800710 < 194) {
            throw Recomp.JumpError("FUN_0203C204", 33800898, _pc);
        }
        var _retLR = ctx.R14;
        Recomp.IndirectJump(ctx, _pc);
        Recomp.TailJump(ctx, _retLR, _returnAddress);
    }
    // CPSR bit 5 is the Thumb bit, and it is taken from bit 0 of the return address.
    ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | (_pc & 1) << 5, 255);
}

// Original rip address: 33800904
public static void FUN_0203C2C8(RecompContext ctx) {
    Recomp.NoteEntry(33800904);
    uint _returnAddress = ctx.R14 & ~1U;
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(33800924)) { goto Resume_33800924; }
        if (Recomp.TakePendingResume(33800944)) { goto Resume_33800944; }
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33800896, 10, true);
    Recomp.NoteBlock(ctx, 33800904);
    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33800904); }
    uint _current_sp = ctx.R13;
    // The prologue pushes R3–R7 and LR (24 bytes). It also reserves 16 bytes at SP, used below as
    // a four-word array.
    uint _sp = _current_sp - 24;
    Memory.Write32(_sp, ctx.R3);
    Memory.Write32(_sp + 4, ctx.R4);
    Memory.Write32(_sp + 8, ctx.R5);
    Memory.Write32(_sp + 12, ctx.R6);
    Memory.Write32(_sp + 16, ctx.R7);
    Memory.Write32(_sp + 20, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, true);
    ctx.R13 = _current_sp - 24;
    ctx.R13 = ctx.R13 - 16;
    // The incoming R0–R2 are kept in R5–R7. FUN_02019D10 is then called with R0 = the 16-byte area
    // and R1 = 16.
    ctx.R5 = ctx.R0;
    ctx.R6 = ctx.R1;
    ctx.R0 = ctx.R13;
    ctx.R4 = 16;
    ctx.R1 = 16;
    {
        uint _v = ctx.R2 + 0;
        ctx.N = (int)(_v) < 0;
        ctx.Z = _v == 0;
        ctx.C = _v < ctx.R2;
        ctx.V = ((ctx.R2 ^ _v) & (0 ^ _v) & (1 << 31)) != 0;
        ctx.R7 = _v;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(33660176, true);
    ctx.R14 = 33800925;
    Recomp.PushActiveCall(33800924);
    Funcs.FUN_02019D10(ctx); // 02019D10
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33800924)) { return; }
    Resume_33800924:
    Scheduler.Cycles += CPUTiming.FetchCycles(33800896, 2, true) + CPUTiming.FetchCycles(33800928, 8, true);
    // This relies on R4 still holding 16 after the call, so 16 - 17 wraps to 0xFFFFFFFF, the
    // all-ones selection mask passed as R1.
    ctx.R4 = ctx.R4 - 17;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33800948);
    // R3 = 65535 sets bits 0–15 of the callee-choice mask, so every selected entry takes the
    // FUN_020624A8 path. R2 = 1 is the value FUN_0203C204 forwards to FUN_0205CA40.
    ctx.R3 = 65535;
    ctx.R0 = ctx.R13;
    {
        uint _v = ctx.R4 + 0;
        ctx.C = _v < ctx.R4;
        ctx.V = ((ctx.R4 ^ _v) & (0 ^ _v) & (1 << 31)) != 0;
        ctx.R1 = _v;
    }
    {
        uint _v = 0 + 1;
        ctx.N = (int)(_v) < 0;
        ctx.Z = _v == 0;
        ctx.R2 = _v;
    }
    // The three arguments become list words 0–2. FUN_0203C204 stops at the first zero word, so a
    // zero first argument gives an empty list.
    Memory.Write32(ctx.R13, ctx.R5);
    Memory.Write32(ctx.R13 + 4, ctx.R6);
    Memory.Write32(ctx.R13 + 8, ctx.R7);
    Scheduler.Cycles += CPUTiming.JumpCycles(33800708, true);
    ctx.R14 = 33800945;
    Recomp.PushActiveCall(33800944);
    Funcs.FUN_0203C204(ctx); // 0203C204
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33800944)) { return; }
    Resume_33800944:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33800928, 2, true);
    // R0 from FUN_0203C204 passes through unchanged as this routine's result while the frame is
    // released and R3–R7 and the return PC are popped.
    ctx.R13 = ctx.R13 + 16;
    uint _pop_sp = ctx.R13;
    ctx.R3 = Memory.Read32(_pop_sp);
    ctx.R4 = Memory.Read32(_pop_sp + 4);
    ctx.R5 = Memory.Read32(_pop_sp + 8);
    ctx.R6 = Memory.Read32(_pop_sp + 12);
    ctx.R7 = Memory.Read32(_pop_sp + 16);
    uint _pc = Memory.Read32(_pop_sp + 20);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_sp, 6, false);
    ctx.R13 = _pop_sp + 24;
    Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0U);
    if ((_pc & ~1U) != _returnAddress) {
        // This is the same unsigned range test, here covering 33800906 through 33800951.
        if ((_pc & ~1U) - 33800906 < 46) {
            throw Recomp.JumpError("FUN_0203C2C8", 33800946, _pc);
        }
        var _retLR = ctx.R14;
        Recomp.IndirectJump(ctx, _pc);
        Recomp.TailJump(ctx, _retLR, _returnAddress);
    }
    ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | (_pc & 1) << 5, 255);
}

        }
    }
}
