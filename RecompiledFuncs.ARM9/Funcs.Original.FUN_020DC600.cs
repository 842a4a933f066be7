/*
 * Runs a Thumb routine for the ARM9 as a loop over block addresses, with guest registers and flags
 * held in ctx and guest memory reached through Memory and Loads. R0 is an object pointer and R1 a
 * record whose halfword at +4 must be at least 6; below that the routine returns 0 at once.
 * Otherwise FUN_01FF9A60 is called to fill a 6-byte header, and sometimes a 4-byte one, in the
 * stack frame. Bit fields of that header then drive a state word at [R4+0x10] through a jump table
 * indexed by the mode at [R4+0x18]. In state 3 the routine marks entries in a bitmap at R4+0x34,
 * counts them at +0x2C and searches for the next clear bit to store at +0x24. R0 returns the flag
 * at [sp+0x14], which is 0 or 1, while cycle charges, event checks and resume or unwind hooks stay
 * interleaved with the guest work.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Shifter = LibRecomp.Shifter;
using RecompContext = LibRecomp.RecompContext;


public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Block addresses where execution may restart after an interrupted call. At entry they are
        /// tried in array order, and the first one that TakePendingResume accepts becomes the
        /// starting block. Every entry is a case label of the switch below, including the return
        /// points just after each call (0x20DC632, 0x20DC64C, 0x20DC720, 0x20DC72E, 0x20DC782,
        /// 0x20DC7D6), so a suspended callee can carry on at its return address. The entry block
        /// 0x20DC600 is not in the list.
        /// </summary>
        private static readonly uint[] ResumePoints_020DC600 =
        {
            0x20DC626, 0x20DC632, 0x20DC64C, 0x20DC666, 0x20DC66A, 0x20DC670,
            0x20DC68C, 0x20DC698, 0x20DC69E, 0x20DC6BA, 0x20DC6D4, 0x20DC6DA,
            0x20DC6E0, 0x20DC6FC, 0x20DC700, 0x20DC720, 0x20DC72E, 0x20DC734,
            0x20DC736, 0x20DC778, 0x20DC782, 0x20DC794, 0x20DC7A8, 0x20DC7BE,
            0x20DC7CA, 0x20DC7D6, 0x20DC7DA, 0x20DC7E8, 0x20DC7FE, 0x20DC80E,
            0x20DC826, 0x20DC82E, 0x20DC83C, 0x20DC84C, 0x20DC84E, 0x20DC854,
        };

        /// <summary>
        /// Block addresses that a popped return address may name so that execution carries on
        /// inside this routine rather than leaving it; only the two epilogues consult the set. The
        /// call-return points 0x20DC632, 0x20DC64C, 0x20DC720, 0x20DC782 and 0x20DC7D6 are absent.
        /// A popped address equal to one of those therefore reaches the in-range check and throws
        /// JumpError instead of resuming.
        /// </summary>
        private static readonly HashSet<uint> ReturnTargets_020DC600 = new HashSet<uint>
        {
            0x20DC626, 0x20DC666, 0x20DC66A, 0x20DC670, 0x20DC68C, 0x20DC698,
            0x20DC69E, 0x20DC6BA, 0x20DC6D4, 0x20DC6DA, 0x20DC6E0, 0x20DC6FC,
            0x20DC700, 0x20DC72E, 0x20DC734, 0x20DC736, 0x20DC778, 0x20DC794,
            0x20DC7A8, 0x20DC7BE, 0x20DC7CA, 0x20DC7DA, 0x20DC7E8, 0x20DC7FE,
            0x20DC80E, 0x20DC826, 0x20DC82E, 0x20DC83C, 0x20DC84C, 0x20DC84E,
            0x20DC854,
        };

        /// <summary>
        /// Takes R0 as an object pointer and R1 as a record pointer, returns 0 or 1 in R0, and
        /// keeps R3 through R7 by saving them and restoring them in either epilogue. The value of
        /// R14 on entry decides whether an epilogue is a plain return or a jump to somewhere else.
        /// </summary>
        public static void FUN_020DC600(RecompContext ctx)
        {
            #region Func
            LibRecomp.ARM9.Recomp.NoteEntry(0x20DC600);
            // The link register's low bit is the Thumb flag. Clearing it lets the comparison with
            // the popped return address, which is masked the same way, ignore the instruction-set
            // mode.
            var returnAddress = ctx.R14 & ~1u;
            // With no pending resume, or when no resume point is accepted, execution starts at the
            // entry block.
            uint block = 0x20DC600;
            if (HasPendingResume)
            {
                // Each TakePendingResume call may consume the pending resume, so the loop stops at
                // the first point that accepts it.
                foreach (var point in ResumePoints_020DC600)
                {
                    if (TakePendingResume(point))
                    {
                        block = point;
                        break;
                    }
                }
            }
            // Each case runs one straight-line block, charges its cycles, sets block to its
            // successor and continues. The method leaves only through the two epilogue cases, an
            // unwinding check after a call, or a thrown jump or switch error.
            while (true)
            {
                switch (block)
                {
                    case 0x20DC600:
                    {
                        // Charges the fetch cost of the 16 instructions up to the first branch.
                        // Further blocks add their own FetchCycles and JumpCycles in the same way,
                        // so Scheduler.Cycles follows the guest instruction stream.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC600, 16, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20DC600);
                        // Pending scheduler events are serviced only at a few block starts: entry,
                        // 0x20DC698, 0x20DC7A8 and 0x20DC7BE. The last three are reached by
                        // branches that lead back to them.
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20DC600);
                        }
                        // Pushes R3, R4, R5, R6, R7 and LR as six ascending words at SP-0x18, with
                        // LR in the highest slot. SequentialSaving is then subtracted so that the
                        // multi-word store is charged as one sequential burst.
                        var temp_sp_0 = ctx.R13;
                        var pushBase = temp_sp_0 - 0x18u;
                        Memory.Write32(pushBase, ctx.R3);
                        Memory.Write32(pushBase + 0x4u, ctx.R4);
                        Memory.Write32(pushBase + 0x8u, ctx.R5);
                        Memory.Write32(pushBase + 0xCu, ctx.R6);
                        Memory.Write32(pushBase + 0x10u, ctx.R7);
                        Memory.Write32(pushBase + 0x14u, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushBase, 6, true);
                        ctx.R13 = temp_sp_0 - 0x18u;
                        // Reserves 0x28 bytes of locals. [sp] holds the record pointer, [sp+4] the
                        // mode 4 or 3, [sp+8] a bit mask, [sp+0xC] an 8-bit field, [sp+0x10] a bit
                        // flag, [sp+0x14] the result and [sp+0x18] a bitmap byte offset. Buffers
                        // sit at sp+0x1C (4 bytes) and sp+0x20 (6 bytes), and the saved registers
                        // start at sp+0x28.
                        ctx.R13 = ctx.R13 - 0x28u;
                        // R6 holds the object pointer until block 0x20DC794 reuses it as the
                        // constant 1; it is not read as the object after that point.
                        ctx.R6 = ctx.R0;
                        ctx.R0 = 0x0u;
                        // The result slot starts at 0. Only block 0x20DC698 stores 1 there, and
                        // both epilogues return whatever it holds.
                        Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
                        // R4 is reached by three loads: the word at object+0x20, then the word at
                        // +0xC of that, then the word at +0x24 of that. All later state fields
                        // (+0x4 through +0x34) are offsets from this R4.
                        ctx.R0 = Loads.Word(ctx.R6 + 0x20u);
                        Memory.Write32(ctx.R13, ctx.R1);
                        ctx.R0 = Loads.Word(ctx.R0 + 0xCu);
                        ctx.R4 = Loads.Word(ctx.R0 + 0x24u);
                        ctx.R0 = 0x0u;
                        // [sp+0x10] and [sp+0xC] are written again only on the 0x20DC670 path, so
                        // on the other header path they still read as 0 when 0x20DC6BA and
                        // 0x20DC82E use them.
                        Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
                        Memory.Write32(ctx.R13 + 0xCu, ctx.R0);
                        ctx.R0 = ctx.R1;
                        // An unsigned compare of the record's halfword at +4 with 6: C is set when
                        // it is 6 or more. For example, 5 takes the early exit with result 0, and
                        // 6 continues to 0x20DC626.
                        ctx.R0 = Loads.Halfword(ctx.R0 + 0x4u);
                        var cmp_lhs = ctx.R0;
                        var cmp_rhs = 0x6u;
                        var cmp_diff = cmp_lhs - cmp_rhs;
                        ctx.N = (int)cmp_diff < 0;
                        ctx.Z = cmp_diff == 0;
                        ctx.C = cmp_lhs >= cmp_rhs;
                        ctx.V = (int)((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_diff)) < 0;
                        if (ctx.C)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC626, true);
                            block = 0x20DC626;
                            continue;
                        }
                        // Early exit: R0 takes the still-zero result slot, the locals are dropped,
                        // and the six pushed words are read back in push order.
                        NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC620, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
                        ctx.R13 = ctx.R13 + 0x28u;
                        var temp_r13_0 = ctx.R13;
                        var popBase = temp_r13_0;
                        ctx.R3 = Memory.Read32(popBase);
                        ctx.R4 = Memory.Read32(popBase + 0x4u);
                        ctx.R5 = Memory.Read32(popBase + 0x8u);
                        ctx.R6 = Memory.Read32(popBase + 0xCu);
                        ctx.R7 = Memory.Read32(popBase + 0x10u);
                        var temp_26 = Memory.Read32(popBase + 0x14u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 6, false);
                        ctx.R13 = temp_r13_0 + 0x18u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_26, (temp_26 & 1) != 0);
                        // A plain return happens when the popped address, Thumb bit cleared,
                        // equals the entry R14. Any other value is dispatched as a jump.
                        if ((temp_26 & ~1u) != returnAddress)
                        {
                            // A popped address naming a block in ReturnTargets continues the loop
                            // at that block, keeping the current frame and registers.
                            if (ReturnTargets_020DC600.Contains(temp_26 & ~1u))
                            {
                                block = temp_26 & ~1u;
                                continue;
                            }
                            // The unsigned subtraction checks for an address inside this routine's
                            // code. 0x20DC602 gives 0 and 0x20DC863 gives 0x261, both below 0x262,
                            // so they throw; 0x20DC600 wraps to a huge value and does not.
                            if ((temp_26 & ~1u) - 0x20DC602u < 0x262u)
                            {
                                throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020DC600), 0x20DC624, temp_26);
                            }
                            // An address outside the routine is run through IndirectJump, and
                            // TailJump then receives the R14 captured just before it along with
                            // the entry return address.
                            var temp_lr = ctx.R14;
                            IndirectJump(ctx, temp_26);
                            TailJump(ctx, temp_lr, returnAddress);
                        }
                        // Bit 5 of CPSR is the Thumb state bit; it is replaced with bit 0 of the
                        // popped return address before leaving.
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (temp_26 & 1u) << 5, 0xFF);
                        return;
                    }
                    case 0x20DC626:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC620, 6, true);
                        // Adding 0 to R1 changes only C and V. The following load fetches the
                        // pointer stored in the record's first word, which is the source argument
                        // for the call below.
                        var temp_r1 = ctx.R1;
                        var temp_r0 = 0x0u;
                        var sum = temp_r1 + temp_r0;
                        ctx.C = sum < temp_r1;
                        ctx.V = (int)((temp_r1 ^ sum) & (temp_r0 ^ sum)) < 0;
                        ctx.R0 = sum;
                        ctx.R0 = Loads.Word(ctx.R0);
                        // Call arguments: R0 is the pointer from the record's first word, R1 is
                        // the 6-byte buffer at sp+0x20 and R2 is 6. N and Z come from the 6, as
                        // for a flag-setting move.
                        ctx.R1 = ctx.R13 + 0x20u;
                        var temp_r2 = 0x6u;
                        ctx.N = ((int)temp_r2) < 0;
                        ctx.Z = temp_r2 == 0;
                        ctx.R2 = temp_r2;
                        NTRModern.ARM9.Scheduler.Cycles += 0x2;
                        // R14 receives the return address with bit 0 set, marking a Thumb return
                        // to 0x20DC632.
                        ctx.R14 = 0x20DC633;
                        // PushActiveCall and PopActiveCall bracket the callee with its return
                        // point. If the callee left an unwind in progress, the routine continues
                        // at 0x20DC632 only when TryResumeAt accepts it; otherwise it returns at
                        // once with the stack frame still allocated.
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x20DC632);
                        Funcs.FUN_01FF9A60(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20DC632)) { return; }
                        block = 0x20DC632;
                        continue;
                    }
                    case 0x20DC632:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC620, 5, true);
                        // R5 = sp+0x1C, so R5+4 is the first halfword of the 6-byte header.
                        // Shifting left 31 and back right 31 isolates its bit 0, which chooses the
                        // path: 0 goes to 0x20DC670, 1 reads a further 4 bytes.
                        ctx.R5 = ctx.R13 + 0x1Cu;
                        ctx.R0 = Loads.Halfword(ctx.R5 + 0x4u);
                        ctx.R1 = ctx.R0 << 31;
                        var temp_r1_1 = ctx.R1 >> 31;
                        ctx.Z = temp_r1_1 == 0;
                        ctx.C = (ctx.R1 & 0x40000000u) != 0;
                        ctx.R1 = temp_r1_1;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC670, true);
                            block = 0x20DC670;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC620, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC640, 6, true);
                        // [sp+4] is preset to 4 as the mode this path stores unless 0x20DC666
                        // overwrites it with 3. The call repeats the same source pointer with R1 =
                        // sp+0x1C and R2 = 4.
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R2 = 0x4u;
                        ctx.R0 = Loads.Word(ctx.R0);
                        Memory.Write32(ctx.R13 + 0x4u, ctx.R2);
                        ctx.R1 = ctx.R13 + 0x1Cu;
                        var temp_r2_1 = 0x4u;
                        ctx.N = ((int)temp_r2_1) < 0;
                        ctx.Z = temp_r2_1 == 0;
                        ctx.R2 = temp_r2_1;
                        NTRModern.ARM9.Scheduler.Cycles += 0x2;
                        ctx.R14 = 0x20DC64D;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x20DC64C);
                        Funcs.FUN_01FF9A60(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20DC64C)) { return; }
                        block = 0x20DC64C;
                        continue;
                    }
                    case 0x20DC64C:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC640, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC660, 1, true);
                        // Decodes the 4-byte buffer. R7 gets bits 1 to 15 of the halfword at
                        // sp+0x1C, R5 gets bits 1 to 15 of the halfword at sp+0x1E, and R1 gets
                        // bit 0 of sp+0x1E. For example, 0xFFFF at sp+0x1C gives R7 = 0x7FFF, and
                        // 0x0025 at sp+0x1E gives R5 = 0x12 and R1 = 1.
                        ctx.R0 = Loads.Halfword(ctx.R5 + 0x2u);
                        ctx.R2 = Loads.Halfword(ctx.R5);
                        ctx.R1 = ctx.R0 << 31;
                        ctx.R0 = ctx.R0 << 16;
                        ctx.R2 = ctx.R2 << 16;
                        ctx.R5 = ctx.R0 >> 17;
                        // The 0x7FFF compared below is charged as a literal read from 0x20DC85C.
                        // The same charge appears wherever 0x7FFF is loaded.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20DC85C);
                        ctx.R0 = 0x7FFFu;
                        ctx.R7 = ctx.R2 >> 17;
                        ctx.R1 = ctx.R1 >> 31;
                        // The mode stays 4 only when both R7 and R5 equal 0x7FFF. If either
                        // differs, control passes through 0x20DC666, which sets it to 3.
                        var diff_r7 = ctx.R7 - ctx.R0;
                        ctx.Z = diff_r7 == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC666, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC660, 2, true);
                            var diff_r5 = ctx.R5 - ctx.R0;
                            ctx.Z = diff_r5 == 0;
                            if (ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC66A, true);
                                block = 0x20DC66A;
                                continue;
                            }
                        }
                        block = 0x20DC666;
                        continue;
                    }
                    case 0x20DC666:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC660, 2, true);
                        ctx.R0 = 0x3u;
                        Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
                        block = 0x20DC66A;
                        continue;
                    }
                    case 0x20DC66A:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC660, 3, true);
                        // The chosen mode, 4 or 3, becomes [R4+0x18], the index used by the jump
                        // table at 0x20DC69E.
                        ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
                        Memory.Write32(ctx.R4 + 0x18u, ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC68C, true);
                        block = 0x20DC68C;
                        continue;
                    }
                    case 0x20DC670:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC660, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC680, 6, true);
                        // On this path R0 still holds the header halfword from 0x20DC632. Bits 3
                        // to 7 become the mode: for 0x12AE, (0x12AE << 24) >> 27 = 21.
                        ctx.R0 = ctx.R0 << 24;
                        ctx.R0 = ctx.R0 >> 27;
                        Memory.Write32(ctx.R4 + 0x18u, ctx.R0);
                        // Reloads the header halfword and takes the next two halfwords of the
                        // 6-byte buffer as R7 (sp+0x22) and R5 (sp+0x24).
                        ctx.R0 = Loads.Halfword(ctx.R5 + 0x4u);
                        ctx.R7 = Loads.Halfword(ctx.R5 + 0x6u);
                        ctx.R5 = Loads.Halfword(ctx.R5 + 0x8u);
                        // Bit 1 of the header becomes the flag at [sp+0x10]. For 0x12AE that is 1.
                        ctx.R1 = ctx.R0 << 30;
                        ctx.R1 = ctx.R1 >> 31;
                        Memory.Write32(ctx.R13 + 0x10u, ctx.R1);
                        // Bits 8 to 15 go to [sp+0xC] and bit 2 is left in R1 for the comparison
                        // at 0x20DC68C. For 0x12AE these are 0x12 and 1.
                        ctx.R1 = ctx.R0 << 29;
                        ctx.R0 = ctx.R0 << 16;
                        ctx.R0 = ctx.R0 >> 24;
                        ctx.R1 = ctx.R1 >> 31;
                        Memory.Write32(ctx.R13 + 0xCu, ctx.R0);
                        block = 0x20DC68C;
                        continue;
                    }
                    case 0x20DC68C:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC680, 3, true);
                        // The header bit in R1 is compared with [R4+0x14]. If they match, the mode
                        // switch runs; if not, the result becomes 1 only when the state [R4+0x10]
                        // is 4, and every other case reaches the exit with result 0.
                        ctx.R0 = Loads.Word(ctx.R4 + 0x14u);
                        var diff_r1 = ctx.R1 - ctx.R0;
                        ctx.Z = diff_r1 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC69E, true);
                            block = 0x20DC69E;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC680, 3, true);
                        ctx.R0 = Loads.Word(ctx.R4 + 0x10u);
                        var diff_r0 = ctx.R0 - 0x4u;
                        ctx.Z = diff_r0 == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC734, true);
                            block = 0x20DC734;
                            continue;
                        }
                        block = 0x20DC698;
                        continue;
                    }
                    case 0x20DC698:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC680, 3, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20DC698);
                        // Checked for events because 0x20DC826 branches back here.
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20DC698);
                        }
                        // Sets the result to 1. 0x20DC83C then toggles [R4+0x14] and resets the
                        // state to 1 before returning.
                        ctx.R0 = 0x1u;
                        Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC83C, true);
                        block = 0x20DC83C;
                        continue;
                    }
                    case 0x20DC69E:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC680, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC6A0, 2, true);
                        // An unsigned test: a mode above 4 skips the table and goes to the exit
                        // path, so only modes 0 through 4 index it.
                        ctx.R0 = Loads.Word(ctx.R4 + 0x18u);
                        var cmp_lhs = ctx.R0;
                        var cmp_rhs = 0x4u;
                        var cmp_diff = cmp_lhs - cmp_rhs;
                        ctx.Z = cmp_diff == 0;
                        ctx.C = cmp_lhs >= cmp_rhs;
                        if (ctx.C && !ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC734, true);
                            block = 0x20DC734;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC6A0, 6, true);
                        // The table entry is the halfword at 0x20DC6B0 + 2*mode. It is
                        // sign-extended and added to 0x20DC6B2 to give the target. For mode 2, the
                        // halfword at 0x20DC6B4 is read.
                        ctx.R0 = ctx.R0 + ctx.R0;
                        ctx.R0 = ctx.R0 + 0x20DC6AAu;
                        ctx.R0 = Loads.Halfword(ctx.R0 + 0x6u);
                        ctx.R0 = ctx.R0 << 16;
                        ctx.R0 = (uint)((int)ctx.R0 >> 16);
                        var tmp_pc = 0x20DC6B2u + ctx.R0;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_pc, true);
                        var caseTarget = tmp_pc & ~1u;
                        // Only these five block addresses are accepted as table targets. Any other
                        // computed address throws SwitchError, giving the table-branch address and
                        // the raw target.
                        if (caseTarget == 0x20DC6BA || caseTarget == 0x20DC6E0 || caseTarget == 0x20DC80E
                            || caseTarget == 0x20DC82E || caseTarget == 0x20DC83C)
                        {
                            block = caseTarget;
                            continue;
                        }
                        throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020DC600", 0x20DC6AE, tmp_pc);
                    }
                    case 0x20DC6BA:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC6A0, 3, true);
                        // This mode's handler acts only in state 2; any other state leaves without
                        // changes.
                        ctx.R0 = Loads.Word(ctx.R4 + 0x10u);
                        var diff_state = ctx.R0 - 0x2u;
                        ctx.Z = diff_state == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC734, true);
                            block = 0x20DC734;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC6C0, 7, true);
                        // Copies the decoded values into the object: R7 to [R6+8], the 8-bit field
                        // to the halfword at [R6+0x1C] and R5 to [R6+0x14]. On the 4-byte path the
                        // 8-bit field is still the 0 written at entry.
                        Memory.Write32(ctx.R6 + 0x8u, ctx.R7);
                        ctx.R0 = Loads.Word(ctx.R13 + 0xCu);
                        Memory.Write16(ctx.R6 + 0x1Cu, (ushort)ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R6 + 0x4u);
                        Memory.Write32(ctx.R6 + 0x14u, ctx.R5);
                        // Goes to 0x20DC6D4 (state 1) when [R6+4] > R7 or R5 > [R6+0x18], both
                        // unsigned. Otherwise it goes to 0x20DC6DA, which tests the flag at
                        // [sp+0x10].
                        var cmp_lhs = ctx.R0;
                        var cmp_rhs = ctx.R7;
                        var cmp_diff = cmp_lhs - cmp_rhs;
                        ctx.Z = cmp_diff == 0;
                        ctx.C = cmp_lhs >= cmp_rhs;
                        if (ctx.C && !ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC6D4, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC6C0, 3, true);
                            ctx.R0 = Loads.Word(ctx.R6 + 0x18u);
                            var cmp_lhs_1 = ctx.R5;
                            var cmp_rhs_1 = ctx.R0;
                            var cmp_diff_1 = cmp_lhs_1 - cmp_rhs_1;
                            ctx.Z = cmp_diff_1 == 0;
                            ctx.C = cmp_lhs_1 >= cmp_rhs_1;
                            if (!ctx.C || ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC6DA, true);
                                block = 0x20DC6DA;
                                continue;
                            }
                        }
                        block = 0x20DC6D4;
                        continue;
                    }
                    case 0x20DC6D4:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC6C0, 3, true);
                        ctx.R0 = 0x1u;
                        // Setting state 1 here means that 0x20DC6E0, which follows, finds the
                        // state is not 2 and goes straight to the mode check at 0x20DC72E.
                        Memory.Write32(ctx.R4 + 0x10u, ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC6E0, true);
                        block = 0x20DC6E0;
                        continue;
                    }
                    case 0x20DC6DA:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC6C0, 3, true);
                        // A zero flag at [sp+0x10] ends the mode handling. A set flag lets
                        // 0x20DC6E0 run.
                        ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
                        var flag = ctx.R0;
                        ctx.Z = flag == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC734, true);
                            block = 0x20DC734;
                            continue;
                        }
                        block = 0x20DC6E0;
                        continue;
                    }
                    case 0x20DC6E0:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC6E0, 3, true);
                        // The setup below runs only in state 2 and moves the state to 3 first.
                        ctx.R0 = Loads.Word(ctx.R4 + 0x10u);
                        var diff_state = ctx.R0 - 0x2u;
                        ctx.Z = diff_state == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC72E, true);
                            block = 0x20DC72E;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC6E0, 7, true);
                        ctx.R0 = 0x3u;
                        Memory.Write32(ctx.R4 + 0x10u, ctx.R0);
                        // The record's halfword at +4 is compared with [R4+8] to decide the order.
                        // If they are equal, [R4+0x1C] gets [R4+4] and R0 gets [R4+8]; otherwise
                        // [R4+0x1C] gets [R4+8] (via 0x20DC6FC) and R0 gets [R4+4].
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R1 = Loads.Word(ctx.R4 + 0x8u);
                        ctx.R0 = Loads.Halfword(ctx.R0 + 0x4u);
                        var diff_len = ctx.R0 - ctx.R1;
                        ctx.Z = diff_len == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC6FC, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC6E0, 4, true);
                            ctx.R0 = Loads.Word(ctx.R4 + 0x4u);
                            Memory.Write32(ctx.R4 + 0x1Cu, ctx.R0);
                            ctx.R0 = Loads.Word(ctx.R4 + 0x8u);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC700, true);
                            block = 0x20DC700;
                            continue;
                        }
                        block = 0x20DC6FC;
                        continue;
                    }
                    case 0x20DC6FC:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC6E0, 2, true);
                        Memory.Write32(ctx.R4 + 0x1Cu, ctx.R1);
                        ctx.R0 = Loads.Word(ctx.R4 + 0x4u);
                        block = 0x20DC700;
                        continue;
                    }
                    case 0x20DC700:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC700, 16, true);
                        // R0 becomes [R4+0x20], and both [R4+0x1C] and [R4+0x20] are reduced by 4.
                        // The counters at +0x24, +0x28 and +0x2C are cleared before the bitmap is
                        // rebuilt.
                        Memory.Write32(ctx.R4 + 0x20u, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R4 + 0x1Cu);
                        ctx.R0 = ctx.R0 - 0x4u;
                        Memory.Write32(ctx.R4 + 0x1Cu, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R4 + 0x20u);
                        ctx.R1 = ctx.R0 - 0x4u;
                        Memory.Write32(ctx.R4 + 0x20u, ctx.R1);
                        ctx.R0 = 0x0u;
                        Memory.Write32(ctx.R4 + 0x24u, ctx.R0);
                        Memory.Write32(ctx.R4 + 0x28u, ctx.R0);
                        Memory.Write32(ctx.R4 + 0x2Cu, ctx.R0);
                        // FUN_020187F4 receives R0 = [R6+0x14] + [R4+0x20] - 1 and R1 = [R4+0x20].
                        // With 100 and 16, it gets R0 = 115 and R1 = 16. The flag-setting
                        // subtraction leaves R0 as the plain difference.
                        ctx.R0 = Loads.Word(ctx.R6 + 0x14u);
                        ctx.R0 = ctx.R0 + ctx.R1;
                        var temp_r0_16 = ctx.R0;
                        var imm_1 = 0x1u;
                        var sub_result = temp_r0_16 - imm_1;
                        ctx.N = ((int)sub_result) < 0;
                        ctx.Z = sub_result == 0;
                        ctx.C = temp_r0_16 >= imm_1;
                        ctx.V = (int)((temp_r0_16 ^ imm_1) & (temp_r0_16 ^ sub_result)) < 0;
                        ctx.R0 = sub_result;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20187F4, false);
                        ctx.R14 = 0x20DC721;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x20DC720);
                        Funcs.FUN_020187F4(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20DC720)) { return; }
                        block = 0x20DC720;
                        continue;
                    }
                    case 0x20DC720:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC720, 7, true);
                        ctx.R1 = ctx.R4;
                        // The value FUN_020187F4 returns becomes [R4+0x30], the limit checked
                        // against the marked count at 0x20DC794 and against candidate indices at
                        // 0x20DC7DA.
                        Memory.Write32(ctx.R4 + 0x30u, ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20DC860);
                        // FUN_01FF97D0 is called with R0 = 0, R1 = R4+0x34 (the start of the
                        // bitmap used from 0x20DC736 onward) and R2 = 0x1004.
                        ctx.R2 = 0x1004u;
                        ctx.R0 = 0x0u;
                        var temp_r1_4 = ctx.R1;
                        var imm_13 = 0x34u;
                        var sum = temp_r1_4 + imm_13;
                        ctx.N = ((int)sum) < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < temp_r1_4;
                        ctx.V = (int)((temp_r1_4 ^ sum) & (imm_13 ^ sum)) < 0;
                        ctx.R1 = sum;
                        NTRModern.ARM9.Scheduler.Cycles += 0x2;
                        ctx.R14 = 0x20DC72F;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x20DC72E);
                        Funcs.FUN_01FF97D0(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20DC72E)) { return; }
                        block = 0x20DC72E;
                        continue;
                    }
                    case 0x20DC72E:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC720, 3, true);
                        // Only mode 3 moves on to bitmap marking. Every other mode reaching this
                        // point ends through 0x20DC734.
                        ctx.R0 = Loads.Word(ctx.R4 + 0x18u);
                        var diff_mode = ctx.R0 - 0x3u;
                        ctx.Z = diff_mode == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC736, true);
                            block = 0x20DC736;
                            continue;
                        }
                        block = 0x20DC734;
                        continue;
                    }
                    case 0x20DC734:
                    {
                        // A shared exit that charges one instruction and jumps to 0x20DC83C with
                        // no stores.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC720, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC83C, true);
                        block = 0x20DC83C;
                        continue;
                    }
                    case 0x20DC736:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC720, 3, true);
                        // Marking requires state 3; otherwise control goes straight to the result
                        // check.
                        ctx.R0 = Loads.Word(ctx.R4 + 0x10u);
                        var diff_state = ctx.R0 - 0x3u;
                        ctx.Z = diff_state == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC83C, true);
                            block = 0x20DC83C;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC720, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC740, 2, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20DC85C);
                        ctx.R0 = 0x7FFFu;
                        // R7 is recorded in [R4+0x28] before R7 is reused as the bitmap base
                        // pointer.
                        Memory.Write32(ctx.R4 + 0x28u, ctx.R7);
                        // An index R5 of 0x7FFF skips marking and goes straight to the count
                        // check.
                        var diff_r5 = ctx.R5 - ctx.R0;
                        ctx.Z = diff_r5 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC794, true);
                            block = 0x20DC794;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC740, 14, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC760, 2, true);
                        // Splits index R5 into a byte offset of its 32-bit bitmap word, (R5 >> 5)
                        // << 2, and a mask, 1 << (R5 & 31). For R5 = 37 these are offset 4 and
                        // mask 0x20. Both are saved in the frame because the call below overwrites
                        // registers.
                        ctx.R0 = ctx.R5 >> 5;
                        ctx.R0 = ctx.R0 << 2;
                        Memory.Write32(ctx.R13 + 0x18u, ctx.R0);
                        ctx.R0 = 0x1Fu;
                        var temp_r5 = ctx.R5;
                        var temp_r1_6 = 0x0u;
                        var sum = temp_r5 + temp_r1_6;
                        ctx.C = sum < temp_r5;
                        ctx.R1 = sum;
                        ctx.R1 = ctx.R1 & ctx.R0;
                        ctx.R0 = 0x1u;
                        ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 0xFFu);
                        ctx.R7 = ctx.R4;
                        Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
                        // If the bit is already set, the entry was marked earlier, so the call and
                        // the count increment are skipped.
                        ctx.R0 = Loads.Word(ctx.R13 + 0x18u);
                        ctx.R7 = ctx.R7 + 0x34u;
                        ctx.R1 = Loads.Word(ctx.R7 + ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R13 + 0x8u);
                        var masked = ctx.R0 & ctx.R1;
                        ctx.Z = masked == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC794, true);
                            block = 0x20DC794;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC760, 9, true);
                        // R1 = R5 * [R4+0x20] and R3 = [R6+0x14] - R1, and R2 is cut down to R3
                        // when larger. With a chunk of 16, a total of 100 and R5 = 6, R1 = 96, R3
                        // = 4 and R2 = 4.
                        ctx.R2 = Loads.Word(ctx.R4 + 0x20u);
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R1 = ctx.R2;
                        ctx.R3 = Loads.Word(ctx.R6 + 0x14u);
                        var product = ctx.R5 * ctx.R1;
                        ctx.R1 = product;
                        ctx.R3 = ctx.R3 - ctx.R1;
                        // R0 is the pointer held in the record's first word, the same source used
                        // by the earlier calls to FUN_01FF9A60.
                        ctx.R0 = Loads.Word(ctx.R0);
                        var temp_r2_5 = ctx.R2;
                        var temp_r3_1 = ctx.R3;
                        var cmp_diff = temp_r2_5 - temp_r3_1;
                        ctx.Z = cmp_diff == 0;
                        ctx.C = temp_r2_5 >= temp_r3_1;
                        if (!ctx.C || ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC778, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC760, 1, true);
                            ctx.R2 = ctx.R3;
                        }
                        block = 0x20DC778;
                        continue;
                    }
                    case 0x20DC778:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC760, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC780, 1, true);
                        // FUN_01FF9A60 receives R0 = that pointer + 4, R1 = [R6+0x10] + R5 * chunk
                        // and R2 = the clamped length from 0x20DC736.
                        ctx.R3 = Loads.Word(ctx.R6 + 0x10u);
                        ctx.R0 = ctx.R0 + 0x4u;
                        var temp_r3_2 = ctx.R3;
                        var temp_r1_9 = ctx.R1;
                        var sum = temp_r3_2 + temp_r1_9;
                        ctx.N = ((int)sum) < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < temp_r3_2;
                        ctx.V = (int)((temp_r3_2 ^ sum) & (temp_r1_9 ^ sum)) < 0;
                        ctx.R1 = sum;
                        NTRModern.ARM9.Scheduler.Cycles += 0x2;
                        ctx.R14 = 0x20DC783;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x20DC782);
                        Funcs.FUN_01FF9A60(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20DC782)) { return; }
                        block = 0x20DC782;
                        continue;
                    }
                    case 0x20DC782:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC780, 9, true);
                        // The offset and mask are reloaded from the frame because the call
                        // overwrote R0 and R1. The bit is ORed into the word at R7 + offset and
                        // the count at [R4+0x2C] rises by one.
                        ctx.R0 = Loads.Word(ctx.R13 + 0x18u);
                        ctx.R1 = Loads.Word(ctx.R7 + ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R13 + 0x8u);
                        ctx.R1 = ctx.R1 | ctx.R0;
                        ctx.R0 = Loads.Word(ctx.R13 + 0x18u);
                        Memory.Write32(ctx.R7 + ctx.R0, ctx.R1);
                        ctx.R0 = Loads.Word(ctx.R4 + 0x2Cu);
                        ctx.R0 = ctx.R0 + 0x1u;
                        Memory.Write32(ctx.R4 + 0x2Cu, ctx.R0);
                        block = 0x20DC794;
                        continue;
                    }
                    case 0x20DC794:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC780, 4, true);
                        // Once the count at [R4+0x2C] reaches the limit at [R4+0x30] (unsigned),
                        // control goes to 0x20DC7FE; otherwise the search for the next clear bit
                        // starts.
                        ctx.R1 = Loads.Word(ctx.R4 + 0x2Cu);
                        ctx.R0 = Loads.Word(ctx.R4 + 0x30u);
                        var temp_r1_10 = ctx.R1;
                        var temp_r0_25 = ctx.R0;
                        ctx.C = temp_r1_10 >= temp_r0_25;
                        if (ctx.C)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC7FE, true);
                            block = 0x20DC7FE;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC780, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC7A0, 4, true);
                        // The search starts after index [R4+0x24]: R5 is its word number, R1 its
                        // bit number, R7 = 0 serves as the wrap-around value and R6 = 1 as the
                        // mask seed. R6 no longer holds the object pointer from here on.
                        ctx.R1 = Loads.Word(ctx.R4 + 0x24u);
                        ctx.R0 = 0x1Fu;
                        ctx.R5 = ctx.R1 >> 5;
                        ctx.R1 = ctx.R1 & ctx.R0;
                        ctx.R7 = 0x0u;
                        ctx.R6 = 0x1u;
                        block = 0x20DC7A8;
                        continue;
                    }
                    case 0x20DC7A8:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC7A0, 3, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20DC7A8);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20DC7A8);
                        }
                        // Moves to the next bit. While it stays below 32, it is tested in the same
                        // word at 0x20DC7DA.
                        ctx.R1 = ctx.R1 + 0x1u;
                        var temp_r1_12 = ctx.R1;
                        ctx.C = temp_r1_12 >= 0x20u;
                        if (!ctx.C)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC7DA, true);
                            block = 0x20DC7DA;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC7A0, 8, true);
                        // Past bit 31 the search moves to the next word. A word equal to
                        // 0xFFFFFFFF (R0 = ~0) has no clear bit and is skipped at 0x20DC7BE; any
                        // other word goes to 0x20DC7CA.
                        ctx.R5 = ctx.R5 + 0x1u;
                        ctx.R0 = ctx.R5 << 2;
                        ctx.R0 = ctx.R4 + ctx.R0;
                        ctx.R1 = Loads.Word(ctx.R0 + 0x34u);
                        ctx.R0 = 0x0u;
                        ctx.R0 = ~ctx.R0;
                        var diff_word = ctx.R1 - ctx.R0;
                        ctx.Z = diff_word == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC7CA, true);
                            block = 0x20DC7CA;
                            continue;
                        }
                        block = 0x20DC7BE;
                        continue;
                    }
                    case 0x20DC7BE:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC7A0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC7C0, 5, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20DC7BE);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20DC7BE);
                        }
                        // Keeps skipping words that are all ones, checking events each time
                        // because this block branches back to itself.
                        ctx.R5 = ctx.R5 + 0x1u;
                        ctx.R1 = ctx.R5 << 2;
                        ctx.R1 = ctx.R4 + ctx.R1;
                        ctx.R1 = Loads.Word(ctx.R1 + 0x34u);
                        var diff_word = ctx.R1 - ctx.R0;
                        ctx.Z = diff_word == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC7BE, true);
                            block = 0x20DC7BE;
                            continue;
                        }
                        block = 0x20DC7CA;
                        continue;
                    }
                    case 0x20DC7CA:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC7C0, 6, true);
                        // R0 becomes (~w - 1) & w, where w is the word in R1: a mask of the run of
                        // set bits at its bottom. For w = 0b0111 the mask is 0b0111, and for w =
                        // 0b0110 it is 0. R1 is restored to w by the double inversion.
                        ctx.R0 = ~ctx.R1;
                        ctx.R1 = ~ctx.R0;
                        var temp_r0_28 = ctx.R0;
                        var imm_1 = 0x1u;
                        var sub_result = temp_r0_28 - imm_1;
                        ctx.C = temp_r0_28 >= imm_1;
                        ctx.V = (int)((temp_r0_28 ^ imm_1) & (temp_r0_28 ^ sub_result)) < 0;
                        ctx.R0 = sub_result;
                        var lowestBits = ctx.R0 & ctx.R1;
                        ctx.N = ((int)lowestBits) < 0;
                        ctx.Z = lowestBits == 0;
                        ctx.R0 = lowestBits;
                        // FUN_0200C6C0 receives that mask in R0. Its return value is turned into a
                        // bit number at 0x20DC7D6.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200C6C0, false);
                        ctx.R14 = 0x20DC7D7;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x20DC7D6);
                        Funcs.FUN_0200C6C0(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20DC7D6)) { return; }
                        block = 0x20DC7D6;
                        continue;
                    }
                    case 0x20DC7D6:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC7C0, 2, true);
                        // The bit number becomes 32 minus the value FUN_0200C6C0 returned.
                        ctx.R1 = 0x20u;
                        ctx.R1 = ctx.R1 - ctx.R0;
                        block = 0x20DC7DA;
                        continue;
                    }
                    case 0x20DC7DA:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC7C0, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC7E0, 2, true);
                        // The candidate index is R5*32 + R1. When it reaches the limit [R4+0x30],
                        // the search wraps to word 0, bit 0, using the zero held in R7.
                        ctx.R0 = ctx.R5 << 5;
                        ctx.R2 = ctx.R0 + ctx.R1;
                        ctx.R0 = Loads.Word(ctx.R4 + 0x30u);
                        var temp_r2_8 = ctx.R2;
                        var temp_r0_31 = ctx.R0;
                        ctx.C = temp_r2_8 >= temp_r0_31;
                        if (!ctx.C)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC7E8, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC7E0, 2, true);
                            ctx.R5 = ctx.R7;
                            ctx.R1 = ctx.R7;
                        }
                        block = 0x20DC7E8;
                        continue;
                    }
                    case 0x20DC7E8:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC7E0, 7, true);
                        // Tests bit R1 of bitmap word R5. If it is set, the search goes back to
                        // 0x20DC7A8 to try the next bit.
                        ctx.R2 = ctx.R5 << 2;
                        ctx.R0 = ctx.R6;
                        var temp_r4_1 = ctx.R4;
                        var temp_r2_9 = ctx.R2;
                        var sum = temp_r4_1 + temp_r2_9;
                        ctx.C = sum < temp_r4_1;
                        ctx.R2 = sum;
                        ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 0xFFu);
                        ctx.R2 = Loads.Word(ctx.R2 + 0x34u);
                        var temp_r0_32 = ctx.R0 & ctx.R2;
                        ctx.Z = temp_r0_32 == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC7A8, true);
                            block = 0x20DC7A8;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC7E0, 4, true);
                        // The first clear bit found is stored as R5*32 + R1 in [R4+0x24]. For word
                        // 1, bit 4, that is 36.
                        ctx.R0 = ctx.R5 << 5;
                        ctx.R0 = ctx.R0 + ctx.R1;
                        Memory.Write32(ctx.R4 + 0x24u, ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC83C, true);
                        block = 0x20DC83C;
                        continue;
                    }
                    case 0x20DC7FE:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC7E0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC800, 4, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20DC85C);
                        // When every entry is counted, [R4+0x24] is set to 0x7FFF. The state moves
                        // to 4 only if [R4+0x28] is 0x7FFF as well.
                        ctx.R1 = 0x7FFFu;
                        Memory.Write32(ctx.R4 + 0x24u, ctx.R1);
                        ctx.R0 = Loads.Word(ctx.R4 + 0x28u);
                        var diff_r0 = ctx.R0 - ctx.R1;
                        ctx.Z = diff_r0 == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC83C, true);
                            block = 0x20DC83C;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC800, 3, true);
                        ctx.R0 = 0x4u;
                        Memory.Write32(ctx.R4 + 0x10u, ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC83C, true);
                        block = 0x20DC83C;
                        continue;
                    }
                    case 0x20DC80E:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC800, 3, true);
                        // This mode's handler acts only in state 3. It records R7 in [R4+0x28] and
                        // moves the state to 4 only when R7 and [R4+0x24] both equal 0x7FFF; in
                        // every case it then goes to 0x20DC826.
                        ctx.R0 = Loads.Word(ctx.R4 + 0x10u);
                        var diff_state = ctx.R0 - 0x3u;
                        ctx.Z = diff_state == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC826, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC800, 4, true);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20DC85C);
                            ctx.R0 = 0x7FFFu;
                            Memory.Write32(ctx.R4 + 0x28u, ctx.R7);
                            var diff_r7 = ctx.R7 - ctx.R0;
                            ctx.Z = diff_r7 == 0;
                            if (!ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC826, true);
                            }
                            else
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC800, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC820, 1, true);
                                ctx.R1 = Loads.Word(ctx.R4 + 0x24u);
                                var diff_r1 = ctx.R1 - ctx.R0;
                                ctx.Z = diff_r1 == 0;
                                if (!ctx.Z)
                                {
                                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC826, true);
                                }
                                else
                                {
                                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC820, 2, true);
                                    ctx.R0 = 0x4u;
                                    Memory.Write32(ctx.R4 + 0x10u, ctx.R0);
                                }
                            }
                        }
                        block = 0x20DC826;
                        continue;
                    }
                    case 0x20DC826:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC820, 3, true);
                        // State 4 leads back to 0x20DC698, which sets the result to 1. Any other
                        // state goes to the result check with the result unchanged.
                        ctx.R0 = Loads.Word(ctx.R4 + 0x10u);
                        var diff_state = ctx.R0 - 0x4u;
                        ctx.Z = diff_state == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC83C, true);
                            block = 0x20DC83C;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC820, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC698, true);
                        block = 0x20DC698;
                        continue;
                    }
                    case 0x20DC82E:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC820, 5, true);
                        // Resets the state to 1, and when the flag at [sp+0x10] is set, also
                        // clears [R4+0xC].
                        ctx.R0 = 0x1u;
                        Memory.Write32(ctx.R4 + 0x10u, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
                        var flag = ctx.R0;
                        ctx.Z = flag == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC83C, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC820, 2, true);
                            ctx.R0 = 0x0u;
                            Memory.Write32(ctx.R4 + 0xCu, ctx.R0);
                        }
                        block = 0x20DC83C;
                        continue;
                    }
                    case 0x20DC83C:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC820, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC840, 1, true);
                        // A zero result skips the update and goes straight to the exit.
                        ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
                        var temp_r0_38 = ctx.R0;
                        var imm_0 = 0x0u;
                        var cmp_19 = temp_r0_38 - imm_0;
                        ctx.N = ((int)cmp_19) < 0;
                        ctx.Z = cmp_19 == 0;
                        ctx.C = temp_r0_38 >= imm_0;
                        ctx.V = (int)((temp_r0_38 ^ imm_0) & (temp_r0_38 ^ cmp_19)) < 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC854, true);
                            block = 0x20DC854;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC840, 3, true);
                        // For a non-zero result, [R4+0x14] flips: 0 becomes 1, and any non-zero
                        // value becomes 0. This is the value the header bit is compared against at
                        // 0x20DC68C.
                        ctx.R0 = Loads.Word(ctx.R4 + 0x14u);
                        var temp_r0_39 = ctx.R0;
                        var imm_0_1 = 0x0u;
                        var cmp_20 = temp_r0_39 - imm_0_1;
                        ctx.Z = cmp_20 == 0;
                        ctx.C = temp_r0_39 >= imm_0_1;
                        ctx.V = (int)((temp_r0_39 ^ imm_0_1) & (temp_r0_39 ^ cmp_20)) < 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC84C, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC840, 2, true);
                            ctx.R0 = 0x1u;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20DC84E, true);
                            block = 0x20DC84E;
                            continue;
                        }
                        block = 0x20DC84C;
                        continue;
                    }
                    case 0x20DC84C:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC840, 1, true);
                        ctx.R0 = 0x0u;
                        block = 0x20DC84E;
                        continue;
                    }
                    case 0x20DC84E:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC840, 3, true);
                        // Stores the flipped value and resets the state at [R4+0x10] to 1, so the
                        // next call starts again from state 1.
                        Memory.Write32(ctx.R4 + 0x14u, ctx.R0);
                        var temp_one = 0x1u;
                        ctx.N = ((int)temp_one) < 0;
                        ctx.Z = temp_one == 0;
                        ctx.R0 = temp_one;
                        Memory.Write32(ctx.R4 + 0x10u, ctx.R0);
                        block = 0x20DC854;
                        continue;
                    }
                    case 0x20DC854:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20DC840, 3, true);
                        // Common exit: returns the result slot in R0 and restores R3 through R7
                        // from the pushed words. The popped return address is handled as in the
                        // early exit, with 0x20DC858 reported in JumpError.
                        ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
                        ctx.R13 = ctx.R13 + 0x28u;
                        var temp_r13_2 = ctx.R13;
                        var popBase = temp_r13_2;
                        ctx.R3 = Memory.Read32(popBase);
                        ctx.R4 = Memory.Read32(popBase + 0x4u);
                        ctx.R5 = Memory.Read32(popBase + 0x8u);
                        ctx.R6 = Memory.Read32(popBase + 0xCu);
                        ctx.R7 = Memory.Read32(popBase + 0x10u);
                        var temp_67 = Memory.Read32(popBase + 0x14u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 6, false);
                        ctx.R13 = temp_r13_2 + 0x18u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_67, (temp_67 & 1) != 0);
                        if ((temp_67 & ~1u) != returnAddress)
                        {
                            if (ReturnTargets_020DC600.Contains(temp_67 & ~1u))
                            {
                                block = temp_67 & ~1u;
                                continue;
                            }
                            // The same in-routine address range check as the early exit, 0x20DC602
                            // through 0x20DC863.
                            if ((temp_67 & ~1u) - 0x20DC602u < 0x262u)
                            {
                                throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020DC600), 0x20DC858, temp_67);
                            }
                            var temp_lr_1 = ctx.R14;
                            IndirectJump(ctx, temp_67);
                            TailJump(ctx, temp_lr_1, returnAddress);
                        }
                        // Bit 5 of CPSR takes bit 0 of the popped return address before the
                        // return.
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (temp_67 & 1u) << 5, 0xFF);
                        return;
                    }
                }
            }
        }
        #endregion
    }

}
