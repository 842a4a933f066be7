/*
 * Emulates a Thumb routine that looks up a 16-bit key in a table of ten 28-byte records at
 * 0x0219F094 and returns a pointer to the matching record's payload at offset 4. If the input's
 * byte at offset 8 equals 4, it returns 0x0219F822 at once. On a miss, it increments the halfword
 * count at offset 2 of every occupied record and picks a victim record. It then fills that
 * record's payload through a chain of calls on 0x0219F1B0 and stores the key. Control runs through
 * a switch over block addresses, with Call and Return modelling the link register and the pushed
 * R3–R7/LR frame while charging cycles to the Scheduler.
 */
using System;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using M = NTRModern.ARM9.Memory;
using RecompContext = LibRecomp.RecompContext;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs { public static partial class Original {
public static void FUN_020750A0( RecompContext ctx ) { Recomp.NoteEntry(0x020750A0u);
// Bit 0 (the Thumb marker) is cleared so Return can compare the popped PC against this plain
// address.
uint returnAddress = ctx.R14 & ~1u;

// Runs pending scheduler events whenever the cycle count has reached the next event, before the
// block's own work.
void EnterBlock(uint address) { Recomp.NoteBlock(ctx, address); if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, address); } }
void Jump(uint target) { Scheduler.Cycles += CPUTiming.JumpCycles(target, true); }
uint AddFlags(uint a, uint b) { uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; return r; }
// C follows ARM borrow rules. For example, SubFlags(3, 4) gives 0xFFFFFFFF with N set, Z clear, C
// clear and V clear.
uint SubFlags(uint a, uint b) { uint r = a - b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; return r; }
// N differing from V means a is below b as signed values. For SignedLess(0xFFFFFFFF, 0x7FFF), r is
// 0xFFFF8000, so N is 1 and V is 0, and the result is true (−1 < 32767).
bool SignedLess(uint a, uint b) { uint r = a - b; ctx.N = (int)r < 0; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; return ctx.N != ctx.V; }
bool Call(uint callee, uint site, Action<RecompContext> function) {
    Jump(callee);
    // LR gets the site with bit 0 set, so the callee returns in Thumb state.
    ctx.R14 = site | 1u;
    Recomp.PushActiveCall(site);
    function(ctx);
    Recomp.PopActiveCall();
    // A false result means an unwind is passing through and cannot resume here, so the caller must
    // leave at once.
    return !Recomp.IsUnwinding || Recomp.TryResumeAt(site);
}
uint Return(uint site) {
    uint sp = ctx.R13;
    // Pops the frame pushed at entry, in the same order: R3–R7, then the saved LR as the new PC.
    ctx.R3 = M.Read32(sp);
    ctx.R4 = M.Read32(sp + 4u);
    ctx.R5 = M.Read32(sp + 8u);
    ctx.R6 = M.Read32(sp + 12u);
    ctx.R7 = M.Read32(sp + 16u);
    uint pc = M.Read32(sp + 20u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
    ctx.R13 = sp + 24u;
    Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0u);
    uint target = pc & ~1u;
    if (target != returnAddress) {
        // A popped PC that lands on one of these block starts is handed back to the dispatch loop
        // instead of leaving.
        if (target is 0x020750ACu or 0x020750B6u or 0x020750CCu or 0x020750CEu or 0x020750E2u or 0x020750FCu or 0x02075106u or 0x0207510Cu or 0x02075134u or 0x02075152u) { return target; }
        // Any other target inside this routine's range, 0x020750A2 up to 230 bytes on, has no
        // block to resume and is raised as an error.
        if (target - 0x020750A2u < 230u) { throw Recomp.JumpError("FUN_020750A0", site, pc); }
        uint lr = ctx.R14;
        Recomp.IndirectJump(ctx, pc);
        Recomp.TailJump(ctx, lr, returnAddress);
    }
    // The Thumb bit follows bit 0 of the return address, matching the |1 set by Call.
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 255);
    // Zero tells the dispatch loop that the routine has returned.
    return 0u;
}

uint block = 0x020750A0u;
// After an unwind, execution restarts at the first listed call-return or block address that still
// has a resume pending, not at the entry.
if (Recomp.HasPendingResume) {
    ReadOnlySpan<uint> resumePoints = [ 0x020750ACu, 0x020750B6u, 0x020750CCu, 0x020750CEu, 0x020750E2u, 0x020750FCu, 0x02075106u, 0x0207510Cu, 0x02075124u, 0x02075134u, 0x0207513Eu, 0x02075144u, 0x02075152u, 0x0207515Cu ];
    foreach (uint point in resumePoints) { if (Recomp.TakePendingResume(point)) { block = point; break; } }
}

// Each case sets the next block and breaks back to the switch. A Return result of 0 is the only
// way out besides a failed Call.
while (true) {
    switch (block) {
    case 0x020750A0u: {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020750A0u, 4, true);
        EnterBlock(0x020750A0u);
        uint sp = ctx.R13 - 24u;
        M.Write32(sp, ctx.R3);
        M.Write32(sp + 4u, ctx.R4);
        M.Write32(sp + 8u, ctx.R5);
        M.Write32(sp + 12u, ctx.R6);
        M.Write32(sp + 16u, ctx.R7);
        M.Write32(sp + 20u, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
        ctx.R13 = sp;
        // R0 points at the input record; its byte at offset 8 selects the early-return path when
        // it equals 4.
        ctx.R1 = M.Read8(ctx.R0 + 8u);
        SubFlags(ctx.R1, 4u);
        if (!ctx.Z) { Jump(0x020750ACu); block = 0x020750ACu; break; }
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020750A0u, 2, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02075170u);
        ctx.R0 = 0x0219F822u;
        block = Return(0x020750AAu);
        if (block == 0u) { return; }
        break;
    }
    case 0x020750ACu: {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020750A0u, 5, true);
        // R6 holds the key, the input's first halfword, for the rest of the routine. R4 is the
        // table base and R2 the 28-byte stride.
        ctx.R6 = Halfword(ctx.R0);
        ctx.R5 = 0u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02075174u);
        ctx.R4 = 0x0219F094u;
        ctx.R2 = 28u;
        Jump(0x020750CEu);
        block = 0x020750CEu;
        break;
    }
    case 0x020750B6u: {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020750A0u, 5, true) + CPUTiming.FetchCycles(0x020750C0u, 1, true);
        EnterBlock(0x020750B6u);
        ctx.R1 = ctx.R5;
        // R1 is the byte offset of record R5, for example 3 × 28 = 84.
        ctx.R1 = ctx.R2 * ctx.R1;
        ctx.R3 = Halfword(ctx.R4 + ctx.R1);
        ctx.R0 = ctx.R4 + ctx.R1;
        ctx.Z = ctx.R6 == ctx.R3;
        if (!ctx.Z) { Jump(0x020750CCu); block = 0x020750CCu; break; }
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020750C0u, 5, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02075178u);
        ctx.R2 = 0x0219F096u;
        ctx.R3 = 0u;
        // 0x0219F096 + R1 is the matching record's offset-2 count, which a hit resets to zero
        // before returning record + 4.
        M.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R3);
        ctx.R0 = AddFlags(ctx.R0, 4u);
        block = Return(0x020750CAu);
        if (block == 0u) { return; }
        break;
    }
    case 0x020750CCu: {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020750C0u, 1, true);
        ctx.R5 = ctx.R5 + 1u;
        block = 0x020750CEu;
        break;
    }
    case 0x020750CEu: {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020750C0u, 2, true);
        // Loops over records 0 to 9. Falling through means no record holds the key.
        if (SignedLess(ctx.R5, 10u)) { Jump(0x020750B6u); block = 0x020750B6u; break; }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020750C0u, 7, true) + CPUTiming.FetchCycles(0x020750E0u, 1, true);
        ctx.R3 = 0u;
        // R3 becomes 0xFFFFFFFF (−1, the best score so far and the initial chosen index in [SP]).
        // R0, R12 and R7 become 0x7FFF, and R5 becomes 0xFFFF, the empty-key marker.
        ctx.R3 = ~ctx.R3;
        ctx.R0 = ctx.R3 >> 17;
        M.Write32(ctx.R13, ctx.R3);
        ctx.R2 = 0u;
        ctx.R12 = ctx.R0;
        ctx.R7 = ctx.R0;
        ctx.R5 = ctx.R3 >> 16;
        block = 0x020750E2u;
        break;
    }
    case 0x020750E2u: {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020750E0u, 8, true);
        EnterBlock(0x020750E2u);
        ctx.R0 = 28u;
        ctx.R1 = ctx.R2;
        ctx.R1 = ctx.R0 * ctx.R1;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02075174u);
        ctx.R0 = 0x0219F094u;
        ctx.R4 = ctx.R0 + ctx.R1;
        ctx.R0 = Halfword(ctx.R0 + ctx.R1);
        // A key of 0xFFFF marks an empty record, which is scored as 0x7FFF. Only the first empty
        // record wins, because later ones no longer beat R3.
        ctx.Z = ctx.R0 == ctx.R5;
        if (!ctx.Z) { Jump(0x020750FCu); block = 0x020750FCu; break; }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020750E0u, 2, true);
        if (!SignedLess(ctx.R3, ctx.R7)) { Jump(0x0207510Cu); block = 0x0207510Cu; break; }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020750E0u, 3, true);
        M.Write32(ctx.R13, ctx.R2);
        ctx.R3 = ctx.R12;
        Jump(0x0207510Cu);
        block = 0x0207510Cu;
        break;
    }
    case 0x020750FCu: {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020750E0u, 2, true) + CPUTiming.FetchCycles(0x02075100u, 1, true);
        ctx.R0 = Halfword(ctx.R4 + 2u);
        // An occupied record is chosen when its count is strictly larger, so ties keep the earlier
        // index. Its count is compared before being incremented.
        if (!SignedLess(ctx.R3, ctx.R0)) {
            Jump(0x02075106u);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075100u, 2, true);
            M.Write32(ctx.R13, ctx.R2);
            ctx.R3 = ctx.R0;
        }
        block = 0x02075106u;
        break;
    }
    case 0x02075106u: {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02075100u, 3, true);
        ctx.R0 = Halfword(ctx.R4 + 2u);
        ctx.R0 = ctx.R0 + 1u;
        // Every occupied record's count grows by one on each miss.
        M.Write16(ctx.R4 + 2u, (ushort)ctx.R0);
        block = 0x0207510Cu;
        break;
    }
    case 0x0207510Cu: {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02075100u, 3, true);
        ctx.R2 = ctx.R2 + 1u;
        if (SignedLess(ctx.R2, 10u)) { Jump(0x020750E2u); block = 0x020750E2u; break; }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02075100u, 7, true) + CPUTiming.FetchCycles(0x02075120u, 2, true);
        // [SP] now holds the chosen index, and R4 becomes the chosen record's address and survives
        // the calls below.
        ctx.R0 = Word(ctx.R13);
        ctx.R1 = 28u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207517Cu);
        ctx.R5 = 0x0219F1B0u;
        ctx.R1 = ctx.R0 * ctx.R1;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02075174u);
        ctx.R2 = 0x0219F094u;
        ctx.R0 = ctx.R5;
        ctx.R4 = AddFlags(ctx.R2, ctx.R1);
        if (!Call(0x0202E088u, 0x02075124u, Funcs.FUN_0202E088)) { return; }
        block = 0x02075124u;
        break;
    }
    case 0x02075124u: {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02075120u, 2, true);
        // When FUN_0202E088 returns zero, FUN_0202D894 is called first with 0x0219F1B0, the word
        // at 0x0219F1AC and zero.
        ctx.Z = ctx.R0 == 0u;
        if (!ctx.Z) { Jump(0x02075134u); block = 0x02075134u; break; }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02075120u, 6, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02075180u);
        ctx.R1 = 0x0219F194u;
        ctx.R0 = AddFlags(ctx.R5, 0u);
        ctx.R1 = Word(ctx.R1 + 24u);
        ctx.R2 = 0u;
        // These match the flags that moving zero into R2 leaves.
        ctx.N = false;
        ctx.Z = true;
        if (!Call(0x0202D894u, 0x02075134u, Funcs.FUN_0202D894)) { return; }
        block = 0x02075134u;
        break;
    }
    case 0x02075134u: {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02075120u, 5, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207517Cu);
        ctx.R5 = 0x0219F1B0u;
        ctx.R1 = ctx.R6;
        ctx.R0 = AddFlags(ctx.R5, 0u);
        if (!Call(0x0202E128u, 0x0207513Eu, Funcs.FUN_0202E128)) { return; }
        block = 0x0207513Eu;
        break;
    }
    case 0x0207513Eu: {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02075120u, 1, true) + CPUTiming.FetchCycles(0x02075140u, 2, true);
        ctx.R0 = AddFlags(ctx.R5, 0u);
        if (!Call(0x0202E0ACu, 0x02075144u, Funcs.FUN_0202E0AC)) { return; }
        block = 0x02075144u;
        break;
    }
    case 0x02075144u: {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02075140u, 6, true);
        // R5 is the value from FUN_0202E0AC minus the key, capped below by the signed limit at
        // 0x021033EC. For example, 40 with a limit of 24 becomes 24.
        ctx.R5 = ctx.R0 - ctx.R6;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02075184u);
        ctx.R0 = 0x021033E4u;
        ctx.R1 = Word(ctx.R0 + 8u);
        ctx.R0 = Word(ctx.R0 + 8u);
        if (SignedLess(ctx.R5, ctx.R0)) {
            Jump(0x02075152u);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075140u, 1, true);
            ctx.R5 = ctx.R1;
        }
        block = 0x02075152u;
        break;
    }
    case 0x02075152u: {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02075140u, 5, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207517Cu);
        ctx.R0 = 0x0219F1B0u;
        ctx.R1 = ctx.R4 + 4u;
        // Passes the capped length minus one, with the record's payload at R4 + 4 as the
        // destination argument.
        ctx.R2 = SubFlags(ctx.R5, 1u);
        if (!Call(0x0202E19Cu, 0x0207515Cu, Funcs.FUN_0202E19C)) { return; }
        block = 0x0207515Cu;
        break;
    }
    case 0x0207515Cu: {
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02075140u, 2, true) + CPUTiming.FetchCycles(0x02075160u, 7, true);
        ctx.R0 = 1u;
        // Rounds R5 down to even. With R5 = 7, the halfword cleared is at R4 + 8.
        ctx.R5 = ctx.R5 & ~ctx.R0;
        ctx.R1 = 0u;
        ctx.R0 = ctx.R4 + ctx.R5;
        M.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
        // Resets the chosen record's count and writes the key, so later lookups hit this record.
        M.Write16(ctx.R4 + 2u, (ushort)ctx.R1);
        M.Write16(ctx.R4, (ushort)ctx.R6);
        ctx.R0 = AddFlags(ctx.R4, 4u);
        block = Return(0x0207516Cu);
        if (block == 0u) { return; }
        break;
    }
    }
}
} } }
