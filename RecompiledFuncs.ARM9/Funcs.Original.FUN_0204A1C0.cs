/*
 * Looks up a 16-bit key in a table of five 28-byte records at 35254116 and returns, in R0, the
 * address 4 bytes into the matching record after clearing that record's halfword counter at offset
 * 2. When no record holds the key, a second pass raises the counter of every occupied record and
 * picks a record whose first halfword is 0xFFFF or else the one with the largest counter. It then
 * runs a chain of calls on the object at 35254260, passes the record's data address and a capped
 * length to the last call, stores the key in the record and returns the same record+4 address. All
 * values live in the emulated ARM registers in ctx, the stack frame is kept in emulated memory,
 * and each block adds its estimated cycle cost and may service due events. Returns either go
 * straight back to the caller or, when the popped link address differs, dispatch to a label here,
 * an error or an indirect jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// The low bit of the incoming link register is cleared so returnTarget can be compared
            /// with popped return addresses whatever their Thumb bit; the key is read from the
            /// halfword at R0+4.
            /// </summary>
            public static void FUN_0204A1C0(RecompContext ctx) {
                NoteEntry(33857984u);
                uint returnTarget = ctx.R14 & ~1u;
                // When a call made from here was unwound and is now resuming, execution jumps to
                // the label for that resume address instead of restarting; each address is
                // distinct, so the order of these checks does not matter.
                if (HasPendingResume) {
                    if (TakePendingResume(33857996u)) goto L0;
                    if (TakePendingResume(33858018u)) goto L1;
                    if (TakePendingResume(33858020u)) goto L2;
                    if (TakePendingResume(33858040u)) goto L3;
                    if (TakePendingResume(33858066u)) goto L4;
                    if (TakePendingResume(33858076u)) goto L5;
                    if (TakePendingResume(33858082u)) goto L6;
                    if (TakePendingResume(33858106u)) goto L7;
                    if (TakePendingResume(33858122u)) goto L8;
                    if (TakePendingResume(33858132u)) goto L9;
                    if (TakePendingResume(33858138u)) goto L10;
                    if (TakePendingResume(33858152u)) goto L11;
                    if (TakePendingResume(33858162u)) goto L12;
                }
                // Charges fetch cost and services due events before the prologue touches memory.
                Cycles += FetchCycles(33857984u, 6, true);
                NoteBlock(ctx, 33857984u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 33857984u);
                uint _t0 = ctx.R13;
                // Six words (R3–R7, LR) go below SP; the slot at the new SP, holding the saved R3,
                // is later reused as the local that stores the chosen record index.
                uint _a0 = _t0 - 24u;
                Write32(_a0, ctx.R3);
                Write32(_a0 + 4, ctx.R4);
                Write32(_a0 + 8, ctx.R5);
                Write32(_a0 + 12, ctx.R6);
                Write32(_a0 + 16, ctx.R7);
                Write32(_a0 + 20, ctx.R14);
                Cycles -= SequentialSaving(_a0, 6, true);
                ctx.R13 = _t0 - 24u;
                // R6 keeps the key for the whole call, R5 is the search index, R4 the table base
                // and R2 the 28-byte stride.
                ctx.R6 = Halfword(ctx.R0 + 4u);
                ctx.R5 = 0u;
                Cycles += ReadWordCycles(33858180u);
                ctx.R4 = 35254116u;
                ctx.R2 = 28u;
                Cycles += JumpCycles(33858020u, true);
                goto L2;
                L0:;
                Cycles += FetchCycles(33857984u, 6, true);
                NoteBlock(ctx, 33857996u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 33857996u);
                // Record address is base + index*28; for index 3 that is 35254116 + 84 = 35254200,
                // and its first halfword is compared with the key.
                ctx.R1 = ctx.R5;
                uint _t1 = ctx.R2 * ctx.R1;
                ctx.R1 = _t1;
                ctx.R3 = Halfword(ctx.R4 + ctx.R1);
                ctx.R0 = ctx.R4 + ctx.R1;
                uint _t2 = ctx.R6 - ctx.R3;
                ctx.Z = _t2 == 0u;
                // Hit: 35254118 is the base plus 2, so this clears the matched record's counter,
                // then returns record+4 with the caller's registers restored.
                if ((ctx.Z)) {
                    Cycles += 1 + CPUTiming.FetchCycles(33857984u, 4, true) + CPUTiming.FetchCycles(33858016u, 1, true);
                    Cycles += ReadWordCycles(33858184u);
                    ctx.R2 = 35254118u;
                    ctx.R3 = 0u;
                    Write16(ctx.R2 + ctx.R1, (ushort)ctx.R3);
                    uint _t3 = ctx.R0;
                    uint _t4 = 4u;
                    uint _t5 = _t3 + _t4;
                    ctx.N = (int) _t5 < 0; ctx.Z = _t5 == 0u; ctx.C = _t5 < _t3; ctx.V = (((_t3 ^ _t5) & (_t4 ^ _t5)) >> 31) != 0u;
                    ctx.R0 = _t5;
                    uint _t6 = ctx.R13;
                    uint _a1 = _t6;
                    ctx.R3 = Read32(_a1);
                    ctx.R4 = Read32(_a1 + 4);
                    ctx.R5 = Read32(_a1 + 8);
                    ctx.R6 = Read32(_a1 + 12);
                    ctx.R7 = Read32(_a1 + 16);
                    uint _t7 = Read32(_a1 + 20);
                    Cycles -= SequentialSaving(_a1, 6, false);
                    ctx.R13 = _t6 + 24u;
                    Cycles += JumpCycles(_t7, (_t7 & 1u) != 0u);
                    // A popped address other than the caller's return address is either a label
                    // here (found through a range-split switch), an address in 33857986..33858199
                    // without a label (JumpError), or outside code reached by IndirectJump
                    // followed by TailJump.
                    if ((_t7 & ~1u) != returnTarget) {
                        uint _t10 = _t7 & ~1u;
                        if (_t10 <= 33858040u) { switch (_t10) {
                                case 33857996u: goto L0;
                                case 33858018u: goto L1;
                                case 33858020u: goto L2;
                                case 33858040u: goto L3;
                            } }
                        else if (_t10 <= 33858076u) { switch (_t10) {
                                case 33858066u: goto L4;
                                case 33858076u: goto L5;
                            } }
                        else { switch (_t10) {
                                case 33858082u: goto L6;
                                case 33858122u: goto L8;
                                case 33858152u: goto L11;
                            } }
                        if ((_t7 & ~1u) - 33857986u < 214u) {
                            throw Recomp.JumpError("FUN_0204A1C0", 33858016u, _t7);
                        }
                        uint _t8 = ctx.R14;
                        IndirectJump(ctx, _t7);
                        TailJump(ctx, _t8, returnTarget);
                    }
                    // Bit 5 of CPSR, the Thumb flag, is set from the low bit of the return address
                    // so execution continues in the matching state.
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_t7 & 1u)) << 5, 255);
                    return;
                }
                Cycles += JumpCycles(33858018u, true);
                goto L1;
                L1:;
                Cycles += FetchCycles(33858016u, 1, true);
                // No match at this index; move to the next record.
                ctx.R5 = ctx.R5 + 1u;
                goto L2;
                L2:;
                Cycles += FetchCycles(33858016u, 2, true);
                uint _t9 = ctx.R5;
                uint _t11 = 5u;
                // N != V after subtracting 5 is a signed index < 5, so indices 0 to 4 are
                // searched.
                uint _t12 = _t9 - _t11;
                ctx.N = (int) _t12 < 0; ctx.V = (((_t9 ^ _t11) & (_t9 ^ _t12)) >> 31) != 0u;
                if ((ctx.N != ctx.V)) {
                    Cycles += JumpCycles(33857996u, true);
                    goto L0;
                }
                // Miss: 0xFFFFFFFF >> 17 is 32767 and >> 16 is 0xFFFF. The chosen index at [SP]
                // starts at -1, the best score R3 at -1, R12 and R7 hold 32767 as the score given
                // to a free record, and R5 holds 0xFFFF, the marker of a free record.
                Cycles += FetchCycles(33858016u, 8, true);
                ctx.R3 = 0u;
                ctx.R3 = ~ctx.R3;
                ctx.R0 = ctx.R3 >> 17;
                Write32(ctx.R13, ctx.R3);
                ctx.R2 = 0u;
                ctx.R12 = ctx.R0;
                ctx.R7 = ctx.R0;
                ctx.R5 = ctx.R3 >> 16;
                goto L3;
                L3:;
                Cycles += FetchCycles(33858016u, 4, true) + FetchCycles(33858048u, 4, true);
                NoteBlock(ctx, 33858040u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 33858040u);
                ctx.R0 = 28u;
                ctx.R1 = ctx.R2;
                uint _t13 = ctx.R0 * ctx.R1;
                ctx.R1 = _t13;
                Cycles += ReadWordCycles(33858180u);
                ctx.R0 = 35254116u;
                ctx.R4 = ctx.R0 + ctx.R1;
                ctx.R0 = Halfword(ctx.R0 + ctx.R1);
                uint _t14 = ctx.R0 - ctx.R5;
                ctx.Z = _t14 == 0u;
                // A free record is taken with score 32767 only when the best so far is lower, so
                // the first free record beats later free ones; free records skip the counter
                // increment.
                if ((ctx.Z)) {
                    Cycles += FetchCycles(33858048u, 2, true);
                    uint _t15 = ctx.R3;
                    uint _t16 = ctx.R7;
                    uint _t17 = _t15 - _t16;
                    ctx.N = (int) _t17 < 0; ctx.V = (((_t15 ^ _t16) & (_t15 ^ _t17)) >> 31) != 0u;
                    if ((ctx.N == ctx.V)) {
                        Cycles += JumpCycles(33858082u, true);
                        goto L6;
                    }
                    Cycles += FetchCycles(33858048u, 3, true);
                    Write32(ctx.R13, ctx.R2);
                    ctx.R3 = ctx.R12;
                    Cycles += JumpCycles(33858082u, true);
                    goto L6;
                }
                Cycles += JumpCycles(33858066u, true);
                goto L4;
                L4:;
                Cycles += FetchCycles(33858048u, 3, true);
                // An occupied record's counter is compared, as a zero-extended value, with the
                // best score; only a strictly larger counter replaces the choice, so ties keep the
                // earlier index. Counters 3,7,7,2,5 pick index 1 with score 7, and a counter above
                // 32767 still outranks a free record.
                ctx.R0 = Halfword(ctx.R4 + 2u);
                uint _t18 = ctx.R3;
                uint _t19 = ctx.R0;
                uint _t20 = _t18 - _t19;
                ctx.N = (int) _t20 < 0; ctx.V = (((_t18 ^ _t19) & (_t18 ^ _t20)) >> 31) != 0u;
                if ((ctx.N == ctx.V)) {
                    Cycles += JumpCycles(33858076u, true);
                    goto L5;
                }
                Cycles += FetchCycles(33858048u, 2, true);
                Write32(ctx.R13, ctx.R2);
                ctx.R3 = ctx.R0;
                goto L5;
                L5:;
                // Every occupied record's counter is raised by one after its comparison and stored
                // as 16 bits, so 0xFFFF wraps to 0.
                Cycles += FetchCycles(33858048u, 2, true) + FetchCycles(33858080u, 1, true);
                ctx.R0 = Halfword(ctx.R4 + 2u);
                ctx.R0 = ctx.R0 + 1u;
                Write16(ctx.R4 + 2u, (ushort)ctx.R0);
                goto L6;
                L6:;
                Cycles += FetchCycles(33858080u, 3, true);
                // Advance to the next record and repeat the scan while the index is below 5.
                ctx.R2 = ctx.R2 + 1u;
                uint _t21 = ctx.R2;
                uint _t22 = 5u;
                uint _t23 = _t21 - _t22;
                ctx.N = (int) _t23 < 0; ctx.V = (((_t21 ^ _t22) & (_t21 ^ _t23)) >> 31) != 0u;
                if ((ctx.N != ctx.V)) {
                    Cycles += JumpCycles(33858040u, true);
                    goto L3;
                }
                Cycles += FetchCycles(33858080u, 9, true);
                // Index at [SP] is always 0–4 here, because the first record's score (32767 or a
                // counter of at least 0) always beats the starting -1; R4 becomes the chosen
                // record's address.
                ctx.R0 = Word(ctx.R13);
                ctx.R1 = 28u;
                Cycles += ReadWordCycles(33858188u);
                ctx.R5 = 35254260u;
                uint _t24 = ctx.R0 * ctx.R1;
                ctx.R1 = _t24;
                Cycles += ReadWordCycles(33858180u);
                ctx.R2 = 35254116u;
                ctx.R0 = ctx.R5;
                uint _t25 = ctx.R2;
                uint _t26 = ctx.R1;
                uint _t27 = _t25 + _t26;
                ctx.N = (int) _t27 < 0; ctx.Z = _t27 == 0u; ctx.C = _t27 < _t25; ctx.V = (((_t25 ^ _t27) & (_t26 ^ _t27)) >> 31) != 0u;
                ctx.R4 = _t27;
                // Each call sets R14 to the return address with the Thumb bit and brackets the
                // callee with PushActiveCall/PopActiveCall; if the callee unwinds and the resume
                // point is not this site, the function returns at once.
                Cycles += JumpCycles(33742984u, true);
                ctx.R14 = 33858107u;
                PushActiveCall(33858106u);
                Funcs.FUN_0202E088(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33858106u)) return;
                goto L7;
                L7:;
                Cycles += FetchCycles(33858080u, 2, true);
                uint _t28 = ctx.R0;
                ctx.Z = _t28 == 0u;
                // A non-zero result from FUN_0202E088 skips the next call; a zero result calls
                // FUN_0202D894 with R0 = 35254260, R1 = the word at 35254256 (35254244+12) and R2
                // = 0.
                if ((!ctx.Z)) {
                    Cycles += JumpCycles(33858122u, true);
                    goto L8;
                }
                Cycles += FetchCycles(33858080u, 1, true) + FetchCycles(33858112u, 5, true);
                Cycles += ReadWordCycles(33858192u);
                ctx.R1 = 35254244u;
                uint _t29 = ctx.R5;
                uint _t30 = 0u;
                uint _t31 = _t29 + _t30;
                ctx.C = _t31 < _t29; ctx.V = (((_t29 ^ _t31) & (_t30 ^ _t31)) >> 31) != 0u;
                ctx.R0 = _t31;
                ctx.R1 = Word(ctx.R1 + 12u);
                uint _t32 = 0u;
                ctx.N = (int) _t32 < 0; ctx.Z = _t32 == 0u;
                ctx.R2 = _t32;
                Cycles += JumpCycles(33740948u, true);
                ctx.R14 = 33858123u;
                PushActiveCall(33858122u);
                Funcs.FUN_0202D894(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33858122u)) return;
                goto L8;
                L8:;
                Cycles += FetchCycles(33858112u, 5, true);
                Cycles += ReadWordCycles(33858188u);
                // FUN_0202E128 gets the same object in R0 and the key in R1.
                ctx.R5 = 35254260u;
                ctx.R1 = ctx.R6;
                uint _t33 = ctx.R5;
                uint _t34 = 0u;
                uint _t35 = _t33 + _t34;
                ctx.N = (int) _t35 < 0; ctx.Z = _t35 == 0u; ctx.C = _t35 < _t33; ctx.V = (((_t33 ^ _t35) & (_t34 ^ _t35)) >> 31) != 0u;
                ctx.R0 = _t35;
                Cycles += JumpCycles(33743144u, true);
                ctx.R14 = 33858133u;
                PushActiveCall(33858132u);
                Funcs.FUN_0202E128(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33858132u)) return;
                goto L9;
                L9:;
                // FUN_0202E0AC is called on the object; its result in R0 feeds the length computed
                // in the next block.
                Cycles += FetchCycles(33858112u, 3, true);
                uint _t36 = ctx.R5;
                uint _t37 = 0u;
                uint _t38 = _t36 + _t37;
                ctx.N = (int) _t38 < 0; ctx.Z = _t38 == 0u; ctx.C = _t38 < _t36; ctx.V = (((_t36 ^ _t38) & (_t37 ^ _t38)) >> 31) != 0u;
                ctx.R0 = _t38;
                Cycles += JumpCycles(33743020u, true);
                ctx.R14 = 33858139u;
                PushActiveCall(33858138u);
                Funcs.FUN_0202E0AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33858138u)) return;
                goto L10;
                L10:;
                Cycles += FetchCycles(33858112u, 3, true) + FetchCycles(33858144u, 3, true);
                // Length = result minus key, capped by the word at 34590232 (34590188+44): when
                // the length is not below that word (signed), the word replaces it. Result 40 with
                // key 10 gives 30; a word of 24 caps it to 24.
                ctx.R5 = ctx.R0 - ctx.R6;
                Cycles += ReadWordCycles(33858196u);
                ctx.R0 = 34590188u;
                ctx.R1 = Word(ctx.R0 + 44u);
                ctx.R0 = Word(ctx.R0 + 44u);
                uint _t39 = ctx.R5;
                uint _t40 = ctx.R0;
                uint _t41 = _t39 - _t40;
                ctx.N = (int) _t41 < 0; ctx.V = (((_t39 ^ _t40) & (_t39 ^ _t41)) >> 31) != 0u;
                if ((ctx.N != ctx.V)) {
                    Cycles += JumpCycles(33858152u, true);
                    goto L11;
                }
                Cycles += FetchCycles(33858144u, 1, true);
                ctx.R5 = ctx.R1;
                goto L11;
                L11:;
                // FUN_0202E19C gets the object, the record's data address record+4, and length-1
                // (23 in the example above).
                Cycles += FetchCycles(33858144u, 5, true);
                Cycles += ReadWordCycles(33858188u);
                ctx.R0 = 35254260u;
                ctx.R1 = ctx.R4 + 4u;
                uint _t42 = ctx.R5;
                uint _t43 = 1u;
                uint _t44 = _t42 - _t43;
                ctx.N = (int) _t44 < 0; ctx.Z = _t44 == 0u; ctx.C = _t42 >= _t43; ctx.V = (((_t42 ^ _t43) & (_t42 ^ _t44)) >> 31) != 0u;
                ctx.R2 = _t44;
                Cycles += JumpCycles(33743260u, true);
                ctx.R14 = 33858163u;
                PushActiveCall(33858162u);
                Funcs.FUN_0202E19C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33858162u)) return;
                goto L12;
                L12:;
                // The length is rounded down to even (24 stays 24, 25 becomes 24) and a zero
                // halfword goes at record+2+that length; the counter reset follows it, so it wins
                // when the even length is 0; then the key claims the record.
                Cycles += 1 + FetchCycles(33858144u, 7, true) + FetchCycles(33858176u, 2, true);
                ctx.R0 = 1u;
                ctx.R5 = ctx.R5 & ~ctx.R0;
                ctx.R1 = 0u;
                ctx.R0 = ctx.R4 + ctx.R5;
                Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                Write16(ctx.R4 + 2u, (ushort)ctx.R1);
                Write16(ctx.R4, (ushort)ctx.R6);
                uint _t45 = ctx.R4;
                uint _t46 = 4u;
                uint _t47 = _t45 + _t46;
                ctx.N = (int) _t47 < 0; ctx.Z = _t47 == 0u; ctx.C = _t47 < _t45; ctx.V = (((_t45 ^ _t47) & (_t46 ^ _t47)) >> 31) != 0u;
                ctx.R0 = _t47;
                // Popping reloads R3 from the reused slot, so the caller sees the chosen index
                // there instead of its own R3.
                uint _t48 = ctx.R13;
                uint _a2 = _t48;
                ctx.R3 = Read32(_a2);
                ctx.R4 = Read32(_a2 + 4);
                ctx.R5 = Read32(_a2 + 8);
                ctx.R6 = Read32(_a2 + 12);
                ctx.R7 = Read32(_a2 + 16);
                uint _t49 = Read32(_a2 + 20);
                Cycles -= SequentialSaving(_a2, 6, false);
                ctx.R13 = _t48 + 24u;
                Cycles += JumpCycles(_t49, (_t49 & 1u) != 0u);
                // Same return dispatch as the hit path, with 33858178 reported as the jump site on
                // error.
                if ((_t49 & ~1u) != returnTarget) {
                    uint _t10 = _t49 & ~1u;
                    if (_t10 <= 33858040u) { switch (_t10) {
                            case 33857996u: goto L0;
                            case 33858018u: goto L1;
                            case 33858020u: goto L2;
                            case 33858040u: goto L3;
                        } }
                    else if (_t10 <= 33858076u) { switch (_t10) {
                            case 33858066u: goto L4;
                            case 33858076u: goto L5;
                        } }
                    else { switch (_t10) {
                            case 33858082u: goto L6;
                            case 33858122u: goto L8;
                            case 33858152u: goto L11;
                        } }
                    if ((_t49 & ~1u) - 33857986u < 214u) {
                        throw Recomp.JumpError("FUN_0204A1C0", 33858178u, _t49);
                    }
                    uint _t50 = ctx.R14;
                    IndirectJump(ctx, _t49);
                    TailJump(ctx, _t50, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_t49 & 1u)) << 5, 255);
            }
        }
    }
}
