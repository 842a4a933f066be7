/*
 * Emulates one ARM9 routine on the shared RecompContext registers and emulated Memory. It takes
 * two indices in R0 and R1 and first checks a flag byte in a table with a 14-byte stride. When
 * that byte is 1, it scans nine id/count byte pairs in a record chosen through a signed halfword
 * lookup, and decrements the count paired with an id equal to R0. R0 comes back as 1 when the flag
 * is not 1 or a nonzero count was decremented, and as 0 when the matched count was already zero or
 * no pair matched. Each block adds its cost to Scheduler.Cycles. Every exit pops the saved frame
 * and either returns or continues at the popped address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Arguments arrive in ctx.R0 and ctx.R1 and the result is left in ctx.R0. R3, R4, R5
            /// and R14 are pushed on the emulated stack on entry and restored on every return path.
            /// R1 and R2 may come back changed.
            /// </summary>
            public static void FUN_0208F028(RecompContext ctx)
            {
                NoteEntry(0x208F028);
                // This is the caller's return address with bit 0 cleared. Each exit compares the
                // popped return address against it to tell a plain return from a jump elsewhere.
                var entryLow = ctx.R14 & ~1u;
                // When a pending resume exists, execution re-enters at the first listed block
                // address that TakePendingResume accepts instead of starting at the top. If none
                // is accepted, it falls through to the normal entry.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x208F052))
                        goto L0x0208f052;
                    if (TakePendingResume(0x208F078))
                        goto L0x0208f078;
                    if (TakePendingResume(0x208F07C))
                        goto L0x0208f07c;
                    if (TakePendingResume(0x208F07E))
                        goto L0x0208f07e;
                    if (TakePendingResume(0x208F084))
                        goto L0x0208f084;
                    if (TakePendingResume(0x208F088))
                        goto L0x0208f088;
                }
                // Charges fetch cycles for the entry block, then lets HandleEvents run once the
                // scheduler has reached its next event. The loop head at 0x208F052 repeats this
                // check, so each scan step can yield to pending events.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208F020, 8, true);
                NoteBlock(ctx, 0x208F028);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x208F028);
                }
                // Pushes R3, R4, R5 and R14 as a 16-byte frame, lowest register at the lowest
                // address, before moving SP down. The exit paths pop the same four words at the
                // same offsets.
                var sp = ctx.R13;
                var _3 = sp - 0x10;
                Memory.Write32(_3 + 0, ctx.R3);
                Memory.Write32(_3 + 4, ctx.R4);
                Memory.Write32(_3 + 8, ctx.R5);
                Memory.Write32(_3 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_3, 4, true);
                ctx.R13 = sp - 0x10;
                // Indexes 14-byte records by R0 and reads the byte at 0x020e6d4d + R0*14. For R0 =
                // 3, that is the byte at 0x020e6d4d + 42.
                ctx.R2 = (uint)(int)(0x0000000e);
                ctx.R3 = ctx.R0;
                ctx.R3 = (uint)(ctx.R2 * ctx.R3);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208F08C);
                ctx.R2 = 0x020e6d4d;
                ctx.R2 = Memory.Read8(ctx.R2 + ctx.R3);
                var _4 = ctx.R2;
                var _5 = 0x00000001u;
                var _6 = (uint)(_4 - _5);
                // Mirrors a CMP against 1. Only a value of exactly 1 continues into the scan; any
                // other value returns 1 at once through 0x208F084.
                ctx.Z = _6 == 0;
                ctx.C = _4 >= _5;
                ctx.V = ((int)((_4 ^ _5) & (_4 ^ _6)) < 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x208F084, true);
                    goto L0x0208f084;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208F020, 4, true) + CPUTiming.FetchCycles(0x208F040, 9, true);
                // Picks a 0xB0-byte slot by R1 and reads the signed halfword two bytes into it, at
                // 0x021a5eea + R1*0xB0. Because of sign extension, a stored value above 0x7FFF
                // gives a negative record index. R3 keeps R1*0xB0 for the reread below, since R1
                // is reused.
                ctx.R3 = (uint)(int)(0x000000b0);
                ctx.R3 = (uint)(ctx.R1 * ctx.R3);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208F090);
                ctx.R1 = 0x021a5ee8;
                ctx.R2 = (uint)(int)(0x00000000);
                ctx.R4 = ctx.R1 + ctx.R3;
                ctx.R1 = (uint)(int)(0x00000002);
                ctx.R4 = SignedHalfword(ctx.R4 + ctx.R1);
                // The record base is 0x021a0bcc plus 0x70 times that halfword. For a halfword of
                // 2, R5 = 0x021a0bcc + 0xE0 = 0x021a0cac.
                ctx.R1 = (uint)(int)(0x00000070);
                ctx.R5 = ctx.R4;
                ctx.R5 = (uint)(ctx.R1 * ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208F094);
                ctx.R1 = 0x021a0bcc;
                ctx.R5 = ctx.R1 + ctx.R5;
                // R2 starts at 0 as the pair counter, and control goes straight to the bound test
                // at 0x208F07E. So R2 < 9 is checked before the first pair is read.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208F07E, true);
                goto L0x0208f07e;
            L0x0208f052:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208F040, 6, true);
                NoteBlock(ctx, 0x208F052);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x208F052);
                }
                // Reads the id byte of pair R2 at R5 + 2*R2 + 0x3a; for R2 = 4 that is R5 + 0x42.
                // Pairs lie two bytes apart, and R1 keeps 2*R2 for the count access below.
                ctx.R1 = (uint)(ctx.R2 << 0x00000001);
                ctx.R4 = ctx.R1 + ctx.R5;
                ctx.R4 = (uint)(ctx.R4 + 0x0000003a);
                ctx.R4 = Memory.Read8(ctx.R4);
                var _7 = ctx.R0;
                var _8 = ctx.R4;
                var _9 = (uint)(_7 - _8);
                ctx.Z = _9 == 0;
                // Only an id equal to the untouched R0 argument leads on to the count. Otherwise
                // R2 advances and the scan goes on.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x208F07C, true);
                    goto L0x0208f07c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208F040, 1, true) + CPUTiming.FetchCycles(0x208F060, 8, true);
                // R4 now holds the id byte, so the record base is rebuilt from the same halfword
                // reread through R3. It is added, times 0x70, to 0x021a0c07, which equals
                // 0x021a0bcc + 0x3b. The byte read is therefore R5 + 2*R2 + 0x3b, the count right
                // after the matched id.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208F098);
                ctx.R0 = 0x021a5eea;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208F09C);
                ctx.R4 = 0x021a0c07;
                ctx.R2 = SignedHalfword(ctx.R0 + ctx.R3);
                ctx.R0 = (uint)(int)(0x00000070);
                var _10 = ctx.R2;
                var _11 = ctx.R0;
                var _12 = (uint)(_10 * _11);
                ctx.R0 = _12;
                ctx.R2 = ctx.R4 + ctx.R0;
                ctx.R0 = Memory.Read8(ctx.R2 + ctx.R1);
                var _13 = ctx.R0;
                var _14 = 0x00000000u;
                var _15 = (uint)(_13 - _14);
                ctx.Z = _15 == 0;
                ctx.C = _13 >= _14;
                ctx.V = ((int)((_13 ^ _14) & (_13 ^ _15)) < 0);
                // A zero count is left untouched and the routine returns 0 through 0x208F078.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x208F078, true);
                    goto L0x0208f078;
                }
                // A nonzero count is decremented in place with a byte store and the routine
                // returns 1. The store cannot wrap below zero, because zero was sent to 0x208F078
                // above.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x208F060, 4, true);
                var _16 = ctx.R0;
                var _17 = 0x00000001u;
                var _18 = (uint)(_16 - _17);
                ctx.C = _16 >= _17;
                ctx.V = ((int)((_16 ^ _17) & (_16 ^ _18)) < 0);
                ctx.R0 = _18;
                Memory.Write8(ctx.R2 + ctx.R1, (byte)ctx.R0);
                // Sets N and Z the way a flag-setting move of the return value 1 would.
                var _19 = (uint)(int)(0x00000001);
                ctx.N = ((int)(_19) < 0);
                ctx.Z = _19 == 0;
                ctx.R0 = (uint)(int)(0x00000001);
                // Pops the saved frame: R3, R4 and R5 regain their entry values, and the saved R14
                // word becomes the target. SP then rises by 16 back to its entry value.
                var _20 = ctx.R13;
                var _21 = _20;
                ctx.R3 = Memory.Read32(_21 + 0);
                ctx.R4 = Memory.Read32(_21 + 4);
                ctx.R5 = Memory.Read32(_21 + 8);
                var _22 = Memory.Read32(_21 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_21, 4, false);
                ctx.R13 = _20 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_22, ((_22 & 0x1) != 0));
                // A target equal to the entry return address is an ordinary return. Any other
                // target is first matched against the block addresses of this routine, using two
                // switches split at 0x208F07C.
                if ((_22 & ~1u) != entryLow)
                {
                    var _23 = _22 & ~1u;
                    if (_23 <= 0x208f07cu)
                    {
                        switch (_23)
                        {
                            case 0x208F052u:
                                goto L0x0208f052;
                            case 0x208F078u:
                                goto L0x0208f078;
                            case 0x208F07Cu:
                                goto L0x0208f07c;
                        }
                    }
                    else
                    {
                        switch (_23)
                        {
                            case 0x208F07Eu:
                                goto L0x0208f07e;
                            case 0x208F084u:
                                goto L0x0208f084;
                            case 0x208F088u:
                                goto L0x0208f088;
                        }
                    }
                    // Any other target inside 0x208F02A..0x208F09F (0x208F02A + 0x75) lands
                    // between block starts. It raises JumpError with this exit's address and the
                    // target rather than running from that offset.
                    if (_23 - 0x208F02Au < 0x76u)
                    {
                        throw JumpError("FUN_0208F028", 0x208F076U, _22);
                    }
                    // A target outside the routine goes to IndirectJump, with the current R14 kept
                    // aside and passed to TailJump together with the entry return address.
                    var _24 = ctx.R14;
                    IndirectJump(ctx, _22);
                    TailJump(ctx, _24, entryLow);
                }
                // Before returning, sets CPSR bit 5, the Thumb state bit, from bit 0 of R14. The
                // caller then resumes in the instruction set its return address selects.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1) << 5), 0xff);
                return;
            // Reached when the matched count is already zero. It returns 0 through the same pop
            // and dispatch sequence as the other exits.
            L0x0208f078:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x208F060, 2, true);
                var _25 = (uint)(int)(0x00000000);
                ctx.N = ((int)(_25) < 0);
                ctx.Z = _25 == 0;
                ctx.R0 = (uint)(int)(0x00000000);
                var _26 = ctx.R13;
                var _27 = _26;
                ctx.R3 = Memory.Read32(_27 + 0);
                ctx.R4 = Memory.Read32(_27 + 4);
                ctx.R5 = Memory.Read32(_27 + 8);
                var _28 = Memory.Read32(_27 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_27, 4, false);
                ctx.R13 = _26 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_28, ((_28 & 0x1) != 0));
                if ((_28 & ~1u) != entryLow)
                {
                    var _23 = _28 & ~1u;
                    if (_23 <= 0x208f07cu)
                    {
                        switch (_23)
                        {
                            case 0x208F052u:
                                goto L0x0208f052;
                            case 0x208F078u:
                                goto L0x0208f078;
                            case 0x208F07Cu:
                                goto L0x0208f07c;
                        }
                    }
                    else
                    {
                        switch (_23)
                        {
                            case 0x208F07Eu:
                                goto L0x0208f07e;
                            case 0x208F084u:
                                goto L0x0208f084;
                            case 0x208F088u:
                                goto L0x0208f088;
                        }
                    }
                    if (_23 - 0x208F02Au < 0x76u)
                    {
                        throw JumpError("FUN_0208F028", 0x208F07AU, _28);
                    }
                    var _24 = ctx.R14;
                    IndirectJump(ctx, _28);
                    TailJump(ctx, _24, entryLow);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1) << 5), 0xff);
                return;
            // Moves to the next pair when the id did not match, then falls into the bound test.
            L0x0208f07c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208F060, 1, true);
                ctx.R2 = (uint)(ctx.R2 + 0x00000001);
            L0x0208f07e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208F060, 1, true) + CPUTiming.FetchCycles(0x208F080, 1, true);
                // Mirrors CMP R2, 9 followed by a signed less-than branch (N differs from V). So
                // the loop runs for R2 = 0 through 8, nine pairs in all, and at R2 = 9 it leaves
                // with 0.
                var _29 = ctx.R2;
                var _30 = 0x00000009u;
                var _31 = (uint)(_29 - _30);
                ctx.N = ((int)(_31) < 0);
                ctx.C = _29 >= _30;
                ctx.V = ((int)((_29 ^ _30) & (_29 ^ _31)) < 0);
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x208F052, true);
                    goto L0x0208f052;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x208F080, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208F088, true);
                goto L0x0208f088;
            // Reached when the flag byte is not 1. It returns 1 without reading the record tables
            // at 0x021a5ee8 or 0x021a0bcc.
            L0x0208f084:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x208F080, 2, true);
                var _32 = (uint)(int)(0x00000001);
                ctx.N = ((int)(_32) < 0);
                ctx.Z = _32 == 0;
                ctx.R0 = (uint)(int)(0x00000001);
                var _33 = ctx.R13;
                var _34 = _33;
                ctx.R3 = Memory.Read32(_34 + 0);
                ctx.R4 = Memory.Read32(_34 + 4);
                ctx.R5 = Memory.Read32(_34 + 8);
                var _35 = Memory.Read32(_34 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_34, 4, false);
                ctx.R13 = _33 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(_35, ((_35 & 0x1) != 0));
                if ((_35 & ~1u) != entryLow)
                {
                    var _23 = _35 & ~1u;
                    if (_23 <= 0x208f07cu)
                    {
                        switch (_23)
                        {
                            case 0x208F052u:
                                goto L0x0208f052;
                            case 0x208F078u:
                                goto L0x0208f078;
                            case 0x208F07Cu:
                                goto L0x0208f07c;
                        }
                    }
                    else
                    {
                        switch (_23)
                        {
                            case 0x208F07Eu:
                                goto L0x0208f07e;
                            case 0x208F084u:
                                goto L0x0208f084;
                            case 0x208F088u:
                                goto L0x0208f088;
                        }
                    }
                    if (_23 - 0x208F02Au < 0x76u)
                    {
                        throw JumpError("FUN_0208F028", 0x208F086U, _35);
                    }
                    var _24 = ctx.R14;
                    IndirectJump(ctx, _35);
                    TailJump(ctx, _24, entryLow);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1) << 5), 0xff);
                return;
            // Reached after all nine pairs were scanned without a match. The do/while(false) scope
            // lets an equal return address jump straight to End, while other targets dispatch as
            // in the exits above.
            L0x0208f088:
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x208F080, 2, true);
                    var i = (uint)(int)(0x00000000);
                    ctx.N = ((int)(i) < 0);
                    ctx.Z = i == 0;
                    ctx.R0 = 0x00000000;
                    var sp439 = ctx.R13;
                    var _47 = sp439;
                    ctx.R3 = Memory.Read32(_47 + 0);
                    ctx.R4 = Memory.Read32(_47 + 4);
                    ctx.R5 = Memory.Read32(_47 + 8);
                    var _48 = Memory.Read32(_47 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_47, 4, false);
                    ctx.R13 = sp439 + 0x10;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_48, ((_48 & 0x1) != 0));
                    // Only an exact match with the entry return address skips dispatch and goes to
                    // the CPSR update and return.
                    if ((_48 & ~1u) == entryLow)
                        goto End;
                    var _23 = _48 & ~1u;
                    if (_23 <= 0x208f07cu)
                    {
                        switch (_23)
                        {
                            case 0x208F052u:
                                goto L0x0208f052;
                            case 0x208F078u:
                                goto L0x0208f078;
                            case 0x208F07Cu:
                                goto L0x0208f07c;
                        }
                    }
                    else
                    {
                        switch (_23)
                        {
                            case 0x208F07Eu:
                                goto L0x0208f07e;
                            case 0x208F084u:
                                goto L0x0208f084;
                            case 0x208F088u:
                                goto L0x0208f088;
                        }
                    }
                    if (_23 - 0x208F02Au < 0x76u)
                    {
                        throw JumpError("FUN_0208F028", 0x208F08AU, _48);
                    }
                    var _24 = ctx.R14;
                    IndirectJump(ctx, _48);
                    TailJump(ctx, _24, entryLow);
                End:
                    ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1) << 5), 0xff);
                } while (false);
            }
        }
    }
}
