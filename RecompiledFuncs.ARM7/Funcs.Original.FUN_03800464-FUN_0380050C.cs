/*
 * Three ARM7 routines run against a shared RecompContext: the first combines three results of
 * FUN_038000F0, the second uses R2 and a byte jump table to pick one of five ways of producing a
 * value, and the third sets the fields of a record addressed by R0. Each one notes its entry and
 * charges block cycles to Scheduler. It calls HandleEvents once Cycles reaches NextEvent, pushes
 * registers into emulated memory below R13, runs its body, then pops the saved link value and
 * branches to it. Each call is wrapped in PushActiveCall/PopActiveCall. If an unwind is in
 * progress and TryResumeAt fails for that call's return address, the method returns at once. A
 * pending resume that matches a label inside a routine jumps straight to it and skips the
 * prologue, so it relies on the registers and stack frame already being in place.
 */
using System;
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
            /// Returns in R0 the OR of three results of FUN_038000F0, each called with the original
            /// R0: the first unshifted, the second shifted left 8 and the third shifted left 16.
            /// For example, results 0x12, 0x34 and 0x56 give 0x563412.
            /// </summary>
            public static void FUN_03800464(RecompContext ctx)
            {
                // 58721380 is this routine's own address, 0x03800464 as in its name. The resume
                // labels below are the return addresses of its three calls.
                Recomp.NoteEntry(58721380u);
                // The caller's return address with bit 0 cleared. The epilogue compares the popped
                // link against it to tell a plain return from a branch elsewhere.
                uint _branch_return = (ctx.R14 & 4294967294u);
                // A resume pending at one of the three call-return addresses continues just after
                // that call, without redoing the pushes or the earlier calls.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(58721388u)) goto _resume_58721388;
                    if (Recomp.TakePendingResume(58721396u)) goto _resume_58721396;
                    if (Recomp.TakePendingResume(58721406u)) goto _resume_58721406;
                }
                Scheduler.Cycles += 8;
                // The block's cycles are added before the event check, so HandleEvents runs once
                // this block pushes Cycles to or past NextEvent.
                Recomp.NoteBlock(ctx, 58721380u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58721380u);
                }
                // Pushes R3, R4, R5 and R14 as one 16-byte descending block with R3 at the lowest
                // address. R13 is lowered only after all four stores.
                uint _sp = ctx.R13;
                uint _addr0 = (_sp - 16);
                Memory.Write32(_addr0, ctx.R3);
                Memory.Write32((_addr0 + 4), ctx.R4);
                Memory.Write32((_addr0 + 8), ctx.R5);
                Memory.Write32((_addr0 + 12), ctx.R14);
                // SequentialSaving credits back cycles for the 4-word burst store, which was
                // charged as part of the block cost above.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 4);
                ctx.R13 = (_sp - 16);
                // Copies R0 into R4 as an add of zero, so N and Z reflect the value while C and V
                // always come out false. R4 keeps the argument for all three calls.
                uint _rm = ctx.R0;
                uint _op2 = (uint)0u;
                uint _result = (_rm + _op2);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _rm;
                ctx.V = (int)((_rm ^ _result) & (_op2 ^ _result)) < 0;
                ctx.R4 = _result;
                Scheduler.Cycles += 4;
                // R14 is the return address plus 1, the set low bit marking a Thumb return. The
                // resume label uses the same address without that bit.
                ctx.R14 = 58721389u;
                Recomp.PushActiveCall(58721388);
                FUN_038000F0(ctx);
                Recomp.PopActiveCall();
                // If an unwind is under way and cannot resume at this call's return address, the
                // rest of the body is abandoned.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58721388u))
                    return;

            _resume_58721388:
                Scheduler.Cycles += 8;
                // The first result is held in R5. R0 is reloaded from R4 so the second call sees
                // the same argument.
                ctx.R5 = ctx.R0;
                uint _rm1 = ctx.R4;
                uint _op21 = (uint)0u;
                uint _result1 = (_rm1 + _op21);
                ctx.N = (int)(_result1) < 0;
                ctx.Z = _result1 == 0;
                ctx.C = _result1 < _rm1;
                ctx.V = (int)((_rm1 ^ _result1) & (_op21 ^ _result1)) < 0;
                ctx.R0 = _result1;
                Scheduler.Cycles += 4;
                ctx.R14 = 58721397u;
                Recomp.PushActiveCall(58721396);
                FUN_038000F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58721396u))
                    return;

            _resume_58721396:
                Scheduler.Cycles += 10;
                // The second result is shifted left 8 and ORed into R5.
                ctx.R0 = (ctx.R0 << 8);
                ctx.R5 = (ctx.R5 | ctx.R0);
                uint _rm2 = ctx.R4;
                uint _op22 = (uint)0u;
                uint _result2 = (_rm2 + _op22);
                ctx.N = (int)(_result2) < 0;
                ctx.Z = _result2 == 0;
                ctx.C = _result2 < _rm2;
                ctx.V = (int)((_rm2 ^ _result2) & (_op22 ^ _result2)) < 0;
                ctx.R0 = _result2;
                Scheduler.Cycles += 4;
                ctx.R14 = 58721407u;
                Recomp.PushActiveCall(58721406);
                FUN_038000F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58721406u))
                    return;

            _resume_58721406:
                Scheduler.Cycles += 14;
                // The third result is shifted left 16. C takes bit 16 of the value before the
                // shift, the last bit shifted out, and N and Z come from the final OR.
                uint _result3 = (uint)(ctx.R0 << 16);
                ctx.C = ((ctx.R0 & 65536u) != 0u);
                ctx.R0 = _result3;
                uint _result4 = (ctx.R0 | ctx.R5);
                ctx.N = (int)(_result4) < 0;
                ctx.Z = _result4 == 0;
                ctx.R0 = _result4;
                // Pops three words and restores the caller's R4 and R5. The R3 value is replaced
                // at once by the next pop.
                uint _addr = ctx.R13;
                uint _addr1 = _addr;
                ctx.R3 = Memory.Read32(_addr1);
                ctx.R4 = Memory.Read32((_addr1 + 4));
                ctx.R5 = Memory.Read32((_addr1 + 8));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr1, 3);
                ctx.R13 = (_addr + 12);
                // The second pop loads the saved link into R3, which becomes the branch target.
                uint _addr2 = ctx.R13;
                uint _addr3 = _addr2;
                ctx.R3 = Memory.Read32(_addr3);
                ctx.R13 = (_addr2 + 4);
                uint _tgt = ctx.R3;
                // JumpCycles is told whether the target's low bit is set, that is, whether it is a
                // Thumb address.
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, ((_tgt & 1u) != 0));
                if ((_tgt & 4294967294u) != _branch_return)
                {
                    // Targets inside this routine's body, from 58721382 up to but not including
                    // 58721416 (0x03800488, the next routine), cannot be entered from here and
                    // raise JumpError. For example, 0x03800470 gives 58721392 − 58721382 = 10,
                    // which is below 34.
                    if (((_tgt & 4294967294u) - 58721382) < 34u)
                        throw Recomp.JumpError("FUN_03800464", 58721414u, _tgt);
                    // A target outside the body goes through IndirectJump, then TailJump receives
                    // the current R14 and the original return address.
                    uint _tail_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _tgt);
                    Recomp.TailJump(ctx, _tail_lr, _branch_return);
                }
                // On a plain return, CPSR bit 5 (the T bit, 0x20) is replaced with bit 0 of the
                // current R14 and the other bits are left as they are. If R14 still holds 58721407
                // from the last call, this sets T.
                uint _spsr = ctx.R14;
                uint _old_cpsr = ctx.CPSR;
                ctx.WriteCPSR((_old_cpsr & ~0x20u) | ((_spsr & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Produces in R0 a value chosen by R2. Values 0 to 4 go through a jump table, and
            /// anything above 4 goes straight to the epilogue. R0 and R1 are moved to R5 and R6 so
            /// they survive the calls.
            /// </summary>
            public static void FUN_03800488(RecompContext ctx)
            {
                Recomp.NoteEntry(58721416u);
                uint _branch_return = (ctx.R14 & 4294967294u);
                // Each listed address is either a call return or a jump-table target. A matching
                // pending resume enters there, skipping the prologue and the R2 dispatch.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(58721444u)) goto _resume_58721444;
                    if (Recomp.TakePendingResume(58721448u)) goto _resume_58721448;
                    if (Recomp.TakePendingResume(58721452u)) goto _resume_58721452;
                    if (Recomp.TakePendingResume(58721456u)) goto _resume_58721456;
                    if (Recomp.TakePendingResume(58721458u)) goto _resume_58721458;
                    if (Recomp.TakePendingResume(58721464u)) goto _resume_58721464;
                    if (Recomp.TakePendingResume(58721470u)) goto _resume_58721470;
                    if (Recomp.TakePendingResume(58721486u)) goto _resume_58721486;
                    if (Recomp.TakePendingResume(58721490u)) goto _resume_58721490;
                    if (Recomp.TakePendingResume(58721498u)) goto _resume_58721498;
                    if (Recomp.TakePendingResume(58721508u)) goto _resume_58721508;
                    if (Recomp.TakePendingResume(58721512u)) goto _resume_58721512;
                    if (Recomp.TakePendingResume(58721522u)) goto _resume_58721522;
                    if (Recomp.TakePendingResume(58721530u)) goto _resume_58721530;
                    if (Recomp.TakePendingResume(58721540u)) goto _resume_58721540;
                }
                Scheduler.Cycles += 10;
                Recomp.NoteBlock(ctx, 58721416u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58721416u);
                }
                // Pushes R3 through R7 and R14 as a 24-byte block.
                uint _sp = ctx.R13;
                uint _addr0 = (_sp - 24);
                Memory.Write32(_addr0, ctx.R3);
                Memory.Write32((_addr0 + 4), ctx.R4);
                Memory.Write32((_addr0 + 8), ctx.R5);
                Memory.Write32((_addr0 + 12), ctx.R6);
                Memory.Write32((_addr0 + 16), ctx.R7);
                Memory.Write32((_addr0 + 20), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 6);
                ctx.R13 = (_sp - 24);
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                // Unsigned compare of R2 with 4. Only R2 above 4 (C set and Z clear) takes the
                // early exit, and R4 then still holds its value from entry, which the epilogue
                // returns in R0.
                uint _rn = ctx.R2;
                uint _op2 = (uint)4u;
                uint _result = (_rn - _op2);
                ctx.Z = _result == 0;
                ctx.C = _rn >= _op2;
                if (ctx.C && !ctx.Z) 
                {
                    Scheduler.Cycles += 4;
                    goto _resume_58721540;
                }
                Scheduler.Cycles += 14;
                // R2 indexes a table of bytes starting at 58721438 (58721432 + 6).
                uint _rn1 = ctx.R2;
                uint _op21 = (uint)0u;
                uint _result1 = (_rn1 + _op21);
                ctx.V = (int)((_rn1 ^ _result1) & (_op21 ^ _result1)) < 0;
                ctx.R1 = _result1;
                uint _addr = (ctx.R1 + 58721432);
                ctx.R1 = Memory.Read8((_addr + 6));
                // Shifting left 16 and then arithmetic right 16 sign-extends a halfword. A byte
                // from Read8 is at most 255, so the value stays the same and C ends up false.
                uint _result2 = (uint)(ctx.R1 << 16);
                uint _result3 = (uint)((int)(_result2) >> 16);
                ctx.N = (int)(_result3) < 0;
                ctx.Z = _result3 == 0;
                ctx.C = ((_result2 & 32768u) != 0u);
                ctx.R1 = _result3;
                // The target is 58721440 plus the table byte. Only the bytes 4, 12, 18, 46 and 68
                // reach a case label; for example, 12 gives 58721452. Any other byte throws
                // SwitchError.
                uint _tgt = (uint)(58721440 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, true);
                switch (_tgt & 4294967294u)
                {
                    case 58721444:
                        goto _resume_58721444;
                    case 58721452:
                        goto _resume_58721452;
                    case 58721458:
                        goto _resume_58721458;
                    case 58721486:
                        goto _resume_58721486;
                    case 58721508:
                        goto _resume_58721508;
                    default:
                        throw Recomp.SwitchError("FUN_03800488", 58721436u, _tgt);
                }

            // One call to FUN_038000F0 with the original R0 still in R0. Its result becomes R4 at
            // 58721448.
            _resume_58721444:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 58721449u;
                Recomp.PushActiveCall(58721448);
                FUN_038000F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58721448u))
                    return;

            // Shared join point for the two single-call cases. It copies R0 into R4 and goes to
            // the epilogue. Because other paths land here, the event check is repeated.
            _resume_58721448:
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 58721448u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58721448u);
                }
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += 4;
                goto _resume_58721540;

            // Same as the case above, but through FUN_03800448. It then rejoins at 58721448.
            _resume_58721452:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 58721457u;
                Recomp.PushActiveCall(58721456);
                FUN_03800448(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58721456u))
                    return;

            _resume_58721456:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto _resume_58721448;

            // Decodes a value spread over several results of FUN_038000F0. Each result supplies
            // its low 7 bits, and a set bit 7 asks for another. R4 accumulates the value, and R7
            // and R6 hold the masks 127 and 128.
            _resume_58721458:
                Scheduler.Cycles += 6;
                ctx.R4 = 0u;
                ctx.R7 = 127u;
                ctx.R6 = 128u;

            // Loop head. R0 is reloaded from R5 on each pass so every call sees the original
            // argument.
            _resume_58721464:
                Scheduler.Cycles += 6;
                Recomp.NoteBlock(ctx, 58721464u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58721464u);
                }
                uint _rm = ctx.R5;
                uint _op28 = (uint)0u;
                uint _result15 = (_rm + _op28);
                ctx.N = (int)(_result15) < 0;
                ctx.Z = _result15 == 0;
                ctx.C = _result15 < _rm;
                ctx.V = (int)((_rm ^ _result15) & (_op28 ^ _result15)) < 0;
                ctx.R0 = _result15;
                Scheduler.Cycles += 4;
                ctx.R14 = 58721471u;
                Recomp.PushActiveCall(58721470);
                FUN_038000F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58721470u))
                    return;

            _resume_58721470:
                Scheduler.Cycles += 14;
                // R4 becomes (R4 << 7) | (R0 & 127). For example, results 0x81 and then 0x05 give
                // 1 after the first pass and (1 << 7) | 5 = 133 after the second; the loop stops
                // because 0x05 has bit 7 clear. Bits shifted past bit 31 are dropped.
                ctx.R2 = (ctx.R4 << 7);
                ctx.R1 = ctx.R0;
                ctx.R1 = (ctx.R1 & ctx.R7);
                ctx.R4 = ctx.R2;
                ctx.R4 = (ctx.R4 | ctx.R1);
                uint _result16 = (ctx.R0 & ctx.R6);
                ctx.Z = _result16 == 0;
                if (!ctx.Z) 
                {
                    Scheduler.Cycles += 4;
                    goto _resume_58721464;
                }
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto _resume_58721540;

            // Reads one value with FUN_038000F0, then calls FUN_03800EFC with the original R1 in
            // R0 and that value in R1.
            _resume_58721486:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 58721491u;
                Recomp.PushActiveCall(58721490);
                FUN_038000F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58721490u))
                    return;

            _resume_58721490:
                Scheduler.Cycles += 8;
                ctx.R1 = ctx.R0;
                uint _rm1 = ctx.R6;
                uint _op29 = (uint)0u;
                uint _result17 = (_rm1 + _op29);
                ctx.N = (int)(_result17) < 0;
                ctx.Z = _result17 == 0;
                ctx.C = _result17 < _rm1;
                ctx.V = (int)((_rm1 ^ _result17) & (_op29 ^ _result17)) < 0;
                ctx.R0 = _result17;
                Scheduler.Cycles += 4;
                ctx.R14 = 58721499u;
                Recomp.PushActiveCall(58721498);
                FUN_03800EFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58721498u))
                    return;

            _resume_58721498:
                Scheduler.Cycles += 4;
                // If FUN_03800EFC returns 0 in R0, the load is skipped and R4 keeps its value from
                // entry. Otherwise R4 is the sign-extended halfword at address R0.
                uint _rn3 = ctx.R0;
                uint _op22 = (uint)0u;
                uint _result18 = (_rn3 - _op22);
                ctx.Z = _result18 == 0;
                if (ctx.Z) 
                {
                    Scheduler.Cycles += 4;
                    goto _resume_58721540;
                }
                Scheduler.Cycles += 8;
                ctx.R1 = 0u;
                ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                Scheduler.Cycles += 4;
                goto _resume_58721540;

            // Reads two values with FUN_03800448, each with the original R0 as argument and each
            // sign-extended from 16 bits. The first becomes the lower end in R4 and the second the
            // upper end in R5.
            _resume_58721508:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 58721513u;
                Recomp.PushActiveCall(58721512);
                FUN_03800448(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58721512u))
                    return;

            _resume_58721512:
                Scheduler.Cycles += 10;
                uint _result4 = (uint)(ctx.R0 << 16);
                uint _result5 = (uint)((int)(_result4) >> 16);
                ctx.R4 = _result5;
                uint _rm2 = ctx.R5;
                uint _op23 = (uint)0u;
                uint _result6 = (_rm2 + _op23);
                ctx.N = (int)(_result6) < 0;
                ctx.Z = _result6 == 0;
                ctx.C = _result6 < _rm2;
                ctx.V = (int)((_rm2 ^ _result6) & (_op23 ^ _result6)) < 0;
                ctx.R0 = _result6;
                Scheduler.Cycles += 4;
                ctx.R14 = 58721523u;
                Recomp.PushActiveCall(58721522);
                FUN_03800448(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58721522u))
                    return;

            _resume_58721522:
                Scheduler.Cycles += 8;
                // R0 keeps the second value shifted left 16 and is passed in that form to
                // FUN_037FF368, while R5 gets the sign-extended value.
                uint _result7 = (uint)(ctx.R0 << 16);
                ctx.R0 = _result7;
                uint _result8 = (uint)((int)(_result7) >> 16);
                ctx.N = (int)(_result8) < 0;
                ctx.Z = _result8 == 0;
                ctx.C = ((_result7 & 32768u) != 0u);
                ctx.R5 = _result8;
                Scheduler.Cycles += 4;
                ctx.R14 = 58721531u;
                Recomp.PushActiveCall(58721530);
                FUN_037FF368(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58721530u))
                    return;

            _resume_58721530:
                Scheduler.Cycles += 10;
                // Computes R4 + ((R0 * (R5 − R4 + 1)) >> 16) with an arithmetic shift and a 32-bit
                // wrapping product. For example, R4 = 10, R5 = 20 and R0 = 32768 give a span of
                // 11, a product of 360448, a shifted value of 5 and a result of 15. The multiply
                // cost depends on the span in R1.
                uint _rn4 = ctx.R5;
                uint _op24 = ctx.R4;
                uint _result9 = (_rn4 - _op24);
                ctx.R1 = _result9;
                uint _rm3 = ctx.R1;
                uint _op25 = (uint)1u;
                uint _result10 = (_rm3 + _op25);
                ctx.R1 = _result10;
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
                uint _result11 = (ctx.R0 * ctx.R1);
                ctx.R1 = _result11;
                uint _result12 = (uint)((int)(ctx.R1) >> 16);
                ctx.R0 = _result12;
                uint _rn2 = ctx.R0;
                uint _op26 = ctx.R4;
                uint _result13 = (_rn2 + _op26);
                ctx.R4 = _result13;

            // Common exit. R0 = R4 with N and Z set, then R3 through R7 are popped, and R3 is
            // replaced at once by the saved link, which becomes the target.
            _resume_58721540:
                Scheduler.Cycles += 12;
                uint _rm4 = ctx.R4;
                uint _op27 = (uint)0u;
                uint _result14 = (_rm4 + _op27);
                ctx.N = (int)(_result14) < 0;
                ctx.Z = _result14 == 0;
                ctx.C = _result14 < _rm4;
                ctx.V = (int)((_rm4 ^ _result14) & (_op27 ^ _result14)) < 0;
                ctx.R0 = _result14;
                uint _sp1 = ctx.R13;
                uint _addr4 = _sp1;
                ctx.R3 = Memory.Read32(_addr4);
                ctx.R4 = Memory.Read32((_addr4 + 4));
                ctx.R5 = Memory.Read32((_addr4 + 8));
                ctx.R6 = Memory.Read32((_addr4 + 12));
                ctx.R7 = Memory.Read32((_addr4 + 16));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr4, 5);
                ctx.R13 = (_sp1 + 20);
                uint _addr5 = ctx.R13;
                uint _addr6 = _addr5;
                ctx.R3 = Memory.Read32(_addr6);
                ctx.R13 = (_addr5 + 4);
                uint _tgt1 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt1, ((_tgt1 & 1u) != 0));
                // A popped link equal to the caller's return address is an ordinary return.
                if ((_tgt1 & 4294967294u) == _branch_return)
                {
                    goto _L_path_0;
                }
                // A link naming one of this routine's own labels continues at that label instead
                // of leaving the method.
                switch (_tgt1 & 4294967294u)
                {
                    case 58721444:
                        goto _resume_58721444;
                    case 58721448:
                        goto _resume_58721448;
                    case 58721452:
                        goto _resume_58721452;
                    case 58721458:
                        goto _resume_58721458;
                    case 58721464:
                        goto _resume_58721464;
                    case 58721486:
                        goto _resume_58721486;
                    case 58721508:
                        goto _resume_58721508;
                    case 58721540:
                        goto _resume_58721540;
                    default:
                        // Other addresses from 58721418 up to but not including 58721548, the rest
                        // of this routine, cannot be entered and raise JumpError. Addresses
                        // outside that range go through IndirectJump and TailJump.
                        if (((_tgt1 & 4294967294u) - 58721418) < 130u)
                            throw Recomp.JumpError("FUN_03800488", 58721546u, _tgt1);
                        uint _tail_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _tgt1);
                        Recomp.TailJump(ctx, _tail_lr, _branch_return);
                        break;
                }

                _L_path_0:
                uint _spsr = ctx.R14;
                uint _old_cpsr = ctx.CPSR;
                ctx.WriteCPSR((_old_cpsr & ~0x20u) | ((_spsr & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Initializes a record at the address in R0. It adjusts the flag bits of byte 0, fills
            /// fields at offsets 1 to 59 with fixed values, passes the address of offset 24 to
            /// FUN_037FFDC0, and then zeroes the words at 32 and 60.
            /// </summary>
            public static void FUN_0380050C(RecompContext ctx)
            {
                Recomp.NoteEntry(58721548u);
                uint _branch_return = (ctx.R14 & 4294967294u);
                // Unless a pending resume names the return address of the single call, the
                // prologue and all setup run. When that resume is taken, execution starts at the
                // two stores after the call, using R4 and R5 as they already stand.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(58721676u))
                {
                    // One 144-cycle charge covers the whole setup block before the event check.
                    Scheduler.Cycles += 144;
                    Recomp.NoteBlock(ctx, 58721548u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 58721548u);
                    }
                    uint _sp = ctx.R13;
                    uint _addr0 = (_sp - 16);
                    Memory.Write32(_addr0, ctx.R3);
                    Memory.Write32((_addr0 + 4), ctx.R4);
                    Memory.Write32((_addr0 + 8), ctx.R5);
                    Memory.Write32((_addr0 + 12), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 4);
                    ctx.R13 = (_sp - 16);
                    // R5 holds the record base for the rest of the method.
                    ctx.R5 = ctx.R0;
                    // Byte 0 is read and written back around each change: bit 1 is set, bits 2 to
                    // 5 are cleared, bit 6 is set, and bit 7 is cleared at the later store of R3.
                    // Bit 0 is left alone, so 0xFF ends as 0x43 and 0x00 as 0x42.
                    ctx.R1 = Memory.Read8(ctx.R5);
                    ctx.R0 = 2u;
                    ctx.R1 = (ctx.R1 | ctx.R0);
                    Memory.Write8(ctx.R5, (byte)ctx.R1);
                    ctx.R2 = Memory.Read8(ctx.R5);
                    ctx.R1 = 4u;
                    ctx.R2 = (ctx.R2 & ~ctx.R1);
                    Memory.Write8(ctx.R5, (byte)ctx.R2);
                    ctx.R2 = Memory.Read8(ctx.R5);
                    ctx.R1 = 8u;
                    ctx.R2 = (ctx.R2 & ~ctx.R1);
                    Memory.Write8(ctx.R5, (byte)ctx.R2);
                    ctx.R2 = Memory.Read8(ctx.R5);
                    ctx.R1 = 16u;
                    ctx.R2 = (ctx.R2 & ~ctx.R1);
                    Memory.Write8(ctx.R5, (byte)ctx.R2);
                    ctx.R2 = Memory.Read8(ctx.R5);
                    ctx.R1 = 32u;
                    ctx.R2 = (ctx.R2 & ~ctx.R1);
                    Memory.Write8(ctx.R5, (byte)ctx.R2);
                    ctx.R2 = 64u;
                    ctx.R1 = Memory.Read8(ctx.R5);
                    // Byte 7 gets the 2 still in R0 from the first bit set.
                    Memory.Write8((ctx.R5 + 7), (byte)ctx.R0);
                    ctx.R1 = (ctx.R1 | ctx.R2);
                    ctx.R4 = 0u;
                    Memory.Write8(ctx.R5, (byte)ctx.R1);
                    ctx.R0 = 60u;
                    Memory.Write8((ctx.R5 + 20), (byte)ctx.R0);
                    // Loads a 32-bit word from 58721688, but only its low halfword is stored, at
                    // offset 30. Byte 18 gets 64 from R2 before R2 becomes 127.
                    ctx.R0 = Loads.Word(58721688);
                    Memory.Write8((ctx.R5 + 18), (byte)ctx.R2);
                    ctx.R2 = 127u;
                    Memory.Write16((ctx.R5 + 30), (ushort)ctx.R0);
                    ctx.R0 = ctx.R5;
                    // R3 gets byte 0 with bit 7 cleared. It is written back only at the store of
                    // R3 further down, and nothing writes byte 0 in between.
                    ctx.R3 = Memory.Read8(ctx.R5);
                    ctx.R1 = 128u;
                    ctx.R3 = (ctx.R3 & ~ctx.R1);
                    ctx.R1 = ctx.R5;
                    // Byte 59 is zeroed through an address computed in R1 as the base plus 59.
                    ctx.R1 = (ctx.R1 + 59);
                    Memory.Write8(ctx.R1, (byte)ctx.R4);
                    ctx.R1 = 255u;
                    // R0 becomes the address of offset 24 in the record, the argument for
                    // FUN_037FFDC0.
                    uint _rm = ctx.R0;
                    uint _op2 = (uint)24u;
                    uint _result = (_rm + _op2);
                    ctx.N = (int)(_result) < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _result < _rm;
                    ctx.V = (int)((_rm ^ _result) & (_op2 ^ _result)) < 0;
                    ctx.R0 = _result;
                    // The words at 36 and 40, the halfwords at 2, 10, 12 and 22, and bytes 6, 8,
                    // 9, 19 and 21 are zeroed. Bytes 1, 4 and 5 get 127, bytes 14 to 17 get 255,
                    // and byte 20 already got 60.
                    Memory.Write32((ctx.R5 + 36), ctx.R4);
                    Memory.Write32((ctx.R5 + 40), ctx.R4);
                    Memory.Write8(ctx.R5, (byte)ctx.R3);
                    Memory.Write16((ctx.R5 + 2), (ushort)ctx.R4);
                    Memory.Write8((ctx.R5 + 4), (byte)ctx.R2);
                    Memory.Write8((ctx.R5 + 5), (byte)ctx.R2);
                    Memory.Write16((ctx.R5 + 10), (ushort)ctx.R4);
                    Memory.Write8((ctx.R5 + 8), (byte)ctx.R4);
                    Memory.Write8((ctx.R5 + 9), (byte)ctx.R4);
                    Memory.Write8((ctx.R5 + 6), (byte)ctx.R4);
                    Memory.Write16((ctx.R5 + 12), (ushort)ctx.R4);
                    Memory.Write8((ctx.R5 + 14), (byte)ctx.R1);
                    Memory.Write8((ctx.R5 + 15), (byte)ctx.R1);
                    Memory.Write8((ctx.R5 + 16), (byte)ctx.R1);
                    Memory.Write8((ctx.R5 + 17), (byte)ctx.R1);
                    Memory.Write8((ctx.R5 + 1), (byte)ctx.R2);
                    Memory.Write8((ctx.R5 + 21), (byte)ctx.R4);
                    Memory.Write16((ctx.R5 + 22), (ushort)ctx.R4);
                    Memory.Write8((ctx.R5 + 19), (byte)ctx.R4);
                    Scheduler.Cycles += 4;
                    ctx.R14 = 58721677u;
                    Recomp.PushActiveCall(58721676);
                    FUN_037FFDC0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58721676u))
                        return;
                }
                // These two stores expect R4 to still be 0 and R5 to still hold the record base
                // after FUN_037FFDC0 returns. Both are callee-saved under the ARM procedure call
                // standard.
                Scheduler.Cycles += 14;
                Memory.Write32((ctx.R5 + 32), ctx.R4);
                Memory.Write32((ctx.R5 + 60), ctx.R4);
                // Pops R3, R4 and R5 to restore the caller's R4 and R5. The next pop replaces R3
                // with the saved link, which becomes the branch target.
                uint _addr = ctx.R13;
                uint _addr1 = _addr;
                ctx.R3 = Memory.Read32(_addr1);
                ctx.R4 = Memory.Read32((_addr1 + 4));
                ctx.R5 = Memory.Read32((_addr1 + 8));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr1, 3);
                ctx.R13 = (_addr + 12);
                uint _addr2 = ctx.R13;
                uint _addr3 = _addr2;
                ctx.R3 = Memory.Read32(_addr3);
                ctx.R13 = (_addr2 + 4);
                uint _tgt = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, ((_tgt & 1u) != 0));
                if ((_tgt & 4294967294u) != _branch_return)
                {
                    // Targets from 58721550 up to but not including 58721686 lie inside this
                    // routine and raise JumpError. Targets outside go through IndirectJump and
                    // TailJump.
                    if (((_tgt & 4294967294u) - 58721550) < 136u)
                        throw Recomp.JumpError("FUN_0380050C", 58721684u, _tgt);
                    uint _tail_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _tgt);
                    Recomp.TailJump(ctx, _tail_lr, _branch_return);
                }
                // A plain return replaces CPSR bit 5 with bit 0 of the current R14 and leaves the
                // other bits as they are.
                uint _spsr = ctx.R14;
                uint _old_cpsr = ctx.CPSR;
                ctx.WriteCPSR((_old_cpsr & ~0x20u) | ((_spsr & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
