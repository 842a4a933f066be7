/*
 * Runs short Thumb routines against a shared RecompContext, with each guest instruction shown as a
 * comment above the C# that carries it out on registers, flags and emulated memory. Every method
 * charges fetch and jump cycles to Scheduler.Cycles and services due events at its entry block. On
 * exit, every method compares its return target with the link register captured at entry. A
 * mismatch is either routed back to a known label, thrown as JumpError when it lands elsewhere
 * inside a fixed address range, or dispatched through IndirectJump and TailJump. Most methods read
 * or write fields of the object whose address is in R0, and one probes three sub-records of it
 * through FUN_0201C2C4. Methods that have labels honour a pending resume by jumping straight to
 * the matching label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes an object address in R0 and an argument in R1. It calls FUN_0201C2C4 on R0+8,
            /// R0+16 and R0+24 in turn, stopping at the first nonzero result, and then ORs 0x10
            /// into the word at R0. R0 is returned as 0 when all three calls return 0, otherwise as
            /// the updated word. R3, R4 and R5 are saved on the emulated stack and restored before
            /// returning.
            /// </summary>
            public static void FUN_0201C300(RecompContext ctx)
            {
                NoteEntry(33669888);
                // Entry return address with bit 0, the Thumb flag, cleared; the pop path compares
                // the restored PC against it to tell a normal return from a redirected one.
                uint _lr = ctx.R14 & 0xFFFFFFFEu;

                // With a resume pending, execution jumps to the label for the recorded address
                // instead of starting from the top. 33669900, 33669914 and 33669928 are the
                // addresses after the three bl instructions, and 33669932 and 33669940 are the
                // branch targets 0x0201C32C and 0x0201C334.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33669900u)) goto L0;
                    if (TakePendingResume(33669914u)) goto L1;
                    if (TakePendingResume(33669928u)) goto L2;
                    if (TakePendingResume(33669932u)) goto L3;
                    if (TakePendingResume(33669940u)) goto L4;
                }

                // The six-instruction entry block is charged and recorded, and due events run
                // before any register changes, so they see the state as it was at block entry.
                Scheduler.Cycles += CPUTiming.FetchCycles(33669888, 6, true);
                NoteBlock(ctx, 33669888);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33669888);

                /* push {r3,r4,r5,lr} */
                unchecked
                {
                    // Store order follows a push: the lowest register goes to the lowest address,
                    // so R3 lands at SP-16 and LR at SP-4. SP is lowered only after all four
                    // writes.
                    uint _rs2 = ctx.R13;
                    uint _rsa = _rs2 - 0x10;
                    Write32(_rsa, ctx.R3);
                    Write32(_rsa + 4, ctx.R4);
                    Write32(_rsa + 8, ctx.R5);
                    Write32(_rsa + 0xC, ctx.R14);
                    // Subtracts the sequential-access saving for the four-word burst from the
                    // cycle count.
                    Scheduler.Cycles += -CPUTiming.SequentialSaving(_rsa, 4, true);
                    ctx.R13 = _rs2 - 0x10;
                }

                /* mov r4,r0 */
                ctx.R4 = ctx.R0;

                /* add r0,r0,0x8 */
                unchecked { ctx.R0 = ctx.R0 + (uint)(8); }

                /* add r5,r1,0x0 */
                unchecked
                {
                    // Adding zero copies R1 into R5 and still sets flags. N and Z follow the
                    // value, while C and V always come out false because the sum never wraps and
                    // the sign never changes. Example: R1=0x80000000 gives N=1, Z=0, C=0, V=0.
                    uint _ra = ctx.R1;
                    uint _rb = (uint)(0);
                    uint _rr = _ra + _rb;
                    ctx.N = (int)_rr < 0;
                    ctx.Z = _rr == 0;
                    ctx.C = _rr < _ra;
                    ctx.V = (int)(((_ra ^ _rr) & (_rb ^ _rr)) & 0x80000000) != 0;
                    ctx.R5 = _rr;
                }

                /* bl 0x0201C2C4 */
                Scheduler.Cycles += CPUTiming.JumpCycles(33669828, true);
                // 33669901 is 0x0201C30D, the address after the bl with bit 0 set to mark Thumb
                // state.
                ctx.R14 = 33669901;
                // If the callee leaves the context unwinding and this return point cannot be
                // resumed, the method exits at once and skips the rest of its body.
                PushActiveCall(33669900);
                FUN_0201C2C4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33669900)) return;
                L0:

                /* cmp r0,0x0 */
                Scheduler.Cycles += CPUTiming.FetchCycles(33669888, 2, true);
                unchecked
                {
                    // A compare with zero sets Z only when R0 is 0. C is always set because any
                    // unsigned value is >= 0, and V is always clear.
                    uint _ra2 = ctx.R0;
                    uint _rb2 = (uint)(0);
                    uint _rr2 = _ra2 - _rb2;
                    ctx.Z = _rr2 == 0;
                    ctx.C = _ra2 >= _rb2;
                    ctx.V = (int)(((_ra2 ^ _rb2) & (_ra2 ^ _rr2)) & 0x80000000) != 0;
                }

                /* bne 0x0201C32C */
                if (!ctx.Z)
                {
                    // A nonzero result skips the remaining probes and goes to set the flag bit.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33669932, true);
                    goto L3;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(33669888, 5, true);
                /* mov r0,r4 */
                ctx.R0 = ctx.R4;

                /* add r0,r0,0x10 */
                unchecked { ctx.R0 = ctx.R0 + (uint)(16); }

                /* add r1,r5,0x0 */
                unchecked
                {
                    uint _rc = ctx.R5;
                    uint _rd = (uint)(0);
                    uint _re = _rc + _rd;
                    ctx.N = (int)_re < 0;
                    ctx.Z = _re == 0;
                    ctx.C = _re < _rc;
                    ctx.V = (int)(((_rc ^ _re) & (_rd ^ _re)) & 0x80000000) != 0;
                    ctx.R1 = _re;
                }

                /* bl 0x0201C2C4 */
                Scheduler.Cycles += CPUTiming.JumpCycles(33669828, true);
                // Second probe, on the sub-record at object+16 with the same R1 argument kept in
                // R5; its return address is 0x0201C31B.
                ctx.R14 = 33669915;
                PushActiveCall(33669914);
                FUN_0201C2C4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33669914)) return;
                L1:

                /* cmp r0,0x0 */
                Scheduler.Cycles += CPUTiming.FetchCycles(33669888, 2, true);
                unchecked
                {
                    uint _rf = ctx.R0;
                    uint _r10 = (uint)(0);
                    uint _r11 = _rf - _r10;
                    ctx.Z = _r11 == 0;
                    ctx.C = _rf >= _r10;
                    ctx.V = (int)(((_rf ^ _r10) & (_rf ^ _r11)) & 0x80000000) != 0;
                }

                /* bne 0x0201C32C */
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33669932, true);
                    goto L3;
                }

                // The cost is split across two fetch regions: one instruction from the block at
                // 0x0201C300 and four from the block at 0x0201C320.
                Scheduler.Cycles += CPUTiming.FetchCycles(33669888, 1, true)
                    + CPUTiming.FetchCycles(33669920, 4, true);
                /* mov r0,r4 */
                ctx.R0 = ctx.R4;

                /* add r0,r0,0x18 */
                unchecked { ctx.R0 = ctx.R0 + (uint)(24); }

                /* add r1,r5,0x0 */
                unchecked
                {
                    uint _r12 = ctx.R5;
                    uint _r13 = (uint)(0);
                    uint _r14 = _r12 + _r13;
                    ctx.N = (int)_r14 < 0;
                    ctx.Z = _r14 == 0;
                    ctx.C = _r14 < _r12;
                    ctx.V = (int)(((_r12 ^ _r14) & (_r13 ^ _r14)) & 0x80000000) != 0;
                    ctx.R1 = _r14;
                }

                /* bl 0x0201C2C4 */
                Scheduler.Cycles += CPUTiming.JumpCycles(33669828, true);
                // Third probe, on object+24; its return address is 0x0201C329.
                ctx.R14 = 33669929;
                PushActiveCall(33669928);
                FUN_0201C2C4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33669928)) return;
                L2:

                /* cmp r0,0x0 */
                Scheduler.Cycles += CPUTiming.FetchCycles(33669920, 2, true);
                unchecked
                {
                    uint _r15 = ctx.R0;
                    uint _r16 = (uint)(0);
                    uint _r17 = _r15 - _r16;
                    ctx.N = (int)_r17 < 0;
                    ctx.Z = _r17 == 0;
                    ctx.C = _r15 >= _r16;
                    ctx.V = (int)(((_r15 ^ _r16) & (_r15 ^ _r17)) & 0x80000000) != 0;
                }

                /* beq 0x0201C334 */
                if (ctx.Z)
                {
                    // The third test is inverted. A zero result skips the flag update and goes
                    // straight to the pop with R0=0, while a nonzero result falls through into L3.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33669940, true);
                    goto L4;
                }
                // Reached from any probe that returns nonzero. It does a read-modify-write of the
                // object's first word, setting 0x10, and R0 keeps the new word as the return
                // value. Example: 0x21 becomes 0x31.
                L3:

                /* ldr r1,[r4] */
                Scheduler.Cycles += CPUTiming.FetchCycles(33669920, 4, true);
                ctx.R1 = Word(ctx.R4);

                /* mov r0,0x10 */
                unchecked { ctx.R0 = (uint)(16); }

                /* orr r0,r0,r1 */
                unchecked
                {
                    uint _r18 = ctx.R1;
                    uint _r19 = ctx.R0;
                    uint _r1a = _r18 | _r19;
                    ctx.N = (int)_r1a < 0;
                    ctx.Z = _r1a == 0;
                    ctx.R0 = _r1a;
                }

                /* str r0,[r4] */
                Write32(ctx.R4, ctx.R0);
                // Reached either by falling through after the store or from a third zero result.
                L4:

                /* pop {r3,r4,r5,pc} */
                uint _r1b, _r1c, _r1d, _r1e, _r1f;
                // Models pop {r3,r4,r5,pc} while allowing the restored PC to point back into this
                // method. A target equal to the entry LR ends normally, the L3 address re-runs the
                // flag update, and the L4 address repeats the pop.
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33669920, 1, true);
                    _r1b = ctx.R13;
                    _r1c = _r1b;
                    // R3 to R5 are restored from the words pushed at entry, and the saved LR
                    // becomes the branch target.
                    ctx.R3 = Read32(_r1c);
                    ctx.R4 = Read32(_r1c + 4);
                    ctx.R5 = Read32(_r1c + 8);
                    _r1d = Read32(_r1c + 12);
                    Scheduler.Cycles += -CPUTiming.SequentialSaving(_r1c, 4, false);
                    ctx.R13 = _r1b + 0x10;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_r1d, (_r1d & 1) != 0);
                    // Normal return: the popped value, with bit 0 cleared, equals the caller's
                    // return address.
                    if ((_r1d & 0xFFFFFFFEu) == _lr) goto L5;

                    _r1e = _r1d & 0xFFFFFFFEu;
                    if (_r1e == 33669932) goto L3;
                } while (_r1e == 33669940);

                // The unsigned subtract-and-compare matches only targets from 0x0201C302 to
                // 0x0201C335, and any of these not already handled throws. Example: 0x0201C310
                // gives 14, which is below 52 and throws. 0x0201C300 wraps to a huge value and
                // falls through to IndirectJump.
                if ((_r1d & 0xFFFFFFFEu) - 0x201C302u < 52)
                {
                    throw JumpError("FUN_0201C300", 33669940u, _r1d);
                }
                
                // Unknown jump
                _r1f = ctx.R14;
                IndirectJump(ctx, _r1d);
                TailJump(ctx, _r1f, _lr);

                // Sets or clears CPSR bit 5, the T bit, from bit 0 of the popped target, as an
                // interworking return does. Control also falls through to here after TailJump.
                L5:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_r1d & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Stores R1 into the word at R0+0x28 and returns with R0 and R1 unchanged.
            /// </summary>
            public static void FUN_0201C338(RecompContext ctx)
            {
                NoteEntry(33669944);
                uint _lr = ctx.R14 & 0xFFFFFFFEu;

                Scheduler.Cycles += CPUTiming.FetchCycles(33669920, 2, true);
                NoteBlock(ctx, 33669944);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33669944);

                /* str r1,[r0,0x28] */
                Write32(ctx.R0 + 40, ctx.R1);

                /* bx lr */
                unchecked
                {
                    uint _r1_ = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_r1_, (_r1_ & 1) != 0);
                    // Any target other than the entry return address is a redirect. 0x0201C33A and
                    // 0x0201C33B, inside this two-instruction body, throw; every other target is
                    // dispatched through IndirectJump and TailJump.
                    if ((_r1_ & 0xFFFFFFFEu) != _lr)
                    {
                        // Unknown jump
                        if ((_r1_ & 0xFFFFFFFEu) - 0x201C33Au < 2)
                        {
                            throw JumpError("FUN_0201C338", 33669946u, _r1_);
                        }
                        var _r20 = ctx.R14;
                        IndirectJump(ctx, _r1_);
                        TailJump(ctx, _r20, _lr);
                    }
                    // bx takes the Thumb state from bit 0 of R14 by writing it into CPSR bit 5.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Returns in R0 the halfword at R0+12 multiplied by 8, or 0 when R0 is 0 on entry.
            /// Example: a halfword of 5 gives 40.
            /// </summary>
            public static void FUN_0201C33C(RecompContext ctx)
            {
                NoteEntry(33669948);
                uint _lr = ctx.R14 & 0xFFFFFFFEu;

                // A pending resume at 0x0201C346, the mov r0,0 instruction, skips the test and
                // goes straight to the zero-return path below.
                if (!HasPendingResume || !TakePendingResume(33669958u))
                {
                Scheduler.Cycles += CPUTiming.FetchCycles(33669920, 2, true);
                NoteBlock(ctx, 33669948);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33669948);

                /* cmp r0,0x0 */
                unchecked
                {
                    uint _r21 = ctx.R0;
                    uint _r22 = (uint)(0);
                    uint _r23 = _r21 - _r22;
                    ctx.Z = _r23 == 0;
                    ctx.C = _r21 >= _r22;
                    ctx.V = (int)(((_r21 ^ _r22) & (_r21 ^ _r23)) & 0x80000000) != 0;
                }

                /* beq 0x0201C346 */
                if (ctx.Z)
                {
                    // For a zero pointer, only the branch cost is charged here, and control then
                    // leaves the if and reaches L0, which returns 0.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33669958, true);
                }
                else
                {
                /* ldrh r0,[r0,0xc] */
                Scheduler.Cycles += CPUTiming.FetchCycles(33669952, 3, true);
                // Reached only with a nonzero pointer, so the null case is never dereferenced.
                ctx.R0 = Halfword(ctx.R0 + 12);



                /* lsl r0,r0,0x3 */
                unchecked
                {
                    // Shifting left by three multiplies by 8, and C takes bit 29, the last bit
                    // shifted out. Example: 0x1234 becomes 0x91A0 with C clear.
                    uint _r24 = ctx.R0 << 3;
                    ctx.N = (int)_r24 < 0;
                    ctx.Z = _r24 == 0;
                    ctx.C = (ctx.R0 & 0x20000000) != 0;
                    ctx.R0 = _r24;
                    uint _r25 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_r25, (_r25 & 1) != 0);
                    // A match with R14 returns straight from here. A redirect to 0x0201C346 joins
                    // the zero-return path, other targets from 0x0201C33E to 0x0201C349 throw, and
                    // anything else goes through IndirectJump and TailJump.
                    if ((_r25 & 0xFFFFFFFEu) != _lr)
                    {
                        // Unknown jump
                        if ((_r25 & 0xFFFFFFFEu) == 33669958)
                        {
                            goto L0;
                        }
                        if ((_r25 & 0xFFFFFFFEu) - 0x201C33Eu < 12)
                        {
                            throw JumpError("FUN_0201C33C", 33669956u, _r25);
                        }
                        var _r26 = ctx.R14;
                        IndirectJump(ctx, _r25);
                        TailJump(ctx, _r26, _lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                    }
                }
                }

                L0:

                /* mov r0,0x0 */
                while (true)
                {
                    // The loop lets a bx that lands back on the mov r0,0 address re-run it through
                    // continue. Each pass zeroes R0 again and charges its cycles again.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33669952, 2, true);
                    unchecked
                    {
                        uint _r27 = (uint)(0);
                        ctx.N = (int)_r27 < 0;
                        ctx.Z = _r27 == 0;
                        ctx.R0 = _r27;
                        uint _r28 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_r28, (_r28 & 1) != 0);
                        if ((_r28 & 0xFFFFFFFEu) != _lr)
                        {
                            // Unknown jump
                            if ((_r28 & 0xFFFFFFFEu) == 33669958)
                            {
                                continue;
                            }
                            if ((_r28 & 0xFFFFFFFEu) - 0x201C33Eu < 12)
                            {
                                throw JumpError("FUN_0201C33C", 33669960u, _r28);
                            }
                            var _r29 = ctx.R14;
                            IndirectJump(ctx, _r28);
                            TailJump(ctx, _r29, _lr);
                        }
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                        break;
                    }
                }
            }

            /// <summary>
            /// Same shape as FUN_0201C33C, but it reads the halfword at R0+0x1C. It returns that
            /// value times 8, or 0 for a null R0, and uses 0x0201C356 as the resume and redirect
            /// address.
            /// </summary>
            public static void FUN_0201C34C(RecompContext ctx)
            {
                NoteEntry(33669964);
                uint _lr = ctx.R14 & 0xFFFFFFFEu;

                if (!HasPendingResume || !TakePendingResume(33669974u))
                {
                Scheduler.Cycles += CPUTiming.FetchCycles(33669952, 2, true);
                NoteBlock(ctx, 33669964);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33669964);

                /* cmp r0,0x0 */
                unchecked
                {
                    uint _r2a = ctx.R0;
                    uint _r2b = (uint)(0);
                    uint _r2c = _r2a - _r2b;
                    ctx.Z = _r2c == 0;
                    ctx.C = _r2a >= _r2b;
                    ctx.V = (int)(((_r2a ^ _r2b) & (_r2a ^ _r2c)) & 0x80000000) != 0;
                }

                /* beq 0x0201C356 */
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33669974, true);
                }
                else
                {
                /* ldrh r0,[r0,0x1c] */
                Scheduler.Cycles += CPUTiming.FetchCycles(33669952, 3, true);
                // Example: a halfword of 0xFFFF becomes 0x7FFF8 after the shift below, with C
                // clear.
                ctx.R0 = Halfword(ctx.R0 + 28);



                /* lsl r0,r0,0x3 */
                unchecked
                {
                    uint _r2d = ctx.R0 << 3;
                    ctx.N = (int)_r2d < 0;
                    ctx.Z = _r2d == 0;
                    ctx.C = (ctx.R0 & 0x20000000) != 0;
                    ctx.R0 = _r2d;
                    uint _r2e = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_r2e, (_r2e & 1) != 0);
                    if ((_r2e & 0xFFFFFFFEu) != _lr)
                    {
                        // Unknown jump
                        if ((_r2e & 0xFFFFFFFEu) == 33669974)
                        {
                            goto L0;
                        }
                        // Targets from 0x0201C34E to 0x0201C359 lie inside this body and throw.
                        if ((_r2e & 0xFFFFFFFEu) - 0x201C34Eu < 12)
                        {
                            throw JumpError("FUN_0201C34C", 33669972u, _r2e);
                        }
                        var _r2f = ctx.R14;
                        IndirectJump(ctx, _r2e);
                        TailJump(ctx, _r2f, _lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                    }
                }
                }

                L0:

                /* mov r0,0x0 */
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33669952, 2, true);
                    unchecked
                    {
                        uint _r30 = (uint)(0);
                        ctx.N = (int)_r30 < 0;
                        ctx.Z = _r30 == 0;
                        ctx.R0 = _r30;
                        uint _r31 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_r31, (_r31 & 1) != 0);
                        if ((_r31 & 0xFFFFFFFEu) != _lr)
                        {
                            // Unknown jump
                            if ((_r31 & 0xFFFFFFFEu) == 33669974)
                            {
                                // A return onto 0x0201C356 repeats the zeroing of R0 rather than
                                // leaving the method.
                                continue;
                            }
                            if ((_r31 & 0xFFFFFFFEu) - 0x201C34Eu < 12)
                            {
                                throw JumpError("FUN_0201C34C", 33669976u, _r31);
                            }
                            var _r32 = ctx.R14;
                            IndirectJump(ctx, _r31);
                            TailJump(ctx, _r32, _lr);
                        }
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                        break;
                    }
                }
            }

            /// <summary>
            /// Given an object in R0, writes R1 to R0+8 and R2 to R0+24, each only when that value
            /// is nonzero, so a zero argument leaves the field as it was. R0 is returned unchanged.
            /// </summary>
            public static void FUN_0201C35C(RecompContext ctx)
            {
                NoteEntry(33669980);
                uint _lr = ctx.R14 & 0xFFFFFFFEu;

                // The two resume points are the second compare (0x0201C362) and the bx
                // (0x0201C368), so a resumed call does not repeat the stores that come before
                // them.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33669986u)) goto L0;
                    if (TakePendingResume(33669992u)) goto L1;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(33669952, 2, true);
                NoteBlock(ctx, 33669980);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33669980);

                /* cmp r1,0x0 */
                unchecked
                {
                    uint _r33 = ctx.R1;
                    ctx.Z = _r33 == 0;
                }

                /* beq 0x0201C362 */
                if (ctx.Z)
                {
                    // R1 is zero, so the store to R0+8 is skipped.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33669986, true);
                    goto L0;
                }

                /* str r1,[r0,0x8] */
                Scheduler.Cycles += CPUTiming.FetchCycles(33669984, 1, true);
                Write32(ctx.R0 + 8, ctx.R1);

                // Reached both after the first store and when R1 is zero; the R2 test runs either
                // way.
                L0:

                /* cmp r2,0x0 */
                Scheduler.Cycles += CPUTiming.FetchCycles(33669984, 2, true);
                unchecked
                {
                    uint _r36 = ctx.R2;
                    uint _r37 = (uint)(0);
                    uint _r38 = _r36 - _r37;
                    ctx.N = (int)_r38 < 0;
                    ctx.Z = _r38 == 0;
                    ctx.C = _r36 >= _r37;
                    ctx.V = (int)(((_r36 ^ _r37) & (_r36 ^ _r38)) & 0x80000000) != 0;
                }

                /* beq 0x0201C368 */
                if (ctx.Z)
                {
                    // R2 is zero, so the store to R0+24 is skipped and control goes straight to
                    // the return.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33669992, true);
                    goto L1;
                }

                /* str r2,[r0,0x18] */
                Scheduler.Cycles += CPUTiming.FetchCycles(33669984, 1, true);
                Write32(ctx.R0 + 24, ctx.R2);

                L1:

                /* bx lr */
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33669984, 1, true);
                    uint _r39 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_r39, (_r39 & 1) != 0);
                    // A normal return leaves the loop, and the T bit is then taken from R14 below.
                    if ((_r39 & 0xFFFFFFFEu) == _lr)
                    {
                        break;
                    }

                    // Unknown jump
                    if ((_r39 & 0xFFFFFFFEu) == 33669986)
                    {
                        goto L0;
                    }
                    if ((_r39 & 0xFFFFFFFEu) == 33669992)
                    {
                        goto L1;
                    }
                    // Any other target from 0x0201C35E to 0x0201C369 lies inside this body and
                    // throws.
                    if ((_r39 & 0xFFFFFFFEu) - 0x201C35Eu < 12)
                    {
                        throw JumpError("FUN_0201C35C", 33669992u, _r39);
                    }
                    var _r3a = ctx.R14;
                    IndirectJump(ctx, _r39);
                    TailJump(ctx, _r3a, _lr);
                    // After an outside dispatch the loop ends, and CPSR bit 5 is still set from
                    // R14.
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
