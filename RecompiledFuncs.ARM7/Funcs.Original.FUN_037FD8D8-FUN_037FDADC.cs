/*
 * Each routine runs one guest-code function against the shared RecompContext registers and charges
 * Scheduler.Cycles per block. When the cycle count reaches Scheduler.NextEvent, pending events
 * run. Each routine keeps its entry return address in pre and ends with a jump through R14 or R12.
 * A target equal to pre returns to the C# caller, a target just past the routine's entry throws a
 * jump error, and any other target goes through IndirectJump and TailJump. Routines that call
 * others bracket each call with PushActiveCall and PopActiveCall; when unwinding, they either stop
 * or resume at the matching R_on_ label, and TakePendingResume at entry jumps straight to such a
 * label.
 */
using System;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
#region 37FD8D8
/// <summary>
/// Fills a record whose address is a literal word. R0 goes to +0x50 and four words from R12..R12+12
/// go to +4..+0x10. R4–R11 go to +0x14..+0x30, zero goes to +0x48, and three words from the block
/// at R12+16 go to +0, +0x34 and +0x40. It then switches to the record's first word as status to
/// capture that mode's R13 and R14, and restores the entry CPSR.
/// </summary>
public static void FUN_037FD8D8(RecompContext ctx)
{
    Recomp.NoteEntry(0x037FD8D8);
    // Bit 0 is cleared so ARM and Thumb forms of the same return address compare equal at the
    // exit.
    uint pre = ctx.R14 & ~1u;
    // The whole first block is charged up front, and pending events may run before any guest state
    // changes.
    Scheduler.Cycles += 80;
    Recomp.NoteBlock(ctx, 0x037FD8D8);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x037FD8D8);
    ctx.R1 = Loads.Word(0x037FD8D8 + 4 + 120);
    Memory.Write32(ctx.R1 + 0x50, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R12);
    Memory.Write32(ctx.R1 + 0x4, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R12 + 4);
    Memory.Write32(ctx.R1 + 0x8, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R12 + 8);
    Memory.Write32(ctx.R1 + 0xC, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R12 + 12);
    Memory.Write32(ctx.R1 + 0x10, ctx.R0);
    ctx.R2 = Loads.Word(ctx.R12 + 16);
    // The pointer is used with bit 0 cleared, so a pointer tagged in bit 0 still reads the aligned
    // block.
    ctx.R2 &= ~1u;
    ctx.R0 = ctx.R1 + 20u;
    uint r3Block = ctx.R0;
    // Eight consecutive words from +0x14; SequentialSaving then refunds cycles for the burst
    // starting at r3Block.
    Memory.Write32(r3Block + 0, ctx.R4);
    Memory.Write32(r3Block + 4, ctx.R5);
    Memory.Write32(r3Block + 8, ctx.R6);
    Memory.Write32(r3Block + 12, ctx.R7);
    Memory.Write32(r3Block + 16, ctx.R8);
    Memory.Write32(r3Block + 20, ctx.R9);
    Memory.Write32(r3Block + 24, ctx.R10);
    Memory.Write32(r3Block + 28, ctx.R11);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r3Block, 8);
    ctx.R0 = 0u;
    Memory.Write32(ctx.R1 + 72, ctx.R0);
    ctx.R3 = Loads.Word(ctx.R2);
    Memory.Write32(ctx.R1 + 0x0, ctx.R3);
    ctx.R0 = Loads.Word(ctx.R2 + 4);
    Memory.Write32(ctx.R1 + 52, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R2 + 8);
    Memory.Write32(ctx.R1 + 64, ctx.R0);
    // R0 keeps the entry CPSR so it can be restored after the other mode's registers are read.
    ctx.R0 = ctx.CPSR;
    // Bit 7 (IRQ disable) is set and bit 5 (Thumb) cleared, so the switch happens with IRQs masked
    // and in ARM state.
    ctx.R3 |= 0x00000080u;
    ctx.R3 &= ~0x00000020u;
    ctx.WriteCPSR(ctx.R3, 0x0F);
    Recomp.NoteBlock(ctx, 0x037FD940);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x037FD940);
    // Read after the switch, so these are the R13 and R14 seen in the selected mode.
    Memory.Write32(ctx.R1 + 56, ctx.R13);
    Memory.Write32(ctx.R1 + 60, ctx.R14);
    // R2 is left holding that mode's SPSR; it is not written to the record.
    ctx.R2 = ctx.SPSR;
    ctx.WriteCPSR(ctx.R0, 0x0F);
    Recomp.NoteBlock(ctx, 0x037FD950);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x037FD950);
    uint indTarget = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(indTarget, (indTarget & 1u) != 0u);
    if ((indTarget & ~1u) != pre) {
  // Targets from entry+2 up to entry+2+0x79 throw. A lower target wraps in the unsigned
  // subtraction, e.g. 0x037FD8D0 - 0x037FD8DA = 0xFFFFFFF6, so it is not below 0x7A and goes to
  // IndirectJump.
  if ((indTarget & ~1u) - 0x037FD8DA < 0x7A) throw Recomp.JumpError("FUN_037FD8D8", 0x037FD950, indTarget);
  uint ra_37FD950 = ctx.R14;
  Recomp.IndirectJump(ctx, indTarget);
  Recomp.TailJump(ctx, ra_37FD950, pre);
}
    // Plain return: CPSR bit 5 is set from bit 0 of R14, so execution continues in the state the
    // return address encodes.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
}
#endregion
#region 37FD958
/// <summary>
/// Tests a word reached through a literal pointer, and a zero word only pops R3 and R14 and
/// returns. Otherwise it switches CPSR to a literal value, gives that mode the caller's stack, and
/// pushes the mode's own old R13 and the entry CPSR there. It then loads R0, R1 and R12 from
/// literals, sets R14 to a literal and jumps to R12.
/// </summary>
public static void FUN_037FD958(RecompContext ctx)
{
    Recomp.NoteEntry(0x037FD958);
    uint pre = ctx.R14 & ~1u;
    // Resuming at 0x037FD9B0 skips the prologue and the test and goes straight to the pop.
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x037FD9B0)) goto R_on_37FD9B0;
    Scheduler.Cycles += 14;
    Recomp.NoteBlock(ctx, 0x037FD958);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x037FD958);
     { uint r13 = ctx.R13;
  // The epilogue reads R3 and R14 back from these two words in the same order.
  Memory.Write32(r13 - 8, ctx.R3);
  Memory.Write32(r13 - 4, ctx.R14);
  Scheduler.Cycles -= CPUTiming.SequentialSaving(r13 - 8, 2);
    ctx.R13 = ctx.R13 - 8u;
}
    ctx.R0 = Loads.Word(0x037FD958 + 4 + 92);
    ctx.R0 = Loads.Word(ctx.R0);
    { uint __cmpA = ctx.R0, __cmpB = 0u, __cmpR = __cmpA - __cmpB;
  // Compare with zero: Z is set only for a zero word, C is always set and V always clear.
  ctx.N = unchecked((int)__cmpR) < 0;
  ctx.Z = __cmpR == 0u;
  ctx.C = __cmpA >= __cmpB;
  ctx.V = unchecked((((((int)__cmpA ^ (int)__cmpB) & ((int)__cmpA ^ (int)__cmpR)) < 0))); }
    if (ctx.Z) {
        Scheduler.Cycles += 4;
    } else {
        Scheduler.Cycles += 42;
        // R2 keeps the entry CPSR and R0 the entry R13 across the mode switch.
        ctx.R2 = ctx.CPSR;
        ctx.R0 = ctx.R13;
        ctx.R1 = Loads.Word(0x037FD958 + 4 + 96);
        ctx.WriteCPSR(ctx.R1, 0x0F);
        Recomp.NoteBlock(ctx, 0x037FD97C);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x037FD97C);
        // R1 takes the new mode's own R13, then R13 becomes the entry stack pointer, so the pushes
        // below land on the caller's stack.
        ctx.R1 = ctx.R13;
        ctx.R13 = ctx.R0;
         { uint r13 = ctx.R13;
  Memory.Write32(r13 - 8, ctx.R1);
  Memory.Write32(r13 - 4, ctx.R2);
  Scheduler.Cycles -= CPUTiming.SequentialSaving(r13 - 8, 2);
    ctx.R13 = ctx.R13 - 8u;
}
        ctx.R0 = Loads.Word(0x037FD958 + 4 + 100);
        ctx.R1 = Loads.Word(0x037FD958 + 4 + 104);
        ctx.R1 = Loads.Word(ctx.R1);
        ctx.R12 = Loads.Word(0x037FD958 + 4 + 108);
        ctx.R12 = Loads.Word(ctx.R12);
        // R14 is a literal rather than a call-site address, so code reached through R12 returns
        // there.
        ctx.R14 = Loads.Word(0x037FD958 + 4 + 112);
        uint indTarget = ctx.R12;
        Scheduler.Cycles += CPUTiming.JumpCycles(indTarget, (indTarget & 1u) != 0u);
        if ((indTarget & ~1u) != pre) {
            // A target equal to 0x037FD9B0 runs this routine's own epilogue instead of jumping.
            if ((indTarget & ~1u) == 0x037FD9B0) goto R_on_37FD9B0;
            if ((indTarget & ~1u) - 0x037FD95A < 0x5E) throw Recomp.JumpError("FUN_037FD958", 0x037FD9A0, indTarget);
            uint ra_37FD9A0 = ctx.R14;
            Recomp.IndirectJump(ctx, indTarget);
            Recomp.TailJump(ctx, ra_37FD9A0, pre);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((indTarget & 1u) << 5), 0xFF);
        return;
    }
R_on_37FD9B0:
    Scheduler.Cycles += 6;
     { uint r13 = ctx.R13;
  uint __x = r13;
  ctx.R3 = Memory.Read32(__x + 0); ctx.R14 = Memory.Read32(__x + 4);
  Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 2);
  ctx.R13 = r13 + 8u;
} {
  uint t = ctx.R14;
  Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u) != 0u);
  if ((t & ~1u) != pre) {
    // A popped address equal to this label repeats the pop with the next two stack words.
    if ((t & ~1u) == 0x037FD9B0) goto R_on_37FD9B0;
    else if ((t & ~1u) - 0x037FD95A < 0x5E) throw Recomp.JumpError("FUN_037FD958", 0x037FD9B4, t);
    else { uint ra_37FD9B4 = ctx.R14; Recomp.IndirectJump(ctx, t); Recomp.TailJump(ctx, ra_37FD9B4, pre); }
  }
} ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
}
#endregion
#region 37FD9D0
/// <summary>
/// Sets bit R0 in the 16-bit mask at a literal address with a read-modify-write and leaves the new
/// mask in R0; only the low 8 bits of R0 form the shift amount.
/// </summary>
public static void FUN_037FD9D0(RecompContext ctx)
{
    Recomp.NoteEntry(0x037FD9D0);
    uint pre = ctx.R14 & ~1u;
    Scheduler.Cycles += 22;
    Recomp.NoteBlock(ctx, 0x037FD9D0);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x037FD9D0);
    ctx.R1 = Loads.Word(0x037FD9D0 + 4 + 28);
    ctx.R2 = 1u;
    ctx.R3 = Loads.Halfword(ctx.R1);
    ctx.R0 = Shifter.LSL(ctx.R2, ctx.R0 & 0xFFu);
    // The left and right shifts by 16 keep only the low 16 bits. R0 = 3 gives 8, so mask 0x0001
    // becomes 0x0009. R0 = 16 gives 0x10000, which becomes 0 and leaves the mask unchanged.
    ctx.R0 <<= 16;
    ctx.R0 = ctx.R3 | (ctx.R0 >> 16);
    Memory.Write16(ctx.R1, unchecked((System.UInt16)(ctx.R0)));
    uint indTarget = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(indTarget, (indTarget & 1u) != 0u);
    if ((indTarget & ~1u) != pre) {
  // Any target from 0x037FD9D2 to 0x037FD9EF lies inside this routine and throws.
  if ((indTarget & ~1u) - 0x037FD9D2 < 0x1E) throw Recomp.JumpError("FUN_037FD9D0", 0x037FD9EC, indTarget);
  uint ra_37FD9EC = ctx.R14;
  Recomp.IndirectJump(ctx, indTarget);
  Recomp.TailJump(ctx, ra_37FD9EC, pre);
}
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
}
#endregion
#region 37FD9F4
/// <summary>
/// One-time setup guarded by the halfword at a literal address; if it is non-zero, only the saved
/// registers are restored. Otherwise it sets the flag and sets bit 0 of the mask through
/// FUN_037FD9D0. It also zeroes words +4, +8 and +12, writes 0 to two adjacent halfwords and then
/// 193 to the higher one. Finally it calls FUN_037FBCA4 and FUN_037FBDD4 with R0 = 8.
/// </summary>
public static void FUN_037FD9F4(RecompContext ctx)
{
    Recomp.NoteEntry(0x037FD9F4);
    uint pre = ctx.R14 & ~1u;
    // Each resume address is the point after one call; the prologue's frame must still be on the
    // stack because the epilogue pops it.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x037FDA1C)) goto R_on_37FDA1C;
        if (Recomp.TakePendingResume(0x037FDA48)) goto R_on_37FDA48;
        if (Recomp.TakePendingResume(0x037FDA50)) goto R_on_37FDA50;
        if (Recomp.TakePendingResume(0x037FDA54)) goto R_on_37FDA54;
    }
    Scheduler.Cycles += 14;
    Recomp.NoteBlock(ctx, 0x037FD9F4);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x037FD9F4);
     { uint r13 = ctx.R13;
  // 16-byte frame; R4 holds the record pointer, R5 the value 8 and R6 zero across all calls.
  Memory.Write32(r13 - 16, ctx.R4);
  Memory.Write32(r13 - 12, ctx.R5);
  Memory.Write32(r13 - 8, ctx.R6);
  Memory.Write32(r13 - 4, ctx.R14);
  Scheduler.Cycles -= CPUTiming.SequentialSaving(r13 - 16, 4);
    ctx.R13 = ctx.R13 - 16u;
}
    ctx.R4 = Loads.Word(0x037FD9F4 + 4 + 100);
    ctx.R0 = Loads.Halfword(ctx.R4);
    { uint __cmpA = ctx.R0, __cmpB = 0u, __cmpR = __cmpA - __cmpB;
  ctx.N = unchecked((int)__cmpR) < 0;
  ctx.Z = __cmpR == 0u;
  ctx.C = __cmpA >= __cmpB;
  ctx.V = unchecked((((((int)__cmpA ^ (int)__cmpB) & ((int)__cmpA ^ (int)__cmpR)) < 0))); }
    if (!ctx.Z) {
        Scheduler.Cycles += 4;
        goto R_on_37FDA54;
    } else {
        Scheduler.Cycles += 10;
    }
    ctx.R0 = 1u;
    ctx.R6 = 0u;
    // The flag is set before any call, so any later entry, including one made from inside these
    // calls, takes the early exit.
    Memory.Write16(ctx.R4, unchecked((System.UInt16)(ctx.R0)));
    // R0 = 0 makes FUN_037FD9D0 set bit 0.
    ctx.R0 = ctx.R6 + 0u;
    Scheduler.Cycles += 4;
    // If an unwind is in progress and cannot resume here, the routine returns at once and leaves
    // its frame for the resume path.
    ctx.R14 = 0x037FDA1C;
    Recomp.PushActiveCall(0x037FDA1C);
    Funcs.FUN_037FD9D0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDA1C)) return;
R_on_37FDA1C:
    Scheduler.Cycles += 26;
    Memory.Write32(ctx.R4 + 8, ctx.R6);
    ctx.R5 = 8u;
    ctx.R3 = Loads.Word(0x037FD9F4 + 4 + 104);
    Memory.Write32(ctx.R4 + 12, ctx.R6);
    // Both halfwords are zeroed before 193 goes to the one at R3; FUN_037FDA78 uses the same write
    // pattern.
    Memory.Write16(ctx.R3, unchecked((System.UInt16)(ctx.R6)));
    ctx.R1 = Loads.Word(0x037FD9F4 + 4 + 108);
    Memory.Write16(ctx.R3 - 2, unchecked((System.UInt16)(ctx.R6)));
    ctx.R2 = 193u;
    ctx.R0 = ctx.R5 + 0u;
    Memory.Write16(ctx.R3, unchecked((System.UInt16)(ctx.R2)));
    Scheduler.Cycles += 4;
    ctx.R14 = 0x037FDA48;
    Recomp.PushActiveCall(0x037FDA48);
    // R0 = 8 and R1 is a literal; R5 keeps 8 so FUN_037FBDD4 receives the same argument.
    Funcs.FUN_037FBCA4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDA48)) return;
R_on_37FDA48:
    Scheduler.Cycles += 4;
    ctx.R0 = ctx.R5 + 0u;
    Scheduler.Cycles += 4;
    ctx.R14 = 0x037FDA50;
    Recomp.PushActiveCall(0x037FDA50);
    Funcs.FUN_037FBDD4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDA50)) return;
R_on_37FDA50:
    Scheduler.Cycles += 2;
    // Word +4 is cleared only after both calls return.
    Memory.Write32(ctx.R4 + 4, ctx.R6);
// Epilogue: restores R4–R6 and R14 and returns through R14.
R_on_37FDA54:
    Scheduler.Cycles += 6;
     { uint r13 = ctx.R13;
  uint __x = r13;
  ctx.R4 = Memory.Read32(__x + 0); ctx.R5 = Memory.Read32(__x + 4); ctx.R6 = Memory.Read32(__x + 8); ctx.R14 = Memory.Read32(__x + 12);
  Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 4);
  ctx.R13 = r13 + 16u;
} {
  uint t = ctx.R14;
  Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u) != 0u);
  if ((t & ~1u) != pre) {
    if ((t & ~1u) == 0x037FDA54) goto R_on_37FDA54;
    else if ((t & ~1u) - 0x037FD9F6 < 0x66) throw Recomp.JumpError("FUN_037FD9F4", 0x037FDA58, t);
    else { uint ra_37FDA58 = ctx.R14; Recomp.IndirectJump(ctx, t); Recomp.TailJump(ctx, ra_37FDA58, pre); }
  }
} ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
}
#endregion
#region 37FDA68
/// <summary>
/// Returns in R0 the halfword read through a literal pointer; nothing else changes.
/// </summary>
public static void FUN_037FDA68(RecompContext ctx)
{
    Recomp.NoteEntry(0x037FDA68);
    uint pre = ctx.R14 & ~1u;
    Scheduler.Cycles += 10;
    Recomp.NoteBlock(ctx, 0x037FDA68);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x037FDA68);
    ctx.R0 = Loads.Word(0x037FDA68 + 4 + 8);
    ctx.R0 = Loads.Halfword(ctx.R0);
    uint indTarget = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(indTarget, (indTarget & 1u) != 0u);
    if ((indTarget & ~1u) != pre) {
  if ((indTarget & ~1u) - 0x037FDA6A < 0x0A) throw Recomp.JumpError("FUN_037FDA68", 0x037FDA70, indTarget);
  uint ra_37FDA70 = ctx.R14;
  Recomp.IndirectJump(ctx, indTarget);
  Recomp.TailJump(ctx, ra_37FDA70, pre);
}
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
}
#endregion
#region 37FDA78
/// <summary>
/// Increments a 64-bit counter in the record at a literal address. When the word at +4 is non-zero,
/// it rewrites a halfword pair and clears that word. It then tail-jumps to a literal target with R0
/// = 0, R2 = 0 and R1 from a literal, keeping the caller's R14.
/// </summary>
public static void FUN_037FDA78(RecompContext ctx)
{
    Recomp.NoteEntry(0x037FDA78);
    uint pre = ctx.R14 & ~1u;
    Scheduler.Cycles += 54;
    Recomp.NoteBlock(ctx, 0x037FDA78);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x037FDA78);
    ctx.R0 = Loads.Word(0x037FDA78 + 4 + 80);
    ctx.R3 = 0u;
    ctx.R2 = Loads.Word(ctx.R0 + 8);
    ctx.R1 = Loads.Word(ctx.R0 + 12);
    // Low word at +8 and high word at +12; the carry enters the high word, so low 0xFFFFFFFF, high
    // 5 becomes low 0, high 6.
    uint __l0 = ctx.R2, __r0 = 1u, __s0 = __l0 + __r0;
    ctx.C = __s0 < __l0; ctx.R2 = __s0;
    Memory.Write32(ctx.R0 + 8, ctx.R2);
    ctx.R1 += ctx.C ? 1u : 0u;
    Memory.Write32(ctx.R0 + 12, ctx.R1);
    ctx.R1 = Loads.Word(ctx.R0 + 4);
    ctx.R12 = Loads.Word(0x037FDA78 + 4 + 84);
    { uint __cmpA = ctx.R1, __cmpB = 0u, __cmpR = __cmpA - __cmpB;
  // Only Z is used, and it is set when the word at +4 is zero.
  ctx.N = unchecked((int)__cmpR) < 0;
  ctx.Z = __cmpR == 0u;
  ctx.C = __cmpA >= __cmpB;
  ctx.V = unchecked((((((int)__cmpA ^ (int)__cmpB) & ((int)__cmpA ^ (int)__cmpR)) < 0))); }
    // No step in between changes Z, so all six conditional steps run together or none do.
    if (!ctx.Z) {
        Scheduler.Cycles += 2;
        ctx.R2 = Loads.Word(0x037FDA78 + 4 + 88);
    }
    if (!ctx.Z) {
        ctx.R1 = 193u;
    }
    if (!ctx.Z) {
        Memory.Write16(ctx.R2, unchecked((System.UInt16)(ctx.R3)));
    }
    if (!ctx.Z) {
        Memory.Write16(ctx.R2 - 2, unchecked((System.UInt16)(ctx.R3)));
    }
    if (!ctx.Z) {
        Memory.Write16(ctx.R2, unchecked((System.UInt16)(ctx.R1)));
    }
    if (!ctx.Z) {
        Memory.Write32(ctx.R0 + 4, ctx.R3);
    }
    ctx.R0 = 0u;
    ctx.R1 = Loads.Word(0x037FDA78 + 4 + 92);
    ctx.R2 = ctx.R0;
    // The exit goes through R12, not R14, so the target returns straight to this routine's caller.
    uint indTarget = ctx.R12;
    Scheduler.Cycles += CPUTiming.JumpCycles(indTarget, (indTarget & 1u) != 0u);
    if ((indTarget & ~1u) != pre) {
  if ((indTarget & ~1u) - 0x037FDA7A < 0x52) throw Recomp.JumpError("FUN_037FDA78", 0x037FDAC8, indTarget);
  uint ra_37FDAC8 = ctx.R14;
  Recomp.IndirectJump(ctx, indTarget);
  Recomp.TailJump(ctx, ra_37FDAC8, pre);
}
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
}
#endregion
#region 37FDADC
/// <summary>
/// Builds a 64-bit result in R1:R0 between calls to FUN_037FE584 and FUN_037FE598. A halfword and
/// two masked words are read through literal pointers into a 12-byte stack frame. Under two bit
/// tests, the word pair is incremented. The pair is then shifted left by 16 with the halfword in
/// the low 16 bits.
/// </summary>
public static void FUN_037FDADC(RecompContext ctx)
{
    Recomp.NoteEntry(0x037FDADC);
    uint pre = ctx.R14 & ~1u;
    // Resuming skips the pushes, so R13 must still point at the 12-byte frame above the saved R14.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x037FDAE8)) goto R_on_37FDAE8;
        if (Recomp.TakePendingResume(0x037FDB48)) goto R_on_37FDB48;
        if (Recomp.TakePendingResume(0x037FDB4C)) goto R_on_37FDB4C;
    }
    Scheduler.Cycles += 6;
    Recomp.NoteBlock(ctx, 0x037FDADC);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x037FDADC);
     { uint r13 = ctx.R13;
  // After this push, 12 more bytes are reserved: halfword at [R13], low word at [R13+4], high word
  // at [R13+8].
  Memory.Write32(r13 - 4, ctx.R14);
    ctx.R13 = ctx.R13 - 4u;
}
    ctx.R13 = ctx.R13 - 12u;
    Scheduler.Cycles += 4;
    ctx.R14 = 0x037FDAE8;
    Recomp.PushActiveCall(0x037FDAE8);
    Funcs.FUN_037FE584(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDAE8)) return;
R_on_37FDAE8:
    Scheduler.Cycles += 44;
    ctx.R14 = Loads.Word(0x037FDADC + 4 + 148);
    ctx.R1 = Loads.Word(0x037FDADC + 4 + 152);
    ctx.R3 = Loads.Halfword(ctx.R14);
    ctx.R2 = Loads.Word(0x037FDADC + 4 + 156);
    Memory.Write16(ctx.R13, unchecked((System.UInt16)(ctx.R3)));
    ctx.R12 = Loads.Word(ctx.R1 + 8);
    ctx.R3 = Loads.Word(ctx.R1 + 12);
    // The low word is masked with the literal minus 0x10000 and the high word with the literal
    // itself.
    ctx.R1 = ctx.R2 - 0x10000u;
    ctx.R12 &= ctx.R1;
    ctx.R1 = ctx.R3 & ctx.R2;
    Memory.Write32(ctx.R13 + 4, ctx.R12);
    Memory.Write32(ctx.R13 + 8, ctx.R1);
    ctx.R1 = Loads.Word(ctx.R14 + 276);
    { uint __tv = ctx.R1 & 8u, __tr = __tv;
  // A clear bit 3 in the word at +276 from the halfword's base leaves the pair unchanged.
  ctx.N = (int)__tr < 0;
  ctx.Z = __tr == 0u; }
    if (ctx.Z) {
        Scheduler.Cycles += 4;
    } else {
        Scheduler.Cycles += 8;
        ctx.R1 = Loads.Halfword(ctx.R13);
        { uint __tv = ctx.R1 & 0x8000u, __tr = __tv;
  // The pair is incremented only when bit 15 of the saved halfword is clear.
  ctx.N = (int)__tr < 0;
  ctx.Z = __tr == 0u;
  ctx.C = false; }
        if (!ctx.Z) {
            Scheduler.Cycles += 4;
        } else {
            Scheduler.Cycles += 16;
            ctx.R2 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            // 64-bit increment with carry: low 0xFFFFFFFF, high 2 becomes low 0, high 3.
            uint __l0 = ctx.R2, __r0 = 1u, __s0 = __l0 + __r0;
            ctx.N = (int)__s0 < 0; ctx.Z = __s0 == 0u;
            ctx.C = __s0 < __l0;
            ctx.V = (int)((__l0 ^ __s0) & (__r0 ^ __s0)) < 0;
            ctx.R2 = __s0;
            ctx.R1 += ctx.C ? 1u : 0u;
            Memory.Write32(ctx.R13 + 4, ctx.R2);
            Memory.Write32(ctx.R13 + 8, ctx.R1);
        }
    }
R_on_37FDB48:
    Scheduler.Cycles += 2;
    Scheduler.Cycles += 4;
    ctx.R14 = 0x037FDB4C;
    Recomp.PushActiveCall(0x037FDB4C);
    Funcs.FUN_037FE598(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FDB4C)) return;
R_on_37FDB4C:
    Scheduler.Cycles += 28;
    ctx.R2 = Loads.Word(ctx.R13 + 4);
    ctx.R1 = Loads.Word(ctx.R13 + 8);
    ctx.R0 = Loads.Halfword(ctx.R13);
    // Example: halfword 0x1234, low 0x00056789, high 0x00000001 give R1 = 0x00010005 and R0 =
    // 0x67891234.
    ctx.R1 <<= 16;
    ctx.R1 = ctx.R1 | (ctx.R2 >> 16);
    ctx.R1 = ctx.R1 | (uint)((int)ctx.R0 >> 31);
    ctx.R0 = ctx.R0 | (ctx.R2 << 16);
    // Releases the 12-byte frame, then pops R14 and returns through it.
    ctx.R13 = ctx.R13 + 12u;
     { uint r13 = ctx.R13;
  uint __x = r13;
  ctx.R14 = Memory.Read32(__x + 0);
  ctx.R13 = r13 + 4u;
} {
  uint t = ctx.R14;
  Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u) != 0u);
  if ((t & ~1u) != pre) {
    if ((t & ~1u) == 0x037FDB48) goto R_on_37FDB48;
    else if ((t & ~1u) - 0x037FDADE < 0x96) throw Recomp.JumpError("FUN_037FDADC", 0x037FDB70, t);
    else { uint t2 = ctx.R14; Recomp.IndirectJump(ctx, t); Recomp.TailJump(ctx, t2, pre); }
  }
} ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
}
#endregion
    }
}
