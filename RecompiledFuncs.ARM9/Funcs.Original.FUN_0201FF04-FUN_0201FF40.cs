/*
 * Two Thumb routines that run against emulated ARM9 registers, flags, memory and stack, and share
 * a structure through its fields at offsets 0x4c, 0x50 and 0x54. FUN_0201FF04 copies a list of
 * byte values into the structure and builds a bitmask from them. It passes that mask to
 * FUN_0201F7B0, and only on a nonzero result does it record the mask and the count. FUN_0201FF40
 * passes the recorded mask to FUN_0201F7DC and clears both fields, but only if the mask field is
 * nonzero, so it acts only after a successful FUN_0201FF04. Both routines charge cycles to
 * Scheduler, save and restore registers on the guest stack, and take the Thumb bit from the popped
 * return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

#pragma warning disable CS0164

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes the structure in R0, a count in R1 and a source buffer in R2. It copies R1 bytes
        /// from R2 to offset 0x54 of the structure and ORs 1 shifted by each byte into a mask. It
        /// then calls FUN_0201F7B0 with that mask. On a nonzero result it stores the count at 0x50
        /// and the mask at 0x4c and returns 1 in R0; otherwise it returns 0 and leaves both fields
        /// unchanged. Example: bytes 2 and 5 with count 2 give mask 0x24.
        /// </summary>
        public static void FUN_0201FF04(RecompContext ctx) {
            NoteEntry(0x0201FF04);
            // Caller's return address with bit 0 cleared; both epilogues compare the popped
            // address against it to tell a plain return from a jump elsewhere.
            uint returnTarget = ctx.R14 & ~1U;
            // While a pending resume exists, execution re-enters at the matching label instead of
            // the top, so the prologue does not push a second frame.
            if (HasPendingResume) {
                if (TakePendingResume(0x0201FF10)) goto L0x0201FF10;
                if (TakePendingResume(0x0201FF28)) goto L0x0201FF28;
                if (TakePendingResume(0x0201FF2E)) goto L0x0201FF2E;
                if (TakePendingResume(0x0201FF36)) goto L0x0201FF36;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF00, 7,  true);
            NoteBlock(ctx, 0x0201FF04);
            // Pending scheduler events run once the accumulated cycles reach the next event time,
            // before this block's work starts.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0201FF04);
            uint _0 = ctx.R13;
            uint _1 = _0 - 24;
            // Six words are saved below SP in the order R3, R4, R5, R6, R7, LR; both epilogues
            // read them back from the same offsets.
            Memory.Write32(_1, ctx.R3);
            Memory.Write32(_1 + 4, ctx.R4);
            Memory.Write32(_1 + 8, ctx.R5);
            Memory.Write32(_1 + 12, ctx.R6);
            Memory.Write32(_1 + 16, ctx.R7);
            Memory.Write32(_1 + 20, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_1, 6, true);
            ctx.R13 = _0 - 24;
            ctx.R6 = ctx.R1;
            ctx.R5 = ctx.R0;
            // R4 accumulates the mask and R1 is the loop index; both start at zero, so a skipped
            // loop leaves a mask of 0.
            ctx.R4 = 0;
            ctx.R1 = 0;
            {
                uint _2 = ctx.R6;
                uint _3 = 0;
                uint _4 = _2 - _3;
                ctx.N = (int)_4 < 0;
                ctx.Z = _4 == 0;
                ctx.V = (int)((_2 ^ _3) & (_2 ^ _4)) < 0;
            }
            // A signed count of zero or less (Z set, or N differs from V) skips the loop, so a
            // negative R1 is treated as empty and FUN_0201F7B0 receives 0.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201FF28, true);
                goto L0x0201FF28;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF00, 1,  true);
            // R7 holds the constant 1 that each iteration shifts by the byte value.
            ctx.R7 = 0x1;
        L0x0201FF10:;
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF00, 6,  true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF18, 4,  true);
            NoteBlock(ctx, 0x0201FF10);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0201FF10);
            {
                // Byte R1 is read from R2+R1 and written to R5+R1+0x54, so the copy starts 0x54
                // bytes into the structure.
                uint _5 = ctx.R2 + ctx.R1;
                ctx.R0 = Memory.Read8(_5);
                ctx.R3 = ctx.R5 + ctx.R1;
                ctx.R3 = ctx.R3 + 0x54;
                Memory.Write8(ctx.R3, (byte)ctx.R0);
            }
            {
                uint _6 = ctx.R7;
                uint _7 = 0;
                ctx.R3 = _6 + _7;
                ctx.C = ctx.R3 < _6;
            }
            // The shift amount is the low 8 bits of the byte just loaded; for example, byte 5
            // gives 1<<5 = 0x20.
            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R0 & 0xff);
            ctx.R1 = ctx.R1 + 0x1;
            ctx.R4 = ctx.R4 | ctx.R3;
            {
                uint _8 = ctx.R1;
                uint _9 = ctx.R6;
                uint _10 = _8 - _9;
                ctx.N = (int)_10 < 0;
                ctx.V = (int)((_8 ^ _9) & (_8 ^ _10)) < 0;
            }
            // The loop repeats while R1 < R6 as signed values; Z is not updated here because a
            // less-than test needs only N and V.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201FF10, true);
                goto L0x0201FF10;
            }
        L0x0201FF28:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF18, 3,  true);
            {
                uint _11 = ctx.R4;
                uint _12 = 0;
                uint _13 = _11 + _12;
                ctx.N = (int)_13 < 0;
                ctx.Z = _13 == 0;
                ctx.C = _13 < _11;
                ctx.V = (int)((_11 ^ _13) & (_12 ^ _13)) < 0;
                // R0 receives the mask as the argument; N and Z reflect it, and C and V come out
                // clear.
                ctx.R0 = _13;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201F7B0, true);
            // Bit 0 of the link value marks a Thumb return. PushActiveCall registers L0x0201FF2E
            // as the point where an unwind through FUN_0201F7B0 can resume.
            ctx.R14 = 0x0201FF2F;
            PushActiveCall(0x0201FF2E);
            FUN_0201F7B0(ctx);
            PopActiveCall();
            // If an unwind is in progress and this return point does not take it, the routine
            // exits without running its epilogue.
            if (IsUnwinding && !TryResumeAt(0x0201FF2E)) return;
        L0x0201FF2E:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF18, 2,  true);
            {
                uint _14 = ctx.R0;
                uint _15 = 0;
                uint _16 = _14 - _15;
                ctx.Z = _16 == 0;
                ctx.C = _14 >= _15;
                ctx.V = (int)((_14 ^ _15) & (_14 ^ _16)) < 0;
            }
            // A nonzero result from FUN_0201F7B0 takes the path that records the count and mask
            // and returns 1.
            if (!ctx.Z) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201FF36, true);
                goto L0x0201FF36;
            }
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF18, 2,  true);
            {
                uint _17 = 0x0;
                ctx.N = (int)_17 < 0;
                ctx.Z = _17 == 0;
                ctx.R0 = _17;
            }
            uint _20;
            {
                uint _18 = ctx.R13;
                uint _19 = _18;
                ctx.R3 = Memory.Read32(_19);
                ctx.R4 = Memory.Read32(_19 + 4);
                ctx.R5 = Memory.Read32(_19 + 8);
                ctx.R6 = Memory.Read32(_19 + 12);
                ctx.R7 = Memory.Read32(_19 + 16);
                _20 = Memory.Read32(_19 + 20);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_19, 6,  false);
                ctx.R13 = _18 + 24;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_20, (_20 & 1) != 0);
                // A popped address other than the caller's is dispatched. Labels inside this
                // routine jump locally, and other addresses from 0x0201FF06 up to 0x0201FF3E raise
                // JumpError. Anything else runs through IndirectJump and then TailJump with the
                // saved link.
                if ((_20 & ~1U) != returnTarget) {
                    switch (_20 & ~1U) {
                        case 0x0201FF10: goto L0x0201FF10;
                        case 0x0201FF28: goto L0x0201FF28;
                        case 0x0201FF36: goto L0x0201FF36;
                        default: if ((_20 & ~1U) - 0x0201FF06 < 56) throw JumpError("FUN_0201FF04", 0x0201FF34, _20); {
                            uint _21 = ctx.R14;
                            IndirectJump(ctx, _20);
                            TailJump(ctx, _21, returnTarget);
                        }
                        break;
                    }
                }
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb flag.
            ctx.WriteCPSR(ctx.CPSR & ~32U | (_20 & 0x01) << 5, 0xFF);
            return;
        L0x0201FF36:;
            uint _24;
            do {
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF18, 4,  true);
                // Count R6 goes to offset 0x50 and mask R4 to 0x4c; these stores must precede the
                // pop, which overwrites R4 to R6.
                Memory.Write32(ctx.R5 + 0x50, ctx.R6);
                Memory.Write32(ctx.R5 + 0x4c, ctx.R4);
                {
                    uint _21 = 0x1;
                    ctx.N = (int)_21 < 0;
                    ctx.Z = _21 == 0;
                    ctx.R0 = _21;
                }
                {
                    uint _22 = ctx.R13;
                    uint _23 = _22;
                    ctx.R3 = Memory.Read32(_23);
                    ctx.R4 = Memory.Read32(_23 + 4);
                    ctx.R5 = Memory.Read32(_23 + 8);
                    ctx.R6 = Memory.Read32(_23 + 12);
                    ctx.R7 = Memory.Read32(_23 + 16);
                    _24 = Memory.Read32(_23 + 20);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_23, 6,  false);
                    ctx.R13 = _22 + 24;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_24, (_24 & 1) != 0);
                    // break leaves the do/while(false), so a normal return reaches the CPSR update
                    // below.
                    if ((_24 & ~1U) == returnTarget) break;
                    switch (_24 & ~1U) {
                        case 0x0201FF10: goto L0x0201FF10;
                        case 0x0201FF28: goto L0x0201FF28;
                        case 0x0201FF36: goto L0x0201FF36;
                        default: if ((_24 & ~1U) - 0x0201FF06 < 56) throw JumpError("FUN_0201FF04", 0x0201FF3C, _24); {
                            uint _25 = ctx.R14;
                            IndirectJump(ctx, _24);
                            TailJump(ctx, _25, returnTarget);
                        }
                        break;
                    }
                }
            } while (false);
            ctx.WriteCPSR(ctx.CPSR & ~32U | (_24 & 0x01) << 5, 0xFF);
        }

        /// <summary>
        /// Reads the mask word at offset 0x4c of the structure in R0. If it is nonzero, it is
        /// passed in R0 to FUN_0201F7DC, and then offsets 0x4c and 0x50 are zeroed. A zero mask
        /// skips both the call and the clearing, so two calls in a row reach FUN_0201F7DC only
        /// once.
        /// </summary>
        public static void FUN_0201FF40(RecompContext ctx) {
            NoteEntry(0x0201FF40);
            uint returnTarget = ctx.R14 & ~1U;
            if (HasPendingResume) {
                if (TakePendingResume(0x0201FF4E)) goto L0x0201FF4E;
                if (TakePendingResume(0x0201FF54)) goto L0x0201FF54;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF40, 5,  true);
            NoteBlock(ctx, 0x0201FF40);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0201FF40);
            uint _0 = ctx.R13;
            uint _1 = _0 - 8;
            Memory.Write32(_1, ctx.R4);
            Memory.Write32(_1 + 4, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_1, 2, true);
            ctx.R13 = _0 - 8;
            // R4 keeps the structure pointer across the call, because R0 is replaced by the
            // argument and may be changed by the callee.
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R4 + 0x4c);
            {
                uint _2 = ctx.R0;
                uint _3 = 0;
                uint _4 = _2 - _3;
                ctx.N = (int)_4 < 0;
                ctx.Z = _4 == 0;
                ctx.C = _2 >= _3;
                ctx.V = (int)((_2 ^ _3) & (_2 ^ _4)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201FF54, true);
                goto L0x0201FF54;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF40, 2,  true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201F7DC, true);
            ctx.R14 = 0x0201FF4F;
            PushActiveCall(0x0201FF4E);
            FUN_0201F7DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201FF4E)) return;
        L0x0201FF4E:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF40, 3,  true);
            {
                uint _5 = 0x0;
                ctx.N = (int)_5 < 0;
                ctx.Z = _5 == 0;
                ctx.R0 = _5;
            }
            // The same zero in R0 clears both the mask and the count, so a later call sees 0x4c as
            // zero and does nothing.
            Memory.Write32(ctx.R4 + 0x4c, ctx.R0);
            Memory.Write32(ctx.R4 + 0x50, ctx.R0);
        L0x0201FF54:;
            uint _8;
            do {
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0201FF40, 1,  true);
                {
                    uint _6 = ctx.R13;
                    uint _7 = _6;
                    ctx.R4 = Memory.Read32(_7);
                    _8 = Memory.Read32(_7 + 4);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_7, 2,  false);
                    ctx.R13 = _6 + 8;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_8, (_8 & 1) != 0);
                    if ((_8 & ~1U) == returnTarget) break;
                    if ((_8 & ~1U) == 0x0201FF54) goto L0x0201FF54;
                    // Addresses from 0x0201FF42 up to 0x0201FF56 that are not a known label raise
                    // JumpError; other addresses leave through IndirectJump and TailJump.
                    if ((_8 & ~1U) - 0x0201FF42 < 20) throw JumpError("FUN_0201FF40", 0x0201FF54, _8); {
                        uint _9 = ctx.R14;
                        IndirectJump(ctx, _8);
                        TailJump(ctx, _9, returnTarget);
                    }
                }
            } while (false);
            ctx.WriteCPSR(ctx.CPSR & ~32U | (_8 & 0x01) << 5, 0xFF);
        }
    }
}
