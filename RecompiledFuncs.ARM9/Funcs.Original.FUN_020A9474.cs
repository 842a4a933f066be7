/*
 * Runs a translated Thumb routine as a loop over block addresses, each case updating the shared
 * register context and charging cycles to the scheduler. It saves R3–R7 and the return address,
 * then calls FUN_020A93E8 with R1 and R2 swapped and a stack argument of 4; a zero result returns
 * 0. Otherwise the word at the address first passed in R3 picks the path: 0x01000001 returns 1 at
 * once, three other values lead to further FUN_020A93E8 calls whose results give 1 or 0, and any
 * other value goes through FUN_020A8C28 and FUN_020B30B4, returning 0. Every exit runs PopFrame.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>@ 0x020a9474</summary>
        public static void FUN_020A9474(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A9474);
            // prologue
            uint __savedPc = ctx.R14 & ~1u;

            // Pops {r3, r4, r5, r6, r7, pc}; returns the local block to continue at, or 0 when the routine is done.
            uint PopFrame(uint errorAt)
            {
                // Reads the six words back in the layout the entry block wrote, with R3 at the
                // lowest address and the return address at offset 0x14, so the two layouts must
                // stay in step.
                uint __sp = ctx.R13;
                ctx.R3 = Memory.Read32(__sp);
                ctx.R4 = Memory.Read32(__sp + 0x4);
                ctx.R5 = Memory.Read32(__sp + 0x8);
                ctx.R6 = Memory.Read32(__sp + 0xc);
                ctx.R7 = Memory.Read32(__sp + 0x10);
                // The popped return address keeps bit 0 here because JumpCycles and the Thumb-bit
                // update below need it; the comparisons work on the value with bit 0 cleared.
                uint __ret = Memory.Read32(__sp + 0x14);
                // Deducts what CPUTiming.SequentialSaving reports for six sequential reads from
                // the old stack pointer, the same call the entry block makes for its six writes.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, isWrite: false, count: 6);
                // Drops the 0x18-byte frame, undoing the subtraction made in the entry block.
                ctx.R13 = __sp + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0);
                // __savedPc is the entry R14 with bit 0 cleared, so a match is the normal return;
                // any other popped address is handled as a jump.
                if ((__ret & ~1u) != __savedPc)
                {
                    uint __target = __ret & ~1u;
                    // These eight are block starts reached by branches, so the loop simply
                    // continues there; for example a popped 0x020A94B1 clears to 0x020A94B0 and
                    // reruns that block.
                    if (__target == 0x020A9492 || __target == 0x020A94A8 || __target == 0x020A94B0 || __target == 0x020A94D0 ||
                        __target == 0x020A94EA || __target == 0x020A9502 || __target == 0x020A951A || __target == 0x020A952E)
                    {
                        return __target;
                    }
                    // The unsigned subtraction covers 0x020A9476 through 0x020A9543 in one test,
                    // because an address below the start wraps to a huge value and fails it. A
                    // target in that span with no case to land on raises a jump error tagged with
                    // errorAt, the pop site of the calling block.
                    if (__target - 0x020A9476u < 206u) throw Recomp.JumpError("FUN_020A9474", errorAt, __ret);
                    // Targets outside the span go through the runtime's indirect-jump path; the
                    // current R14 is captured first so TailJump receives it together with the
                    // saved return address.
                    uint __retSaved = ctx.R14;
                    Recomp.IndirectJump(ctx, __ret);
                    Recomp.TailJump(ctx, __retSaved, __savedPc);
                }
                // On a normal return, bit 0 of the popped return address sets the Thumb bit
                // (CPSR bit 5). For example, 0x02001235 sets it and 0x02001234 clears it.
                // Returning 0 tells every caller of PopFrame to leave the routine.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ret & 1u) << 5), 0xff);
                return 0;
            }

            // The entry block is the default start; the pending-resume checks below can replace
            // it.
            uint state = 0x020A9474;
            // Resume points are tried in address order and the first one TakePendingResume accepts
            // wins; if none is accepted, the routine runs from the entry block as usual.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A948A)) state = 0x020A948A;
                else if (Recomp.TakePendingResume(0x020A9492)) state = 0x020A9492;
                else if (Recomp.TakePendingResume(0x020A94A8)) state = 0x020A94A8;
                else if (Recomp.TakePendingResume(0x020A94B0)) state = 0x020A94B0;
                else if (Recomp.TakePendingResume(0x020A94C8)) state = 0x020A94C8;
                else if (Recomp.TakePendingResume(0x020A94D0)) state = 0x020A94D0;
                else if (Recomp.TakePendingResume(0x020A94E2)) state = 0x020A94E2;
                else if (Recomp.TakePendingResume(0x020A94EA)) state = 0x020A94EA;
                else if (Recomp.TakePendingResume(0x020A94FA)) state = 0x020A94FA;
                else if (Recomp.TakePendingResume(0x020A9502)) state = 0x020A9502;
                else if (Recomp.TakePendingResume(0x020A9512)) state = 0x020A9512;
                else if (Recomp.TakePendingResume(0x020A951A)) state = 0x020A951A;
                else if (Recomp.TakePendingResume(0x020A9520)) state = 0x020A9520;
                else if (Recomp.TakePendingResume(0x020A952A)) state = 0x020A952A;
                else if (Recomp.TakePendingResume(0x020A952E)) state = 0x020A952E;
            }

            // Each case runs one block and then either sets state and continues or returns;
            // nothing else ends the loop.
            while (true)
            {
                switch (state)
                {
                    case 0x020A9474:
                    {
                        // Cycles are charged before the event check, so any event handled here
                        // already sees this block's cost.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9460, thumb: true, count: 6) + CPUTiming.FetchCycles(0x020A9480, thumb: true, count: 5);
                        Recomp.NoteBlock(ctx, 0x020A9474);
                        // Events are polled only in this entry block, not in any later block.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A9474);
                        uint saveArea = ctx.R13;
                        // Builds a 0x18-byte frame below the old stack pointer holding R3–R7 and
                        // the return address, which PopFrame reads back in the same order.
                        uint sp = saveArea - 0x18;
                        Memory.Write32(sp, ctx.R3);
                        Memory.Write32(sp + 0x4, ctx.R4);
                        Memory.Write32(sp + 0x8, ctx.R5);
                        Memory.Write32(sp + 0xc, ctx.R6);
                        Memory.Write32(sp + 0x10, ctx.R7);
                        Memory.Write32(sp + 0x14, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, isWrite: true, count: 6);
                        // R13 is lowered only after all six writes, so the writes use the local sp
                        // value.
                        ctx.R13 = saveArea - 0x18;
                        // The incoming R1 and R2 are kept in R6 and R7 so every later FUN_020A93E8
                        // call can pass them again swapped: R1 gets the caller's R2 and R2 gets
                        // the caller's R1.
                        ctx.R6 = ctx.R1;
                        ctx.R7 = ctx.R2;
                        // The word 4 goes into the slot at the new stack top, just below the saved
                        // registers, as the stack argument for the first FUN_020A93E8 call.
                        ctx.R1 = 4;
                        Memory.Write32(ctx.R13, ctx.R1);
                        ctx.R1 = ctx.R7;
                        ctx.R2 = ctx.R6;
                        // The incoming R0 is kept in R5 and passed again as R0 to each later call.
                        ctx.R5 = ctx.R0;
                        // Adding zero copies R3 into R4 and sets flags; carry and overflow come
                        // out false for any value, e.g. R3 = 0x80000000 gives N set with Z, C and
                        // V clear. R4 keeps this pointer for the rest of the routine.
                        uint _addend = ctx.R3;
                        uint _sum = _addend + 0u;
                        ctx.N = (int)_sum < 0; ctx.Z = _sum == 0u; ctx.C = _sum < _addend; ctx.V = (((_addend ^ _sum) & (0u ^ _sum)) & 0x80000000u) != 0u;
                        ctx.R4 = _sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8, true);
                        // The link value is the return block's address with bit 0 set to mark a
                        // Thumb return; 0x020A948A is also where the loop continues.
                        ctx.R14 = 0x020A948B;
                        // The call is bracketed with the return block's address, the same value
                        // TryResumeAt is asked about below.
                        Recomp.PushActiveCall(0x020A948A);
                        Funcs.FUN_020A93E8(ctx);
                        Recomp.PopActiveCall();
                        // When the runtime is unwinding and this return point cannot take the
                        // resume, the routine leaves at once without running the next block.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A948A)) return;
                        state = 0x020A948A;
                        continue;
                    }
                    case 0x020A948A:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9480, thumb: true, count: 2);
                        // A nonzero result from the first call goes on to test the word at R4;
                        // zero returns 0.
                        uint _lhs = ctx.R0;
                        uint _diff = _lhs - 0u;
                        ctx.Z = _diff == 0u; ctx.C = _lhs >= 0u; ctx.V = (((_lhs ^ 0u) & (_lhs ^ _diff)) & 0x80000000u) != 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9492, true);
                            state = 0x020A9492;
                            continue;
                        }
                        // Sets R0 to 0 with flags, then leaves through PopFrame, passing this
                        // block's pop address for error reports.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A9480, thumb: true, count: 2);
                        uint _result = 0u;
                        ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                        ctx.R0 = _result;
                        // PopFrame gives 0 on a normal return; any other value is a block address
                        // and the loop continues there.
                        state = PopFrame(0x020A9490);
                        if (state == 0) return;
                        continue;
                    }
                    case 0x020A9492:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9480, thumb: true, count: 4);
                        // R1 is the word at the R4 pointer; every test below is a signed compare
                        // of it against a constant held in R0 or R2.
                        ctx.R1 = Loads.Word(ctx.R4);
                        // Charges the literal load at 0x020A9534 that supplies the constant on the
                        // next line.
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9534);
                        ctx.R0 = 0x05000004;
                        uint _lhs_418 = ctx.R1;
                        uint _rhs_420 = ctx.R0;
                        uint _diff_424 = _lhs_418 - _rhs_420;
                        ctx.N = (int)_diff_424 < 0; ctx.Z = _diff_424 == 0u; ctx.V = (((_lhs_418 ^ _rhs_420) & (_lhs_418 ^ _diff_424)) & 0x80000000u) != 0u;
                        // Signed greater-than: Z clear and N equal to V. For example 0x08000010 is
                        // above 0x05000004 and goes to 0x020A94B0.
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A94B0, true);
                            state = 0x020A94B0;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9480, thumb: true, count: 3);
                        // R2 becomes 0x05000002, two below the constant in R0.
                        ctx.R2 = ctx.R0 - 2;
                        uint _lhs_1 = ctx.R1;
                        uint _rhs_2 = ctx.R2;
                        uint _diff_3 = _lhs_1 - _rhs_2;
                        ctx.N = (int)_diff_3 < 0; ctx.Z = _diff_3 == 0u; ctx.V = (((_lhs_1 ^ _rhs_2) & (_lhs_1 ^ _diff_3)) & 0x80000000u) != 0u;
                        // Signed less-than: N differs from V. For example 0x01000001 is below
                        // 0x05000002 and goes to 0x020A94A8.
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A94A8, true);
                            state = 0x020A94A8;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A94A0, thumb: true, count: 1);
                        // The flags still come from the compare with 0x05000002, so Z here means
                        // R1 equals it exactly.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A94EA, true);
                            state = 0x020A94EA;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A94A0, thumb: true, count: 2);
                        // R1 is now 0x05000003 or 0x05000004, since it is neither above 0x05000004
                        // nor at or below 0x05000002; equality with R0 sends 0x05000004 to
                        // 0x020A9502 and 0x05000003 falls through to 0x020A951A.
                        uint _lhs_3 = ctx.R1;
                        uint _rhs_4 = ctx.R0;
                        uint _diff_5 = _lhs_3 - _rhs_4;
                        ctx.N = (int)_diff_5 < 0; ctx.Z = _diff_5 == 0u; ctx.C = _lhs_3 >= _rhs_4; ctx.V = (((_lhs_3 ^ _rhs_4) & (_lhs_3 ^ _diff_5)) & 0x80000000u) != 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9502, true);
                            state = 0x020A9502;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A94A0, thumb: true, count: 1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A951A, true);
                        state = 0x020A951A;
                        continue;
                    }
                    case 0x020A94A8:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A94A0, thumb: true, count: 3);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9538);
                        // Among values below 0x05000002, only 0x01000001 returns 1; every other
                        // one takes the 0x020A951A path.
                        ctx.R0 = 0x01000001;
                        uint _lhs_2 = ctx.R1;
                        uint _rhs_3 = ctx.R0;
                        uint _diff_4 = _lhs_2 - _rhs_3;
                        ctx.N = (int)_diff_4 < 0; ctx.Z = _diff_4 == 0u; ctx.C = _lhs_2 >= _rhs_3; ctx.V = (((_lhs_2 ^ _rhs_3) & (_lhs_2 ^ _diff_4)) & 0x80000000u) != 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A952E, true);
                            state = 0x020A952E;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A94A0, thumb: true, count: 1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A951A, true);
                        state = 0x020A951A;
                        continue;
                    }
                    case 0x020A94B0:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A94A0, thumb: true, count: 3);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A953C);
                        // Among values above 0x05000004, only 0x08000010 is handled here; any
                        // other goes to 0x020A951A.
                        ctx.R0 = 0x08000010;
                        uint _lhs_302 = ctx.R1;
                        uint _rhs_304 = ctx.R0;
                        uint _diff_308 = _lhs_302 - _rhs_304;
                        ctx.N = (int)_diff_308 < 0; ctx.Z = _diff_308 == 0u; ctx.C = _lhs_302 >= _rhs_304; ctx.V = (((_lhs_302 ^ _rhs_304) & (_lhs_302 ^ _diff_308)) & 0x80000000u) != 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A951A, true);
                            state = 0x020A951A;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A94A0, thumb: true, count: 5) + CPUTiming.FetchCycles(0x020A94C0, thumb: true, count: 4);
                        ctx.R0 = 4;
                        // Stores 4 again in the stack-argument slot for this call.
                        Memory.Write32(ctx.R13, ctx.R0);
                        // R3 becomes the word at R4 + 4 plus 0x14; R0, R1 and R2 are the saved
                        // original R0, the caller's R2 and the caller's R1, as in the first call.
                        ctx.R3 = Loads.Word(ctx.R4 + 0x4);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = ctx.R7;
                        ctx.R2 = ctx.R6;
                        uint _addend_32 = ctx.R3;
                        uint _sum_34 = _addend_32 + 0x14u;
                        ctx.N = (int)_sum_34 < 0; ctx.Z = _sum_34 == 0u; ctx.C = _sum_34 < _addend_32; ctx.V = (((_addend_32 ^ _sum_34) & (0x14u ^ _sum_34)) & 0x80000000u) != 0u;
                        ctx.R3 = _sum_34;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8, true);
                        ctx.R14 = 0x020A94C9;
                        Recomp.PushActiveCall(0x020A94C8);
                        Funcs.FUN_020A93E8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A94C8)) return;
                        state = 0x020A94C8;
                        continue;
                    }
                    case 0x020A94C8:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A94C0, thumb: true, count: 2);
                        // Zero from this call returns 0; nonzero goes on to a second call.
                        uint _lhs_35 = ctx.R0;
                        uint _diff_37 = _lhs_35 - 0u;
                        ctx.Z = _diff_37 == 0u; ctx.C = _lhs_35 >= 0u; ctx.V = (((_lhs_35 ^ 0u) & (_lhs_35 ^ _diff_37)) & 0x80000000u) != 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A94D0, true);
                            state = 0x020A94D0;
                            continue;
                        }
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A94C0, thumb: true, count: 2);
                        uint _result_39 = 0u;
                        ctx.N = (int)_result_39 < 0; ctx.Z = _result_39 == 0;
                        ctx.R0 = _result_39;
                        state = PopFrame(0x020A94CE);
                        if (state == 0) return;
                        continue;
                    }
                    case 0x020A94D0:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A94C0, thumb: true, count: 8) + CPUTiming.FetchCycles(0x020A94E0, thumb: true, count: 1);
                        // R3 is read again from R4 + 4 instead of being reused after the call.
                        ctx.R3 = Loads.Word(ctx.R4 + 0x4);
                        ctx.R1 = ctx.R7;
                        // The stack argument this time is the word at offset 0x14 of that pointer
                        // rather than 4, and R3 points 0x1C past it. Example: if R4 + 4 holds
                        // 0x02200000, the stack gets the word at 0x02200014 and R3 is 0x0220001C.
                        ctx.R0 = Loads.Word(ctx.R3 + 0x14);
                        ctx.R2 = ctx.R6;
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R0 = ctx.R5;
                        uint _addend_690 = ctx.R3;
                        uint _sum_692 = _addend_690 + 0x1Cu;
                        ctx.N = (int)_sum_692 < 0; ctx.Z = _sum_692 == 0u; ctx.C = _sum_692 < _addend_690; ctx.V = (((_addend_690 ^ _sum_692) & (0x1Cu ^ _sum_692)) & 0x80000000u) != 0u;
                        ctx.R3 = _sum_692;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8, true);
                        ctx.R14 = 0x020A94E3;
                        Recomp.PushActiveCall(0x020A94E2);
                        Funcs.FUN_020A93E8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A94E2)) return;
                        state = 0x020A94E2;
                        continue;
                    }
                    case 0x020A94E2:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A94E0, thumb: true, count: 2);
                        // A nonzero result from the second call returns 1; zero returns 0.
                        uint _lhs_690 = ctx.R0;
                        uint _diff_696 = _lhs_690 - 0u;
                        ctx.Z = _diff_696 == 0u; ctx.C = _lhs_690 >= 0u; ctx.V = (((_lhs_690 ^ 0u) & (_lhs_690 ^ _diff_696)) & 0x80000000u) != 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A952E, true);
                            state = 0x020A952E;
                            continue;
                        }
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A94E0, thumb: true, count: 2);
                        uint _result_700 = 0u;
                        ctx.N = (int)_result_700 < 0; ctx.Z = _result_700 == 0;
                        ctx.R0 = _result_700;
                        state = PopFrame(0x020A94E8);
                        if (state == 0) return;
                        continue;
                    }
                    case 0x020A94EA:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A94E0, thumb: true, count: 8);
                        // For the value 0x05000002 the call gets stack argument 4 and R3 = R4 + 4,
                        // the address just past the tested word; e.g. R4 = 0x02300000 gives R3 =
                        // 0x02300004.
                        ctx.R0 = 4;
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = ctx.R7;
                        ctx.R2 = ctx.R6;
                        uint _addend_844 = ctx.R4;
                        uint _sum_846 = _addend_844 + 0x4u;
                        ctx.N = (int)_sum_846 < 0; ctx.Z = _sum_846 == 0u; ctx.C = _sum_846 < _addend_844; ctx.V = (((_addend_844 ^ _sum_846) & (0x4u ^ _sum_846)) & 0x80000000u) != 0u;
                        ctx.R3 = _sum_846;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8, true);
                        ctx.R14 = 0x020A94FB;
                        Recomp.PushActiveCall(0x020A94FA);
                        Funcs.FUN_020A93E8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A94FA)) return;
                        state = 0x020A94FA;
                        continue;
                    }
                    case 0x020A94FA:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A94E0, thumb: true, count: 2);
                        // A nonzero result returns 1; zero returns 0.
                        uint _lhs_844 = ctx.R0;
                        uint _diff_850 = _lhs_844 - 0u;
                        ctx.Z = _diff_850 == 0u; ctx.C = _lhs_844 >= 0u; ctx.V = (((_lhs_844 ^ 0u) & (_lhs_844 ^ _diff_850)) & 0x80000000u) != 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A952E, true);
                            state = 0x020A952E;
                            continue;
                        }
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A94E0, thumb: true, count: 1) + CPUTiming.FetchCycles(0x020A9500, thumb: true, count: 1);
                        uint _result_854 = 0u;
                        ctx.N = (int)_result_854 < 0; ctx.Z = _result_854 == 0;
                        ctx.R0 = _result_854;
                        state = PopFrame(0x020A9500);
                        if (state == 0) return;
                        continue;
                    }
                    case 0x020A9502:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9500, thumb: true, count: 8);
                        // For the value 0x05000004 the call gets the same arguments as in the
                        // 0x05000002 block, each block keeping its own return point.
                        ctx.R0 = 4;
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = ctx.R7;
                        ctx.R2 = ctx.R6;
                        uint _addend_900 = ctx.R4;
                        uint _sum_902 = _addend_900 + 0x4u;
                        ctx.N = (int)_sum_902 < 0; ctx.Z = _sum_902 == 0u; ctx.C = _sum_902 < _addend_900; ctx.V = (((_addend_900 ^ _sum_902) & (0x4u ^ _sum_902)) & 0x80000000u) != 0u;
                        ctx.R3 = _sum_902;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8, true);
                        ctx.R14 = 0x020A9513;
                        Recomp.PushActiveCall(0x020A9512);
                        Funcs.FUN_020A93E8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9512)) return;
                        state = 0x020A9512;
                        continue;
                    }
                    case 0x020A9512:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9500, thumb: true, count: 2);
                        // A nonzero result returns 1; zero returns 0, the same as in the
                        // 0x05000002 path.
                        uint _lhs_910 = ctx.R0;
                        uint _diff_912 = _lhs_910 - 0u;
                        ctx.Z = _diff_912 == 0u; ctx.C = _lhs_910 >= 0u; ctx.V = (((_lhs_910 ^ 0u) & (_lhs_910 ^ _diff_912)) & 0x80000000u) != 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A952E, true);
                            state = 0x020A952E;
                            continue;
                        }
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A9500, thumb: true, count: 2);
                        uint _result_516 = 0u;
                        ctx.N = (int)_result_516 < 0; ctx.Z = _result_516 == 0;
                        ctx.R0 = _result_516;
                        state = PopFrame(0x020A9518);
                        if (state == 0) return;
                        continue;
                    }
                    case 0x020A951A:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9500, thumb: true, count: 3);
                        // Fallback for all values not matched above: the tested word at R4 is
                        // passed in R0 to FUN_020A8C28.
                        ctx.R0 = Loads.Word(ctx.R4);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C28, true);
                        ctx.R14 = 0x020A9521;
                        Recomp.PushActiveCall(0x020A9520);
                        Funcs.FUN_020A8C28(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9520)) return;
                        state = 0x020A9520;
                        continue;
                    }
                    case 0x020A9520:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9520, thumb: true, count: 5);
                        // FUN_020A8C28's result becomes R2 for FUN_020B30B4, with R1 set to the
                        // constant 0x02109DE8.
                        ctx.R2 = ctx.R0;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9540);
                        ctx.R1 = 0x02109DE8;
                        // Adding zero copies the saved original R0 from R5 into R0 and sets flags,
                        // as in the entry block.
                        uint _addend_1147 = ctx.R5;
                        uint _sum_1149 = _addend_1147 + 0u;
                        ctx.N = (int)_sum_1149 < 0; ctx.Z = _sum_1149 == 0u; ctx.C = _sum_1149 < _addend_1147; ctx.V = (((_addend_1147 ^ _sum_1149) & (0u ^ _sum_1149)) & 0x80000000u) != 0u;
                        ctx.R0 = _sum_1149;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B30B4, true);
                        ctx.R14 = 0x020A952B;
                        Recomp.PushActiveCall(0x020A952A);
                        Funcs.FUN_020B30B4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A952A)) return;
                        state = 0x020A952A;
                        continue;
                    }
                    case 0x020A952A:
                    {
                        // The fallback path returns 0 whatever FUN_020B30B4 returned.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A9520, thumb: true, count: 2);
                        // mov r0, #0
                        uint _result_1155 = 0u;
                        ctx.N = (int)_result_1155 < 0; ctx.Z = _result_1155 == 0;
                        ctx.R0 = _result_1155;
                        state = PopFrame(0x020A952C);
                        if (state == 0) return;
                        continue;
                    }
                    case 0x020A952E:
                    {
                        // Reached from the 0x01000001 match or from a nonzero result of a later
                        // FUN_020A93E8 call.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A9520, thumb: true, count: 2);
                        // mov r0, #1
                        uint _result_537 = 1u;
                        ctx.N = (int)_result_537 < 0; ctx.Z = _result_537 == 0;
                        ctx.R0 = _result_537;
                        state = PopFrame(0x020A9530);
                        if (state == 0) return;
                        continue;
                    }
                    // Reached only if state holds an address that has no case.
                    default:
                        return;
                }
            }
        }
    }
}
