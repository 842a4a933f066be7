/*
 * Updates the flag word of one 176-byte record chosen by R0, working on emulated ARM9 memory
 * through the register context, the memory helpers and the cycle scheduler. It calls FUN_020185E8
 * with the record's halfword at +0x42 and 5, then sets bit 31 of the word when the halfword at
 * +0x40 is signed-less than that result, and clears bit 31 otherwise. When the record's byte at +5
 * is 1 or 2, it clears bits 24–27 and sets at most one of them, tested in falling priority, from
 * bytes in a 598-byte entry picked by the record's signed halfword at −6. Each exit pops the
 * six-word frame pushed on entry and then returns, jumps to an internal label named by the popped
 * address, or hands off through Recomp.IndirectJump. A pending resume can re-enter at a saved
 * address and skip the prologue.
 */
#pragma warning disable CS8981

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads R0 as the record index and writes R0–R2 without restoring them. R3–R7 and R13 come
        /// back from the frame on every exit, except the early return taken while unwinding.
        /// </summary>
        public static void FUN_020873CC(RecompContext ctx)
        {
            // Only set by the frame pops in the exit blocks, and always before it is read.
            uint _frame_pc;
            Recomp.NoteEntry(0x020873CCu);
            // The caller's return address with the Thumb bit cleared. Each exit compares the
            // popped address against it to tell a plain return from a jump elsewhere.
            uint _frame_ra = ctx.R14 & 0xFFFFFFFEu;
            // The resume addresses are tested in order, and the first one taken jumps straight to
            // its label. This skips the frame push and the R4/R5 setup, so those labels work on
            // whatever registers and stack ctx already holds.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020873DEu))
                {
                    goto L_020873DE;
                }
                if (Recomp.TakePendingResume(0x020873F4u))
                {
                    goto L_020873F4;
                }
                if (Recomp.TakePendingResume(0x020873FEu))
                {
                    goto L_020873FE;
                }
                if (Recomp.TakePendingResume(0x0208740Cu))
                {
                    goto L_0208740C;
                }
                if (Recomp.TakePendingResume(0x02087432u))
                {
                    goto L_02087432;
                }
                if (Recomp.TakePendingResume(0x02087448u))
                {
                    goto L_02087448;
                }
                if (Recomp.TakePendingResume(0x0208745Eu))
                {
                    goto L_0208745E;
                }
                if (Recomp.TakePendingResume(0x02087466u))
                {
                    goto L_02087466;
                }
                if (Recomp.TakePendingResume(0x0208747Cu))
                {
                    goto L_0208747C;
                }
                if (Recomp.TakePendingResume(0x02087482u))
                {
                    goto L_02087482;
                }
                if (Recomp.TakePendingResume(0x02087498u))
                {
                    goto L_02087498;
                }
                if (Recomp.TakePendingResume(0x020874A8u))
                {
                    goto L_020874A8;
                }
                if (Recomp.TakePendingResume(0x020874B8u))
                {
                    goto L_020874B8;
                }
                if (Recomp.TakePendingResume(0x020874C6u))
                {
                    goto L_020874C6;
                }
            }
            // Each FetchCycles call names a 32-byte-aligned region and a count of 2-byte Thumb
            // instructions in it. Here 0x020873CC..0x020873DC is 9 instructions, and spans that
            // cross a region boundary are split into two calls.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020873C0u, 9, true);
            Recomp.NoteBlock(ctx, 0x020873CCu);
            // Lets scheduled events run before the body when the cycle count has reached the next
            // event.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020873CCu);
            }
            
            // Frame layout from the new SP: R3 at +0, R4 at +4, R5 at +8, R6 at +12, R7 at +16 and
            // the return address R14 at +20. Every exit reads the same offsets back.
            uint _old_sp = ctx.R13;
            uint _new_sp = _old_sp - 0x18;
            Memory.Write32(_new_sp, ctx.R3);
            Memory.Write32(_new_sp + 4, ctx.R4);
            Memory.Write32(_new_sp + 8, ctx.R5);
            Memory.Write32(_new_sp + 12, ctx.R6);
            Memory.Write32(_new_sp + 16, ctx.R7);
            Memory.Write32(_new_sp + 20, ctx.R14);
            // The cycle count is lowered by whatever SequentialSaving returns for the six
            // sequential stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_new_sp, 6, true);
            ctx.R13 = _old_sp - 0x18;
            
            // Adding zero only reproduces the flags of moving R0 into R5. C and V always come out
            // false, since the sum equals R0 and R0^R0 is 0.
            uint _sum = ctx.R0 + 0u;
            ctx.C = _sum < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ _sum) & _sum) < 0;
            ctx.R5 = _sum;
            ctx.R1 = 176u;
            // R5 becomes the byte offset of the record. For example, index 3 gives 3 × 176 = 528
            // (0x210), so the next load reads 0x021A5F32 + 0x210 = 0x021A6142.
            ctx.R5 = ctx.R1 * ctx.R5;
            // ReadWordCycles charges only the timing of a word read at that address. The constant
            // itself is placed directly in the register on the next line.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020874C8u);
            ctx.R0 = 0x021A5F32u;
            // The flags are set as a move of 5 would set them: N clear and Z clear.
            uint _imm = 5u;
            ctx.N = (int)_imm < 0;
            ctx.Z = _imm == 0u;
            ctx.R1 = _imm;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            // The return address stored in R14 carries bit 0 set, marking Thumb state. The resume
            // address pushed next is the same value with bit 0 clear.
            ctx.R14 = 0x020873DFu;
            Recomp.PushActiveCall(0x020873DEu);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind running that does not resume here, the function returns
            // at once, without popping its frame or restoring R3–R7.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020873DEu))
            {
                return;
            }
L_020873DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020873C0u, 1, true) + CPUTiming.FetchCycles(0x020873E0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020874CCu);
            ctx.R1 = 0x021A5F30u;
            // Loads the record's halfword at +0x40 (0x021A5F30 − 0x021A5EF0) and compares it with
            // R0, the value left by FUN_020185E8.
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R5);
            uint _cap_diff = ctx.R1 - ctx.R0;
            ctx.N = (int)_cap_diff < 0;
            ctx.V = (int)((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ _cap_diff)) < 0;
            // N == V is a signed "greater or equal" test on R1 − R0. For example, R1 = 50 and R0 =
            // 60 gives a negative difference with no overflow, so the branch is not taken and bit
            // 31 gets set.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020873F4u, true);
                goto L_020873F4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020873E0u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020874D0u);
            // R4 is set to the record's flag word at 0x021A5EF0 + R5, and it stays the target of
            // every later read-modify-write in this function.
            ctx.R2 = 0x021A5EF0u;
            ctx.R0 = 2u;
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R5);
            // 2 << 30 is 0x80000000, so OR-ing it in sets only bit 31 of the loaded word.
            ctx.R0 = ctx.R0 << 30;
            ctx.R4 = ctx.R2 + ctx.R5;
            ctx.R0 = ctx.R0 | ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020873FEu, true);
            goto L_020873FE;
L_020873F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020873E0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020874D0u);
            ctx.R2 = 0x021A5EF0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020874D4u);
            // Masking with 0x7FFFFFFF clears only bit 31 and keeps bits 0–30.
            ctx.R0 = 0x7FFFFFFFu;
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R5);
            ctx.R4 = ctx.R2 + ctx.R5;
            ctx.R0 = ctx.R0 & ctx.R1;
L_020873FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020873E0u, 1, true) + CPUTiming.FetchCycles(0x02087400u, 4, true);
            // Both branches arrive here with R2 + R5 equal to R4, so the updated word goes back to
            // the same flag word.
            Memory.Write32(ctx.R2 + ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020874D8u);
            ctx.R0 = 0x021A5EF5u;
            // Reads the record's byte at +5. Only the values 1 and 2 continue to the bit 24–27
            // update, and any other value goes straight to the exit.
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R5);
            uint _state_dec = ctx.R0 - 1u;
            ctx.Z = _state_dec == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208740Cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02087400u, 2, true);
                // Only reached when the byte is not 1. A nonzero difference from 2 (for example 0
                // or 3) exits, while exactly 2 falls into the same code as 1.
                uint _state_diff = ctx.R0 - 2u;
                ctx.N = (int)_state_diff < 0;
                ctx.Z = _state_diff == 0u;
                ctx.C = ctx.R0 >= 2u;
                ctx.V = (int)((ctx.R0 ^ 2u) & (ctx.R0 ^ _state_diff)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020874C6u, true);
                    goto L_020874C6;
                }
            }
L_0208740C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02087400u, 10, true) + CPUTiming.FetchCycles(0x02087420u, 3, true);
            ctx.R1 = Loads.Word(ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020874DCu);
            // 0xF0FFFFFF clears bits 24–27 before the checks below. After the store, at most one
            // of those bits gets set again, depending on which test fires first.
            ctx.R0 = 0xF0FFFFFFu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020874E0u);
            ctx.R2 = 0x021A1B8Cu;
            ctx.R0 = ctx.R0 & ctx.R1;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020874E4u);
            ctx.R0 = 0x021A5EEAu;
            // The signed halfword at record offset −6 (0x021A5EEA − 0x021A5EF0) picks a 598-byte
            // (0x256) entry. For example, 2 gives 0x021A1B8C + 0x4AC = 0x021A2038, and a negative
            // value lands below the table start.
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020874E8u);
            ctx.R0 = 0x256u;
            ctx.R0 = ctx.R1 * ctx.R0;
            ctx.R0 = ctx.R2 + ctx.R0;
            // The entry's byte at +26 is compared unsigned against 20. Values of 20 or more set
            // bit 27 and end the function.
            ctx.R1 = Memory.Read8(ctx.R0 + 26);
            uint _level_diff = ctx.R1 - 20u;
            ctx.C = ctx.R1 >= 20u;
            ctx.V = (int)((ctx.R1 ^ 20u) & (ctx.R1 ^ _level_diff)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087432u, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02087420u, 6, true);
                ctx.R0 = 0x02u;
                ctx.R1 = Loads.Word(ctx.R4);
                // 2 << 26 is 0x08000000, which is bit 27. The carry takes bit 6 of R0 (the last
                // bit shifted out), and that bit is 0 here.
                uint _shifted = ctx.R0 << 26;
                ctx.C = (ctx.R0 & 64u) != 0u;
                ctx.R0 = _shifted;
                uint _merged = ctx.R0 | ctx.R1;
                ctx.N = (int)_merged < 0;
                ctx.Z = _merged == 0u;
                ctx.R0 = _merged;
                Memory.Write32(ctx.R4, ctx.R0);
                // Pops the frame pushed on entry. The saved R14 becomes the target address, and SP
                // rises by 0x18.
                var _frame_base = ctx.R13;
                var _frame_addr = _frame_base;
                ctx.R3 = Memory.Read32(_frame_addr);
                ctx.R4 = Memory.Read32(_frame_addr + 4);
                ctx.R5 = Memory.Read32(_frame_addr + 8);
                ctx.R6 = Memory.Read32(_frame_addr + 12);
                ctx.R7 = Memory.Read32(_frame_addr + 16);
                _frame_pc = Memory.Read32(_frame_addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_addr, 6, false);
                ctx.R13 = _frame_base + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(_frame_pc, (_frame_pc & 1) != 0);
                // A popped address that differs from the entry return address is treated as a
                // jump. It goes to the matching label if there is one, and to the range check
                // otherwise.
                if ((_frame_pc & ~1u) != _frame_ra)
                {
                    switch (_frame_pc & ~1u)
                    {
                        case 0x020873F4: goto L_020873F4;
                        case 0x020873FE: goto L_020873FE;
                        case 0x0208740C: goto L_0208740C;
                        case 0x02087432: goto L_02087432;
                        case 0x02087448: goto L_02087448;
                        case 0x0208745E: goto L_0208745E;
                        case 0x02087466: goto L_02087466;
                        case 0x0208747C: goto L_0208747C;
                        case 0x02087482: goto L_02087482;
                        case 0x02087498: goto L_02087498;
                        case 0x020874A8: goto L_020874A8;
                        case 0x020874B8: goto L_020874B8;
                        case 0x020874C6: goto L_020874C6;
                    }
                    // The unsigned subtraction wraps addresses below 0x020873CE into huge values,
                    // so this accepts only 0x020873CE..0x020874EB. A target in that span with no
                    // label throws, while the entry address 0x020873CC itself falls outside the
                    // span.
                    if ((_frame_pc & ~1u) - 0x020873CEu < 0x11Eu)
                    {
                        throw Recomp.JumpError("FUN_020873CC", 0x02087430u, _frame_pc);
                    }
                    // Targets outside the function are run through IndirectJump. TailJump then
                    // receives the R14 value from before that jump together with the entry return
                    // address.
                    var _tail_ra = ctx.R14;
                    Recomp.IndirectJump(ctx, _frame_pc);
                    Recomp.TailJump(ctx, _tail_ra, _frame_ra);
                }
                // On a normal return, only CPSR bit 5 (the Thumb bit) changes, copied from bit 0 of
                // the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_frame_pc & 1) << 5), 0xFF);
                return;
            }
L_02087432:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02087420u, 5, true);
            // R0 still points at the selected 598-byte entry. Its byte at +46 is tested against
            // 100 next.
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 46u;
            ctx.R1 = Memory.Read8(ctx.R1);
            uint _rate46_diff = ctx.R1 - 100u;
            ctx.C = ctx.R1 >= 100u;
            ctx.V = (int)((ctx.R1 ^ 100u) & (ctx.R1 ^ _rate46_diff)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087448u, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02087420u, 2, true) + CPUTiming.FetchCycles(0x02087440u, 4, true);
                // 1 << 26 is 0x04000000, bit 26. Setting it for a byte of 100 or more at +46 ends
                // the function.
                ctx.R0 = 0x01u;
                ctx.R1 = Loads.Word(ctx.R4);
                uint _shifted = ctx.R0 << 26;
                ctx.C = (ctx.R0 & 64u) != 0u;
                ctx.R0 = _shifted;
                uint _merged = ctx.R0 | ctx.R1;
                ctx.N = (int)_merged < 0;
                ctx.Z = _merged == 0u;
                ctx.R0 = _merged;
                Memory.Write32(ctx.R4, ctx.R0);
                var _frame_base = ctx.R13;
                var _frame_addr = _frame_base;
                ctx.R3 = Memory.Read32(_frame_addr);
                ctx.R4 = Memory.Read32(_frame_addr + 4);
                ctx.R5 = Memory.Read32(_frame_addr + 8);
                ctx.R6 = Memory.Read32(_frame_addr + 12);
                ctx.R7 = Memory.Read32(_frame_addr + 16);
                _frame_pc = Memory.Read32(_frame_addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_addr, 6, false);
                ctx.R13 = _frame_base + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(_frame_pc, (_frame_pc & 1) != 0);
                if ((_frame_pc & ~1u) != _frame_ra)
                {
                    switch (_frame_pc & ~1u)
                    {
                        case 0x020873F4: goto L_020873F4;
                        case 0x020873FE: goto L_020873FE;
                        case 0x0208740C: goto L_0208740C;
                        case 0x02087432: goto L_02087432;
                        case 0x02087448: goto L_02087448;
                        case 0x0208745E: goto L_0208745E;
                        case 0x02087466: goto L_02087466;
                        case 0x0208747C: goto L_0208747C;
                        case 0x02087482: goto L_02087482;
                        case 0x02087498: goto L_02087498;
                        case 0x020874A8: goto L_020874A8;
                        case 0x020874B8: goto L_020874B8;
                        case 0x020874C6: goto L_020874C6;
                    }
                    if ((_frame_pc & ~1u) - 0x020873CEu < 0x11Eu)
                    {
                        throw Recomp.JumpError("FUN_020873CC", 0x02087446u, _frame_pc);
                    }
                    var _tail_ra = ctx.R14;
                    Recomp.IndirectJump(ctx, _frame_pc);
                    Recomp.TailJump(ctx, _tail_ra, _frame_ra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_frame_pc & 1) << 5), 0xFF);
                return;
            }
L_02087448:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02087440u, 5, true);
            // Same test on the entry's byte at +66. A value of 100 or more also sets bit 26 and
            // exits.
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 66u;
            ctx.R1 = Memory.Read8(ctx.R1);
            uint _rate66_diff = ctx.R1 - 100u;
            ctx.C = ctx.R1 >= 100u;
            ctx.V = (int)((ctx.R1 ^ 100u) & (ctx.R1 ^ _rate66_diff)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208745Eu, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02087440u, 6, true);
                ctx.R0 = 0x01u;
                ctx.R1 = Loads.Word(ctx.R4);
                uint _shifted = ctx.R0 << 26;
                ctx.C = (ctx.R0 & 64u) != 0u;
                ctx.R0 = _shifted;
                uint _merged = ctx.R0 | ctx.R1;
                ctx.N = (int)_merged < 0;
                ctx.Z = _merged == 0u;
                ctx.R0 = _merged;
                Memory.Write32(ctx.R4, ctx.R0);
                var _frame_base = ctx.R13;
                var _frame_addr = _frame_base;
                ctx.R3 = Memory.Read32(_frame_addr);
                ctx.R4 = Memory.Read32(_frame_addr + 4);
                ctx.R5 = Memory.Read32(_frame_addr + 8);
                ctx.R6 = Memory.Read32(_frame_addr + 12);
                ctx.R7 = Memory.Read32(_frame_addr + 16);
                _frame_pc = Memory.Read32(_frame_addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_addr, 6, false);
                ctx.R13 = _frame_base + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(_frame_pc, (_frame_pc & 1) != 0);
                if ((_frame_pc & ~1u) != _frame_ra)
                {
                    switch (_frame_pc & ~1u)
                    {
                        case 0x020873F4: goto L_020873F4;
                        case 0x020873FE: goto L_020873FE;
                        case 0x0208740C: goto L_0208740C;
                        case 0x02087432: goto L_02087432;
                        case 0x02087448: goto L_02087448;
                        case 0x0208745E: goto L_0208745E;
                        case 0x02087466: goto L_02087466;
                        case 0x0208747C: goto L_0208747C;
                        case 0x02087482: goto L_02087482;
                        case 0x02087498: goto L_02087498;
                        case 0x020874A8: goto L_020874A8;
                        case 0x020874B8: goto L_020874B8;
                        case 0x020874C6: goto L_020874C6;
                    }
                    if ((_frame_pc & ~1u) - 0x020873CEu < 0x11Eu)
                    {
                        throw Recomp.JumpError("FUN_020873CC", 0x0208745Cu, _frame_pc);
                    }
                    var _tail_ra = ctx.R14;
                    Recomp.IndirectJump(ctx, _frame_pc);
                    Recomp.TailJump(ctx, _tail_ra, _frame_ra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_frame_pc & 1) << 5), 0xFF);
                return;
            }
L_0208745E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02087440u, 1, true) + CPUTiming.FetchCycles(0x02087460u, 3, true);
            // R1 counts slots whose byte is 100 or more, R2 counts slots whose byte is from 20 to
            // 99, R3 is the slot index starting at 1, and R5 is the 20-byte slot stride. On the
            // straight path, slots 1 and 2 (bytes +46 and +66) are already known to be below 100,
            // so they can only add to R2.
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            ctx.R3 = 1u;
            ctx.R5 = 20u;
L_02087466:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02087460u, 6, true);
            // Checking events at the loop head lets scheduled events run between iterations.
            Recomp.NoteBlock(ctx, 0x02087466u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02087466u);
            }
            
            // R7 = entry + 20 × R3. For example, R3 = 3 gives entry + 60, then the halfword at
            // entry + 80 and the byte at entry + 86.
            ctx.R6 = ctx.R3;
            ctx.R6 = ctx.R5 * ctx.R6;
            ctx.R7 = ctx.R0 + ctx.R6;
            ctx.R6 = Loads.Halfword(ctx.R7 + 20);
            // A slot whose halfword at +20 is zero is skipped and counts toward neither total.
            ctx.Z = ctx.R6 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087482u, true);
                goto L_02087482;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02087460u, 3, true);
            ctx.R6 = Memory.Read8(ctx.R7 + 26);
            // Unsigned test: 100 or more adds to R1. Lower values go on to the test against 20.
            ctx.C = ctx.R6 >= 100u;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208747Cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02087460u, 2, true);
                ctx.R1 = ctx.R1 + 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087482u, true);
                goto L_02087482;
            }
L_0208747C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02087460u, 2, true);
            // Values from 20 to 99 add to R2, and anything below 20 is not counted.
            ctx.C = ctx.R6 >= 20u;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087482u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02087480u, 1, true);
                ctx.R2 = ctx.R2 + 1u;
            }
L_02087482:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02087480u, 3, true);
            ctx.R3 = ctx.R3 + 1u;
            // Signed "less than 9" test, so the loop covers R3 = 1 through 8, which is eight
            // slots.
            uint _loop_diff = ctx.R3 - 9u;
            ctx.N = (int)_loop_diff < 0;
            ctx.V = (int)((ctx.R3 ^ 9u) & (ctx.R3 ^ _loop_diff)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087466u, true);
                goto L_02087466;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02087480u, 2, true);
            // Three or more slots at 100 or above set bit 26 and exit.
            uint _high_diff = ctx.R1 - 3u;
            ctx.N = (int)_high_diff < 0;
            ctx.V = (int)((ctx.R1 ^ 3u) & (ctx.R1 ^ _high_diff)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087498u, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02087480u, 6, true);
                // Same bit 26 pattern as before: 1 << 26 with the carry taken from bit 6 of R0,
                // which is clear.
                ctx.R0 = 0x01u;
                ctx.R1 = Loads.Word(ctx.R4);
                uint _shifted = ctx.R0 << 26;
                ctx.C = (ctx.R0 & 64u) != 0u;
                ctx.R0 = _shifted;
                uint _merged = ctx.R0 | ctx.R1;
                ctx.N = (int)_merged < 0;
                ctx.Z = _merged == 0u;
                ctx.R0 = _merged;
                Memory.Write32(ctx.R4, ctx.R0);
                var _frame_base = ctx.R13;
                var _frame_addr = _frame_base;
                ctx.R3 = Memory.Read32(_frame_addr);
                ctx.R4 = Memory.Read32(_frame_addr + 4);
                ctx.R5 = Memory.Read32(_frame_addr + 8);
                ctx.R6 = Memory.Read32(_frame_addr + 12);
                ctx.R7 = Memory.Read32(_frame_addr + 16);
                _frame_pc = Memory.Read32(_frame_addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_addr, 6, false);
                ctx.R13 = _frame_base + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(_frame_pc, (_frame_pc & 1) != 0);
                if ((_frame_pc & ~1u) != _frame_ra)
                {
                    switch (_frame_pc & ~1u)
                    {
                        case 0x020873F4: goto L_020873F4;
                        case 0x020873FE: goto L_020873FE;
                        case 0x0208740C: goto L_0208740C;
                        case 0x02087432: goto L_02087432;
                        case 0x02087448: goto L_02087448;
                        case 0x0208745E: goto L_0208745E;
                        case 0x02087466: goto L_02087466;
                        case 0x0208747C: goto L_0208747C;
                        case 0x02087482: goto L_02087482;
                        case 0x02087498: goto L_02087498;
                        case 0x020874A8: goto L_020874A8;
                        case 0x020874B8: goto L_020874B8;
                        case 0x020874C6: goto L_020874C6;
                    }
                    if ((_frame_pc & ~1u) - 0x020873CEu < 0x11Eu)
                    {
                        throw Recomp.JumpError("FUN_020873CC", 0x02087496u, _frame_pc);
                    }
                    var _tail_ra = ctx.R14;
                    Recomp.IndirectJump(ctx, _frame_pc);
                    Recomp.TailJump(ctx, _tail_ra, _frame_ra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_frame_pc & 1) << 5), 0xFF);
                return;
            }
L_02087498:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02087480u, 2, true);
            // Reached with R1 from 0 to 2. A count of 1 or 2 sets bit 25, and 0 moves on to the R2
            // tests.
            uint _any_diff = ctx.R1 - 1u;
            ctx.N = (int)_any_diff < 0;
            ctx.V = (int)((ctx.R1 ^ 1u) & (ctx.R1 ^ _any_diff)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020874A8u, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02087480u, 2, true) + CPUTiming.FetchCycles(0x020874A0u, 4, true);
                ctx.R0 = 0x02u;
                ctx.R1 = Loads.Word(ctx.R4);
                // 2 << 24 is 0x02000000, bit 25. The carry is bit 8 of R0, which is 0 here.
                uint _shifted = ctx.R0 << 24;
                ctx.C = (ctx.R0 & 256u) != 0u;
                ctx.R0 = _shifted;
                uint _merged = ctx.R0 | ctx.R1;
                ctx.N = (int)_merged < 0;
                ctx.Z = _merged == 0u;
                ctx.R0 = _merged;
                Memory.Write32(ctx.R4, ctx.R0);
                var _frame_base = ctx.R13;
                var _frame_addr = _frame_base;
                ctx.R3 = Memory.Read32(_frame_addr);
                ctx.R4 = Memory.Read32(_frame_addr + 4);
                ctx.R5 = Memory.Read32(_frame_addr + 8);
                ctx.R6 = Memory.Read32(_frame_addr + 12);
                ctx.R7 = Memory.Read32(_frame_addr + 16);
                _frame_pc = Memory.Read32(_frame_addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_addr, 6, false);
                ctx.R13 = _frame_base + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(_frame_pc, (_frame_pc & 1) != 0);
                if ((_frame_pc & ~1u) != _frame_ra)
                {
                    switch (_frame_pc & ~1u)
                    {
                        case 0x020873F4: goto L_020873F4;
                        case 0x020873FE: goto L_020873FE;
                        case 0x0208740C: goto L_0208740C;
                        case 0x02087432: goto L_02087432;
                        case 0x02087448: goto L_02087448;
                        case 0x0208745E: goto L_0208745E;
                        case 0x02087466: goto L_02087466;
                        case 0x0208747C: goto L_0208747C;
                        case 0x02087482: goto L_02087482;
                        case 0x02087498: goto L_02087498;
                        case 0x020874A8: goto L_020874A8;
                        case 0x020874B8: goto L_020874B8;
                        case 0x020874C6: goto L_020874C6;
                    }
                    if ((_frame_pc & ~1u) - 0x020873CEu < 0x11Eu)
                    {
                        throw Recomp.JumpError("FUN_020873CC", 0x020874A6u, _frame_pc);
                    }
                    var _tail_ra = ctx.R14;
                    Recomp.IndirectJump(ctx, _frame_pc);
                    Recomp.TailJump(ctx, _tail_ra, _frame_ra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_frame_pc & 1) << 5), 0xFF);
                return;
            }
L_020874A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020874A0u, 2, true);
            // Three or more slots from 20 to 99 also set bit 25 and exit.
            uint _mid_diff = ctx.R2 - 3u;
            ctx.N = (int)_mid_diff < 0;
            ctx.V = (int)((ctx.R2 ^ 3u) & (ctx.R2 ^ _mid_diff)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020874B8u, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020874A0u, 6, true);
                ctx.R0 = 0x02u;
                ctx.R1 = Loads.Word(ctx.R4);
                uint _shifted = ctx.R0 << 24;
                ctx.C = (ctx.R0 & 256u) != 0u;
                ctx.R0 = _shifted;
                uint _merged = ctx.R0 | ctx.R1;
                ctx.N = (int)_merged < 0;
                ctx.Z = _merged == 0u;
                ctx.R0 = _merged;
                Memory.Write32(ctx.R4, ctx.R0);
                var _frame_base = ctx.R13;
                var _frame_addr = _frame_base;
                ctx.R3 = Memory.Read32(_frame_addr);
                ctx.R4 = Memory.Read32(_frame_addr + 4);
                ctx.R5 = Memory.Read32(_frame_addr + 8);
                ctx.R6 = Memory.Read32(_frame_addr + 12);
                ctx.R7 = Memory.Read32(_frame_addr + 16);
                _frame_pc = Memory.Read32(_frame_addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_addr, 6, false);
                ctx.R13 = _frame_base + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(_frame_pc, (_frame_pc & 1) != 0);
                if ((_frame_pc & ~1u) != _frame_ra)
                {
                    switch (_frame_pc & ~1u)
                    {
                        case 0x020873F4: goto L_020873F4;
                        case 0x020873FE: goto L_020873FE;
                        case 0x0208740C: goto L_0208740C;
                        case 0x02087432: goto L_02087432;
                        case 0x02087448: goto L_02087448;
                        case 0x0208745E: goto L_0208745E;
                        case 0x02087466: goto L_02087466;
                        case 0x0208747C: goto L_0208747C;
                        case 0x02087482: goto L_02087482;
                        case 0x02087498: goto L_02087498;
                        case 0x020874A8: goto L_020874A8;
                        case 0x020874B8: goto L_020874B8;
                        case 0x020874C6: goto L_020874C6;
                    }
                    if ((_frame_pc & ~1u) - 0x020873CEu < 0x11Eu)
                    {
                        throw Recomp.JumpError("FUN_020873CC", 0x020874B6u, _frame_pc);
                    }
                    var _tail_ra = ctx.R14;
                    Recomp.IndirectJump(ctx, _frame_pc);
                    Recomp.TailJump(ctx, _tail_ra, _frame_ra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_frame_pc & 1) << 5), 0xFF);
                return;
            }
L_020874B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020874A0u, 2, true);
            // At least one slot from 20 to 99 sets bit 24. With none, the bits cleared earlier
            // stay clear.
            uint _low_diff = ctx.R2 - 1u;
            ctx.N = (int)_low_diff < 0;
            ctx.Z = _low_diff == 0u;
            ctx.C = ctx.R2 >= 1u;
            ctx.V = (int)((ctx.R2 ^ 1u) & (ctx.R2 ^ _low_diff)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020874C6u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020874A0u, 2, true) + CPUTiming.FetchCycles(0x020874C0u, 3, true);
                // 1 << 24 is 0x01000000, bit 24. This path falls through into the common exit
                // below instead of returning on its own.
                ctx.R0 = 0x01u;
                ctx.R1 = Loads.Word(ctx.R4);
                uint _shifted = ctx.R0 << 24;
                ctx.C = (ctx.R0 & 256u) != 0u;
                ctx.R0 = _shifted;
                uint _merged = ctx.R0 | ctx.R1;
                ctx.N = (int)_merged < 0;
                ctx.Z = _merged == 0u;
                ctx.R0 = _merged;
                Memory.Write32(ctx.R4, ctx.R0);
            }
L_020874C6:
            {
                // Common exit, reached from a record byte other than 1 or 2, from a bit 24 result,
                // or when no bit was set. It pops the same frame as the other exits.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020874C0u, 1, true);
                var _frame_base = ctx.R13;
                var _frame_addr = _frame_base;
                ctx.R3 = Memory.Read32(_frame_addr);
                ctx.R4 = Memory.Read32(_frame_addr + 4);
                ctx.R5 = Memory.Read32(_frame_addr + 8);
                ctx.R6 = Memory.Read32(_frame_addr + 12);
                ctx.R7 = Memory.Read32(_frame_addr + 16);
                _frame_pc = Memory.Read32(_frame_addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_addr, 6, false);
                ctx.R13 = _frame_base + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(_frame_pc, (_frame_pc & 1) != 0);
                if ((_frame_pc & ~1u) != _frame_ra)
                {
                    switch (_frame_pc & ~1u)
                    {
                        case 0x020873F4: goto L_020873F4;
                        case 0x020873FE: goto L_020873FE;
                        case 0x0208740C: goto L_0208740C;
                        case 0x02087432: goto L_02087432;
                        case 0x02087448: goto L_02087448;
                        case 0x0208745E: goto L_0208745E;
                        case 0x02087466: goto L_02087466;
                        case 0x0208747C: goto L_0208747C;
                        case 0x02087482: goto L_02087482;
                        case 0x02087498: goto L_02087498;
                        case 0x020874A8: goto L_020874A8;
                        case 0x020874B8: goto L_020874B8;
                        case 0x020874C6: goto L_020874C6;
                    }
                    if ((_frame_pc & ~1u) - 0x020873CEu < 0x11Eu)
                    {
                        throw Recomp.JumpError("FUN_020873CC", 0x020874C6u, _frame_pc);
                    }
                    var _tail_ra = ctx.R14;
                    Recomp.IndirectJump(ctx, _frame_pc);
                    Recomp.TailJump(ctx, _tail_ra, _frame_ra);
                }
            }
            // As in the earlier exits, only the Thumb bit is written, taken from bit 0 of the
            // popped address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_frame_pc & 1) << 5), 0xFF);
        }
    }
}
