/*
 * Emulated ARM9 Thumb routines that take an object address in R0, keep it in R4 across nested
 * calls and return it in R0. FUN_020C4F88 and FUN_020C4FE8 store fixed words at offsets 0 and
 * 0x18, hand a nonzero word at offset 0x68 to FUN_020936EC and then zero it, and clear the
 * object's slot in the word table at 0x021AB0DC if it is there. Both then call FUN_020C48BC; only
 * the first also calls FUN_0205799C. FUN_020C5040 calls FUN_020C4EC0 before storing its own pair
 * of words, and FUN_020C505C wraps FUN_020C4FE8. Registers travel in ctx; memory, stack and cycle
 * count are static state shared with every callee.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Returns with R0 equal to the incoming R0, and with R4 and R13 restored from the
            /// frame it pushes; R1, R2 and R14 may be changed. Resume addresses let an unwound call
            /// re-enter at any of five points, and every one of them continues downward to the same
            /// pop and return.
            /// </summary>
            public static void FUN_020C4F88(RecompContext ctx) {
                // 34361224 is 0x020C4F88, the routine's own entry address written in decimal, as
                // are the other large integer addresses in this file.
                Recomp.NoteEntry(34361224);
                // Captured before anything else because R14 is overwritten for every nested call;
                // bit 0, the Thumb flag, is cleared so the check after the pop compares only the
                // address.
                uint _returnTarget = ctx.R14 & (~1u);
                // Resumption: after the hardware-emulation return, or a boundary anchor
                if (Recomp.HasPendingResume) {
                    // Each address is a point inside this routine: 34361246 follows the
                    // FUN_020936EC call, 34361250 and 34361286 are branch targets, and 34361292
                    // and 34361298 follow the two bl calls. A taken resume skips the push, so the
                    // pop at the end relies on R13 still pointing at the frame saved by the
                    // earlier pass.
                    if (Recomp.TakePendingResume(34361246)) goto _block_L0_d30da11f;
                    if (Recomp.TakePendingResume(34361250)) goto _block_L1_91981743;
                    if (Recomp.TakePendingResume(34361286)) goto _block_L2_3c8e3196;
                    if (Recomp.TakePendingResume(34361292)) goto _block_L3_96fcbbb3;
                    if (Recomp.TakePendingResume(34361298)) goto _block_L4_67688326;
                }
                // Nine fetches cover push through beq, charged against the 32-byte-aligned address
                // 34361216 (0x020C4F80) whose span holds the entry.
                Scheduler.Cycles += CPUTiming.FetchCycles(34361216, 9, true);
                Recomp.NoteBlock(ctx, 34361224);
                // On a fresh entry, due events are handled here, before the push changes the
                // emulated stack.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34361224);
                }
                // push {r4, lr}
                uint _sp = ctx.R13;
                // Stores R4 at SP-8 and LR at SP-4; e.g. R13 = 0x027FFF00 writes 0x027FFEF8 and
                // 0x027FFEFC and leaves R13 at 0x027FFEF8, updated only after both writes.
                uint _pushTemp = _sp - 8u;
                Memory.Write32(_pushTemp, ctx.R4);
                Memory.Write32(_pushTemp + 4, ctx.R14);
                // Takes back the saving that CPUTiming reports for the two consecutive stack
                // words.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pushTemp, 2, true);
                ctx.R13 = _sp - 8u;
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // 34361304 is 0x020C4FD8, the literal slot named in the next comment; the constant
                // is written inline but the cost of reading that slot is still charged.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34361304);
                // ldr r0, [0x020C4FD8] ; =0x0210D3C8
                ctx.R0 = 0x0210D3C8;
                // str r0, [r4] ; (const*4)
                Memory.Write32(ctx.R4, ctx.R0);
                // Same charge for the next literal slot, 0x020C4FDC.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34361308);
                // ldr r0, [0x020C4FDC] ; =0x0210D3F8
                ctx.R0 = 0x0210D3F8;
                // str r0, [r4, #0x18] ; (const*4)
                Memory.Write32(ctx.R4 + 0x18, ctx.R0);
                // ldr r0, [r4, #0x68] ; (const*4)
                ctx.R0 = Loads.Word(ctx.R4 + 0x68);
                // subs r0, r0, #0 ; (const*2)
                uint _comparison = ctx.R0;
                // Subtracting zero leaves R0 unchanged, so Z is set only when the word at offset
                // 0x68 is 0, C always comes out true and V always false.
                uint _comparand = 0;
                uint _subResult = _comparison - _comparand;
                ctx.N = (int)_subResult < 0;
                ctx.Z = _subResult == 0;
                ctx.C = _comparison >= _comparand;
                ctx.V = (int)((_comparison ^ _comparand) & (_comparison ^ _subResult)) < 0;
                // beq 0x020C4FA2 ; (const*2)
                if (ctx.Z) {
                    // A zero word at 0x68 skips both the FUN_020936EC call and the store that
                    // clears the word.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34361250, true);
                    goto _block_L1_91981743;
                }
                // Trailing fetch cycles for the original instruction fetches
                Scheduler.Cycles += CPUTiming.FetchCycles(34361216, 2, true);
                // call FUN_020936EC
                Scheduler.Cycles += CPUTiming.JumpCycles(34158316, true);
                // 34361247 is the resume address 34361246 with bit 0 set, so the callee returns in
                // Thumb state to the instruction after the call; R0 still holds the nonzero word
                // read from offset 0x68.
                ctx.R14 = 34361247;
                // The same address is later passed to TryResumeAt and matched by TakePendingResume
                // at the top, tying this call site to block L0.
                Recomp.PushActiveCall(34361246);
                Funcs.FUN_020936EC(ctx);
                Recomp.PopActiveCall();
                // When unwinding and this site is not accepted as the resume point, return at once
                // with the frame still pushed; when TryResumeAt accepts it, execution falls into
                // block L0 as after a normal return.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34361246)) {
                    return;
                }
                _block_L0_d30da11f: ;
                // The instruction at 0x020C4F9E is fetched from the span at 34361216 and the one
                // at 0x020C4FA0 from the span at 34361248, so each span is charged one fetch.
                Scheduler.Cycles += CPUTiming.FetchCycles(34361216, 1, true) + CPUTiming.FetchCycles(34361248, 1, true);
                // movs r0, #0 ; (const*2)
                ctx.R0 = 0;
                // str r0, [r4, #0x68] ; (const*4)
                Memory.Write32(ctx.R4 + 0x68, ctx.R0);
                // Entered by falling through after offset 0x68 is cleared, by the beq when it was
                // already zero, or by a resume or popped address of 34361250.
                _block_L1_91981743: ;
                // Five fetches: movs, adds, ldrb, subs and bmi.
                Scheduler.Cycles += CPUTiming.FetchCycles(34361248, 5, true);
                // movs r0, r4 ; (const*2)
                ctx.R0 = ctx.R4;
                // adds r0, #0x88 ; (const*2)
                ctx.R0 = ctx.R0 + 0x88;
                // ldrb r0, [r0] ; (const*1)
                ctx.R0 = Memory.Read8(ctx.R0);
                // subs r0, #0x13 ; (const*2)
                uint _subOperand = 0x13;
                // Only N is computed because only bmi reads it. The byte is zero-extended, so
                // values below 0x13 wrap: 0x10 gives 0xFFFFFFFD, N is set and the table step is
                // skipped; 0x13 gives index 0.
                ctx.R0 = ctx.R0 - _subOperand;
                ctx.N = (int)ctx.R0 < 0;
                // bmi 0x020C4FC6 ; (const*2)
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34361286, true);
                    goto _block_L2_3c8e3196;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34361248, 2, true);
                // cmp r0, #0xed ; (const*2)
                uint _cmpOperand = ctx.R0;
                // Only N and V are computed, as bge reads no other flag; it branches when N equals
                // V, i.e. when R0 as a signed value is at least 237, so the indices kept are 0 to
                // 236.
                uint _cmpRhs = 0xed;
                uint _cmpResult = _cmpOperand - _cmpRhs;
                ctx.N = (int)_cmpResult < 0;
                ctx.V = (int)((_cmpOperand ^ _cmpRhs) & (_cmpOperand ^ _cmpResult)) < 0;
                // bge 0x020C4FC6 ; (const*2)
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34361286, true);
                    goto _block_L2_3c8e3196;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34361248, 5, true);
                // Five fetches plus the read of literal slot 0x020C4FE0. Each table entry is four
                // bytes: byte 0x20 gives index 13, offset 52 and the slot at 0x021AB110.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34361312);
                // ldr r2, [0x020C4FE0] ; =0x021AB0DC
                ctx.R2 = 0x021AB0DC;
                // lsls r1, r0, #2 ; (const*2)
                ctx.R1 = ctx.R0 << 2;
                // ldr r0, [r2, r1] ; (const*4)
                ctx.R0 = Loads.Word(ctx.R2 + ctx.R1);
                // subs r0, r0, r4 ; (const*2)
                uint _subLhs = ctx.R0;
                // Only Z is computed for bne: the table step continues only when the slot holds
                // exactly this object's address.
                uint _subRhs = ctx.R4;
                uint _subtractTemp = _subLhs - _subRhs;
                ctx.Z = _subtractTemp == 0;
                // bne 0x020C4FC6 ; (const*2)
                if (!ctx.Z) {
                    // Any other slot content, including zero, leaves the table and the counter at
                    // 0x021AB088 untouched.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34361286, true);
                    goto _block_L2_3c8e3196;
                }
                // Three fetches finish the span at 0x020C4FA0 and three more fall in the span at
                // 34361280 (0x020C4FC0).
                Scheduler.Cycles += CPUTiming.FetchCycles(34361248, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34361280, 3, true);
                // movs r0, #0 ; (const*2)
                ctx.R0 = 0;
                // str r0, [r2, r1] ; (const*4)
                Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
                // After the slot is zeroed, the word at 0x021AB088 is read, lowered by one with
                // 32-bit wrap (0 becomes 0xFFFFFFFF) and written back; this runs only on the
                // matching path, so each cleared slot takes exactly one off that word.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34361316);
                // ldr r0, [0x020C4FE4] ; =0x021AB088
                ctx.R0 = 0x021AB088;
                // ldr r1, [r0] ; (const*4)
                ctx.R1 = Loads.Word(ctx.R0);
                // subs r1, #1 ; (const*2)
                ctx.R1 = ctx.R1 - 1;
                // str r1, [r0] ; (const*4)
                Memory.Write32(ctx.R0, ctx.R1);
                // Join point for the three skip branches and the fall-through after the table
                // update; also reachable by resume or by a popped address of 34361286.
                _block_L2_3c8e3196: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34361280, 3, true);
                // movs r0, r4 ; (const*2)
                uint _addLhs = ctx.R4;
                // movs r0, r4 is emulated as an add of zero: C and V always come out false and N
                // and Z follow R4.
                uint _addRhs = 0;
                uint _addResult = _addLhs + _addRhs;
                ctx.N = (int)_addResult < 0;
                ctx.Z = _addResult == 0;
                ctx.C = _addResult < _addLhs;
                ctx.V = (int)((_addLhs ^ _addResult) & (_addRhs ^ _addResult)) < 0;
                ctx.R0 = _addResult;
                // bl 0x020C48BC ; (const*3)
                Scheduler.Cycles += CPUTiming.JumpCycles(34359484, true);
                // 34361293 is 34361292 with bit 0 set; R0 carries the object address into
                // FUN_020C48BC.
                ctx.R14 = 34361293;
                Recomp.PushActiveCall(34361292);
                Funcs.FUN_020C48BC(ctx);
                Recomp.PopActiveCall();
                // Same unwind rule as the first call, resuming at block L3.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34361292)) {
                    return;
                }
                _block_L3_96fcbbb3: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34361280, 3, true);
                // movs r0, r4 ; (const*2)
                uint _addLhs1 = ctx.R4;
                uint _addRhs1 = 0;
                uint _addResult1 = _addLhs1 + _addRhs1;
                ctx.N = (int)_addResult1 < 0;
                ctx.Z = _addResult1 == 0;
                ctx.C = _addResult1 < _addLhs1;
                ctx.V = (int)((_addLhs1 ^ _addResult1) & (_addRhs1 ^ _addResult1)) < 0;
                ctx.R0 = _addResult1;
                // bl 0x0205799C ; (const*3)
                Scheduler.Cycles += CPUTiming.JumpCycles(33913244, true);
                // 34361299 is 34361298 with bit 0 set; R0 was set from R4 again, so whatever
                // FUN_020C48BC left in R0 is not passed on.
                ctx.R14 = 34361299;
                Recomp.PushActiveCall(34361298);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34361298)) {
                    return;
                }
                _block_L4_67688326: ;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34361280, 2, true);
                // movs r0, r4 ; (const*2)
                uint _addLhs2 = ctx.R4;
                uint _addRhs2 = 0;
                uint _addResult2 = _addLhs2 + _addRhs2;
                ctx.N = (int)_addResult2 < 0;
                ctx.Z = _addResult2 == 0;
                ctx.C = _addResult2 < _addLhs2;
                ctx.V = (int)((_addLhs2 ^ _addResult2) & (_addRhs2 ^ _addResult2)) < 0;
                // The routine's result is the object address; any value FUN_0205799C left in R0 is
                // replaced.
                ctx.R0 = _addResult2;
                // pop {r4, pc}
                uint _popAddr = ctx.R13;
                // Reads R4 and the return address from the frame pushed at entry and moves R13 up
                // by 8, back to its value on entry.
                uint _popTemp = _popAddr;
                ctx.R4 = Memory.Read32(_popTemp);
                uint _returnAddr = Memory.Read32(_popTemp + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_popTemp, 2, false);
                ctx.R13 = _popAddr + 8;
                // The branch cost uses the popped address, with its bit 0 passed as the Thumb
                // flag.
                Scheduler.Cycles += CPUTiming.JumpCycles(_returnAddr, (_returnAddr & 1) != 0);
                // Normally the popped word equals the LR captured at entry and the routine returns
                // directly; any other value means the stack word was changed while the frame was
                // live.
                if ((_returnAddr & ~1u) != _returnTarget) {
                    switch (_returnAddr & ~1u) {
                        // Popped addresses that are branch targets in this routine re-enter the
                        // matching block instead of leaving.
                        case 34361250: goto _block_L1_91981743;
                        case 34361286: goto _block_L2_3c8e3196;
                    }
                    // Unsigned subtraction makes this a range test for 34361226 through 34361319,
                    // this routine's code after its first instruction: 34361300 gives 74 < 94 and
                    // throws, while any lower address wraps to a huge value and goes on to
                    // IndirectJump.
                    if ((_returnAddr & ~1u) - 34361226u < 47 * 2u) {
                        // 34361300 is 0x020C4FD4, the pop instruction, reported together with the
                        // offending address.
                        throw Recomp.JumpError("FUN_020C4F88", 34361300, _returnAddr);
                    }
                    // Any address outside the routine goes through IndirectJump; R14 as it stands
                    // is kept first and handed to TailJump along with the entry return target.
                    uint _tailSaveLr = ctx.R14;
                    Recomp.IndirectJump(ctx, _returnAddr);
                    Recomp.TailJump(ctx, _tailSaveLr, _returnTarget);
                }
                // Bit 5 of CPSR is the Thumb state bit; it is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_returnAddr & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Same steps as FUN_020C4F88 up to the FUN_020C48BC call, after which it returns the
            /// object address directly. Its resume points are 34361342 after FUN_020936EC, the
            /// branch targets 34361346 and 34361382, and 34361388 after FUN_020C48BC.
            /// </summary>
            public static void FUN_020C4FE8(RecompContext ctx) {
                Recomp.NoteEntry(34361320);
                // Captured first for the same reason: the call sites below overwrite R14.
                uint _returnTarget = ctx.R14 & (~1u);
                // Resumption: after the hardware-emulation return, or a boundary anchor
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34361342)) goto _block_L0_b588a788;
                    if (Recomp.TakePendingResume(34361346)) goto _block_L1_74b2424a;
                    if (Recomp.TakePendingResume(34361382)) goto _block_L2_b8ca892e;
                    if (Recomp.TakePendingResume(34361388)) goto _block_L3_b0338031;
                }
                // 34361312 (0x020C4FE0) is the 32-byte span holding the entry 0x020C4FE8; nine
                // fetches reach the beq.
                Scheduler.Cycles += CPUTiming.FetchCycles(34361312, 9, true);
                Recomp.NoteBlock(ctx, 34361320);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34361320);
                }
                // push {r4, lr}
                uint _sp = ctx.R13;
                uint _pushTemp = _sp - 8u;
                Memory.Write32(_pushTemp, ctx.R4);
                Memory.Write32(_pushTemp + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pushTemp, 2, true);
                ctx.R13 = _sp - 8u;
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // Literal slots 0x020C5030 and 0x020C5034 supply the same two values as in
                // FUN_020C4F88, so both routines leave offsets 0 and 0x18 identical.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34361392);
                // ldr r0, [0x020C5030] ; =0x0210D3C8
                ctx.R0 = 0x0210D3C8;
                // str r0, [r4] ; (const*4)
                Memory.Write32(ctx.R4, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34361396);
                // ldr r0, [0x020C5034] ; =0x0210D3F8
                ctx.R0 = 0x0210D3F8;
                // str r0, [r4, #0x18] ; (const*4)
                Memory.Write32(ctx.R4 + 0x18, ctx.R0);
                // ldr r0, [r4, #0x68] ; (const*4)
                ctx.R0 = Loads.Word(ctx.R4 + 0x68);
                // subs r0, r0, #0 ; (const*2)
                uint _comparison = ctx.R0;
                // Z marks a zero word at offset 0x68; C is always true and V always false when
                // subtracting zero.
                uint _comparand = 0;
                uint _subResult = _comparison - _comparand;
                ctx.N = (int)_subResult < 0;
                ctx.Z = _subResult == 0;
                ctx.C = _comparison >= _comparand;
                ctx.V = (int)((_comparison ^ _comparand) & (_comparison ^ _subResult)) < 0;
                // beq 0x020C5002 ; (const*2)
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34361346, true);
                    goto _block_L1_74b2424a;
                }
                // Trailing fetch cycles for the original instruction fetches
                Scheduler.Cycles += CPUTiming.FetchCycles(34361312, 2, true);
                // call FUN_020936EC
                Scheduler.Cycles += CPUTiming.JumpCycles(34158316, true);
                // 34361343 is 34361342 with bit 0 set.
                ctx.R14 = 34361343;
                Recomp.PushActiveCall(34361342);
                Funcs.FUN_020936EC(ctx);
                Recomp.PopActiveCall();
                // Returns early only when unwinding and 34361342 is not accepted as the resume
                // point.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34361342)) {
                    return;
                }
                _block_L0_b588a788: ;
                // The movs at 0x020C4FFE is charged to the span at 34361312 and the str at
                // 0x020C5000 to the span at 34361344.
                Scheduler.Cycles += CPUTiming.FetchCycles(34361312, 1, true) + CPUTiming.FetchCycles(34361344, 1, true);
                // movs r0, #0 ; (const*2)
                ctx.R0 = 0;
                // str r0, [r4, #0x68] ; (const*4)
                Memory.Write32(ctx.R4 + 0x68, ctx.R0);
                _block_L1_74b2424a: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34361344, 5, true);
                // movs r0, r4 ; (const*2)
                ctx.R0 = ctx.R4;
                // adds r0, #0x88 ; (const*2)
                ctx.R0 = ctx.R0 + 0x88;
                // ldrb r0, [r0] ; (const*1)
                ctx.R0 = Memory.Read8(ctx.R0);
                // subs r0, #0x13 ; (const*2)
                uint _subOperand = 0x13;
                // Bytes below 0x13 wrap to a negative value and skip the table; e.g. byte 0 gives
                // 0xFFFFFFED.
                ctx.R0 = ctx.R0 - _subOperand;
                ctx.N = (int)ctx.R0 < 0;
                // bmi 0x020C5026 ; (const*2)
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34361382, true);
                    goto _block_L2_b8ca892e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34361344, 2, true);
                // cmp r0, #0xed ; (const*2)
                uint _cmpOperand = ctx.R0;
                uint _cmpRhs = 0xed;
                // Signed test: bge is taken when R0 is 237 or more.
                uint _cmpResult = _cmpOperand - _cmpRhs;
                ctx.N = (int)_cmpResult < 0;
                ctx.V = (int)((_cmpOperand ^ _cmpRhs) & (_cmpOperand ^ _cmpResult)) < 0;
                // bge 0x020C5026 ; (const*2)
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34361382, true);
                    goto _block_L2_b8ca892e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34361344, 5, true);
                // Literal 0x020C5038 supplies the table base 0x021AB0DC; byte 0x13 gives index 0,
                // the slot at the base itself.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34361400);
                // ldr r2, [0x020C5038] ; =0x021AB0DC
                ctx.R2 = 0x021AB0DC;
                // lsls r1, r0, #2 ; (const*2)
                ctx.R1 = ctx.R0 << 2;
                // ldr r0, [r2, r1] ; (const*4)
                ctx.R0 = Loads.Word(ctx.R2 + ctx.R1);
                // subs r0, r0, r4 ; (const*2)
                uint _subLhs = ctx.R0;
                uint _subRhs = ctx.R4;
                uint _subtractTemp = _subLhs - _subRhs;
                // Only when the slot equals this object is it zeroed and the counter lowered.
                ctx.Z = _subtractTemp == 0;
                // bne 0x020C5026 ; (const*2)
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34361382, true);
                    goto _block_L2_b8ca892e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34361344, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34361376, 3, true);
                // movs r0, #0 ; (const*2)
                ctx.R0 = 0;
                // str r0, [r2, r1] ; (const*4)
                Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
                // Same counter at 0x021AB088, decremented with wrap on the matching path only.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34361404);
                // ldr r0, [0x020C503C] ; =0x021AB088
                ctx.R0 = 0x021AB088;
                // ldr r1, [r0] ; (const*4)
                ctx.R1 = Loads.Word(ctx.R0);
                // subs r1, #1 ; (const*2)
                ctx.R1 = ctx.R1 - 1;
                // str r1, [r0] ; (const*4)
                Memory.Write32(ctx.R0, ctx.R1);
                // Join point for every table outcome.
                _block_L2_b8ca892e: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34361376, 3, true);
                // movs r0, r4 ; (const*2)
                uint _addLhs = ctx.R4;
                uint _addRhs = 0;
                uint _addResult = _addLhs + _addRhs;
                ctx.N = (int)_addResult < 0;
                ctx.Z = _addResult == 0;
                ctx.C = _addResult < _addLhs;
                ctx.V = (int)((_addLhs ^ _addResult) & (_addRhs ^ _addResult)) < 0;
                ctx.R0 = _addResult;
                // bl 0x020C48BC ; (const*3)
                Scheduler.Cycles += CPUTiming.JumpCycles(34359484, true);
                // 34361389 is 34361388 with bit 0 set.
                ctx.R14 = 34361389;
                Recomp.PushActiveCall(34361388);
                Funcs.FUN_020C48BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34361388)) {
                    return;
                }
                _block_L3_b0338031: ;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34361376, 2, true);
                // movs r0, r4 ; (const*2)
                uint _addLhs1 = ctx.R4;
                // R0 is set from R4, so the value FUN_020C48BC left in R0 is discarded and the
                // object address is returned.
                uint _addRhs1 = 0;
                uint _addResult1 = _addLhs1 + _addRhs1;
                ctx.N = (int)_addResult1 < 0;
                ctx.Z = _addResult1 == 0;
                ctx.C = _addResult1 < _addLhs1;
                ctx.V = (int)((_addLhs1 ^ _addResult1) & (_addRhs1 ^ _addResult1)) < 0;
                ctx.R0 = _addResult1;
                // pop {r4, pc}
                uint _popAddr = ctx.R13;
                // Pop restores R4 and raises R13 by 8 to its entry value.
                uint _popTemp = _popAddr;
                ctx.R4 = Memory.Read32(_popTemp);
                uint _returnAddr = Memory.Read32(_popTemp + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_popTemp, 2, false);
                ctx.R13 = _popAddr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_returnAddr, (_returnAddr & 1) != 0);
                // A changed return word re-enters the block at 34361346 or 34361382, throws for
                // the rest of 34361322 through 34361407, and otherwise leaves through IndirectJump
                // and TailJump.
                if ((_returnAddr & ~1u) != _returnTarget) {
                    switch (_returnAddr & ~1u) {
                        case 34361346: goto _block_L1_74b2424a;
                        case 34361382: goto _block_L2_b8ca892e;
                    }
                    if ((_returnAddr & ~1u) - 34361322u < 43 * 2u) {
                        // 34361390 is the pop at 0x020C502E.
                        throw Recomp.JumpError("FUN_020C4FE8", 34361390, _returnAddr);
                    }
                    uint _tailSaveLr = ctx.R14;
                    Recomp.IndirectJump(ctx, _returnAddr);
                    Recomp.TailJump(ctx, _tailSaveLr, _returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_returnAddr & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Calls FUN_020C4EC0 with the object in R0, then overwrites offsets 0 and 0x18 with
            /// 0x0210D308 and 0x0210D338, so those stores replace anything the callee wrote there;
            /// returns the object in R0. Its only resume point is 34361416, just after the call.
            /// </summary>
            public static void FUN_020C5040(RecompContext ctx) {
                Recomp.NoteEntry(34361408);
                uint _returnTarget = ctx.R14 & (~1u);
                // Resumption: after the hardware-emulation return, or a boundary anchor
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34361416)) goto _block_L2_796cacf3;
                }
                // Four fetches cover push, movs and the two halfwords of bl, in the span starting
                // at the entry 34361408.
                Scheduler.Cycles += CPUTiming.FetchCycles(34361408, 4, true);
                Recomp.NoteBlock(ctx, 34361408);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34361408);
                }
                // push {r4, lr}
                uint _sp = ctx.R13;
                uint _pushTemp = _sp - 8u;
                Memory.Write32(_pushTemp, ctx.R4);
                Memory.Write32(_pushTemp + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pushTemp, 2, true);
                ctx.R13 = _sp - 8u;
                // movs r4, r0 ; (const*2)
                uint _addLhs = ctx.R0;
                // Copying R0 to R4 with an add of zero keeps R0 as the argument for FUN_020C4EC0;
                // C and V come out false.
                uint _addRhs = 0;
                uint _addResult = _addLhs + _addRhs;
                ctx.N = (int)_addResult < 0;
                ctx.Z = _addResult == 0;
                ctx.C = _addResult < _addLhs;
                ctx.V = (int)((_addLhs ^ _addResult) & (_addRhs ^ _addResult)) < 0;
                ctx.R4 = _addResult;
                // bl 0x020C4EC0 ; (const*3)
                Scheduler.Cycles += CPUTiming.JumpCycles(34361024, true);
                // 34361417 is the resume address 34361416 with bit 0 set.
                ctx.R14 = 34361417;
                Recomp.PushActiveCall(34361416);
                Funcs.FUN_020C4EC0(ctx);
                Recomp.PopActiveCall();
                // Returns early only when unwinding and 34361416 is not accepted as the resume
                // point.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34361416)) {
                    return;
                }
                _block_L2_796cacf3: ;
                // Six fetches: two ldr/str pairs, movs and pop; 34361428 is literal slot
                // 0x020C5054, and the next charge is for 0x020C5058.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34361408, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34361428);
                // ldr r0, [0x020C5054] ; =0x0210D308
                ctx.R0 = 0x0210D308;
                // str r0, [r4] ; (const*4)
                Memory.Write32(ctx.R4, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34361432);
                // ldr r0, [0x020C5058] ; =0x0210D338
                ctx.R0 = 0x0210D338;
                // str r0, [r4, #0x18] ; (const*4)
                Memory.Write32(ctx.R4 + 0x18, ctx.R0);
                // movs r0, r4 ; (const*2)
                uint _addLhs1 = ctx.R4;
                // R0 is set from R4, discarding what FUN_020C4EC0 left there.
                uint _addRhs1 = 0;
                uint _addResult1 = _addLhs1 + _addRhs1;
                ctx.N = (int)_addResult1 < 0;
                ctx.Z = _addResult1 == 0;
                ctx.C = _addResult1 < _addLhs1;
                ctx.V = (int)((_addLhs1 ^ _addResult1) & (_addRhs1 ^ _addResult1)) < 0;
                ctx.R0 = _addResult1;
                // pop {r4, pc}
                uint _popAddr = ctx.R13;
                // Pop restores R4 and raises R13 by 8 to its entry value.
                uint _popTemp = _popAddr;
                ctx.R4 = Memory.Read32(_popTemp);
                uint _returnAddr = Memory.Read32(_popTemp + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_popTemp, 2, false);
                ctx.R13 = _popAddr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_returnAddr, (_returnAddr & 1) != 0);
                if ((_returnAddr & ~1u) != _returnTarget) {
                    // No branch targets exist in this routine, so a changed return word either
                    // throws when it lies in 34361410 through 34361435 or is followed through
                    // IndirectJump.
                    if ((_returnAddr & ~1u) - 34361410u < 13 * 2u) {
                        // 34361426 is the pop at 0x020C5052.
                        throw Recomp.JumpError("FUN_020C5040", 34361426, _returnAddr);
                    }
                    uint _tailSaveLr = ctx.R14;
                    Recomp.IndirectJump(ctx, _returnAddr);
                    Recomp.TailJump(ctx, _tailSaveLr, _returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_returnAddr & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Passes the object to FUN_020C4FE8 and returns it in R0; one resume point, 34361444,
            /// follows the call.
            /// </summary>
            public static void FUN_020C505C(RecompContext ctx) {
                Recomp.NoteEntry(34361436);
                uint _returnTarget = ctx.R14 & (~1u);
                // Resumption: after the hardware-emulation return, or a boundary anchor
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34361444)) goto _block_L2_856ac200;
                }
                // The entry 0x020C505C sits at the end of the span at 34361408, so push and movs
                // are charged there and the two halfwords of bl to the span at 34361440
                // (0x020C5060).
                Scheduler.Cycles += CPUTiming.FetchCycles(34361408, 2, true) + CPUTiming.FetchCycles(34361440, 2, true);
                Recomp.NoteBlock(ctx, 34361436);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34361436);
                }
                // push {r4, lr}
                uint _sp = ctx.R13;
                uint _pushTemp = _sp - 8u;
                Memory.Write32(_pushTemp, ctx.R4);
                Memory.Write32(_pushTemp + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pushTemp, 2, true);
                ctx.R13 = _sp - 8u;
                // movs r4, r0 ; (const*2)
                uint _addLhs = ctx.R0;
                // R4 takes the object while R0 still carries it into FUN_020C4FE8.
                uint _addRhs = 0;
                uint _addResult = _addLhs + _addRhs;
                ctx.N = (int)_addResult < 0;
                ctx.Z = _addResult == 0;
                ctx.C = _addResult < _addLhs;
                ctx.V = (int)((_addLhs ^ _addResult) & (_addRhs ^ _addResult)) < 0;
                ctx.R4 = _addResult;
                // bl 0x020C4FE8 ; (const*3)
                Scheduler.Cycles += CPUTiming.JumpCycles(34361320, true);
                // 34361445 is 34361444 with bit 0 set.
                ctx.R14 = 34361445;
                Recomp.PushActiveCall(34361444);
                Funcs.FUN_020C4FE8(ctx);
                Recomp.PopActiveCall();
                // Returns early only when unwinding and 34361444 is not accepted as the resume
                // point.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34361444)) {
                    return;
                }
                _block_L2_856ac200: ;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34361440, 2, true);
                // movs r0, r4 ; (const*2)
                uint _addLhs1 = ctx.R4;
                // FUN_020C4FE8 also ends with the object in R0; setting R0 from R4 here keeps it
                // as the result on the resume path too.
                uint _addRhs1 = 0;
                uint _addResult1 = _addLhs1 + _addRhs1;
                ctx.N = (int)_addResult1 < 0;
                ctx.Z = _addResult1 == 0;
                ctx.C = _addResult1 < _addLhs1;
                ctx.V = (int)((_addLhs1 ^ _addResult1) & (_addRhs1 ^ _addResult1)) < 0;
                ctx.R0 = _addResult1;
                // pop {r4, pc}
                uint _popAddr = ctx.R13;
                // Pop restores R4 and raises R13 by 8 to its entry value.
                uint _popTemp = _popAddr;
                ctx.R4 = Memory.Read32(_popTemp);
                uint _returnAddr = Memory.Read32(_popTemp + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_popTemp, 2, false);
                ctx.R13 = _popAddr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_returnAddr, (_returnAddr & 1) != 0);
                if ((_returnAddr & ~1u) != _returnTarget) {
                    // Addresses 34361438 through 34361447 throw; 34361446 in the error is the pop
                    // at 0x020C5066.
                    if ((_returnAddr & ~1u) - 34361438u < 5 * 2u) {
                        throw Recomp.JumpError("FUN_020C505C", 34361446, _returnAddr);
                    }
                    uint _tailSaveLr = ctx.R14;
                    Recomp.IndirectJump(ctx, _returnAddr);
                    Recomp.TailJump(ctx, _tailSaveLr, _returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_returnAddr & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
