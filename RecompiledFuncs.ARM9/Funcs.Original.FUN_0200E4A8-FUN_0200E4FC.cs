/*
 * These routines run three byte-buffer helpers of an ARM9 program against the register file in a
 * RecompContext. The first searches backward for a byte, the second compares two buffers byte by
 * byte and returns 1, -1 or 0, and the third fills a buffer with one byte value. Arguments arrive
 * in R0 to R2, results go back in R0, and memory is reached through Memory. Each block adds its
 * fetch cost to Scheduler.Cycles, and loop heads let pending events run once Cycles reaches
 * NextEvent. On return, each routine exits to the caller noted at entry, re-enters an internal
 * block, throws for an address inside its own body, or hands off through IndirectJump and
 * TailJump.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Searches backward through the R2 bytes starting at R0 for the low byte of R1. R0
            /// returns the address of the last match, or 0 if there is none or R2 is 0. Example:
            /// R0=0x1000, R2=4, with a match only at 0x1001. The loop reads 0x1003, 0x1002 and
            /// 0x1001, then returns 0x1001.
            /// </summary>
            public static void FUN_0200E4A8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x200E4A8);
                // This is the entry return address with bit 0 cleared. Each exit compares the
                // final R14 against it to decide whether control simply goes back to the caller.
                uint _localRetPopEsi = ((uint)ctx.R14) & 0xFFFFFFFEu;
                // When a resume is pending for one of the internal block addresses, execution
                // continues at that label instead of at the top. The registers in ctx must already
                // hold the state expected at that point.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x200E4B2))
                    {
                        goto L_200E4B2;
                    }
                    if (Recomp.TakePendingResume(0x200E4BE))
                    {
                        goto L_200E4BE;
                    }
                    if (Recomp.TakePendingResume(0x200E4C0))
                    {
                        goto L_200E4C0;
                    }
                }
                // Charges the fetch cost of the entry block's five instructions, keyed by their
                // 0x20-aligned address. A block that crosses such a boundary is charged as the sum
                // of two calls, as at later blocks.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E4A0, 5, true);
                Recomp.NoteBlock(ctx, 0x200E4A8);
                // Scheduled events run before the block body once the accumulated cycles reach the
                // next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x200E4A8);
                }
                // Shifting a uint left 24 and then right 24 keeps only the low byte,
                // zero-extended. R3 therefore holds a search value of 0 to 255, and R1 is free to
                // take loaded bytes.
                ctx.R1 = ctx.R1 << (int)0x18;
                ctx.R3 = ctx.R1 >> 0x18;
                // R0 now points one past the end of the buffer. The loop decrements before
                // reading, so the first byte read is at R0+R2-1.
                ctx.R0 = ctx.R0 + ctx.R2;
                {
                    // Comparing with zero: only Z decides the branch. C always comes out set and V
                    // always clear when the right operand is 0.
                    uint lhs = ctx.R2;
                    uint rhs = (uint)0x0;
                    uint result = lhs - rhs;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ result)) >> 31 != 0;
                }
                // A zero length skips the loop and returns 0 without reading memory.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E4BE, true);
                    goto L_200E4BE;
                }
                L_200E4B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E4A0, 4, true);
                Recomp.NoteBlock(ctx, 0x200E4B2);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x200E4B2);
                }
                // Decrementing before the load examines bytes from the end toward the start.
                ctx.R0 = ctx.R0 - (uint)0x1;
                ctx.R1 = Memory.Read8(ctx.R0);
                {
                    uint lhs = ctx.R1;
                    uint rhs = ctx.R3;
                    uint result = lhs - rhs;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ result)) >> 31 != 0;
                }
                // On a match, R0 already holds the matching byte's address and is returned
                // unchanged.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E4C0, true);
                    goto L_200E4C0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E4A0, 2, true);
                {
                    // R2 counts the bytes still to examine. Reaching 0 falls through to the
                    // not-found result.
                    uint lhs = ctx.R2;
                    uint rhs = (uint)0x1;
                    uint result = lhs - rhs;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ result)) >> 31 != 0;
                    ctx.R2 = result;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E4B2, true);
                    goto L_200E4B2;
                }
                L_200E4BE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E4A0, 1, true);
                {
                    // Not found: R0 becomes 0, and N and Z are set as a flag-setting move would
                    // set them.
                    uint result = (uint)0x0;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                L_200E4C0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E4C0, 1, true);
                // The return target is the current R14. If it equals the address noted at entry,
                // the function just exits.
                uint _localRetPopEbx = ctx.R14;
                // Bit 0 of the target tells JumpCycles whether the destination is Thumb code.
                Scheduler.Cycles += CPUTiming.JumpCycles(_localRetPopEbx, (_localRetPopEbx & 1) != 0);
                if ((_localRetPopEbx & 0xFFFFFFFE) == _localRetPopEsi)
                {
                    goto _localLoopExit;
                }
                // A target equal to an internal block address re-enters that block directly
                // instead of leaving the function.
                switch (_localRetPopEbx & 0xFFFFFFFE)
                {
                    case 0x200E4B2:
                        goto L_200E4B2;
                    case 0x200E4BE:
                        goto L_200E4BE;
                    case 0x200E4C0:
                    {
                        goto L_200E4C0;
                    }
                }
                // The unsigned subtraction makes this a single range test. Targets 0x200E4AA
                // through 0x200E4C1 lie inside this body without starting a block, so they throw.
                // A lower target such as 0x200E4A8 wraps to 0xFFFFFFFE and falls through.
                if (((_localRetPopEbx & 0xFFFFFFFE) - 0x200E4AA) < 0x18)
                {
                    throw Recomp.JumpError(nameof(FUN_0200E4A8), 0x200E4C0, _localRetPopEbx);
                }
                // Any other target goes to IndirectJump. TailJump then receives the R14 captured
                // before that call, together with the entry return address.
                var _localRetPopEcx = ctx.R14;
                Recomp.IndirectJump(ctx, _localRetPopEbx);
                Recomp.TailJump(ctx, _localRetPopEcx, _localRetPopEsi);
            // Clears CPSR bit 5, the Thumb state bit, and sets it from bit 0 of R14. The caller
            // then resumes in the instruction set its return address selects.
            _localLoopExit:
                ctx.WriteCPSR((ctx.CPSR & (~(uint)0x20)) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Compares R2 bytes at R0 and R1 as unsigned values. R0 returns 0 if every pair
            /// matches or R2 is 0, 1 if the first differing byte on the R0 side is greater, and
            /// 0xFFFFFFFF otherwise. Example: R0 bytes 0x41,0x43 against R1 bytes 0x41,0x42 with
            /// R2=2. The second pair differs, and 0x43 &gt;= 0x42 gives 1. R3 and R4 are saved on
            /// the stack and restored on each of the three return paths.
            /// </summary>
            public static void FUN_0200E4C4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x200E4C4);
                uint _localRetPopEsi = ((uint)ctx.R14) & 0xFFFFFFFEu;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x200E4CA))
                    {
                        goto L_200E4CA;
                    }
                    if (Recomp.TakePendingResume(0x200E4E2))
                    {
                        goto L_200E4E2;
                    }
                    if (Recomp.TakePendingResume(0x200E4E8))
                    {
                        goto L_200E4E8;
                    }
                    if (Recomp.TakePendingResume(0x200E4EC))
                    {
                        goto L_200E4EC;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E4C0, 3, true);
                Recomp.NoteBlock(ctx, 0x200E4C4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x200E4C4);
                }
                {
                    // Pushes R3 at SP-8 and R4 at SP-4, then lowers SP by 8. Every exit reads them
                    // back from SP and SP+4. The cycle adjustment covers the two stores as one
                    // sequential pair.
                    uint _localSpVal = ctx.R13;
                    uint _value = ctx.R3;
                    uint _address = ((uint)_localSpVal) - (0x8u);
                    Memory.Write32(_address, _value);
                    uint _value0 = ctx.R4;
                    uint _address0 = ((uint)_localSpVal) - (0x4u);
                    Memory.Write32(_address0, _value0);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_address, 2, true);
                    ctx.R13 = _localSpVal - (0x8u);
                }
                {
                    uint lhs = ctx.R2;
                    uint rhs = (uint)0x0;
                    uint result = lhs - rhs;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ result)) >> 31 != 0;
                }
                // A zero count returns 0 at once, still through a path that pops R3 and R4.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E4EC, true);
                    goto L_200E4EC;
                }
                L_200E4CA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E4C0, 6, true);
                Recomp.NoteBlock(ctx, 0x200E4CA);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x200E4CA);
                }
                // Both pointers advance after their loads, so on a mismatch each points one past
                // the differing byte.
                ctx.R4 = Memory.Read8(ctx.R0);
                ctx.R3 = Memory.Read8(ctx.R1);
                ctx.R0 = ctx.R0 + (uint)0x1;
                ctx.R1 = ctx.R1 + (uint)0x1;
                {
                    // Only Z is computed, since only equality decides this branch.
                    uint result = ctx.R4 - ctx.R3;
                    ctx.Z = result == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E4E8, true);
                    goto L_200E4E8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E4C0, 5, true) + CPUTiming.FetchCycles(0x200E4E0, 1, true);
                // The two differing bytes are reloaded from one below each advanced pointer, into
                // R2 and R0. The remaining count in R2 is overwritten, which is harmless because
                // every path from here returns.
                ctx.R0 = ctx.R0 - (uint)0x1;
                ctx.R2 = Memory.Read8(ctx.R0);
                ctx.R0 = ctx.R1 - (uint)0x1;
                ctx.R0 = Memory.Read8(ctx.R0);
                {
                    uint lhs = ctx.R2;
                    uint rhs = ctx.R0;
                    uint result = lhs - rhs;
                    // C set means the R0-side byte is greater than or equal to the other as
                    // unsigned. The pair is already known to differ, so C here means strictly
                    // greater, which returns 1.
                    ctx.C = lhs >= rhs;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ result)) >> 31 != 0;
                }
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E4E2, true);
                    goto L_200E4E2;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200E4E0, 4, true);
                // Otherwise R0 becomes ~0, which is 0xFFFFFFFF, or -1 as a signed int.
                ctx.R0 = (uint)0x0;
                {
                    uint result = ~ctx.R0;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                {
                    // Pops R3 and R4, raises SP by 8, and returns through R14 with the same
                    // dispatch used at every exit of this function.
                    uint _spVal = ctx.R13;
                    uint _return = _spVal;
                    ctx.R3 = Memory.Read32(_return);
                    ctx.R4 = Memory.Read32(_return + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_return, 2, false);
                    ctx.R13 = _spVal + (0x8u);
                    var _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    if ((_target & 0xFFFFFFFE) == _localRetPopEsi)
                    {
                        goto _localLoopExit;
                    }
                    switch (_target & 0xFFFFFFFE)
                    {
                        case 0x200E4CA:
                            goto L_200E4CA;
                        case 0x200E4E2:
                            goto L_200E4E2;
                        case 0x200E4E8:
                        {
                            goto L_200E4E8;
                        }
                        case 0x200E4EC:
                        {
                            goto L_200E4EC;
                        }
                    }
                    // The range covers 0x200E4C6 through 0x200E4F9. A target there that is not one
                    // of the four block starts throws, naming this return site.
                    if (((_target & 0xFFFFFFFE) - 0x200E4C6) < 0x34)
                    {
                        throw Recomp.JumpError(nameof(FUN_0200E4C4), 0x200E4E8, _target);
                    }
                    var _retReg = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _retReg, _localRetPopEsi);
                    // After the hand-off, control leaves through the shared exit label so that the
                    // CPSR update still runs.
                    goto _localLoopExit;
                }
                L_200E4E2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200E4E0, 3, true);
                {
                    // The R0-side byte was the larger, so the result is 1.
                    uint result = (uint)0x1;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                {
                    uint _spVal = ctx.R13;
                    uint _return = _spVal;
                    ctx.R3 = Memory.Read32(_return);
                    ctx.R4 = Memory.Read32(_return + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_return, 2, false);
                    ctx.R13 = _spVal + (0x8u);
                    var _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    if ((_target & 0xFFFFFFFE) == _localRetPopEsi)
                    {
                        goto _localLoopExit;
                    }
                    switch (_target & 0xFFFFFFFE)
                    {
                        case 0x200E4CA:
                            goto L_200E4CA;
                        case 0x200E4E2:
                            goto L_200E4E2;
                        case 0x200E4E8:
                        {
                            goto L_200E4E8;
                        }
                        case 0x200E4EC:
                        {
                            goto L_200E4EC;
                        }
                    }
                    if (((_target & 0xFFFFFFFE) - 0x200E4C6) < 0x34)
                    {
                        throw Recomp.JumpError(nameof(FUN_0200E4C4), 0x200E4EE, _target);
                    }
                    var _retReg = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _retReg, _localRetPopEsi);
                    goto _localLoopExit;
                }
                L_200E4E8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E4E0, 2, true);
                {
                    // The pair matched, so R2 counts down. Control goes back for the next pair
                    // until no bytes remain.
                    uint lhs = ctx.R2;
                    uint rhs = (uint)0x1;
                    uint result = lhs - rhs;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ result)) >> 31 != 0;
                    ctx.R2 = result;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E4CA, true);
                    goto L_200E4CA;
                }
                L_200E4EC:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200E4E0, 3, true);
                {
                    // All R2 pairs matched, or the count was 0 from the start, so the result is 0.
                    uint result = (uint)0x0;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                {
                    uint _spVal = ctx.R13;
                    uint _return = _spVal;
                    ctx.R3 = Memory.Read32(_return);
                    ctx.R4 = Memory.Read32(_return + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_return, 2, false);
                    ctx.R13 = _spVal + (0x8u);
                    var _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    if ((_target & 0xFFFFFFFE) == _localRetPopEsi)
                    {
                        goto _localLoopExit;
                    }
                    switch (_target & 0xFFFFFFFE)
                    {
                        case 0x200E4CA:
                            goto L_200E4CA;
                        case 0x200E4E2:
                            goto L_200E4E2;
                        case 0x200E4E8:
                        {
                            goto L_200E4E8;
                        }
                        case 0x200E4EC:
                        {
                            goto L_200E4EC;
                        }
                    }
                    if (((_target & 0xFFFFFFFE) - 0x200E4C6) < 0x34)
                    {
                        throw Recomp.JumpError(nameof(FUN_0200E4C4), 0x200E4F8, _target);
                    }
                    var _retReg = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _retReg, _localRetPopEsi);
                }
            _localLoopExit:
                ctx.WriteCPSR((ctx.CPSR & (~(uint)0x20)) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Fills R2 bytes starting at R0 with the low byte of R1, in four stages. Single bytes
            /// run up to 4-byte alignment, then 32-byte runs of words, then single words, then the
            /// remaining bytes. A length under 0x20 goes straight to the byte loop. R4 and R5 are
            /// saved and restored, and R0 ends one past the last byte written.
            /// </summary>
            public static void FUN_0200E4FC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x200E4FC);
                uint _localRetPopEsi = ((uint)ctx.R14) & 0xFFFFFFFEu;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x200E514))
                    {
                        goto L_200E514;
                    }
                    if (Recomp.TakePendingResume(0x200E51C))
                    {
                        goto L_200E51C;
                    }
                    if (Recomp.TakePendingResume(0x200E52C))
                    {
                        goto L_200E52C;
                    }
                    if (Recomp.TakePendingResume(0x200E530))
                    {
                        goto L_200E530;
                    }
                    if (Recomp.TakePendingResume(0x200E548))
                    {
                        goto L_200E548;
                    }
                    if (Recomp.TakePendingResume(0x200E550))
                    {
                        goto L_200E550;
                    }
                    if (Recomp.TakePendingResume(0x200E556))
                    {
                        goto L_200E556;
                    }
                    if (Recomp.TakePendingResume(0x200E55A))
                    {
                        goto L_200E55A;
                    }
                    if (Recomp.TakePendingResume(0x200E562))
                    {
                        goto L_200E562;
                    }
                    if (Recomp.TakePendingResume(0x200E56A))
                    {
                        goto L_200E56A;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E4E0, 2, true) + CPUTiming.FetchCycles(0x200E500, 3, true);
                Recomp.NoteBlock(ctx, 0x200E4FC);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x200E4FC);
                }
                {
                    // Pushes R4 and R5 below SP and lowers SP by 8. The single exit pops them
                    // back.
                    uint _localSpVal = ctx.R13;
                    uint _value = ctx.R4;
                    uint _address = ((uint)_localSpVal) - (0x8u);
                    Memory.Write32(_address, _value);
                    uint _value0 = ctx.R5;
                    uint _address0 = ((uint)_localSpVal) - (0x4u);
                    Memory.Write32(_address0, _value0);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_address, 2, true);
                    ctx.R13 = _localSpVal - (0x8u);
                }
                // Keeps only the fill byte, zero-extended, in R1.
                ctx.R1 = ctx.R1 << (int)0x18;
                ctx.R1 = ctx.R1 >> 0x18;
                {
                    // Only C is computed. A length below 0x20 skips the alignment and word stages,
                    // which also keeps the later R2 - R4 from going below 0.
                    uint lhs = ctx.R2;
                    uint rhs = (uint)0x20;
                    ctx.C = lhs >= rhs;
                }
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E55A, true);
                    goto L_200E55A;
                }
                // Example: R0=0x02000001, R2=69, fill 0xAB. That gives 3 head bytes leaving 66,
                // then 2 chunks covering 64, 0 single words, and 2 tail bytes, for 69 in total.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E500, 4, true);
                // (-R0) & 3 is the byte count to the next 4-byte boundary. An address ending in 1
                // gives 3, ending in 2 gives 2, ending in 3 gives 1, and an aligned address gives
                // 0, which skips the head loop.
                ctx.R4 = (uint)0x0 - ctx.R0;
                ctx.R3 = (uint)0x3;
                ctx.R4 = ctx.R4 & ctx.R3;
                {
                    uint result = ctx.R4;
                    ctx.Z = result == 0;
                    ctx.R4 = result;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E51C, true);
                    goto L_200E51C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E500, 3, true);
                // R3 gets the fill byte, and R2 drops by the head count before the head loop
                // writes those bytes.
                ctx.R3 = ctx.R1 << (int)0x18;
                ctx.R2 = ctx.R2 - ctx.R4;
                ctx.R3 = ctx.R3 >> 0x18;
                L_200E514:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E500, 4, true);
                Recomp.NoteBlock(ctx, 0x200E514);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x200E514);
                }
                // Writes one head byte per pass until R4 reaches 0, leaving R0 4-byte aligned.
                Memory.Write8(ctx.R0, (byte)(ctx.R3));
                ctx.R0 = ctx.R0 + (uint)0x1;
                {
                    uint lhs = ctx.R4;
                    uint rhs = (uint)0x1;
                    uint result = lhs - rhs;
                    ctx.Z = result == 0;
                    ctx.R4 = result;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E514, true);
                    goto L_200E514;
                }
                L_200E51C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E500, 2, true);
                {
                    // A fill value of 0 already equals its word pattern, so replication is
                    // skipped.
                    uint result = ctx.R1;
                    ctx.Z = result == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E52C, true);
                    goto L_200E52C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E520, 6, true);
                // Replicates the byte into all four byte lanes, so 0xAB becomes 0xABABABAB. R1
                // becomes the word that the word stages store.
                ctx.R4 = ctx.R1 << (int)0x18;
                ctx.R3 = ctx.R1 << (int)0x10;
                ctx.R5 = ctx.R1 << (int)0x8;
                ctx.R3 = ctx.R3 | ctx.R4;
                ctx.R3 = ctx.R3 | ctx.R5;
                ctx.R1 = ctx.R1 | ctx.R3;
                L_200E52C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E520, 2, true);
                {
                    // R4 is the number of whole 32-byte chunks in the remaining length. R2 itself
                    // is kept for the later stages.
                    uint result = ctx.R2 >> 0x5;
                    ctx.Z = result == 0;
                    ctx.R4 = result;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E548, true);
                    goto L_200E548;
                }
                L_200E530:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E520, 8, true) + CPUTiming.FetchCycles(0x200E540, 4, true);
                Recomp.NoteBlock(ctx, 0x200E530);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x200E530);
                }
                // Eight word stores fill one 32-byte chunk. They are aligned because the head
                // stage has already run.
                Memory.Write32(ctx.R0, ctx.R1);
                Memory.Write32(ctx.R0 + 4u, ctx.R1);
                Memory.Write32(ctx.R0 + 8u, ctx.R1);
                Memory.Write32(ctx.R0 + 12u, ctx.R1);
                Memory.Write32(ctx.R0 + 16u, ctx.R1);
                Memory.Write32(ctx.R0 + 20u, ctx.R1);
                Memory.Write32(ctx.R0 + 24u, ctx.R1);
                // R0 advances before the last store, so the eighth word goes through the saved
                // base in R3 at offset 28.
                ctx.R3 = ctx.R0;
                ctx.R0 = ctx.R0 + (uint)0x20;
                Memory.Write32(ctx.R3 + 28u, ctx.R1);
                {
                    uint lhs = ctx.R4;
                    uint rhs = (uint)0x1;
                    uint result = lhs - rhs;
                    ctx.Z = result == 0;
                    ctx.R4 = result;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E530, true);
                    goto L_200E530;
                }
                L_200E548:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E540, 4, true);
                // (R2 & 0x1F) >> 2 counts the whole words left after the chunks. For example, 0x2E
                // bytes remaining gives 0xE, then 3 words.
                ctx.R3 = (uint)0x1F;
                ctx.R3 = ctx.R3 & ctx.R2;
                {
                    uint result = ctx.R3 >> 0x2;
                    ctx.Z = result == 0;
                    ctx.R3 = result;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E556, true);
                    goto L_200E556;
                }
                L_200E550:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E540, 3, true);
                Recomp.NoteBlock(ctx, 0x200E550);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x200E550);
                }
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R0 + (uint)0x4;
                {
                    uint lhs = ctx.R3;
                    uint rhs = (uint)0x1;
                    uint result = lhs - rhs;
                    ctx.Z = result == 0;
                    ctx.R3 = result;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E550, true);
                    goto L_200E550;
                }
                L_200E556:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E540, 2, true);
                // Keeps only the final 0 to 3 bytes for the byte loop.
                ctx.R3 = (uint)0x3;
                ctx.R2 = ctx.R2 & ctx.R3;
                L_200E55A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E540, 2, true);
                {
                    // The byte tail is shared. Short lengths arrive with R2 unchanged, and longer
                    // ones with R2 & 3. A count of 0 returns at once.
                    uint lhs = ctx.R2;
                    uint rhs = (uint)0x0;
                    uint result = lhs - rhs;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ result)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E56A, true);
                    goto L_200E56A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E540, 1, true) + CPUTiming.FetchCycles(0x200E560, 1, true);
                // Reduces R1 back to the fill byte after word replication. On the short path it is
                // already a byte.
                ctx.R1 = ctx.R1 << (int)0x18;
                ctx.R1 = ctx.R1 >> 0x18;
                L_200E562:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200E560, 4, true);
                Recomp.NoteBlock(ctx, 0x200E562);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x200E562);
                }
                // Writes one byte per pass and counts R2 down to 0.
                Memory.Write8(ctx.R0, (byte)(ctx.R1));
                ctx.R0 = ctx.R0 + (uint)0x1;
                {
                    uint lhs = ctx.R2;
                    uint rhs = (uint)0x1;
                    uint result = lhs - rhs;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ result)) >> 31 != 0;
                    ctx.R2 = result;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200E562, true);
                    goto L_200E562;
                }
                L_200E56A:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200E560, 2, true);
                {
                    // Pops R4 and R5, raises SP by 8, and returns through R14.
                    uint _spVal = ctx.R13;
                    uint _return = _spVal;
                    ctx.R4 = Memory.Read32(_return);
                    ctx.R5 = Memory.Read32(_return + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_return, 2, false);
                    ctx.R13 = _spVal + (0x8u);
                    var _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    if ((_target & 0xFFFFFFFE) == _localRetPopEsi)
                    {
                        goto _localLoopExit;
                    }
                    switch (_target & 0xFFFFFFFE)
                    {
                        case 0x200E514:
                            goto L_200E514;
                        case 0x200E51C:
                            goto L_200E51C;
                        case 0x200E52C:
                            goto L_200E52C;
                        case 0x200E530:
                            goto L_200E530;
                        case 0x200E548:
                            goto L_200E548;
                        case 0x200E550:
                        {
                            goto L_200E550;
                        }
                        case 0x200E556:
                            goto L_200E556;
                        case 0x200E55A:
                            goto L_200E55A;
                        case 0x200E562:
                            goto L_200E562;
                        case 0x200E56A:
                        {
                            goto L_200E56A;
                        }
                    }
                    // The range covers 0x200E4FE through 0x200E56D. A target there that is not one
                    // of the ten block starts throws.
                    if (((_target & 0xFFFFFFFE) - 0x200E4FE) < 0x70)
                    {
                        throw Recomp.JumpError(nameof(FUN_0200E4FC), 0x200E56C, _target);
                    }
                    var _retReg = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _retReg, _localRetPopEsi);
                }
            _localLoopExit:
                ctx.WriteCPSR((ctx.CPSR & (~(uint)0x20)) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }
        }
    }
}
