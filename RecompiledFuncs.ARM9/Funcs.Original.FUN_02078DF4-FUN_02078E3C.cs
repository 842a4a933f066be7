/*
 * These three routines each run as a loop over a switch on block addresses, where `block` holds
 * the next address to execute. Block heads add fetch cycles, call NoteBlock and run HandleEvents
 * once Cycles reaches NextEvent. FUN_02078DF4 classifies R0 against a signed range. FUN_02078E04
 * searches R0 in five halfwords copied onto the stack from 0x20EFA64. FUN_02078E3C derives its
 * result from bytes at an offset scaled from the word at 0x21A5CB0, calling FUN_02078D20 in one
 * case. All three share one return protocol and one way to re-enter mid-function when a resume is
 * pending.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Returns 1 in R0 when R0, read as signed, lies in 12..19, and 0 otherwise. For example,
        /// R0 = 15 gives 1, while 20 or -1 gives 0.
        /// </summary>
        public static void FUN_02078DF4(RecompContext ctx) {
            NoteEntry(0x2078DF4u);
            // The caller's return address with the Thumb bit cleared. A return that lands on it
            // ends this call normally; any other return target is routed in-function or out
            // through IndirectJump.
            uint sentinel = ctx.R14 & ~1u;
            uint block = 0x2078DF4u;
            // When a resume is pending, entry starts at the first listed block that
            // TakePendingResume claims. If none is claimed, execution starts at the function head.
            if (HasPendingResume) {
                if (TakePendingResume(0x2078DFCu))
                    block = 0x2078DFCu;
                else if (TakePendingResume(0x2078E00u))
                    block = 0x2078E00u;
            }
            while (true) {
                switch (block) {
                    case 0x2078DF4u: {
                        Cycles += FetchCycles(0x2078DE0u, 2, true);
                        NoteBlock(ctx, 0x2078DF4u);
                        // Scheduler events are processed before the block body once the cycle
                        // budget is used up, so they never interleave with the flag updates below.
                        if (Cycles >= NextEvent)
                            HandleEvents(ctx, 0x2078DF4u);
                        // Flags follow a subtract-compare: N is the sign of the difference, C
                        // means no borrow, and V is signed overflow, taken when the operands
                        // differ in sign and the result's sign differs from lhs.
                        uint lhs = ctx.R0;
                        uint rhs = 12;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        // N != V is the signed less-than condition, so R0 < 12 goes straight to
                        // the block that returns 0.
                        if (ctx.N != ctx.V) {
                            Cycles += JumpCycles(0x2078DFCu, true);
                            block = 0x2078DFCu;
                            break;
                        }
                        Cycles += FetchCycles(0x2078DE0u, 2, true);
                        lhs = ctx.R0;
                        rhs = 20;
                        diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        // Reached only with R0 >= 12, so R0 < 20 here selects the block that
                        // returns 1.
                        if (ctx.N != ctx.V) {
                            Cycles += JumpCycles(0x2078E00u, true);
                            block = 0x2078E00u;
                        } else {
                            // R0 >= 20 falls through to the same return-0 block used for values
                            // below 12.
                            block = 0x2078DFCu;
                        }
                        break;
                    }
                    case 0x2078DFCu: {
                        Cycles += FetchCycles(0x2078DE0u, 2, true);
                        // Also sets N and Z the way a flag-setting move of 0 would, so callers
                        // that test flags see Z set.
                        uint result = 0;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                        uint returnAddr = ctx.R14;
                        Cycles += JumpCycles(returnAddr, (returnAddr & 1) != 0);
                        uint target = returnAddr & ~1u;
                        // A target equal to the sentinel skips all routing and goes straight to
                        // the CPSR update and return.
                        if (target != sentinel) {
                            // A return into one of this function's own blocks continues the loop
                            // there rather than leaving the method.
                            if (target == 0x2078DFCu || target == 0x2078E00u) {
                                block = target;
                                break;
                            }
                            // The unsigned subtraction wraps for addresses below 0x2078DF6, so one
                            // test covers 0x2078DF6..0x2078E03. A target inside the function that
                            // is not a block start raises JumpError.
                            if (target - 0x2078DF6u < 14)
                                throw JumpError("FUN_02078DF4", 0x2078DFEu, returnAddr);
                            // R14 is captured before IndirectJump runs the target, and TailJump
                            // then continues with that link value and this call's sentinel.
                            uint linkReg = ctx.R14;
                            IndirectJump(ctx, returnAddr);
                            TailJump(ctx, linkReg, sentinel);
                        }
                        // CPSR bit 5 is the Thumb state bit, so copying bit 0 of R14 into it
                        // returns in Thumb state for an odd address and in ARM state for an even
                        // one.
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
                        return;
                    }
                    case 0x2078E00u: {
                        Cycles += FetchCycles(0x2078E00u, 2, true);
                        uint result = 1;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                        uint returnAddr = ctx.R14;
                        Cycles += JumpCycles(returnAddr, (returnAddr & 1) != 0);
                        uint target = returnAddr & ~1u;
                        if (target != sentinel) {
                            if (target == 0x2078DFCu || target == 0x2078E00u) {
                                block = target;
                                break;
                            }
                            if (target - 0x2078DF6u < 14)
                                throw JumpError("FUN_02078DF4", 0x2078E02u, returnAddr);
                            uint linkReg = ctx.R14;
                            IndirectJump(ctx, returnAddr);
                            TailJump(ctx, linkReg, sentinel);
                        }
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Pushes R3, R4 and the return address, then copies five halfwords from 0x20EFA64 into a
        /// stack buffer. Compares R0 with each buffer entry in order, returning 0 on the first
        /// match and 1 if none match. Because R0 is compared in full 32 bits against zero-extended
        /// halfwords, an R0 above 0xFFFF never matches.
        /// </summary>
        public static void FUN_02078E04(RecompContext ctx) {
            NoteEntry(0x2078E04u);
            uint sentinel = ctx.R14 & ~1u;
            uint block = 0x2078E04u;
            if (HasPendingResume) {
                if (TakePendingResume(0x2078E0Eu))
                    block = 0x2078E0Eu;
                else if (TakePendingResume(0x2078E20u))
                    block = 0x2078E20u;
                else if (TakePendingResume(0x2078E2Cu))
                    block = 0x2078E2Cu;
                else if (TakePendingResume(0x2078E2Eu))
                    block = 0x2078E2Eu;
                else if (TakePendingResume(0x2078E34u))
                    block = 0x2078E34u;
            }
            while (true) {
                switch (block) {
                    case 0x2078E04u: {
                        Cycles += FetchCycles(0x2078E00u, 5, true);
                        NoteBlock(ctx, 0x2078E04u);
                        if (Cycles >= NextEvent)
                            HandleEvents(ctx, 0x2078E04u);
                        // The three registers are stored upward from R13 - 12, the same layout the
                        // pop in 0x2078E34 reads back.
                        uint stack = ctx.R13;
                        uint frame = stack - 12;
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 4, ctx.R4);
                        Memory.Write32(frame + 8, ctx.R14);
                        Cycles -= SequentialSaving(frame, 3, true);
                        ctx.R13 = stack - 12;
                        // A second 12 bytes is reserved below the saved registers, and the 10-byte
                        // halfword buffer lives there.
                        ctx.R13 = ctx.R13 - 12;
                        Cycles += ReadWordCycles(0x2078E38u);
                        // R4 is the source pointer, R3 the destination (the new stack top) and R2
                        // the count of five halfwords to copy.
                        ctx.R4 = 0x20EFA64u;
                        ctx.R3 = ctx.R13;
                        ctx.R2 = 5;
                        block = 0x2078E0Eu;
                        break;
                    }
                    // One halfword is copied per pass, with both pointers advanced by 2, until the
                    // count in R2 reaches zero. Five passes fill buffer bytes 0..9.
                    case 0x2078E0Eu: {
                        Cycles += FetchCycles(0x2078E00u, 6, true);
                        NoteBlock(ctx, 0x2078E0Eu);
                        if (Cycles >= NextEvent)
                            HandleEvents(ctx, 0x2078E0Eu);
                        ctx.R1 = Loads.Halfword(ctx.R4);
                        ctx.R4 = ctx.R4 + 2;
                        Memory.Write16(ctx.R3, (ushort)ctx.R1);
                        ctx.R3 = ctx.R3 + 2;
                        // Only Z is updated by this decrement, and the loop repeats while the
                        // count is nonzero.
                        uint remaining = ctx.R2 - 1;
                        ctx.Z = remaining == 0;
                        ctx.R2 = remaining;
                        if (!ctx.Z) {
                            Cycles += JumpCycles(0x2078E0Eu, true);
                            block = 0x2078E0Eu;
                            break;
                        }
                        Cycles += FetchCycles(0x2078E00u, 3, true);
                        // The copy is done, so R3 becomes the search index starting at 0 and R2
                        // points at the buffer start. Control jumps to the bound test first.
                        ctx.R3 = 0;
                        ctx.R2 = ctx.R13;
                        Cycles += JumpCycles(0x2078E2Eu, true);
                        block = 0x2078E2Eu;
                        break;
                    }
                    case 0x2078E20u: {
                        Cycles += FetchCycles(0x2078E20u, 4, true);
                        NoteBlock(ctx, 0x2078E20u);
                        if (Cycles >= NextEvent)
                            HandleEvents(ctx, 0x2078E20u);
                        // The index is doubled into a byte offset. For example, index 3 reads the
                        // halfword at buffer + 6.
                        ctx.R1 = ctx.R3 << 1;
                        ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R1);
                        uint lhs = ctx.R0;
                        uint rhs = ctx.R1;
                        uint diff = lhs - rhs;
                        ctx.Z = diff == 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        // A mismatch moves on to increment the index, while a match sets R0 to 0
                        // and goes to the epilogue.
                        if (!ctx.Z) {
                            Cycles += JumpCycles(0x2078E2Cu, true);
                            block = 0x2078E2Cu;
                            break;
                        }
                        Cycles += FetchCycles(0x2078E20u, 2, true);
                        uint result = 0;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                        Cycles += JumpCycles(0x2078E34u, true);
                        block = 0x2078E34u;
                        break;
                    }
                    case 0x2078E2Cu: {
                        Cycles += FetchCycles(0x2078E20u, 1, true);
                        ctx.R3 = ctx.R3 + 1;
                        block = 0x2078E2Eu;
                        break;
                    }
                    // The loop condition is the signed R3 < 5, so indexes 0..4 are tested. Once
                    // all five have failed, R0 becomes 1.
                    case 0x2078E2Eu: {
                        Cycles += FetchCycles(0x2078E20u, 2, true);
                        uint lhs = ctx.R3;
                        uint rhs = 5;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        if (ctx.N != ctx.V) {
                            Cycles += JumpCycles(0x2078E20u, true);
                            block = 0x2078E20u;
                            break;
                        }
                        Cycles += FetchCycles(0x2078E20u, 1, true);
                        uint result = 1;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                        block = 0x2078E34u;
                        break;
                    }
                    case 0x2078E34u: {
                        Cycles += 1L + FetchCycles(0x2078E20u, 2, true);
                        // The 12-byte buffer area is released first, so the saved R3, R4 and
                        // return address sit at the new R13.
                        ctx.R13 = ctx.R13 + 12;
                        uint stack = ctx.R13;
                        uint frame = stack;
                        ctx.R3 = Memory.Read32(frame);
                        ctx.R4 = Memory.Read32(frame + 4);
                        uint returnAddr = Memory.Read32(frame + 8);
                        Cycles -= SequentialSaving(frame, 3, false);
                        // After the pop, R13 is back to its value on entry, 24 bytes above the
                        // lowest point it reached.
                        ctx.R13 = stack + 12;
                        Cycles += JumpCycles(returnAddr, (returnAddr & 1) != 0);
                        uint target = returnAddr & ~1u;
                        if (target != sentinel) {
                            if (target == 0x2078E0Eu || target == 0x2078E20u || target == 0x2078E2Cu
                                || target == 0x2078E2Eu || target == 0x2078E34u) {
                                block = target;
                                break;
                            }
                            // 54 bytes from 0x2078E06 covers addresses up to 0x2078E3B. Non-block
                            // targets in that span raise JumpError, and targets outside it leave
                            // through IndirectJump and TailJump.
                            if (target - 0x2078E06u < 54)
                                throw JumpError("FUN_02078E04", 0x2078E36u, returnAddr);
                            uint linkReg = ctx.R14;
                            IndirectJump(ctx, returnAddr);
                            TailJump(ctx, linkReg, sentinel);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Saves R4 and the return address and keeps the argument R0 in R4. It then reads a byte
        /// pair at an offset of 0xB0 times the word at 0x21A5CB0. If the first byte is not 5, it
        /// returns 1. If the second byte is not 30, it returns R4 capped at 4. Otherwise it returns
        /// the signed smaller of R4 and the result of FUN_02078D20.
        /// </summary>
        public static void FUN_02078E3C(RecompContext ctx) {
            NoteEntry(0x2078E3Cu);
            uint sentinel = ctx.R14 & ~1u;
            uint block = 0x2078E3Cu;
            if (HasPendingResume) {
                if (TakePendingResume(0x2078E5Eu))
                    block = 0x2078E5Eu;
                else if (TakePendingResume(0x2078E66u))
                    block = 0x2078E66u;
                else if (TakePendingResume(0x2078E6Cu))
                    block = 0x2078E6Cu;
                else if (TakePendingResume(0x2078E70u))
                    block = 0x2078E70u;
                else if (TakePendingResume(0x2078E72u))
                    block = 0x2078E72u;
            }
            while (true) {
                switch (block) {
                    case 0x2078E3Cu: {
                        Cycles += FetchCycles(0x2078E20u, 2, true) + FetchCycles(0x2078E40u, 9, true);
                        NoteBlock(ctx, 0x2078E3Cu);
                        if (Cycles >= NextEvent)
                            HandleEvents(ctx, 0x2078E3Cu);
                        uint stack = ctx.R13;
                        uint frame = stack - 8;
                        Memory.Write32(frame, ctx.R4);
                        Memory.Write32(frame + 4, ctx.R14);
                        Cycles -= SequentialSaving(frame, 2, true);
                        ctx.R13 = stack - 8;
                        // R4 holds the argument across the whole function, including the call, and
                        // is restored from the stack on every exit path.
                        ctx.R4 = ctx.R0;
                        Cycles += ReadWordCycles(0x2078E74u);
                        ctx.R0 = 0x21A5CB0u;
                        ctx.R1 = Loads.Word(ctx.R0);
                        ctx.R0 = 0xB0;
                        ctx.R2 = ctx.R1;
                        // The word read from 0x21A5CB0 is scaled by 0xB0 into a byte offset used
                        // for both byte reads. For example, a word of 2 gives an offset of 0x160.
                        uint product = ctx.R0 * ctx.R2;
                        ctx.R2 = product;
                        Cycles += ReadWordCycles(0x2078E78u);
                        ctx.R0 = 0x21A5F13u;
                        // This byte is sign-extended, so 0xFF becomes -1 and never equals 5. The
                        // second byte is read zero-extended.
                        ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
                        uint lhs = ctx.R0;
                        uint rhs = 5;
                        uint diff = lhs - rhs;
                        ctx.Z = diff == 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        // Any value other than 5 goes to 0x2078E70, which sets R0 to 1 and
                        // returns.
                        if (!ctx.Z) {
                            Cycles += JumpCycles(0x2078E70u, true);
                            block = 0x2078E70u;
                            break;
                        }
                        Cycles += FetchCycles(0x2078E40u, 4, true);
                        Cycles += ReadWordCycles(0x2078E7Cu);
                        ctx.R0 = 0x21A5F1Au;
                        ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
                        lhs = ctx.R0;
                        rhs = 30;
                        diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        // A second byte other than 30 goes to the capping path at 0x2078E66.
                        if (!ctx.Z) {
                            Cycles += JumpCycles(0x2078E66u, true);
                            block = 0x2078E66u;
                            break;
                        }
                        Cycles += FetchCycles(0x2078E40u, 2, true);
                        Cycles += JumpCycles(0x2078D20u, true);
                        // The link value is 0x2078E5E with bit 0 set, so FUN_02078D20 returns in
                        // Thumb state to the next block. PushActiveCall records that same resume
                        // address.
                        ctx.R14 = 0x2078E5Fu;
                        PushActiveCall(0x2078E5Eu);
                        Funcs.FUN_02078D20(ctx);
                        PopActiveCall();
                        // If an unwind is in progress and TryResumeAt does not accept 0x2078E5E,
                        // this method returns at once without running the epilogue.
                        if (IsUnwinding && !TryResumeAt(0x2078E5Eu))
                            return;
                        block = 0x2078E5Eu;
                        break;
                    }
                    // The callee's result in R0 is compared with the saved argument in R4. For a
                    // signed R0 < R4, the epilogue at 0x2078E72 returns R0 unchanged.
                    case 0x2078E5Eu: {
                        Cycles += FetchCycles(0x2078E40u, 1, true) + FetchCycles(0x2078E60u, 1, true);
                        uint lhs = ctx.R0;
                        uint rhs = ctx.R4;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        if (ctx.N != ctx.V) {
                            Cycles += JumpCycles(0x2078E72u, true);
                            block = 0x2078E72u;
                            break;
                        }
                        // In this case R0 >= R4, so R4 is returned. The add of 0 only sets N, Z, C
                        // and V from R4, which leaves C and V clear. For example, a callee result
                        // of 9 with R4 = 7 returns 7, while 3 would have returned 3.
                        Cycles += 1L + FetchCycles(0x2078E60u, 2, true);
                        uint value = ctx.R4;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R0 = sum;
                        uint stack = ctx.R13;
                        uint frame = stack;
                        ctx.R4 = Memory.Read32(frame);
                        uint returnAddr = Memory.Read32(frame + 4);
                        Cycles -= SequentialSaving(frame, 2, false);
                        ctx.R13 = stack + 8;
                        Cycles += JumpCycles(returnAddr, (returnAddr & 1) != 0);
                        uint target = returnAddr & ~1u;
                        if (target != sentinel) {
                            if (target == 0x2078E66u || target == 0x2078E6Cu
                                || target == 0x2078E70u || target == 0x2078E72u) {
                                block = target;
                                break;
                            }
                            // 66 bytes from 0x2078E3E covers addresses up to 0x2078E7F. A
                            // non-block target inside the function raises JumpError.
                            if (target - 0x2078E3Eu < 66)
                                throw JumpError("FUN_02078E3C", 0x2078E64u, returnAddr);
                            uint linkReg = ctx.R14;
                            IndirectJump(ctx, returnAddr);
                            TailJump(ctx, linkReg, sentinel);
                        }
                        // This function takes the Thumb bit from the popped return address.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddr & 1u) << 5), 0xFF);
                        return;
                    }
                    // Caps R4 at 4 using a signed test: values of 4 or less, including negatives,
                    // pass through unchanged. For example, 9 becomes 4 and -2 stays -2.
                    case 0x2078E66u: {
                        Cycles += FetchCycles(0x2078E60u, 2, true);
                        uint lhs = ctx.R4;
                        uint rhs = 4;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        if (ctx.Z || ctx.N != ctx.V) {
                            Cycles += JumpCycles(0x2078E6Cu, true);
                        } else {
                            Cycles += FetchCycles(0x2078E60u, 1, true);
                            ctx.R4 = 4;
                        }
                        block = 0x2078E6Cu;
                        break;
                    }
                    // Returns R4 in R0 with flags set as by an add of 0, then pops R4 and the
                    // return address and releases the 8-byte frame.
                    case 0x2078E6Cu: {
                        Cycles += 1L + FetchCycles(0x2078E60u, 2, true);
                        uint value = ctx.R4;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R0 = sum;
                        uint stack = ctx.R13;
                        uint frame = stack;
                        ctx.R4 = Memory.Read32(frame);
                        uint returnAddr = Memory.Read32(frame + 4);
                        Cycles -= SequentialSaving(frame, 2, false);
                        ctx.R13 = stack + 8;
                        Cycles += JumpCycles(returnAddr, (returnAddr & 1) != 0);
                        uint target = returnAddr & ~1u;
                        if (target != sentinel) {
                            if (target == 0x2078E66u || target == 0x2078E6Cu
                                || target == 0x2078E70u || target == 0x2078E72u) {
                                block = target;
                                break;
                            }
                            if (target - 0x2078E3Eu < 66)
                                throw JumpError("FUN_02078E3C", 0x2078E6Eu, returnAddr);
                            uint linkReg = ctx.R14;
                            IndirectJump(ctx, returnAddr);
                            TailJump(ctx, linkReg, sentinel);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddr & 1u) << 5), 0xFF);
                        return;
                    }
                    // Handles the first byte not being 5: the result is 1 regardless of the
                    // argument.
                    case 0x2078E70u: {
                        Cycles += FetchCycles(0x2078E60u, 1, true);
                        uint result = 1;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                        block = 0x2078E72u;
                        break;
                    }
                    // The shared epilogue leaves R0 as set by the path that reached it, either 1
                    // or the callee's smaller result.
                    case 0x2078E72u: {
                        Cycles += 1L + FetchCycles(0x2078E60u, 1, true);
                        uint stack = ctx.R13;
                        uint frame = stack;
                        ctx.R4 = Memory.Read32(frame);
                        uint returnAddr = Memory.Read32(frame + 4);
                        Cycles -= SequentialSaving(frame, 2, false);
                        ctx.R13 = stack + 8;
                        Cycles += JumpCycles(returnAddr, (returnAddr & 1) != 0);
                        uint target = returnAddr & ~1u;
                        if (target != sentinel) {
                            if (target == 0x2078E66u || target == 0x2078E6Cu
                                || target == 0x2078E70u || target == 0x2078E72u) {
                                block = target;
                                break;
                            }
                            if (target - 0x2078E3Eu < 66)
                                throw JumpError("FUN_02078E3C", 0x2078E72u, returnAddr);
                            uint linkReg = ctx.R14;
                            IndirectJump(ctx, returnAddr);
                            TailJump(ctx, linkReg, sentinel);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddr & 1u) << 5), 0xFF);
                        return;
                    }
                }
            }
        }
    }
}
