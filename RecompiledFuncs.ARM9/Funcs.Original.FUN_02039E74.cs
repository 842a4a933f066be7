/*
 * Emulates one Thumb routine against the CPU context. It saves registers and calls FUN_020A532C on
 * its argument. It then builds an 8-byte pair in its own stack frame and queries that pair through
 * FUN_02032D04 with second arguments 0 to 4. The results feed FUN_0203050C and, after one result
 * is scaled into an index into a table of signed halfword pairs, FUN_02027280. If the argument-4
 * query returned zero, it loops, calling FUN_020249A8 until FUN_0203356C returns nonzero, and then
 * returns 0 in R0. Cycle costs go to the shared Cycles counter, and each call site has a label so
 * an unwound call can resume there.
 */
using LibRecomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02039E74(RecompContext ctx)
            {
                NoteEntry(0x2039e74);
                // Bit 0 of LR only marks Thumb state, so it is cleared here to compare against the
                // address popped in the epilogue.
                uint return_address = ctx.R14 & 0xfffffffe;
                // When resuming after an unwind, control skips the prologue and jumps straight to
                // the label of the recorded call site; each TakePendingResume names one return
                // point inside this method.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x2039e7e))
                        goto L_0x02039e7e;
                    if (TakePendingResume(0x2039e92))
                        goto L_0x02039e92;
                    if (TakePendingResume(0x2039ea6))
                        goto L_0x02039ea6;
                    if (TakePendingResume(0x2039eba))
                        goto L_0x02039eba;
                    if (TakePendingResume(0x2039ec0))
                        goto L_0x02039ec0;
                    if (TakePendingResume(0x2039ec8))
                        goto L_0x02039ec8;
                    if (TakePendingResume(0x2039ed2))
                        goto L_0x02039ed2;
                    if (TakePendingResume(0x2039eea))
                        goto L_0x02039eea;
                    if (TakePendingResume(0x2039f0a))
                        goto L_0x02039f0a;
                    if (TakePendingResume(0x2039f10))
                        goto L_0x02039f10;
                    if (TakePendingResume(0x2039f14))
                        goto L_0x02039f14;
                    if (TakePendingResume(0x2039f1c))
                        goto L_0x02039f1c;
                    if (TakePendingResume(0x2039f20))
                        goto L_0x02039f20;
                }
                // Charges the prologue's fetch cost and lets pending scheduler events run once
                // Cycles reaches NextEvent, before any register is changed.
                Cycles += FetchCycles(0x2039e60, 5, true);
                NoteBlock(ctx, 0x2039e74);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x2039e74);
                // Pushes R3–R7 and LR as a 24-byte block with R3 at the lowest address, then
                // reserves 32 bytes of locals; the epilogue pops in the same order and offsets, so
                // the two layouts must match.
                uint r13_original = ctx.R13;
                ctx.R13 -= 24;
                Write32(ctx.R13, ctx.R3);
                Write32(ctx.R13 + 4, ctx.R4);
                Write32(ctx.R13 + 8, ctx.R5);
                Write32(ctx.R13 + 12, ctx.R6);
                Write32(ctx.R13 + 16, ctx.R7);
                Write32(ctx.R13 + 20, ctx.R14);
                // SequentialSaving is subtracted after the six consecutive stores are written,
                // reducing their combined cost.
                Cycles -= SequentialSaving(r13_original - 24, 6, true);
                ctx.R13 -= 32;
                // A flag-setting register move that keeps the incoming R0 argument in R4; adding
                // zero can never carry or overflow, so C and V always end false while N and Z
                // follow the value.
                uint _v416 = ctx.R0;
                uint _v417 = 0;
                uint _rd418 = _v416 + _v417;
                ctx.N = ((int)_rd418 < 0);
                ctx.Z = (_rd418 == 0);
                ctx.C = (_rd418 < _v416);
                ctx.V = (((int)(((_v416 ^ _rd418) & (_v417 ^ _rd418))) < 0));
                ctx.R4 = _rd418;
                Cycles += JumpCycles(0x20a532c, true);
                // LR gets the resume address with bit 0 set for Thumb; PushActiveCall and
                // PopActiveCall bracket the call, and if unwinding is in progress and cannot
                // resume at this site, the method returns at once.
                ctx.R14 = 0x2039e7f;
                PushActiveCall(0x2039e7e);
                Funcs.FUN_020A532C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x2039e7e))
                    return;
            L_0x02039e7e:
                Cycles += FetchCycles(0x2039e60, 1, true) + FetchCycles(0x2039e80, 9, true);
                // Lays out locals: sp+16 and sp+24 get the result of FUN_020A532C, sp+20 and sp+28
                // the argument saved in R4, so sp+16..23 form an 8-byte pair whose address goes in
                // R0 with 0 in R1.
                ctx.R1 = (ctx.R13 + 16);
                Write32(ctx.R13 + 24, ctx.R0);
                Write32(ctx.R13 + 16, ctx.R0);
                uint _v419 = ctx.R1;
                uint _v420 = 0;
                uint _rd421 = _v419 + _v420;
                ctx.C = (_rd421 < _v419);
                ctx.V = (((int)(((_v419 ^ _rd421) & (_v420 ^ _rd421))) < 0));
                ctx.R0 = _rd421;
                Write32(ctx.R13 + 20, ctx.R4);
                ctx.R1 = 0;
                Write32(ctx.R13 + 28, ctx.R4);
                uint _v422 = 0;
                ctx.N = ((int)_v422 < 0);
                ctx.Z = (_v422 == 0);
                // R7 is zeroed here and is not written again until it takes the argument-2 result,
                // so it supplies the zero later copied into R5.
                ctx.R7 = _v422;
                Cycles += JumpCycles(0x2032d04, true);
                ctx.R14 = 0x2039e93;
                PushActiveCall(0x2039e92);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x2039e92))
                    return;
            L_0x02039e92:
                Cycles += FetchCycles(0x2039e80, 7, true) + FetchCycles(0x2039ea0, 3, true);
                // R4 now holds the argument-0 result in place of the original argument; from here
                // on it serves as a base pointer, with words read at offsets 32 and 36.
                uint _v423 = ctx.R0;
                uint _v424 = 0;
                uint _rd425 = _v423 + _v424;
                ctx.C = (_rd425 < _v423);
                ctx.V = (((int)(((_v423 ^ _rd425) & (_v424 ^ _rd425))) < 0));
                ctx.R4 = _rd425;
                // Copies the 8-byte pair from sp+16 to sp+8, which is the buffer passed to every
                // later FUN_02032D04 call; R5 starts as 1.
                ctx.R1 = Word(ctx.R13 + 16);
                ctx.R0 = Word(ctx.R13 + 20);
                Write32(ctx.R13 + 8, ctx.R1);
                Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = (ctx.R13 + 8);
                ctx.R1 = 1;
                uint _v426 = 1;
                ctx.N = ((int)_v426 < 0);
                ctx.Z = (_v426 == 0);
                ctx.R5 = _v426;
                Cycles += JumpCycles(0x2032d04, true);
                ctx.R14 = 0x2039ea7;
                PushActiveCall(0x2039ea6);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x2039ea6))
                    return;
            L_0x02039ea6:
                Cycles += FetchCycles(0x2039ea0, 10, true);
                // Scales the argument-1 result: multiply by 182, add the sign bit so halving
                // rounds toward zero, then shift left 15 and right 16 to keep bits 1–16, giving
                // the halved value truncated to 16 bits. Example: 3 gives 546, then 273; -1 gives
                // -182, then -181, then -91 stored as 0xFFA5.
                ctx.R1 = 182;
                uint _v427 = ctx.R0 * ctx.R1;
                ctx.R1 = _v427;
                ctx.R0 = (ctx.R1 >> 31)/*LSR #31*/;
                uint _v428 = ctx.R1;
                uint _v429 = ctx.R0;
                uint _rd430 = _v428 + _v429;
                ctx.V = (((int)(((_v428 ^ _rd430) & (_v429 ^ _rd430))) < 0));
                ctx.R0 = _rd430;
                ctx.R0 = (uint)((int)ctx.R0 << 15);
                ctx.R6 = (ctx.R0 >> 16)/*LSR #16*/;
                // C takes bit 15 of the shifted value, which is the last bit shifted out by the
                // LSR #16.
                ctx.C = ((ctx.R0 & 0x8000) != 0);
                ctx.R0 = (ctx.R13 + 8);
                uint _v431 = 4;
                ctx.N = ((int)_v431 < 0);
                ctx.Z = (_v431 == 0);
                ctx.R1 = _v431;
                Cycles += JumpCycles(0x2032d04, true);
                ctx.R14 = 0x2039ebb;
                PushActiveCall(0x2039eba);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x2039eba))
                    return;
            L_0x02039eba:
                Cycles += FetchCycles(0x2039ea0, 2, true);
                // Compares the argument-4 result with zero: nonzero keeps R5 at 1, while zero
                // copies R7 into R5, and R7 still holds the zero set before the first query under
                // the ARM callee-saved register convention.
                uint _cx432 = ctx.R0;
                uint _cx433 = 0;
                uint _rd434 = _cx432 - _cx433;
                ctx.Z = (_rd434 == 0);
                ctx.C = (_cx432 >= _cx433);
                ctx.V = (((int)(((_cx432 ^ _cx433) & (_cx432 ^ _rd434))) < 0));
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x2039ec0, true);
                }
                else
                {
                    Cycles += FetchCycles(0x2039ea0, 1, true);
                    uint _v435 = ctx.R7;
                    uint _v436 = 0;
                    uint _rd437 = _v435 + _v436;
                    ctx.C = (_rd437 < _v435);
                    ctx.V = (((int)(((_v435 ^ _rd437) & (_v436 ^ _rd437))) < 0));
                    ctx.R5 = _rd437;
                }
            L_0x02039ec0:
                Cycles += FetchCycles(0x2039ec0, 4, true);
                ctx.R0 = (ctx.R13 + 8);
                uint _v438 = 2;
                ctx.N = ((int)_v438 < 0);
                ctx.Z = (_v438 == 0);
                ctx.R1 = _v438;
                Cycles += JumpCycles(0x2032d04, true);
                ctx.R14 = 0x2039ec9;
                PushActiveCall(0x2039ec8);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x2039ec8))
                    return;
            L_0x02039ec8:
                Cycles += FetchCycles(0x2039ec0, 5, true);
                // R7 takes the argument-2 result, and R2 below takes the argument-3 result.
                uint _v439 = ctx.R0;
                uint _v440 = 0;
                uint _rd441 = _v439 + _v440;
                ctx.C = (_rd441 < _v439);
                ctx.V = (((int)(((_v439 ^ _rd441) & (_v440 ^ _rd441))) < 0));
                ctx.R7 = _rd441;
                ctx.R0 = (ctx.R13 + 8);
                uint _v442 = 3;
                ctx.N = ((int)_v442 < 0);
                ctx.Z = (_v442 == 0);
                ctx.R1 = _v442;
                Cycles += JumpCycles(0x2032d04, true);
                ctx.R14 = 0x2039ed3;
                PushActiveCall(0x2039ed2);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x2039ed2))
                    return;
            L_0x02039ed2:
                Cycles += FetchCycles(0x2039ec0, 7, true) + FetchCycles(0x2039ee0, 5, true);
                // Builds the FUN_0203050C call: a zero stack argument at sp+0, R0 as the word at
                // R4+32 plus 0x18, R1 and R2 as the argument-2 and argument-3 results
                // zero-extended from their low 16 bits, and R3 as the 0/1 value in R5.
                ctx.R2 = ctx.R0;
                ctx.R0 = 0;
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = Word(ctx.R4 + 32);
                ctx.R1 = (uint)((int)ctx.R7 << 16);
                ctx.R2 = (uint)((int)ctx.R2 << 16);
                ctx.R0 += 0x18;
                ctx.R1 = (ctx.R1 >> 16)/*LSR #16*/;
                ctx.R2 = (ctx.R2 >> 16)/*LSR #16*/;
                uint _v443 = ctx.R5;
                uint _v444 = 0;
                uint _rd445 = _v443 + _v444;
                ctx.N = ((int)_rd445 < 0);
                ctx.Z = (_rd445 == 0);
                ctx.C = (_rd445 < _v443);
                ctx.V = (((int)(((_v443 ^ _rd445) & (_v444 ^ _rd445))) < 0));
                ctx.R3 = _rd445;
                Cycles += JumpCycles(0x203050c, true);
                ctx.R14 = 0x2039eeb;
                PushActiveCall(0x2039eea);
                Funcs.FUN_0203050C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x2039eea))
                    return;
            L_0x02039eea:
                Cycles += FetchCycles(0x2039ee0, 11, true) + FetchCycles(0x2039f00, 5, true);
                // Turns the 16-bit value in R6 into an index i = R6 >> 4 (0–4095) and reads the
                // two signed halfwords at 0x20DDBF8 + 4i and 0x20DDBF8 + 4i + 2 into R1 and R2.
                // Example: R6 = 273 gives i = 17, so offsets 68 and 70.
                ctx.R0 = (uint)((int)ctx.R6 >> 4/*ASR #4*/);
                ctx.R3 = (uint)((int)ctx.R0 << 1);
                // Each ReadWordCycles charges the load that supplies one of the constants below.
                Cycles += ReadWordCycles(0x2039f28);
                ctx.R0 = 410;
                ctx.R1 = (uint)((int)ctx.R3 << 1);
                Cycles += ReadWordCycles(0x2039f2c);
                ctx.R2 = 0x20ddbf8;
                uint _v446 = ctx.R3;
                uint _v447 = 1;
                uint _rd448 = _v446 + _v447;
                ctx.V = (((int)(((_v446 ^ _rd448) & (_v447 ^ _rd448))) < 0));
                ctx.R3 = _rd448;
                // Stack arguments for FUN_02027280 are 410 at sp+0 and 0x40019A at sp+4; in
                // registers, R0 is the word at R4+36 and R3 is 0x1555.
                Write32(ctx.R13, ctx.R0);
                Cycles += ReadWordCycles(0x2039f30);
                ctx.R0 = 0x40019a;
                uint _v449 = (uint)((int)ctx.R3 << 1);
                ctx.N = ((int)_v449 < 0);
                ctx.Z = (_v449 == 0);
                ctx.C = ((ctx.R3 & 0x80000000) != 0);
                ctx.R3 = _v449;
                ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
                ctx.R2 = SignedHalfword(ctx.R2 + ctx.R3);
                Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = Word(ctx.R4 + 36);
                Cycles += ReadWordCycles(0x2039f34);
                ctx.R3 = 0x1555;
                Cycles += JumpCycles(0x2027280, true);
                ctx.R14 = 0x2039f0b;
                PushActiveCall(0x2039f0a);
                Funcs.FUN_02027280(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x2039f0a))
                    return;
            L_0x02039f0a:
                Cycles += FetchCycles(0x2039f00, 2, true);
                // R5 picks the exit: nonzero, meaning the argument-4 query was nonzero, goes
                // straight to the epilogue, while zero enters the polling loop at L_0x02039f14.
                uint _cx450 = ctx.R5;
                uint _cx451 = 0;
                uint _rd452 = _cx450 - _cx451;
                ctx.Z = (_rd452 == 0);
                ctx.C = (_cx450 >= _cx451);
                ctx.V = (((int)(((_cx450 ^ _cx451) & (_cx450 ^ _rd452))) < 0));
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x2039f20, true);
                    goto L_0x02039f20;
                }
                else
                {
                    Cycles += FetchCycles(0x2039f00, 1, true);
                    Cycles += JumpCycles(0x2039f14, true);
                    goto L_0x02039f14;
                }
            // Loop body: its own NoteBlock and event check let scheduled events run on every pass,
            // then FUN_020249A8 is called with whatever registers remain from the previous poll.
            L_0x02039f10:
                Cycles += FetchCycles(0x2039f00, 2, true);
                NoteBlock(ctx, 0x2039f10);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x2039f10);
                Cycles += JumpCycles(0x20249a8, true);
                ctx.R14 = 0x2039f15;
                PushActiveCall(0x2039f14);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x2039f14))
                    return;
            L_0x02039f14:
                Cycles += FetchCycles(0x2039f00, 4, true);
                // Polls FUN_0203356C with the word at R4+32 plus 0x18, the same value passed to
                // FUN_0203050C, recomputed from R4 on each pass.
                ctx.R0 = Word(ctx.R4 + 32);
                uint _v453 = ctx.R0;
                uint _v454 = 0x18;
                uint _rd455 = _v453 + _v454;
                ctx.N = ((int)_rd455 < 0);
                ctx.Z = (_rd455 == 0);
                ctx.C = (_rd455 < _v453);
                ctx.V = (((int)(((_v453 ^ _rd455) & (_v454 ^ _rd455))) < 0));
                ctx.R0 = _rd455;
                Cycles += JumpCycles(0x203356c, true);
                ctx.R14 = 0x2039f1d;
                PushActiveCall(0x2039f1c);
                Funcs.FUN_0203356C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x2039f1c))
                    return;
            L_0x02039f1c:
                Cycles += FetchCycles(0x2039f00, 2, true);
                // A zero result loops back to L_0x02039f10; any nonzero result falls through to
                // the epilogue.
                uint _cx456 = ctx.R0;
                uint _cx457 = 0;
                uint _rd458 = _cx456 - _cx457;
                ctx.N = ((int)_rd458 < 0);
                ctx.Z = (_rd458 == 0);
                ctx.C = (_cx456 >= _cx457);
                ctx.V = (((int)(((_cx456 ^ _cx457) & (_cx456 ^ _rd458))) < 0));
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x2039f10, true);
                    goto L_0x02039f10;
                }
            L_0x02039f20:
                uint _v462;
                do
                {
                    // Epilogue: returns 0 in R0, frees the 32 bytes of locals, and pops R3–R7 plus
                    // the saved LR as the new PC from the 24-byte block, charging one extra cycle.
                    Cycles += 1 + FetchCycles(0x2039f20, 3, true);
                    uint _v459 = 0;
                    ctx.N = ((int)_v459 < 0);
                    ctx.Z = (_v459 == 0);
                    ctx.R0 = _v459;
                    ctx.R13 += 32;
                    uint _v461 = ctx.R13;
                    uint _lg_v460 = _v461;
                    ctx.R3 = Read32(_lg_v460);
                    ctx.R4 = Read32(_lg_v460 + 4);
                    ctx.R5 = Read32(_lg_v460 + 8);
                    ctx.R6 = Read32(_lg_v460 + 12);
                    ctx.R7 = Read32(_lg_v460 + 16);
                    _v462 = Read32(_lg_v460 + 20);
                    Cycles -= SequentialSaving(_lg_v460, 6, false);
                    ctx.R13 = _v461 + 24;
                    Cycles += JumpCycles(_v462, (_v462 & 1) != 0);
                    // The popped PC is normally the caller's return address. A target inside this
                    // method is routed to its label, and continue re-runs the epilogue for
                    // L_0x02039f20. Any other address from 0x2039E76 to 0x2039F37 throws
                    // JumpError, since lower values wrap to large unsigned numbers. Addresses
                    // outside that range go through IndirectJump, then TailJump toward the
                    // original return address.
                    if ((_v462 & 0xfffffffe) == return_address)
                        goto L_return;
                    switch (_v462 & 0xfffffffe)
                    {
                        case 0x2039ec0: goto L_0x02039ec0;
                        case 0x2039f10: goto L_0x02039f10;
                        case 0x2039f14: goto L_0x02039f14;
                        case 0x2039f20: continue;
                        default:
                            if ((_v462 & 0xfffffffe) - 0x2039e76 < 0xc2)
                            {
                                throw JumpError("FUN_02039E74", 0x2039f24, _v462);
                            }
                            else
                            {
                                uint _tmp_lr = ctx.R14;
                                IndirectJump(ctx, _v462);
                                TailJump(ctx, _tmp_lr, return_address);
                            }

                            // After the indirect jump, this break leaves the switch and the outer
                            // break leaves the loop, so control reaches L_return.
                            break;
                    }

                    break;
                }
                while (true);
            // The CPSR T bit (bit 5) is set from bit 0 of the return address.
            L_return:
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (_v462 & 1) << 5, 255);
            }
        }
    }
}
