/*
 * Steps an emulated ARM7 state (registers, flags and a stack in guest memory) through routines
 * that walk chains of 32-byte entries linked by halfword indices, move each visited entry onto one
 * of two other chains, and splice a collected chain into one of four 4-byte head/tail slots.
 * FUN_027E840C saves R3–R11 and R14, reserves locals, builds stack words from a masked halfword
 * and continues in FUN_027E85C4; static_2_027E8450 rebuilds the same locals without the prologue.
 * static_2_027E81BC handles one entry and falls into FUN_027E838C, which loops back to it while R5
 * differs from the value at SP+60, then splices and advances the slot index R10. FUN_027E838C and
 * static_2_027E83F8 both release the frame, pop the saved registers and return through R14. On
 * normal entry each method charges Scheduler.Cycles and runs due events, and call sites bracket
 * calls with PushActiveCall/PopActiveCall plus resume labels so an unwind can re-enter at a call's
 * return address.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Handles the entry whose index is in R5: R4 is the entry array base, R6 points at the
            /// halfword link that led to this entry, and the frame at R13 holds masks, comparison
            /// values and chain heads. Along the normal flow each path rewrites the link at R6 to
            /// skip the entry, appends the entry to one of two chains, then loads the next index
            /// into R5 and runs FUN_027E838C.
            /// </summary>
            public static void static_2_027E81BC(RecompContext ctx)
            {
                // With a resume pending, control re-enters at the label of the first return
                // address TakePendingResume accepts, skipping the bookkeeping below; if none
                // matches, it runs from the start.
                Recomp.NoteEntry(0x027E81BCu);
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E8200u)) goto L0;
                    if (Recomp.TakePendingResume(0x027E823Cu)) goto L1;
                    if (Recomp.TakePendingResume(0x027E82A0u)) goto L2;
                    if (Recomp.TakePendingResume(0x027E82A4u)) goto L3;
                    if (Recomp.TakePendingResume(0x027E8348u)) goto L4;
                    if (Recomp.TakePendingResume(0x027E8388u)) goto L5;
                }
                // Cycles are charged before NoteBlock so the event check includes this block's
                // cost; HandleEvents runs once Cycles reaches NextEvent.
                Scheduler.Cycles += 18L;
                Recomp.NoteBlock(ctx, 0x027E81BCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x027E81BCu);
                }
                ctx.R0 = Loads.Word(ctx.R13 + 0u);
                // Entries are 32 bytes, so R7 = R4 + R5*32; for R5 = 3, R7 = R4 + 96.
                ctx.R7 = ctx.R4 + (ctx.R5 << 5);
                // A nonzero word at SP+0 skips the mask update below and goes straight to L0.
                ctx.Z = ctx.R0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L0;
                }
                Scheduler.Cycles += 90L;
                ctx.R1 = Loads.Halfword(ctx.R7 + 10);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R2 = Loads.Halfword(ctx.R7 + 8);
                ctx.R0 = ctx.R1 & ctx.R0;
                ctx.R0 = ctx.R0 << 16;
                // Halfword +8 gains the bits of halfword +10 that are also set in SP+4; the shift
                // pair keeps only the low 16 bits, so 0x00F0 & 0xFFFF0030 gives 0x0030, which is
                // ORed into +8.
                ctx.R0 = ctx.R2 | (ctx.R0 >> 16);
                Memory.Write16(ctx.R7 + 8, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R7 + 8);
                ctx.R1 = Loads.Halfword(ctx.R7 + 6);
                ctx.R0 = ~ctx.R0;
                ctx.R0 = ctx.R0 << 16;
                // Halfword +6 then loses every bit now set in +8; the shift pair drops the
                // complement's upper half before the AND.
                ctx.R0 = ctx.R1 & (ctx.R0 >> 16);
                Memory.Write16(ctx.R7 + 6, (ushort)ctx.R0);
            L0:;
                Scheduler.Cycles += 70L;
                ctx.R1 = Loads.Halfword(ctx.R7 + 6);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                // Here the upper halfword of SP+36 is the mask: a word of 0x00050000 keeps only
                // bits 0 and 2 of +6.
                ctx.R0 = ctx.R1 & (ctx.R0 >> 16);
                Memory.Write16(ctx.R7 + 6, (ushort)ctx.R0);
                ctx.R0 = 0x0u;
                // Halfword +10 is cleared on every path through L0, after any fold into +8 above.
                Memory.Write16(ctx.R7 + 10, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R7 + 6);
                {
                    var __lhs = ctx.R0;
                    uint __rhs = 0x0u;
                    var __result = __lhs - __rhs;
                    ctx.N = (__result >> 31) != 0;
                    ctx.Z = __result == 0;
                    ctx.C = __lhs >= __rhs;
                    ctx.V = ((__lhs ^ __rhs) & (__lhs ^ __result)) >> 31 != 0;
                }
                // A zero +6 goes to L2; otherwise bit 3 of +2 selects L1, and without that bit a
                // nonzero counter at +18 also selects L1 while a zero one selects L2.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L2;
                }
                Scheduler.Cycles += 14L;
                ctx.R0 = Loads.Halfword(ctx.R7 + 2);
                ctx.Z = (ctx.R0 & 0x8u) == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L1;
                }
                Scheduler.Cycles += 14L;
                ctx.R0 = Loads.Halfword(ctx.R7 + 18);
                {
                    var __lhs = ctx.R0;
                    uint __rhs = 0x0u;
                    var __result = __lhs - __rhs;
                    ctx.N = (__result >> 31) != 0;
                    ctx.Z = __result == 0;
                    ctx.C = __lhs >= __rhs;
                    ctx.V = ((__lhs ^ __rhs) & (__lhs ^ __result)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L2;
                }
            L1:;
                Scheduler.Cycles += 154L;
                // SP+12 is set to 1 whenever L1 runs; FUN_027E838C later returns that word in R0.
                ctx.R0 = 0x1u;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R7 + 18);
                // The counter at +18 is decremented only when nonzero, so it stops at 0: 3 becomes
                // 2, 0 stays 0.
                ctx.Z = ctx.R0 == 0u;
                if (!ctx.Z)
                {
                    ctx.R0 = ctx.R0 - 1u;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R7 + 18, (ushort)ctx.R0);
                }
                ctx.R1 = Loads.Halfword(ctx.R7 + 0);
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                // Equality with SP+40 gates both the load and the store; the load leaves Z
                // untouched, so the second test still sees this comparison.
                ctx.Z = ctx.R1 - ctx.R0 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R0 = Loads.Word(ctx.R13 + 20);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R6 + 2, (ushort)ctx.R0);
                }
                ctx.R0 = Loads.Word(ctx.R13 + 44);
                {
                    // These flags are consumed by the conditional writes after the link updates;
                    // the loads and stores in between do not change them.
                    var __lhs = ctx.R9;
                    var __rhs = ctx.R0;
                    var __result = __lhs - __rhs;
                    ctx.N = (__result >> 31) != 0;
                    ctx.Z = __result == 0;
                    ctx.C = __lhs >= __rhs;
                    ctx.V = ((__lhs ^ __rhs) & (__lhs ^ __result)) >> 31 != 0;
                }
                ctx.R0 = Loads.Halfword(ctx.R7 + 0);
                // The entry's own link (+0) is copied into the halfword at R6, which unlinks the
                // entry, and +0 is then overwritten with SP+24.
                Memory.Write16(ctx.R6 + 0, (ushort)ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                Memory.Write16(ctx.R7 + 0, (ushort)ctx.R0);
                // When R9 equals SP+44 the entry index is kept as the head at SP+8; otherwise it
                // is stored into the link of entry R9 at R4 + R9*32.
                if (ctx.Z)
                {
                    ctx.R0 = ctx.R5 << 16;
                    ctx.R0 = ctx.R0 >> 16;
                    Scheduler.Cycles += 14L;
                    Memory.Write32(ctx.R13 + 8, ctx.R0);
                }
                if (!ctx.Z)
                {
                    ctx.R0 = ctx.R9 << 5;
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R5);
                }
                // R9 becomes this entry's index, truncated to 16 bits, so the next append links
                // after it.
                ctx.R0 = ctx.R5 << 16;
                ctx.R9 = ctx.R0 >> 16;
                Scheduler.Cycles += 22L;
                goto L5;
            L2:;
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                // R14 is set so the callee returns here; L3 then uses the R0 left by FUN_038050B8
                // as the base of the record it fills.
                ctx.R14 = 0x027E82A4u;
                Recomp.PushActiveCall(0x027E82A4u);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                // When Recomp.IsUnwinding is set and TryResumeAt rejects this address, the method
                // returns at once without running L3.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E82A4u)) return;
            L3:;
                Scheduler.Cycles += 392L;
                ctx.R1 = 0x81u;
                Memory.Write16(ctx.R0 + 0, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R7 + 6);
                ctx.R3 = Loads.Word(ctx.R13 + 48);
                // Record offset +2 gets 0 when the entry's halfword +6 is zero and 0xF otherwise.
                ctx.Z = ctx.R1 == 0u;
                if (ctx.Z)
                {
                    ctx.R1 = 0x0u;
                }
                if (!ctx.Z)
                {
                    ctx.R1 = 0xFu;
                }
                Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
                ctx.R1 = 0x14u;
                Memory.Write16(ctx.R0 + 8, (ushort)ctx.R1);
                // The following stores copy entry fields into the record: halfwords +2, +4, +6,
                // +8, +14 and +16 go to +10, +12, +14, +16, +24 and +26, and words +20, +24 and
                // +28 go to +20, +28 and +32.
                ctx.R1 = Loads.Halfword(ctx.R7 + 2);
                Memory.Write16(ctx.R0 + 10, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R7 + 4);
                Memory.Write16(ctx.R0 + 12, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R7 + 6);
                Memory.Write16(ctx.R0 + 14, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R7 + 8);
                Memory.Write16(ctx.R0 + 16, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R7 + 14);
                Memory.Write16(ctx.R0 + 24, (ushort)ctx.R1);
                ctx.R1 = Loads.Word(ctx.R7 + 20);
                Memory.Write32(ctx.R0 + 20, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R7 + 24);
                Memory.Write32(ctx.R0 + 28, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R7 + 28);
                Memory.Write32(ctx.R0 + 32, ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R7 + 16);
                Memory.Write16(ctx.R0 + 26, (ushort)ctx.R1);
                // R3 is halfword +136 of the structure whose address is at SP+48; it decides the
                // order of the halfwords read from R8+48 and R8+50.
                ctx.R3 = Loads.Halfword(ctx.R3 + 136);
                ctx.R1 = Loads.Halfword(ctx.R8 + 48);
                ctx.Z = ctx.R3 == 0u;
                ctx.R2 = Loads.Halfword(ctx.R8 + 50);
                if (ctx.Z)
                {
                    ctx.R3 = ctx.R1;
                }
                if (!ctx.Z)
                {
                    ctx.R3 = ctx.R2;
                }
                // A zero R3 stores R8+48 at +36 and R8+50 at +38; a nonzero one swaps them,
                // because R2 is replaced by R1 only in that case.
                Memory.Write16(ctx.R0 + 36, (ushort)ctx.R3);
                ctx.R3 = Loads.Word(ctx.R13 + 48);
                // R3 is reloaded because the selected value overwrote it above.
                ctx.R3 = Loads.Halfword(ctx.R3 + 136);
                {
                    var __lhs = ctx.R3;
                    uint __rhs = 0x0u;
                    var __result = __lhs - __rhs;
                    ctx.N = (__result >> 31) != 0;
                    ctx.Z = __result == 0;
                    ctx.C = __lhs >= __rhs;
                    ctx.V = ((__lhs ^ __rhs) & (__lhs ^ __result)) >> 31 != 0;
                }
                if (!ctx.Z)
                {
                    ctx.R2 = ctx.R1;
                }
                Memory.Write16(ctx.R0 + 38, (ushort)ctx.R2);
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x027E8348u;
                Recomp.PushActiveCall(0x027E8348u);
                // FUN_0380506C is entered with R0 still pointing at the filled record.
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E8348u)) return;
            L4:;
                Scheduler.Cycles += 118L;
                ctx.R1 = Loads.Halfword(ctx.R7 + 0);
                ctx.R0 = Loads.Word(ctx.R13 + 52);
                // Same unlink as in L1, with SP+52, SP+28 and SP+32 in place of SP+40, SP+20 and
                // SP+24.
                ctx.Z = ctx.R1 - ctx.R0 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R0 = Loads.Word(ctx.R13 + 28);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R6 + 2, (ushort)ctx.R0);
                }
                ctx.R0 = Loads.Halfword(ctx.R7 + 0);
                Memory.Write16(ctx.R6 + 0, (ushort)ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 32);
                Memory.Write16(ctx.R7 + 0, (ushort)ctx.R0);
                // This second chain keeps its tail index at R11+250 and its head at R11+248: when
                // the tail equals SP+56 the entry becomes the head, otherwise it is linked after
                // the tail entry.
                ctx.R1 = Loads.Halfword(ctx.R11 + 250);
                ctx.R0 = Loads.Word(ctx.R13 + 56);
                {
                    var __lhs = ctx.R1;
                    var __rhs = ctx.R0;
                    var __result = __lhs - __rhs;
                    ctx.N = (__result >> 31) != 0;
                    ctx.Z = __result == 0;
                    ctx.C = __lhs >= __rhs;
                    ctx.V = ((__lhs ^ __rhs) & (__lhs ^ __result)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R11 + 248, (ushort)ctx.R5);
                }
                if (!ctx.Z)
                {
                    ctx.R0 = ctx.R1 << 5;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R5);
                }
                // The tail is updated on both branches.
                Memory.Write16(ctx.R11 + 250, (ushort)ctx.R5);
            L5:;
                Scheduler.Cycles += 6L;
                // R6 still points at the link just rewritten, so this reads the index that
                // followed the removed entry; R6 is not advanced.
                ctx.R5 = Loads.Halfword(ctx.R6);
                // FUN_027E838C runs this method again until R5 equals the word at SP+60.
                Funcs.FUN_027E838C(ctx);
            }
            /// <summary>
            /// Loop control for static_2_027E81BC: continues it while R5 differs from SP+60, then
            /// splices the chain with head at SP+8 and tail R9 in front of slot R10, increments R10
            /// and either continues through static_2_027E8160 or finishes and returns the word at
            /// SP+12 in R0.
            /// </summary>
            public static void FUN_027E838C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E838Cu);
                uint __jumpAddr0108;
                uint __retAddr0108;
                // Bit 0 of R14 is cleared so the return check at the end compares addresses
                // regardless of the Thumb bit.
                __retAddr0108 = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E83D8u)) goto L0;
                    if (Recomp.TakePendingResume(0x027E83F4u)) goto L1;
                }
                Scheduler.Cycles += 14L;
                Recomp.NoteBlock(ctx, 0x027E838Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x027E838Cu);
                }
                ctx.R0 = Loads.Word(ctx.R13 + 60);
                {
                    var __lhs = ctx.R5;
                    var __rhs = ctx.R0;
                    var __result = __lhs - __rhs;
                    ctx.N = (__result >> 31) != 0;
                    ctx.Z = __result == 0;
                    ctx.C = __lhs >= __rhs;
                    ctx.V = ((__lhs ^ __rhs) & (__lhs ^ __result)) >> 31 != 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    // R14 is captured before the call and passed to TailJump together with this
                    // method's own return address.
                    __jumpAddr0108 = ctx.R14;
                    Funcs.static_2_027E81BC(ctx);
                    Recomp.TailJump(ctx, __jumpAddr0108, __retAddr0108);
                    return;
                }
                Scheduler.Cycles += 18L;
                ctx.R1 = Loads.Word(0x027E8408u);
                ctx.R2 = 0x0u;
                // When R9 equals the word loaded from 0x027E8408 the splice is skipped; R2 stays 0
                // for the store after L0.
                ctx.Z = ctx.R9 - ctx.R1 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L0;
                }
                Scheduler.Cycles += 82L;
                // Slots are 4 bytes starting at R8+0x70C, head at +0 and tail at +2; for R10 = 2,
                // R0 = R8+0x708 and the head is at R8+0x714.
                ctx.R0 = ctx.R8 + (ctx.R10 << 2);
                ctx.R0 = ctx.R0 + 0x700u;
                ctx.R5 = Loads.Halfword(ctx.R0 + 12);
                ctx.R3 = ctx.R9 << 5;
                // The slot's old head becomes the link of entry R9, so the collected chain runs in
                // front of the old one.
                Memory.Write16(ctx.R4 + ctx.R3, (ushort)ctx.R5);
                ctx.R3 = Loads.Halfword(ctx.R0 + 14);
                // If the slot's tail equals the same value from 0x027E8408, R9 becomes the new
                // tail.
                ctx.Z = ctx.R3 - ctx.R1 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R0 + 14, (ushort)ctx.R9);
                }
                ctx.R0 = ctx.R8 + (ctx.R10 << 2);
                ctx.R1 = ctx.R0 + 0x700u;
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                // The slot head is then set to the head kept at SP+8.
                Memory.Write16(ctx.R1 + 12, (ushort)ctx.R0);
            L0:;
                Scheduler.Cycles += 12L;
                ctx.R10 = ctx.R10 + 1u;
                {
                    var __lhs = ctx.R10;
                    uint __rhs = 0x4u;
                    var __result = __lhs - __rhs;
                    ctx.N = (__result >> 31) != 0;
                    ctx.Z = __result == 0;
                    ctx.C = __lhs >= __rhs;
                    ctx.V = ((__lhs ^ __rhs) & (__lhs ^ __result)) >> 31 != 0;
                }
                // N != V is the signed less-than of R10 against 4: 1, 2 and 3 continue through
                // static_2_027E8160, while 4 falls through.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 22L;
                    __jumpAddr0108 = ctx.R14;
                    Funcs.static_2_027E8160(ctx);
                    Recomp.TailJump(ctx, __jumpAddr0108, __retAddr0108);
                    return;
                }
                Scheduler.Cycles += 30L;
                ctx.R0 = ctx.R8 + 0x31Cu;
                ctx.R0 = ctx.R0 + 0x400u;
                // R2 is 0 from the block above, so this clears the word at R8+0x734 before
                // FUN_037FCEB4 runs with R0 = R8+0x71C.
                Memory.Write32(ctx.R8 + 0x734, ctx.R2);
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x027E83F4u;
                Recomp.PushActiveCall(0x027E83F4u);
                Funcs.FUN_037FCEB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E83F4u)) return;
            L1:;
                Scheduler.Cycles += 20L;
                // R0 returns SP+12, which FUN_027E840C clears and static_2_027E81BC sets to 1.
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                // The 0x40 bytes of locals are released first; the ten saved words then lie at SP
                // in the order R3–R11, R14, and the final add of 0x28 moves past them.
                ctx.R13 = ctx.R13 + 0x40u;
                var __addr = ctx.R13;
                ctx.R3 = Memory.Read32(__addr + (uint)0x0);
                ctx.R4 = Memory.Read32(__addr + (uint)0x4);
                ctx.R5 = Memory.Read32(__addr + (uint)0x8);
                ctx.R6 = Memory.Read32(__addr + (uint)0xC);
                ctx.R7 = Memory.Read32(__addr + (uint)0x10);
                ctx.R8 = Memory.Read32(__addr + (uint)0x14);
                ctx.R9 = Memory.Read32(__addr + (uint)0x18);
                ctx.R10 = Memory.Read32(__addr + (uint)0x1C);
                ctx.R11 = Memory.Read32(__addr + (uint)0x20);
                ctx.R14 = Memory.Read32(__addr + (uint)0x24);
                // Subtracts the saving reported for a ten-word sequential access from the cycles
                // charged.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 10);
                ctx.R13 = ctx.R13 + 0x28u;
                __jumpAddr0108 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jumpAddr0108, (__jumpAddr0108 & 1u) != 0);
                // A popped address equal to the caller's return simply returns; 0x027E83D8 is a
                // branch back into L0 of this method.
                if ((__jumpAddr0108 & ~1u) != __retAddr0108)
                {
                    switch (__jumpAddr0108 & ~1u) { case 0x027E83D8u: goto L0; default: break; }
                    // The unsigned subtraction tests 0x027E838E <= address < 0x027E8404 in one
                    // compare, since lower addresses wrap to large values; such an address other
                    // than L0 throws JumpError, and any other goes through IndirectJump.
                    if ((__jumpAddr0108 & ~1u) - 0x27E838Eu < 0x76)
                    {
                        throw Recomp.JumpError("FUN_027E838C", 0x027E8400u, __jumpAddr0108);
                    }
                    uint __retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, __jumpAddr0108);
                    Recomp.TailJump(ctx, __retAddr, __retAddr0108);
                }
                // Bit 5 of CPSR, the ARM Thumb-state bit, is set from bit 0 of R14, so an odd
                // return address resumes in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Epilogue only: frees 0x40 bytes of locals, pops R3–R11 and R14 and returns through
            /// R14 with R0 as the caller left it; its in-range check covers 0x027E83FA up to
            /// 0x027E8403.
            /// </summary>
            public static void static_2_027E83F8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E83F8u);
                uint __jumpAddr0109;
                uint __retAddr0109;
                __retAddr0109 = ctx.R14 & ~1u;
                Scheduler.Cycles += 14L;
                Recomp.NoteBlock(ctx, 0x027E83F8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x027E83F8u);
                }
                ctx.R13 = ctx.R13 + 0x40u;
                var __addr = ctx.R13;
                ctx.R3 = Memory.Read32(__addr + (uint)0x0);
                ctx.R4 = Memory.Read32(__addr + (uint)0x4);
                ctx.R5 = Memory.Read32(__addr + (uint)0x8);
                ctx.R6 = Memory.Read32(__addr + (uint)0xC);
                ctx.R7 = Memory.Read32(__addr + (uint)0x10);
                ctx.R8 = Memory.Read32(__addr + (uint)0x14);
                ctx.R9 = Memory.Read32(__addr + (uint)0x18);
                ctx.R10 = Memory.Read32(__addr + (uint)0x1C);
                ctx.R11 = Memory.Read32(__addr + (uint)0x20);
                ctx.R14 = Memory.Read32(__addr + (uint)0x24);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 10);
                ctx.R13 = ctx.R13 + 0x28u;
                __jumpAddr0109 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jumpAddr0109, (__jumpAddr0109 & 1u) != 0);
                if ((__jumpAddr0109 & ~1u) != __retAddr0109)
                {
                    if ((__jumpAddr0109 & ~1u) - 0x27E83FAu < 0xA)
                    {
                        throw Recomp.JumpError("static_2_027E83F8", 0x027E8400u, __jumpAddr0109);
                    }
                    uint __retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, __jumpAddr0109);
                    Recomp.TailJump(ctx, __retAddr, __retAddr0109);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Pushes R3–R11 and R14 (0x28 bytes), reserves 0x18 more, computes a masked halfword
            /// and the locals used by the chain walk, then continues in FUN_027E85C4.
            /// </summary>
            public static void FUN_027E840C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E840Cu);
                uint __retAddr0110 = ctx.R14 & ~1u;
                // A pending resume at 0x027E8440 skips the prologue and the call and continues
                // after them.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E8440u))
                {
                    Scheduler.Cycles += 86L;
                    Recomp.NoteBlock(ctx, 0x027E840Cu);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x027E840Cu);
                    }
                    uint __origSP = ctx.R13;
                    uint __newSP = __origSP - 0x28u;
                    var __sa = __newSP + (uint)0x0;
                    Memory.Write32(__sa, ctx.R3);
                    Memory.Write32(__sa + (uint)4, ctx.R4);
                    Memory.Write32(__sa + (uint)8, ctx.R5);
                    Memory.Write32(__sa + (uint)12, ctx.R6);
                    Memory.Write32(__sa + (uint)16, ctx.R7);
                    Memory.Write32(__sa + (uint)20, ctx.R8);
                    Memory.Write32(__sa + (uint)24, ctx.R9);
                    Memory.Write32(__sa + (uint)28, ctx.R10);
                    Memory.Write32(__sa + (uint)32, ctx.R11);
                    Memory.Write32(__sa + (uint)36, ctx.R14);
                    // The saving for ten sequential stores is subtracted from the 86 cycles
                    // charged above.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSP + 0u, 10);
                    ctx.R13 = __origSP - 0x28u;
                    ctx.R13 = ctx.R13 - 0x18u;
                    ctx.R1 = Loads.Word(0x027E8608u);
                    // R2 is the complement of the incoming R0, so the AND below clears those bits:
                    // R0 = 0x0001 and halfword 0x0003 give 0x0002 at SP+8.
                    ctx.R2 = ~ctx.R0;
                    // R9 is the word at offset 0x550 of the structure whose address is stored at
                    // 0x027E8608; the addresses that follow are R9 plus offsets.
                    ctx.R9 = Loads.Word(ctx.R1 + 0x550);
                    ctx.R0 = ctx.R9 + 0x100u;
                    ctx.R1 = Loads.Halfword(ctx.R0 + 130);
                    ctx.R0 = ctx.R9 + 0x31Cu;
                    ctx.R1 = ctx.R2 & ctx.R1;
                    ctx.R0 = ctx.R0 + 0x400u;
                    ctx.R5 = ctx.R9 + 0x2F8u;
                    Memory.Write32(ctx.R13 + 8, ctx.R1);
                    Scheduler.Cycles += 4L;
                    ctx.R14 = 0x027E8440u;
                    Recomp.PushActiveCall(0x027E8440u);
                    Funcs.FUN_037FCE60(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E8440u)) return;
                }
                Scheduler.Cycles += 148L;
                ctx.R0 = ctx.R9 + 0x30Cu;
                // R11 = R9+0x70C is the base of the 4-byte slots, and SP+12 starts at 0 for the
                // result word.
                ctx.R11 = ctx.R0 + 0x400u;
                ctx.R0 = 0x0u;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                ctx.R6 = 0x0u;
                // The masked halfword moves to the upper half of SP+16: 0x1234 becomes 0x12340000.
                ctx.R0 = ctx.R0 << 16;
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = ctx.R9 + 0x100u;
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                ctx.R4 = ctx.R9 + 0x600u;
                // With R6 = 0 this reads the head of slot 0 into R10, and R7 and SP+4 hold that
                // slot's address.
                ctx.R0 = ctx.R6 << 2;
                ctx.R10 = Loads.Halfword(ctx.R11 + ctx.R0);
                ctx.R0 = Loads.Word(0x027E860Cu);
                ctx.R7 = ctx.R11 + (ctx.R6 << 2);
                Memory.Write32(ctx.R13 + 4, ctx.R7);
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                Scheduler.Cycles += 22L;
                {
                    uint __jumpAddr0110 = ctx.R14;
                    // R14 is kept so TailJump can return to the caller once FUN_027E85C4 finishes.
                    Funcs.FUN_027E85C4(ctx);
                    Recomp.TailJump(ctx, __jumpAddr0110, __retAddr0110);
                }
                return;
            }
            /// <summary>
            /// Rebuilds the same registers and stack words as the second half of FUN_027E840C,
            /// reusing R9, R11 and SP+8 already in place and leaving SP+12 untouched, then
            /// continues in FUN_027E85C4.
            /// </summary>
            public static void static_2_027E8450(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E8450u);
                uint __retAddr0111 = ctx.R14 & ~1u;
                Scheduler.Cycles += 118L;
                Recomp.NoteBlock(ctx, 0x027E8450u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x027E8450u);
                }
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                ctx.R6 = 0x0u;
                ctx.R0 = ctx.R0 << 16;
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = ctx.R9 + 0x100u;
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                ctx.R4 = ctx.R9 + 0x600u;
                ctx.R0 = ctx.R6 << 2;
                ctx.R10 = Loads.Halfword(ctx.R11 + ctx.R0);
                ctx.R0 = Loads.Word(0x027E860Cu);
                ctx.R7 = ctx.R11 + (ctx.R6 << 2);
                Memory.Write32(ctx.R13 + 4, ctx.R7);
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                Scheduler.Cycles += 22L;
                {
                    uint __jumpAddr0111 = ctx.R14;
                    Funcs.FUN_027E85C4(ctx);
                    Recomp.TailJump(ctx, __jumpAddr0111, __retAddr0111);
                }
                return;
            }
        }
    }
}
