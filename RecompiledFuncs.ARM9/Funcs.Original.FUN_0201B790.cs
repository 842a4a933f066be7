/*
 * Runs the routine at 0x0201B790 on the emulated register context, one switch case per
 * address-labelled block, and adds each block's fetch and jump cycles to Scheduler. It takes four
 * register arguments plus two caller stack words that act as shift counts. Each pass of its loop
 * rounds R4 and R5 down by those counts, adds products to a running total in R7, shrinks the
 * remaining sizes, and picks new shift counts from a byte-pair table at 0x020E2984 using
 * FUN_0200C6C0 results. Block 0x0201B808 adds the leftovers, returns the total in R0 and restores
 * the saved registers. Pending resumes and unwinding let a call enter or leave the loop part way
 * through.
 */
using RecompContext = LibRecomp.RecompContext;
using Shifter = LibRecomp.Shifter;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Addresses at which a suspended call of FUN_0201B790 may continue.
        private static readonly uint[] ResumePoints_0201B790 =
        {
            0x0201B7A6u, 0x0201B7E8u, 0x0201B7F4u, 0x0201B808u,
            0x0201B832u, 0x0201B83Au, 0x0201B840u, 0x0201B844u,
            0x0201B84Eu, 0x0201B854u, 0x0201B858u,
        };

        // func start: 0201B790
        public static void FUN_0201B790(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201B790u);
            // Captured before any block changes R14, with bit 0 cleared, so the exit block can
            // compare it with the popped return address, which is masked the same way.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // Default start; a pending resume may replace it just below.
            uint block = 0x0201B790u;

            if (Recomp.HasPendingResume)
            {
                foreach (uint resumePoint in ResumePoints_0201B790)
                {
                    // Only the first listed address that TakePendingResume accepts is used; if
                    // none is accepted, execution starts at the entry block.
                    if (Recomp.TakePendingResume(resumePoint))
                    {
                        block = resumePoint;
                        break;
                    }
                }
            }

            // Each case runs one block and sets block to the next one; break re-dispatches through
            // the switch, and only a return from the exit block or an unwinding call leaves the
            // function.
            while (true)
            {
                switch (block)
                {
                    case 0x0201B790u:
                    {
                        // entry: push {r3-r7, lr}
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B780u, 8, true) + CPUTiming.FetchCycles(0x0201B7A0u, 3, true);
                        Recomp.NoteBlock(ctx, 0x0201B790u);
                        // Pending scheduler events are handled here and at the loop head, so a
                        // long loop is still interrupted once per pass.
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x0201B790u);
                        }

                        uint stackTop = ctx.R13;
                        // Six 4-byte registers make a 24-byte frame below the incoming stack
                        // pointer, with R3 lowest and the link register highest.
                        uint frame = stackTop - 24u;
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 4u, ctx.R4);
                        Memory.Write32(frame + 8u, ctx.R5);
                        Memory.Write32(frame + 12u, ctx.R6);
                        Memory.Write32(frame + 16u, ctx.R7);
                        Memory.Write32(frame + 20u, ctx.R14);
                        // The stored registers cost fewer cycles than separate stores, so the
                        // saving is taken off the running count.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = stackTop - 24u;

                        // Eight more bytes reserve two locals: [sp] holds the count passed in R1,
                        // and [sp+4] holds the column index written at 0x0201B844. After both
                        // adjustments, the caller's two stack arguments sit at sp+32 (first shift
                        // count) and sp+36 (second shift count).
                        ctx.R13 = ctx.R13 - 8u;
                        // R6 keeps incoming R0 as a remaining size, compared each pass against R4
                        // rounded by the first shift count.
                        ctx.R6 = ctx.R0;
                        ctx.R0 = Loads.Word(ctx.R13 + 32u);
                        Memory.Write32(ctx.R13, ctx.R1);
                        Memory.Write32(ctx.R13 + 32u, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R13 + 36u);
                        ctx.R4 = ctx.R2;
                        // Adding zero only copies R3 into R5, so the carry test always yields
                        // false.
                        uint sum = ctx.R3 + 0u;
                        ctx.C = sum < ctx.R3;
                        ctx.R5 = sum;
                        Memory.Write32(ctx.R13 + 36u, ctx.R0);
                        // R7 is the running total that the exit block finishes and returns.
                        ctx.R7 = 0u;
                        block = 0x0201B7A6u;
                        break;
                    }

                    case 0x0201B7A6u:
                    {
                        // loop head
                        Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x0201B7A0u, 13, true) + CPUTiming.FetchCycles(0x0201B7C0u, 5, true);
                        Recomp.NoteBlock(ctx, 0x0201B7A6u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x0201B7A6u);
                        }

                        ctx.R1 = 0u;
                        ctx.R0 = Loads.Word(ctx.R13 + 32u);
                        ctx.R1 = ~ctx.R1;
                        // A mask with the low bits cleared: with a shift count of 3, ~0 << 3 is
                        // 0xFFFFFFF8, so R4 & R12 rounds R4 down to a multiple of 8 (20 becomes
                        // 16).
                        ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 255u);
                        ctx.R12 = ctx.R1;
                        ctx.R1 = 0u;
                        ctx.R1 = ~ctx.R1;
                        ctx.R3 = ctx.R1;
                        ctx.R0 = Loads.Word(ctx.R13 + 36u);
                        uint sum = ctx.R4 + 0u;
                        ctx.C = sum < ctx.R4;
                        ctx.R2 = sum;
                        // A second mask of the same kind, built from the second shift count and
                        // applied to R5 to give R1.
                        ctx.R3 = Shifter.LSL(ctx.R3, ctx.R0 & 255u);
                        ctx.R0 = ctx.R12;
                        ctx.R2 = ctx.R2 & ctx.R0;
                        ctx.R1 = ctx.R5;
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R1 = ctx.R1 & ctx.R3;

                        // cmp r1, r0
                        uint difference = ctx.R1 - ctx.R0;
                        ctx.Z = difference == 0u;
                        ctx.C = ctx.R1 >= ctx.R0;
                        // Carry set and zero clear is an unsigned higher test, so this branches
                        // when rounded R5 exceeds the count kept at [sp].
                        if (ctx.C && !ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B7F4u, true);
                            block = 0x0201B7F4u;
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B7C0u, 5, true);
                        ctx.R0 = ctx.R4;
                        // Rounded R5 fits within [sp], so its product with the full R4 is added to
                        // the total.
                        ctx.R0 = ctx.R1 * ctx.R0;
                        ctx.R7 = ctx.R7 + ctx.R0;

                        // cmp r2, r6
                        uint remainder = ctx.R2 - ctx.R6;
                        ctx.Z = remainder == 0u;
                        ctx.C = ctx.R2 >= ctx.R6;
                        // The same unsigned higher test, now checking whether rounded R4 exceeds
                        // R6.
                        if (ctx.C && !ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B7E8u, true);
                            block = 0x0201B7E8u;
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B7C0u, 6, true) + CPUTiming.FetchCycles(0x0201B7E0u, 4, true);
                        // Both rounded values fit. The rest of R5 times rounded R4 is added, then
                        // [sp], R6 and R4 shrink by the parts just counted. Example with both
                        // shift counts 3, R4 = 20, R5 = 13: R2 = 16 and R1 = 8, R7 gains 8*20 =
                        // 160, R5 becomes 5, R7 gains 5*16 = 80, and R4 becomes 4.
                        ctx.R5 = ctx.R5 - ctx.R1;
                        ctx.R0 = ctx.R2;
                        ctx.R0 = ctx.R5 * ctx.R0;
                        ctx.R7 = ctx.R7 + ctx.R0;
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R6 = ctx.R6 - ctx.R2;
                        ctx.R0 = ctx.R0 - ctx.R1;
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R4 = ctx.R4 - ctx.R2;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B832u, true);
                        block = 0x0201B832u;
                        break;
                    }

                    // Reached when rounded R4 exceeds R6: only the rounded-R5 strip was counted,
                    // so R4 takes its rounded value and both [sp] and R5 shrink by rounded R5.
                    case 0x0201B7E8u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B7E0u, 6, true);
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R4 = ctx.R2;
                        ctx.R0 = ctx.R0 - ctx.R1;
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R5 = ctx.R5 - ctx.R1;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B832u, true);
                        block = 0x0201B832u;
                        break;
                    }

                    case 0x0201B7F4u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B7E0u, 3, true);
                        // Reached when rounded R5 exceeds [sp]; R0 now holds the low-bit mask of
                        // the second shift count, which the exit block relies on.
                        ctx.R0 = ~ctx.R3;

                        // cmp r2, r6
                        uint difference = ctx.R2 - ctx.R6;
                        ctx.Z = difference == 0u;
                        ctx.C = ctx.R2 >= ctx.R6;
                        // If rounded R4 also exceeds R6, neither size fits and the loop ends;
                        // apart from unwinding, this is the only way out of the loop.
                        if (ctx.C && !ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B808u, true);
                            block = 0x0201B808u;
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B7E0u, 3, true) + CPUTiming.FetchCycles(0x0201B800u, 4, true);
                        // Otherwise the rounded-R5 by rounded-R4 product is added, R6 and R4
                        // shrink by rounded R4, and R5 becomes its rounded value.
                        ctx.R0 = ctx.R2;
                        ctx.R0 = ctx.R1 * ctx.R0;
                        ctx.R7 = ctx.R7 + ctx.R0;
                        ctx.R6 = ctx.R6 - ctx.R2;
                        ctx.R4 = ctx.R4 - ctx.R2;
                        ctx.R5 = ctx.R1;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B832u, true);
                        block = 0x0201B832u;
                        break;
                    }

                    case 0x0201B808u:
                    {
                        // final sum, then pop {r3-r7, pc}
                        Scheduler.Cycles += 3L + CPUTiming.FetchCycles(0x0201B800u, 12, true) + CPUTiming.FetchCycles(0x0201B820u, 9, true);
                        ctx.R1 = Loads.Word(ctx.R13);
                        ctx.R1 = ctx.R1 & ctx.R3;
                        // First term: the high part of [sp] under the second mask, times rounded
                        // R4.
                        ctx.R1 = ctx.R2 * ctx.R1;
                        ctx.R2 = ctx.R12;
                        ctx.R3 = ctx.R6;
                        ctx.R3 = ctx.R3 & ctx.R2;
                        ctx.R2 = Loads.Word(ctx.R13 + 36u);
                        uint total = ctx.R7 + ctx.R1;
                        ctx.C = total < ctx.R7;
                        ctx.R1 = total;
                        // Second term: R6's high part under the first mask, shifted left by the
                        // second shift count.
                        ctx.R3 = Shifter.LSL(ctx.R3, ctx.R2 & 255u);
                        ctx.R2 = Loads.Word(ctx.R13);
                        uint withRows = ctx.R1 + ctx.R3;
                        ctx.C = withRows < ctx.R1;
                        ctx.R1 = withRows;
                        // Third term: the low bits of [sp] under the mask left in R0 by block
                        // 0x0201B7F4, later shifted by the first shift count.
                        ctx.R2 = ctx.R2 & ctx.R0;
                        ctx.R0 = Loads.Word(ctx.R13 + 32u);
                        // The first shift count at sp+32 is read before these locals are released,
                        // since the pop that follows uses the stack pointer as its base.
                        ctx.R13 = ctx.R13 + 8u;
                        ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 255u);
                        ctx.R0 = ctx.R12;
                        ctx.R0 = ~ctx.R0;
                        ctx.R1 = ctx.R1 + ctx.R2;
                        ctx.R0 = ctx.R0 & ctx.R6;
                        // Final value is R7 plus the four terms; the flags come from this last
                        // addition only, with R6's low bits under the first mask as the final
                        // operand.
                        uint result = ctx.R1 + ctx.R0;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = result < ctx.R1;
                        ctx.V = (int)((ctx.R1 ^ result) & (ctx.R0 ^ result)) < 0;
                        ctx.R0 = result;

                        uint stack = ctx.R13;
                        ctx.R3 = Memory.Read32(stack);
                        ctx.R4 = Memory.Read32(stack + 4u);
                        ctx.R5 = Memory.Read32(stack + 8u);
                        ctx.R6 = Memory.Read32(stack + 12u);
                        ctx.R7 = Memory.Read32(stack + 16u);
                        uint poppedPc = Memory.Read32(stack + 20u);
                        // Restoring six words back to back is charged less than separate loads.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 6, false);
                        ctx.R13 = stack + 24u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc, (poppedPc & 1u) != 0u);

                        uint target = poppedPc & 0xFFFFFFFEu;
                        // A popped address that differs from the one captured at entry is followed
                        // as a jump; the block addresses listed below continue inside this switch.
                        if (target != returnAddress)
                        {
                            switch (target)
                            {
                                case 0x0201B7A6u:
                                case 0x0201B7E8u:
                                case 0x0201B7F4u:
                                case 0x0201B808u:
                                case 0x0201B832u:
                                case 0x0201B83Au:
                                case 0x0201B844u:
                                case 0x0201B84Eu:
                                case 0x0201B858u:
                                    block = target;
                                    continue;
                            }

                            // Unsigned wrap makes one comparison cover 0x0201B792 up to
                            // 0x0201B877. Any target in that span that is not a listed block
                            // throws, while an address below 0x0201B792 wraps to a large value and
                            // is treated as an outside jump.
                            if (target - 0x0201B792u < 230u)
                            {
                                throw Recomp.JumpError("FUN_0201B790", 0x0201B830u, poppedPc);
                            }

                            // The link register is read before IndirectJump runs, then passed to
                            // TailJump along with the address captured at entry.
                            uint link = ctx.R14;
                            Recomp.IndirectJump(ctx, poppedPc);
                            Recomp.TailJump(ctx, link, returnAddress);
                        }

                        // Bit 5 of CPSR takes bit 0 of the popped return address, and every
                        // other bit is kept.
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((poppedPc & 1u) << 5), 255);
                        // Only normal returns reach here, after the CPSR mode bit has been set
                        // from the popped address.
                        return;
                    }

                    case 0x0201B832u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B820u, 2, true);

                        // cmp r4, #8
                        uint difference = ctx.R4 - 8u;
                        ctx.N = (int)difference < 0;
                        ctx.V = (int)((ctx.R4 ^ 8u) & (ctx.R4 ^ difference)) < 0;
                        // After cmp with 8, N differing from V means signed less-than: an R4 below
                        // 8 gets its column index from the call, otherwise the index is fixed at
                        // 3.
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B83Au, true);
                            block = 0x0201B83Au;
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B820u, 2, true);
                        ctx.R0 = 3u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B844u, true);
                        block = 0x0201B844u;
                        break;
                    }

                    case 0x0201B83Au:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B820u, 3, true);
                        // Adding zero copies R4 into R0 as the call argument, so C and V always
                        // come out clear.
                        uint value = ctx.R4 + 0u;
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0u;
                        ctx.C = value < ctx.R4;
                        ctx.V = (int)((ctx.R4 ^ value) & (0u ^ value)) < 0;
                        ctx.R0 = value;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C6C0u, false);
                        // The link value has bit 0 set, the same convention the exit block reads
                        // from a popped return address.
                        ctx.R14 = 0x0201B841u;
                        Recomp.PushActiveCall(0x0201B840u);
                        Funcs.FUN_0200C6C0(ctx);
                        Recomp.PopActiveCall();
                        // While unwinding, control returns to the caller unless TryResumeAt
                        // accepts this address. 0x0201B840 is listed in ResumePoints_0201B790 so a resumed
                        // call can continue there.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B840u))
                        {
                            return;
                        }

                        // Normal completion continues where the call would have returned.
                        block = 0x0201B840u;
                        break;
                    }

                    case 0x0201B840u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B840u, 2, true);
                        ctx.R1 = 31u;
                        // Column index is 31 minus the callee's result, used as is by the table
                        // lookup.
                        ctx.R0 = ctx.R1 - ctx.R0;
                        block = 0x0201B844u;
                        break;
                    }

                    case 0x0201B844u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B840u, 3, true);
                        // Kept at [sp+4] because R0 is reused for the row index.
                        Memory.Write32(ctx.R13 + 4u, ctx.R0);

                        // cmp r5, #8
                        uint difference = ctx.R5 - 8u;
                        ctx.N = (int)difference < 0;
                        ctx.V = (int)((ctx.R5 ^ 8u) & (ctx.R5 ^ difference)) < 0;
                        // Same signed test on R5: below 8 calls the routine for the row index,
                        // otherwise the row is fixed at 3.
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B84Eu, true);
                            block = 0x0201B84Eu;
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B840u, 2, true);
                        ctx.R0 = 3u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B858u, true);
                        block = 0x0201B858u;
                        break;
                    }

                    case 0x0201B84Eu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B840u, 3, true);
                        uint value = ctx.R5 + 0u;
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0u;
                        ctx.C = value < ctx.R5;
                        ctx.V = (int)((ctx.R5 ^ value) & (0u ^ value)) < 0;
                        ctx.R0 = value;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C6C0u, false);
                        ctx.R14 = 0x0201B855u;
                        Recomp.PushActiveCall(0x0201B854u);
                        Funcs.FUN_0200C6C0(ctx);
                        Recomp.PopActiveCall();
                        // Same unwinding rule as the first call, with 0x0201B854 as the resume
                        // address.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B854u))
                        {
                            return;
                        }

                        block = 0x0201B854u;
                        break;
                    }

                    case 0x0201B854u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B840u, 2, true);
                        ctx.R1 = 31u;
                        // Row index is 31 minus the callee's result, matching the column
                        // computation.
                        ctx.R0 = ctx.R1 - ctx.R0;
                        block = 0x0201B858u;
                        break;
                    }

                    case 0x0201B858u:
                    {
                        // look up the size pair in the table and store it for the next pass
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B840u, 4, true) + CPUTiming.FetchCycles(0x0201B860u, 7, true);
                        // Rows are 8 bytes apart and each column adds 2 bytes, so row 3 with
                        // column 3 reads the pair at base + 24 + 6 = base + 30 and base + 31.
                        ctx.R1 = ctx.R0 << 3;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201B874u);
                        ctx.R0 = 0x020E2984u;
                        ctx.R0 = ctx.R0 + ctx.R1;
                        ctx.R1 = Loads.Word(ctx.R13 + 4u);
                        ctx.R2 = ctx.R1 << 1;
                        uint entry = ctx.R0 + ctx.R2;
                        ctx.C = entry < ctx.R0;
                        ctx.R1 = entry;
                        ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
                        // The two bytes overwrite the shift counts at sp+32 and sp+36, which the
                        // loop head reads on its next pass.
                        Memory.Write32(ctx.R13 + 32u, ctx.R0);
                        ctx.R0 = Memory.Read8(ctx.R1 + 1u);
                        Memory.Write32(ctx.R13 + 36u, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B7A6u, true);
                        block = 0x0201B7A6u;
                        break;
                    }
                }
            }
        }
    }
}
