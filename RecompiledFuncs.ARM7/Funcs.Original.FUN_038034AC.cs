/*
 * Runs a stretch of ARM Thumb code on the emulated CPU as a state machine. The local pc picks a
 * block, and each block updates the registers and flags in the RecompContext and charges cycles to
 * the Scheduler; it then either falls into the next if-block or jumps by setting pc and
 * continuing. The routine saves R4 to R6 and the link register on the emulated stack, takes a
 * structure pointer from R0 and reads the word at offset 4: 64, 65 and 66 each lead to their own
 * sequence of calls, and any other value goes straight to the epilogue. Every outgoing call is
 * bracketed by PushActiveCall and PopActiveCall and followed by an unwinding check, and a pending
 * resume can restart execution at any block but the entry. The epilogue pops the saved link value
 * and either leaves the loop, continues at a local branch target or hands the jump to the runtime.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using MemOps = NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reads words at offsets 4 and 8 of the structure passed in R0. Calls pass their
            /// return address in R14 with bit 0 set for Thumb state. R4, R5 and R6 are restored
            /// before a normal return, while R0 to R3 and the flags are left as the last block or
            /// callee set them.
            /// </summary>
            public static void FUN_038034AC(RecompContext ctx)
            {
                // Reported before any register, stack or cycle state is touched.
                Recomp.NoteEntry(0x038034acu);
                // Bit 0 of R14 carries the caller's instruction-set state, so it is cleared here;
                // the epilogue compares the popped address, also with bit 0 cleared, against this
                // value to detect a normal return. Example: R14 = 0x02001235 gives 0x02001234.
                uint returnAddress = ctx.R14 & 4294967294u;
                // Every block start in this function except the entry, so a pending resume can
                // re-enter after any call or at any branch target.
                ReadOnlySpan<uint> resumePoints =
                [
                    0x038034c0u, 0x038034c4u, 0x038034ceu, 0x038034d8u, 0x038034e0u, 0x038034e2u, 0x038034e8u,
                    0x038034eeu, 0x038034fcu, 0x03803506u, 0x03803508u, 0x0380350cu, 0x03803516u, 0x0380352au,
                    0x03803530u, 0x03803532u, 0x03803544u, 0x0380354cu, 0x03803554u, 0x03803558u, 0x03803570u,
                    0x0380357au, 0x03803580u, 0x03803598u, 0x038035a4u, 0x038035a8u, 0x038035aeu, 0x038035b8u,
                    0x038035bau, 0x038035c0u, 0x038035c8u, 0x038035d0u, 0x038035d2u, 0x038035d4u, 0x038035d8u,
                ];
                // Block starts that the epilogue's computed jump may land on and still be handled
                // inside this loop; other addresses inside the function's span throw instead.
                ReadOnlySpan<uint> branchTargets =
                [
                    0x038034c0u, 0x038034e0u, 0x038034e2u, 0x03803506u, 0x03803508u, 0x03803516u, 0x03803532u,
                    0x0380357au, 0x03803580u, 0x038035b8u, 0x038035bau, 0x038035c8u, 0x038035d0u, 0x038035d2u,
                    0x038035d4u, 0x038035d8u,
                ];
                uint pc = 0x038034acu;
                // Only when a resume is pending are the points offered; otherwise execution always
                // starts at the entry block.
                if (Recomp.HasPendingResume)
                {
                    foreach (uint point in resumePoints)
                    {
                        // Points are tried in table order and the first one TakePendingResume
                        // accepts becomes pc; if none accepts, pc stays at the entry address.
                        if (Recomp.TakePendingResume(point)) { pc = point; break; }
                    }
                }
                // Assigned only in the epilogue, which is the only place the loop is left by
                // break; the CPSR write after the loop takes the Thumb bit from it.
                uint target;
                // Each pass tests pc against the block addresses in ascending order. A block that
                // falls through sets pc to the next address, so the following if-block runs in the
                // same pass; a jump sets pc and restarts the pass with continue.
                while (true)
                {
                    if (pc == 0x038034acu)
                    {
                        // The block's cost is added before the event check, so a due event is
                        // handled with these cycles already counted.
                        Scheduler.Cycles += 12L;
                        Recomp.NoteBlock(ctx, 0x038034acu);
                        // Events run only once the accumulated cycles reach NextEvent; the same
                        // check appears in the shared block at 0x038034E0.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x038034acu); }
                        uint sp = ctx.R13;
                        // Pushes R4, R5, R6 and R14 as four words below SP, lowest address first,
                        // matching the epilogue, which reads R4 to R6 from SP and the saved R14
                        // from SP + 12.
                        uint frame = sp - 16u;
                        MemOps.Write32(frame, ctx.R4);
                        MemOps.Write32(frame + 4u, ctx.R5);
                        MemOps.Write32(frame + 8u, ctx.R6);
                        MemOps.Write32(frame + 12u, ctx.R14);
                        // Reduces the 12 cycles just charged by what CPUTiming.SequentialSaving
                        // reports for a four-word sequential store starting at frame.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4);
                        ctx.R13 = sp - 16u;
                        // R5 keeps the structure pointer because R0 is reused for call arguments
                        // and results; only the code-66 path overwrites it, after its last use
                        // there.
                        ctx.R5 = ctx.R0;
                        // The code at offset 4 stays in R1 up to the branch at 0x0380357A, which
                        // reads it from R1 again.
                        ctx.R1 = Loads.Word(ctx.R5 + 4u);
                        uint code = ctx.R1;
                        uint code64 = 64u;
                        // Compare in the manner of an ARM CMP: N and Z come from the difference, C
                        // is set when no borrow occurs, and V when the operands differ in sign and
                        // the result's sign differs from the first operand. Example: code 64 gives
                        // diff 0, so Z and C are set and N and V are clear.
                        uint diff64 = code - code64;
                        ctx.N = (int)diff64 < 0;
                        ctx.Z = diff64 == 0u;
                        ctx.C = code >= code64;
                        ctx.V = (int)((code ^ code64) & (code ^ diff64)) < 0;
                        // Code 64 falls into the block at 0x038034C0; any other code is tested for
                        // 65 and then 66.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 4L;
                        }
                        else
                        {
                            Scheduler.Cycles += 4L;
                            // Only Z is set by this compare, and only Z is read before the compare
                            // with 66 rewrites all four flags.
                            uint diff65 = ctx.R1 - 65u;
                            ctx.Z = diff65 == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += 4L;
                                pc = 0x03803532u;
                                continue;
                            }
                            Scheduler.Cycles += 4L;
                            uint other = ctx.R1;
                            uint code66 = 66u;
                            uint diff66 = other - code66;
                            ctx.N = (int)diff66 < 0;
                            ctx.Z = diff66 == 0u;
                            ctx.C = other >= code66;
                            ctx.V = (int)((other ^ code66) & (other ^ diff66)) < 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += 4L;
                                pc = 0x03803580u;
                                continue;
                            }
                            // A code other than 64, 65 or 66 goes straight to the epilogue with no
                            // call. Example: code 70 fails all three compares.
                            Scheduler.Cycles += 2L;
                            Scheduler.Cycles += 4L;
                            pc = 0x038035d8u;
                            continue;
                        }
                        pc = 0x038034c0u;
                    }
                    if (pc == 0x038034c0u)
                    {
                        Scheduler.Cycles += 4L;
                        Scheduler.Cycles += 4L;
                        // The return address is the next instruction, 0x038034C4, with bit 0 set
                        // for Thumb state; PushActiveCall records the same address without that
                        // bit.
                        ctx.R14 = 0x038034c5u;
                        Recomp.PushActiveCall(0x038034c4u);
                        Funcs.FUN_037FE740(ctx);
                        Recomp.PopActiveCall();
                        // If the callee left the runtime unwinding, execution goes on only when
                        // TryResumeAt accepts the address after the call; otherwise this function
                        // returns at once, without running its epilogue.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038034c4u)) return;
                        pc = 0x038034c4u;
                    }
                    if (pc == 0x038034c4u)
                    {
                        Scheduler.Cycles += 10L;
                        uint value = ctx.R0;
                        uint zero = 0u;
                        // Copies FUN_037FE740's result into R4 as an add of zero, which leaves C
                        // and V clear for any value; N and Z come from the move of 2 below
                        // instead.
                        uint sum = value + zero;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (zero ^ sum)) < 0;
                        ctx.R4 = sum;
                        // R6 keeps 2 for the code-64 path: it is passed again to FUN_03801A70 and
                        // later serves as the bit-1 mask on the word at offset 8.
                        ctx.R0 = 2u;
                        uint two = 2u;
                        ctx.N = (int)two < 0;
                        ctx.Z = two == 0u;
                        ctx.R6 = two;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x038034cfu;
                        Recomp.PushActiveCall(0x038034ceu);
                        Funcs.FUN_03801A5C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038034ceu)) return;
                        pc = 0x038034ceu;
                    }
                    if (pc == 0x038034ceu)
                    {
                        Scheduler.Cycles += 4L;
                        uint status = ctx.R0;
                        ctx.Z = status == 0u;
                        // A nonzero result from FUN_03801A5C continues at 0x038034E2; zero passes
                        // the saved R4 to FUN_037FE74C and ends with FUN_038019E8 given the low
                        // half of the code and R1 = 4.
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 4L;
                            pc = 0x038034e2u;
                            continue;
                        }
                        Scheduler.Cycles += 6L;
                        uint value = ctx.R4;
                        uint zero = 0u;
                        uint sum = value + zero;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (zero ^ sum)) < 0;
                        ctx.R0 = sum;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x038034d9u;
                        Recomp.PushActiveCall(0x038034d8u);
                        Funcs.FUN_037FE74C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038034d8u)) return;
                        pc = 0x038034d8u;
                    }
                    if (pc == 0x038034d8u)
                    {
                        Scheduler.Cycles += 10L;
                        ctx.R0 = Loads.Word(ctx.R5 + 4u);
                        ctx.R1 = 4u;
                        // Shifting left then right by 16 keeps only the low 16 bits, as a
                        // zero-extend; C ends clear because bit 15 of the left-shifted value is
                        // always zero. Example: 0x00010040 becomes 0x00400000, then 0x0040.
                        ctx.R0 = ctx.R0 << 16;
                        uint low = ctx.R0 >> 16;
                        ctx.N = (int)low < 0;
                        ctx.Z = low == 0u;
                        ctx.C = (ctx.R0 & 32768u) != 0u;
                        ctx.R0 = low;
                        pc = 0x038034e0u;
                    }
                    if (pc == 0x038034e0u)
                    {
                        Scheduler.Cycles += 2L;
                        Recomp.NoteBlock(ctx, 0x038034e0u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x038034e0u); }
                        Scheduler.Cycles += 4L;
                        // The zero-result branch of code 64 and the full code-65 sequence both
                        // meet here and jump to the shared call at 0x038035D4 with R0 and R1
                        // already set.
                        pc = 0x038035d4u;
                        continue;
                    }
                    if (pc == 0x038034e2u)
                    {
                        // Nonzero result: R6, still 2, is passed to FUN_03801A70, and then R4 is
                        // passed to FUN_037FE74C.
                        Scheduler.Cycles += 6L;
                        uint value = ctx.R6;
                        uint zero = 0u;
                        uint sum = value + zero;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (zero ^ sum)) < 0;
                        ctx.R0 = sum;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x038034e9u;
                        Recomp.PushActiveCall(0x038034e8u);
                        Funcs.FUN_03801A70(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038034e8u)) return;
                        pc = 0x038034e8u;
                    }
                    if (pc == 0x038034e8u)
                    {
                        Scheduler.Cycles += 6L;
                        uint value = ctx.R4;
                        uint zero = 0u;
                        uint sum = value + zero;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (zero ^ sum)) < 0;
                        ctx.R0 = sum;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x038034efu;
                        Recomp.PushActiveCall(0x038034eeu);
                        Funcs.FUN_037FE74C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038034eeu)) return;
                        pc = 0x038034eeu;
                    }
                    if (pc == 0x038034eeu)
                    {
                        Scheduler.Cycles += 12L;
                        ctx.R0 = Loads.Word(ctx.R5 + 8u);
                        ctx.R4 = 1u;
                        // Keeps only bit 0 of the word at offset 8, with R4 = 1 kept for the shift
                        // at 0x038034FC. Bit 0 set calls FUN_03803814; clear calls FUN_03803730.
                        ctx.R0 = ctx.R0 & ctx.R4;
                        uint lhs = ctx.R0;
                        uint rhs = 1u;
                        uint result = lhs - rhs;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 4L;
                            pc = 0x03803508u;
                            continue;
                        }
                        Scheduler.Cycles += 4L;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x038034fdu;
                        Recomp.PushActiveCall(0x038034fcu);
                        Funcs.FUN_03803814(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038034fcu)) return;
                        pc = 0x038034fcu;
                    }
                    if (pc == 0x038034fcu)
                    {
                        Scheduler.Cycles += 8L;
                        ctx.R1 = Loads.Word(ctx.R5 + 8u);
                        // If bit 1 of the offset-8 word is set (mask R6 = 2), bit 15 of the value
                        // FUN_03803814 returned is flipped, using R4 = 1 shifted left by 15.
                        // Example: 0x0123 becomes 0x8123.
                        uint masked = ctx.R1 & ctx.R6;
                        ctx.Z = masked == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 4L;
                        }
                        else
                        {
                            Scheduler.Cycles += 4L;
                            ctx.R1 = ctx.R4 << 15;
                            ctx.R0 = ctx.R0 ^ ctx.R1;
                        }
                        pc = 0x03803506u;
                    }
                    if (pc == 0x03803506u)
                    {
                        Scheduler.Cycles += 2L;
                        Scheduler.Cycles += 4L;
                        pc = 0x03803516u;
                        continue;
                    }
                    if (pc == 0x03803508u)
                    {
                        Scheduler.Cycles += 4L;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x0380350du;
                        Recomp.PushActiveCall(0x0380350cu);
                        Funcs.FUN_03803730(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380350cu)) return;
                        pc = 0x0380350cu;
                    }
                    if (pc == 0x0380350cu)
                    {
                        Scheduler.Cycles += 8L;
                        ctx.R1 = Loads.Word(ctx.R5 + 8u);
                        // Same bit-1 test as at 0x038034FC, but the flipped bit is bit 7, value
                        // 128. Example: 0x0041 becomes 0x00C1.
                        uint masked = ctx.R1 & ctx.R6;
                        ctx.Z = masked == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 4L;
                        }
                        else
                        {
                            Scheduler.Cycles += 4L;
                            ctx.R1 = 128u;
                            ctx.R0 = ctx.R0 ^ ctx.R1;
                        }
                        pc = 0x03803516u;
                    }
                    if (pc == 0x03803516u)
                    {
                        Scheduler.Cycles += 24L;
                        // R1 is loaded from a word stored at 0x038035E0, inside this function's
                        // span, and the low 16 bits of R0 are written to the address it holds.
                        ctx.R1 = Loads.Word(0x038035e0u);
                        MemOps.Write16(ctx.R1, (ushort)ctx.R0);
                        uint lhs = ctx.R1;
                        uint rhs = 4u;
                        // The pointer value itself is then stored as a word 4 bytes below that
                        // address; of the flags, only V is updated by this subtraction.
                        uint result = lhs - rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                        ctx.R0 = result;
                        MemOps.Write32(ctx.R0, ctx.R1);
                        // The low half of the code goes with R1 = 0 to FUN_038019E8, then R0 = 2
                        // goes to FUN_03801A80 before the epilogue.
                        ctx.R0 = Loads.Word(ctx.R5 + 4u);
                        ctx.R1 = 0u;
                        ctx.R0 = ctx.R0 << 16;
                        uint low = ctx.R0 >> 16;
                        ctx.N = (int)low < 0;
                        ctx.Z = low == 0u;
                        ctx.C = (ctx.R0 & 32768u) != 0u;
                        ctx.R0 = low;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x0380352bu;
                        Recomp.PushActiveCall(0x0380352au);
                        Funcs.FUN_038019E8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380352au)) return;
                        pc = 0x0380352au;
                    }
                    if (pc == 0x0380352au)
                    {
                        Scheduler.Cycles += 6L;
                        uint two = 2u;
                        ctx.N = (int)two < 0;
                        ctx.Z = two == 0u;
                        ctx.R0 = two;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x03803531u;
                        Recomp.PushActiveCall(0x03803530u);
                        Funcs.FUN_03801A80(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803530u)) return;
                        pc = 0x03803530u;
                    }
                    if (pc == 0x03803530u)
                    {
                        Scheduler.Cycles += 2L;
                        Scheduler.Cycles += 4L;
                        pc = 0x038035d8u;
                        continue;
                    }
                    if (pc == 0x03803532u)
                    {
                        Scheduler.Cycles += 12L;
                        // The code-65 and code-66 paths both load a base pointer from the word at
                        // 0x038035E4 and test and update the word at offset 32 of that structure.
                        ctx.R4 = Loads.Word(0x038035e4u);
                        ctx.R0 = Loads.Word(ctx.R4 + 32u);
                        uint lhs = ctx.R0;
                        uint rhs = 1u;
                        uint result = lhs - rhs;
                        ctx.Z = result == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                        // Only when the offset-32 word equals 1 does code 65 run its full
                        // sequence; any other value goes to 0x0380357A, which calls FUN_038019E8
                        // with the low half of the code and R1 = 3.
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 4L;
                            pc = 0x0380357au;
                            continue;
                        }
                        Scheduler.Cycles += 10L;
                        uint zero = 0u;
                        ctx.N = (int)zero < 0;
                        ctx.Z = zero == 0u;
                        ctx.R0 = zero;
                        // Clears the halfwords at offsets 58 and 56 before any call on this path.
                        MemOps.Write16(ctx.R4 + 58u, (ushort)ctx.R0);
                        MemOps.Write16(ctx.R4 + 56u, (ushort)ctx.R0);
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x03803545u;
                        Recomp.PushActiveCall(0x03803544u);
                        Funcs.FUN_037FE740(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803544u)) return;
                        pc = 0x03803544u;
                    }
                    if (pc == 0x03803544u)
                    {
                        Scheduler.Cycles += 8L;
                        uint value = ctx.R0;
                        uint zero = 0u;
                        uint sum = value + zero;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (zero ^ sum)) < 0;
                        // R6 keeps FUN_037FE740's result across the three calls below, so it can
                        // be passed to FUN_037FE74C at 0x03803558.
                        ctx.R6 = sum;
                        uint count = 64u;
                        ctx.N = (int)count < 0;
                        ctx.Z = count == 0u;
                        ctx.R0 = count;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x0380354du;
                        Recomp.PushActiveCall(0x0380354cu);
                        Funcs.FUN_037F82EC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380354cu)) return;
                        pc = 0x0380354cu;
                    }
                    if (pc == 0x0380354cu)
                    {
                        Scheduler.Cycles += 10L;
                        // FUN_038038E8 receives R0 = 64 and, in R1, the word loaded from
                        // 0x038035E8.
                        ctx.R1 = Loads.Word(0x038035e8u);
                        uint count = 64u;
                        ctx.N = (int)count < 0;
                        ctx.Z = count == 0u;
                        ctx.R0 = count;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x03803555u;
                        Recomp.PushActiveCall(0x03803554u);
                        Funcs.FUN_038038E8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803554u)) return;
                        pc = 0x03803554u;
                    }
                    if (pc == 0x03803554u)
                    {
                        Scheduler.Cycles += 4L;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x03803559u;
                        Recomp.PushActiveCall(0x03803558u);
                        Funcs.FUN_0380390C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803558u)) return;
                        pc = 0x03803558u;
                    }
                    if (pc == 0x03803558u)
                    {
                        Scheduler.Cycles += 30L;
                        // Copies the halfword at offset 52 to the address loaded from 0x038035EC,
                        // and writes the halfword at offset 54 ORed with 192 (bits 6 and 7) to the
                        // next halfword. Example: 0x0005 at offset 54 is written as 0x00C5.
                        ctx.R0 = Loads.Halfword(ctx.R4 + 52u);
                        ctx.R2 = Loads.Word(0x038035ecu);
                        MemOps.Write16(ctx.R2, (ushort)ctx.R0);
                        ctx.R1 = Loads.Halfword(ctx.R4 + 54u);
                        ctx.R0 = 192u;
                        ctx.R0 = ctx.R0 | ctx.R1;
                        MemOps.Write16(ctx.R2 + 2u, (ushort)ctx.R0);
                        ctx.R0 = 2u;
                        // Sets the offset-32 word to 2, so a later code-65 request with no other
                        // write to it in between takes the 0x0380357A branch.
                        MemOps.Write32(ctx.R4 + 32u, ctx.R0);
                        uint value = ctx.R6;
                        uint zero = 0u;
                        uint sum = value + zero;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (zero ^ sum)) < 0;
                        ctx.R0 = sum;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x03803571u;
                        Recomp.PushActiveCall(0x03803570u);
                        Funcs.FUN_037FE74C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803570u)) return;
                        pc = 0x03803570u;
                    }
                    if (pc == 0x03803570u)
                    {
                        Scheduler.Cycles += 12L;
                        ctx.R0 = Loads.Word(ctx.R5 + 4u);
                        ctx.R1 = 0u;
                        ctx.R0 = ctx.R0 << 16;
                        uint low = ctx.R0 >> 16;
                        ctx.N = (int)low < 0;
                        ctx.Z = low == 0u;
                        ctx.C = (ctx.R0 & 32768u) != 0u;
                        ctx.R0 = low;
                        Scheduler.Cycles += 4L;
                        pc = 0x038034e0u;
                        continue;
                    }
                    if (pc == 0x0380357au)
                    {
                        Scheduler.Cycles += 6L;
                        // R1 still holds the code read at entry, so R0 receives its low 16 bits,
                        // which is 65 on the path from 0x03803532.
                        ctx.R0 = ctx.R1 << 16;
                        uint low = ctx.R0 >> 16;
                        ctx.C = (ctx.R0 & 32768u) != 0u;
                        ctx.R0 = low;
                        Scheduler.Cycles += 4L;
                        pc = 0x038035d2u;
                        continue;
                    }
                    if (pc == 0x03803580u)
                    {
                        // Code 66 loads the same base pointer and reads its offset-32 word into
                        // R1, where it stays for the test at 0x038035C8.
                        Scheduler.Cycles += 14L;
                        ctx.R4 = Loads.Word(0x038035e4u);
                        ctx.R1 = Loads.Word(ctx.R4 + 32u);
                        // Unsigned range check: subtracting 3 and comparing with 1 leaves C set
                        // and Z clear only when the offset-32 word is outside 3 to 4. Example: 3
                        // gives 0 (C clear) and 4 gives 1 (Z set), while 2 wraps to 0xFFFFFFFF and
                        // 5 gives 2, and both of those branch.
                        ctx.R0 = ctx.R1 - 3u;
                        uint lhs = ctx.R0;
                        uint rhs = 1u;
                        uint result = lhs - rhs;
                        ctx.Z = result == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                        if (ctx.C && !ctx.Z)
                        {
                            Scheduler.Cycles += 4L;
                            pc = 0x038035c8u;
                            continue;
                        }
                        Scheduler.Cycles += 20L;
                        // Reads the halfword at the address loaded from 0x038035F0, ANDs it with
                        // the word loaded from 0x038035F4, and writes the low 16 bits back,
                        // clearing every bit the mask has clear.
                        ctx.R2 = Loads.Word(0x038035f0u);
                        ctx.R0 = Loads.Word(0x038035f4u);
                        ctx.R1 = Loads.Halfword(ctx.R2);
                        uint masked = ctx.R0 & ctx.R1;
                        ctx.N = (int)masked < 0;
                        ctx.Z = masked == 0u;
                        ctx.R0 = masked;
                        MemOps.Write16(ctx.R2, (ushort)ctx.R0);
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x03803599u;
                        Recomp.PushActiveCall(0x03803598u);
                        Funcs.FUN_037FE740(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803598u)) return;
                        pc = 0x03803598u;
                    }
                    if (pc == 0x03803598u)
                    {
                        Scheduler.Cycles += 12L;
                        uint value = ctx.R0;
                        uint zero = 0u;
                        uint sum = value + zero;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (zero ^ sum)) < 0;
                        // R5 takes FUN_037FE740's result, since the structure pointer is no longer
                        // needed here; the epilogue restores the caller's R5 from the stack.
                        ctx.R5 = sum;
                        // On this path FUN_038038E8 receives R0 = 64 and R1 = 0.
                        ctx.R0 = 64u;
                        ctx.R1 = 0u;
                        uint cleared = 0u;
                        ctx.N = (int)cleared < 0;
                        ctx.Z = cleared == 0u;
                        // R6 = 0 is read again at 0x038035BA as the R1 argument of FUN_038019E8.
                        ctx.R6 = cleared;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x038035a5u;
                        Recomp.PushActiveCall(0x038035a4u);
                        Funcs.FUN_038038E8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038035a4u)) return;
                        pc = 0x038035a4u;
                    }
                    if (pc == 0x038035a4u)
                    {
                        Scheduler.Cycles += 4L;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x038035a9u;
                        Recomp.PushActiveCall(0x038035a8u);
                        Funcs.FUN_03803948(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038035a8u)) return;
                        pc = 0x038035a8u;
                    }
                    if (pc == 0x038035a8u)
                    {
                        Scheduler.Cycles += 6L;
                        uint value = ctx.R5;
                        uint zero = 0u;
                        uint sum = value + zero;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (zero ^ sum)) < 0;
                        ctx.R0 = sum;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x038035afu;
                        Recomp.PushActiveCall(0x038035aeu);
                        Funcs.FUN_037FE74C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038035aeu)) return;
                        pc = 0x038035aeu;
                    }
                    if (pc == 0x038035aeu)
                    {
                        Scheduler.Cycles += 8L;
                        ctx.R0 = Loads.Word(ctx.R4 + 32u);
                        // The offset-32 word is read again after the calls: 3 selects R0 = 66 and
                        // any other value R0 = 81, as the first argument of FUN_038019E8.
                        uint diff = ctx.R0 - 3u;
                        ctx.Z = diff == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 4L;
                        }
                        else
                        {
                            Scheduler.Cycles += 4L;
                            ctx.R0 = 66u;
                            Scheduler.Cycles += 4L;
                            pc = 0x038035bau;
                            continue;
                        }
                        pc = 0x038035b8u;
                    }
                    if (pc == 0x038035b8u)
                    {
                        Scheduler.Cycles += 2L;
                        ctx.R0 = 81u;
                        pc = 0x038035bau;
                    }
                    if (pc == 0x038035bau)
                    {
                        Scheduler.Cycles += 6L;
                        uint value = ctx.R6;
                        uint zero = 0u;
                        uint sum = value + zero;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (zero ^ sum)) < 0;
                        ctx.R1 = sum;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x038035c1u;
                        Recomp.PushActiveCall(0x038035c0u);
                        Funcs.FUN_038019E8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038035c0u)) return;
                        pc = 0x038035c0u;
                    }
                    if (pc == 0x038035c0u)
                    {
                        Scheduler.Cycles += 10L;
                        ctx.R0 = Loads.Word(0x038035e4u);
                        uint zero = 0u;
                        ctx.N = (int)zero < 0;
                        ctx.Z = zero == 0u;
                        ctx.R1 = zero;
                        // Ends the code-66 sequence by writing 0 to the offset-32 word; 0 minus 3
                        // wraps to 0xFFFFFFFD, so a following code-66 request takes the 0x038035C8
                        // branch.
                        MemOps.Write32(ctx.R0 + 32u, ctx.R1);
                        Scheduler.Cycles += 4L;
                        pc = 0x038035d8u;
                        continue;
                    }
                    if (pc == 0x038035c8u)
                    {
                        Scheduler.Cycles += 4L;
                        // Picks R0 = 66 when the offset-32 value in R1 equals 3, and 81 otherwise;
                        // both continue to 0x038035D2 for FUN_038019E8 with R1 = 3, and the
                        // offset-32 word is not written on this route.
                        uint lhs = ctx.R1;
                        uint rhs = 3u;
                        uint result = lhs - rhs;
                        ctx.Z = result == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 4L;
                        }
                        else
                        {
                            Scheduler.Cycles += 4L;
                            ctx.R0 = 66u;
                            Scheduler.Cycles += 4L;
                            pc = 0x038035d2u;
                            continue;
                        }
                        pc = 0x038035d0u;
                    }
                    if (pc == 0x038035d0u)
                    {
                        Scheduler.Cycles += 2L;
                        ctx.R0 = 81u;
                        pc = 0x038035d2u;
                    }
                    if (pc == 0x038035d2u)
                    {
                        Scheduler.Cycles += 2L;
                        uint three = 3u;
                        ctx.N = (int)three < 0;
                        ctx.Z = three == 0u;
                        // Second argument for the shared call; blocks that jump straight to
                        // 0x038035D4 set R1 themselves.
                        ctx.R1 = three;
                        pc = 0x038035d4u;
                    }
                    if (pc == 0x038035d4u)
                    {
                        Scheduler.Cycles += 4L;
                        Scheduler.Cycles += 4L;
                        // The shared call returns into the epilogue at 0x038035D8, so every path
                        // through it ends the function.
                        ctx.R14 = 0x038035d9u;
                        Recomp.PushActiveCall(0x038035d8u);
                        Funcs.FUN_038019E8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038035d8u)) return;
                        pc = 0x038035d8u;
                    }
                    if (pc == 0x038035d8u)
                    {
                        Scheduler.Cycles += 10L;
                        // Pops R4, R5 and R6 from the three words pushed at entry, then the saved
                        // R14 into R3; SP ends 16 bytes higher, back at its value on entry.
                        uint sp = ctx.R13;
                        uint frame = sp;
                        ctx.R4 = MemOps.Read32(frame);
                        ctx.R5 = MemOps.Read32(frame + 4u);
                        ctx.R6 = MemOps.Read32(frame + 8u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 3);
                        ctx.R13 = sp + 12u;
                        uint top = ctx.R13;
                        ctx.R3 = MemOps.Read32(top);
                        ctx.R13 = top + 4u;
                        target = ctx.R3;
                        // The jump cost depends on the target address and on bit 0, which selects
                        // Thumb or ARM state.
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        uint aligned = target & ~1u;
                        // The usual case: the popped address matches the entry return address, so
                        // the loop ends and the CPSR write below takes the Thumb bit from target.
                        if (aligned == returnAddress) break;
                        if (branchTargets.Contains(aligned))
                        {
                            pc = aligned;
                            continue;
                        }
                        // A target inside this function's span, 0x038034AE to 0x038035DD, that is
                        // not a listed branch target throws; unsigned wraparound lets lower
                        // addresses pass. Example: 0x03803500 gives 0x52 and throws, while
                        // 0x02000000 wraps to a large value and goes on.
                        if (aligned - 0x038034aeu < 0x130u) throw Recomp.JumpError("FUN_038034AC", 0x038035dcu, target);
                        uint link = ctx.R14;
                        // Other targets run through IndirectJump, and TailJump then receives the
                        // R14 value read before that call together with the entry return address;
                        // the loop ends afterwards.
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, link, returnAddress);
                        break;
                    }
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address as it
                // stands after the loop. All other CPSR bits are kept.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (target & 1u) << 5, 0xFF);
            }
        }
    }
}
