/*
 * Emulates an ARM9 Thumb routine that takes an object pointer in r0 and works on a second block
 * whose pointer is stored at offset 28 of that object. A zero block pointer returns at once, and a
 * nonzero halfword at object offset 2 writes 5 at block offset 2076. Otherwise the halfword at
 * object offset 4 is a code, and only code 21 writes memory: it calls FUN_0200AFF4, limits a
 * length, tests a bit chosen by that call's result, then calls FUN_01FF97B4 with one of four
 * 512-byte slots picked by a ring index at block offset 2056, records a halved value for that slot
 * and advances the index. The normal exits pop r3-r7 and the return address saved at entry, and
 * Scheduler.Cycles is charged for every block, taken branch and memory burst. Resume labels and
 * the switch after each POP let execution re-enter partway through the routine.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.Shifter;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Inputs come only from ctx registers and emulated memory; the effects are memory writes,
        /// changed ctx registers and flags, and cycles added to Scheduler.Cycles.
        /// </summary>
        public static void FUN_0200C130(RecompContext ctx) {
            Recomp.NoteEntry(0x0200C130);
            // Entry return address with the Thumb bit cleared. Each POP compares the popped
            // address against it to tell an ordinary return (equal) from a jump elsewhere
            // (different).
            uint __savedR14 = ctx.R14 & ~1u;
            // When an unwind is resumed into this method, control jumps straight to the matching
            // label and skips the prologue, so the stack frame and registers in ctx must already
            // match that point. Only these seven addresses can be resumed.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0200C156)) goto L_0200C156;
                if (Recomp.TakePendingResume(0x0200C164)) goto L_0200C164;
                if (Recomp.TakePendingResume(0x0200C170)) goto L_0200C170;
                if (Recomp.TakePendingResume(0x0200C182)) goto L_0200C182;
                if (Recomp.TakePendingResume(0x0200C1A0)) goto L_0200C1A0;
                if (Recomp.TakePendingResume(0x0200C1BC)) goto L_0200C1BC;
                if (Recomp.TakePendingResume(0x0200C1C2)) goto L_0200C1C2;
            }
            // The first block's cost is charged before the event check, so a scheduler event that
            // falls due within it is handled before the registers are pushed.
            Scheduler.Cycles += FetchCycles(0x0200C120, 5, true);
            Recomp.NoteBlock(ctx, 0x0200C130);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200C130);
            // PUSH {r3-r7, r14}
            {
                // Full descending stack: r3 goes to the new sp and r14 to sp+20, which is the
                // layout every POP below reads back. sp is lowered only after all six stores.
                uint sp = ctx.R13;
                uint addr = sp - 24;
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R6);
                Memory.Write32(addr + 16, ctx.R7);
                Memory.Write32(addr + 20, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(addr, 6, true);
                ctx.R13 = sp - 24;
            }
            // MOV r5, r0
            ctx.R5 = ctx.R0;
            // LDR r4, [r5, #28]
            ctx.R4 = Word(ctx.R5 + 28);
            // CMP r4, #0
            {
                // r5 keeps the incoming object pointer and r4 holds the block pointer loaded from
                // r5+28. A zero block pointer branches to the shared exit, so no offset from r4 is
                // read for a null block.
                uint _cmp_lhs = ctx.R4;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                // Signed overflow of a subtraction is set only when lhs and rhs differ in sign and
                // the result's sign differs from lhs's. Against 0 this can never happen, so V ends
                // up false.
                ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
            }
            // BEQ (conditional)
            if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x0200C1C2, true); goto L_0200C1C2; }
            // Charged only on fall-through; a taken branch pays JumpCycles instead. The halfword
            // at r5+2 is read next, and any nonzero value branches to L_0200C1BC.
            Scheduler.Cycles += FetchCycles(0x0200C120, 3, true);
            // LDRH r0, [r5, #2]
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 2);
            // CMP r0, #0
            {
                uint _cmp_lhs = ctx.R0;
                uint _cmp_rhs = 0u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                // N is not written here. Only Z is read by the BNE, and the next compare rewrites
                // all four flags.
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
            }
            // BNE (conditional)
            if (!(ctx.Z)) { Scheduler.Cycles += JumpCycles(0x0200C1BC, true); goto L_0200C1BC; }
            // The halfword at r5+4 selects the path: 21 goes to L_0200C164, values above 21 go to
            // L_0200C156, 8 and 9 reach the compare just before the first POP, and all others
            // branch to the exit.
            Scheduler.Cycles += FetchCycles(0x0200C140, 3, true);
            // LDRH r0, [r5, #4]
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 4);
            // CMP r0, #21
            {
                // Halfword loads zero-extend, so r0 lies in 0..65535 and the signed BGT/BGE tests
                // agree with unsigned ones. Example: r0 = 22 gives 1, with Z, N and V clear, so
                // BGT jumps; r0 = 21 sets Z, so BGT fails and BGE takes it.
                uint _cmp_lhs = ctx.R0;
                uint _cmp_rhs = 21u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
            }
            // BGT (conditional)
            if (!(ctx.Z) && ctx.N == ctx.V) { Scheduler.Cycles += JumpCycles(0x0200C156, true); goto L_0200C156; }
            // To get here r0 must be at most 21, so the BGE that follows catches exactly r0 == 21.
            Scheduler.Cycles += FetchCycles(0x0200C140, 1, true);
            // BGE (conditional)
            if (ctx.N == ctx.V) { Scheduler.Cycles += JumpCycles(0x0200C164, true); goto L_0200C164; }
            // r0 is now below 21. Values 10..20 leave by BGT, 0..6 by BLT and 7 by BEQ, so only 8
            // and 9 fall through.
            Scheduler.Cycles += FetchCycles(0x0200C140, 2, true);
            // CMP r0, #9
            {
                uint _cmp_lhs = ctx.R0;
                uint _cmp_rhs = 9u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
            }
            // BGT (conditional)
            if (!(ctx.Z) && ctx.N == ctx.V) { Scheduler.Cycles += JumpCycles(0x0200C1C2, true); goto L_0200C1C2; }
            Scheduler.Cycles += FetchCycles(0x0200C140, 2, true);
            // CMP r0, #7
            {
                uint _cmp_lhs = ctx.R0;
                uint _cmp_rhs = 7u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
            }
            // BLT (conditional)
            if (ctx.N != ctx.V) { Scheduler.Cycles += JumpCycles(0x0200C1C2, true); goto L_0200C1C2; }
            Scheduler.Cycles += FetchCycles(0x0200C140, 1, true);
            // BEQ (conditional)
            if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x0200C1C2, true); goto L_0200C1C2; }
            Scheduler.Cycles += 1 + FetchCycles(0x0200C140, 2, true);
            // CMP r0, #9
            {
                // For r0 = 8 or 9 this compare only sets flags, which are left in ctx. The method
                // then returns without writing emulated memory.
                uint _cmp_lhs = ctx.R0;
                uint _cmp_rhs = 9u;
                uint _cmp_result = _cmp_lhs - _cmp_rhs;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.C = _cmp_lhs >= _cmp_rhs;
                ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
            }
            // One variable serves every POP, so the CPSR update after each POP can read the Thumb
            // bit of the address that was popped.
            uint loadVal_r14 = 0;
            // POP {r3-r7, r14}
            {
                // Reloads the six words pushed at entry and raises sp by 24, undoing the prologue.
                uint sp = ctx.R13;
                uint addr = sp;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                ctx.R6 = Memory.Read32(addr + 12);
                ctx.R7 = Memory.Read32(addr + 16);
                loadVal_r14 = Memory.Read32(addr + 20);
                Scheduler.Cycles -= SequentialSaving(addr, 6, false);
                ctx.R13 = sp + 24;
                // Bit 0 of the popped address tells JumpCycles whether the target runs in Thumb
                // state.
                Scheduler.Cycles += JumpCycles(loadVal_r14, (loadVal_r14 & 1) != 0);
                // Equal to the entry address means a plain return to the caller. Otherwise the
                // address is first matched against this method's own labels, and execution
                // continues inside the method on a match.
                if ((loadVal_r14 & ~1u) != __savedR14) {
                    switch (loadVal_r14 & ~1u) {
                        case 0x0200C156: goto L_0200C156;
                        case 0x0200C164: goto L_0200C164;
                        case 0x0200C182: goto L_0200C182;
                        case 0x0200C1BC: goto L_0200C1BC;
                        case 0x0200C1C2: goto L_0200C1C2;
                    }
                    // Unsigned subtraction makes this a single range check. Addresses
                    // 0x0200C132..0x0200C1CF lie inside this routine but match no label, so they
                    // raise JumpError, while anything lower wraps to a huge value and passes.
                    // Example: 0x0200C1D0 - 0x0200C132 = 158, which is not below 158.
                    if ((loadVal_r14 & ~1u) - 0x0200C132 < 158) throw Recomp.JumpError("FUN_0200C130", 0x0200C154, loadVal_r14);
                    // The current R14 is captured before IndirectJump and then passed to TailJump
                    // together with the entry return address.
                    uint __r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, loadVal_r14);
                    Recomp.TailJump(ctx, __r14, __savedR14);
                }
            }
            // CPSR bit 5 (0x20) is the Thumb flag. It is taken from bit 0 of the popped
            // return address so execution continues in the caller's instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadVal_r14 & 1u) << 5), 0xFF);
            return;
            L_0200C156: {
                // Entered with r0 above 21. Values above 26, values 22..24 and the value 25 all
                // branch to the exit, so only 26 reaches the compare at the end of this block.
                Scheduler.Cycles += FetchCycles(0x0200C140, 2, true);
                // CMP r0, #26
                {
                    uint _cmp_lhs = ctx.R0;
                    uint _cmp_rhs = 26u;
                    uint _cmp_result = _cmp_lhs - _cmp_rhs;
                    ctx.N = (int)_cmp_result < 0;
                    ctx.Z = _cmp_result == 0;
                    ctx.C = _cmp_lhs >= _cmp_rhs;
                    ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
                }
                // BGT (conditional)
                if (!(ctx.Z) && ctx.N == ctx.V) { Scheduler.Cycles += JumpCycles(0x0200C1C2, true); goto L_0200C1C2; }
                Scheduler.Cycles += FetchCycles(0x0200C140, 2, true);
                // CMP r0, #25
                {
                    uint _cmp_lhs = ctx.R0;
                    uint _cmp_rhs = 25u;
                    uint _cmp_result = _cmp_lhs - _cmp_rhs;
                    ctx.N = (int)_cmp_result < 0;
                    ctx.Z = _cmp_result == 0;
                    ctx.C = _cmp_lhs >= _cmp_rhs;
                    ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
                }
                // BLT (conditional)
                if (ctx.N != ctx.V) { Scheduler.Cycles += JumpCycles(0x0200C1C2, true); goto L_0200C1C2; }
                Scheduler.Cycles += FetchCycles(0x0200C140, 1, true);
                // BEQ (conditional)
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x0200C1C2, true); goto L_0200C1C2; }
                Scheduler.Cycles += 1 + FetchCycles(0x0200C160, 2, true);
                // CMP r0, #26
                {
                    // Like the compare with 9 on the main path, this only leaves flags in ctx
                    // before the return; no memory is written for r0 = 26.
                    uint _cmp_lhs = ctx.R0;
                    uint _cmp_rhs = 26u;
                    uint _cmp_result = _cmp_lhs - _cmp_rhs;
                    ctx.N = (int)_cmp_result < 0;
                    ctx.Z = _cmp_result == 0;
                    ctx.C = _cmp_lhs >= _cmp_rhs;
                    ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
                }
                // POP {r3-r7, r14}
                {
                    uint sp = ctx.R13;
                    uint addr = sp;
                    ctx.R3 = Memory.Read32(addr);
                    ctx.R4 = Memory.Read32(addr + 4);
                    ctx.R5 = Memory.Read32(addr + 8);
                    ctx.R6 = Memory.Read32(addr + 12);
                    ctx.R7 = Memory.Read32(addr + 16);
                    loadVal_r14 = Memory.Read32(addr + 20);
                    Scheduler.Cycles -= SequentialSaving(addr, 6, false);
                    ctx.R13 = sp + 24;
                    Scheduler.Cycles += JumpCycles(loadVal_r14, (loadVal_r14 & 1) != 0);
                    if ((loadVal_r14 & ~1u) != __savedR14) {
                        switch (loadVal_r14 & ~1u) {
                            case 0x0200C156: goto L_0200C156;
                            case 0x0200C164: goto L_0200C164;
                            case 0x0200C182: goto L_0200C182;
                            case 0x0200C1BC: goto L_0200C1BC;
                            case 0x0200C1C2: goto L_0200C1C2;
                        }
                        // Same range check as at the first POP. The reported site address
                        // identifies this exit.
                        if ((loadVal_r14 & ~1u) - 0x0200C132 < 158) throw Recomp.JumpError("FUN_0200C130", 0x0200C162, loadVal_r14);
                        uint __r14 = ctx.R14;
                        Recomp.IndirectJump(ctx, loadVal_r14);
                        Recomp.TailJump(ctx, __r14, __savedR14);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadVal_r14 & 1u) << 5), 0xFF);
                return;
            }
            L_0200C164: {
                // Code 21 path: r0 becomes the word at r5+12, which is used as a pointer, r6 the
                // length from r5+16, and r7 the halfword that pointer addresses.
                Scheduler.Cycles += FetchCycles(0x0200C160, 6, true);
                // LDR r0, [r5, #12]
                ctx.R0 = Word(ctx.R5 + 12);
                // LDRH r6, [r5, #16]
                ctx.R6 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 16);
                // STR r0, [r13]
                {
                    // This overwrites the saved-r3 slot, so the pointer survives the call and is
                    // reloaded from [sp] before FUN_01FF97B4. The final POP then returns it in r3
                    // instead of the caller's r3.
                    uint _s_val = ctx.R0;
                    uint _s_addr = ctx.R13;
                    Memory.Write32(_s_addr, _s_val);
                }
                // LDRH r7, [r0]
                ctx.R7 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                // BL fn_0200aff4
                Scheduler.Cycles += JumpCycles(0x0200AFF4, true);
                // The return address carries bit 0 set for Thumb state. The same address without
                // that bit is what PushActiveCall records and TryResumeAt checks.
                ctx.R14 = 0x0200C171;
                Recomp.PushActiveCall(0x0200C170);
                Funcs.FUN_0200AFF4(ctx);
                Recomp.PopActiveCall();
                // If the callee leaves an unwind in progress, the method continues at L_0200C170
                // only when TryResumeAt accepts that address. Otherwise it returns at once,
                // without popping its frame, so the unwind carries on outward.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C170)) return;
            }
            L_0200C170: {
                // r0 now holds whatever FUN_0200AFF4 left in ctx.R0. It stays untouched until it
                // selects the bit tested at L_0200C182.
                Scheduler.Cycles += FetchCycles(0x0200C160, 4, true);
                // LDR r1, =#2068
                Scheduler.Cycles += ReadWordCycles(0x0200C1C4);
                // The literal-pool read only costs cycles; the constant itself is assigned
                // directly. r1 then becomes the halfword at block offset 2068.
                ctx.R1 = 2068u;
                // LDRH r1, [r4, r1]
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R1);
                // CMP r6, r1
                {
                    // Only Z is written because the BEQ reads only Z.
                    uint _cmp_result = ctx.R6 - ctx.R1;
                    ctx.Z = _cmp_result == 0;
                }
                // BEQ (conditional)
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x0200C182, true); goto L_0200C182; }
                // r1 becomes 2 << 8 = 512. A length equal to the block's value at 2068 skips the
                // limit; otherwise lengths above 512 are cut to 512. Example: r6 = 700 stays 700
                // when offset 2068 holds 700, and becomes 512 when it holds anything else.
                Scheduler.Cycles += FetchCycles(0x0200C160, 4, true);
                // MOV r1, #2
                ctx.R1 = 2u;
                // LSL r1, r1, #8
                ctx.R1 = LSL(ctx.R1, 8);
                // CMP r6, r1
                {
                    uint _cmp_lhs = ctx.R6;
                    uint _cmp_rhs = ctx.R1;
                    uint _cmp_result = _cmp_lhs - _cmp_rhs;
                    ctx.Z = _cmp_result == 0;
                    // BLS is unsigned lower-or-same, taken when C is clear or Z is set.
                    ctx.C = _cmp_lhs >= _cmp_rhs;
                }
                // BLS (conditional)
                if (!(ctx.C) || ctx.Z) { Scheduler.Cycles += JumpCycles(0x0200C182, true); goto L_0200C182; }
                Scheduler.Cycles += FetchCycles(0x0200C180, 1, true);
                // MOV r6, r1
                ctx.R6 = ctx.R1;
            }
            L_0200C182: {
                // The unsigned BLO sends lengths 0..3 to the exit, so FUN_01FF97B4 is never called
                // with fewer than 4.
                Scheduler.Cycles += FetchCycles(0x0200C180, 2, true);
                // CMP r6, #4
                {
                    uint _cmp_lhs = ctx.R6;
                    uint _cmp_rhs = 4u;
                    uint _cmp_result = _cmp_lhs - _cmp_rhs;
                    ctx.N = (int)_cmp_result < 0;
                    ctx.Z = _cmp_result == 0;
                    ctx.C = _cmp_lhs >= _cmp_rhs;
                    ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
                }
                // BLO (conditional)
                if (!(ctx.C)) { Scheduler.Cycles += JumpCycles(0x0200C1C2, true); goto L_0200C1C2; }
                // r1 = 1 << (r0 & 0xFF) using the call's result, and r0 = r7, the halfword read
                // through the stored pointer. The TST exits when that bit of r7 is clear. Example:
                // a call result of 3 gives mask 8, so r7 = 0x000C continues and r7 = 0x0004 exits.
                Scheduler.Cycles += 1 + FetchCycles(0x0200C180, 5, true);
                // MOV r1, #1
                ctx.R1 = 1u;
                // LSL r1, r0
                ctx.R1 = LSL(ctx.R1, (ctx.R0 & 0xFF));
                // ADD r0, r7, #0
                {
                    uint _lhs = ctx.R7;
                    uint _res = _lhs + 0u;
                    ctx.C = _res < _lhs;
                    ctx.V = (int)((_lhs ^ _res) & (0u ^ _res)) < 0;
                    ctx.R0 = _res;
                }
                // TST r0, r1
                {
                    uint _tst_result = ctx.R0 & ctx.R1;
                    ctx.N = (int)_tst_result < 0;
                    ctx.Z = _tst_result == 0;
                }
                // BEQ (conditional)
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x0200C1C2, true); goto L_0200C1C2; }
                // r7 becomes 2056, the block offset of the ring index. It must still hold 2056 at
                // L_0200C1A0, which reads and updates the index through r4 + r7.
                Scheduler.Cycles += FetchCycles(0x0200C180, 8, true);
                // LDR r7, =#2056
                Scheduler.Cycles += ReadWordCycles(0x0200C1C8);
                ctx.R7 = 2056u;
                // LDR r0, [r13]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                // LDRH r1, [r4, r7]
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R7);
                // MOV r2, r6
                ctx.R2 = ctx.R6;
                // LSL r1, r1, #9
                ctx.R1 = LSL(ctx.R1, 9);
                // ADD r1, r4, r1
                {
                    // r1 = r4 + index * 512, since the index is shifted left by 9. Example: index
                    // 2 gives r4 + 1024. FUN_01FF97B4 receives r0 = the pointer reloaded from
                    // [sp], r1 = that slot address and r2 = the limited length r6.
                    uint _lhs = ctx.R4;
                    uint _rhs = ctx.R1;
                    uint _res = _lhs + _rhs;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0;
                    ctx.C = _res < _lhs;
                    ctx.V = (int)((_lhs ^ _res) & (_rhs ^ _res)) < 0;
                    ctx.R1 = _res;
                }
                // BL fn_01ff97b4
                Scheduler.Cycles += 2;
                // This branch-and-link is charged a flat 2 cycles, unlike the JumpCycles charge
                // for the call to FUN_0200AFF4.
                ctx.R14 = 0x0200C1A1;
                Recomp.PushActiveCall(0x0200C1A0);
                Funcs.FUN_01FF97B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C1A0)) return;
            }
            L_0200C1A0: {
                // Resuming here after an unwind needs r4 and r7 to hold the block pointer and 2056
                // as before the call. r2 becomes the halfword at r5+26 halved; the arithmetic
                // shift acts like a logical one because the zero-extended value is never negative,
                // so 257 gives 128.
                Scheduler.Cycles += 1 + FetchCycles(0x0200C1A0, 14, true);
                // LDRH r0, [r5, #26]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 26);
                // ASR r2, r0, #1
                ctx.R2 = (uint)((int)ctx.R0 >> 1);
                // LDRH r0, [r4, r7]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R7);
                // LSL r0, r0, #1
                ctx.R0 = LSL(ctx.R0, 1);
                // ADD r1, r4, r0
                ctx.R1 = ctx.R4 + ctx.R0;
                // MOV r0, r7
                ctx.R0 = ctx.R7;
                // SUB r0, r0, #8
                ctx.R0 = ctx.R0 - 8u;
                // STRH r2, [r1, r0]
                {
                    // The address is r4 + 2*index + 2048, where r7 - 8 = 2048: a table of four
                    // halfwords follows the four 512-byte slots. Example: index 1 writes to r4 +
                    // 2050.
                    uint _addr = ctx.R1 + ctx.R0;
                    Memory.Write16(_addr, (ushort)ctx.R2);
                }
                // LDRH r0, [r4, r7]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R7);
                // ADD r1, r0, #1
                {
                    uint _lhs = ctx.R0;
                    uint _res = _lhs + 1u;
                    ctx.C = _res < _lhs;
                    ctx.V = (int)((_lhs ^ _res) & (1u ^ _res)) < 0;
                    ctx.R1 = _res;
                }
                // MOV r0, #3
                ctx.R0 = 3u;
                // AND r0, r1
                {
                    // Advances the ring index modulo 4. From index 3, 3 + 1 = 4 and 4 & 3 = 0, so
                    // the next pass uses slot 0 again.
                    uint _and_result = ctx.R0 & ctx.R1;
                    ctx.N = (int)_and_result < 0;
                    ctx.Z = _and_result == 0;
                    ctx.R0 = _and_result;
                }
                // STRH r0, [r4, r7]
                {
                    uint _addr = ctx.R4 + ctx.R7;
                    Memory.Write16(_addr, (ushort)ctx.R0);
                }
                // POP {r3-r7, r14}
                {
                    // On this path the r3 slot was overwritten earlier, so r3 comes back as the
                    // pointer read from r5+12.
                    uint sp = ctx.R13;
                    uint addr = sp;
                    ctx.R3 = Memory.Read32(addr);
                    ctx.R4 = Memory.Read32(addr + 4);
                    ctx.R5 = Memory.Read32(addr + 8);
                    ctx.R6 = Memory.Read32(addr + 12);
                    ctx.R7 = Memory.Read32(addr + 16);
                    loadVal_r14 = Memory.Read32(addr + 20);
                    Scheduler.Cycles -= SequentialSaving(addr, 6, false);
                    ctx.R13 = sp + 24;
                    Scheduler.Cycles += JumpCycles(loadVal_r14, (loadVal_r14 & 1) != 0);
                    if ((loadVal_r14 & ~1u) != __savedR14) {
                        switch (loadVal_r14 & ~1u) {
                            case 0x0200C156: goto L_0200C156;
                            case 0x0200C164: goto L_0200C164;
                            case 0x0200C182: goto L_0200C182;
                            case 0x0200C1BC: goto L_0200C1BC;
                            case 0x0200C1C2: goto L_0200C1C2;
                        }
                        if ((loadVal_r14 & ~1u) - 0x0200C132 < 158) throw Recomp.JumpError("FUN_0200C130", 0x0200C1BA, loadVal_r14);
                        uint __r14 = ctx.R14;
                        Recomp.IndirectJump(ctx, loadVal_r14);
                        Recomp.TailJump(ctx, __r14, __savedR14);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadVal_r14 & 1u) << 5), 0xFF);
                return;
            }
            L_0200C1BC: {
                // Reached when the halfword at r5+2 is nonzero. After the store it falls into the
                // shared exit below.
                Scheduler.Cycles += FetchCycles(0x0200C1A0, 2, true) + FetchCycles(0x0200C1C0, 1, true);
                // LDR r0, =#2076
                Scheduler.Cycles += ReadWordCycles(0x0200C1CC);
                ctx.R0 = 2076u;
                // MOV r1, #5
                {
                    // The immediate MOV clears N and Z here (5 is positive and nonzero); the store
                    // that follows leaves the flags alone.
                    uint _mov = 5u;
                    ctx.N = (int)_mov < 0;
                    ctx.Z = _mov == 0;
                    ctx.R1 = _mov;
                }
                // STRH r1, [r4, r0]
                {
                    uint _addr = ctx.R4 + ctx.R0;
                    Memory.Write16(_addr, (ushort)ctx.R1);
                }
            }
            L_0200C1C2: {
                // The shared exit for the early-out branches and for the fall-through from
                // L_0200C1BC. When reached from the code-21 path, the popped r3 is the stored
                // pointer rather than the caller's r3.
                Scheduler.Cycles += 1 + FetchCycles(0x0200C1C0, 1, true);
                // POP {r3-r7, r14}
                {
                    uint sp = ctx.R13;
                    uint addr = sp;
                    ctx.R3 = Memory.Read32(addr);
                    ctx.R4 = Memory.Read32(addr + 4);
                    ctx.R5 = Memory.Read32(addr + 8);
                    ctx.R6 = Memory.Read32(addr + 12);
                    ctx.R7 = Memory.Read32(addr + 16);
                    loadVal_r14 = Memory.Read32(addr + 20);
                    Scheduler.Cycles -= SequentialSaving(addr, 6, false);
                    ctx.R13 = sp + 24;
                    Scheduler.Cycles += JumpCycles(loadVal_r14, (loadVal_r14 & 1) != 0);
                    if ((loadVal_r14 & ~1u) != __savedR14) {
                        switch (loadVal_r14 & ~1u) {
                            case 0x0200C156: goto L_0200C156;
                            case 0x0200C164: goto L_0200C164;
                            case 0x0200C182: goto L_0200C182;
                            case 0x0200C1BC: goto L_0200C1BC;
                            case 0x0200C1C2: goto L_0200C1C2;
                        }
                        // Same range check as the other exits, reporting this exit's own site
                        // address.
                        if ((loadVal_r14 & ~1u) - 0x0200C132 < 158) throw Recomp.JumpError("FUN_0200C130", 0x0200C1C2, loadVal_r14);
                        uint __r14 = ctx.R14;
                        Recomp.IndirectJump(ctx, loadVal_r14);
                        Recomp.TailJump(ctx, __r14, __savedR14);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadVal_r14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
