/*
 * Emulates six ARM9 routines that act on objects addressed through R0. Register state lives in
 * RecompContext, memory is reached through M and L, and cost accumulates in S.Cycles. FUN_020D04F4
 * first calls FUN_020D051C with R1 = 1, then stores a changed word at offset 64. Both of those
 * methods call FUN_0202620C with the object plus 12 when a change needs it, and FUN_020D0544 jumps
 * to that same target after setting bit 16 of the word at offset 72. FUN_020D0560 fills an object
 * from a source block for FUN_020D0600, while FUN_020D0594 and FUN_020D05B4 rewrite the first word
 * and clear offset 24 through FUN_020D05D8.
 */
using System;
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using L = LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using M = NTRModern.ARM9.Memory;
using S = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Calls FUN_020D051C with R1 = 1, then compares the caller's R1 with the word at R0 +
            /// 64. If they differ, it stores R1 there and, when bit 10 of the word at R0 + 72 is
            /// set, calls FUN_0202620C with R0 + 12. R4 and R5 carry R1 and R0 across both calls,
            /// which is why they are pushed on entry.
            /// </summary>
            public static void FUN_020D04F4(RecompContext ctx)
            {
                NoteEntry(34407668);
                // Holds the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped return address against it to tell a plain return from any
                // other jump.
                uint _0b76 = ctx.R14 & 0xfffffffe;
                // When the run resumes inside this method, control jumps straight to the label
                // after the recorded call site, skipping the prologue whose pushes were already
                // done.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34407680))
                        goto after_call_0b78;
                    if (TakePendingResume(34407704))
                        goto after_jump_0b60;
                }
                // Charges fetch cycles for the first block; once the count reaches S.NextEvent,
                // HandleEvents runs the due events before any register or memory work.
                S.Cycles += FetchCycles(34407648, 6, true);
                NoteBlock(ctx, 34407668);
                if (S.Cycles >= S.NextEvent)
                    HandleEvents(ctx, 34407668);
                uint _0b14 = ctx.R13;
                uint _0b18 = _0b14 -16;
                // Pushes R3, R4, R5 and R14 as four words from the lowest address up, so the
                // epilogue reads them back at the same offsets; SequentialSaving then takes back
                // the cost saved by the sequential accesses.
                M.Write32(_0b18, ctx.R3);
                M.Write32(_0b18 + 4, ctx.R4);
                M.Write32(_0b18 + 8, ctx.R5);
                M.Write32(_0b18 + 12, ctx.R14);
                S.Cycles -= SequentialSaving(_0b18, 4, true);
                ctx.R13 = _0b14 -16;
                ctx.R4 = ctx.R1;
                // Copies R0 into R5 by adding zero. For x + 0 the carry and overflow always come
                // out false, and N and Z keep their old values.
                uint _0b24 = ctx.R0;
                uint _0b30 = 0;
                uint _0b34 = _0b24 + _0b30;
                ctx.C = _0b34 < _0b24;
                ctx.V = ((_0b24 ^ _0b34) & (_0b30 ^ _0b34)) >> 31 != 0;
                ctx.R5 = _0b34;
                // Sets R1 = 1 with N and Z both false, so FUN_020D051C is asked to store 1 in the
                // halfword at offset 8.
                uint _0b48 = 1;
                ctx.N = (_0b48 >> 31) != 0;
                ctx.Z = _0b48 == 0;
                ctx.R1 = _0b48;
                S.Cycles += JumpCycles(34407708, true);
                // Return address 34407681 is call site 34407680 with bit 0 set, marking a Thumb
                // return.
                ctx.R14 = 34407681;
                PushActiveCall(34407680);
                Funcs.FUN_020D051C(ctx);
                PopActiveCall();
                // If the call left the runtime unwinding and TryResumeAt does not accept this call
                // site, the method returns at once and runs none of the remaining steps.
                if (IsUnwinding && !TryResumeAt(34407680))
                        return;
                after_call_0b78:
                S.Cycles += FetchCycles(34407680, 3, true);
                // Loads the word at offset 64 of the object kept in R5 and compares it with the
                // caller's R1 kept in R4; equal values go straight to the epilogue.
                ctx.R0 = L.Word(ctx.R5 + 64);
                uint _0b6c = ctx.R0;
                uint _0b70 = ctx.R4;
                uint _0b7c = _0b6c - _0b70;
                ctx.N = (_0b7c >> 31) != 0;
                ctx.Z = _0b7c == 0;
                ctx.C = _0b6c >= _0b70;
                ctx.V = ((_0b6c ^ _0b70) & (_0b6c ^ _0b7c)) >> 31 != 0;
                if (ctx.Z)
                {
                    S.Cycles += JumpCycles(34407704, true);
                }
                else
                {
                    S.Cycles += FetchCycles(34407680, 5, true);
                    ctx.R0 = L.Word(ctx.R5 + 72);
                    // Stores the new value before the flag test, so offset 64 is updated even when
                    // FUN_0202620C is not called.
                    M.Write32(ctx.R5 + 64, ctx.R4);
                    // Shifting left 21 and then right 31 keeps only bit 10 of the word at offset
                    // 72. For example, 0x00000400 becomes 0x80000000 and then 1, while zero skips
                    // the call.
                    ctx.R0 = ctx.R0 << 21;
                    uint _0b90 = ctx.R0 >> 31;
                    ctx.N = (_0b90 >> 31) != 0;
                    ctx.Z = _0b90 == 0;
                    ctx.C = (ctx.R0 & 0x40000000) != 0;
                    ctx.R0 = _0b90;
                    if (ctx.Z)
                    {
                        S.Cycles += JumpCycles(34407704, true);
                    }
                    else
                    {
                        S.Cycles += FetchCycles(34407680, 4, true);
                        // R5 moves to object + 12, and that pointer is passed in R0 to
                        // FUN_0202620C.
                        ctx.R5 = ctx.R5 + 12;
                        uint _0b98 = ctx.R5;
                        uint _0b9c = 0;
                        uint _0ba0 = _0b98 + _0b9c;
                        ctx.N = (_0ba0 >> 31) != 0;
                        ctx.Z = _0ba0 == 0;
                        ctx.C = _0ba0 < _0b98;
                        ctx.V = ((_0b98 ^ _0ba0) & (_0b9c ^ _0ba0)) >> 31 != 0;
                        ctx.R0 = _0ba0;
                        S.Cycles += JumpCycles(33710604, true);
                        ctx.R14 = 34407705;
                        PushActiveCall(34407704);
                        Funcs.FUN_0202620C(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(34407704))
                        return;
                    }
                }
                // Shared epilogue, reached from both skip branches, from the call path and from a
                // resume at 34407704.
                after_jump_0b60:
                uint _0bb8;
                // The loop repeats only when the popped return address is this method's own
                // epilogue label; the pop is then run again from the current stack.
                while (true)
                {
                    S.Cycles += 1 + FetchCycles(34407680, 1, true);
                    uint _0ba8 = ctx.R13;
                    uint _0bac = _0ba8;
                    // Pops the four words pushed in the prologue. The fourth goes to _0bb8 instead
                    // of R14 because it is the return target.
                    ctx.R3 = M.Read32(_0bac);
                    ctx.R4 = M.Read32(_0bac + 4);
                    ctx.R5 = M.Read32(_0bac + 8);
                    _0bb8 = M.Read32(_0bac + 12);
                    S.Cycles -= SequentialSaving(_0bac, 4, false);
                    ctx.R13 = _0ba8 + 16;
                    S.Cycles += JumpCycles(_0bb8, (_0bb8 & 1) != 0);
                    // A return address equal to the entry R14 is a normal return and falls through
                    // to the break.
                    if ((_0bb8 & 0xfffffffe) != _0b76)
                    {
                        if ((_0bb8 & 0xfffffffe) == 34407704)
                                continue;
                        // Any other address from 34407670 through 34407705 lies inside this method
                        // and raises JumpError. Addresses outside that range go through
                        // IndirectJump and then TailJump with the current R14 and the entry return
                        // address.
                        if ((uint)((_0bb8 & 0xfffffffe) - 34407670) <= 35)
                                throw JumpError("FUN_020D04F4", 34407704, _0bb8);
                        uint _0bbc = ctx.R14;
                        IndirectJump(ctx, _0bb8);
                        TailJump(ctx, _0bbc, _0b76);
                    }
                    break;
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address. The mask
                // 0xffffffdf clears that bit first and keeps every other bit.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((_0bb8 & 1 ) << 5), 255);
            }

            /// <summary>
            /// Compares the halfword at R0 + 8 with R1; equal values go straight to the epilogue.
            /// On a change it stores the low 16 bits of R1, copies bit 0 of that halfword into bit
            /// 10 of the word at R0 + 72 and calls FUN_0202620C with R0 + 12.
            /// </summary>
            public static void FUN_020D051C(RecompContext ctx)
            {
                NoteEntry(34407708);
                uint _0bc4 = ctx.R14 & 0xfffffffe;
                // Runs the prologue and compare unless a pending resume is taken for 34407740;
                // that resume goes straight to the epilogue loop.
                if (!HasPendingResume || !TakePendingResume(34407740))
                {
                    S.Cycles += FetchCycles(34407680, 2, true) + FetchCycles(34407712, 2, true);
                    NoteBlock(ctx, 34407708);
                    if (S.Cycles >= S.NextEvent)
                        HandleEvents(ctx, 34407708);
                    uint _0b9c = ctx.R13;
                    uint _0ba0 = _0b9c -8;
                    M.Write32(_0ba0, ctx.R3);
                    M.Write32(_0ba0 + 4, ctx.R14);
                    S.Cycles -= SequentialSaving(_0ba0, 2, true);
                    ctx.R13 = _0b9c -8;
                    ctx.R2 = L.Halfword(ctx.R0 + 8);
                    uint _0bac = ctx.R2;
                    uint _0bb0 = ctx.R1;
                    uint _0bb4 = _0bac - _0bb0;
                    ctx.N = (_0bb4 >> 31) != 0;
                    ctx.Z = _0bb4 == 0;
                    ctx.C = _0bac >= _0bb0;
                    ctx.V = ((_0bac ^ _0bb0) & (_0bac ^ _0bb4)) >> 31 != 0;
                    // Equal values set Z and skip to the epilogue without writing memory.
                    if (ctx.Z)
                    {
                        S.Cycles += JumpCycles(34407740, true);
                    }
                    else
                    {
                        S.Cycles += FetchCycles(34407712, 12, true);
                        M.Write16(ctx.R0 + 8, (ushort)ctx.R1);
                        ctx.R2 = L.Word(ctx.R0 + 72);
                        S.Cycles += ReadWordCycles(34407744);
                        // 4294966271 is 0xFFFFFBFF, so the AND clears only bit 10 of the loaded
                        // word.
                        ctx.R1 = 4294966271;
                        ctx.R2 = ctx.R2 & ctx.R1;
                        // The halfword is read back after the store, so its bit 0, the low bit of
                        // R1, is what gets copied. Shifting left 31 then right 21 moves it to bit
                        // 10: 1 becomes 0x80000000, then 0x00000400.
                        ctx.R1 = L.Halfword(ctx.R0 + 8);
                        ctx.R1 = ctx.R1 << 31;
                        ctx.R1 = ctx.R1 >> 21;
                        ctx.R1 = ctx.R1 | ctx.R2;
                        M.Write32(ctx.R0 + 72, ctx.R1);
                        uint _0bf0 = ctx.R0;
                        uint _0bf4 = 12;
                        uint _0bf8 = _0bf0 + _0bf4;
                        ctx.N = (_0bf8 >> 31) != 0;
                        ctx.Z = _0bf8 == 0;
                        ctx.C = _0bf8 < _0bf0;
                        ctx.V = ((_0bf0 ^ _0bf8) & (_0bf4 ^ _0bf8)) >> 31 != 0;
                        ctx.R0 = _0bf8;
                        // Calls FUN_0202620C with R0 = object + 12, the same target and argument
                        // form FUN_020D04F4 uses.
                        S.Cycles += JumpCycles(33710604, true);
                        ctx.R14 = 34407741;
                        PushActiveCall(34407740);
                        Funcs.FUN_0202620C(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(34407740))
                        return;
                    }
                }
                uint _0c08;
                while (true)
                {
                    // Pops R3 and the return address pushed in the prologue and frees 8 bytes. A
                    // return to 34407740 reruns the pop, addresses 34407710 through 34407747 raise
                    // JumpError, and other addresses go through IndirectJump and TailJump.
                    S.Cycles += 1 + FetchCycles(34407712, 1, true);
                    uint _0c00 = ctx.R13;
                    uint _0c04 = _0c00;
                    ctx.R3 = M.Read32(_0c04);
                    _0c08 = M.Read32(_0c04 + 4);
                    S.Cycles -= SequentialSaving(_0c04, 2, false);
                    ctx.R13 = _0c00 + 8;
                    S.Cycles += JumpCycles(_0c08, (_0c08 & 1) != 0);
                    if ((_0c08 & 0xfffffffe) != _0bc4)
                    {
                        if ((_0c08 & 0xfffffffe) == 34407740)
                                continue;
                        if ((uint)((_0c08 & 0xfffffffe) - 34407710) <= 37)
                                throw JumpError("FUN_020D051C", 34407740, _0c08);
                        uint _0c0c = ctx.R14;
                        IndirectJump(ctx, _0c08);
                        TailJump(ctx, _0c0c, _0bc4);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((_0c08 & 1 ) << 5), 255);
            }

            /// <summary>
            /// Replaces bit 16 of the word at R0 + 72 with bit 0 of R1, then hands R0 + 12 to the
            /// address held in R3 instead of calling and returning. Nothing is pushed, so there is
            /// no pop before the jump.
            /// </summary>
            public static void FUN_020D0544(RecompContext ctx)
            {
                NoteEntry(34407748);
                uint _0c14 = ctx.R14 & 0xfffffffe;
                S.Cycles += FetchCycles(34407744, 10, true);
                NoteBlock(ctx, 34407748);
                if (S.Cycles >= S.NextEvent)
                    HandleEvents(ctx, 34407748);
                ctx.R3 = L.Word(ctx.R0 + 72);
                S.Cycles += ReadWordCycles(34407768);
                // 4294901759 is 0xFFFEFFFF, clearing only bit 16. R1 shifted left 31 then right 15
                // turns 1 into 0x00010000 and any even value into 0.
                ctx.R2 = 4294901759;
                ctx.R1 = ctx.R1 << 31;
                ctx.R2 = ctx.R2 & ctx.R3;
                ctx.R1 = ctx.R1 >> 15;
                ctx.R1 = ctx.R1 | ctx.R2;
                M.Write32(ctx.R0 + 72, ctx.R1);
                S.Cycles += ReadWordCycles(34407772);
                // 33710605 is 33710604, the address charged for the FUN_0202620C calls in this
                // file, with bit 0 set for Thumb state.
                ctx.R3 = 33710605;
                uint _0c48 = ctx.R0;
                uint _0c4c = 12;
                uint _0c50 = _0c48 + _0c4c;
                ctx.N = (_0c50 >> 31) != 0;
                ctx.Z = _0c50 == 0;
                ctx.C = _0c50 < _0c48;
                ctx.V = ((_0c48 ^ _0c50) & (_0c4c ^ _0c50)) >> 31 != 0;
                ctx.R0 = _0c50;
                uint _0c54 = ctx.R3;
                S.Cycles += JumpCycles(_0c54, (_0c54 & 1) != 0);
                // If that target equals the caller's return address, the method just returns. A
                // target from 34407750 through 34407775 raises JumpError, and anything else runs
                // through IndirectJump followed by TailJump.
                if ((_0c54 & 0xfffffffe) != _0c14)
                {
                    if ((uint)((_0c54 & 0xfffffffe) - 34407750) <= 25)
                        throw JumpError("FUN_020D0544", 34407766, _0c54);
                    uint _0c58 = ctx.R14;
                    IndirectJump(ctx, _0c54);
                    TailJump(ctx, _0c58, _0c14);
                }
                // The Thumb bit comes from R14 here, since no return address was popped.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 1 ) << 5), 255);
            }

            /// <summary>
            /// Fills the object at R0 from the block at R1 and calls FUN_020D0600 with four values
            /// in R0 to R3 and three on the stack. It then returns the object in R0.
            /// </summary>
            public static void FUN_020D0560(RecompContext ctx)
            {
                NoteEntry(34407776);
                uint _0c60 = ctx.R14 & 0xfffffffe;
                if (!HasPendingResume || !TakePendingResume(34407818))
                {
                    S.Cycles += FetchCycles(34407776, 16, true) + FetchCycles(34407808, 5, true);
                    NoteBlock(ctx, 34407776);
                    if (S.Cycles >= S.NextEvent)
                        HandleEvents(ctx, 34407776);
                    uint _0bd0 = ctx.R13;
                    uint _0bd4 = _0bd0 -12;
                    M.Write32(_0bd4, ctx.R3);
                    M.Write32(_0bd4 + 4, ctx.R4);
                    M.Write32(_0bd4 + 8, ctx.R14);
                    S.Cycles -= SequentialSaving(_0bd4, 3, true);
                    ctx.R13 = _0bd0 -12;
                    // Reserves 12 more bytes below the saved registers for the three stack
                    // arguments of FUN_020D0600.
                    ctx.R13 = ctx.R13 -12;
                    ctx.R3 = ctx.R1;
                    S.Cycles += ReadWordCycles(34407824);
                    ctx.R1 = 34679172;
                    ctx.R4 = ctx.R0;
                    // Writes the constant 34679172 into the object's first word; FUN_020D0594 and
                    // FUN_020D05B4 write the same constant.
                    M.Write32(ctx.R4, ctx.R1);
                    ctx.R1 = L.Word(ctx.R3 + 4);
                    ctx.R2 = 5;
                    // Keeps only the low 16 bits of the source word at offset 4; offset 6 then
                    // gets the value 5 held in R2.
                    M.Write16(ctx.R4 + 4, (ushort)ctx.R1);
                    ctx.R1 = L.Word(ctx.R3 + 16);
                    M.Write16(ctx.R4 + 6, (ushort)ctx.R2);
                    M.Write32(ctx.R13, ctx.R1);
                    uint _0c18 = ctx.R2;
                    uint _0c1c = 6;
                    // The second stack argument is 5 minus 6, which wraps to 0xFFFFFFFF.
                    uint _0c20 = _0c18 - _0c1c;
                    ctx.N = (_0c20 >> 31) != 0;
                    ctx.Z = _0c20 == 0;
                    ctx.C = _0c18 >= _0c1c;
                    ctx.V = ((_0c18 ^ _0c1c) & (_0c18 ^ _0c20)) >> 31 != 0;
                    ctx.R1 = _0c20;
                    M.Write32(ctx.R13 + 4, ctx.R1);
                    ctx.R1 = L.Word(ctx.R3 + 28);
                    ctx.R2 = L.Word(ctx.R3 + 8);
                    M.Write32(ctx.R13 + 8, ctx.R1);
                    ctx.R1 = L.Word(ctx.R3 + 24);
                    // R3 is the source pointer, so it is overwritten last; loading it before R1
                    // would make the offset-24 load use the wrong base.
                    ctx.R3 = L.Word(ctx.R3 + 12);
                    S.Cycles += JumpCycles(34407936, true);
                    ctx.R14 = 34407819;
                    PushActiveCall(34407818);
                    Funcs.FUN_020D0600(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(34407818))
                        return;
                }
                // After the call, R0 is set back to the object kept in R4, so the caller gets back
                // the pointer it passed in.
                S.Cycles += 1 + FetchCycles(34407808, 3, true);
                uint _0c2c = ctx.R4;
                uint _0c30 = 0;
                uint _0c34 = _0c2c + _0c30;
                ctx.N = (_0c34 >> 31) != 0;
                ctx.Z = _0c34 == 0;
                ctx.C = _0c34 < _0c2c;
                ctx.V = ((_0c2c ^ _0c34) & (_0c30 ^ _0c34)) >> 31 != 0;
                ctx.R0 = _0c34;
                // Frees the 12 argument bytes first, so R13 points at the saved R3, R4 and return
                // address again.
                ctx.R13 = ctx.R13 + 12;
                uint _0c38 = ctx.R13;
                uint _0c3c = _0c38;
                ctx.R3 = M.Read32(_0c3c);
                ctx.R4 = M.Read32(_0c3c + 4);
                uint _0c48 = M.Read32(_0c3c + 8);
                S.Cycles -= SequentialSaving(_0c3c, 3, false);
                ctx.R13 = _0c38 + 12;
                S.Cycles += JumpCycles(_0c48, (_0c48 & 1) != 0);
                // Applies the same return checks as the other methods, with 34407778 through
                // 34407827 treated as this method's own range.
                if ((_0c48 & 0xfffffffe) != _0c60)
                {
                    if ((uint)((_0c48 & 0xfffffffe) - 34407778) <= 49)
                        throw JumpError("FUN_020D0560", 34407822, _0c48);
                    uint _0c4c = ctx.R14;
                    IndirectJump(ctx, _0c48);
                    TailJump(ctx, _0c4c, _0c60);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((_0c48 & 1 ) << 5), 255);
            }

            /// <summary>
            /// Writes the constant into the object's first word. If the word at offset 24 is
            /// non-zero, it calls FUN_020D05D8 with that word still in R0 and then stores zero
            /// there. The object pointer is returned in R0.
            /// </summary>
            public static void FUN_020D0594(RecompContext ctx)
            {
                NoteEntry(34407828);
                uint _0c44 = ctx.R14 & 0xfffffffe;
                // Two resume sites exist: 34407846 continues after the FUN_020D05D8 call by
                // zeroing offset 24, and 34407850 goes straight to the epilogue.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34407846))
                        goto after_call_0c50;
                    if (TakePendingResume(34407850))
                        goto after_jump_0c5c;
                }
                S.Cycles += FetchCycles(34407808, 6, true) + FetchCycles(34407840, 1, true);
                NoteBlock(ctx, 34407828);
                if (S.Cycles >= S.NextEvent)
                    HandleEvents(ctx, 34407828);
                uint _0c14 = ctx.R13;
                uint _0c18 = _0c14 -8;
                M.Write32(_0c18, ctx.R4);
                M.Write32(_0c18 + 4, ctx.R14);
                S.Cycles -= SequentialSaving(_0c18, 2, true);
                ctx.R13 = _0c14 -8;
                ctx.R4 = ctx.R0;
                S.Cycles += ReadWordCycles(34407856);
                ctx.R0 = 34679172;
                M.Write32(ctx.R4, ctx.R0);
                ctx.R0 = L.Word(ctx.R4 + 24);
                uint _0c28 = ctx.R0;
                uint _0c2c = 0;
                uint _0c30 = _0c28 - _0c2c;
                ctx.N = (_0c30 >> 31) != 0;
                ctx.Z = _0c30 == 0;
                ctx.C = _0c28 >= _0c2c;
                ctx.V = ((_0c28 ^ _0c2c) & (_0c28 ^ _0c30)) >> 31 != 0;
                // A zero word at offset 24 skips both the call and the store, so the zeroing only
                // follows a call to FUN_020D05D8.
                if (ctx.Z)
                {
                    S.Cycles += JumpCycles(34407850, true);
                    goto after_jump_0c5c;
                }
                S.Cycles += FetchCycles(34407840, 2, true);
                S.Cycles += JumpCycles(34407896, true);
                ctx.R14 = 34407847;
                PushActiveCall(34407846);
                Funcs.FUN_020D05D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34407846))
                        return;
                after_call_0c50:
                S.Cycles += FetchCycles(34407840, 2, true);
                // Clearing offset 24 after the call means a later pass over the same object takes
                // the skip branch.
                ctx.R0 = 0;
                M.Write32(ctx.R4 + 24, ctx.R0);
                after_jump_0c5c:
                uint _0c4c;
                // Each pass copies R4 into R0, then pops R4 and the return address. A return to
                // 34407850 repeats the pass, and targets from 34407830 through 34407859 raise
                // JumpError.
                while (true)
                {
                    S.Cycles += 1 + FetchCycles(34407840, 2, true);
                    uint _0c38 = ctx.R4;
                    uint _0c3c = 0;
                    uint _0c40 = _0c38 + _0c3c;
                    ctx.N = (_0c40 >> 31) != 0;
                    ctx.Z = _0c40 == 0;
                    ctx.C = _0c40 < _0c38;
                    ctx.V = ((_0c38 ^ _0c40) & (_0c3c ^ _0c40)) >> 31 != 0;
                    ctx.R0 = _0c40;
                    uint _0c54 = ctx.R13;
                    uint _0c48 = _0c54;
                    ctx.R4 = M.Read32(_0c48);
                    _0c4c = M.Read32(_0c48 + 4);
                    S.Cycles -= SequentialSaving(_0c48, 2, false);
                    ctx.R13 = _0c54 + 8;
                    S.Cycles += JumpCycles(_0c4c, (_0c4c & 1) != 0);
                    if ((_0c4c & 0xfffffffe) != _0c44)
                    {
                        if ((_0c4c & 0xfffffffe) == 34407850)
                                continue;
                        if ((uint)((_0c4c & 0xfffffffe) - 34407830) <= 29)
                                throw JumpError("FUN_020D0594", 34407852, _0c4c);
                        uint _0c50 = ctx.R14;
                        IndirectJump(ctx, _0c4c);
                        TailJump(ctx, _0c50, _0c44);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((_0c4c & 1 ) << 5), 255);
            }

            /// <summary>
            /// Handles the first word and offset 24 as FUN_020D0594 does, then calls FUN_0205799C
            /// with the object in R0. It returns the object in R0.
            /// </summary>
            public static void FUN_020D05B4(RecompContext ctx)
            {
                NoteEntry(34407860);
                uint _0c5c = ctx.R14 & 0xfffffffe;
                // Three resume sites exist: one after each call, and one at the block that leads
                // into FUN_0205799C.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34407878))
                        goto after_call_0c48;
                    if (TakePendingResume(34407882))
                        goto after_jump_0c50;
                    if (TakePendingResume(34407888))
                        goto after_call_0c68;
                }
                S.Cycles += FetchCycles(34407840, 6, true) + FetchCycles(34407872, 1, true);
                NoteBlock(ctx, 34407860);
                if (S.Cycles >= S.NextEvent)
                    HandleEvents(ctx, 34407860);
                uint _0c0c = ctx.R13;
                uint _0c10 = _0c0c -8;
                M.Write32(_0c10, ctx.R4);
                M.Write32(_0c10 + 4, ctx.R14);
                S.Cycles -= SequentialSaving(_0c10, 2, true);
                ctx.R13 = _0c0c -8;
                ctx.R4 = ctx.R0;
                S.Cycles += ReadWordCycles(34407892);
                ctx.R0 = 34679172;
                M.Write32(ctx.R4, ctx.R0);
                ctx.R0 = L.Word(ctx.R4 + 24);
                uint _0c20 = ctx.R0;
                uint _0c24 = 0;
                uint _0c28 = _0c20 - _0c24;
                ctx.N = (_0c28 >> 31) != 0;
                ctx.Z = _0c28 == 0;
                ctx.C = _0c20 >= _0c24;
                ctx.V = ((_0c20 ^ _0c24) & (_0c20 ^ _0c28)) >> 31 != 0;
                if (ctx.Z)
                {
                    S.Cycles += JumpCycles(34407882, true);
                    goto after_jump_0c50;
                }
                S.Cycles += FetchCycles(34407872, 2, true);
                S.Cycles += JumpCycles(34407896, true);
                ctx.R14 = 34407879;
                PushActiveCall(34407878);
                Funcs.FUN_020D05D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34407878))
                        return;
                after_call_0c48:
                S.Cycles += FetchCycles(34407872, 2, true);
                ctx.R0 = 0;
                M.Write32(ctx.R4 + 24, ctx.R0);
                after_jump_0c50:
                S.Cycles += FetchCycles(34407872, 3, true);
                // On both paths shown, R0 is zero at this point, so the object is copied back from
                // R4 before calling FUN_0205799C.
                uint _0c30 = ctx.R4;
                uint _0c34 = 0;
                uint _0c38 = _0c30 + _0c34;
                ctx.N = (_0c38 >> 31) != 0;
                ctx.Z = _0c38 == 0;
                ctx.C = _0c38 < _0c30;
                ctx.V = ((_0c30 ^ _0c38) & (_0c34 ^ _0c38)) >> 31 != 0;
                ctx.R0 = _0c38;
                S.Cycles += JumpCycles(33913244, true);
                ctx.R14 = 34407889;
                PushActiveCall(34407888);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34407888))
                        return;
                after_call_0c68:
                S.Cycles += 1 + FetchCycles(34407872, 2, true);
                uint _0c3c = ctx.R4;
                uint _0c40 = 0;
                uint _0c44 = _0c3c + _0c40;
                ctx.N = (_0c44 >> 31) != 0;
                ctx.Z = _0c44 == 0;
                ctx.C = _0c44 < _0c3c;
                ctx.V = ((_0c3c ^ _0c44) & (_0c40 ^ _0c44)) >> 31 != 0;
                ctx.R0 = _0c44;
                uint _0c48 = ctx.R13;
                uint _0c4c = _0c48;
                ctx.R4 = M.Read32(_0c4c);
                uint _0c50 = M.Read32(_0c4c + 4);
                S.Cycles -= SequentialSaving(_0c4c, 2, false);
                ctx.R13 = _0c48 + 8;
                S.Cycles += JumpCycles(_0c50, (_0c50 & 1) != 0);
                // This epilogue is not a loop. A return to 34407882 jumps back to after_jump_0c50,
                // calls FUN_0205799C again and pops once more. Targets from 34407862 through
                // 34407895 raise JumpError.
                if ((_0c50 & 0xfffffffe) != _0c5c)
                {
                    if ((_0c50 & 0xfffffffe) == 34407882)
                        goto after_jump_0c50;
                    if ((uint)((_0c50 & 0xfffffffe) - 34407862) <= 33)
                        throw JumpError("FUN_020D05B4", 34407890, _0c50);
                    uint _0c54 = ctx.R14;
                    IndirectJump(ctx, _0c50);
                    TailJump(ctx, _0c54, _0c5c);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((_0c50 & 1 ) << 5), 255);
            }
        }
    }
}
